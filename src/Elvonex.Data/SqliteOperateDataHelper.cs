/*
 * Entry points that run raw SQL on the local database; single values are turned into text in the
 * invariant culture.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Globalization;

namespace Elvonex.Data
{
    /// <summary>
    /// 报表等直接执行 SQL 的入口
    /// </summary>
    public static class SqliteOperateDataHelper
    {
        public static DataTable ExecuteDataTable(string sql)
        {
            return SqliteHelper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// 单值结果转文本，NULL 为 ""；数值为不带指数的普通写法（调用方 decimal.Parse）
        /// </summary>
        public static string ExecuteScalar(string sql)
        {
            return ToText(SqliteHelper.ExecuteScalar(sql));
        }

        /// <summary>
        /// 数据字典中代码对应的名称
        /// </summary>
        public static string GetNameWithCode(string code)
        {
            // Takes the first matching name; a null code is looked up as "", and no match returns
            // "".
            return ToText(SqliteHelper.ExecuteScalar("SELECT DD_NAME FROM SYS_DATA_DICT WHERE DD_CODE = @code LIMIT 1",
                new SQLiteParameter("@code", code ?? "")));
        }

        private static string ToText(object v)
        {
            if (v == null || v is DBNull)
            {
                return "";
            }
            if (v is double || v is float)
            {
                // Floating values go through decimal to avoid exponent notation, e.g. 1E-05
                // becomes "0.00001"; values beyond decimal's range throw OverflowException.
                return Convert.ToDecimal(v).ToString(CultureInfo.InvariantCulture);
            }
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }
    }
}
