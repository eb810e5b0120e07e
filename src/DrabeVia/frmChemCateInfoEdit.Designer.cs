namespace DrabeVia
{
    partial class frmChemCateInfoEdit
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
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.bcGroupBox1 = new CommonCtrls.BaseCtrls.BCGroupBox();
            this.lbTRANSPORTATION_STORAGE = new CommonCtrls.BaseCtrls.BCLabel();
            this.lbHARM_EMERGENCY = new CommonCtrls.BaseCtrls.BCLabel();
            this.lbProImport = new CommonCtrls.BaseCtrls.BCLabel();
            this.lbILLEGAL = new CommonCtrls.BaseCtrls.BCLabel();
            this.lbUse = new CommonCtrls.BaseCtrls.BCLabel();
            this.lbPhy = new CommonCtrls.BaseCtrls.BCLabel();
            this.lbUnit = new CommonCtrls.BaseCtrls.BCLabel();
            this.lbName = new CommonCtrls.BaseCtrls.BCLabel();
            this.lbType = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel9 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel8 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel7 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel6 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel5 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel4 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            this.ucRichEdit1 = new CommonCtrls.UCRichEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).BeginInit();
            this.bcGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 570);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(894, 42);
            this.ucSaveControl1.TabIndex = 10;
            // 
            // bcGroupBox1
            // 
            this.bcGroupBox1.Caption = "化学品信息";
            this.bcGroupBox1.Controls.Add(this.lbTRANSPORTATION_STORAGE);
            this.bcGroupBox1.Controls.Add(this.lbHARM_EMERGENCY);
            this.bcGroupBox1.Controls.Add(this.lbProImport);
            this.bcGroupBox1.Controls.Add(this.lbILLEGAL);
            this.bcGroupBox1.Controls.Add(this.lbUse);
            this.bcGroupBox1.Controls.Add(this.lbPhy);
            this.bcGroupBox1.Controls.Add(this.lbUnit);
            this.bcGroupBox1.Controls.Add(this.lbName);
            this.bcGroupBox1.Controls.Add(this.lbType);
            this.bcGroupBox1.Controls.Add(this.bcLabel9);
            this.bcGroupBox1.Controls.Add(this.bcLabel8);
            this.bcGroupBox1.Controls.Add(this.bcLabel7);
            this.bcGroupBox1.Controls.Add(this.bcLabel6);
            this.bcGroupBox1.Controls.Add(this.bcLabel5);
            this.bcGroupBox1.Controls.Add(this.bcLabel4);
            this.bcGroupBox1.Controls.Add(this.bcLabel3);
            this.bcGroupBox1.Controls.Add(this.bcLabel2);
            this.bcGroupBox1.Controls.Add(this.bcLabel1);
            this.bcGroupBox1.Location = new System.Drawing.Point(38, 3);
            this.bcGroupBox1.Name = "bcGroupBox1";
            this.bcGroupBox1.Size = new System.Drawing.Size(814, 433);
            this.bcGroupBox1.TabIndex = 0;
            this.bcGroupBox1.Text = "化学品信息";
            // 
            // lbTRANSPORTATION_STORAGE
            // 
            this.lbTRANSPORTATION_STORAGE.Location = new System.Drawing.Point(199, 377);
            this.lbTRANSPORTATION_STORAGE.Name = "lbTRANSPORTATION_STORAGE";
            this.lbTRANSPORTATION_STORAGE.Size = new System.Drawing.Size(547, 49);
            this.lbTRANSPORTATION_STORAGE.TabIndex = 21;
            this.lbTRANSPORTATION_STORAGE.Text = "化学品类型";
            // 
            // lbHARM_EMERGENCY
            // 
            this.lbHARM_EMERGENCY.Location = new System.Drawing.Point(199, 318);
            this.lbHARM_EMERGENCY.Name = "lbHARM_EMERGENCY";
            this.lbHARM_EMERGENCY.Size = new System.Drawing.Size(547, 49);
            this.lbHARM_EMERGENCY.TabIndex = 20;
            this.lbHARM_EMERGENCY.Text = "化学品类型";
            // 
            // lbProImport
            // 
            this.lbProImport.Location = new System.Drawing.Point(199, 259);
            this.lbProImport.Name = "lbProImport";
            this.lbProImport.Size = new System.Drawing.Size(547, 49);
            this.lbProImport.TabIndex = 19;
            this.lbProImport.Text = "化学品类型";
            // 
            // lbILLEGAL
            // 
            this.lbILLEGAL.Location = new System.Drawing.Point(199, 200);
            this.lbILLEGAL.Name = "lbILLEGAL";
            this.lbILLEGAL.Size = new System.Drawing.Size(547, 49);
            this.lbILLEGAL.TabIndex = 18;
            this.lbILLEGAL.Text = "化学品类型";
            // 
            // lbUse
            // 
            this.lbUse.Location = new System.Drawing.Point(199, 141);
            this.lbUse.Name = "lbUse";
            this.lbUse.Size = new System.Drawing.Size(547, 49);
            this.lbUse.TabIndex = 17;
            this.lbUse.Text = "化学品类型";
            // 
            // lbPhy
            // 
            this.lbPhy.Location = new System.Drawing.Point(199, 68);
            this.lbPhy.Name = "lbPhy";
            this.lbPhy.Size = new System.Drawing.Size(547, 67);
            this.lbPhy.TabIndex = 16;
            this.lbPhy.Text = "化学品类型";
            // 
            // lbUnit
            // 
            this.lbUnit.AutoSize = true;
            this.lbUnit.Location = new System.Drawing.Point(679, 43);
            this.lbUnit.Name = "lbUnit";
            this.lbUnit.Size = new System.Drawing.Size(67, 14);
            this.lbUnit.TabIndex = 15;
            this.lbUnit.Text = "计量单位：";
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(427, 43);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(67, 14);
            this.lbName.TabIndex = 14;
            this.lbName.Text = "化学品名称";
            // 
            // lbType
            // 
            this.lbType.AutoSize = true;
            this.lbType.Location = new System.Drawing.Point(199, 43);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(67, 14);
            this.lbType.TabIndex = 13;
            this.lbType.Text = "化学品类型";
            // 
            // bcLabel9
            // 
            this.bcLabel9.AutoSize = true;
            this.bcLabel9.Location = new System.Drawing.Point(114, 377);
            this.bcLabel9.Name = "bcLabel9";
            this.bcLabel9.Size = new System.Drawing.Size(79, 14);
            this.bcLabel9.TabIndex = 11;
            this.bcLabel9.Tag = "";
            this.bcLabel9.Text = "运输和存储：";
            // 
            // bcLabel8
            // 
            this.bcLabel8.AutoSize = true;
            this.bcLabel8.Location = new System.Drawing.Point(54, 259);
            this.bcLabel8.Name = "bcLabel8";
            this.bcLabel8.Size = new System.Drawing.Size(139, 14);
            this.bcLabel8.TabIndex = 10;
            this.bcLabel8.Tag = "";
            this.bcLabel8.Text = "生产经营和进出口情况：";
            // 
            // bcLabel7
            // 
            this.bcLabel7.AutoSize = true;
            this.bcLabel7.Location = new System.Drawing.Point(66, 318);
            this.bcLabel7.Name = "bcLabel7";
            this.bcLabel7.Size = new System.Drawing.Size(127, 14);
            this.bcLabel7.TabIndex = 9;
            this.bcLabel7.Tag = "";
            this.bcLabel7.Text = "危险特性和应急措施：";
            // 
            // bcLabel6
            // 
            this.bcLabel6.AutoSize = true;
            this.bcLabel6.Location = new System.Drawing.Point(126, 141);
            this.bcLabel6.Name = "bcLabel6";
            this.bcLabel6.Size = new System.Drawing.Size(67, 14);
            this.bcLabel6.TabIndex = 8;
            this.bcLabel6.Text = "合法用途：";
            // 
            // bcLabel5
            // 
            this.bcLabel5.AutoSize = true;
            this.bcLabel5.Location = new System.Drawing.Point(126, 200);
            this.bcLabel5.Name = "bcLabel5";
            this.bcLabel5.Size = new System.Drawing.Size(67, 14);
            this.bcLabel5.TabIndex = 7;
            this.bcLabel5.Tag = "";
            this.bcLabel5.Text = "非法用途：";
            // 
            // bcLabel4
            // 
            this.bcLabel4.AutoSize = true;
            this.bcLabel4.Location = new System.Drawing.Point(126, 69);
            this.bcLabel4.Name = "bcLabel4";
            this.bcLabel4.Size = new System.Drawing.Size(67, 14);
            this.bcLabel4.TabIndex = 6;
            this.bcLabel4.Text = "理化性质：";
            // 
            // bcLabel3
            // 
            this.bcLabel3.AutoSize = true;
            this.bcLabel3.Location = new System.Drawing.Point(606, 43);
            this.bcLabel3.Name = "bcLabel3";
            this.bcLabel3.Size = new System.Drawing.Size(67, 14);
            this.bcLabel3.TabIndex = 4;
            this.bcLabel3.Text = "计量单位：";
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.Location = new System.Drawing.Point(342, 43);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(79, 14);
            this.bcLabel2.TabIndex = 2;
            this.bcLabel2.Text = "化学品名称：";
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(114, 43);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(79, 14);
            this.bcLabel1.TabIndex = 0;
            this.bcLabel1.Text = "化学品类型：";
            // 
            // ucRichEdit1
            // 
            this.ucRichEdit1.ChemicalVisible = true;
            this.ucRichEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucRichEdit1.IsRegister = true;
            this.ucRichEdit1.Location = new System.Drawing.Point(0, 0);
            this.ucRichEdit1.Name = "ucRichEdit1";
            this.ucRichEdit1.Size = new System.Drawing.Size(894, 570);
            this.ucRichEdit1.TabIndex = 22;
            // 
            // frmChemCateInfoEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 612);
            this.Controls.Add(this.ucRichEdit1);
            this.Controls.Add(this.ucSaveControl1);
            this.Controls.Add(this.bcGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChemCateInfoEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "化学品信息";
            this.Load += new System.EventHandler(this.frmChemCateInfoEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).EndInit();
            this.bcGroupBox1.ResumeLayout(false);
            this.bcGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel9;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel8;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel7;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel6;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel5;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel4;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel3;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel2;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel1;
        private CommonCtrls.BaseCtrls.BCLabel lbUnit;
        private CommonCtrls.BaseCtrls.BCLabel lbName;
        private CommonCtrls.BaseCtrls.BCLabel lbType;
        private CommonCtrls.BaseCtrls.BCLabel lbTRANSPORTATION_STORAGE;
        private CommonCtrls.BaseCtrls.BCLabel lbHARM_EMERGENCY;
        private CommonCtrls.BaseCtrls.BCLabel lbProImport;
        private CommonCtrls.BaseCtrls.BCLabel lbILLEGAL;
        private CommonCtrls.BaseCtrls.BCLabel lbUse;
        private CommonCtrls.BaseCtrls.BCLabel lbPhy;
        private CommonCtrls.UCRichEdit ucRichEdit1;
    }
}
