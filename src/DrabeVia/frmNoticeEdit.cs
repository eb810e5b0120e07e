/*
 * Shows one notice read-only and, when the notice asks for a receipt, lets the user sign it by
 * ticking a checkbox and entering the legal representative's name. The constructor picks the
 * button set from IF_RECEIPT. Load then fills the header and body, looks up any existing signature
 * record and locks the form if it is already signed. Submit validates, confirms and saves that
 * record. The detail field carries the looked-up record into Save, so a record found by Load is
 * updated in place and a new one is built only when none was found.
 */
using System;
using System.Windows.Forms;
using CommonCtrls;
using KernelUtils;
using WebAccess;
using PIS.Entities;
using PIS.Utils;
using ValidateId;

namespace DrabeVia
{
    public partial class frmNoticeEdit : frmBase
    {
        private InfoNoticeHelper br;
        private INFO_NOTICE ds;
        /// <summary>
        /// Signature record for this notice; Load fills it when a receipt is required, otherwise it
        /// stays null until Save creates one.
        /// </summary>
        private NOTICE_ENTERPRISE detail;
        private InfoNoticeDetailHelper brr;
        public frmNoticeEdit(object o)
        {
            InitializeComponent();
            ds = o as INFO_NOTICE;
            if (ds.IF_RECEIPT != 1)
            {
                //非签收的话，隐藏该区域，保持按钮为：关闭、退出
                pnlSign.Visible = false;
                ucSaveControl1.IsShowCloseOnly = true;
            }
            else//需要签收的话，取消签收前，保持按钮为：签收、退出
            {
                ucSaveControl1.IsShowSave = false;
            }
        }

        private void frmNotice_Load(object sender, EventArgs e)
        {
            br = new InfoNoticeHelper(this);
            brr = new InfoNoticeDetailHelper(this);
            ShowForm();
            if (ds.IF_RECEIPT == 1 && ds.REC_ENTERPRISE == 2)
            {
                detail = brr.GetOneByPID(ds.ID);
                if (detail != null)
                {
                    // A SIGN_DATE in year 1 is the DateTime default, so any later year means a
                    // signature was stored.
                    if (detail.SIGN_DATE.Year > 1)//已签收
                    {
                        ucSaveControl1.IsShowCloseOnly = true;
                        chkAgree.Enabled = txtLRName.Enabled = false;

                        // Unhooking the handler first stops the next line from stamping the
                        // current time and re-enabling the name box, so the stored time and name
                        // are shown instead.
                        chkAgree.CheckedChanged -= chkAgree_CheckedChanged;
                        chkAgree.Checked = true;

                        lbAgreeTime.Text = detail.SIGN_DATE.ToString("yyyy-MM-dd HH:mm:ss");
                        txtLRName.Text = detail.SIGN_NAME;
                    }
                }
            }
            else if (ds.IF_RECEIPT == 1 && ds.REC_ENTERPRISE == 1)
            {
                detail = brr.GetOneByPID(ds.ID);
                // In this branch a STATUS of "0", the value Save writes, marks the record as
                // signed, not the date.
                if (detail != null && detail.STATUS == "0")//已签收
                {
                    ucSaveControl1.IsShowCloseOnly = true;
                    chkAgree.Enabled = txtLRName.Enabled = false;
                    chkAgree.CheckedChanged -= chkAgree_CheckedChanged;
                    chkAgree.Checked = true;

                    lbAgreeTime.Text = detail.SIGN_DATE.ToString("yyyy-MM-dd HH:mm:ss");
                    txtLRName.Text = detail.SIGN_NAME;
                }
            }
        }

        private void ShowForm()
        {
            if (ds == null)
            {
                return;
            }
            txtTitle.Text = ds.TITLE;
            lbTime.Text = ds.CREATEDATE.ToString("yyyy年MM月dd日");
            lbDeptName.Text = ds.DEPT_NAME;
            // Only DOC_TYPE "1" is loaded into the editor, as HTML; any other non-empty type
            // leaves the body blank.
            if (string.IsNullOrEmpty(ds.DOC_TYPE))
            {
                this.MsgError("文档类型错误！");
                return;
            }
            if (ds.DOC_TYPE == "1")
            {
                ucRichEdit1.LoadDocumentSyn(ds.CONTENT, DevExpress.XtraRichEdit.DocumentFormat.Html);
            }
        }

        private void ucSaveControl1_OnSubmit(object sender, EventArgs e)
        {
            bool isOk = Save();
            ShowSubmitMsg(isOk);

            ((UCSaveControl)sender).SetBtnEnabled(!isOk);
            Close(isOk);
        }

        /// <summary>
        /// The checks run in order: checkbox, then the required fields in the sign panel (the name
        /// box is marked must-input), then user confirmation. Any failure returns false before
        /// anything is written.
        /// </summary>
        private bool Save()
        {
            if (!chkAgree.Checked)
            {
                MsgError("请先进行签收（勾选签收、输入法定代表人姓名）!");
                return false;
            }
            string msg = "";
            msg = this.CheckInputMsg(pnlSign);
            if (msg.Trim() != "")
            {
                this.MsgError(msg);
                return false;
            }
            if (ShowConfirmMsg(true) == false)
            {
                return false;
            }
            if (detail == null)
            {
                detail = new NOTICE_ENTERPRISE()
                {
                    ID = Helper.MakeGuid(),
                    NOTICE_ID = ds.ID,
                    EM_ID = Statics.EM_ID
                };
            }

            detail.SIGN_NAME = txtLRName.Text;
            detail.SIGNUSERID = Statics.UserID;
            // The saved time is taken at save, not from the time shown when the box was ticked.
            detail.SIGN_DATE = DateTime.Now;
            detail.STATUS = "0";
            var save = new ClassForSaveToDB();
            save.IsSubmit = true;
            return brr.Save1(detail, save);
        }
        private void chkAgree_CheckedChanged(object sender, EventArgs e)
        {
            // An indeterminate check state changes nothing.
            if (chkAgree.CheckState == CheckState.Checked)
            {
                lbAgreeTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                txtLRName.Enabled = true;
            }
            else if (chkAgree.CheckState == CheckState.Unchecked)
            {
                txtLRName.Enabled = false;
                lbAgreeTime.Text = "";
                txtLRName.Text = "";
            }
        }
        //标题居中
        private void bcPanel2_Resize(object sender, EventArgs e)
        {
            txtTitle.Left = (bcPanel2.Width - txtTitle.Width) / 2;
        }
    }
}
