namespace DrabeVia
{
    partial class frmWjxTest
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.bcGroupBox1 = new CommonCtrls.BaseCtrls.BCGroupBox();
            this.bccButton1 = new CoreCtrls.Controls.BCCButton();
            this.custBRLicenseLookUpCombox1 = new CommonCtrls.CustBRLicenseCombox();
            this.bcTextBox9 = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcTextBox8 = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcTextBox7 = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcTextBox6 = new CommonCtrls.BaseCtrls.BCTextBox();
            this.twoTime1 = new CommonCtrls.TwoTime();
            this.bcTextBox5 = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcTextBox4 = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcDataTimePicker1 = new CommonCtrls.BaseCtrls.BCDataTimePicker();
            this.bcTextBox3 = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcTextBox2 = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel11 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel10 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel9 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel8 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel7 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel6 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel5 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel4 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcTextBox1 = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            this.sqLiteConnection1 = new System.Data.SQLite.SQLiteConnection();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).BeginInit();
            this.bcGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.custBRLicenseLookUpCombox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcDataTimePicker1.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcDataTimePicker1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bcGroupBox1
            // 
            this.bcGroupBox1.Caption = "证件信息";
            this.bcGroupBox1.Controls.Add(this.bccButton1);
            this.bcGroupBox1.Controls.Add(this.custBRLicenseLookUpCombox1);
            this.bcGroupBox1.Controls.Add(this.bcTextBox9);
            this.bcGroupBox1.Controls.Add(this.bcTextBox8);
            this.bcGroupBox1.Controls.Add(this.bcTextBox7);
            this.bcGroupBox1.Controls.Add(this.bcTextBox6);
            this.bcGroupBox1.Controls.Add(this.twoTime1);
            this.bcGroupBox1.Controls.Add(this.bcTextBox5);
            this.bcGroupBox1.Controls.Add(this.bcTextBox4);
            this.bcGroupBox1.Controls.Add(this.bcDataTimePicker1);
            this.bcGroupBox1.Controls.Add(this.bcTextBox3);
            this.bcGroupBox1.Controls.Add(this.bcTextBox2);
            this.bcGroupBox1.Controls.Add(this.bcLabel11);
            this.bcGroupBox1.Controls.Add(this.bcLabel10);
            this.bcGroupBox1.Controls.Add(this.bcLabel9);
            this.bcGroupBox1.Controls.Add(this.bcLabel8);
            this.bcGroupBox1.Controls.Add(this.bcLabel7);
            this.bcGroupBox1.Controls.Add(this.bcLabel6);
            this.bcGroupBox1.Controls.Add(this.bcLabel5);
            this.bcGroupBox1.Controls.Add(this.bcLabel4);
            this.bcGroupBox1.Controls.Add(this.bcLabel3);
            this.bcGroupBox1.Controls.Add(this.bcLabel2);
            this.bcGroupBox1.Controls.Add(this.bcTextBox1);
            this.bcGroupBox1.Controls.Add(this.bcLabel1);
            this.bcGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.bcGroupBox1.Name = "bcGroupBox1";
            this.bcGroupBox1.Size = new System.Drawing.Size(899, 253);
            this.bcGroupBox1.TabIndex = 4;
            this.bcGroupBox1.Text = "证件信息";
            // 
            // bccButton1
            // 
            this.bccButton1.Image = global::DrabeVia.Properties.Resources.address;
            this.bccButton1.Location = new System.Drawing.Point(253, 189);
            this.bccButton1.Name = "bccButton1";
            this.bccButton1.Size = new System.Drawing.Size(75, 46);
            this.bccButton1.TabIndex = 23;
            this.bccButton1.Text = "bccButton1";
            this.bccButton1.UseVisualStyleBackColor = true;
            // 
            // custBRLicenseLookUpCombox1
            // 
            this.custBRLicenseLookUpCombox1.IsMustInput = true;
            this.custBRLicenseLookUpCombox1.Location = new System.Drawing.Point(405, 192);
            this.custBRLicenseLookUpCombox1.MustInputMsg = "";
            this.custBRLicenseLookUpCombox1.Name = "custBRLicenseLookUpCombox1";
            this.custBRLicenseLookUpCombox1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.custBRLicenseLookUpCombox1.Properties.Appearance.Options.UseBackColor = true;
            this.custBRLicenseLookUpCombox1.Properties.AppearanceDropDownHeader.Options.UseTextOptions = true;
            this.custBRLicenseLookUpCombox1.Properties.AppearanceDropDownHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.custBRLicenseLookUpCombox1.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.custBRLicenseLookUpCombox1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "检查", 35, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, false)});
            this.custBRLicenseLookUpCombox1.Properties.DisplayMember = "LICENSE_NO";
            this.custBRLicenseLookUpCombox1.Properties.DropDownRows = 10;
            this.custBRLicenseLookUpCombox1.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.custBRLicenseLookUpCombox1.Properties.NullText = "";
            this.custBRLicenseLookUpCombox1.Properties.PopupSizeable = false;
            this.custBRLicenseLookUpCombox1.Properties.PopupWidth = 700;
            this.custBRLicenseLookUpCombox1.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
            this.custBRLicenseLookUpCombox1.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.custBRLicenseLookUpCombox1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.custBRLicenseLookUpCombox1.Size = new System.Drawing.Size(337, 21);
            this.custBRLicenseLookUpCombox1.TabIndex = 22;
            // 
            // bcTextBox9
            // 
            this.bcTextBox9.IsIDCard = false;
            this.bcTextBox9.IsMustInput = true;
            this.bcTextBox9.Location = new System.Drawing.Point(100, 155);
            this.bcTextBox9.MustInputMsg = "";
            this.bcTextBox9.Name = "bcTextBox9";
            this.bcTextBox9.PasswordChar = '\0';
            this.bcTextBox9.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.bcTextBox9.Properties.Appearance.Options.UseBackColor = true;
            this.bcTextBox9.Size = new System.Drawing.Size(295, 21);
            this.bcTextBox9.TabIndex = 21;
            // 
            // bcTextBox8
            // 
            this.bcTextBox8.IsIDCard = false;
            this.bcTextBox8.IsMustInput = true;
            this.bcTextBox8.Location = new System.Drawing.Point(487, 35);
            this.bcTextBox8.MustInputMsg = "";
            this.bcTextBox8.Name = "bcTextBox8";
            this.bcTextBox8.PasswordChar = '\0';
            this.bcTextBox8.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.bcTextBox8.Properties.Appearance.Options.UseBackColor = true;
            this.bcTextBox8.Size = new System.Drawing.Size(295, 21);
            this.bcTextBox8.TabIndex = 20;
            // 
            // bcTextBox7
            // 
            this.bcTextBox7.IsIDCard = false;
            this.bcTextBox7.IsMustInput = true;
            this.bcTextBox7.Location = new System.Drawing.Point(100, 35);
            this.bcTextBox7.MustInputMsg = "";
            this.bcTextBox7.Name = "bcTextBox7";
            this.bcTextBox7.PasswordChar = '\0';
            this.bcTextBox7.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.bcTextBox7.Properties.Appearance.Options.UseBackColor = true;
            this.bcTextBox7.Size = new System.Drawing.Size(295, 21);
            this.bcTextBox7.TabIndex = 19;
            // 
            // bcTextBox6
            // 
            this.bcTextBox6.IsIDCard = false;
            this.bcTextBox6.IsMustInput = true;
            this.bcTextBox6.Location = new System.Drawing.Point(487, 131);
            this.bcTextBox6.MustInputMsg = "";
            this.bcTextBox6.Name = "bcTextBox6";
            this.bcTextBox6.PasswordChar = '\0';
            this.bcTextBox6.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.bcTextBox6.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline);
            this.bcTextBox6.Properties.Appearance.Options.UseBackColor = true;
            this.bcTextBox6.Properties.Appearance.Options.UseFont = true;
            this.bcTextBox6.Size = new System.Drawing.Size(295, 21);
            this.bcTextBox6.TabIndex = 18;
            // 
            // twoTime1
            // 
            this.twoTime1.BeginTime = new System.DateTime(((long)(0)));
            this.twoTime1.ChemicalVisible = true;
            this.twoTime1.EndTime = new System.DateTime(((long)(0)));
            this.twoTime1.IsRegister = true;
            this.twoTime1.LabelText = "";
            this.twoTime1.Location = new System.Drawing.Point(100, 131);
            this.twoTime1.Name = "twoTime1";
            this.twoTime1.Size = new System.Drawing.Size(295, 21);
            this.twoTime1.TabIndex = 17;
            // 
            // bcTextBox5
            // 
            this.bcTextBox5.IsIDCard = false;
            this.bcTextBox5.IsMustInput = true;
            this.bcTextBox5.Location = new System.Drawing.Point(487, 107);
            this.bcTextBox5.MustInputMsg = "";
            this.bcTextBox5.Name = "bcTextBox5";
            this.bcTextBox5.PasswordChar = '\0';
            this.bcTextBox5.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.bcTextBox5.Properties.Appearance.Options.UseBackColor = true;
            this.bcTextBox5.Size = new System.Drawing.Size(295, 21);
            this.bcTextBox5.TabIndex = 16;
            // 
            // bcTextBox4
            // 
            this.bcTextBox4.IsIDCard = false;
            this.bcTextBox4.IsMustInput = true;
            this.bcTextBox4.Location = new System.Drawing.Point(100, 107);
            this.bcTextBox4.MustInputMsg = "";
            this.bcTextBox4.Name = "bcTextBox4";
            this.bcTextBox4.PasswordChar = '\0';
            this.bcTextBox4.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.bcTextBox4.Properties.Appearance.Options.UseBackColor = true;
            this.bcTextBox4.Size = new System.Drawing.Size(295, 21);
            this.bcTextBox4.TabIndex = 15;
            // 
            // bcDataTimePicker1
            // 
            this.bcDataTimePicker1.CustomFormat = null;
            this.bcDataTimePicker1.EditValue = new System.DateTime(((long)(0)));
            this.bcDataTimePicker1.IsMustInput = true;
            this.bcDataTimePicker1.Location = new System.Drawing.Point(487, 83);
            this.bcDataTimePicker1.MustInputMsg = "";
            this.bcDataTimePicker1.Name = "bcDataTimePicker1";
            this.bcDataTimePicker1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.bcDataTimePicker1.Properties.Appearance.Options.UseBackColor = true;
            this.bcDataTimePicker1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.bcDataTimePicker1.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.bcDataTimePicker1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.bcDataTimePicker1.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.bcDataTimePicker1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.bcDataTimePicker1.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.bcDataTimePicker1.Properties.MaxValue = System.DateTime.MinValue;
            this.bcDataTimePicker1.Properties.MinValue = System.DateTime.MinValue;
            this.bcDataTimePicker1.Properties.ShowWeekNumbers = true;
            this.bcDataTimePicker1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bcDataTimePicker1.Size = new System.Drawing.Size(100, 21);
            this.bcDataTimePicker1.TabIndex = 14;
            this.bcDataTimePicker1.Value = new System.DateTime(((long)(0)));
            // 
            // bcTextBox3
            // 
            this.bcTextBox3.IsIDCard = false;
            this.bcTextBox3.IsMustInput = true;
            this.bcTextBox3.Location = new System.Drawing.Point(100, 83);
            this.bcTextBox3.MustInputMsg = "";
            this.bcTextBox3.Name = "bcTextBox3";
            this.bcTextBox3.PasswordChar = '\0';
            this.bcTextBox3.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.bcTextBox3.Properties.Appearance.Options.UseBackColor = true;
            this.bcTextBox3.Size = new System.Drawing.Size(295, 21);
            this.bcTextBox3.TabIndex = 13;
            // 
            // bcTextBox2
            // 
            this.bcTextBox2.IsIDCard = false;
            this.bcTextBox2.IsMustInput = true;
            this.bcTextBox2.Location = new System.Drawing.Point(487, 59);
            this.bcTextBox2.MustInputMsg = "";
            this.bcTextBox2.Name = "bcTextBox2";
            this.bcTextBox2.PasswordChar = '\0';
            this.bcTextBox2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.bcTextBox2.Properties.Appearance.Options.UseBackColor = true;
            this.bcTextBox2.Size = new System.Drawing.Size(295, 21);
            this.bcTextBox2.TabIndex = 12;
            // 
            // bcLabel11
            // 
            this.bcLabel11.AutoSize = true;
            this.bcLabel11.Location = new System.Drawing.Point(439, 63);
            this.bcLabel11.Name = "bcLabel11";
            this.bcLabel11.Size = new System.Drawing.Size(41, 12);
            this.bcLabel11.TabIndex = 11;
            this.bcLabel11.Text = "姓名：";
            // 
            // bcLabel10
            // 
            this.bcLabel10.AutoSize = true;
            this.bcLabel10.Location = new System.Drawing.Point(29, 87);
            this.bcLabel10.Name = "bcLabel10";
            this.bcLabel10.Size = new System.Drawing.Size(65, 12);
            this.bcLabel10.TabIndex = 10;
            this.bcLabel10.Text = "单位名称：";
            // 
            // bcLabel9
            // 
            this.bcLabel9.AutoSize = true;
            this.bcLabel9.Location = new System.Drawing.Point(415, 87);
            this.bcLabel9.Name = "bcLabel9";
            this.bcLabel9.Size = new System.Drawing.Size(65, 12);
            this.bcLabel9.TabIndex = 9;
            this.bcLabel9.Text = "出生日期：";
            // 
            // bcLabel8
            // 
            this.bcLabel8.AutoSize = true;
            this.bcLabel8.Location = new System.Drawing.Point(53, 111);
            this.bcLabel8.Name = "bcLabel8";
            this.bcLabel8.Size = new System.Drawing.Size(41, 12);
            this.bcLabel8.TabIndex = 8;
            this.bcLabel8.Text = "性别：";
            // 
            // bcLabel7
            // 
            this.bcLabel7.AutoSize = true;
            this.bcLabel7.Location = new System.Drawing.Point(415, 111);
            this.bcLabel7.Name = "bcLabel7";
            this.bcLabel7.Size = new System.Drawing.Size(65, 12);
            this.bcLabel7.TabIndex = 7;
            this.bcLabel7.Text = "发证机关：";
            // 
            // bcLabel6
            // 
            this.bcLabel6.AutoSize = true;
            this.bcLabel6.Location = new System.Drawing.Point(41, 135);
            this.bcLabel6.Name = "bcLabel6";
            this.bcLabel6.Size = new System.Drawing.Size(53, 12);
            this.bcLabel6.TabIndex = 6;
            this.bcLabel6.Text = "有效期：";
            // 
            // bcLabel5
            // 
            this.bcLabel5.AutoSize = true;
            this.bcLabel5.Location = new System.Drawing.Point(439, 135);
            this.bcLabel5.Name = "bcLabel5";
            this.bcLabel5.Size = new System.Drawing.Size(41, 12);
            this.bcLabel5.TabIndex = 5;
            this.bcLabel5.Text = "职务：";
            // 
            // bcLabel4
            // 
            this.bcLabel4.AutoSize = true;
            this.bcLabel4.Location = new System.Drawing.Point(29, 39);
            this.bcLabel4.Name = "bcLabel4";
            this.bcLabel4.Size = new System.Drawing.Size(65, 12);
            this.bcLabel4.TabIndex = 4;
            this.bcLabel4.Text = "证件编号：";
            // 
            // bcLabel3
            // 
            this.bcLabel3.AutoSize = true;
            this.bcLabel3.Location = new System.Drawing.Point(29, 159);
            this.bcLabel3.Name = "bcLabel3";
            this.bcLabel3.Size = new System.Drawing.Size(65, 12);
            this.bcLabel3.TabIndex = 3;
            this.bcLabel3.Text = "单位类型：";
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.Location = new System.Drawing.Point(403, 39);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(77, 12);
            this.bcLabel2.TabIndex = 2;
            this.bcLabel2.Text = "营业执照号：";
            // 
            // bcTextBox1
            // 
            this.bcTextBox1.IsIDCard = false;
            this.bcTextBox1.IsMustInput = true;
            this.bcTextBox1.Location = new System.Drawing.Point(100, 59);
            this.bcTextBox1.MustInputMsg = "";
            this.bcTextBox1.Name = "bcTextBox1";
            this.bcTextBox1.PasswordChar = '\0';
            this.bcTextBox1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.bcTextBox1.Properties.Appearance.Options.UseBackColor = true;
            this.bcTextBox1.Size = new System.Drawing.Size(295, 21);
            this.bcTextBox1.TabIndex = 1;
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(17, 63);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(77, 12);
            this.bcLabel1.TabIndex = 0;
            this.bcLabel1.Text = "身份证号码：";
            // 
            // sqLiteConnection1
            // 
            this.sqLiteConnection1.DefaultTimeout = 30;
            // 
            // frmWjxTest
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(899, 442);
            this.Controls.Add(this.bcGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.IsMdiContainer = true;
            this.Name = "frmWjxTest";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = " ";
            this.Load += new System.EventHandler(this.frmWjxTest_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).EndInit();
            this.bcGroupBox1.ResumeLayout(false);
            this.bcGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.custBRLicenseLookUpCombox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcDataTimePicker1.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcDataTimePicker1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox1;
        private CommonCtrls.BaseCtrls.BCTextBox bcTextBox1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel11;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel10;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel9;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel8;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel7;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel6;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel5;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel4;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel3;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel2;
        private CommonCtrls.BaseCtrls.BCTextBox bcTextBox2;
        private CommonCtrls.BaseCtrls.BCTextBox bcTextBox3;
        private CommonCtrls.BaseCtrls.BCTextBox bcTextBox4;
        private CommonCtrls.BaseCtrls.BCTextBox bcTextBox5;
        private CommonCtrls.TwoTime twoTime1;
        private CommonCtrls.BaseCtrls.BCTextBox bcTextBox6;
        private CommonCtrls.BaseCtrls.BCTextBox bcTextBox8;
        private CommonCtrls.BaseCtrls.BCTextBox bcTextBox7;
        private CommonCtrls.BaseCtrls.BCTextBox bcTextBox9;
        private CommonCtrls.BaseCtrls.BCDataTimePicker bcDataTimePicker1;
        private CommonCtrls.CustBRLicenseCombox custBRLicenseLookUpCombox1;
        private CoreCtrls.Controls.BCCButton bccButton1;
        private System.Data.SQLite.SQLiteConnection sqLiteConnection1;
    }
}
