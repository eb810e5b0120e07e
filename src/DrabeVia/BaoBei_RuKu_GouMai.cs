/*
 * A purchase warehouse-input form that fills four data-entry user controls, either from a
 * BS_WAREHOUSE_INPUT record passed to the constructor or from license records published through
 * NotifyAndSubscribe. The constructor registers the overloaded handlers and keeps the record in
 * ds. Load then picks the mode (new, copy, edit or view) from IsCopyAdd and the record's status,
 * configures the controls and calls ShowForm to fill them. The save, submit and nullify buttons
 * all go through Save. Save collects validation messages, writes every control into ds and hands
 * the record to WarehouseInputHelper.Save1.
 */
using System;
using System.Windows.Forms;
using PIS.Entities;
using PIS.Utils;
using WebAccess;
using CommonCtrls;

namespace DrabeVia
{
    public partial class BaoBei_RuKu_GouMai : CommonCtrls.frmBase
    {
        /// <summary>
        /// Record being viewed or edited; null means a new entry. Save replaces it with a fresh
        /// instance when it is null or when copy-adding, so later saves on the same form write into
        /// that instance.
        /// </summary>
        private BS_WAREHOUSE_INPUT ds = null;

        /// <summary>
        /// The argument is cast with as, so any object that is not a BS_WAREHOUSE_INPUT leaves ds
        /// null and the form opens as a new entry.
        /// </summary>
        public BaoBei_RuKu_GouMai(object o)
        {
            InitializeComponent();
            // Each subscription uses a different generic argument set, and overload resolution
            // binds the matching HandlerOne overload below to each one.
            NotifyAndSubscribe.Subscribe<EventArgs<CustBuyLicenseCombox, VL_X_LICENSE>>().HandlerOne += BaoBei_RuKu_GouMai_HandlerOne;
            //CustBuyLicenseCombox不能选则仓库时，显示购买信息
            NotifyAndSubscribe.Subscribe<EventArgs<CustBuyLicenseCombox, BUYLICENSE>>().HandlerOne += BaoBei_RuKu_GouMai_HandlerOne;
            //CustBuyLicenseCombox不能选则仓库时，显示购买信息（历史数据）
            NotifyAndSubscribe.Subscribe<EventArgs<CustBuyLicenseCombox, BS_LICENSE>>().HandlerOne += BaoBei_RuKu_GouMai_HandlerOne;

            NotifyAndSubscribe.Subscribe<EventArgs<CustTransLicenseCombox, VL_X_LICENSE>>().HandlerOne += BaoBei_RuKu_GouMai_HandlerOne;
            NotifyAndSubscribe.Subscribe<EventArgs<CustTransLicenseCombox, BS_LICENSE, string>>().HandlerOne += BaoBei_RuKu_GouMai_HandlerOne;

            // 购买申报岗 拒绝
            NotifyAndSubscribe.Subscribe<EventArgs<WebAccessBase, BS_OTHER_BUY, string>>().HandlerOne += BaoBei_RuKu_GouMai_HandlerOne;
            // 购买申报岗 准予购买
            NotifyAndSubscribe.Subscribe<EventArgs<WebAccessBase, BS_BUYLICENSE_APPLY, int>>().HandlerOne += BaoBei_RuKu_GouMai_HandlerOne;
            // 购买申报岗 准予购买 危化品
            NotifyAndSubscribe.Subscribe<EventArgs<WebAccessBase, BS_BUYLICENSE_APPLY, int, int>>().HandlerOne += BaoBei_RuKu_GouMai_HandlerOne;

            if (o != null)
            {
                ds = o as BS_WAREHOUSE_INPUT;
            }
        }
        /// <summary>
        /// The four-argument variant calls the ShowISMust1 and ShowExportIsMust1 methods, while the
        /// three-argument variant calls ShowISMust and ShowExportIsMust.
        /// </summary>
        void BaoBei_RuKu_GouMai_HandlerOne(object sender, EventArgs<WebAccessBase, BS_BUYLICENSE_APPLY, int, int> e)
        {
            baoBei_SaleBusinessInfo1.ShowISMust1();
            baoBei_JinChuKouXuKe1.ShowExportIsMust1();
        }

