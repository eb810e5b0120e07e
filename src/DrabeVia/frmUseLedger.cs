/*
 * Shows warehouse output records of the use-ledger type in a grid, filtered through one of two
 * query bars chosen by screen width. On load the form lays out the narrow bar (working area 1024
 * px wide or less) or the wide one, creates the helper and runs the first query; the query button
 * runs it again. BindData turns the visible bar's filter into a WHERE string, and the helper's
 * OnQueryEnd event puts the result into the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ConfigData;
using CommonCtrls;
using DevExpress.XtraBars;
using PIS.Utils;
using WebAccess;
using Statics = PIS.Utils.Statics;

namespace DrabeVia
{
    public partial class frmUseLedger : frmBase
    {
        /// <summary>
        /// Whether the narrow query bar is expanded to its two-row height; only the label click
        /// changes it.
        /// </summary>
        private bool showSenior = false;
        /// <summary>
        /// Created in Load before the first BindData call, which needs it.
        /// </summary>
        private WarehouseOutputHelper br;

        public frmUseLedger()
        {
            InitializeComponent();
        }

        #region 绑定数据
        private void BindData()
        {
            br.OnQueryEnd += br_OnQueryEnd;
            string strWhere = "";
            // Same width test as Load, so the filter is read from whichever bar Load made visible.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                strWhere = ucSenQueryProIn1.GetQueryFilter("CREATEDATE", "WO_LICENSE_NO", "WI_NAME", "WO_PC_CATE_CODE");
            }
            else
            {
                strWhere = ucSenQueryProInW1.GetQueryFilter("CREATEDATE", "WO_LICENSE_NO", "WI_NAME", "WO_PC_CATE_CODE");
            }
            strWhere += " AND WO_TYPE = '" + Helper.GetEnumStr(SysEnums.WarehouseOutputType.UseLeader) + "'";
            // The IS NULL branch keeps rows with no status, which the <> test alone would drop in
            // SQL.
            strWhere += "AND (STATUS <> '9109' OR STATUS IS NULL)";
            br.Query(strWhere);
        }
        #endregion

        #region 查询调用的外部方法
        void br_OnQueryEnd(List<object> result)
        {
            // Each finished query replaces the grid's whole data source.
            ucDataGridView1.DataSource = result;
        }
        #endregion

        #region 继承父类属性和方法

        /// <summary>
        /// 填充columns
        /// </summary>
        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            // With chemical images on, one CHEMICAL column is shown; otherwise a type column and a
            // name column.
            if (Statics.ChemicalDisplayImage)
            {
                columns.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            }
            else
            {
                columns.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE", Statics.WidthChemicalType, true));
                columns.Add(new DataGridColumns("化学品名称", "WO_PC_CATE_NAME"));
            }
            columns.Add(new DataGridColumns("出库数量", "WO_QTY"));
            columns.Add(new DataGridColumns("数量单位", "WO_UNIT"));
            columns.Add(new DataGridColumns("存放仓库", "WI_NAME"));
            columns.Add(new DataGridColumns("领用人", "RECIPIENTS_USER"));
            // Sorted descending, so the newest registrations come first.
            columns.Add(new DataGridColumns("登记日期", "CREATEDATE", FieldType.DateTime, OrderType.Desc));
        }
        #endregion

        private void frmUseLedger_Load(object sender, EventArgs e)
        {
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                // The chained assignment sets all three properties to true.
                ucSenQueryProIn1.Visible = lbSeniorQuery.Visible = ucSenQueryProIn1.IsHide = true;
                ucSenQueryProIn1.Top = 4;
                ucSenQueryProIn1.Height = 21;
                // The panel is 6 px taller than the bar: 21 + 6 = 27 px when collapsed.
                bcPanel1.Height = ucSenQueryProIn1.Height + 6;
                // The button sits 18 px right of the bar, and the label 5 px right of the button.
                btnQuery.Left = ucSenQueryProIn1.Left + ucSenQueryProIn1.Width + 18;
                lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5;
            }
            else
            {
                ucSenQueryProInW1.Visible = true;
                ucSenQueryProInW1.Top = 4;
                ucSenQueryProInW1.Height = 21;
                bcPanel1.Height = ucSenQueryProInW1.Height + 6;
                btnQuery.Left = ucSenQueryProInW1.Left + ucSenQueryProInW1.Width + 18;
                lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5;
            }
            br = new WarehouseOutputHelper(this);
            BindData();
            ucDataGridView1.ListForm = this;
            ucDataGridView1.IsEnabledDoubleClick = false;
            ucDataGridView1.ButtonList = "export";
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }

        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            // Only the narrow layout expands; on wide screens the label stays hidden.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)//小屏
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = Properties.Resources.up;
                    // Expanded, the panel becomes 44 + 6 = 50 px.
                    ucSenQueryProIn1.Height = 44;
                    bcPanel1.Height = ucSenQueryProIn1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = Properties.Resources.down;
                    ucSenQueryProIn1.Height = 21;
                    // Collapsing also resets the bar before the next query reads its filter.
                    ucSenQueryProIn1.Reset();
                    bcPanel1.Height = ucSenQueryProIn1.Height + 6;
                    showSenior = false;
                }
            }
        }
    }
}
