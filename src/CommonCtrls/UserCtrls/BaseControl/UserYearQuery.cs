/*
 * Toolbar row with a year drop-down plus search and print buttons. The buttons raise this
 * control's OnSearch and OnPrint events, with the control as the sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;

namespace CommonCtrls.UserCtrls.BaseControl
{
    /// <summary>年度选择（“2024年”）与 查询、打印 按钮</summary>
    public class UserYearQuery : BCUserControl
    {
        public event EventHandler OnSearch;
        /// <summary>
        /// The new modifier hides an inherited OnPrint member. Handlers must subscribe through this
        /// type to receive the print clicks.
        /// </summary>
        public new event EventHandler OnPrint;

        readonly ComboBox cbxYear = new ComboBox { Left = 60, Top = 6, Width = 100, DropDownStyle = ComboBoxStyle.DropDownList };
        readonly BCButton btnSearch = new BCButton { Text = "查询", Left = 170, Top = 5, Size = new Size(75, 23) };
        readonly BCButton btnPrint = new BCButton { Text = "打印", Left = 250, Top = 5, Size = new Size(75, 23) };

        public UserYearQuery()
        {
            // Adds ten entries counting down from the current year, each with the suffix 年. The
            // next line selects the current year.
            for (int y = DateTime.Now.Year; y > DateTime.Now.Year - 10; y--) cbxYear.Items.Add(y + "年");
            cbxYear.SelectedIndex = 0;
            btnSearch.Click += (s, e) => { if (OnSearch != null) OnSearch(this, e); };
            btnPrint.Click += (s, e) => { if (OnPrint != null) OnPrint(this, e); };
            Controls.Add(new Label { Text = "年度", Left = 10, Top = 6, Width = 48, Height = 21, TextAlign = ContentAlignment.MiddleRight });
            Controls.AddRange(new Control[] { cbxYear, btnSearch, btnPrint });
            Size = new Size(800, 35);
        }

        /// <summary>所选年度（“2024年”）；设为空串即当前年度</summary>
        public string YearText
        {
            get { return cbxYear.Text; }
            // Null or empty input is ignored, leaving the current selection in place (the current
            // year by default).
            set { if (!string.IsNullOrEmpty(value)) cbxYear.Text = value; }
        }

        /// <summary>由窗体置 true（仅记录）</summary>
        public bool SetLocation { get; set; }
    }
}
