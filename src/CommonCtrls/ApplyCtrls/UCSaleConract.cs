/*
 * Holds the contract number of a purchase-license application. ShowForm copies BA_CONTRACT_NO into
 * the box, and Save writes the trimmed text back. ShowIsMust and ShowIsMustS switch the
 * required-input flag that frmBase.CheckInputMsg reads.
 */
using CommonCtrls.BaseCtrls;
using PIS.Entities;

namespace CommonCtrls.UserCtrls.ApplyCertControl.CERT_APPLY
{
    /// <summary>购销合同：合同编号；与销售单位没有单位关系时必填</summary>
    public class UCSaleConract : ApplySection
    {
        readonly BCTextBox txtContractNo;

        public UCSaleConract() : base("购销合同")
        {
            txtContractNo = Add("合同编号", new BCTextBox());
            // The message is set once here. Whether it can appear depends only on IsMustInput,
            // which stays false until ShowIsMust is called.
            txtContractNo.MustInputMsg = "请填写购销合同编号！";
        }

        /// <summary>没有单位关系：合同编号必填</summary>
        public void ShowIsMust()
        {
            txtContractNo.IsMustInput = true;
        }

        /// <summary>有单位关系：合同编号可不填</summary>
        public void ShowIsMustS()
        {
            txtContractNo.IsMustInput = false;
        }

        public void ShowForm(BS_BUYLICENSE_APPLY ds)
        {
            txtContractNo.Text = ds.BA_CONTRACT_NO;
        }

        public void Save(BS_BUYLICENSE_APPLY ds)
        {
            // Trimmed, so a box holding only spaces saves as an empty string.
            ds.BA_CONTRACT_NO = txtContractNo.Text.Trim();
        }
    }
}
