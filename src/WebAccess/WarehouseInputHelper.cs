using PIS.Entities;

namespace WebAccess
{
    /// <summary>入库记录（BS_WAREHOUSE_INPUT）</summary>
    public class WarehouseInputHelper : WebAccessBase<BS_WAREHOUSE_INPUT, BS_WAREHOUSE_INPUT>
    {
        public WarehouseInputHelper(object owner) : base(owner) { }
    }
}
