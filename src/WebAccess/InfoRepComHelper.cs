using System;
using System.Collections;
using PIS.Entities;
using PIS.Utils;

namespace WebAccess
{
    /// <summary>举报投诉（INFO_REPCOM，证据 REPORT_UPLOAD）</summary>
    public class InfoRepComHelper : WebAccessBase<INFO_REPCOM, INFO_REPCOM>
    {
        public InfoRepComHelper(object owner) : base(owner) { }

        /// <summary>一条举报投诉的证据</summary>
        public ICollection GetInfoRepcom(string id)
        {
            return Select<PIS.Web.REPORT_UPLOAD>("PID='" + (id ?? "").Replace("'", "''") + "'");
        }

        /// <summary>保存举报投诉及新加的证据</summary>
        public new bool Save1(object entity, ClassForSaveToDB save)
        {
            INFO_REPCOM ds = (INFO_REPCOM)entity;
            if (string.IsNullOrEmpty(ds.EM_ID)) ds.EM_ID = Statics.EM_ID;
            if (ds.APPLYDATE.Year == 1) ds.APPLYDATE = DateTime.Now;
            if (!base.Save1(ds, save)) return false;
            WebAccessBase detail = new WebAccessBase(null);
            foreach (REPORT_UPLOAD u in ds.Uploads)
            {
                u.PID = ds.ID;
                if (!detail.Save1(u, null)) return false;
            }
            return true;
        }
    }
}
