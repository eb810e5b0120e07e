namespace DrabeVia
{
    partial class frmTransferEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.ucApprovalFlow1 = new CommonCtrls.UCApprovalFlow();
            this.applyCert_SaleBusinessInfo1 = new CommonCtrls.ApplyCert_SaleBusinessInfo();
            this.transferChemicalInfo1 = new CommonCtrls.TransferChemicalInfo();
            this.transferEnterpriseInfo1 = new CommonCtrls.TransferEnterpriseInfo();
            this.ucRelatedDoc1 = new CommonCtrls.UCRelatedDoc();
            this.ucOwnerAgent1 = new CommonCtrls.UCOwnerAgent();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.SuspendLayout();
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.IsShowUnUse = false;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 715);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(749, 37);
            this.ucSaveControl1.TabIndex = 3;
            this.ucSaveControl1.OnSave += new System.EventHandler(this.ucSaveControl1_OnSave);
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.ucSaveControl1_OnSubmit);
            this.ucSaveControl1.OnDownLoadStuff += new System.EventHandler(this.ucSaveControl1_OnDownLoadStuff);
            // 
            // ucApprovalFlow1
            // 
            this.ucApprovalFlow1.ChemicalVisible = true;
            this.ucApprovalFlow1.IsRegister = true;
            this.ucApprovalFlow1.IsShowButton = true;
            this.ucApprovalFlow1.Location = new System.Drawing.Point(378, 626);
            this.ucApprovalFlow1.Name = "ucApprovalFlow1";
            this.ucApprovalFlow1.Size = new System.Drawing.Size(349, 121);
            this.ucApprovalFlow1.TabIndex = 4;
            // 
            // applyCert_SaleBusinessInfo1
            // 
            this.applyCert_SaleBusinessInfo1.ChemicalVisible = true;
            this.applyCert_SaleBusinessInfo1.EI_SUB_TYPE = "";
            this.applyCert_SaleBusinessInfo1.EI_TYPE = "";
            this.applyCert_SaleBusinessInfo1.IsRegister = true;
            this.applyCert_SaleBusinessInfo1.Location = new System.Drawing.Point(27, 245);
            this.applyCert_SaleBusinessInfo1.Name = "applyCert_SaleBusinessInfo1";
            this.applyCert_SaleBusinessInfo1.Size = new System.Drawing.Size(700, 140);
            this.applyCert_SaleBusinessInfo1.TabIndex = 2;
            // 
            // transferChemicalInfo1
            // 
            this.transferChemicalInfo1.ChemicalVisible = true;
            this.transferChemicalInfo1.IsRegister = true;
            this.transferChemicalInfo1.Location = new System.Drawing.Point(27, 3);
            this.transferChemicalInfo1.Name = "transferChemicalInfo1";
            this.transferChemicalInfo1.Size = new System.Drawing.Size(700, 240);
            this.transferChemicalInfo1.TabIndex = 5;
            // 
            // transferEnterpriseInfo1
            // 
            this.transferEnterpriseInfo1.ChemicalVisible = true;
            this.transferEnterpriseInfo1.EI_SUB_TYPE = "";
            this.transferEnterpriseInfo1.EI_TYPE = "";
            this.transferEnterpriseInfo1.EM_ID = "";
            this.transferEnterpriseInfo1.IsRegister = true;
            this.transferEnterpriseInfo1.Location = new System.Drawing.Point(27, 341);
            this.transferEnterpriseInfo1.Name = "transferEnterpriseInfo1";
            this.transferEnterpriseInfo1.Size = new System.Drawing.Size(700, 281);
            this.transferEnterpriseInfo1.TabIndex = 6;
            // 
            // ucRelatedDoc1
            // 
            this.ucRelatedDoc1.AutoScroll = true;
            this.ucRelatedDoc1.ChemicalVisible = true;
            this.ucRelatedDoc1.IsRegister = true;
            this.ucRelatedDoc1.Location = new System.Drawing.Point(25, 626);
            this.ucRelatedDoc1.Name = "ucRelatedDoc1";
            this.ucRelatedDoc1.Size = new System.Drawing.Size(349, 121);
            this.ucRelatedDoc1.TabIndex = 7;
            this.ucRelatedDoc1.OnDownLoadStuff += new System.EventHandler(this.ucRelatedDoc1_OnDownLoadStuff);
            // 
            // ucOwnerAgent1
            // 
            this.ucOwnerAgent1.ChemicalVisible = true;
            this.ucOwnerAgent1.IsRegister = true;
            this.ucOwnerAgent1.Location = new System.Drawing.Point(27, 245);
            this.ucOwnerAgent1.Name = "ucOwnerAgent1";
            this.ucOwnerAgent1.Size = new System.Drawing.Size(700, 94);
            this.ucOwnerAgent1.TabIndex = 8;
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.ForeColor = System.Drawing.Color.Red;
            this.bcLabel2.Location = new System.Drawing.Point(135, 8);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(355, 14);
            this.bcLabel2.TabIndex = 43;
            this.bcLabel2.Text = "提示：目前江苏的所有购买证可以直接检测，不用新增外地购买证";
            // 
            // frmTransferEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(749, 752);
            this.Controls.Add(this.bcLabel2);
            this.Controls.Add(this.ucOwnerAgent1);
            this.Controls.Add(this.ucRelatedDoc1);
            this.Controls.Add(this.transferEnterpriseInfo1);
            this.Controls.Add(this.transferChemicalInfo1);
            this.Controls.Add(this.ucApprovalFlow1);
            this.Controls.Add(this.ucSaveControl1);
            this.Controls.Add(this.applyCert_SaleBusinessInfo1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTransferEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "运输申请";
            this.Load += new System.EventHandler(this.frmOneClassApplyEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.UCApprovalFlow ucApprovalFlow1;
        private CommonCtrls.ApplyCert_SaleBusinessInfo applyCert_SaleBusinessInfo1;
        private CommonCtrls.TransferChemicalInfo transferChemicalInfo1;
        private CommonCtrls.TransferEnterpriseInfo transferEnterpriseInfo1;
        private CommonCtrls.UCRelatedDoc ucRelatedDoc1;
        private CommonCtrls.UCOwnerAgent ucOwnerAgent1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel2;
    }
}
