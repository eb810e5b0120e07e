/*
 * Lists import applications in a grid, filtered by the date range chosen in the header control. On
 * load the form creates a BuyLicenseHelper and gives it, the edit form type and the button set to
 * the grid, then binds. The query button and RefreshData rebind through the same BindData path.
 * BindData uses the helper created in Load, so it must not run before the form has loaded. Results
 * reach the grid either as Query1's return value or through the helper's OnQueryEnd event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using KernelUtils;
using CommonCtrls;
using WebAccess;

namespace DrabeVia
{
    public partial class frmImport_Apply_List : CommonCtrls.frmBase
    {
        private BuyLicenseHelper br = null;

        public frmImport_Apply_List()
        {
            InitializeComponent();
        }

        public override void RefreshData()
        {
            BindData();
        }

        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            // Each entry pairs a header caption with the name of the result field it shows.
            columns.Add(new DataGridColumns("购销合同号", "BA_CONTRACT_NO"));
            columns.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE"));
            columns.Add(new DataGridColumns("化学品名称","ECC_PC_CATE_NAME"));
            columns.Add(new DataGridColumns("购买数量", "BUYQTY"));
            columns.Add(new DataGridColumns("申请人姓名", "BA_ATTN_NAME"));
            columns.Add(new DataGridColumns("申请人证件", "BA_ATTN_IDNO"));
            columns.Add(new DataGridColumns("经办人姓名", "BA_ATTN_NAME"));
            columns.Add(new DataGridColumns("经办人证件", "BA_ATTN_IDNO"));
            columns.Add(new DataGridColumns("销售单位", "SELLERNAME"));
            columns.Add(new DataGridColumns("申请日期", "APPLYDATE"));
            columns.Add(new DataGridColumns("状态", "STATUS"));

        }
        private void frmOneClassApplyList_Load(object sender, EventArgs e)
        {
            br = new BuyLicenseHelper(this);
            ucDataGridView1.ListForm = this;
            ucDataGridView1.WebAccess = br;
            ucDataGridView1.EditFormType = typeof(frmImport_Apply_Edit);
            ucDataGridView1.ButtonList = "add,edit,delete,upload";

            BindData();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);
            string filter = this.ucDateQueryControl1.GetQueryFilter("APPLYDATE");
            // The date filter gets a fixed application-type condition, so only that type is
            // listed.
            filter += " AND BA_TYPE = '0402'";
            // Off the UI thread, BindData is queued on the UI thread and this pass ends, because
            // the grid may only be set from the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new BindData(BindData));
                return;
            }
            this.ucDataGridView1.DataSource = br.Query1(filter);
        }

        void br_OnQueryEnd(List<object> result)
        {
            this.ucDataGridView1.DataSource = result;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }


    }
}
