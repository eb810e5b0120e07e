using System;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using CommonCtrls;
using PIS.Utils;
using PIS.Entities;
using WebAccess;

namespace DrabeVia
{
    partial class BaoBei_RuKu_TuiHuo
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.baoBei_RetLicence1 = new CommonCtrls.UserCtrls.DataBaoBei.BaoBei_RetLicence();
            this.baoBei_SaleBusinessInfo1 = new CommonCtrls.BaoBei_SaleBusinessInfo();
            this.baoBei_TransferEnterpriseInfo1 = new CommonCtrls.BaoBei_TransferEnterpriseInfo();
            this.baoBei_BuyInputInfo1 = new CommonCtrls.UserCtrls.DataBaoBei.BaoBei_BuyInputInfo();
            this.SuspendLayout();
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 521);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(744, 43);
            this.ucSaveControl1.TabIndex = 127;
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.btnSave_Click);
            // 
            // baoBei_RetLicence1
            // 
            this.baoBei_RetLicence1.ChemicalVisible = true;
            this.baoBei_RetLicence1.Location = new System.Drawing.Point(22, 2);
            this.baoBei_RetLicence1.Name = "baoBei_RetLicence1";
            this.baoBei_RetLicence1.Size = new System.Drawing.Size(700, 94);
            this.baoBei_RetLicence1.TabIndex = 129;
            // 
            // baoBei_SaleBusinessInfo1
            // 
            this.baoBei_SaleBusinessInfo1.ChemicalVisible = true;
            this.baoBei_SaleBusinessInfo1.Location = new System.Drawing.Point(22, 427);
            this.baoBei_SaleBusinessInfo1.Name = "baoBei_SaleBusinessInfo1";
            this.baoBei_SaleBusinessInfo1.Size = new System.Drawing.Size(700, 92);
            this.baoBei_SaleBusinessInfo1.TabIndex = 165;
            // 
            // baoBei_TransferEnterpriseInfo1
            // 
            this.baoBei_TransferEnterpriseInfo1.ChemicalVisible = true;
            this.baoBei_TransferEnterpriseInfo1.Location = new System.Drawing.Point(22, 98);
            this.baoBei_TransferEnterpriseInfo1.Name = "baoBei_TransferEnterpriseInfo1";
            this.baoBei_TransferEnterpriseInfo1.Size = new System.Drawing.Size(700, 140);
            this.baoBei_TransferEnterpriseInfo1.TabIndex = 164;
            // 
            // baoBei_BuyInputInfo1
            // 
            this.baoBei_BuyInputInfo1.ChemicalVisible = true;
            this.baoBei_BuyInputInfo1.Location = new System.Drawing.Point(22, 240);
            this.baoBei_BuyInputInfo1.Name = "baoBei_BuyInputInfo1";
            this.baoBei_BuyInputInfo1.Size = new System.Drawing.Size(700, 185);
            this.baoBei_BuyInputInfo1.TabIndex = 163;
            // 
            // BaoBei_RuKu_TuiHuo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 564);
            this.Controls.Add(this.baoBei_SaleBusinessInfo1);
            this.Controls.Add(this.baoBei_TransferEnterpriseInfo1);
            this.Controls.Add(this.baoBei_BuyInputInfo1);
            this.Controls.Add(this.baoBei_RetLicence1);
            this.Controls.Add(this.ucSaveControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaoBei_RuKu_TuiHuo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "退货入库";
            this.Load += new System.EventHandler(this.BaoBei_RuKu_TuiHuo_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.UserCtrls.DataBaoBei.BaoBei_RetLicence baoBei_RetLicence1;
        private UCSaveControl ucSaveControl1;
        private BaoBei_SaleBusinessInfo baoBei_SaleBusinessInfo1;
        private BaoBei_TransferEnterpriseInfo baoBei_TransferEnterpriseInfo1;
        private CommonCtrls.UserCtrls.DataBaoBei.BaoBei_BuyInputInfo baoBei_BuyInputInfo1;
    }
}
