/*
 * Builds the home-page to-do list for the current enterprise from local SQLite counts. It lists
 * drafts of inbound records, outbound records and licence applications, then submitted records
 * still without a sequence number, then the rows of REM_INFO. Every query filters on
 * Statics.EM_ID. BindData runs on load outside the designer and can be called again to refresh.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using Elvonex.Data;
using PIS.Utils;
using WebAccess;

namespace CommonCtrls.ExtendCtls
{
    /// <summary>首页“温馨提示”：本企业待办事项（未提交的草稿、待上报的记录）及提醒信息（REM_INFO）</summary>
    public class UCFristTip_Main : BCUserControl
    {
        readonly BCLabel lblTitle = new BCLabel { Text = "温馨提示", Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleLeft };
        readonly ListView lvTip = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.None };

        public UCFristTip_Main()
        {
            lblTitle.Font = new Font(Font.FontFamily, 11F, FontStyle.Bold);
            lvTip.Columns.Add("提示");
            // Keeps the single column as wide as the list, but never narrower than 60 pixels.
            lvTip.Resize += (s, e) => lvTip.Columns[0].Width = Math.Max(60, lvTip.ClientSize.Width);
            Controls.Add(lvTip);
            Controls.Add(lblTitle);
            Size = new Size(334, 245);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode) BindData();
        }

        /// <summary>重新统计待办事项</summary>
        public void BindData()
        {
            lvTip.Items.Clear();
            // EM_ID is quoted with any inner quotes doubled; a null ID becomes ''.
            string em = "'" + (Statics.EM_ID ?? "").Replace("'", "''") + "'";
            string draft = "STATUS='" + WebAccessBase.StatusDraft + "'";
            // A submitted record whose SEQ_NO is null or empty counts as still waiting for a
            // number.
            string waiting = "STATUS='" + WebAccessBase.StatusSubmitted + "' AND IFNULL(SEQ_NO,'')=''";
            // Rows with ISDELETE equal to 1 are left out; a NULL flag counts as not deleted.
            string live = " AND IFNULL(ISDELETE,0)<>1";
            AddCount("条入库备案尚未提交", "BS_WAREHOUSE_INPUT WHERE EM_ID=" + em + " AND " + draft + live);
            AddCount("条出库备案尚未提交", "BS_WAREHOUSE_OUTPUT WHERE EM_ID=" + em + " AND " + draft + live);
            AddCount("条许可申请尚未提交", "VL_ZALL_LIST_APPLY WHERE EM_ID=" + em + " AND " + draft);
            // The three sources are combined with UNION ALL into one derived table, so this line
            // shows their total.
            AddCount("条已提交的备案、申请等待上报取得业务编号",
                "(SELECT ID FROM BS_WAREHOUSE_INPUT WHERE EM_ID=" + em + " AND " + waiting + live
                + " UNION ALL SELECT ID FROM BS_WAREHOUSE_OUTPUT WHERE EM_ID=" + em + " AND " + waiting + live
                + " UNION ALL SELECT ID FROM VL_ZALL_LIST_APPLY WHERE EM_ID=" + em + " AND " + waiting + ")");
            DataTable dt = SqliteOperateDataHelper.ExecuteDataTable(
                "SELECT REM_INFO_TYPENAME, REM_INFO_CONTENT FROM REM_INFO WHERE EM_ID=" + em + " ORDER BY REM_INFO_TYPE DESC");
            foreach (DataRow r in dt.Rows)
                lvTip.Items.Add(("" + r[0] == "" ? "" : "【" + r[0] + "】") + r[1]);
            if (lvTip.Items.Count == 0) lvTip.Items.Add("暂无待办事项");
        }

        void AddCount(string text, string from)
        {
            // The "0" prefix makes a null or empty scalar parse as 0, while a count of 12 parses
            // from "012" as 12. Only nonzero counts add a line.
            int n = int.Parse("0" + SqliteOperateDataHelper.ExecuteScalar("SELECT COUNT(*) FROM " + from));
            if (n > 0) lvTip.Items.Add("您有 " + n + " " + text);
        }
    }
}
