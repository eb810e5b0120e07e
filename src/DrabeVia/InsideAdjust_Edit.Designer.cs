namespace DrabeVia
{
    partial class InsideAdjust_Edit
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

        private void InitializeComponent()
        {
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.bcGroupBox1 = new CommonCtrls.BaseCtrls.BCGroupBox();
            this.custChemicalCombox1 = new CommonCtrls.CustChemicalCombox();
            this.bcTextBox5 = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel10 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcDataTimePicker2 = new CommonCtrls.BaseCtrls.BCDataTimePicker();
            this.bcLabel9 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcTextBox4 = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel8 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcDataTimePicker1 = new CommonCtrls.BaseCtrls.BCDataTimePicker();
            this.bcLabel7 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcTextBox3 = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel6 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcTextBox2 = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel5 = new CommonCtrls.BaseCtrls.BCLabel();
            this.ucQty1 = new CommonCtrls.UCQty();
            this.bcLabel4 = new CommonCtrls.BaseCtrls.BCLabel();
            this.select_Storage2 = new CommonCtrls.Select_Storage();
            this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            this.select_Storage1 = new CommonCtrls.Select_Storage();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).BeginInit();
            this.bcGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.custChemicalCombox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcDataTimePicker2.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcDataTimePicker2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcDataTimePicker1.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcDataTimePicker1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 342);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(433, 49);
            this.ucSaveControl1.TabIndex = 34;
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.btnSave_Click);
            this.ucSaveControl1.OnShowLicense += new System.EventHandler(this.ucSaveControl1_OnShowLicense);
            // 
            // bcGroupBox1
            // 
            this.bcGroupBox1.Caption = "内部调剂";
            this.bcGroupBox1.Controls.Add(this.custChemicalCombox1);
            this.bcGroupBox1.Controls.Add(this.bcTextBox5);
            this.bcGroupBox1.Controls.Add(this.bcLabel10);
            this.bcGroupBox1.Controls.Add(this.bcDataTimePicker2);
            this.bcGroupBox1.Controls.Add(this.bcLabel9);
            this.bcGroupBox1.Controls.Add(this.bcTextBox4);
            this.bcGroupBox1.Controls.Add(this.bcLabel8);
            this.bcGroupBox1.Controls.Add(this.bcDataTimePicker1);
            this.bcGroupBox1.Controls.Add(this.bcLabel7);
            this.bcGroupBox1.Controls.Add(this.bcTextBox3);
            this.bcGroupBox1.Controls.Add(this.bcLabel6);
            this.bcGroupBox1.Controls.Add(this.bcTextBox2);
            this.bcGroupBox1.Controls.Add(this.bcLabel5);
            this.bcGroupBox1.Controls.Add(this.ucQty1);
            this.bcGroupBox1.Controls.Add(this.bcLabel4);
            this.bcGroupBox1.Controls.Add(this.select_Storage2);
            this.bcGroupBox1.Controls.Add(this.bcLabel3);
            this.bcGroupBox1.Controls.Add(this.bcLabel2);
            this.bcGroupBox1.Controls.Add(this.bcLabel1);
            this.bcGroupBox1.Controls.Add(this.select_Storage1);
            this.bcGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bcGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.bcGroupBox1.Name = "bcGroupBox1";
            this.bcGroupBox1.Size = new System.Drawing.Size(433, 342);
            this.bcGroupBox1.TabIndex = 35;
            this.bcGroupBox1.Text = "内部调剂";
            // 
            // custChemicalCombox1
            // 
            this.custChemicalCombox1.IsMustInput = true;
            this.custChemicalCombox1.Location = new System.Drawing.Point(160, 30);
            this.custChemicalCombox1.MustInputMsg = "";
            this.custChemicalCombox1.Name = "custChemicalCombox1";
            this.custChemicalCombox1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(212)))), ((int)(((byte)(230)))));
            this.custChemicalCombox1.Properties.Appearance.Options.UseBackColor = true;
            this.custChemicalCombox1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.custChemicalCombox1.Size = new System.Drawing.Size(199, 21);
            this.custChemicalCombox1.TabIndex = 20;
            // 
            // bcTextBox5
            // 
            this.bcTextBox5.IsMustInput = true;
            this.bcTextBox5.Location = new System.Drawing.Point(160, 282);
            this.bcTextBox5.MustInputMsg = "";
            this.bcTextBox5.Name = "bcTextBox5";
            this.bcTextBox5.PasswordChar = '\0';
            this.bcTextBox5.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(212)))), ((int)(((byte)(230)))));
            this.bcTextBox5.Properties.Appearance.Options.UseBackColor = true;
            this.bcTextBox5.Size = new System.Drawing.Size(201, 21);
            this.bcTextBox5.TabIndex = 19;
            // 
            // bcLabel10
            // 
            this.bcLabel10.AutoSize = true;
            this.bcLabel10.Location = new System.Drawing.Point(105, 287);
            this.bcLabel10.Name = "bcLabel10";
            this.bcLabel10.Size = new System.Drawing.Size(43, 14);
            this.bcLabel10.TabIndex = 18;
            this.bcLabel10.Text = "备注：";
            // 
            // bcDataTimePicker2
            // 
            this.bcDataTimePicker2.CustomFormat = null;
            this.bcDataTimePicker2.EditValue = new System.DateTime(((long)(0)));
            this.bcDataTimePicker2.IsMustInput = true;
            this.bcDataTimePicker2.Location = new System.Drawing.Point(160, 254);
            this.bcDataTimePicker2.MustInputMsg = "";
            this.bcDataTimePicker2.Name = "bcDataTimePicker2";
            this.bcDataTimePicker2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(249)))), ((int)(((byte)(181)))));
            this.bcDataTimePicker2.Properties.Appearance.Options.UseBackColor = true;
            this.bcDataTimePicker2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.bcDataTimePicker2.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.bcDataTimePicker2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.bcDataTimePicker2.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.bcDataTimePicker2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.bcDataTimePicker2.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.bcDataTimePicker2.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bcDataTimePicker2.Size = new System.Drawing.Size(201, 21);
            this.bcDataTimePicker2.TabIndex = 17;
            this.bcDataTimePicker2.Value = new System.DateTime(((long)(0)));
            // 
            // bcLabel9
            // 
            this.bcLabel9.AutoSize = true;
            this.bcLabel9.Location = new System.Drawing.Point(77, 259);
            this.bcLabel9.Name = "bcLabel9";
            this.bcLabel9.Size = new System.Drawing.Size(67, 14);
            this.bcLabel9.TabIndex = 16;
            this.bcLabel9.Text = "登记时间：";
            // 
            // bcTextBox4
            // 
            this.bcTextBox4.IsMustInput = true;
            this.bcTextBox4.Location = new System.Drawing.Point(160, 226);
            this.bcTextBox4.MustInputMsg = "";
            this.bcTextBox4.Name = "bcTextBox4";
            this.bcTextBox4.PasswordChar = '\0';
            this.bcTextBox4.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(212)))), ((int)(((byte)(230)))));
            this.bcTextBox4.Properties.Appearance.Options.UseBackColor = true;
            this.bcTextBox4.Size = new System.Drawing.Size(201, 21);
            this.bcTextBox4.TabIndex = 15;
            // 
            // bcLabel8
            // 
            this.bcLabel8.AutoSize = true;
            this.bcLabel8.Location = new System.Drawing.Point(91, 231);
            this.bcLabel8.Name = "bcLabel8";
            this.bcLabel8.Size = new System.Drawing.Size(55, 14);
            this.bcLabel8.TabIndex = 14;
            this.bcLabel8.Text = "登记人：";
            // 
            // bcDataTimePicker1
            // 
            this.bcDataTimePicker1.CustomFormat = null;
            this.bcDataTimePicker1.EditValue = new System.DateTime(((long)(0)));
            this.bcDataTimePicker1.IsMustInput = true;
            this.bcDataTimePicker1.Location = new System.Drawing.Point(160, 198);
            this.bcDataTimePicker1.MustInputMsg = "";
            this.bcDataTimePicker1.Name = "bcDataTimePicker1";
            this.bcDataTimePicker1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(249)))), ((int)(((byte)(181)))));
            this.bcDataTimePicker1.Properties.Appearance.Options.UseBackColor = true;
            this.bcDataTimePicker1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.bcDataTimePicker1.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.bcDataTimePicker1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.bcDataTimePicker1.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.bcDataTimePicker1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.bcDataTimePicker1.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.bcDataTimePicker1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bcDataTimePicker1.Size = new System.Drawing.Size(201, 21);
            this.bcDataTimePicker1.TabIndex = 13;
            this.bcDataTimePicker1.Value = new System.DateTime(((long)(0)));
            // 
            // bcLabel7
            // 
            this.bcLabel7.AutoSize = true;
            this.bcLabel7.Location = new System.Drawing.Point(77, 203);
            this.bcLabel7.Name = "bcLabel7";
            this.bcLabel7.Size = new System.Drawing.Size(67, 14);
            this.bcLabel7.TabIndex = 12;
            this.bcLabel7.Text = "调剂时间：";
            // 
            // bcTextBox3
            // 
            this.bcTextBox3.IsMustInput = true;
            this.bcTextBox3.Location = new System.Drawing.Point(160, 170);
            this.bcTextBox3.MustInputMsg = "";
            this.bcTextBox3.Name = "bcTextBox3";
            this.bcTextBox3.PasswordChar = '\0';
            this.bcTextBox3.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(212)))), ((int)(((byte)(230)))));
            this.bcTextBox3.Properties.Appearance.Options.UseBackColor = true;
            this.bcTextBox3.Size = new System.Drawing.Size(201, 21);
            this.bcTextBox3.TabIndex = 11;
            // 
            // bcLabel6
            // 
            this.bcLabel6.AutoSize = true;
            this.bcLabel6.Location = new System.Drawing.Point(77, 175);
            this.bcLabel6.Name = "bcLabel6";
            this.bcLabel6.Size = new System.Drawing.Size(67, 14);
            this.bcLabel6.TabIndex = 10;
            this.bcLabel6.Text = "调剂原因：";
            // 
            // bcTextBox2
            // 
            this.bcTextBox2.IsMustInput = true;
            this.bcTextBox2.Location = new System.Drawing.Point(160, 142);
            this.bcTextBox2.MustInputMsg = "";
            this.bcTextBox2.Name = "bcTextBox2";
            this.bcTextBox2.PasswordChar = '\0';
            this.bcTextBox2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(212)))), ((int)(((byte)(230)))));
            this.bcTextBox2.Properties.Appearance.Options.UseBackColor = true;
            this.bcTextBox2.Size = new System.Drawing.Size(201, 21);
            this.bcTextBox2.TabIndex = 9;
            // 
            // bcLabel5
            // 
            this.bcLabel5.AutoSize = true;
            this.bcLabel5.Location = new System.Drawing.Point(77, 147);
            this.bcLabel5.Name = "bcLabel5";
            this.bcLabel5.Size = new System.Drawing.Size(67, 14);
            this.bcLabel5.TabIndex = 8;
            this.bcLabel5.Text = "运输证书：";
            // 
            // ucQty1
            // 
            this.ucQty1.ChemicalVisible = true;
            this.ucQty1.LabelText = "";
            this.ucQty1.Location = new System.Drawing.Point(160, 58);
            this.ucQty1.Name = "ucQty1";
            this.ucQty1.Qty = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucQty1.Size = new System.Drawing.Size(199, 24);
            this.ucQty1.TabIndex = 7;
            this.ucQty1.Unit = "";
            // 
            // bcLabel4
            // 
            this.bcLabel4.AutoSize = true;
            this.bcLabel4.Location = new System.Drawing.Point(77, 63);
            this.bcLabel4.Name = "bcLabel4";
            this.bcLabel4.Size = new System.Drawing.Size(67, 14);
            this.bcLabel4.TabIndex = 6;
            this.bcLabel4.Text = "调剂数量：";
            // 
            // select_Storage2
            // 
            this.select_Storage2.ChemicalVisible = true;
            this.select_Storage2.Location = new System.Drawing.Point(160, 114);
            this.select_Storage2.Name = "select_Storage2";
            this.select_Storage2.Size = new System.Drawing.Size(201, 24);
            this.select_Storage2.TabIndex = 5;
            // 
            // bcLabel3
            // 
            this.bcLabel3.AutoSize = true;
            this.bcLabel3.Location = new System.Drawing.Point(63, 119);
            this.bcLabel3.Name = "bcLabel3";
            this.bcLabel3.Size = new System.Drawing.Size(79, 14);
            this.bcLabel3.TabIndex = 4;
            this.bcLabel3.Text = "调剂后库房：";
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.Location = new System.Drawing.Point(91, 35);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(55, 14);
            this.bcLabel2.TabIndex = 2;
            this.bcLabel2.Text = "化学品：";
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(63, 91);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(79, 14);
            this.bcLabel1.TabIndex = 1;
            this.bcLabel1.Text = "调剂前库房：";
            // 
            // select_Storage1
            // 
            this.select_Storage1.ChemicalVisible = true;
            this.select_Storage1.Location = new System.Drawing.Point(160, 86);
            this.select_Storage1.Name = "select_Storage1";
            this.select_Storage1.Size = new System.Drawing.Size(201, 24);
            this.select_Storage1.TabIndex = 0;
            // 
            // InsideAdjust_Edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 391);
            this.Controls.Add(this.bcGroupBox1);
            this.Controls.Add(this.ucSaveControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InsideAdjust_Edit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "内部调剂";
            this.Load += new System.EventHandler(this.BaoBei_RuKu_GouMai_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).EndInit();
            this.bcGroupBox1.ResumeLayout(false);
            this.bcGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.custChemicalCombox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcDataTimePicker2.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcDataTimePicker2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcDataTimePicker1.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcDataTimePicker1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox2.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel2;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel1;
        private CommonCtrls.Select_Storage select_Storage1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel3;
        private CommonCtrls.Select_Storage select_Storage2;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel4;
        private CommonCtrls.UCQty ucQty1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel5;
        private CommonCtrls.BaseCtrls.BCTextBox bcTextBox2;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel6;
        private CommonCtrls.BaseCtrls.BCTextBox bcTextBox3;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel7;
        private CommonCtrls.BaseCtrls.BCDataTimePicker bcDataTimePicker1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel8;
        private CommonCtrls.BaseCtrls.BCTextBox bcTextBox4;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel9;
        private CommonCtrls.BaseCtrls.BCDataTimePicker bcDataTimePicker2;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel10;
        private CommonCtrls.BaseCtrls.BCTextBox bcTextBox5;
        private CommonCtrls.CustChemicalCombox custChemicalCombox1;
    }
}
