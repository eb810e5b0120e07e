/*
 * Data classes for stock movements into and out of warehouses, warehouse details, stock balances
 * and stock-level changes. Each class maps stored columns as settable properties. The inbound and
 * outbound records add read-only display properties that call Disp on every read, so their text
 * reflects the current codes and quantities. The outbound record also owns a list of attached
 * uploads. No state is shared, and no call order is needed.
 */
using System;

namespace PIS.Entities
{
    /// <summary>
    /// Inbound record. WII_TYPE holds the four-digit codes listed in SysEnums, for example "0702"
    /// for a purchase. Property names such as WII_PC_CATE_NAME and CHEMICAL equal the constants in
    /// Fields, so renaming either side stops them matching.
    /// </summary>
    public class BS_WAREHOUSE_INPUT
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string WI_ID { get; set; }
        public string WI_NAME { get; set; }
        public string WII_TYPE { get; set; }
        public string WII_PC_CATE_CODE { get; set; }
        public string WII_PC_CATE_NAME { get; set; }
        /// <summary>
        /// The quantity is a decimal; QTY combines it with WII_UNIT for display.
        /// </summary>
        public decimal WII_QTY { get; set; }
        public string WII_UNIT { get; set; }
        public string WII_CUSTODIAN { get; set; }
        public string WII_CREATER { get; set; }
        public string WII_REMARK { get; set; }
        /// <summary>
        /// All DateTime fields are non-nullable and read DateTime.MinValue when unset.
        /// </summary>
        public DateTime WII_DATE { get; set; }
        public DateTime WII_INPUT_DATE { get; set; }
        public string WII_LOST_REASON { get; set; }
        public string WII_FROM_DEPT_CODE { get; set; }
        public string WII_FROM_DEPT_NAME { get; set; }
        public string WII_FROM_DEPT_SYS_CODE { get; set; }
        public string WII_FROM_NAME { get; set; }
        /// <summary>
        /// For type 0708, the SysEnums comment ties this field to the warehouse the goods were
        /// moved out of.
        /// </summary>
        public string WII_FROM_ID { get; set; }
        public string WII_LICENSE_NO { get; set; }
        public string WII_TUNIT_LICENSE_NO { get; set; }
        public string WII_TUNIT_NAME { get; set; }
        public string WII_TUNIT_WAY_CODE { get; set; }
        public string IMPORT_NO { get; set; }
        public string SECURITYNUMBER { get; set; }
        public string SEQ_NO { get; set; }
        public string STATUS { get; set; }
        public string CANCELINFO { get; set; }
        public string REFUSEINFO { get; set; }
        /// <summary>
        /// ISAPPLY and ISDELETE are int flags that default to 0.
        /// </summary>
        public int ISAPPLY { get; set; }
        public string UPLOAD_STATUS { get; set; }
        public int ISDELETE { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string CHEMICAL => Disp.Chem(WII_PC_CATE_NAME, WII_PC_CATE_CODE);
        public string CHEMICAL_TYPE => Disp.ChemType(WII_PC_CATE_CODE);
        /// <summary>
        /// Returns the same value as WII_LICENSE_NO under a second name; BS_WAREHOUSE_OUTPUT has a
        /// property with this same name, so code that reads STRWII_LICENSE_NO by name works on
        /// either record.
        /// </summary>
        public string STRWII_LICENSE_NO => WII_LICENSE_NO;
        public string QTY => Disp.Qty(WII_QTY, WII_UNIT);
        public string UPSTATUS => Disp.Name(STATUS);
    }

