/*
 * Provides a shared instance and a home-page list of notices fetched through the base Query1.
 */
using System.Collections.Generic;
using System.Linq;
using PIS.Entities;

namespace WebAccess
{
    /// <summary>通知通告（INFO_NOTICE）</summary>
    public class InfoNoticeHelper : WebAccessBase<INFO_NOTICE, INFO_NOTICE>
    {
        public static readonly InfoNoticeHelper Default = new InfoNoticeHelper(null);

        public InfoNoticeHelper(object owner) : base(owner) { }

        /// <summary>最新的通知（首页），新的在前</summary>
        public List<INFO_NOTICE> Query2()
        {
            // An empty filter takes all notices. The call asks for 10 rows from offset 0, sorted
            // on CREATEDATE.
            return Query1("", 0, 10, "CREATEDATE").Cast<INFO_NOTICE>().ToList();
        }
    }
}
