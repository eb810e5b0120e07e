/*
 * Lists transfer warehouse-input records in a grid, with one of two filter controls chosen by the
 * primary screen's working-area width: ucSenQuery1 at 1024 pixels or less, otherwise ucSenQueryW1.
 * Load places the chosen filter in the top panel, sets up the grid and runs the first query. The
 * query button, RefreshData and Load all go through BindData, which builds a where clause and
 * hands it to a WarehouseInputHelper. The helper's OnQueryEnd callback fills the grid. The
 * advanced-query label grows or shrinks the filter, and showSenior records which state it is in.
 */
using System;
using WebAccess;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using PIS.Entities;
using DrabeVia.Properties;

namespace DrabeVia
{
    /// <summary>
    /// 报备调剂入库列表
    /// </summary>
    public partial class BaoBei_RuKu_TiaoJi_List : CommonCtrls.frmBase
    {
        /// <summary>
        /// False while the filter is collapsed and true while it is expanded. Both width branches
        /// of lbSeniorQuery_Click share this flag.
        /// </summary>
        private bool showSenior;
         /// <summary>
         /// Replaced by a new helper on every BindData call.
         /// </summary>
         WarehouseInputHelper  br;

        public BaoBei_RuKu_TiaoJi_List()
        {
            InitializeComponent();
        }

        public override void RefreshData()
        {
            BindData();
        }

        /// <summary>
        /// ChemicalDisplayImage picks one CHEMICAL column or separate type and name columns, so the
        /// grid gets six or seven columns. The registration date column sorts newest first.
        /// </summary>
        public override void PopulateColumns(List<CommonCtrls.DataGridColumns> columns)
        {
            columns.Add(new CommonCtrls.DataGridColumns("调剂证明", "WII_LICENSE_NO", PIS.Utils.Statics.WidthLicense, true));
            if (PIS.Utils.Statics.ChemicalDisplayImage)
            {
                columns.Add(new CommonCtrls.DataGridColumns("化学品名称", "CHEMICAL"));
            }
            else
            {
                columns.Add(new CommonCtrls.DataGridColumns("化学品类别", "CHEMICAL_TYPE", PIS.Utils.Statics.WidthChemicalType, true));
                columns.Add(new CommonCtrls.DataGridColumns("化学品名称", "WII_PC_CATE_NAME"));
            }
            columns.Add(new CommonCtrls.DataGridColumns("入库数量", "QTY", "WII_QTY"));
            columns.Add(new CommonCtrls.DataGridColumns("存放仓库", "WI_NAME"));
            columns.Add(new CommonCtrls.DataGridColumns("调出单位", "WII_FROM_NAME", PIS.Utils.Statics.WidthEnterpriseName));
            columns.Add(new CommonCtrls.DataGridColumns("登记日期", "CREATEDATE", CommonCtrls.FieldType.Datetime, CommonCtrls.OrderType.Desc));
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }

        private void BindData()
        {
            br = new WarehouseInputHelper(this );     
            // The handler is attached before Query runs. Each call makes a fresh helper, so it is
            // attached once per helper.
            br.OnQueryEnd += new KernelUtils.QueryEnd(br_OnQueryEnd);

            // This width test must match the one in Load so the visible filter control is the one
            // read. For example, a 1024-wide screen reads ucSenQuery1 and a 1280-wide screen reads
            // ucSenQueryW1. The WII_TYPE condition appended next limits every query to transfer
            // inputs.
            string where = (Screen.PrimaryScreen.WorkingArea.Width <= 1024 ? ucSenQuery1 : ucSenQueryW1).GetQueryFilter("CREATEDATE", "WII_LICENSE_NO", "WI_NAME", "WII_FROM_NAME", "WII_PC_CATE_CODE", "SECURITYNUMBER", "STATUS");
            
                where += " AND WII_TYPE='" + PIS.Utils.Helper.GetEnumStr(PIS.Utils.SysEnums.WarehouseInputType.INPUT_TRANSFER) + "'";
            
            br.Query(where);
        }

        void br_OnQueryEnd(List<object> result)
        {
            // Each result replaces the whole grid contents.
            ucDataGridView1.DataSource = result;

        }

        private void BaoBei_RuKu_TiaoJi_List_Load(object sender, EventArgs e)
        {
            // The filter starts collapsed at height 21, so the panel becomes 27. The query button
            // is placed 18 px past the filter's right edge, and the label 5 px past the button.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                ucSenQuery1.Visible = true;
                ucSenQuery1.CompanyName = "调出单位";
                ucSenQuery1.LicenseName = "调剂证明";
                ucSenQuery1.Top = 4;
                ucSenQuery1.Height = 21;
                bcPanel1.Height = ucSenQuery1.Height + 6;
                btnQuery.Left = ucSenQuery1.Left + ucSenQuery1.Width + 18;
                lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5;
            }
            else
            {
                ucSenQueryW1.Visible = true;
                ucSenQueryW1.CompanyName = "调出单位";
                ucSenQueryW1.LicenseName = "调剂证明";
                ucSenQueryW1.Top = 4;
                ucSenQueryW1.Height = 21;
                bcPanel1.Height = ucSenQueryW1.Height + 6;
                btnQuery.Left = ucSenQueryW1.Left + ucSenQueryW1.Width + 18;
                lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5;
            }

            // The grid gets its owner form, its edit form type, its buttons and its list type
            // before the first query runs.
            ucDataGridView1.ListForm = this;
            ucDataGridView1.EditFormType = typeof(BaoBei_RuKu_TiaoJi);
            ucDataGridView1.ButtonList = "add,edit,export";
            ucDataGridView1.ListType = PIS.Utils.SysEnums.ListType.INPUT_TRANSFER;
            BindData();
            
        }

        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {


            // Expanding sets the filter to 67 (narrow) or 44 (wide). Collapsing returns it to 21
            // and calls the filter's Reset. The panel always stays 6 px taller than the filter,
            // and the label image flips between up and down.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = Resources.up;
                    ucSenQuery1.Height = 67;
                    bcPanel1.Height = ucSenQuery1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = Resources.down;
                    ucSenQuery1.Height = 21;
                    ucSenQuery1.Reset();
                    bcPanel1.Height = ucSenQuery1.Height + 6;
                    showSenior = false;
                }
            }

            else
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = Resources.up;
                    ucSenQueryW1.Height = 44;
                    bcPanel1.Height = ucSenQueryW1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = Resources.down;
                    ucSenQueryW1.Height = 21;
                    ucSenQueryW1.Reset();
                    bcPanel1.Height = ucSenQueryW1.Height + 6;
                    showSenior = false;
                }
            }
        }
    }
}
