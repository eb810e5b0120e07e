using System.Collections.Generic;
using PIS.Entities;
using PIS.Utils;

namespace WebAccess
{
    /// <summary>运输许可申请：列表读 VL_TRALICENSE_APPLY，写 BS_TRALICENSE_APPLY</summary>
    public class TraLicenseHelper : WebAccessBase<VL_TRALICENSE_APPLY, BS_TRALICENSE_APPLY>
    {
        /// <summary>
        /// Default has no owner, so results return through the caller's context or on the pool
        /// thread.
        /// </summary>
        public static readonly TraLicenseHelper Default = new TraLicenseHelper(null);

        public TraLicenseHelper(object owner) : base(owner)
        {
            WithChildren = true;
        }

        /// <summary>本类证件（VL_X_LICENSE，TYPE_CODE 8002）的核准与使用情况</summary>
        public List<object> QueryLicense(string where)
        {
            // The type filter is always ANDed onto the caller's condition.
            return Select(typeof(VL_X_LICENSE), Elvonex.Data.SqliteHelper.NormalizeWhere(where) + " AND TYPE_CODE='" + Helper.GetEnumStr(SysEnums.BR_Type.TRANSPORT) + "'", null);
        }

        /// <summary>取回平台下发的相关证件（登录后的增量数据），经 OnQueryEnd 返回带相关证件的申请</summary>
        public void GetOnDownLoadStuffTra(string where)
        {
            // The incremental pull and the lookup both run on a pool thread. The list is empty
            // when nothing matches.
            RunAsync(() => { GetUpdatedBRdata(); return new List<object> { GetApply(where) }.FindAll(o => o != null); });
        }

        /// <summary>保存下载的相关证件</summary>
        public bool SaveDownLoadStuffTra(object apply)
        {
            return Save1(apply, null);
        }
    }
}
