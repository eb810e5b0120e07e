/*
 * Entity classes for system lookups and records: data dictionary, chemical categories and their
 * descriptions, organisations, identity and licence documents, notices and their enterprise
 * receipts, policies, reports with uploads, responsibility contracts and remembered notes. The
 * three lookups with int ID and parent-ID fields override ToString to return their display name. A
 * combo box or list holding these objects therefore shows that name. Some records expose read-only
 * names computed on each read rather than stored columns.
 */
using System;
using System.Drawing;

namespace PIS.Entities
{
    public class SYS_DATA_DICT
    {
        /// <summary>
        /// Int keys with a parent ID, unlike the string IDs of the business records in this file.
        /// </summary>
        public int ID { get; set; }
        public int PARENTID { get; set; }
        public string DD_CODE { get; set; }
        public string DD_NAME { get; set; }
        /// <summary>
        /// Makes list and combo items show DD_NAME. When DD_NAME is unset, ToString returns null.
        /// </summary>
        public override string ToString() => DD_NAME;
    }

    public class SYS_CHEMICALS_CATE
    {
        public int ID { get; set; }
        public int PARENT_ID { get; set; }
        public string CC_CODE { get; set; }
        public string CC_NAME { get; set; }
        /// <summary>
        /// The tests read this type back out of the chemical-name combo and check CC_CODE prefixes.
        /// The text shown in that combo is CC_NAME.
        /// </summary>
        public override string ToString() => CC_NAME;
    }

    /// <summary>
    /// A descriptive sheet for one chemical keyed by CC_CODE; every field is free text.
    /// </summary>
    public class SYS_CHEMICALS_CATE_INFO
    {
        public string CC_CODE { get; set; }
        public string TYPE { get; set; }
        public string CC_NAME { get; set; }
        public string UNIT { get; set; }
        public string PHYSICOCHEMICAL { get; set; }
        public string USE_LEGALLY { get; set; }
        public string PRODUCTION_IMPORT_SITUATION { get; set; }
        public string HARM_EMERGENCY { get; set; }
        public string TRANSPORTATION_STORAGE { get; set; }
    }

    public class SYS_ORG
    {
        public int ID { get; set; }
        public int PARENTID { get; set; }
        public string O_CODE { get; set; }
        public string O_NAME { get; set; }
        public string O_SYS_CODE { get; set; }
        /// <summary>
        /// Same display rule as the other lookups: O_NAME is what a combo box shows.
        /// </summary>
        public override string ToString() => O_NAME;
    }

