/*
 * Transport-application chemical section: a source drop-down with four choices shows at most one
 * of three license combos, followed by the shared chemical fields and a hidden business number.
 * SourceChanged(true) from the change handler notifies only for own goods and purchase license,
 * while ShowForm calls it with false. ShowForm works out the source by looking the stored license
 * number up in VL_X_LICENSE, and Save writes back the number from whichever combo the source
 * selects.
 */
using System.Linq;
using CommonCtrls.BaseCtrls;
using PIS.Entities;
using PIS.Utils;
using WebAccess;

namespace CommonCtrls
{
    /// <summary>
    /// 运输申请的化学品：货物来源（购买许可证、调剂证明、退货证明或自有货物）及其证号、化学品、数量、单位。
    /// 选证号由证件选择框通知窗体，窗体再调用 ShowFormFromLicense 等带出；改选来源时通知窗体：
    /// 自有货物 EventArgs&lt;TransferChemicalInfo, TransferChemicalInfo&gt;，购买许可证 EventArgs&lt;TransferChemicalInfo&gt;
    /// </summary>
    public class TransferChemicalInfo : ApplySection
    {
        const string FromBuy = "购买许可证", FromAdj = "调剂证明", FromRet = "退货证明", Own = "自有货物";
        readonly BCComboBox cbSource = List(FromBuy, FromAdj, FromRet, Own);
        readonly CustBuyLicenseCombox cbBuy = new CustBuyLicenseCombox();
        readonly CustAdjLicenseCombox cbAdj = new CustAdjLicenseCombox();
        readonly CustRetLicenseCombox cbRet = new CustRetLicenseCombox();
        readonly BCTextBox txtSeqNo = new BCTextBox { Enabled = false };

        public TransferChemicalInfo() : base("运输化学品")
        {
            Add("货物来源", cbSource);
            Add("购买许可证号", cbBuy, "请选择购买许可证！");
            Add("调剂证明号", cbAdj, "请选择调剂证明！");
            Add("退货证明号", cbRet, "请选择退货证明！");
            AddChemical("");
            Add("业务编号", txtSeqNo);
            ShowItem(txtSeqNo, false);
            cbSource.SelectedIndexChanged += delegate { SourceChanged(true); };
            cbSource.SelectedIndex = 0;
        }

        void SourceChanged(bool notify)
        {
            ShowItem(cbBuy, cbSource.Text == FromBuy);
            ShowItem(cbAdj, cbSource.Text == FromAdj);
            ShowItem(cbRet, cbSource.Text == FromRet);
            // Adjustment and return sources only change visibility and send no notification.
            if (!notify) return;
            if (cbSource.Text == Own) NotifyAndSubscribe.Notify(this, new EventArgs<TransferChemicalInfo, TransferChemicalInfo>(this));
            else if (cbSource.Text == FromBuy) NotifyAndSubscribe.Notify(this, new EventArgs<TransferChemicalInfo> { Arg = this });
        }

        /// <summary>所选证件的证号</summary>
        string LicenseNo
        {
            // Own goods yields an empty string, which Save stores in TA_BUYLICENSE_NO; ShowForm
            // reads an empty number back as own goods.
            get { return cbSource.Text == FromBuy ? cbBuy.Text : cbSource.Text == FromAdj ? cbAdj.Text : cbSource.Text == FromRet ? cbRet.Text : ""; }
        }

        /// <summary>按所选许可证/证明带出化学品、数量、单位</summary>
        public void ShowFormFromLicense(VL_X_LICENSE license)
        {
            if (license != null) ShowChemical(license.MCODE, license.AGREE_QTY, license.AGREE_UNIT);
        }

        /// <summary>改为从购买许可证带出：清空已选</summary>
        public void ShowFormFromBuyLicense()
        {
            cbBuy.Text = "";
            // Clears chemical and quantity; the unit keeps its value because a null unit is
            // ignored.
            ShowChemical(null, 0, null);
        }

        public void ShowFormFromOutLicense(BUYLICENSE license)
        {
            // Both ShowFormFromOutLicense overloads fill the adjustment combo, not the purchase
            // one.
            if (license != null) cbAdj.Text = license.LICENSE_NO;
        }

        public void ShowFormFromOutLicense(BS_LICENSE license)
        {
            if (license != null) cbAdj.Text = license.LICENSE_NO;
        }

        public void ShowFormLicense1(BS_LICENSE license)
        {
            if (license == null) return;
            cbBuy.Text = license.LICENSE_NO;
            // Unlike ShowFormBuyLicene, this also fills the chemical fields from the license, not
            // only the number.
            ShowChemical(license.PC_CATE_CODE, license.PC_QTY, license.PC_UNIT);
        }

        public void ShowFormBuyLicene(BUYLICENSE license)
        {
            if (license != null) cbBuy.Text = license.LICENSE_NO;
        }

        public bool SHCH()
        {
            return ShowCh();
        }

        public void SetFocus()
        {
            cbSource.Focus();
        }

        /// <summary>显示业务编号</summary>
        public void YeWu(BS_TRALICENSE_APPLY ds)
        {
            txtSeqNo.Text = ds.SEQ_NO;
            ShowItem(txtSeqNo, true);
        }

        /// <summary>复制新增：不显示原业务编号</summary>
        public void YeWu()
        {
            ShowItem(txtSeqNo, false);
        }

        public void ShowForm(BS_TRALICENSE_APPLY ds, bool isCopyAdd)
        {
            // No stored number means own goods; a number found in VL_X_LICENSE gives its
            // TYPE_CODE, and a number not found falls back to the company-license type, so it
            // shows as a purchase license.
            string type = string.IsNullOrEmpty(ds.TA_BUYLICENSE_NO) ? null : WebAccessBase.Select<VL_X_LICENSE>("LICENSE_NO='"
                + ds.TA_BUYLICENSE_NO.Replace("'", "''") + "'").Select(l => l.TYPE_CODE).FirstOrDefault() ?? Helper.GetEnumStr(SysEnums.BR_Type.COMPANY_LICENSE);
            // Any type other than adjustment or return, including unknown codes, maps to purchase
            // license.
            cbSource.EditValue = type == null ? Own : type == Helper.GetEnumStr(SysEnums.BR_Type.ADJUST) ? FromAdj : type == Helper.GetEnumStr(SysEnums.BR_Type.APPLY_RETURN) ? FromRet : FromBuy;
            SourceChanged(false);
            // Only the combo that matches the chosen source receives the stored number.
            if (cbSource.Text == FromBuy) cbBuy.Text = ds.TA_BUYLICENSE_NO;
            if (cbSource.Text == FromAdj) cbAdj.Text = ds.TA_BUYLICENSE_NO;
            if (cbSource.Text == FromRet) cbRet.Text = ds.TA_BUYLICENSE_NO;
            ShowChemical(ds.ECC_PC_CATE_CODE, ds.ECC_QTY, ds.ECC_UNIT);
        }

        public void Save(BS_TRALICENSE_APPLY ds)
        {
            Stamp(ds, "EM_ID");
            ds.TA_BUYLICENSE_NO = LicenseNo;
            ds.ECC_PC_CATE_CODE = CATE_CODE;
            ds.ECC_PC_CATE_NAME = CATE_NAME;
            ds.ECC_QTY = CATE_QTY;
            ds.ECC_UNIT = CATE_UNIT;
        }
    }
}
