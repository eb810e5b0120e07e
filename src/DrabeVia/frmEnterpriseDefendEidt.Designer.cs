using CommonCtrls;
using CommonCtrls.BaseCtrls;
using DevExpress.XtraEditors;
namespace DrabeVia
{
    partial class frmEnterpriseDefendEidt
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
            this.bcGroupBox1 = new CommonCtrls.BaseCtrls.BCGroupBox();
            this.custOrgComboxDef1 = new CommonCtrls.CustOrgComboxDef();
            this.bcLabel4 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcComboBox1 = new CommonCtrls.BaseCtrls.BCComboBox();
            this.bcencert = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
            this.custDataDict1 = new CommonCtrls.CustDataDict();
            this.bcAdress = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel7 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcPhone = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel6 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel5 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcEterName = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcGroupBox2 = new CommonCtrls.BaseCtrls.BCGroupBox();
            this.PercertificateInfo3 = new CommonCtrls.CertificateInfo();
            this.bcPersonName = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel8 = new CommonCtrls.BaseCtrls.BCLabel();
            this.CertificateInfo1 = new CommonCtrls.CertificateInfo();
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.bcButton1 = new CommonCtrls.BaseCtrls.BCButton();
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.ucCertApply2 = new CommonCtrls.UcCertApply();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).BeginInit();
            this.bcGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.custOrgComboxDef1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcComboBox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcencert.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custDataDict1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcAdress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcEterName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox2)).BeginInit();
            this.bcGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcPersonName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.SuspendLayout();
            // 
            // bcGroupBox1
            // 
            this.bcGroupBox1.Caption = "单位基本信息";
            this.bcGroupBox1.Controls.Add(this.custOrgComboxDef1);
            this.bcGroupBox1.Controls.Add(this.bcLabel4);
            this.bcGroupBox1.Controls.Add(this.bcComboBox1);
            this.bcGroupBox1.Controls.Add(this.bcencert);
            this.bcGroupBox1.Controls.Add(this.bcLabel3);
            this.bcGroupBox1.Controls.Add(this.custDataDict1);
            this.bcGroupBox1.Controls.Add(this.bcAdress);
            this.bcGroupBox1.Controls.Add(this.bcLabel7);
            this.bcGroupBox1.Controls.Add(this.bcPhone);
            this.bcGroupBox1.Controls.Add(this.bcLabel6);
            this.bcGroupBox1.Controls.Add(this.bcLabel5);
            this.bcGroupBox1.Controls.Add(this.bcLabel2);
            this.bcGroupBox1.Controls.Add(this.bcEterName);
            this.bcGroupBox1.Controls.Add(this.bcLabel1);
            this.bcGroupBox1.Location = new System.Drawing.Point(12, 12);
            this.bcGroupBox1.Name = "bcGroupBox1";
            this.bcGroupBox1.Size = new System.Drawing.Size(690, 154);
            this.bcGroupBox1.TabIndex = 0;
            this.bcGroupBox1.Text = "单位基本信息";
            // 
            // custOrgComboxDef1
            // 
            this.custOrgComboxDef1.IsMustInput = true;
            this.custOrgComboxDef1.Location = new System.Drawing.Point(144, 105);
            this.custOrgComboxDef1.MustInputMsg = "";
            this.custOrgComboxDef1.Name = "custOrgComboxDef1";
            this.custOrgComboxDef1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.custOrgComboxDef1.Properties.Appearance.Options.UseBackColor = true;
            this.custOrgComboxDef1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.custOrgComboxDef1.Size = new System.Drawing.Size(528, 21);
            this.custOrgComboxDef1.TabIndex = 16;
            // 
            // bcLabel4
            // 
            this.bcLabel4.AutoSize = true;
            this.bcLabel4.Location = new System.Drawing.Point(72, 84);
            this.bcLabel4.Name = "bcLabel4";
            this.bcLabel4.Size = new System.Drawing.Size(59, 14);
            this.bcLabel4.TabIndex = 15;
            this.bcLabel4.Text = "证件类型:";
            // 
            // bcComboBox1
            // 
            this.bcComboBox1.IsMustInput = true;
            this.bcComboBox1.Location = new System.Drawing.Point(144, 81);
            this.bcComboBox1.MustInputMsg = "证件类型";
            this.bcComboBox1.Name = "bcComboBox1";
            this.bcComboBox1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.bcComboBox1.Properties.Appearance.Options.UseBackColor = true;
            this.bcComboBox1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.bcComboBox1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bcComboBox1.Size = new System.Drawing.Size(201, 21);
            this.bcComboBox1.TabIndex = 14;
            // 
            // bcencert
            // 
            this.bcencert.IsIDCard = false;
            this.bcencert.IsMustInput = true;
            this.bcencert.Location = new System.Drawing.Point(473, 80);
            this.bcencert.MustInputMsg = "证件号码";
            this.bcencert.Name = "bcencert";
            this.bcencert.PasswordChar = '\0';
            this.bcencert.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.bcencert.Properties.Appearance.Options.UseBackColor = true;
            this.bcencert.Size = new System.Drawing.Size(199, 21);
            this.bcencert.TabIndex = 13;
            // 
            // bcLabel3
            // 
            this.bcLabel3.AutoSize = true;
            this.bcLabel3.Location = new System.Drawing.Point(401, 83);
            this.bcLabel3.Name = "bcLabel3";
            this.bcLabel3.Size = new System.Drawing.Size(67, 14);
            this.bcLabel3.TabIndex = 12;
            this.bcLabel3.Text = "证件号码：";
            // 
            // custDataDict1
            // 
            this.custDataDict1.IsMustInput = true;
            this.custDataDict1.Location = new System.Drawing.Point(144, 57);
            this.custDataDict1.MustInputMsg = "";
            this.custDataDict1.Name = "custDataDict1";
            this.custDataDict1.PARENTID = 0;
            this.custDataDict1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.custDataDict1.Properties.Appearance.Options.UseBackColor = true;
            this.custDataDict1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.custDataDict1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.custDataDict1.Size = new System.Drawing.Size(199, 21);
            this.custDataDict1.TabIndex = 6;
            this.custDataDict1.SelectedIndexChanged += new System.EventHandler(this.custDataDict1_SelectedIndexChanged);
            // 
            // bcAdress
            // 
            this.bcAdress.IsIDCard = false;
            this.bcAdress.IsMustInput = true;
            this.bcAdress.Location = new System.Drawing.Point(143, 129);
            this.bcAdress.MustInputMsg = "单位地址";
            this.bcAdress.Name = "bcAdress";
            this.bcAdress.PasswordChar = '\0';
            this.bcAdress.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.bcAdress.Properties.Appearance.Options.UseBackColor = true;
            this.bcAdress.Size = new System.Drawing.Size(529, 21);
            this.bcAdress.TabIndex = 11;
            // 
            // bcLabel7
            // 
            this.bcLabel7.AutoSize = true;
            this.bcLabel7.Location = new System.Drawing.Point(94, 132);
            this.bcLabel7.Name = "bcLabel7";
            this.bcLabel7.Size = new System.Drawing.Size(43, 14);
            this.bcLabel7.TabIndex = 10;
            this.bcLabel7.Text = "地址：";
            // 
            // bcPhone
            // 
            this.bcPhone.IsIDCard = false;
            this.bcPhone.IsMustInput = true;
            this.bcPhone.Location = new System.Drawing.Point(473, 56);
            this.bcPhone.MustInputMsg = "联系电话";
            this.bcPhone.Name = "bcPhone";
            this.bcPhone.PasswordChar = '\0';
            this.bcPhone.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.bcPhone.Properties.Appearance.Options.UseBackColor = true;
            this.bcPhone.Size = new System.Drawing.Size(199, 21);
            this.bcPhone.TabIndex = 9;
            // 
            // bcLabel6
            // 
            this.bcLabel6.AutoSize = true;
            this.bcLabel6.Location = new System.Drawing.Point(401, 59);
            this.bcLabel6.Name = "bcLabel6";
            this.bcLabel6.Size = new System.Drawing.Size(67, 14);
            this.bcLabel6.TabIndex = 8;
            this.bcLabel6.Text = "联系电话：";
            // 
            // bcLabel5
            // 
            this.bcLabel5.AutoSize = true;
            this.bcLabel5.Location = new System.Drawing.Point(46, 108);
            this.bcLabel5.Name = "bcLabel5";
            this.bcLabel5.Size = new System.Drawing.Size(91, 14);
            this.bcLabel5.TabIndex = 7;
            this.bcLabel5.Text = "所属公安机关：";
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.Location = new System.Drawing.Point(72, 60);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(67, 14);
            this.bcLabel2.TabIndex = 2;
            this.bcLabel2.Text = "单位类型：";
            // 
            // bcEterName
            // 
            this.bcEterName.IsIDCard = false;
            this.bcEterName.IsMustInput = true;
            this.bcEterName.Location = new System.Drawing.Point(143, 33);
            this.bcEterName.MustInputMsg = "单位名称";
            this.bcEterName.Name = "bcEterName";
            this.bcEterName.PasswordChar = '\0';
            this.bcEterName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.bcEterName.Properties.Appearance.Options.UseBackColor = true;
            this.bcEterName.Size = new System.Drawing.Size(202, 21);
            this.bcEterName.TabIndex = 1;
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(95, 36);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(43, 14);
            this.bcLabel1.TabIndex = 0;
            this.bcLabel1.Text = "名称：";
            // 
            // bcGroupBox2
            // 
            this.bcGroupBox2.Caption = "单位法人信息";
            this.bcGroupBox2.Controls.Add(this.PercertificateInfo3);
            this.bcGroupBox2.Controls.Add(this.bcPersonName);
            this.bcGroupBox2.Controls.Add(this.bcLabel8);
            this.bcGroupBox2.Location = new System.Drawing.Point(13, 167);
            this.bcGroupBox2.Name = "bcGroupBox2";
            this.bcGroupBox2.Size = new System.Drawing.Size(690, 77);
            this.bcGroupBox2.TabIndex = 1;
            this.bcGroupBox2.Text = "单位法人信息";
            // 
            // PercertificateInfo3
            // 
            this.PercertificateInfo3.CertNumber = "";
            this.PercertificateInfo3.CertOtherName = "";
            this.PercertificateInfo3.CertType = "";
            this.PercertificateInfo3.ChemicalVisible = true;
            this.PercertificateInfo3.IsRegister = true;
            this.PercertificateInfo3.Location = new System.Drawing.Point(24, 51);
            this.PercertificateInfo3.Name = "PercertificateInfo3";
            this.PercertificateInfo3.Size = new System.Drawing.Size(660, 21);
            this.PercertificateInfo3.TabIndex = 4;
            // 
            // bcPersonName
            // 
            this.bcPersonName.IsIDCard = false;
            this.bcPersonName.IsMustInput = true;
            this.bcPersonName.Location = new System.Drawing.Point(143, 26);
            this.bcPersonName.MustInputMsg = "法人名称";
            this.bcPersonName.Name = "bcPersonName";
            this.bcPersonName.PasswordChar = '\0';
            this.bcPersonName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.bcPersonName.Properties.Appearance.Options.UseBackColor = true;
            this.bcPersonName.Size = new System.Drawing.Size(201, 21);
            this.bcPersonName.TabIndex = 2;
            // 
            // bcLabel8
            // 
            this.bcLabel8.AutoSize = true;
            this.bcLabel8.Location = new System.Drawing.Point(95, 29);
            this.bcLabel8.Name = "bcLabel8";
            this.bcLabel8.Size = new System.Drawing.Size(43, 14);
            this.bcLabel8.TabIndex = 0;
            this.bcLabel8.Text = "姓名：";
            // 
            // CertificateInfo1
            // 
            this.CertificateInfo1.CertNumber = "";
            this.CertificateInfo1.CertOtherName = "";
            this.CertificateInfo1.CertType = "";
            this.CertificateInfo1.ChemicalVisible = true;
            this.CertificateInfo1.IsRegister = true;
            this.CertificateInfo1.Location = new System.Drawing.Point(13, 220);
            this.CertificateInfo1.Name = "CertificateInfo1";
            this.CertificateInfo1.Size = new System.Drawing.Size(748, 21);
            this.CertificateInfo1.TabIndex = 0;
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.IsShowUnUse = false;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 654);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(714, 40);
            this.ucSaveControl1.TabIndex = 3;
            this.ucSaveControl1.OnSave += new System.EventHandler(this.ucSaveControl1_OnSave);
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.ucSaveControl1_OnSubmit);
            // 
            // bcButton1
            // 
            this.bcButton1.Location = new System.Drawing.Point(587, 448);
            this.bcButton1.Name = "bcButton1";
            this.bcButton1.Size = new System.Drawing.Size(102, 23);
            this.bcButton1.TabIndex = 5;
            this.bcButton1.Text = "添加相关证件";
            this.bcButton1.UseVisualStyleBackColor = false;
            this.bcButton1.Click += new System.EventHandler(this.bcButton1_Click);
            // 
            // bcPanel1
            // 
            this.bcPanel1.Location = new System.Drawing.Point(13, 247);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(690, 195);
            this.bcPanel1.TabIndex = 7;
            // 
            // ucCertApply2
            // 
            this.ucCertApply2.ChemicalVisible = true;
            this.ucCertApply2.IsRegister = true;
            this.ucCertApply2.Location = new System.Drawing.Point(1, 473);
            this.ucCertApply2.Name = "ucCertApply2";
            this.ucCertApply2.Size = new System.Drawing.Size(727, 176);
            this.ucCertApply2.TabIndex = 8;
            this.ucCertApply2.Visible = false;
            // 
            // frmEnterpriseDefendEidt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 694);
            this.Controls.Add(this.ucCertApply2);
            this.Controls.Add(this.bcPanel1);
            this.Controls.Add(this.bcButton1);
            this.Controls.Add(this.ucSaveControl1);
            this.Controls.Add(this.bcGroupBox2);
            this.Controls.Add(this.bcGroupBox1);
            this.Name = "frmEnterpriseDefendEidt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "单位基本信息维护";
            this.Load += new System.EventHandler(this.frmEnterpriseDefendEidt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).EndInit();
            this.bcGroupBox1.ResumeLayout(false);
            this.bcGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.custOrgComboxDef1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcComboBox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcencert.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custDataDict1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcAdress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcEterName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox2)).EndInit();
            this.bcGroupBox2.ResumeLayout(false);
            this.bcGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcPersonName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BCGroupBox bcGroupBox1;
        private BCTextBox bcAdress;
        private BCLabel bcLabel7;
        private BCTextBox bcPhone;
        private BCLabel bcLabel6;
        private BCLabel bcLabel5;
        private BCLabel bcLabel2;
        private BCTextBox bcEterName;
        private BCLabel bcLabel1;
        private BCGroupBox bcGroupBox2;
        private BCTextBox bcPersonName;
        private BCLabel bcLabel8;
        private CertificateInfo CertificateInfo1;
        private CertificateInfo PercertificateInfo3;
        private UCSaveControl ucSaveControl1;
        private BCButton bcButton1;
        private BCLabel bcLabel4;
        private BCComboBox bcComboBox1;
        private BCTextBox bcencert;
        private BCLabel bcLabel3;
        private CustDataDict custDataDict1;
        private UcCertApply ucCertApply1;
        private BCPanel bcPanel1;
        private UcCertApply ucCertApply2;
        private CustOrgComboxDef custOrgComboxDef1;
    }
}
