namespace DrabeVia
{
    partial class BaoBei_RuKu_DiaoBo_edit
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.baoBei_BuyInputInfo1 = new CommonCtrls.UserCtrls.DataBaoBei.BaoBei_BuyInputInfo();
            this.baoBei_TransferEnterpriseInfo1 = new CommonCtrls.BaoBei_TransferEnterpriseInfo();
            this.baoBei_DiaoBoLicence1 = new CommonCtrls.UserCtrls.DataBaoBei.BaoBei_DiaoBoLicence();
            this.SuspendLayout();
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 408);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(734, 44);
            this.ucSaveControl1.TabIndex = 100;
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.btnSave_Click);
            this.ucSaveControl1.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // baoBei_BuyInputInfo1
            // 
            this.baoBei_BuyInputInfo1.ChemicalVisible = true;
            this.baoBei_BuyInputInfo1.IsRegister = true;
            this.baoBei_BuyInputInfo1.Location = new System.Drawing.Point(17, 219);
            this.baoBei_BuyInputInfo1.Name = "baoBei_BuyInputInfo1";
            this.baoBei_BuyInputInfo1.Size = new System.Drawing.Size(700, 187);
            this.baoBei_BuyInputInfo1.TabIndex = 4;
            // 
            // baoBei_TransferEnterpriseInfo1
            // 
            this.baoBei_TransferEnterpriseInfo1.ChemicalVisible = true;
            this.baoBei_TransferEnterpriseInfo1.IsRegister = true;
            this.baoBei_TransferEnterpriseInfo1.Location = new System.Drawing.Point(17, 77);
            this.baoBei_TransferEnterpriseInfo1.Name = "baoBei_TransferEnterpriseInfo1";
            this.baoBei_TransferEnterpriseInfo1.Size = new System.Drawing.Size(700, 140);
            this.baoBei_TransferEnterpriseInfo1.TabIndex = 3;
            // 
            // baoBei_DiaoBoLicence1
            // 
            this.baoBei_DiaoBoLicence1.ChemicalVisible = true;
            this.baoBei_DiaoBoLicence1.IsRegister = true;
            this.baoBei_DiaoBoLicence1.Location = new System.Drawing.Point(17, 3);
            this.baoBei_DiaoBoLicence1.Name = "baoBei_DiaoBoLicence1";
            this.baoBei_DiaoBoLicence1.Size = new System.Drawing.Size(700, 72);
            this.baoBei_DiaoBoLicence1.TabIndex = 101;
            // 
            // BaoBei_RuKu_DiaoBo_edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 452);
            this.Controls.Add(this.baoBei_DiaoBoLicence1);
            this.Controls.Add(this.ucSaveControl1);
            this.Controls.Add(this.baoBei_BuyInputInfo1);
            this.Controls.Add(this.baoBei_TransferEnterpriseInfo1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "BaoBei_RuKu_DiaoBo_edit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "调拨入库";
            this.Load += new System.EventHandler(this.BaoBei_RuKu_DiaoBo_edit_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.BaoBei_TransferEnterpriseInfo baoBei_TransferEnterpriseInfo1;
        private CommonCtrls.UserCtrls.DataBaoBei.BaoBei_BuyInputInfo baoBei_BuyInputInfo1;
        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.UserCtrls.DataBaoBei.BaoBei_DiaoBoLicence baoBei_DiaoBoLicence1;
    }
}
