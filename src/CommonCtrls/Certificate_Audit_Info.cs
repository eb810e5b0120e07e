/*
 * Shows an ID document's audit result in a label below a fixed "审核情况" title.
 */
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using PIS.Entities;

namespace CommonCtrls
{
    /// <summary>证件的审核情况：状态与业务编号</summary>
    public class Certificate_Audit_Info : BCUserControl
    {
        readonly BCLabel lblAudit = new BCLabel { Dock = DockStyle.Fill };

        public Certificate_Audit_Info()
        {
            Controls.Add(lblAudit);
            // The fill label is added first, so the title docked later takes the top strip and the
            // status label fills the rest.
            Controls.Add(new BCLabel { Text = "审核情况", Dock = DockStyle.Top, Height = 20 });
        }

        public void ShowForm(SYS_DOC_IDCARD bs)
        {
            // The business-number line is added only when SEQ_NO is not empty. Otherwise the label
            // holds the status line alone.
            lblAudit.Text = "状态：" + Elvonex.Data.SqliteOperateDataHelper.GetNameWithCode(bs.STATUS)
                + (string.IsNullOrEmpty(bs.SEQ_NO) ? "" : "\r\n业务编号：" + bs.SEQ_NO);
        }
    }
}
