/*
 * Read-only list of approval records: ShowForm remembers the business number and status, lists one
 * row per record, then rebuilds the group caption through ShowTitle, which appends the number and
 * the status name when they are not empty.
 */
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using PIS.Entities;
using PIS.Utils;

namespace CommonCtrls
{
    /// <summary>审批流程：公安机关对申请的审批记录（平台审批后随登录下载到本地库）</summary>
    public class UCApprovalFlow : BCUserControl
    {
        readonly BCGroupBox group = new BCGroupBox { Dock = DockStyle.Fill, Caption = "审批流程" };
        readonly ListView lvFlow = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        string seqNo = "", status = "";

        public UCApprovalFlow()
        {
            lvFlow.Columns.Add("审批部门", 90);
            lvFlow.Columns.Add("审批人", 60);
            lvFlow.Columns.Add("结果", 50);
            lvFlow.Columns.Add("意见", 80);
            lvFlow.Columns.Add("时间", 120);
            group.Controls.Add(lvFlow);
            Controls.Add(group);
            Size = new Size(349, 130);
        }

        /// <summary>设计器设置的显示按钮开关（审批记录只读，没有可操作的按钮）</summary>
        public bool IsShowButton { get; set; }

        /// <summary>标题带上业务编号与状态</summary>
        public void ShowTitle()
        {
            // E.g. number A1 with a status code X that has no name gives the title, then "business
            // number: A1", then X, since NameOrCode falls back to the code.
            group.Caption = "审批流程" + (seqNo == "" ? "" : "  业务编号：" + seqNo) + (status == "" ? "" : "  " + NameOrCode(status));
        }

        /// <summary>显示申请的审批记录</summary>
        public void ShowForm(CustList<BS_LICENSE_APPROVAL> approvals, SysEnums.BR_Type type, string seq, string stat)
        {
            seqNo = seq ?? "";
            status = stat ?? "";
            lvFlow.Items.Clear();
            foreach (BS_LICENSE_APPROVAL a in approvals ?? new CustList<BS_LICENSE_APPROVAL>())
            {
                // A RESULT of 1 shows as passed and any other value as not passed; a default date
                // (year 1) shows as an empty cell.
                lvFlow.Items.Add(new ListViewItem(new[] { a.DEPT_NAME, a.USER_NAME, a.RESULT == 1 ? "通过" : "不通过", a.COMMENTS,
                    a.CREATEDATE.Year > 1 ? a.CREATEDATE.ToString("yyyy-MM-dd HH:mm") : "" }) { Tag = a });
            }
            ShowTitle();
        }

        /// <summary>新申请：尚无审批记录</summary>
        public override void ShowForm(BS_ENTERPRISE_INFO info)
        {
            // A new application passes no records, so the list empties and the caption returns to
            // the plain title.
            ShowForm(null, SysEnums.BR_Type._8001, "", "");
        }

        static string NameOrCode(string code)
        {
            string name = Elvonex.Data.SqliteOperateDataHelper.GetNameWithCode(code);
            return string.IsNullOrEmpty(name) ? code : name;
        }
    }
}
