using System.Collections.Generic;
using PIS.Entities;

namespace WebAccess
{
    /// <summary>运输许可申请：列表读 VL_TRALICENSE_APPLY，写 BS_TRALICENSE_APPLY</summary>
    public class TraLicenseHelper : WebAccessBase<VL_TRALICENSE_APPLY, BS_TRALICENSE_APPLY>
    {
        public static readonly TraLicenseHelper Default = new TraLicenseHelper(null);

        public TraLicenseHelper(object owner) : base(owner) { }

        /// <summary>许可证/备案证明（VL_X_LICENSE）</summary>
        public List<object> QueryLicense(string where)
        {
            return Select(typeof(VL_X_LICENSE), where, null);
        }
    }
}
