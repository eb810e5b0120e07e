/*
 * Shows a yearly statistics report as a PDF: on load, PrintReportYear writes MyTest.pdf into the
 * application folder and the embedded viewer opens that file, while the bottom bar's close, print
 * and save-as events go to the form and viewer.
 */
using System;
using System.Windows.Forms;
using CommonCtrls;

namespace DrabeVia
{
    /// <summary>
    /// 年度统计报表打印
    /// </summary>
    public partial class FrmReportYearPrint : frmBase
    {
        public FrmReportYearPrint()
        {
            InitializeComponent();
        }

        private void FrmReportYearPrint_Load(object sender, EventArgs e)
        {
          
            this.userAddForReport1.IsShowClose = true;

            BindData();
        }

        private void BindData()
        {
            PrintReportYear _print = new PrintReportYear();
            _print.MakePDF(AppDomain.CurrentDomain.BaseDirectory + "MyTest.pdf");
            // Built from Application.StartupPath rather than the BaseDirectory used above, so both
            // must name the same folder for the viewer to find the new file.
            string URL = Application.StartupPath + "\\" + "MyTest.pdf";
            this.uC_PDFControl_Adobe1.setPafPath(URL);
        }

        private void userAddForReport1_OnClose(object sender, EventArgs e)
        {
            this.Close();
        }

        private void userAddForReport1_OnPrinter(object sender, EventArgs e)
        {
            // Prints whatever PDF BindData loaded into the viewer.
            this.uC_PDFControl_Adobe1.PrintPDF();
        }

        private void userAddForReport1_OnSaveAs(object sender, EventArgs e)
        {
            this.uC_PDFControl_Adobe1.SavePDF1();
        }

    }

}
