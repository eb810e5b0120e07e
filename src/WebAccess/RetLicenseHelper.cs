/*
 * Binds the generic data access base to the return-licence view for reading and to its table for
 * writing, with WithChildren enabled on each instance.
 */
using PIS.Entities;

namespace WebAccess
{
    /// <summary>退货证明申请：列表读 VL_RETLICENSE_APPLY，写 BS_RETLICENSE_APPLY 及其相关证件</summary>
    public class RetLicenseHelper : WebAccessBase<VL_RETLICENSE_APPLY, BS_RETLICENSE_APPLY>
    {
        public RetLicenseHelper(object owner) : base(owner)
        {
            WithChildren = true;
        }
    }
}
