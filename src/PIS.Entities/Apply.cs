/*
 * Plain data holders for several kinds of application records, with no validation, so every
 * property accepts any value and unset fields keep their defaults (null strings, zero decimals,
 * DateTime.MinValue dates). The BS_ classes are editable records, and some of them own child lists
 * of CCATE rows, related documents and approvals. The VL_ classes are flat rows whose display
 * columns such as STRSTATUS and CHEMICAL are stored strings. A few classes instead compute display
 * text on every read through Disp, so those members have no setter and always follow the fields
 * they read.
 */
using System;

namespace PIS.Entities
{
    /// <summary>
    /// Owns three child lists, which start empty on construction so a new record can be added to at
    /// once. The setters still accept any replacement list, including null.
    /// </summary>
    public class BS_BUYLICENSE_APPLY
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string EM_ID_SELL { get; set; }
        public string SELL_NAME { get; set; }
        public string SEQ_NO { get; set; }
        public string STATUS { get; set; }
        public string BA_TYPE { get; set; }
        public string BA_ATTN_NAME { get; set; }
        public string BA_ATTN_IDNO { get; set; }
        public string BA_CONTRACT_NO { get; set; }
        /// <summary>
        /// DateTime is non-nullable here, so a record that never had its date set reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime APPLYDATE { get; set; }
        /// <summary>
        /// Nothing in these classes sets a row's PID from the containing record's ID, so whatever
        /// fills this list must set both the nesting and the PID.
        /// </summary>
        public CustList<BS_BUYLICENSE_CCATE> Cates { get; set; } = new CustList<BS_BUYLICENSE_CCATE>();
        public CustList<BS_LICENSE_RELATEDOC> RelateDoc { get; set; } = new CustList<BS_LICENSE_RELATEDOC>();
        public CustList<BS_LICENSE_APPROVAL> Approvals { get; set; } = new CustList<BS_LICENSE_APPROVAL>();
    }

    /// <summary>
    /// The quantity is a decimal and the unit a separate string. They are joined only where
    /// something formats them, as Disp.Qty does for other types.
    /// </summary>
    public class BS_BUYLICENSE_CCATE
    {
        public string ID { get; set; }
        public string PID { get; set; }
        public string ECC_PC_CATE_CODE { get; set; }
        public string ECC_PC_CATE_NAME { get; set; }
        public decimal ECC_QTY { get; set; }
        public string ECC_UNIT { get; set; }
    }

    /// <summary>
    /// STRSTATUS, CHEMICAL and CHEMICAL_TYPE are stored columns filled by whoever loads the row,
    /// not derived from STATUS or ECC_PC_CATE_CODE. Changing STATUS on an instance leaves STRSTATUS
    /// as it was.
    /// </summary>
    public class VL_BUYLICENSE_APPLY
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string SEQ_NO { get; set; }
        public string STATUS { get; set; }
        public string STRSTATUS { get; set; }
        public string LICENSE_NO { get; set; }
        public string CHEMICAL { get; set; }
        public string CHEMICAL_TYPE { get; set; }
        public string ECC_PC_CATE_CODE { get; set; }
        public string ECC_PC_CATE_NAME { get; set; }
        public decimal ECC_QTY { get; set; }
        public string ECC_UNIT { get; set; }
        public decimal BUYQTY { get; set; }
        public string BA_TYPE { get; set; }
        public string BA_ATTN_NAME { get; set; }
        public string BA_ATTN_IDNO { get; set; }
        public string BA_CONTRACT_NO { get; set; }
        public string SELL_NAME { get; set; }
        public string SELLERNAME { get; set; }
        public DateTime APPLYDATE { get; set; }
    }

    /// <summary>
    /// Holds a single category as scalar ECC_ fields rather than a Cates list like
    /// BS_BUYLICENSE_APPLY, so it carries one code, quantity and unit per record.
    /// </summary>
    public class BS_TRALICENSE_APPLY
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string SEQ_NO { get; set; }
        public string STATUS { get; set; }
        public string EI_NAME { get; set; }
        public string SELL_NAME { get; set; }
        public string TA_BUYLICENSE_NO { get; set; }
        public string TRANSFER_TYPE { get; set; }
        public string TA_AGENT_NAME { get; set; }
        public string ECC_PC_CATE_CODE { get; set; }
        public string ECC_PC_CATE_NAME { get; set; }
        public decimal ECC_QTY { get; set; }
        public string ECC_UNIT { get; set; }
        public DateTime APPLYDATE { get; set; }
        public CustList<BS_LICENSE_RELATEDOC> RelateDoc { get; set; } = new CustList<BS_LICENSE_RELATEDOC>();
        public CustList<BS_LICENSE_APPROVAL> Approvals { get; set; } = new CustList<BS_LICENSE_APPROVAL>();
    }

    /// <summary>
    /// Flat mirror of the BS_TRALICENSE_APPLY fields plus stored text columns. It has no child
    /// lists, so documents and approvals are not reachable from a row.
    /// </summary>
    public class VL_TRALICENSE_APPLY
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string SEQ_NO { get; set; }
        public string STATUS { get; set; }
        public string STRSTATUS { get; set; }
        public string LICENSE_NO { get; set; }
        public string EI_NAME { get; set; }
        public string SELL_NAME { get; set; }
        public string TA_BUYLICENSE_NO { get; set; }
        public string TRANSFER_TYPE { get; set; }
        public string CHEMICAL { get; set; }
        public string CHEMICAL_TYPE { get; set; }
        public string ECC_PC_CATE_CODE { get; set; }
        public string ECC_PC_CATE_NAME { get; set; }
        public decimal ECC_QTY { get; set; }
        public string ECC_UNIT { get; set; }
        public DateTime APPLYDATE { get; set; }
    }

    /// <summary>
    /// Uses EM_SEND_ID where the other apply records use EM_ID, so generic code that reads EM_ID
    /// cannot treat this type the same way.
    /// </summary>
    public class BS_ADJLICENSE_APPLY
    {
        public string ID { get; set; }
        public string EM_SEND_ID { get; set; }
        public string SEQ_NO { get; set; }
        public string STATUS { get; set; }
        public string PC_CATE_CODE { get; set; }
        public string PC_CATE_NAME { get; set; }
        public decimal PC_QTY { get; set; }
        public string PC_UNIT { get; set; }
        public string RECEIVE_NAME { get; set; }
        public DateTime APPLYDATE { get; set; }
        public CustList<BS_LICENSE_RELATEDOC> RelateDoc { get; set; } = new CustList<BS_LICENSE_RELATEDOC>();
        public CustList<BS_LICENSE_APPROVAL> Approvals { get; set; } = new CustList<BS_LICENSE_APPROVAL>();
    }

    /// <summary>
    /// PC_QTY (decimal) and QTY (string) are both stored and independent, and there is no PC_UNIT
    /// here. Updating one does not change the other.
    /// </summary>
    public class VL_ADJLICENSE_APPLY
    {
        public string ID { get; set; }
        public string EM_SEND_ID { get; set; }
        public string SEQ_NO { get; set; }
        public string STATUS { get; set; }
        public string STRSTATUS { get; set; }
        public string CHEMICAL { get; set; }
        public string CHEMICAL_TYPE { get; set; }
        public string PC_CATE_CODE { get; set; }
        public string PC_CATE_NAME { get; set; }
        public decimal PC_QTY { get; set; }
        public string QTY { get; set; }
        public string RECEIVE_NAME { get; set; }
        public DateTime APPLYDATE { get; set; }
    }

    /// <summary>
    /// BUY_TYPE is kept as a raw string. The matching text lives only in the STRBUY_TYPE column of
    /// VL_RETLICENSE_APPLY.
    /// </summary>
    public class BS_RETLICENSE_APPLY
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string SEQ_NO { get; set; }
        public string STATUS { get; set; }
        public string BUY_TYPE { get; set; }
        public string BR_LICENSE_NO { get; set; }
        public string PC_CATE_CODE { get; set; }
        public string PC_CATE_NAME { get; set; }
        public decimal PC_QTY { get; set; }
        public string PC_UNIT { get; set; }
        public string RECEIVE_NAME { get; set; }
        public DateTime APPLYDATE { get; set; }
        public CustList<BS_LICENSE_RELATEDOC> RelateDoc { get; set; } = new CustList<BS_LICENSE_RELATEDOC>();
        public CustList<BS_LICENSE_APPROVAL> Approvals { get; set; } = new CustList<BS_LICENSE_APPROVAL>();
    }

    public class VL_RETLICENSE_APPLY
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string SEQ_NO { get; set; }
        public string STATUS { get; set; }
        public string STRSTATUS { get; set; }
        /// <summary>
        /// BUY_TYPE and STRBUY_TYPE are set separately; nothing keeps the text column in step with
        /// the code.
        /// </summary>
        public string BUY_TYPE { get; set; }
        public string STRBUY_TYPE { get; set; }
        public string BR_LICENSE_NO { get; set; }
        public string CHEMICAL { get; set; }
        public string CHEMICAL_TYPE { get; set; }
        public string PC_CATE_CODE { get; set; }
        public string PC_CATE_NAME { get; set; }
        public decimal PC_QTY { get; set; }
        public string QTY { get; set; }
        public string RECEIVE_NAME { get; set; }
        public DateTime APPLYDATE { get; set; }
    }

    /// <summary>废料回购申请（Apply_WasteReturnEdit 的各项）</summary>
    public class APPLY_WASTERETURN
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string SEQ_NO { get; set; }
        public string STATUS { get; set; }
        public string PC_CATE_CODE { get; set; }
        public string PC_CATE_NAME { get; set; }
        public decimal PC_QTY { get; set; }
        public string PC_UNIT { get; set; }
        /// <summary>
        /// Decimal here, while BS_LICENSE.VALID_TIMES is a string, so moving the value between the
        /// two types needs an explicit conversion.
        /// </summary>
        public decimal VALID_TIMES { get; set; }
        public string APPLY_NAME { get; set; }
        public string ATTN_NAME { get; set; }
        public string ATTN_PHONE { get; set; }
        public string LR_NAME { get; set; }
        public string PURPOSE { get; set; }
        public string CONTRACT_NO { get; set; }
        public string REMARK { get; set; }
        public DateTime APPLYDATE { get; set; }
        /// <summary>
        /// Recomputed on every read: an empty or null STATUS gives "" without a lookup; otherwise
        /// the code goes to GetNameWithCode each time. Being get-only, mappers that write through
        /// setters cannot fill it.
        /// </summary>
        public string STRSTATUS => Disp.Name(STATUS);
    }

    /// <summary>
    /// A single shape with a TYPE column beside common PC_ and name fields, so rows of different
    /// kinds can sit in one list. Fields that don't apply to a row stay at their defaults.
    /// </summary>
    public class VL_ZALL_LIST_APPLY
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string SEQ_NO { get; set; }
        public string TYPE { get; set; }
        public string STATUS { get; set; }
        public string STRSTATUS { get; set; }
        public DateTime APPLYDATE { get; set; }
        public string PC_CATE_CODE { get; set; }
        public string PC_CATE_NAME { get; set; }
        public decimal PC_QTY { get; set; }
        public string PC_UNIT { get; set; }
        public string EI_NAME { get; set; }
        public string RECEIVE_NAME { get; set; }
        public string TRANSFER_NAME { get; set; }
    }

    /// <summary>
    /// Besides its own STATUS and APPLYDATE, it holds a second set of fields prefixed BS_ with
    /// their own status, date and category. The computed members below read only the BS_ category
    /// fields and this record's own STATUS.
    /// </summary>
    public class BS_LOGOUT_APPLY
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string SEQ_NO { get; set; }
        public string STATUS { get; set; }
        public DateTime APPLYDATE { get; set; }
        public string REASON { get; set; }
        public string TYPE { get; set; }
        public string TYPE_NAME { get; set; }
        public string LICENSE_ID { get; set; }
        public string LICENSE_NO { get; set; }
        public string SECURITYNUMBER { get; set; }
        public string BS_SEQ_NO { get; set; }
        public DateTime BS_ADATE { get; set; }
        public string BS_STATUS { get; set; }
        public string BS_PC_CATE_CODE { get; set; }
        public string BS_PC_CATE_NAME { get; set; }
        public decimal BS_PC_QTY { get; set; }
        public string BS_PC_UNIT { get; set; }
        public string SOURCE_NAME { get; set; }
        public string TARGET_NME { get; set; }
        public string TRANSFER_NAME { get; set; }
        public CustList<BS_LICENSE_APPROVAL> Approvals { get; set; } = new CustList<BS_LICENSE_APPROVAL>();
        /// <summary>
        /// Returns LICENSE_NO unchanged; to change it, set LICENSE_NO.
        /// </summary>
        public string STRWO_LICENSE_NO => LICENSE_NO;
        /// <summary>
        /// For example, BS_PC_CATE_NAME "A" with code "0203" gives "A(第二类)"; an empty code returns
        /// the name alone.
        /// </summary>
        public string CHEMICAL => Disp.Chem(BS_PC_CATE_NAME, BS_PC_CATE_CODE);
        public string CHEMICAL_TYPE => Disp.ChemType(BS_PC_CATE_CODE);
        /// <summary>
        /// Reads this record's STATUS, not BS_STATUS, so the text describes this application rather
        /// than the record in the BS_ fields.
        /// </summary>
        public string STATUSSTR => Disp.Name(STATUS);
    }

    /// <summary>
    /// Same BS_ layout as BS_LOGOUT_APPLY but without SECURITYNUMBER, STATUSSTR and an approvals
    /// list. It adds a computed QTY.
    /// </summary>
    public class BS_CANAFTERVER_APPLY
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string SEQ_NO { get; set; }
        public string STATUS { get; set; }
        public DateTime APPLYDATE { get; set; }
        public string REASON { get; set; }
        public string TYPE { get; set; }
        public string TYPE_NAME { get; set; }
        public string LICENSE_ID { get; set; }
        public string LICENSE_NO { get; set; }
        public string BS_SEQ_NO { get; set; }
        public DateTime BS_ADATE { get; set; }
        public string BS_STATUS { get; set; }
        public string BS_PC_CATE_CODE { get; set; }
        public string BS_PC_CATE_NAME { get; set; }
        public decimal BS_PC_QTY { get; set; }
        public string BS_PC_UNIT { get; set; }
        public string SOURCE_NAME { get; set; }
        public string TARGET_NME { get; set; }
        public string TRANSFER_NAME { get; set; }
        public string CHEMICAL => Disp.Chem(BS_PC_CATE_NAME, BS_PC_CATE_CODE);
        public string CHEMICAL_TYPE => Disp.ChemType(BS_PC_CATE_CODE);
        /// <summary>
        /// For example, BS_PC_QTY 2.50 with unit "t" gives "2.5t". An unset quantity gives "0t",
        /// and a null unit gives just "2.5".
        /// </summary>
        public string QTY => Disp.Qty(BS_PC_QTY, BS_PC_UNIT);
    }

    /// <summary>
    /// Uses BS_APPLYDATE where the other two types use BS_ADATE, and has no LICENSE_ID, LICENSE_NO
    /// or QTY. Only the chemical texts are computed.
    /// </summary>
    public class BS_APPLY_REVOKED
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string SEQ_NO { get; set; }
        public string STATUS { get; set; }
        public DateTime APPLYDATE { get; set; }
        public string REASON { get; set; }
        public string TYPE { get; set; }
        public string TYPE_NAME { get; set; }
        public string BS_SEQ_NO { get; set; }
        public DateTime BS_APPLYDATE { get; set; }
        public string BS_STATUS { get; set; }
        public string BS_PC_CATE_CODE { get; set; }
        public string BS_PC_CATE_NAME { get; set; }
        public decimal BS_PC_QTY { get; set; }
        public string BS_PC_UNIT { get; set; }
        public string SOURCE_NAME { get; set; }
        public string TARGET_NME { get; set; }
        public string TRANSFER_NAME { get; set; }
        public string CHEMICAL => Disp.Chem(BS_PC_CATE_NAME, BS_PC_CATE_CODE);
        public string CHEMICAL_TYPE => Disp.ChemType(BS_PC_CATE_CODE);
    }
}
