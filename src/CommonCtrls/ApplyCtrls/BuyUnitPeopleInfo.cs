/*
 * Purchase-application agent section with two required boxes, name and ID-card number, read from
 * BA_ATTN_NAME and BA_ATTN_IDNO and written back trimmed.
 */
using CommonCtrls.BaseCtrls;
using PIS.Entities;

namespace CommonCtrls
{
    /// <summary>购买单位经办人：姓名、身份证号</summary>
    public class BuyUnitPeopleInfo : ApplySection
    {
        readonly BCTextBox txtName, txtIdNo;

        public BuyUnitPeopleInfo() : base("购买单位经办人")
        {
            txtName = Add("经办人", new BCTextBox(), "请填写经办人！");
            // IsIDCard marks this box for the text box's own ID-card handling.
            txtIdNo = Add("身份证号", new BCTextBox { IsIDCard = true }, "请填写经办人身份证号！");
        }

        public void ShowForm(BS_BUYLICENSE_APPLY ds)
        {
            txtName.Text = ds.BA_ATTN_NAME;
            txtIdNo.Text = ds.BA_ATTN_IDNO;
        }

        public void Save(BS_BUYLICENSE_APPLY ds)
        {
            ds.BA_ATTN_NAME = txtName.Text.Trim();
            ds.BA_ATTN_IDNO = txtIdNo.Text.Trim();
        }
    }
}
