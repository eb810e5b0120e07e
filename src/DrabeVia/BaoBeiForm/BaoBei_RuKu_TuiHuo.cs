/*
 * Enters or shows a return warehouse-input record. A non-null constructor argument puts the form
 * in view mode: the record is kept in ds, all four sub-controls are disabled and only a close
 * button shows. A null argument means a new record. License selections arrive through
 * NotifyAndSubscribe and fill the related sub-controls. Save validates all four sub-controls, asks
 * for confirmation, writes each sub-control into ds, marks it as a return input and submits it
 * through WarehouseInputHelper.
 */
using System;
using System.Windows.Forms;
using PIS.Entities;
using CommonCtrls.UserCtrls.DataBaoBei;
using CommonCtrls;
using WebAccess;
using PIS.Utils;
using CommonCtrls.BaseCtrls;

namespace DrabeVia
{
    /// <summary>
    /// 报备退货入库
    /// </summary>
    public partial class BaoBei_RuKu_TuiHuo : CommonCtrls.frmBase
    {
        /// <summary>
        /// Null in add mode until Save creates it. In view mode it holds the record passed in,
        /// which ShowFrom displays.
        /// </summary>
        private BS_WAREHOUSE_INPUT ds;
       

        public BaoBei_RuKu_TuiHuo(object o)
        {
            InitializeComponent();

            // Two subscriptions share one handler name. The overloads are told apart by the combo
            // type in the event argument.
            NotifyAndSubscribe.Subscribe<EventArgs<CustRetLicenseCombox, VL_X_LICENSE>>().HandlerOne += BaoBei_RuKu_TuiHuo_HandlerOne;
            NotifyAndSubscribe.Subscribe<EventArgs<CustTransLicenseCombox, VL_X_LICENSE>>().HandlerOne += BaoBei_RuKu_TuiHuo_HandlerOne;
            if (o != null)
            {
                ds = o as BS_WAREHOUSE_INPUT;
                this.Text += " - 查看";
                ucSaveControl1.IsShowCloseOnly = true;
                baoBei_RetLicence1.SetEnabled(false);
                baoBei_SaleBusinessInfo1.SetEnabled(false);
                baoBei_TransferEnterpriseInfo1.SetEnabled(false);
                baoBei_BuyInputInfo1.SetEnabled(false);
            }
            else
            {
                this.Text += " - 新增";
            }
           
           
        }

        /// <summary>
        /// A transfer-license selection fills the transfer enterprise info and the buy-input info.
        /// </summary>
        void BaoBei_RuKu_TuiHuo_HandlerOne(object sender, EventArgs<CustTransLicenseCombox, VL_X_LICENSE> e)
        {
            baoBei_TransferEnterpriseInfo1.ShowFormFromLicense(e.Arg1);
            this.baoBei_BuyInputInfo1.ShowFormFromTraLicense(e.Arg1);
        }

        /// <summary>
        /// A return-license selection fills the sale business info, the return licence and the
        /// buy-input info.
        /// </summary>
        void BaoBei_RuKu_TuiHuo_HandlerOne(object sender, EventArgs<CommonCtrls.CustRetLicenseCombox, VL_X_LICENSE> e)
        {
            this.baoBei_SaleBusinessInfo1.ShowFormFromLicenseInput(e.Arg1);
            this.baoBei_RetLicence1.ShowFormFromLicense(e.Arg1,true);
            this.baoBei_BuyInputInfo1.ShowFormFromLicense(e.Arg1);
          
        }

        void BaoBei_RuKu_TuiHuo_Load(object sender, EventArgs e)
        {
            baoBei_SaleBusinessInfo1.Title = "原购买单位信息";
            baoBei_SaleBusinessInfo1.IsShowPLNO = false;
            this.baoBei_RetLicence1.SetRetLicenseQueryFilter(true);
            this.baoBei_BuyInputInfo1.LableName = "退货";
            if (ds == null)
            {
                ucSaveControl1.IsShowSave = false;
            
            }
            ShowFrom();
        }
        /// <summary>
        /// Does nothing in add mode. In view mode it loads the same record into all four
        /// sub-controls.
        /// </summary>
        private  void ShowFrom()
        {
            if (ds != null)
            {
                baoBei_RetLicence1.ShowForm(ds);
                baoBei_BuyInputInfo1.ShowForm(ds);
                baoBei_TransferEnterpriseInfo1.ShowForm(ds);
                baoBei_SaleBusinessInfo1.ShowForm(ds);
            }

        }
        /// <summary>
        /// The buttons stay enabled only when the save failed, so the user can correct the input
        /// and retry.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            bool result = this.Save();

            this.ShowSubmitMsg(result);
            ucSaveControl1.SetBtnEnabled(!result);
            this.Close(result);

        }

        /// <summary>
        /// Messages from all four sub-controls are joined. Any non-blank text stops the save with
        /// an error before the confirmation prompt. Declining the prompt returns false without
        /// creating or changing ds. WII_TYPE is set after the four Save calls, so INPUT_RETURN is
        /// always the value submitted.
        /// </summary>
        private bool Save()
        {

            string msg = "";
            msg += baoBei_RetLicence1.CheckInputMsg();
            msg += baoBei_TransferEnterpriseInfo1.CheckInputMsg();
            msg += baoBei_BuyInputInfo1.CheckInputMsg();
            msg += baoBei_SaleBusinessInfo1.CheckInputMsg();
            if (msg.Trim() != "")
            {
                this.MsgError( msg);
                return false;
            }
            if (!this.ShowConfirmMsg(true))
            {
                return false;
            }
            if (ds == null)
            {
            ds = new BS_WAREHOUSE_INPUT();     
                
            }

            baoBei_RetLicence1.Save(ds);
            baoBei_TransferEnterpriseInfo1.Save(ds);
            baoBei_BuyInputInfo1.Save(ds);
            baoBei_SaleBusinessInfo1.Save(ds);
            WarehouseInputHelper br = new WarehouseInputHelper(this );
            ds.WII_TYPE = CommonCtrls.TYPE_LIST.INPUT_RETURN;
            return br.Save1(ds, new ClassForSaveToDB() { IsSubmit = true });
        }

    }
}
