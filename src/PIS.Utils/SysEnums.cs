/*
 * Enums whose numeric values are the codes stored with records; several names share one value as
 * aliases. Because Helper.GetEnumStr formats the number, every alias yields the same code.
 * Enum.ToString on a shared value may return any one of its names, so names are not reliable as
 * stored or compared text.
 */
namespace PIS.Utils
{
    // 代码 = Helper.GetEnumStr(值)，4 位补零。CommonCtrls.TYPE_LIST 用同一套代码：
    // 入库 WII_TYPE: 0701 生产 INPUT_PRODUCTION (BXCP/电子化生产/ProductionLedger), 0702 购买 INPUT_BUY (Buy/Purchase/采购),
    //   0703 调剂 INPUT_ADJUST (INPUT_TRANSFER), 0704 调拨 INPUT_DIAOBO (IMPORT_TRANSFER), 0705 退货 INPUT_RETURN (ReturnWarehouseIn),
    //   0706 增溢 INPUT_INCREASE (mp_QiTaRuKu), 0707 期初化学品, 0708 内部调拨 INPUT_INSIDE（调出仓库 WII_FROM_ID）
    // 出库 WO_TYPE: 0801 使用 OUTPUT_USE (ACCEPT/UseLeader), 0802 销售 OUTPUT_SALED (SELL_STOCK_OUT/SALE/ajEnterpriseSaled),
    //   0803 调剂 OUTPUT_ADJUST (Transfer), 0804 调拨 OUTPUT_DIAOBO (mp_DiaoBoChuKu), 0805 退货 OUTPUT_RETURN (退货), 0806 报损 OUTPUT_LOSS (报坏报损出库)
    public static class SysEnums
    {
        public enum ApplyStatus
        {
            /// <summary>
            /// All seven names equal 9101, so no comparison can tell which one was used; _9106 is
            /// the only other value.
            /// </summary>
            _9101 = 9101, 保存 = 9101, Saved = 9101, APPLY = 9101, submit = 9101, Waiting = 9101, 待上报 = 9101,
            _9106 = 9106
        }

        public enum BR_Type
        {
            _8001 = 8001, COMPANY_LICENSE = 8001,
            TRANSPORT = 8002, TransferLicense = 8002,
            ADJUST = 8003, 调剂申请 = 8003, 调剂证明 = 8003,
            APPLY_RETURN = 8004,
            BUSS_LOGOUTAPPLY = 8005,
            外地购买证相关资料 = 8006
        }

        public enum DOC_Type
        {
            身份证件 = 1101, 证件 = 1101
        }

        public enum ListType
        {
            /// <summary>
            /// No explicit values: members are numbered from 0 in declaration order, so inserting
            /// one shifts every later value, and GetEnumStr gives "0000", "0001" and so on.
            /// </summary>
            New, Business, BRList, CSMain, 词表, 调剂申请, 顾问基础信息,
            BEGINCHEMICALS, BaoBei_ChuKuD_Saled, BaoBei_Input_Save, BaoSunRuKu, BuyInput, CORP_BUY, CertRevoke,
            EnterPriseEmployeeList, IMPORT_TRANSFER, INPUT_TRANSFER, mp_DiaoBoChuKu, mp_ZengYiRuKu, PLACCEP_OUTPUT,
            WarehouseInputList, WarehouseOutputList, WarehouseStore_Up
        }

        public enum Oper
        {
            UPDATE = 1, Update = 1, DELETE = 2, Edit = 3
        }

        public enum PolicyType
        {
            FWZRS = 1201, YWRWXY = 1202
        }

        public enum SignStatus
        {
            YQD = 1301, 待处理 = 1302, 回访完毕 = 1303
        }

        public enum UploadStatus
        {
            OPPORTUNITY = 1401
        }

        public enum WarehouseInputType
        {
            /// <summary>
            /// BXCP, 电子化生产 and ProductionLedger all format as "0701".
            /// </summary>
            BXCP = 701, 电子化生产 = 701, ProductionLedger = 701,
            Buy = 702, Purchase = 702, 采购 = 702,
            INPUT_TRANSFER = 703,
            IMPORT_TRANSFER = 704,
            ReturnWarehouseIn = 705,
            mp_QiTaRuKu = 706,
            期初化学品 = 707
        }

        public enum WarehouseOutputType
        {
            /// <summary>
            /// ACCEPT and UseLeader both give "0801"; the three sale names all give "0802".
            /// </summary>
            ACCEPT = 801, UseLeader = 801,
            SELL_STOCK_OUT = 802, SALE = 802, ajEnterpriseSaled = 802,
            Transfer = 803,
            mp_DiaoBoChuKu = 804,
            退货 = 805,
            报坏报损出库 = 806
        }
    }
}
