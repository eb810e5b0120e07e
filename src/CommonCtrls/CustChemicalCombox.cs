/*
 * Combo box of the enterprise's own chemicals, copied from StaticData.Chemicals_Self when the
 * control is built. Choosing a chemical stores "name|code" in Tag, looks up its unit in
 * SYS_CHEMICALS_CATE_INFO and notifies subscribers through NotifyAndSubscribe. The Text setter
 * reuses that Tag format to add a saved chemical that is no longer in the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
            // The shared dictionary is locked while its lists are copied, so the copy does not
            // overlap another lock holder.
            lock (StaticData.Chemicals_Self)
            {
                foreach (List<SYS_CHEMICALS_CATE> l in StaticData.Chemicals_Self.Values) Properties.Items.AddRange(l.ToArray());
            }
        }

        /// <summary>显示记录中的化学品；不在本企业品种中的（历史记录）按 Tag 的代码补入列表</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                // Items are matched by their ToString text. A non-matching value gets a new item
                // whose code comes from Tag, so Tag should be set before Text. For example, Tag
                // "A|B" gives code "B". A Tag without "|" gives a null code.
                if (!string.IsNullOrEmpty(value) && !Properties.Items.Cast<object>().Any(i => i.ToString() == value))
                {
                    string[] tag = Convert.ToString(Tag).Split('|');
                    Properties.Items.Add(new SYS_CHEMICALS_CATE { CC_NAME = value, CC_CODE = tag.Length > 1 ? tag[1] : null });
                }
                base.Text = value;
            }
        }

        protected override void OnEditValueChanged()
        {
            SYS_CHEMICALS_CATE c = SelectedItem as SYS_CHEMICALS_CATE;
            if (c != null)
            {
                // This Tag format is the one the Text setter splits on '|'.
                Tag = c.CC_NAME + "|" + c.CC_CODE;
                object unit = SqliteHelper.ExecuteScalar("SELECT UNIT FROM SYS_CHEMICALS_CATE_INFO WHERE CC_CODE=@C", new SQLiteParameter("@C", c.CC_CODE));
                // A missing row, a database null or any other non-string result is sent as "".
                NotifyAndSubscribe.Notify(this, new EventArgs<CustChemicalCombox, string>(this) { Arg1 = unit as string ?? "" });
            }
            base.OnEditValueChanged();
        }
    }
}
