/*
 * Shows the adjustment warehouse-input form, in view mode when the constructor gets a record and
 * in add mode when it gets null. Choosing a license fills the panels through two subscribed
 * events. The adjustment-license handler fills the sale business, adjustment license and buy-input
 * panels, and the transport-license handler fills the transfer enterprise and buy-input panels. In
 * view mode, Load copies the record into all four panels through ShowFrom. Saving validates all
 * four panels, asks for confirmation, writes every panel into one BS_WAREHOUSE_INPUT, marks it as
 * an adjustment input and submits it through WarehouseInputHelper.Save1.
 */
using System;
using System.Windows.Forms;
using PIS.Entities;
using WebAccess;
using CommonCtrls.UserCtrls.DataBaoBei;
using PIS.Utils;
using CommonCtrls;

namespace DrabeVia
{
    /// <summary>
    /// 功  能：报备--入库--调剂入库
    /// </summary>
    public partial class BaoBei_RuKu_TiaoJi : frmBase
    {
        /// <summary>
        /// BS_WAREHOUSE_INPUT实体
        /// </summary>
        private BS_WAREHOUSE_INPUT ds;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="o">实体对象</param>
        public BaoBei_RuKu_TiaoJi(object o)
        {
            InitializeComponent();
            //订阅事件
            NotifyAndSubscribe.Subscribe<EventArgs<CustAdjLicenseCombox, VL_X_LICENSE>>().HandlerOne += new EventHandler<EventArgs<CustAdjLicenseCombox,VL_X_LICENSE>>(BaoBei_RuKu_TiaoJi_HandlerOne);
            // Both subscriptions name BaoBei_RuKu_TiaoJi_HandlerOne, and the compiler picks for
            // each the overload whose event-argument type matches.
            NotifyAndSubscribe.Subscribe<EventArgs<CustTransLicenseCombox, VL_X_LICENSE>>().HandlerOne += new EventHandler<EventArgs<CustTransLicenseCombox, VL_X_LICENSE>>(BaoBei_RuKu_TiaoJi_HandlerOne);
            
            if (o != null)
            {
                ds = o as BS_WAREHOUSE_INPUT;
                this.Text += " - 查看";
                // A passed-in record makes the form read-only: only the close button is offered
                // and all four panels are disabled.
                this.ucSaveControl1.IsShowCloseOnly = true;
                this.baoBei_TiaoJiXuKeZheng1.SetEnabled(false);
                this.baoBei_SaleBusinessInfo1.SetEnabled(false);
                this.baoBei_TransferEnterpriseInfo1.SetEnabled(false);
                this.baoBei_BuyInputInfo1.SetEnabled(false);
            }
            else
            {
                this.Text += " - 新增";
            }
        }

        /// <summary>
        /// 运输许可证选择事件处理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaoBei_RuKu_TiaoJi_HandlerOne(object sender, EventArgs<CustTransLicenseCombox, VL_X_LICENSE> e)
        {
            //调出单位信息
            this.baoBei_TransferEnterpriseInfo1.ShowFormFromLicense(e.Arg1);
            // The buy-input panel receives the transport license here and the adjustment license
            // in the other handler.
            this.baoBei_BuyInputInfo1.ShowFormFromTraLicense(e.Arg1);
        }
        /// <summary>
        /// 调剂需要受理号查询项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaoBei_RuKu_TiaoJi_HandlerOne(object sender, EventArgs<CustAdjLicenseCombox, VL_X_LICENSE> e)
        {
            //已入库情况------
            this.baoBei_SaleBusinessInfo1.ShowFormFromLicenseInput(e.Arg1);
            //易制毒化学品调剂许可证
            this.baoBei_TiaoJiXuKeZheng1.ShowFormFromLicense(e.Arg1,true);
            this.baoBei_BuyInputInfo1.ShowFormFromLicense(e.Arg1);
        }

        /// <summary>
        /// 窗体LOAD事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaoBei_RuKu_TiaoJi_Load(object sender, EventArgs e)
        {
            this.baoBei_SaleBusinessInfo1.Title = "调出单位信息";
            this.baoBei_SaleBusinessInfo1.IsShowPLNO = false;
            // The adjustment license panel is switched to its adjustment query filter before any
            // record is shown.
            this.baoBei_TiaoJiXuKeZheng1.SetAdjLicenseQueryFilter(true);
            this.baoBei_BuyInputInfo1.LableName = "调剂";
            if (ds == null)
            {
                // IsShowSave is turned off only when no record was passed in.
                this.ucSaveControl1.IsShowSave = false;
            }
            // ShowFrom does nothing without a record, so a new form keeps the panels as Load set
            // them.
            ShowFrom();
        }

        /// <summary>
        /// 显示界面数据
        /// </summary>
        private void ShowFrom()
        {
            if (ds != null)
            {
                //易制毒化学品调剂许可证               
                this.baoBei_TiaoJiXuKeZheng1.ShowForm(ds);
                //易制毒化学品情况
                this.baoBei_BuyInputInfo1.ShowForm(ds);
                //调出单位信息
                this.baoBei_TransferEnterpriseInfo1.ShowForm(ds);
                //调入单位信息
                this.baoBei_SaleBusinessInfo1.ShowForm(ds);              
            }
        }

        /// <summary>
        /// 保存按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //保存数据
            bool isSuccess = Save();
            //显示API错误信息框
            ShowSubmitMsg(isSuccess);
            ((UCSaveControl)sender).SetBtnEnabled(!isSuccess);
            //成功,关闭窗体
            Close(isSuccess);
        }

        /// <summary>
        /// 数据保存处理方法
        /// </summary>
        /// <returns>成功/失败</returns>
        private bool Save()
        {
            // Each panel adds its own validation text; any non-blank total shows all messages in
            // one box and stops the save before the confirmation prompt.
            string message = "";
            message += this.baoBei_TiaoJiXuKeZheng1.CheckInputMsg();
            message += this.baoBei_TransferEnterpriseInfo1.CheckInputMsg();
            message += this.baoBei_BuyInputInfo1.CheckInputMsg();
            message += this.baoBei_SaleBusinessInfo1.CheckInputMsg();
            if (message.Trim() != "")
            {
                MsgError(message);
                return false;
            }

            //提交前保存提示           
            if (!ShowConfirmMsg(true))
            {
                // A declined confirmation returns false, so btnSave_Click still calls
                // ShowSubmitMsg(false), keeps the submit button enabled and passes false to Close.
                return false;
            }

            if (ds == null)
            {
                // A new entity is created only for an added record; a viewed record is written
                // back into the same object.
                ds = new BS_WAREHOUSE_INPUT();
            }
           
            //易制毒化学品调剂许可证
            this.baoBei_TiaoJiXuKeZheng1.Save(ds);
            //调出单位信息保存
            this.baoBei_TransferEnterpriseInfo1.Save(ds);
            //易制毒化学品情况
            this.baoBei_BuyInputInfo1.Save(ds);
            //调入单位信息保存
            this.baoBei_SaleBusinessInfo1.Save(ds);
           
           //保存数据
            WarehouseInputHelper helper = new WarehouseInputHelper(this);
            // The type is set after the four panel Save calls, so no panel can overwrite it;
            // IsSubmit marks the save as a submission, and Save1's result becomes the success flag
            // that btnSave_Click uses.
            ds.WII_TYPE = TYPE_LIST.INPUT_ADJUST;
            ClassForSaveToDB classForSaveToDB = new ClassForSaveToDB();
            classForSaveToDB.IsSubmit = true;
            return helper.Save1(ds, classForSaveToDB);
        }
    }
}
