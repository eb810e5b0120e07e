/*
 * A date-range input made of a caption and two checkable date pickers. An unchecked picker reads
 * back as DateTime.MinValue, and assigning MinValue unchecks it. The getters drop the time part,
 * so callers always get dates at midnight.
 */
using System;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;

namespace CommonCtrls
{
    /// <summary>起止日期（有效期限）；未选的日期为 DateTime.MinValue</summary>
    public class TwoTime : BCUserControl
    {
        readonly BCLabel lblText = new BCLabel { Text = "有效期限：", Left = 0, Top = 3, Width = 80 };
        readonly DateTimePicker dtBegin = new DateTimePicker { Left = 80, Top = 0, Width = 120, ShowCheckBox = true, Format = DateTimePickerFormat.Short };
        readonly DateTimePicker dtEnd = new DateTimePicker { Left = 220, Top = 0, Width = 120, ShowCheckBox = true, Format = DateTimePickerFormat.Short };

        public TwoTime()
        {
            // The separator label is created inline and never referenced again; all positions are
            // fixed pixels that line up with the field layouts above.
            Controls.AddRange(new Control[] { lblText, dtBegin, new BCLabel { Text = "至", Left = 202, Top = 3, Width = 18 }, dtEnd });
            Size = new System.Drawing.Size(345, 22);
        }

        public string LabelText
        {
            get { return lblText.Text; }
            set { lblText.Text = value; }
        }

        public DateTime BeginTime
        {
            get { return dtBegin.Checked ? dtBegin.Value.Date : DateTime.MinValue; }
            set { Set(dtBegin, value); }
        }

        public DateTime EndTime
        {
            get { return dtEnd.Checked ? dtEnd.Value.Date : DateTime.MinValue; }
            set { Set(dtEnd, value); }
        }

        /// <summary>两个日期都未选</summary>
        public bool IsNullValue
        {
            get { return !dtBegin.Checked && !dtEnd.Checked; }
        }

        public void SetNullDate()
        {
            dtBegin.Checked = dtEnd.Checked = false;
        }

        /// <summary>
        /// Year 1 stands for "no date": DateTime.MinValue unchecks the picker and leaves its
        /// previous Value untouched. Any later date checks the picker and is assigned together with
        /// its time, which BeginTime and EndTime strip when read.
        /// </summary>
        static void Set(DateTimePicker dt, DateTime value)
        {
            dt.Checked = value.Year > 1;
            if (value.Year > 1) dt.Value = value;
        }
    }
}
