/*
 * Binds the generic data access base to the chemical information table, reading and writing the
 * same entity.
 */
using PIS.Entities;

namespace WebAccess
{
    /// <summary>易制毒化学品信息（SYS_CHEMICALS_CATE_INFO）</summary>
    public class ChemicalCateInfoHelper : WebAccessBase<SYS_CHEMICALS_CATE_INFO, SYS_CHEMICALS_CATE_INFO>
    {
        public ChemicalCateInfoHelper(object owner) : base(owner) { }
    }
}
