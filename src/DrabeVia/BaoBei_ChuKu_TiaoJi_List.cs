/*
 * Lists outgoing transfer records and filters them by query panel plus a fixed WO_TYPE condition
 * for the Transfer output type. One of two query panels is used depending on the primary screen's
 * working-area width, with 1024 pixels or less taking the narrow one. That width test is repeated
 * in Load, BindData and the senior-query toggle, so all three stay on the same panel. Rows come
 * from WarehouseOutputHelper.Query1. The grid opens BaoBei_ChuKu_TiaoJi for add and edit.
 */
using PIS.Entities;
using PIS.Utils;
using CommonCtrls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using KernelUtils;
using WebAccess;

namespace DrabeVia
{
    public partial class BaoBei_ChuKu_TiaoJi_List : CommonCtrls.frmBase
    {
        /// <summary>
        /// Whether the query panel is expanded. Both panel variants share this one flag.
        /// </summary>
        bool showSenior = false;
        /// <summary>
        /// Replaced with a new helper and a new OnQueryEnd subscription on every BindData call.
        /// </summary>
        WarehouseOutputHelper br;
        public BaoBei_ChuKu_TiaoJi_List()
        {
            InitializeComponent();
        }

        public override void RefreshData()
        {
            this.BindData();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }

        public override void PopulateColumns(List<CommonCtrls.DataGridColumns> columns)
        {
            // The order of these additions is the grid's column order; the last column sorts by
            // CREATEDATE descending.
            columns.Add(new CommonCtrls.DataGridColumns("调剂证明", "WO_LICENSE_NO", Statics.WidthLicense, true));
            // With chemical images on, a single CHEMICAL column replaces the category-type and
            // name pair.
            if (PIS.Utils.Statics.ChemicalDisplayImage)
                columns.Add(new CommonCtrls.DataGridColumns("化学品名称", "CHEMICAL"));
            else
            {
                columns.Add(new CommonCtrls.DataGridColumns("化学品类别", "CHEMICAL_TYPE", Statics.WidthChemicalType, true));
                columns.Add(new CommonCtrls.DataGridColumns("化学品名称", "WO_PC_CATE_NAME"));
            }
            columns.Add(new CommonCtrls.DataGridColumns("调剂数量", "QTY", "WO_QTY"));
            columns.Add(new CommonCtrls.DataGridColumns("存放仓库", "WI_NAME"));
            columns.Add(new CommonCtrls.DataGridColumns("调入单位", "WO_TO_NAME", Statics.WidthEnterpriseName));
            columns.Add(new CommonCtrls.DataGridColumns("登记日期", "CREATEDATE", CommonCtrls.FieldType.DateTimeType, CommonCtrls.OrderType.DESC));
        }

        private void BaoBei_ChuKu_TiaoJi_List_Load(object sender, EventArgs e)
        {
            int wCount = Screen.PrimaryScreen.WorkingArea.Width;

            // Screens 1024 pixels wide or less (for example 1024×768) use ucSenQuery1, and wider
            // ones use ucSenQueryW1. Only the chosen panel is made visible.
            if (wCount <= 1024)
            {
                ucSenQuery1.Visible = true;
                this.ucSenQuery1.CompanyName = "调入单位";
                this.ucSenQuery1.LicenseName = "调剂证明";
                ucSenQuery1.Top = 4;
                ucSenQuery1.Height = 21;

                // The panel is the query control's height plus 6 pixels, and the button and link
                // follow it horizontally. For example, a control ending at x=500 puts btnQuery at
                // 518, and lbSeniorQuery 5 pixels past the button's right edge.
                this.bcPanel1.Height = ucSenQuery1.Height + 6;
                this.btnQuery.Left = ucSenQuery1.Left + ucSenQuery1.Width + 18;
                this.lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5;
            }
            else
            {
                ucSenQueryW1.Visible = true;
                this.ucSenQueryW1.CompanyName = "调入单位";
                this.ucSenQueryW1.LicenseName = "调剂证明";
                ucSenQueryW1.Top = 4;
                ucSenQueryW1.Height = 21;

                this.bcPanel1.Height = ucSenQueryW1.Height + 6;
                this.btnQuery.Left = ucSenQueryW1.Left + ucSenQueryW1.Width + 18;
                this.lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5;
            }

            // Registers this form and the edit form type with the grid, and exposes add, edit and
            // export buttons before the first load.
            this.ucDataGridView1.ListForm = this;
            this.ucDataGridView1.EditFormType = typeof(BaoBei_ChuKu_TiaoJi);
            this.ucDataGridView1.ButtonList = "add,edit,export";
            this.ucDataGridView1.ListType = SysEnums.ListType.BaoBei_Input_Save;
            this.BindData();
        }

        void BindData()
        {
            br = new WarehouseOutputHelper(this);
            br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);

            var where = "";

            int wCount = Screen.PrimaryScreen.WorkingArea.Width;
            if (wCount <= 1024)
                where = ucSenQuery1.GetQueryFilter("CREATEDATE", "WO_LICENSE_NO", "WI_NAME", "WO_TO_NAME", "WO_PC_CATE_CODE", "SECURITYNUMBER", "STATUS");
            else
                where = ucSenQueryW1.GetQueryFilter("CREATEDATE", "WO_LICENSE_NO", "WI_NAME", "WO_TO_NAME", "WO_PC_CATE_CODE", "SECURITYNUMBER", "STATUS");

            where += " AND WO_TYPE='" + PIS.Utils.Helper.GetEnumStr(SysEnums.WarehouseOutputType.Transfer) + "'";

            // The type condition is appended with a leading AND, so the panel's filter has to be a
            // complete condition on its own. Off the UI thread, the whole method is posted back
            // with BeginInvoke, which builds a fresh helper and filter there.
            if (InvokeRequired)
            {
                BeginInvoke(new KernelUtils.BindData(BindData), null);
            }
            else
            {
                // Both this synchronous result and the OnQueryEnd callback write into the same
                // DataSource.
                ucDataGridView1.DataSource = br.Query1(where);
            }
        }

        void br_OnQueryEnd(List<object> result)
        {
            ucDataGridView1.DataSource = result;
        }

        private void ucDataGridView1_Load(object sender, EventArgs e)
        {
            
        }

        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            int wCount = Screen.PrimaryScreen.WorkingArea.Width;

            // Expanding grows the narrow panel to 67 pixels or the wide one to 44. Collapsing
            // returns either to 21 and calls Reset, so senior-filter values are cleared whenever
            // they are hidden.
            if (wCount <= 1024)
            {
                if (!showSenior)
                {
                    this.lbSeniorQuery.Image = Properties.Resources.up;
                    ucSenQuery1.Height = 67;

                    this.bcPanel1.Height = ucSenQuery1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    this.lbSeniorQuery.Image = Properties.Resources.down;
                    ucSenQuery1.Height = 21;
                    ucSenQuery1.Reset();

                    this.bcPanel1.Height = ucSenQuery1.Height + 6;
                    showSenior = false;
                }
            }
            else
            {
                if (!showSenior)
                {
                    this.lbSeniorQuery.Image = Properties.Resources.up;
                    ucSenQueryW1.Height = 44;

                    this.bcPanel1.Height = ucSenQueryW1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    this.lbSeniorQuery.Image = Properties.Resources.down;
                    ucSenQueryW1.Height = 21;
                    ucSenQueryW1.Reset();

                    this.bcPanel1.Height = ucSenQueryW1.Height + 6;
                    showSenior = false;
                }
            }
        }
    }
}
