/*
 * Lists outbound records of the return type in a grid, with a query strip on top whose layout
 * depends on screen width. Load picks the narrow or wide query control, lines the query button and
 * the advanced-query link up after it, creates the outbound helper, configures the grid and then
 * calls BindData. BindData sends a type filter through the helper, and the helper's query-end
 * event hands the result list to the grid. The advanced-query link grows or shrinks the visible
 * query control and resizes the top panel to match.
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
    public partial class BaoBei_ChuKu_TuiHuo_List : frmBase
    {
        /// <summary>
        /// One flag serves both the narrow and the wide query control, since Load only ever shows
        /// one of them.
        /// </summary>
        private bool showSenior = false;
        /// <summary>
        /// Assigned only in Load, so BindData and RefreshData depend on Load having run first.
        /// </summary>
        WebAccess.WarehouseOutputHelper br = null;
        public BaoBei_ChuKu_TuiHuo_List()
        {
            InitializeComponent();
        }
        public override void RefreshData()
        {
            BindData();
        }
        public override void PopulateColumns(List<CommonCtrls.DataGridColumns> columns)
        {
            columns.Add(new DataGridColumns("退货证明", "WO_LICENSE_NO", Statics.WidthLicense,true));
            // With chemical images on, a single CHEMICAL column replaces the separate category and
            // name columns.
            if (Statics.ChemicalDisplayImage)
                columns.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            else
            {
                columns.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE", Statics.WidthChemicalType, true));
                columns.Add(new DataGridColumns("化学品名称", "WO_PC_CATE_NAME"));
            }            
            columns.Add(new DataGridColumns("退货数量", "QTY", "WO_QTY"));
            columns.Add(new DataGridColumns("存放仓库", "WI_NAME"));
            columns.Add(new DataGridColumns("原销售单位", "WO_TO_NAME", Statics.WidthEnterpriseName));
            columns.Add(new DataGridColumns("登记日期", "CREATEDATE", FieldType.FTtime, OrderType.Desc));
        }
        private void BaoBei_ChuKu_TuiHuo_List_Load(object sender, EventArgs e)
        {
            // A working area 1024 px wide or less gets the narrow control (579 px wide), anything
            // wider gets the 871 px one; lbSeniorQuery_Click repeats this same test to pick the
            // same control.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                this.ucSenQuery1.Visible = true;
                this.ucSenQuery1.CompanyName = "原销售单位";
                this.ucSenQuery1.LicenseName = "退货证明";
                this.ucSenQuery1.Top = 4;
                this.ucSenQuery1.Height = 21;
                // The panel is the query height plus 6, so 21 gives 27; with the narrow control at
                // left 3 and width 579, the button lands at 3+579+18=600 and the link at
                // 600+75+5=680.
                this.bcPanel1.Height = this.ucSenQuery1.Height + 6;
                this.btnQuery.Left = this.ucSenQuery1.Left + this.ucSenQuery1.Width + 18;
                this.lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5;
            }
            else
            {
                this.ucSenQueryW1.Visible = true;
                this.ucSenQueryW1.CompanyName = "原销售单位";
                this.ucSenQueryW1.LicenseName = "退货证明";
                this.ucSenQueryW1.Top = 4;
                this.ucSenQueryW1.Height = 21;
                this.bcPanel1.Height = this.ucSenQueryW1.Height + 6;
                this.btnQuery.Left = this.ucSenQueryW1.Left + this.ucSenQueryW1.Width + 18;
                this.lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5;
            }
            br = new WarehouseOutputHelper(this);
            this.ucDataGridView1.ListForm = this;
            this.ucDataGridView1.EditFormType = typeof(BaoBei_ChuKu_TuiHuo);
            // Only these buttons appear on the grid; delete is not in the list.
            this.ucDataGridView1.ButtonList = "add,edit,export";
            this.ucDataGridView1.ListType = SysEnums.ListType.WarehouseOutputList;
            this.BindData();
        }

        private void BindData()
        {
            // Results come back through OnQueryEnd rather than as a return value, so the handler
            // is attached before Query is called.
            this.br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);
            string filter = "";
            // The filter holds only the return-type condition and starts with AND; the query
            // controls' inputs are not read here.
            filter = filter + " AND WO_TYPE='" + Helper.GetEnumStr(SysEnums.WarehouseOutputType.退货) + "'";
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
            // Expanded height is 67 for the narrow control and 44 for the wide one, collapsed is
            // 21 for both, and collapsing also calls Reset; the panel follows at height plus 6, so
            // 73, 50 or 27.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                if (!showSenior)
                {
                    this.lbSeniorQuery.Image = Properties.Resources.up;
                    this.ucSenQuery1.Height = 67;
                    this.bcPanel1.Height = this.ucSenQuery1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    this.lbSeniorQuery.Image = Properties.Resources.down;
                    this.ucSenQuery1.Height = 21;
                    this.ucSenQuery1.Reset();
                    this.bcPanel1.Height = this.ucSenQuery1.Height + 6;
                    showSenior = false;
                }
            }
            else
            {
                if (!showSenior)
                {
                    this.lbSeniorQuery.Image = Properties.Resources.up;
                    this.ucSenQueryW1.Height = 44;
                    this.bcPanel1.Height = this.ucSenQueryW1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    this.lbSeniorQuery.Image = Properties.Resources.down;
                    this.ucSenQueryW1.Height = 21;
                    this.ucSenQueryW1.Reset();
                    this.bcPanel1.Height = this.ucSenQueryW1.Height + 6;
                    showSenior = false;
                }
            }           
        }
    }
}
