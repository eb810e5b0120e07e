/*
 * Hosts the edit form for one adjustment application. The load handler chooses between new,
 * copy-add, editable and read-only view from the passed row and its status, then fetches the full
 * record through the helper. ShowForm pushes that record into the child controls. Save and Submit
 * both go through Save, which validates the two info controls, asks for confirmation, copies the
 * control values into the record and sends it with the submit flag. The ds field links loading,
 * saving and the license viewer.
 */
using System;
using System.Windows.Forms;
using PIS.Entities;
using DevExpress.XtraEditors;
using WebAccess;
using PIS.Utils;
using KernelUtils;
using CommonCtrls;

namespace DrabeVia
{
    public partial class Apply_AdjustCertEdit : frmBase
    {
        /// <summary>
        /// Cleared only in read-only view; the load handler then passes it to the related-documents
        /// control.
        /// </summary>
        bool IsEnabled = true;
        AdjLicenseHelper br;
        BS_ADJLICENSE_APPLY ds;
        VL_ADJLICENSE_APPLY view;

        public Apply_AdjustCertEdit(object o)
        {
            InitializeComponent();
            // An argument that is null or of another type leaves view null, which the load handler
            // treats as a new application.
            view = o as VL_ADJLICENSE_APPLY;
            this.Shown += new EventHandler(Apply_AdjustCertEdit_Shown);
        }

        /// <summary>
        /// Runs once the form is visible, so a locked enterprise sees the error and then the form
        /// closes.
        /// </summary>
        void Apply_AdjustCertEdit_Shown(object sender, EventArgs e)
        {
            if (Statics.IsLock)
            {
                MsgError("当前企业已经被锁定，该功能不可以使用！");
                this.Close();
            }
        }

        private void Apply_AdjustCertEdit_Load(object sender, EventArgs e)
        {
            if (view == null)
            {
                this.Text += " - 新增";
            }
            else if (IsCopyAdd)
            {
                this.Text += " - 新增";
            }
            else
            {
                this.Text = view.SEQ_NO;
                // Only an application still in the pending-report status stays editable. Any other
                // status opens read-only with just a close button, plus the license button when a
                // license exists for this ID.
                if (view.STATUS == Helper.GetEnumStr(SysEnums.ApplyStatus.待上报))
                {
                    this.Text = view.CHEMICAL + " 申请 - 编辑";
                }
                else
                {
                    this.Text += " - 查看";
                    ucSaveControl1.IsShowCloseOnly = true;
                    ucSaveControl1.IsShowLicense = BRLicenseHelper.Default.IsHaveLicense(view.ID);
                    IsEnabled = false;
                    applyAdjChemicalInfo1.SetEnabled(false);
                    applyAdjToBusinessInfo1.SetEnabled(false);
                }
            }
            // For a new application ds stays null, so ShowForm fills only the related-documents
            // and approval controls.
            br = new AdjLicenseHelper(this);
            if (view != null)
            {
                // The list row supplies only the ID; the full record, including its approvals, is
                // loaded here.
                ds = br.GetOneByID(view.ID);
            }
            ShowForm();
            ucRelatedDoc1.SetEnabled(this.IsEnabled);
            applyAdjChemicalInfo1.SetTypeName = "调剂";
            applyAdjToBusinessInfo1.TypeName = "调出";
        }

        private void ShowForm()
        {
            // Copy-add skips the approval flow and shows related documents under the application
            // type with no record, so the copy starts without the source's documents.
            if (!IsCopyAdd)
            {
                ucRelatedDoc1.ShowForm(SysEnums.BR_Type.调剂证明, ds);
                if (ds != null)
                {
                    ucApprovalFlow1.ShowForm(ds.Approvals, SysEnums.BR_Type.调剂证明, ds.SEQ_NO, ds.STATUS);
                }
                else
                {
                    ucApprovalFlow1.ShowForm((BS_ENTERPRISE_INFO)null);
                }
            }
            else
            {
                ucRelatedDoc1.ShowForm(SysEnums.BR_Type.调剂申请, null);
            }

            // A new record has nothing further to display.
            if (ds == null)
            {
                return;
            }

            applyAdjChemicalInfo1.ShowForm(ds, IsCopyAdd);
            applyAdjToBusinessInfo1.ShowForm(ds);
        }

        #region --主界面方法--

        private void ucSaveControl1_OnSave(object sender, EventArgs e)
        {
    		// On success the control's buttons are disabled before Close receives the result;
    		// submit differs only in the flag passed to Save.
    		bool bResult = Save(false);
            ShowSaveMsg(bResult);
            ((UCSaveControl)sender).SetBtnEnabled(!bResult);
            Close(bResult);
        }

        private void ucSaveControl1_OnSubmit(object sender, EventArgs e)
        {
            bool bResult = Save(true);
            ShowSubmitMsg(bResult);
            ((UCSaveControl)sender).SetBtnEnabled(!bResult);
            Close(bResult);
        }
        #endregion

        private bool Save(bool isSubmit)
        {
            string inputMsg = "";
            // Messages from both controls are concatenated, and any non-blank text stops before
            // the confirmation prompt.
            inputMsg += applyAdjChemicalInfo1.CheckInputMsg();
            inputMsg += applyAdjToBusinessInfo1.CheckInputMsg();
            if (inputMsg.Trim() != "")
            {
                MsgError(inputMsg);
                return false;
            }
            if (!ShowConfirmMsg(isSubmit))
            {
                return false;
            }

            // New and copy-add both fill a fresh object instead of the loaded one.
            if (ds == null || IsCopyAdd)
            {
                ds = new BS_ADJLICENSE_APPLY();
            }

            applyAdjChemicalInfo1.Save(ds);
            applyAdjToBusinessInfo1.Save(ds);
            // Related documents are saved under the certificate type, even though copy-add
            // displayed them under the application type.
            ucRelatedDoc1.Save(SysEnums.BR_Type.调剂证明, ds);
            ClassForSaveToDB classForSaveToDB = new ClassForSaveToDB();
            classForSaveToDB.IsSubmit = isSubmit;
            classForSaveToDB.EI_TYPE_SELL = applyAdjToBusinessInfo1.EI_TYPE;
            classForSaveToDB.EI_SUB_TYPE_SELL = applyAdjToBusinessInfo1.EI_SUB_TYPE;
            // Fixed type code sent with every save from this form.
            classForSaveToDB.APPLYCERT_TYPECODE = "0407";

            return br.Save1(ds, classForSaveToDB);
        }

        private void ucSaveControl1_OnShowLicense(object sender, EventArgs e)
        {
            BRLicenseHelper brLicenseHelper = new BRLicenseHelper(this);
            // The local ds is the license and this.ds is the application. The ID's single quotes
            // are doubled before it goes into the filter text.
            BS_LICENSE ds = brLicenseHelper.GetApply(" BRID='" + this.ds.ID.Replace("'", "''") + "'");
            if (ds != null)
            {
                Check_MyCertEdit form = new Check_MyCertEdit(ds);
                form.ShowDialog();
            }
        }

    }
}
