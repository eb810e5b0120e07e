/*
 * Builds the transport ledger grid from warehouse input and output records whose transport license
 * number is set, keeping only records whose license number and EM_ID match a license record. Both
 * kinds of record are flattened into the same columns of one shared DataTable, dtTemp, which the
 * grid shows. The primary screen's working width picks the query control: up to 1024 pixels the
 * narrow one, above that the wide one. BindData rebuilds dtTemp and starts the input query,
 * BindData1 starts the output query that adds to the same table, and each query's end handler
 * fills in the rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls;
using PIS.Utils;
using PIS.Entities;
using WebAccess;

namespace DrabeVia
{
    /// <summary>
    /// 运输台账
    /// </summary>
    public partial class frmTrainLedger : frmBase
    {
        public frmTrainLedger()
        {
            InitializeComponent();
        }
        WarehouseInputHelper br;
        WarehouseOutputHelper brr;
        TraLicenseHelper traHelper;
        /// <summary>
        /// Shared by both query end handlers. BindData replaces it on each run, so the grid must be
        /// rebound after every refresh.
        /// </summary>
        DataTable dtTemp = new DataTable();
        /// <summary>
        /// Expanded state of the advanced query area. The same flag serves whichever of the two
        /// query controls is in use.
        /// </summary>
        bool showSenior;

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. O'Brien
        /// becomes O''Brien. Null stays null, and string concatenation then treats it as empty.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void BindData()
        {
            dtTemp = new DataTable();
            dtTemp.Columns.Add("TUNIT_LICENSE_NO");
            dtTemp.Columns.Add("CHEMICAL");
            dtTemp.Columns.Add("CHEMICAL_TYPE");
            dtTemp.Columns.Add("PC_CATE_NAME");
            dtTemp.Columns.Add("WQTY");
            dtTemp.Columns.Add("TUNIT_NAME");
            dtTemp.Columns.Add("INPUT_DATE");
            // Removing the handler before adding it keeps exactly one subscription when BindData
            // runs again on each query click. Without this, every result would add its rows once
            // per earlier call.
            br.OnQueryEnd -= new KernelUtils.QueryEnd(br_OnQueryEnd);
            br.OnQueryEnd += new KernelUtils.QueryEnd(br_OnQueryEnd);
            string filter = "";
            // Uses the same width test as the Load handler, so the filter comes from the query
            // control that was made visible.
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                filter = ucSenQueryTra1.GetQueryFilter("WII_INPUT_DATE", "WII_TUNIT_LICENSE_NO", "WII_TUNIT_WAY_CODE", "WII_TUNIT_NAME", "WII_PC_CATE_CODE");
            }
            else
            {
                filter = ucSenQueryTraW1.GetQueryFilter("WII_INPUT_DATE", "WII_TUNIT_LICENSE_NO", "WII_TUNIT_WAY_CODE", "WII_TUNIT_NAME", "WII_PC_CATE_CODE");
            }


            // Excludes input records whose transport license number is null or empty.
            filter += "  AND WII_TUNIT_LICENSE_NO IS NOT NULL AND WII_TUNIT_LICENSE_NO <> ''";
            br.Query(filter);

        }
        /// <summary>
        /// Does not recreate dtTemp, so output rows are added after the input rows. It must follow
        /// BindData, or the rows would pile up on the previous table.
        /// </summary>
        private void BindData1()
        {

            brr.OnQueryEnd -= new KernelUtils.QueryEnd(brr_OnQueryEnd);
            brr.OnQueryEnd += new KernelUtils.QueryEnd(brr_OnQueryEnd);
            string filter = "";
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                filter = ucSenQueryTra1.GetQueryFilter("WO_OUTPUT_DATE", "WO_TUNIT_LICENSE_NO", "WO_TUNIT_WAY_CODE", "WO_TUNIT_NAME", "WO_PC_CATE_CODE");
            }
            else
            {
                filter = ucSenQueryTraW1.GetQueryFilter("WO_OUTPUT_DATE", "WO_TUNIT_LICENSE_NO", "WO_TUNIT_WAY_CODE", "WO_TUNIT_NAME", "WO_PC_CATE_CODE");
            }
            filter += "AND WO_TUNIT_LICENSE_NO IS NOT NULL AND WO_TUNIT_LICENSE_NO <> ''";
            brr.Query(filter);

        }
        /// <summary>
        /// Works in two passes. The first keeps each output record for which QueryLicense returns
        /// at least one match on license number and EM_ID. The second copies the kept records into
        /// dtTemp, putting the output date in INPUT_DATE so both record kinds share one date
        /// column.
        /// </summary>
        void brr_OnQueryEnd(List<object> result)
        {
            List<object> result1 = new List<object>();
            foreach (object bs in result)
            {
                BS_WAREHOUSE_OUTPUT b = bs as BS_WAREHOUSE_OUTPUT;
                string st1 = "LICENSE_NO='" + EscapeSql(b.WO_TUNIT_LICENSE_NO) + "'" + "AND EM_ID='" + EscapeSql(b.EM_ID) + "'";
                List<object> result2 = new List<object>();
                result2 = this.traHelper.QueryLicense(st1);
                if (result2.Count > 0)
                {
                    result1.Add(bs);
                }
            }
            foreach (BS_WAREHOUSE_OUTPUT b in result1)
            {
                DataRow row = dtTemp.NewRow();

                row["TUNIT_LICENSE_NO"] = b.WO_TUNIT_LICENSE_NO;
                row["CHEMICAL"] = b.CHEMICAL;
                row["CHEMICAL_TYPE"] = b.CHEMICAL_TYPE;
                row["PC_CATE_NAME"] = b.WO_PC_CATE_NAME;
                row["WQTY"] = b.WO_QTY;
                row["TUNIT_NAME"] = b.WO_TUNIT_NAME;
                row["INPUT_DATE"] = b.WO_OUTPUT_DATE;
                dtTemp.Rows.Add(row);
            }
        }

        /// <summary>
        /// Same two-pass filter and copy as the output handler, applied to input records and their
        /// WII_ fields.
        /// </summary>
        void br_OnQueryEnd(List<object> result)
        {
            List<object> result1 = new List<object>();
            foreach (object bs in result)
            {
                BS_WAREHOUSE_INPUT b = bs as BS_WAREHOUSE_INPUT;
                string st = "LICENSE_NO = '" + EscapeSql(b.WII_TUNIT_LICENSE_NO) + "' AND EM_ID = '" + EscapeSql(b.EM_ID) + "'";
                List<object> result2 = new List<object>();
                result2 = this.traHelper.QueryLicense(st);
                if (result2.Count > 0)
                {
                    result1.Add(bs);
                }
            }
            foreach (BS_WAREHOUSE_INPUT b in result1)
            {
                DataRow row = dtTemp.NewRow();

                row["TUNIT_LICENSE_NO"] = b.WII_TUNIT_LICENSE_NO;
                row["CHEMICAL"] = b.CHEMICAL;
                row["CHEMICAL_TYPE"] = b.CHEMICAL_TYPE;
                row["PC_CATE_NAME"] = b.WII_PC_CATE_NAME;
                row["WQTY"] = b.WII_QTY;
                row["TUNIT_NAME"] = b.WII_TUNIT_NAME;
                row["INPUT_DATE"] = b.WII_INPUT_DATE;
                dtTemp.Rows.Add(row);
            }
        }


        /// <summary>
        /// Each field name must match a dtTemp column. When ChemicalDisplayImage is set, only
        /// CHEMICAL is shown; otherwise CHEMICAL_TYPE and PC_CATE_NAME are shown. The rows are
        /// sorted ascending by INPUT_DATE, compared as a string.
        /// </summary>
        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            if (PIS.Utils.Statics.ChemicalDisplayImage)
            {
                columns.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            }
            else
            {
                columns.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE", PIS.Utils.Statics.WidthChemicalType, true));
                columns.Add(new DataGridColumns("化学品名称", "PC_CATE_NAME"));
            }
            columns.Add(new DataGridColumns("运输证书", "TUNIT_LICENSE_NO", PIS.Utils.Statics.WidthLicense, true));
            columns.Add(new DataGridColumns("数量", "WQTY"));
            columns.Add(new DataGridColumns("承运单位", "TUNIT_NAME"));
            columns.Add(new DataGridColumns("运输日期", "INPUT_DATE", FieldType.String, OrderType.Asc));

        }

        /// <summary>
        /// Collapses the chosen query control to one row of height 21, which makes the panel 27.
        /// The query button is placed 18 px after the control and the label 5 px after the button.
        /// For example, the wide control with Left 3 and Width 871 puts the button at 892 and the
        /// label at 892 + 75 + 5 = 972.
        /// </summary>
        private void frmTrainLedger_Load(object sender, EventArgs e)
        {

            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                ucSenQueryTra1.Visible = true;
                ucSenQueryTra1.Top = 4;
                ucSenQueryTra1.Height = 21;
                bcPanel1.Height = ucSenQueryTra1.Height + 6;
                btnQuery.Left = ucSenQueryTra1.Left + ucSenQueryTra1.Width + 18;
                lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5;
            }
            else
            {
                ucSenQueryTraW1.Visible = true;
                ucSenQueryTraW1.Top = 4;
                ucSenQueryTraW1.Height = 21;
                bcPanel1.Height = ucSenQueryTraW1.Height + 6;
                btnQuery.Left = ucSenQueryTraW1.Left + ucSenQueryTraW1.Width + 18;
                lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5;
            }
            // The helpers must exist before BindData and BindData1 call their Query methods.
            br = new WarehouseInputHelper(this);
            brr = new WarehouseOutputHelper(this);
            traHelper = new TraLicenseHelper(this);
            ucDataGridView1.ListForm = this;
            ucDataGridView1.IsEnabledDoubleClick = false;
            ucDataGridView1.ButtonList = "export";
            BindData();
            BindData1();
            ucDataGridView1.DataSource = dtTemp;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
            BindData1();
            ucDataGridView1.DataSource = dtTemp;
        }

        /// <summary>
        /// Toggles the advanced query area between its collapsed height of 21 and its expanded
        /// height (67 for the narrow control, 44 for the wide). The panel is kept 6 px taller than
        /// the control. Collapsing also calls Reset on the control, and the arrow image is swapped
        /// to match the state.
        /// </summary>
        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = Properties.Resources.up;
                    ucSenQueryTra1.Height = 67;
                    bcPanel1.Height = ucSenQueryTra1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = Properties.Resources.down;
                    ucSenQueryTra1.Height = 21;
                    ucSenQueryTra1.Reset();
                    bcPanel1.Height = ucSenQueryTra1.Height + 6;
                    showSenior = false;
                }
            }
            else
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = Properties.Resources.up;
                    ucSenQueryTraW1.Height = 44;
                    bcPanel1.Height = ucSenQueryTraW1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = Properties.Resources.down;
                    ucSenQueryTraW1.Height = 21;
                    ucSenQueryTraW1.Reset();
                    bcPanel1.Height = ucSenQueryTraW1.Height + 6;
                    showSenior = false;
                }
            }

        }

    }
}
