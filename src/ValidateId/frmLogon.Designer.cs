namespace ValidateId
{
    partial class frmLogon
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CommonCtrls.BaseCtrls.BCTextBox txtAccount;
        private CommonCtrls.BaseCtrls.BCTextBox txtPwd;
        private CommonCtrls.BaseCtrls.BCLabel lblLogon;
        private CommonCtrls.BaseCtrls.BCLabel lblQuit;
        private CommonCtrls.BaseCtrls.BCLabel lblStatus;
        private CommonCtrls.BaseCtrls.BCHyperLinkEdit btnActive;
        private CommonCtrls.BaseCtrls.BCHyperLinkEdit btnRegister;
        private System.Windows.Forms.Timer timer1;
        private CommonCtrls.BaseCtrls.BCLabel lblVer;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button1;
        private CommonCtrls.BaseCtrls.BCHyperLinkEdit bcHyperLinkEdit1;
        private CommonCtrls.BaseCtrls.BCHyperLinkEdit Lnk_OpenDialog;
        private CommonCtrls.BaseCtrls.BCHyperLinkEdit Lnk_Update;
        private CommonCtrls.BaseCtrls.BCHyperLinkEdit bcHyperLinkEdit2;
        private System.Data.SQLite.SQLiteConnection sqLiteConnection1;
        private CommonCtrls.BaseCtrls.BCHyperLinkEdit bcupdate;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogon));
            this.txtAccount = new CommonCtrls.BaseCtrls.BCTextBox();
            this.txtPwd = new CommonCtrls.BaseCtrls.BCTextBox();
            this.lblLogon = new CommonCtrls.BaseCtrls.BCLabel();
            this.lblQuit = new CommonCtrls.BaseCtrls.BCLabel();
            this.lblStatus = new CommonCtrls.BaseCtrls.BCLabel();
            this.btnActive = new CommonCtrls.BaseCtrls.BCHyperLinkEdit();
            this.btnRegister = new CommonCtrls.BaseCtrls.BCHyperLinkEdit();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblVer = new CommonCtrls.BaseCtrls.BCLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.bcHyperLinkEdit1 = new CommonCtrls.BaseCtrls.BCHyperLinkEdit();
            this.Lnk_OpenDialog = new CommonCtrls.BaseCtrls.BCHyperLinkEdit();
            this.Lnk_Update = new CommonCtrls.BaseCtrls.BCHyperLinkEdit();
            this.bcHyperLinkEdit2 = new CommonCtrls.BaseCtrls.BCHyperLinkEdit();
            this.sqLiteConnection1 = new System.Data.SQLite.SQLiteConnection();
            this.bcupdate = new CommonCtrls.BaseCtrls.BCHyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPwd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRegister.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcHyperLinkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lnk_OpenDialog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lnk_Update.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcHyperLinkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcupdate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtAccount
            // 
            this.txtAccount.IsIDCard = false;
            this.txtAccount.IsMustInput = false;
            this.txtAccount.Location = new System.Drawing.Point(285, 128);
            this.txtAccount.MustInputMsg = "";
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.PasswordChar = '\0';
            this.txtAccount.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtAccount.Properties.Appearance.Options.UseBackColor = true;
            this.txtAccount.Size = new System.Drawing.Size(169, 21);
            this.txtAccount.TabIndex = 1;
            this.txtAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPwd_KeyDown);
            // 
            // txtPwd
            // 
            this.txtPwd.IsIDCard = false;
            this.txtPwd.IsMustInput = false;
            this.txtPwd.Location = new System.Drawing.Point(285, 165);
            this.txtPwd.MustInputMsg = "";
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtPwd.Properties.Appearance.Options.UseBackColor = true;
            this.txtPwd.Properties.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(169, 21);
            this.txtPwd.TabIndex = 2;
            this.txtPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPwd_KeyDown);
            // 
            // lblLogon
            // 
            this.lblLogon.BackColor = System.Drawing.Color.Transparent;
            this.lblLogon.Image = global::DrabeVia.Properties.Resources.bt_login1;
            this.lblLogon.Location = new System.Drawing.Point(282, 194);
            this.lblLogon.Name = "lblLogon";
            this.lblLogon.Size = new System.Drawing.Size(83, 30);
            this.lblLogon.TabIndex = 3;
            this.lblLogon.Text = " ";
            this.lblLogon.Click += new System.EventHandler(this.lblLogon_Click);
            this.lblLogon.MouseEnter += new System.EventHandler(this.lblLogon_MouseEnter);
            this.lblLogon.MouseLeave += new System.EventHandler(this.lblLogon_MouseLeave);
            // 
            // lblQuit
            // 
            this.lblQuit.BackColor = System.Drawing.Color.Transparent;
            this.lblQuit.Image = global::DrabeVia.Properties.Resources.bt_exit1;
            this.lblQuit.Location = new System.Drawing.Point(371, 194);
            this.lblQuit.Name = "lblQuit";
            this.lblQuit.Size = new System.Drawing.Size(83, 30);
            this.lblQuit.TabIndex = 4;
            this.lblQuit.Text = " ";
            this.lblQuit.Click += new System.EventHandler(this.lblQuit_Click);
            this.lblQuit.MouseEnter += new System.EventHandler(this.lblQuit_MouseEnter);
            this.lblQuit.MouseLeave += new System.EventHandler(this.lblQuit_MouseLeave);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(41, 297);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 14);
            this.lblStatus.TabIndex = 103;
            // 
            // btnActive
            // 
            this.btnActive.EditValue = "激活";
            this.btnActive.Location = new System.Drawing.Point(42, 295);
            this.btnActive.Name = "btnActive";
            this.btnActive.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnActive.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.btnActive.Properties.Appearance.Options.UseBackColor = true;
            this.btnActive.Properties.Appearance.Options.UseForeColor = true;
            this.btnActive.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnActive.Properties.LinkColor = System.Drawing.Color.White;
            this.btnActive.Size = new System.Drawing.Size(29, 19);
            this.btnActive.TabIndex = 5;
            this.btnActive.UseVisualStyleBackColor = false;
            this.btnActive.Visible = false;
            this.btnActive.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.btnActive_OpenLink);
            // 
            // btnRegister
            // 
            this.btnRegister.EditValue = "注册";
            this.btnRegister.Location = new System.Drawing.Point(460, 130);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnRegister.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.btnRegister.Properties.Appearance.Options.UseBackColor = true;
            this.btnRegister.Properties.Appearance.Options.UseForeColor = true;
            this.btnRegister.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnRegister.Properties.LinkColor = System.Drawing.Color.White;
            this.btnRegister.Size = new System.Drawing.Size(29, 19);
            this.btnRegister.TabIndex = 104;
            this.btnRegister.UseVisualStyleBackColor = false;
            this.btnRegister.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.btnRegister_OpenLink);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblVer
            // 
            this.lblVer.AutoSize = true;
            this.lblVer.ForeColor = System.Drawing.Color.Gray;
            this.lblVer.Location = new System.Drawing.Point(423, 297);
            this.lblVer.Name = "lblVer";
            this.lblVer.Size = new System.Drawing.Size(0, 14);
            this.lblVer.TabIndex = 105;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::DrabeVia.Properties.Resources.loadingLine;
            this.pictureBox1.Location = new System.Drawing.Point(132, 301);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(47, 11);
            this.pictureBox1.TabIndex = 106;
            this.pictureBox1.TabStop = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(200, 194);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(81, 30);
            this.button1.TabIndex = 107;
            this.button1.Text = "bt";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // bcHyperLinkEdit1
            // 
            this.bcHyperLinkEdit1.EditValue = "测试连接";
            this.bcHyperLinkEdit1.Location = new System.Drawing.Point(358, 295);
            this.bcHyperLinkEdit1.Name = "bcHyperLinkEdit1";
            this.bcHyperLinkEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.bcHyperLinkEdit1.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.bcHyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.bcHyperLinkEdit1.Properties.Appearance.Options.UseForeColor = true;
            this.bcHyperLinkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcHyperLinkEdit1.Properties.LinkColor = System.Drawing.Color.White;
            this.bcHyperLinkEdit1.Size = new System.Drawing.Size(54, 19);
            this.bcHyperLinkEdit1.TabIndex = 109;
            this.bcHyperLinkEdit1.UseVisualStyleBackColor = false;
            this.bcHyperLinkEdit1.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.bcHyperLinkEdit1_OpenLink);
            // 
            // Lnk_OpenDialog
            // 
            this.Lnk_OpenDialog.EditValue = "打开日志";
            this.Lnk_OpenDialog.Location = new System.Drawing.Point(289, 295);
            this.Lnk_OpenDialog.Name = "Lnk_OpenDialog";
            this.Lnk_OpenDialog.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Lnk_OpenDialog.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.Lnk_OpenDialog.Properties.Appearance.Options.UseBackColor = true;
            this.Lnk_OpenDialog.Properties.Appearance.Options.UseForeColor = true;
            this.Lnk_OpenDialog.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Lnk_OpenDialog.Properties.LinkColor = System.Drawing.Color.White;
            this.Lnk_OpenDialog.Size = new System.Drawing.Size(54, 19);
            this.Lnk_OpenDialog.TabIndex = 110;
            this.Lnk_OpenDialog.UseVisualStyleBackColor = false;
            this.Lnk_OpenDialog.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.Lnk_OpenDialog_OpenLink);
            // 
            // Lnk_Update
            // 
            this.Lnk_Update.EditValue = "手动更新";
            this.Lnk_Update.Location = new System.Drawing.Point(456, 167);
            this.Lnk_Update.Name = "Lnk_Update";
            this.Lnk_Update.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Lnk_Update.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.Lnk_Update.Properties.Appearance.Options.UseBackColor = true;
            this.Lnk_Update.Properties.Appearance.Options.UseForeColor = true;
            this.Lnk_Update.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Lnk_Update.Properties.LinkColor = System.Drawing.Color.White;
            this.Lnk_Update.Size = new System.Drawing.Size(56, 19);
            this.Lnk_Update.TabIndex = 111;
            this.Lnk_Update.UseVisualStyleBackColor = false;
            this.Lnk_Update.Visible = false;
            this.Lnk_Update.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.Lnk_Update_OpenLink);
            // 
            // bcHyperLinkEdit2
            // 
            this.bcHyperLinkEdit2.EditValue = "测试网速";
            this.bcHyperLinkEdit2.Location = new System.Drawing.Point(221, 295);
            this.bcHyperLinkEdit2.Name = "bcHyperLinkEdit2";
            this.bcHyperLinkEdit2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.bcHyperLinkEdit2.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.bcHyperLinkEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.bcHyperLinkEdit2.Properties.Appearance.Options.UseForeColor = true;
            this.bcHyperLinkEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcHyperLinkEdit2.Properties.LinkColor = System.Drawing.Color.White;
            this.bcHyperLinkEdit2.Size = new System.Drawing.Size(54, 19);
            this.bcHyperLinkEdit2.TabIndex = 110;
            this.bcHyperLinkEdit2.UseVisualStyleBackColor = false;
            this.bcHyperLinkEdit2.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.bcHyperLinkEdit2_OpenLink);
            // 
            // sqLiteConnection1
            // 
            this.sqLiteConnection1.DefaultTimeout = 30;
            // 
            // bcupdate
            // 
            this.bcupdate.EditValue = "自动更新";
            this.bcupdate.Location = new System.Drawing.Point(456, 192);
            this.bcupdate.Name = "bcupdate";
            this.bcupdate.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.bcupdate.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.bcupdate.Properties.Appearance.Options.UseBackColor = true;
            this.bcupdate.Properties.Appearance.Options.UseForeColor = true;
            this.bcupdate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcupdate.Properties.LinkColor = System.Drawing.Color.White;
            this.bcupdate.Size = new System.Drawing.Size(56, 19);
            this.bcupdate.TabIndex = 112;
            this.bcupdate.UseVisualStyleBackColor = false;
            this.bcupdate.Visible = false;
            this.bcupdate.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.bcupdate_OpenLink);
            // 
            // frmLogon
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayoutStore = System.Windows.Forms.ImageLayout.Tile;
            this.BackgroundImageStore = global::DrabeVia.Properties.Resources.login;
            this.ClientSize = new System.Drawing.Size(517, 325);
            this.Controls.Add(this.bcupdate);
            this.Controls.Add(this.bcHyperLinkEdit2);
            this.Controls.Add(this.Lnk_Update);
            this.Controls.Add(this.Lnk_OpenDialog);
            this.Controls.Add(this.bcHyperLinkEdit1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblVer);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnActive);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblQuit);
            this.Controls.Add(this.lblLogon);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.txtAccount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogon";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "单位用户登录";
            this.Load += new System.EventHandler(this.frmLogon_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmLogon_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.txtAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPwd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRegister.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcHyperLinkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lnk_OpenDialog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Lnk_Update.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcHyperLinkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcupdate.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