    /// <summary>
    /// Outbound record that mirrors BS_WAREHOUSE_INPUT with WO_ prefixes; WO_TYPE uses the 08xx
    /// codes listed in SysEnums.
    /// </summary>
    public class BS_WAREHOUSE_OUTPUT
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string WI_ID { get; set; }
        public string WI_NAME { get; set; }
        public string RECORD_ID { get; set; }
        public string WO_TYPE { get; set; }
        public string WO_PC_CATE_CODE { get; set; }
        public string WO_PC_CATE_NAME { get; set; }
        public decimal WO_QTY { get; set; }
        public string WO_UNIT { get; set; }
        /// <summary>
        /// WO_CUR_QTY is a string, while WO_QTY and WO_BEFORE_QTY are decimal, so only those two
        /// can be used in arithmetic directly.
        /// </summary>
        public string WO_CUR_QTY { get; set; }
        public decimal WO_BEFORE_QTY { get; set; }
        public string WO_CUSTODIAN { get; set; }
        public string WO_CREATER { get; set; }
        public string WO_REMARK { get; set; }
        public DateTime WO_OUTPUT_DATE { get; set; }
        public string WO_TO_NAME { get; set; }
        public string WO_TO_DEPT_CODE { get; set; }
        public string WO_TO_DEPT_NAME { get; set; }
        public string WO_TO_DEPT_SYS_CODE { get; set; }
        public string WO_LICENSE_NO { get; set; }
        public string WO_TUNIT_LICENSE_NO { get; set; }
        public string WO_TUNIT_NAME { get; set; }
        public string WO_TUNIT_WAY_CODE { get; set; }
        public string WO_SELL_CONTACT { get; set; }
        public string WO_ALERT_REASON { get; set; }
        public string RECIPIENTS_USER { get; set; }
        public string RECIPIENTS_REASON { get; set; }
        public string OUTPORT_NO { get; set; }
        public string SECURITYNUMBER { get; set; }
        public string SEQ_NO { get; set; }
        public string STATUS { get; set; }
        public string CANCEL_REASON { get; set; }
        public string REFUSEINFO { get; set; }
        public int ISAPPLY { get; set; }
        public int INPUT_TYPE { get; set; }
        public string CONTENT { get; set; }
        public int ISDELETE { get; set; }
        public DateTime CREATEDATE { get; set; }
        /// <summary>
        /// Attachments start as an empty list, so Uploads is not null unless it is reassigned.
        /// </summary>
        public CustList<BS_SALED_UPLOADE> Uploads { get; set; } = new CustList<BS_SALED_UPLOADE>();
        public string CHEMICAL => Disp.Chem(WO_PC_CATE_NAME, WO_PC_CATE_CODE);
        public string CHEMICAL_TYPE => Disp.ChemType(WO_PC_CATE_CODE);
        public string STRWII_LICENSE_NO => WO_LICENSE_NO;
        public string QTY => Disp.Qty(WO_QTY, WO_UNIT);
        /// <summary>
        /// STATUSSTR and STATUSS return the same Disp.Name(STATUS) value under two names.
        /// </summary>
        public string STATUSSTR => Disp.Name(STATUS);
        public string STATUSS => Disp.Name(STATUS);
    }

    public class BS_SALED_UPLOADE
    {
        public string ID { get; set; }
        public string PID { get; set; }
        public string UPLOAD_NAME { get; set; }
        public byte[] UPLOAD_CONTENT { get; set; }
    }

    public class BS_WAREHOUSE_INFO
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string WI_NAME { get; set; }
        public string WI_TYPE { get; set; }
        /// <summary>
        /// WI_STATUS is an int held separately from the string STATUS, which UPSTATUS turns into
        /// display text.
        /// </summary>
        public int WI_STATUS { get; set; }
        public string WI_CUSTODIAN_NAME { get; set; }
        public string WI_CUSTODIAN_PHONE { get; set; }
        public string Dept { get; set; }
        public string SEQ_NO { get; set; }
        public string STATUS { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPSTATUS => Disp.Name(STATUS);
    }

    /// <summary>
    /// Stock balance row; unlike the movement records, CHEMICAL_TYPE here is a stored string, not
    /// computed from PC_CATE_CODE.
    /// </summary>
    public class VL_STORE_QUERY
    {
        public string EM_ID { get; set; }
        public string WI_ID { get; set; }
        public string WI_NAME { get; set; }
        public string PC_CATE_CODE { get; set; }
        public string PC_CATE_NAME { get; set; }
        public string UNIT { get; set; }
        public decimal QTY { get; set; }
        public string CHEMICAL_TYPE { get; set; }
    }

    public class BS_WAREHOUSE_STORE_UP
    {
        public string ID { get; set; }
        public string EM_ID { get; set; }
        public string WI_NAME { get; set; }
        public string PC_CATE_NAME { get; set; }
        public string UNIT { get; set; }
        public string EXAMINE { get; set; }
        /// <summary>
        /// Previous and new values are kept as free text, so the class records the change but does
        /// not compute it.
        /// </summary>
        public string OLD_VALUES { get; set; }
        public string NEW_VALUES { get; set; }
        public string SEQ_NO { get; set; }
        public string STATUS { get; set; }
        public DateTime CREATEDATE { get; set; }
        public string UPSTATUS => Disp.Name(STATUS);
    }
}
