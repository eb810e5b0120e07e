/*
 * Extends DateEdit with required-input flags, a Value property that maps to DateTime, and a
 * CustomFormat property that writes the display format string.
 */
using System;
using DevExpress.XtraEditors;

namespace CommonCtrls.BaseCtrls
{
    /// <summary>日期框：Value 为所选日期（未选为 DateTime.MinValue）；必填标记由 frmBase.CheckInputMsg 检查</summary>
    public class BCDataTimePicker : DateEdit
    {
        public bool IsMustInput { get; set; }
        public string MustInputMsg { get; set; } = "";

        public DateTime Value
        {
            get { return DateTime; }
            set { DateTime = value; }
        }

        /// <summary>显示格式；为空时用 Properties.DisplayFormat（默认 yyyy-MM-dd）</summary>
        public string CustomFormat
        {
            get { return Properties.DisplayFormat.FormatString; }
            // A null or empty format is ignored, so the previous format string stays.
            set { if (!string.IsNullOrEmpty(value)) Properties.DisplayFormat.FormatString = value; }
        }
    }
}
