using CommonCtrls.BaseCtrls;
namespace ValidateId
{
    partial class frmLogon1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogon1));
            this.txtAccount = new CommonCtrls.BaseCtrls.BCTextBox();
            this.txtPwd = new CommonCtrls.BaseCtrls.BCTextBox();
            this.lblLogon = new CommonCtrls.BaseCtrls.BCLabel();
            this.lblQuit = new CommonCtrls.BaseCtrls.BCLabel();
            this.lblStatus = new CommonCtrls.BaseCtrls.BCLabel();
            this.btnActive = new CommonCtrls.BaseCtrls.BCHyperLinkEdit();
            this.btnRegister = new CommonCtrls.BaseCtrls.BCHyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPwd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRegister.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtAccount
            // 
            this.txtAccount.IsMustInput = false;
            this.txtAccount.Location = new System.Drawing.Point(234, 119);
            this.txtAccount.MustInputMsg = "";
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.PasswordChar = '\0';
            this.txtAccount.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtAccount.Properties.Appearance.Options.UseBackColor = true;
            this.txtAccount.Size = new System.Drawing.Size(156, 21);
            this.txtAccount.TabIndex = 1;
            this.txtAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPwd_KeyDown);
            // 
            // txtPwd
            // 
            this.txtPwd.IsMustInput = false;
            this.txtPwd.Location = new System.Drawing.Point(234, 151);
            this.txtPwd.MustInputMsg = "";
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtPwd.Properties.Appearance.Options.UseBackColor = true;
            this.txtPwd.Properties.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(156, 21);
            this.txtPwd.TabIndex = 2;
            this.txtPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPwd_KeyDown);
            // 
            // lblLogon
            // 
            this.lblLogon.BackColor = System.Drawing.Color.Transparent;
            this.lblLogon.Image = global::DrabeVia.Properties.Resources.C__login_lgn;
            this.lblLogon.Location = new System.Drawing.Point(226, 188);
            this.lblLogon.Name = "lblLogon";
            this.lblLogon.Size = new System.Drawing.Size(80, 35);
            this.lblLogon.TabIndex = 3;
            this.lblLogon.Text = " ";
            this.lblLogon.Click += new System.EventHandler(this.lblLogon_Click);
            this.lblLogon.MouseEnter += new System.EventHandler(this.lblLogon_MouseEnter);
            this.lblLogon.MouseLeave += new System.EventHandler(this.lblLogon_MouseLeave);
            // 
            // lblQuit
            // 
            this.lblQuit.BackColor = System.Drawing.Color.Transparent;
            this.lblQuit.Image = global::DrabeVia.Properties.Resources.C__login_exit;
            this.lblQuit.Location = new System.Drawing.Point(315, 188);
            this.lblQuit.Name = "lblQuit";
            this.lblQuit.Size = new System.Drawing.Size(80, 35);
            this.lblQuit.TabIndex = 4;
            this.lblQuit.Text = " ";
            this.lblQuit.Click += new System.EventHandler(this.lblQuit_Click);
            this.lblQuit.MouseEnter += new System.EventHandler(this.lblQuit_MouseEnter);
            this.lblQuit.MouseLeave += new System.EventHandler(this.lblQuit_MouseLeave);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Location = new System.Drawing.Point(38, 242);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 14);
            this.lblStatus.TabIndex = 103;
            // 
            // btnActive
            // 
            this.btnActive.EditValue = "激活";
            this.btnActive.Location = new System.Drawing.Point(33, 241);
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
            this.btnActive.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.btnActive_OpenLink);
            // 
            // btnRegister
            // 
            this.btnRegister.EditValue = "注册";
            this.btnRegister.Location = new System.Drawing.Point(396, 121);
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
            // frmLogon1
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayoutStore = System.Windows.Forms.ImageLayout.Tile;
            this.BackgroundImageStore = global::DrabeVia.Properties.Resources.C__login;
            this.ClientSize = new System.Drawing.Size(440, 274);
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
            this.Name = "frmLogon1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "单位用户登录";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.Load += new System.EventHandler(this.frmLogon_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPwd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRegister.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private BCTextBox txtAccount;
        private BCTextBox txtPwd;
        private BCLabel lblLogon;
        private BCLabel lblQuit;
        private BCLabel lblStatus;
        private BCHyperLinkEdit btnActive;
        private BCHyperLinkEdit btnRegister;

    }
}
