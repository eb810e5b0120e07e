/*
 * Lets a report choose a grouping mode and a period. The detail and per-party modes use two
 * optional date pickers for a range, while the year and month modes use one up-down picker.
 * GetRange is the one place that turns the visible pickers into begin and end timestamp strings.
 * GetDateTimeFilter wraps those strings into a SQL condition, and GetDateTime turns them into a
 * caption. Modes are compared by their text, so RemoveItem and the IsYear/IsMonth checks depend on
 * the exact item strings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;

namespace CommonCtrls.ExtendCtls
{
    /// <summary>
    /// 报表的统计方式与统计期间：按明细/按单位统计取起止日期（不勾选即不限），按年度取一年，按月份取一月。
    /// 换统计方式时触发 ChangeColumn；GetDateTimeFilter(字段) 返回期间的 SQL 条件，GetDateTime() 返回期间的文字。
    /// </summary>
    public class UCDateTypeSelect : BCUserControl
    {
        public delegate void ChangeColumns(string strTypeName);
        public event ChangeColumns ChangeColumn;

        readonly ComboBox cbxType = new ComboBox { Left = 0, Top = 1, Width = 110, DropDownStyle = ComboBoxStyle.DropDownList };
        readonly Label lblDate = new Label { Left = 112, Top = 1, Width = 64, Height = 21, Text = "日期", TextAlign = ContentAlignment.MiddleRight };
        /// <summary>
        /// Starts unchecked, so a fresh control applies no date bounds at all.
        /// </summary>
        readonly DateTimePicker from = new DateTimePicker { Left = 178, Top = 1, Width = 120, Format = DateTimePickerFormat.Short, ShowCheckBox = true, Checked = false };
        readonly Label lblTo = new Label { Left = 298, Top = 1, Width = 18, Height = 21, Text = "至", TextAlign = ContentAlignment.MiddleCenter };
        readonly DateTimePicker to = new DateTimePicker { Left = 316, Top = 1, Width = 120, Format = DateTimePickerFormat.Short, ShowCheckBox = true, Checked = false };
        readonly DateTimePicker period = new DateTimePicker { Left = 178, Top = 1, Width = 120, Format = DateTimePickerFormat.Custom, ShowUpDown = true, Visible = false };

        public UCDateTypeSelect()
        {
            cbxType.Items.AddRange(new object[] { "按明细统计", "按年度统计", "按月份统计", "按销售单位统计", "按购买单位统计", "按收货单位统计" });
            // The index is set before the handler is attached, so no ChangeColumn is raised for
            // the initial mode.
            cbxType.SelectedIndex = 0;
            cbxType.SelectedIndexChanged += (s, e) =>
            {
                // Every mode other than year and month, including the three per-party modes, uses
                // the from/to range.
                bool range = !IsYear && !IsMonth;
                from.Visible = lblTo.Visible = to.Visible = range;
                period.Visible = !range;
                // This format sets both what the picker displays and the caption GetDateTime
                // returns.
                period.CustomFormat = IsYear ? "yyyy年" : "yyyy年MM月";
                // Subscribers receive the mode text, not its index, so removing items does not
                // shift what they receive.
                if (ChangeColumn != null) ChangeColumn(cbxType.Text);
            };
            Controls.AddRange(new Control[] { cbxType, lblDate, from, lblTo, to, period });
            Size = new Size(499, 23);
        }

        bool IsYear { get { return cbxType.Text == "按年度统计"; } }
        bool IsMonth { get { return cbxType.Text == "按月份统计"; } }

        /// <summary>日期标题（入库日期、出库日期……）</summary>
        public string DateName { get { return lblDate.Text; } set { lblDate.Text = value; } }

        /// <summary>去掉本报表不用的统计方式</summary>
        public void RemoveItem(string strTypeName)
        {
            cbxType.Items.Remove(strTypeName);
        }

        /// <summary>所选期间的起止时间；按明细/单位统计时未勾选的一端为 null</summary>
        void GetRange(out string begin, out string end)
        {
            DateTime d = period.Value;
            if (IsYear || IsMonth)
            {
                // The period picker's day and time are ignored; only its year, or its year and
                // month, choose the first day.
                DateTime first = IsYear ? new DateTime(d.Year, 1, 1) : new DateTime(d.Year, d.Month, 1);
                begin = first.ToString("yyyy-MM-dd") + " 00:00:00";
                // The last day is found by stepping one period forward and then back one day. For
                // February of a leap year, the end becomes the 29th at 23:59:59.
                end = (IsYear ? first.AddYears(1) : first.AddMonths(1)).AddDays(-1).ToString("yyyy-MM-dd") + " 23:59:59";
                return;
            }
            // An end is open when its checkbox is clear. The 00:00:00 and 23:59:59 times make the
            // range cover whole days.
            begin = from.Checked ? from.Value.ToString("yyyy-MM-dd") + " 00:00:00" : null;
            end = to.Checked ? to.Value.ToString("yyyy-MM-dd") + " 23:59:59" : null;
        }

        /// <summary>dateField 在所选期间内的 SQL 条件（"1=1 AND ... "，可直接接 "AND ..."）</summary>
        public string GetDateTimeFilter(string dateField)
        {
            string begin, end;
            GetRange(out begin, out end);
            // Starting with 1=1 keeps the result valid whether zero, one or two bounds follow.
            // With only a start date it yields "1=1 AND field >= 'start 00:00:00' ", including the
            // trailing space.
            string s = "1=1";
            if (begin != null) s += " AND " + dateField + " >= '" + begin + "'";
            if (end != null) s += " AND " + dateField + " <= '" + end + "'";
            return s + " ";
        }

        /// <summary>同 GetDateTimeFilter（生产报表的明细查询）</summary>
        public string GetDateTimeFilterP(string dateField)
        {
            return GetDateTimeFilter(dateField);
        }

        /// <summary>所选期间的文字：2024年、2024年06月，或起止日期</summary>
        public string GetDateTime()
        {
            // The year and month modes print the picker value with its current custom format
            // instead of using the range.
            if (IsYear || IsMonth) return period.Value.ToString(period.CustomFormat);
            string begin, end;
            GetRange(out begin, out end);
            if (begin == null && end == null) return "全部";
            // Substring(0, 10) keeps the yyyy-MM-dd part. An open end leaves its side blank, so a
            // range with only a start shows as "start至".
            return (begin == null ? "" : begin.Substring(0, 10)) + "至" + (end == null ? "" : end.Substring(0, 10));
        }
    }
}
