/*
 * Binds WebAccessBase to the VL_STORE_QUERY stock view and adds nothing of its own.
 */
using PIS.Entities;

namespace WebAccess
{
    /// <summary>库存（视图 VL_STORE_QUERY，只读）</summary>
    public class WarehouseStoreHelper : WebAccessBase<VL_STORE_QUERY, VL_STORE_QUERY>
    {
        public WarehouseStoreHelper(object owner) : base(owner) { }
    }
}