        void BaoBei_RuKu_GouMai_HandlerOne(object sender, EventArgs<WebAccessBase, BS_BUYLICENSE_APPLY, int> e)
        {
            baoBei_SaleBusinessInfo1.ShowISMust();
            baoBei_JinChuKouXuKe1.ShowExportIsMust();
        }

        /// <summary>
        /// The notification it sends carries four arguments, a type this form does not subscribe
        /// to, so it does not re-enter this handler.
        /// </summary>
        void BaoBei_RuKu_GouMai_HandlerOne(object sender, EventArgs<WebAccessBase, BS_OTHER_BUY, string> e)
        {
            this.Close();
            NotifyAndSubscribe.Notify(this, new EventArgs<WebAccessBase, BS_OTHER_BUY, string, string>());
        }

        /// <summary>
        /// Only the sale-business and buy-licence controls are filled here; the buy-input control
        /// is left unchanged.
        /// </summary>
        void BaoBei_RuKu_GouMai_HandlerOne(object sender, EventArgs<CustTransLicenseCombox, BS_LICENSE, string> e)
        {
            string type = "buy";
            //销售单位信息
            baoBei_SaleBusinessInfo1.ShowFormFromLicenseOutput1(e.Arg1, type);
            //购入信息
            baoBei_BuyLicence1.ShowFormFromLicense1(e.Arg1, true);
        }
        /// <summary>
        /// 转移入库单位显示数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BaoBei_RuKu_GouMai_HandlerOne(object sender, EventArgs<CustTransLicenseCombox, VL_X_LICENSE> e)
        {
            //购入单位信息
            baoBei_BuyInputInfo1.ShowFormFromTraLicense(e.Arg1);
        }

        /// <summary>
        /// A VL_X_LICENSE from the buy-license combo fills all three controls, unlike the
        /// transfer-combo overload, which fills only the buy-input control.
        /// </summary>
        void BaoBei_RuKu_GouMai_HandlerOne(object sender, EventArgs<CustBuyLicenseCombox, VL_X_LICENSE> e)
        {
            //销售单位信息
            baoBei_SaleBusinessInfo1.ShowFormFromLicenseInput(e.Arg1);
            //购入信息
            baoBei_BuyLicence1.ShowFormFromLicense(e.Arg1, true);
            //购买入库信息
            baoBei_BuyInputInfo1.ShowFormFromLicense(e.Arg1);
        }
        /// <summary>
        /// CustBuyLicenseCombox不能选则仓库时，显示购买信息（历史数据）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BaoBei_RuKu_GouMai_HandlerOne(object sender, EventArgs<CustBuyLicenseCombox, BUYLICENSE> e)
        {
            string type = "buy";
            //销售单位信息
            baoBei_SaleBusinessInfo1.ShowFormFromLicenseOutputbuy(e.Arg1, type);
            //购入信息
            baoBei_BuyLicence1.ShowFormFromLicense1(e.Arg1, true);
            //购买入库信息
            baoBei_BuyInputInfo1.ShowFormFromLicense(e.Arg1);
        }

        void BaoBei_RuKu_GouMai_HandlerOne(object sender, EventArgs<CustBuyLicenseCombox, BS_LICENSE> e)
        {
            string type = "buy";
            //销售单位信息
            baoBei_SaleBusinessInfo1.ShowFormFromLicenseOutputbs(e.Arg1, type);
            //购入信息
            baoBei_BuyLicence1.ShowFormFromLicense1(e.Arg1, true);
            //购买入库信息
            baoBei_BuyInputInfo1.ShowFormFromLicense(e.Arg1);
        }

