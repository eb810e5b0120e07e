/*
 * Lists purchase warehouse-input records in a grid and reruns the query when the form loads, when
 * the query button is clicked, or when a refresh is requested. On load the form picks one of two
 * query controls by screen width, lays out the button and the expand label beside it, wires the
 * grid to a WarehouseInputHelper, and runs the first query. Every refresh path goes through
 * BindData. BindData builds a filter from the visible query control, adds the purchase-type and
 * not-deleted conditions, and sends it to the helper. The helper's OnQueryEnd callback then puts
 * the result list into the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCtrls;
using WebAccess;
using PIS.Entities;
using PIS.Utils;

namespace DrabeVia
{
    /// <summary>
    /// 功  能：报备--入库--购买入库--列表窗体
    /// </summary>
    public partial class BaoBei_RuKu_GouMai_List : frmBase
    {
        /// <summary>
        /// 是否显示高级查询
        /// </summary>
        private bool showSenior;

        /// <summary>
        /// WareHouseInputHelper类对象
        /// </summary>
        private WarehouseInputHelper br;

        public BaoBei_RuKu_GouMai_List()
        {
            InitializeComponent();
            // The subscribed handler takes the record ID from sender, not from the event
            // arguments.
            this.Subscribe<PIS.Utils.EventArgs<WebAccess.WebAccessBase, object>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<WebAccess.WebAccessBase, object>>(BaoBei_RuKu_GouMai_List_HandlerOne);
        }

        private void BaoBei_RuKu_GouMai_List_HandlerOne(object sender, PIS.Utils.EventArgs<WebAccess.WebAccessBase, object> e)
        {
            string id = sender.ToString();
            // The filter names the table and the record; an ID of 42 gives BS_WAREHOUSE_INPUT
            // ,ID='42', which is passed to WarehouseHelper.GetWareHouseOut.
            string filter = "BS_WAREHOUSE_INPUT ,ID='" + id + "'";
            WebAccess.WarehouseHelper wh = new WarehouseHelper(this);
            wh.GetWareHouseOut(filter);
        }

        /// <summary>
        /// 重写刷新
        /// </summary>
        public override void Refresh()
        {
            // Refresh, RefreshData and the query button all run BindData, which uses br, so they
            // depend on the Load handler having created it.
            this.BindData();
        }

        /// <summary>
        /// 查询按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            this.BindData();
        }

        /// <summary>
        /// 窗体LOAD事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaoBei_RuKu_GouMai_List_Load(object sender, EventArgs e)
        {
            #region setup
            // A working-area width of 1024 pixels or less picks the compact query control;
            // BindData and lbSeniorQuery_Click repeat this test, so they work on the same control
            // as long as the width does not change.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                this.ucSenQuery1.ShowType();
                this.ucSenQuery1.Visible = true;
                this.ucSenQuery1.CompanyName = "销售单位";
                this.ucSenQuery1.LicenseName = "购买许可证";
                this.ucSenQuery1.Top = 4;
                this.ucSenQuery1.Height = 21;
                // The collapsed height is 21, so the top panel becomes 27 pixels tall.
                this.bcPanel1.Height = this.ucSenQuery1.Height +6;
                // The button sits 18 pixels to the right of the query control and the label 5
                // pixels to the right of the button; with the designer's left of 3 and width of
                // 579, the button lands at 600 and the label at 680 (600 + 75 + 5).
                this.btnQuery.Left =ucSenQuery1.Left + ucSenQuery1.Width + 18;
                this.lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5;
            }
            else
            {               
               this.ucSenQueryW1.Visible = true;                 
                this.ucSenQueryW1.ShowType();
                this.ucSenQueryW1.CompanyName = "销售单位";
                this.ucSenQueryW1.LicenseName = "购买许可证";
                this.ucSenQueryW1.Top = 4;
                this.ucSenQueryW1.Height = 21;
                this.bcPanel1.Height = this.ucSenQueryW1.Height + 6;
                // The wide control uses the same layout: 3 + 871 + 18 puts the button at 892 and
                // the label at 972.
                this.btnQuery.Left = ucSenQueryW1.Left + ucSenQueryW1.Width + 18;
                this.lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5;
            }
#endregion

            
            // br must be set before BindData below, which subscribes to its OnQueryEnd and calls
            // its Query.
            br = new WarehouseInputHelper(this);
            ucDataGridView1.ListForm = this;
            ucDataGridView1.EditFormType = typeof(BaoBei_RuKu_GouMai);
            ucDataGridView1.WebAccess = br;
            ucDataGridView1.ButtonList = "delete,add,copyAdd,edit,export";
            ucDataGridView1.ListType = SysEnums.ListType.BuyInput;
            this.BindData();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            // Removing the handler before adding it keeps a single br_OnQueryEnd subscription
            // however often BindData runs; removing a handler that is not attached does nothing.
            br.OnQueryEnd -= new KernelUtils.QueryEnd(br_OnQueryEnd);
            br.OnQueryEnd += new KernelUtils.QueryEnd(br_OnQueryEnd);
            string filter = "";
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                // Both branches pass the same seven column names, so the filter differs only in
                // which control supplies the values.
                filter = ucSenQuery1.GetQueryFilter("CREATEDATE", "WII_LICENSE_NO", "WI_NAME",
                  "WII_FROM_NAME", "WII_PC_CATE_CODE", "SECURITYNUMBER", "STATUS");
            }
            else 
            {
                filter = ucSenQueryW1.GetQueryFilter("CREATEDATE", "WII_LICENSE_NO", "WI_NAME",
                  "WII_FROM_NAME", "WII_PC_CATE_CODE", "SECURITYNUMBER", "STATUS");
             
            }
            // The extra conditions begin with AND so they join the control's filter; they keep
            // only rows of the Buy input type and treat a NULL ISDELETE as not deleted.
            filter += " AND WII_TYPE='" + Helper.GetEnumStr(SysEnums.WarehouseInputType.Buy) + "' AND (ISDELETE<>1 OR ISDELETE IS NULL)";
            // No result is read here; rows reach the grid later through br_OnQueryEnd.
            br.Query(filter);
        }

        /// <summary>
        /// 数据刷新
        /// </summary>
        public override void RefreshData()
        {
            this.BindData();
        }

        /// <summary>
        /// 初始化列
        /// </summary>
        /// <param name="columns"></param>
        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            // When ChemicalDisplayImage is set, one CHEMICAL column replaces the separate chemical
            // type and name columns.
            if (Statics.ChemicalDisplayImage)
            {
                columns.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            }
            else
            {               
                columns.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE", Statics.WidthChemicalType, true));
                columns.Add(new DataGridColumns("化学品名称", "WII_PC_CATE_NAME"));
            }                     
            columns.Add(new DataGridColumns("购买许可证/备案证明号", "STRWII_LICENSE_NO", Statics.WidthLicense, true));
            columns.Add(new DataGridColumns("彩虹号", "SECURITYNUMBER", Statics.WidthLicense, true));
            columns.Add(new DataGridColumns("进/出口证明号", "IMPORT_NO", Statics.WidthLicense, true)); 
            columns.Add(new DataGridColumns("入库数量", "WII_QTY"));
            columns.Add(new DataGridColumns("数量单位", "WII_UNIT"));
            columns.Add(new DataGridColumns("存放仓库", "WI_NAME"));
            columns.Add(new DataGridColumns("销售单位", "WII_FROM_NAME",Statics.WidthEnterpriseName));
            columns.Add(new DataGridColumns("状态", "UPSTATUS"));
            // CREATEDATE is shown as a time and sorted descending, so the newest records come
            // first.
            columns.Add(new DataGridColumns("登记日期", "CREATEDATE", FieldType.Time,OrderType.DESC));
        }

        /// <summary>
        /// 查询后返回
        /// </summary>
        /// <param name="result"></param>
        private void br_OnQueryEnd(List<object> result)
        {
            // Each finished query replaces the grid's rows with its whole result list.
            ucDataGridView1.DataSource = result;
        }

        /// <summary>
        /// 高级查询点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            // Both branches share showSenior, which starts false, so the first click expands.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                if (!this.showSenior)
                {
                    this.lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.up;
                    // The expanded heights are 67 for the compact control and 44 for the wide one,
                    // which makes the top panel 73 or 50 pixels tall.
                    this.ucSenQuery1.Height = 67;
                    this.bcPanel1.Height = this.ucSenQuery1.Height +6;
                    this.showSenior = true;
                }
                else
                {
                    this.lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.down;
                    this.ucSenQuery1.Height = 21;
                    // Reset runs only when collapsing, after the height goes back to 21 and before
                    // the panel is set back to 27.
                    this.ucSenQuery1.Reset();
                    this.bcPanel1.Height = this.ucSenQuery1.Height + 6;
                    this.showSenior = false;
                }

            }
            else
            {
                if (!this.showSenior)
                {
                    this.lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.up;
                    this.ucSenQueryW1.Height =44;
                    this.bcPanel1.Height = this.ucSenQueryW1.Height + 6;
                    this.showSenior = true;
                }
                else
                {
                    this.lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.down;
                    this.ucSenQueryW1.Height = 21;
                    this.ucSenQueryW1.Reset();
                    this.bcPanel1.Height = this.ucSenQueryW1.Height + 6;
                    this.showSenior = false;
                }
            }
        }
    }
}
