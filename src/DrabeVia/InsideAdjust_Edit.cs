/*
 * Edits an internal stock adjustment, a BS_WAREHOUSE_INPUT moving a chemical quantity between two
 * storages. The constructor keeps the passed record, Load copies it into the controls, and submit
 * copies the controls back onto that record, or onto a new one, and saves it.
 */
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
            // Any argument that is not such a record leaves ds null, so the form opens empty and
            // submit creates a new record.
            ds = o as PIS.Entities.BS_WAREHOUSE_INPUT;
        }

        void ShowForm()
        {
            if (ds == null) return;
            select_Storage1.SelectItem(ds.WII_FROM_ID);
            select_Storage2.SelectItem(ds.WI_ID);
            // The Tag keeps name and code together as "name|code"; btnSave_Click splits it back
            // apart.
            custChemicalCombox1.Tag = ds.WII_PC_CATE_NAME + "|" + ds.WII_PC_CATE_CODE;
            custChemicalCombox1.Text = ds.WII_PC_CATE_NAME;
            ucQty1.Qty = ds.WII_QTY;
            ucQty1.Unit = ds.WII_UNIT;
            bcTextBox2.Text = ds.WII_TUNIT_LICENSE_NO;
            bcTextBox3.Text = ds.WII_CUSTODIAN;
            // The adjustment time travels as text in WII_LICENSE_NO, matching btnSave_Click.
            bcDataTimePicker1.Text = ds.WII_LICENSE_NO;
            bcTextBox4.Text = ds.WII_CREATER;
            bcDataTimePicker2.EditValue = ds.WII_INPUT_DATE;
            bcTextBox5.Text = ds.WII_REMARK;
        }

        private void BaoBei_RuKu_GouMai_Load(object sender, EventArgs e)
        {
            ucSaveControl1.IsShowSave = false;
            ShowForm();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string msg = select_Storage1.CheckInputMsg(bcGroupBox1);
            // Any non-blank message from the group box check stops the save.
            if (msg.Trim() != "") { MsgError(msg); return; }
            // When editing, ds itself is changed in place before the save call.
            PIS.Entities.BS_WAREHOUSE_INPUT v = ds ?? new PIS.Entities.BS_WAREHOUSE_INPUT();
            v.WII_TYPE = TYPE_LIST.INPUT_INSIDE;
            // 列表的列：调剂前仓库 WII_FROM_ID，调剂后仓库 WII_TUNIT_NAME，调剂时间 WII_LICENSE_NO，调剂原因 WII_CUSTODIAN
            v.WII_FROM_ID = select_Storage1.GetSelectStorageID();
            v.WI_ID = select_Storage2.GetSelectStorageID();
            v.WI_NAME = v.WII_TUNIT_NAME = select_Storage2.SelectText;
            // For a Tag of "Acetone|C01" this gives name "Acetone" and code "C01"; a null Tag
            // gives name "" and a null code.
            string[] tag = Convert.ToString(custChemicalCombox1.Tag).Split('|');
            v.WII_PC_CATE_NAME = tag[0];
            v.WII_PC_CATE_CODE = tag.Length > 1 ? tag[1] : null;
            v.WII_QTY = ucQty1.Qty;
            v.WII_UNIT = ucQty1.Unit;
            v.WII_TUNIT_LICENSE_NO = bcTextBox2.Text.Trim();
            v.WII_CUSTODIAN = bcTextBox3.Text.Trim();
            v.WII_LICENSE_NO = bcDataTimePicker1.Text;
            v.WII_CREATER = bcTextBox4.Text.Trim();
            v.WII_INPUT_DATE = bcDataTimePicker2.DateTime;
            v.WII_REMARK = bcTextBox5.Text.Trim();
            bool ok = new WebAccess.WarehouseInputHelper(this).Save(v);
            ShowSubmitMsg(ok);
            Close(ok);
        }

        private void ucSaveControl1_OnShowLicense(object sender, EventArgs e)
        {
            WebAccess.BRLicenseHelper BRLicenseHelper = new WebAccess.BRLicenseHelper(this);
            // Single quotes in the ID are doubled before it is placed in the filter string.
            PIS.Entities.BS_LICENSE l = BRLicenseHelper.GetApply(" BRID='" + (ds.ID + "").Replace("'", "''") + "'");
            if (l != null)
            {
                Check_MyCertEdit bcert = new Check_MyCertEdit(l);
                bcert.ShowDialog();
            }
        }

    }
}
