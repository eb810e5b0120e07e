/*
 * Lists replied complaints for the home page through the base Query1 and casts the rows to
 * INFO_REPCOM.
 */
using System.Collections.Generic;
using System.Linq;
using PIS.Entities;

namespace WebAccess
{
    /// <summary>信息互动：公安机关对本企业举报投诉的回复（INFO_REPCOM 中已回复的）</summary>
    public class InfoInteractHelper : WebAccessBase<INFO_REPCOM, INFO_REPCOM>
    {
        public static readonly InfoInteractHelper Default = new InfoInteractHelper(null);

        public InfoInteractHelper(object owner) : base(owner) { }

        /// <summary>最新的回复（首页），新的在前</summary>
        public List<INFO_REPCOM> Query2()
        {
            // Rows with a NULL or empty REPLY are filtered out. The call asks for 10 rows from
            // offset 0, sorted on APPLYDATE.
            return Query1("IFNULL(REPLY,'')<>''", 0, 10, "APPLYDATE").Cast<INFO_REPCOM>().ToList();
        }
    }
}
