namespace DrabeVia
{
    partial class frmRelationInfo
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            this.txtName = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.txtAddress = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
            this.txtBRNO = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel4 = new CommonCtrls.BaseCtrls.BCLabel();
            this.txtORGNO = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel5 = new CommonCtrls.BaseCtrls.BCLabel();
            this.txtPLNO = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel6 = new CommonCtrls.BaseCtrls.BCLabel();
            this.txtLRNAME = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel7 = new CommonCtrls.BaseCtrls.BCLabel();
            this.txtDEPTNAME = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel8 = new CommonCtrls.BaseCtrls.BCLabel();
            this.txtLRPHONE = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcGroupBox1 = new CommonCtrls.BaseCtrls.BCGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBRNO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtORGNO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPLNO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLRNAME.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDEPTNAME.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLRPHONE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).BeginInit();
            this.bcGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 224);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(580, 42);
            this.ucSaveControl1.TabIndex = 10;
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(102, 29);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(67, 14);
            this.bcLabel1.TabIndex = 12;
            this.bcLabel1.Text = "单位名称：";
            // 
            // txtName
            // 
            this.txtName.IsMustInput = false;
            this.txtName.Location = new System.Drawing.Point(182, 26);
            this.txtName.MustInputMsg = "";
            this.txtName.Name = "txtName";
            this.txtName.PasswordChar = '\0';
            this.txtName.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtName.Properties.Appearance.Options.UseBackColor = true;
            this.txtName.Size = new System.Drawing.Size(240, 21);
            this.txtName.TabIndex = 1;
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.Location = new System.Drawing.Point(126, 52);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(43, 14);
            this.bcLabel2.TabIndex = 14;
            this.bcLabel2.Text = "住所：";
            // 
            // txtAddress
            // 
            this.txtAddress.IsMustInput = false;
            this.txtAddress.Location = new System.Drawing.Point(182, 49);
            this.txtAddress.MustInputMsg = "";
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.PasswordChar = '\0';
            this.txtAddress.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtAddress.Properties.Appearance.Options.UseBackColor = true;
            this.txtAddress.Size = new System.Drawing.Size(240, 21);
            this.txtAddress.TabIndex = 2;
            // 
            // bcLabel3
            // 
            this.bcLabel3.AutoSize = true;
            this.bcLabel3.Location = new System.Drawing.Point(90, 76);
            this.bcLabel3.Name = "bcLabel3";
            this.bcLabel3.Size = new System.Drawing.Size(79, 14);
            this.bcLabel3.TabIndex = 16;
            this.bcLabel3.Text = "工商注册号：";
            // 
            // txtBRNO
            // 
            this.txtBRNO.IsMustInput = false;
            this.txtBRNO.Location = new System.Drawing.Point(182, 73);
            this.txtBRNO.MustInputMsg = "";
            this.txtBRNO.Name = "txtBRNO";
            this.txtBRNO.PasswordChar = '\0';
            this.txtBRNO.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtBRNO.Properties.Appearance.Options.UseBackColor = true;
            this.txtBRNO.Size = new System.Drawing.Size(240, 21);
            this.txtBRNO.TabIndex = 3;
            // 
            // bcLabel4
            // 
            this.bcLabel4.AutoSize = true;
            this.bcLabel4.Location = new System.Drawing.Point(78, 100);
            this.bcLabel4.Name = "bcLabel4";
            this.bcLabel4.Size = new System.Drawing.Size(91, 14);
            this.bcLabel4.TabIndex = 18;
            this.bcLabel4.Text = "组织机构代码：";
            // 
            // txtORGNO
            // 
            this.txtORGNO.IsMustInput = false;
            this.txtORGNO.Location = new System.Drawing.Point(182, 97);
            this.txtORGNO.MustInputMsg = "";
            this.txtORGNO.Name = "txtORGNO";
            this.txtORGNO.PasswordChar = '\0';
            this.txtORGNO.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtORGNO.Properties.Appearance.Options.UseBackColor = true;
            this.txtORGNO.Size = new System.Drawing.Size(240, 21);
            this.txtORGNO.TabIndex = 4;
            // 
            // bcLabel5
            // 
            this.bcLabel5.AutoSize = true;
            this.bcLabel5.Location = new System.Drawing.Point(37, 123);
            this.bcLabel5.Name = "bcLabel5";
            this.bcLabel5.Size = new System.Drawing.Size(132, 14);
            this.bcLabel5.TabIndex = 20;
            this.bcLabel5.Text = "生产许可号/备案证号：";
            // 
            // txtPLNO
            // 
            this.txtPLNO.IsMustInput = false;
            this.txtPLNO.Location = new System.Drawing.Point(182, 120);
            this.txtPLNO.MustInputMsg = "";
            this.txtPLNO.Name = "txtPLNO";
            this.txtPLNO.PasswordChar = '\0';
            this.txtPLNO.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtPLNO.Properties.Appearance.Options.UseBackColor = true;
            this.txtPLNO.Size = new System.Drawing.Size(240, 21);
            this.txtPLNO.TabIndex = 5;
            // 
            // bcLabel6
            // 
            this.bcLabel6.AutoSize = true;
            this.bcLabel6.Location = new System.Drawing.Point(66, 147);
            this.bcLabel6.Name = "bcLabel6";
            this.bcLabel6.Size = new System.Drawing.Size(103, 14);
            this.bcLabel6.TabIndex = 22;
            this.bcLabel6.Text = "法定代表人姓名：";
            // 
            // txtLRNAME
            // 
            this.txtLRNAME.IsMustInput = false;
            this.txtLRNAME.Location = new System.Drawing.Point(182, 144);
            this.txtLRNAME.MustInputMsg = "";
            this.txtLRNAME.Name = "txtLRNAME";
            this.txtLRNAME.PasswordChar = '\0';
            this.txtLRNAME.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtLRNAME.Properties.Appearance.Options.UseBackColor = true;
            this.txtLRNAME.Size = new System.Drawing.Size(240, 21);
            this.txtLRNAME.TabIndex = 6;
            // 
            // bcLabel7
            // 
            this.bcLabel7.AutoSize = true;
            this.bcLabel7.Location = new System.Drawing.Point(78, 193);
            this.bcLabel7.Name = "bcLabel7";
            this.bcLabel7.Size = new System.Drawing.Size(91, 14);
            this.bcLabel7.TabIndex = 24;
            this.bcLabel7.Text = "所属公安机关：";
            // 
            // txtDEPTNAME
            // 
            this.txtDEPTNAME.IsMustInput = false;
            this.txtDEPTNAME.Location = new System.Drawing.Point(182, 191);
            this.txtDEPTNAME.MustInputMsg = "";
            this.txtDEPTNAME.Name = "txtDEPTNAME";
            this.txtDEPTNAME.PasswordChar = '\0';
            this.txtDEPTNAME.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtDEPTNAME.Properties.Appearance.Options.UseBackColor = true;
            this.txtDEPTNAME.Size = new System.Drawing.Size(240, 21);
            this.txtDEPTNAME.TabIndex = 9;
            // 
            // bcLabel8
            // 
            this.bcLabel8.AutoSize = true;
            this.bcLabel8.Location = new System.Drawing.Point(102, 170);
            this.bcLabel8.Name = "bcLabel8";
            this.bcLabel8.Size = new System.Drawing.Size(67, 14);
            this.bcLabel8.TabIndex = 26;
            this.bcLabel8.Text = "企业电话：";
            // 
            // txtLRPHONE
            // 
            this.txtLRPHONE.IsMustInput = false;
            this.txtLRPHONE.Location = new System.Drawing.Point(182, 167);
            this.txtLRPHONE.MustInputMsg = "";
            this.txtLRPHONE.Name = "txtLRPHONE";
            this.txtLRPHONE.PasswordChar = '\0';
            this.txtLRPHONE.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtLRPHONE.Properties.Appearance.Options.UseBackColor = true;
            this.txtLRPHONE.Size = new System.Drawing.Size(240, 21);
            this.txtLRPHONE.TabIndex = 7;
            // 
            // bcGroupBox1
            // 
            this.bcGroupBox1.Caption = "单位信息";
            this.bcGroupBox1.Controls.Add(this.txtLRPHONE);
            this.bcGroupBox1.Controls.Add(this.bcLabel8);
            this.bcGroupBox1.Controls.Add(this.txtDEPTNAME);
            this.bcGroupBox1.Controls.Add(this.bcLabel7);
            this.bcGroupBox1.Controls.Add(this.txtLRNAME);
            this.bcGroupBox1.Controls.Add(this.bcLabel6);
            this.bcGroupBox1.Controls.Add(this.txtPLNO);
            this.bcGroupBox1.Controls.Add(this.bcLabel5);
            this.bcGroupBox1.Controls.Add(this.txtORGNO);
            this.bcGroupBox1.Controls.Add(this.bcLabel4);
            this.bcGroupBox1.Controls.Add(this.txtBRNO);
            this.bcGroupBox1.Controls.Add(this.bcLabel3);
            this.bcGroupBox1.Controls.Add(this.txtAddress);
            this.bcGroupBox1.Controls.Add(this.bcLabel2);
            this.bcGroupBox1.Controls.Add(this.txtName);
            this.bcGroupBox1.Controls.Add(this.bcLabel1);
            this.bcGroupBox1.Location = new System.Drawing.Point(38, 3);
            this.bcGroupBox1.Name = "bcGroupBox1";
            this.bcGroupBox1.Size = new System.Drawing.Size(504, 219);
            this.bcGroupBox1.TabIndex = 0;
            this.bcGroupBox1.Text = "单位信息";
            // 
            // frmRelationInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 266);
            this.Controls.Add(this.ucSaveControl1);
            this.Controls.Add(this.bcGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRelationInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "企业关系网";
            this.Load += new System.EventHandler(this.frmRelationInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBRNO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtORGNO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPLNO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLRNAME.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDEPTNAME.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLRPHONE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).EndInit();
            this.bcGroupBox1.ResumeLayout(false);
            this.bcGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel1;
        private CommonCtrls.BaseCtrls.BCTextBox txtName;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel2;
        private CommonCtrls.BaseCtrls.BCTextBox txtAddress;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel3;
        private CommonCtrls.BaseCtrls.BCTextBox txtBRNO;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel4;
        private CommonCtrls.BaseCtrls.BCTextBox txtORGNO;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel5;
        private CommonCtrls.BaseCtrls.BCTextBox txtPLNO;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel6;
        private CommonCtrls.BaseCtrls.BCTextBox txtLRNAME;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel7;
        private CommonCtrls.BaseCtrls.BCTextBox txtDEPTNAME;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel8;
        private CommonCtrls.BaseCtrls.BCTextBox txtLRPHONE;
        private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox1;
    }
}
