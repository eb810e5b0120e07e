/*
 * Builds one row of a chemical list: a category combo, a quantity box, a unit combo and an action
 * button. The hosting form calls SetFirst on the first row so that its button raises OnAddNew;
 * every other row removes itself and raises OnDeleteAttach with its Index. showtype fills the
 * category combo from SYS_CHEMICALS_CATE. SHOWCHEMICAL reloads a saved row, choosing whichever
 * category set contains the saved name.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using DevExpress.XtraEditors.Controls;
using PIS.Entities;
using WebAccess;

namespace CommonCtrls
{
    /// <summary>
    /// 一行化学品（品名、数量、单位）：第一行带“添加”按钮（OnAddNew，由窗体加新行），其余各行带“删除”按钮
    /// （从所在面板移除自己并以 OnDeleteAttach(Index) 通知窗体）；showtype(0) 只列第一类，其他列第二、三类
    /// </summary>
    public class UcAddChemical : BCUserControl
    {
        readonly BCComboBox cbChemical = new BCComboBox { Width = 200 };
        readonly BCTextBox txtQty = new BCTextBox { Width = 80 };
        readonly BCComboBox cbUnit = new BCComboBox { Width = 70 };
        readonly BCButton btnAction = new BCButton { Text = "删除", Width = 50 };
        /// <summary>
        /// Set only by SetFirst. It decides whether the button adds a row or deletes this one.
        /// </summary>
        bool first;

        public event EventHandler OnAddNew;
        public event DeleteAttach OnDeleteAttach;

        public UcAddChemical()
        {
            cbChemical.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cbUnit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cbUnit.Items.AddRange(new object[] { "千克", "吨", "克", "升", "毫升" });
            FlowLayoutPanel p = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Margin = Padding.Empty };
            p.Controls.AddRange(new Control[] { cbChemical, new BCLabel { Text = "数量", AutoSize = true, Margin = new Padding(3, 6, 3, 0) }, txtQty, cbUnit, btnAction });
            btnAction.Click += btnAction_Click;
            Controls.Add(p);
            Size = new Size(480, 25);
        }

        /// <summary>行号（在窗体的行列表中的位置）</summary>
        public int Index { get; set; }

        /// <summary>第一行：按钮为“添加”</summary>
        public void SetFirst()
        {
            first = true;
            btnAction.Text = "添加";
        }

        void btnAction_Click(object sender, EventArgs e)
        {
            if (first)
            {
                if (OnAddNew != null) OnAddNew(this, EventArgs.Empty);
                return;
            }
            // The row leaves its parent panel before the form is notified, so the form's handler
            // already sees the panel without it. Index must have been kept current by the form.
            if (Parent != null) Parent.Controls.Remove(this);
            if (OnDeleteAttach != null) OnDeleteAttach(Index);
        }

        /// <summary>0：第一类；其他：第二、三类</summary>
        public void showtype(int type)
        {
            // Type 0 lists codes beginning with 01. Any other value lists codes beginning with 02
            // or 03.
            string where = type == 0 ? "CC_CODE LIKE '01%'" : "(CC_CODE LIKE '02%' OR CC_CODE LIKE '03%')";
            cbChemical.Items.Clear();
            // Only four-character codes are listed, sorted by code. The list is cleared first, so
            // the previous selection is lost.
            cbChemical.Items.AddRange(WebAccessBase.Select<SYS_CHEMICALS_CATE>("LENGTH(CC_CODE)=4 AND " + where + " ORDER BY CC_CODE").ToArray());
        }

        /// <summary>化学品名称，未选为 null</summary>
        public string Chemical
        {
            get { return cbChemical.SelectedItem == null ? null : cbChemical.Text; }
            set { if (value == null) cbChemical.SelectedItem = null; }
        }

        /// <summary>化学品类编码，未选为 null</summary>
        public string CODE
        {
            get { SYS_CHEMICALS_CATE c = cbChemical.SelectedItem as SYS_CHEMICALS_CATE; return c == null ? null : c.CC_CODE; }
            set { if (value == null) cbChemical.SelectedItem = null; }
        }

        public decimal Qty
        {
            // Parsed with the invariant culture, so "1,250.5" gives 1250.5. Blank or unparsable
            // text gives 0.
            get { decimal q; return decimal.TryParse(txtQty.Text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out q) ? q : 0; }
            // Zero shows an empty box. Other values keep at most four decimals, so 2.50000 shows
            // as "2.5".
            set { txtQty.Text = value == 0 ? "" : value.ToString("0.####", CultureInfo.InvariantCulture); }
        }

        /// <summary>单位，未选为 null</summary>
        public string Unit
        {
            get { return cbUnit.SelectedItem as string; }
            set { cbUnit.SelectedItem = value; }
        }

        /// <summary>显示已保存的化学品</summary>
        public void SHOWCHEMICAL(string name, string unit, decimal qty)
        {
            // An empty list is first loaded with the second and third classes. If the name is not
            // found there, the list switches to the first class. If it is still not found, the
            // selection becomes null.
            if (cbChemical.Items.Count == 0) showtype(1);
            SYS_CHEMICALS_CATE c = cbChemical.Items.Cast<SYS_CHEMICALS_CATE>().FirstOrDefault(x => x.CC_NAME == name);
            if (c == null)
            {
                showtype(0);
                c = cbChemical.Items.Cast<SYS_CHEMICALS_CATE>().FirstOrDefault(x => x.CC_NAME == name);
            }
            cbChemical.SelectedItem = c;
            Unit = unit;
            Qty = qty;
        }
    }
}
