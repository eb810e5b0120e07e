/*
 * Lists the latest notices from InfoNoticeHelper with their dates, loading on first display
 * outside the designer. Double-clicking a notice opens the reading form. Each item keeps its
 * INFO_NOTICE in Tag, and the double-click handler passes it to the form's constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using PIS.Entities;
using WebAccess;

namespace CommonCtrls.ExtendCtls
{
    /// <summary>首页“通知通告”：本地库中最新的通知，双击阅读（签收）</summary>
    public class UCNotice : BCUserControl
    {
        readonly BCLabel lblTitle = new BCLabel { Text = "通知通告", Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleLeft };
        readonly ListView lvNotice = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HeaderStyle = ColumnHeaderStyle.None };

        public UCNotice()
        {
            lblTitle.Font = new Font(Font.FontFamily, 11F, FontStyle.Bold);
            lvNotice.Columns.Add("标题");
            lvNotice.Columns.Add("日期", 90);
            lvNotice.DoubleClick += lvNotice_DoubleClick;
            // The title column takes whatever width the date column leaves, but at least 60
            // pixels.
            lvNotice.Resize += (s, e) => lvNotice.Columns[0].Width = Math.Max(60, lvNotice.ClientSize.Width - lvNotice.Columns[1].Width);
            Controls.Add(lvNotice);
            Controls.Add(lblTitle);
            Size = new Size(393, 246);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode) BindData();
        }

        /// <summary>重新读取最新通知</summary>
        public void BindData()
        {
            lvNotice.Items.Clear();
            foreach (INFO_NOTICE n in InfoNoticeHelper.Default.Query2())
            {
                ListViewItem item = new ListViewItem(n.TITLE) { Tag = n };
                item.SubItems.Add(n.CREATEDATE.Year > 1 ? n.CREATEDATE.ToString("yyyy-MM-dd") : "");
                lvNotice.Items.Add(item);
            }
        }

        // 阅读窗体 DrabeVia.frmNoticeEdit(object INFO_NOTICE) 与本控件同一程序集，按类名打开
        void lvNotice_DoubleClick(object sender, EventArgs e)
        {
            if (lvNotice.SelectedItems.Count == 0) return;
            // The form type is looked up by name in this control's assembly. If it is not found,
            // the double-click does nothing.
            Type t = GetType().Assembly.GetType("DrabeVia.frmNoticeEdit");
            if (t == null) return;
            // Activator chooses the constructor whose single parameter accepts the notice. The
            // form is shown modally and disposed when it closes.
            using (Form f = (Form)Activator.CreateInstance(t, lvNotice.SelectedItems[0].Tag))
                f.ShowDialog();
        }
    }
}
