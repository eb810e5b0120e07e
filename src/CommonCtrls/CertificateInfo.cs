/*
 * Collects an identity document: type from dictionary category 02, number, and a name field that
 * appears only for type 0203. Changing the type toggles the name field and switches the number box
 * into ID-card mode for type 0201. Validation and enabling can be run on an outer container
 * through CheckInputMsg(container) and SetEnabled(container, enabled).
 */
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;

namespace CommonCtrls
{
    /// <summary>证件：类型（字典 02：身份证、护照、其他）、号码；类型为“其他”(0203) 时另填证件名称</summary>
    public class CertificateInfo : BCUserControl
    {
        readonly CustDataDict cddType = new CustDataDict { Left = 80, Top = 0, Width = 120, IsMustInput = true, MustInputMsg = "证件类型" };
        readonly BCTextBox txtName = new BCTextBox { Left = 280, Top = 0, Width = 120, Visible = false, IsMustInput = true, MustInputMsg = "证件名称" };
        readonly BCTextBox txtNumber = new BCTextBox { Left = 80, Top = 26, Width = 320, IsMustInput = true, MustInputMsg = "证件号码" };
        readonly BCLabel lblName = new BCLabel { Text = "证件名称：", Left = 205, Top = 3, Width = 75, Visible = false };

        public CertificateInfo()
        {
            Controls.Add(new BCLabel { Text = "证件类型：", Left = 0, Top = 3, Width = 80 });
            Controls.Add(new BCLabel { Text = "证件号码：", Left = 0, Top = 29, Width = 80 });
            Controls.AddRange(new Control[] { cddType, lblName, txtName, txtNumber });
            Size = new System.Drawing.Size(410, 50);
            // Setting CODE fills the type list from the loaded dictionary. The handler is attached
            // afterwards, so it first runs when the user or CertType changes the selection.
            cddType.CODE = "02";
            cddType.SelectedIndexChanged += delegate
            {
                lblName.Visible = txtName.Visible = CertType == "0203";
                // Leaving 0201 turns ID-card mode off again.
                txtNumber.IsIDCard = CertType == "0201";
            };
        }

        /// <summary>证件类型代码</summary>
        public string CertType
        {
            // No selection gives "", not null.
            get { return cddType.SelectCode() ?? ""; }
            set { cddType.SetSetlectItemFromCode(value); }
        }

        public string CertNumber
        {
            get { return txtNumber.Text.Trim(); }
            set { txtNumber.Text = value; }
        }

        /// <summary>“其他”证件的名称</summary>
        public string CertOtherName
        {
            // Text typed in the name box is discarded unless the type is 0203.
            get { return CertType == "0203" ? txtName.Text.Trim() : ""; }
            set { txtName.Text = value; }
        }

        /// <summary>container 中（含本控件）必填而未填的项</summary>
        public string CheckInputMsg(Control container)
        {
            frmBase form = FindForm() as frmBase;
            // Outside a frmBase, or before the control is placed on a form, this reports nothing
            // missing.
            return form == null ? "" : form.CheckInputMsg(container);
        }

        /// <summary>启用/禁用 container 中的输入控件</summary>
        public void SetEnabled(Control container, bool enabled)
        {
            SetInputsEnabled(container, enabled);
        }
    }

    /// <summary>证件（信息员、身份证件用）</summary>
    public class CertificateInfoCertial : CertificateInfo
    {
    }
}
