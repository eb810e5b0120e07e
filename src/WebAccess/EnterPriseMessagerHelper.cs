/*
 * Accesses messenger records with WithChildren enabled, and finds the current messenger of the
 * logged-in enterprise using Statics.EM_ID.
 */
using PIS.Entities;
using PIS.Utils;

namespace WebAccess
{
    /// <summary>信息员（BS_ENTERPRISE_MESSENGER，材料 BS_ENTERPRISE_MESSENGER_UPLOAD）</summary>
    public class EnterPriseMessagerHelper : WebAccessBase<BS_ENTERPRISE_MESSENGER, BS_ENTERPRISE_MESSENGER>
    {
        public EnterPriseMessagerHelper() : base(null)
        {
            WithChildren = true; // 材料
        }

        /// <summary>本企业当前的信息员（使用中的优先，不含已作废的），没有为 null</summary>
        public BS_ENTERPRISE_MESSENGER GetCurrent()
        {
            // Ordering by ISUSE descending and then by newest ROWID puts an in-use record first,
            // followed by the most recently inserted. A null EM_ID is quoted as ''.
            return GetApply("EM_ID='" + (Statics.EM_ID ?? "").Replace("'", "''") + "' AND IFNULL(STATUS,'')<>'9109' ORDER BY ISUSE DESC, ROWID DESC");
        }
    }
}
