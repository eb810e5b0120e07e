/*
 * Manages the local SQLite database file around login and download. Stale partial downloads are
 * removed, missing tables are created from a bundled script, and connectivity is confirmed by a
 * probe query. UseLocalDBOf keeps one working file for the logged-in enterprise. It parks another
 * enterprise's file under a suffixed name and restores the caller's parked copy, so enterprises
 * sharing a machine keep separate data.
 */
using System;
using System.Data.SQLite;
using System.IO;
using Elvonex.Data;
using PIS.Utils;

namespace WebAccess
{
    /// <summary>
    /// 本地库（Statics.LocalDBFile）的准备：下载前后的清理、建表、连接
    /// </summary>
    public static class DBHelper
    {
        /// <summary>下载中的本地库文件，下载完成后才改名为 LocalDBFile</summary>
        internal static string PartFile
        {
            get { return Statics.LocalDBFile + ".part"; }
        }

        /// <summary>删除上次没有下载完整的本地库</summary>
        public static void DeleteLocalRegDB()
        {
            if (File.Exists(PartFile)) File.Delete(PartFile);
        }

        public static bool CheckIsNeedMakeLocalDB()
        {
            // Only the presence of the final file counts, so a leftover .part file alone still
            // means a new database is needed.
            return !File.Exists(Statics.LocalDBFile);
        }

        /// <summary>按程序目录下 Data\schema.sql 补建本地库中缺少的表和视图（本地库不加密，pwd 不用）</summary>
        public static void DoingUpdateBRSchema(string dbFile, string pwd)
        {
            // The script is read from the Data folder beside the executable and sent as one
            // command, so every statement in it runs on the connection to dbFile.
            string schema = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"), "schema.sql");
            using (SQLiteConnection conn = SqliteHelper.CreateConnection(dbFile))
            using (SQLiteCommand cmd = new SQLiteCommand(File.ReadAllText(schema), conn))
            {
                cmd.ExecuteNonQuery();
            }
        }

        public static void ConnectToLocalDB()
        {
            // The probe throws if the database or the table is missing, so IsConnect is set only
            // after it succeeds.
            SqliteHelper.ExecuteScalar("SELECT COUNT(*) FROM BS_ENTERPRISE_INFO");
            Statics.IsConnect = true;
        }

        /// <summary>本地库中保存的登录账号（没有本地库时为空）</summary>
        public static string GetLocalAccount()
        {
            if (!File.Exists(Statics.LocalDBFile)) return "";
            try
            {
                // Convert.ToString turns a null result from an empty table into an empty string. A
                // missing table and a missing row therefore both give "".
                return Convert.ToString(SqliteHelper.ExecuteScalar("SELECT ID FROM SYS_ENTERPRISE_USER LIMIT 1"));
            }
            catch (SQLiteException)
            {
                return "";
            }
        }

        /// <summary>
        /// 本地库属于别的企业时把它改名为 pis_{EM_ID}.db 留存，并换回本企业以前留存的库
        /// </summary>
        internal static void UseLocalDBOf(string emId)
        {
            string file = Statics.LocalDBFile;
            if (File.Exists(file))
            {
                string other = "";
                try
                {
                    // If the file already holds this enterprise's data, it stays in place and
                    // nothing is moved.
                    if (Convert.ToInt32(SqliteHelper.ExecuteScalar("SELECT COUNT(*) FROM BS_ENTERPRISE_INFO WHERE EM_ID=@EM", new SQLiteParameter("@EM", emId))) > 0) return;
                    other = Convert.ToString(SqliteHelper.ExecuteScalar("SELECT EM_ID FROM BS_ENTERPRISE_INFO LIMIT 1"));
                }
                catch (SQLiteException)
                {
                }
                // Pooled connections can keep the file open, and clearing them lets the rename
                // below succeed.
                SQLiteConnection.ClearAllPools();
                // When the owner cannot be read, the file is parked under the name unknown. An
                // existing parked file with the same name is replaced.
                string keep = KeptFile(string.IsNullOrEmpty(other) ? "unknown" : other);
                if (File.Exists(keep)) File.Delete(keep);
                File.Move(file, keep);
                File.Delete(file + ".since"); // 增量同步的时间戳属于移走的库：换回的库从头取一次
            }
            // This also runs when no working file existed, so a parked copy comes back. If none is
            // parked, the file stays missing and CheckIsNeedMakeLocalDB reports that a download is
            // needed.
            if (File.Exists(KeptFile(emId))) File.Move(KeptFile(emId), file);
        }

        private static string KeptFile(string emId)
        {
            string f = Statics.LocalDBFile;
            // Inserts an underscore and the EM_ID before the extension; for example, pis.db with
            // EM_ID 42 becomes pis_42.db in the same folder.
            return Path.Combine(Path.GetDirectoryName(f), Path.GetFileNameWithoutExtension(f) + "_" + emId + Path.GetExtension(f));
        }
    }
}
