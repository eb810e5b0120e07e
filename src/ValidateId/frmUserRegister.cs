/*
 * Collects an account, password, unit name, credit code, contact person and phone in a fixed
 * dialog and registers them through the platform service. The constructor lays out seven labelled
 * boxes from two parallel arrays. The Register button, which is also the Enter key, validates
 * locally and then calls RegisterUser through WCFHelper. An empty reply from the service means
 * success and closes the dialog with OK. Any other text is shown as the failure reason, and the
 * form stays open with the data still in it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WebAccess;

namespace ValidateId
{
    /// <summary>
    /// 注册临时用户：在平台服务上登记单位和登录账号，注册后即可用该账号登录
    /// </summary>
    public class frmUserRegister : Form
    {
        private readonly TextBox txtAccount = new TextBox();
        private readonly TextBox txtPwd = new TextBox { UseSystemPasswordChar = true };
        private readonly TextBox txtPwd2 = new TextBox { UseSystemPasswordChar = true };
        private readonly TextBox txtName = new TextBox();
        private readonly TextBox txtBrNo = new TextBox();
        private readonly TextBox txtLinkman = new TextBox();
        private readonly TextBox txtPhone = new TextBox();
        private readonly Button btnOK = new Button { Text = "注册" };
        private readonly Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };

        public frmUserRegister()
        {
            Text = "注册临时用户";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            // captions and boxes are matched by index, so both arrays need the same order and
            // length. Row i sits at y = 20 + 32·i; for example, the seventh box (i = 6) is at 212,
            // above the buttons at 250.
            string[] captions = { "登录账号：", "登录密码：", "确认密码：", "单位名称：", "统一社会信用代码：", "联系人：", "联系电话：" };
            TextBox[] boxes = { txtAccount, txtPwd, txtPwd2, txtName, txtBrNo, txtLinkman, txtPhone };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Location = new Point(15, 23 + i * 32), AutoSize = true });
                boxes[i].Location = new Point(140, 20 + i * 32);
                boxes[i].Width = 220;
                Controls.Add(boxes[i]);
            }
            btnOK.Location = new Point(200, 250);
            btnCancel.Location = new Point(285, 250);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            ClientSize = new Size(380, 290);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            btnOK.Click += btnOK_Click;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only account, password, unit name and credit code are required; contact person and
            // phone may be empty. Values are trimmed before checking and sending, except the
            // password, which is used exactly as typed.
            if (txtAccount.Text.Trim() == "" || txtPwd.Text == "" || txtName.Text.Trim() == "" || txtBrNo.Text.Trim() == "")
            {
                MessageBox.Show("请填写登录账号、密码、单位名称和统一社会信用代码", "提示");
                return;
            }
            if (txtPwd.Text != txtPwd2.Text)
            {
                MessageBox.Show("两次输入的密码不一致", "提示");
                txtPwd2.Focus();
                return;
            }
            string result;
            try
            {
                // A thrown exception means the service could not be reached. This is reported
                // separately from a refusal, which comes back as text.
                result = WCFHelper.Call(s => s.RegisterUser(txtAccount.Text.Trim(), txtPwd.Text, txtName.Text.Trim(), txtBrNo.Text.Trim(),
                    txtLinkman.Text.Trim(), txtPhone.Text.Trim()));
            }
            catch (Exception ex)
            {
                MessageBox.Show("无法连接到服务器：" + ex.Message, "提示");
                return;
            }
            // Returning without closing keeps the entered data so the user can correct it and
            // submit again.
            if (result != "")
            {
                MessageBox.Show(result, "注册失败");
                return;
            }
            MessageBox.Show("注册成功，请使用账号 " + txtAccount.Text.Trim() + " 登录", "提示");
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
