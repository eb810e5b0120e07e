namespace DrabeVia
{
    partial class frmRemInfo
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
            this.custDataDict1 = new CommonCtrls.CustDataDict();
            this.memMarks = new CommonCtrls.BaseCtrls.BCMemoEdit();
            this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
            this.txtContent = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).BeginInit();
            this.bcGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.custDataDict1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memMarks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContent.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 179);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(605, 43);
            this.ucSaveControl1.TabIndex = 4;
            this.ucSaveControl1.OnSave += new System.EventHandler(this.ucSaveControl1_OnSave);
            // 
            // bcGroupBox1
            // 
            this.bcGroupBox1.Caption = "记忆信息";
            this.bcGroupBox1.Controls.Add(this.custDataDict1);
            this.bcGroupBox1.Controls.Add(this.memMarks);
            this.bcGroupBox1.Controls.Add(this.bcLabel3);
            this.bcGroupBox1.Controls.Add(this.txtContent);
            this.bcGroupBox1.Controls.Add(this.bcLabel2);
            this.bcGroupBox1.Controls.Add(this.bcLabel1);
            this.bcGroupBox1.Location = new System.Drawing.Point(32, 4);
            this.bcGroupBox1.Name = "bcGroupBox1";
            this.bcGroupBox1.Size = new System.Drawing.Size(541, 169);
            this.bcGroupBox1.TabIndex = 1;
            this.bcGroupBox1.Text = "记忆信息";
            // 
            // custDataDict1
            // 
            this.custDataDict1.IsMustInput = true;
            this.custDataDict1.Location = new System.Drawing.Point(146, 27);
            this.custDataDict1.MustInputMsg = "";
            this.custDataDict1.Name = "custDataDict1";
            this.custDataDict1.PARENTID = 0;
            this.custDataDict1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.custDataDict1.Properties.Appearance.Options.UseBackColor = true;
            this.custDataDict1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.custDataDict1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.custDataDict1.Size = new System.Drawing.Size(353, 21);
            this.custDataDict1.TabIndex = 11;
            // 
            // memMarks
            // 
            this.memMarks.IsMustInput = true;
            this.memMarks.Location = new System.Drawing.Point(146, 82);
            this.memMarks.MustInputMsg = "信息描述";
            this.memMarks.Name = "memMarks";
            this.memMarks.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.memMarks.Properties.Appearance.Options.UseBackColor = true;
            this.memMarks.Size = new System.Drawing.Size(353, 75);
            this.memMarks.TabIndex = 3;
            // 
            // bcLabel3
            // 
            this.bcLabel3.AutoSize = true;
            this.bcLabel3.Location = new System.Drawing.Point(25, 84);
            this.bcLabel3.Name = "bcLabel3";
            this.bcLabel3.Size = new System.Drawing.Size(91, 14);
            this.bcLabel3.TabIndex = 10;
            this.bcLabel3.Text = "信息相关描述：";
            // 
            // txtContent
            // 
            this.txtContent.IsMustInput = true;
            this.txtContent.Location = new System.Drawing.Point(146, 54);
            this.txtContent.MustInputMsg = "信息内容";
            this.txtContent.Name = "txtContent";
            this.txtContent.PasswordChar = '\0';
            this.txtContent.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.txtContent.Properties.Appearance.Options.UseBackColor = true;
            this.txtContent.Size = new System.Drawing.Size(353, 21);
            this.txtContent.TabIndex = 2;
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.Location = new System.Drawing.Point(49, 60);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(67, 14);
            this.bcLabel2.TabIndex = 8;
            this.bcLabel2.Text = "信息内容：";
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(49, 31);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(67, 14);
            this.bcLabel1.TabIndex = 6;
            this.bcLabel1.Text = "信息类型：";
            // 
            // frmRemInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 222);
            this.Controls.Add(this.bcGroupBox1);
            this.Controls.Add(this.ucSaveControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRemInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "记忆备份-记忆信息";
            this.Load += new System.EventHandler(this.frmRemInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).EndInit();
            this.bcGroupBox1.ResumeLayout(false);
            this.bcGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.custDataDict1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memMarks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContent.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox1;
        private CommonCtrls.BaseCtrls.BCMemoEdit memMarks;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel3;
        private CommonCtrls.BaseCtrls.BCTextBox txtContent;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel2;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel1;
        private CommonCtrls.CustDataDict custDataDict1;
    }
}
