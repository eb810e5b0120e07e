namespace DrabeVia
{
    partial class BaoBei_ShengChanRuKu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbBaoGuanYuan = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel4 = new CommonCtrls.BaseCtrls.BCLabel();
            this.tbDengJiRen = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel6 = new CommonCtrls.BaseCtrls.BCLabel();
            this.select_Storage1 = new CommonCtrls.Select_Storage();
            this.bcLabel8 = new CommonCtrls.BaseCtrls.BCLabel();
            this.tbRemarks = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcGroupBox1 = new CommonCtrls.BaseCtrls.BCGroupBox();
            this.bcMemoEdit2 = new CommonCtrls.BaseCtrls.BCMemoEdit();
            this.bcLabel7 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcMemoEdit1 = new CommonCtrls.BaseCtrls.BCMemoEdit();
            this.bcLabel5 = new CommonCtrls.BaseCtrls.BCLabel();
            this.custChemicalCombox1 = new CommonCtrls.CustChemicalCombox();
            this.ucQty1 = new CommonCtrls.UCQty();
            this.bcDataTimePicker1 = new CommonCtrls.BaseCtrls.BCDataTimePicker();
            this.bcLabel9 = new CommonCtrls.BaseCtrls.BCLabel();
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            ((System.ComponentModel.ISupportInitialize)(this.tbBaoGuanYuan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDengJiRen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRemarks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).BeginInit();
            this.bcGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcMemoEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcMemoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custChemicalCombox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcDataTimePicker1.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcDataTimePicker1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tbBaoGuanYuan
            // 
            this.tbBaoGuanYuan.Enabled = false;
            this.tbBaoGuanYuan.IsIDCard = false;
            this.tbBaoGuanYuan.IsMustInput = true;
            this.tbBaoGuanYuan.Location = new System.Drawing.Point(128, 93);
            this.tbBaoGuanYuan.MustInputMsg = "保管员";
            this.tbBaoGuanYuan.Name = "tbBaoGuanYuan";
            this.tbBaoGuanYuan.PasswordChar = '\0';
            this.tbBaoGuanYuan.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.tbBaoGuanYuan.Properties.Appearance.Options.UseBackColor = true;
            this.tbBaoGuanYuan.Size = new System.Drawing.Size(253, 21);
            this.tbBaoGuanYuan.TabIndex = 5;
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.Location = new System.Drawing.Point(79, 50);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(43, 14);
            this.bcLabel2.TabIndex = 94;
            this.bcLabel2.Text = "数量：";
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(67, 27);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(55, 14);
            this.bcLabel1.TabIndex = 98;
            this.bcLabel1.Text = "化学品：";
            // 
            // bcLabel3
            // 
            this.bcLabel3.AutoSize = true;
            this.bcLabel3.Location = new System.Drawing.Point(68, 96);
            this.bcLabel3.Name = "bcLabel3";
            this.bcLabel3.Size = new System.Drawing.Size(55, 14);
            this.bcLabel3.TabIndex = 99;
            this.bcLabel3.Text = "保管员：";
            // 
            // bcLabel4
            // 
            this.bcLabel4.AutoSize = true;
            this.bcLabel4.Location = new System.Drawing.Point(68, 119);
            this.bcLabel4.Name = "bcLabel4";
            this.bcLabel4.Size = new System.Drawing.Size(55, 14);
            this.bcLabel4.TabIndex = 100;
            this.bcLabel4.Text = "登记人：";
            // 
            // tbDengJiRen
            // 
            this.tbDengJiRen.Enabled = false;
            this.tbDengJiRen.IsIDCard = false;
            this.tbDengJiRen.IsMustInput = true;
            this.tbDengJiRen.Location = new System.Drawing.Point(128, 116);
            this.tbDengJiRen.MustInputMsg = "登记人";
            this.tbDengJiRen.Name = "tbDengJiRen";
            this.tbDengJiRen.PasswordChar = '\0';
            this.tbDengJiRen.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.tbDengJiRen.Properties.Appearance.Options.UseBackColor = true;
            this.tbDengJiRen.Size = new System.Drawing.Size(253, 21);
            this.tbDengJiRen.TabIndex = 6;
            // 
            // bcLabel6
            // 
            this.bcLabel6.AutoSize = true;
            this.bcLabel6.Location = new System.Drawing.Point(56, 73);
            this.bcLabel6.Name = "bcLabel6";
            this.bcLabel6.Size = new System.Drawing.Size(67, 14);
            this.bcLabel6.TabIndex = 107;
            this.bcLabel6.Text = "存放仓库：";
            // 
            // select_Storage1
            // 
            this.select_Storage1.ChemicalVisible = true;
            this.select_Storage1.IsRegister = true;
            this.select_Storage1.Location = new System.Drawing.Point(128, 70);
            this.select_Storage1.Name = "select_Storage1";
            this.select_Storage1.Size = new System.Drawing.Size(253, 21);
            this.select_Storage1.TabIndex = 3;
            this.select_Storage1.OnWarehouseChanged += new PIS.Entities.WarehouseChanged(this.select_Storage1_OnWarehouseChanged);
            // 
            // bcLabel8
            // 
            this.bcLabel8.AutoSize = true;
            this.bcLabel8.Location = new System.Drawing.Point(80, 165);
            this.bcLabel8.Name = "bcLabel8";
            this.bcLabel8.Size = new System.Drawing.Size(43, 14);
            this.bcLabel8.TabIndex = 111;
            this.bcLabel8.Text = "备注：";
            // 
            // tbRemarks
            // 
            this.tbRemarks.IsIDCard = false;
            this.tbRemarks.IsMustInput = false;
            this.tbRemarks.Location = new System.Drawing.Point(128, 162);
            this.tbRemarks.MustInputMsg = "";
            this.tbRemarks.Name = "tbRemarks";
            this.tbRemarks.PasswordChar = '\0';
            this.tbRemarks.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tbRemarks.Properties.Appearance.Options.UseBackColor = true;
            this.tbRemarks.Size = new System.Drawing.Size(253, 21);
            this.tbRemarks.TabIndex = 8;
            // 
            // bcGroupBox1
            // 
            this.bcGroupBox1.Caption = "生产入库";
            this.bcGroupBox1.Controls.Add(this.bcMemoEdit2);
            this.bcGroupBox1.Controls.Add(this.bcLabel7);
            this.bcGroupBox1.Controls.Add(this.bcMemoEdit1);
            this.bcGroupBox1.Controls.Add(this.bcLabel5);
            this.bcGroupBox1.Controls.Add(this.custChemicalCombox1);
            this.bcGroupBox1.Controls.Add(this.ucQty1);
            this.bcGroupBox1.Controls.Add(this.select_Storage1);
            this.bcGroupBox1.Controls.Add(this.tbBaoGuanYuan);
            this.bcGroupBox1.Controls.Add(this.bcDataTimePicker1);
            this.bcGroupBox1.Controls.Add(this.bcLabel9);
            this.bcGroupBox1.Controls.Add(this.tbRemarks);
            this.bcGroupBox1.Controls.Add(this.bcLabel2);
            this.bcGroupBox1.Controls.Add(this.bcLabel8);
            this.bcGroupBox1.Controls.Add(this.bcLabel1);
            this.bcGroupBox1.Controls.Add(this.bcLabel3);
            this.bcGroupBox1.Controls.Add(this.bcLabel6);
            this.bcGroupBox1.Controls.Add(this.bcLabel4);
            this.bcGroupBox1.Controls.Add(this.tbDengJiRen);
            this.bcGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bcGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.bcGroupBox1.Name = "bcGroupBox1";
            this.bcGroupBox1.Size = new System.Drawing.Size(403, 338);
            this.bcGroupBox1.TabIndex = 113;
            this.bcGroupBox1.Text = "生产入库";
            // 
            // bcMemoEdit2
            // 
            this.bcMemoEdit2.Enabled = false;
            this.bcMemoEdit2.IsMustInput = false;
            this.bcMemoEdit2.Location = new System.Drawing.Point(128, 265);
            this.bcMemoEdit2.MustInputMsg = "作废理由";
            this.bcMemoEdit2.Name = "bcMemoEdit2";
            this.bcMemoEdit2.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.bcMemoEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.bcMemoEdit2.Size = new System.Drawing.Size(253, 69);
            this.bcMemoEdit2.TabIndex = 117;
            this.bcMemoEdit2.Visible = false;
            // 
            // bcLabel7
            // 
            this.bcLabel7.AutoSize = true;
            this.bcLabel7.Location = new System.Drawing.Point(56, 294);
            this.bcLabel7.Name = "bcLabel7";
            this.bcLabel7.Size = new System.Drawing.Size(67, 14);
            this.bcLabel7.TabIndex = 116;
            this.bcLabel7.Text = "拒绝理由：";
            this.bcLabel7.Visible = false;
            // 
            // bcMemoEdit1
            // 
            this.bcMemoEdit1.Enabled = false;
            this.bcMemoEdit1.IsMustInput = false;
            this.bcMemoEdit1.Location = new System.Drawing.Point(128, 185);
            this.bcMemoEdit1.MustInputMsg = "作废理由";
            this.bcMemoEdit1.Name = "bcMemoEdit1";
            this.bcMemoEdit1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.bcMemoEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.bcMemoEdit1.Size = new System.Drawing.Size(253, 77);
            this.bcMemoEdit1.TabIndex = 115;
            // 
            // bcLabel5
            // 
            this.bcLabel5.AutoSize = true;
            this.bcLabel5.Location = new System.Drawing.Point(56, 214);
            this.bcLabel5.Name = "bcLabel5";
            this.bcLabel5.Size = new System.Drawing.Size(67, 14);
            this.bcLabel5.TabIndex = 114;
            this.bcLabel5.Text = "作废理由：";
            // 
            // custChemicalCombox1
            // 
            this.custChemicalCombox1.IsMustInput = true;
            this.custChemicalCombox1.Location = new System.Drawing.Point(128, 24);
            this.custChemicalCombox1.MustInputMsg = "化学品";
            this.custChemicalCombox1.Name = "custChemicalCombox1";
            this.custChemicalCombox1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.custChemicalCombox1.Properties.Appearance.Options.UseBackColor = true;
            this.custChemicalCombox1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.custChemicalCombox1.Size = new System.Drawing.Size(253, 21);
            this.custChemicalCombox1.TabIndex = 1;
            // 
            // ucQty1
            // 
            this.ucQty1.ChemicalVisible = true;
            this.ucQty1.IsRegister = true;
            this.ucQty1.LabelText = "数量";
            this.ucQty1.Location = new System.Drawing.Point(128, 47);
            this.ucQty1.Lower = "";
            this.ucQty1.Name = "ucQty1";
            this.ucQty1.Qty = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucQty1.Size = new System.Drawing.Size(253, 21);
            this.ucQty1.TabIndex = 2;
            this.ucQty1.Unit = "";
            // 
            // bcDataTimePicker1
            // 
            this.bcDataTimePicker1.CustomFormat = null;
            this.bcDataTimePicker1.EditValue = new System.DateTime(((long)(0)));
            this.bcDataTimePicker1.IsMustInput = true;
            this.bcDataTimePicker1.Location = new System.Drawing.Point(128, 139);
            this.bcDataTimePicker1.MustInputMsg = "生产日期";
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
            this.bcDataTimePicker1.Properties.MaxValue = System.DateTime.MaxValue;
            this.bcDataTimePicker1.Properties.MinValue = new System.DateTime(2001, 4, 20, 14, 46, 3, 646);
            this.bcDataTimePicker1.Properties.ShowWeekNumbers = true;
            this.bcDataTimePicker1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bcDataTimePicker1.Size = new System.Drawing.Size(253, 21);
            this.bcDataTimePicker1.TabIndex = 7;
            this.bcDataTimePicker1.Value = new System.DateTime(((long)(0)));
            // 
            // bcLabel9
            // 
            this.bcLabel9.AutoSize = true;
            this.bcLabel9.Location = new System.Drawing.Point(56, 142);
            this.bcLabel9.Name = "bcLabel9";
            this.bcLabel9.Size = new System.Drawing.Size(67, 14);
            this.bcLabel9.TabIndex = 114;
            this.bcLabel9.Text = "生产日期：";
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.IsShowUnUse = false;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 338);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(403, 44);
            this.ucSaveControl1.TabIndex = 99;
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.ucSaveControl1_OnSave);
            this.ucSaveControl1.OnNullify += new System.EventHandler(this.ucSaveControl1_OnNullify);
            // 
            // BaoBei_ShengChanRuKu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(403, 382);
            this.Controls.Add(this.bcGroupBox1);
            this.Controls.Add(this.ucSaveControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaoBei_ShengChanRuKu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "生产入库";
            this.Load += new System.EventHandler(this.BaoBei_ShengChanRuKu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbBaoGuanYuan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDengJiRen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRemarks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).EndInit();
            this.bcGroupBox1.ResumeLayout(false);
            this.bcGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcMemoEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcMemoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custChemicalCombox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcDataTimePicker1.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcDataTimePicker1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.BaseCtrls.BCTextBox tbBaoGuanYuan;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel2;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel3;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel4;
        private CommonCtrls.BaseCtrls.BCTextBox tbDengJiRen;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel6;
        private CommonCtrls.Select_Storage select_Storage1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel8;
        private CommonCtrls.BaseCtrls.BCTextBox tbRemarks;
        private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox1;
        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.CustChemicalCombox custChemicalCombox1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel9;
        private CommonCtrls.UCQty ucQty1;
        private CommonCtrls.BaseCtrls.BCDataTimePicker bcDataTimePicker1;
        private CommonCtrls.BaseCtrls.BCMemoEdit bcMemoEdit1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel5;
        private CommonCtrls.BaseCtrls.BCMemoEdit bcMemoEdit2;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel7;
    }
}
