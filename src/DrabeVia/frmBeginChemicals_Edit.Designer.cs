namespace DrabeVia
{
    partial class frmBeginChemicals_Edit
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
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.select_Storage1 = new CommonCtrls.Select_Storage();
            this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
            this.ucQty1 = new CommonCtrls.UCQty();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.custChemicalCombox1 = new CommonCtrls.CustChemicalCombox();
            this.bcGroupBox1 = new CommonCtrls.BaseCtrls.BCGroupBox();
            this.tbBaoGuanYuan = new CommonCtrls.BaseCtrls.BCTextBox();
            this.tbRemarks = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel8 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel4 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel5 = new CommonCtrls.BaseCtrls.BCLabel();
            this.tbDengJiRen = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.custChemicalCombox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).BeginInit();
            this.bcGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBaoGuanYuan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRemarks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDengJiRen.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.IsShowUnUse = false;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 173);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(420, 43);
            this.ucSaveControl1.TabIndex = 100;
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.ucSaveControl1_OnSubmit);
            // 
            // select_Storage1
            // 
            this.select_Storage1.ChemicalVisible = true;
            this.select_Storage1.IsRegister = true;
            this.select_Storage1.Location = new System.Drawing.Point(128, 73);
            this.select_Storage1.Name = "select_Storage1";
            this.select_Storage1.Size = new System.Drawing.Size(253, 21);
            this.select_Storage1.TabIndex = 5;
            this.select_Storage1.OnWarehouseChanged += new PIS.Entities.WarehouseChanged(this.select_Storage1_OnWarehouseChanged);
            this.select_Storage1.Load += new System.EventHandler(this.select_Storage1_Load);
            // 
            // bcLabel3
            // 
            this.bcLabel3.AutoSize = true;
            this.bcLabel3.Location = new System.Drawing.Point(55, 76);
            this.bcLabel3.Name = "bcLabel3";
            this.bcLabel3.Size = new System.Drawing.Size(67, 14);
            this.bcLabel3.TabIndex = 4;
            this.bcLabel3.Text = "存放仓库：";
            // 
            // ucQty1
            // 
            this.ucQty1.ChemicalVisible = true;
            this.ucQty1.IsRegister = true;
            this.ucQty1.LabelText = "数量";
            this.ucQty1.Location = new System.Drawing.Point(128, 50);
            this.ucQty1.Name = "ucQty1";
            this.ucQty1.Qty = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucQty1.Size = new System.Drawing.Size(161, 21);
            this.ucQty1.TabIndex = 3;
            this.ucQty1.Unit = "";
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.Location = new System.Drawing.Point(79, 53);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(43, 14);
            this.bcLabel2.TabIndex = 2;
            this.bcLabel2.Text = "数量：";
            // 
            // custChemicalCombox1
            // 
            this.custChemicalCombox1.IsMustInput = true;
            this.custChemicalCombox1.Location = new System.Drawing.Point(128, 26);
            this.custChemicalCombox1.MustInputMsg = "化学品";
            this.custChemicalCombox1.Name = "custChemicalCombox1";
            this.custChemicalCombox1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.custChemicalCombox1.Properties.Appearance.Options.UseBackColor = true;
            this.custChemicalCombox1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.custChemicalCombox1.Size = new System.Drawing.Size(253, 21);
            this.custChemicalCombox1.TabIndex = 1;
            // 
            // bcGroupBox1
            // 
            this.bcGroupBox1.Caption = "期初化学品";
            this.bcGroupBox1.Controls.Add(this.custChemicalCombox1);
            this.bcGroupBox1.Controls.Add(this.ucQty1);
            this.bcGroupBox1.Controls.Add(this.select_Storage1);
            this.bcGroupBox1.Controls.Add(this.tbBaoGuanYuan);
            this.bcGroupBox1.Controls.Add(this.tbRemarks);
            this.bcGroupBox1.Controls.Add(this.bcLabel8);
            this.bcGroupBox1.Controls.Add(this.bcLabel4);
            this.bcGroupBox1.Controls.Add(this.bcLabel5);
            this.bcGroupBox1.Controls.Add(this.tbDengJiRen);
            this.bcGroupBox1.Controls.Add(this.bcLabel3);
            this.bcGroupBox1.Controls.Add(this.bcLabel1);
            this.bcGroupBox1.Controls.Add(this.bcLabel2);
            this.bcGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bcGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.bcGroupBox1.Name = "bcGroupBox1";
            this.bcGroupBox1.Size = new System.Drawing.Size(420, 173);
            this.bcGroupBox1.TabIndex = 102;
            this.bcGroupBox1.Text = "期初化学品";
            // 
            // tbBaoGuanYuan
            // 
            this.tbBaoGuanYuan.Enabled = false;
            this.tbBaoGuanYuan.IsIDCard = false;
            this.tbBaoGuanYuan.IsMustInput = true;
            this.tbBaoGuanYuan.Location = new System.Drawing.Point(128, 96);
            this.tbBaoGuanYuan.MustInputMsg = "保管员";
            this.tbBaoGuanYuan.Name = "tbBaoGuanYuan";
            this.tbBaoGuanYuan.PasswordChar = '\0';
            this.tbBaoGuanYuan.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.tbBaoGuanYuan.Properties.Appearance.Options.UseBackColor = true;
            this.tbBaoGuanYuan.Size = new System.Drawing.Size(253, 21);
            this.tbBaoGuanYuan.TabIndex = 115;
            // 
            // tbRemarks
            // 
            this.tbRemarks.IsIDCard = false;
            this.tbRemarks.IsMustInput = false;
            this.tbRemarks.Location = new System.Drawing.Point(128, 143);
            this.tbRemarks.MustInputMsg = "";
            this.tbRemarks.Name = "tbRemarks";
            this.tbRemarks.PasswordChar = '\0';
            this.tbRemarks.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tbRemarks.Properties.Appearance.Options.UseBackColor = true;
            this.tbRemarks.Size = new System.Drawing.Size(253, 21);
            this.tbRemarks.TabIndex = 118;
            // 
            // bcLabel8
            // 
            this.bcLabel8.AutoSize = true;
            this.bcLabel8.Location = new System.Drawing.Point(78, 146);
            this.bcLabel8.Name = "bcLabel8";
            this.bcLabel8.Size = new System.Drawing.Size(43, 14);
            this.bcLabel8.TabIndex = 121;
            this.bcLabel8.Text = "备注：";
            // 
            // bcLabel4
            // 
            this.bcLabel4.AutoSize = true;
            this.bcLabel4.Location = new System.Drawing.Point(66, 99);
            this.bcLabel4.Name = "bcLabel4";
            this.bcLabel4.Size = new System.Drawing.Size(55, 14);
            this.bcLabel4.TabIndex = 119;
            this.bcLabel4.Text = "保管员：";
            // 
            // bcLabel5
            // 
            this.bcLabel5.AutoSize = true;
            this.bcLabel5.Location = new System.Drawing.Point(66, 122);
            this.bcLabel5.Name = "bcLabel5";
            this.bcLabel5.Size = new System.Drawing.Size(55, 14);
            this.bcLabel5.TabIndex = 120;
            this.bcLabel5.Text = "登记人：";
            // 
            // tbDengJiRen
            // 
            this.tbDengJiRen.Enabled = false;
            this.tbDengJiRen.IsIDCard = false;
            this.tbDengJiRen.IsMustInput = true;
            this.tbDengJiRen.Location = new System.Drawing.Point(128, 119);
            this.tbDengJiRen.MustInputMsg = "登记人";
            this.tbDengJiRen.Name = "tbDengJiRen";
            this.tbDengJiRen.PasswordChar = '\0';
            this.tbDengJiRen.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.tbDengJiRen.Properties.Appearance.Options.UseBackColor = true;
            this.tbDengJiRen.Size = new System.Drawing.Size(253, 21);
            this.tbDengJiRen.TabIndex = 116;
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(66, 29);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(55, 14);
            this.bcLabel1.TabIndex = 2;
            this.bcLabel1.Text = "化学品：";
            // 
            // frmBeginChemicals_Edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 216);
            this.Controls.Add(this.bcGroupBox1);
            this.Controls.Add(this.ucSaveControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBeginChemicals_Edit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "期初化学品维护";
            this.Load += new System.EventHandler(this.frmBeginChemicals_Edit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.custChemicalCombox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).EndInit();
            this.bcGroupBox1.ResumeLayout(false);
            this.bcGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBaoGuanYuan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRemarks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDengJiRen.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.CustChemicalCombox custChemicalCombox1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel2;
        private CommonCtrls.UCQty ucQty1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel3;
        private CommonCtrls.Select_Storage select_Storage1;
        private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox1;
        private CommonCtrls.BaseCtrls.BCTextBox tbBaoGuanYuan;
        private CommonCtrls.BaseCtrls.BCTextBox tbRemarks;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel8;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel4;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel5;
        private CommonCtrls.BaseCtrls.BCTextBox tbDengJiRen;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel1;

    }
}
