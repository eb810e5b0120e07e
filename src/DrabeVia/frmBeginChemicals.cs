/*
 * Lists opening-stock chemical records in a grid. On load it hands a WarehouseInputHelper to the
 * grid control, sets the edit form and buttons, then queries records of the opening-stock input
 * type. The helper's query-end event puts the results into the grid. RefreshData and the search
 * button rerun the same query.
 */
using DevExpress.XtraEditors;
using WebAccess;
using PIS.Entities;
using PIS.Utils;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using KernelUtils;
using CommonCtrls;

namespace DrabeVia
{
    public partial class frmBeginChemicals : frmBase
    {
        WarehouseInputHelper br;

        public frmBeginChemicals()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The chemical columns depend on Statics.ChemicalDisplayImage: when it is true a single
        /// CHEMICAL column is shown, otherwise a type column and a name column.
        /// </summary>
        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            if (Statics.ChemicalDisplayImage)
                columns.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            else
            {
                columns.Add(new CommonCtrls.DataGridColumns("化学品类别", "CHEMICAL_TYPE", Statics.WidthChemicalType, true));
                columns.Add(new CommonCtrls.DataGridColumns("化学品名称", "WII_PC_CATE_NAME"));
            }
            columns.Add(new CommonCtrls.DataGridColumns("期初数量", "WII_QTY"));
            columns.Add(new CommonCtrls.DataGridColumns("数量单位", "WII_UNIT"));
            columns.Add(new CommonCtrls.DataGridColumns("存放仓库", "WI_NAME"));
            columns.Add(new CommonCtrls.DataGridColumns("保管员", "WII_CUSTODIAN"));
            columns.Add(new CommonCtrls.DataGridColumns("状态", "UPSTATUS"));
            columns.Add(new CommonCtrls.DataGridColumns("登记人", "WII_CREATER"));
            // Registration time is declared with descending order.
            columns.Add(new CommonCtrls.DataGridColumns("登记时间", "CREATEDATE", FieldType.DateTime, OrderType.Desc));

        }
        public override void RefreshData()
        {
            BindData();
        }
        /// <summary>
        /// br must exist before BindData runs, because BindData queries through it; the grid gets
        /// the same helper as its data access.
        /// </summary>
        private void frmBeginChemicals_Load(object sender, EventArgs e)
        {
            br = new WarehouseInputHelper(this);
            ucDataGridView1.WebAccess = br;
            ucDataGridView1.ListForm = this;
            // The grid opens frmBeginChemicals_Edit to add or view a record.
            ucDataGridView1.EditFormType = typeof(frmBeginChemicals_Edit);
            ucDataGridView1.ButtonList = "add,export";
            ucDataGridView1.ListType = SysEnums.ListType.BEGINCHEMICALS;
            BindData();

        }

        void BindData()
        {
            br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);
            // Keeps only rows whose WII_TYPE equals the string form of the opening-stock enum
            // value, which is the same value the edit form writes on save.
            string where = " WII_TYPE='" + Helper.GetEnumStr(SysEnums.WarehouseInputType.期初化学品) + "'";
            br.Query(where);
        }

        /// <summary>
        /// Query results arrive through this event rather than as the return value of Query.
        /// </summary>
        void br_OnQueryEnd(List<object> result)
        {
            ucDataGridView1.DataSource = result;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            BindData();
        }

    }
}
