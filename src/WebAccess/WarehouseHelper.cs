/*
 * Gives access to warehouse records and looks up the current stock of one chemical in one storage
 * from the VL_STORE_QUERY view; the other members pass straight through to the base class.
 */
using System.Collections.Generic;
using System.Linq;
using PIS.Entities;

namespace WebAccess
{
    /// <summary>库房（BS_WAREHOUSE_INFO）</summary>
    public class WarehouseHelper : WebAccessBase<BS_WAREHOUSE_INFO, BS_WAREHOUSE_INFO>
    {
        public static readonly WarehouseHelper Default = new WarehouseHelper(null);

        public WarehouseHelper(object owner) : base(owner) { }

        /// <summary>取回平台上一条出入库记录（"表名 ,ID='..'"）的最新状态：平台只提供增量下载，取回的是全部变化</summary>
        public void GetWareHouseOut(string filter)
        {
            GetUpdatedBRdata();
        }

        /// <summary>
        /// 某化学品在某库房的当前库存（已批准的入库减出库）。chemical 为“名称|代码[|单位]”，给出单位时优先取该单位的库存；
        /// 没有库存时数量为 0、单位为给出的单位（未给出为空）
        /// </summary>
        public StoreInfo GetCurStore(string chemical, string storageId)
        {
            // A null chemical counts as empty. With fewer than two parts the code is empty, and
            // with fewer than three the unit is empty.
            string[] c = (chemical ?? "").Split('|');
            string code = c.Length > 1 ? c[1] : "", unit = c.Length > 2 ? c[2] : "";
            // Quotes are doubled before the values go into the filter. Sorting on UNIT == unit in
            // descending order puts rows with the requested unit first: for "Acetone|C01|kg", a kg
            // row wins if one exists, and otherwise the first remaining row is taken.
            VL_STORE_QUERY s = Select<VL_STORE_QUERY>("WI_ID='" + (storageId ?? "").Replace("'", "''") + "' AND PC_CATE_CODE='" + code.Replace("'", "''") + "'")
                .OrderByDescending(r => r.UNIT == unit).FirstOrDefault();
            StoreInfo info = new StoreInfo { Qty = s == null ? 0 : s.QTY, Unit = s == null ? unit : s.UNIT };
            // The quantity keeps at most four decimals without trailing zeros, so 2.5 with unit
            // "kg" gives "2.5kg".
            info.strQty = info.Qty.ToString("0.####") + info.Unit;
            return info;
        }

        /// <summary>库房列表（同步查询）</summary>
        public List<object> DoQueryInfo1(string where)
        {
            return Query1(where);
        }
    }
}
