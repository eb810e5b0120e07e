/*
 * Binds the generic data access base to the verification-cancel application entity for both
 * reading and writing.
 */
using PIS.Entities;

namespace WebAccess
{
    /// <summary>证明核销申请（BS_CANAFTERVER_APPLY）：已使用的许可证/备案证明申请核销</summary>
    public class CancelAfterVerificationHelper : WebAccessBase<BS_CANAFTERVER_APPLY, BS_CANAFTERVER_APPLY>
    {
        public CancelAfterVerificationHelper(object owner) : base(owner) { }
    }
}
