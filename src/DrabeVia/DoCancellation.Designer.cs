namespace DrabeVia
{
    partial class DoCancellation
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
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.ucCertInfoForConfirm1 = new CommonCtrls.UserCtrls.ApplyCertControl.UCCertInfoForConfirm();
            this.bcGroupBox3 = new CommonCtrls.BaseCtrls.BCGroupBox();
            this.tbCause = new CommonCtrls.BaseCtrls.BCMemoEdit();
            this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
            this.btnCheck = new CommonCtrls.BaseCtrls.BCButton();
            this.ucApprovalFlow1 = new CommonCtrls.UCApprovalFlow();
            this.tbCertNumber = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcGroupBox1 = new CommonCtrls.BaseCtrls.BCGroupBox();
            this.bcButton1 = new CommonCtrls.BaseCtrls.BCButton();
            this.bcCode = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            this.ucRelatedDoc1 = new CommonCtrls.UCRelatedDoc();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox3)).BeginInit();
            this.bcGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCause.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCertNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).BeginInit();
            this.bcGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.IsShowUnUse = false;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 439);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(744, 44);
            this.ucSaveControl1.TabIndex = 10;
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.ucSaveControl1_OnSubmit);
            // 
            // ucCertInfoForConfirm1
            // 
            this.ucCertInfoForConfirm1.ChemicalVisible = true;
            this.ucCertInfoForConfirm1.IsRegister = true;
            this.ucCertInfoForConfirm1.Location = new System.Drawing.Point(22, 64);
            this.ucCertInfoForConfirm1.Name = "ucCertInfoForConfirm1";
            this.ucCertInfoForConfirm1.Size = new System.Drawing.Size(700, 140);
            this.ucCertInfoForConfirm1.TabIndex = 26;
            // 
            // bcGroupBox3
            // 
            this.bcGroupBox3.Caption = "注销信息";
            this.bcGroupBox3.Controls.Add(this.tbCause);
            this.bcGroupBox3.Controls.Add(this.bcLabel3);
            this.bcGroupBox3.Location = new System.Drawing.Point(22, 205);
            this.bcGroupBox3.Name = "bcGroupBox3";
            this.bcGroupBox3.Size = new System.Drawing.Size(700, 101);
            this.bcGroupBox3.TabIndex = 25;
            this.bcGroupBox3.Text = "注销信息";
            // 
            // tbCause
            // 
            this.tbCause.IsMustInput = true;
            this.tbCause.Location = new System.Drawing.Point(170, 26);
            this.tbCause.MustInputMsg = "注销原因";
            this.tbCause.Name = "tbCause";
            this.tbCause.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.tbCause.Properties.Appearance.Options.UseBackColor = true;
            this.tbCause.Size = new System.Drawing.Size(400, 70);
            this.tbCause.TabIndex = 3;
            this.tbCause.TextChanged += new System.EventHandler(this.tbCause_TextChanged);
            // 
            // bcLabel3
            // 
            this.bcLabel3.AutoSize = true;
            this.bcLabel3.Location = new System.Drawing.Point(97, 29);
            this.bcLabel3.Name = "bcLabel3";
            this.bcLabel3.Size = new System.Drawing.Size(67, 14);
            this.bcLabel3.TabIndex = 9;
            this.bcLabel3.Text = "注销原因：";
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new System.Drawing.Point(576, 8);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(75, 23);
            this.btnCheck.TabIndex = 2;
            this.btnCheck.Text = "检查(&C)";
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // ucApprovalFlow1
            // 
            this.ucApprovalFlow1.ChemicalVisible = true;
            this.ucApprovalFlow1.IsRegister = true;
            this.ucApprovalFlow1.IsShowButton = false;
            this.ucApprovalFlow1.Location = new System.Drawing.Point(373, 307);
            this.ucApprovalFlow1.Name = "ucApprovalFlow1";
            this.ucApprovalFlow1.Size = new System.Drawing.Size(349, 132);
            this.ucApprovalFlow1.TabIndex = 17;
            // 
            // tbCertNumber
            // 
            this.tbCertNumber.IsIDCard = false;
            this.tbCertNumber.IsMustInput = true;
            this.tbCertNumber.Location = new System.Drawing.Point(170, 9);
            this.tbCertNumber.MustInputMsg = "许可证/备案证明编号";
            this.tbCertNumber.Name = "tbCertNumber";
            this.tbCertNumber.PasswordChar = '\0';
            this.tbCertNumber.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.tbCertNumber.Properties.Appearance.Options.UseBackColor = true;
            this.tbCertNumber.Size = new System.Drawing.Size(400, 21);
            this.tbCertNumber.TabIndex = 1;
            this.tbCertNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCertNumber_KeyDown);
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.Location = new System.Drawing.Point(32, 12);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(132, 14);
            this.bcLabel2.TabIndex = 1;
            this.bcLabel2.Text = "许可证/备案证明编号：";
            // 
            // bcGroupBox1
            // 
            this.bcGroupBox1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcGroupBox1.Caption = "许可证/备案证明信息";
            this.bcGroupBox1.Controls.Add(this.bcButton1);
            this.bcGroupBox1.Controls.Add(this.bcCode);
            this.bcGroupBox1.Controls.Add(this.bcLabel1);
            this.bcGroupBox1.Controls.Add(this.btnCheck);
            this.bcGroupBox1.Controls.Add(this.tbCertNumber);
            this.bcGroupBox1.Controls.Add(this.bcLabel2);
            this.bcGroupBox1.Location = new System.Drawing.Point(22, 3);
            this.bcGroupBox1.Name = "bcGroupBox1";
            this.bcGroupBox1.Size = new System.Drawing.Size(700, 60);
            this.bcGroupBox1.TabIndex = 12;
            this.bcGroupBox1.Text = "许可证/备案证明信息";
            // 
            // bcButton1
            // 
            this.bcButton1.Location = new System.Drawing.Point(576, 31);
            this.bcButton1.Name = "bcButton1";
            this.bcButton1.Size = new System.Drawing.Size(75, 23);
            this.bcButton1.TabIndex = 5;
            this.bcButton1.Text = "检查(&C)";
            this.bcButton1.UseVisualStyleBackColor = false;
            this.bcButton1.Click += new System.EventHandler(this.bcButton1_Click);
            // 
            // bcCode
            // 
            this.bcCode.IsIDCard = false;
            this.bcCode.IsMustInput = true;
            this.bcCode.Location = new System.Drawing.Point(170, 32);
            this.bcCode.MustInputMsg = "彩虹号";
            this.bcCode.Name = "bcCode";
            this.bcCode.PasswordChar = '\0';
            this.bcCode.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.bcCode.Properties.Appearance.Options.UseBackColor = true;
            this.bcCode.Size = new System.Drawing.Size(400, 21);
            this.bcCode.TabIndex = 4;
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(109, 35);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(55, 14);
            this.bcLabel1.TabIndex = 3;
            this.bcLabel1.Text = "彩虹号：";
            // 
            // ucRelatedDoc1
            // 
            this.ucRelatedDoc1.AutoScroll = true;
            this.ucRelatedDoc1.ChemicalVisible = true;
            this.ucRelatedDoc1.IsRegister = true;
            this.ucRelatedDoc1.Location = new System.Drawing.Point(22, 307);
            this.ucRelatedDoc1.Name = "ucRelatedDoc1";
            this.ucRelatedDoc1.Size = new System.Drawing.Size(349, 132);
            this.ucRelatedDoc1.TabIndex = 27;
            // 
            // DoCancellation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 483);
            this.Controls.Add(this.ucRelatedDoc1);
            this.Controls.Add(this.ucCertInfoForConfirm1);
            this.Controls.Add(this.bcGroupBox1);
            this.Controls.Add(this.ucApprovalFlow1);
            this.Controls.Add(this.bcGroupBox3);
            this.Controls.Add(this.ucSaveControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DoCancellation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "证明注销";
            this.Load += new System.EventHandler(this.DoCancellation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox3)).EndInit();
            this.bcGroupBox3.ResumeLayout(false);
            this.bcGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCause.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCertNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).EndInit();
            this.bcGroupBox1.ResumeLayout(false);
            this.bcGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcCode.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.UserCtrls.ApplyCertControl.UCCertInfoForConfirm ucCertInfoForConfirm1;
        private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox3;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel3;
        private CommonCtrls.BaseCtrls.BCButton btnCheck;
        private CommonCtrls.UCApprovalFlow ucApprovalFlow1;
        private CommonCtrls.BaseCtrls.BCTextBox tbCertNumber;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel2;
        private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox1;
        private CommonCtrls.BaseCtrls.BCMemoEdit tbCause;
        private CommonCtrls.BaseCtrls.BCButton bcButton1;
        private CommonCtrls.BaseCtrls.BCTextBox bcCode;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel1;
        private CommonCtrls.UCRelatedDoc ucRelatedDoc1;
    }
}
