/*
 * Records a loss outbound (报损出库) of a chemical from a warehouse, or shows a saved one read-only.
 * Passing a BS_WAREHOUSE_OUTPUT to the constructor selects view mode, whose values ShowForm copies
 * into the controls at load; passing null starts a new entry. Choosing a chemical or an unlocked
 * warehouse runs DoChanged, which looks up current stock for that pair and fixes the unit. On
 * submit, Save validates the group box, asks for confirmation, copies the controls back into the
 * shared ds record as type OUTPUT_LOSS and hands it to WarehouseOutputHelper.
 */
using System;
using System.Windows.Forms;
using CommonCtrls;
using PIS;
using Utils = PIS.Utils;
using P = PIS.Entities;
using KernelUtils.TypeHelper;
using WebAccess;

namespace DrabeVia
{
    /// <summary>
    /// 报损
    /// </summary>
    public partial class BaoBei_Loss : frmBase
    {
        /// <summary>
        /// Record being viewed or saved; null means a new entry until Save creates one, and Load,
        /// ShowForm and Save all branch on it.
        /// </summary>
        PIS.Entities.BS_WAREHOUSE_OUTPUT ds = null;
        public BaoBei_Loss(object o)
        {
            InitializeComponent();

            // Each chemical-combobox event delivered through Subscribe carries a string that
            // becomes the quantity unit.
            Subscribe<Utils.EventArgs<CustChemicalCombox, string>>().HandlerOne += new EventHandler<Utils.EventArgs<CustChemicalCombox, string>>(BaoBei_Loss_HandlerOne);

           
            if (o != null)
            {
                ds = o as PIS.Entities.BS_WAREHOUSE_OUTPUT;
                this.Text += " - 查看";
                ucSaveControl1.IsShowCloseOnly = true;
                // View mode keeps only a close button and disables the group box's inputs, so the
                // shown record cannot be edited.
                select_Storage1.SetEnabled(bcGroupBox1, false);
            }
            else
               this.Text += " - 新增";


        }

        void BaoBei_Loss_HandlerOne(object sender, Utils.EventArgs<CustChemicalCombox, string> e)
        {
            ucQty1.Unit = e.Arg1;
        }

        private void BaoBei_Loss_Load(object sender, EventArgs e)
        {
            ucQty1.TipText = "当前库存";
            // Default date and registrant are set first; in view mode ShowForm then overwrites
            // both with the stored values.
            bcDataTimePicker1.Text = DateTime.Now.ToString("yyyy-MM-dd");
            tbDengJiRen.Text = Utils.Statics.UserName;
            if (ds == null)
            {
                // With no record, the save button is hidden.
                ucSaveControl1.IsShowSave = false;
            }
            ShowForm();
        }

        void ShowForm()
        {

            if (ds == null)
                return;
            lblQty.Text = ds.WO_CUR_QTY;
            ucQty1.Qty = ds.WO_QTY;
            select_Storage1.SelectItem(ds.WI_ID);
            // Tag is stored as name|code because Save splits it on '|' to recover both parts.
            custChemicalCombox1.Tag = ds.WO_PC_CATE_NAME + "|" + ds.WO_PC_CATE_CODE;
            custChemicalCombox1.Text = ds.WO_PC_CATE_NAME;
            ucQty1.Qty = ds.WO_QTY;
            ucQty1.Unit = ds.WO_UNIT;
            
            tbBaoGuanYuan.Text = ds.WO_CUSTODIAN;
            tbDengJiRen.Text = ds.WO_CREATER;
            tbRemarks.Text = ds.WO_REMARK;
            bcDataTimePicker1.Text = ds.WO_OUTPUT_DATE.ToString("yyyy-MM-dd");
            txtReason.Text = ds.RECIPIENTS_REASON;
        }
        #region 保存按钮事件
        private void ucSaveControl1_OnSave(object sender, EventArgs e)
        {
            //验证 并保存
            bool isTrue = Save();
            // The Save result drives the message, the button state and Close alike.
            ShowSubmitMsg(isTrue);
            (sender as UCSaveControl).SetBtnEnabled(!isTrue);
            Close(isTrue);
        }
        #endregion

