/*
 * Edits the stock-out part of an output record. A licence fills in the chemical and licence number
 * through ShowChemical, which also stores cateName and cateCode and refreshes the selected
 * warehouse's current stock. That stock becomes the upper bound for the quantity. Choosing another
 * warehouse re-reads the stock and resets the quantity, until RemoveWarehouseEvent detaches that
 * handler for saved records. Save writes the chemical from cateName and cateCode, not from the
 * text box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using PIS.Entities;
using WebAccess;

namespace CommonCtrls.UserCtrls.DataBaoBei.SALED_OUTPUT
{
    /// <summary>
    /// 出库备案（销售、退货、调剂、调拨）的出库部分：化学品与证明号（由所选证明带出）、存放仓库、当前库存、
    /// 出库数量（不得超过该仓库该化学品的当前库存）、出库日期、保管员、备注，变更时的变更原因。
    /// </summary>
    public class BaoBei_Output_Saled_SaleInfo : BCUserControl
    {
        readonly BCGroupBox box = new BCGroupBox { Caption = "出库信息", Dock = DockStyle.Fill };
        readonly BCTextBox txtChemical = new BCTextBox { Location = new Point(112, 24), Size = new Size(220, 21), Enabled = false };
        readonly BCTextBox txtLicense = new BCTextBox { Location = new Point(448, 24), Size = new Size(230, 21), Enabled = false };
        readonly Select_Storage select_Storage1 = new Select_Storage { Location = new Point(112, 46), Size = new Size(220, 21) };
        /// <summary>
        /// Shows the current stock text from GetCurStore. It starts at 0, and Save stores it in
        /// WO_CUR_QTY.
        /// </summary>
        readonly BCLabel lblQty = new BCLabel { Location = new Point(448, 49), AutoSize = true, ForeColor = Color.Red, Text = "0" };
        readonly BCLabel lblQtyName = new BCLabel { Text = "出库数量：", Location = new Point(44, 71), AutoSize = true };
        readonly UCQty ucQty1 = new UCQty { Location = new Point(112, 68), Size = new Size(220, 21), LabelText = "出库数量", TipText = "当前库存" };
        readonly BCLabel lblDateName = new BCLabel { Text = "出库日期：", Location = new Point(380, 71), AutoSize = true };
        readonly BCDataTimePicker dtpDate = new BCDataTimePicker { Location = new Point(448, 68), Size = new Size(230, 21) };
        readonly BCTextBox txtCustodian = new BCTextBox { Location = new Point(112, 90), Size = new Size(220, 21), Enabled = false };
        readonly BCTextBox txtRemark = new BCTextBox { Location = new Point(448, 90), Size = new Size(230, 21) };
        readonly BCLabel lblReason = new BCLabel { Text = "变更原因：", Location = new Point(44, 115), AutoSize = true, Visible = false };
        readonly BCTextBox txtReason = new BCTextBox { Location = new Point(112, 112), Size = new Size(566, 21), Visible = false };
        /// <summary>
        /// Set only through ShowChemical. An empty cateCode makes CheckInputMsg report a missing
        /// chemical.
        /// </summary>
        string cateName, cateCode;

        public BaoBei_Output_Saled_SaleInfo()
        {
            box.Controls.AddRange(new Control[]
            {
                new BCLabel { Text = "化学品：", Location = new Point(56, 27), AutoSize = true }, txtChemical,
                new BCLabel { Text = "证明编号：", Location = new Point(380, 27), AutoSize = true }, txtLicense,
                new BCLabel { Text = "存放仓库：", Location = new Point(44, 49), AutoSize = true }, select_Storage1,
                new BCLabel { Text = "当前库存：", Location = new Point(380, 49), AutoSize = true }, lblQty,
                lblQtyName, ucQty1, lblDateName, dtpDate,
                new BCLabel { Text = "保管员：", Location = new Point(56, 93), AutoSize = true }, txtCustodian,
                new BCLabel { Text = "备注：", Location = new Point(404, 93), AutoSize = true }, txtRemark,
                lblReason, txtReason,
            });
            Controls.Add(box);
            Size = new Size(700, 118);
            dtpDate.Value = DateTime.Today;
            // The handler is a named method so that RemoveWarehouseEvent can unsubscribe it.
            select_Storage1.OnWarehouseChanged += select_Storage1_OnWarehouseChanged;
        }

        /// <summary>业务名称（销售、退货、调出、调拨），用于标题和数量、日期的名称</summary>
        public string LableName
        {
            set
            {
                box.Caption = value + "出库信息";
                lblQtyName.Text = value + "数量：";
                lblDateName.Text = value + "日期：";
                ucQty1.LabelText = value + "数量";
            }
        }

        /// <summary>显示已保存的记录前调用：此后改选仓库不再重算库存、清零数量</summary>
        public void RemoveWarehouseEvent()
        {
            // Once the handler is detached, a warehouse change no longer fills in the custodian,
            // re-reads the stock or zeroes the quantity.
            select_Storage1.OnWarehouseChanged -= select_Storage1_OnWarehouseChanged;
        }

        void select_Storage1_OnWarehouseChanged(BS_WAREHOUSE_INFO ds)
        {
            if (ds == null) return;
            if (ds.WI_STATUS == 0)
            {
                // A locked warehouse (WI_STATUS 0) is refused and the selection cleared before
                // anything else changes.
                MessageBox.Show(this, "该仓库已经被锁定！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                select_Storage1.ShEmpty();
                return;
            }
            txtCustodian.Text = ds.WI_CUSTODIAN_NAME;
            ShowCurStore();
            // Reset after the new maximum is set, so a quantity typed for the previous warehouse
            // does not carry over.
            ucQty1.Qty = 0;
        }

        /// <summary>所选仓库中该化学品的当前库存，即出库数量的上限</summary>
        void ShowCurStore()
        {
            // The key is name|code|unit; for example, chemical A with code 01 and unit U gives
            // A|01|U. It is queried against the selected warehouse ID.
            StoreInfo s = WarehouseHelper.Default.GetCurStore(cateName + "|" + cateCode + "|" + ucQty1.Unit, select_Storage1.GetSelectStorageID());
            lblQty.Text = s.strQty;
            // The store's unit wins when it has one; otherwise the licence unit stays.
            if (!string.IsNullOrEmpty(s.Unit)) ucQty1.Unit = s.Unit;
            // Example: a stock of 40 caps the quantity at 40.
            ucQty1.SetNumMaxValue(s.Qty);
        }

        /// <summary>化学品（由证明带出）、仓库、数量（不超过当前库存）的检查</summary>
        public override string CheckInputMsg()
        {
            // The chemical message goes first, followed by whatever the base check returns.
            return (string.IsNullOrEmpty(cateCode) ? "化学品不能为空！\r\n" : "") + base.CheckInputMsg();
        }

        #region 由许可证/备案证明带出化学品
        void ShowChemical(string name, string code, string unit, string licenseNo)
        {
            cateName = name;
            cateCode = code;
            txtChemical.Text = name;
            txtLicense.Text = licenseNo;
            // A null or empty unit keeps the unit already set, which is what happens when
            // ShowFormFromOutLicense3 runs or the form is cleared.
            if (!string.IsNullOrEmpty(unit)) ucQty1.Unit = unit;
            ShowCurStore();
        }

        public void ShowFormFromLicense(VL_X_LICENSE lic)
        {
            if (lic != null) ShowChemical(lic.MNAME, lic.MCODE, lic.AGREE_UNIT, lic.LICENSE_NO);
        }

        public void ShowFormFromLicense(BS_LICENSE lic)
        {
            if (lic != null) ShowChemical(lic.PC_CATE_NAME, lic.PC_CATE_CODE, lic.PC_UNIT, lic.LICENSE_NO);
        }

        /// <summary>运输证明：尚未由其他证明带出化学品时，取运输证明上的化学品</summary>
        public void ShowFormFromTraLicense(VL_X_LICENSE lic)
        {
            // Fills in only when no chemical is set yet, so a transport licence never replaces a
            // chemical taken from a sale or purchase licence.
            if (lic != null && string.IsNullOrEmpty(cateCode)) ShowFormFromLicense(lic);
        }

        public void ShowFormFromOutLicense(BS_LICENSE lic)
        {
            ShowFormFromLicense(lic);
        }

        public void ShowFormFromOutLicense(BUYLICENSE lic)
        {
            // Looks up the licence by ID through BRLicenseHelper and passes the result to the
            // BS_LICENSE overload.
            if (lic != null) ShowFormFromLicense(BRLicenseHelper.Default.GetOneByID(lic.ID));
        }

        /// <summary>外地购买证</summary>
        public void ShowBuyLiceneseForm(BUYLICENSE lic)
        {
            ShowFormFromOutLicense(lic);
        }

        /// <summary>按化学品名称、代码显示当前库存</summary>
        public void ShowFormFromOutLicense3(string name, string code)
        {
            // Keeps the licence number already shown and the current unit.
            ShowChemical(name, code, null, txtLicense.Text);
        }

        /// <summary>换了购买单位：清除原证明带出的化学品</summary>
        public void ClearFormBuyLicense()
        {
            // Clears the name, code and licence number. The stock is then re-read with an empty
            // chemical key.
            ShowChemical(null, null, null, null);
        }
        #endregion

        /// <summary>显示变更原因</summary>
        public void beizhu()
        {
            lblReason.Visible = txtReason.Visible = true;
        }

        /// <summary>隐藏变更原因</summary>
        public void cancle()
        {
            lblReason.Visible = txtReason.Visible = false;
        }

        public void ShowForm(BS_WAREHOUSE_OUTPUT ds)
        {
            // Selecting the warehouse first lets any still-attached handler run before the saved
            // quantity is restored below.
            select_Storage1.SelectItem(ds.WI_ID);
            txtCustodian.Text = ds.WO_CUSTODIAN;
            // Set explicitly so that an empty saved unit also replaces the current one, which
            // ShowChemical alone would keep.
            ucQty1.Unit = ds.WO_UNIT;
            ShowChemical(ds.WO_PC_CATE_NAME, ds.WO_PC_CATE_CODE, ds.WO_UNIT, ds.WO_LICENSE_NO);
            // Restored after ShowChemical has set the stock maximum.
            ucQty1.Qty = ds.WO_QTY;
            // Year 1 means no date was saved, so the date already shown stays.
            if (ds.WO_OUTPUT_DATE.Year > 1) dtpDate.Value = ds.WO_OUTPUT_DATE;
            txtRemark.Text = ds.WO_REMARK;
            txtReason.Text = ds.WO_ALERT_REASON;
        }

        /// <summary>存入记录；所选仓库尚未完成上报时返回 false</summary>
        public bool Save(BS_WAREHOUSE_OUTPUT ds)
        {
            string wi = select_Storage1.GetSelectStorageID();
            // The storage control returns the string false as a sentinel. In that case the method
            // stops before ds is touched.
            if (wi == "false") return false;
            ds.WI_ID = wi;
            ds.WI_NAME = select_Storage1.SelectText;
            ds.WO_PC_CATE_NAME = cateName;
            ds.WO_PC_CATE_CODE = cateCode;
            // A licence number already on the record is kept; only an empty one takes the number
            // on display.
            if (string.IsNullOrEmpty(ds.WO_LICENSE_NO)) ds.WO_LICENSE_NO = txtLicense.Text;
            ds.WO_QTY = ucQty1.Qty;
            ds.WO_UNIT = ucQty1.Unit;
            ds.WO_CUR_QTY = lblQty.Text;
            // Falls back to the current time if the picker holds a default date.
            ds.WO_OUTPUT_DATE = dtpDate.Value.Year > 1 ? dtpDate.Value : DateTime.Now;
            ds.WO_CUSTODIAN = txtCustodian.Text;
            ds.WO_CREATER = PIS.Utils.Statics.UserName;
            ds.WO_REMARK = txtRemark.Text.Trim();
            ds.WO_ALERT_REASON = txtReason.Text.Trim();
            return true;
        }
    }
}
