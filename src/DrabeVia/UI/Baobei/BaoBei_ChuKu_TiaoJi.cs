/*
 * A form for an adjustment output record. With a record it opens read-only and offers only Close,
 * and with null it starts a new record. Picking an adjustment license or a transfer license raises
 * a notification. The matching HandlerOne overload fills the sub-controls from that license. Save
 * validates all four sub-controls, asks for confirmation, has each one write into the same record,
 * stamps the adjustment type and submits it.
 */
using System;
using System.Windows.Forms;
using CommonCtrls;
using PIS.Utils;
using PIS.Entities;
using WebAccess;
using KernelUtils;
using ConfigData;
using CommonCtrls.UserCtrls.DataBaoBei;
namespace DrabeVia
{
    public partial class BaoBei_ChuKu_TiaoJi : frmBase
    {
        /// <summary>
        /// Null for a new record until Save creates it.
        /// </summary>
        PIS.Entities.BS_WAREHOUSE_OUTPUT ds;
        public BaoBei_ChuKu_TiaoJi(object o)
        {
            InitializeComponent();
            // The two subscriptions reach different HandlerOne overloads, chosen by the event
            // argument type.
            NotifyAndSubscribe.Subscribe<EventArgs<CustAdjLicenseCombox, VL_X_LICENSE>>().HandlerOne += new EventHandler<EventArgs<CustAdjLicenseCombox, VL_X_LICENSE>>(BaoBei_ChuKu_TiaoJi_HandlerOne);
            NotifyAndSubscribe.Subscribe<EventArgs<CustTransLicenseCombox, VL_X_LICENSE>>().HandlerOne += new EventHandler<EventArgs<CustTransLicenseCombox, VL_X_LICENSE>>(BaoBei_ChuKu_TiaoJi_HandlerOne);
            if (o != null)
            {
                ds = o as BS_WAREHOUSE_OUTPUT;
                this.Text += " - 查看";
                ucSaveControl1.IsShowCloseOnly = true;
                baoBei_TiaoJiXuKeZheng1.SetEnabled(false);
                baoBei_SaleBusinessInfo1.SetEnabled(false);
                baoBei_TransferEnterpriseInfo1.SetEnabled(false);
                baoBei_Output_Saled_SaleInfo1.SetEnabled(false);
            }
            else
            {
                this.Text += " - 新增";
            }
        }

        private void BaoBei_ChuKu_TiaoJi_HandlerOne(object sender, EventArgs<CustTransLicenseCombox, VL_X_LICENSE> e)
        {
            baoBei_TransferEnterpriseInfo1.ShowFormFromLicense(e.Arg1);
            // A transfer license fills the receiving unit and the outgoing sale details.
            this.baoBei_Output_Saled_SaleInfo1.ShowFormFromTraLicense(e.Arg1);
        }
        private void BaoBei_ChuKu_TiaoJi_HandlerOne(object sender, EventArgs<CustAdjLicenseCombox, VL_X_LICENSE> e)
        {
            // An adjustment license fills the business info, the license panel and the outgoing
            // sale details.
            baoBei_SaleBusinessInfo1.ShowFormFromLicenseOutput(e.Arg1);
            baoBei_TiaoJiXuKeZheng1.ShowFormFromLicense(e.Arg1, false);
            this.baoBei_Output_Saled_SaleInfo1.ShowFormFromLicense(e.Arg1);
        }

       
        private void BaoBei_ChuKu_TiaoJi_Load(object sender, EventArgs e)
        {
            //修改显示文本
            baoBei_SaleBusinessInfo1.Title = "调入单位信息";
            baoBei_SaleBusinessInfo1.IsShowPLNO = false;


            baoBei_TiaoJiXuKeZheng1.SetAdjLicenseQueryFilter(false);
            this.baoBei_Output_Saled_SaleInfo1.LableName = "调出";
            this.baoBei_TiaoJiXuKeZheng1.fInput = false;
            //业务员不能保存
            if (this.ds == null)
            {
                // For a new record the save button is hidden. In view mode the constructor already
                // limited the form to Close.
                ucSaveControl1.IsShowSave = false;
            }
          
            ShowForm();
        }

        private void ShowForm()
        {
            if (this.ds != null)
            {
                //避免死循环
                this.baoBei_Output_Saled_SaleInfo1.RemoveWarehouseEvent();

                baoBei_TiaoJiXuKeZheng1.ShowForm(this.ds);
                this.baoBei_Output_Saled_SaleInfo1.ShowForm(this.ds);
                baoBei_TransferEnterpriseInfo1.ShowForm(this.ds);
                baoBei_SaleBusinessInfo1.ShowForm(ds);//只用于显示采购商资质图片
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            bool result = this.Save();
            this.ShowSubmitMsg(result);
            ((UCSaveControl)sender).SetBtnEnabled(!result);
            this.Close(result);
        }
        /// <summary>
        /// 保存函数，以便于外部调用
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {

            // Messages from all four checks are joined, so the user sees every problem at once.
            // Any non-blank text blocks the save.
            string error = "";
            error += this.baoBei_TiaoJiXuKeZheng1.CheckInputMsg(); //依附证 
            error += baoBei_Output_Saled_SaleInfo1.CheckInputMsg();//调出单位
            error += baoBei_TransferEnterpriseInfo1.CheckInputMsg(); //调入单位
            error += baoBei_SaleBusinessInfo1.CheckInputMsg();//业务员
            if (error.Trim() != "")
            {
                this.MsgError(error);
                return false;
            }

            // Declining the confirmation returns false before anything is written to the record.
            if (!ShowConfirmMsg(true)) return false;
            if (ds == null)
            {
                ds = new BS_WAREHOUSE_OUTPUT();
            }
            this.baoBei_TiaoJiXuKeZheng1.Save(ds);
            this.baoBei_TransferEnterpriseInfo1.Save(ds);
            this.baoBei_Output_Saled_SaleInfo1.Save(ds);//调出单位
            this.baoBei_SaleBusinessInfo1.Save(ds);

            var br = new WarehouseOutputHelper(this);
            // Set after the sub-controls have written, so it overrides any type they stored.
            ds.WO_TYPE = TYPE_LIST.OUTPUT_ADJUST;
            ClassForSaveToDB clTemp = new ClassForSaveToDB();
            clTemp.IsSubmit = true;
            return br.Save1(ds, clTemp);
        }
    }
}
