/*
 * Looks up one licence by the number the user types and shows its details in a fixed dialog. The
 * query button's handler trims the input and matches it against either the licence number or the
 * security number column through WebAccessBase.Select. It then fills the result label with
 * labelled lines, turning the type and status codes into names through the local data dictionary.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using Elvonex.Data;
using PIS.Entities;
using WebAccess;

namespace CommonCtrls.UserCtrls
{
    /// <summary>办理许可：录入许可证号或彩虹号（防伪编号），查出该许可证的化学品、数量、有效期与状态</summary>
    public class UCCertNumberInput : frmBase
    {
        readonly BCLabel lblNo = new BCLabel { Text = "许可证号/彩虹号：", Location = new Point(16, 22), AutoSize = true };
        readonly BCTextBox txtNo = new BCTextBox { Location = new Point(130, 18), Width = 190 };
        readonly BCButton btnQuery = new BCButton { Text = "查询(&Q)", Location = new Point(330, 16), Width = 80 };
        readonly BCLabel lblResult = new BCLabel { Location = new Point(16, 56), Size = new Size(394, 170) };
        readonly BCButton btnClose = new BCButton { Text = "关闭(&C)", Location = new Point(330, 232), Width = 80 };

        public UCCertNumberInput()
        {
            Text = "办理许可";
            ClientSize = new Size(426, 270);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Controls.AddRange(new Control[] { lblNo, txtNo, btnQuery, lblResult, btnClose });
            // Enter runs the query and Esc closes the dialog, because the query and close buttons
            // are set as the form's accept and cancel buttons.
            AcceptButton = btnQuery;
            CancelButton = btnClose;
            btnQuery.Click += btnQuery_Click;
            btnClose.Click += (s, e) => Close();
        }

        void btnQuery_Click(object sender, EventArgs e)
        {
            // Input made only of spaces counts as empty, so the user is prompted and the cursor
            // goes back to the box without a query.
            string no = txtNo.Text.Trim();
            if (no.Length == 0)
            {
                MsgInfo("请输入许可证号或彩虹号");
                txtNo.Focus();
                return;
            }
            // Single quotes are doubled so that a quote typed in the number stays inside the
            // string literal of the condition.
            string v = no.Replace("'", "''");
            // One condition matches either column; when several rows match, only the first one
            // returned is shown.
            BS_LICENSE lic = WebAccessBase.Select<BS_LICENSE>("LICENSE_NO='" + v + "' OR SECURITYNUMBER='" + v + "'").FirstOrDefault();
            if (lic == null)
            {
                lblResult.Text = "未找到该许可证";
                return;
            }
            lblResult.Text = string.Join(Environment.NewLine, new[]
            {
                "许可证号：" + lic.LICENSE_NO,
                "彩虹号：" + lic.SECURITYNUMBER,
                "证明类型：" + SqliteOperateDataHelper.GetNameWithCode(lic.TYPE_CODE),
                "化学品：" + lic.CHEMICAL,
                "数量：" + lic.QTY,
                "有效期：" + Day(lic.VALID_BEGIN) + " 至 " + Day(lic.VALID_END) + "  " + lic.VALID_TIMES,
                "状态：" + SqliteOperateDataHelper.GetNameWithCode(lic.STATUS),
            });
        }

        /// <summary>
        /// An unset date (year 1, as in default(DateTime)) prints as empty, so a missing bound
        /// leaves that side of the validity range blank.
        /// </summary>
        static string Day(DateTime d)
        {
            return d.Year > 1 ? d.ToString("yyyy-MM-dd") : "";
        }
    }
}
