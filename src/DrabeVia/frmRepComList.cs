/*
 * Lists report and complaint records in a grid, filtered by date, type and status from the query
 * bar, and opens frmRepComEdit for add and edit. Load wires up the grid and helper and binds once;
 * the query button and RefreshData rebind with the current filter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WebAccess;
using CommonCtrls;
using PIS.Entities;

namespace DrabeVia
{
    public partial class frmRepComList : frmBase
    {
        InfoRepComHelper br;

        public frmRepComList()
        {
            InitializeComponent();
        }
        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            columns.Add(new DataGridColumns("类型", "TYPE_NAME"));
            columns.Add(new DataGridColumns("标题", "TITLE"));
            columns.Add(new DataGridColumns("举报人", "REPORTER"));
            columns.Add(new DataGridColumns("举报对象", "REPORTED"));
            columns.Add(new DataGridColumns("举报对象单位", "REPORTED_UNIT"));
            columns.Add(new DataGridColumns("状态", "STATUS_NAME"));
            // Submission date is the only column given a sort order, newest first.
            columns.Add(new DataGridColumns("提交日期", "APPLYDATE", FieldType.DATETIME, OrderType.DESC));
        }

        private void frmReportingComplaint_Load(object sender, EventArgs e)
        {
            // The helper must exist before BindData runs, because BindData uses it.
            br = new InfoRepComHelper(this);
            ucDataGridView1.ListForm = this;
            ucDataGridView1.EditFormType = typeof(frmRepComEdit);
            ucDataGridView1.ButtonList = "add,edit,export";
            BindData();
        }
        public override void RefreshData()
        {
            BindData();
        }
        private void BindData()
        {
            br.OnQueryEnd += br_OnQueryEnd;
            string filter = "";
            filter = ucSenQueryRep1.GetQueryFilter("APPLYDATE", "TYPE", "STATUS");
            // When called off the UI thread, the method queues itself on the UI thread and
            // returns, so the grid is set only from the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new KernelUtils.BindData(BindData));
                return;
            }
            ucDataGridView1.DataSource = br.Query1(filter);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }
        /// <summary>
        /// Handles the helper's query-end event by replacing the grid contents with the returned
        /// list.
        /// </summary>
        private void br_OnQueryEnd(List<object> result)
        {
            ucDataGridView1.DataSource = result;
        }
    }
}
