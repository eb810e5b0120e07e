/*
 * Data access for purchase licence applications: list rows come through the base class as
 * VL_BUYLICENSE_APPLY, and writes go to BS_BUYLICENSE_APPLY. GetTotal sums the child chemical
 * quantities in tons through ToTon. GetOnDownLoadStuff runs on the base class's async path and
 * hands its result to OnQueryEnd. SaveDownLoadStuff stores what came back through Save1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Elvonex.Data;
using PIS.Entities;
using PIS.Utils;

namespace WebAccess
{
    /// <summary>购买许可申请（BA_TYPE 0402 进口、0403 个人第三类）：列表读 VL_BUYLICENSE_APPLY，写 BS_BUYLICENSE_APPLY 及其化学品、相关证件</summary>
    public class BuyLicenseHelper : WebAccessBase<VL_BUYLICENSE_APPLY, BS_BUYLICENSE_APPLY>
    {
        /// <summary>
        /// A shared instance created with a null owner.
        /// </summary>
        public static readonly BuyLicenseHelper Default = new BuyLicenseHelper(null);

        public BuyLicenseHelper(object owner) : base(owner)
        {
            WithChildren = true;
        }

        /// <summary>申请购买数量合计（吨）；where 可用 ID、EM_ID、YEAR（申请年份）、ECC_PC_CATE_CODE</summary>
        public decimal GetTotal(string where)
        {
            decimal total = 0;
            // The inner query gives one row per application chemical, with a four-character YEAR
            // taken from APPLYDATE. The where clause can therefore filter on ID, EM_ID, YEAR or
            // ECC_PC_CATE_CODE. A null ECC_QTY counts as 0. Example: 20 千克 plus 1 吨 totals 0.02 +
            // 1 = 1.02.
            foreach (DataRow row in SqliteHelper.ExecuteDataTable("SELECT ECC_QTY, ECC_UNIT FROM (SELECT A.ID, A.EM_ID, SUBSTR(A.APPLYDATE, 1, 4) AS YEAR, C.ECC_PC_CATE_CODE, C.ECC_QTY, C.ECC_UNIT"
                + " FROM BS_BUYLICENSE_APPLY A JOIN BS_BUYLICENSE_CCATE C ON C.PID = A.ID) WHERE " + SqliteHelper.NormalizeWhere(where)).Rows)
                total += ToTon(row.IsNull("ECC_QTY") ? 0 : Convert.ToDecimal(row["ECC_QTY"]), row["ECC_UNIT"] as string);
            return total;
        }

        /// <summary>数量折算为吨（升、毫升按千克、克计；未知单位按吨）</summary>
        public static decimal ToTon(decimal qty, string unit)
        {
            switch (unit)
            {
                // Example: 1500 千克 gives 1.5, and 2,000,000 毫升 gives 2. 吨, null and any unlisted
                // unit return the quantity unchanged.
                case "千克": case "升": return qty / 1000;
                case "克": case "毫升": return qty / 1000000;
                default: return qty;
            }
        }

        /// <summary>取回平台下发的相关证件（登录后的增量数据），经 OnQueryEnd 返回带相关证件的申请</summary>
        public void GetOnDownLoadStuff(string where)
        {
            // Null results are removed, so OnQueryEnd receives an empty list when GetApply finds
            // nothing.
            RunAsync(() => { GetUpdatedBRdata(); return new List<object> { GetApply(where) }.FindAll(o => o != null); });
        }

        /// <summary>保存下载的相关证件</summary>
        public bool SaveDownLoadStuff(object apply)
        {
            return Save1(apply, null);
        }

        /// <summary>本类证件（VL_X_LICENSE，TYPE_CODE 8001）的核准与使用情况</summary>
        public List<object> QueryLicense(string where)
        {
            // The caller's filter is joined to the type condition with AND, so it has to be a
            // complete condition.
            return Select(typeof(VL_X_LICENSE), Elvonex.Data.SqliteHelper.NormalizeWhere(where) + " AND TYPE_CODE='" + Helper.GetEnumStr(SysEnums.BR_Type.COMPANY_LICENSE) + "'", null);
        }
    }
}
