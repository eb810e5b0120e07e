/*
 * Adds or views a return-type warehouse output record through four sub-controls: return license,
 * sale info, transfer enterprise info and original seller info. A non-null constructor argument
 * opens the form in view mode, with inputs disabled and the record shown on load; a null argument
 * opens it in add mode. Selections in the return and transfer license comboboxes arrive through
 * NotifyAndSubscribe and fill the related sub-controls. Saving checks every sub-control and asks
 * for confirmation. Each sub-control then writes into the same BS_WAREHOUSE_OUTPUT, which is
 * submitted through WarehouseOutputHelper.
 */
using CommonCtrls;
using PIS.Entities;
using PIS.Utils;
using KernelUtils;
using System;
using System.Windows.Forms;

namespace DrabeVia
{
    public partial class BaoBei_ChuKu_TuiHuo : CommonCtrls.frmBase
    {
        /// <summary>
        /// Holds the record being viewed, or null in add mode until Save creates it.
        /// </summary>
        private BS_WAREHOUSE_OUTPUT ds;
        public BaoBei_ChuKu_TuiHuo(object o)
        {
            InitializeComponent();
            //绑定委托事件
            NotifyAndSubscribe.Subscribe<PIS.Utils.EventArgs<CommonCtrls.CustRetLicenseCombox, VL_X_LICENSE>>().HandlerOne += new System.EventHandler<PIS.Utils.EventArgs<CommonCtrls.CustRetLicenseCombox, VL_X_LICENSE>>(this.BaoBei_ChuKu_TuiHuo_HandlerOne);
            NotifyAndSubscribe.Subscribe<PIS.Utils.EventArgs<CommonCtrls.CustTransLicenseCombox, VL_X_LICENSE>>().HandlerOne += new System.EventHandler<PIS.Utils.EventArgs<CommonCtrls.CustTransLicenseCombox, VL_X_LICENSE>>(this.BaoBei_ChuKu_TuiHuo_HandlerOne);
            // In view mode only a close button is shown and all four sub-controls are disabled.
            if (o != null)
            {
                //查看
                ds = o as BS_WAREHOUSE_OUTPUT;
                this.Text += " - 查看";
                this.ucSaveControl1.IsShowCloseOnly = true;
                this.baoBei_RetLicence1.SetEnabled(false);
                this.baoBei_SaleBusinessInfo1.SetEnabled(false);
                this.baoBei_TransferEnterpriseInfo1.SetEnabled(false);
                this.baoBei_Output_Saled_SaleInfo1.SetEnabled(false);
            }
            else
            {
                //新增
                this.Text += " - 新增";
            }
        }


        /// <summary>
        /// A transfer-license selection fills the transfer enterprise control and the sale info
        /// control.
        /// </summary>
        void BaoBei_ChuKu_TuiHuo_HandlerOne(object sender, PIS.Utils.EventArgs<CommonCtrls.CustTransLicenseCombox, PIS.Entities.VL_X_LICENSE> e)
        {
            this.baoBei_TransferEnterpriseInfo1.ShowFormFromLicense(e.Arg1);
            this.baoBei_Output_Saled_SaleInfo1.ShowFormFromTraLicense(e.Arg1);
        }



        /// <summary>
        /// A return-license selection fills the original seller, return license and sale info
        /// controls.
        /// </summary>
        void BaoBei_ChuKu_TuiHuo_HandlerOne(object sender, PIS.Utils.EventArgs<CommonCtrls.CustRetLicenseCombox, PIS.Entities.VL_X_LICENSE> e)
        {
            this.baoBei_SaleBusinessInfo1.ShowFormFromLicenseOutput(e.Arg1);
            this.baoBei_RetLicence1.ShowFormFromLicense(e.Arg1, false);
            this.baoBei_Output_Saled_SaleInfo1.ShowFormFromLicense(e.Arg1);
        }




        private void BaoBei_ChuKu_TuiHuo_Load(object sender, EventArgs e)
        {
            this.baoBei_SaleBusinessInfo1.Title = "原销售单位信息";
            this.baoBei_SaleBusinessInfo1.IsShowPLNO = false;
            this.baoBei_RetLicence1.SetRetLicenseQueryFilter(false);
            this.baoBei_TransferEnterpriseInfo1.SetRouteNotMustInput();
            this.baoBei_Output_Saled_SaleInfo1.LableName = "退货";
            this.baoBei_RetLicence1.fInput = false;
            // In add mode the save control's IsShowSave is turned off.
            if (ds == null)
            {
                ucSaveControl1.IsShowSave = false;
            }
            this.ShowForm();
        }

        private void ShowForm()
        {
            // Only a loaded record is displayed. The sale info control's warehouse event is
            // removed before the controls are filled from the record.
            if (ds != null)
            {
                baoBei_Output_Saled_SaleInfo1.RemoveWarehouseEvent();
                this.baoBei_RetLicence1.ShowForm(ds);
                this.baoBei_Output_Saled_SaleInfo1.ShowForm(ds);
                this.baoBei_TransferEnterpriseInfo1.ShowForm(ds);
                this.baoBei_SaleBusinessInfo1.ShowForm(ds);
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // On success the save button is disabled and the form closes with true; on failure the
            // button stays enabled.
            bool result = Save();
            ShowSubmitMsg(result);
            ((UCSaveControl)sender).SetBtnEnabled(!result);
            this.Close(result);
        }


        public bool Save()
        {
            var msg = "";
            // Each sub-control's check message is appended to one string. Any non-blank text stops
            // the save with an error before the confirmation prompt appears.
            msg += this.baoBei_RetLicence1.CheckInputMsg();
            msg += this.baoBei_Output_Saled_SaleInfo1.CheckInputMsg();
            msg += this.baoBei_TransferEnterpriseInfo1.CheckInputMsg();
            msg += this.baoBei_SaleBusinessInfo1.CheckInputMsg();


            if (msg.Trim() != "")
            {
                MsgError(msg);
                return false;
            }

            if (!ShowConfirmMsg(true))
            {
                return false;
            }

            // The sub-controls write into one record in this order. The record's type is then set
            // to the return output type, and it is submitted with IsSubmit set to true.
            if (ds == null)
            {
                ds = new BS_WAREHOUSE_OUTPUT();
            }

            baoBei_RetLicence1.Save(ds);
            baoBei_TransferEnterpriseInfo1.Save(ds);
            baoBei_Output_Saled_SaleInfo1.Save(ds);
            baoBei_SaleBusinessInfo1.Save(ds);

            WebAccess.WarehouseOutputHelper br = new WebAccess.WarehouseOutputHelper(this);
            ds.WO_TYPE = TYPE_LIST.OUTPUT_RETURN;
            ClassForSaveToDB csave = new ClassForSaveToDB();
            
            csave.IsSubmit = true;
            return br.Save1(ds, csave);
        }
    }
}
