using PIS.Entities;

namespace WebAccess
{
    /// <summary>库房（BS_WAREHOUSE_INFO）</summary>
    public class WarehouseHelper : WebAccessBase<BS_WAREHOUSE_INFO, BS_WAREHOUSE_INFO>
    {
        public WarehouseHelper(object owner) : base(owner) { }
    }
}
