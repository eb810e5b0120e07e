/*
 * Lists the current user's waste buy-back applications in a grid, filtered by an apply-date range
 * and the logged-in EM_ID. On load the grid is given this form, the shared accessor br, the edit
 * form type and its buttons, and BindData runs once. The query button reruns BindData through the
 * same accessor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCtrls;
using PIS.Entities;
using PIS.Utils;
using WebAccess;

namespace DrabeVia
{
    public partial class Apply_WasteReturnList : frmBase
    {
        public Apply_WasteReturnList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each entry pairs a grid header caption with the entity property it shows, and the order
        /// added is the column order.
        /// </summary>
        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            columns.Add(new DataGridColumns("编号", "SEQ_NO"));
            columns.Add(new DataGridColumns("化学品", "PC_CATE_NAME"));
            columns.Add(new DataGridColumns("购买数量", "PC_QTY"));
            columns.Add(new DataGridColumns("购买申请人", "APPLY_NAME"));
            columns.Add(new DataGridColumns("购买经办人", "ATTN_NAME"));
            columns.Add(new DataGridColumns("购买用途", "PURPOSE"));
            columns.Add(new DataGridColumns("合同号", "CONTRACT_NO"));
            columns.Add(new DataGridColumns("状态", "STRSTATUS"));
        }

        private void Apply_WasteReturnList_Load(object sender, EventArgs e)
        {
            ucDataGridView1.ListForm = this;
            ucDataGridView1.WebAccess = br;
            btnQuery.Click += delegate { BindData(); };
            ucDataGridView1.EditFormType = typeof(Apply_WasteReturnEdit);
            ucDataGridView1.ButtonList = "add,edit,delete,upload";
            BindData();
        }

        private void BindData()
        {
            // The range control's filter on APPLYDATE is ANDed with an EM_ID match. Single quotes
            // in the id are doubled, so O'B becomes 'O''B' in the filter text.
            ucDataGridView1.DataSource = br.Query1(ucDateQueryControl1.GetQueryFilter("APPLYDATE") + " AND EM_ID='" + Statics.EM_ID.Replace("'", "''") + "'");
        }

        readonly WebAccessBase<APPLY_WASTERETURN, APPLY_WASTERETURN> br = new WebAccessBase<APPLY_WASTERETURN, APPLY_WASTERETURN>(null);
    }
}
