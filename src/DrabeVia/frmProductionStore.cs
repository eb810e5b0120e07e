/*
 * Builds a chemical stock report for a date range, either per chemical category or per warehouse,
 * and shows it in the grid. The load handler first sets up the two column layouts, then fills the
 * grid. Each bind method clears the shared SQL list and has GetStore or GetStores append one query
 * per unit (and per warehouse). It then runs every query and turns each result row into opening,
 * inbound, outbound and closing quantities in a new DataTable. The two buttons re-run the
 * per-chemical view and the per-warehouse view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CommonCtrls;
using Elvonex.Data;
using PIS.Utils;

namespace DrabeVia
{
    public partial class frmProductionStore : frmBase
    {


        /// <summary>
        /// 定义datagird
        /// </summary>
        private List<DataGridColumns> columns = new List<DataGridColumns>();
        /// <summary>
        /// Same layout as columns plus a warehouse-name column, used only by the per-warehouse
        /// binding.
        /// </summary>
        private List<DataGridColumns> wcolumns = new List<DataGridColumns>();

        /// <summary>
        /// 存储sql语句和参数
        /// </summary>
        List<Object> lst = new List<object>();
       
        /// <summary>
        /// Created fresh on each per-warehouse binding to read the warehouse list.
        /// </summary>
        WebAccess.WarehouseHelper info;

        #region WinForm事件处理

        public frmProductionStore()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load事件
        /// </summary>
        private void frmProductionStore_Load(object sender, EventArgs e)
        {

            // Must run before BindData, because BindData hands columns to PopulateData and the
            // field initializer leaves that list empty.
            Column(); //添加列

             ucDataGridView1.ListForm = this ;
            ucDataGridView1.ButtonList = "export";
            BindData();
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// databind函数
        /// </summary>
        private void BindData()
        {
            // Empties the shared query list so queries from an earlier binding are not run again;
            // the GetStore calls below refill it.
            lst .Clear();

            //普通走查询条件
            string strbegintime = ucSenQueryStoreRep1.GetBeginTime();
            string strendtime = ucSenQueryStoreRep1.GetEndTime();

            // One query per unit, run in this order (kg, mL, t, L), so grid rows come out grouped
            // by unit in the same order and a chemical stocked in two units gets two rows.
            GetStore(strbegintime, strendtime, "千克");  //获取单位 千克
            GetStore(strbegintime, strendtime, "毫升");  //获取单位 毫升

            GetStore(strbegintime, strendtime, "吨");  //获取单位 吨
            GetStore(strbegintime, strendtime, "升");  //获取单位 升



          

            // Columns are added without a type, so they hold strings and the computed numbers are
            // stored as their text form.
            DataTable dt = new DataTable(); //定义datatable
            // The combined name-plus-class column exists only when this flag is set; Column()
            // picks the matching first grid column from the same flag.
            if (Statics.ChemicalDisplayImage)
            {
                dt.Columns.Add(new DataColumn("CHEMICAL")); //增加一列
            }
            dt.Columns.Add(new DataColumn("CC_NAME")); //增加一列
            dt.Columns.Add(new DataColumn("QICHUSHULIANG")); //增加一列
            dt.Columns.Add(new DataColumn("RUKUSHULIANG")); //增加一列
            dt.Columns.Add(new DataColumn("CHUKUSHULIANG")); //增加一列
            dt.Columns.Add(new DataColumn("QIMOSHULIANG")); //增加一列
            dt.Columns.Add(new DataColumn("CHEMICAL_UNIT")); //增加一列

            // Each entry is a StringBuilder added by GetStore, so ToString yields the finished SQL
            // text.
            foreach (Object o in lst)
            {
                string sql = o.ToString();

                DataTable dta1 = SqliteOperateDataHelper.ExecuteDataTable(sql);

                foreach (DataRow dr1 in dta1.Rows)
                {
                    // A SQL sum over no matching records is NULL, which reads back as an empty
                    // string here, so categories with no movement of any kind in this unit are
                    // skipped.
                    if (dr1["QICHURUKU"].ToString() != "" || dr1["QICHUCHUKU"].ToString() != "" || dr1["RUKU"].ToString() != "" || dr1["CHUKU"].ToString() != "")
                    {
                        // Opening quantity is stock in minus stock out before the begin time. For
                        // example, 100 in and 30 out gives 70. A non-numeric value would make
                        // double.Parse throw and abort the whole binding.
                        double qichushuliang=0;

                        //期初数量
                        if (dr1["QICHURUKU"].ToString() != "")
                        {
                            qichushuliang = qichushuliang + double.Parse(dr1["QICHURUKU"].ToString());
                        }

                        if (dr1["QICHUCHUKU"].ToString() != "")
                        {
                            qichushuliang = qichushuliang - double.Parse(dr1["QICHUCHUKU"].ToString());
                        }



                        DataRow dr = dt.NewRow(); //定义新行

                        string cc_code = dr1["CC_CODE"].ToString();

                        // Codes that start with none of the three prefixes, including an empty
                        // code, keep the first-class default.
                        string feilei = "第一类";

                        if (cc_code.StartsWith("01"))
                        {
                            feilei = "第一类";
                        }
                        else if (cc_code.StartsWith("02"))
                        {
                            feilei = "第二类";
                        }
                        else if (cc_code.StartsWith("03"))
                        {
                            feilei = "第三类";
                        }

                        // Checked against the table rather than the flag again, so the write
                        // cannot hit a missing column.
                        if (dt.Columns.Contains("CHEMICAL"))
                        {
                            dr["CHEMICAL"] = dr1["CC_NAME"] + "(" + feilei + ")";
                        }

                        dr["CC_NAME"] = dr1["CC_NAME"];//物质名称

                        dr["QICHUSHULIANG"] = qichushuliang; //期初数量 

                        if (dr1["RUKU"].ToString() != "")
                        {
                            dr["RUKUSHULIANG"] = dr1["RUKU"]; //入库数量 
                        }
                        else
                        {
                            dr["RUKUSHULIANG"] =0; //入库数量 
                        }

                        if (dr1["CHUKU"].ToString() != "")
                        {
                            dr["CHUKUSHULIANG"] = dr1["CHUKU"]; //出库数量  
                        }
                        else
                        {
                            dr["CHUKUSHULIANG"] = 0; //出库数量  
                        }


                        // Closing quantity is opening plus in-period inbound minus in-period
                        // outbound. Continuing the example, 70 + 20 - 5 gives 85. An empty inbound
                        // or outbound value counts as zero.
                        double qimoshuliang = qichushuliang + 0;

                        if (dr1["RUKU"].ToString() != "")
                        {
                            qimoshuliang = qimoshuliang + double.Parse(dr1["RUKU"].ToString()) ; 

                        }

                        if (dr1["CHUKU"].ToString() != "")
                        {
                            qimoshuliang = qimoshuliang - double.Parse(dr1["CHUKU"].ToString());
                        }

                        //计量单位
                          if (dr1["UNIT"].ToString() != "")
                        {
                            // UNIT only comes back when the input table has a record in this unit.
                            // Otherwise the label falls back to the output table's UNIT2, and it
                            // stays empty if neither table has one.
                            dr["CHEMICAL_UNIT"] = dr1["UNIT"]; //计量单位  
                        }
                          else
                          {
                            dr["CHEMICAL_UNIT"] = dr1["UNIT2"]; //计量单位 
                          }

                        dr["QIMOSHULIANG"] = qimoshuliang; //期末数量  

                        dt.Rows.Add(dr); //把新行添加到datatable中

                    }
                }

            }


            // Removes the grid's existing columns before the layout is applied, so switching from
            // the per-warehouse view does not leave its extra column behind.
            ucDataGridView1.GridView.Columns.Clear();

            ucDataGridView1.PopulateData(columns);
            ucDataGridView1.DataSource = dt; //把datatable绑定到datagirdview中
            ucDataGridView1.Refresh(); //刷新datagirdview


        }

        /// <summary>
        /// Per-warehouse variant. It follows the same flow as BindData but builds queries for every
        /// warehouse and adds a warehouse-name column.
        /// </summary>
        private void BindData(bool ir)
        {
            lst.Clear();

            //普通走查询条件
            string strbegintime = ucSenQueryStoreRep1.GetBeginTime();
            string strendtime = ucSenQueryStoreRep1.GetEndTime();
            // The "1=1" condition matches all warehouses, so one set of queries is built for each
            // warehouse that is returned.
            info = new WebAccess.WarehouseHelper(this);
            List<object> list = info.DoQueryInfo1("1=1");
            // The foreach casts each returned object to the warehouse entity, so any other element
            // type throws an InvalidCastException.
            foreach (PIS.Entities.BS_WAREHOUSE_INFO warehouse in list)
            {
                // Units here run kg, t, mL, L, unlike the per-chemical view. Rows come out grouped
                // by warehouse first, then by unit.
                GetStores(strbegintime, strendtime, "千克",warehouse.WI_NAME);  //获取单位 千克
                GetStores(strbegintime, strendtime, "吨", warehouse.WI_NAME);  //获取单位 吨
                GetStores(strbegintime, strendtime, "毫升",warehouse.WI_NAME);  //获取单位 毫升
                GetStores(strbegintime, strendtime, "升", warehouse.WI_NAME);  //获取单位 升

            }

            DataTable dt = new DataTable(); //定义datatable

            if (Statics.ChemicalDisplayImage)
            {
                dt.Columns.Add(new DataColumn("CHEMICAL")); //增加一列
            }
            dt.Columns.Add(new DataColumn("CC_NAME")); //增加一列
            dt.Columns.Add(new DataColumn("QICHUSHULIANG")); //增加一列
            dt.Columns.Add(new DataColumn("RUKUSHULIANG")); //增加一列
            dt.Columns.Add(new DataColumn("CHUKUSHULIANG")); //增加一列
            dt.Columns.Add(new DataColumn("QIMOSHULIANG")); //增加一列
            dt.Columns.Add(new DataColumn("CHEMICAL_UNIT")); //增加一列
            dt.Columns.Add(new DataColumn("WI_NAME"));
            foreach (Object o in lst)
            {
                string sql = o.ToString();

                DataTable dta1 = SqliteOperateDataHelper.ExecuteDataTable(sql);

                foreach (DataRow dr1 in dta1.Rows)
                {
                    if (dr1["QICHURUKU"].ToString() != "" || dr1["QICHUCHUKU"].ToString() != "" || dr1["RUKU"].ToString() != "" || dr1["CHUKU"].ToString() != "")
                    {
                        double qichushuliang = 0;

                        //期初数量
                        if (dr1["QICHURUKU"].ToString() != "")
                        {
                            qichushuliang = qichushuliang + double.Parse(dr1["QICHURUKU"].ToString());
                        }

                        if (dr1["QICHUCHUKU"].ToString() != "")
                        {
                            qichushuliang = qichushuliang - double.Parse(dr1["QICHUCHUKU"].ToString());
                        }



                        DataRow dr = dt.NewRow(); //定义新行

                        string cc_code = dr1["CC_CODE"].ToString();

                        string feilei = "第一类";

                        if (cc_code.StartsWith("01"))
                        {
                            feilei = "第一类";
                        }
                        else if (cc_code.StartsWith("02"))
                        {
                            feilei = "第二类";
                        }
                        else if (cc_code.StartsWith("03"))
                        {
                            feilei = "第三类";
                        }

                        if (dt.Columns.Contains("CHEMICAL"))
                        {
                            dr["CHEMICAL"] = dr1["CC_NAME"] + "(" + feilei + ")";
                        }

                        dr["CC_NAME"] = dr1["CC_NAME"];//物质名称

                        // Empty when the warehouse lookup subquery finds no matching warehouse
                        // with the required status.
                        dr["WI_NAME"] = dr1["WI_NAME"];//仓库名称

                        dr["QICHUSHULIANG"] = qichushuliang; //期初数量 

                        if (dr1["RUKU"].ToString() != "")
                        {
                            dr["RUKUSHULIANG"] = dr1["RUKU"]; //入库数量 
                        }
                        else
                        {
                            dr["RUKUSHULIANG"] = 0; //入库数量 
                        }

                        if (dr1["CHUKU"].ToString() != "")
                        {
                            dr["CHUKUSHULIANG"] = dr1["CHUKU"]; //出库数量  
                        }
                        else
                        {
                            dr["CHUKUSHULIANG"] = 0; //出库数量  
                        }


                        double qimoshuliang = qichushuliang + 0;

                        if (dr1["RUKU"].ToString() != "")
                        {
                            qimoshuliang = qimoshuliang + double.Parse(dr1["RUKU"].ToString());

                        }

                        if (dr1["CHUKU"].ToString() != "")
                        {
                            qimoshuliang = qimoshuliang - double.Parse(dr1["CHUKU"].ToString());
                        }

                        //计量单位
                        if (dr1["UNIT"].ToString() != "")
                        {
                            dr["CHEMICAL_UNIT"] = dr1["UNIT"]; //计量单位  
                        }
                        else
                        {
                            dr["CHEMICAL_UNIT"] = dr1["UNIT2"]; //计量单位 
                        }
                        // Rounds the closing quantity to four decimals by formatting and parsing
                        // back. For example, 85.00000001 becomes "85.0000" and then 85. Both steps
                        // use the current culture, so they agree on the decimal separator.
                        string qmsl = qimoshuliang.ToString("f4");
                        dr["QIMOSHULIANG"] =Convert.ToDouble( qmsl); //期末数量   

                        dt.Rows.Add(dr); //把新行添加到datatable中

                    }
                }

            }


            ucDataGridView1.GridView.Columns.Clear();

            ucDataGridView1.PopulateData(wcolumns);//转换列标题
            ucDataGridView1.DataSource = dt; //把datatable绑定到datagirdview中
            ucDataGridView1.Refresh(); //刷新datagirdview
        }

        /// <summary>
        /// 获取SQL语句
        /// </summary>
        /// <param name="strbegintime"></param>
        /// <param name="strendtime"></param>
        /// <param name="unit"></param>
        private void  GetStore(string strbegintime, string strendtime, string unit)
        {
            // Escapes every value spliced into the SQL text below, so an embedded quote cannot end
            // the string literal.
            strbegintime = EscapeSqlValue(strbegintime);
            strendtime = EscapeSqlValue(strendtime);
            unit = EscapeSqlValue(unit);

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // Every quantity is a correlated subquery on the category code, so each category row
            // of SYS_CHEMICALS_CATE yields its own totals.
            sb.Append(" select  C.CC_CODE,C.CC_NAME, ");

            //期初入库
            sb.Append(" (select sum(WII_QTY)  from BS_WAREHOUSE_INPUT  WHERE  WII_PC_CATE_CODE=C.CC_CODE AND STATUS='9106' AND CREATEDATE <'" + strbegintime + "' AND WII_UNIT='" + unit + "')  as QICHURUKU, ");

            //计算单位
            sb.Append(" (select max(WII_UNIT) from BS_WAREHOUSE_INPUT  WHERE  WII_PC_CATE_CODE=C.CC_CODE AND WII_UNIT='" + unit + "')  as UNIT, ");
            // These unit lookups ignore status and date, so a unit label can come back even when
            // every quantity sum is NULL.
            sb.Append(" (select max(WO_UNIT)  from BS_WAREHOUSE_OUTPUT WHERE  WO_PC_CATE_CODE=C.CC_CODE  AND WO_UNIT='" + unit + "')  as UNIT2, ");

            //期初出库
            sb.Append(" (select sum(WO_QTY)   from BS_WAREHOUSE_OUTPUT WHERE  WO_PC_CATE_CODE=C.CC_CODE  AND STATUS='9106' AND CREATEDATE <'" + strbegintime + "' AND WO_UNIT='" + unit + "')  as QICHUCHUKU, ");

            //入库
            sb.Append(" (select sum(WII_QTY)  from BS_WAREHOUSE_INPUT  WHERE  WII_PC_CATE_CODE=C.CC_CODE AND STATUS='9106' AND WII_TYPE NOT IN ('0707') AND  CREATEDATE >='" + strbegintime + "' AND CREATEDATE<'" + strendtime + "' AND WII_UNIT='" + unit + "')  as RUKU, ");

            

            //出库
            sb.Append(" (select sum(WO_QTY)   from BS_WAREHOUSE_OUTPUT WHERE  WO_PC_CATE_CODE=C.CC_CODE  AND STATUS='9106' AND WO_TYPE  NOT IN ('0806') AND  CREATEDATE >='" + strbegintime + "' AND CREATEDATE<'" + strendtime + "' AND WO_UNIT='" + unit + "' )  as CHUKU ");


            // Only rows with a non-zero parent are reported, and the user's filter is appended
            // after this WHERE condition.
            sb.Append("  from SYS_CHEMICALS_CATE AS C where C.PARENT_ID<>0 ");


            // The returned text is appended verbatim after the WHERE condition, so it has to be
            // empty or a continuation such as an AND clause.
            string strfilter = ucSenQueryStoreRep1.GetQueryFilter("CC_CODE");


            sb.Append(strfilter);

            // Stores the builder itself; BindData turns it into SQL text with ToString when it
            // runs the queries.
            lst.Add(sb);
        }
        /// <summary>
        /// Same query shape as GetStore, but the four quantity sums are further restricted to the
        /// given warehouse name.
        /// </summary>
        private void GetStores(string strbegintime, string strendtime, string unit,string wi_name)
        {
            strbegintime = EscapeSqlValue(strbegintime);
            strendtime = EscapeSqlValue(strendtime);
            unit = EscapeSqlValue(unit);
            wi_name = EscapeSqlValue(wi_name);

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append(" select  C.CC_CODE,C.CC_NAME, ");

            //期初入库
            sb.Append(" (select sum(WII_QTY)  from BS_WAREHOUSE_INPUT  WHERE  WII_PC_CATE_CODE=C.CC_CODE AND STATUS='9106' AND CREATEDATE <'" + strbegintime + "' AND WII_UNIT='" + unit + "' AND WI_NAME='"+wi_name+"') as QICHURUKU , ");

            //计算单位
            sb.Append(" (select max(WII_UNIT) from BS_WAREHOUSE_INPUT  WHERE  WII_PC_CATE_CODE=C.CC_CODE AND WII_UNIT='" + unit + "')  as UNIT, ");
            // The unit lookups are not limited to the warehouse, so the unit label can come from
            // records in other warehouses.
            sb.Append(" (select max(WO_UNIT)  from BS_WAREHOUSE_OUTPUT WHERE  WO_PC_CATE_CODE=C.CC_CODE  AND WO_UNIT='" + unit + "')  as UNIT2, ");
            // Returns the warehouse name only when that warehouse has the required status;
            // otherwise it gives NULL and the row's warehouse cell stays empty.
            sb.Append(" (select WI_NAME       from BS_WAREHOUSE_INFO   WHERE  WI_NAME='"+ wi_name + "'      AND STATUS='9106') as WI_NAME, ");

            //期初出库
            sb.Append(" (select sum(WO_QTY)   from BS_WAREHOUSE_OUTPUT WHERE  WO_PC_CATE_CODE=C.CC_CODE  AND STATUS='9106' AND CREATEDATE <'" + strbegintime + "' AND WO_UNIT='" + unit + "'  AND WI_NAME='"+wi_name+"')  as QICHUCHUKU, ");

            //入库
            sb.Append(" (select sum(WII_QTY)  from BS_WAREHOUSE_INPUT  WHERE  WII_PC_CATE_CODE=C.CC_CODE AND STATUS='9106' AND WII_TYPE NOT IN ('0707') AND  CREATEDATE >='" + strbegintime + "' AND CREATEDATE<'" + strendtime + "' AND WII_UNIT='" + unit + "' AND WI_NAME='"+wi_name+"' )  as RUKU, ");

            //出库
            sb.Append(" (select sum(WO_QTY)   from BS_WAREHOUSE_OUTPUT WHERE  WO_PC_CATE_CODE=C.CC_CODE  AND STATUS='9106' AND WO_TYPE  NOT IN ('0806') AND  CREATEDATE >='" + strbegintime + "' AND CREATEDATE<'" + strendtime + "' AND WO_UNIT='" + unit + "'  AND WI_NAME='" + wi_name + "' )  as CHUKU ");

            sb.Append("  from SYS_CHEMICALS_CATE AS C where C.PARENT_ID<>0 ");


            string strfilter = ucSenQueryStoreRep1.GetQueryFilter("CC_CODE");


            sb.Append(strfilter);

            // Appends to the same shared list that BindData(bool) clears and then runs.
            lst.Add(sb);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote, so A'B becomes A''B; null passes through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion

        #region 控件事件

        /// <summary>
        /// 查询
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Re-runs the per-chemical view with the current date range and filter, using the
            // layout built at load.
            BindData();
        }



        #endregion


        /// <summary>
        /// Builds both layouts in one pass. The first column shows either the combined
        /// name-plus-class field or the plain name, matching the table the bind methods build under
        /// the same flag.
        /// </summary>
        private void Column()
        {
            //绑定列字段
            columns = new List<DataGridColumns>();

            if (Statics.ChemicalDisplayImage)
            {
                columns.Add(new DataGridColumns("化学品名称", "CHEMICAL")); //化学品
            }
            else
            {
                columns.Add(new DataGridColumns("化学品名称", "CC_NAME")); //化学品
            }
            columns.Add(new DataGridColumns("期初数量", "QICHUSHULIANG")); //期初数量
            columns.Add(new DataGridColumns("入库数量", "RUKUSHULIANG")); //入库数量
            columns.Add(new DataGridColumns("出库数量", "CHUKUSHULIANG")); //出库数量
            columns.Add(new DataGridColumns("期末数量", "QIMOSHULIANG")); //期末数量
            columns.Add(new DataGridColumns("计量单位", "CHEMICAL_UNIT")); //计量单位        
            wcolumns = new List<DataGridColumns>();
            if (Statics.ChemicalDisplayImage)
            {
                wcolumns.Add(new DataGridColumns("化学品名称", "CHEMICAL")); //化学品
            }
            else
            {
                wcolumns.Add(new DataGridColumns("化学品名称", "CC_NAME")); //化学品
            }
            wcolumns.Add(new DataGridColumns("期初数量", "QICHUSHULIANG")); //期初数量
            wcolumns.Add(new DataGridColumns("入库数量", "RUKUSHULIANG")); //入库数量
            wcolumns.Add(new DataGridColumns("出库数量", "CHUKUSHULIANG")); //出库数量
            wcolumns.Add(new DataGridColumns("期末数量", "QIMOSHULIANG")); //期末数量
            wcolumns.Add(new DataGridColumns("计量单位", "CHEMICAL_UNIT")); //计量单位
            // Binds to the WI_NAME column that only BindData(bool) adds to its table.
            wcolumns.Add(new DataGridColumns("仓库名称", "WI_NAME"))
;
        }

        private void bcWarehouse_Click(object sender, EventArgs e)
        {
            // Switches the grid to the per-warehouse view; the query button switches it back to
            // the per-chemical view.
            BindData(false);
        }


    }
}
