/*
 * Shows an existing application read-only, or collects a new one from a licence lookup. The
 * constructor loads the record when given a BS_LOGOUT_APPLY, and the Load handler calls BindData,
 * which fills the controls or leaves them blank. For a new entry the user runs one of two checks,
 * by licence number or by 彩虹号. Each check clears the other field, queries BRLicenseHelper, puts
 * the match into ucCertInfoForConfirm1 and sets CheckResult. Submitting calls Save(true), which
 * copies that licence into a new record and passes it to ApplyLogOutHelper.Save1, but only when
 * the last check set CheckResult to 2.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Elvonex.Data;
using PIS.Entities;
using PIS.Utils;
using WebAccess;

namespace DrabeVia
{
    public partial class DoCancellation : CommonCtrls.frmBase
    {
        /// <summary>
        /// Record being shown; null means the form is creating a new entry. Save replaces it with a
        /// fresh object.
        /// </summary>
        BS_LOGOUT_APPLY ds = null;

        /// <summary>
        /// 0 = nothing found, 1 = found but rejected, 2 = found and accepted. Save proceeds only on
        /// 2.
        /// </summary>
        int CheckResult = 0;

        /// <summary>
        /// Used only by the constructor; Save creates its own helper bound to this form.
        /// </summary>
        ApplyLogOutHelper bra = new ApplyLogOutHelper(null);

        public DoCancellation(object ob)
        {
            InitializeComponent();
            // Only the ID of the passed object is used; ds comes from GetOneByID.
            BS_LOGOUT_APPLY value = ob as BS_LOGOUT_APPLY;
            if (value != null)
            {
                ds = bra.GetOneByID(value.ID);
            }
        }

        private void DoCancellation_Load(object sender, EventArgs e)
        {
            // The designer marks both fields as required. Clearing the flags here leaves the
            // emptiness test to each check handler, which needs only its own field.
            bcCode.IsMustInput = false;
            tbCertNumber.IsMustInput = false;
            this.ucCertInfoForConfirm1.SetEnabled(false);
            this.ucSaveControl1.IsShowSave = false;
            // BindData copes with null ds itself; the branches differ only in the title suffix and
            // whether related documents can be edited.
            if (ds != null)
            {
                BindData();
                this.Text += " - 查看";
                this.ucRelatedDoc1.SetEnabled(false);
            }
            else
            {
                this.Text += " - 新增";
                BindData();
                this.ucRelatedDoc1.SetEnabled(true);
            }
        }

        #region 检查
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Clearing the other field lets Save's bcCode.Text test tell which lookup ran last.
            bcCode.Text = "";
            //检查
            string msg = "";
            msg += CheckInputMsg(bcGroupBox1);
            if (msg.Trim() != "")
            {
                MsgError(msg);
                return;
            }

            string cert = tbCertNumber.Text.Trim();
            if (string.IsNullOrEmpty(cert))
            {
                MsgError("请输入许可证/备案证明编号!");
                return;
            }

            msg = "编号为[" + cert + "]的" + "许可证/备案证明";
            BRLicenseHelper helper = new BRLicenseHelper(this);
            // Quotes are doubled before the filter is built, so AB'1 becomes LICENSE_NO='AB''1'.
            // Only the first match is used.
            List<object> olist = helper.Query1(" LICENSE_NO='" + cert.Replace("'", "''") + "'");
            if (olist.Count > 0)
            {
                // Set to 1 before the status tests, so a rejection below leaves CheckResult below
                // 2 and blocks Save even after an earlier successful check.
                CheckResult = 1;
                //检查是否注销
                BS_LICENSE model = (BS_LICENSE)olist[0];
                string status = model.STATUS;
                // Status 9203 or 9207 rejects the licence; no other status is tested here.
                if (status == "9203")
                {
                    this.ShowMsg(msg + "已注销，无需再注销！");
                    ucCertInfoForConfirm1.ShowForm();
                    return;
                }
                if (status == "9207")
                {
                    this.ShowMsg(msg + "已作废，无需再注销！");
                    ucCertInfoForConfirm1.ShowForm();
                    return;
                }
                // Save later reads this licence back through GetData_License.
                ucCertInfoForConfirm1.SetData_License = model;
                CheckResult = 2;
            }
            else
            {
                CheckResult = 0;
                ShowMsg(msg + "不存在或不是本单位申请的！");
                ucCertInfoForConfirm1.ShowForm();
            }
        }

        private void bcButton1_Click(object sender, EventArgs e)
        {
            // Mirrors btnCheck_Click: clears the licence number so only the 彩虹号 drives this check.
            tbCertNumber.Text = "";
            //检查
            string msg = "";
            msg += CheckInputMsg(bcGroupBox1);
            if (msg.Trim() != "")
            {
                MsgError(msg);
                return;
            }

            string securityNumber = bcCode.Text.Trim();
            if (string.IsNullOrEmpty(securityNumber))
            {
                MsgError("请输入彩虹号!");
                return;
            }

            msg = "编号为[" + securityNumber + "]的" + "彩虹号";
            BRLicenseHelper helper = new BRLicenseHelper(this);
            // Unlike the licence lookup, this one also requires OTHER_PLACE to be null.
            List<object> olist = helper.Query1(" SECURITYNUMBER='" + securityNumber.Replace("'", "''") + "' AND OTHER_PLACE IS NULL");
            if (olist.Count > 0)
            {
                CheckResult = 1;
                //检查是否注销
                BS_LICENSE model = (BS_LICENSE)olist[0];
                string status = model.STATUS;
                if (status == "9203")
                {
                    this.ShowMsg(msg + "已被注销，请检查！");
                    ucCertInfoForConfirm1.ShowForm();
                    return;
                }
                // After the status test, a licence already used or already in a pending
                // application is rejected as well.
                if (BRLicenseHelper.Default.CheckIsIOput(securityNumber))
                {
                    this.ShowMsg(msg + "已经使用，无法注销，请进行核销！");
                    ucCertInfoForConfirm1.ShowForm();
                    return;
                }
                if (BRLicenseHelper.Default.CheckIsApplyCal(securityNumber))
                {
                    this.ShowMsg(msg + "已经在申请注销中，请等待审批！");
                    ucCertInfoForConfirm1.ShowForm();
                    return;
                }

                ucCertInfoForConfirm1.SetData_License = model;
                CheckResult = 2;
                // Needed so a successful match does not fall through to the not-found branch.
                return;
            }
            CheckResult = 0;
            ShowMsg(msg + "不存在或不是本单位申请的！");
            ucCertInfoForConfirm1.ShowForm();
        }
        #endregion

        #region 数据操作

        private void BindData()
        {
            if (ds != null)
            {
                // View mode: approval history, related documents and licence details all come from
                // the stored record.
                ucApprovalFlow1.ShowForm(ds.Approvals, SysEnums.BR_Type.BUSS_LOGOUTAPPLY, ds.SEQ_NO, ds.STATUS);
                ucRelatedDoc1.ShowForm(SysEnums.BR_Type.BUSS_LOGOUTAPPLY, ds);

                ucCertInfoForConfirm1.ShowForm(ds);

                //----绑定----
                this.tbCause.Text = ds.REASON;
                bcCode.Text = ds.SECURITYNUMBER;
                tbCertNumber.Text = ds.LICENSE_NO;

                // Locks both input groups and leaves only a close button, so the stored record
                // cannot be changed.
                ucCertInfoForConfirm1.SetEnabled(false);
                ucCertInfoForConfirm1.SetEnabled(bcGroupBox1, false);
                ucCertInfoForConfirm1.SetEnabled(bcGroupBox3, false);
                //----按钮----
                this.ucSaveControl1.IsShowCloseOnly = true;
            }
            else
            {
                ucApprovalFlow1.ShowForm((BS_ENTERPRISE_INFO)null);
                ucRelatedDoc1.ShowForm(SysEnums.BR_Type.BUSS_LOGOUTAPPLY, null);
                ucCertInfoForConfirm1.ShowForm();
            }
        }

        private bool Save(bool isSumit)
        {
            // Every field below comes from the licence chosen by the last successful check, not
            // from the text boxes.
            if (CheckResult == 2)
            {
                //检查
                string msg = "";
                msg += CheckInputMsg(bcGroupBox1);
                msg += CheckInputMsg(bcGroupBox3);
                if (msg.Trim() != "")
                {
                    MsgError(msg);
                    return false;
                }
                if (!base.ShowConfirmMsg(isSumit))
                {
                    return false;
                }

                // Always a new object; any record loaded earlier is discarded.
                ds = new BS_LOGOUT_APPLY();
                //绑定数据
                BS_LICENSE lice = ucCertInfoForConfirm1.GetData_License;

                ClassForSaveToDB fsdb = new ClassForSaveToDB();
                fsdb.IsSubmit = isSumit;

                ds.BS_PC_CATE_CODE = lice.PC_CATE_CODE;
                ds.BS_PC_CATE_NAME = lice.PC_CATE_NAME;
                ds.BS_PC_QTY = lice.PC_QTY;
                ds.BS_PC_UNIT = lice.PC_UNIT;
                ds.LICENSE_NO = lice.LICENSE_NO;
                ds.BS_STATUS = lice.STATUS;
                ds.SOURCE_NAME = lice.BUY_NAME;
                ds.TARGET_NME = lice.SELL_NAME;
                ds.TRANSFER_NAME = lice.TRA_NAME;
                ds.LICENSE_ID = lice.ID;
                ds.REASON = this.tbCause.Text.Trim();

                // A non-empty 彩虹号 means the code lookup ran last, so TYPE is fixed to 8001;
                // otherwise it is the licence's TYPE_CODE. Either way the name is looked up from
                // the code.
                if (bcCode.Text != "")
                {
                    ds.TYPE = "8001";//彩虹号
                    ds.TYPE_NAME = SqliteOperateDataHelper.GetNameWithCode(ds.TYPE);
                }
                else
                {
                    ds.TYPE = lice.TYPE_CODE;
                    ds.TYPE_NAME = SqliteOperateDataHelper.GetNameWithCode(ds.TYPE);
                }
                // Taken from the licence, not from the bcCode text box.
                ds.SECURITYNUMBER = lice.SECURITYNUMBER;
                ds.BS_ADATE = lice.ADATE;
                // Related documents are attached to ds before the record itself is saved.
                ucRelatedDoc1.Save(SysEnums.BR_Type.BUSS_LOGOUTAPPLY, ds);

                ApplyLogOutHelper bra = new ApplyLogOutHelper(this);
                return bra.Save1(ds, fsdb);
            }
            else
            {
                ShowMsg("请检查许可证/备案证明编号或彩虹号！");
                return false;
            }
        }


        #endregion

        private void ucSaveControl1_OnSubmit(object sender, EventArgs e)
        {
            // On failure the buttons stay enabled so the user can retry; the form closes passing
            // the result.
            bool ok = Save(true);
            this.ShowSubmitMsg(ok);
            (sender as CommonCtrls.UCSaveControl).SetBtnEnabled(!ok);
            this.Close(ok);
        }

        private void tbCertNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the licence check; the 彩虹号 box has no such shortcut.
            if (e.KeyCode == Keys.Return)
            {
                this.btnCheck_Click(sender, e);
            }
        }

        private void tbCause_TextChanged(object sender, EventArgs e)
        {
            // The limit is applied on every text change; the notice appears only when the length
            // is exactly 200.
            tbCause.Properties.MaxLength = 200;
            if (tbCause.Text.Length == 200)
            {
                this.MsgInfo("最多可输入200字！");
            }
        }
    }
}
