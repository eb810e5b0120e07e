using PIS.Entities;
using PIS.Utils;

namespace WebAccess
{
    /// <summary>信息员（BS_ENTERPRISE_MESSENGER，材料 BS_ENTERPRISE_MESSENGER_UPLOAD）</summary>
    public class EnterPriseMessagerHelper : WebAccessBase<BS_ENTERPRISE_MESSENGER, BS_ENTERPRISE_MESSENGER>
    {
        public EnterPriseMessagerHelper() : base(null) { }

        /// <summary>一名信息员及其材料</summary>
        public new BS_ENTERPRISE_MESSENGER GetApply(string where)
        {
            BS_ENTERPRISE_MESSENGER bs = base.GetApply(where);
            if (bs != null) bs.Uploads.AddRange(Select<BS_ENTERPRISE_MESSENGER_UPLOAD>("PID='" + bs.ID.Replace("'", "''") + "'"));
            return bs;
        }

        /// <summary>本企业当前的信息员（使用中的优先，不含已作废的），没有为 null</summary>
        public BS_ENTERPRISE_MESSENGER GetCurrent()
        {
            return GetApply("EM_ID='" + (Statics.EM_ID ?? "").Replace("'", "''") + "' AND IFNULL(STATUS,'')<>'9109' ORDER BY ISUSE DESC, ROWID DESC");
        }

        /// <summary>保存信息员；新的材料随之保存</summary>
        public new bool Save1(object entity, ClassForSaveToDB save)
        {
            BS_ENTERPRISE_MESSENGER bs = (BS_ENTERPRISE_MESSENGER)entity;
            if (string.IsNullOrEmpty(bs.EM_ID)) bs.EM_ID = Statics.EM_ID;
            if (!base.Save1(bs, save)) return false;
            WebAccessBase detail = new WebAccessBase(null);
            foreach (BS_ENTERPRISE_MESSENGER_UPLOAD u in bs.Uploads)
            {
                u.PID = bs.ID;
                if (!detail.Save1(u, null)) return false;
            }
            return true;
        }
    }
}
