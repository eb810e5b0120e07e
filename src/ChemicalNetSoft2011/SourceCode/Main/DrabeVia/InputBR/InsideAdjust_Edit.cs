using System;
using System.Windows.Forms;
using PIS.Ground.Basic;
using CommonCtrls.BaseCtrls;
using CommonCtrls;
using CommonCtrls.CodeCtrls;
using PIS.Entities;

namespace DrabeVia
{
    public partial class InsideAdjust_Edit : CommonCtrls.frmBase
    {
        PIS.Entities.BS_WAREHOUSE_INPUT ds;
        public InsideAdjust_Edit(object o)
        {
            InitializeComponent();
            ds = o as PIS.Entities.BS_WAREHOUSE_INPUT;
        }

        void ShowForm()
        {
        }

        private void BaoBei_RuKu_GouMai_Load(object sender, EventArgs e)
        {
            ucSaveControl1.IsShowSave = false;
            ShowForm();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            PIS.Entities.BS_WAREHOUSE_INPUT v = new PIS.Entities.BS_WAREHOUSE_INPUT();
            v.WII_TYPE = TYPE_LIST.INPUT_BUY;
            new WebAccess.WarehouseInputHelper(this).Save(v);
        }

        private void ucSaveControl1_OnShowLicense(object sender, EventArgs e)
        {
            WebAccess.BRLicenseHelper BRLicenseHelper = new WebAccess.BRLicenseHelper(this);
            PIS.Entities.BS_LICENSE l = BRLicenseHelper.GetApply(" BRID='" + (ds.ID + "").Replace("'", "''") + "'");
            if (l != null)
            {
                Check_MyCertEdit bcert = new Check_MyCertEdit(l);
                bcert.ShowDialog();
            }
        }

    }
}
