/*
 * Binds the generic web access base to the logout-application entity for both reading and writing,
 * with WithChildren switched on for each instance.
 */
using PIS.Entities;

namespace WebAccess
{
    /// <summary>许可证/备案证明注销申请（BS_LOGOUT_APPLY）：未使用的证件申请注销；审批记录 Approvals 随申请读取</summary>
    public class ApplyLogOutHelper : WebAccessBase<BS_LOGOUT_APPLY, BS_LOGOUT_APPLY>
    {
        public ApplyLogOutHelper(object owner) : base(owner)
        {
            WithChildren = true;
        }
    }
}
