/*
 * Lists the warehouses recorded under the current EM_ID in a grid. On load it creates a
 * WarehouseHelper, runs a first query, and ties the grid to that helper and to frmStorageEdit for
 * editing. The query button and RefreshData both rerun BindData, which builds a filter and passes
 * results to the grid through OnQueryEnd.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PIS.BLL;
using PIS.Utils;
using CommonCtrls;
using KernelUtils;
using WebAccess;
using op = PIS.Utils.Operator;
using rt = PIS.Utils.ResultTypes;
using sysEnum = PIS.Utils.SysEnums;
using System.Data.SqlClient;

namespace DrabeVia
{
    public partial class frmStorageList : frmBase
    {
        public frmStorageList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Created in the Load handler; BindData needs it, so calling BindData before Load would
        /// hit a null reference.
        /// </summary>
        WarehouseHelper br;

        frmStorageEdit from;

        public override void RefreshData()
        {
            BindData();
        }

        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            columns.Add(new DataGridColumns("库房类型", "WI_TYPE"));
            columns.Add(new DataGridColumns("库房名称", "WI_NAME"));
            columns.Add(new DataGridColumns("保管员姓名", "WI_CUSTODIAN_NAME"));
            columns.Add(new DataGridColumns("保管员电话", "WI_CUSTODIAN_PHONE"));
            columns.Add(new DataGridColumns("状态", "UPSTATUS"));
            columns.Add(new DataGridColumns("所属公安机关", "Dept"));
            // Registration date is the only column given a field type and a descending sort order.
            columns.Add(new DataGridColumns("登记日期", "CREATEDATE", FieldType.DateTime, OrderType.Desc));


        }

        private void frmOneClassApplyList_Load(object sender, EventArgs e)
        {
            br = new WarehouseHelper(this);

            BindData();

            this.ucDataGridView1.ListForm = this;
            this.ucDataGridView1.WebAccess = br;
            this.ucDataGridView1.EditFormType = typeof(frmStorageEdit);
            this.ucDataGridView1.ButtonList = "add,edit,export";
            this.ucDataGridView1.ListType = sysEnum.ListType.CSMain;
        }

        private void BindData()
        {
            this.br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);
            string strWhere = "";


            strWhere = this.ucSenQueryStorage1.GetQueryFilter("CREATEDATE", "WI_TYPE");
            // Single quotes in EM_ID are doubled so the value stays inside the SQL string literal;
            // a null EM_ID is matched as an empty string.
            strWhere = strWhere + " AND EM_ID = '" + (Statics.EM_ID ?? "").Replace("'", "''") + "'";
            this.br.Query(strWhere);//调用查询方法

        }

        private void br_OnQueryEnd(List<object> result)
        {
            ucDataGridView1.DataSource = result;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }
    }
}
