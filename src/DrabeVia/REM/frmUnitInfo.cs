/*
 * Edit form for a remembered-backup unit record. The constructor lays out seven labelled text
 * boxes in a group box and, when given a REM_ENTERPRISE, fills them from it; otherwise the form
 * opens as new. Save checks the required fields inside the group box, copies the trimmed text back
 * into the record, creating one if needed, and writes it through InfoRemEnterpriseHelper.Save1.
 * The save button's handler reports the result and closes the form only on success.
 */
using System;
using System.Windows.Forms;
using CommonCtrls;
using CommonCtrls.BaseCtrls;
using PIS.Entities;
using WebAccess;

namespace DrabeVia
{
    /// <summary>
    /// 记忆备份--单位信息
    /// </summary>
    public class frmUnitInfo : frmBase
    {
        InfoRemEnterpriseHelper br;
        REM_ENTERPRISE ds;
        BCGroupBox bcGroupBox1 = new BCGroupBox { Caption = "单位信息", Dock = DockStyle.Fill };
        UCSaveControl ucSaveControl1 = new UCSaveControl { Dock = DockStyle.Bottom };
        /// <summary>
        /// This is the only required field; its message already ends in "！", so the check uses it
        /// as is.
        /// </summary>
        BCTextBox txtName = new BCTextBox { IsMustInput = true, MustInputMsg = "单位名称不能为空！" };
        BCTextBox txtBrNo = new BCTextBox();
        BCTextBox txtOrgNo = new BCTextBox();
        BCTextBox txtPlNo = new BCTextBox();
        BCTextBox txtAddress = new BCTextBox();
        BCTextBox txtPhone = new BCTextBox();
        BCTextBox txtLrName = new BCTextBox();

        /// <summary>
        /// Any object that is not a REM_ENTERPRISE, including null, opens the form in add mode.
        /// </summary>
        public frmUnitInfo(object o)
        {
            Text = "记忆备份-单位信息";
            ClientSize = new System.Drawing.Size(520, 260);
            string[] labels = { "单位名称：", "营业执照：", "组织机构代码：", "生产/经营许可证：", "地址：", "电话：", "法定代表人：" };
            Control[] boxes = { txtName, txtBrNo, txtOrgNo, txtPlNo, txtAddress, txtPhone, txtLrName };
            for (int i = 0; i < boxes.Length; i++)
            {
                bcGroupBox1.Controls.Add(new BCLabel { Text = labels[i], Left = 10, Top = 28 + i * 26, Width = 120 });
                // Each row sits 26 pixels below the one before; e.g. row 2 has its label at top 80
                // and its box at top 77, so each box sits 3 pixels above its label.
                boxes[i].SetBounds(130, 25 + i * 26, 360, 21);
                bcGroupBox1.Controls.Add(boxes[i]);
            }
            Controls.Add(bcGroupBox1);
            Controls.Add(ucSaveControl1);
            // Only saving is offered; the submit button is hidden.
            ucSaveControl1.IsShowSubmit = false;
            ucSaveControl1.OnSave += ucSaveControl1_OnSave;
            br = new InfoRemEnterpriseHelper(this);
            ds = o as REM_ENTERPRISE;
            Text += ds == null ? " - 新增" : " - 编辑";
            if (ds != null)
            {
                txtName.Text = ds.EI_NAME;
                txtBrNo.Text = ds.EI_BR_NO;
                txtOrgNo.Text = ds.EI_ORG_NO;
                txtPlNo.Text = ds.EI_PL_NO;
                txtAddress.Text = ds.EI_ADDRESS;
                txtPhone.Text = ds.EI_PHONE;
                txtLrName.Text = ds.EI_LR_NAME;
            }
        }

        private void ucSaveControl1_OnSave(object sender, EventArgs e)
        {
            bool ok = Save();
            ShowSaveMsg(ok);
            // After success the buttons are disabled; after failure they are enabled again for
            // another try.
            ucSaveControl1.SetBtnEnabled(!ok);
            Close(ok);
        }

        private bool Save()
        {
            string msg = CheckInputMsg(bcGroupBox1);
            if (msg.Trim() != "")
            {
                MsgError(msg);
                return false;
            }
            // In add mode the record is created on the first save that passes the check, so a
            // retry after a failed write reuses the same object.
            if (ds == null) ds = new REM_ENTERPRISE();
            ds.EI_NAME = txtName.Text.Trim();
            ds.EI_BR_NO = txtBrNo.Text.Trim();
            ds.EI_ORG_NO = txtOrgNo.Text.Trim();
            ds.EI_PL_NO = txtPlNo.Text.Trim();
            ds.EI_ADDRESS = txtAddress.Text.Trim();
            ds.EI_PHONE = txtPhone.Text.Trim();
            ds.EI_LR_NAME = txtLrName.Text.Trim();
            return br.Save1(ds, new ClassForSaveToDB());
        }
    }
}
