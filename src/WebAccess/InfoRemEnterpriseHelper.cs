/*
 * Binds the generic data access base to the remembered-enterprise entity for reads and writes.
 */
using PIS.Entities;

namespace WebAccess
{
    /// <summary>记忆备份的单位信息（REM_ENTERPRISE）</summary>
    public class InfoRemEnterpriseHelper : WebAccessBase<REM_ENTERPRISE, REM_ENTERPRISE>
    {
        public InfoRemEnterpriseHelper(object owner) : base(owner) { }
    }
}
