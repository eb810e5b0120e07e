/*
 * Shows a home-page message list. BindData clears it, adds the notices from InfoNoticeHelper and
 * then the complaint replies from InfoInteractHelper, each with a tag prefix and a date column.
 * The derived classes at the end only give other names to existing home-page controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using PIS.Entities;
using WebAccess;

namespace CommonCtrls
{
    /// <summary>首页“系统消息”：最新的通知通告与公安机关对举报投诉的回复</summary>
    public class UCFirstForm_SystemMsg : BCUserControl
    {
        readonly ListView lvMsg = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.None };

        public UCFirstForm_SystemMsg()
        {
            lvMsg.Columns.Add("消息", 300);
            lvMsg.Columns.Add("日期", 90);
            Controls.Add(lvMsg);
            Controls.Add(new BCLabel { Text = "系统消息", Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(Font.FontFamily, 11F, FontStyle.Bold) });
        }

        public void BindData()
        {
            lvMsg.Items.Clear();
            foreach (INFO_NOTICE n in InfoNoticeHelper.Default.Query2())
                Add("【通知】" + n.TITLE, n.CREATEDATE);
            foreach (INFO_REPCOM r in InfoInteractHelper.Default.Query2())
                Add("【回复】" + r.TITLE + "：" + r.REPLY, r.APPLYDATE);
            // The placeholder row appears only when both sources returned nothing. Nothing in this
            // class calls BindData, so the host must call it.
            if (lvMsg.Items.Count == 0) lvMsg.Items.Add("暂无消息");
        }

        void Add(string text, DateTime date)
        {
            // A year of 1 means the value is default(DateTime), and it shows as a blank cell.
            lvMsg.Items.Add(new ListViewItem(new[] { text, date.Year > 1 ? date.ToString("yyyy-MM-dd") : "" }));
        }
    }

    /// <summary>首页“温馨提示”（同 UCFristTip_Main）</summary>
    public class UCFristTip : ExtendCtls.UCFristTip_Main
    {
    }
}

namespace CommonCtrls.UserCtrls.BaseControl
{
    /// <summary>首页“库存信息”（同 UCStorageInfo_Main）</summary>
    public class UCStorageInfo_ForIndex : UCStorageInfo_Main
    {
    }
}
