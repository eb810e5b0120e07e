namespace DrabeVia
{
    partial class Apply_AdjustCertEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ucRelatedDoc1 = new CommonCtrls.UCRelatedDoc();
            this.ucApprovalFlow1 = new CommonCtrls.UCApprovalFlow();
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.applyAdjChemicalInfo1 = new CommonCtrls.ApplyAdjChemicalInfo();
            this.applyAdjToBusinessInfo1 = new CommonCtrls.ApplyAdjToBusinessInfo();
            this.SuspendLayout();
            // 
            // ucRelatedDoc1
            // 
            this.ucRelatedDoc1.ChemicalVisible = true;
            this.ucRelatedDoc1.IsRegister = true;
            this.ucRelatedDoc1.Location = new System.Drawing.Point(20, 288);
            this.ucRelatedDoc1.Name = "ucRelatedDoc1";
            this.ucRelatedDoc1.Size = new System.Drawing.Size(349, 130);
            this.ucRelatedDoc1.TabIndex = 9;
            // 
            // ucApprovalFlow1
            // 
            this.ucApprovalFlow1.ChemicalVisible = true;
            this.ucApprovalFlow1.IsRegister = true;
            this.ucApprovalFlow1.IsShowButton = true;
            this.ucApprovalFlow1.Location = new System.Drawing.Point(371, 288);
            this.ucApprovalFlow1.Name = "ucApprovalFlow1";
            this.ucApprovalFlow1.Size = new System.Drawing.Size(349, 130);
            this.ucApprovalFlow1.TabIndex = 8;
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 420);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(744, 44);
            this.ucSaveControl1.TabIndex = 10;
            this.ucSaveControl1.OnSave += new System.EventHandler(this.ucSaveControl1_OnSave);
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.ucSaveControl1_OnSubmit);
            this.ucSaveControl1.OnShowLicense += new System.EventHandler(this.ucSaveControl1_OnShowLicense);
            // 
            // applyAdjChemicalInfo1
            // 
            this.applyAdjChemicalInfo1.ChemicalVisible = true;
            this.applyAdjChemicalInfo1.IsRegister = true;
            this.applyAdjChemicalInfo1.Location = new System.Drawing.Point(20, 2);
            this.applyAdjChemicalInfo1.Name = "applyAdjChemicalInfo1";
            this.applyAdjChemicalInfo1.Size = new System.Drawing.Size(700, 140);
            this.applyAdjChemicalInfo1.TabIndex = 11;
            // 
            // applyAdjToBusinessInfo1
            // 
            this.applyAdjToBusinessInfo1.ChemicalVisible = true;
            this.applyAdjToBusinessInfo1.EI_SUB_TYPE = "";
            this.applyAdjToBusinessInfo1.EI_TYPE = "";
            this.applyAdjToBusinessInfo1.IsRegister = true;
            this.applyAdjToBusinessInfo1.Location = new System.Drawing.Point(20, 144);
            this.applyAdjToBusinessInfo1.Name = "applyAdjToBusinessInfo1";
            this.applyAdjToBusinessInfo1.Size = new System.Drawing.Size(700, 141);
            this.applyAdjToBusinessInfo1.TabIndex = 12;
            // 
            // Apply_AdjustCertEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 464);
            this.Controls.Add(this.applyAdjToBusinessInfo1);
            this.Controls.Add(this.applyAdjChemicalInfo1);
            this.Controls.Add(this.ucSaveControl1);
            this.Controls.Add(this.ucRelatedDoc1);
            this.Controls.Add(this.ucApprovalFlow1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Apply_AdjustCertEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "调剂申请";
            this.Load += new System.EventHandler(this.Apply_AdjustCertEdit_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.UCRelatedDoc ucRelatedDoc1;
        private CommonCtrls.UCApprovalFlow ucApprovalFlow1;
        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.ApplyAdjChemicalInfo applyAdjChemicalInfo1;
        private CommonCtrls.ApplyAdjToBusinessInfo applyAdjToBusinessInfo1;
    }
}
