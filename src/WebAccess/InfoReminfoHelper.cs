using PIS.Entities;
using PIS.Utils;

namespace WebAccess
{
    /// <summary>记忆信息（REM_INFO）</summary>
    public class InfoReminfoHelper : WebAccessBase<REM_INFO, REM_INFO>
    {
        public InfoReminfoHelper(object owner) : base(owner) { }

        public new bool Save1(object entity, ClassForSaveToDB save)
        {
            REM_INFO bs = (REM_INFO)entity;
            if (string.IsNullOrEmpty(bs.EM_ID)) bs.EM_ID = Statics.EM_ID;
            return base.Save1(bs, save);
        }
    }
}
