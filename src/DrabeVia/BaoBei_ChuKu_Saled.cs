/*
 * Shows and edits one sales warehouse-output record (BS_WAREHOUSE_OUTPUT) through four child
 * panels, an attachments control (ucSaled1) and a save bar. The constructor subscribes to typed
 * notifications, and the overload picked for each depends on the generic EventArgs type, so
 * license-combobox picks and web-access replies refill the panels. Load sets the title, the
 * buttons and whether panels are enabled from ds.STATUS and IsCopyAdd, then ShowForm copies the
 * record into the panels. Save gathers validation text, lets each panel write into ds, and hands
 * ds to WarehouseOutputHelper.Save1. The fields ds, apply, status and beforeqty carry state from
 * Load and the handlers into Save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PIS.Entities;
using KernelUtils;
using CommonCtrls;
using WebAccess;
using PIS.Utils;
using CommonCtrls.BaseCtrls;
namespace DrabeVia
{
    public class BaoBei_ChuKu_Saled : frmBase
    {
        /// <summary>
        /// Record passed to the constructor; null means a new entry, and Save replaces it with a
        /// fresh instance when it is null or IsCopyAdd is set.
        /// </summary>
        private PIS.Entities.BS_WAREHOUSE_OUTPUT ds;
        /// <summary>
        /// Pixels that Apply takes off the form height each time it runs.
        /// </summary>
        private int topvalue = 24;
        /// <summary>
        /// Helper for the attachment-download query; each download click and each query result
        /// replaces it with a new instance.
        /// </summary>
        WarehouseOutputHelper br;
        private int top;
        /// <summary>
        /// Mode read by Save: "true" after a draft-success reply, "treat" when Load shows the treat
        /// button, otherwise empty.
        /// </summary>
        string apply = "";
        List<object> result = new List<object>();
        List<object> lls = new List<object>();
        /// <summary>
        /// Quantity captured from ds.WO_QTY in the draft-success handler; Save writes it into
        /// WO_BEFORE_QTY when apply is "true".
        /// </summary>
        decimal beforeqty;
        /// <summary>
        /// STATUS as it was at Load; Save clears ds.STATUS, so it reads this copy to decide whether
        /// attachments are written.
        /// </summary>
        string status = "";
        private System.ComponentModel.IContainer components = null;
        private CommonCtrls.UserCtrls.DataBaoBei.BaoBei_BuyLicence baoBei_BuyLicence1;
        private CommonCtrls.UserCtrls.DataBaoBei.BaoBei_JinChuKouXuKe baoBei_JinChuKouXuKe1;
        private CommonCtrls.UserCtrls.DataBaoBei.SALED_OUTPUT.BaoBei_Output_Saled_SaleInfo baoBei_Output_Saled_SaleInfo1;
        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.BaoBei_SaleBusinessInfo baoBei_SaleBusinessInfo1;
        private CommonCtrls.BaoBei_TransferEnterpriseInfo baoBei_TransferEnterpriseInfo1;
        private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox2;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel3;
        private CommonCtrls.BaseCtrls.BCMemoEdit tbCause;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel2;
        private CommonCtrls.UcSaled ucSaled1;
        /// <summary>
        /// All subscriptions run before ds is assigned. If o is not a BS_WAREHOUSE_OUTPUT, the
        /// as-cast leaves ds null and Load treats the form as a new entry.
        /// </summary>
        public BaoBei_ChuKu_Saled(object o)
        {
            InitializeComponent();
            //变更企业备案证  基本信息  
            PIS.Utils.NotifyAndSubscribe.Subscribe<PIS.Utils.EventArgs<CustBuyLicenseCombox, VL_X_LICENSE>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<CustBuyLicenseCombox, VL_X_LICENSE>>(BaoBei_ChuKu_Saled_HandlerOne);
            //转移企业备案证  基本信息  
            PIS.Utils.NotifyAndSubscribe.Subscribe<PIS.Utils.EventArgs<CustTransLicenseCombox, BS_OTHER_BUY>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<CustTransLicenseCombox, BS_OTHER_BUY>>(BaoBei_ChuKu_Saled_HandlerOne);
            //上报成功后监听返回
            this.Subscribe<PIS.Utils.EventArgs<BS_SALED_UPLOADE>>().Handler += new EventHandler<PIS.Utils.EventArgs<BS_SALED_UPLOADE>>(BaoBei_ChuKu_Saled_Handler);
            //查询仓库后向查询库存监听
            NotifyAndSubscribe.Notify(this, new PIS.Utils.EventArgs<CustTransLicenseCombox, BS_WAREHOUSE_OUTPUT>());
            NotifyAndSubscribe.Subscribe<PIS.Utils.EventArgs<CustTransLicenseCombox, BS_LICENSE, string>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<CustTransLicenseCombox, BS_LICENSE, string>>(BaoBei_ChuKu_Saled_HandlerOne);
            // Subscriptions made through this.Subscribe and through the static
            // NotifyAndSubscribe.Subscribe both attach to HandlerOne; the argument type alone
            // decides which overload below receives each event.
            this.Subscribe<PIS.Utils.EventArgs<WebAccessBase, BS_OTHER_BUY, string>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<WebAccessBase, BS_OTHER_BUY, string>>(BaoBei_ChuKu_Saled_HandlerOne);
            this.Subscribe<PIS.Utils.EventArgs<WebAccessBase, BS_BUYLICENSE_APPLY, int, int>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<WebAccessBase, BS_BUYLICENSE_APPLY, int, int>>(BaoBei_ChuKu_Saled_HandlerOne);
            this.Subscribe<PIS.Utils.EventArgs<WebAccessBase, BS_BUYLICENSE_APPLY, int>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<WebAccessBase, BS_BUYLICENSE_APPLY, int>>(BaoBei_ChuKu_Saled_HandlerOne);
            this.Subscribe<PIS.Utils.EventArgs<WebAccessBase, BS_WAREHOUSE_OUTPUT, int>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<WebAccessBase, BS_WAREHOUSE_OUTPUT, int>>(BaoBei_ChuKu_Saled_HandlerOne);
            this.Subscribe<PIS.Utils.EventArgs<WebAccessBase, BS_WAREHOUSE_OUTPUT, int, int>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<WebAccessBase, BS_WAREHOUSE_OUTPUT, int, int>>(BaoBei_ChuKu_Saled_HandlerOne);
            this.Subscribe<PIS.Utils.EventArgs<WebAccessBase, BS_WAREHOUSE_OUTPUT, int, string>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<WebAccessBase, BS_WAREHOUSE_OUTPUT, int, string>>(BaoBei_ChuKu_Saled_HandlerOne);
            this.Subscribe<PIS.Utils.EventArgs<WebAccessBase, BS_WAREHOUSE_INPUT, string, int, string>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<WebAccessBase, BS_WAREHOUSE_INPUT, string, int, string>>(BaoBei_ChuKu_Saled_HandlerOne);
            this.Subscribe<PIS.Utils.EventArgs<CustBuyLicenseCombox, BUYLICENSE>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<CustBuyLicenseCombox, BUYLICENSE>>(BaoBei_ChuKu_Saled_HandlerOne);
            this.Subscribe<PIS.Utils.EventArgs<CustTransLicenseCombox, BUYLICENSE, int>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<CustTransLicenseCombox, BUYLICENSE, int>>(BaoBei_ChuKu_Saled_HandlerOne);

            //查询企业基本信息
            PIS.Utils.NotifyAndSubscribe.Subscribe<PIS.Utils.EventArgs<CustBuyLicenseCombox, BS_LICENSE>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<CustBuyLicenseCombox, BS_LICENSE>>(BaoBei_ChuKu_Saled_HandlerOne);
            // A null argument leaves ds null, which Load and ShowForm handle as the new-entry
            // case.
            if (o != null)
            {
                ds = o as PIS.Entities.BS_WAREHOUSE_OUTPUT;
            }

        }
        /// <summary>
        /// Fills the license panel, the sale panel and the business panel (with type "sell") from
        /// the chosen BUYLICENSE, then loads its chemicals last.
        /// </summary>
        private void BaoBei_ChuKu_Saled_HandlerOne(object sender, PIS.Utils.EventArgs<CustTransLicenseCombox, BUYLICENSE, int> e)
        {

            string TYPE = "sell";
            baoBei_BuyLicence1.ShowFormFromLicense1(e.Arg1, false);
            baoBei_Output_Saled_SaleInfo1.ShowFormFromOutLicense(e.Arg1);
            baoBei_SaleBusinessInfo1.ShowFormFromLicenseOutput1(e.Arg1, TYPE);
            baoBei_BuyLicence1.ShowChemical1(e.Arg1);
        }

        //外地备案证
        void BaoBei_ChuKu_Saled_HandlerOne(object sender, PIS.Utils.EventArgs<CustBuyLicenseCombox, BUYLICENSE> e)
        {
            // The business panel is filled before the license panel shows the import license and
            // before the sale panel reads the same BUYLICENSE.
            baoBei_SaleBusinessInfo1.ShowFormBuyLience(e.Arg1);
            //显示进口证
            baoBei_BuyLicence1.ShowBuyLicense(e.Arg1, false);
            baoBei_Output_Saled_SaleInfo1.ShowBuyLiceneseForm(e.Arg1);
            baoBei_BuyLicence1.ShowBuyLiceneForm(e.Arg1);
        }
        //查询企业基本信息
        void BaoBei_ChuKu_Saled_HandlerOne(object sender, PIS.Utils.EventArgs<CustBuyLicenseCombox, BS_LICENSE> e)
        {
            // The company license fills the business, license and sale panels, and the chemical
            // list is loaded last from the same object.
            baoBei_SaleBusinessInfo1.ShowFormFromLicenseOutput(e.Arg1);
            baoBei_BuyLicence1.ShowFormFromLicense1(e.Arg1, false);
            baoBei_Output_Saled_SaleInfo1.ShowFormFromOutLicense(e.Arg1);
            baoBei_BuyLicence1.ShowChemical1(e.Arg1);
        }
        //查询仓库
        private void BaoBei_ChuKu_Saled_HandlerOne(object sender, PIS.Utils.EventArgs<WebAccessBase, BS_WAREHOUSE_INPUT, string, int, string> e)
        {
            // The event arguments are not read. The category name and code currently held by the
            // license panel are pushed into the sale panel.
            string CATE_CHINESE_NAME = this.baoBei_BuyLicence1.CATE_NAME;
            string CATE_CODE = this.baoBei_BuyLicence1.CATE_CODE;
            this.baoBei_Output_Saled_SaleInfo1.ShowFormFromOutLicense3(CATE_CHINESE_NAME, CATE_CODE);
        }
        //起草成功后查询成功
        void BaoBei_ChuKu_Saled_HandlerOne(object sender, PIS.Utils.EventArgs<WebAccessBase, BS_WAREHOUSE_OUTPUT, int, string> e)
        {
            // Relies on ds being set. It stores the pre-save quantity and sets apply to "true" so
            // Save clears tbCause and writes WO_BEFORE_QTY, then submits with Save(true) and
            // closes only if the save succeeded.
            beforeqty = ds.WO_QTY;
            apply = "true";
            bool flag = this.Save(true);
            ShowSaveMsg(flag);
            Close(flag);
        }

        private void BaoBei_ChuKu_Saled_HandlerOne(object sender, PIS.Utils.EventArgs<WebAccessBase, BS_WAREHOUSE_OUTPUT, int, int> e)
        {
            // The warehouse event is detached before ShowForm refills the sale panel, and the four
            // panels are then locked read-only.
            this.baoBei_Output_Saled_SaleInfo1.RemoveWarehouseEvent();
            this.baoBei_BuyLicence1.ShowForm(ds, IsCopyAdd);
            this.baoBei_Output_Saled_SaleInfo1.ShowForm(ds);
            this.baoBei_SaleBusinessInfo1.ShowForm(ds);
            this.baoBei_JinChuKouXuKe1.ShowForm(ds);
            baoBei_BuyLicence1.SHow();
            this.baoBei_BuyLicence1.SetEnabled(false);
            this.baoBei_SaleBusinessInfo1.SetEnabled(false);
            this.baoBei_JinChuKouXuKe1.SetEnabled(false);
            this.baoBei_Output_Saled_SaleInfo1.SetEnabled(false);
            // Moves the lower controls back to their base positions and shrinks the form by
            // topvalue.
            Apply("cancle");
            if (ds.WO_ALERT_REASON == null || ds.WO_ALERT_REASON == "")
            {
                // Runs only when the record has no alert reason; when one exists the sale panel is
                // left as is.
                baoBei_Output_Saled_SaleInfo1.cancle();
            }
            ucSaveControl1.SW();
        }
        //退还数据成功
        void BaoBei_ChuKu_Saled_HandlerOne(object sender, PIS.Utils.EventArgs<WebAccessBase, BS_WAREHOUSE_OUTPUT, int> e)
        {
            
            // Only the sale panel stays editable. MakeRoomForReason enlarges the form before
            // beizhu is called on that panel.
            baoBei_BuyLicence1.SetEnabled(false);
            baoBei_SaleBusinessInfo1.SetEnabled(false);
            baoBei_JinChuKouXuKe1.SetEnabled(false);
            baoBei_Output_Saled_SaleInfo1.SetEnabled(true);
            MakeRoomForReason();
            baoBei_Output_Saled_SaleInfo1.beizhu();
            ucSaveControl1.SW();
        }
        //修改CAS码后  购买企业基础信息  进出口许可证  信息
        private void BaoBei_ChuKu_Saled_HandlerOne(object sender, PIS.Utils.EventArgs<WebAccessBase, BS_BUYLICENSE_APPLY, int> e)
        {
            this.baoBei_SaleBusinessInfo1.ShowISMust();
            this.baoBei_JinChuKouXuKe1.ShowExportIsMust();
        }
        //修改证CAS 进出口许可证信息
        private void BaoBei_ChuKu_Saled_HandlerOne(object sender, PIS.Utils.EventArgs<WebAccessBase, BS_BUYLICENSE_APPLY, int, int> e)
        {
            this.baoBei_SaleBusinessInfo1.ShowISMust1();
            this.baoBei_JinChuKouXuKe1.ShowExportIsMust1();
        }
        private void BaoBei_ChuKu_Saled_HandlerOne(object sender, PIS.Utils.EventArgs<CustTransLicenseCombox, BS_LICENSE, string> e)
        {
            string TYPE = "sell";
            // When the selected company's CREDIT_CODE differs from the one now shown, the sale
            // panel's buy-license fields are cleared first, so values from the previous company do
            // not remain after the refill.
            if (this.baoBei_BuyLicence1.CREDIT_CODE != e.Arg1.CREDIT_CODE)
            { baoBei_Output_Saled_SaleInfo1.ClearFormBuyLicense(); }

            baoBei_BuyLicence1.ShowFormFromLicense1(e.Arg1, false);
            baoBei_Output_Saled_SaleInfo1.ShowFormFromOutLicense(e.Arg1);
            baoBei_SaleBusinessInfo1.ShowFormFromLicenseOutput1(e.Arg1, TYPE);
            baoBei_BuyLicence1.ShowChemical1(e.Arg1);
        }

        private void BaoBei_ChuKu_Saled_HandlerOne(object sender, PIS.Utils.EventArgs<WebAccessBase, BS_OTHER_BUY, string> e)
        {
            // The form closes first, then a four-argument notification with the same sender goes
            // out to other listeners.
            this.Close();
            PIS.Utils.NotifyAndSubscribe.Notify(this, new PIS.Utils.EventArgs<WebAccessBase, BS_OTHER_BUY, string, string>());
        }
        //转移基本信息
        private void BaoBei_ChuKu_Saled_HandlerOne(object sender, PIS.Utils.EventArgs<CustTransLicenseCombox, BS_OTHER_BUY> e)
        {
            baoBei_SaleBusinessInfo1.ShowFormFromOutCodeOutput(e.Arg1);
            baoBei_BuyLicence1.ShowOutChemical(e.Arg1);
        }
        /// <summary>
        /// Receives the upload notification subscribed in the constructor; the body is empty, so
        /// the event causes no change here.
        /// </summary>
        private void BaoBei_ChuKu_Saled_Handler(object sender, PIS.Utils.EventArgs<BS_SALED_UPLOADE> e)
        {

        }
        private void BaoBei_ChuKu_Saled_HandlerOne(object sender, PIS.Utils.EventArgs<CustTransLicenseCombox, VL_X_LICENSE> e)
        {
            // Fills the transfer-company panel and the sale panel from the same VL_X_LICENSE.
            baoBei_TransferEnterpriseInfo1.ShowFormFromLicense(e.Arg1);
            baoBei_Output_Saled_SaleInfo1.ShowFormFromTraLicense(e.Arg1);
        }
        private void BaoBei_ChuKu_Saled_HandlerOne(object sender, PIS.Utils.EventArgs<CustBuyLicenseCombox, VL_X_LICENSE> e)
        {
            // Same sequence as the BS_LICENSE handler, but it uses the overloads that take
            // VL_X_LICENSE.
            baoBei_SaleBusinessInfo1.ShowFormFromLicenseOutput(e.Arg1);
            baoBei_BuyLicence1.ShowFormFromLicense(e.Arg1, false);
            baoBei_Output_Saled_SaleInfo1.ShowFormFromLicense(e.Arg1);
            baoBei_BuyLicence1.ShowChemical(e.Arg1);
        }

        private void BaoBei_ChuKu_Saled_Load(object sender, EventArgs e)
        {
            // Stays true for new, copy-add and submit-status records; the view branch sets it to
            // false, which locks ucSaled1 at the end of Load.
            bool isenable = true;
            if (this.ds != null)
            {
                status = ds.STATUS;
                if (this.IsCopyAdd)
                {
                    this.Text += "-新增";
                    ucSaled1.isShowDownload(false);
                }
                else if (ds.STATUS == PIS.Utils.Helper.GetEnumStr(PIS.Utils.SysEnums.ApplyStatus.submit))
                {
                    this.Text = ds.CHEMICAL + " 申请 - 编辑";
                }
                else
                {
                    this.Text += " - 查看";
                    // In view mode status 9106 shows the change button. Status 9107 shows the
                    // treat button and sets apply to "treat" unless INPUT_TYPE is 2, in which case
                    // submit, save and close-only are shown instead.
                    if (ds.STATUS == "9106")
                    {
                        this.ucSaveControl1.IsShowChange = true;
                    }
                    else if (ds.STATUS == "9107" && ds.INPUT_TYPE != 2)
                    {
                        this.ucSaveControl1.IsShowTreat = true;
                        this.apply = "treat";
                    }
                    else if (ds.STATUS == "9107")
                    {
                        this.ucSaveControl1.IsShowSubmit = true;
                        this.ucSaveControl1.IsShowSave = true;
                        this.ucSaveControl1.IsShowCloseOnly = true;
                    }
                    // Panels are enabled for every viewed status except 9107, which locks them and
                    // calls SHow on the license panel.
                    if (ds.STATUS != "9107")
                    {
                        this.baoBei_BuyLicence1.SetEnabled(true);
                        this.baoBei_Output_Saled_SaleInfo1.SetEnabled(true);
                        this.baoBei_SaleBusinessInfo1.SetEnabled(true);
                        this.baoBei_JinChuKouXuKe1.SetEnabled(true);
                    }
                    else
                    {
                        this.baoBei_BuyLicence1.SetEnabled(false);
                        this.baoBei_SaleBusinessInfo1.SetEnabled(false);
                        this.baoBei_JinChuKouXuKe1.SetEnabled(false);
                        this.baoBei_Output_Saled_SaleInfo1.SetEnabled(false);
                        this.baoBei_BuyLicence1.SHow();
                    }
                    isenable = false;
                }

            }
            else
            {
                this.Text += " - 新增";
                ucSaled1.isShowDownload(false);
                ucSaled1.AddNewImage();
            }
            // Common setup runs for every branch. Height is fixed at 600 before ShowForm, so later
            // Apply or MakeRoomForReason calls adjust from that value.
            this.baoBei_JinChuKouXuKe1.ISMUST();
            this.baoBei_BuyLicence1.ShowExport();
            this.baoBei_SaleBusinessInfo1.Title = "购买单位信息";
            this.baoBei_SaleBusinessInfo1.IsShowPLNO = false;
            this.baoBei_BuyLicence1.SetBuyLicenseQueryFilter(false);
            baoBei_JinChuKouXuKe1.IsInput = false;
            this.baoBei_Output_Saled_SaleInfo1.LableName = "销售";
            this.baoBei_BuyLicence1.fInput = false;
            tbCause.Visible = true;
            bcLabel3.Visible = true;
            bcGroupBox2.Visible = true;
            this.Height = 600;
            WarehouseOutputHelper helper = new WarehouseOutputHelper(this);
            this.baoBei_BuyLicence1.ShowSearch1();
            ShowForm();
            ucSaled1.SetEnabled(isenable);
        }

        /// <summary>
        /// Does nothing when ds is null. Otherwise it detaches the warehouse event, copies ds into
        /// each panel, and loads attachments by fetching the record again by ID.
        /// </summary>
        private void ShowForm()
        {
            if (this.ds != null)
            {
                this.baoBei_Output_Saled_SaleInfo1.RemoveWarehouseEvent();
                // The license panel gets true for copy-add, draft (WebAccessBase.StatusDraft) or
                // status 9104, and false otherwise.
                if (IsCopyAdd || ds.STATUS == WebAccessBase.StatusDraft || ds.STATUS == "9104")
                {
                    this.baoBei_BuyLicence1.ShowForm(ds, true);
                }
                else
                {
                    this.baoBei_BuyLicence1.ShowForm(ds, false);
                }
                this.baoBei_Output_Saled_SaleInfo1.ShowForm(ds);
                this.baoBei_SaleBusinessInfo1.ShowForm(ds);
                this.baoBei_JinChuKouXuKe1.ShowForm(ds);
                if (!IsCopyAdd)
                {
                    this.tbCause.Text = ds.CONTENT;
                    PIS.Entities.BS_WAREHOUSE_OUTPUT output = new BS_WAREHOUSE_OUTPUT();
                    WarehouseOutputHelper helper = new WarehouseOutputHelper(this);
                    // Builds a quoted ID filter, for example ID 42 gives ID='42'; GetApply's
                    // result supplies the Uploads list.
                    string filter = "ID=" + "'" + ds.ID + "'";
                    output = helper.GetApply(filter);
                    bool flag = false;
                    // Existing attachments are passed with true only for drafts.
                    if (ds.STATUS == WebAccessBase.StatusDraft)
                    {
                        flag = true;
                    }
                    this.ucSaled1.ShowForm(output.Uploads, flag);
                }
                else
                {
                    // A copy-add starts with no attachments and passes true.
                    this.ucSaled1.ShowForm(null, true);
                }
                if (!IsCopyAdd)
                {
                    this.baoBei_BuyLicence1.SHow();
                }
                // beizhu is called only when an alert reason exists, the record is not a copy-add
                // and it is not a draft.
                if (ds.WO_ALERT_REASON != null && ds.WO_ALERT_REASON != "" && !IsCopyAdd && ds.STATUS != WebAccessBase.StatusDraft)
                {
                    this.baoBei_Output_Saled_SaleInfo1.beizhu();
                }
                if (ds.STATUS == "9106" && !IsCopyAdd)
                {
                    this.ucSaveControl1.IsShowChange = true;
                }
            }
        }

        /// <summary>
        /// 审核状态 送审
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Submits through Save(true). The bar's buttons are disabled after a successful save,
            // and Close receives the result.
            bool flag = Save(true);
            ShowSubmitMsg(flag);
            ((UCSaveControl)sender).SetBtnEnabled(!flag);
            Close(flag);
        }
        /// <summary>
        /// Returns false without writing ds when any panel reports a message, when the sale panel
        /// rejects the warehouse, or when a confirmation is cancelled; otherwise it returns Save1's
        /// result.
        /// </summary>
        public bool Save(bool issubmit)
        {
            string str = "";
            str += this.baoBei_BuyLicence1.CheckInputMsg();
            str += this.baoBei_Output_Saled_SaleInfo1.CheckInputMsg();
            str += this.baoBei_SaleBusinessInfo1.CheckInputMsg();
            str += this.baoBei_JinChuKouXuKe1.CheckInputMsg();


            // Each CheckInputMsg result is appended; any non-blank total stops the save and shows
            // all messages together.
            if (str.Trim() != "")
            {
                MsgError(str);
                return false;
            }
            if (ds == null || IsCopyAdd)
            {
                ds = new PIS.Entities.BS_WAREHOUSE_OUTPUT();
            }
            // The sale panel writes first, and its warehouse check runs before either confirmation
            // dialog appears.
            if (!this.baoBei_Output_Saled_SaleInfo1.Save(ds))
            {
                MsgError("该仓库未完成上报，请更换其他仓库");
                return false;
            }
            if (!base.ShowConfirmMsg(true))
            {
                return false;
            }
            // Submitting asks for one extra confirmation that a plain save does not.
            if (issubmit && MsgConfirm("请再次确认信息的准确性，一旦提交将无法修改！") == DialogResult.Cancel)
            {
                return false;
            }
            this.baoBei_BuyLicence1.Save(ds);
            this.baoBei_JinChuKouXuKe1.Save(ds);
            this.baoBei_SaleBusinessInfo1.Save(ds);
            if (IsCopyAdd)
            {
                ds.WO_ALERT_REASON = "";
            }
            if (apply == "true")
            {
                this.tbCause.Text = "";
                ds.WO_BEFORE_QTY = beforeqty;
            }
            
            WarehouseOutputHelper helper = new WarehouseOutputHelper(this);
            ds.WO_TYPE = TYPE_LIST.OUTPUT_SALED;
            // Treat mode sets INPUT_TYPE to 2 and keeps STATUS; every other mode blanks STATUS
            // before saving.
            if (apply == "treat")
            {
                ds.INPUT_TYPE = 2;
            }
            else
            {
                ds.STATUS = "";
            }
            if (apply != "treat")
            {
                // && binds tighter than ||: attachments are written when the Load-time status is
                // not 9104, 9106 or 9107, or when copy-adding, or on a plain save. For example,
                // status 9106 with submit and no copy-add skips them, while the same status with a
                // plain save writes them.
                if (status != "9104" && status != "9106" && status != "9107" || (IsCopyAdd || !issubmit))
                {
                    this.ucSaled1.Save(ds);
                }
            }
            // IsSubmit tells Save1 whether this is a submit or a plain save.
            ClassForSaveToDB classForSaveToDB = new ClassForSaveToDB();
            classForSaveToDB.IsSubmit = issubmit;
           return helper.Save1(ds, classForSaveToDB);
        }
        private void ucSaveControl1_OnSave(object sender, EventArgs e)
        {
            // Plain save: Save(false) skips the second confirmation, and otherwise follows the
            // same message, button and close steps as submit.
            bool flag = Save(false);
            ShowSaveMsg(flag);
            ((UCSaveControl)sender).SetBtnEnabled(!flag);
            Close(flag);
        }
        /// <summary>
        /// Puts the business panel, license-permit panel, attachments and opinion box at base
        /// positions and reduces height by topvalue, for example 600 becomes 576.
        /// </summary>
        private void Apply(string filter1)
        {
                this.baoBei_SaleBusinessInfo1.Location = new System.Drawing.Point(18, 250);
                this.baoBei_JinChuKouXuKe1.Location = new System.Drawing.Point(18, 345);
                this.ucSaled1.Location = new System.Drawing.Point(18, 405);
                this.bcGroupBox2.Location = new System.Drawing.Point(360, 405);
            this.Height -= topvalue;
        }
        /// <summary>
        /// Adds 23 to the height and shifts the same controls down by 24 or 25 pixels, to y 274,
        /// 370 and 430. After Apply it leaves the form one pixel shorter than before Apply.
        /// </summary>
        private void MakeRoomForReason()
        {
            this.Height += 23;
            this.baoBei_SaleBusinessInfo1.Location = new System.Drawing.Point(18, 250 + 24);
            this.baoBei_JinChuKouXuKe1.Location = new System.Drawing.Point(18, 345 + 25);
            this.ucSaled1.Location = new System.Drawing.Point(18, 405 + 25);
            this.bcGroupBox2.Location = new System.Drawing.Point(360, 405 + 25);
        }

        private void ucSaled1_onDownolad(object sender, EventArgs e)
        {
            // The result comes back through br_OnQueryEnd, not as a return value; a new helper per
            // click gets exactly one handler.
            string filter = "ID=" + "'" + ds.ID + "'";
            br = new WarehouseOutputHelper(this);
            br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);
            br.GetOnDownLoadStuff(filter);
        }

        /// <summary>
        /// An empty result does nothing. Otherwise the first item is cast to BS_WAREHOUSE_OUTPUT
        /// and passed to SaveDownLoadStuff.
        /// </summary>
        void br_OnQueryEnd(List<object> result)
        {
            if (result.Count > 0)
            {
                br = new WarehouseOutputHelper(this);
                PIS.Entities.BS_WAREHOUSE_OUTPUT output = (PIS.Entities.BS_WAREHOUSE_OUTPUT)result[0];
                br.SaveDownLoadStuff(result[0]);
                // Attachments that are found are shown read-only and ucSaled1 is locked. With
                // none, a message appears and, unless the status is 9107, an empty list is shown
                // with true. Download is disabled in both cases.
                if (output.Uploads.Count > 0)
                {
                    this.ucSaled1.ShowForm(output.Uploads, false);
                    ucSaled1.SetEnabled(false);
                }
                else
                {
                    this.MsgInfo("该条记录没有相关材料！");
                    if (output.STATUS != "9107")
                        this.ucSaled1.ShowForm(null, true);
                }
                ucSaled1.isEnableDownload(false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer components container, then lets the base form release its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the save bar is docked at the bottom, OnSave goes to
        /// ucSaveControl1_OnSave and OnSubmit to btnSave_Click, and tbCause is disabled so it only
        /// displays ds.CONTENT. Apply and MakeRoomForReason later move the lower controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.baoBei_BuyLicence1 = new CommonCtrls.UserCtrls.DataBaoBei.BaoBei_BuyLicence();
            this.baoBei_JinChuKouXuKe1 = new CommonCtrls.UserCtrls.DataBaoBei.BaoBei_JinChuKouXuKe();
            this.baoBei_Output_Saled_SaleInfo1 = new CommonCtrls.UserCtrls.DataBaoBei.SALED_OUTPUT.BaoBei_Output_Saled_SaleInfo();
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.baoBei_SaleBusinessInfo1 = new CommonCtrls.BaoBei_SaleBusinessInfo();
            this.bcGroupBox2 = new CommonCtrls.BaseCtrls.BCGroupBox();
            this.tbCause = new CommonCtrls.BaseCtrls.BCMemoEdit();
            this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.ucSaled1 = new CommonCtrls.UcSaled();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox2)).BeginInit();
            this.bcGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCause.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // baoBei_BuyLicence1
            // 
            this.baoBei_BuyLicence1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.baoBei_BuyLicence1.ChemicalVisible = true;
            this.baoBei_BuyLicence1.IsRegister = true;
            this.baoBei_BuyLicence1.Location = new System.Drawing.Point(17, 2);
            this.baoBei_BuyLicence1.Name = "baoBei_BuyLicence1";
            this.baoBei_BuyLicence1.Size = new System.Drawing.Size(700, 125);
            this.baoBei_BuyLicence1.TabIndex = 0;
            // 
            // baoBei_JinChuKouXuKe1
            // 
            this.baoBei_JinChuKouXuKe1.ChemicalVisible = true;
            this.baoBei_JinChuKouXuKe1.IsRegister = true;
            this.baoBei_JinChuKouXuKe1.Location = new System.Drawing.Point(17, 346);
            this.baoBei_JinChuKouXuKe1.Name = "baoBei_JinChuKouXuKe1";
            this.baoBei_JinChuKouXuKe1.Size = new System.Drawing.Size(701, 56);
            this.baoBei_JinChuKouXuKe1.TabIndex = 3;
            // 
            // baoBei_Output_Saled_SaleInfo1
            // 
            this.baoBei_Output_Saled_SaleInfo1.ChemicalVisible = true;
            this.baoBei_Output_Saled_SaleInfo1.IsRegister = true;
            this.baoBei_Output_Saled_SaleInfo1.Location = new System.Drawing.Point(17, 129);
            this.baoBei_Output_Saled_SaleInfo1.Name = "baoBei_Output_Saled_SaleInfo1";
            this.baoBei_Output_Saled_SaleInfo1.Size = new System.Drawing.Size(700, 118);
            this.baoBei_Output_Saled_SaleInfo1.TabIndex = 4;
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.IsShowUnUse = false;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 529);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(735, 40);
            this.ucSaveControl1.TabIndex = 5;
            this.ucSaveControl1.OnSave += new System.EventHandler(this.ucSaveControl1_OnSave);
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.btnSave_Click);
            // 
            // baoBei_SaleBusinessInfo1
            // 
            this.baoBei_SaleBusinessInfo1.ChemicalVisible = true;
            this.baoBei_SaleBusinessInfo1.EI_SUB_TYPE = "";
            this.baoBei_SaleBusinessInfo1.EI_TYPE = "";
            this.baoBei_SaleBusinessInfo1.IsRegister = true;
            this.baoBei_SaleBusinessInfo1.Location = new System.Drawing.Point(18, 250);
            this.baoBei_SaleBusinessInfo1.Name = "baoBei_SaleBusinessInfo1";
            this.baoBei_SaleBusinessInfo1.Size = new System.Drawing.Size(700, 93);
            this.baoBei_SaleBusinessInfo1.TabIndex = 38;
            // 
            // bcGroupBox2
            // 
            this.bcGroupBox2.Caption = "意见";
            this.bcGroupBox2.Controls.Add(this.tbCause);
            this.bcGroupBox2.Controls.Add(this.bcLabel3);
            this.bcGroupBox2.Enabled = true;
            this.bcGroupBox2.Location = new System.Drawing.Point(360, 407);
            this.bcGroupBox2.Name = "bcGroupBox2";
            this.bcGroupBox2.Size = new System.Drawing.Size(358, 118);
            this.bcGroupBox2.TabIndex = 41;
            this.bcGroupBox2.Text = "意见";
            // 
            // tbCause
            // 
            this.tbCause.Enabled = false;
            this.tbCause.IsMustInput = false;
            this.tbCause.Location = new System.Drawing.Point(85, 37);
            this.tbCause.MustInputMsg = "注销原因";
            this.tbCause.Name = "tbCause";
            this.tbCause.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tbCause.Properties.Appearance.Options.UseBackColor = true;
            this.tbCause.Size = new System.Drawing.Size(244, 56);
            this.tbCause.TabIndex = 4;
            // 
            // bcLabel3
            // 
            this.bcLabel3.AutoSize = true;
            this.bcLabel3.Location = new System.Drawing.Point(17, 61);
            this.bcLabel3.Name = "bcLabel3";
            this.bcLabel3.Size = new System.Drawing.Size(67, 14);
            this.bcLabel3.TabIndex = 0;
            this.bcLabel3.Text = "审核意见：";
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.ForeColor = System.Drawing.Color.Red;
            this.bcLabel2.Location = new System.Drawing.Point(100, 6);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(355, 14);
            this.bcLabel2.TabIndex = 42;
            this.bcLabel2.Text = "提示：目前江苏的所有购买证可以直接检测，不用新增外地购买证";
            // 
            // ucSaled1
            // 
            this.ucSaled1.ChemicalVisible = true;
            this.ucSaled1.IsRegister = true;
            this.ucSaled1.Location = new System.Drawing.Point(16, 407);
            this.ucSaled1.Name = "ucSaled1";
            this.ucSaled1.Size = new System.Drawing.Size(338, 119);
            this.ucSaled1.TabIndex = 43;
            this.ucSaled1.onDownolad += new System.EventHandler(this.ucSaled1_onDownolad);
            // 
            // BaoBei_ChuKu_Saled
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(735, 569);
            this.Controls.Add(this.ucSaled1);
            this.Controls.Add(this.bcLabel2);
            this.Controls.Add(this.bcGroupBox2);
            this.Controls.Add(this.baoBei_SaleBusinessInfo1);
            this.Controls.Add(this.ucSaveControl1);
            this.Controls.Add(this.baoBei_Output_Saled_SaleInfo1);
            this.Controls.Add(this.baoBei_JinChuKouXuKe1);
            this.Controls.Add(this.baoBei_BuyLicence1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaoBei_ChuKu_Saled";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "销售出库(售后备案)";
            this.Load += new System.EventHandler(this.BaoBei_ChuKu_Saled_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox2)).EndInit();
            this.bcGroupBox2.ResumeLayout(false);
            this.bcGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCause.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
