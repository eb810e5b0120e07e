using System.Collections.Generic;
using PIS.Entities;

namespace WebAccess
{
    /// <summary>库房（BS_WAREHOUSE_INFO）</summary>
    public class WarehouseHelper : WebAccessBase<BS_WAREHOUSE_INFO, BS_WAREHOUSE_INFO>
    {
        public WarehouseHelper(object owner) : base(owner) { }

        /// <summary>库房列表（同步查询）</summary>
        public List<object> DoQueryInfo1(string where)
        {
            return Query1(where);
        }
    }
}
