/*
 * Edits or views one return-certificate application. The constructor picks new, edit or read-only
 * mode from the object it is given, and Load then fetches the full record and fills the child
 * controls. The save bar's Save and Submit both run Save, which validates, asks for confirmation,
 * copies the controls into the entity and hands it to the helper. Three subscribed notifications
 * make the chemical and sales panels refill from a chosen license. br is created only in Load, so
 * Save and the record lookup depend on Load having run first.
 */
using System;
using System.Windows.Forms;
using CommonCtrls;
using WebAccess;
using PIS.Entities;
using PIS.Utils;


namespace DrabeVia
{
    public partial class Apply_ReturnCertEdit : frmBase
    {
        //业务逻辑操作
        RetLicenseHelper br;
        /// <summary>
        /// Null for a new application until Save creates it; otherwise loaded in Load from view.ID,
        /// then written by the child controls in Save.
        /// </summary>
        BS_RETLICENSE_APPLY bs;                                      //实体对象，值传递过来的
        /// <summary>
        /// The object the form was opened with; null means a new application.
        /// </summary>
        VL_RETLICENSE_APPLY view;
        /// <summary>
        /// False in read-only mode; Load passes it to the related-document control.
        /// </summary>
        bool IsEnabled = true;//权限

        public Apply_ReturnCertEdit(object ob)
        {
            InitializeComponent();
            // Each subscription reaches a different HandlerOne overload, chosen by the event
            // argument type.
            NotifyAndSubscribe.Subscribe<EventArgs<ReturnChemicalInfo>>().HandlerOne +=
                new EventHandler<EventArgs<ReturnChemicalInfo>>(Apply_ReturnCertEdit_HandlerOne);
            NotifyAndSubscribe.Subscribe<EventArgs<CustBuyLicenseCombox, VL_X_LICENSE>>().HandlerOne +=
                new EventHandler<EventArgs<CustBuyLicenseCombox, VL_X_LICENSE>>(Apply_ReturnCertEdit_HandlerOne);
            NotifyAndSubscribe.Subscribe<EventArgs<CustAdjLicenseCombox, VL_X_LICENSE>>().HandlerOne +=
                new EventHandler<EventArgs<CustAdjLicenseCombox, VL_X_LICENSE>>(Apply_ReturnCertEdit_HandlerOne);

            view = ob as VL_RETLICENSE_APPLY;
            Shown += new EventHandler(Apply_ReturnCertEdit_Shown);

            if (view == null)
            {
                this.Text += " - 新增";
            }
            else
            {
                this.Text = view.SEQ_NO;
                // Only an application still in APPLY status can be edited; every other status
                // opens read-only with a close button only.
                if (view.STATUS == Helper.GetEnumStr(SysEnums.ApplyStatus.APPLY))
                {
                    this.Text += " - 编辑";
                }
                else
                {
                    this.Text += " - 查看";          //在此只需一个关闭按钮就行
                    ucSaveControl1.IsShowCloseOnly = true;
                    // The license button is shown only if a license already exists for this
                    // application's ID.
                    ucSaveControl1.IsShowLicense = BRLicenseHelper.Default.IsHaveLicense(view.ID);
                    IsEnabled = false;
                    returnChemicalInfo1.SetEnabled(false);
                    if (returnChemicalInfo1.custBRLicenseCombox1 != null) returnChemicalInfo1.custBRLicenseCombox1.Enabled = false;
                    applyCert_SaleBusinessInfo1.SetEnabled(false);
                }
            }
        }

        private void Apply_ReturnCertEdit_Shown(object sender, EventArgs e)
        {
            // Runs once the form is visible, so a locked company sees the error and the form then
            // closes.
            if (Statics.IsLock)
            {
                this.MsgError("当前企业已经被锁定，该功能不可以使用！");
                this.Close();
            }
        }

        void Apply_ReturnCertEdit_HandlerOne(object sender, EventArgs<ReturnChemicalInfo> e)
        {
            // The chemical-info notification makes both the chemical and the sales panels refill
            // from the buy license.
            this.returnChemicalInfo1.ShowFormFromBuyLicense();
            this.applyCert_SaleBusinessInfo1.ShowFormFromBuyLicense();
        }
        void Apply_ReturnCertEdit_HandlerOne(object sender, EventArgs<CustAdjLicenseCombox, VL_X_LICENSE> e)
        {
            // Fills the chemical panel from the license carried in the event's Arg1.
            this.returnChemicalInfo1.ShowFormFromLicense(e.Arg1);
        }
        void Apply_ReturnCertEdit_HandlerOne(object sender, EventArgs<CustBuyLicenseCombox, VL_X_LICENSE> e)
        {
            this.returnChemicalInfo1.ShowFormFromLicense(e.Arg1);
        }

