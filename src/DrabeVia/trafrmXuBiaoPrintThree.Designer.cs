namespace DrabeVia
{
    partial class trafrmXuBiaoPrintThree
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
        /// 设计器支持所需的方法 - 不要修改这个方法的内容。
        /// 可使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.btnSave = new CommonCtrls.BaseCtrls.BCButton();
            this.btnPrint = new CommonCtrls.BaseCtrls.BCButton();
            this.uC_PDFControl_Adobe1 = new CommonCtrls.ExtendCtls.UC_PDFControl_Adobe();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bcPanel1
            // 
            this.bcPanel1.Controls.Add(this.btnSave);
            this.bcPanel1.Controls.Add(this.btnPrint);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(905, 43);
            this.bcPanel1.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(763, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(99, 27);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(622, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(99, 27);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // uC_PDFControl_Adobe1
            // 
            this.uC_PDFControl_Adobe1.ChemicalVisible = true;
            this.uC_PDFControl_Adobe1.Data = null;
            this.uC_PDFControl_Adobe1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_PDFControl_Adobe1.IsRegister = true;
            this.uC_PDFControl_Adobe1.Location = new System.Drawing.Point(0, 43);
            this.uC_PDFControl_Adobe1.Name = "uC_PDFControl_Adobe1";
            this.uC_PDFControl_Adobe1.Size = new System.Drawing.Size(905, 546);
            this.uC_PDFControl_Adobe1.TabIndex = 3;
            // 
            // trafrmXuBiaoPrintThree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(905, 589);
            this.Controls.Add(this.uC_PDFControl_Adobe1);
            this.Controls.Add(this.bcPanel1);
            this.Name = "trafrmXuBiaoPrintThree";
            this.Text = "运输续表打印-备案证明";
            this.Load += new System.EventHandler(this.trafrmXuBiaoPrintThree_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
