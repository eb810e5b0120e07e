/*
 * Foreign-seller section of an import application: one required name box mapped to SELL_NAME on
 * the purchase-application entity, trimmed when saved.
 */
using CommonCtrls.BaseCtrls;
using PIS.Entities;

namespace CommonCtrls.UserCtrls.ApplyCertControl.CERT_IMPORT
{
    /// <summary>进口申请的境外销售单位</summary>
    public class CERT_IMPORT_SALEENTERPRISE_INFO : ApplySection
    {
        readonly BCTextBox txtName;

        public CERT_IMPORT_SALEENTERPRISE_INFO() : base("境外销售单位")
        {
            txtName = Add("单位名称", new BCTextBox(), "请填写境外销售单位！");
        }

        public void ShowForm(BS_BUYLICENSE_APPLY ds)
        {
            txtName.Text = ds.SELL_NAME;
        }

        public void Save(BS_BUYLICENSE_APPLY ds)
        {
            ds.SELL_NAME = txtName.Text.Trim();
        }
    }
}
