/*
 * Binds the generic data access base to the policy entity for reads and writes.
 */
using PIS.Entities;

namespace WebAccess
{
    /// <summary>法律法规（INFO_POLICY）</summary>
    public class InfoPolicyHelper : WebAccessBase<INFO_POLICY, INFO_POLICY>
    {
        public InfoPolicyHelper(object owner) : base(owner) { }
    }
}
