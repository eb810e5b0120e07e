using PIS.Entities;

namespace WebAccess
{
    /// <summary>出库记录（BS_WAREHOUSE_OUTPUT）</summary>
    public class WarehouseOutputHelper : WebAccessBase<BS_WAREHOUSE_OUTPUT, BS_WAREHOUSE_OUTPUT>
    {
        public WarehouseOutputHelper(object owner) : base(owner) { }
    }
}
