using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCtrls;
using CommonCtrls.BaseCtrls;
using PIS.Entities;

namespace DrabeVia
{
    /// <summary>
    /// 相关证件：已上传的证件，及按证件类型新增（身份证件 → Identity_Edit）
    /// </summary>
    public class Certificate_Type_List_All : frmBase
    {
        /// <summary>
        /// Only one certificate type is listed, and the add button always opens Identity_Edit
        /// whatever is selected.
        /// </summary>
        UcCertApply ucCertApply1 = new UcCertApply { Dock = DockStyle.Fill };
        ListBox lstType = new ListBox { Dock = DockStyle.Left, Width = 150 };
        BCButton btnAdd = new BCButton { Text = "新增所选类型的证件", Dock = DockStyle.Bottom, Height = 30 };

        public Certificate_Type_List_All(List<object> list)
        {
            Text = "相关证件";
            ClientSize = new System.Drawing.Size(600, 320);
            lstType.Items.Add("身份证件");
            lstType.SelectedIndex = 0;
            // The Fill control is added first. WinForms lays out docked controls in reverse
            // z-order, so the Left and Bottom controls added later are placed first and the fill
            // takes the remaining space.
            Controls.Add(ucCertApply1);
            Controls.Add(lstType);
            Controls.Add(btnAdd);
            ucCertApply1.ShowForm(list);
            btnAdd.Click += btnAdd_Click;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (Identity_Edit dlg = new Identity_Edit(null))
                dlg.ShowDialog();
            // After the dialog closes the list is reloaded for the current EM_ID. Quotes are
            // doubled for the SQL literal, and a null EM_ID becomes "".
            ucCertApply1.ShowForm(new WebAccess.EnterPriseHelper().SearchCert("EM_ID='" + (PIS.Utils.Statics.EM_ID ?? "").Replace("'", "''") + "'"));
        }
    }
}
