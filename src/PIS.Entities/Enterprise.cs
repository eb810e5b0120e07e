/*
 * Plain entity classes for enterprise data. The enterprise record carries child lists of its
 * chemical categories, field changes and licence approvals. Alongside it are employee, messenger
 * (with uploaded files) and related-enterprise records, plus a timestamped remembered copy of a
 * related enterprise. Every child list starts out as an empty list rather than null.
 */
using System;

namespace PIS.Entities
{
    public class BS_ENTERPRISE_INFO
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string EI_NAME { get; set; }
        public string EI_TYPE { get; set; }
        public string EI_SUB_TYPE { get; set; }
        public string EI_CLASS { get; set; }
        public string EI_BR_NO { get; set; }
        public string EI_PHONE { get; set; }
        public string EI_ADDRESS { get; set; }
        public string EI_LR_NAME { get; set; }
        public string EI_LR_IDTYPE { get; set; }
        public string EI_LR_IDNAME { get; set; }
        public string EI_LR_IDNO { get; set; }
        public string DEPT_NAME { get; set; }
        public string DEPT_CODE { get; set; }
        public string DEPT_SYS_CODE { get; set; }
        public string DOC_TYPE { get; set; }
        /// <summary>
        /// INPUT_TYPE and ISUSE are ints, so an unset value reads as 0.
        /// </summary>
        public int INPUT_TYPE { get; set; }
        public int ISUSE { get; set; }
        public string SEQ_NO { get; set; }
        public string STATUS { get; set; }
        /// <summary>
        /// DateTime is non-nullable, so an unset date reads as DateTime.MinValue, not null.
        /// </summary>
        public DateTime CREATEDATE { get; set; }
        /// <summary>
        /// Starts empty, so an enterprise loaded without children can still be enumerated without a
        /// null check.
        /// </summary>
        public CustList<BS_ENTERPRISE_CCATE> ChemiCals_Cate { get; set; } = new CustList<BS_ENTERPRISE_CCATE>();
        public CustList<BS_ENTERPRISE_CHANGE> Details_Change { get; set; } = new CustList<BS_ENTERPRISE_CHANGE>();
        public CustList<BS_LICENSE_APPROVAL> Details_Approval { get; set; } = new CustList<BS_LICENSE_APPROVAL>();
        /// <summary>
        /// Computed from ISUSE only: exactly 1 shows as in use, and 0 or any other value shows as
        /// not in use.
        /// </summary>
        public string STRUSE => ISUSE == 1 ? "使用中" : "未使用";
    }

    /// <summary>
    /// One chemical category an enterprise deals in. The test data ties these rows to the
    /// enterprise by sharing its EM_ID.
    /// </summary>
    public class BS_ENTERPRISE_CCATE
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string ORG_TYPE_CODE { get; set; }
        public string ECC_PC_CATE_CODE { get; set; }
        public string ECC_PC_CATE_NAME { get; set; }
        public int ISUSE { get; set; }
    }

    /// <summary>
    /// One field change, holding the field's English and Chinese names and its old and new values
    /// as strings.
    /// </summary>
    public class BS_ENTERPRISE_CHANGE
    {
        public string ID { get; set; }
        public string PID { get; set; }
        public string NAME_EN { get; set; }
        public string NAME_CN { get; set; }
        public string OLD_VALUE { get; set; }
        public string NEW_VALUE { get; set; }
    }

    public class BS_ENTERPRISE_EMPLOYEE
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string EI_NAME { get; set; }
        public string E_NAME { get; set; }
        public string E_SEX { get; set; }
        public string E_ADDRESS { get; set; }
        public string E_IDCARD { get; set; }
        public string E_NATIVE_PLACE { get; set; }
        /// <summary>
        /// The employment start and end dates are non-nullable, so a missing end date reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime E_BEGION_DATE { get; set; }
        public DateTime E_END_DATE { get; set; }
        public string E_STATE { get; set; }
        public string E_JOB { get; set; }
        public string E_REMARK { get; set; }
        public string SEQ_NO { get; set; }
        public string STATUS { get; set; }
    }

    public class BS_ENTERPRISE_MESSENGER
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string SEQ_NO { get; set; }
        public string STATUS { get; set; }
        public int ISUSE { get; set; }
        public string EM_NAME { get; set; }
        public string EM_ADDRESS { get; set; }
        public string EM_PHONE { get; set; }
        public string EM_IDTYPE { get; set; }
        public string EM_IDNAME { get; set; }
        public string EM_IDNO { get; set; }
        public string MARK { get; set; }
        public string EDITION { get; set; }
        /// <summary>
        /// Starts empty. Each upload holds its file as a byte array in UPLOAD_CONTENT.
        /// </summary>
        public CustList<BS_ENTERPRISE_MESSENGER_UPLOAD> Uploads { get; set; } = new CustList<BS_ENTERPRISE_MESSENGER_UPLOAD>();
    }

    public class BS_ENTERPRISE_MESSENGER_UPLOAD
    {
        public string ID { get; set; }
        public string PID { get; set; }
        public string UPLOAD_NAME { get; set; }
        /// <summary>
        /// The whole file is held in memory as bytes.
        /// </summary>
        public byte[] UPLOAD_CONTENT { get; set; }
    }

    public class BS_ENTERPRISE_RELATION
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string EI_NAME { get; set; }
        public string EI_ADDRESS { get; set; }
        public string EI_BR_NO { get; set; }
        public string EI_LR_NAME { get; set; }
        public string EI_ORG_NO { get; set; }
        public string EI_PL_NO { get; set; }
        public string EI_PHONE { get; set; }
        public string DEPT_NAME { get; set; }
    }

    /// <summary>记忆备份的单位信息（与关系网单位同样的栏目）</summary>
    public class REM_ENTERPRISE : BS_ENTERPRISE_RELATION
    {
        /// <summary>
        /// Adds only a timestamp to the inherited columns, so a REM_ENTERPRISE can be passed
        /// wherever a BS_ENTERPRISE_RELATION is accepted.
        /// </summary>
        public DateTime CREATEDATE { get; set; }
    }
}
