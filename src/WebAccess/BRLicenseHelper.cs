/*
 * Reads issued licences from the local SQLite store, both through the generic base and through
 * direct parameterised queries. GetCertInfoForTra and GetOutCode run through the base's
 * asynchronous paths and report through its events. CheckIsIOput, CheckIsApplyCal, IsHaveLicense
 * and GetOutCode1 answer synchronously with a yes or no from a single existence query.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using Elvonex.Data;
using PIS.Entities;

namespace WebAccess
{
    /// <summary>已核发的许可证/备案证明（BS_LICENSE，由平台核发、登录时下载到本地库；BRID 为原申请的 ID）</summary>
    public class BRLicenseHelper : WebAccessBase<BS_LICENSE, BS_LICENSE>
    {
        /// <summary>
        /// Shared instance created with a null owner.
        /// </summary>
        public static readonly BRLicenseHelper Default = new BRLicenseHelper(null);

        public BRLicenseHelper(object owner) : base(owner)
        {
            WithChildren = true;
        }

        /// <summary>没有 PDF 的证件按字段显示：异步返回运输证（VL_CERTFORTRA），不是运输证时返回购买证（VL_CERTFORBUY）</summary>
        public void GetCertInfoForTra(string where, string licenseNo)
        {
            RunAsync(() =>
            {
                List<object> list = Select(typeof(VL_CERTFORTRA), where, null);
                // The transport view is tried first; only an empty result falls back to the
                // purchase view with the same filter.
                return list.Count > 0 ? list : Select(typeof(VL_CERTFORBUY), where, null);
            });
        }

        /// <summary>证件（按许可证/备案证明编号或彩虹号）是否已用于入库或出库备案（已提交、未作废的备案）</summary>
        public bool CheckIsIOput(string no)
        {
            // The same status exclusion is appended to both subqueries. A NULL status becomes ''
            // and therefore counts as an active record.
            const string filed = " AND IFNULL(STATUS,'') NOT IN ('9101','9107','9108','9109')";
            // A licence counts as used if it appears as either the main licence or the transport
            // unit's licence in any input or output record.
            return Exists("SELECT 1 FROM BS_LICENSE L WHERE (L.LICENSE_NO=@NO OR L.SECURITYNUMBER=@NO) AND ("
                + "EXISTS (SELECT 1 FROM BS_WAREHOUSE_INPUT WHERE (WII_LICENSE_NO=L.LICENSE_NO OR WII_TUNIT_LICENSE_NO=L.LICENSE_NO)" + filed + ") OR "
                + "EXISTS (SELECT 1 FROM BS_WAREHOUSE_OUTPUT WHERE (WO_LICENSE_NO=L.LICENSE_NO OR WO_TUNIT_LICENSE_NO=L.LICENSE_NO)" + filed + "))", no);
        }

        /// <summary>证件（按许可证/备案证明编号或彩虹号）是否已有提交中的注销申请（未被拒绝、撤销或作废）</summary>
        public bool CheckIsApplyCal(string no)
        {
            return Exists("SELECT 1 FROM BS_LOGOUT_APPLY WHERE (LICENSE_NO=@NO OR SECURITYNUMBER=@NO)"
                + " AND IFNULL(STATUS,'') NOT IN ('9101','9107','9108','9109')", no);
        }

        static bool Exists(string sql, string no)
        {
            // A null number is bound as '', so it matches only rows whose number columns hold the
            // empty string.
            return SqliteHelper.ExecuteDataTable(sql, new SQLiteParameter("@NO", no ?? "")).Rows.Count > 0;
        }

        /// <summary>申请（ID）是否已有核发的证件</summary>
        public bool IsHaveLicense(string applyId)
        {
            // The apply ID is quoted by doubling single quotes; for example, O'B becomes 'O''B'.
            // LIMIT 1 stops at the first matching row.
            return Select(WriteType, "BRID='" + (applyId ?? "").Replace("'", "''") + "'", " LIMIT 1").Count > 0;
        }

        /// <summary>异步查询证件（如 BRID=申请ID 为该申请核发的各证），结果经 OnQueryEnd 返回</summary>
        public void GetOutCode(string where)
        {
            Query(where);
        }

        /// <summary>是否已有符合条件的证件（如同一彩虹号、同一类别的外地购买证）</summary>
        public bool GetOutCode1(string where)
        {
            return Select(WriteType, where, " LIMIT 1").Count > 0;
        }
    }
}
