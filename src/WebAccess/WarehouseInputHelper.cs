/*
 * Stores warehouse-input records. Save submits one record through the base Save1, and QueryLicense
 * reads the IDs of matching records straight from SQLite.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Elvonex.Data;
using PIS.Entities;
using PIS.Utils;

namespace WebAccess
{
    /// <summary>入库记录（BS_WAREHOUSE_INPUT）</summary>
    public class WarehouseInputHelper : WebAccessBase<BS_WAREHOUSE_INPUT, BS_WAREHOUSE_INPUT>
    {
        public WarehouseInputHelper(object owner) : base(owner) { }

        /// <summary>提交一条入库记录</summary>
        public bool Save(BS_WAREHOUSE_INPUT v)
        {
            return Save1(v, new ClassForSaveToDB { IsSubmit = true });
        }

        /// <summary>
        /// 本企业已做的入库申报（INTYPE：'0' 期初化学品，'1' 其他入库），where 可用 EM_ID、INTYPE；返回记录 ID
        /// </summary>
        public List<object> QueryLicense(string where)
        {
            // The inner query drops deleted rows (ISDELETE null or not 1) and maps WII_TYPE to
            // INTYPE: '0' for the opening-stock type and '1' for every other type. This lets the
            // normalized where filter on EM_ID and INTYPE.
            DataTable dt = SqliteHelper.ExecuteDataTable("SELECT ID FROM (SELECT ID, EM_ID, CASE WII_TYPE WHEN '"
                + Helper.GetEnumStr(SysEnums.WarehouseInputType.期初化学品) + "' THEN '0' ELSE '1' END AS INTYPE FROM BS_WAREHOUSE_INPUT"
                + " WHERE ISDELETE IS NULL OR ISDELETE <> 1) WHERE " + SqliteHelper.NormalizeWhere(where));
            // Only the ID column is returned, as one object per row.
            return dt.Rows.Cast<DataRow>().Select(r => r[0]).ToList();
        }
    }
}
