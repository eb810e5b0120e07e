/*
 * Date-range control: a caption, a begin picker, the word "to" and an end picker in one row, with
 * the two dates and the caption exposed as properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;

namespace CommonCtrls
{
    /// <summary>起止日期（有效期）：标签、开始日期“至”结束日期；未选为 DateTime.MinValue</summary>
    public class TwoTime1 : BCUserControl
    {
        readonly BCLabel lblText = new BCLabel { Text = "有效期", AutoSize = true, Margin = new Padding(3, 6, 3, 0) };
        readonly BCDataTimePicker dtBegin = new BCDataTimePicker { Width = 110 };
        readonly BCDataTimePicker dtEnd = new BCDataTimePicker { Width = 110 };

        public TwoTime1()
        {
            FlowLayoutPanel p = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            // WrapContents is false so the begin and end dates stay on one line even when the
            // control is narrow.
            p.Controls.AddRange(new Control[] { lblText, dtBegin, new BCLabel { Text = "至", AutoSize = true, Margin = new Padding(3, 6, 3, 0) }, dtEnd });
            Controls.Add(p);
            Size = new Size(330, 28);
        }

        public string LabelText { get { return lblText.Text; } set { lblText.Text = value; } }
        public DateTime BeginTime { get { return dtBegin.DateTime; } set { dtBegin.DateTime = value; } }
        public DateTime EndTime { get { return dtEnd.DateTime; } set { dtEnd.DateTime = value; } }

        /// <summary>清空两个日期</summary>
        public void SetNullDate()
        {
            // EditValue is cleared rather than DateTime so both pickers show empty.
            dtBegin.EditValue = null;
            dtEnd.EditValue = null;
        }
    }
}
