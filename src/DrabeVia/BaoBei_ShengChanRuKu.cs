/*
 * Shows one production-in warehouse record (BS_WAREHOUSE_INPUT), either blank for entry or filled
 * from an existing record for viewing. The constructor picks the mode from its argument, Load
 * sizes the form and shows or hides the reason memos by the record's STATUS, and ShowForm then
 * copies the record into the controls. Both the submit and nullify buttons go through Save, which
 * checks input, asks twice for confirmation, writes the control values into the record and passes
 * it to WarehouseInputHelper.Save1 as a submission. A subscribed chemical-combo event keeps the
 * quantity unit in step with the chosen chemical.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCtrls;
using PIS.Entities;
using PIS.Utils;
using WebAccess;
using KernelUtils;
namespace DrabeVia
{
    /// <summary>
    /// //***************
    /// //**类功能描述：煤炭-生产入库
    /// //***************
    /// </summary>
    public partial class BaoBei_ShengChanRuKu : CommonCtrls.frmBase
    {
        /// <summary>
        /// Record being viewed, or null for a new entry until Save creates it; Load, ShowForm and
        /// Save all read it.
        /// </summary>
        BS_WAREHOUSE_INPUT ds;
        private EnterPriseHelper brr;
        public BaoBei_ShengChanRuKu(object o)
        {            
            InitializeComponent();
            // Each published chemical-combo event carries a unit string in Arg1, which the handler
            // copies into the quantity control.
            Subscribe<EventArgs<CustChemicalCombox, string>>().HandlerOne += BaoBei_ShengChanRuKu_HandlerOne;
            if (o != null)
            {
                // Load later tests Text against the designer caption plus this suffix to detect
                // view mode, so the two strings must stay in step.
                ds = o as BS_WAREHOUSE_INPUT;
                Text += " - 查看";
                select_Storage1.SetEnabled(bcGroupBox1, false);
            }
            else
            {
                Text += " - 新增";
                ucSaveControl1.IsShowSave = true;
            }
        }

        private void BaoBei_ShengChanRuKu_HandlerOne(object sender, EventArgs<CustChemicalCombox, string> e)
        {
            ucQty1.Unit = e.Arg1;
        }

        private void BaoBei_ShengChanRuKu_Load(object sender, EventArgs e)
        {
            bcDataTimePicker1.Text = DateTime.Now.ToString("yyyy-MM-dd");
            tbDengJiRen.Text = Statics.UserName;
            if (ds == null)
            {
                // Load runs after the constructor, so for a new record this setting replaces the
                // one made there.
                ucSaveControl1.IsShowSave = false;
            }
            // 262 is the compact height with the cancel-reason row hidden; view mode grows it to
            // 340 to show that row.
            this.Height = 262;
            bcLabel5.Visible = false;
            bcMemoEdit1.Visible = false;
            bcMemoEdit1.IsMustInput = false;
            if (this.Text == "生产入库 - 查看")
            {
                this.Height = 340;
                bcLabel5.Visible = true;
                bcMemoEdit1.Visible = true;
                // Only this status makes the cancel-reason memo editable and required and offers
                // the nullify button.
                if (ds.STATUS == "9106")
                {
                    bcMemoEdit1.Enabled = true;
                    bcMemoEdit1.IsMustInput = true;
                    ucSaveControl1.IsShowNullify = true;
                    bcMemoEdit1.Text = ds.CANCELINFO;
                    // With ISAPPLY 2 the refusal memo appears read-only below, growing the form by
                    // its 69-pixel height, for example 340 to 409, and only closing is offered.
                    if (ds.ISAPPLY == 2)
                    {
                        this.Height = this.Height + 69;
                        bcLabel7.Visible = true;
                        bcMemoEdit2.Visible = true;
                        bcMemoEdit2.Text = ds.REFUSEINFO;
                        bcMemoEdit1.Enabled = false;
                        bcMemoEdit2.Enabled = false;
                        ucSaveControl1.IsShowNullify = false;
                        ucSaveControl1.IsShowCloseOnly = true;
                    }
                }
                else if (ds.STATUS == "9104")
                {
                    // A cancel reason is shown only if the record has one; otherwise the form
                    // falls back to the compact layout.
                    if (ds.CANCELINFO!=null)
                    {
                        bcMemoEdit1.Text = ds.CANCELINFO;
                    }
                    else
                    {
                        this.Height = 262;
                        bcLabel5.Visible = false;
                        bcMemoEdit1.Visible = false;
                        bcMemoEdit1.IsMustInput = false;
                    }

                    ucSaveControl1.IsShowCloseOnly = true;
                }
                else
                {
                    this.Height = 262;
                    bcLabel5.Visible = false;
                    bcMemoEdit1.Visible = false;
                    bcMemoEdit1.IsMustInput = false;
                    ucSaveControl1.IsShowCloseOnly = true;
                }
            }
            ShowForm();
        }
        
        /// <summary>
        /// Runs last in Load, so its values replace the defaults set there, such as today's date
        /// and the current user as registrar.
        /// </summary>
        private void ShowForm()
        {
            if (ds == null)
            {
                return;
            }
            ucQty1.Qty = ds.WII_QTY;
            select_Storage1.SelectItem(ds.WI_ID);
            // Packs name and code as "name|code" so Save can split them back out; for a name "A"
            // and code "01" the tag is "A|01".
            custChemicalCombox1.Tag = ds.WII_PC_CATE_NAME + "|" + ds.WII_PC_CATE_CODE;
            custChemicalCombox1.Text = ds.WII_PC_CATE_NAME;
            ucQty1.Qty = ds.WII_QTY;
            ucQty1.Unit = ds.WII_UNIT;
            tbBaoGuanYuan.Text = ds.WII_CUSTODIAN;
            tbDengJiRen.Text = ds.WII_CREATER;
            tbRemarks.Text = ds.WII_REMARK;
            bcDataTimePicker1.Text = ds.WII_DATE.ToString("yyyy-MM-dd");
            // Adds the memo's 77-pixel height on top of whatever height Load chose and shows the
            // cancel reason read-only.
            if (ds.STATUS == "9109")
            {
                this.Height = this.Height + 77;
                bcMemoEdit1.Visible = true;
                bcLabel5.Visible = true;
                bcMemoEdit1.Text = ds.CANCELINFO;
                bcMemoEdit1.Enabled = false;
            }
        }


        private void ucSaveControl1_OnSave(object sender, EventArgs e)
        {
            bool flag = Save();
            this.ShowSubmitMsg(flag);
            (sender as UCSaveControl).SetBtnEnabled(!flag);
            this.Close(flag);
        }
       
        /// <summary>
        /// 浙变更仓库时发生的委托，得到该仓库信息
        /// </summary>
        /// <param name="ds"></param>
        void select_Storage1_OnWarehouseChanged(PIS.Entities.BS_WAREHOUSE_INFO ds)
        {
            if (ds != null)
            {
                // Status 1 fills in the warehouse custodian; status 0 reports the warehouse as
                // locked and clears the choice; other values change nothing.
                if (ds.WI_STATUS == 1)
                {
                    tbBaoGuanYuan.Text = ds.WI_CUSTODIAN_NAME;
                }
                else if (ds.WI_STATUS == 0)
                {
                    MsgInfo("该仓库已经被锁定！");
                    select_Storage1.ShEmpty();
                }
            }
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        private bool Save()
        {
            string ms = "";

            ms += select_Storage1.CheckInputMsg(this.bcGroupBox1);
            // Any non-blank text from the input check stops the save before the record is touched.
            if (ms.Trim() != "")
            {
                MsgError(ms);
                return false;
            }
            if (ds == null)
            {
                // A viewed record is updated in place; only a new entry gets a fresh object here.
                ds = new BS_WAREHOUSE_INPUT();
            }
            string warehouseID = select_Storage1.GetSelectStorageID();
            // The selector returns the literal string "false" instead of an ID for a warehouse
            // that has not finished reporting.
            if (warehouseID == "false")
            {
                MsgError("该仓库未完成上报，请更换其他仓库");
                return false;
            }
            // Either refused confirmation returns false before any field of the record is written.
            if (!this.ShowConfirmMsg(true))
            {
                return false;
            }
            if (MsgConfirm("请再次确认信息的准确性，一旦提交将无法修改！")== DialogResult.Cancel)
            { 
                return false;
            }

            ds.WI_ID = warehouseID;
            ds.WI_NAME = select_Storage1.SelectText;
            ds.WII_QTY = ucQty1.Qty;
            ds.WII_UNIT = ucQty1.Unit;
            ds.WII_CUSTODIAN = tbBaoGuanYuan.Text;
            ds.WII_CREATER = tbDengJiRen.Text;
            // Parses the picker text, which is shown and edited in yyyy-MM-dd form.
            ds.WII_DATE = DateTime.Parse(bcDataTimePicker1.Text);
            ds.WII_REMARK = tbRemarks.Text.Trim();
            ds.CANCELINFO = bcMemoEdit1.Text.Trim();
            ds.WII_TYPE = CommonCtrls.TYPE_LIST.INPUT_PRODUCTION;
            ds.WII_FROM_DEPT_CODE = Statics.OrgCode;
            ds.WII_FROM_DEPT_NAME = Statics.OrgName;
            ds.WII_FROM_DEPT_SYS_CODE = Statics.OrgSysCode;
            ds.WII_INPUT_DATE = DateTime.Now;
            new EnterPriseHelper();
            List<object> li = new List<object>();
            String tag = Convert.ToString(custChemicalCombox1.Tag);
            string[] arrTag = tag.Split('|');
            // A tag without '|' leaves the record's chemical code and name as they were.
            if (arrTag.Length > 1)
            {
                ds.WII_PC_CATE_CODE = arrTag[1];
                ds.WII_PC_CATE_NAME = arrTag[0];
            }
            WarehouseInputHelper helper = new WarehouseInputHelper(this);
            ClassForSaveToDB cs= new ClassForSaveToDB();
            // Marks the save as a submission rather than a draft.
            cs.IsSubmit = true;
            return helper.Save1(ds,cs);
        }
        /// <summary>
        /// 召回后的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucSaveControl1_OnNullify(object sender, EventArgs e)
        {
            // Nullifying submits through the same Save path; the reason typed in the memo reaches
            // the record as CANCELINFO.
            bool flag = Save();
            this.ShowSubmitMsg(flag);
            (sender as UCSaveControl).SetBtnEnabled(!flag);
            this.Close(flag);
        }
    }
}