        /// <summary>
        /// Runs last in Load, so the data is loaded after modes, enabled states and heights are
        /// already set.
        /// </summary>
        private void ShowForm()
        {
            if (ds != null)
            {
                baoBei_BuyInputInfo1.ShowForm(ds);              
                baoBei_JinChuKouXuKe1.ShowForm(ds);
                baoBei_SaleBusinessInfo1.ShowForm(ds);
                baoBei_BuyLicence1.ShowForm(ds, this.IsCopyAdd);
                #region 显示作废理由
                // A record with status "9109" that reaches the view branch of Load gets Height 495
                // with the group hidden. This step makes the group visible again, read-only, and
                // adds 81, giving 576.
                if (ds.STATUS == "9109")
                {
                    bcLabel1.Visible = true;
                    bcGroupBox1.Visible = true;
                    bcMemoEdit1.Visible = true;
                    bcMemoEdit1.Text = ds.CANCELINFO;
                    this.bcMemoEdit1.Enabled = false;
                    this.Height = this.Height + 81;
                }
                #endregion
            }
        }

        private void BaoBei_RuKu_GouMai_Load(object sender, EventArgs e)
        {
            // The designer marks the cancel reason as required. It is cleared here so that
            // CheckInputMsg(bcGroupBox1) in Save demands it only in the "9106" branch, which sets
            // it back.
            bcMemoEdit1.IsMustInput = false;
            if (ds != null)
            {
                // Copy-add takes priority over status. Next, opportunity uploads and drafts stay
                // editable. Everything else becomes read-only view.
                if (IsCopyAdd)
                {
                    this.Text += "- 新增";
                    this.Height = 495;
                    this.bcGroupBox1.Visible = false;
                }
                else if (ds.UPLOAD_STATUS == Helper.GetEnumStr(SysEnums.UploadStatus.OPPORTUNITY) || ds.STATUS == WebAccessBase.StatusDraft)//商机数据、草稿
                {
                    this.Text = ds.CHEMICAL + " 申请 - 编辑";
                    this.Height = 495;
                    this.bcGroupBox1.Visible = false;
                }
                else
                {
                    this.Text += " - 查看";
                    baoBei_BuyLicence1.SetEnabled(false);
                    baoBei_SaleBusinessInfo1.SetEnabled(false);
                    baoBei_JinChuKouXuKe1.SetEnabled(false);
                    baoBei_BuyInputInfo1.SetEnabled(false);
                    // For status "9106" the height becomes 580, which shows the cancel group. The
                    // reason is required and the nullify button appears. When ISAPPLY is 2, the
                    // refusal group is also shown (580 + 82 = 662), both memos are read-only and
                    // only a close button remains.
                    if (ds.STATUS == "9106")
                    {
                        this.Height = 580;
                        bcMemoEdit1.IsMustInput = true;
                        ucSaveControl1.IsShowNullify = true;
                        bcMemoEdit1.Text = ds.CANCELINFO;
                        if (ds.ISAPPLY == 2)
                        {
                            this.Height += 82;
                            bcGroupBox2.Visible = true;
                            bcMemoEdit2.Text = ds.REFUSEINFO;
                            ucSaveControl1.IsShowNullify = false;
                            ucSaveControl1.IsShowCloseOnly = true;
                            bcMemoEdit1.Enabled = false;
                            bcMemoEdit2.Enabled = false;
                        }
                    }
                    else if (ds.STATUS == "9104")
                    {
                        // Any non-null CANCELINFO counts as present, including an empty string,
                        // and is shown read-only. A null value hides the group.
                        if(ds.CANCELINFO != null)
                        {
                            bcMemoEdit1.Enabled = false;
                            this.Height = 580;
                            bcMemoEdit1.Text = ds.CANCELINFO;
                        }
                        else
                        {
                            this.Height = 495;
                            this.bcGroupBox1.Visible = false;
                        }
                        ucSaveControl1.IsShowCloseOnly = true;
                    }
                    else
                    {
                        this.Height = 495;
                        this.bcGroupBox1.Visible = false;
                        ucSaveControl1.IsShowCloseOnly = true;
                    }
                }
            }
            else
            {
                // No record was passed, so this is a new entry without the cancel-reason group.
                this.Text += " - 新增";
                this.Height = 495;
                this.bcGroupBox1.Visible = false;
            }
            //购入经营许可证
            baoBei_BuyLicence1.ShowExport();
            //单位信息
            baoBei_SaleBusinessInfo1.Title = "销售单位信息";
            baoBei_SaleBusinessInfo1.IsShowPLNO = false;
            //进出口许可证
            baoBei_JinChuKouXuKe1.IsInput = true;
            baoBei_BuyLicence1.SetBuyLicenseQueryFilter(true);
            //购入入库信息
            baoBei_BuyInputInfo1.LableName = "购买";
            // Runs after the mode branches have disabled controls and before ShowForm loads the
            // data.
            baoBei_BuyLicence1.ShowSearch();
            ShowForm();
        }

