/*
 * Keeps warehouse-output records together with their uploaded materials in BS_SALED_UPLOADE,
 * linked by PID. Saving writes the record through the base class and then its Uploads rows.
 * Reading fills Uploads from the local table after the base lookup. GetOnDownLoadStuff runs on
 * RunAsync: it pulls platform updates, queries locally and attaches the uploads to each result.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using Elvonex.Data;
using PIS.Entities;

namespace WebAccess
{
    /// <summary>出库记录（BS_WAREHOUSE_OUTPUT）；销售出库的上传材料在 BS_SALED_UPLOADE（PID = 出库记录 ID）</summary>
    public class WarehouseOutputHelper : WebAccessBase<BS_WAREHOUSE_OUTPUT, BS_WAREHOUSE_OUTPUT>
    {
        public WarehouseOutputHelper(object owner) : base(owner) { }

        /// <summary>保存出库记录及其上传材料</summary>
        public new bool Save1(object entity, ClassForSaveToDB classForSaveToDB)
        {
            // Uploads are written only when the base save succeeds; a failed save returns false
            // and stores nothing further.
            if (!base.Save1(entity, classForSaveToDB)) return false;
            SaveDownLoadStuff(entity);
            return true;
        }

        /// <summary>异步：取回平台上的变化后，经 OnQueryEnd 返回该出库记录（含上传材料 Uploads）</summary>
        public void GetOnDownLoadStuff(string where)
        {
            RunAsync(delegate
            {
                GetUpdatedBRdata();
                List<object> result = Query1(where);
                foreach (BS_WAREHOUSE_OUTPUT o in result) AddUploads(o);
                return result;
            });
        }

        /// <summary>取一条出库记录（含上传材料）</summary>
        public new BS_WAREHOUSE_OUTPUT GetApply(string where)
        {
            return AddUploads(base.GetApply(where));
        }

        static BS_WAREHOUSE_OUTPUT AddUploads(BS_WAREHOUSE_OUTPUT o)
        {
            // Rows are appended to whatever Uploads already holds, and a null record passes
            // through unchanged.
            if (o != null) o.Uploads.AddRange(Select<BS_SALED_UPLOADE>("PID='" + o.ID.Replace("'", "''") + "'"));
            return o;
        }

        /// <summary>把出库记录的上传材料存入本地库</summary>
        public void SaveDownLoadStuff(object result)
        {
            BS_WAREHOUSE_OUTPUT o = result as BS_WAREHOUSE_OUTPUT;
            // Anything that is not an output record, including null, is ignored.
            if (o == null) return;
            foreach (BS_SALED_UPLOADE u in o.Uploads)
            {
                // An upload without an ID gets a new GUID, and PID is always reset to the owner's
                // ID. INSERT OR REPLACE then overwrites a row with the same ID instead of adding a
                // duplicate.
                if (string.IsNullOrEmpty(u.ID)) u.ID = System.Guid.NewGuid().ToString();
                u.PID = o.ID;
                SqliteHelper.ExecuteNonQuery("INSERT OR REPLACE INTO BS_SALED_UPLOADE (ID,PID,UPLOAD_NAME,UPLOAD_CONTENT) VALUES (@ID,@PID,@N,@C)",
                    new SQLiteParameter("@ID", u.ID), new SQLiteParameter("@PID", u.PID), new SQLiteParameter("@N", u.UPLOAD_NAME),
                    new SQLiteParameter("@C", u.UPLOAD_CONTENT));
            }
        }
    }
}
