/*
 * Thin wrappers over System.Data.SQLite for the local database file. Each Execute method opens its
 * own connection, builds a command with optional parameters, runs it, and disposes both before
 * returning, so no connection is held between calls. ExecuteDataTable copies a reader into a
 * DataTable itself, and NormalizeWhere turns condition fragments from the UI into a complete WHERE
 * condition.
 */
using System;
using System.Data;
using System.Data.SQLite;
using PIS.Utils;

namespace Elvonex.Data
{
    /// <summary>
    /// 本地 SQLite 库（Statics.LocalDBFile）的基本操作
    /// </summary>
    public static class SqliteHelper
    {
        public static SQLiteConnection CreateConnection()
        {
            return CreateConnection(Statics.LocalDBFile);
        }

        public static SQLiteConnection CreateConnection(string file)
        {
            // The connection is returned already open; the caller owns it and must dispose it.
            SQLiteConnection conn = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = file }.ToString());
            conn.Open();
            return conn;
        }

        public static int ExecuteNonQuery(string sql, params SQLiteParameter[] ps)
        {
            using (SQLiteConnection conn = CreateConnection())
            using (SQLiteCommand cmd = CreateCommand(conn, sql, ps))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public static object ExecuteScalar(string sql, params SQLiteParameter[] ps)
        {
            using (SQLiteConnection conn = CreateConnection())
            using (SQLiteCommand cmd = CreateCommand(conn, sql, ps))
            {
                return cmd.ExecuteScalar();
            }
        }

        public static DataTable ExecuteDataTable(string sql, params SQLiteParameter[] ps)
        {
            using (SQLiteConnection conn = CreateConnection())
            using (SQLiteCommand cmd = CreateCommand(conn, sql, ps))
            using (SQLiteDataReader rd = cmd.ExecuteReader())
            {
                DataTable dt = new DataTable();
                for (int i = 0; i < rd.FieldCount; i++)
                {
                    // 表达式列（SUM 等）无声明类型，其值逐行可为整数或小数：按 object 装入，免得按首行类型截断
                    string name = rd.GetName(i);
                    // A repeated column name gets its index appended, e.g. a second "NAME" at
                    // index 3 becomes "NAME3", because DataTable column names must be unique.
                    dt.Columns.Add(dt.Columns.Contains(name) ? name + i : name,
                        string.IsNullOrEmpty(rd.GetDataTypeName(i)) ? typeof(object) : rd.GetFieldType(i));
                }
                // One buffer serves every row, which works because Rows.Add copies the values into
                // the new row.
                object[] values = new object[rd.FieldCount];
                while (rd.Read())
                {
                    rd.GetValues(values);
                    dt.Rows.Add(values);
                }
                return dt;
            }
        }

        /// <summary>
        /// 界面拼出的条件片段转成可跟在 WHERE 后的条件：空 -> "1=1"，以 AND 开头 -> "1=1 AND ..."，#日期# -> '日期'
        /// </summary>
        public static string NormalizeWhere(string where)
        {
            // Every '#' becomes a single quote, not only those around dates; e.g. "AND A = #x#"
            // becomes "1=1 AND A = 'x'".
            string w = (where ?? "").Replace('#', '\'').Trim();
            if (w.Length == 0)
            {
                return "1=1";
            }
            // Only "AND " or "AND(" counts as a leading AND; any other start is returned as given.
            if (w.StartsWith("AND ", StringComparison.OrdinalIgnoreCase) || w.StartsWith("AND(", StringComparison.OrdinalIgnoreCase))
            {
                return "1=1 " + w;
            }
            return w;
        }

        private static SQLiteCommand CreateCommand(SQLiteConnection conn, string sql, SQLiteParameter[] ps)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, conn);
            // A null parameter array adds no parameters.
            if (ps != null)
            {
                cmd.Parameters.AddRange(ps);
            }
            return cmd;
        }
    }
}
