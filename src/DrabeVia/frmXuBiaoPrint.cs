/*
 * Shows a fixed PDF from the application folder in an embedded viewer with print and save buttons.
 * On load the buttons are first pinned near the right edge, then the viewer gets the file path;
 * each button only hands its click to the viewer.
 */
using KernelUtils;
using System;
using System.Windows.Forms;

namespace DrabeVia
{
    public partial class frmXuBiaoPrint : CommonCtrls.frmBase
    {
        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel2;
        private CommonCtrls.BaseCtrls.BCButton btnPrint;
        private CommonCtrls.BaseCtrls.BCButton btnSave;
        private CommonCtrls.ExtendCtls.UC_PDFControl_Adobe uC_PDFControl_Adobe1;

        public frmXuBiaoPrint()
        {
            //创建
            this.InitializeComponent();
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            this.uC_PDFControl_Adobe1.PrintPDF();
        }

        private void frmXuBiaoPrint_Load(object sender, EventArgs e)
        {
            //移动按钮
            MoveTheButton();
            //绑定数据
            BindData();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            // StartupPath lacks a trailing separator, hence the added backslash; the file's
            // existence is not checked here.
            string pdfPath = Application.StartupPath + "\\XuBiao.PDF";
            uC_PDFControl_Adobe1.setPafPath(pdfPath);
        }

        /// <summary>
        /// 移动按钮
        /// </summary>
        private void MoveTheButton()
        {
            // At Width 1000, Save lands at 850 and Print at 740, so the 99-pixel Print button ends
            // 11 pixels before Save.
            this.btnSave.Left = this.Width - 150;
            this.btnPrint.Left = this.Width - 260;
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.uC_PDFControl_Adobe1.SavePDF();
        }
    }
}
