/*
 * Displays a licence's identifying fields in ten caption/text box pairs. The values come either
 * from a checked licence, which is also kept for later retrieval, or from a submitted cancellation
 * or write-off application. Every fill goes through the positional Fill method, so the value order
 * in each call must match the caption order given in the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using PIS.Entities;

namespace CommonCtrls.UserCtrls.ApplyCertControl
{
    /// <summary>注销、核销申请中待确认的许可证/备案证明：检查通过的证件（SetData_License）或已提交申请中记下的证件信息</summary>
    public class UCCertInfoForConfirm : BCUserControl
    {
        readonly BCTextBox[] boxes;
        BS_LICENSE license;

        public UCCertInfoForConfirm()
        {
            boxes = AddFields(this, "证件编号", "证件类型", "彩虹号", "证件状态", "化学品名称", "核准数量", "购买单位", "销售单位", "运输单位", "核发日期");
            Size = new Size(700, 140);
        }

        /// <summary>parent 中按两列排出“标题 + 只读文本框”，返回各文本框</summary>
        internal static BCTextBox[] AddFields(Control parent, params string[] captions)
        {
            // With four columns, each row holds two caption/box pairs, so ten captions fill five
            // rows as the controls flow left to right.
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            BCTextBox[] result = new BCTextBox[captions.Length];
            for (int i = 0; i < captions.Length; i++)
            {
                table.Controls.Add(new BCLabel { Text = captions[i] + "：", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleRight });
                table.Controls.Add(result[i] = new BCTextBox { Name = "txt" + i, Dock = DockStyle.Fill });
            }
            parent.Controls.Add(table);
            return result;
        }

        internal static void Fill(BCTextBox[] boxes, params string[] values)
        {
            // Missing or null values become empty text, and surplus values are ignored. Called
            // with no values, it clears every box.
            for (int i = 0; i < boxes.Length; i++) boxes[i].Text = i < values.Length ? values[i] ?? "" : "";
        }

        internal static string Date(DateTime d)
        {
            return d.Year > 1 ? d.ToString("yyyy-MM-dd") : "";
        }

        /// <summary>检查通过、待注销/核销的证件</summary>
        public BS_LICENSE SetData_License
        {
            set
            {
                // The licence is stored before the boxes are filled. The setter dereferences
                // value, so callers clear the form with ShowForm() rather than assigning null.
                license = value;
                Fill(boxes, value.LICENSE_NO, Disp.Name(value.TYPE_CODE), value.SECURITYNUMBER, Disp.Name(value.STATUS), value.PC_CATE_NAME,
                    value.QTY, value.BUY_NAME, value.SELL_NAME, value.TRA_NAME, Date(value.ADATE));
            }
        }

        public BS_LICENSE GetData_License
        {
            get { return license; }
        }

        /// <summary>清空（检查未通过）</summary>
        public void ShowForm()
        {
            license = null;
            // Clearing also drops the stored licence, so GetData_License returns null afterwards.
            Fill(boxes);
        }

        public void ShowForm(BS_LOGOUT_APPLY a)
        {
            // The application overloads only fill the boxes and leave the stored licence
            // unchanged.
            Fill(boxes, a.LICENSE_NO, a.TYPE_NAME, a.SECURITYNUMBER, Disp.Name(a.BS_STATUS), a.BS_PC_CATE_NAME,
                Disp.Qty(a.BS_PC_QTY, a.BS_PC_UNIT), a.SOURCE_NAME, a.TARGET_NME, a.TRANSFER_NAME, Date(a.BS_ADATE));
        }

        public void ShowForm(BS_CANAFTERVER_APPLY a)
        {
            // This application type supplies no SECURITYNUMBER, so the third box is left empty.
            Fill(boxes, a.LICENSE_NO, a.TYPE_NAME, "", Disp.Name(a.BS_STATUS), a.BS_PC_CATE_NAME,
                a.QTY, a.SOURCE_NAME, a.TARGET_NME, a.TRANSFER_NAME, Date(a.BS_ADATE));
        }

        /// <summary>启用/禁用窗体上 box 内的输入控件</summary>
        public void SetEnabled(BCGroupBox box, bool enabled)
        {
            SetInputsEnabled(box, enabled);
        }
    }
}
