/*
 * Shows the stock movements behind one store-list row by merging its inbound and outbound records
 * into one grid, matched on the same chemical category code, warehouse name and unit. The
 * constructor keeps the row. Load creates the input and output helpers, wires the export button
 * and calls BindData. BindData builds one filter per direction from the date-range control plus
 * the row's fields, queries both helpers and copies every result into a shared DataTable whose
 * columns use the WII_ names for both kinds. The Query button reruns BindData with the current
 * date range.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCtrls;
using CommonCtrls.BaseCtrls;
using PIS.Entities;
using PIS.Utils;
using WebAccess;
using System.Data;
using DrabeVia.Properties;

namespace DrabeVia
{
    public partial class frmStoreEdit : frmBase
    {
        public frmStoreEdit()
        {
        }
        /// <summary>
        /// Row being detailed; BindData reads its PC_CATE_CODE, WI_NAME, UNIT and CHEMICAL_TYPE on
        /// every bind.
        /// </summary>
        PIS.Entities.VL_STORE_QUERY _Store;

        public frmStoreEdit(object ob)
        {
            InitializeComponent();
             // Any object that is not a VL_STORE_QUERY leaves _Store null.
             _Store = ob as VL_STORE_QUERY;
        }

        /// <summary>
        /// 窗体刷新时
        /// </summary>
        public override void RefreshData()
        {
            base.RefreshData();
        }
        /// <summary>
        /// 窗体加载时初始化控件并绑定出入库记录
        /// </summary>
        void frmStoreEdit_Load(object sender, EventArgs e)
        {
            // Both helpers must exist before BindData, which queries through each of them.
            this.brIN = new WarehouseInputHelper(this);
            this.brOUT = new WarehouseOutputHelper(this);
            ucDataGridView1.IsEnabledDoubleClick = false;
            ucSaveControl1.IsShowCloseOnly = true;
            // The export button is pointed at the grid's view before InitExport is called on that
            // view.
            ucExportBtn1.GridView = ucDataGridView1.GridView;
            ucExportBtn1.GridView.InitExport();
            BindData();
        }
        WarehouseInputHelper brIN;
        WarehouseOutputHelper brOUT;
      
        /// <summary>
        /// 每一列的数据类型和列名
        /// </summary>
        private void MakeDataTableColumns()
        {
            // Rows are cleared before columns, so every bind starts from an empty table with the
            // same schema.
            TempDataTable.Rows.Clear();
            TempDataTable.Columns.Clear();
            TempDataTable.Columns.Add("TYPE");
            TempDataTable.Columns.Add("WI_ID");
            TempDataTable.Columns.Add("WII_PC_CATE_CODE");
            TempDataTable.Columns.Add("WII_PC_CATE_NAME");
            TempDataTable.Columns.Add("WII_QTY_AND_UNIT");
            TempDataTable.Columns.Add("STRWII_LICENSE_NO");
            TempDataTable.Columns.Add("SECURITYNUMBER");
            TempDataTable.Columns.Add("IMPORT_NO");
            TempDataTable.Columns.Add("WII_CREATER");
            TempDataTable.Columns.Add("WII_CUSTODIAN");
            // Only the date column is typed and holds DateTime values; the columns added by name
            // default to string.
            TempDataTable.Columns.Add(new DataColumn("WII_INPUT_DATE", typeof(DateTime)));
        }

        System.Collections.Generic.List<string> ColumnList = new System.Collections.Generic.List<string>();
        DataTable TempDataTable = new DataTable();

        /// <summary>
        /// 转义查询条件中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so a value stays inside its quoted literal, e.g. O'Neil
            // becomes O''Neil; null stays null and then concatenates as nothing between the
            // quotes.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            // Display captions mapped to the DataTable column names; the date column is declared
            // with descending order.
            System.Collections.Generic.List<DataGridColumns> columns = new System.Collections.Generic.List<DataGridColumns>();
            columns.Add(new DataGridColumns("出入库类型", "TYPE"));
            columns.Add(new DataGridColumns("许可证/备案证明", "STRWII_LICENSE_NO", Statics.WidthLicense, true));
            columns.Add(new DataGridColumns("彩虹号", "SECURITYNUMBER", Statics.WidthLicense, true));
            columns.Add(new DataGridColumns("进/出口证明", "IMPORT_NO", Statics.WidthLicense, true));
            columns.Add(new DataGridColumns("化学品类型", "WII_PC_CATE_CODE"));
            columns.Add(new DataGridColumns("化学品名称", "WII_PC_CATE_NAME"));
            columns.Add(new DataGridColumns("数量", "WII_QTY_AND_UNIT"));
            columns.Add(new DataGridColumns("登记人", "WII_CUSTODIAN"));
            columns.Add(new DataGridColumns("出入库时间", "WII_INPUT_DATE", FieldType.DateTimeType, OrderType.DescType));
            PopulateColumns(columns);
            MakeDataTableColumns();
            // Inbound filter: the date range applied to WII_INPUT_DATE, plus exact matches on
            // category code, warehouse name and unit taken from _Store.
            string f = ucDateQueryControl1.GetQueryFilter("WII_INPUT_DATE");
            f = f + " AND WII_PC_CATE_CODE='" + EscapeSql(_Store.PC_CATE_CODE) + "' AND WI_NAME='" + EscapeSql(_Store.WI_NAME) + "' AND WII_UNIT='" + EscapeSql(_Store.UNIT) + "'"; ;
            string i = ucDateQueryControl1.GetQueryFilter("WO_OUTPUT_DATE");
            // The outbound filter matches on the WO_ fields instead and also keeps only records
            // whose STATUS is '9106' or null.
            i = i + " AND WO_PC_CATE_CODE='" + EscapeSql(_Store.PC_CATE_CODE) + "' AND WI_NAME='" + EscapeSql(_Store.WI_NAME) + "' AND WO_UNIT='" + EscapeSql(_Store.UNIT) + "' AND (STATUS='9106' OR STATUS IS NULL)"; ;
            List<object> l = brIN.Query1(f);
            List<object> o = brOUT.Query1(i);
            // Outbound rows are added first, then inbound ones; both write into the WII_ named
            // columns, so a single grid shows both kinds.
            foreach (object oo in o)
            {
                DataRow dr = TempDataTable.NewRow();
                BS_WAREHOUSE_OUTPUT o1 = oo as BS_WAREHOUSE_OUTPUT;
                dr["WI_ID"] = o1.WI_ID;
                dr["TYPE"] = DictHelper.GetNameByCode(o1.WO_TYPE);
                dr["STRWII_LICENSE_NO"] = o1.STRWII_LICENSE_NO;
                dr["SECURITYNUMBER"] = o1.SECURITYNUMBER;
                dr["IMPORT_NO"] = o1.OUTPORT_NO;
                // Chemical type comes from _Store rather than the record, so every row shows the
                // selected row's type.
                dr["WII_PC_CATE_CODE"] = _Store.CHEMICAL_TYPE;
                dr["WII_PC_CATE_NAME"] = o1.WO_PC_CATE_NAME;
                // Quantity and unit are joined as text, e.g. a quantity of 5 with unit kg gives
                // 5(kg).
                dr["WII_QTY_AND_UNIT"] = o1.WO_QTY + "(" + o1.WO_UNIT + ")";
                dr["WII_CUSTODIAN"] = o1.WO_CUSTODIAN;
                // The outbound date fills the shared WII_INPUT_DATE column.
                dr["WII_INPUT_DATE"] = o1.WO_OUTPUT_DATE;
                TempDataTable.Rows.Add(dr);
            }
            foreach (object oo in l)
            {
                DataRow dr1 = TempDataTable.NewRow();
                BS_WAREHOUSE_INPUT o1 = oo as BS_WAREHOUSE_INPUT;
                dr1["WI_ID"] = o1.WI_ID;
                dr1["TYPE"] = DictHelper.GetNameByCode(o1.WII_TYPE);
                dr1["STRWII_LICENSE_NO"] = o1.STRWII_LICENSE_NO;
                dr1["SECURITYNUMBER"] = o1.SECURITYNUMBER;
                dr1["IMPORT_NO"] = o1.IMPORT_NO;
                dr1["WII_PC_CATE_CODE"] = _Store.CHEMICAL_TYPE;
                dr1["WII_PC_CATE_NAME"] = o1.WII_PC_CATE_NAME;
                dr1["WII_QTY_AND_UNIT"] = o1.WII_QTY + "(" + o1.WII_UNIT + ")";
                dr1["WII_CUSTODIAN"] = o1.WII_CUSTODIAN;
                dr1["WII_INPUT_DATE"] = o1.WII_INPUT_DATE;
                TempDataTable.Rows.Add(dr1);
            }

            this.ucDataGridView1.SetSource(TempDataTable, columns);
        }

        private void bc_time_Click(object sender, EventArgs e)
        {
            // Re-queries both directions with whatever date range the control now holds.
            BindData();
        }
    }
}
