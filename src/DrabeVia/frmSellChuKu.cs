/*
 * Shows the sales-outbound report as a grid with an optional chart, in one of three modes picked
 * in the date-type selector: per-record detail, totals per year or month, and totals per buyer.
 * The mode name kept in type decides which binder runs. Detail mode queries through a
 * WarehouseOutputHelper whose results arrive via its OnQueryEnd event, while the grouped modes run
 * SQL through SqliteOperateDataHelper and bind a DataTable. Every binder also refills dtView, the
 * date, quantity and chemical table the chart reads. Load must run first because it builds the
 * column layouts, dtView's columns and the helper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using WebAccess;
using DrabeVia.Properties;
using CommonCtrls;
using PIS.Utils;
using System.Drawing;

namespace DrabeVia
{
    public partial class frmSellChuKu : frmBase
    {
        /// <summary>
        /// Grid column layouts, one per mode, filled once in Load; PopulateData swaps which one the
        /// grid shows.
        /// </summary>
        List<DataGridColumns> columnsDetail = new List<DataGridColumns>();
        /// <summary>
        /// The year and month layout has no buyer or licence columns, because BindDataByMY's
        /// grouping does not return them.
        /// </summary>
        List<DataGridColumns> columnsDetailByMY = new List<DataGridColumns>();
        List<DataGridColumns> columnsBuy = new List<DataGridColumns>();
        /// <summary>
        /// True while the advanced-query control is expanded; lbSeniorQuery_Click flips it on each
        /// click.
        /// </summary>
        private bool showSenior;
        private WarehouseOutputHelper br;
        /// <summary>
        /// Current mode, compared as an exact string with the selector's item names in three
        /// handlers; it starts in detail mode, so the first load and the first query both use
        /// BindData.
        /// </summary>
        string type = "按明细统计";
        /// <summary>
        /// Chart source that every binder clears and refills; the chart view receives this same
        /// instance.
        /// </summary>
        DataTable dtView = new DataTable();
        public frmSellChuKu()
        {
            InitializeComponent();
        }

        private void frmSellChuKu_Load(object sender, EventArgs e)
        {
            this.ucDateTypeSelect1.DateName = "出库日期";
            // The columns are added here and nowhere else, so binders only clear and add rows.
            this.dtView.Columns.Add(new DataColumn("ALERT_DATE", typeof(System.DateTime)));
            this.dtView.Columns.Add(new DataColumn("QTY", typeof(System.Int32)));
            this.dtView.Columns.Add(new DataColumn("CHEMICAL", typeof(System.String)));
            // When Statics.ChemicalDisplayImage is set, a single CHEMICAL column replaces the type
            // and name pair; each of the three layouts makes the same choice.
            if (Statics.ChemicalDisplayImage)
            {
                columnsDetail.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            }
            else
            {
                columnsDetail.Add(new DataGridColumns("化学品类型", "CHEMICAL_TYPE"));
                columnsDetail.Add(new DataGridColumns("化学品名称", "WO_PC_CATE_NAME"));
            }
            columnsDetail.Add(new DataGridColumns("购买许可证/备案证明号", "STRWII_LICENSE_NO"));
            columnsDetail.Add(new DataGridColumns("彩虹号", "SECURITYNUMBER"));
            columnsDetail.Add(new DataGridColumns("进/出口证明号", "OUTPORT_NO", Statics.WidthLicense, true));
            columnsDetail.Add(new DataGridColumns("销售数量", "WO_QTY"));
            columnsDetail.Add(new DataGridColumns("计量单位", "WO_UNIT"));
            columnsDetail.Add(new DataGridColumns("库房名称", "WI_NAME"));
            columnsDetail.Add(new DataGridColumns("购买单位", "WO_TO_NAME"));
            // Only the detail layout marks the output date as DateTime and sorts on it; in month
            // and year mode that column holds the period text.
            columnsDetail.Add(new DataGridColumns("出库日期", "WO_OUTPUT_DATE", FieldType.DateTime, OrderType.Ascending));

            if (Statics.ChemicalDisplayImage)
            {
                columnsDetailByMY.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            }
            else
            {
                columnsDetailByMY.Add(new DataGridColumns("化学品类型", "CHEMICAL_TYPE"));
                columnsDetailByMY.Add(new DataGridColumns("化学品名称", "WO_PC_CATE_NAME"));
            }
            columnsDetailByMY.Add(new DataGridColumns("销售数量", "WO_QTY"));
            columnsDetailByMY.Add(new DataGridColumns("计量单位", "WO_UNIT"));
            columnsDetailByMY.Add(new DataGridColumns("库房名称", "WI_NAME"));
            columnsDetailByMY.Add(new DataGridColumns("出库日期", "WO_OUTPUT_DATE"));

            if (Statics.ChemicalDisplayImage)
            {
                columnsBuy.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            }
            else
            {
                // The buyer layout shows WO_PC_CATE_CODE as the type column, which BindDataByBuy
                // overwrites with the class label.
                columnsBuy.Add(new DataGridColumns("化学品类型", "WO_PC_CATE_CODE"));
                columnsBuy.Add(new DataGridColumns("化学品名称", "WO_PC_CATE_NAME"));
            }
            columnsBuy.Add(new DataGridColumns("销售数量", "WO_QTY"));
            columnsBuy.Add(new DataGridColumns("计量单位", "WO_UNIT"));
            columnsBuy.Add(new DataGridColumns("库房名称", "WI_NAME"));
            columnsBuy.Add(new DataGridColumns("购买单位", "WO_TO_NAME"));

            // The helper must exist before BindData, which subscribes to it and calls Query.
            this.br = new WarehouseOutputHelper(this);
            this.ucDataReportGrid1.PopulateData(columnsDetail);
            this.ucDataReportGrid1.DataGridView.Caption = "销售出库报表";
            this.BindData();

            // Removing these items leaves only names that ucDateTypeSelect1_ChangeColumn handles;
            // any other name falls into its detail branch.
            ucDateTypeSelect1.RemoveItem("按销售单位统计");
            ucDateTypeSelect1.RemoveItem("按收货单位统计");

            this.ucDateTypeSelect1.ChangeColumn += new CommonCtrls.ExtendCtls.UCDateTypeSelect.ChangeColumns(ucDateTypeSelect1_ChangeColumn);
        }
        //根据下拉菜单选择不同而改变各查询条件
        void ucDateTypeSelect1_ChangeColumn(string strTypeName)
        {
            // Each branch stores the mode, rebinds, sets the grid flags, then calls the radio
            // handler with null arguments so an open chart is redrawn from the new dtView.
            if (strTypeName == "按购买单位统计")
            {
                type = "按购买单位统计";
                this.BindDataByBuy();
                ucDataReportGrid1.isRadio = true;
                this.bcRadioGroup1_SelectedIndexChanged(this, null);
            }
            else if (strTypeName == "按年度统计" || strTypeName == "按月份统计")
            {
                type = strTypeName;
                this.BindDataByMY();
                if (strTypeName == "按年度统计")
                {
                    ucDataReportGrid1.isYear = true;
                }
                else
                {
                    ucDataReportGrid1.isYear = false;
                }
                ucDataReportGrid1.isRadio = false;
                this.bcRadioGroup1_SelectedIndexChanged(this, null);
            }
            else
            {
                // Detail mode restores its own layout before BindData, because the grouped binders
                // replaced the grid's columns with theirs.
                type = strTypeName;
                this.ucDataReportGrid1.PopulateData(columnsDetail);
                this.BindData();
                ucDataReportGrid1.isRadio = true;
                this.bcRadioGroup1_SelectedIndexChanged(this, null);
            }

        }
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Reruns the current mode's binder with the present date and advanced-query state.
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
        private void BindData()
        {
            br.OnQueryEnd += new KernelUtils.QueryEnd(br_OnQueryEnd);
            string filter = this.ucDateTypeSelect1.GetDateTimeFilter("WO_OUTPUT_DATE");

            // At a working width of 1024 pixels or less the narrow control supplies the criteria,
            // otherwise the wide one, matching the control lbSeniorQuery_Click shows.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                filter += this.ucSenQueryBuyRep1.GetQueryFilter("WO_PC_CATE_CODE", "WI_NAME", "WO_LICENSE_NO");
            }
            else
            {
                filter += this.ucSenQueryBuyRepW1.GetQueryFilter("WO_PC_CATE_CODE", "WI_NAME", "WO_LICENSE_NO");
            }
            // Keeps sales-outbound rows only, via the enum string; the grouped binders write this
            // type code as a literal instead.
            filter += " AND (WO_TYPE='" + Helper.GetEnumStr(SysEnums.WarehouseOutputType.SELL_STOCK_OUT) + "')";
            // The IS NULL test keeps rows with no status, which the <> comparison alone would drop
            // under SQL null rules.
            filter += "AND (STATUS <> '9109' OR STATUS IS NULL)";
            // The grid and dtView are filled later in br_OnQueryEnd, not when this call returns.
            br.Query(filter);
        }

        void br_OnQueryEnd(List<object> result)
        {
            // The grid binds the entity list directly; dtView is rebuilt beside it for the chart.
            this.ucDataReportGrid1.GridViewBindData(result);
            this.dtView.Rows.Clear();
            DataRow dr;
            foreach (object t in result)
            {
                PIS.Entities.BS_WAREHOUSE_OUTPUT entity = t as PIS.Entities.BS_WAREHOUSE_OUTPUT;
                dr = this.dtView.NewRow();
                // The yyyy-MM-dd text is converted back into the DateTime column, so the chart
                // gets the date without its time of day.
                dr["ALERT_DATE"] = entity.WO_OUTPUT_DATE.ToString("yyyy-MM-dd");
                dr["QTY"] = entity.WO_QTY;
                dr["CHEMICAL"] = entity.WO_PC_CATE_NAME;
                this.dtView.Rows.Add(dr);
            
            }
        }

        private void BindDataByMY()
        {
            // The selector's period text replaces every row's date below, so each grouped row
            // shows the chosen period.
            string period = this.ucDateTypeSelect1.GetDateTime();
            string filter = this.ucDateTypeSelect1.GetDateTimeFilter("WO_OUTPUT_DATE");
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                filter += this.ucSenQueryBuyRep1.GetQueryFilter("WO_PC_CATE_CODE", "WI_NAME", "WO_LICENSE_NO");
            }
            else
            {
                filter += this.ucSenQueryBuyRepW1.GetQueryFilter("WO_PC_CATE_CODE", "WI_NAME", "WO_LICENSE_NO");
            }
            filter += "AND (STATUS <> '9109' OR STATUS IS NULL)";
            // The inner select filters; the outer one totals quantity per chemical name, code and
            // warehouse and keeps the largest unit. For example, three rows of one chemical in one
            // warehouse with quantities 5, 3 and 2 become one row with WO_QTY 10. DATE is not
            // grouped, so SQLite takes it from one row of the group.
            string str = "select WO_OUTPUT_DATE DATE,WO_PC_CATE_CODE,WO_PC_CATE_NAME,max(WO_UNIT) WO_UNIT,'销售出库' as TYPE,sum(WO_QTY) WO_QTY,WI_NAME from (select WO_OUTPUT_DATE,WO_PC_CATE_CODE,WO_PC_CATE_NAME,WO_UNIT,'销售出库' as TYPE,WO_QTY,WI_NAME from bs_warehouse_output where " + filter + " AND (WO_TYPE='0802')";
            string str3 = ") group by WO_PC_CATE_NAME,WO_PC_CATE_CODE,WI_NAME";

            DataTable dt = new DataTable();
            dt = Elvonex.Data.SqliteOperateDataHelper.ExecuteDataTable(str + str3);
            // Added after the query, so both columns start empty and the loop fills them.
            dt.Columns.Add("WO_OUTPUT_DATE", Type.GetType("System.String"));
            dt.Columns.Add("CHEMICAL", Type.GetType("System.String"));
            foreach (DataRow row in dt.Rows)
            {
                row["WO_OUTPUT_DATE"] = period;
                // The first two characters of the code give the class: "01" first, "02" second,
                // anything else third. For a code "0105" and name X, the type column becomes "第一类"
                // and CHEMICAL becomes "X(第一类)".
                if (row["WO_PC_CATE_CODE"].ToString().Substring(0, 2) == "01")
                {
                    row["WO_PC_CATE_CODE"] = "第一类";
                    row["CHEMICAL"] = row["WO_PC_CATE_NAME"].ToString() + "(第一类)";
                }
                else if (row["WO_PC_CATE_CODE"].ToString().Substring(0, 2) == "02")
                {
                    row["WO_PC_CATE_CODE"] = "第二类";
                    row["CHEMICAL"] = row["WO_PC_CATE_NAME"].ToString() + "(第二类)";
                }
                else
                {
                    row["WO_PC_CATE_CODE"] = "第三类";
                    row["CHEMICAL"] = row["WO_PC_CATE_NAME"].ToString() + "(第三类)";
                }
            }
            // dtView takes the plain chemical name, not the suffixed CHEMICAL text, and its date
            // comes from the grouped DATE value.
            this.dtView.Rows.Clear();
            foreach (DataRow item in dt.Rows)
            {
                DataRow dr= this.dtView.NewRow();
                dr["ALERT_DATE"] = item["DATE"].ToString();
                dr["QTY"] = item["WO_QTY"];
                dr["CHEMICAL"] = item["WO_PC_CATE_NAME"].ToString();
                this.dtView.Rows.Add(dr);
            }
            // The layout is set before binding so the grid's columns match this DataTable.
            this.ucDataReportGrid1.PopulateData(columnsDetailByMY);
            this.ucDataReportGrid1.GridViewBindDataDT(dt);
        }

        private void BindDataByBuy()
        {
            string filter = this.ucDateTypeSelect1.GetDateTimeFilter("WO_OUTPUT_DATE");
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                filter += this.ucSenQueryBuyRep1.GetQueryFilter("WO_PC_CATE_CODE", "WI_NAME", "WO_LICENSE_NO");
            }
            else
            {
                filter += this.ucSenQueryBuyRepW1.GetQueryFilter("WO_PC_CATE_CODE", "WI_NAME", "WO_LICENSE_NO");
            }
            filter += "AND (STATUS <> '9109' OR STATUS IS NULL)";

            // Same query as the year and month binder, with the buyer added to the select and the
            // grouping, so each row totals one buyer, chemical and warehouse.
            string str = "select WO_OUTPUT_DATE DATE,WO_PC_CATE_CODE,WO_PC_CATE_NAME,max(WO_UNIT) WO_UNIT,'销售出库' as TYPE,sum(WO_QTY) WO_QTY,WO_TO_NAME,WI_NAME from (select WO_OUTPUT_DATE,WO_PC_CATE_CODE,WO_PC_CATE_NAME,WO_UNIT,'销售出库' as TYPE,WO_QTY,WO_TO_NAME,WI_NAME from bs_warehouse_output where " + filter + " AND (WO_TYPE='0802')";
            string str3 = ") group by WO_TO_NAME,WO_PC_CATE_NAME,WO_PC_CATE_CODE,WI_NAME";

            DataTable dt = new DataTable();
            dt = Elvonex.Data.SqliteOperateDataHelper.ExecuteDataTable(str + str3);
            dt.Columns.Add("CHEMICAL", Type.GetType("System.String"));
            foreach (DataRow row in dt.Rows)
            {
                // Same two-character class mapping as in BindDataByMY; there is no period column
                // here.
                if (row["WO_PC_CATE_CODE"].ToString().Substring(0, 2) == "01")
                {
                    row["WO_PC_CATE_CODE"] = "第一类";
                    row["CHEMICAL"] = row["WO_PC_CATE_NAME"].ToString() + "(第一类)";
                }
                else if (row["WO_PC_CATE_CODE"].ToString().Substring(0, 2) == "02")
                {
                    row["WO_PC_CATE_CODE"] = "第二类";
                    row["CHEMICAL"] = row["WO_PC_CATE_NAME"].ToString() + "(第二类)";
                }
                else
                {
                    row["WO_PC_CATE_CODE"] = "第三类";
                    row["CHEMICAL"] = row["WO_PC_CATE_NAME"].ToString() + "(第三类)";
                }
            }
            this.dtView.Rows.Clear();
            foreach (DataRow item in dt.Rows)
            {
                DataRow dr = this.dtView.NewRow();
                dr["ALERT_DATE"] = item["DATE"].ToString();
                dr["QTY"] = item["WO_QTY"];
                dr["CHEMICAL"] = item["WO_PC_CATE_NAME"].ToString();
                this.dtView.Rows.Add(dr);
            }
            this.ucDataReportGrid1.PopulateData(columnsBuy);
            this.ucDataReportGrid1.GridViewBindDataDT(dt);
        }

        private void bcRadioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the list and hides the chart; index 1 shows the chart built from dtView.
            switch (this.bcRadioGroup1.SelectedIndex)
            {
                //列表
                case 0:
                    this.ucDataReportGrid1.ShowCharts(false);
                    break;
                //图表
                case 1:
                    // The flags are refreshed only when dtView has rows; with no rows the chart is
                    // shown with whatever flags were last set.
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
                    // The grid shares this DataTable instance, so later binders clearing and
                    // refilling dtView change what the grid holds.
                    ucDataReportGrid1.dtCHEMICAL = this.dtView;
                    ucDataReportGrid1.title = this.Text;
                    ucDataReportGrid1.ShowCharts(true);
                    break;
            }
        }
        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            // Binders read this control's filter whether or not it is visible, so collapsing calls
            // Reset on it before hiding.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                if (!this.showSenior)
                {
                    this.lbSeniorQuery.Image = Resources.up;
                    this.ucSenQueryBuyRep1.Visible = true;
                    // 74 pixels fits the 27-pixel top row plus the narrow control's 44-pixel
                    // height, placed at y 27.
                    this.bcPanel1.Height = 74;
                    this.showSenior = true;
                }
                else
                {
                    this.lbSeniorQuery.Image = Resources.down;
                    this.ucSenQueryBuyRep1.Visible = false;
                    this.ucSenQueryBuyRep1.Reset();
                    this.bcPanel1.Height = 28;
                    this.showSenior = false;
                }
            }
            else
            {
                if (!this.showSenior)
                {
                    this.lbSeniorQuery.Image = Resources.up;
                    ucSenQueryBuyRepW1.Visible = true;
                    // 50 pixels fits the 27-pixel top row plus the wide control's 21-pixel height;
                    // collapsing returns both cases to 28.
                    this.bcPanel1.Height = 50;
                    this.showSenior = true;
                }
                else
                {
                    this.lbSeniorQuery.Image = Resources.down;
                    ucSenQueryBuyRepW1.Visible = false;
                    this.ucSenQueryBuyRepW1.Reset();
                    this.bcPanel1.Height = 28;
                    this.showSenior = false;
                }
            }
        }
    }
}
