/*
 * Builds the production report: it filters warehouse input records by date range and advanced
 * criteria, then shows them either row by row or as grouped totals, in a grid or as a chart. The
 * current statistic mode is held in type, set by the date selector's ChangeColumn event, and it
 * decides whether BindData or BindDataByMY runs. Detail results arrive through the helper's
 * OnQueryEnd callback, while grouped totals come from a direct SQL query. Both paths refill
 * dtView, which the chart reads, and each rebind is followed by a call to the radio handler so the
 * list or chart view is redrawn.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls;
using DevExpress.XtraBars;
using KernelUtils;
using PIS.Entities;
using PIS.Utils;
using WebAccess;

namespace DrabeVia
{
    public partial class frmProductionBaobei : frmBase
    {
        /// <summary>
        /// Whether the advanced query row is expanded; only lbSeniorQuery_Click flips it.
        /// </summary>
        private bool showSenior;
        private WarehouseInputHelper br;
        /// <summary>
        /// Grid column layout, built once in Load and handed to the grid before the first bind.
        /// </summary>
        List<DataGridColumns> columns = new List<DataGridColumns>();

        /// <summary>
        /// Current statistic mode; "按明细统计" means detail rows, and any other value routes queries to
        /// BindDataByMY.
        /// </summary>
        string type = "按明细统计";
        /// <summary>
        /// Chart source with ALERT_DATE, QTY and CHEMICAL columns, cleared and refilled by both
        /// bind paths.
        /// </summary>
        DataTable dtView = new DataTable();

        public frmProductionBaobei()
        {
            InitializeComponent();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (type == "按明细统计")
            {
                BindData();
                bcRadioGroup1_SelectedIndexChanged(this, null);
            }
            else
            {
                BindDataByMY();
                bcRadioGroup1_SelectedIndexChanged(this, null);
            }
        }

        private void frmProductionBaobei_Load(object sender, EventArgs e)
        {
            ucDateTypeSelect1.DateName = "生产日期";
            // The chart table's schema must exist before BindData runs below, because the result
            // callback writes into these columns.
            dtView.Columns.Add(new DataColumn("ALERT_DATE", typeof(DateTime)));
            dtView.Columns.Add(new DataColumn("QTY", typeof(int)));
            dtView.Columns.Add(new DataColumn("CHEMICAL", typeof(string)));
            // The column set depends on this flag: either one combined CHEMICAL column, or
            // separate type and name columns.
            if (PIS.Utils.Statics.ChemicalDisplayImage)
            {
                columns.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            }
            else
            {
                columns.Add(new DataGridColumns("化学品类型", "CHEMICAL_TYPE"));
                columns.Add(new DataGridColumns("化学品名称", PIS.Utils.Fields.WII_PC_CATE_NAME));
            }
            columns.Add(new DataGridColumns("生产数量", PIS.Utils.Fields.WII_QTY));
            columns.Add(new DataGridColumns("计量单位", PIS.Utils.Fields.WII_UNIT));
            columns.Add(new DataGridColumns("库房名称", PIS.Utils.Fields.WI_NAME));
            columns.Add(new DataGridColumns("生产日期", PIS.Utils.Fields.WII_DATE, FieldType.DATE, OrderType.DESC));

            // The helper must exist before BindData, which subscribes to its OnQueryEnd and calls
            // Query on it.
            br = new WarehouseInputHelper(this);
            ucDataReportGrid1.PopulateData(columns);
            ucDataReportGrid1.DataGridView.Caption = "生产报备报表";
            BindData();

            ucDateTypeSelect1.RemoveItem("按销售单位统计");
            ucDateTypeSelect1.RemoveItem("按购买单位统计");
            ucDateTypeSelect1.RemoveItem("按收货单位统计");
            // The mode-change handler is attached only after the initial detail bind, so loading
            // itself runs a single query.
            ucDateTypeSelect1.ChangeColumn += new CommonCtrls.ExtendCtls.UCDateTypeSelect.ChangeColumns(ucDateTypeSelect1_ChangeColumn);
        }

        private void ucDateTypeSelect1_ChangeColumn(string strTypeName)
        {
            if (strTypeName == "按明细统计")
            {
                type = strTypeName;
                BindData();
                
                // isRadio tells the grid which chart layout to use: true for detail rows, false
                // for grouped totals.
                ucDataReportGrid1.isRadio = true;
                bcRadioGroup1_SelectedIndexChanged(this, null);
                    
            }
            else
            {
                // The year flag is set before the grouped query runs so the grid knows the period
                // granularity.
                if (strTypeName == "按年度统计")
                {
                    ucDataReportGrid1.isYear = true;
                }
                else
                {
                    ucDataReportGrid1.isYear = false;
                }
                type = strTypeName;
                BindDataByMY();

                ucDataReportGrid1.isRadio = false;
                bcRadioGroup1_SelectedIndexChanged(this, null);
            }
        }

        private void BindData()
        {
            br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);
            // The filter is built from the date range, the advanced criteria, the input type BXCP
            // and the exclusion of status 9109, with NULL status kept.
            string sqlWhere = ucDateTypeSelect1.GetDateTimeFilterP(Fields.WII_DATE);
            sqlWhere += ucSenQueryProRep1.GetQueryFilter(Fields.WII_PC_CATE_CODE, Fields.WI_NAME);
            sqlWhere += " AND WII_TYPE='" + Helper.GetEnumStr(PIS.Utils.SysEnums.WarehouseInputType.BXCP)+"'";
            sqlWhere += "AND (STATUS <> '9109' OR STATUS IS NULL)";
            br.Query(sqlWhere);
        }

        private void br_OnQueryEnd(List<object> result)
        {
            ucDataReportGrid1.GridViewBindData(result);
            dtView.Rows.Clear();
            // Each result item is cast to BS_WAREHOUSE_INPUT and becomes one chart row holding its
            // date, quantity and category name.
            foreach (BS_WAREHOUSE_INPUT b in result)
            {
                DataRow dr = dtView.NewRow();
                dr["ALERT_DATE"] = b.WII_DATE.ToString("yyyy-MM-dd");
                dr["QTY"] = b.WII_QTY;
                dr["CHEMICAL"] = b.WII_PC_CATE_NAME;
                dtView.Rows.Add(dr);
            }
        }

        private void BindDataByMY()
        {
            // One period label from the date selector is written into every grouped row's WII_DATE
            // column.
            string period = ucDateTypeSelect1.GetDateTime();
            string sqlWhere = ucDateTypeSelect1.GetDateTimeFilter(Fields.WII_DATE);
            sqlWhere += ucSenQueryProRep1.GetQueryFilter(Fields.WII_PC_CATE_CODE, Fields.WI_NAME);
            sqlWhere += "AND (STATUS <> '9109' OR STATUS IS NULL)";

            // The inner query filters the input rows with type 0701; the outer query sums quantity
            // and takes the largest unit for each category name, category code and warehouse.
            string strSql = "SELECT  " + Fields.WII_DATE + " DATE," + Fields.WII_PC_CATE_NAME + "," + Fields.WII_PC_CATE_CODE + " CHEMICAL_TYPE,MAX(" + Fields.WII_UNIT + ") WII_UNIT,SUM(" + Fields.WII_QTY + ") WII_QTY," + Fields.WI_NAME +
                            " FROM (SELECT  " + Fields.WII_DATE + "," + Fields.WII_PC_CATE_CODE + "," + Fields.WII_PC_CATE_NAME + "," + Fields.WII_UNIT + "," + Fields.WII_QTY + "," + Fields.WI_NAME + " FROM BS_WAREHOUSE_INPUT WHERE " + sqlWhere + " AND WII_TYPE='0701'";
            string strSql2 = ") GROUP BY " + Fields.WII_PC_CATE_NAME + "," + Fields.WII_PC_CATE_CODE + "," + Fields.WI_NAME;
            DataTable dt = new DataTable();
            dt = Elvonex.Data.SqliteOperateDataHelper.ExecuteDataTable(strSql + strSql2);
            // These two string columns are not produced by the query and are filled by the loop
            // below.
            dt.Columns.Add(Fields.WII_DATE,Type.GetType("System.String"));
            dt.Columns.Add(Fields.CHEMICAL, Type.GetType("System.String"));
            foreach (DataRow dr in dt.Rows)
            {
                dr[Fields.WII_DATE] = period;
                // The first two characters of the category code choose the class label, which
                // replaces the code. For example, code "0213" gives "第二类" and a CHEMICAL value of
                // name + "(第二类)". Any prefix other than 01 or 02 falls into the third class, and a
                // code shorter than two characters cannot be read by Substring.
                if (dr[Fields.CHEMICAL_TYPE].ToString().Substring(0, 2) == "01")
                {
                    dr[Fields.CHEMICAL_TYPE] = "第一类";
                    dr[Fields.CHEMICAL] = dr[Fields.WII_PC_CATE_NAME].ToString() + "(第一类)";
                }
                else if (dr[Fields.CHEMICAL_TYPE].ToString().Substring(0, 2) == "02")
                {
                    dr[Fields.CHEMICAL_TYPE] = "第二类";
                    dr[Fields.CHEMICAL] = dr[Fields.WII_PC_CATE_NAME].ToString() + "(第二类)"; 
                }
                else
                {
                    dr[Fields.CHEMICAL_TYPE] = "第三类";
                    dr[Fields.CHEMICAL] = dr[Fields.WII_PC_CATE_NAME].ToString() + "(第三类)"; 
                }
            }

            // The chart rows take the raw DATE value and the plain category name, not the period
            // label or the class-suffixed name.
            dtView.Rows.Clear();
            foreach (DataRow b in dt.Rows)
            {
                DataRow dr = dtView.NewRow();
                dr["ALERT_DATE"] = b["DATE"].ToString();
                dr["QTY"] = b[Fields.WII_QTY];
                dr["CHEMICAL"] = b[Fields.WII_PC_CATE_NAME].ToString(); 
                dtView.Rows.Add(dr);
            }
            ucDataReportGrid1.GridViewBindDataDT(dt);
                    
        }

        private void bcRadioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 hides the charts and index 1 shows them from dtView. Any other index,
            // including no selection, changes nothing.
            switch (bcRadioGroup1.SelectedIndex)
            {
                case 0: ucDataReportGrid1.ShowCharts(false); break;
                case 1:
                    // The layout flags are updated only when there is data; the table and title
                    // are passed to the grid either way.
                    if (dtView.Rows.Count > 0)
                    {
                        if (type == "按明细统计")
                        {
                            ucDataReportGrid1.isRadio = true;
                        }
                        else
                        {
                            if (type == "按年度统计")
                            {
                                ucDataReportGrid1.isYear = true;
                            }
                            else
                            {
                                ucDataReportGrid1.isYear = false;
                            }

                            ucDataReportGrid1.isRadio = false;
                        }
                    }
                    ucDataReportGrid1.dtCHEMICAL = dtView;
                    ucDataReportGrid1.title = this.Text;
                    ucDataReportGrid1.ShowCharts(true); break;
            }
        }

        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            // Expanding grows the panel to 51 pixels to reveal the advanced control placed at
            // y=27. Collapsing resets its criteria so hidden filters no longer affect later
            // queries.
            if (!showSenior)
            {
                lbSeniorQuery.Image = DrabeVia.Properties.Resources.up;
                ucSenQueryProRep1.Visible = true;
                bcPanel1.Height = 51;
                showSenior = true;
            }
            else
            {
                lbSeniorQuery.Image = DrabeVia.Properties.Resources.down;
                ucSenQueryProRep1.Visible = false;
                ucSenQueryProRep1.Reset();
                bcPanel1.Height = 28;
                showSenior = false;
            }
        }
    }
}
