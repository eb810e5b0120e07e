/*
 * Edits one licence number: IMPORT_NO on a warehouse input record or OUTPORT_NO on an output
 * record. IsInput only swaps the label caption. The caller picks the field by which ShowForm/Save
 * overload it calls, and should use the same kind for both. ShowExportIsMust makes the text box
 * required, and ISMUST reports that flag.
 */
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using PIS.Entities;

namespace CommonCtrls.UserCtrls.DataBaoBei
{
    /// <summary>进出口许可证部分：入库为进口许可证号（IMPORT_NO），出库为出口许可证号（OUTPORT_NO）；平台要求时必填</summary>
    public class BaoBei_JinChuKouXuKe : BCUserControl
    {
        readonly BCGroupBox box = new BCGroupBox { Caption = "进出口许可证", Dock = DockStyle.Fill };
        readonly BCLabel lblNo = new BCLabel { Text = "出口许可证号：", Location = new Point(20, 27), AutoSize = true };
        readonly BCTextBox txtNo = new BCTextBox { Location = new Point(112, 24), Size = new Size(220, 21), MustInputMsg = "许可证号不能为空！" };
        /// <summary>
        /// Starts false, which matches the export caption that lblNo is given at construction.
        /// </summary>
        bool isInput;

        public BaoBei_JinChuKouXuKe()
        {
            box.Controls.AddRange(new Control[] { lblNo, txtNo });
            Controls.Add(box);
            Size = new Size(700, 52);
        }

        /// <summary>入库（进口）或出库（出口）</summary>
        public bool IsInput
        {
            get { return isInput; }
            // Changing IsInput never moves data; it only relabels, so the label and the overload
            // used can disagree if the caller mixes them.
            set { isInput = value; lblNo.Text = value ? "进口许可证号：" : "出口许可证号："; }
        }

        /// <summary>许可证号改为必填（购买申报岗准予购买时）</summary>
        public void ShowExportIsMust()
        {
            txtNo.IsMustInput = true;
        }

        /// <summary>同 ShowExportIsMust（危化品）</summary>
        public void ShowExportIsMust1()
        {
            ShowExportIsMust();
        }

        public void ShowForm(BS_WAREHOUSE_INPUT ds)
        {
            txtNo.Text = ds.IMPORT_NO;
        }

        public void ShowForm(BS_WAREHOUSE_OUTPUT ds)
        {
            txtNo.Text = ds.OUTPORT_NO;
        }

        public void Save(BS_WAREHOUSE_INPUT ds)
        {
            ds.IMPORT_NO = txtNo.Text.Trim() == "" ? null : txtNo.Text.Trim(); // 未填为空：统计与台账以 IS NOT NULL 认定进/出口
        }

        public void Save(BS_WAREHOUSE_OUTPUT ds)
        {
            // Same rule as the input overload: text is trimmed, and blank or whitespace-only text
            // is saved as null rather than an empty string.
            ds.OUTPORT_NO = txtNo.Text.Trim() == "" ? null : txtNo.Text.Trim();
        }

        /// <summary>许可证号是否必填</summary>
        public bool ISMUST()
        {
            return txtNo.IsMustInput;
        }
    }
}
