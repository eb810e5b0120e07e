using System.Collections.Generic;
using System.Data.SQLite;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Elvonex.Data;
using PIS.Entities;
using PIS.Utils;

namespace CommonCtrls
{
    /// <summary>
    /// 化学品选择：列出本企业经营的品种（StaticData.Chemicals_Self）。选中后 Tag 为“名称|代码”，
    /// 并发布 EventArgs&lt;CustChemicalCombox, string&gt;，Arg1 为该品种的计量单位（化学品信息中没有时为空）
    /// </summary>
    public class CustChemicalCombox : ComboBoxEdit
    {
        public bool IsMustInput { get; set; }
        public string MustInputMsg { get; set; } = "";

        public CustChemicalCombox()
        {
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            lock (StaticData.Chemicals_Self)
            {
                foreach (List<SYS_CHEMICALS_CATE> l in StaticData.Chemicals_Self.Values) Properties.Items.AddRange(l.ToArray());
            }
        }

        protected override void OnEditValueChanged()
        {
            SYS_CHEMICALS_CATE c = SelectedItem as SYS_CHEMICALS_CATE;
            if (c != null)
            {
                Tag = c.CC_NAME + "|" + c.CC_CODE;
                object unit = SqliteHelper.ExecuteScalar("SELECT UNIT FROM SYS_CHEMICALS_CATE_INFO WHERE CC_CODE=@C", new SQLiteParameter("@C", c.CC_CODE));
                NotifyAndSubscribe.Notify(this, new EventArgs<CustChemicalCombox, string>(this) { Arg1 = unit as string ?? "" });
            }
            base.OnEditValueChanged();
        }
    }
}
