/*
 * Reads server addresses from setup.dat, reports the program's version, and counts rows for paging
 * in the local database.
 */
using System;
using System.IO;
using System.Reflection;

namespace Elvonex.Data
{
    public static class ConfigHelper
    {
        /// <summary>
        /// 程序目录下 setup.dat：逗号分隔的 host:port，依次对应代码 001、002、...
        /// </summary>
        public static string GetServerAddress(string code)
        {
            string[] items = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setup.dat")).Split(',');
            // Example: content "a:1, b:2" with code "002" gives index 1 and returns "b:2"; a code
            // outside the list returns "", and a non-numeric code makes int.Parse throw.
            int i = int.Parse(code) - 1;
            return i >= 0 && i < items.Length ? items[i].Trim() : "";
        }

        public static string GetVersionFromType(string type)
        {
            // Falls back to the executing assembly when there is no entry assembly.
            Assembly asm = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            return asm.GetName().Version.ToString();
        }

        /// <summary>
        /// 分页用：表/视图 table 中满足条件 where 的记录数
        /// </summary>
        public static int GetBuylisenceCount(string where, string table)
        {
            // The condition goes through NormalizeWhere, so an empty where counts all rows.
            return Convert.ToInt32(SqliteHelper.ExecuteScalar("SELECT COUNT(*) FROM " + table + " WHERE " + SqliteHelper.NormalizeWhere(where)));
        }
    }
}
