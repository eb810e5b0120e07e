/*
 * Looks up a dictionary name for a code by delegating to SqliteOperateDataHelper.GetNameWithCode.
 */
using Elvonex.Data;

namespace WebAccess
{
    public static class DictHelper
    {
        /// <summary>数据字典代码对应的名称</summary>
        public static string GetNameByCode(string code)
        {
            return SqliteOperateDataHelper.GetNameWithCode(code);
        }
    }
}
