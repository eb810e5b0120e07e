namespace DrabeVia
{
    partial class BaoBei_RuKu_GouMai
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
            this.baoBei_BuyLicence1 = new CommonCtrls.UserCtrls.DataBaoBei.BaoBei_BuyLicence();
            this.baoBei_JinChuKouXuKe1 = new CommonCtrls.UserCtrls.DataBaoBei.BaoBei_JinChuKouXuKe();
            this.baoBei_BuyInputInfo1 = new CommonCtrls.UserCtrls.DataBaoBei.BaoBei_BuyInputInfo();

            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.baoBei_SaleBusinessInfo1 = new CommonCtrls.BaoBei_SaleBusinessInfo();
            this.bcGroupBox1 = new CommonCtrls.BaseCtrls.BCGroupBox();
            this.bcMemoEdit1 = new CommonCtrls.BaseCtrls.BCMemoEdit();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcGroupBox2 = new CommonCtrls.BaseCtrls.BCGroupBox();
            this.bcMemoEdit2 = new CommonCtrls.BaseCtrls.BCMemoEdit();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).BeginInit();
            this.bcGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcMemoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox2)).BeginInit();
            this.bcGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcMemoEdit2.Properties)).BeginInit();
            this.SuspendLayout();

            // 
            // baoBei_BuyLicence1
            // 
            this.baoBei_BuyLicence1.ChemicalVisible = true;
            this.baoBei_BuyLicence1.IsRegister = true;
            this.baoBei_BuyLicence1.Location = new System.Drawing.Point(22, 2);
            this.baoBei_BuyLicence1.Name = "baoBei_BuyLicence1";
            this.baoBei_BuyLicence1.Size = new System.Drawing.Size(700, 125);
            this.baoBei_BuyLicence1.TabIndex = 1;
            // 
            // baoBei_JinChuKouXuKe1
            // 
            this.baoBei_JinChuKouXuKe1.ChemicalVisible = true;
            this.baoBei_JinChuKouXuKe1.IsRegister = true;
            this.baoBei_JinChuKouXuKe1.Location = new System.Drawing.Point(22, 369);
            this.baoBei_JinChuKouXuKe1.Name = "baoBei_JinChuKouXuKe1";
            this.baoBei_JinChuKouXuKe1.Size = new System.Drawing.Size(700, 49);
            this.baoBei_JinChuKouXuKe1.TabIndex = 5;
            
            // 
            // baoBei_BuyInputInfo1
            // 
            this.baoBei_BuyInputInfo1.ChemicalVisible = true;
            this.baoBei_BuyInputInfo1.IsRegister = true;
            this.baoBei_BuyInputInfo1.Location = new System.Drawing.Point(22, 129);
            this.baoBei_BuyInputInfo1.Name = "baoBei_BuyInputInfo1";
            this.baoBei_BuyInputInfo1.Size = new System.Drawing.Size(700, 140);
            this.baoBei_BuyInputInfo1.TabIndex = 3;
           
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.IsShowUnUse = false;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 589);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(744, 44);
            this.ucSaveControl1.TabIndex = 99;
            this.ucSaveControl1.OnSave += new System.EventHandler(this.ucSaveControl1_OnSave);
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.btnSave_Click);
            this.ucSaveControl1.OnNullify += new System.EventHandler(this.ucSaveControl1_OnNullify);
            // 
            // baoBei_SaleBusinessInfo1
            // 
            this.baoBei_SaleBusinessInfo1.ChemicalVisible = true;
            this.baoBei_SaleBusinessInfo1.EI_SUB_TYPE = "";
            this.baoBei_SaleBusinessInfo1.EI_TYPE = "";
            this.baoBei_SaleBusinessInfo1.IsRegister = true;
            this.baoBei_SaleBusinessInfo1.Location = new System.Drawing.Point(22, 272);
            this.baoBei_SaleBusinessInfo1.Name = "baoBei_SaleBusinessInfo1";
            this.baoBei_SaleBusinessInfo1.Size = new System.Drawing.Size(700, 94);
            this.baoBei_SaleBusinessInfo1.TabIndex = 4;
            // 
            // bcGroupBox1
            // 
            this.bcGroupBox1.Caption = "作废理由";
            this.bcGroupBox1.Controls.Add(this.bcMemoEdit1);
            this.bcGroupBox1.Controls.Add(this.bcLabel1);
            this.bcGroupBox1.Location = new System.Drawing.Point(22, 421);
            this.bcGroupBox1.Name = "bcGroupBox1";
            this.bcGroupBox1.Size = new System.Drawing.Size(700, 82);
            this.bcGroupBox1.TabIndex = 100;
            this.bcGroupBox1.Text = "作废理由";
            // 
            // bcMemoEdit1
            // 
            this.bcMemoEdit1.IsMustInput = true;
            this.bcMemoEdit1.Location = new System.Drawing.Point(164, 25);
            this.bcMemoEdit1.MustInputMsg = "作废理由";
            this.bcMemoEdit1.Name = "bcMemoEdit1";
            this.bcMemoEdit1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.bcMemoEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.bcMemoEdit1.Size = new System.Drawing.Size(409, 53);
            this.bcMemoEdit1.TabIndex = 1;
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(98, 46);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(67, 14);
            this.bcLabel1.TabIndex = 0;
            this.bcLabel1.Text = "作废理由：";
            // 
            // bcGroupBox2
            // 
            this.bcGroupBox2.Caption = "拒绝理由";
            this.bcGroupBox2.Controls.Add(this.bcMemoEdit2);
            this.bcGroupBox2.Controls.Add(this.bcLabel2);
            this.bcGroupBox2.Location = new System.Drawing.Point(22, 505);
            this.bcGroupBox2.Name = "bcGroupBox2";
            this.bcGroupBox2.Size = new System.Drawing.Size(700, 82);
            this.bcGroupBox2.TabIndex = 101;
            this.bcGroupBox2.Text = "拒绝理由";
            this.bcGroupBox2.Visible = false;
            // 
            // bcMemoEdit2
            // 
            this.bcMemoEdit2.IsMustInput = false;
            this.bcMemoEdit2.Location = new System.Drawing.Point(164, 25);
            this.bcMemoEdit2.MustInputMsg = "作废理由";
            this.bcMemoEdit2.Name = "bcMemoEdit2";
            this.bcMemoEdit2.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.bcMemoEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.bcMemoEdit2.Size = new System.Drawing.Size(409, 53);
            this.bcMemoEdit2.TabIndex = 1;
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.Location = new System.Drawing.Point(98, 46);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(67, 14);
            this.bcLabel2.TabIndex = 0;
            this.bcLabel2.Text = "拒绝理由：";
            // 
            // BaoBei_RuKu_GouMai
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 633);
            this.Controls.Add(this.bcGroupBox2);
            this.Controls.Add(this.bcGroupBox1);
            this.Controls.Add(this.baoBei_SaleBusinessInfo1);
            this.Controls.Add(this.ucSaveControl1);
            this.Controls.Add(this.baoBei_BuyInputInfo1);
            this.Controls.Add(this.baoBei_JinChuKouXuKe1);
            this.Controls.Add(this.baoBei_BuyLicence1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaoBei_RuKu_GouMai";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "购买入库";
            this.Load += new System.EventHandler(this.BaoBei_RuKu_GouMai_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).EndInit();
            this.bcGroupBox1.ResumeLayout(false);
            this.bcGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcMemoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox2)).EndInit();
            this.bcGroupBox2.ResumeLayout(false);
            this.bcGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcMemoEdit2.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private CommonCtrls.UserCtrls.DataBaoBei.BaoBei_BuyLicence baoBei_BuyLicence1;
        private CommonCtrls.UserCtrls.DataBaoBei.BaoBei_JinChuKouXuKe baoBei_JinChuKouXuKe1;
        private CommonCtrls.UserCtrls.DataBaoBei.BaoBei_BuyInputInfo baoBei_BuyInputInfo1;

        private CommonCtrls.UCSaveControl ucSaveControl1;

        private CommonCtrls.BaoBei_TransferEnterpriseInfo baoBei_TransferEnterpriseInfo1;
        private CommonCtrls.BaoBei_SaleBusinessInfo baoBei_SaleBusinessInfo1;
        private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox1;
        private CommonCtrls.BaseCtrls.BCMemoEdit bcMemoEdit1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel1;
        private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox2;
        private CommonCtrls.BaseCtrls.BCMemoEdit bcMemoEdit2;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel2;



    }
}
