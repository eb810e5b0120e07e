/*
 * Shows a transfer-out warehouse record in three sub-controls (license, transfer enterprise, sale
 * info) above a save bar. Passing a BS_WAREHOUSE_OUTPUT opens that record for viewing, with every
 * sub-control disabled and only a close button shown. Passing null starts a new entry. A license
 * chosen in a license combo box arrives through NotifyAndSubscribe and is passed to all three
 * sub-controls. Saving checks the three controls and asks for confirmation. Each control then
 * writes its part into one shared entity, which goes to WarehouseOutputHelper.
 */
using System;
using System.Windows.Forms;
using WebAccess;

using PIS.Entities;
using CommonCtrls;
using PIS.BLL;
using KernelUtils;
using PIS.Utils;
using MsgMgr;
using CoreCtrls.DevExpUtils;

namespace DrabeVia
{
    public partial class BaoBei_ChuKu_DiaoBo : frmBase
    {
        /// <summary>
        /// Record being viewed or built; it stays null for a new entry until Save creates it.
        /// </summary>
        BS_WAREHOUSE_OUTPUT bs;
        public BaoBei_ChuKu_DiaoBo(object o)
        {
            InitializeComponent();
            // Subscribed before the null check, so both view and new mode receive license
            // selections.
            NotifyAndSubscribe.Subscribe<PIS.Utils.EventArgs<CustTransLicenseCombox, VL_X_LICENSE>>().HandlerOne += new EventHandler<EventArgs<CustTransLicenseCombox, VL_X_LICENSE>>(BaoBei_ChuKu_DiaoBo_HandlerOne);
            if (o != null)
            {
                this.bs = o as BS_WAREHOUSE_OUTPUT;
                this.Text += " - 查看";
                this.ucSaveControl1.IsShowCloseOnly = true;
                this.baoBei_DiaoBoLicence1.SetEnabled(false);
                this.baoBei_TransferEnterpriseInfo1.SetEnabled(false);
                this.baoBei_Output_Saled_SaleInfo1.SetEnabled(false);
            }
            else
                this.Text += " - 新增";
        }

        /// <summary>
        /// Each sub-control fills its own fields from the same selected license.
        /// </summary>
        void BaoBei_ChuKu_DiaoBo_HandlerOne(object sender, EventArgs<CustTransLicenseCombox, VL_X_LICENSE> e)
        {
            this.baoBei_TransferEnterpriseInfo1.ShowFormFromLicense(e.Arg1);

            this.baoBei_DiaoBoLicence1.ShowFormFromLicense(e.Arg1, true);

            this.baoBei_Output_Saled_SaleInfo1.ShowFormFromTraLicense(e.Arg1);
        }

        private void BaoBei_ChuKu_DiaoBo_Load(object sender, EventArgs e)
        {
            if (this.bs == null)
            {
                ucSaveControl1.IsShowSave = false;
            }
            this.baoBei_Output_Saled_SaleInfo1.LableName = "调拨";
            baoBei_DiaoBoLicence1.SetComboxFilter(false);
            baoBei_DiaoBoLicence1.fInput = false;
            ShowForm();
        }
        private void ShowForm()
        {
            // Only an existing record is loaded; warehouse events on the sale-info control are
            // removed before it is filled.
            if (this.bs != null)
            {
                this.baoBei_Output_Saled_SaleInfo1.RemoveWarehouseEvent();
                this.baoBei_Output_Saled_SaleInfo1.ShowForm(this.bs);
                this.baoBei_TransferEnterpriseInfo1.ShowForm(this.bs);
                this.baoBei_DiaoBoLicence1.ShowForm(this.bs);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            bool success = Save();
            this.ShowSubmitMsg(success);
            ((UCSaveControl)sender).SetBtnEnabled(!success);
            this.Close(success);
        }

        public bool Save()
        {
            string errMsg = "";
            // Messages from all three controls are joined so every problem shows at once; any
            // non-blank result blocks saving.
            errMsg += baoBei_TransferEnterpriseInfo1.CheckInputMsg() +
            baoBei_DiaoBoLicence1.CheckInputMsg() + baoBei_Output_Saled_SaleInfo1.CheckInputMsg();

            if (errMsg.Trim() != "")
            {
                this.MsgError(errMsg);
                return false;
            }

            if (!this.ShowConfirmMsg(true))
            {
                return false;
            }
            if (this.bs == null)
            {
                this.bs = new BS_WAREHOUSE_OUTPUT();
            }
            // All three sub-controls write into the same entity; WO_TYPE is set afterwards, so it
            // overrides anything they assign to it.
            baoBei_DiaoBoLicence1.Save(bs);
            baoBei_TransferEnterpriseInfo1.Save(bs);
            baoBei_Output_Saled_SaleInfo1.Save(bs);
            WarehouseOutputHelper br = new WarehouseOutputHelper(this);
            bs.WO_TYPE = TYPE_LIST.OUTPUT_DIAOBO;
            ClassForSaveToDB para = new PIS.Entities.ClassForSaveToDB();
            para.IsSubmit = true; //因为调拨出库不需要再上报
            return br.Save1(this.bs, para);
        }
    }
}
