/*
 * Fills the carrier group of a warehouse filing: the transport license number, the carrier name
 * and the transport way. ShowFormFromLicense fills the number and carrier from a chosen transport
 * license. The ShowForm and Save overloads copy the three values to and from the WII_TUNIT_* or
 * WO_TUNIT_* fields as plain text.
 */
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using DevExpress.XtraEditors.Controls;
using PIS.Entities;
using WebAccess;

namespace CommonCtrls
{
    /// <summary>
    /// 出入库备案的承运单位部分：运输许可证/备案证明号（可从本企业的运输证明中选，选中后通知窗体）、承运单位、运输方式。
    /// 存入 WII_TUNIT_* / WO_TUNIT_*。
    /// </summary>
    public class BaoBei_TransferEnterpriseInfo : BCUserControl
    {
        readonly BCGroupBox box = new BCGroupBox { Caption = "承运单位信息", Dock = DockStyle.Fill };
        readonly CustTransLicenseCombox cbxLicense = new CustTransLicenseCombox { Location = new Point(112, 24), Size = new Size(220, 21) };
        readonly BCTextBox txtName = new BCTextBox { Location = new Point(448, 24), Size = new Size(230, 21), IsMustInput = true, MustInputMsg = "承运单位不能为空！" };
        readonly BCComboBox cbxWay = new BCComboBox { Location = new Point(112, 46), Size = new Size(220, 21), IsMustInput = true, MustInputMsg = "运输方式不能为空！" };

        public BaoBei_TransferEnterpriseInfo()
        {
            // The Standard style lets the user type a way that is not in the list. Save stores
            // whatever text is there.
            cbxWay.Properties.TextEditStyle = TextEditStyles.Standard;
            cbxWay.Items.AddRange(new object[] { "公路运输", "铁路运输", "水路运输", "航空运输" });
            box.Controls.AddRange(new Control[]
            {
                new BCLabel { Text = "运输证明号：", Location = new Point(20, 27), AutoSize = true }, cbxLicense,
                new BCLabel { Text = "承运单位：", Location = new Point(370, 27), AutoSize = true }, txtName,
                new BCLabel { Text = "运输方式：", Location = new Point(32, 49), AutoSize = true }, cbxWay,
            });
            Controls.Add(box);
            Size = new Size(700, 70);
        }

        /// <summary>运输方式改为非必填</summary>
        public void SetRouteNotMustInput()
        {
            cbxWay.IsMustInput = false;
        }

        /// <summary>选中运输证明后：证号与证上的承运单位</summary>
        public void ShowFormFromLicense(VL_X_LICENSE lic)
        {
            // A null license changes nothing.
            if (lic == null) return;
            // Only the text of the license combo is set, not a selected item.
            cbxLicense.Text = lic.LICENSE_NO;
            BS_LICENSE l = BRLicenseHelper.Default.GetOneByID(lic.ID);
            // The carrier is overwritten only when the license has a non-empty TRA_NAME. Otherwise
            // the typed carrier stays.
            if (l != null && !string.IsNullOrEmpty(l.TRA_NAME)) txtName.Text = l.TRA_NAME;
        }

        public void ShowForm(BS_WAREHOUSE_INPUT ds)
        {
            cbxLicense.Text = ds.WII_TUNIT_LICENSE_NO;
            txtName.Text = ds.WII_TUNIT_NAME;
            // The *_WAY_CODE field holds the way's display text, which is what Save writes back.
            cbxWay.Text = ds.WII_TUNIT_WAY_CODE;
        }

        public void ShowForm(BS_WAREHOUSE_OUTPUT ds)
        {
            cbxLicense.Text = ds.WO_TUNIT_LICENSE_NO;
            txtName.Text = ds.WO_TUNIT_NAME;
            cbxWay.Text = ds.WO_TUNIT_WAY_CODE;
        }

        public void Save(BS_WAREHOUSE_INPUT ds)
        {
            // Each value is trimmed, so space-only input saves as an empty string.
            ds.WII_TUNIT_LICENSE_NO = cbxLicense.Text.Trim();
            ds.WII_TUNIT_NAME = txtName.Text.Trim();
            ds.WII_TUNIT_WAY_CODE = cbxWay.Text.Trim();
        }

        public void Save(BS_WAREHOUSE_OUTPUT ds)
        {
            ds.WO_TUNIT_LICENSE_NO = cbxLicense.Text.Trim();
            ds.WO_TUNIT_NAME = txtName.Text.Trim();
            ds.WO_TUNIT_WAY_CODE = cbxWay.Text.Trim();
        }
    }
}
