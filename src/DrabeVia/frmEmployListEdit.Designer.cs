namespace DrabeVia
{
  partial class frmEmployListEdit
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
      this.bcGroupBox1 = new CommonCtrls.BaseCtrls.BCGroupBox();
      this.tbNumber = new CommonCtrls.BaseCtrls.BCTextBox();
      this.txtName = new CommonCtrls.BaseCtrls.BCTextBox();
      this.cbxSex = new CommonCtrls.BaseCtrls.BCComboBox();
      this.txtAddress = new CommonCtrls.BaseCtrls.BCTextBox();
      this.txtNativePlace = new CommonCtrls.BaseCtrls.BCTextBox();
      this.cbxState = new CommonCtrls.BaseCtrls.BCComboBox();
      this.txtJob = new CommonCtrls.BaseCtrls.BCTextBox();
      this.MemoEditMark = new CommonCtrls.BaseCtrls.BCMemoEdit();
      this.bcLabel12 = new CommonCtrls.BaseCtrls.BCLabel();
      this.bcLabel11 = new CommonCtrls.BaseCtrls.BCLabel();
      this.bcLabel10 = new CommonCtrls.BaseCtrls.BCLabel();
      this.txtTimeEnd = new CommonCtrls.BaseCtrls.BCDataTimePicker();
      this.bcLabel9 = new CommonCtrls.BaseCtrls.BCLabel();
      this.txtTimeBegain = new CommonCtrls.BaseCtrls.BCDataTimePicker();
      this.bcLabel8 = new CommonCtrls.BaseCtrls.BCLabel();
      this.bcLabel7 = new CommonCtrls.BaseCtrls.BCLabel();
      this.bcLabel4 = new CommonCtrls.BaseCtrls.BCLabel();
      this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
      this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
      this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
      this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
      ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).BeginInit();
      this.bcGroupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbNumber.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxSex.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNativePlace.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxState.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtJob.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.MemoEditMark.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTimeEnd.Properties.VistaTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTimeEnd.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTimeBegain.Properties.VistaTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTimeBegain.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // bcGroupBox1
      // 
      this.bcGroupBox1.Caption = "职员信息";
      this.bcGroupBox1.Controls.Add(this.tbNumber);
      this.bcGroupBox1.Controls.Add(this.txtName);
      this.bcGroupBox1.Controls.Add(this.cbxSex);
      this.bcGroupBox1.Controls.Add(this.txtAddress);
      this.bcGroupBox1.Controls.Add(this.txtNativePlace);
      this.bcGroupBox1.Controls.Add(this.cbxState);
      this.bcGroupBox1.Controls.Add(this.txtJob);
      this.bcGroupBox1.Controls.Add(this.MemoEditMark);
      this.bcGroupBox1.Controls.Add(this.bcLabel12);
      this.bcGroupBox1.Controls.Add(this.bcLabel11);
      this.bcGroupBox1.Controls.Add(this.bcLabel10);
      this.bcGroupBox1.Controls.Add(this.txtTimeEnd);
      this.bcGroupBox1.Controls.Add(this.bcLabel9);
      this.bcGroupBox1.Controls.Add(this.txtTimeBegain);
      this.bcGroupBox1.Controls.Add(this.bcLabel8);
      this.bcGroupBox1.Controls.Add(this.bcLabel7);
      this.bcGroupBox1.Controls.Add(this.bcLabel4);
      this.bcGroupBox1.Controls.Add(this.bcLabel3);
      this.bcGroupBox1.Controls.Add(this.bcLabel2);
      this.bcGroupBox1.Controls.Add(this.bcLabel1);
      this.bcGroupBox1.Location = new System.Drawing.Point(27, 8);
      this.bcGroupBox1.Name = "bcGroupBox1";
      this.bcGroupBox1.Size = new System.Drawing.Size(665, 288);
      this.bcGroupBox1.TabIndex = 27;
      this.bcGroupBox1.Text = "职员信息";
      // 
      // tbNumber
      // 
      this.tbNumber.IsIDCard = false;
      this.tbNumber.IsMustInput = true;
      this.tbNumber.Location = new System.Drawing.Point(135, 72);
      this.tbNumber.MustInputMsg = "身份证号";
      this.tbNumber.Name = "tbNumber";
      this.tbNumber.PasswordChar = '\0';
      this.tbNumber.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
      this.tbNumber.Properties.Appearance.Options.UseBackColor = true;
      this.tbNumber.Size = new System.Drawing.Size(191, 21);
      this.tbNumber.TabIndex = 26;
      // 
      // txtName
      // 
      this.txtName.IsIDCard = false;
      this.txtName.IsMustInput = true;
      this.txtName.Location = new System.Drawing.Point(135, 25);
      this.txtName.MustInputMsg = "员工姓名";
      this.txtName.Name = "txtName";
      this.txtName.PasswordChar = '\0';
      this.txtName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
      this.txtName.Properties.Appearance.Options.UseBackColor = true;
      this.txtName.Size = new System.Drawing.Size(191, 21);
      this.txtName.TabIndex = 1;
      // 
      // cbxSex
      // 
      this.cbxSex.IsMustInput = true;
      this.cbxSex.Location = new System.Drawing.Point(435, 25);
      this.cbxSex.MustInputMsg = "员工性别";
      this.cbxSex.Name = "cbxSex";
      this.cbxSex.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
      this.cbxSex.Properties.Appearance.Options.UseBackColor = true;
      this.cbxSex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.cbxSex.Properties.Items.AddRange(new object[] {
            "男",
            "女"});
      this.cbxSex.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      this.cbxSex.Size = new System.Drawing.Size(175, 21);
      this.cbxSex.TabIndex = 24;
      // 
      // txtAddress
      // 
      this.txtAddress.IsIDCard = false;
      this.txtAddress.IsMustInput = true;
      this.txtAddress.Location = new System.Drawing.Point(135, 48);
      this.txtAddress.MustInputMsg = "员工住址";
      this.txtAddress.Name = "txtAddress";
      this.txtAddress.PasswordChar = '\0';
      this.txtAddress.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
      this.txtAddress.Properties.Appearance.Options.UseBackColor = true;
      this.txtAddress.Size = new System.Drawing.Size(475, 21);
      this.txtAddress.TabIndex = 5;
      // 
      // txtNativePlace
      // 
      this.txtNativePlace.IsIDCard = false;
      this.txtNativePlace.IsMustInput = true;
      this.txtNativePlace.Location = new System.Drawing.Point(435, 71);
      this.txtNativePlace.MustInputMsg = "员工籍贯";
      this.txtNativePlace.Name = "txtNativePlace";
      this.txtNativePlace.PasswordChar = '\0';
      this.txtNativePlace.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
      this.txtNativePlace.Properties.Appearance.Options.UseBackColor = true;
      this.txtNativePlace.Size = new System.Drawing.Size(175, 21);
      this.txtNativePlace.TabIndex = 13;
      // 
      // cbxState
      // 
      this.cbxState.IsMustInput = true;
      this.cbxState.Location = new System.Drawing.Point(135, 117);
      this.cbxState.MustInputMsg = "是否在职";
      this.cbxState.Name = "cbxState";
      this.cbxState.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
      this.cbxState.Properties.Appearance.Options.UseBackColor = true;
      this.cbxState.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.cbxState.Properties.Items.AddRange(new object[] {
            "是",
            "否"});
      this.cbxState.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      this.cbxState.Size = new System.Drawing.Size(191, 21);
      this.cbxState.TabIndex = 25;
      this.cbxState.SelectedIndexChanged += new System.EventHandler(this.cbxState_SelectedIndexChanged);
      // 
      // txtJob
      // 
      this.txtJob.IsIDCard = false;
      this.txtJob.IsMustInput = true;
      this.txtJob.Location = new System.Drawing.Point(435, 117);
      this.txtJob.MustInputMsg = "职务";
      this.txtJob.Name = "txtJob";
      this.txtJob.PasswordChar = '\0';
      this.txtJob.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
      this.txtJob.Properties.Appearance.Options.UseBackColor = true;
      this.txtJob.Size = new System.Drawing.Size(175, 21);
      this.txtJob.TabIndex = 21;
      // 
      // MemoEditMark
      // 
      this.MemoEditMark.IsMustInput = false;
      this.MemoEditMark.Location = new System.Drawing.Point(135, 140);
      this.MemoEditMark.MustInputMsg = "";
      this.MemoEditMark.Name = "MemoEditMark";
      this.MemoEditMark.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.MemoEditMark.Properties.Appearance.Options.UseBackColor = true;
      this.MemoEditMark.Size = new System.Drawing.Size(475, 143);
      this.MemoEditMark.TabIndex = 23;
      // 
      // bcLabel12
      // 
      this.bcLabel12.AutoSize = true;
      this.bcLabel12.Location = new System.Drawing.Point(65, 145);
      this.bcLabel12.Name = "bcLabel12";
      this.bcLabel12.Size = new System.Drawing.Size(67, 14);
      this.bcLabel12.TabIndex = 22;
      this.bcLabel12.Text = "备      注：";
      // 
      // bcLabel11
      // 
      this.bcLabel11.AutoSize = true;
      this.bcLabel11.Location = new System.Drawing.Point(362, 121);
      this.bcLabel11.Name = "bcLabel11";
      this.bcLabel11.Size = new System.Drawing.Size(67, 14);
      this.bcLabel11.TabIndex = 20;
      this.bcLabel11.Text = "职      务：";
      // 
      // bcLabel10
      // 
      this.bcLabel10.AutoSize = true;
      this.bcLabel10.Location = new System.Drawing.Point(65, 121);
      this.bcLabel10.Name = "bcLabel10";
      this.bcLabel10.Size = new System.Drawing.Size(67, 14);
      this.bcLabel10.TabIndex = 18;
      this.bcLabel10.Text = "是否在职：";
      // 
      // txtTimeEnd
      // 
      this.txtTimeEnd.CustomFormat = null;
      this.txtTimeEnd.EditValue = new System.DateTime(((long)(0)));
      this.txtTimeEnd.IsMustInput = false;
      this.txtTimeEnd.Location = new System.Drawing.Point(435, 94);
      this.txtTimeEnd.MustInputMsg = "离职时间";
      this.txtTimeEnd.Name = "txtTimeEnd";
      this.txtTimeEnd.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.txtTimeEnd.Properties.Appearance.Options.UseBackColor = true;
      this.txtTimeEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.txtTimeEnd.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
      this.txtTimeEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.txtTimeEnd.Properties.EditFormat.FormatString = "yyyy-MM-dd";
      this.txtTimeEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.txtTimeEnd.Properties.Mask.EditMask = "yyyy-MM-dd";
      this.txtTimeEnd.Properties.MaxValue = new System.DateTime(2061, 6, 20, 15, 21, 28, 942);
      this.txtTimeEnd.Properties.MinValue = new System.DateTime(1931, 6, 20, 15, 21, 28, 942);
      this.txtTimeEnd.Properties.ShowWeekNumbers = true;
      this.txtTimeEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.txtTimeEnd.Size = new System.Drawing.Size(175, 21);
      this.txtTimeEnd.TabIndex = 17;
      this.txtTimeEnd.Value = new System.DateTime(((long)(0)));
      this.txtTimeEnd.EditValueChanged += new System.EventHandler(this.txtTimeEnd_EditValueChanged);
      // 
      // bcLabel9
      // 
      this.bcLabel9.AutoSize = true;
      this.bcLabel9.Location = new System.Drawing.Point(362, 97);
      this.bcLabel9.Name = "bcLabel9";
      this.bcLabel9.Size = new System.Drawing.Size(67, 14);
      this.bcLabel9.TabIndex = 16;
      this.bcLabel9.Text = "离职时间：";
      // 
      // txtTimeBegain
      // 
      this.txtTimeBegain.CustomFormat = null;
      this.txtTimeBegain.EditValue = new System.DateTime(((long)(0)));
      this.txtTimeBegain.IsMustInput = true;
      this.txtTimeBegain.Location = new System.Drawing.Point(135, 94);
      this.txtTimeBegain.MustInputMsg = "入职时间";
      this.txtTimeBegain.Name = "txtTimeBegain";
      this.txtTimeBegain.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.txtTimeBegain.Properties.Appearance.Options.UseBackColor = true;
      this.txtTimeBegain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.txtTimeBegain.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
      this.txtTimeBegain.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.txtTimeBegain.Properties.EditFormat.FormatString = "yyyy-MM-dd";
      this.txtTimeBegain.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.txtTimeBegain.Properties.Mask.EditMask = "yyyy-MM-dd";
      this.txtTimeBegain.Properties.MaxValue = new System.DateTime(2061, 6, 20, 15, 20, 24, 507);
      this.txtTimeBegain.Properties.MinValue = new System.DateTime(1931, 6, 20, 15, 20, 24, 506);
      this.txtTimeBegain.Properties.ShowWeekNumbers = true;
      this.txtTimeBegain.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.txtTimeBegain.Size = new System.Drawing.Size(191, 21);
      this.txtTimeBegain.TabIndex = 15;
      this.txtTimeBegain.Value = new System.DateTime(((long)(0)));
      this.txtTimeBegain.EditValueChanged += new System.EventHandler(this.txtTimeBegain_EditValueChanged);
      // 
      // bcLabel8
      // 
      this.bcLabel8.AutoSize = true;
      this.bcLabel8.Location = new System.Drawing.Point(65, 97);
      this.bcLabel8.Name = "bcLabel8";
      this.bcLabel8.Size = new System.Drawing.Size(67, 14);
      this.bcLabel8.TabIndex = 14;
      this.bcLabel8.Text = "入职时间：";
      // 
      // bcLabel7
      // 
      this.bcLabel7.AutoSize = true;
      this.bcLabel7.Location = new System.Drawing.Point(362, 73);
      this.bcLabel7.Name = "bcLabel7";
      this.bcLabel7.Size = new System.Drawing.Size(67, 14);
      this.bcLabel7.TabIndex = 12;
      this.bcLabel7.Text = "员工籍贯：";
      // 
      // bcLabel4
      // 
      this.bcLabel4.AutoSize = true;
      this.bcLabel4.Location = new System.Drawing.Point(65, 74);
      this.bcLabel4.Name = "bcLabel4";
      this.bcLabel4.Size = new System.Drawing.Size(67, 14);
      this.bcLabel4.TabIndex = 6;
      this.bcLabel4.Text = "身份证号：";
      // 
      // bcLabel3
      // 
      this.bcLabel3.AutoSize = true;
      this.bcLabel3.Location = new System.Drawing.Point(65, 50);
      this.bcLabel3.Name = "bcLabel3";
      this.bcLabel3.Size = new System.Drawing.Size(67, 14);
      this.bcLabel3.TabIndex = 4;
      this.bcLabel3.Text = "员工住址：";
      // 
      // bcLabel2
      // 
      this.bcLabel2.AutoSize = true;
      this.bcLabel2.Location = new System.Drawing.Point(362, 28);
      this.bcLabel2.Name = "bcLabel2";
      this.bcLabel2.Size = new System.Drawing.Size(67, 14);
      this.bcLabel2.TabIndex = 2;
      this.bcLabel2.Text = "员工性别：";
      // 
      // bcLabel1
      // 
      this.bcLabel1.AutoSize = true;
      this.bcLabel1.Location = new System.Drawing.Point(65, 28);
      this.bcLabel1.Name = "bcLabel1";
      this.bcLabel1.Size = new System.Drawing.Size(67, 14);
      this.bcLabel1.TabIndex = 0;
      this.bcLabel1.Text = "员工姓名：";
      // 
      // ucSaveControl1
      // 
      this.ucSaveControl1.ChemicalVisible = true;
      this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.ucSaveControl1.IsRegister = true;
      this.ucSaveControl1.IsShowUnUse = false;
      this.ucSaveControl1.Location = new System.Drawing.Point(0, 298);
      this.ucSaveControl1.Name = "ucSaveControl1";
      this.ucSaveControl1.Size = new System.Drawing.Size(720, 47);
      this.ucSaveControl1.TabIndex = 28;
      this.ucSaveControl1.OnSubmit += new System.EventHandler(this.ucSaveControl1_OnSubmit);
      // 
      // frmEmployListEdit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(720, 345);
      this.Controls.Add(this.ucSaveControl1);
      this.Controls.Add(this.bcGroupBox1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmEmployListEdit";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "从业人员管理";
      this.Load += new System.EventHandler(this.frmEmployListEdit_Load);
      ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).EndInit();
      this.bcGroupBox1.ResumeLayout(false);
      this.bcGroupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbNumber.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxSex.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNativePlace.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxState.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtJob.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.MemoEditMark.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTimeEnd.Properties.VistaTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTimeEnd.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTimeBegain.Properties.VistaTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtTimeBegain.Properties)).EndInit();
      this.ResumeLayout(false);
    }

    private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox1;
    private CommonCtrls.BaseCtrls.BCLabel bcLabel1;
    private CommonCtrls.BaseCtrls.BCTextBox txtName;
    private CommonCtrls.BaseCtrls.BCLabel bcLabel2;
    private CommonCtrls.BaseCtrls.BCTextBox txtAddress;
    private CommonCtrls.BaseCtrls.BCLabel bcLabel3;
    private CommonCtrls.BaseCtrls.BCTextBox txtNativePlace;
    private CommonCtrls.BaseCtrls.BCLabel bcLabel7;
    private CommonCtrls.BaseCtrls.BCLabel bcLabel4;
    private CommonCtrls.BaseCtrls.BCTextBox txtJob;
    private CommonCtrls.BaseCtrls.BCLabel bcLabel11;
    private CommonCtrls.BaseCtrls.BCLabel bcLabel10;
    private CommonCtrls.BaseCtrls.BCDataTimePicker txtTimeEnd;
    private CommonCtrls.BaseCtrls.BCLabel bcLabel9;
    private CommonCtrls.BaseCtrls.BCDataTimePicker txtTimeBegain;
    private CommonCtrls.BaseCtrls.BCLabel bcLabel8;
    private CommonCtrls.BaseCtrls.BCMemoEdit MemoEditMark;
    private CommonCtrls.BaseCtrls.BCLabel bcLabel12;
    private CommonCtrls.UCSaveControl ucSaveControl1;
    private CommonCtrls.BaseCtrls.BCComboBox cbxState;
    private CommonCtrls.BaseCtrls.BCComboBox cbxSex;
    private CommonCtrls.BaseCtrls.BCTextBox tbNumber;
  }
}
