/*
 * Transport-application receiver section: a required receiver-name box and a fixed transport-mode
 * list mapped to EI_NAME and TRANSFER_TYPE; the EM_ID and type properties are only stored.
 */
using CommonCtrls.BaseCtrls;
using PIS.Entities;

namespace CommonCtrls
{
    /// <summary>运输申请的收货单位与运输方式</summary>
    public class TransferEnterpriseInfo : ApplySection
    {
        readonly BCTextBox txtReceiver;
        readonly BCComboBox cbType;

        public TransferEnterpriseInfo() : base("收货单位及运输方式")
        {
            txtReceiver = Add("收货单位", new BCTextBox(), "请填写收货单位！");
            cbType = Add("运输方式", List("公路", "铁路", "水路", "航空"), "请选择运输方式！");
        }

        public string EM_ID { get; set; }
        public string EI_TYPE { get; set; }
        public string EI_SUB_TYPE { get; set; }

        public void ShowForm(BS_TRALICENSE_APPLY ds, bool isCopyAdd)
        {
            txtReceiver.Text = ds.EI_NAME;
            cbType.EditValue = ds.TRANSFER_TYPE;
        }

        public void Save(BS_TRALICENSE_APPLY ds)
        {
            ds.EI_NAME = txtReceiver.Text.Trim();
            // The mode is saved as the list text, the same form ShowForm puts back into EditValue.
            ds.TRANSFER_TYPE = cbType.Text;
        }
    }
}
