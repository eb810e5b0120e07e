/*
 * Base class for the application sections: it hosts a captioned group with a four-column table in
 * which each Add call places a label and its input, two pairs per row. Derived sections call Add
 * in their constructors, optionally AddChemical for the chemical, quantity and unit trio, then
 * implement ShowForm and Save with the CATE_* getters, ShowChemical and Stamp. Required-field
 * checking comes from the base control and is extended here with a positive-quantity rule.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using DevExpress.XtraEditors.Controls;
using PIS.Entities;
using WebAccess;

namespace CommonCtrls
{
    /// <summary>
    /// 申请表各部分（化学品、经办人、销售单位、运输单位……）的共同外观与行为：带标题的分组框里成对排列的“标签 + 输入框”，
    /// 必填检查，化学品/数量/单位三项，以及按属性名读写不同申请实体的字段
    /// </summary>
    public class ApplySection : BCUserControl
    {
        readonly BCGroupBox group = new BCGroupBox { Dock = DockStyle.Fill };
        readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, AutoScroll = true };
        protected BCComboBox cbChemical, cbUnit;
        protected BCTextBox txtQty;

        protected ApplySection(string title)
        {
            group.Caption = title;
            // Columns alternate a fixed 100-pixel label column with a 50-percent input column,
            // giving two label-input pairs per row.
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            group.Controls.Add(table);
            Controls.Add(group);
            Size = new Size(700, 120);
        }

        /// <summary>分组标题</summary>
        public string Title { get { return group.Caption; } set { group.Caption = value; } }

        /// <summary>加一对“标签 + 输入框”；mustMsg 非空时为必填</summary>
        protected T Add<T>(string caption, T c, string mustMsg = null) where T : Control
        {
            // Each pair adds two controls, so n counts pairs already placed; e.g. with 3 pairs the
            // next goes to row 1, column 2, and with 4 pairs to row 2, column 0, which also adds a
            // 28-pixel row.
            int n = table.Controls.Count / 2, row = n / 2, col = n % 2 * 2;
            if (col == 0)
            {
                table.RowCount = row + 1;
                table.RowStyles.Add(new RowStyle(SizeType.Absolute, 28));
            }
            // The label's Tag points at its input so ShowItem can find and hide the pair together.
            table.Controls.Add(new BCLabel { Text = caption, AutoSize = true, Anchor = AnchorStyles.Top | AnchorStyles.Right, Margin = new Padding(3, 7, 3, 0), Tag = c }, col, row);
            c.Dock = DockStyle.Fill;
            table.Controls.Add(c, col + 1, row);
            // Required marking goes through reflection, so only controls exposing IsMustInput
            // become required; for others mustMsg has no effect.
            PropertyInfo must = c.GetType().GetProperty("IsMustInput");
            if (mustMsg != null && must != null)
            {
                must.SetValue(c, true, null);
                c.GetType().GetProperty("MustInputMsg").SetValue(c, mustMsg, null);
            }
            return c;
        }

        protected static BCComboBox List(params object[] items)
        {
            BCComboBox c = new BCComboBox();
            c.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            c.Items.AddRange(items);
            return c;
        }

        /// <summary>显示或隐藏一项（连同其标签）</summary>
        protected void ShowItem(Control c, bool show)
        {
            c.Visible = show;
            foreach (Control l in table.Controls) if (l.Tag == c) l.Visible = show;
        }

        /// <summary>必填而未填的项的提示，逐行拼接；全部已填返回空串</summary>
        public override string CheckInputMsg()
        {
            string msg = base.CheckInputMsg();
            // A filled quantity that is zero, negative or not a number adds this message, since
            // CATE_QTY reads those as 0 or less; an empty box is left to the required check.
            if (txtQty != null && txtQty.Text.Trim() != "" && CATE_QTY <= 0) msg += "数量必须是大于0的数字！\r\n";
            return msg;
        }

        #region 化学品、数量、单位
        /// <summary>加“化学品、数量、单位”三项；prefix 限定化学品类别（如 "03" 只列第三类）</summary>
        protected void AddChemical(string prefix)
        {
            cbChemical = Add("化学品名称", List(), "请选择化学品！");
            txtQty = Add("数量", new BCTextBox(), "请填写数量！");
            cbUnit = Add("数量单位", List("千克", "吨", "克", "升", "毫升"), "请选择数量单位！");
            cbUnit.SelectedIndex = 0;
            ChemicalPrefix(prefix);
        }

        protected void ChemicalPrefix(string prefix)
        {
            cbChemical.Items.Clear();
            // Only four-character category codes are listed; e.g. prefix "03" keeps codes
            // beginning with 03, and an empty prefix lists every four-character code.
            cbChemical.Items.AddRange(WebAccessBase.Select<SYS_CHEMICALS_CATE>("LENGTH(CC_CODE)=4 AND CC_CODE LIKE '" + prefix + "%' ORDER BY CC_CODE").ToArray());
        }

        /// <summary>化学品类编码（未选为空串）</summary>
        public string CATE_CODE { get { SYS_CHEMICALS_CATE c = cbChemical.SelectedItem as SYS_CHEMICALS_CATE; return c == null ? "" : c.CC_CODE; } }
        public string CATE_NAME { get { return cbChemical.Text; } }
        /// <summary>
        /// Parsed with the invariant culture, so a point is the decimal separator; text that fails
        /// to parse counts as 0.
        /// </summary>
        public decimal CATE_QTY { get { decimal q; return decimal.TryParse(txtQty.Text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out q) ? q : 0; } }
        public string CATE_UNIT { get { return cbUnit.Text; } }

        /// <summary>显示化学品、数量、单位</summary>
        protected void ShowChemical(string code, decimal qty, string unit)
        {
            // An unknown or null code selects nothing; a zero quantity shows as an empty box, and
            // e.g. 12.5 shows as "12.5", with at most four decimals.
            cbChemical.SelectedItem = cbChemical.Items.Cast<SYS_CHEMICALS_CATE>().FirstOrDefault(c => c.CC_CODE == code);
            txtQty.Text = qty == 0 ? "" : qty.ToString("0.####", CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(unit)) cbUnit.EditValue = unit;
        }

        /// <summary>没有选化学品</summary>
        public bool ShowCh()
        {
            return CATE_CODE == "";
        }

        public void SetDefaultFocus()
        {
            if (cbChemical != null) cbChemical.Focus();
        }
        #endregion

        #region 实体字段
        /// <summary>新记录的申请单位与申请日期</summary>
        protected static void Stamp(object entity, string emField)
        {
            // Only an empty applicant id is filled with the current enterprise, and only a date
            // whose year is 1, the DateTime default, becomes now, so edits keep existing values.
            if (string.IsNullOrEmpty(WebAccessBase.GetValue(entity, emField) as string)) WebAccessBase.SetValue(entity, emField, PIS.Utils.Statics.EM_ID);
            if (WebAccessBase.GetValue(entity, "APPLYDATE") is DateTime d && d.Year == 1) WebAccessBase.SetValue(entity, "APPLYDATE", DateTime.Now);
        }
        #endregion
    }
}
