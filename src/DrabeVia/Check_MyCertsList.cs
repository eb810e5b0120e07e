/*
 * Lists licence records for the logged-in employee. On load, the form checks the primary screen's
 * working-area width and shows one of two filter panels: the narrow one at 1024 pixels or less,
 * the wide one otherwise. It then places the query button and the expand label to the right of
 * that panel, sets up the grid and runs a first query. BindData builds a filter from the visible
 * panel, restricts it to the current employee and passes it to the helper. The helper's QueryEnd
 * callback fills the grid, and showSenior remembers between label clicks whether the panel is
 * expanded.
 */
using System;
using System.Collections.Generic;
using CommonCtrls;
using WebAccess;

namespace DrabeVia
{
    /// <summary>
    /// 登录以后的查询界面
    /// </summary>
    public partial class Check_MyCertsList : frmBase
    {

        /// <summary>
        /// False until the label is first clicked, which matches the collapsed 21-pixel panel
        /// height set on load.
        /// </summary>
        private bool showSenior;
        /// <summary>
        /// Created in the Load handler, so BindData, which uses it, cannot run before the form has
        /// loaded.
        /// </summary>
        BRLicenseHelper br;

        public Check_MyCertsList()
        {
            InitializeComponent();
        }
        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            columns.Add(new DataGridColumns("许可证类型", "TYPE", 25));
            columns.Add(new DataGridColumns("许可证/备案证明编号", "LICENSE_NO", PIS.Utils.Statics.WidthSeqNo, true));
            columns.Add(new DataGridColumns("彩虹号", "SECURITYNUMBER", PIS.Utils.Statics.WidthSecurityNo, true));
            columns.Add(new DataGridColumns("销售单位信息", "SELL_NAME"));
            // With the image flag set, the grid gets a single chemical-name column; otherwise it
            // gets a category column and a separate name column.
            if (PIS.Utils.Statics.ChemicalDisplayImage)
            {
                columns.Add(new DataGridColumns("化学品名称", "CHEMICAL", PIS.Utils.Statics.WidthChemicalType, true));
            }
            else
            {
                columns.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE", PIS.Utils.Statics.WidthChemicalType, true));
                columns.Add(new DataGridColumns("化学品名称", "PC_CATE_NAME"));
            }
            columns.Add(new DataGridColumns("核准数量", "QTY", PIS.Utils.Statics.WIdthQty, true));
            columns.Add(new DataGridColumns("有效期始", "VALID_BEGIN", FieldType.DateTime));
            columns.Add(new DataGridColumns("有效期止", "VALID_END", FieldType.DateTime));
            columns.Add(new DataGridColumns("有效次数", "VALID_TIMES", PIS.Utils.Statics.WidthValidTimes, true));
            columns.Add(new DataGridColumns("打印状态", "PRINT_NUMBER1", PIS.Utils.Statics.WidthPrintTimes, true));
            // Issue date is the only column given a sort order, so rows come newest first.
            columns.Add(new DataGridColumns("核发日期", "ADATE", FieldType.DateTime, OrderType.DESC));
        }

        private void Check_MyCertsList_Load(object sender, EventArgs e)
        {
            // This is the same width test used in BindData and the label's Click handler, so all
            // three work on the same panel. Example for the wide panel (Left 3, Width 871): the
            // strip becomes 21+6 = 27 high, the button Left is 3+871+18 = 892, and the label Left
            // is 892+75+5 = 972.
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                ucSeniorQueryPrint1.Visible = true;
                ucSeniorQueryPrint1.Top = 4;
                ucSeniorQueryPrint1.Height = 21;
                bcPanel1.Height = ucSeniorQueryPrint1.Height + 6;
                this.btnQuery.Left = ucSeniorQueryPrint1.Left + ucSeniorQueryPrint1.Width + 18;
                this.lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5;
            }
            else
            {
                ucSeniorQueryPrintW1.Visible = true;
                ucSeniorQueryPrintW1.Top = 4;
                ucSeniorQueryPrintW1.Height = 21;
                bcPanel1.Height = ucSeniorQueryPrintW1.Height + 6;
                this.btnQuery.Left = ucSeniorQueryPrintW1.Left + ucSeniorQueryPrintW1.Width + 18;
                this.lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5;

            }
            // The helper must exist before BindData is called at the end of this method.
            br = new BRLicenseHelper(this);
            ucDataGridView1.ColumnName = "PRINT_NUMBER1";
            ucDataGridView1.ChangeColumnDisPlayText += new UCDataGridView.ChangeColumnText(ucDataGridView1_ChangeColumnDisPlayText);
            ucDataGridView1.ListForm = this;
            ucDataGridView1.EditFormType = typeof(Check_MyCertEdit);
            ucDataGridView1.ButtonList = "edit,export";
            BindData();
        }

        /// <summary>
        /// Hands the column name back unchanged, so no display text is altered.
        /// </summary>
        string ucDataGridView1_ChangeColumnDisPlayText(string strColumnName)
        {
            return strColumnName;
        }

        private void BindData()
        {
            // Removing the handler before adding it keeps exactly one subscription, however often
            // BindData runs. Without the removal, each query would set the grid's DataSource
            // several times.
            br.OnQueryEnd -= new KernelUtils.QueryEnd(br_OnQueryEnd);
            br.OnQueryEnd += new KernelUtils.QueryEnd(br_OnQueryEnd);

            string filter = "";
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                filter = ucSeniorQueryPrint1.GetQueryFilter("LICENSE_NO", "SELL_NAME", "ADATE", "PC_CATE_CODE", "TYPE_CODE");
            }
            else
            {
                filter = ucSeniorQueryPrintW1.GetQueryFilter("LICENSE_NO", "SELL_NAME", "ADATE", "PC_CATE_CODE", "TYPE_CODE");
            }
            // Single quotes in the employee ID are doubled so that the ID stays inside its SQL
            // string literal. The filter also keeps only rows whose TDC_NO is not empty.
            filter = filter + " AND EM_ID = '" + (PIS.Utils.Statics.EM_ID + "").Replace("'", "''") + "'" + "AND TDC_NO<>''";
            //查询数据
            br.Query(filter);
        }

        private void br_OnQueryEnd(List<object> result)
        {
            // Each query result replaces the grid's whole data source rather than being added to
            // it.
            ucDataGridView1.DataSource = result;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// Toggles the panel between expanded and collapsed. Expanding sets the narrow panel to 67
        /// (strip 73) or the wide panel to 44 (strip 50). Collapsing calls Reset on the panel and
        /// returns it to 21 (strip 27).
        /// </summary>
        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                if (showSenior == false)
                {
                    lbSeniorQuery.Image = Properties.Resources.up;
                    ucSeniorQueryPrint1.Height = 67;
                    bcPanel1.Height = ucSeniorQueryPrint1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = Properties.Resources.down;
                    ucSeniorQueryPrint1.Height = 21;
                    ucSeniorQueryPrint1.Reset();
                    bcPanel1.Height = ucSeniorQueryPrint1.Height + 6;
                    showSenior = false;
                }
            }
            else
            {
                if (showSenior == false)
                {
                    lbSeniorQuery.Image = Properties.Resources.up;
                    ucSeniorQueryPrintW1.Height = 44;
                    bcPanel1.Height = ucSeniorQueryPrintW1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = Properties.Resources.down;
                    ucSeniorQueryPrintW1.Height = 21;
                    ucSeniorQueryPrintW1.Reset();
                    bcPanel1.Height = ucSeniorQueryPrintW1.Height + 6;
                    showSenior = false;
                }
            }
        }
    }
}
