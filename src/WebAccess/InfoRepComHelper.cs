/*
 * Accesses complaint records with WithChildren enabled, and lists the evidence rows attached to
 * one complaint.
 */
using System.Collections;
using PIS.Entities;

namespace WebAccess
{
    /// <summary>举报投诉（INFO_REPCOM，证据 REPORT_UPLOAD）</summary>
    public class InfoRepComHelper : WebAccessBase<INFO_REPCOM, INFO_REPCOM>
    {
        public InfoRepComHelper(object owner) : base(owner)
        {
            WithChildren = true; // 证据
        }

        /// <summary>一条举报投诉的证据</summary>
        public ICollection GetInfoRepcom(string id)
        {
            // Evidence is matched on PID, with the ID quoted by doubling single quotes; a null ID
            // becomes ''.
            return Select<PIS.Web.REPORT_UPLOAD>("PID='" + (id ?? "").Replace("'", "''") + "'");
        }
    }
}
