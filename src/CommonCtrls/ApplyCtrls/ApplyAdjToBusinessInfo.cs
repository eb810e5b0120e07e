/*
 * Counterparty section of an adjustment application: one required company-name box that ShowForm
 * fills from RECEIVE_NAME and Save writes back trimmed.
 */
using CommonCtrls.BaseCtrls;
using PIS.Entities;

namespace CommonCtrls
{
    /// <summary>调剂申请的对方单位（调出单位）</summary>
    public class ApplyAdjToBusinessInfo : ApplySection
    {
        readonly BCTextBox txtName;

        public ApplyAdjToBusinessInfo() : base("调出单位")
        {
            txtName = Add("单位名称", new BCTextBox(), "请填写单位名称！");
        }

        /// <summary>
        /// EI_TYPE and EI_SUB_TYPE are only stored here; nothing in this class reads or sets them.
        /// </summary>
        public string EI_TYPE { get; set; }
        public string EI_SUB_TYPE { get; set; }

        /// <summary>调出/调入，作分组标题</summary>
        public string TypeName { set { Title = value + "单位"; } }

        public void ShowForm(BS_ADJLICENSE_APPLY ds)
        {
            txtName.Text = ds.RECEIVE_NAME;
        }

        public void Save(BS_ADJLICENSE_APPLY ds)
        {
            ds.RECEIVE_NAME = txtName.Text.Trim();
        }
    }
}
