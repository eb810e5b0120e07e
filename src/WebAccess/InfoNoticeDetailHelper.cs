/*
 * Looks up one notice receipt by notice ID and by the logged-in enterprise taken from
 * Statics.EM_ID.
 */
using PIS.Entities;
using PIS.Utils;

namespace WebAccess
{
    /// <summary>通知的本企业签收（NOTICE_ENTERPRISE）</summary>
    public class InfoNoticeDetailHelper : WebAccessBase<NOTICE_ENTERPRISE, NOTICE_ENTERPRISE>
    {
        public InfoNoticeDetailHelper(object owner) : base(owner) { }

        /// <summary>本企业对通知 noticeId 的签收记录，没有为 null</summary>
        public NOTICE_ENTERPRISE GetOneByPID(string noticeId)
        {
            // Both values are quoted by doubling single quotes, and a null is treated as ''.
            return GetApply("NOTICE_ID='" + (noticeId ?? "").Replace("'", "''") + "' AND EM_ID='" + (Statics.EM_ID ?? "").Replace("'", "''") + "'");
        }
    }
}
