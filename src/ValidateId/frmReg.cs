/*
 * Fixed-size activation dialog built entirely in code. It shows a machine code derived from this
 * computer and sends it, with the typed activation code, to the platform's Activate operation
 * through WCFHelper.Call. The reply, or the connection error, is shown in red.
 */
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using WebAccess;

namespace ValidateId
{
    /// <summary>
    /// 软件激活：把本机机器码和激活码发给平台服务，显示其答复
    /// </summary>
    public class frmReg : Form
    {
        private readonly TextBox txtMachine = new TextBox { ReadOnly = true, Location = new Point(90, 20), Width = 260 };
        private readonly TextBox txtCode = new TextBox { Location = new Point(90, 55), Width = 260 };
        private readonly Label lblResult = new Label { Location = new Point(20, 90), Size = new Size(330, 40), ForeColor = Color.Red };
        private readonly Button btnActive = new Button { Text = "激活", Location = new Point(190, 135), Width = 75 };
        /// <summary>
        /// DialogResult Cancel closes the form when it is shown with ShowDialog, without any click
        /// handler.
        /// </summary>
        private readonly Button btnClose = new Button { Text = "关闭", Location = new Point(275, 135), Width = 75, DialogResult = DialogResult.Cancel };

        public frmReg()
        {
            Text = "软件激活";
            ClientSize = new Size(370, 175);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            Controls.AddRange(new Control[] {
                new Label { Text = "机器码：", Location = new Point(20, 23), AutoSize = true }, txtMachine,
                new Label { Text = "激活码：", Location = new Point(20, 58), AutoSize = true }, txtCode,
                lblResult, btnActive, btnClose });
            // Enter triggers activation, and Esc triggers close.
            AcceptButton = btnActive;
            CancelButton = btnClose;
            txtMachine.Text = MachineCode();
            btnActive.Click += btnActive_Click;
        }

        private static string MachineCode()
        {
            using (MD5 md5 = MD5.Create())
            {
                // The code depends only on the machine name and the Windows user name, so another
                // user on the same computer gets a different code.
                byte[] h = md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + Environment.UserName));
                // Keeps the first 8 of the 16 MD5 bytes as uppercase hex with the dashes removed,
                // giving 16 characters.
                return BitConverter.ToString(h, 0, 8).Replace("-", "");
            }
        }

        private void btnActive_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty and is rejected before any call to the server.
            if (txtCode.Text.Trim() == "")
            {
                lblResult.Text = "请输入激活码";
                txtCode.Focus();
                return;
            }
            try
            {
                string code = txtCode.Text.Trim();
                lblResult.Text = WCFHelper.Call(s => s.Activate(txtMachine.Text, code));
            }
            catch (Exception ex)
            {
                // Any failure of the call, not only a lost connection, is shown with this prefix.
                lblResult.Text = "无法连接到服务器：" + ex.Message;
            }
        }
    }
}
