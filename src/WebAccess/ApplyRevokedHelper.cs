/*
 * Binds the generic data access base to the revocation entity, using the same type for listing and
 * for saving.
 */
using PIS.Entities;

namespace WebAccess
{
    /// <summary>业务申请撤销（BS_APPLY_REVOKED）：公安端受理前撤回已提交的申请</summary>
    public class ApplyRevokedHelper : WebAccessBase<BS_APPLY_REVOKED, BS_APPLY_REVOKED>
    {
        public ApplyRevokedHelper(object owner) : base(owner) { }
    }
}
