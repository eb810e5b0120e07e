/*
 * Lists production inbound records in a grid, filtered through a narrow or wide query control
 * chosen by screen width. Load lays out the top strip, creates the inbound helper, hands it to the
 * grid and runs BindData. BindData builds its filter from the visible control's GetQueryFilter,
 * adds the type and deletion conditions, and the helper's query-end event fills the grid. The
 * constructor also subscribes to an event whose sender carries a record id, which is passed on to
 * WarehouseHelper.GetWareHouseOut. The advanced-query toggle resizes the visible control and the
 * top panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using KernelUtils;
using PIS.Utils;
using PIS.WebAccess;
using WebAccess;
using ObjectGroups;
using PIS.ObjectModel;
using CommonCtrls;

namespace DrabeVia
{
    public partial class BaoBei_ShengChanRuKu_List : frmBase
    {
        /// <summary>
        /// One flag for both query controls, since Load makes only one of them visible.
        /// </summary>
        private bool showSenior = false;
        /// <summary>
        /// Created in Load; BindData and RefreshData use it, so they only work after Load.
        /// </summary>
        WebAccess.WarehouseInputHelper br = null;
        public BaoBei_ShengChanRuKu_List()
        {
            InitializeComponent();
            // Subscribed in the constructor, so the handler is active before the form loads.
            this.Subscribe<EventArgs<WebAccessBase, object>>().HandlerOne += new EventHandler<EventArgs<WebAccessBase, object>>(BaoBei_ShengChanRuKu_List_HandlerOne);
        }
        void BaoBei_ShengChanRuKu_List_HandlerOne(object sender, EventArgs<WebAccessBase, object> e)
        {
            // The sender's text is used as the id, and each single quote is doubled so it stays
            // inside the quoted literal, e.g. 12'3 becomes 12''3.
            string id = sender.ToString().Replace("'", "''");
            // Table name, a comma, then the id condition, all carried in the one string passed on.
            string filter = "BS_WAREHOUSE_INPUT ,ID='" + id + "'";
            new WarehouseHelper(this).GetWareHouseOut(filter);//获得一条入库信息
        }  
        public override void RefreshData()
        {
            BindData();
        }
        public override void PopulateColumns(List<CommonCtrls.DataGridColumns> columns)
        {
            // With chemical images on, one CHEMICAL column stands in for the category and name
            // columns.
            if(Statics.ChemicalDisplayImage)
                columns.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            else
            {
                columns.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE", Statics.WidthChemicalType,true));
                columns.Add(new DataGridColumns("化学品名称", "WII_PC_CATE_NAME"));
            }            
            columns.Add(new DataGridColumns("入库数量", "WII_QTY"));
            columns.Add(new DataGridColumns("数量单位", "WII_UNIT"));
            columns.Add(new DataGridColumns("存放仓库", "WI_NAME"));            
            columns.Add(new DataGridColumns("保管员", "WII_CUSTODIAN"));
            columns.Add(new DataGridColumns("生产日期", "WII_DATE", FieldType.FTtime));
            columns.Add(new DataGridColumns("状态", "UPSTATUS"));
            columns.Add(new DataGridColumns("登记日期", "CREATEDATE", FieldType.FTtime, OrderType.Desc));
        }
        private void BaoBei_ShengChanRuKu_List_Load(object sender, EventArgs e)
        {
            // Same width test as BindData and lbSeniorQuery_Click, so all three work on the same
            // control; the panel becomes 21+6=27 high and the button and link are placed 18 and 5
            // px after the control and the button.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                this.ucSenQueryProIn1.Visible = true;
                this.ucSenQueryProIn1.Top = 4;
                this.ucSenQueryProIn1.Height = 21;
                this.bcPanel1.Height = this.ucSenQueryProIn1.Height + 6;
                this.btnQuery.Left = this.ucSenQueryProIn1.Left + this.ucSenQueryProIn1.Width + 18;
                this.lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5;
            }
            else
            {
                this.ucSenQueryProInW1.Visible = true;
                this.ucSenQueryProInW1.Top = 4;
                this.ucSenQueryProInW1.Height = 21;
                this.ucDataGridView1.WebAccess = br;
                this.bcPanel1.Height = this.ucSenQueryProInW1.Height + 6;
                this.btnQuery.Left = this.ucSenQueryProInW1.Left + this.ucSenQueryProInW1.Width + 18;
                this.lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5;               
            }
            // The link is placed and then hidden, so lbSeniorQuery_Click cannot be reached through
            // it while it stays hidden.
            this.lbSeniorQuery.Visible = false;
            br = new WarehouseInputHelper(this);
            this.ucDataGridView1.ListForm = this;
            // The grid receives the helper only once br has been created on the line above.
            this.ucDataGridView1.WebAccess = this.br;
            this.ucDataGridView1.EditFormType = typeof(BaoBei_ShengChanRuKu);
            // Delete is among the grid buttons here, alongside add, edit and export.
            this.ucDataGridView1.ButtonList = "delete,add,edit,export";
            this.ucDataGridView1.ListType = SysEnums.ListType.WarehouseInputList;
            this.BindData();
        }

        private void BindData()
        {
            this.br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);
            string filter = "";
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                // Passes the created-date, license, warehouse-name and category-code column names
                // for the control to build its conditions on.
                filter = this.ucSenQueryProIn1.GetQueryFilter("CREATEDATE", "WII_LICENSE_NO", "WI_NAME", "WII_PC_CATE_CODE");
            }
            else
            {
                filter = this.ucSenQueryProInW1.GetQueryFilter("CREATEDATE", "WII_LICENSE_NO", "WI_NAME", "WII_PC_CATE_CODE");
            }           
            // Keeps only the production input type and drops rows with ISDELETE = 1; the OR IS
            // NULL keeps rows whose flag was never set, which the <> test alone would exclude
            // under SQL null rules.
            filter = filter + " AND WII_TYPE='" + Helper.GetEnumStr(SysEnums.WarehouseInputType.电子化生产) + "' AND (ISDELETE <>1 OR ISDELETE IS NULL)";
            this.br.Query(filter);
        }

        private void br_OnQueryEnd(System.Collections.Generic.List<object> result)
        {
            this.ucDataGridView1.DataSource = result;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }

        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            // Both controls expand to 44 and collapse to 21, and collapsing also calls Reset; the
            // panel tracks at height plus 6, giving 50 or 27.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                if (!showSenior)
                {
                    this.lbSeniorQuery.Image = Properties.Resources.up;
                    this.ucSenQueryProIn1.Height = 44;
                    this.bcPanel1.Height = this.ucSenQueryProIn1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    this.lbSeniorQuery.Image = Properties.Resources.down;
                    this.ucSenQueryProIn1.Height = 21;
                    this.ucSenQueryProIn1.Reset();
                    this.bcPanel1.Height = this.ucSenQueryProIn1.Height + 6;
                    showSenior = false;
                }
            }
            else
            {
                if (!showSenior)
                {
                    this.lbSeniorQuery.Image = Properties.Resources.up;
                    this.ucSenQueryProInW1.Height = 44;
                    this.bcPanel1.Height = this.ucSenQueryProInW1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    this.lbSeniorQuery.Image = Properties.Resources.down;
                    this.ucSenQueryProInW1.Height = 21;
                    this.ucSenQueryProInW1.Reset();
                    this.bcPanel1.Height = this.ucSenQueryProInW1.Height + 6;
                    showSenior = false;
                }
            }           
        }
    }
}
