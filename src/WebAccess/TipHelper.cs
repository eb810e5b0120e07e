/*
 * Deletes the system-generated reminder types for the logged-in enterprise with one parameterised
 * statement. A null EM_ID is bound as ''.
 */
using System.Data.SQLite;
using Elvonex.Data;
using PIS.Utils;

namespace WebAccess
{
    public static class TipHelper
    {
        /// <summary>清除本企业由系统生成的首页提醒（2002 证件到期提醒、2003 年度报告提醒），用户自己的日常提醒保留</summary>
        public static void ClearSysTip()
        {
            SqliteHelper.ExecuteNonQuery("DELETE FROM REM_INFO WHERE EM_ID=@EM_ID AND REM_INFO_TYPE IN ('2002','2003')",
                new SQLiteParameter("@EM_ID", Statics.EM_ID ?? ""));
        }
    }
}
