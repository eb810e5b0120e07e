namespace DrabeVia
{
    partial class BaoBei_ChuKu_TuiHuo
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

        private void InitializeComponent()
        {
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.baoBei_RetLicence1 = new CommonCtrls.UserCtrls.DataBaoBei.BaoBei_RetLicence();
            this.baoBei_TransferEnterpriseInfo1 = new CommonCtrls.BaoBei_TransferEnterpriseInfo();
            this.baoBei_SaleBusinessInfo1 = new CommonCtrls.BaoBei_SaleBusinessInfo();
            this.baoBei_Output_Saled_SaleInfo1 = new CommonCtrls.UserCtrls.DataBaoBei.SALED_OUTPUT.BaoBei_Output_Saled_SaleInfo();
            this.SuspendLayout();
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 406);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(734, 44);
            this.ucSaveControl1.TabIndex = 198;
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.btnSave_Click);
            // 
            // baoBei_RetLicence1
            // 
            this.baoBei_RetLicence1.ChemicalVisible = true;
            this.baoBei_RetLicence1.Location = new System.Drawing.Point(17, 2);
            this.baoBei_RetLicence1.Name = "baoBei_RetLicence1";
            this.baoBei_RetLicence1.Size = new System.Drawing.Size(700, 94);
            this.baoBei_RetLicence1.TabIndex = 199;
            // 
            // baoBei_TransferEnterpriseInfo1
            // 
            this.baoBei_TransferEnterpriseInfo1.ChemicalVisible = true;
            this.baoBei_TransferEnterpriseInfo1.Location = new System.Drawing.Point(17, 240);
            this.baoBei_TransferEnterpriseInfo1.Name = "baoBei_TransferEnterpriseInfo1";
            this.baoBei_TransferEnterpriseInfo1.Size = new System.Drawing.Size(700, 70);
            this.baoBei_TransferEnterpriseInfo1.TabIndex = 262;
            // 
            // baoBei_SaleBusinessInfo1
            // 
            this.baoBei_SaleBusinessInfo1.ChemicalVisible = true;
            this.baoBei_SaleBusinessInfo1.Location = new System.Drawing.Point(17, 312);
            this.baoBei_SaleBusinessInfo1.Name = "baoBei_SaleBusinessInfo1";
            this.baoBei_SaleBusinessInfo1.Size = new System.Drawing.Size(700, 92);
            this.baoBei_SaleBusinessInfo1.TabIndex = 261;
            // 
            // baoBei_Output_Saled_SaleInfo1
            // 
            this.baoBei_Output_Saled_SaleInfo1.ChemicalVisible = true;
            this.baoBei_Output_Saled_SaleInfo1.Location = new System.Drawing.Point(17, 98);
            this.baoBei_Output_Saled_SaleInfo1.Name = "baoBei_Output_Saled_SaleInfo1";
            this.baoBei_Output_Saled_SaleInfo1.Size = new System.Drawing.Size(700, 140);
            this.baoBei_Output_Saled_SaleInfo1.TabIndex = 260;
            // 
            // BaoBei_ChuKu_TuiHuo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 450);
            this.Controls.Add(this.baoBei_TransferEnterpriseInfo1);
            this.Controls.Add(this.baoBei_SaleBusinessInfo1);
            this.Controls.Add(this.baoBei_Output_Saled_SaleInfo1);
            this.Controls.Add(this.baoBei_RetLicence1);
            this.Controls.Add(this.ucSaveControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaoBei_ChuKu_TuiHuo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "退货出库";
            this.Load += new System.EventHandler(this.BaoBei_ChuKu_TuiHuo_Load);
            this.ResumeLayout(false);
        }

        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.UserCtrls.DataBaoBei.BaoBei_RetLicence baoBei_RetLicence1;
        private CommonCtrls.BaoBei_TransferEnterpriseInfo baoBei_TransferEnterpriseInfo1;
        private CommonCtrls.BaoBei_SaleBusinessInfo baoBei_SaleBusinessInfo1;
        private CommonCtrls.UserCtrls.DataBaoBei.SALED_OUTPUT.BaoBei_Output_Saled_SaleInfo baoBei_Output_Saled_SaleInfo1;
    }
}