        private void Apply_ReturnCertEdit_Load(object sender, EventArgs e)
        {
            // The helper exists only from here on, so saving and the license lookup rely on Load
            // having run.
            br = new RetLicenseHelper(this);
            if (view != null)
                bs = br.GetOneByID(view.ID);
            ShowForm();

            ucRelatedDoc1.SetEnabled(IsEnabled);

            applyCert_SaleBusinessInfo1.Title = "销售单位";
            applyCert_SaleBusinessInfo1.IsShowPLNO = false;
            #region 临时处理
            // Shrinks the form by 21 pixels and moves the two lower panels up by the same amount;
            // the save bar is docked to the bottom, so it follows on its own.
            this.Height -= 21;
            this.ucApprovalFlow1.Top -= 21;
            this.ucRelatedDoc1.Top -= 21;
            #endregion

        }

        private void ShowForm()
        {
            // The related-document control is filled even when bs is null, so a new application
            // still gets it.
            ucRelatedDoc1.ShowForm(SysEnums.BR_Type.APPLY_RETURN, bs);
            if (bs != null)
                ucApprovalFlow1.ShowForm(bs.Approvals, SysEnums.BR_Type.APPLY_RETURN, bs.SEQ_NO, bs.STATUS);
            else
                ucApprovalFlow1.ShowForm(null);

            // A new application stops here and leaves the chemical and sales panels empty.
            if (bs == null) return;
            this.returnChemicalInfo1.ShowForm(bs);
            this.applyCert_SaleBusinessInfo1.ShowForm(bs);
        }


        private void ucSaveControl1_OnSave(object sender, EventArgs e)
        {
            // On success (r true) the save buttons are disabled and the result is passed to Close.
            bool r = Save(false);
            ShowSaveMsg(r);
            (sender as UCSaveControl).SetBtnEnabled(!r);
            Close(r);
        }
        private bool Save(bool isSubmit)
        {
            string r = "";
            // Each panel returns its validation messages, which are joined; any non-blank text
            // aborts before the confirm prompt.
            r += returnChemicalInfo1.CheckInputMsg();
            r += applyCert_SaleBusinessInfo1.CheckInputMsg();
            if (r.Trim() != "")
            {
                MsgError(r);
                return false;
            }
            if (!ShowConfirmMsg(isSubmit))
                return false;
            // The entity is created only after validation and confirmation, so a cancelled new
            // application leaves bs null.
            if (bs == null)
                bs = new BS_RETLICENSE_APPLY();
            returnChemicalInfo1.Save(bs);
            applyCert_SaleBusinessInfo1.Save(bs);

            ucRelatedDoc1.Save(SysEnums.BR_Type.APPLY_RETURN, bs);
            ClassForSaveToDB c = new ClassForSaveToDB();
            c.IsSubmit = isSubmit;
            // The type code and submit flag travel beside the entity, and Save1's boolean becomes
            // this method's result.
            c.APPLYCERT_TYPECODE = "0408";
            return br.Save1(bs, c);
        }
        private void ucSaveControl1_OnSubmit(object sender, EventArgs e)
        {
            // Same path as saving, with isSubmit true and the submit message instead.
            bool r = Save(true);
            ShowSubmitMsg(r);
            (sender as UCSaveControl).SetBtnEnabled(!r);
            Close(r);
        }

        private void ucSaveControl1_OnShowLicense(object sender, EventArgs e)
        {
            BRLicenseHelper helper = new BRLicenseHelper(this);
            // Looks up the license whose BRID equals this application's ID, doubling any single
            // quote so the value stays inside the quoted literal.
            BS_LICENSE license = helper.GetApply(" BRID='" + Convert.ToString(bs.ID).Replace("'", "''") + "'");
            // Nothing opens when no license matches.
            if (license != null)
            {
                Check_MyCertEdit f = new Check_MyCertEdit(license);
                f.ShowDialog();
            }
        }
    }
}
