/*
 * Shows one license record passed in as an object and lets the user print it or save it as a PDF.
 * The constructor labels the record by its type, then either loads its stored PDF data into the
 * viewer or, when none is stored, queries certificate details by license number and opens a
 * separate dialog for them. Printing or a successful save raises the record's print count and
 * submits the record through BRLicenseHelper. Records in any of three listed statuses get both
 * buttons disabled, and closing the form deletes the viewer's temporary PDF.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCtrls;
using KernelUtils;
using PIS.Entities;
using WebAccess;

namespace DrabeVia
{
    public partial class Check_MyCertEdit : frmBase
    {
        private BRLicenseHelper brLicense;
        private BS_LICENSE bs = new BS_LICENSE();

        public Check_MyCertEdit(object ob)
        {
            InitializeComponent();
            // The as cast gives null for any object that is not a BS_LICENSE, replacing the
            // default instance; ShowForm skips its work in that case.
            bs = ob as BS_LICENSE;
            ShowForm();
            BindData();
        }

        // 显示证件类型
        private void ShowForm()
        {
            if (bs != null)
            {
                // For example, TYPE "购买" gives "购买许可证/备案证明", while "调剂" or "退货" is overwritten
                // below to "调剂备案证明" or "退货备案证明".
                this.lblCertType.Text = bs.TYPE + "许可证/备案证明";
                if (bs.TYPE == "调剂" || bs.TYPE == "退货")
                {
                    this.lblCertType.Text = bs.TYPE + "备案证明";
                }
            }
        }

        // 窗体加载
        private void Check_MyCertEdit_Load(object sender, EventArgs e)
        {
            // Centering happens in Load, after ShowForm has set the auto-sized label's text, so
            // its width matches that text.
            this.lblCertType.Left = (this.Width - this.lblCertType.Width) / 2;
            this.ucSaveControl1.IsShowCloseOnly = true;
            this.bcLabel1.Text = "该证已打印" + bs.PRINT_NUMBER.ToString() + "次状态为" + bs.STATUS_TYPE.ToString();
        }

        // 绑定数据
        private void BindData()
        {
            brLicense = new BRLicenseHelper(this);
            // Any status other than the three listed codes allows viewing; those three fall
            // through to disable printing and saving.
            if (bs.STATUS != "9108" && bs.STATUS != "9109" && bs.STATUS != "9110")
            {
                // With no stored PDF, the viewer stays empty and the certificate details arrive
                // later through br_OnQueryEnd.
                if (bs.DATA == null)
                {
                    BRLicenseHelper helper = new BRLicenseHelper(this);
                    helper.OnQueryEnd += new QueryEnd(br_OnQueryEnd);
                    // The license number is quoted into the filter text, so a value like A'1
                    // becomes LICENSE_NO='A''1'.
                    helper.GetCertInfoForTra("LICENSE_NO='" + QuoteLiteral(bs.LICENSE_NO) + "'", bs.LICENSE_NO);
                    return;
                }
                this.uC_PDFControl_Adobe1.Data = bs.DATA;
                return;
            }
            this.btnPrint.Enabled = false;
            this.btnSaveToFile.Enabled = false;
            ShowMsg("此证件不能打印，请检查其状态！");
        }

        // 转义条件中的字符串值
        private static string QuoteLiteral(string value)
        {
            // Doubles each single quote; null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        // 查询完成
        private void br_OnQueryEnd(List<object> result)
        {
            if (result != null && result.Count > 0)
            {
                // Only the first result is inspected, and its runtime type picks which certificate
                // dialog opens.
                if (result[0] is VL_CERTFORTRA)
                {
                    CommonCtrls.UserCtrls.ApplyCertControl.CertCheck.CertShow certShow = new CommonCtrls.UserCtrls.ApplyCertControl.CertCheck.CertShow(result[0]);
                    certShow.ShowDialog();
                }
                if (result[0] is VL_CERTFORBUY)
                {
                    CommonCtrls.UserCtrls.Cert1ShowGouMai certShowBuy = new CommonCtrls.UserCtrls.Cert1ShowGouMai(result[0]);
                    certShowBuy.ShowDialog();
                }
            }
        }

        // 证件打印
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from printing or from the save below lands in the catch, so a
                // failed print neither keeps the increment message-free nor skips the printer
                // warning.
                this.uC_PDFControl_Adobe1.PrintPDF();
                bs.PRINT_NUMBER++;
                Save(true);
            }
            catch
            {
                ShowMsg("请检查打印机");
            }
        }

        // 另存为文件
        private void btnSaveToFile_Click(object sender, EventArgs e)
        {
            // The count rises and is saved only when SavePDF1 returns true.
            bool saved = this.uC_PDFControl_Adobe1.SavePDF1();
            if (saved)
            {
                bs.PRINT_NUMBER++;
                Save(true);
            }
        }

        // 窗体关闭时删除临时文件
        private void Check_MyCertEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.uC_PDFControl_Adobe1.DeleteTempPdf();
        }

        // 保存数据
        private void Save(bool isSubmit)
        {
            // Both callers pass true, so each print or save submits the whole record, including
            // the new PRINT_NUMBER.
            BRLicenseHelper helper = new BRLicenseHelper(this);
            ClassForSaveToDB forsave = new ClassForSaveToDB();
            forsave.IsSubmit = isSubmit;
            helper.Save1(bs, forsave);
        }
    }
}
