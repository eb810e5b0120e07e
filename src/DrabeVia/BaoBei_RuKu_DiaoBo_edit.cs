/*
 * Edits or views one allocation warehouse-input record through three sub-controls, each of which
 * loads from and saves into the same BS_WAREHOUSE_INPUT. Passing a record opens a read-only view,
 * while passing null opens a new entry. In a new entry, a license chosen in a combo box arrives as
 * a published event and fills all three controls. Saving validates each control, asks for
 * confirmation, writes the controls into the record, tags it as an allocation input and submits it
 * through WarehouseInputHelper.
 */
using System;
using System.Windows.Forms;
using CommonCtrls;
using WebAccess;

namespace DrabeVia
{
    public partial class BaoBei_RuKu_DiaoBo_edit : frmBase
    {
        #region 成员变量
        /// <summary>
        /// The record being shown or saved. It is null in a new entry until Save creates it.
        /// </summary>
        private PIS.Entities.BS_WAREHOUSE_INPUT ds;
        #endregion

        #region 构造函数
        public BaoBei_RuKu_DiaoBo_edit(object o)
        {
            InitializeComponent();
            // Runs whenever a license-selection event with these argument types is published, so
            // picking a license fills the license, enterprise and input controls together.
            PIS.Utils.NotifyAndSubscribe.Subscribe<PIS.Utils.EventArgs<CustTransLicenseCombox, PIS.Entities.VL_X_LICENSE>>()
                .HandlerOne += new EventHandler<PIS.Utils.EventArgs<CustTransLicenseCombox, PIS.Entities.VL_X_LICENSE>>(BaoBei_RuKu_DiaoBo_edit_HandlerOne);
            // A non-null argument that is not a BS_WAREHOUSE_INPUT leaves ds null, but the form
            // still switches to read-only view.
            if (o != null)
            {
                ds = o as PIS.Entities.BS_WAREHOUSE_INPUT;
                this.Text += " - 查看";
                ucSaveControl1.IsShowCloseOnly = true;
                this.baoBei_DiaoBoLicence1.SetEnabled(false);
                this.baoBei_TransferEnterpriseInfo1.SetEnabled(false);
                this.baoBei_BuyInputInfo1.SetEnabled(false);
            }
            else
            {
                this.Text += " - 新增";
            }
        }
        #endregion

        private void BaoBei_RuKu_DiaoBo_edit_HandlerOne(object sender, PIS.Utils.EventArgs<CustTransLicenseCombox, PIS.Entities.VL_X_LICENSE> e)
        {
            baoBei_TransferEnterpriseInfo1.ShowFormFromLicense(e.Arg1);
            baoBei_BuyInputInfo1.ShowFormFromTraLicense(e.Arg1);
            baoBei_DiaoBoLicence1.ShowFormFromLicense(e.Arg1, true);
        }

        #region 窗体数据显示
        private void ShowForm()
        {
            if (ds != null)
            {
                this.baoBei_DiaoBoLicence1.ShowForm(ds);
                this.baoBei_BuyInputInfo1.ShowForm(ds);
                this.baoBei_TransferEnterpriseInfo1.ShowForm(ds);
            }
        }
        #endregion

        private void BaoBei_RuKu_DiaoBo_edit_Load(object sender, EventArgs e)
        {
            //不存在原始数据则隐藏保存按钮
            if (ds == null)
            {
                ucSaveControl1.IsShowSave = false;
            }
            baoBei_DiaoBoLicence1.SetComboxFilter(true);
            this.baoBei_BuyInputInfo1.LableName = "调拨";
            ShowForm();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Wired to both the save control's OnSubmit and Click events, so sender is expected to
            // be the UCSaveControl that the cast below relies on.
            bool ret = Save();
            ShowSubmitMsg(ret);
            ((UCSaveControl)sender).SetBtnEnabled(!ret);
            Close(ret);
        }

        #region 保存
        private bool Save()
        {
            string message = "";
            message += baoBei_DiaoBoLicence1.CheckInputMsg();
            message += baoBei_TransferEnterpriseInfo1.CheckInputMsg();
            message += baoBei_BuyInputInfo1.CheckInputMsg();
            // Messages from all three controls are gathered first so the user sees every problem
            // at once. A result that is only whitespace counts as valid.
            if (message.Trim() != "")
            {
                MsgError(message);
                return false;
            }
            if (!ShowConfirmMsg(true))
            {
                return false;
            }
            // In view mode ds already holds the loaded record, so the controls write over it
            // instead of over a new one.
            if (ds == null)
            {
                ds = new PIS.Entities.BS_WAREHOUSE_INPUT();
            }
            baoBei_DiaoBoLicence1.Save(ds);
            baoBei_TransferEnterpriseInfo1.Save(ds);
            baoBei_BuyInputInfo1.Save(ds);

            WarehouseInputHelper br = new WarehouseInputHelper(this);
            // Set after the controls have saved, so this type overrides any value they wrote.
            ds.WII_TYPE = TYPE_LIST.INPUT_DIAOBO;
            PIS.Entities.ClassForSaveToDB cs = new PIS.Entities.ClassForSaveToDB();
            cs.IsSubmit = true;
            return br.Save1(ds, cs);
        }
        #endregion
    }
}
