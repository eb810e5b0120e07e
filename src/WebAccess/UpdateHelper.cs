/*
 * Prepares the local database folder, refreshes bundled configuration data into an existing local
 * database, and asks the platform service whether a newer client exists. UpdateDll wraps
 * UpdateDll1 so that the start-up check never throws. Both return the update through a ref
 * LocalDataDll together with a status string.
 */
using System;
using System.Data.SQLite;
using System.IO;
using Elvonex.Data;
using KernelUtils;
using PIS.Utils;
using PISWebService;

namespace WebAccess
{
    /// <summary>
    /// 本地库准备、配置数据同步、客户端更新检查
    /// </summary>
    public class UpdateHelper
    {
        /// <summary>首次下载本地库前：建好目录，清掉没下载完的文件</summary>
        public void InitLocalDB()
        {
            // The full path is resolved first, so a relative LocalDBFile still yields a folder to
            // create.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Statics.LocalDBFile)));
            DBHelper.DeleteLocalRegDB();
        }

        /// <summary>把程序目录下 Data\seed.sql（数据字典、化学品目录、公安机关）刷新到已有的本地库</summary>
        public static string UpdateLocalData()
        {
            // Without a local database there is nothing to refresh; the message says that this
            // data comes with the download instead.
            if (DBHelper.CheckIsNeedMakeLocalDB()) return "配置数据随业务数据下载";
            string seed = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"), "seed.sql");
            if (!File.Exists(seed)) return "没有配置数据";
            // Missing tables are created before the seed runs, so its statements have tables to
            // write into.
            DBHelper.DoingUpdateBRSchema(Statics.LocalDBFile, Statics.LocalDBPwd);
            // The seed runs inside one transaction. If a statement throws, disposing the
            // uncommitted transaction rolls it back and the existing data stays as it was.
            using (SQLiteConnection conn = SqliteHelper.CreateConnection())
            using (SQLiteTransaction tr = conn.BeginTransaction())
            using (SQLiteCommand cmd = new SQLiteCommand(File.ReadAllText(seed), conn, tr))
            {
                cmd.ExecuteNonQuery();
                tr.Commit();
            }
            return "配置数据同步完成";
        }

        /// <summary>启动时的自动更新检查：有更新返回 "data:版本"，出错不抛出</summary>
        public static string UpdateDll(ref LocalDataDll dataDll)
        {
            try
            {
                return UpdateDll1(ref dataDll);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("检查更新失败", ex);
                // On failure, dataDll is cleared so the caller has no update to start from. The
                // message is returned with an error: prefix.
                dataDll = null;
                return "error:" + ex.Message;
            }
        }

        /// <summary>手动更新检查：有更新返回 "data:版本"，连接失败时抛出</summary>
        public static string UpdateDll1(ref LocalDataDll dataDll)
        {
            string version = ConfigHelper.GetVersionFromType("DLL");
            // A null reply means there is no newer version. Otherwise the reply becomes dataDll,
            // and the caller gets "data:" followed by its version.
            UpdateInfo info = WCFHelper.Call(s => s.GetLatestVersion(version));
            dataDll = info == null ? null : new LocalDataDll(info);
            return info == null ? "当前已是最新版本" : "data:" + info.Version;
        }
    }
}
