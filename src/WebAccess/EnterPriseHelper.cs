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
    }
}
