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

        /// <summary>取回平台上一条出入库记录（"表名 ,ID='..'"）的最新状态：平台只提供增量下载，取回的是全部变化</summary>
        public void GetWareHouseOut(string filter)
        {
            GetUpdatedBRdata();
        }
    }
}
