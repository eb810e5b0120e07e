namespace DrabeVia
{
    partial class Apply_ReturnCertEdit
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.ucRelatedDoc1 = new CommonCtrls.UCRelatedDoc();
            this.ucApprovalFlow1 = new CommonCtrls.UCApprovalFlow();
            this.returnChemicalInfo1 = new CommonCtrls.ReturnChemicalInfo();
            this.applyCert_SaleBusinessInfo1 = new CommonCtrls.ApplyCert_SaleBusinessInfo();
            this.SuspendLayout();
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 487);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(744, 44);
            this.ucSaveControl1.TabIndex = 2;
            this.ucSaveControl1.OnSave += new System.EventHandler(this.ucSaveControl1_OnSave);
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.ucSaveControl1_OnSubmit);
            this.ucSaveControl1.OnShowLicense += new System.EventHandler(this.ucSaveControl1_OnShowLicense);
            // 
            // ucRelatedDoc1
            // 
            this.ucRelatedDoc1.ChemicalVisible = true;
            this.ucRelatedDoc1.IsRegister = true;
            this.ucRelatedDoc1.Location = new System.Drawing.Point(22, 355);
            this.ucRelatedDoc1.Name = "ucRelatedDoc1";
            this.ucRelatedDoc1.Size = new System.Drawing.Size(349, 130);
            this.ucRelatedDoc1.TabIndex = 11;
            // 
            // ucApprovalFlow1
            // 
            this.ucApprovalFlow1.ChemicalVisible = true;
            this.ucApprovalFlow1.IsRegister = true;
            this.ucApprovalFlow1.IsShowButton = true;
            this.ucApprovalFlow1.Location = new System.Drawing.Point(373, 355);
            this.ucApprovalFlow1.Name = "ucApprovalFlow1";
            this.ucApprovalFlow1.Size = new System.Drawing.Size(349, 130);
            this.ucApprovalFlow1.TabIndex = 10;
            // 
            // returnChemicalInfo1
            // 
            this.returnChemicalInfo1.ChemicalVisible = true;
            this.returnChemicalInfo1.IsRegister = true;
            this.returnChemicalInfo1.Location = new System.Drawing.Point(22, 2);
            this.returnChemicalInfo1.Name = "returnChemicalInfo1";
            this.returnChemicalInfo1.Size = new System.Drawing.Size(700, 186);
            this.returnChemicalInfo1.TabIndex = 12;
            // 
            // applyCert_SaleBusinessInfo1
            // 
            this.applyCert_SaleBusinessInfo1.ChemicalVisible = true;
            this.applyCert_SaleBusinessInfo1.IsRegister = true;
            this.applyCert_SaleBusinessInfo1.Location = new System.Drawing.Point(22, 190);
            this.applyCert_SaleBusinessInfo1.Name = "applyCert_SaleBusinessInfo1";
            this.applyCert_SaleBusinessInfo1.Size = new System.Drawing.Size(700, 163);
            this.applyCert_SaleBusinessInfo1.TabIndex = 13;
            // 
            // Apply_ReturnCertEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 531);
            this.Controls.Add(this.applyCert_SaleBusinessInfo1);
            this.Controls.Add(this.returnChemicalInfo1);
            this.Controls.Add(this.ucRelatedDoc1);
            this.Controls.Add(this.ucApprovalFlow1);
            this.Controls.Add(this.ucSaveControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Apply_ReturnCertEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "退货申请";
            this.Load += new System.EventHandler(this.Apply_ReturnCertEdit_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.UCRelatedDoc ucRelatedDoc1;
        private CommonCtrls.UCApprovalFlow ucApprovalFlow1;
        private CommonCtrls.ReturnChemicalInfo returnChemicalInfo1;
        private CommonCtrls.ApplyCert_SaleBusinessInfo applyCert_SaleBusinessInfo1;
    }
}
