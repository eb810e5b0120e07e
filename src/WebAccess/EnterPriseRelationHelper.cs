/*
 * Binds the generic data access base, with no owner, to the enterprise relation entity for reads
 * and writes.
 */
using PIS.Entities;

namespace WebAccess
{
    /// <summary>企业关系网（BS_ENTERPRISE_RELATION）</summary>
    public class EnterPriseRelationHelper : WebAccessBase<BS_ENTERPRISE_RELATION, BS_ENTERPRISE_RELATION>
    {
        public EnterPriseRelationHelper() : base(null) { }
    }
}
