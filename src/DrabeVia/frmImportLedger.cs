/*
 * Shows purchase warehouse-input records that carry an import number in a grid with an export
 * button. On load the form creates a query helper and runs the first query, and the query button
 * runs it again. Each query builds a filter from the date control plus fixed conditions and hands
 * it to the helper. The helper reports its rows through its OnQueryEnd event, whose handler binds
 * them to the grid.
 */
using System;
using System.Collections.Generic;
using CommonCtrls;
using CommonCtrls.BaseCtrls;
using DevExpress.XtraEditors;
using WebAccess;
using PIS.Utils;
using System.Windows.Forms;

namespace DrabeVia
{
    public partial class frmImportLedger : frmBase
    {                
        /// <summary>
        /// Created in the Load handler, not the constructor, so it is null until the form loads.
        /// </summary>
        private WarehouseInputHelper br;

        public frmImportLedger()
        {
            InitializeComponent();
        }
        private void frmImportLedger_Load(object sender, EventArgs e)
        {         
            // This must come before BindData, which calls into this helper.
            br = new WarehouseInputHelper(this);
            this.BindData();
            ucDataGridView1.ListForm = this;
            ucDataGridView1.IsEnabledDoubleClick = false;
            ucDataGridView1.ButtonList = "export";      
        }     

        #region  查询

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }

        private void BindData()
        {
            // Removing the handler before adding it keeps exactly one subscription, so repeated
            // queries don't bind the grid several times.
            br.OnQueryEnd -= new KernelUtils.QueryEnd(br_OnQueryEnd);
            br.OnQueryEnd += new KernelUtils.QueryEnd(br_OnQueryEnd);
            string strWhere = ucDateQueryControl1.GetQueryFilter("CREATEDATE");
            // 进口：带进口许可证号的采购入库，不含已作废
            strWhere += " AND WII_TYPE='" + Helper.GetEnumStr(SysEnums.WarehouseInputType.采购) + "' AND IMPORT_NO IS NOT NULL";
            // The explicit NULL test keeps rows with no status, which the <> comparison alone
            // would drop in SQL.
            strWhere += " AND (STATUS <> '9109' OR STATUS IS NULL)";
            br.Query(strWhere);
        }

        void br_OnQueryEnd(List<object> result)
        {
            // Each result replaces the grid's previous rows.
            ucDataGridView1.DataSource = result;
        }

        #endregion

        #region 列
        /// <summary>
        /// Each entry pairs a caption with a row field, and the order of adding sets the column
        /// order.
        /// </summary>
        public override void PopulateColumns(List<CommonCtrls.DataGridColumns> columns)
        {
            columns.Add(new DataGridColumns("登记时间", "WII_INPUT_DATE"));
            columns.Add(new DataGridColumns("化学品", "WII_PC_CATE_NAME"));
            columns.Add(new DataGridColumns("计量单位", "WII_UNIT"));
            columns.Add(new DataGridColumns("入库数量", "WII_QTY"));
            columns.Add(new DataGridColumns("存放仓库", "A"));
            columns.Add(new DataGridColumns("进口许可证", "A"));
            columns.Add(new DataGridColumns("进口国", "A"));
            columns.Add(new DataGridColumns("销售单位", "A"));
            columns.Add(new DataGridColumns("运输单位", "A"));
            columns.Add(new DataGridColumns("运输证书", "A"));
            columns.Add(new DataGridColumns("备注", "WII_REMARK"));
        }
        #endregion      

    }
}
