using System.Collections.Generic;
using PIS.Entities;

namespace WebAccess
{
    /// <summary>企业基本信息（BS_ENTERPRISE_INFO）</summary>
    public class EnterPriseHelper : WebAccessBase<BS_ENTERPRISE_INFO, BS_ENTERPRISE_INFO>
    {
        public EnterPriseHelper() : base(null) { }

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
            string[] p = (sellAndCate ?? "").Split('|');
            string em = p[0].Replace("'", "''"), cate = (p.Length > 1 ? p[1] : "").Replace("'", "''");
            if (Select<BS_ENTERPRISE_INFO>("EM_ID='" + em + "' AND ISUSE=0").Count > 0) return "该销售企业已经被锁定或加入黑名单！";
            if (Select<BS_ENTERPRISE_CCATE>("EM_ID='" + em + "' AND ECC_PC_CATE_CODE='" + cate + "' AND ISUSE=1").Count == 0) return "该销售企业不生产此化学品！";
            return "";
        }
    }
}
