/*
 * Lists warehouse output records of the ACCEPT output type and refreshes them whenever the user
 * queries, the page is refreshed or a save is announced. Load lays out the query bar and
 * configures the grid, then calls BindData, which reads the filter from whichever query control
 * matches the screen width, starts the query and receives rows through br_OnQueryEnd. Load and
 * BindData run the same width test, so the visible control is the one whose filter is used. The
 * showSenior flag remembers whether the compact control is expanded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PIS.Utils;
using WebAccess;
using CommonCtrls;
using PIS.Entities;
using KernelUtils;
namespace DrabeVia
{
    public partial class BaoBei_ChuKu_ShiYong_List : frmBase
    {
        /// <summary>
        /// Toggled by lbSeniorQuery_Click; false means the compact query control is collapsed.
        /// </summary>
        private bool showSenior;
        /// <summary>
        /// Created in Load and handed to the grid as its web access object. BindData queries
        /// through its own helper instead.
        /// </summary>
        WarehouseOutputHelper br;
        public BaoBei_ChuKu_ShiYong_List()
        {
            InitializeComponent();
            //和我只关联的
            this.Subscribe<PIS.Utils.EventArgs<WebAccessBase, Object>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<WebAccessBase, object>>(BaoBei_ChuKu_ShiYong_List_HandlerOne);
        }
        //用于接收当点保存出库，页面关闭时，判断是否要刷新列表。
        private void BaoBei_ChuKu_ShiYong_List_HandlerOne(object sender, PIS.Utils.EventArgs<WebAccessBase, Object> e)
        {
            //修改后保存 变更的ID
            string selectedId = sender.ToString();
            // The selected ID comes from the sender's string form, with single quotes doubled so
            // that an ID such as O'B becomes O''B inside the quoted value.
            string where = "BS_WAREHOUSE_OUTPUT,ID='" + selectedId.Replace("'", "''") + "'";
            var business = new WarehouseHelper(this);
            business.GetWareHouseOut(where);
        }

        //页面刷新按钮
        public override void RefreshData()
        {
            BindData();

        }

        #region 事件处理
        //窗体加载

        /// <summary>
        /// 页面加载
        /// </summary>
        private void BaoBei_ChuKu_ShiYong_List_Load(object sender, EventArgs e)
        {
            //按钮
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                // Narrow screens of 1024 pixels or less get the compact query control plus the
                // advanced-query link. The button sits 18 pixels right of the control and the link
                // 5 pixels right of the button, so with the control at Left 3 and width 579 the
                // button lands at 600 and the link at 680. The panel is 21 + 6 = 27 high.
                ucSenQueryProIn1.Visible = lbSeniorQuery.Visible = ucSenQueryProIn1.IsHide = true;
                ucSenQueryProIn1.Top = 4;
                ucSenQueryProIn1.Height = 21;
                bcPanel1.Height = ucSenQueryProIn1.Height + 6;
                btnQuery.Left = ucSenQueryProIn1.Left + ucSenQueryProIn1.Width + 18;  //查询按钮的位置
                lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5;
            }
            else
            {
                // Wide screens use the wide control, which has no expand link. With Left 3 and
                // width 871 the button lands at 3 + 871 + 18 = 892.
                ucSenQueryProInW1.Visible = true;
                ucSenQueryProInW1.Top = 4;
                ucSenQueryProInW1.Height = 21;
                bcPanel1.Height = ucSenQueryProInW1.Height + 6;
                btnQuery.Left = ucSenQueryProInW1.Left + ucSenQueryProInW1.Width + 18;  //查询按钮的位置
                lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5;
            }

            //按钮
            br = new WarehouseOutputHelper(this);
            ucDataGridView1.ListForm = this;
            ucDataGridView1.WebAccess = br;
            ucDataGridView1.EditFormType = typeof(BaoBei_ChuKu_ShiYong);
            // Sets the grid's buttons. ShowDeleteButton is false in the designer.
            ucDataGridView1.ButtonList = "delete,add,edit,export";
            ucDataGridView1.ListType = SysEnums.ListType.PLACCEP_OUTPUT;
            BindData();
        }

        private void BindData()
        {
            var biz = new WarehouseOutputHelper(this);
            biz.OnQueryEnd += new QueryEnd(br_OnQueryEnd);
            //生成查询条件
            string strFilter = "";
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                strFilter = ucSenQueryProIn1.GetQueryFilter("CREATEDATE", "WO_LICENSE_NO", "WI_NAME", "WO_PC_CATE_CODE");
            }
            else
            {
                strFilter = ucSenQueryProInW1.GetQueryFilter("CREATEDATE", "WO_LICENSE_NO", "WI_NAME", "WO_PC_CATE_CODE");
            }

            // Always narrows the result to the ACCEPT output type. The IS NULL branch keeps rows
            // whose ISDELETE was never set, because a comparison with NULL alone would drop them.
            strFilter = strFilter + " AND WO_TYPE='" + SysEnums.WarehouseOutputType.ACCEPT.GetEnumStr() + "' AND (ISDELETE<>1 OR ISDELETE IS NULL)";
            biz.Query(strFilter);
        }

        void br_OnQueryEnd(List<object> result)
        {
            // Each completed query replaces the whole grid source.
            ucDataGridView1.DataSource = result;
        }
        #endregion

        /// <summary>
        /// In image mode one CHEMICAL column replaces the separate type and name columns. Rows are
        /// ordered newest first by registration date.
        /// </summary>
        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            //显示图片形式
            if (PIS.Utils.Statics.ChemicalDisplayImage)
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
            columns.Add(new DataGridColumns("保管员", "WO_CUSTODIAN"));
            columns.Add(new DataGridColumns("领用人", "RECIPIENTS_USER"));
            columns.Add(new DataGridColumns("状态", "STATUSS"));
            columns.Add(new DataGridColumns("登记日期", "CREATEDATE", FieldType.DATETIME, OrderType.DESC));
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {

        }

        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            // Only the compact control can expand, so the link does nothing on wide screens.
            // Expanding grows it from 21 to 44 and the panel to 50.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                if (showSenior == false)
                {
                    lbSeniorQuery.Image = DrabeVia.Properties.Resources.up;
                    ucSenQueryProIn1.Height = 44;
                    bcPanel1.Height = ucSenQueryProIn1.Height + 6;
                    this.showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = DrabeVia.Properties.Resources.down;
                    ucSenQueryProIn1.Height = 21;
                    // Collapsing also calls Reset, so the next BindData reads the filter from the
                    // reset control.
                    ucSenQueryProIn1.Reset();
                    bcPanel1.Height = ucSenQueryProIn1.Height + 6;
                    this.showSenior = false;
                }
            }
        }

        private void btnQuery_Click_1(object sender, EventArgs e)
        {
            BindData();
        }
       
       
    }
}
