/*
 * Holds login-time reference data in process-wide static dictionaries keyed by code. It also
 * defines the stock entry and exit type codes, a marker type for main-form notifications, and the
 * delegate that attachment rows raise on delete. The fields are readonly only as references: their
 * contents are filled and changed at run time, so readers and writers must lock the same
 * dictionary instance they touch.
 */
using System.Collections.Generic;
using PIS.Entities;

namespace CommonCtrls
{
    /// <summary>登录时装入的基础数据（调用方以 lock(集合) 同步）</summary>
    public static class StaticData
    {
        /// <summary>字典类别代码 → 该类别的字典项</summary>
        public static readonly Dictionary<string, List<SYS_DATA_DICT>> DataDicts = new Dictionary<string, List<SYS_DATA_DICT>>();
        /// <summary>化学品大类代码 → 其下的化学品</summary>
        public static readonly Dictionary<string, List<SYS_CHEMICALS_CATE>> Chemicals = new Dictionary<string, List<SYS_CHEMICALS_CATE>>();
        /// <summary>同 Chemicals，只含本企业经营的品种</summary>
        public static readonly Dictionary<string, List<SYS_CHEMICALS_CATE>> Chemicals_Self = new Dictionary<string, List<SYS_CHEMICALS_CATE>>();
        /// <summary>"00" → 顶级公安机关；机关代码 → 其下级</summary>
        public static readonly Dictionary<string, List<SYS_ORG>> Depts = new Dictionary<string, List<SYS_ORG>>();
    }

    /// <summary>出入库类型代码（与 SysEnums.WarehouseInputType/WarehouseOutputType 的 GetEnumStr 相同）</summary>
    public static class TYPE_LIST
    {
        /// <summary>
        /// Entry codes here begin with 07 and exit codes with 08.
        /// </summary>
        public const string INPUT_PRODUCTION = "0701";
        public const string INPUT_BUY = "0702";
        public const string INPUT_ADJUST = "0703";
        public const string INPUT_DIAOBO = "0704";
        public const string INPUT_RETURN = "0705";
        public const string INPUT_INCREASE = "0706";
        public const string INPUT_INSIDE = "0708";
        public const string OUTPUT_USE = "0801";
        public const string OUTPUT_SALED = "0802";
        public const string OUTPUT_ADJUST = "0803";
        public const string OUTPUT_DIAOBO = "0804";
        public const string OUTPUT_RETURN = "0805";
        public const string OUTPUT_LOSS = "0806";
    }

    /// <summary>发给主窗体的通知的标记类型</summary>
    public sealed class MainFormNotify
    {
    }

    /// <summary>
    /// UCAddImageButton raises this with its own Index after it has already removed itself from its
    /// parent.
    /// </summary>
    public delegate void DeleteAttach(int index);
}
