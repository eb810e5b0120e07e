namespace DrabeVia
{
    partial class BaoBei_ChuKu_DiaoBo
    {
        /// <summary>
        /// 设计器所需的组件变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源,为 true;否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.baoBei_DiaoBoLicence1 = new CommonCtrls.UserCtrls.DataBaoBei.BaoBei_DiaoBoLicence();
            this.baoBei_TransferEnterpriseInfo1 = new CommonCtrls.BaoBei_TransferEnterpriseInfo();
            this.baoBei_Output_Saled_SaleInfo1 = new CommonCtrls.UserCtrls.DataBaoBei.SALED_OUTPUT.BaoBei_Output_Saled_SaleInfo();
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.SuspendLayout();
            // 
            // baoBei_DiaoBoLicence1
            // 
            this.baoBei_DiaoBoLicence1.ChemicalVisible = true;
            this.baoBei_DiaoBoLicence1.IsRegister = true;
            this.baoBei_DiaoBoLicence1.Location = new System.Drawing.Point(20, 3);
            this.baoBei_DiaoBoLicence1.Name = "baoBei_DiaoBoLicence1";
            this.baoBei_DiaoBoLicence1.Size = new System.Drawing.Size(702, 71);
            this.baoBei_DiaoBoLicence1.TabIndex = 102;
            // 
            // baoBei_TransferEnterpriseInfo1
            // 
            this.baoBei_TransferEnterpriseInfo1.ChemicalVisible = true;
            this.baoBei_TransferEnterpriseInfo1.IsRegister = true;
            this.baoBei_TransferEnterpriseInfo1.Location = new System.Drawing.Point(20, 76);
            this.baoBei_TransferEnterpriseInfo1.Name = "baoBei_TransferEnterpriseInfo1";
            this.baoBei_TransferEnterpriseInfo1.Size = new System.Drawing.Size(702, 70);
            this.baoBei_TransferEnterpriseInfo1.TabIndex = 103;
            // 
            // baoBei_Output_Saled_SaleInfo1
            // 
            this.baoBei_Output_Saled_SaleInfo1.ChemicalVisible = true;
            this.baoBei_Output_Saled_SaleInfo1.IsRegister = true;
            this.baoBei_Output_Saled_SaleInfo1.Location = new System.Drawing.Point(20, 148);
            this.baoBei_Output_Saled_SaleInfo1.Name = "baoBei_Output_Saled_SaleInfo1";
            this.baoBei_Output_Saled_SaleInfo1.Size = new System.Drawing.Size(702, 141);
            this.baoBei_Output_Saled_SaleInfo1.TabIndex = 258;
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 291);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(734, 40);
            this.ucSaveControl1.TabIndex = 259;
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.btnSave_Click);
            // 
            // BaoBei_ChuKu_DiaoBo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 331);
            this.Controls.Add(this.ucSaveControl1);
            this.Controls.Add(this.baoBei_Output_Saled_SaleInfo1);
            this.Controls.Add(this.baoBei_TransferEnterpriseInfo1);
            this.Controls.Add(this.baoBei_DiaoBoLicence1);
            this.Name = "BaoBei_ChuKu_DiaoBo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "调拨出库";
            this.Load += new System.EventHandler(this.BaoBei_ChuKu_DiaoBo_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.UserCtrls.DataBaoBei.BaoBei_DiaoBoLicence baoBei_DiaoBoLicence1;
        private CommonCtrls.BaoBei_TransferEnterpriseInfo baoBei_TransferEnterpriseInfo1;
        private CommonCtrls.UserCtrls.DataBaoBei.SALED_OUTPUT.BaoBei_Output_Saled_SaleInfo baoBei_Output_Saled_SaleInfo1;
        private CommonCtrls.UCSaveControl ucSaveControl1;
    }
}