    public class SYS_DOC_IDCARD
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string TYPE { get; set; }
        public string NO { get; set; }
        public string SEQ_NO { get; set; }
        public string STATUS { get; set; }
        public string IDTYPE { get; set; }
        public string IDNO { get; set; }
        public string IDNAME { get; set; }
        public string LR_NAME { get; set; }
        public string SEX { get; set; }
        /// <summary>
        /// BIRTHDAY and the validity dates are non-nullable, so a missing date reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime BIRTHDAY { get; set; }
        public string DEPT { get; set; }
        public string NATIONAL { get; set; }
        public string ADDRESS { get; set; }
        public DateTime VALID_BEGIN { get; set; }
        public DateTime VALID_END { get; set; }
        public string IMAGE_EXT { get; set; }
        /// <summary>
        /// The document's front and back are held as Image objects, which are IDisposable.
        /// </summary>
        public Image DATA { get; set; }
        public Image DATA_BACK { get; set; }
        /// <summary>
        /// Non-nullable, like the other dates: unset means DateTime.MinValue.
        /// </summary>
        public DateTime APPLYDATE { get; set; }
    }

    public class SYS_DOC_SAFELICENSE
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string STATUS { get; set; }
    }

    public class SYS_ENTERPRISE_USER
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
    }

    public class VL_SYS_DOC
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string TYPE { get; set; }
        public string NAME { get; set; }
        public string NO { get; set; }
        public string STATUS { get; set; }
        public string STRSTATUS { get; set; }
        public string STRISUSE { get; set; }
        public DateTime APPLYDATE { get; set; }
    }

    public class INFO_NOTICE
    {
        public string ID { get; set; }
        public string TITLE { get; set; }
        /// <summary>
        /// The notice body is kept as raw bytes, with no text encoding fixed by this class.
        /// </summary>
        public byte[] CONTENT { get; set; }
        public string DOC_TYPE { get; set; }
        public string DEPT_NAME { get; set; }
        public DateTime CREATEDATE { get; set; }
        public int IF_RECEIPT { get; set; }
        public int REC_ENTERPRISE { get; set; }
    }

    public class NOTICE_ENTERPRISE
    {
        public string ID { get; set; }
        public string NOTICE_ID { get; set; }
        public string EM_ID { get; set; }
        public string SIGN_NAME { get; set; }
        public string SIGNUSERID { get; set; }
        /// <summary>
        /// Non-nullable, so an unsigned notice still has a SIGN_DATE of DateTime.MinValue.
        /// </summary>
        public DateTime SIGN_DATE { get; set; }
        public string STATUS { get; set; }
        public string SEQ_NO { get; set; }
    }

    public class INFO_POLICY
    {
        public string ID { get; set; }
        public string TITLE { get; set; }
        public byte[] CONTENT { get; set; }
        public DateTime CREATEDATE { get; set; }
    }

    public class INFO_REPCOM
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string TYPE { get; set; }
        public string TITLE { get; set; }
        public string REMARKS { get; set; }
        public string REPORTER { get; set; }
        public string REPORTED { get; set; }
        public string REPORTED_UNIT { get; set; }
        public string REPLY { get; set; }
        public string SEQ_NO { get; set; }
        public string STATUS { get; set; }
        public DateTime APPLYDATE { get; set; }
        /// <summary>
        /// Starts empty, like the other upload lists.
        /// </summary>
        public CustList<REPORT_UPLOAD> Uploads { get; set; } = new CustList<REPORT_UPLOAD>();
        /// <summary>
        /// Both names are recomputed through Disp.Name on every read from the stored TYPE and
        /// STATUS codes. They are never stored themselves.
        /// </summary>
        public string TYPE_NAME => Disp.Name(TYPE);
        public string STATUS_NAME => Disp.Name(STATUS);
    }

    public class REPORT_UPLOAD
    {
        public string ID { get; set; }
        public string PID { get; set; }
        public string UPLOAD_NAME { get; set; }
        public byte[] UPLOAD_CONTENT { get; set; }
    }

    public class INFO_RESCON
    {
        public string ID { get; set; }
        public string TYPE { get; set; }
        public string DEPT_NAME { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string DOC_TYPE { get; set; }
        public byte[] CONTENT { get; set; }
    }

    public class INFO_RESCON_ENTERPRISE
    {
        public string ID { get; set; }
        public string PID { get; set; }
        public string EM_ID { get; set; }
        /// <summary>
        /// Non-nullable, so unsigned entries read as DateTime.MinValue.
        /// </summary>
        public DateTime SIGN_DATE { get; set; }
        public string SIGN_STATUS { get; set; }
        public string RC_ENTERPRISE_NAME { get; set; }
        public string RC_ENTERPRISE_LR_NAME { get; set; }
        public string SYS_USERID { get; set; }
        public string EM_ID_VER { get; set; }
        public string SEQ_NO { get; set; }
        public string STATUS { get; set; }
    }

    public class REM_INFO
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string REM_INFO_TYPE { get; set; }
        public string REM_INFO_TYPENAME { get; set; }
        public string REM_INFO_CONTENT { get; set; }
        public string REM_INFO_MARKS { get; set; }
        public DateTime CREATEDATE { get; set; }
        /// <summary>
        /// Simply returns REM_INFO_TYPENAME under the name TYPE; there is no separate stored value.
        /// </summary>
        public string TYPE => REM_INFO_TYPENAME;
    }
}
