namespace DrabeVia
{
    partial class BaoBei_RuKu_TiaoJi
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

        private void InitializeComponent()
        {
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.baoBei_TiaoJiXuKeZheng1 = new CommonCtrls.UserCtrls.DataBaoBei.BaoBei_TiaoJiXuKeZheng();
            this.baoBei_BuyInputInfo1 = new CommonCtrls.UserCtrls.DataBaoBei.BaoBei_BuyInputInfo();
            this.baoBei_TransferEnterpriseInfo1 = new CommonCtrls.BaoBei_TransferEnterpriseInfo();
            this.baoBei_SaleBusinessInfo1 = new CommonCtrls.BaoBei_SaleBusinessInfo();
            this.SuspendLayout();
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 523);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(744, 44);
            this.ucSaveControl1.TabIndex = 158;
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.btnSave_Click);
            // 
            // baoBei_TiaoJiXuKeZheng1
            // 
            this.baoBei_TiaoJiXuKeZheng1.ChemicalVisible = true;
            this.baoBei_TiaoJiXuKeZheng1.Location = new System.Drawing.Point(22, 2);
            this.baoBei_TiaoJiXuKeZheng1.Name = "baoBei_TiaoJiXuKeZheng1";
            this.baoBei_TiaoJiXuKeZheng1.Size = new System.Drawing.Size(700, 95);
            this.baoBei_TiaoJiXuKeZheng1.TabIndex = 159;
            // 
            // baoBei_BuyInputInfo1
            // 
            this.baoBei_BuyInputInfo1.ChemicalVisible = true;
            this.baoBei_BuyInputInfo1.Location = new System.Drawing.Point(22, 241);
            this.baoBei_BuyInputInfo1.Name = "baoBei_BuyInputInfo1";
            this.baoBei_BuyInputInfo1.Size = new System.Drawing.Size(700, 186);
            this.baoBei_BuyInputInfo1.TabIndex = 160;
            // 
            // baoBei_TransferEnterpriseInfo1
            // 
            this.baoBei_TransferEnterpriseInfo1.ChemicalVisible = true;
            this.baoBei_TransferEnterpriseInfo1.Location = new System.Drawing.Point(22, 99);
            this.baoBei_TransferEnterpriseInfo1.Name = "baoBei_TransferEnterpriseInfo1";
            this.baoBei_TransferEnterpriseInfo1.Size = new System.Drawing.Size(700, 140);
            this.baoBei_TransferEnterpriseInfo1.TabIndex = 161;
            // 
            // baoBei_SaleBusinessInfo1
            // 
            this.baoBei_SaleBusinessInfo1.ChemicalVisible = true;
            this.baoBei_SaleBusinessInfo1.Location = new System.Drawing.Point(22, 429);
            this.baoBei_SaleBusinessInfo1.Name = "baoBei_SaleBusinessInfo1";
            this.baoBei_SaleBusinessInfo1.Size = new System.Drawing.Size(700, 92);
            this.baoBei_SaleBusinessInfo1.TabIndex = 162;
            // 
            // BaoBei_RuKu_TiaoJi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 567);
            this.Controls.Add(this.baoBei_SaleBusinessInfo1);
            this.Controls.Add(this.baoBei_TransferEnterpriseInfo1);
            this.Controls.Add(this.baoBei_BuyInputInfo1);
            this.Controls.Add(this.baoBei_TiaoJiXuKeZheng1);
            this.Controls.Add(this.ucSaveControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaoBei_RuKu_TiaoJi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "调剂入库";
            this.Load += new System.EventHandler(this.BaoBei_RuKu_TiaoJi_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.UserCtrls.DataBaoBei.BaoBei_TiaoJiXuKeZheng baoBei_TiaoJiXuKeZheng1;
        private CommonCtrls.UserCtrls.DataBaoBei.BaoBei_BuyInputInfo baoBei_BuyInputInfo1;
        private CommonCtrls.BaoBei_TransferEnterpriseInfo baoBei_TransferEnterpriseInfo1;
        private CommonCtrls.BaoBei_SaleBusinessInfo baoBei_SaleBusinessInfo1;
    }
}
