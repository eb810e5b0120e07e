using System;
using System.Collections.Generic;
using Elvonex.Data;
using PIS.Entities;
using PIS.Utils;

namespace WebAccess
{
    /// <summary>购买许可申请（BA_TYPE 0402 进口、0403 个人第三类）：列表读 VL_BUYLICENSE_APPLY，写 BS_BUYLICENSE_APPLY 及其化学品、相关证件</summary>
    public class BuyLicenseHelper : WebAccessBase<VL_BUYLICENSE_APPLY, BS_BUYLICENSE_APPLY>
    {
        public static readonly BuyLicenseHelper Default = new BuyLicenseHelper(null);

        public BuyLicenseHelper(object owner) : base(owner)
        {
            WithChildren = true;
        }

        /// <summary>申请购买数量合计；where 可用 EM_ID、YEAR（申请年份）</summary>
        public decimal GetTotal(string where)
        {
            // The inner query exposes EM_ID and YEAR so callers can filter on them. YEAR is the
            // first four characters of APPLYDATE.
            object sum = SqliteHelper.ExecuteScalar("SELECT SUM(ECC_QTY) FROM (SELECT A.EM_ID, SUBSTR(A.APPLYDATE, 1, 4) AS YEAR, C.ECC_QTY"
                + " FROM BS_BUYLICENSE_APPLY A JOIN BS_BUYLICENSE_CCATE C ON C.PID = A.ID) WHERE " + SqliteHelper.NormalizeWhere(where));
            // SUM over no rows yields NULL, which is reported as 0.
            return sum == null || sum == DBNull.Value ? 0 : Convert.ToDecimal(sum);
        }

        /// <summary>取回平台下发的相关证件（登录后的增量数据），经 OnQueryEnd 返回带相关证件的申请</summary>
        public void GetOnDownLoadStuff(string where)
        {
            // Both steps run on a pool thread. The result list is empty when no application
            // matches.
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
            return Select(typeof(VL_X_LICENSE), Elvonex.Data.SqliteHelper.NormalizeWhere(where) + " AND TYPE_CODE='" + Helper.GetEnumStr(SysEnums.BR_Type.COMPANY_LICENSE) + "'", null);
        }
    }
}