        #region 保存
        bool Save()
        {
            //1 判断填写的数据是否合法
            string v = "";
            // CheckInputMsg gathers messages for the group box's inputs; any non-blank text aborts
            // before the confirmation prompt.
            v += select_Storage1.CheckInputMsg(bcGroupBox1);

            if (v.Trim() != "")
            {
                MsgError(v);
                return false;
            }

            //2 提示是否保存
            if (!ShowConfirmMsg(true))
                return false;
            //3 保存到数据库
            if (ds == null)
                ds = new PIS.Entities.BS_WAREHOUSE_OUTPUT();
            ds.WI_ID = select_Storage1.GetSelectStorageID();
            ds.WI_NAME = select_Storage1.SelectText;
            // A Tag of "A|B" gives ss = [A, B], so code B and name A; a Tag without '|' leaves
            // both fields as they were.
            string strTag = Convert.ToString(custChemicalCombox1.Tag);
            string[] ss = strTag.Split('|');
            if (ss.Length > 1)
            {

                ds.WO_PC_CATE_CODE = ss[1];
                ds.WO_PC_CATE_NAME = ss[0];
            }
            ds.WO_QTY = ucQty1.Qty;
            ds.WO_UNIT = ucQty1.Unit;
            ds.WO_CUSTODIAN = tbBaoGuanYuan.Text;
            ds.WO_CREATER = tbDengJiRen.Text;
            // The picker text is in yyyy-MM-dd form, which DateTime.Parse reads back as midnight
            // of that day.
            ds.WO_OUTPUT_DATE = DateTime.Parse(bcDataTimePicker1.Text);
            ds.WO_REMARK = tbRemarks.Text.Trim();
            ds.RECIPIENTS_REASON = txtReason.Text.Trim();
            ds.WO_TYPE = TYPE_LIST.OUTPUT_LOSS; 
            ds.WO_TO_DEPT_CODE = Utils.Statics.OrgCode;
            ds.WO_TO_DEPT_NAME = Utils.Statics.OrgName;
            ds.WO_TO_DEPT_SYS_CODE = Utils.Statics.OrgSysCode;
            // The stock figure is saved as the label's display text, not as a number.
            ds.WO_CUR_QTY = lblQty.Text;

            var helper = new WarehouseOutputHelper(this);
            P.ClassForSaveToDB cs = new P.ClassForSaveToDB();
            cs.IsSubmit = true;
             
            
            return helper.Save1(ds, cs);

        }

        #endregion

        private void select_Storage1_OnWarehouseChanged(PIS.Entities.BS_WAREHOUSE_INFO warehouse)
        {
            if (warehouse != null)
            {
                // Status 1 accepts the warehouse and fills its custodian; status 0 means locked
                // and clears the selection; any other status is ignored.
                if (warehouse.WI_STATUS == 1)
                {
                    tbBaoGuanYuan.Text = warehouse.WI_CUSTODIAN_NAME;
                    DoChanged();
                }
                else if (warehouse.WI_STATUS == 0)
                {
                    MsgInfo("该仓库已经被锁定！");
                    this.select_Storage1.ShEmpty();

                }
            }
        }

        private void DoChanged()
        {
            // The whole Tag string (name|code) plus the selected warehouse ID pick which stock to
            // look up.
            PIS.Entities.StoreInfo store = WebAccess.WarehouseHelper.Default.GetCurStore(Convert.ToString(custChemicalCombox1.Tag),select_Storage1.GetSelectStorageID());
            lblQty.Text = store.strQty;
            // An empty unit from the store falls back to the control's default; either way the
            // unit is then locked to match the stock.
            if (store.Unit != "")
            {
                ucQty1.Unit = store.Unit;
            }
            else { ucQty1.SetDefault(); }
           
            ucQty1.SetUnitEnabled(false);
        }

        private void custChemicalCombox1_EditValueChanged(object sender, EventArgs e)
        {
            DoChanged();
        }

    }
}
