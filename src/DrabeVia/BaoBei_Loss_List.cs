/*
 * Lists stock-output records of one output type in a grid, with a filter bar above it. On Load the
 * form picks one of two query controls by the working-area width, lays out the bar around it,
 * creates the query helper and sets up the grid. BindData builds a filter from the chosen control
 * and starts a query; the rows come back through the helper's OnQueryEnd event and become the
 * grid's data source. The Query button and RefreshData both rerun BindData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PIS.Utils;
using System.Drawing;
using CommonCtrls;

namespace DrabeVia
{
    public partial class BaoBei_Loss_List : CommonCtrls.frmBase
    {
        public BaoBei_Loss_List()
        {
            InitializeComponent();
        }
        public override void RefreshData()
        {
            BindData();
        }
        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            columns.Add(new DataGridColumns("报损日期", "WO_OUTPUT_DATE", FieldType.Date));
            // When chemicals are shown as images, one CHEMICAL column takes the place of the type
            // and name pair.
            if (Statics.ChemicalDisplayImage)
            {
                columns.Add(new DataGridColumns("化学品名称", "CHEMICAL"));                
            }
            else
            {
                columns.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE", Statics.WidthChemicalType, true));
                columns.Add(new DataGridColumns("化学品名称", "WO_PC_CATE_NAME"));
            }
            columns.Add(new DataGridColumns("报损数量", "QTY", "WO_QTY"));
            columns.Add(new DataGridColumns("存放仓库", "WI_NAME"));
            columns.Add(new DataGridColumns("保管员", "WO_CUSTODIAN"));
            columns.Add(new DataGridColumns("登记日期", "CREATEDATE", FieldType.Date, OrderType.Desc));
        }
        /// <summary>
        /// Set only by lbSeniorQuery_Click; true while the narrow query control is expanded to 44
        /// pixels.
        /// </summary>
        private bool showSenior = false;
        /// <summary>
        /// Created in Load, so BindData and RefreshData need Load to have run first.
        /// </summary>
        WebAccess.WarehouseOutputHelper br;
        private void BaoBei_Loss_List_Load(object sender, EventArgs e)
        {
            // The same 1024-pixel test is repeated in BindData and lbSeniorQuery_Click, so all
            // three work on the same query control.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {                
                lbSeniorQuery.Visible =  ucSenQueryProIn1.Visible= ucSenQueryProIn1.IsHide = true;
                this.ucSenQueryProIn1.Top = 4;
                this.ucSenQueryProIn1.Height = 21;
                this.bcPanel1.Height = this.ucSenQueryProIn1.Height + 6;
                // With the designer's values (Left 3, Width 579) the button goes to 3+579+18 = 600
                // and the label to 600+75+5 = 680.
                this.btnQuery.Left = this.ucSenQueryProIn1.Left + this.ucSenQueryProIn1.Width + 18;
                this.lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5;
            }
            else {
                ucSenQueryProInW1.Visible = true ;
                this.ucSenQueryProInW1.Top = 4;
                this.ucSenQueryProInW1.Height = 21;
                this.bcPanel1.Height = this.ucSenQueryProInW1.Height + 6;
                this.btnQuery.Left = this.ucSenQueryProInW1.Left + this.ucSenQueryProInW1.Width + 18;
                this.lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5;
            }

            br = new WebAccess.WarehouseOutputHelper(this);
            this.ucDataGridView1.ListForm = this;
            this.ucDataGridView1.EditFormType = typeof(BaoBei_Loss);
            this.ucDataGridView1.ButtonList = "add,edit,export";            
            this.ucDataGridView1.ListType = PIS.Utils.SysEnums.ListType.BaoSunRuKu;

            BindData();
        }

        private void BindData()
        {
            // Query gives no return value; its results reach the grid through this handler.
            br.OnQueryEnd += new KernelUtils.QueryEnd(br_OnQueryEnd);
            string filter = "";
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                filter = ucSenQueryProIn1.GetQueryFilter("CREATEDATE", "WO_LICENSE_NO", "WI_NAME", "WO_PC_CATE_CODE");
            }
            else {
                filter = ucSenQueryProInW1.GetQueryFilter("CREATEDATE", "WO_LICENSE_NO", "WI_NAME", "WO_PC_CATE_CODE");
            }            
            // The control's filter is ANDed with a WO_TYPE clause, so only this one output type is
            // listed.
            filter = filter + " AND WO_TYPE='" + Helper.GetEnumStr(PIS.Utils.SysEnums.WarehouseOutputType.报坏报损出库) + "'";
            br.Query(filter);
        }

        void br_OnQueryEnd(List<object> result)
        {
            this.ucDataGridView1.DataSource = result;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }

        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            // The label is made visible only on narrow screens, so the toggle does nothing on
            // wider ones.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = Properties.Resources.up;
                    this.ucSenQueryProIn1.Height = 44;
                    this.bcPanel1.Height = this.ucSenQueryProIn1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = Properties.Resources.down;
                    this.ucSenQueryProIn1.Height = 21;
                    // Collapsing also calls Reset on the control before the panel shrinks back to
                    // 27 pixels.
                    this.ucSenQueryProIn1.Reset();
                    this.bcPanel1.Height = this.ucSenQueryProIn1.Height + 6;
                    showSenior = false;
                }
            }
        }

    }
}
