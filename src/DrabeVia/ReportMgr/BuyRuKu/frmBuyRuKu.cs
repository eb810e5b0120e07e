/*
 * Drives a purchase warehouse-input report in one of three modes, chosen through
 * ucDateTypeSelect1: per-record detail, totals for a year or month period, and totals per selling
 * unit. Load builds the column layouts and the query helper, then runs the detail query. Mode
 * changes arrive through the ChangeColumn event, which records the mode in `type` and rebinds;
 * btnQuery re-runs whatever `type` names. Each bind also refills the shared `dtView` table, which
 * the list/view radio group hands to the grid for charting. Every query reads extra criteria from
 * either the narrow or the wide advanced-query control, picked by screen width.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls;
using PIS.Utils;
using DrabeVia.Properties;
using WebAccess;
using PIS.Entities;
using KernelUtils;
using System.Data.SQLite;
using System.Data;
using PIS.DBUtils;

namespace DrabeVia
{
    public partial class frmBuyRuKu : frmBase
    {
        /// <summary>
        /// True while the advanced-query control is expanded; lbSeniorQuery_Click flips it on each
        /// click.
        /// </summary>
        private bool showSenior = false;
        /// <summary>
        /// Created in Load before the first BindData; detail results come back through its
        /// OnQueryEnd callback, not as a return value.
        /// </summary>
        private WarehouseInputHelper br;

        /// <summary>
        /// Grid layout for detail mode; columnsSale serves the per-selling-unit totals and
        /// columnsDetailByMY the year/month totals.
        /// </summary>
        List<DataGridColumns> columnsDetail = new List<DataGridColumns>();
        List<DataGridColumns> columnsSale = new List<DataGridColumns>();
        List<DataGridColumns> columnsDetailByMY = new List<DataGridColumns>();
        /// <summary>
        /// Current mode name; the exact strings are compared in btnQuery_Click and the radio
        /// handler, and the default matches the detail query Load runs first.
        /// </summary>
        private string type = "按明细统计";
        /// <summary>
        /// Chart source with ALERT_DATE, QTY and CHEMICAL columns; each bind method clears and
        /// refills its rows, and view mode passes it to the grid.
        /// </summary>
        private DataTable dtView = new DataTable();

        public frmBuyRuKu()
            : base()
        {
            InitializeComponent();
        }

        private void frmBuyRuKu_Load(object sender, EventArgs e)
        {
            ucDateTypeSelect1.DateName = "入库日期";
            // The schema is added here only, so the bind methods only clear and add rows.
            dtView.Columns.Add(new DataColumn("ALERT_DATE", typeof(DateTime)));
            dtView.Columns.Add(new DataColumn("QTY", typeof(Int32)));
            dtView.Columns.Add(new DataColumn("CHEMICAL", typeof(string)));
            // With ChemicalDisplayImage set, one CHEMICAL column stands in for the category
            // code/name pair; the aggregated binds fill CHEMICAL as the name plus a class suffix.
            if (Statics.ChemicalDisplayImage)
            {
                columnsDetailByMY.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            }
            else
            {
                columnsDetailByMY.Add(new DataGridColumns("化学品类型", "WII_PC_CATE_CODE"));
                columnsDetailByMY.Add(new DataGridColumns("化学品名称", "WII_PC_CATE_NAME"));
            }
            columnsDetailByMY.Add(new DataGridColumns("购买数量", "WII_QTY"));
            columnsDetailByMY.Add(new DataGridColumns("计量单位", "WII_UNIT"));
            columnsDetailByMY.Add(new DataGridColumns("库房名称", "WI_NAME"));
            columnsDetailByMY.Add(new DataGridColumns("入库日期", "WII_INPUT_DATE"));
            columnsSale = new List<DataGridColumns>();
            if (Statics.ChemicalDisplayImage)
            {
                columnsSale.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            }
            else
            {
                columnsSale.Add(new DataGridColumns("化学品类型", "WII_PC_CATE_CODE"));
                columnsSale.Add(new DataGridColumns("化学品名称", "WII_PC_CATE_NAME"));
            }
            columnsSale.Add(new DataGridColumns("购买数量", "WII_QTY"));
            columnsSale.Add(new DataGridColumns("计量单位", "WII_UNIT"));
            columnsSale.Add(new DataGridColumns("库房名称", "WI_NAME"));
            columnsSale.Add(new DataGridColumns("销售单位", "WII_FROM_NAME"));
            columnsDetail =new List<DataGridColumns>();
            if (Statics.ChemicalDisplayImage)
            {
                columnsDetail.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            }
            else
            {
                columnsDetail.Add(new DataGridColumns("化学品类型", "CHEMICAL_TYPE"));
                columnsDetail.Add(new DataGridColumns("化学品名称", "WII_PC_CATE_NAME"));
            }
            columnsDetail.Add(new DataGridColumns("购买许可证/备案证明号", "STRWII_LICENSE_NO"));
            columnsDetail.Add(new DataGridColumns("彩虹号", "SECURITYNUMBER"));
            columnsDetail.Add(new DataGridColumns("进/出口证明号", "IMPORT_NO", Statics.WidthLicense, true));
            columnsDetail.Add(new DataGridColumns("购买数量", "WII_QTY"));
            columnsDetail.Add(new DataGridColumns("计量单位", "WII_UNIT"));
            columnsDetail.Add(new DataGridColumns("库房名称", "WI_NAME"));
            columnsDetail.Add(new DataGridColumns("入库日期", "WII_INPUT_DATE", FieldType.RepositoryDateItem, OrderType.ASC));
            // Must exist before BindData below, which subscribes to it and queries through it.
            br = new WarehouseInputHelper(this);
            // Detail columns go in before any data is bound; BindData itself never sets columns.
            this.ucDataReportGrid1.PopulateData(columnsDetail);
            this.ucDataReportGrid1.DataGridView.Caption = "购买入库报表";
            this.BindData();
            ucDateTypeSelect1.RemoveItem("按购买单位统计");
            ucDateTypeSelect1.RemoveItem("按收货单位统计");
            // Attached last, after the initial detail load has been started.
            ucDateTypeSelect1.ChangeColumn += new CommonCtrls.ExtendCtls.UCDateTypeSelect.ChangeColumns(ucDateTypeSelect1_ChangeColumn);
        }

        /// <summary>
        /// Maps a mode name to its bind method; any name other than the selling-unit or year/month
        /// modes falls back to detail. The detail branch repopulates columnsDetail itself because
        /// the aggregated binds leave their own layouts in the grid. Each branch ends by calling
        /// the radio handler directly, so an open chart view redraws from the refreshed dtView.
        /// </summary>
        void ucDateTypeSelect1_ChangeColumn(string strTypeName)
        {
            if (strTypeName == "按销售单位统计")
            {
                type = "按销售单位统计";
                BindDataByBuy();
                this.ucDataReportGrid1.isRadio = true;
                this.bcRadioGroup1_SelectedIndexChanged(this, null);
            }
            else if (strTypeName == "按年度统计" || strTypeName == "按月份统计")
            {
                type = strTypeName;
                BindDataByMY();
                if (strTypeName == "按年度统计")
                {
                    this.ucDataReportGrid1.isYear = true;
                }
                else
                {
                    this.ucDataReportGrid1.isYear = false;
                }
                this.ucDataReportGrid1.isRadio = false;
                this.bcRadioGroup1_SelectedIndexChanged(this, null);
            }
            else
            {
                type = strTypeName;
                this.ucDataReportGrid1.PopulateData(columnsDetail);
                this.BindData();
                this.ucDataReportGrid1.isRadio = true;
                this.bcRadioGroup1_SelectedIndexChanged(this, null);
            }
        }
        
        /// <summary>
        /// Unlike ChangeColumn, the fallback here is the selling-unit query: any `type` that is
        /// neither detail nor year/month goes to BindDataByBuy. The chart is not redrawn here.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (type == "按明细统计")
            {
                this.BindData();
            }
            else if (type == "按年度统计" || type == "按月份统计")
            {
                this.BindDataByMY();
            }
            else
            {
                this.BindDataByBuy();
            }
        }

        /// <summary>
        /// Builds the filter as date range plus advanced criteria plus purchase type plus status,
        /// and hands it to the helper; rows arrive in br_OnQueryEnd.
        /// </summary>
        private void BindData()
        {
            br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);
            string strFilter = this.ucDateTypeSelect1.GetDateTimeFilter("WII_INPUT_DATE");
            // Same width test as lbSeniorQuery_Click, so the filter is read from the control that
            // can be shown: a 1024-wide screen uses the narrow ucSenQueryBuyRep1, a 1280-wide one
            // the wide ucSenQueryBuyRepW1.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                strFilter = strFilter + this.ucSenQueryBuyRep1.GetQueryFilter("WII_PC_CATE_CODE", "WI_NAME", "WII_LICENSE_NO");
            }
            else
            {
                strFilter = strFilter + this.ucSenQueryBuyRepW1.GetQueryFilter("WII_PC_CATE_CODE", "WI_NAME", "WII_LICENSE_NO");
            }
            strFilter = strFilter + " AND (WII_TYPE='" + Helper.GetEnumStr(SysEnums.WarehouseInputType.Purchase) + "')";
            // NULL status is allowed explicitly because in SQL `STATUS <> '9109'` is not true for
            // NULL, so such rows would otherwise drop out.
            strFilter += "AND (STATUS <> '9109' OR STATUS IS NULL)";
            br.Query(strFilter);
        }

        /// <summary>
        /// Binds the records to the grid, then rebuilds dtView with one row per record; each item
        /// is expected to be a BS_WAREHOUSE_INPUT.
        /// </summary>
        void br_OnQueryEnd(List<object> result)
        {
            ucDataReportGrid1.GridViewBindData(result);
            dtView.Rows.Clear();
            DataRow dr;
            foreach (var item in result)
            {
                BS_WAREHOUSE_INPUT val = item as BS_WAREHOUSE_INPUT;
                dr = dtView.NewRow();
                // Formatting to yyyy-MM-dd drops the time of day, so charts group by calendar day.
                dr["ALERT_DATE"] = val.WII_INPUT_DATE.ToString("yyyy-MM-dd");
                dr["QTY"] = val.WII_QTY;
                dr["CHEMICAL"] = val.WII_PC_CATE_NAME;
                dtView.Rows.Add(dr);
            }
        }
        /// <summary>
        /// The inner select filters single records; the outer one sums WII_QTY and takes
        /// max(WII_UNIT) per chemical name, code and warehouse. DATE is not grouped, so SQLite
        /// returns it from one row of each group.
        /// </summary>
        private void BindDataByMY()
        {
            // The period label replaces the input date on every total row, because a group has no
            // single date.
            string strPeriod = ucDateTypeSelect1.GetDateTime();
            string strWhereT = ucDateTypeSelect1.GetDateTimeFilter("WII_INPUT_DATE");
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                strWhereT = strWhereT + ucSenQueryBuyRep1.GetQueryFilter("WII_PC_CATE_CODE", "WI_NAME", "WII_LICENSE_NO");
            }
            else
            {
                strWhereT = strWhereT + ucSenQueryBuyRepW1.GetQueryFilter("WII_PC_CATE_CODE", "WI_NAME", "WII_LICENSE_NO");
            }
            strWhereT += "AND (STATUS <> '9109' OR STATUS IS NULL)";
            string strselect = @"select WII_INPUT_DATE DATE,WII_PC_CATE_CODE,WII_PC_CATE_NAME,max(WII_UNIT) WII_UNIT,'购买入库' as TYPE,sum(WII_QTY) WII_QTY,WI_NAME from (select WII_INPUT_DATE,WII_PC_CATE_CODE,WII_PC_CATE_NAME," +
                "WII_UNIT,'购买入库' as TYPE,WII_QTY,WI_NAME from bs_warehouse_input where " + strWhereT + " AND (WII_TYPE='0702')";
            string strend = ") group by WII_PC_CATE_NAME,WII_PC_CATE_CODE,WI_NAME";
            DataTable dtT = new DataTable();
            dtT = Elvonex.Data.SqliteOperateDataHelper.ExecuteDataTable(strselect + strend);
            // The query does not return these two columns, so they are added before the row loop
            // fills them.
            dtT.Columns.Add("WII_INPUT_DATE", Type.GetType("System.String"));
            dtT.Columns.Add("CHEMICAL", Type.GetType("System.String"));
            foreach (DataRow item in dtT.Rows)
            {
                item["WII_INPUT_DATE"] = strPeriod;
                // Classifies by the code's first two characters and overwrites the code with the
                // class label, which the non-image layout shows under the category header: "0205…"
                // becomes 第二类 and CHEMICAL becomes "name(第二类)", and any prefix other than 01 or 02
                // yields 第三类. A code shorter than two characters makes Substring throw.
                if (item["WII_PC_CATE_CODE"].ToString().Substring(0, 2) == "01")
                {
                    item["WII_PC_CATE_CODE"] = "第一类";
                    item["CHEMICAL"] = item["WII_PC_CATE_NAME"].ToString() + "(第一类)";
                }
                else if (item["WII_PC_CATE_CODE"].ToString().Substring(0, 2) == "02")
                {
                    item["WII_PC_CATE_CODE"] = "第二类";
                    item["CHEMICAL"] = item["WII_PC_CATE_NAME"].ToString() + "(第二类)";
                }
                else
                {
                    item["WII_PC_CATE_CODE"] = "第三类";
                    item["CHEMICAL"] = item["WII_PC_CATE_NAME"].ToString() + "(第三类)";
                }
            }
            // The chart gets the plain name without the class suffix and the summed quantity per
            // group.
            dtView.Rows.Clear();
            DataRow dr;
            foreach (DataRow tempdr in dtT.Rows)
            {
                dr = dtView.NewRow();
                dr["ALERT_DATE"] = tempdr["DATE"].ToString();
                dr["QTY"] = tempdr["WII_QTY"];
                dr["CHEMICAL"] = tempdr["WII_PC_CATE_NAME"].ToString();
                dtView.Rows.Add(dr);
            }
            // Columns must be set before binding the table.
            this.ucDataReportGrid1.PopulateData(columnsDetailByMY);
            this.ucDataReportGrid1.GridViewBindDataDT(dtT);
        }

        /// <summary>
        /// Same shape as BindDataByMY, but WII_FROM_NAME is selected and grouped too, giving one
        /// total per selling unit, chemical, code and warehouse; no period column is added.
        /// </summary>
        private void BindDataByBuy()
        {
            string strWhere = ucDateTypeSelect1.GetDateTimeFilter("WII_INPUT_DATE");
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                strWhere = strWhere + ucSenQueryBuyRep1.GetQueryFilter("WII_PC_CATE_CODE", "WI_NAME", "WII_LICENSE_NO");
            }
            else
            {
                strWhere = strWhere + ucSenQueryBuyRepW1.GetQueryFilter("WII_PC_CATE_CODE", "WI_NAME", "WII_LICENSE_NO");
            }
            strWhere += "AND (STATUS <> '9109' OR STATUS IS NULL)";
            string strselect = @"select WII_INPUT_DATE DATE,WII_PC_CATE_CODE,WII_PC_CATE_NAME,max(WII_UNIT) WII_UNIT,'购买入库' as TYPE,sum(WII_QTY) WII_QTY,WII_FROM_NAME,WI_NAME from (select WII_INPUT_DATE,WII_PC_CATE_CODE,WII_PC_CATE_NAME," +
            "WII_UNIT,'购买入库' as TYPE,WII_QTY,WII_FROM_NAME,WI_NAME from bs_warehouse_input where " + strWhere + " AND (WII_TYPE='0702')";
            string strend = ") group by WII_FROM_NAME,WII_PC_CATE_NAME,WII_PC_CATE_CODE,WI_NAME";
            DataTable dtT = new DataTable();
            dtT = Elvonex.Data.SqliteOperateDataHelper.ExecuteDataTable(strselect + strend);
            dtT.Columns.Add("CHEMICAL", Type.GetType("System.String"));
            foreach (DataRow item in dtT.Rows)
            {
                if (item["WII_PC_CATE_CODE"].ToString().Substring(0, 2) == "01")
                {
                    item["WII_PC_CATE_CODE"] = "第一类";
                    item["CHEMICAL"] = item["WII_PC_CATE_NAME"].ToString() + "(第一类)";
                }
                else if (item["WII_PC_CATE_CODE"].ToString().Substring(0, 2) == "02")
                {
                    item["WII_PC_CATE_CODE"] = "第二类";
                    item["CHEMICAL"] = item["WII_PC_CATE_NAME"].ToString() + "(第二类)";
                }
                else
                {
                    item["WII_PC_CATE_CODE"] = "第三类";
                    item["CHEMICAL"] = item["WII_PC_CATE_NAME"].ToString() + "(第三类)";
                }
            }
            dtView.Rows.Clear();
            DataRow dr;
            foreach (DataRow tempdr in dtT.Rows)
            {
                dr = dtView.NewRow();
                dr["ALERT_DATE"] = tempdr["DATE"].ToString();
                dr["QTY"] = tempdr["WII_QTY"];
                dr["CHEMICAL"] = tempdr["WII_PC_CATE_NAME"].ToString();
                dtView.Rows.Add(dr);
            }
            this.ucDataReportGrid1.PopulateData(columnsSale);
            this.ucDataReportGrid1.GridViewBindDataDT(dtT);
        }

        /// <summary>
        /// Index 0 (list) hides the charts; index 1 (view) feeds dtView and the form title to the
        /// grid and shows charts. ChangeColumn also calls this with null arguments to refresh after
        /// a rebind.
        /// </summary>
        private void bcRadioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (bcRadioGroup1.SelectedIndex)
            {
                case 0:
                    this.ucDataReportGrid1.ShowCharts(false);
                    break;
                case 1:
                    // With no rows, isRadio and isYear keep their earlier values, but the empty
                    // table is still assigned and the charts still shown.
                    if (dtView.Rows.Count > 0)
                    {
                        if (type == "按明细统计")
                        {
                            this.ucDataReportGrid1.isRadio = true;
                        }
                        else
                        {
                            if (type == "按年度统计")
                            {
                                this.ucDataReportGrid1.isYear = true;
                            }
                            else
                            {
                                this.ucDataReportGrid1.isYear = false;
                            }
                            this.ucDataReportGrid1.isRadio = false;
                        }
                    }
                    
                    this.ucDataReportGrid1.dtCHEMICAL = dtView;
                    this.ucDataReportGrid1.title = this.Text;
                    this.ucDataReportGrid1.ShowCharts(true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The advanced control sits on the form at y=27, below the top-docked panel, so growing
        /// the panel pushes the grid down to make room. Narrow: 27+44=71 fits under 74; wide:
        /// 27+21=48 fits under 50. Collapsing sets the height to 28 and calls Reset on the control
        /// being hidden.
        /// </summary>
        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                if (!showSenior)
                {
                    this.lbSeniorQuery.Image = Resources.up;
                    this.ucSenQueryBuyRep1.Visible = true;
                    this.bcPanel1.Height = 74;
                    showSenior = true;
                }
                else
                {
                    this.lbSeniorQuery.Image = Resources.down;
                    this.ucSenQueryBuyRep1.Visible = false;
                    this.ucSenQueryBuyRep1.Reset();
                    this.bcPanel1.Height = 28;
                    showSenior = false;
                }
            }
            else
            {
                if (!showSenior)
                {
                    this.lbSeniorQuery.Image = Resources.up;
                    this.ucSenQueryBuyRepW1.Visible = true;
                    this.bcPanel1.Height = 50;
                    showSenior = true;
                }
                else
                {
                    this.lbSeniorQuery.Image = Resources.down;
                    this.ucSenQueryBuyRepW1.Visible = false;
                    this.ucSenQueryBuyRepW1.Reset();
                    this.bcPanel1.Height = 28;
                    showSenior = false;
                }
            }
        }

    }
}
