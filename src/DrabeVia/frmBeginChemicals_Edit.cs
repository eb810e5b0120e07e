/*
 * Adds or views one opening-stock chemical record. A null constructor argument means a new entry;
 * a record argument opens a read-only view with only a close button. Once a new-entry form is
 * shown, it closes if an existing application is found. On submit, Save checks the warehouse and
 * asks the user to confirm twice. It then copies the controls into the record, tags it with the
 * opening-stock type and saves it through WarehouseInputHelper.
 */
using DevExpress.XtraEditors;
using WebAccess;
using ObjectGroups;
using PIS.Entities;
using PIS.Utils;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using KernelUtils;
using CommonCtrls;

namespace DrabeVia
{
    public partial class frmBeginChemicals_Edit : frmBase
    {
        /// <summary>
        /// Record being viewed; it stays null for a new entry until Save creates one.
        /// </summary>
        BS_WAREHOUSE_INPUT ds;
        WarehouseInputHelper br;

        public frmBeginChemicals_Edit(Object o)
        {
            InitializeComponent();
            // When the chemical combo raises this event, its string Arg1 becomes the unit of the
            // quantity control.
            this.Subscribe<PIS.Utils.EventArgs<CustChemicalCombox, string>>().HandlerOne += frmBeginChemicals_Edit_HandlerOne;

            if (o != null)
            {
                ds = o as BS_WAREHOUSE_INPUT;
                this.Text += " - 查看";

                ucSaveControl1.IsShowCloseOnly = true;
                // View mode disables the inputs in the group box.
                select_Storage1.SetEnabled(bcGroupBox1, false);
            }
            else
            {
                this.Text += " - 新增";
            }
            this.Shown += frmBeginChemicals_Edit_Shown;
        }
        /// <summary>
        /// Shown fires after Load has created br, which CheckAlreadyApplied needs.
        /// </summary>
        void frmBeginChemicals_Edit_Shown(object sender, EventArgs e)
        {
            if (ds == null)
                CheckAlreadyApplied();
        }
        void frmBeginChemicals_Edit_HandlerOne(object sender, PIS.Utils.EventArgs<CustChemicalCombox, string> e)
        {
            ucQty1.Unit = e.Arg1;
        }
        private void frmBeginChemicals_Edit_Load(object sender, EventArgs e)
        {
            br = new WarehouseInputHelper(this);
            tbDengJiRen.Text = Statics.UserName;
            if (ds == null)
            {
                ucSaveControl1.IsShowSave = false;
            }

            ucQty1.ISMUST();
            // ShowForm returns at once for new entries; for a viewed record it replaces the user
            // name set above with the record's creator.
            ShowForm();

        }

        //对是否申请进行判断
        void CheckAlreadyApplied()
        {
            // Looks for license rows of the current EM_ID with INTYPE '0'; any match shows a
            // notice and closes the form.
            string where = "EM_ID='"+Statics.EM_ID+"' and  INTYPE='0'";
            List<Object> ds = new List<object>();
            ds = br.QueryLicense(where);
            if(ds.Count >0)
            {
                MessageBox.Show("已经进行了申请操作，不能再进行此操作！","提示信息",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                this.Close();
            }
        }

        #region 确定
        private void ucSaveControl1_OnSubmit(object sender, EventArgs e)
        {
            bool result = Save(true);

            ShowSubmitMsg(result);
            (sender as UCSaveControl).SetBtnEnabled(!result);
            Close(result);

        }

        private bool Save(Boolean isSubmit)
        {
            string msg = "";
            // Any required-input message stops the save before a record is created.
            msg += select_Storage1.CheckInputMsg(bcGroupBox1);
            if (msg.Trim() != "")
            {
                MsgError(msg);
                return false;
            }

            if (ds == null)
            {
                ds = new BS_WAREHOUSE_INPUT();
            }
            string id = select_Storage1.GetSelectStorageID();
            
            // The selector returns the string "false" for a warehouse that has not finished
            // reporting.
            if(id == "false")
            {
                MsgError("该仓库未完成上报，请更换其他仓库");
                return false;
            }


            // Cancelling either confirmation returns false and nothing is saved.
            if (! ShowConfirmMsg (isSubmit ))
            {
                return false;
            }

            if (MsgConfirm("请再次确认信息的准确性，一旦提交将无法修改！") == DialogResult.Cancel)
            {
                return false;
            }

            ds.WI_ID = id;
            ds.WI_NAME = select_Storage1.SelectText;
            // Tag holds "name|code", so "A|01" sets name A and code 01; a tag with no '|' leaves
            // both fields unchanged.
            string str = Convert.ToString(custChemicalCombox1.Tag);
            string[] ret = str.Split('|');

            if (ret.Length > 1)
            {
                ds.WII_PC_CATE_CODE = ret[1];
                ds.WII_PC_CATE_NAME = ret[0];
            }
          
            ds.WII_QTY = ucQty1.Qty;
            ds.WII_UNIT = ucQty1.Unit;
            ds.WII_CUSTODIAN = tbBaoGuanYuan.Text ;
            ds.WII_CREATER = tbDengJiRen.Text;

            ds.WII_REMARK = tbRemarks.Text.Trim();
            // The type string that the list form filters on.
            ds.WII_TYPE = Helper.GetEnumStr(SysEnums.WarehouseInputType.期初化学品);
            
            WarehouseInputHelper br = new WarehouseInputHelper(this);
            return br.Save1(ds, new ClassForSaveToDB() { IsSubmit = true, });
        }
        #endregion 确定

        #region function


        void ShowForm()
        {
            if (ds == null)
                return; 
            
            ucQty1.Qty = ds.WII_QTY;
            select_Storage1.SelectItem(ds.WI_ID);

            // Rebuilds the "name|code" tag that Save splits.
            custChemicalCombox1.Tag = ds.WII_PC_CATE_NAME + "|" + ds.WII_PC_CATE_CODE;
            custChemicalCombox1.Text  = ds.WII_PC_CATE_NAME;
            ucQty1.Qty = ds.WII_QTY;
            ucQty1.Unit = ds.WII_UNIT ;
            tbBaoGuanYuan.Text = ds.WII_CUSTODIAN;
            tbDengJiRen.Text = ds.WII_CREATER;
            tbRemarks.Text = ds.WII_REMARK;
        }

        #endregion


        private void select_Storage1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills the custodian box from the selected warehouse; a null selection leaves it as it
        /// was.
        /// </summary>
        private void select_Storage1_OnWarehouseChanged(BS_WAREHOUSE_INFO ds)
        {
            if (ds != null)
            {
                tbBaoGuanYuan.Text = ds.WI_CUSTODIAN_NAME;
            }
        }
    }
}
