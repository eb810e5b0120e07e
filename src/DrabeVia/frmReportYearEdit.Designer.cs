namespace DrabeVia
{
    partial class frmReportYearEdit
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
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            this.btChemicalUnit = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.btxNianChu = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
            this.btxProduce = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel4 = new CommonCtrls.BaseCtrls.BCLabel();
            this.btxGouMai = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel5 = new CommonCtrls.BaseCtrls.BCLabel();
            this.btxUse = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel6 = new CommonCtrls.BaseCtrls.BCLabel();
            this.btxSale = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel7 = new CommonCtrls.BaseCtrls.BCLabel();
            this.btxNianMo = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel8 = new CommonCtrls.BaseCtrls.BCLabel();
            this.btxTrain = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel9 = new CommonCtrls.BaseCtrls.BCLabel();
            this.btxImport = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel10 = new CommonCtrls.BaseCtrls.BCLabel();
            this.btxExport = new CommonCtrls.BaseCtrls.BCTextBox();
            this.btnSave = new CommonCtrls.BaseCtrls.BCButton();
            this.btnClose = new CommonCtrls.BaseCtrls.BCButton();
            ((System.ComponentModel.ISupportInitialize)(this.btChemicalUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btxNianChu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btxProduce.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btxGouMai.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btxUse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btxSale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btxNianMo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btxTrain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btxImport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btxExport.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(30, 25);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(115, 14);
            this.bcLabel1.TabIndex = 0;
            this.bcLabel1.Text = "化学品名称及单位：";
            // 
            // btChemicalUnit
            // 
            this.btChemicalUnit.Enabled = false;
            this.btChemicalUnit.IsIDCard = false;
            this.btChemicalUnit.IsMustInput = true;
            this.btChemicalUnit.Location = new System.Drawing.Point(152, 25);
            this.btChemicalUnit.MustInputMsg = "";
            this.btChemicalUnit.Name = "btChemicalUnit";
            this.btChemicalUnit.PasswordChar = '\0';
            this.btChemicalUnit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.btChemicalUnit.Properties.Appearance.Options.UseBackColor = true;
            this.btChemicalUnit.Size = new System.Drawing.Size(181, 21);
            this.btChemicalUnit.TabIndex = 1;
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.Location = new System.Drawing.Point(54, 57);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(91, 14);
            this.bcLabel2.TabIndex = 2;
            this.bcLabel2.Text = "年初库存数量：";
            // 
            // btxNianChu
            // 
            this.btxNianChu.IsIDCard = false;
            this.btxNianChu.IsMustInput = true;
            this.btxNianChu.Location = new System.Drawing.Point(152, 57);
            this.btxNianChu.MustInputMsg = "年初化学品数量";
            this.btxNianChu.Name = "btxNianChu";
            this.btxNianChu.PasswordChar = '\0';
            this.btxNianChu.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.btxNianChu.Properties.Appearance.Options.UseBackColor = true;
            this.btxNianChu.Size = new System.Drawing.Size(181, 21);
            this.btxNianChu.TabIndex = 3;
            // 
            // bcLabel3
            // 
            this.bcLabel3.AutoSize = true;
            this.bcLabel3.Location = new System.Drawing.Point(78, 92);
            this.bcLabel3.Name = "bcLabel3";
            this.bcLabel3.Size = new System.Drawing.Size(67, 14);
            this.bcLabel3.TabIndex = 4;
            this.bcLabel3.Text = "生产数量：";
            // 
            // btxProduce
            // 
            this.btxProduce.IsIDCard = false;
            this.btxProduce.IsMustInput = true;
            this.btxProduce.Location = new System.Drawing.Point(152, 88);
            this.btxProduce.MustInputMsg = "生产数量";
            this.btxProduce.Name = "btxProduce";
            this.btxProduce.PasswordChar = '\0';
            this.btxProduce.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.btxProduce.Properties.Appearance.Options.UseBackColor = true;
            this.btxProduce.Size = new System.Drawing.Size(181, 21);
            this.btxProduce.TabIndex = 5;
            // 
            // bcLabel4
            // 
            this.bcLabel4.AutoSize = true;
            this.bcLabel4.Location = new System.Drawing.Point(78, 125);
            this.bcLabel4.Name = "bcLabel4";
            this.bcLabel4.Size = new System.Drawing.Size(67, 14);
            this.bcLabel4.TabIndex = 6;
            this.bcLabel4.Text = "购买数量：";
            // 
            // btxGouMai
            // 
            this.btxGouMai.IsIDCard = false;
            this.btxGouMai.IsMustInput = true;
            this.btxGouMai.Location = new System.Drawing.Point(152, 121);
            this.btxGouMai.MustInputMsg = "购买数量";
            this.btxGouMai.Name = "btxGouMai";
            this.btxGouMai.PasswordChar = '\0';
            this.btxGouMai.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.btxGouMai.Properties.Appearance.Options.UseBackColor = true;
            this.btxGouMai.Size = new System.Drawing.Size(181, 21);
            this.btxGouMai.TabIndex = 7;
            // 
            // bcLabel5
            // 
            this.bcLabel5.AutoSize = true;
            this.bcLabel5.Location = new System.Drawing.Point(78, 158);
            this.bcLabel5.Name = "bcLabel5";
            this.bcLabel5.Size = new System.Drawing.Size(59, 14);
            this.bcLabel5.TabIndex = 8;
            this.bcLabel5.Text = "使用数量:";
            // 
            // btxUse
            // 
            this.btxUse.IsIDCard = false;
            this.btxUse.IsMustInput = true;
            this.btxUse.Location = new System.Drawing.Point(152, 155);
            this.btxUse.MustInputMsg = "使用数量";
            this.btxUse.Name = "btxUse";
            this.btxUse.PasswordChar = '\0';
            this.btxUse.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.btxUse.Properties.Appearance.Options.UseBackColor = true;
            this.btxUse.Size = new System.Drawing.Size(181, 21);
            this.btxUse.TabIndex = 9;
            // 
            // bcLabel6
            // 
            this.bcLabel6.AutoSize = true;
            this.bcLabel6.Location = new System.Drawing.Point(79, 186);
            this.bcLabel6.Name = "bcLabel6";
            this.bcLabel6.Size = new System.Drawing.Size(67, 14);
            this.bcLabel6.TabIndex = 10;
            this.bcLabel6.Text = "销售数量：";
            // 
            // btxSale
            // 
            this.btxSale.IsIDCard = false;
            this.btxSale.IsMustInput = true;
            this.btxSale.Location = new System.Drawing.Point(152, 183);
            this.btxSale.MustInputMsg = "销售数量";
            this.btxSale.Name = "btxSale";
            this.btxSale.PasswordChar = '\0';
            this.btxSale.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.btxSale.Properties.Appearance.Options.UseBackColor = true;
            this.btxSale.Size = new System.Drawing.Size(181, 21);
            this.btxSale.TabIndex = 11;
            // 
            // bcLabel7
            // 
            this.bcLabel7.AutoSize = true;
            this.bcLabel7.Location = new System.Drawing.Point(55, 218);
            this.bcLabel7.Name = "bcLabel7";
            this.bcLabel7.Size = new System.Drawing.Size(91, 14);
            this.bcLabel7.TabIndex = 12;
            this.bcLabel7.Text = "年末库存数量：";
            // 
            // btxNianMo
            // 
            this.btxNianMo.IsIDCard = false;
            this.btxNianMo.IsMustInput = true;
            this.btxNianMo.Location = new System.Drawing.Point(152, 215);
            this.btxNianMo.MustInputMsg = "年末库存数量";
            this.btxNianMo.Name = "btxNianMo";
            this.btxNianMo.PasswordChar = '\0';
            this.btxNianMo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.btxNianMo.Properties.Appearance.Options.UseBackColor = true;
            this.btxNianMo.Size = new System.Drawing.Size(181, 21);
            this.btxNianMo.TabIndex = 13;
            // 
            // bcLabel8
            // 
            this.bcLabel8.AutoSize = true;
            this.bcLabel8.Location = new System.Drawing.Point(79, 251);
            this.bcLabel8.Name = "bcLabel8";
            this.bcLabel8.Size = new System.Drawing.Size(67, 14);
            this.bcLabel8.TabIndex = 14;
            this.bcLabel8.Text = "运输数量：";
            // 
            // btxTrain
            // 
            this.btxTrain.IsIDCard = false;
            this.btxTrain.IsMustInput = true;
            this.btxTrain.Location = new System.Drawing.Point(152, 248);
            this.btxTrain.MustInputMsg = "运输数量";
            this.btxTrain.Name = "btxTrain";
            this.btxTrain.PasswordChar = '\0';
            this.btxTrain.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.btxTrain.Properties.Appearance.Options.UseBackColor = true;
            this.btxTrain.Size = new System.Drawing.Size(181, 21);
            this.btxTrain.TabIndex = 15;
            // 
            // bcLabel9
            // 
            this.bcLabel9.AutoSize = true;
            this.bcLabel9.Location = new System.Drawing.Point(79, 285);
            this.bcLabel9.Name = "bcLabel9";
            this.bcLabel9.Size = new System.Drawing.Size(67, 14);
            this.bcLabel9.TabIndex = 16;
            this.bcLabel9.Text = "进口数量：";
            // 
            // btxImport
            // 
            this.btxImport.IsIDCard = false;
            this.btxImport.IsMustInput = true;
            this.btxImport.Location = new System.Drawing.Point(152, 278);
            this.btxImport.MustInputMsg = "进口数量";
            this.btxImport.Name = "btxImport";
            this.btxImport.PasswordChar = '\0';
            this.btxImport.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.btxImport.Properties.Appearance.Options.UseBackColor = true;
            this.btxImport.Size = new System.Drawing.Size(181, 21);
            this.btxImport.TabIndex = 17;
            // 
            // bcLabel10
            // 
            this.bcLabel10.AutoSize = true;
            this.bcLabel10.Location = new System.Drawing.Point(81, 318);
            this.bcLabel10.Name = "bcLabel10";
            this.bcLabel10.Size = new System.Drawing.Size(67, 14);
            this.bcLabel10.TabIndex = 18;
            this.bcLabel10.Text = "出口数量：";
            // 
            // btxExport
            // 
            this.btxExport.IsIDCard = false;
            this.btxExport.IsMustInput = true;
            this.btxExport.Location = new System.Drawing.Point(152, 311);
            this.btxExport.MustInputMsg = "出口数量";
            this.btxExport.Name = "btxExport";
            this.btxExport.PasswordChar = '\0';
            this.btxExport.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.btxExport.Properties.Appearance.Options.UseBackColor = true;
            this.btxExport.Size = new System.Drawing.Size(181, 21);
            this.btxExport.TabIndex = 19;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(71, 358);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = "保   存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(258, 358);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 21;
            this.btnClose.Text = "关   闭";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmReportYearEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 404);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btxExport);
            this.Controls.Add(this.bcLabel10);
            this.Controls.Add(this.btxImport);
            this.Controls.Add(this.bcLabel9);
            this.Controls.Add(this.btxTrain);
            this.Controls.Add(this.bcLabel8);
            this.Controls.Add(this.btxNianMo);
            this.Controls.Add(this.bcLabel7);
            this.Controls.Add(this.btxSale);
            this.Controls.Add(this.bcLabel6);
            this.Controls.Add(this.btxUse);
            this.Controls.Add(this.bcLabel5);
            this.Controls.Add(this.btxGouMai);
            this.Controls.Add(this.bcLabel4);
            this.Controls.Add(this.btxProduce);
            this.Controls.Add(this.bcLabel3);
            this.Controls.Add(this.btxNianChu);
            this.Controls.Add(this.bcLabel2);
            this.Controls.Add(this.btChemicalUnit);
            this.Controls.Add(this.bcLabel1);
            this.Name = "frmReportYearEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "年度统计化学品修改";
            this.Load += new System.EventHandler(this.frmReportYearEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btChemicalUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btxNianChu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btxProduce.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btxGouMai.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btxUse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btxSale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btxNianMo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btxTrain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btxImport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btxExport.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CommonCtrls.BaseCtrls.BCLabel bcLabel1;
        private CommonCtrls.BaseCtrls.BCTextBox btChemicalUnit;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel2;
        private CommonCtrls.BaseCtrls.BCTextBox btxNianChu;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel3;
        private CommonCtrls.BaseCtrls.BCTextBox btxProduce;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel4;
        private CommonCtrls.BaseCtrls.BCTextBox btxGouMai;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel5;
        private CommonCtrls.BaseCtrls.BCTextBox btxUse;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel6;
        private CommonCtrls.BaseCtrls.BCTextBox btxSale;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel7;
        private CommonCtrls.BaseCtrls.BCTextBox btxNianMo;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel8;
        private CommonCtrls.BaseCtrls.BCTextBox btxTrain;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel9;
        private CommonCtrls.BaseCtrls.BCTextBox btxImport;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel10;
        private CommonCtrls.BaseCtrls.BCTextBox btxExport;
        private CommonCtrls.BaseCtrls.BCButton btnSave;
        private CommonCtrls.BaseCtrls.BCButton btnClose;
    }
}
