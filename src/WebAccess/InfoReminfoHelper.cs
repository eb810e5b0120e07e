/*
 * Binds the generic data access base to the reminder entity for reads and writes.
 */
using PIS.Entities;

namespace WebAccess
{
    /// <summary>记忆信息（REM_INFO）</summary>
    public class InfoReminfoHelper : WebAccessBase<REM_INFO, REM_INFO>
    {
        public InfoReminfoHelper(object owner) : base(owner) { }
    }
}
