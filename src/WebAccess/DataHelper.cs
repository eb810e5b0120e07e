/*
 * Queries the local dictionary, chemical catalogue and organisation tables through the generic
 * WebAccessBase.Select. Each lookup works either by parent ID or by the code of a parent entry,
 * and results are ordered by their code column.
 */
using System.Collections.Generic;
using PIS.Entities;

namespace WebAccess
{
    /// <summary>
    /// 本地库中的静态数据：数据字典、化学品目录、公安机关（登录后载入 CommonCtrls.StaticData）
    /// </summary>
    public static class DataHelper
    {
        public static List<SYS_DATA_DICT> GetDictWithID(int parentId)
        {
            // The integer is concatenated directly; for example, parentId 0 gives PARENTID=0 ORDER
            // BY DD_CODE.
            return WebAccessBase.Select<SYS_DATA_DICT>("PARENTID=" + parentId + " ORDER BY DD_CODE");
        }

        /// <summary>字典项 code 的下级项</summary>
        public static List<SYS_DATA_DICT> GetDictWithCode(string code)
        {
            // The subquery finds the entry with this code, and the outer query returns that
            // entry's children. An unknown code yields an empty list.
            return WebAccessBase.Select<SYS_DATA_DICT>("PARENTID IN (SELECT ID FROM SYS_DATA_DICT WHERE DD_CODE=" + Quote(code) + ") ORDER BY DD_CODE");
        }

        public static List<SYS_CHEMICALS_CATE> GetChemicalsWithID(int parentId)
        {
            // Same pattern as the dictionary lookup, using the chemical table's PARENT_ID and
            // CC_CODE columns.
            return WebAccessBase.Select<SYS_CHEMICALS_CATE>("PARENT_ID=" + parentId + " ORDER BY CC_CODE");
        }

        /// <summary>化学品类别 code 下的品种</summary>
        public static List<SYS_CHEMICALS_CATE> GetChemicalsWithID(string code)
        {
            return WebAccessBase.Select<SYS_CHEMICALS_CATE>("PARENT_ID IN (SELECT ID FROM SYS_CHEMICALS_CATE WHERE CC_CODE=" + Quote(code) + ") ORDER BY CC_CODE");
        }

        public static List<SYS_ORG> GetDeptsWithID(int parentId)
        {
            return GetDeptsWithPARENTID(parentId);
        }

        public static List<SYS_ORG> GetDeptsWithPARENTID(int parentId)
        {
            return WebAccessBase.Select<SYS_ORG>("PARENTID=" + parentId + " ORDER BY O_CODE");
        }

        private static string Quote(string s)
        {
            // Null becomes '' and each single quote is doubled; for example, A'B gives 'A''B'.
            return "'" + (s ?? "").Replace("'", "''") + "'";
        }
    }
}
