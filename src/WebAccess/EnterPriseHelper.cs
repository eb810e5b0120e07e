using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using Elvonex.Data;
using PIS.Entities;
using PIS.Utils;

namespace WebAccess
{
    /// <summary>企业基本信息（BS_ENTERPRISE_INFO）：使用中的一条为当前信息（ISUSE=1），其余为变更申请（明细 BS_ENTERPRISE_CHANGE）</summary>
    public class EnterPriseHelper : WebAccessBase<BS_ENTERPRISE_INFO, BS_ENTERPRISE_INFO>
    {
        public EnterPriseHelper() : base(null)
        {
            WithChildren = true; // 变更明细、审批意见
        }

        /// <summary>本企业经营/使用的化学品（BS_ENTERPRISE_CCATE）</summary>
        public List<object> GetChemicalType(string where)
        {
            return Select(typeof(BS_ENTERPRISE_CCATE), where, null);
        }

        /// <summary>
        /// 销售企业能否供应此化学品，参数“销售企业EM_ID|化学品类编码”；平台下发的销售企业已停用（锁定/黑名单）、
        /// 或其经营的化学品中没有此类时返回提示，否则返回空串
        /// </summary>
        public string GetChemical(string sellAndCate)
        {
            // Null input counts as empty. Without a "|" the category is empty. Quotes are doubled
            // so both values fit inside SQL literals.
            string[] p = (sellAndCate ?? "").Split('|');
            string em = p[0].Replace("'", "''"), cate = (p.Length > 1 ? p[1] : "").Replace("'", "''");
            // The locked check runs first, so a locked company gets that message even if it
            // carries the chemical.
            if (Select<BS_ENTERPRISE_INFO>("EM_ID='" + em + "' AND ISUSE=0").Count > 0) return "该销售企业已经被锁定或加入黑名单！";
            if (Select<BS_ENTERPRISE_CCATE>("EM_ID='" + em + "' AND ECC_PC_CATE_CODE='" + cate + "' AND ISUSE=1").Count == 0) return "该销售企业不生产此化学品！";
            return "";
        }

        static string EM
        {
            // A null Statics.EM_ID gives EM_ID='' and matches no company.
            get { return "EM_ID='" + (Statics.EM_ID ?? "").Replace("'", "''") + "'"; }
        }

        /// <summary>本企业使用中的基本信息，含其化学品</summary>
        public BS_ENTERPRISE_INFO GetCurrentBaseInfo()
        {
            // The ORDER BY can sit inside the condition because GetApply appends LIMIT 1 after it.
            // The newest in-use row wins.
            BS_ENTERPRISE_INFO bs = GetApply(EM + " AND ISUSE=1 ORDER BY CREATEDATE DESC");
            if (bs != null)
                bs.ChemiCals_Cate.AddRange(GetChemicalType(EM + " AND ISUSE=1").Cast<BS_ENTERPRISE_CCATE>());
            return bs;
        }

        /// <summary>最近的一条变更申请，没有时为 null</summary>
        public BS_ENTERPRISE_INFO GetLastChange()
        {
            return GetApply(EM + " AND ISUSE=0 ORDER BY CREATEDATE DESC");
        }

        /// <summary>是否有尚未审批完的变更申请</summary>
        public bool CheckIsHaveApproving()
        {
            // Statuses 9102 through 9105 count as still under approval.
            return GetApply(EM + " AND ISUSE=0 AND STATUS IN ('9102','9103','9104','9105')") != null;
        }

        /// <summary>企业已上传的证件</summary>
        public List<object> SearchCert(string where)
        {
            return Select(typeof(VL_SYS_DOC), where, null);
        }

        /// <summary>按条件查企业（异步，OnQueryEnd 返回）</summary>
        public void GetBaseInfo(string where)
        {
            Query(where);
        }

        /// <summary>删除本企业暂存（未使用）的基本信息</summary>
        public bool Dele1()
        {
            // Returns true whether or not a row was deleted.
            SqliteHelper.ExecuteNonQuery("DELETE FROM BS_ENTERPRISE_INFO WHERE " + EM + " AND ISUSE=0 AND STATUS='" + StatusDraft + "'");
            return true;
        }

        /// <summary>保存基本信息（连同变更明细）：主管公安机关取自 cft；使用中的信息同时替换其化学品</summary>
        public new bool Save1(object entity, ClassForSaveToDB cft)
        {
            BS_ENTERPRISE_INFO bs = (BS_ENTERPRISE_INFO)entity;
            if (cft != null && !string.IsNullOrEmpty(cft.DEPT_CODE))
            {
                bs.DEPT_NAME = cft.DEPT_NAME;
                bs.DEPT_CODE = cft.DEPT_CODE;
                bs.DEPT_SYS_CODE = cft.DEPT_SYS_CODE;
            }
            if (!base.Save1(bs, cft)) return false;
            // Chemicals are replaced only for an in-use record with a non-empty list. An empty
            // list leaves the existing chemicals untouched.
            if (bs.ISUSE == 1 && cft != null && cft.lst != null && cft.lst.Count > 0)
            {
                // The current rows are read before the delete so they can be written back if a
                // save fails.
                List<object> old = GetChemicalType("EM_ID='" + (bs.EM_ID ?? "").Replace("'", "''") + "'");
                SqliteHelper.ExecuteNonQuery("DELETE FROM BS_ENTERPRISE_CCATE WHERE EM_ID=@EM", new SQLiteParameter("@EM", bs.EM_ID));
                foreach (BS_ENTERPRISE_CCATE c in cft.lst)
                {
                    // With no ID each row is inserted under a new Guid.
                    c.ID = null;
                    c.EM_ID = bs.EM_ID;
                    c.ISUSE = 1;
                    if (!Save(c))
                    {
                        SqliteHelper.ExecuteNonQuery("DELETE FROM BS_ENTERPRISE_CCATE WHERE EM_ID=@EM", new SQLiteParameter("@EM", bs.EM_ID));
                        // Only the chemicals are rolled back. The base record saved above stays
                        // written.
                        foreach (BS_ENTERPRISE_CCATE o in old) { o.ID = null; Save(o); }
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// An unbound WebAccessBase takes the table from the entity's type name and does not write
        /// children.
        /// </summary>
        static bool Save(object detail)
        {
            return new WebAccessBase(null).Save1(detail, null);
        }
    }
}
