/*
 * Lists internal transfer input records in a grid, filtered by a date range on CREATEDATE and a
 * fixed WII_TYPE. Load creates the WarehouseInputHelper before the first query, since BindData
 * uses it, then wires the grid to open InsideAdjust_Edit with only add and edit buttons. Queries
 * return through OnQueryEnd, whose handler puts the result list into the grid; the query button
 * and RefreshData both rerun the same query.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCtrls;
using KernelUtils;
using WebAccess;

namespace DrabeVia
{
    public partial class InsideAdjust_List : frmBase
    {
        private WarehouseInputHelper br;
        public InsideAdjust_List()
        {
            InitializeComponent();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }

        // 窗体加载
        private void BaoBei_RuKu_GouMai_List_Load(object sender, EventArgs e)
        {
            br = new WarehouseInputHelper(this);
            BindData();
            this.ucDataGridView1.ListForm = this;
            this.ucDataGridView1.EditFormType = typeof(InsideAdjust_Edit);
            this.ucDataGridView1.ButtonList = "add,edit";
        }

        //绑定数据
        private void BindData()
        {
            // Results come back through this event rather than from Query.
            br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);
            string strWhere = this.ucDateQueryControl1.GetQueryFilter("CREATEDATE");
            // An empty date filter leaves only the type clause; otherwise the date filter is
            // joined to it with AND.
            if (strWhere != "")
            {
                strWhere = strWhere + " AND ";
            }
            strWhere += " WII_TYPE='" + TYPE_LIST.INPUT_INSIDE + "'";
            br.Query(strWhere);
        }

        public override void RefreshData()
        {
            BindData();
        }

        /// <summary>
        /// 设置列内容
        /// </summary>
        /// <param name="columns"></param>
        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            // Each entry pairs a header caption with a field name of the result objects.
            columns.Add(new DataGridColumns("化学品", "WII_PC_CATE_NAME"));
            columns.Add(new DataGridColumns("数量", "WII_QTY"));
            columns.Add(new DataGridColumns("计量单位", "WII_UNIT"));
            columns.Add(new DataGridColumns("调剂前仓库", "WII_FROM_ID"));
            columns.Add(new DataGridColumns("调剂后仓库", "WII_TUNIT_NAME"));
            columns.Add(new DataGridColumns("调剂时间", "WII_LICENSE_NO"));
            columns.Add(new DataGridColumns("登记时间", "WII_INPUT_DATE"));
            columns.Add(new DataGridColumns("登记人", "WII_CREATER"));
            columns.Add(new DataGridColumns("调剂原因", "WII_CUSTODIAN"));
            columns.Add(new DataGridColumns("备注", "WII_REMARK"));
        }

        // 查询完成
        void br_OnQueryEnd(List<object> result)
        {
            // The whole result list replaces the grid's data source on each query.
            ucDataGridView1.DataSource = result;
        }
    }
}
