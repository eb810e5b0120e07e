using PIS.Entities;
using PIS.Utils;

namespace WebAccess
{
    /// <summary>记忆备份的单位信息（REM_ENTERPRISE）</summary>
    public class InfoRemEnterpriseHelper : WebAccessBase<REM_ENTERPRISE, REM_ENTERPRISE>
    {
        public InfoRemEnterpriseHelper(object owner) : base(owner) { }

        public new bool Save1(object entity, ClassForSaveToDB save)
        {
            REM_ENTERPRISE bs = (REM_ENTERPRISE)entity;
            if (string.IsNullOrEmpty(bs.EM_ID)) bs.EM_ID = Statics.EM_ID;
            return base.Save1(bs, save);
        }
    }
}
