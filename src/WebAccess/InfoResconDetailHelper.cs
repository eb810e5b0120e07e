/*
 * Looks up the logged-in enterprise's signing record for one agreement.
 */
using PIS.Entities;
using PIS.Utils;

namespace WebAccess
{
    /// <summary>本企业的协议签订记录（INFO_RESCON_ENTERPRISE，由平台随协议下发）</summary>
    public class InfoResconDetailHelper : WebAccessBase<INFO_RESCON_ENTERPRISE, INFO_RESCON_ENTERPRISE>
    {
        public InfoResconDetailHelper(object owner) : base(owner) { }

        /// <summary>
        /// Matches on the agreement PID and on Statics.EM_ID. Both values are quoted by doubling
        /// single quotes, and a null is treated as ''.
        /// </summary>
        public INFO_RESCON_ENTERPRISE GetOneByPID(string pid)
        {
            return GetApply("PID='" + (pid ?? "").Replace("'", "''") + "' AND EM_ID='" + (Statics.EM_ID ?? "").Replace("'", "''") + "'");
        }
    }
}
