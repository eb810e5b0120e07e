/*
 * Shared types for the entity classes: CustList as the collection type for child lists, a
 * save-options carrier, a stock quantity holder, and Disp. Disp turns stored codes and quantities
 * into the display strings that computed properties elsewhere return on every read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using PIS.Utils;

namespace PIS.Entities
{
    /// <summary>
    /// Adds no members, so it behaves exactly like List&lt;T&gt;. It is still a distinct type, and
    /// a plain List&lt;T&gt; cannot be assigned to a CustList property.
    /// </summary>
    public class CustList<T> : List<T>
    {
    }

    /// <summary>
    /// Handlers take the BS_WAREHOUSE_INFO instance as their only argument and return nothing.
    /// </summary>
    public delegate void WarehouseChanged(BS_WAREHOUSE_INFO ds);

    public class ClassForSaveToDB
    {
        public bool IsSubmit { get; set; }
        public bool IsUnUse { get; set; }
        public SysEnums.DOC_Type DOC_TYPE { get; set; }
        public SysEnums.Oper Oper { get; set; }
        public string APPLYCERT_TYPECODE { get; set; }
        public string EI_TYPE_SELL { get; set; }
        public string EI_SUB_TYPE_SELL { get; set; }
        public string BASEINFO_PARENTCODE { get; set; }
        public string BASEINFO_CHILDCODE { get; set; }
        public string EI_CLASS { get; set; }
        public string DEPT_NAME { get; set; }
        public string DEPT_CODE { get; set; }
        public string DEPT_SYS_CODE { get; set; }
        /// <summary>
        /// A BindingList raises ListChanged on add and remove, which bound UI lists react to.
        /// Unlike the CustList properties it has no initialiser and is null until assigned.
        /// </summary>
        public BindingList<BS_ENTERPRISE_CCATE> lst { get; set; }
    }

    /// <summary>
    /// Qty, Unit and strQty are set independently; nothing keeps strQty in step with the other two,
    /// unlike the Disp-computed QTY properties.
    /// </summary>
    public class StoreInfo
    {
        public decimal Qty { get; set; }
        public string Unit { get; set; }
        public string strQty { get; set; }
    }

    // display texts derived from stored codes
    static class Disp
    {
        public static string ChemType(string code)
        {
            if (string.IsNullOrEmpty(code)) return "";
            // Prefix "01" gives 第一类 and "02" gives 第二类. Any other non-empty code, for example
            // "03x" or "99", falls through to 第三类.
            return code.StartsWith("01") ? "第一类" : code.StartsWith("02") ? "第二类" : "第三类";
        }
        public static string Chem(string name, string code) => string.IsNullOrEmpty(code) ? name : name + "(" + ChemType(code) + ")";
        /// <summary>
        /// The "0.####" format drops trailing zeros and rounds to four decimals: 1.234567 with "kg"
        /// gives "1.2346kg".
        /// </summary>
        public static string Qty(decimal q, string unit) => q.ToString("0.####") + unit;
        /// <summary>
        /// Empty or null codes return "" without calling the lookup.
        /// </summary>
        public static string Name(string code) => string.IsNullOrEmpty(code) ? "" : Elvonex.Data.SqliteOperateDataHelper.GetNameWithCode(code);
    }
}
