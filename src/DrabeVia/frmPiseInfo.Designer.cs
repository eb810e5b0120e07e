namespace DrabeVia
{
    partial class frmPiseInfo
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
            this.bcPanel2 = new CommonCtrls.BaseCtrls.BCPanel();
            this.btnClose = new CommonCtrls.BaseCtrls.BCButton();
            this.bcGroupBox1 = new CommonCtrls.BaseCtrls.BCGroupBox();
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.bcClose = new CommonCtrls.BaseCtrls.BCButton();
            this.custDeptCombox1 = new CommonCtrls.CustDeptCombox();
            this.dataEnd = new CommonCtrls.BaseCtrls.BCDataTimePicker();
            this.dataStart = new CommonCtrls.BaseCtrls.BCDataTimePicker();
            this.chkVIP = new CommonCtrls.BaseCtrls.BCCheckEdit();
            this.chkC = new CommonCtrls.BaseCtrls.BCCheckEdit();
            this.chkB = new CommonCtrls.BaseCtrls.BCCheckEdit();
            this.chkA = new CommonCtrls.BaseCtrls.BCCheckEdit();
            this.custDataDict2 = new CommonCtrls.CustDataDict();
            this.custDataDict1 = new CommonCtrls.CustDataDict();
            this.lblChildType = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel6 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel5 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel4 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            this.sqLiteConnection1 = new System.Data.SQLite.SQLiteConnection();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel2)).BeginInit();
            this.bcPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).BeginInit();
            this.bcGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.custDeptCombox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataStart.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custDataDict2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custDataDict1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bcPanel2
            // 
            this.bcPanel2.Controls.Add(this.btnClose);
            this.bcPanel2.Location = new System.Drawing.Point(1, 124);
            this.bcPanel2.Name = "bcPanel2";
            this.bcPanel2.Size = new System.Drawing.Size(624, 36);
            this.bcPanel2.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(269, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // bcGroupBox1
            // 
            this.bcGroupBox1.Caption = "账户信息";
            this.bcGroupBox1.Controls.Add(this.bcPanel1);
            this.bcGroupBox1.Controls.Add(this.custDeptCombox1);
            this.bcGroupBox1.Controls.Add(this.dataEnd);
            this.bcGroupBox1.Controls.Add(this.dataStart);
            this.bcGroupBox1.Controls.Add(this.chkVIP);
            this.bcGroupBox1.Controls.Add(this.chkC);
            this.bcGroupBox1.Controls.Add(this.chkB);
            this.bcGroupBox1.Controls.Add(this.chkA);
            this.bcGroupBox1.Controls.Add(this.custDataDict2);
            this.bcGroupBox1.Controls.Add(this.custDataDict1);
            this.bcGroupBox1.Controls.Add(this.lblChildType);
            this.bcGroupBox1.Controls.Add(this.bcLabel6);
            this.bcGroupBox1.Controls.Add(this.bcLabel5);
            this.bcGroupBox1.Controls.Add(this.bcLabel4);
            this.bcGroupBox1.Controls.Add(this.bcLabel3);
            this.bcGroupBox1.Controls.Add(this.bcLabel1);
            this.bcGroupBox1.Location = new System.Drawing.Point(1, 2);
            this.bcGroupBox1.Name = "bcGroupBox1";
            this.bcGroupBox1.Size = new System.Drawing.Size(624, 123);
            this.bcGroupBox1.TabIndex = 0;
            this.bcGroupBox1.Text = "账户信息";
            // 
            // bcPanel1
            // 
            this.bcPanel1.Controls.Add(this.bcClose);
            this.bcPanel1.Location = new System.Drawing.Point(0, 196);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(684, 50);
            this.bcPanel1.TabIndex = 1;
            // 
            // bcClose
            // 
            this.bcClose.Location = new System.Drawing.Point(310, 15);
            this.bcClose.Name = "bcClose";
            this.bcClose.Size = new System.Drawing.Size(75, 23);
            this.bcClose.TabIndex = 0;
            this.bcClose.Text = "关闭";
            this.bcClose.UseVisualStyleBackColor = false;
            // 
            // custDeptCombox1
            // 
            this.custDeptCombox1.Enabled = false;
            this.custDeptCombox1.IsMustInput = false;
            this.custDeptCombox1.Location = new System.Drawing.Point(114, 95);
            this.custDeptCombox1.MustInputMsg = "";
            this.custDeptCombox1.Name = "custDeptCombox1";
            this.custDeptCombox1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.custDeptCombox1.Properties.Appearance.Options.UseBackColor = true;
            this.custDeptCombox1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.custDeptCombox1.Size = new System.Drawing.Size(491, 21);
            this.custDeptCombox1.TabIndex = 4;
            // 
            // dataEnd
            // 
            this.dataEnd.CustomFormat = null;
            this.dataEnd.EditValue = new System.DateTime(2012, 12, 25, 0, 0, 0, 0);
            this.dataEnd.Enabled = false;
            this.dataEnd.IsMustInput = true;
            this.dataEnd.Location = new System.Drawing.Point(416, 72);
            this.dataEnd.MustInputMsg = "";
            this.dataEnd.Name = "dataEnd";
            this.dataEnd.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dataEnd.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.dataEnd.Properties.Appearance.Options.UseBackColor = true;
            this.dataEnd.Properties.Appearance.Options.UseForeColor = true;
            this.dataEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataEnd.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.dataEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dataEnd.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.dataEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dataEnd.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.dataEnd.Properties.MaxValue = new System.DateTime(2062, 9, 10, 11, 3, 3, 103);
            this.dataEnd.Properties.MinValue = new System.DateTime(1932, 9, 10, 11, 3, 3, 103);
            this.dataEnd.Properties.ShowWeekNumbers = true;
            this.dataEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dataEnd.Size = new System.Drawing.Size(189, 21);
            this.dataEnd.TabIndex = 3;
            this.dataEnd.Value = new System.DateTime(2012, 12, 25, 0, 0, 0, 0);
            // 
            // dataStart
            // 
            this.dataStart.CustomFormat = null;
            this.dataStart.EditValue = new System.DateTime(((long)(0)));
            this.dataStart.Enabled = false;
            this.dataStart.IsMustInput = true;
            this.dataStart.Location = new System.Drawing.Point(114, 72);
            this.dataStart.MustInputMsg = "";
            this.dataStart.Name = "dataStart";
            this.dataStart.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dataStart.Properties.Appearance.Options.UseBackColor = true;
            this.dataStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataStart.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.dataStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dataStart.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.dataStart.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dataStart.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.dataStart.Properties.MaxValue = new System.DateTime(2062, 9, 10, 11, 3, 3, 103);
            this.dataStart.Properties.MinValue = new System.DateTime(1932, 9, 10, 11, 3, 3, 103);
            this.dataStart.Properties.ShowWeekNumbers = true;
            this.dataStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dataStart.Size = new System.Drawing.Size(189, 21);
            this.dataStart.TabIndex = 3;
            this.dataStart.Value = new System.DateTime(((long)(0)));
            // 
            // chkVIP
            // 
            this.chkVIP.Enabled = false;
            this.chkVIP.Location = new System.Drawing.Point(471, 50);
            this.chkVIP.Name = "chkVIP";
            this.chkVIP.Properties.Caption = "VIP级";
            this.chkVIP.Size = new System.Drawing.Size(75, 19);
            this.chkVIP.TabIndex = 2;
            // 
            // chkC
            // 
            this.chkC.Enabled = false;
            this.chkC.Location = new System.Drawing.Point(345, 51);
            this.chkC.Name = "chkC";
            this.chkC.Properties.Caption = "C级";
            this.chkC.Size = new System.Drawing.Size(75, 19);
            this.chkC.TabIndex = 2;
            // 
            // chkB
            // 
            this.chkB.Enabled = false;
            this.chkB.Location = new System.Drawing.Point(228, 51);
            this.chkB.Name = "chkB";
            this.chkB.Properties.Caption = "B级";
            this.chkB.Size = new System.Drawing.Size(75, 19);
            this.chkB.TabIndex = 2;
            // 
            // chkA
            // 
            this.chkA.Enabled = false;
            this.chkA.Location = new System.Drawing.Point(114, 51);
            this.chkA.Name = "chkA";
            this.chkA.Properties.Caption = "A级";
            this.chkA.Size = new System.Drawing.Size(75, 19);
            this.chkA.TabIndex = 2;
            // 
            // custDataDict2
            // 
            this.custDataDict2.Enabled = false;
            this.custDataDict2.IsMustInput = false;
            this.custDataDict2.Location = new System.Drawing.Point(416, 28);
            this.custDataDict2.MustInputMsg = "";
            this.custDataDict2.Name = "custDataDict2";
            this.custDataDict2.PARENTID = 0;
            this.custDataDict2.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.custDataDict2.Properties.Appearance.Options.UseBackColor = true;
            this.custDataDict2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.custDataDict2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.custDataDict2.Size = new System.Drawing.Size(189, 21);
            this.custDataDict2.TabIndex = 1;
            this.custDataDict2.Visible = false;
            // 
            // custDataDict1
            // 
            this.custDataDict1.Enabled = false;
            this.custDataDict1.IsMustInput = false;
            this.custDataDict1.Location = new System.Drawing.Point(114, 28);
            this.custDataDict1.MustInputMsg = "";
            this.custDataDict1.Name = "custDataDict1";
            this.custDataDict1.PARENTID = 0;
            this.custDataDict1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.custDataDict1.Properties.Appearance.Options.UseBackColor = true;
            this.custDataDict1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.custDataDict1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.custDataDict1.Size = new System.Drawing.Size(189, 21);
            this.custDataDict1.TabIndex = 1;
            // 
            // lblChildType
            // 
            this.lblChildType.AutoSize = true;
            this.lblChildType.Location = new System.Drawing.Point(367, 33);
            this.lblChildType.Name = "lblChildType";
            this.lblChildType.Size = new System.Drawing.Size(53, 12);
            this.lblChildType.TabIndex = 0;
            this.lblChildType.Text = "分类型：";
            this.lblChildType.Visible = false;
            // 
            // bcLabel6
            // 
            this.bcLabel6.AutoSize = true;
            this.bcLabel6.Location = new System.Drawing.Point(19, 100);
            this.bcLabel6.Name = "bcLabel6";
            this.bcLabel6.Size = new System.Drawing.Size(89, 12);
            this.bcLabel6.TabIndex = 0;
            this.bcLabel6.Text = "所属公安机关：";
            // 
            // bcLabel5
            // 
            this.bcLabel5.AutoSize = true;
            this.bcLabel5.ForeColor = System.Drawing.Color.Red;
            this.bcLabel5.Location = new System.Drawing.Point(321, 77);
            this.bcLabel5.Name = "bcLabel5";
            this.bcLabel5.Size = new System.Drawing.Size(101, 12);
            this.bcLabel5.TabIndex = 0;
            this.bcLabel5.Text = "USBKEY有效期至：";
            // 
            // bcLabel4
            // 
            this.bcLabel4.AutoSize = true;
            this.bcLabel4.Location = new System.Drawing.Point(43, 77);
            this.bcLabel4.Name = "bcLabel4";
            this.bcLabel4.Size = new System.Drawing.Size(65, 12);
            this.bcLabel4.TabIndex = 0;
            this.bcLabel4.Text = "入网时间：";
            // 
            // bcLabel3
            // 
            this.bcLabel3.AutoSize = true;
            this.bcLabel3.Location = new System.Drawing.Point(43, 56);
            this.bcLabel3.Name = "bcLabel3";
            this.bcLabel3.Size = new System.Drawing.Size(65, 12);
            this.bcLabel3.TabIndex = 0;
            this.bcLabel3.Text = "企业等级：";
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(43, 33);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(65, 12);
            this.bcLabel1.TabIndex = 0;
            this.bcLabel1.Text = "企业类型：";
            // 
            // sqLiteConnection1
            // 
            this.sqLiteConnection1.DefaultTimeout = 30;
            // 
            // frmPiseInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 161);
            this.Controls.Add(this.bcPanel2);
            this.Controls.Add(this.bcGroupBox1);
            this.Name = "frmPiseInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "账户信息";
            this.Load += new System.EventHandler(this.frmPiseInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel2)).EndInit();
            this.bcPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).EndInit();
            this.bcGroupBox1.ResumeLayout(false);
            this.bcGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.custDeptCombox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataStart.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custDataDict2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custDataDict1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox1;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.BaseCtrls.BCButton bcClose;
        private CommonCtrls.BaseCtrls.BCDataTimePicker dataStart;
        private CommonCtrls.BaseCtrls.BCCheckEdit chkVIP;
        private CommonCtrls.BaseCtrls.BCCheckEdit chkC;
        private CommonCtrls.BaseCtrls.BCCheckEdit chkB;
        private CommonCtrls.BaseCtrls.BCCheckEdit chkA;
        private CommonCtrls.CustDataDict custDataDict2;
        private CommonCtrls.BaseCtrls.BCLabel lblChildType;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel5;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel4;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel3;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel1;
        private CommonCtrls.CustDeptCombox custDeptCombox1;
        private CommonCtrls.BaseCtrls.BCDataTimePicker dataEnd;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel6;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel2;
        private CommonCtrls.BaseCtrls.BCButton btnClose;
        private CommonCtrls.CustDataDict custDataDict1;
        private System.Data.SQLite.SQLiteConnection sqLiteConnection1;
    }
}
