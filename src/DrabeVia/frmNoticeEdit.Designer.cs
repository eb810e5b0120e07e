namespace DrabeVia
{
    partial class frmNoticeEdit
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
            this.txtTitle = new CommonCtrls.BaseCtrls.BCLabel();
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.pnlSign = new CommonCtrls.BaseCtrls.BCPanel();
            this.chkAgree = new CommonCtrls.BaseCtrls.BCCheckEdit();
            this.lbAgreeTime = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel5 = new CommonCtrls.BaseCtrls.BCLabel();
            this.txtLRName = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel4 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcPanel3 = new CommonCtrls.BaseCtrls.BCPanel();
            this.bcPanel2 = new CommonCtrls.BaseCtrls.BCPanel();
            this.lbTime = new CommonCtrls.BaseCtrls.BCLabel();
            this.lbDeptName = new CommonCtrls.BaseCtrls.BCLabel();
            this.ucRichEdit1 = new CommonCtrls.UCRichEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSign)).BeginInit();
            this.pnlSign.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAgree.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLRName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel3)).BeginInit();
            this.bcPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel2)).BeginInit();
            this.bcPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtTitle
            // 
            this.txtTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtTitle.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTitle.Location = new System.Drawing.Point(0, 0);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(901, 48);
            this.txtTitle.TabIndex = 0;
            this.txtTitle.Text = "null";
            this.txtTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 639);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(901, 41);
            this.ucSaveControl1.TabIndex = 1;
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.ucSaveControl1_OnSubmit);
            // 
            // pnlSign
            // 
            this.pnlSign.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSign.Controls.Add(this.chkAgree);
            this.pnlSign.Controls.Add(this.lbAgreeTime);
            this.pnlSign.Controls.Add(this.bcLabel5);
            this.pnlSign.Controls.Add(this.txtLRName);
            this.pnlSign.Controls.Add(this.bcLabel4);
            this.pnlSign.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSign.Location = new System.Drawing.Point(0, 605);
            this.pnlSign.Name = "pnlSign";
            this.pnlSign.Size = new System.Drawing.Size(901, 34);
            this.pnlSign.TabIndex = 5;
            // 
            // chkAgree
            // 
            this.chkAgree.Location = new System.Drawing.Point(109, 8);
            this.chkAgree.Name = "chkAgree";
            this.chkAgree.Properties.Caption = "我已阅读";
            this.chkAgree.Size = new System.Drawing.Size(141, 19);
            this.chkAgree.TabIndex = 17;
            this.chkAgree.CheckedChanged += new System.EventHandler(this.chkAgree_CheckedChanged);
            // 
            // lbAgreeTime
            // 
            this.lbAgreeTime.AutoSize = true;
            this.lbAgreeTime.Location = new System.Drawing.Point(713, 10);
            this.lbAgreeTime.Name = "lbAgreeTime";
            this.lbAgreeTime.Size = new System.Drawing.Size(0, 14);
            this.lbAgreeTime.TabIndex = 16;
            // 
            // bcLabel5
            // 
            this.bcLabel5.AutoSize = true;
            this.bcLabel5.Location = new System.Drawing.Point(633, 10);
            this.bcLabel5.Name = "bcLabel5";
            this.bcLabel5.Size = new System.Drawing.Size(67, 14);
            this.bcLabel5.TabIndex = 15;
            this.bcLabel5.Text = "时间：";
            // 
            // txtLRName
            // 
            this.txtLRName.IsMustInput = true;
            this.txtLRName.Location = new System.Drawing.Point(423, 7);
            this.txtLRName.MustInputMsg = "法定代表人签名";
            this.txtLRName.Name = "txtLRName";
            this.txtLRName.PasswordChar = '\0';
            this.txtLRName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.txtLRName.Properties.Appearance.Options.UseBackColor = true;
            this.txtLRName.Size = new System.Drawing.Size(117, 21);
            this.txtLRName.TabIndex = 0;
            // 
            // bcLabel4
            // 
            this.bcLabel4.AutoSize = true;
            this.bcLabel4.Location = new System.Drawing.Point(325, 10);
            this.bcLabel4.Name = "bcLabel4";
            this.bcLabel4.Size = new System.Drawing.Size(103, 14);
            this.bcLabel4.TabIndex = 13;
            this.bcLabel4.Text = "法定代表人签名：";
            // 
            // bcPanel3
            // 
            this.bcPanel3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel3.Controls.Add(this.bcPanel2);
            this.bcPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bcPanel3.Location = new System.Drawing.Point(0, 551);
            this.bcPanel3.Name = "bcPanel3";
            this.bcPanel3.Size = new System.Drawing.Size(901, 54);
            this.bcPanel3.TabIndex = 11;
            // 
            // bcPanel2
            // 
            this.bcPanel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel2.Controls.Add(this.lbTime);
            this.bcPanel2.Controls.Add(this.lbDeptName);
            this.bcPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.bcPanel2.Location = new System.Drawing.Point(628, 0);
            this.bcPanel2.Name = "bcPanel2";
            this.bcPanel2.Size = new System.Drawing.Size(273, 54);
            this.bcPanel2.TabIndex = 4;
            // 
            // lbTime
            // 
            this.lbTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTime.Location = new System.Drawing.Point(0, 28);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(273, 23);
            this.lbTime.TabIndex = 3;
            this.lbTime.Text = "Time";
            this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDeptName
            // 
            this.lbDeptName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbDeptName.Location = new System.Drawing.Point(0, 0);
            this.lbDeptName.Name = "lbDeptName";
            this.lbDeptName.Size = new System.Drawing.Size(273, 28);
            this.lbDeptName.TabIndex = 2;
            this.lbDeptName.Text = "Dept";
            this.lbDeptName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucRichEdit1
            // 
            this.ucRichEdit1.ChemicalVisible = true;
            this.ucRichEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucRichEdit1.IsRegister = true;
            this.ucRichEdit1.Location = new System.Drawing.Point(0, 48);
            this.ucRichEdit1.Name = "ucRichEdit1";
            this.ucRichEdit1.Size = new System.Drawing.Size(901, 503);
            this.ucRichEdit1.TabIndex = 12;
            // 
            // frmNoticeEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(901, 680);
            this.Controls.Add(this.ucRichEdit1);
            this.Controls.Add(this.bcPanel3);
            this.Controls.Add(this.pnlSign);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.ucSaveControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNoticeEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "通知通告";
            this.Load += new System.EventHandler(this.frmNotice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSign)).EndInit();
            this.pnlSign.ResumeLayout(false);
            this.pnlSign.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAgree.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLRName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel3)).EndInit();
            this.bcPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel2)).EndInit();
            this.bcPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.BaseCtrls.BCLabel txtTitle;
        private CommonCtrls.BaseCtrls.BCPanel pnlSign;
        private CommonCtrls.BaseCtrls.BCCheckEdit chkAgree;
        private CommonCtrls.BaseCtrls.BCLabel lbAgreeTime;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel5;
        private CommonCtrls.BaseCtrls.BCTextBox txtLRName;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel4;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel3;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel2;
        private CommonCtrls.BaseCtrls.BCLabel lbTime;
        private CommonCtrls.BaseCtrls.BCLabel lbDeptName;
        private CommonCtrls.UCRichEdit ucRichEdit1;
    }
}
