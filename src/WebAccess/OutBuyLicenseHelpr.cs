/*
 * Reads messenger records and returns the first one that matches a caller's filter.
 */
using System.Linq;
using PIS.Entities;

namespace WebAccess
{
    /// <summary>外地购买证录入用：本企业信息员（BS_ENTERPRISE_MESSENGER）</summary>
    public class OutBuyLicenseHelpr : WebAccessBase<BS_ENTERPRISE_MESSENGER, BS_ENTERPRISE_MESSENGER>
    {
        public OutBuyLicenseHelpr(object owner) : base(owner) { }

        /// <summary>符合条件的第一个信息员（取其电话），没有则为 null</summary>
        public BS_ENTERPRISE_MESSENGER MePhone(string where)
        {
            // The where text goes to Select unchanged, so quoting any values is the caller's job.
            // FirstOrDefault gives null when nothing matches.
            return Select<BS_ENTERPRISE_MESSENGER>(where).FirstOrDefault();
        }
    }
}
