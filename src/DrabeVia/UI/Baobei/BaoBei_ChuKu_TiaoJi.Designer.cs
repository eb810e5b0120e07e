namespace DrabeVia
{
    partial class BaoBei_ChuKu_TiaoJi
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
            this.baoBei_TiaoJiXuKeZheng1 = new CommonCtrls.UserCtrls.DataBaoBei.BaoBei_TiaoJiXuKeZheng();
            this.baoBei_Output_Saled_SaleInfo1 = new CommonCtrls.UserCtrls.DataBaoBei.SALED_OUTPUT.BaoBei_Output_Saled_SaleInfo();
            this.baoBei_TransferEnterpriseInfo1 = new CommonCtrls.BaoBei_TransferEnterpriseInfo();
            this.baoBei_SaleBusinessInfo1 = new CommonCtrls.BaoBei_SaleBusinessInfo();
            this.SuspendLayout();
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 428);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(744, 44);
            this.ucSaveControl1.TabIndex = 255;
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.btnSave_Click);
            // 
            // baoBei_TiaoJiXuKeZheng1
            // 
            this.baoBei_TiaoJiXuKeZheng1.ChemicalVisible = true;
            this.baoBei_TiaoJiXuKeZheng1.Location = new System.Drawing.Point(22, 2);
            this.baoBei_TiaoJiXuKeZheng1.Name = "baoBei_TiaoJiXuKeZheng1";
            this.baoBei_TiaoJiXuKeZheng1.Size = new System.Drawing.Size(700, 94);
            this.baoBei_TiaoJiXuKeZheng1.TabIndex = 256;
            // 
            // baoBei_Output_Saled_SaleInfo1
            // 
            this.baoBei_Output_Saled_SaleInfo1.ChemicalVisible = true;
            this.baoBei_Output_Saled_SaleInfo1.Location = new System.Drawing.Point(22, 96);
            this.baoBei_Output_Saled_SaleInfo1.Name = "baoBei_Output_Saled_SaleInfo1";
            this.baoBei_Output_Saled_SaleInfo1.Size = new System.Drawing.Size(700, 140);
            this.baoBei_Output_Saled_SaleInfo1.TabIndex = 257;
            // 
            // baoBei_TransferEnterpriseInfo1
            // 
            this.baoBei_TransferEnterpriseInfo1.ChemicalVisible = true;
            this.baoBei_TransferEnterpriseInfo1.Location = new System.Drawing.Point(22, 238);
            this.baoBei_TransferEnterpriseInfo1.Name = "baoBei_TransferEnterpriseInfo1";
            this.baoBei_TransferEnterpriseInfo1.Size = new System.Drawing.Size(700, 70);
            this.baoBei_TransferEnterpriseInfo1.TabIndex = 259;
            // 
            // baoBei_SaleBusinessInfo1
            // 
            this.baoBei_SaleBusinessInfo1.ChemicalVisible = true;
            this.baoBei_SaleBusinessInfo1.Location = new System.Drawing.Point(22, 310);
            this.baoBei_SaleBusinessInfo1.Name = "baoBei_SaleBusinessInfo1";
            this.baoBei_SaleBusinessInfo1.Size = new System.Drawing.Size(700, 116);
            this.baoBei_SaleBusinessInfo1.TabIndex = 258;
            // 
            // BaoBei_ChuKu_TiaoJi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 472);
            this.Controls.Add(this.baoBei_TransferEnterpriseInfo1);
            this.Controls.Add(this.baoBei_SaleBusinessInfo1);
            this.Controls.Add(this.baoBei_Output_Saled_SaleInfo1);
            this.Controls.Add(this.baoBei_TiaoJiXuKeZheng1);
            this.Controls.Add(this.ucSaveControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaoBei_ChuKu_TiaoJi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "调剂出库";
            this.Load += new System.EventHandler(this.BaoBei_ChuKu_TiaoJi_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.UserCtrls.DataBaoBei.BaoBei_TiaoJiXuKeZheng baoBei_TiaoJiXuKeZheng1;
        private CommonCtrls.UserCtrls.DataBaoBei.SALED_OUTPUT.BaoBei_Output_Saled_SaleInfo baoBei_Output_Saled_SaleInfo1;
        private CommonCtrls.BaoBei_TransferEnterpriseInfo baoBei_TransferEnterpriseInfo1;
        private CommonCtrls.BaoBei_SaleBusinessInfo baoBei_SaleBusinessInfo1;
    }
}
