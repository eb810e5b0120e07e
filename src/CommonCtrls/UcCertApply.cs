/*
 * Lists a unit's documents in name, number and status columns. ShowForm replaces all rows with the
 * given objects and keeps each one in its row's Tag. Double-clicking a selected row calls
 * NotifyAndSubscribe.Notify with that document as sender and an empty argument of the stated type.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using PIS.Entities;
using PIS.Utils;

namespace CommonCtrls
{
    /// <summary>单位已上传的相关证件；双击一项打开该证件（通知 EventArgs&lt;WebAccessBase, SYS_DOC_SAFELICENSE, int, int, string&gt;，发送者为该证件）</summary>
    public class UcCertApply : BCUserControl
    {
        readonly ListView lvCert = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };

        public UcCertApply()
        {
            lvCert.Columns.Add("姓名", 120);
            lvCert.Columns.Add("证件号码", 180);
            lvCert.Columns.Add("状态", 100);
            lvCert.DoubleClick += delegate
            {
                if (lvCert.SelectedItems.Count > 0)
                    NotifyAndSubscribe.Notify(lvCert.SelectedItems[0].Tag, new EventArgs<WebAccess.WebAccessBase, SYS_DOC_SAFELICENSE, int, int, string>());
            };
            Controls.Add(lvCert);
            // The label is added after the Fill list view, so it docks at the top first.
            Controls.Add(new BCLabel { Text = "相关证件", Dock = DockStyle.Top, Height = 20 });
        }

        public void ShowForm(List<object> list)
        {
            lvCert.Items.Clear();
            // Every element must be a VL_SYS_DOC, because the foreach casts each object to that
            // type.
            foreach (VL_SYS_DOC d in list)
            {
                ListViewItem item = new ListViewItem(d.NAME) { Tag = d };
                item.SubItems.Add(d.NO);
                item.SubItems.Add(d.STRSTATUS);
                lvCert.Items.Add(item);
            }
        }
    }
}
