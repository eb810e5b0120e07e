using PIS.Utils;
using CommonCtrls.ExtendCtls;
using System;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Data.SqlClient;



namespace DrabeVia
{
    partial class ReportYearStat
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
            this.uC_PDFControl_Adobe1 = new CommonCtrls.ExtendCtls.UC_PDFControl_Adobe();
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
            this.uC_PDFControl_Adobe1.Size = new System.Drawing.Size(816, 515);
            this.uC_PDFControl_Adobe1.TabIndex = 0;
            // 
            // ReportYearStat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(816, 515);
            this.Controls.Add(this.uC_PDFControl_Adobe1);
            this.Name = "ReportYearStat";
            this.Text = "企业年度情况上报";
            this.Load += new System.EventHandler(this.ReportYearStat_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.ExtendCtls.UC_PDFControl_Adobe uC_PDFControl_Adobe1;
    }
    public partial class ReportYearStat : CommonCtrls.frmBase
    {
      
        public ReportYearStat()
        {
            InitializeComponent();
        }
        private void ReportYearStat_Load(object sender, EventArgs e)
        {
            BindData();
        }

        private void BindData()
        {
            PDFITEXTSharp pdfITEXTSharp = new PDFITEXTSharp();
            pdfITEXTSharp.MakePDF(AppDomain.CurrentDomain.BaseDirectory + "MyTest.pdf");
            string docPathPDF = Application.StartupPath.ToString() + "\\MyTest.pdf";
            uC_PDFControl_Adobe1.setPafPath(docPathPDF);      
         

        }
    }
}
