/*
 * Lists warehouse entries of the return-into-warehouse type in a grid. On load it picks one of two
 * query controls by the primary screen's working-area width, shows it, and places the query button
 * and the advanced-query label to its right. It then configures the grid and calls BindData.
 * BindData builds a filter from the chosen control, adds the type condition and passes it to
 * WarehouseInputHelper, which returns rows through its OnQueryEnd event to fill the grid. The
 * query button and RefreshData also run BindData, so br must already exist from Load.
 */
using PIS.Utils.Binding;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls;
using CommonCtrls.BaseCtrls;
using KernelUtils;
using static PIS.Utils.SysEnums;
using WebAccess;

namespace DrabeVia
{
    public partial class BaoBei_RuKu_TuiHuo_List : frmBase
    {
        public BaoBei_RuKu_TuiHuo_List()
        {
            InitializeComponent();
        }

        public override void RefreshData()
        {
            //刷新数据
            BindData();
        }

        /// <summary>
        /// With ChemicalDisplayImage set, the chemical is one CHEMICAL column; otherwise it is
        /// split into a type column and a name column.
        /// </summary>
        public override void PopulateColumns(List<DataGridColumns> columns)
        {

            columns.Add(new DataGridColumns("退货证明", "WII_LICENSE_NO", PIS.Utils.Statics.WidthLicense, true));
            if (PIS.Utils.Statics.ChemicalDisplayImage)
            {
                columns.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            }
            else
            {
                columns.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE", PIS.Utils.Statics.WidthChemicalType, true));
                columns.Add(new DataGridColumns("化学品名称", "WII_PC_CATE_NAME"));
            }

            columns.Add(new DataGridColumns("入库数量", "QTY", "WII_QTY"));
            columns.Add(new DataGridColumns("存放仓库", "WI_NAME"));
            columns.Add(new DataGridColumns("原购买单位", "WII_FROM_NAME", PIS.Utils.Statics.WidthEnterpriseName));
            columns.Add(new DataGridColumns("登记日期", "CREATEDATE", FieldType.DateTime, OrderType.Desc));
        }

        

        /// <summary>
        /// Tracks whether the visible query control is expanded; the label click flips it for
        /// whichever control the width test selects.
        /// </summary>
        private bool showSenior = false;
        /// <summary>
        /// Created in Load; BindData uses it, so BindData must not run before Load.
        /// </summary>
        WarehouseInputHelper br;
        private void BaoBei_RuKu_TuiHuo_List_Load(object sender, EventArgs e)
        {
            Rectangle ScreenArea = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            // A working area 1024 pixels wide or less uses the compact control ucSenQuery1;
            // anything wider uses ucSenQueryW1.
            if (ScreenArea.Width <= 1024)
            {
                ucSenQuery1.Visible = true;
                ucSenQuery1.CompanyName = "原购买单位";
                ucSenQuery1.LicenseName = "退货证明";
                ucSenQuery1.Top = 4;
                ucSenQuery1.Height = 21;
                // The panel is six pixels taller than the control, so 21 gives 27.
                bcPanel1.Height = ucSenQuery1.Height + 6;
                // The button sits 18 pixels right of the query control, and the label sits 5
                // pixels right of the button.
                btnQuery.Left = ucSenQuery1.Left + ucSenQuery1.Width + 18;
                lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5;
            }
            else
            {
                ucSenQueryW1.Visible = true;
                ucSenQueryW1.CompanyName = "原购买单位";
                ucSenQueryW1.LicenseName = "退货证明";
                ucSenQueryW1.Top = 4;
                ucSenQueryW1.Height = 21;
                bcPanel1.Height = ucSenQueryW1.Height + 6;
                btnQuery.Left = ucSenQueryW1.Left + ucSenQueryW1.Width + 18;
                lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5;
            }

            br = new WarehouseInputHelper(this);

            #region 控件属性设置
            ucDataGridView1.ListForm = this;
            ucDataGridView1.EditFormType = typeof(BaoBei_RuKu_TuiHuo);
            ucDataGridView1.ButtonList = "add,edit,export";
            ucDataGridView1.ListType = ListType.New;
            #endregion

            BindData();
        }

        private void BindData()
        {
            br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);

            // The same width test as in Load picks the control, so the filter comes from the
            // control the user sees.
            string sWhere = (Screen.PrimaryScreen.WorkingArea.Width <= 1024 ? ucSenQuery1 : ucSenQueryW1).GetQueryFilter("CREATEDATE", "WII_LICENSE_NO", "WI_NAME", "WII_FROM_NAME", "WII_PC_CATE_CODE", "SECURITYNUMBER", "STATUS");

            // Whatever the user enters, only rows whose WII_TYPE is the return-into-warehouse
            // value are listed.
            sWhere += " AND WII_TYPE='" + PIS.Utils.Helper.GetEnumStr(WarehouseInputType.ReturnWarehouseIn) + "'";

            br.Query(sWhere);
        }

        /// <summary>
        /// Replaces the grid's data source with the rows of the finished query.
        /// </summary>
        void br_OnQueryEnd(List<object> result)
        {
            ucDataGridView1.DataSource = result;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }

        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            #region 高级查询
            Rectangle ScreenArea = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            // Expanding sets the compact control to 67 and the wide one to 44; collapsing sets
            // either back to 21. In both cases the panel is resized to the new height plus six.
            if (ScreenArea.Width <= 1024)
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = Properties.Resources.up;
                    ucSenQuery1.Height = 67;
                    bcPanel1.Height = ucSenQuery1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = Properties.Resources.down;
                    ucSenQuery1.Height = 21;
                    // Collapsing calls Reset on the control before the panel shrinks.
                    ucSenQuery1.Reset();
                    bcPanel1.Height = ucSenQuery1.Height + 6;
                    showSenior = false;
                }
            }
            else
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = Properties.Resources.up;
                    ucSenQueryW1.Height = 44;
                    bcPanel1.Height = ucSenQueryW1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = Properties.Resources.down;
                    ucSenQueryW1.Height = 21;
                    ucSenQueryW1.Reset();
                    bcPanel1.Height = ucSenQueryW1.Height + 6;
                    showSenior = false;
                }
            }
            #endregion
        }
    }
}