        /// <summary>
        /// Submit path: Save(true), then the submit message. The buttons are re-enabled only when
        /// saving failed, so the user can retry.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            var saveSuccess = this.Save(true);
            ShowSubmitMsg(saveSuccess);
            (sender as UCSaveControl).SetBtnEnabled(!saveSuccess);
            Close(saveSuccess);
        }

        /// <summary>
        /// false，表示保存失败，出现异常！
        /// true，表示保存成功！
        /// </summary>
        /// <param name="issubmit"></param>
        /// <returns></returns>
        bool Save(bool issubmit)
        {
            #region 判断必要数据
            // Messages from every control are concatenated. Any non-whitespace text aborts before
            // ds is created or written.
            string errMsg = string.Empty;

            errMsg += baoBei_BuyLicence1.CheckInputMsg();
            errMsg += baoBei_BuyInputInfo1.CheckInputMsg();
            errMsg += baoBei_SaleBusinessInfo1.CheckInputMsg();
            errMsg += baoBei_JinChuKouXuKe1.CheckInputMsg();
            errMsg += CheckInputMsg(bcGroupBox1);
            
            if (errMsg.Trim() != "")
            {
                MsgError(errMsg);
                return false;
            }
            #endregion
            // On copy-add a new record is created, so the record passed to the constructor is not
            // modified.
            if (ds == null || IsCopyAdd)
            {
                ds = new BS_WAREHOUSE_INPUT();
            }

            // This is the only control whose Save result is checked. It runs before the
            // confirmation prompts, so a failure here stops the save before any prompt.
            if (!baoBei_BuyInputInfo1.Save(ds))
            {
                MsgError("该仓库未完成上报，请更换其他仓库");
                return false;
            }

            // A submit asks twice: ShowConfirmMsg, then the final-warning MsgConfirm. Cancelling
            // either returns false before the other controls write and before WarehouseInputHelper
            // is called.
            if (!ShowConfirmMsg(issubmit)) return false;
            if (issubmit)
            {
                if (MsgConfirm("请再次确认信息的准确性，一旦提交将无法修改！") == System.Windows.Forms.DialogResult.Cancel)
                    return false;
            }
            baoBei_BuyLicence1.Save(ds);
            baoBei_JinChuKouXuKe1.Save(ds);
            baoBei_SaleBusinessInfo1.Save(ds);
            var wa = new WarehouseInputHelper(this);
            // Set after the controls' Save calls, so these values replace anything the controls
            // wrote into the same fields.
            ds.WII_TYPE = TYPE_LIST.INPUT_BUY;
            ds.CANCELINFO = bcMemoEdit1.Text;
            return wa.Save1(ds, new ClassForSaveToDB { IsSubmit = issubmit });
        }

        /// <summary>
        /// A draft save passes false, so it skips the second confirmation and shows the save
        /// message instead of the submit message.
        /// </summary>
        private void ucSaveControl1_OnSave(object sender, EventArgs e)
        {
            var saveSuccess = this.Save(false);
            ShowSaveMsg(saveSuccess);
            (sender as UCSaveControl).SetBtnEnabled(!saveSuccess);
            Close(saveSuccess);
        }

        /// <summary>
        /// Nullify follows the same Save(true) path as submit, including both confirmations.
        /// CANCELINFO is taken from the cancel-reason memo, which is required in this mode.
        /// </summary>
        private void ucSaveControl1_OnNullify(object sender, EventArgs e)
        {
            var saveSuccess = this.Save(true);
            ShowSaveMsg(saveSuccess);
            (sender as UCSaveControl).SetBtnEnabled(!saveSuccess);
            Close(saveSuccess);
        }
    }
}
