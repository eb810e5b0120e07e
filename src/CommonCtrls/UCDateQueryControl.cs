/*
 * Shows a labelled pair of date pickers and turns them into a SQL range condition on a column the
 * caller names. Both pickers start unchecked. GetQueryFilter adds a lower bound only when the
 * start is checked and an upper bound only when the end is checked, so with neither checked it
 * returns just "1=1".
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;

namespace CommonCtrls
{
    /// <summary>日期范围条件（起止日期可各自勾选，不勾选即不限）</summary>
    public class UCDateQueryControl : BCUserControl
    {
        readonly DateTimePicker from = new DateTimePicker { Left = 40, Width = 115, Format = DateTimePickerFormat.Short, ShowCheckBox = true, Checked = false };
        readonly DateTimePicker to = new DateTimePicker { Left = 173, Width = 115, Format = DateTimePickerFormat.Short, ShowCheckBox = true, Checked = false };

        public UCDateQueryControl()
        {
            Controls.Add(new Label { Text = "日期", Width = 40, Height = 21, TextAlign = ContentAlignment.MiddleLeft });
            Controls.Add(from);
            Controls.Add(new Label { Text = "至", Left = 155, Width = 18, Height = 21, TextAlign = ContentAlignment.MiddleCenter });
            Controls.Add(to);
            Size = new Size(288, 21);
        }

        /// <summary>dateField 在所选范围内的 SQL 条件（"1=1 AND ..."）</summary>
        public string GetQueryFilter(string dateField)
        {
            string s = "1=1";
            // The bounds cover whole days. A start picked on day D gives ">= 'D 00:00:00'", and an
            // end picked on day E gives "<= 'E 23:59:59'", so records from the end day itself are
            // included.
            if (from.Checked) s += " AND " + dateField + " >= '" + from.Value.ToString("yyyy-MM-dd") + " 00:00:00'";
            if (to.Checked) s += " AND " + dateField + " <= '" + to.Value.ToString("yyyy-MM-dd") + " 23:59:59'";
            return s;
        }
    }
}
