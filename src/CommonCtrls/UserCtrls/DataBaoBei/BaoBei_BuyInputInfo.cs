/*
 * Edits the stock-in part of a warehouse input record: warehouse, chemical, quantity, custodian,
 * date and remark. The licence overloads fill in the chemical and unit and cap the quantity at the
 * licence's remaining amount. ShowForm loads a saved record, and Save copies the fields back. The
 * chemical's name and code travel through the combo box Tag as one name|code string, which Save
 * splits again.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using PIS.Entities;
using PIS.Utils;
using WebAccess;

namespace CommonCtrls.UserCtrls.DataBaoBei
{
    /// <summary>
    /// 入库信息部分：存放仓库、化学品、数量（不超过所选证明的剩余数量）、保管员、入库日期、备注。
    /// 选证明后带出化学品、单位与数量上限；Save 在仓库尚未完成上报时返回 false。
    /// </summary>
    public class BaoBei_BuyInputInfo : BCUserControl
    {
        readonly BCGroupBox box = new BCGroupBox { Dock = DockStyle.Fill };
        readonly Select_Storage select_Storage1 = new Select_Storage { Location = new Point(112, 24), Size = new Size(220, 21) };
        readonly CustChemicalCombox custChemicalCombox1 = new CustChemicalCombox { Location = new Point(448, 24), Size = new Size(230, 21), IsMustInput = true, MustInputMsg = "化学品" };
        readonly UCQty ucQty1 = new UCQty { Location = new Point(112, 50), Size = new Size(220, 21), TipText = "证明剩余数量" };
        readonly BCTextBox tbBaoGuanYuan = new BCTextBox { Location = new Point(448, 50), Size = new Size(230, 21), IsMustInput = true, MustInputMsg = "保管员" };
        readonly BCDataTimePicker dtpDate = new BCDataTimePicker { Location = new Point(112, 76), Size = new Size(220, 21), IsMustInput = true };
        readonly BCTextBox tbRemarks = new BCTextBox { Location = new Point(112, 102), Size = new Size(566, 21) };
        readonly BCLabel lblQty = new BCLabel { Location = new Point(32, 53), AutoSize = true };
        readonly BCLabel lblDate = new BCLabel { Location = new Point(32, 79), AutoSize = true };

        public BaoBei_BuyInputInfo()
        {
            box.Controls.AddRange(new Control[]
            {
                new BCLabel { Text = "存放仓库：", Location = new Point(32, 27), AutoSize = true }, select_Storage1,
                new BCLabel { Text = "化学品：", Location = new Point(384, 27), AutoSize = true }, custChemicalCombox1,
                lblQty, ucQty1, new BCLabel { Text = "保管员：", Location = new Point(384, 53), AutoSize = true }, tbBaoGuanYuan,
                lblDate, dtpDate, new BCLabel { Text = "备注：", Location = new Point(32, 105), AutoSize = true }, tbRemarks,
            });
            Controls.Add(box);
            Size = new Size(700, 185);
            // Sets the default business name. Callers overwrite it for other inbound kinds.
            LableName = "购买";
            dtpDate.DateTime = DateTime.Today;
            // A locked warehouse (WI_STATUS 0) is rejected and the selection cleared. Otherwise
            // the warehouse's custodian is filled in.
            select_Storage1.OnWarehouseChanged += delegate(BS_WAREHOUSE_INFO w)
            {
                if (w == null) return;
                if (w.WI_STATUS == 0)
                {
                    MessageBox.Show(FindForm(), "该仓库已经被锁定！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    select_Storage1.ShEmpty();
                }
                else tbBaoGuanYuan.Text = w.WI_CUSTODIAN_NAME;
            };
        }

        /// <summary>业务名称（购买、退货、调剂、调拨），用于标题与提示</summary>
        public string LableName
        {
            set
            {
                box.Caption = value + "入库信息";
                lblQty.Text = value + "数量：";
                ucQty1.LabelText = value + "数量";
                lblDate.Text = value + "日期：";
                // The date picker's required-input message uses the same business name.
                dtpDate.MustInputMsg = value + "日期";
            }
        }

        void ShowChemical(string name, string code, string unit)
        {
            // Example: name A and code 01 give the Tag A|01, which Save splits back into
            // WII_PC_CATE_NAME and WII_PC_CATE_CODE.
            custChemicalCombox1.Tag = name + "|" + code;
            custChemicalCombox1.Text = name;
            ucQty1.Unit = unit;
        }

        /// <summary>所选证明的化学品、单位，数量上限为核准数量减已入库数量</summary>
        public void ShowFormFromLicense(VL_X_LICENSE lic)
        {
            if (lic == null) return;
            ShowChemical(lic.MNAME, lic.MCODE, lic.AGREE_UNIT);
            // Caps the quantity at the remaining amount. For example, 100 approved with 30 already
            // stocked in gives a cap of 70.
            ucQty1.SetNumMaxValue(lic.AGREEQTY - lic.INPUT_QTY);
        }

        public void ShowFormFromLicense(BS_LICENSE lic)
        {
            // Looks up the view row by ID, with single quotes doubled. If nothing matches, null is
            // passed on and the first overload ignores it.
            if (lic != null) ShowFormFromLicense(WebAccessBase.Select<VL_X_LICENSE>("ID='" + (lic.ID ?? "").Replace("'", "''") + "'").FirstOrDefault());
        }

        public void ShowFormFromLicense(BUYLICENSE lic)
        {
            // Resolves the licence by ID through BRLicenseHelper and hands the result to the
            // matching overload.
            if (lic != null) ShowFormFromLicense(BRLicenseHelper.Default.GetOneByID(lic.ID));
        }

        /// <summary>运输证明上的化学品与单位</summary>
        public void ShowFormFromTraLicense(VL_X_LICENSE lic)
        {
            // A transport licence supplies only the chemical and unit. The quantity cap is left as
            // it was.
            if (lic != null) ShowChemical(lic.MNAME, lic.MCODE, lic.AGREE_UNIT);
        }

        public void ShowForm(BS_WAREHOUSE_INPUT ds)
        {
            select_Storage1.SelectItem(ds.WI_ID);
            ShowChemical(ds.WII_PC_CATE_NAME, ds.WII_PC_CATE_CODE, ds.WII_UNIT);
            ucQty1.Qty = ds.WII_QTY;
            tbBaoGuanYuan.Text = ds.WII_CUSTODIAN;
            // A default date (year 1) keeps the date already shown, which is today on a new
            // control.
            if (ds.WII_DATE.Year > 1) dtpDate.DateTime = ds.WII_DATE;
            tbRemarks.Text = ds.WII_REMARK;
        }

        /// <summary>把本部分存入 ds；所选仓库尚未完成上报时返回 false</summary>
        public bool Save(BS_WAREHOUSE_INPUT ds)
        {
            string id = select_Storage1.GetSelectStorageID();
            // The storage control returns the string false as a sentinel. In that case the method
            // stops before any field of ds is written.
            if (id == "false") return false;
            ds.WI_ID = id;
            ds.WI_NAME = select_Storage1.SelectText;
            string[] tag = Convert.ToString(custChemicalCombox1.Tag).Split('|');
            // An empty or unsplittable Tag leaves the record's chemical name and code untouched.
            if (tag.Length > 1)
            {
                ds.WII_PC_CATE_NAME = tag[0];
                ds.WII_PC_CATE_CODE = tag[1];
            }
            ds.WII_QTY = ucQty1.Qty;
            ds.WII_UNIT = ucQty1.Unit;
            ds.WII_CUSTODIAN = tbBaoGuanYuan.Text.Trim();
            ds.WII_DATE = dtpDate.DateTime;
            // WII_DATE holds the chosen business date, while WII_INPUT_DATE records when the entry
            // was saved.
            ds.WII_INPUT_DATE = DateTime.Now;
            ds.WII_CREATER = Statics.UserName;
            ds.WII_REMARK = tbRemarks.Text.Trim();
            return true;
        }
    }
}
