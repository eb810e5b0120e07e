/*
 * A numeric quantity box with a unit drop-down, plus the validation run before saving. The unit
 * list is filled once, at construction, from the UNIT_TYPE table in ID order. SetNumMaxValue
 * records an upper bound and shows it in a tooltip, and ISMUST switches on the unit check.
 * CheckInputMsg tests the lower bound, then the upper bound, then the unit. It returns only the
 * first failing message, or an empty string when all pass.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using Elvonex.Data;

namespace CommonCtrls
{
    /// <summary>
    /// 数量与计量单位（单位取自 UNIT_TYPE）。保存前的检查（CheckInputMsg，frmBase.CheckInputMsg 会调用）：
    /// 数量须大于 0（或不小于 Lower），不超过 SetNumMaxValue 给的上限；ISMUST() 后单位也必填
    /// </summary>
    public class UCQty : BCUserControl
    {
        /// <summary>
        /// Allows three decimals and values up to 999999999. No Minimum is set here, so the
        /// NumericUpDown default of 0 applies.
        /// </summary>
        readonly NumericUpDown num = new NumericUpDown { Dock = DockStyle.Fill, Maximum = 999999999, DecimalPlaces = 3, TextAlign = HorizontalAlignment.Right };
        readonly ComboBox cbxUnit = new ComboBox { Dock = DockStyle.Right, Width = 70 };
        readonly ToolTip tip = new ToolTip();
        decimal? max;
        bool isMust;

        public UCQty()
        {
            Controls.Add(num);
            Controls.Add(cbxUnit);
            foreach (DataRow r in SqliteHelper.ExecuteDataTable("SELECT NAME FROM UNIT_TYPE ORDER BY ID").Rows) cbxUnit.Items.Add(r[0]);
            Size = new Size(253, 21);
        }

        public decimal Qty
        {
            get { return num.Value; }
            set { num.Value = value; }
        }

        /// <summary>计量单位；设为空时取默认单位</summary>
        public string Unit
        {
            get { return cbxUnit.Text.Trim(); }
            set { if (string.IsNullOrEmpty(value)) SetDefault(); else cbxUnit.Text = value; }
        }

        /// <summary>提示信息中数量的名称</summary>
        public string LabelText { get; set; }

        /// <summary>数量下限（空为须大于 0）</summary>
        public string Lower { get; set; }

        /// <summary>上限提示的名称（如“当前库存”）</summary>
        public string TipText { get; set; }

        public void SetDefault()
        {
            cbxUnit.SelectedIndex = cbxUnit.Items.Count > 0 ? 0 : -1;
        }

        public void SetUnitEnabled(bool enabled)
        {
            cbxUnit.Enabled = enabled;
        }

        public void SetNumMaxValue(decimal maxValue)
        {
            max = maxValue;
            // The tooltip text is TipText, a colon and the bound. The same bound is then enforced
            // by CheckInputMsg.
            tip.SetToolTip(num, TipText + "：" + maxValue);
        }

        /// <summary>单位必填</summary>
        public void ISMUST()
        {
            isMust = true;
        }

        public override string CheckInputMsg()
        {
            string name = string.IsNullOrEmpty(LabelText) ? "数量" : LabelText;
            decimal lower;
            // When Lower parses as a decimal, the quantity may equal it: with Lower "5", 5 passes
            // and 4.999 fails. When Lower is empty or not a number, the quantity must be strictly
            // above zero.
            if (decimal.TryParse(Lower, out lower) ? Qty < lower : Qty <= 0)
                return name + (string.IsNullOrEmpty(Lower) ? "必须大于0！" : "不能小于" + Lower + "！") + "\r\n";
            if (max.HasValue && Qty > max.Value)
                return name + "不能大于" + (string.IsNullOrEmpty(TipText) ? "" : TipText) + max.Value + "！\r\n";
            // Unit is the trimmed text, so a unit made only of spaces counts as empty.
            if (isMust && Unit == "")
                return "计量单位不能为空！\r\n";
            return "";
        }
    }
}
