/*
 * Lists transfer-in warehouse input records in a grid with a query bar above it. On load the form
 * picks the compact query control when the working area is at most 1024 pixels wide, or the wide
 * one otherwise. It lines up the query button and advanced-query label to the control's right and
 * sets the grid's edit form, buttons and list type. Each query builds a filter from that same
 * control, limits it to the import-transfer type and runs it through WarehouseInputHelper. The
 * helper's OnQueryEnd callback puts the result list into the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls;
using CoreCtrls.DevExpUtils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using PIS.Entities;
using WebAccess;
using PIS.Utils;
using KernelUtils;
using CommonCtrls.Common;
using MsgMgr;

namespace DrabeVia
{
    public partial class BaoBei_Ruku_DiaoBo_List : frmBase
    {
        /// <summary>
        /// 是否显示高级查询
        /// </summary>
        private bool showSenior = false;
        /// <summary>
        /// Created in the Load handler; BindData, Refresh and RefreshData use it and so need Load
        /// to have run.
        /// </summary>
        WarehouseInputHelper br;   

        public BaoBei_Ruku_DiaoBo_List()
        {
            InitializeComponent();
        }

        public override void Refresh()
        {
            BindData();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            this.BindData();
        }

        private void BaoBei_RuKu_GouMai_List_Load(object sender, EventArgs e)
        {
            this.lbSeniorQuery.Visible = false;
            // The same width test is repeated in BindData and lbSeniorQuery_Click, so all three
            // act on the control made visible here.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                this.ucSenQuery1.Visible = true;
                this.ucSenQuery1.CompanyName = "销售单位";
                this.ucSenQuery1.LicenseName = "购买许可证";
                this.ucSenQuery1.Top = 4;
                this.ucSenQuery1.Height = 21;
                // Panel height is always the query control's height plus 6, here 21 + 6 = 27.
                this.bcPanel1.Height = ucSenQuery1.Height + 6;
                // With the designer sizes the button lands at 3 + 579 + 18 = 600 and the label at
                // 600 + 75 + 5 = 680; the wide branch puts the button at 3 + 871 + 18 = 892.
                this.btnQuery.Left = this.ucSenQuery1.Left + this.ucSenQuery1.Width + 18;
                this.lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5;
            }
            else
            {
                this.ucSenQueryW1.Visible = true;
                this.ucSenQueryW1.CompanyName = "销售单位";
                this.ucSenQueryW1.LicenseName = "购买许可证";
                this.ucSenQueryW1.Top = 4;
                this.ucSenQueryW1.Height = 21;
                this.bcPanel1.Height = ucSenQueryW1.Height + 6;
                this.btnQuery.Left = this.ucSenQueryW1.Left + this.ucSenQueryW1.Width + 18;
                this.lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5;
            }

            br = new WarehouseInputHelper(this);
            this.ucDataGridView1.ListForm = this;
            ucDataGridView1.EditFormType = typeof(BaoBei_RuKu_DiaoBo_edit);
            this.ucDataGridView1.ButtonList = "add,edit,export";
            this.ucDataGridView1.ListType = PIS.Utils.SysEnums.ListType.IMPORT_TRANSFER;
            
            BindData();
        }
        
        private void BindData()
        {           
            // Results come back through OnQueryEnd rather than a return value; the column names
            // passed below are the fields the query control may filter on.
            br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);
            string wc = (Screen.PrimaryScreen.WorkingArea.Width <= 1024 ? ucSenQuery1 : ucSenQueryW1).GetQueryFilter("CREATEDATE", "WII_LICENSE_NO", "WI_NAME", "WII_FROM_NAME", "WII_PC_CATE_CODE", "SECURITYNUMBER", "STATUS");
            // Appends the type condition to the control's filter so only import-transfer inputs
            // are listed.
            wc += " AND WII_TYPE='" + PIS.Utils.Helper.GetEnumStr(PIS.Utils.SysEnums.WarehouseInputType.IMPORT_TRANSFER) + "'";
            br.Query(wc);
        }

        public override void RefreshData()
        {
            BindData();
        }

        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            columns.Add(new DataGridColumns("运输许可证",
                "WII_TUNIT_LICENSE_NO", Statics.WidthLicense, true));

            // With ChemicalDisplayImage, one CHEMICAL column replaces the separate category and
            // name columns.
            if (Statics.ChemicalDisplayImage)
            {
                columns.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            }
            else
            {
                columns.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE", Statics.WidthChemicalType, true));
                columns.Add(new DataGridColumns("化学品名称", "WII_PC_CATE_NAME"));
            }

            columns.Add(new DataGridColumns("入库数量", "QTY", "WII_QTY"));
            columns.Add(new DataGridColumns("存放仓库", "WI_NAME"));
            // The descending sort on CREATEDATE lists the newest registrations first.
            columns.Add(new DataGridColumns("登记日期", "CREATEDATE", FieldType.Date, OrderType.Desc));

        }

        void br_OnQueryEnd(List<object> result)
        {
            this.ucDataGridView1.DataSource = result;
        }

        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            // Toggles between the collapsed height of 21 and the expanded height (67 compact, 44
            // wide); the panel follows at height plus 6, for example 73 when the compact control
            // expands.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                if (!showSenior)
                {
                    this.lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.up;
                    this.ucSenQuery1.Height = 67;
                    this.bcPanel1.Height = ucSenQuery1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    this.lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.down;
                    this.ucSenQuery1.Height = 21;
                    // Collapsing also calls Reset on the query control.
                    ucSenQuery1.Reset();
                    this.bcPanel1.Height = ucSenQuery1.Height + 6;
                    showSenior = false;
                }
            }
            else
            {
                if (!showSenior)
                {
                    this.lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.up;
                    this.ucSenQueryW1.Height = 44;
                    this.bcPanel1.Height = ucSenQueryW1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    this.lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.down;
                    this.ucSenQueryW1.Height = 21;
                    ucSenQueryW1.Reset();
                    this.bcPanel1.Height = ucSenQueryW1.Height + 6;
                    showSenior = false;
                }
            }
        }
    }
}
