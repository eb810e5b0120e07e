/*
 * Return-application chemical section: a purchase-method drop-down decides which of two license
 * combos is visible, followed by the shared chemical fields. In both ShowForm and Save, index 1
 * maps to the adjustment BUY_TYPE and any other index to the company-license type.
 */
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using PIS.Entities;
using PIS.Utils;

namespace CommonCtrls
{
    /// <summary>
    /// 退货申请的化学品：原购买方式（购买许可证或调剂证明，BUY_TYPE 为字典代码 8001/8003）及其证号、化学品、数量、单位。
    /// 选证号由证件选择框通知窗体，窗体再调用 ShowFormFromLicense 带出；改选购买方式时以 EventArgs&lt;ReturnChemicalInfo&gt; 通知窗体
    /// </summary>
    public class ReturnChemicalInfo : ApplySection
    {
        readonly BCComboBox cbBuyType = List("购买许可证", "调剂证明");
        readonly CustBuyLicenseCombox cbBuy = new CustBuyLicenseCombox();
        readonly CustAdjLicenseCombox cbAdj = new CustAdjLicenseCombox();

        public ReturnChemicalInfo() : base("退货化学品")
        {
            Add("购买方式", cbBuyType);
            Add("购买许可证号", cbBuy, "请选择购买许可证！");
            Add("调剂证明号", cbAdj, "请选择调剂证明！");
            AddChemical("");
            cbBuyType.SelectedIndexChanged += delegate
            {
                TypeChanged();
                NotifyAndSubscribe.Notify(this, new EventArgs<ReturnChemicalInfo> { Arg = this });
            };
            cbBuyType.SelectedIndex = 0;
            // TypeChanged is called directly so the purchase combo shows and the adjustment combo
            // is hidden from the start.
            TypeChanged();
        }

        /// <summary>当前的证号选择框</summary>
        public Control custBRLicenseCombox1 { get { return cbBuyType.SelectedIndex == 1 ? (Control)cbAdj : cbBuy; } }

        void TypeChanged()
        {
            ShowItem(cbBuy, cbBuyType.SelectedIndex != 1);
            ShowItem(cbAdj, cbBuyType.SelectedIndex == 1);
        }

        /// <summary>购买方式改变后：清空所选</summary>
        public void ShowFormFromBuyLicense()
        {
            cbBuy.Text = "";
            cbAdj.Text = "";
            // A null code and zero quantity clear the chemical and quantity, but the unit keeps
            // its value because a null unit is ignored.
            ShowChemical(null, 0, null);
        }

        public void ShowFormFromLicense(VL_X_LICENSE license)
        {
            if (license != null) ShowChemical(license.MCODE, license.AGREE_QTY, license.AGREE_UNIT);
        }

        public void ShowForm(BS_RETLICENSE_APPLY ds)
        {
            cbBuyType.SelectedIndex = ds.BUY_TYPE == Helper.GetEnumStr(SysEnums.BR_Type.ADJUST) ? 1 : 0;
            // The method is set first so this property returns the matching combo before the
            // number is written.
            custBRLicenseCombox1.Text = ds.BR_LICENSE_NO;
            ShowChemical(ds.PC_CATE_CODE, ds.PC_QTY, ds.PC_UNIT);
        }

        public void Save(BS_RETLICENSE_APPLY ds)
        {
            Stamp(ds, "EM_ID");
            ds.BUY_TYPE = cbBuyType.SelectedIndex == 1 ? Helper.GetEnumStr(SysEnums.BR_Type.ADJUST) : Helper.GetEnumStr(SysEnums.BR_Type.COMPANY_LICENSE);
            ds.BR_LICENSE_NO = custBRLicenseCombox1.Text;
            ds.PC_CATE_CODE = CATE_CODE;
            ds.PC_CATE_NAME = CATE_NAME;
            ds.PC_QTY = CATE_QTY;
            ds.PC_UNIT = CATE_UNIT;
        }
    }
}
