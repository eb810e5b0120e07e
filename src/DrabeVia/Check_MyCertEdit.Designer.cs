namespace DrabeVia
{
    partial class Check_MyCertEdit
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
            this.lblCertType = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.btnSaveToFile = new CommonCtrls.BaseCtrls.BCButton();
            this.btnPrint = new CommonCtrls.BaseCtrls.BCButton();
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.bcGroupBox1 = new CommonCtrls.BaseCtrls.BCGroupBox();
            this.uC_PDFControl_Adobe1 = new CommonCtrls.ExtendCtls.UC_PDFControl_Adobe();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).BeginInit();
            this.bcGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCertType
            // 
            this.lblCertType.AutoSize = true;
            this.lblCertType.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCertType.Location = new System.Drawing.Point(387, 10);
            this.lblCertType.Name = "lblCertType";
            this.lblCertType.Size = new System.Drawing.Size(87, 15);
            this.lblCertType.TabIndex = 1;
            this.lblCertType.Text = "许可证类型";
            // 
            // bcPanel1
            // 
            this.bcPanel1.Controls.Add(this.bcLabel1);
            this.bcPanel1.Controls.Add(this.btnSaveToFile);
            this.bcPanel1.Controls.Add(this.btnPrint);
            this.bcPanel1.Controls.Add(this.lblCertType);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(894, 37);
            this.bcPanel1.TabIndex = 2;
            // 
            // btnSaveToFile
            // 
            this.btnSaveToFile.Location = new System.Drawing.Point(717, 6);
            this.btnSaveToFile.Name = "btnSaveToFile";
            this.btnSaveToFile.Size = new System.Drawing.Size(131, 27);
            this.btnSaveToFile.TabIndex = 2;
            this.btnSaveToFile.Text = "另存为文件...";
            this.btnSaveToFile.UseVisualStyleBackColor = false;
            this.btnSaveToFile.Click += new System.EventHandler(this.btnSaveToFile_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(560, 6);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(131, 27);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "证件打印";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.IsShowUnUse = false;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 625);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(894, 47);
            this.ucSaveControl1.TabIndex = 9;
            // 
            // bcGroupBox1
            // 
            this.bcGroupBox1.Caption = "";
            this.bcGroupBox1.Controls.Add(this.uC_PDFControl_Adobe1);
            this.bcGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bcGroupBox1.Location = new System.Drawing.Point(0, 37);
            this.bcGroupBox1.Name = "bcGroupBox1";
            this.bcGroupBox1.Size = new System.Drawing.Size(894, 588);
            this.bcGroupBox1.TabIndex = 10;
            // 
            // uC_PDFControl_Adobe1
            // 
            this.uC_PDFControl_Adobe1.ChemicalVisible = true;
            this.uC_PDFControl_Adobe1.Data = null;
            this.uC_PDFControl_Adobe1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_PDFControl_Adobe1.IsRegister = true;
            this.uC_PDFControl_Adobe1.Location = new System.Drawing.Point(2, 23);
            this.uC_PDFControl_Adobe1.Name = "uC_PDFControl_Adobe1";
            this.uC_PDFControl_Adobe1.Size = new System.Drawing.Size(890, 563);
            this.uC_PDFControl_Adobe1.TabIndex = 0;
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(12, 11);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(0, 14);
            this.bcLabel1.TabIndex = 11;
            // 
            // Check_MyCertEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 672);
            this.Controls.Add(this.bcGroupBox1);
            this.Controls.Add(this.ucSaveControl1);
            this.Controls.Add(this.bcPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Check_MyCertEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "许可证信息";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Check_MyCertEdit_FormClosed);
            this.Load += new System.EventHandler(this.Check_MyCertEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.bcPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).EndInit();
            this.bcGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.BaseCtrls.BCLabel lblCertType;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox1;
        private CommonCtrls.BaseCtrls.BCButton btnPrint;
        private System.Windows.Forms.PrintDialog printDialog1;
        private CommonCtrls.BaseCtrls.BCButton btnSaveToFile;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private CommonCtrls.ExtendCtls.UC_PDFControl_Adobe uC_PDFControl_Adobe1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel1;
    }
}
