namespace DrabeVia
{
    partial class FrmReportYearPrint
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
            this.uC_PDFControl_Adobe1 = new CommonCtrls.ExtendCtls.UC_PDFControl_Adobe();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.userAddForReport1 = new CommonCtrls.ExtendCtls.UserAddForReport();
            this.SuspendLayout();
            // 
            // uC_PDFControl_Adobe1
            // 
            this.uC_PDFControl_Adobe1.ChemicalVisible = true;
            this.uC_PDFControl_Adobe1.Data = null;
            this.uC_PDFControl_Adobe1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_PDFControl_Adobe1.IsRegister = true;
            this.uC_PDFControl_Adobe1.Location = new System.Drawing.Point(0, 0);
            this.uC_PDFControl_Adobe1.Name = "uC_PDFControl_Adobe1";
            this.uC_PDFControl_Adobe1.Size = new System.Drawing.Size(997, 626);
            this.uC_PDFControl_Adobe1.TabIndex = 1;
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // userAddForReport1
            // 
            this.userAddForReport1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.userAddForReport1.Location = new System.Drawing.Point(0, 590);
            this.userAddForReport1.Name = "userAddForReport1";
            this.userAddForReport1.Size = new System.Drawing.Size(997, 36);
            this.userAddForReport1.TabIndex = 31;
            this.userAddForReport1.OnClose += new System.EventHandler(this.userAddForReport1_OnClose);
            this.userAddForReport1.OnPrinter += new System.EventHandler(this.userAddForReport1_OnPrinter);
            this.userAddForReport1.OnSaveAs += new System.EventHandler(this.userAddForReport1_OnSaveAs);
            // 
            // FrmReportYearPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(997, 626);
            this.Controls.Add(this.userAddForReport1);
            this.Controls.Add(this.uC_PDFControl_Adobe1);
            this.Name = "FrmReportYearPrint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "年度统计报表打印";
            this.Load += new System.EventHandler(this.FrmReportYearPrint_Load);
            this.ResumeLayout(false);

        }

        #endregion
        private CommonCtrls.ExtendCtls.UC_PDFControl_Adobe uC_PDFControl_Adobe1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private CommonCtrls.ExtendCtls.UserAddForReport userAddForReport1;
    }
}
