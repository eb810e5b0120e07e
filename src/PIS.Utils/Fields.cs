/*
 * Column-name constants whose values equal BS_WAREHOUSE_INPUT property names, including the
 * computed CHEMICAL and CHEMICAL_TYPE; the other classes declared here have no members.
 */
namespace PIS.Utils
{
    /// <summary>
    /// 报表 SQL 用到的列名
    /// </summary>
    public static class Fields
    {
        /// <summary>
        /// Each value equals its constant's own name.
        /// </summary>
        public const string WII_PC_CATE_NAME = "WII_PC_CATE_NAME";
        public const string WII_PC_CATE_CODE = "WII_PC_CATE_CODE";
        public const string WII_QTY = "WII_QTY";
        public const string WII_UNIT = "WII_UNIT";
        public const string WI_NAME = "WI_NAME";
        public const string WII_DATE = "WII_DATE";
        public const string CHEMICAL = "CHEMICAL";
        public const string CHEMICAL_TYPE = "CHEMICAL_TYPE";
    }

    public static class Operator { }

    public static class ResultTypes { }
}

namespace PIS.Utils.Binding
{
    internal static class NamespacePlaceholder { }
}
