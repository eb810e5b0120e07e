/*
 * A Windows Forms editor for one purchase licence application that is used to create, copy, edit
 * or view the application. The constructor keeps the passed view row, and Load fetches the full
 * record into ds, sets the title and the read-only state, then calls ShowForm to fill the child
 * controls. Save and Submit both go through Save, which gathers the child controls' data into ds
 * and writes it with BuyLicenseHelper.Save1. Submit also runs full validation plus seller and
 * enterprise-class quota checks first. The related-document download and licence viewing run as
 * asynchronous queries whose OnQueryEnd callbacks refresh the form or open dialogs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PIS.Utils;
using PIS.Entities;

using WebAccess;
using KernelUtils;
using CommonCtrls;
using ConfigData;

namespace DrabeVia
{
    /// <summary>
    /// The form shares br and ds among Load, Save and the download callbacks, and view is null when
    /// the form is opened to add a new application.
    /// </summary>
    public class frmOneClassApplyEdit : frmBase
    {
        BuyLicenseHelper br;
        /// <summary>
        /// Full application record fetched by ID in Load and re-fetched in ShowFormDoc. It stays
        /// null in add mode until Save creates a new instance.
        /// </summary>
        BS_BUYLICENSE_APPLY ds;
        VL_BUYLICENSE_APPLY view;
        EnterPriseHelper brr;
        private System.ComponentModel.IContainer components = null;
        private CommonCtrls.BuyUnitPeopleInfo buyUnitPeopleInfo1;
        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.UCApprovalFlow ucApprovalFlow1;
        private CommonCtrls.ApplyCert_SaleBusinessInfo applyCert_SaleBusinessInfo1;
        private CommonCtrls.UCRelatedDoc ucRelatedDoc1;
        private CommonCtrls.UserCtrls.ApplyCertControl.CERT_APPLY.UCSaleConract ucSaleConract1;
        private CommonCtrls.ApplyBuyChemicalInfo applyBuyChemicalInfo1;
        /// <summary>
        /// Starts true and is set to false only in Load's view-only branch. It is applied to
        /// ucRelatedDoc1 after ShowForm so the document list follows the same read-only state.
        /// </summary>
        bool IsEnabled = true;//是否可以编辑相关证件的，非草稿状态不能编辑
        /// <summary>
        /// Set to "save" by the Save button and to empty by Submit, and Save reads it to pick light
        /// or full validation.
        /// </summary>
        string biaoji = "";
        //如果view为null，则是添加按钮
        public frmOneClassApplyEdit(object o)
        {
            // The controls must exist before the event handlers below refer to ucSaleConract1 and
            // before Load runs.
            InitializeComponent();
            // These three subscriptions share one handler name and are told apart by overload on
            // the event-argument type. The first two switch the contract control's required-field
            // display.
            NotifyAndSubscribe.Subscribe<EventArgs<WebAccess.WebAccessBase, BS_BUYLICENSE_APPLY, string, int>>().HandlerOne += new System.EventHandler<EventArgs<WebAccess.WebAccessBase, BS_BUYLICENSE_APPLY, string, int>>(frmOneClassApplyEdit_HandlerOne);
            NotifyAndSubscribe.Subscribe<EventArgs<WebAccess.WebAccessBase, BS_BUYLICENSE_APPLY, string, int, int>>().HandlerOne += new System.EventHandler<EventArgs<WebAccess.WebAccessBase, BS_BUYLICENSE_APPLY, string, int, int>>(frmOneClassApplyEdit_HandlerOne);
            NotifyAndSubscribe.Subscribe<EventArgs<WebAccess.WebAccessBase, BS_WAREHOUSE_OUTPUT, int, string, int>>().HandlerOne += new System.EventHandler<EventArgs<WebAccess.WebAccessBase, BS_WAREHOUSE_OUTPUT, int, string, int>>(frmOneClassApplyEdit_HandlerOne);


            // Any argument that is not a VL_BUYLICENSE_APPLY, including null, leaves view null and
            // puts the form in add mode.
            view = o as VL_BUYLICENSE_APPLY;
            this.Shown += new EventHandler(frmOneClassApplyEdit_Shown);
        }


        /// <summary>
        /// When a warehouse-output event arrives, the form closes and then rebroadcasts a
        /// notification with a different argument type (int, int, int), so subscribers to that type
        /// are told after the close.
        /// </summary>
        void frmOneClassApplyEdit_HandlerOne(object sender, EventArgs<WebAccess.WebAccessBase, BS_WAREHOUSE_OUTPUT, int, string, int> e)
        {
            this.Close();
            NotifyAndSubscribe.Notify(this, new EventArgs<WebAccess.WebAccessBase, BS_WAREHOUSE_OUTPUT, int, int, int>());
        }
        //有关系证件
        private void frmOneClassApplyEdit_HandlerOne(object sender, EventArgs<WebAccess.WebAccessBase, BS_BUYLICENSE_APPLY, string, int, int> e)
        {
            this.ucSaleConract1.ShowIsMustS();
        }
        //没有关系证件
        void frmOneClassApplyEdit_HandlerOne(object sender, EventArgs<WebAccess.WebAccessBase, BS_BUYLICENSE_APPLY, string, int> e)
        {
            this.ucSaleConract1.ShowIsMust();
        }

        /// <summary>
        /// The lock check runs on Shown rather than in the constructor, so the error appears over a
        /// visible form that then closes itself.
        /// </summary>
        void frmOneClassApplyEdit_Shown(object sender, EventArgs e)
        {
            if (Statics.IsLock)
            {
                this.MsgError("当前企业已经被锁定，该功能不可以使用！");
                this.Close();
            }
        }
        void frmOneClassApplyEdit_Load(object sender, EventArgs e)
        {
            // br must be created here because Save, GetTotal and ShowFormDoc use it later.
            br = new BuyLicenseHelper(this);

            if (view != null)
            {
                this.ds = br.GetOneByID(view.ID);
            }

            if (view == null)
            {
                this.Text += " - 新增";
            }
            else
            {
                //复制进来的，保存的时候需要新增
                if (IsCopyAdd)
                    this.Text += " - 新增";
                else
                {
                    // In the non-copy branch the title starts as the sequence number. Draft status
                    // (_9101) replaces it with an edit title, and any other status appends a view
                    // suffix.
                    this.Text = view.SEQ_NO;
                    if (view.STATUS == Helper.GetEnumStr(SysEnums.ApplyStatus._9101))
                        this.Text = view.CHEMICAL + " 申请 - 编辑";
                    else
                    {
                        this.Text += " - 查看";
                        ucSaveControl1.IsShowCloseOnly = true;
                        // Even in view mode the licence button appears only when BRLicenseHelper
                        // reports a licence for this ID.
                        if (view.ID != null)
                        {
                            this.ucSaveControl1.IsShowLicense = BRLicenseHelper.Default.IsHaveLicense(view.ID);
                        }
                        //如果状态不是草稿并且不曾经下载过证件，则允许下载证件
                        if (this.ds.RelateDoc.Count == 0 && view.STATUS == ((int)SysEnums.ApplyStatus._9106).ToString())
                        {
                            // The download option appears only when the record has no related
                            // documents yet and its status is _9106.
                            ucRelatedDoc1.ShowDownSteuff = true;
                        }
                        // Each data control is disabled here, and the related-document control is
                        // disabled afterwards through IsEnabled.
                        IsEnabled = false;
                        applyBuyChemicalInfo1.SetEnabled(false);
                        buyUnitPeopleInfo1.SetEnabled(false);
                        applyCert_SaleBusinessInfo1.SetEnabled(false);
                        ucSaleConract1.SetEnabled(false);
                    }
                }
            
            }
            // ShowForm runs after the title is set because its layout branch compares this.Text
            // with the add-mode title.
            this.ShowForm();
            this.ucRelatedDoc1.SetEnabled(IsEnabled);

            ucApprovalFlow1.ShowTitle(); 
            
        }
        /// <summary>
        /// Fills the child controls from ds. In copy-add mode it first builds fresh copies of the
        /// related documents and skips the approval flow and the sale-business info.
        /// </summary>
        void ShowForm()
        {
            //把附件列表复制出来
            if (IsCopyAdd)
            {
                // Copy mode rebuilds each related document and attachment as new objects that
                // carry only names, remarks, quantity, thumbnail and file data. Saving them then
                // creates new rows instead of reusing the source record's.
                applyBuyChemicalInfo1.SetDefaultFocus();
                CustList<BS_LICENSE_RELATEDOC> docs = new CustList<BS_LICENSE_RELATEDOC>();
                foreach (BS_LICENSE_RELATEDOC oldDoc in this.ds.RelateDoc)
                {
                    BS_LICENSE_RELATEDOC doc = new BS_LICENSE_RELATEDOC();
                    doc.NAME = oldDoc.NAME;
                    doc.REMARKS = oldDoc.REMARKS;
                    doc.QTY = oldDoc.QTY;
                    doc.THUMBNAIL = oldDoc.THUMBNAIL;

                    CustList<BS_LICENSE_ATTACH> att = new CustList<BS_LICENSE_ATTACH>();
                    foreach (BS_LICENSE_ATTACH old_att in oldDoc.Details)
                    {
                        BS_LICENSE_ATTACH an_att = new BS_LICENSE_ATTACH();

                        an_att.FILE_NAME = old_att.FILE_NAME;
                        an_att.FILE_MD5 = old_att.FILE_MD5;
                        an_att.FILE_SIZE = old_att.FILE_SIZE;
                        an_att.DATA = old_att.DATA;
                        att.Add(an_att);

                    }

                    doc.Details = att;
                    docs.Add(doc);
                }

                // If the source has no documents, the copy offers the download option instead.
                if (this.ds.RelateDoc.Count == 0)
                {
                    ucRelatedDoc1.ShowDownSteuff = true;
                }

                ucRelatedDoc1.ShowForm1(docs);
            }
            else
            {
                ucRelatedDoc1.ShowForm(SysEnums.BR_Type._8001, ds);
            }

            if (!IsCopyAdd)
            {
                if (this.ds != null)
                {
                    ucApprovalFlow1.ShowForm(this.ds.Approvals, PIS.Utils.SysEnums.BR_Type._8001, this.ds.SEQ_NO, ds.STATUS);
                }
                else
                {
                    // With no record there is no approval history, so the flow control is shown
                    // with a null enterprise.
                    ucApprovalFlow1.ShowForm((BS_ENTERPRISE_INFO)null);
                }
                    
            }
            this.Height = 700;
            this.AutoScroll = true;

            // In add mode ds is null and the remaining controls keep their defaults.
            if (this.ds == null)
                return;

            applyBuyChemicalInfo1.ShowForm(this.ds,IsCopyAdd);
            buyUnitPeopleInfo1.ShowForm(this.ds);
            ucSaleConract1.ShowForm(this.ds);


            if (!IsCopyAdd)
            {
                applyCert_SaleBusinessInfo1.ShowForm(ds);                
            }
            

            // The title "购买申请" from InitializeComponent plus " - 新增" equals the add-mode title, so
            // this layout applies only to non-draft records that are not being added. It moves the
            // lower controls down to make room for the business info that YeWu fills.
            if (ds.STATUS != WebAccessBase.StatusDraft && this.Text!="购买申请 - 新增")
            {
                applyBuyChemicalInfo1.YeWu(ds);
                buyUnitPeopleInfo1.Location = new System.Drawing.Point(26,243);
                applyCert_SaleBusinessInfo1.Location = new System.Drawing.Point(26,362);
                ucSaleConract1.Location = new System.Drawing.Point(26, 505);
                

                ucRelatedDoc1.Location = new System.Drawing.Point(26, 578);
                ucApprovalFlow1.Location = new System.Drawing.Point(377, 578);                
                ucSaveControl1.Location = new System.Drawing.Point(0, 716);
                this.Height = 700;
                this.AutoScroll = true;
            }

            if (this.IsCopyAdd == false && ds.STATUS != WebAccessBase.StatusDraft)
            {
                this.ucSaveControl1.IsShowCloseOnly = true;
                // This uses view.ID, so the branch expects the form to have been opened with a
                // view row, which Load requires whenever ds is not null.
                this.ucSaveControl1.IsShowLicense = BRLicenseHelper.Default.IsHaveLicense(view.ID);
            }


        }


        #region BuyLicenseHelper回调
        /// <summary>
        /// The result handler for an application query takes the first returned record. In copy
        /// mode it shows copied documents and returns early, and otherwise it binds the record's
        /// own documents.
        /// </summary>
        void brcert_OnQueryEnd(List<object> result)
        {
            if (result.Count > 0)
            {
                BS_BUYLICENSE_APPLY apply = (BS_BUYLICENSE_APPLY)result[0];
                //把附件列表复制出来
                if (IsCopyAdd)
                {
                    applyBuyChemicalInfo1.SetDefaultFocus();
                    CustList<BS_LICENSE_RELATEDOC> docs = new CustList<BS_LICENSE_RELATEDOC>();
                    foreach (BS_LICENSE_RELATEDOC oldDoc in apply.RelateDoc)
                    {
                        BS_LICENSE_RELATEDOC doc = new BS_LICENSE_RELATEDOC();
                        doc.NAME = oldDoc.NAME;
                        doc.REMARKS = oldDoc.REMARKS;
                        doc.QTY = oldDoc.QTY;
                        doc.THUMBNAIL = oldDoc.THUMBNAIL;

                        CustList<BS_LICENSE_ATTACH> att = new CustList<BS_LICENSE_ATTACH>();
                        foreach (BS_LICENSE_ATTACH old_att in oldDoc.Details)
                        {
                            BS_LICENSE_ATTACH an_att = new BS_LICENSE_ATTACH();

                            an_att.FILE_NAME = old_att.FILE_NAME;
                            an_att.FILE_MD5 = old_att.FILE_MD5;
                            an_att.FILE_SIZE = old_att.FILE_SIZE;
                            an_att.DATA = old_att.DATA;
                            att.Add(an_att);

                        }

                        doc.Details = att;
                        docs.Add(doc);
                    }
                    ucRelatedDoc1.ShowForm1(docs);
                    return;
                }
                ucRelatedDoc1.ShowForm(SysEnums.BR_Type._8001, apply);
            }
        }
        #endregion

        #region 保存方法
        //保存
        void ucSaveControl1_OnSave(object sender, EventArgs e)
        {
            // Save stores a draft, so the flag tells Save to skip field validation and the seller
            // and quota checks.
            biaoji = "save";
            bool isSuccess = Save(false);
            this.ShowSaveMsg(isSuccess);
            ((UCSaveControl)sender).SetBtnEnabled(!isSuccess);
            this.Close(isSuccess);
        }

        //提交
        void ucSaveControl1_OnSubmit(object sender, EventArgs e)
        {
            biaoji = "";
            bool isSuccess = Save(true);
            this.ShowSubmitMsg(isSuccess);

            if (isSuccess)
            {
                // This extra notice is shown only after a successful submit.
                MessageBox.Show("提交到本地库成功！请确保生成业务编号后再关闭系统！");
            }

            ((UCSaveControl)sender).SetBtnEnabled(!isSuccess);
            this.Close(isSuccess);
        }

        /// <summary>
        /// Returns false at the first failed check or declined confirmation and otherwise returns
        /// the result of br.Save1. isSubmit is passed on to the saved record's extra info.
        /// </summary>
        bool Save(bool isSubmit)
        {
            if (this.biaoji != "save")
            {
                // Every control's error text is concatenated and shown as one message, and an
                // all-blank result means every check passed.
                string errMsg = this.applyBuyChemicalInfo1.CheckInputMsg();
                errMsg += this.buyUnitPeopleInfo1.CheckInputMsg();
                errMsg += this.applyCert_SaleBusinessInfo1.CheckInputMsg();
                errMsg += this.ucSaleConract1.CheckInputMsg();
                errMsg += this.ucRelatedDoc1.CheckInputQty();


                if (errMsg.Trim() != "")
                {
                    this.MsgError(errMsg);
                    return false;
                }
            }
            else
            {
                // For a draft the only requirement is a chosen chemical, which is signalled when
                // ShowCh returns true.
                if (this.applyBuyChemicalInfo1.ShowCh())
                {
                    this.MsgInfo("请选择化学品");
                    return false;
                }
            }

            this.applyBuyChemicalInfo1.ShowCh();

            if (!this.ShowConfirmMsg(isSubmit))
                return false;

            // A copy always saves as a new record, so a fresh entity replaces the loaded one and
            // the controls then fill it.
            if (this.ds == null || this.IsCopyAdd == true)
            {
                ds = new BS_BUYLICENSE_APPLY();
            }
            this.applyBuyChemicalInfo1.Save(ds);
            this.applyCert_SaleBusinessInfo1.Save(ds);
            this.buyUnitPeopleInfo1.Save(ds);
            ucSaleConract1.Save(ds);
            this.ucRelatedDoc1.Save(SysEnums.BR_Type._8001, ds);

            #region 在这里判断企业级是否符合购买要求
            EnterPriseHelper brr = new EnterPriseHelper();


            //先判断一下是否可以购买企业的化学品
            if (biaoji != "save")
            {
                // The query key is the seller ID and the category code of the first Cates entry
                // joined by "|", for example "S01|1203". The Cates list must hold at least one
                // entry, which the chemical control's Save is relied on to supply.
                string sellAndCate = ds.EM_ID_SELL + "|" + ((BS_BUYLICENSE_CCATE)ds.Cates[0]).ECC_PC_CATE_CODE;
                string str = brr.GetChemical(sellAndCate);
                string str1 = "";
                // GetChemical reports its outcome as a message string. A locked or blacklisted
                // seller stops the save, while a seller not producing the chemical only asks for
                // confirmation.
                if (str == "该销售企业已经被锁定或加入黑名单！")
                {
                    MsgInfo("该企业已经被锁定或被加入黑名单，不能购买该企业的化学品！");
                    return false;

                }
                else if (str == "该销售企业不生产此化学品！")
                {
                    str1 = "销售企业不经营" + ((BS_BUYLICENSE_CCATE)ds.Cates[0]).ECC_PC_CATE_NAME;
                }
                if (str1 != "")
                {
                    if (this.MsgConfirm(str1 + "，是否继续？") != DialogResult.OK)
                        return false;
                }
               

                // Classes A级 and VIP, and an empty or null class, have no yearly quota, and
                // classes other than B级 or C级 pass with no limit.
                if ((Statics.EI_CLASS != "A级") && (Statics.EI_CLASS != "") && (Statics.EI_CLASS != null) && (Statics.EI_CLASS !="VIP"))
                {
                    decimal qty = this.applyBuyChemicalInfo1.CATE_QTY;
                    string unit = this.applyBuyChemicalInfo1.CATE_UNIT;//单位
                    string cate = this.applyBuyChemicalInfo1.CATE_CODE;//类编码

                    //购买数量合计
                    string year = DateTime.Now.ToString("yyyy");
                    // The yearly total covers this enterprise, the current calendar year and this
                    // category, and it excludes this record's own ID so an edit does not count its
                    // old quantity twice. Each value goes through SqlValue before being put into
                    // the filter.
                    string where = "EM_ID='" + SqlValue(Statics.EM_ID) + "' AND YEAR='" + year + "' AND ECC_PC_CATE_CODE='" + SqlValue(cate) + "' AND ID<>'" + SqlValue(ds.ID) + "'";
                    // The new quantity is converted to tons before being added. For example, a B级
                    // company with 12 already recorded and a new amount of 4 tons reaches 16,
                    // which is over 15 and is rejected, while 3 tons reaches exactly 15 and is
                    // allowed because the test is strictly greater.
                    decimal all = br.GetTotal(where) + BuyLicenseHelper.ToTon(qty, unit);


                    if (Statics.EI_CLASS == "B级")
                    {
                        if (all > 15)
                        {
                            this.MsgInfo("该企业是B级，每年最多可以申请此化学品15吨！系统需要升级才可以申请更多数量此化学品！");
                            return false;
                        }
                    }
                    else if (Statics.EI_CLASS == "C级")
                    {
                        if (all > 2)
                        {
                            this.MsgInfo("该企业是C级，每年最多可以申请此化学品2吨！系统需要升级才可以申请更多数量此化学品！");
                            return false;
                        }
                    }
                }
                // This is set only on the submit path, after every check has passed.
                Statics.INPUT_TYPE = 1; //购买
            }
            #endregion


            ClassForSaveToDB otherSaveInfo = new ClassForSaveToDB();
            otherSaveInfo.IsSubmit = isSubmit;
            otherSaveInfo.EI_TYPE_SELL = this.applyCert_SaleBusinessInfo1.EI_TYPE;
            otherSaveInfo.EI_SUB_TYPE_SELL = this.applyCert_SaleBusinessInfo1.EI_SUB_TYPE;



            if (applyBuyChemicalInfo1.CATE_CODE != "")
            {
                // The type code is "04" followed by the first two characters of the category code,
                // so "1203" gives "0412". The category code must have at least two characters.
                otherSaveInfo.APPLYCERT_TYPECODE = "04" + applyBuyChemicalInfo1.CATE_CODE.Substring(0, 2);
            }
            return br.Save1(ds,otherSaveInfo);
        }

        #endregion

        #region 查看证件
        /// <summary>
        /// Licences are looked up by the application's ID through BRID. The result arrives in
        /// brLicense_OnQueryEnd.
        /// </summary>
        void ucSaveControl1_OnShowLicense(object sender, EventArgs e)
        {
            BRLicenseHelper helper = new BRLicenseHelper(this);
            helper.OnQueryEnd += new KernelUtils.QueryEnd(brLicense_OnQueryEnd);
            string wh = " BRID='" + SqlValue(ds.ID) + "'";
            helper.GetOutCode(wh);

        }

        //证件的回调
        void brLicense_OnQueryEnd(List<object> result)
        {
            if (result.Count > 0)
            {
                // One modal viewer opens for each returned licence, and the next one opens only
                // after the previous one is closed.
                foreach (object r in result)
                {
                    BS_LICENSE ds = r as BS_LICENSE;
                    Check_MyCertEdit frm = new Check_MyCertEdit(ds);
                    frm.ShowDialog();
                }
            }

        }
        #endregion

        #region 相关证件下载
        void ucSaveControl1_OnDownLoadStuff(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the download query. When something is found, only the first returned record is
        /// saved locally, and the form then reloads it from the database.
        /// </summary>
        void helper_OnQueryEnd(List<object> result)
        {
            if (result.Count == 0)
            {
                this.MsgInfo("没有查询到相关证件");
            }

            if (result.Count > 0)
            {
                BuyLicenseHelper helper = new BuyLicenseHelper(this);
                BS_BUYLICENSE_APPLY ds = (BS_BUYLICENSE_APPLY)result[0];
                helper.SaveDownLoadStuff(result[0]);
                ShowFormDoc();
            }
        }

        /// <summary>
        /// Re-reads the record by view.ID, so it needs the form to have been opened on an existing
        /// application. It then shows fresh copies of its documents.
        /// </summary>
        void ShowFormDoc()
        {
            br = new BuyLicenseHelper(this);
            ds = br.GetOneByID(view.ID);

            CustList<BS_LICENSE_RELATEDOC> docs = new CustList<BS_LICENSE_RELATEDOC>();

            //判断是否有相关证件，如果没有，退出返回
            if (this.ds.RelateDoc.Count == 0)
            {
                // If the reloaded record has no documents, the controls are left as they were.
                this.MsgInfo("相关证件已经被删除");
                return;
            }

            foreach (BS_LICENSE_RELATEDOC oldDoc in this.ds.RelateDoc)
            {
                BS_LICENSE_RELATEDOC doc = new BS_LICENSE_RELATEDOC();
                doc.NAME = oldDoc.NAME;
                doc.REMARKS = oldDoc.REMARKS;
                doc.QTY = oldDoc.QTY;
                doc.THUMBNAIL = oldDoc.THUMBNAIL;                

                CustList<BS_LICENSE_ATTACH> att = new CustList<BS_LICENSE_ATTACH>();
                foreach (BS_LICENSE_ATTACH old_att in oldDoc.Details)
                {
                    BS_LICENSE_ATTACH an_att = new BS_LICENSE_ATTACH();

                    an_att.FILE_NAME = old_att.FILE_NAME;
                    an_att.FILE_MD5 = old_att.FILE_MD5;
                    an_att.FILE_SIZE = old_att.FILE_SIZE;
                    an_att.DATA = old_att.DATA;
                    att.Add(an_att);

                }

                doc.Details = att;
                docs.Add(doc);
            }

            //当前是不是新增加
            if (IsCopyAdd)
            {
                // A copy gets the submit button back, while an existing record gets the licence
                // button. Both lists are then made non-clickable.
                ucRelatedDoc1.ShowFormDownLoad(docs);
                this.ucSaveControl1.IsShowSubmit = true;                
            }
            else
            {
                ucRelatedDoc1.ShowFormDownLoad1(docs);
                this.ucSaveControl1.IsShowLicense = true;

            }

            //设置其它的为只读
            ucRelatedDoc1.IsCanClick = false; 
        }

        /// <summary>
        /// Starts the asynchronous download query for the current record, with the result handled
        /// in helper_OnQueryEnd.
        /// </summary>
        void ucRelatedDoc1_OnDownLoadStuff(object sender, EventArgs e)
        {
            string wh = "ID='" + SqlValue(ds.ID) + "'";
            BuyLicenseHelper helper = new BuyLicenseHelper(this);
            helper.OnQueryEnd += new KernelUtils.QueryEnd(helper_OnQueryEnd);
            helper.GetOnDownLoadStuff(wh);
        }

        #endregion

        /// <summary>
        /// Quotes a value for the hand-built filter strings above. Null becomes an empty string,
        /// and each single quote is doubled, so a'b becomes a''b.
        /// </summary>
        static string SqlValue(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout that places the seven child controls, docks the save bar at the bottom
        /// and wires the save-bar, document and Load events.
        /// </summary>
        private void InitializeComponent()
        {
            this.buyUnitPeopleInfo1 = new CommonCtrls.BuyUnitPeopleInfo();
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.ucApprovalFlow1 = new CommonCtrls.UCApprovalFlow();
            this.applyCert_SaleBusinessInfo1 = new CommonCtrls.ApplyCert_SaleBusinessInfo();
            this.ucRelatedDoc1 = new CommonCtrls.UCRelatedDoc();
            this.ucSaleConract1 = new CommonCtrls.UserCtrls.ApplyCertControl.CERT_APPLY.UCSaleConract();
            this.applyBuyChemicalInfo1 = new CommonCtrls.ApplyBuyChemicalInfo();
            this.SuspendLayout();
            // buyUnitPeopleInfo1
            this.buyUnitPeopleInfo1.ChemicalVisible = true;
            this.buyUnitPeopleInfo1.IsRegister = true;
            this.buyUnitPeopleInfo1.Location = new System.Drawing.Point(26, 199);
            this.buyUnitPeopleInfo1.Name = "buyUnitPeopleInfo1";
            this.buyUnitPeopleInfo1.Size = new System.Drawing.Size(700, 117);
            this.buyUnitPeopleInfo1.TabIndex = 1;
            // ucSaveControl1
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.IsShowUnUse = false;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 669);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(744, 44);
            this.ucSaveControl1.TabIndex = 3;
            this.ucSaveControl1.OnSave += new System.EventHandler(this.ucSaveControl1_OnSave);
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.ucSaveControl1_OnSubmit);
            this.ucSaveControl1.OnShowLicense += new System.EventHandler(this.ucSaveControl1_OnShowLicense);
            this.ucSaveControl1.OnDownLoadStuff += new System.EventHandler(this.ucSaveControl1_OnDownLoadStuff);
            // ucApprovalFlow1
            this.ucApprovalFlow1.ChemicalVisible = true;
            this.ucApprovalFlow1.IsRegister = true;
            this.ucApprovalFlow1.IsShowButton = true;
            this.ucApprovalFlow1.Location = new System.Drawing.Point(377, 536);
            this.ucApprovalFlow1.Name = "ucApprovalFlow1";
            this.ucApprovalFlow1.Size = new System.Drawing.Size(349, 130);
            this.ucApprovalFlow1.TabIndex = 4;
            // applyCert_SaleBusinessInfo1
            this.applyCert_SaleBusinessInfo1.ChemicalVisible = true;
            this.applyCert_SaleBusinessInfo1.EI_SUB_TYPE = "";
            this.applyCert_SaleBusinessInfo1.EI_TYPE = "";
            this.applyCert_SaleBusinessInfo1.IsRegister = true;
            this.applyCert_SaleBusinessInfo1.Location = new System.Drawing.Point(26, 319);
            this.applyCert_SaleBusinessInfo1.Name = "applyCert_SaleBusinessInfo1";
            this.applyCert_SaleBusinessInfo1.Size = new System.Drawing.Size(700, 141);
            this.applyCert_SaleBusinessInfo1.TabIndex = 2;
            // ucRelatedDoc1
            this.ucRelatedDoc1.AutoScroll = true;
            this.ucRelatedDoc1.ChemicalVisible = true;
            this.ucRelatedDoc1.IsRegister = true;
            this.ucRelatedDoc1.Location = new System.Drawing.Point(26, 536);
            this.ucRelatedDoc1.Name = "ucRelatedDoc1";
            this.ucRelatedDoc1.Size = new System.Drawing.Size(349, 130);
            this.ucRelatedDoc1.TabIndex = 5;
            this.ucRelatedDoc1.OnDownLoadStuff += new System.EventHandler(this.ucRelatedDoc1_OnDownLoadStuff);
            // ucSaleConract1
            this.ucSaleConract1.ChemicalVisible = true;
            this.ucSaleConract1.IsRegister = true;
            this.ucSaleConract1.Location = new System.Drawing.Point(26, 461);
            this.ucSaleConract1.Name = "ucSaleConract1";
            this.ucSaleConract1.Size = new System.Drawing.Size(700, 71);
            this.ucSaleConract1.TabIndex = 6;
            // applyBuyChemicalInfo1
            this.applyBuyChemicalInfo1.ChemicalVisible = true;
            this.applyBuyChemicalInfo1.IsRegister = true;
            this.applyBuyChemicalInfo1.Location = new System.Drawing.Point(26, 4);
            this.applyBuyChemicalInfo1.Name = "applyBuyChemicalInfo1";
            this.applyBuyChemicalInfo1.Size = new System.Drawing.Size(700, 188);
            this.applyBuyChemicalInfo1.TabIndex = 7;
            // frmOneClassApplyEdit
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 713);
            this.Controls.Add(this.applyBuyChemicalInfo1);
            this.Controls.Add(this.ucSaleConract1);
            this.Controls.Add(this.ucRelatedDoc1);
            this.Controls.Add(this.ucApprovalFlow1);
            this.Controls.Add(this.ucSaveControl1);
            this.Controls.Add(this.applyCert_SaleBusinessInfo1);
            this.Controls.Add(this.buyUnitPeopleInfo1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOneClassApplyEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "购买申请";
            this.Load += new System.EventHandler(this.frmOneClassApplyEdit_Load);
            this.ResumeLayout(false);
        }
    }
}
