/*
 * License records and their attached material. BS_LICENSE owns a RelateDoc list, each related
 * document owns a list of attached files, and approval rows sit beside them. BS_LICENSE derives
 * its chemical, quantity and print texts through Disp on each read. VL_X_LICENSE is a flat row
 * whose texts are stored instead. The two VL_CERT types inherit BS_LICENSE unchanged, so they
 * share all of its fields and computed texts.
 */
using System;

namespace PIS.Entities
{
    public class BS_LICENSE
    {
        public string ID { get; set; }
        public string BRID { get; set; }
        public string EM_ID { get; set; }
        public string LICENSE_NO { get; set; }
        public string TYPE { get; set; }
        public string TYPE_CODE { get; set; }
        public string STATUS { get; set; }
        public string STATUS_TYPE { get; set; }
        public int PRINT_NUMBER { get; set; }
        /// <summary>
        /// Assigning the array stores the reference, so a later change to the caller's buffer shows
        /// through this property.
        /// </summary>
        public byte[] DATA { get; set; }
        public string CREDIT_CODE { get; set; }
        public string TDC_NO { get; set; }
        public string SECURITYNUMBER { get; set; }
        public string OTHER_PLACE { get; set; }
        public string BUY_NAME { get; set; }
        public string BUY_ADDRESS { get; set; }
        public string SELL_NAME { get; set; }
        public string TRA_NAME { get; set; }
        public string PC_CATE_CODE { get; set; }
        public string PC_CATE_NAME { get; set; }
        public decimal PC_QTY { get; set; }
        public string PC_UNIT { get; set; }
        public DateTime ADATE { get; set; }
        public DateTime VALID_BEGIN { get; set; }
        public DateTime VALID_END { get; set; }
        /// <summary>
        /// A string here, though APPLY_WASTERETURN.VALID_TIMES is a decimal.
        /// </summary>
        public string VALID_TIMES { get; set; }
        public string DEPT_ATTN { get; set; }
        public string DEPT_PHONE { get; set; }
        public string DEPT_CODE { get; set; }
        public string DEPT_SYS_CODE { get; set; }
        public string SEQ_NO { get; set; }
        /// <summary>
        /// Starts empty; each document in turn holds its own Details list of attachments.
        /// </summary>
        public CustList<BS_LICENSE_RELATEDOC> RelateDoc { get; set; } = new CustList<BS_LICENSE_RELATEDOC>();
        public string CHEMICAL => Disp.Chem(PC_CATE_NAME, PC_CATE_CODE);
        public string CHEMICAL_TYPE => Disp.ChemType(PC_CATE_CODE);
        /// <summary>
        /// For example, PC_QTY 10 with unit "kg" gives "10kg".
        /// </summary>
        public string QTY => Disp.Qty(PC_QTY, PC_UNIT);
        /// <summary>
        /// PRINT_NUMBER 3 gives "已打印3次". Zero or a negative count gives "未打印".
        /// </summary>
        public string PRINT_NUMBER1 => PRINT_NUMBER > 0 ? "已打印" + PRINT_NUMBER + "次" : "未打印";
    }

    public class BS_LICENSE_RELATEDOC
    {
        public string ID { get; set; }
        public string PID { get; set; }
        public string NAME { get; set; }
        public string REMARKS { get; set; }
        /// <summary>
        /// Nullable, so "no count" (null) stays distinct from a count of 0.
        /// </summary>
        public int? QTY { get; set; }
        public byte[] THUMBNAIL { get; set; }
        public CustList<BS_LICENSE_ATTACH> Details { get; set; } = new CustList<BS_LICENSE_ATTACH>();
    }

    public class BS_LICENSE_ATTACH
    {
        public string ID { get; set; }
        public string PID { get; set; }
        public string FILE_NAME { get; set; }
        public string FILE_MD5 { get; set; }
        /// <summary>
        /// FILE_MD5 and FILE_SIZE are stored next to DATA, and no code in this type computes them
        /// from it.
        /// </summary>
        public long? FILE_SIZE { get; set; }
        public byte[] DATA { get; set; }
    }

    public class BS_LICENSE_APPROVAL
    {
        public string ID { get; set; }
        public string PID { get; set; }
        /// <summary>
        /// A plain int with no computed text here. Callers interpret the values themselves.
        /// </summary>
        public int RESULT { get; set; }
        public string COMMENTS { get; set; }
        public string DEPT_NAME { get; set; }
        public string USER_NAME { get; set; }
        public DateTime CREATEDATE { get; set; }
    }

    /// <summary>
    /// Every quantity and text column is stored. Unlike BS_LICENSE it computes nothing, so CHEMICAL
    /// and STRLSTATUS do not follow MCODE or LSTATUS.
    /// </summary>
    public class VL_X_LICENSE
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string TYPE_CODE { get; set; }
        public string LICENSE_NO { get; set; }
        public string BR_LICENSE_NO { get; set; }
        public string LSTATUS { get; set; }
        public string STRLSTATUS { get; set; }
        public string MCODE { get; set; }
        public string MNAME { get; set; }
        public string CHEMICAL { get; set; }
        public string CHEMICAL_TYPE { get; set; }
        public decimal AGREEQTY { get; set; }
        public decimal AGREE_QTY { get; set; }
        public string AGREE_UNIT { get; set; }
        public decimal TRA_AGREE { get; set; }
        public decimal AGREEQTY_INPUT { get; set; }
        public decimal INPUT_QTY { get; set; }
        public decimal TRANSFER_QTY { get; set; }
        public string SELL_NAME { get; set; }
        public string BUY_NAME { get; set; }
        public DateTime APPLYDATE { get; set; }
        public DateTime ADATE { get; set; }
    }

    /// <summary>运输许可证（按字段显示）</summary>
    public class VL_CERTFORTRA : BS_LICENSE
    {
    }

    /// <summary>购买许可证（按字段显示）</summary>
    public class VL_CERTFORBUY : BS_LICENSE
    {
    }

    /// <summary>
    /// BUYLICENSE and BS_OTHER_BUY have the same two properties but are unrelated types, so an
    /// instance of one cannot be used where the other is expected.
    /// </summary>
    public class BUYLICENSE
    {
        public string ID { get; set; }
        public string LICENSE_NO { get; set; }
    }

    public class BS_OTHER_BUY
    {
        public string ID { get; set; }
        public string LICENSE_NO { get; set; }
    }
}
