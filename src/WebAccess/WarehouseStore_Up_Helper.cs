/*
 * Binds WebAccessBase to BS_WAREHOUSE_STORE_UP and adds only the constructor that takes an owner.
 */
using PIS.Entities;

namespace WebAccess
{
    /// <summary>库存变更记录（BS_WAREHOUSE_STORE_UP）</summary>
    public class WarehouseStore_Up_Helper : WebAccessBase<BS_WAREHOUSE_STORE_UP, BS_WAREHOUSE_STORE_UP>
    {
        public WarehouseStore_Up_Helper(object owner) : base(owner) { }
    }
}
