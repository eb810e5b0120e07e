/*
 * A Windows Forms dialog for creating, copying, editing or viewing a transfer licence application
 * (BS_TRALICENSE_APPLY). The constructor subscribes a set of overloaded frmTransferEdit_HandlerOne
 * methods to NotifyAndSubscribe messages, so that licence and chemical choices made inside the
 * child controls are pushed into transferChemicalInfo1 and applyCert_SaleBusinessInfo1. On Load,
 * the form picks new, copy, edit or read-only mode from view, IsCopyAdd and the record status,
 * fetches ds through the TraLicenseHelper br, and then ShowForm fills every child control and
 * adjusts the layout. Save and Submit validate the input, have each control write into ds in turn,
 * and hand ds to br.Save1. The download handlers query the server, store the result and then
 * rebuild the related-document list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls;
using WebAccess;
using PIS.Entities;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using PIS.Utils;

namespace DrabeVia
{
    public partial class frmTransferEdit : frmBase
    {
        /// <summary>
        /// 检查证申请新增或编辑时是否应是我的片区
        /// </summary>
        public bool IsApplyEM = true;

        /// <summary>
        /// Stays true except in read-only view mode; Load passes it to ucRelatedDoc1.SetEnabled
        /// after ShowForm runs.
        /// </summary>
        bool IsEnabled = true;

        /// <summary>
        /// Helper that loads and saves the record; Load and ShowFormDoc replace it with a new
        /// instance before each fetch.
        /// </summary>
        TraLicenseHelper br;

        /// <summary>
        /// ds is the full record fetched by view.ID, or a new entity created in Save. view is the
        /// list row passed to the constructor and is null when the form adds a new record. biaoji
        /// is "save" only during a draft save, and Save uses it to pick the lighter checks.
        /// </summary>
        private BS_TRALICENSE_APPLY ds;
        private VL_TRALICENSE_APPLY view;
        private string biaoji = "";
        public frmTransferEdit(object o)
        {
            // The designer controls must exist before the subscriptions below, because the
            // handlers call into them.
            InitializeComponent();
            // The licence button only shows when Load or ShowForm sets IsShowLicense.
            ucSaveControl1.OnShowLicense += new EventHandler(ucSaveControl1_OnShowLicense);
            // 添加化学品的事件处理
            PIS.Utils.NotifyAndSubscribe.Subscribe<PIS.Utils.EventArgs<CommonCtrls.TransferChemicalInfo, CommonCtrls.TransferChemicalInfo>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<TransferChemicalInfo, TransferChemicalInfo>>(frmTransferEdit_HandlerOne);
            // Each Subscribe call is keyed by a generic EventArgs type, and C# picks the matching
            // HandlerOne overload from the delegate's type argument. One message carries two
            // TransferChemicalInfo arguments and another carries one, so they reach different
            // overloads.
            PIS.Utils.NotifyAndSubscribe.Subscribe<PIS.Utils.EventArgs<CommonCtrls.TransferChemicalInfo>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<TransferChemicalInfo>>(frmTransferEdit_HandlerOne);

            // 选择证件编号的事件处理
            PIS.Utils.NotifyAndSubscribe.Subscribe<PIS.Utils.EventArgs<CommonCtrls.CustBuyLicenseCombox, PIS.Entities.VL_X_LICENSE>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<CommonCtrls.CustBuyLicenseCombox, VL_X_LICENSE>>(frmTransferEdit_HandlerOne);
            // Messages from the adjust-licence and return-licence combo boxes that carry a
            // VL_X_LICENSE refill both the chemical and the buyer-department controls and
            // recompute IsApplyEM.
            PIS.Utils.NotifyAndSubscribe.Subscribe<PIS.Utils.EventArgs<CommonCtrls.CustAdjLicenseCombox, PIS.Entities.VL_X_LICENSE>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<CommonCtrls.CustAdjLicenseCombox, VL_X_LICENSE>>(frmTransferEdit_HandlerOne);
            PIS.Utils.NotifyAndSubscribe.Subscribe<PIS.Utils.EventArgs<CommonCtrls.CustRetLicenseCombox, PIS.Entities.VL_X_LICENSE>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<CommonCtrls.CustRetLicenseCombox, VL_X_LICENSE>>(frmTransferEdit_HandlerOne);
            PIS.Utils.NotifyAndSubscribe.Subscribe<PIS.Utils.EventArgs<CommonCtrls.CustAdjLicenseCombox, PIS.Entities.BS_LICENSE>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<CommonCtrls.CustAdjLicenseCombox, BS_LICENSE>>(frmTransferEdit_HandlerOne);
            // A message carrying a WebAccessBase, a BS_OTHER_BUY and an int closes this form. Its
            // handler is the overload that sends a follow-up notification.
            PIS.Utils.NotifyAndSubscribe.Subscribe<PIS.Utils.EventArgs<WebAccess.WebAccessBase, PIS.Entities.BS_OTHER_BUY, int>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<WebAccess.WebAccessBase, BS_OTHER_BUY, int>>(frmTransferEdit_HandlerOne);

            // The second group of subscriptions carries the BUYLICENSE and BS_LICENSE entities,
            // which only feed transferChemicalInfo1.
            PIS.Utils.NotifyAndSubscribe.Subscribe<PIS.Utils.EventArgs<CommonCtrls.CustBuyLicenseCombox, PIS.Entities.BUYLICENSE>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<CustBuyLicenseCombox, BUYLICENSE>>(frmTransferEdit_HandlerOne);
            PIS.Utils.NotifyAndSubscribe.Subscribe<PIS.Utils.EventArgs<CommonCtrls.CustAdjLicenseCombox, PIS.Entities.BUYLICENSE, string>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<CustAdjLicenseCombox, BUYLICENSE, string>>(frmTransferEdit_HandlerOne);
            PIS.Utils.NotifyAndSubscribe.Subscribe<PIS.Utils.EventArgs<CommonCtrls.CustAdjLicenseCombox, PIS.Entities.BS_LICENSE>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<CustAdjLicenseCombox, BS_LICENSE>>(frmTransferEdit_HandlerOne);
            PIS.Utils.NotifyAndSubscribe.Subscribe<PIS.Utils.EventArgs<CommonCtrls.CustBuyLicenseCombox, PIS.Entities.BS_LICENSE>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<CustBuyLicenseCombox, BS_LICENSE>>(frmTransferEdit_HandlerOne);

            // Any argument that is not a VL_TRALICENSE_APPLY, including null, leaves view null,
            // and Load then treats the form as a new application.
            this.view = o as VL_TRALICENSE_APPLY;
            // The lock check runs on Shown rather than in Load, so the error box appears over a
            // visible form before it closes.
            this.Shown += new EventHandler(frmTransferEdit_Shown);
        }


        void frmTransferEdit_HandlerOne(object sender, PIS.Utils.EventArgs<CommonCtrls.CustAdjLicenseCombox, BUYLICENSE, string> e)
        {
            // An outside licence chosen in the adjust-licence combo box is shown in the chemical
            // panel. The string argument is not used.
            transferChemicalInfo1.ShowFormFromOutLicense(e.Arg1);
        }

        void frmTransferEdit_HandlerOne(object sender, PIS.Utils.EventArgs<CommonCtrls.CustBuyLicenseCombox, BS_LICENSE> e)
        {
            // A BS_LICENSE picked in the buy-licence combo box goes to ShowFormLicense1.
            transferChemicalInfo1.ShowFormLicense1(e.Arg1);
        }
        void frmTransferEdit_HandlerOne(object sender, PIS.Utils.EventArgs<CommonCtrls.CustBuyLicenseCombox, BUYLICENSE> e)
        {
            // A BUYLICENSE picked in the buy-licence combo box goes to ShowFormBuyLicene.
            transferChemicalInfo1.ShowFormBuyLicene(e.Arg1);

        }
        void frmTransferEdit_HandlerOne(object sender, PIS.Utils.EventArgs<WebAccess.WebAccessBase, BS_OTHER_BUY, int> e)
        {
            // The form closes first, and then the message is re-published under the four-type
            // EventArgs signature so that other subscribers can react. The arguments sent are
            // empty.
            Close();
            PIS.Utils.NotifyAndSubscribe.Notify(this, new PIS.Utils.EventArgs<WebAccess.WebAccessBase, PIS.Entities.BS_OTHER_BUY, string, string>());
        }

        void frmTransferEdit_HandlerOne(object sender, PIS.Utils.EventArgs<CommonCtrls.CustAdjLicenseCombox, BS_LICENSE> e)
        {
            transferChemicalInfo1.ShowFormFromOutLicense(e.Arg1);
        }

        void frmTransferEdit_Shown(object sender, EventArgs e)
        {
            // When the global lock flag is set, the user sees the error and the form closes,
            // whatever mode Load chose.
            if (PIS.Utils.Statics.IsLock)
            {
                MsgError("当前企业已经被锁定，该功能不可以使用！");
                this.Close();
            }
        }

        void frmTransferEdit_HandlerOne(object sender, PIS.Utils.EventArgs<CommonCtrls.TransferChemicalInfo, CommonCtrls.TransferChemicalInfo> e)
        {
            // A chemical-panel message resets the buyer-department panel to the current
            // enterprise's data and keeps it read-only.
            this.applyCert_SaleBusinessInfo1.SetEnabled(false);
            applyCert_SaleBusinessInfo1.ShowFormFromCurEM();
        }

        void frmTransferEdit_HandlerOne(object sender, PIS.Utils.EventArgs<CommonCtrls.CustRetLicenseCombox, VL_X_LICENSE> e)
        {
            transferChemicalInfo1.ShowFormFromLicense(e.Arg1);
            applyCert_SaleBusinessInfo1.ShowFormFromLicense(e.Arg1);
            // A null licence still clears the two panels through ShowFormFromLicense but leaves
            // IsApplyEM as it was. Otherwise IsApplyEM is true only when the licence's EM_ID
            // equals the logged-in enterprise's EM_ID.
            if (e.Arg1 != null)
            {
                this.IsApplyEM = (e.Arg1.EM_ID == PIS.Utils.Statics.EM_ID);
            }
        }


        void ucSaveControl1_OnShowLicense(object sender, EventArgs e)
        {
            // The issued licence is looked up by BRID equal to this application's ID. ds must
            // already be loaded, which holds for records opened from the list.
            WebAccess.BRLicenseHelper helper = new WebAccess.BRLicenseHelper(this);
            var lic = helper.GetApply(" BRID='" + QuoteSql(ds.ID) + "'");
            // When no licence matches, the click does nothing.
            if (lic != null)
            {
                Check_MyCertEdit f1 = new Check_MyCertEdit(lic);
                f1.ShowDialog();
            }
        }

        void frmTransferEdit_HandlerOne(object sender, PIS.Utils.EventArgs<CommonCtrls.CustAdjLicenseCombox, VL_X_LICENSE> e)
        {
            // Same handling as the return-licence overload, but for a licence picked in the
            // adjust-licence combo box.
            transferChemicalInfo1.ShowFormFromLicense(e.Arg1);
            applyCert_SaleBusinessInfo1.ShowFormFromLicense(e.Arg1);
            if (e.Arg1 != null)
            {
                this.IsApplyEM = (e.Arg1.EM_ID == PIS.Utils.Statics.EM_ID);
            }
        }

        void frmTransferEdit_HandlerOne(object sender, PIS.Utils.EventArgs<CommonCtrls.TransferChemicalInfo> e)
        {
            // A message carrying a single TransferChemicalInfo makes the chemical panel reload
            // itself from the buy-licence.
            transferChemicalInfo1.ShowFormFromBuyLicense();
        }

        void frmTransferEdit_HandlerOne(object sender, PIS.Utils.EventArgs<CommonCtrls.CustBuyLicenseCombox, VL_X_LICENSE> e)
        {
            // The buy-licence combo box only updates the chemical panel. The buyer-department
            // panel is left as it is, unlike in the adjust and return overloads.
            transferChemicalInfo1.ShowFormFromLicense(e.Arg1);
            if (e.Arg1 != null)
            {
                this.IsApplyEM = (e.Arg1.EM_ID == PIS.Utils.Statics.EM_ID);
            }
        }

        private void frmOneClassApplyEdit_Load(object sender, EventArgs e)
        {
            // The buyer-department panel stays hidden in every mode. It is still filled and saved
            // so that its data goes into ds.
            this.applyCert_SaleBusinessInfo1.Visible = false;
            br = new TraLicenseHelper(this);
            // ds is needed here because the view-only branch below reads ds.RelateDoc.
            if (view != null)
            {
                this.ds = br.GetOneByID(view.ID);
            }
            // Mode choice: view null means a blank new form; IsCopyAdd means a new record seeded
            // from view. Otherwise the status decides: Saved opens for editing, and any other
            // status opens read-only.
            if (view == null)
            {
                this.Text += " - 新增";
                this.Height = 700;
                this.AutoScroll = true;
                applyCert_SaleBusinessInfo1.ShowHuoZhu();
            }
            else if (IsCopyAdd)
            {
                this.Text += " - 新增";
                applyCert_SaleBusinessInfo1.ShowHuoZhu();
            }
            else
            {
                this.Text = view.SEQ_NO;
                // Status is compared as the string GetEnumStr returns for ApplyStatus.Saved.
                if (view.STATUS == PIS.Utils.Helper.GetEnumStr(PIS.Utils.SysEnums.ApplyStatus.Saved))
                {
                    this.Text = view.CHEMICAL + " 申请 - 编辑";
                }
                else
                {
                    this.Text += " - 查看";
                    ucSaveControl1.IsShowCloseOnly = true;
                    // IsShowLicense comes from a server check on whether a licence exists for this
                    // application ID.
                    if (view.ID != null)
                    {
                        ucSaveControl1.IsShowLicense = WebAccess.BRLicenseHelper.Default.IsHaveLicense(view.ID);
                    }
                    // With status "9106" and no related documents, the download-material link is
                    // offered so the documents can be fetched from the server.
                    if (view.STATUS == "9106" && this.ds.RelateDoc.Count == 0)
                    {
                        ucRelatedDoc1.ShowDownSteuff = true;
                    }
                    // Read-only mode turns off every editable panel. IsEnabled carries the same
                    // state to ucRelatedDoc1 after ShowForm.
                    IsEnabled = false;
                    this.transferChemicalInfo1.SetEnabled(false);
                    this.transferEnterpriseInfo1.SetEnabled(false);
                    this.applyCert_SaleBusinessInfo1.SetEnabled(false);
                    this.ucOwnerAgent1.SetEnabled(false);
                }
            }
            // The helper and ds are fetched again just before ShowForm, which reads ds directly.
            br = new TraLicenseHelper(this);
            if (view != null)
            {
                this.ds = br.GetOneByID(view.ID);
            }
            applyCert_SaleBusinessInfo1.IsShowPLNO = false;
            ShowForm();
            this.ucRelatedDoc1.SetEnabled(IsEnabled);
            // The buyer-department panel is disabled again in every mode, after ShowForm has
            // filled it.
            this.applyCert_SaleBusinessInfo1.SetEnabled(false);
            transferChemicalInfo1.SetFocus();
            ucApprovalFlow1.ShowTitle();
        }

        private void ShowForm()
        {
            // In copy mode, the related documents are rebuilt as new entities. Only the name,
            // remarks, quantity, thumbnail and the attachments' file name, MD5, size and data are
            // carried over, so saving the copy creates fresh document rows rather than reusing the
            // source ones.
            if (IsCopyAdd)
            {
                #region 复制相关文档
                CustList<BS_LICENSE_RELATEDOC> copiedDocs = new CustList<BS_LICENSE_RELATEDOC>();
                foreach (var sourceItem in this.ds.RelateDoc)
                {
                    BS_LICENSE_RELATEDOC newDoc = new BS_LICENSE_RELATEDOC();
                    BS_LICENSE_RELATEDOC sourceDoc = sourceItem as BS_LICENSE_RELATEDOC;
                    newDoc.NAME = sourceDoc.NAME;
                    newDoc.REMARKS = sourceDoc.REMARKS;
                    newDoc.QTY = sourceDoc.QTY;
                    newDoc.THUMBNAIL = sourceDoc.THUMBNAIL;
                    CustList<BS_LICENSE_ATTACH> copiedAttachs = new CustList<BS_LICENSE_ATTACH>();
                    foreach (var sourceAttachItem in sourceDoc.Details)
                    {
                        BS_LICENSE_ATTACH newAttach = new BS_LICENSE_ATTACH();
                        BS_LICENSE_ATTACH sourceAttach = sourceAttachItem as BS_LICENSE_ATTACH;
                        newAttach.FILE_NAME = sourceAttach.FILE_NAME;
                        newAttach.FILE_MD5 = sourceAttach.FILE_MD5;
                        newAttach.FILE_SIZE = sourceAttach.FILE_SIZE;
                        newAttach.DATA = sourceAttach.DATA;
                        copiedAttachs.Add(newAttach);
                    }
                    newDoc.Details = copiedAttachs;
                    copiedDocs.Add(newDoc);
                }
                #endregion

                // When the source has no documents, the download link is offered so documents can
                // still be fetched for the copy.
                if (this.ds.RelateDoc.Count == 0)
                {
                    ucRelatedDoc1.ShowDownSteuff = true;
                }
                ucRelatedDoc1.ShowForm1(copiedDocs);
            }
            else
            {
                ucRelatedDoc1.ShowForm(PIS.Utils.SysEnums.BR_Type.TransferLicense, this.ds);
            }
            // The approval history is not shown for a copy, because the new record has no
            // approvals yet.
            if (!IsCopyAdd)
            {
                if (this.ds != null)
                {
                    ucApprovalFlow1.ShowForm(this.ds.Approvals, PIS.Utils.SysEnums.BR_Type.TransferLicense, this.ds.SEQ_NO, this.ds.STATUS);
                }
                else
                {
                    // A null cast to BS_ENTERPRISE_INFO selects the ShowForm overload that shows
                    // an empty flow for a new record.
                    ucApprovalFlow1.ShowForm((BS_ENTERPRISE_INFO)null);
                }
            }
            // A new record (ds null) stops here, so the entity panels keep their defaults.
            if (this.ds == null)
            {
                return;
            }
            ucOwnerAgent1.ShowForm(this.ds);
            transferEnterpriseInfo1.ShowForm(this.ds, IsCopyAdd);
            transferChemicalInfo1.ShowForm(this.ds, IsCopyAdd);
            applyCert_SaleBusinessInfo1.ShowForm(this.ds);
            // For any status other than draft, the chemical panel adds its business section, and
            // the panels below it are moved down by hand. For example, ucOwnerAgent1 moves from y
            // 245 to y 293, and the save bar moves from y 715 to y 763.
            if (this.ds.STATUS != WebAccess.WebAccessBase.StatusDraft)
            {
                transferChemicalInfo1.YeWu(this.ds);
                this.Height += 23;
                if (IsCopyAdd)
                {
                    transferChemicalInfo1.YeWu();
                }
                ucOwnerAgent1.Location = new Point(27, 293);
                transferEnterpriseInfo1.Location = new Point(27, 389);
                ucRelatedDoc1.Location = new Point(27, 675);
                ucApprovalFlow1.Location = new Point(378, 675);
                ucSaveControl1.Location = new Point(0, 763);
            }
            // The height is then fixed at 700 with scrolling and the view scrolled to the top, so
            // the moved panels are reached by scrolling.
            this.Height = 700;
            this.AutoScroll = true;
            this.VerticalScroll.Value = 0;
            // A non-draft record that is not being copied shows only the close and licence
            // buttons. This reads view.ID, which is set in this case because ds came from view.
            if (!IsCopyAdd && this.ds.STATUS != WebAccess.WebAccessBase.StatusDraft)
            {
                ucSaveControl1.IsShowCloseOnly = true;
                ucSaveControl1.IsShowLicense = WebAccess.BRLicenseHelper.Default.IsHaveLicense(view.ID);
            }
        }

        /// <summary>
        /// Query callback that shows the documents of the first returned application. A copy gets
        /// detached document copies, built the same way as in ShowForm, and an empty result changes
        /// nothing.
        /// </summary>
        private void brcert_OnQueryEnd(List<object> result)
        {
            if (result.Count > 0)
            {
                var info = (BS_TRALICENSE_APPLY)result[0];

                if (this.IsCopyAdd)
                {
                    #region 复制相关文件

                    CustList<BS_LICENSE_RELATEDOC> cls_otherCertRelatedDocs = new CustList<BS_LICENSE_RELATEDOC>();
                    foreach (var domOtherCertRelatedDoc in info.RelateDoc)
                    {
                        BS_LICENSE_RELATEDOC objNew = new BS_LICENSE_RELATEDOC();
                        BS_LICENSE_RELATEDOC objDom = domOtherCertRelatedDoc as BS_LICENSE_RELATEDOC;
                        objNew.NAME = objDom.NAME;
                        objNew.REMARKS = objDom.REMARKS;
                        objNew.QTY = objDom.QTY;
                        objNew.THUMBNAIL = objDom.THUMBNAIL;
                        CustList<BS_LICENSE_ATTACH> cls_attachs = new CustList<BS_LICENSE_ATTACH>();
                        foreach (var domAttach in objDom.Details)
                        {
                            BS_LICENSE_ATTACH attach = new BS_LICENSE_ATTACH();
                            BS_LICENSE_ATTACH domA = domAttach as BS_LICENSE_ATTACH;
                            attach.FILE_NAME = domA.FILE_NAME;
                            attach.FILE_MD5 = domA.FILE_MD5;
                            attach.FILE_SIZE = domA.FILE_SIZE;
                            attach.DATA = domA.DATA;
                            cls_attachs.Add(attach);
                        }
                        objNew.Details = cls_attachs;
                        cls_otherCertRelatedDocs.Add(objNew);
                    }

                    #endregion

                    ucRelatedDoc1.ShowForm1(cls_otherCertRelatedDocs);
                }
                else
                {
                    ucRelatedDoc1.ShowForm(PIS.Utils.SysEnums.BR_Type.TransferLicense, info);
                }
            }
        }

        private void ucSaveControl1_OnSave(object sender, EventArgs e)
        {
            // biaoji must be set before Save runs, because Save reads it to choose between the
            // light and the full checks.
            biaoji = "save";
            var result = Save(false);
            this.ShowSaveMsg(result);
            // Buttons are disabled after a successful save, so the same data cannot be sent twice.
            ucSaveControl1.SetBtnEnabled(!result);
            base.Close(result);
        }

        private void ucSaveControl1_OnSubmit(object sender, EventArgs e)
        {
            // An empty biaoji makes Save run the full validation and compute the type code.
            biaoji = "";
            bool result = Save(true);
            this.ShowSubmitMsg(result);
            // 提示生成业务编号
            if (result)
            {
                // The success message tells the user the data has gone to the local store and that
                // the business number must be generated before the system is closed.
                MessageBox.Show("提交到本地库成功！请确保生成业务编号后再关闭系统！");
            }
            ucSaveControl1.SetBtnEnabled(!result);
            base.Close(result);
        }



        bool Save(bool isSubmit)
        {
            String msg = "";
            // A submit joins the validation messages of four controls. The result counts as valid
            // only when it is empty or whitespace, and otherwise the joined text is shown in one
            // error box.
            if (biaoji != "save")
            {
                msg += this.transferChemicalInfo1.CheckInputMsg();
                msg += this.transferEnterpriseInfo1.CheckInputMsg();
                msg += this.ucOwnerAgent1.CheckInputMsg();
                msg += this.ucRelatedDoc1.CheckInputQty();
                if (msg.Trim() != "")
                {
                    MsgError(msg);
                    return false;
                }
            }
            else
            {
                // A draft save only requires a chosen chemical. SHCH returning true stops the
                // save.
                if (this.transferChemicalInfo1.SHCH())
                {
                    MsgInfo("请选择化学品");
                    return false;
                }
            }
            // The user's confirmation comes after validation and before any entity is changed, so
            // cancelling leaves ds untouched.
            if (!base.ShowConfirmMsg(isSubmit)) return false;


            // A copy always starts from a new entity, so the source record is never overwritten.
            if (this.ds == null || IsCopyAdd)
            {
                this.ds = new BS_TRALICENSE_APPLY();
            }

            //授权委托书
            this.ucOwnerAgent1.Save(this.ds);
            // Each control copies its fields into the same ds object, so the order matters only
            // where two controls set the same field.
            this.transferChemicalInfo1.Save(this.ds);    // 基本信息
            this.applyCert_SaleBusinessInfo1.Save(this.ds);   //  购买方业务部门
            this.transferEnterpriseInfo1.Save(this.ds);

            // 相关文档
            this.ucRelatedDoc1.Save(PIS.Utils.SysEnums.BR_Type.TransferLicense, this.ds);

            ClassForSaveToDB csdb = new ClassForSaveToDB();
            csdb.IsSubmit = isSubmit;
            csdb.EI_TYPE_SELL = this.transferEnterpriseInfo1.EI_TYPE;
            csdb.EI_SUB_TYPE_SELL = this.transferEnterpriseInfo1.EI_SUB_TYPE;
            // The type code depends on the first two characters of CATE_CODE: "01" gives "0404",
            // "02" gives "0405", "03" gives "0406", and any other prefix keeps the default "0404".
            // CATE_CODE must have at least two characters here, or Substring throws. Draft saves
            // skip this, so APPLYCERT_TYPECODE is left unset.
            if (biaoji != "save")
            {
                string cateCode = this.transferChemicalInfo1.CATE_CODE.Substring(0, 2);
                string typeCode = "0404";
                switch (cateCode)
                {
                    case "01":
                        typeCode = "0404";
                        break;
                    case "02":
                        typeCode = "0405";
                        break;
                    case "03":
                        typeCode = "0406";
                        break;
                }
                csdb.APPLYCERT_TYPECODE = typeCode;
            }
            // The save result decides the message shown, the button state and the close result in
            // the two button handlers.
            bool result = this.br.Save1(this.ds, csdb);
            return result;
        }

        void ucSaveControl1_OnDownLoadStuff(object sender, EventArgs e)
        {

        }
        void helper_OnQueryEnd(List<object> result)
        {
            // An empty result only shows a message. Otherwise, the first returned application is
            // stored locally and the document list is rebuilt from the reloaded record.
            if (result.Count == 0)
                this.MsgInfo("没有查询到相关证件");
            if (result.Count > 0)
            {
                TraLicenseHelper helper = new TraLicenseHelper(this);
                var info = (BS_TRALICENSE_APPLY)result[0];
                helper.SaveDownLoadStuffTra(result[0]);
                ShowFormDoc();
            }
        }

        private void ShowFormDoc()
        {
            // The record is reloaded by view.ID so that the downloaded documents are included.
            br = new TraLicenseHelper(this);
            this.ds = br.GetOneByID(view.ID);
            #region 复制相关文档
            CustList<BS_LICENSE_RELATEDOC> cls_otherCertRelatedDocs = new CustList<BS_LICENSE_RELATEDOC>();
            // The documents are detached copies with the same fields as in ShowForm, handed to the
            // related-document control for display.
            foreach (var domOtherCertRelatedDoc in this.ds.RelateDoc)
            {
                BS_LICENSE_RELATEDOC objNew = new BS_LICENSE_RELATEDOC();
                BS_LICENSE_RELATEDOC objDom = domOtherCertRelatedDoc as BS_LICENSE_RELATEDOC;
                objNew.NAME = objDom.NAME;
                objNew.REMARKS = objDom.REMARKS;
                objNew.QTY = objDom.QTY;
                objNew.THUMBNAIL = objDom.THUMBNAIL;
                CustList<BS_LICENSE_ATTACH> cls_attachs = new CustList<BS_LICENSE_ATTACH>();
                foreach (var domAttach in objDom.Details)
                {
                    BS_LICENSE_ATTACH attach = new BS_LICENSE_ATTACH();
                    BS_LICENSE_ATTACH domA = domAttach as BS_LICENSE_ATTACH;
                    attach.FILE_NAME = domA.FILE_NAME;
                    attach.FILE_MD5 = domA.FILE_MD5;
                    attach.FILE_SIZE = domA.FILE_SIZE;
                    attach.DATA = domA.DATA;
                    cls_attachs.Add(attach);
                }
                objNew.Details = cls_attachs;
                cls_otherCertRelatedDocs.Add(objNew);
            }



            #endregion
            // In copy mode, the submit button appears after a download. Otherwise, the licence
            // button appears. In both cases, clicks on the document list are turned off.
            if (IsCopyAdd)
            {
                ucRelatedDoc1.ShowFormDownLoad(cls_otherCertRelatedDocs);
                ucSaveControl1.IsShowSubmit = true;
            }
            else
            {
                ucRelatedDoc1.ShowFormDownLoad1(cls_otherCertRelatedDocs);
                ucSaveControl1.IsShowLicense = true;
            }
            ucRelatedDoc1.IsCanClick = false;
        }

        void ucRelatedDoc1_OnDownLoadStuff(object sender, EventArgs e)
        {
            // ds.ID is escaped with QuoteSql before being put in the WHERE clause. The query runs
            // asynchronously, and its result arrives in helper_OnQueryEnd.
            string sqlWhere = "ID='" + QuoteSql(ds.ID) + "'";
            TraLicenseHelper helper = new TraLicenseHelper(this);
            helper.OnQueryEnd += new KernelUtils.QueryEnd(helper_OnQueryEnd);
            helper.GetOnDownLoadStuffTra(sqlWhere);
        }

        private static string QuoteSql(object value)
        {
            // Single quotes are doubled, so a'b becomes a''b. Convert.ToString turns a null value
            // into an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
