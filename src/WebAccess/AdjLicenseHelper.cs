using System.Collections.Generic;
using PIS.Entities;
using PIS.Utils;

namespace WebAccess
{
    /// <summary>调剂证明申请：列表读 VL_ADJLICENSE_APPLY，写 BS_ADJLICENSE_APPLY 及其相关证件</summary>
    public class AdjLicenseHelper : WebAccessBase<VL_ADJLICENSE_APPLY, BS_ADJLICENSE_APPLY>
    {
        /// <summary>
        /// Default has no owner. Its results come back through the calling thread's context, or on
        /// the pool thread when there is none.
        /// </summary>
        public static readonly AdjLicenseHelper Default = new AdjLicenseHelper(null);

        public AdjLicenseHelper(object owner) : base(owner)
        {
            WithChildren = true;
        }

        /// <summary>本类证件（VL_X_LICENSE，TYPE_CODE 8003）的核准与使用情况</summary>
        public List<object> QueryLicense(string where)
        {
            // The type filter is always ANDed onto the caller's condition.
            return Select(typeof(VL_X_LICENSE), Elvonex.Data.SqliteHelper.NormalizeWhere(where) + " AND TYPE_CODE='" + Helper.GetEnumStr(SysEnums.BR_Type.ADJUST) + "'", null);
        }
    }
}
