/*
 * Builds a yearly per-chemical stock summary for the enterprise in Statics.EM_ID from SQLite
 * warehouse and licence tables, caches it as "<year>ReportYear.xml" in the startup folder, and
 * shows that file in the grid. On load the form reads the current year's cached file if it exists;
 * otherwise it queries the database, writes the file and reloads the grid from it. The grid is
 * always filled from the XML file, never straight from the built table, so it shows exactly what
 * was saved. Statics.ReportYear is shared state: the search handler sets it, and the upload
 * handler and the subscribed notification read it, using the current year when it is 0.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CommonCtrls;
using PIS.Utils;
using PIS.Entities;
using WebAccess;
using DevExpress.XtraGrid.Columns;
using CommonCtrls.BaseCtrls;
using CommonCtrls.UserCtrls.BaseControl;
using CommonCtrls.ExtendCtls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Text;

namespace DrabeVia
{
    public partial class frmReportYear : frmBase
    {
        /// <summary>
        /// File name for the current year. Because the field is static, the year is fixed when the
        /// type is first used, not each time a form opens.
        /// </summary>
        static string strName = DateTime.Now.Year + "ReportYear.xml";
        /// <summary>
        /// Full path of the current year's cache file, built when each form is constructed. Load
        /// and GetXmlInfo() read this path, so a form left open across New Year keeps the old
        /// year's path.
        /// </summary>
        string strPath = Application.StartupPath + "\\" + DateTime.Now.Year + "ReportYear.xml";
        /// <summary>
        /// Static year used by GetXmlInfoForRefresh(); like strName, it is fixed when the type is
        /// first used.
        /// </summary>
        static int currentYear = DateTime.Now.Year;
        public frmReportYear()
        {
            InitializeComponent();
            // On this notification the grid is reloaded from the cached file only; the database is
            // not queried again.
            Subscribe<EventArgs<MainFormNotify, WebAccessBase, frmReportYear>>().HandlerOne += new EventHandler<EventArgs<MainFormNotify, WebAccessBase, frmReportYear>>(frmReportYear_HandlerOne);
        }
        /// <summary>
        /// 年份变化时后读取的文件变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void frmReportYear_HandlerOne(object sender, EventArgs<MainFormNotify, WebAccessBase, frmReportYear> e)
        {
            // A value of 0 means no year has been chosen through the search box yet. Neither
            // branch creates a file, so if the chosen year has no cache file the grid is left
            // empty.
            if (Statics.ReportYear != 0)
            {
                GetXmlInfoForRefresh(Statics.ReportYear);
            }
            else
            {
                GetXmlInfoForRefresh();
            }
        }

        #region --窗体控件加载

        /// <summary>
        /// 窗体加载，控件初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmReportYear_Load(object sender, EventArgs e)
        {
            userAddForReport1.IsShowButton = true;
            userYearQuery1.SetLocation = true;
            // If the current year's cache file exists it is shown as it is; otherwise the report
            // is rebuilt from the database, which also loads the grid.
            FileInfo fileInfo = new FileInfo(strPath);
            if (fileInfo.Exists)
            {
                GetXmlInfo();
            }
            else
            {
                CreateXMLForDataBase();
            }
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so a value can sit inside the quoted SQL literals built below;
        /// for example a'b becomes a''b. Null is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region 读取数据库重新创建XML文件
        /// <summary>
        /// //读取数据库重新创建XML文件
        /// </summary>
        public void CreateXMLForDataBase()
        {
            // The year is fixed at the current year. The file name at the end of this method uses
            // DateTime.Now.Year again, so both refer to the same year.
            int year = DateTime.Now.Year;
            DataTable dt = new DataTable();
            // The ten column names become the XML element names in DataTableToXml and then the
            // grid headers after ReadXml. Renaming one changes the file format, and files written
            // earlier keep the old headers.
            dt.Columns.Add("化学品名称及单位");
            dt.Columns.Add("年初库存数量");
            dt.Columns.Add("生产数量");
            dt.Columns.Add("购买数量");
            dt.Columns.Add("使用数量");
            dt.Columns.Add("销售数量");
            dt.Columns.Add("年末数量");
            dt.Columns.Add("运输数量");
            dt.Columns.Add("进口数量");
            dt.Columns.Add("出口数量");
            // One report row per distinct (name, code, unit) held in the store for this
            // enterprise, so a code stocked in two units gives two rows.
            string sql = "select   distinct  pc_cate_name,pc_cate_code,unit from bs_warehouse_store WHERE EM_ID='" + EscapeSql(Statics.EM_ID) + "'";
            DataTable dtInfo = Elvonex.Data.SqliteOperateDataHelper.ExecuteDataTable(sql);
            try
            {
                foreach (DataRow drInfo in dtInfo.Rows)
                {
                    DataRow row = dt.NewRow();
                    // The code is escaped before use in SQL. The unit is escaped only after it has
                    // been used in the display label, so the label shows the unit unchanged.
                    string pc_cate_code = EscapeSql(drInfo[1].ToString());
                    string Unit = drInfo[2].ToString();
                    row["化学品名称及单位"] = drInfo[0].ToString() + "(" + Unit + ")";
                    Unit = EscapeSql(Unit);

                    string emId = EscapeSql(Statics.EM_ID);

                    //取上年初库存
                    #region 取上年初库存
                    string sqlcurrinput = "select SUM(wii_qty) from BS_WAREHOUSE_INPUT WHERE  EM_ID='" + emId + "' AND  WII_PC_CATE_CODE='" + pc_cate_code + "' AND WII_UNIT='" + Unit + "' AND  CREATEDATE < '" + (year - 1) + "-12-31 23:59:59'";
                    // Opening stock is all input minus all output whose CREATEDATE is before
                    // "(year-1)-12-31 23:59:59"; for year 2024 the bound is "2023-12-31 23:59:59".
                    // The bounds are text literals, so they order correctly only against dates
                    // stored as text in the same yyyy-MM-dd HH:mm:ss layout.
                    string drcurrinput = Elvonex.Data.SqliteOperateDataHelper.ExecuteScalar(sqlcurrinput);
                    string sqlcurroutput = "select SUM(WO_QTY) from BS_WAREHOUSE_OUTPUT WHERE  CREATEDATE < '" + (year - 1) + "-12-31 23:59:59' AND EM_ID='" + emId + "' AND WO_PC_CATE_CODE='" + pc_cate_code + "'AND  WO_UNIT='" + Unit + "'";
                    string drcurroutput = Elvonex.Data.SqliteOperateDataHelper.ExecuteScalar(sqlcurroutput);
                    // An empty scalar result is treated as zero so decimal.Parse succeeds. Any
                    // other non-numeric text makes Parse throw, which ends the loop in the catch
                    // below.
                    if (drcurroutput == "")
                    {
                        drcurroutput = "0";
                    }
                    if (drcurrinput == "")
                    {
                        drcurrinput = "0";
                    }
                    // Example: inputs 120 and outputs 45 give 75. This value is reused as the
                    // starting point for the closing quantity.
                    decimal str = decimal.Parse(drcurrinput) - decimal.Parse(drcurroutput);
                    row["年初库存数量"] = str.ToString();
                    #endregion

                    //计算全年生产数量
                    #region 计算全年生产数量
                    string sqlSc = "select SUM(WII_QTY) from bs_warehouse_input WHERE WII_TYPE='0701' AND  WII_DATE >'" + year + "-01-01 00:00:00'  AND  EM_ID='" + emId + "' AND WII_PC_CATE_CODE='" + pc_cate_code + "'  AND  WII_UNIT='" + Unit + "' AND  WII_DATE <'" + year + "-12-31 23:59:59' ";
                    // Production is input of type '0701' whose WII_DATE falls strictly inside the
                    // year. The sum is stored as the raw scalar text, without parsing.
                    string drSc = Elvonex.Data.SqliteOperateDataHelper.ExecuteScalar(sqlSc);
                    if (drSc == "")
                    {
                        drSc = "0";
                    }
                    row["生产数量"] = drSc;
                    #endregion

                    //计算全年购买数量
                    #region 计算全年购买数量
                    string sqlGM = "select  SUM(PC_QTY)  from bs_license  WHERE EM_ID='" + emId + "' AND  type_code='8001'  AND pc_cate_code='" + pc_cate_code + "' AND pc_unit='" + Unit + "'  AND ADATE <'" + year + "-12-31 23:59:59' AND ADATE >'" + year + "-01-01 00:00:00'";
                    // Purchases come from licence records of type '8001' whose ADATE falls inside
                    // the year.
                    string drGM = Elvonex.Data.SqliteOperateDataHelper.ExecuteScalar(sqlGM);
                    if (drGM == "")
                    {
                        drGM = "0";
                    }
                    row["购买数量"] = drGM;
                    #endregion

                    //计算全年使用数量
                    #region 计算全年使用数量
                    string sqlSy = "select SUM(WO_QTY) from bs_warehouse_output WHERE WO_TYPE='0801' AND WO_OUTPUT_DATE > '" + year + "-01-01 00:00:00 ' AND  WO_OUTPUT_DATE < '" + year + "-12-31 23:59:59' AND EM_ID='" + emId + "'  AND  WO_PC_CATE_CODE='" + pc_cate_code + "' AND  wo_unit='"+Unit+"'";
                    // Use is output of type '0801' inside the year.
                    string drSy = Elvonex.Data.SqliteOperateDataHelper.ExecuteScalar(sqlSy);
                    if (drSy == "")
                    {
                        drSy = "0";
                    }
                    row["使用数量"] = drSy;
                    #endregion

                    //计算全年销售数量
                    #region 计算全年销售数量
                    string sqlXS = "select SUM(WO_QTY) from bs_warehouse_output WHERE WO_TYPE='0802' AND (WO_OUTPUT_DATE > '" + year + "-01-01 00:00:00' and WO_OUTPUT_DATE < '" + year + "-12-31 23:59:59') AND EM_ID='" + emId + "' and WO_PC_CATE_CODE='" + pc_cate_code + "' AND wo_unit='"+ Unit+"'";
                    // Sales are output of type '0802' inside the year.
                    string drXs = Elvonex.Data.SqliteOperateDataHelper.ExecuteScalar(sqlXS);
                    if (drXs == "")
                    {
                        drXs = "0";
                    }
                    row["销售数量"] = drXs;
                    #endregion

                    //计算全年年末数量
                    #region 计算全年年末数量
                    string sqlCworkinput = "select  sum(WII_QTY)  from BS_WAREHOUSE_INPUT  where em_id='" + emId + "'  and WII_PC_CATE_CODE='" + pc_cate_code + "'  and WII_UNIT='" + Unit + "'  and  WII_INPUT_DATE >'" + year + "-01-01 00:00:00' AND  WII_INPUT_DATE < '" + year + "-12-31 23:59:59' ";
                    // Closing quantity needs the year's inputs of every type, filtered on
                    // WII_INPUT_DATE.
                    string drCworkinput = Elvonex.Data.SqliteOperateDataHelper.ExecuteScalar(sqlCworkinput);
                    if (drCworkinput == "")
                    {
                        drCworkinput = "0";
                    }
                    string sqlCworkoutput = "select sum(WO_QTY) from BS_WAREHOUSE_OUTPUT WHERE   WO_OUTPUT_DATE > '" + year + "-01-01 00:00:00' and WO_OUTPUT_DATE < '" + year + "-12-31 23:59:59' AND  EM_ID='" + emId + "' and WO_PC_CATE_CODE='" + pc_cate_code + "' AND wo_unit='" + Unit + "'";
                    // The year's outputs of every type, filtered on WO_OUTPUT_DATE.
                    string drCworkoutput = Elvonex.Data.SqliteOperateDataHelper.ExecuteScalar(sqlCworkoutput);
                    if (drCworkoutput == "")
                    {
                        drCworkoutput = "0";
                    }
                    // Closing = opening + year inputs − year outputs; for example 75 + 30 − 20 =
                    // 85.
                    decimal allnum = str + decimal.Parse(drCworkinput) - decimal.Parse(drCworkoutput);
                    if (allnum == 0)
                    {
                        allnum = 0;
                    }
                    row["年末数量"] = allnum;
                    #endregion

                    //计算全年运输数量
                    #region 计算全年运输数量
                    string sqlYS = "select sum(pc_qty)  from bs_license  where em_id ='" + emId + "' and  type_code='8002'  and pc_cate_code ='" + pc_cate_code + "' and  pc_unit ='" + Unit + "' and   ADATE >'" + year + "-01-01 00:00:00' AND  ADATE < '" + year + "-12-31 23:59:59' ";
                    // Transport comes from licence records of type '8002' inside the year.
                    string drYs = Elvonex.Data.SqliteOperateDataHelper.ExecuteScalar(sqlYS);
                    if (drYs == "")
                    {
                        drYs = "0";
                    }
                    row["运输数量"] = drYs;
                    #endregion

                    //计算全年进口数量
                    #region 计算全年进口数量
                    string sqlJK = "select SUM(WII_QTY) from bs_warehouse_input WHERE WII_TYPE='0702' AND WII_INPUT_DATE >'" + year + "-01-01 00:00:00' AND  WII_INPUT_DATE < '" + year + "-12-31 23:59:59' AND IMPORT_NO IS NOT NULL AND EM_ID='" + emId + "' and  WII_PC_CATE_CODE='" + pc_cate_code + "'  and  WII_UNIT='" + Unit + "'";
                    // Imports are input of type '0702' inside the year that carry an IMPORT_NO.
                    // Unlike the raw-text columns, this sum is parsed as a decimal.
                    string drJK = Elvonex.Data.SqliteOperateDataHelper.ExecuteScalar(sqlJK);
                    if (drJK == "")
                    {
                        drJK = "0";
                    }
                    decimal importQty = decimal.Parse(drJK);
                    row["进口数量"] = importQty;
                    #endregion

                    //计算全年出口数量
                    #region 计算全年出口数量
                    string sqlCK = "select SUM(WO_QTY) from bs_warehouse_output WHERE WO_TYPE='0802' AND WO_OUTPUT_DATE > '" + year + "-01-01 00:00:00' and WO_OUTPUT_DATE < '" + year + "-12-31 23:59:59' AND OUTPORT_NO IS NOT NULL AND EM_ID='" + emId + "' and WO_PC_CATE_CODE='" + pc_cate_code + "' and  wo_unit='" + Unit + "'";
                    // Exports use the same type '0802' filter as sales plus a non-null OUTPORT_NO,
                    // so every exported quantity is also counted in the sales column.
                    string drCK = Elvonex.Data.SqliteOperateDataHelper.ExecuteScalar(sqlCK);
                    if (drCK == "")
                    {
                        drCK = "0";
                    }
                    decimal exportQty = decimal.Parse(drCK);
                    row["出口数量"] = exportQty;
                    #endregion

                    // A row is added only after all of its queries succeed, so a product that
                    // throws partway leaves no row.
                    dt.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                // The catch sits outside the loop, so one exception stops all remaining products.
                // Rows already added are still written by the block below.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            {
                // This plain block runs after the try/catch whether or not an exception was
                // caught, so the cache file is overwritten with whatever rows were built.
                StringBuilder builder = new StringBuilder();
                builder.Append(DataTableToXml(dt));
                CreateXml(builder.ToString(), DateTime.Now.Year + "ReportYear.xml");
                // Reloads from strPath, which was built when the form was constructed; this
                // matches the file just written only while the year has not changed.
                GetXmlInfo();
            }
        }
        #endregion

        /// <summary>
        /// Runs the same per-product queries as the parameterless overload, but for the given year.
        /// It writes "&lt;year&gt;ReportYear.xml" and reloads through GetXmlInfo(year). A change to
        /// one query set must be repeated in the other overload to keep the two reports consistent.
        /// </summary>
        public void CreateXMLForDataBase(int year)
        {


            DataTable dt = new DataTable();
            dt.Columns.Add("化学品名称及单位");
            dt.Columns.Add("年初库存数量");
            dt.Columns.Add("生产数量");
            dt.Columns.Add("购买数量");
            dt.Columns.Add("使用数量");
            dt.Columns.Add("销售数量");
            dt.Columns.Add("年末数量");
            dt.Columns.Add("运输数量");
            dt.Columns.Add("进口数量");
            dt.Columns.Add("出口数量");
            // Products are taken from the current store contents, not from the chosen year, so a
            // product no longer in stock has no row even for a past year.
            string sql = "select   distinct  pc_cate_name,pc_cate_code,unit from bs_warehouse_store WHERE EM_ID='" + EscapeSql(Statics.EM_ID) + "'";
            DataTable dtInfo = Elvonex.Data.SqliteOperateDataHelper.ExecuteDataTable(sql);
            try
            {
                foreach (DataRow drInfo in dtInfo.Rows)
                {
                    DataRow row = dt.NewRow();
                    string pc_cate_code = EscapeSql(drInfo[1].ToString());
                    string Unit = drInfo[2].ToString();
                    row["化学品名称及单位"] = drInfo[0].ToString() + "(" + Unit + ")";
                    Unit = EscapeSql(Unit);

                    string emId = EscapeSql(Statics.EM_ID);

                    //取上年初库存
                    #region 取上年初库存
                    string sqlcurrinput = "select SUM(wii_qty) from BS_WAREHOUSE_INPUT WHERE  EM_ID='" + emId + "' AND  WII_PC_CATE_CODE='" + pc_cate_code + "' AND WII_UNIT='" + Unit + "' AND  CREATEDATE < '" + (year - 1) + "-12-31 23:59:59'";
                    // For year 2022 the opening-stock cutoff is "2021-12-31 23:59:59"; the result
                    // is inputs minus outputs before that bound.
                    string drcurrinput = Elvonex.Data.SqliteOperateDataHelper.ExecuteScalar(sqlcurrinput);
                    string sqlcurroutput = "select SUM(WO_QTY) from BS_WAREHOUSE_OUTPUT WHERE  CREATEDATE < '" + (year - 1) + "-12-31 23:59:59' AND EM_ID='" + emId + "' AND WO_PC_CATE_CODE='" + pc_cate_code + "'AND  WO_UNIT='" + Unit + "'";
                    string drcurroutput = Elvonex.Data.SqliteOperateDataHelper.ExecuteScalar(sqlcurroutput);
                    if (drcurroutput == "")
                    {
                        drcurroutput = "0";
                    }
                    if (drcurrinput == "")
                    {
                        drcurrinput = "0";
                    }
                    decimal str = decimal.Parse(drcurrinput) - decimal.Parse(drcurroutput);
                    row["年初库存数量"] = str.ToString();
                    #endregion

                    //计算全年生产数量
                    #region 计算全年生产数量
                    string sqlSc = "select SUM(WII_QTY) from bs_warehouse_input WHERE WII_TYPE='0701' AND  WII_DATE >'" + year + "-01-01 00:00:00'  AND  EM_ID='" + emId + "' AND WII_PC_CATE_CODE='" + pc_cate_code + "'  AND  WII_UNIT='" + Unit + "' AND  WII_DATE <'" + year + "-12-31 23:59:59' ";
                    string drSc = Elvonex.Data.SqliteOperateDataHelper.ExecuteScalar(sqlSc);
                    if (drSc == "")
                    {
                        drSc = "0";
                    }
                    row["生产数量"] = drSc;
                    #endregion

                    //计算全年购买数量
                    #region 计算全年购买数量
                    string sqlGM = "select  SUM(PC_QTY)  from bs_license  WHERE EM_ID='" + emId + "' AND  type_code='8001'  AND pc_cate_code='" + pc_cate_code + "' AND pc_unit='" + Unit + "'  AND ADATE <'" + year + "-12-31 23:59:59' AND ADATE >'" + year + "-01-01 00:00:00'";
                    string drGM = Elvonex.Data.SqliteOperateDataHelper.ExecuteScalar(sqlGM);
                    if (drGM == "")
                    {
                        drGM = "0";
                    }
                    row["购买数量"] = drGM;
                    #endregion

                    //计算全年使用数量
                    #region 计算全年使用数量
                    string sqlSy = "select SUM(WO_QTY) from bs_warehouse_output WHERE WO_TYPE='0801' AND WO_OUTPUT_DATE > '" + year + "-01-01 00:00:00 ' AND  WO_OUTPUT_DATE < '" + year + "-12-31 23:59:59' AND EM_ID='" + emId + "'  AND  WO_PC_CATE_CODE='" + pc_cate_code + "' AND  wo_unit='" + Unit + "'";
                    string drSy = Elvonex.Data.SqliteOperateDataHelper.ExecuteScalar(sqlSy);
                    if (drSy == "")
                    {
                        drSy = "0";
                    }
                    row["使用数量"] = drSy;
                    #endregion

                    //计算全年销售数量
                    #region 计算全年销售数量
                    string sqlXS = "select SUM(WO_QTY) from bs_warehouse_output WHERE WO_TYPE='0802' AND (WO_OUTPUT_DATE > '" + year + "-01-01 00:00:00' and WO_OUTPUT_DATE < '" + year + "-12-31 23:59:59') AND EM_ID='" + emId + "' and WO_PC_CATE_CODE='" + pc_cate_code + "' AND wo_unit='" + Unit + "'";
                    string drXs = Elvonex.Data.SqliteOperateDataHelper.ExecuteScalar(sqlXS);
                    if (drXs == "")
                    {
                        drXs = "0";
                    }
                    row["销售数量"] = drXs;
                    #endregion

                    //计算全年年末数量
                    #region 计算全年年末数量
                    string sqlCworkinput = "select  sum(WII_QTY)  from BS_WAREHOUSE_INPUT  where em_id='" + emId + "'  and WII_PC_CATE_CODE='" + pc_cate_code + "'  and WII_UNIT='" + Unit + "'  and  WII_INPUT_DATE >'" + year + "-01-01 00:00:00' AND  WII_INPUT_DATE < '" + year + "-12-31 23:59:59' ";
                    string drCworkinput = Elvonex.Data.SqliteOperateDataHelper.ExecuteScalar(sqlCworkinput);
                    if (drCworkinput == "")
                    {
                        drCworkinput = "0";
                    }
                    string sqlCworkoutput = "select sum(WO_QTY) from BS_WAREHOUSE_OUTPUT WHERE   WO_OUTPUT_DATE > '" + year + "-01-01 00:00:00' and WO_OUTPUT_DATE < '" + year + "-12-31 23:59:59' AND  EM_ID='" + emId + "' and WO_PC_CATE_CODE='" + pc_cate_code + "' AND wo_unit='" + Unit + "'";
                    string drCworkoutput = Elvonex.Data.SqliteOperateDataHelper.ExecuteScalar(sqlCworkoutput);
                    if (drCworkoutput == "")
                    {
                        drCworkoutput = "0";
                    }
                    // Same closing formula: opening plus this year's inputs of all types minus
                    // this year's outputs of all types.
                    decimal allnum = str + decimal.Parse(drCworkinput) - decimal.Parse(drCworkoutput);
                    if (allnum == 0)
                    {
                        allnum = 0;
                    }
                    row["年末数量"] = allnum;
                    #endregion

                    //计算全年运输数量
                    #region 计算全年运输数量
                    string sqlYS = "select sum(pc_qty)  from bs_license  where em_id ='" + emId + "' and  type_code='8002'  and pc_cate_code ='" + pc_cate_code + "' and  pc_unit ='" + Unit + "' and   ADATE >'" + year + "-01-01 00:00:00' AND  ADATE < '" + year + "-12-31 23:59:59' ";
                    string drYs = Elvonex.Data.SqliteOperateDataHelper.ExecuteScalar(sqlYS);
                    if (drYs == "")
                    {
                        drYs = "0";
                    }
                    row["运输数量"] = drYs;
                    #endregion

                    //计算全年进口数量
                    #region 计算全年进口数量
                    string sqlJK = "select SUM(WII_QTY) from bs_warehouse_input WHERE WII_TYPE='0702' AND WII_INPUT_DATE >'" + year + "-01-01 00:00:00' AND  WII_INPUT_DATE < '" + year + "-12-31 23:59:59' AND IMPORT_NO IS NOT NULL AND EM_ID='" + emId + "' and  WII_PC_CATE_CODE='" + pc_cate_code + "'  and  WII_UNIT='" + Unit + "'";
                    string drJK = Elvonex.Data.SqliteOperateDataHelper.ExecuteScalar(sqlJK);
                    if (drJK == "")
                    {
                        drJK = "0";
                    }
                    decimal importQty = decimal.Parse(drJK);
                    row["进口数量"] = importQty;
                    #endregion

                    //计算全年出口数量
                    #region 计算全年出口数量
                    string sqlCK = "select SUM(WO_QTY) from bs_warehouse_output WHERE WO_TYPE='0802' AND WO_OUTPUT_DATE > '" + year + "-01-01 00:00:00' and WO_OUTPUT_DATE < '" + year + "-12-31 23:59:59' AND OUTPORT_NO IS NOT NULL AND EM_ID='" + emId + "' and WO_PC_CATE_CODE='" + pc_cate_code + "' and  wo_unit='" + Unit + "'";
                    // Exports again reuse the sales type '0802', narrowed to rows with an
                    // OUTPORT_NO.
                    string drCK = Elvonex.Data.SqliteOperateDataHelper.ExecuteScalar(sqlCK);
                    if (drCK == "")
                    {
                        drCK = "0";
                    }
                    decimal exportQty = decimal.Parse(drCK);
                    row["出口数量"] = exportQty;
                    #endregion

                    dt.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                // One failure ends the loop for all remaining products; the rows built so far are
                // still saved below.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            {
                StringBuilder builder = new StringBuilder();
                builder.Append(DataTableToXml(dt));
                // Overwrites the cache file for the given year, then shows that file rather than
                // the in-memory table.
                CreateXml(builder.ToString(), year + "ReportYear.xml");
                GetXmlInfo(year);
            }
        }
        /// <summary>
        /// Writes an XML declaration line, then the body, to the named file in the startup folder,
        /// replacing any existing file.
        /// </summary>
        public void CreateXml(string val, string filename)
        {
            UnicodeEncoding encoding = new UnicodeEncoding();
            // StreamWriter's default encoding is UTF-8, which matches the declaration written on
            // the next line.
            StreamWriter writer = new StreamWriter(Application.StartupPath + "\\" + filename);
            writer.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            writer.WriteLine(val);
            writer.Close();
            writer.Dispose();
        }

        /// <summary>
        /// Serialises the table as a root XmlTable with one "rows" element per row and one child
        /// element per column, named after that column. When DataSet.ReadXml reads the file back,
        /// the repeated "rows" elements become its first table.
        /// </summary>
        public string DataTableToXml(DataTable dt)
        {
            string guid = "'" + Guid.NewGuid().ToString() + "'";
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(@"<XmlTable>");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                builder.AppendLine(@"    <rows    > ");
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    // Cell text is escaped by SecurityElement.Escape (&, <, >, quotes), but column
                    // names are not, so every column name must be a valid XML element name.
                    // Example: a cell holding A<B is written as A&lt;B.
                    builder.AppendLine(@"        <" + dt.Columns[j].ColumnName + ">" + System.Security.SecurityElement.Escape(dt.Rows[i][j].ToString()) + @"</" + dt.Columns[j].ColumnName + @"> ");
                }
                builder.AppendLine(@"    </rows  > ");
            }
            builder.AppendLine(@"</XmlTable>");
            return builder.ToString();
        }
        /// <summary>
        /// Shows the file at strPath. If the file is missing, the grid keeps its current data
        /// source, unlike the year overloads, which clear it first.
        /// </summary>
        private void GetXmlInfo()
        {
            try
            {
                string pathResult = strPath;
                FileInfo fileResult = new FileInfo(pathResult);
                if (fileResult.Exists)
                {
                    //xml文件名 
                    DataSet dsXml = new DataSet();
                    dsXml.ReadXml(strPath);
                    // If ReadXml yields no table, this index throws, and the catch clears the grid
                    // and shows the message.
                    gridControl1.DataSource = dsXml.Tables[0];
                }
            }
            catch (Exception ex)
            {
                gridControl1.DataSource = null;
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 堆存文件年份变化
        /// </summary>
        /// <param name="year">年份</param>
        private void GetXmlInfo(int year)
        {
            // Clears the grid first, so a year with no cache file shows an empty grid.
            this.gridControl1.DataSource = null;
            try
            {
                //查询当前xml文件
                string pathResult = Application.StartupPath + "\\" + year + "ReportYear.xml";
                FileInfo fileResult = new FileInfo(pathResult);

                //判断并返回
                if (fileResult.Exists)
                {
                    //xml文件名 
                    DataSet dsXml = new DataSet();
                    dsXml.ReadXml(pathResult);
                    this.gridControl1.DataSource = dsXml.Tables[0];
                }
            }
            catch (Exception ex)
            {
                gridControl1.DataSource = null;
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void GetXmlInfoForRefresh()
        {
            // Same as GetXmlInfo(int), but uses the static currentYear. It is used by the
            // notification handler when no year has been chosen.
            this.gridControl1.DataSource = null;
            try
            {
                //查询当前xml文件
                string pathResult = Application.StartupPath + "\\" + currentYear + "ReportYear.xml";
                FileInfo fileResult = new FileInfo(pathResult);

                //判断并返回
                if (fileResult.Exists)
                {
                    //xml文件名 
                    DataSet dsXml = new DataSet();
                    dsXml.ReadXml(pathResult);
                    this.gridControl1.DataSource = dsXml.Tables[0];
                }
            }
            catch (Exception ex)
            {
                gridControl1.DataSource = null;
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 堆存文件年份变化
        /// </summary>
        /// <param name="year">年份</param>
        private void GetXmlInfoForRefresh(int year)
        {
            // Body identical to GetXmlInfo(int): clear the grid, then load "<year>ReportYear.xml"
            // if it exists.
            this.gridControl1.DataSource = null;
            try
            {
                //查询当前xml文件
                string pathResult = Application.StartupPath + "\\" + year + "ReportYear.xml";
                FileInfo fileResult = new FileInfo(pathResult);

                //判断并返回
                if (fileResult.Exists)
                {
                    //xml文件名 
                    DataSet dsXml = new DataSet();
                    dsXml.ReadXml(pathResult);
                    this.gridControl1.DataSource = dsXml.Tables[0];
                }
            }
            catch (Exception ex)
            {
                gridControl1.DataSource = null;
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        #region --Event
        private void userAddForReport1_OnEdit(object sender, EventArgs e)
        {
            // The focused row of a grid bound to a DataTable comes back as a DataRowView. A null
            // result, when no row is focused, survives the cast and returns at the next check.
            object  dataRowView1 = this.gridView2.GetFocusedRow();

            DataRowView dr = (DataRowView)dataRowView1;
            if (dr == null) return;
            object[] row = dr.Row.ItemArray;
            row[0].ToString();
            if (row == null) return;
            // ItemArray gives the row's values in column order, matching the ten columns above,
            // and they are passed to the edit form.
            frmReportYearEdit frm = new frmReportYearEdit(row);
            frm.Show();
        }
        #endregion

        private void ucDataGridView1_DoubleClick(object sender, EventArgs e)
        {

        }

        private void gridControl1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking anywhere on the grid control opens the edit form for whichever row
            // is focused, not necessarily the cell under the pointer.
            object  dataRowView1 = this.gridView2.GetFocusedRow();
             
             DataRowView dr = (DataRowView)dataRowView1;
             if (dr == null) return;
             object[] row = dr.Row.ItemArray;
             row[0].ToString();
             if (row == null) return;
             frmReportYearEdit frm = new frmReportYearEdit(row);
             frm.Show();  
        }

        private void userAddForReport1_OnUpload(object sender, EventArgs e)
        {
            // Rebuilds from the database and overwrites the cache file for the chosen year, or for
            // the current year when none has been chosen.
            if (Statics.ReportYear != 0)
            {
                CreateXMLForDataBase(Statics.ReportYear);
            }
            else
            {
                CreateXMLForDataBase();
            }

        }

        private void userYearQuery1_OnPrint(object sender, EventArgs e)
        {
            // The print form is opened without any data or year from this form.
            FrmReportYearPrint fm = new FrmReportYearPrint();
            fm.Show();
        }

        private void userYearQuery1_OnSearch(object sender, EventArgs e)
        {
            // The year is the text before the first '年'; for example "2023年" becomes 2023. Empty
            // or non-numeric text makes Convert.ToInt32 throw a FormatException.
            string yearText = userYearQuery1.YearText;
            Statics.ReportYear = Convert.ToInt32(yearText.Split('年')[0]);
            // Searching always rebuilds from the database, not from the cache. The year is also
            // stored in Statics.ReportYear for later uploads and refreshes.
            CreateXMLForDataBase(Statics.ReportYear);
        }
    }
}
