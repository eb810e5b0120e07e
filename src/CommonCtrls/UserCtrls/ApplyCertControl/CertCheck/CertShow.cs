/*
 * Shows a licence record as a dialog of caption/value label pairs in a two-column table, under a
 * bold title row that spans both columns and above a close button. The public constructor supplies
 * the transport-licence field list. Subclasses pass their own title and field selector to the
 * protected constructor, which builds the whole layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using PIS.Entities;

namespace CommonCtrls.UserCtrls.ApplyCertControl.CertCheck
{
    /// <summary>没有 PDF 的运输许可证/备案证明：按证件字段显示</summary>
    public class CertShow : frmBase
    {
        /// <summary>
        /// Any argument that is not a BS_LICENSE becomes null here, and the dialog then shows only
        /// the title and the close button.
        /// </summary>
        public CertShow(object cert)
            : this(cert as BS_LICENSE, "运输许可证/备案证明", l => new[]
            {
                "证件编号", l.LICENSE_NO, "相关购买许可证", l.TDC_NO, "发货单位", l.SELL_NAME, "收货单位", l.BUY_NAME,
                "收货地址", l.BUY_ADDRESS, "承运单位", l.TRA_NAME, "化学品名称", l.PC_CATE_NAME, "运输数量", l.QTY,
                "有效期", Date(l.VALID_BEGIN) + " 至 " + Date(l.VALID_END), "有效次数", l.VALID_TIMES,
                "发证日期", Date(l.ADATE), "经办人", l.DEPT_ATTN, "联系电话", l.DEPT_PHONE
            })
        {
        }

        protected CertShow(BS_LICENSE lic, string title, Func<BS_LICENSE, string[]> fields)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(16), AutoScroll = true };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table.Controls.Add(new BCLabel { Text = title, Font = new Font(Font.FontFamily, 12F, FontStyle.Bold), AutoSize = true, Margin = new Padding(3, 3, 3, 12) }, 0, 0);
            table.SetColumnSpan(table.GetControlFromPosition(0, 0), 2);
            // The selector returns caption and value entries in turn. A null licence gives an
            // empty array, so the loop below adds nothing.
            string[] f = lic == null ? new string[0] : fields(lic);
            // Steps over the entries two at a time. A trailing entry without a partner is skipped,
            // because i + 1 must still be a valid index.
            for (int i = 0; i + 1 < f.Length; i += 2)
            {
                table.Controls.Add(new BCLabel { Text = f[i] + "：", AutoSize = true, Margin = new Padding(3, 5, 3, 5) });
                // Value labels are named by pair index, so the fifth pair (i = 8) becomes lbl4.
                table.Controls.Add(new BCLabel { Name = "lbl" + i / 2, Text = f[i + 1], AutoSize = true, Margin = new Padding(3, 5, 3, 5) });
            }
            BCButton btnClose = new BCButton { Text = "关闭(&C)", Dock = DockStyle.Bottom, Height = 30 };
            btnClose.Click += delegate { Close(); };
            CancelButton = btnClose;
            // The fill table is added before the bottom-docked button. Docking then places the
            // button first and gives the table the remaining space.
            Controls.Add(table);
            Controls.Add(btnClose);
            // The height grows 26 pixels per pair. The transport list has 26 entries, so 110 + 13
            // * 26 = 448.
            ClientSize = new Size(520, 110 + f.Length / 2 * 26);
        }

        protected static string Date(DateTime d)
        {
            // The default DateTime (year 1) counts as no date and is shown as empty text.
            return d.Year > 1 ? d.ToString("yyyy-MM-dd") : "";
        }
    }
}
