/*
 * Shows sales-type warehouse output rows in a paged grid, filtered by a query panel and by EM_ID
 * equal to Statics.EM_ID. On load it picks one of two query controls by the primary screen's
 * working-area width (1024 or less uses ucSenQuery1, wider uses ucSenQueryW1), places the query
 * button and advanced-query link beside it, wires the grid to a WarehouseOutputHelper and runs the
 * first query. BindData() builds the filter, counts matching rows for the page labels and requests
 * page one, while BindData(skip, top) requests a later page with the same conditions. Results come
 * back through OnQueryEnd and replace the grid's data source. The paging handlers share PageCount,
 * PageIndex, PageSkipCount and FindCount.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Elvonex.Ctrls;
using WebAccess;
using CommonCtrls;
using KernelUtils;
using Elvonex.Logic;
using Elvonex.Data;
using Elvonex.Ctrls.GridCtrls;
using PIS.Utils;

namespace DrabeVia
{
    public class BaoBei_ChuKu_Saled_List : CommonCtrls.frmBase
    {
        /// <summary>
        /// True while the active query control is expanded. lbSeniorQuery_Click flips it.
        /// </summary>
        private bool showSenior;
        /// <summary>
        /// Rows per page. Only cmbPage_DropDownClosed changes it, to 10, 20 or 50.
        /// </summary>
        private int PageCount = 20;
        /// <summary>
        /// Null until Load runs, so RefreshData and the paging handlers work only after Load.
        /// </summary>
        private WarehouseOutputHelper br;
        private int AllPage;        //共几页
        private int PageNow;        //现在第几页
        /// <summary>
        /// Reset to PageCount after every query, so the paging code uses it as the page size when
        /// working out offsets.
        /// </summary>
        private int PageSkipCount;  //跳过的条数
        private int FindCount;      //总共的条数
        /// <summary>
        /// Zero-based page index. The requested offset is PageIndex * PageSkipCount.
        /// </summary>
        private int PageIndex;      //记录翻页次数

        public BaoBei_ChuKu_Saled_List()
        {
            InitializeComponent();
        }

        #region base events

        /// <summary>
        /// Runs the full query again, which recounts the rows and returns to page one.
        /// </summary>
        public override void RefreshData()
        {
            this.BindData();
        }

        /// <summary>
        /// The chemical appears either as one CHEMICAL column, when Statics.ChemicalDisplayImage is
        /// set, or as separate type and name columns. The sale-date column sorts descending.
        /// </summary>
        public override void PopulateColumns(List<CommonCtrls.DataGridColumns> columns)
        {
            columns.Add(new DataGridColumns("编号", "RECORD_ID", Statics.WidthSeqNo, true));
            if (Statics.ChemicalDisplayImage)
            {
                columns.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            }
            else
            {
                columns.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE", Statics.WidthChemicalType, true));
                columns.Add(new DataGridColumns("化学品名称", "WO_PC_CATE_NAME"));
            }
            columns.Add(new DataGridColumns("购买许可证/备案证明号", "STRWII_LICENSE_NO", Statics.WidthLicense, true));
            columns.Add(new DataGridColumns("彩虹号", "SECURITYNUMBER", Statics.WidthLicense, true));
            columns.Add(new DataGridColumns("进/出口证明号", "OUTPORT_NO", Statics.WidthLicense, true));
            columns.Add(new DataGridColumns("销售数量", "WO_QTY"));
            columns.Add(new DataGridColumns("数量单位", "WO_UNIT"));
            columns.Add(new DataGridColumns("存放仓库", "WI_NAME"));
            columns.Add(new DataGridColumns("状态", "STATUSSTR"));
            columns.Add(new DataGridColumns("购买单位", "WO_TO_NAME", Statics.WidthEnterpriseName));
            columns.Add(new DataGridColumns("销售日期", "WO_OUTPUT_DATE", FieldType.DateType, OrderType.DescType));
        }
        #endregion

        #region controls events
        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }
        #endregion

        #region privete funs
        private void BaoBei_ChuKu_Saled_List_Load(object sender, EventArgs e)
        {
            // This width test is repeated in BindData and lbSeniorQuery_Click. All three must
            // agree, or the filter would be read from the hidden control.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                ucSenQuery1.Visible = true;
                this.ucSenQuery1.CompanyName = "购买单位";
                this.ucSenQuery1.LicenseName = "购买许可证";
                this.ucSenQuery1.Top = 4;
                this.ucSenQuery1.Height = 21;
                // The panel is kept 6 px taller than the collapsed control: 21 + 6 = 27.
                bcPanel1.Height = ucSenQuery1.Height + 6;
                // The button sits 18 px right of the query control, and the link sits 5 px right
                // of the button.
                this.btnQuery.Left = this.ucSenQuery1.Left + this.ucSenQuery1.Width + 18;
                lbSeniorQuery.Left = btnQuery.Left + this.btnQuery.Width + 5;
            }
            else
            {
                ucSenQueryW1.Visible = true;
                this.ucSenQueryW1.CompanyName = "购买单位";
                this.ucSenQueryW1.LicenseName = "购买许可证";
                this.ucSenQueryW1.Top = 4;
                this.ucSenQueryW1.Height = 21;
                bcPanel1.Height = ucSenQueryW1.Height + 6;
                this.btnQuery.Left = this.ucSenQueryW1.Left + this.ucSenQueryW1.Width + 18;
                lbSeniorQuery.Left = btnQuery.Left + this.btnQuery.Width + 5;
            }
            // Must be assigned before BindData below, which calls br.Query.
            this.br = new WarehouseOutputHelper(this);
            this.ucDataGridView1.ListForm = this;
            this.ucDataGridView1.EditFormType = typeof(BaoBei_ChuKu_Saled);
            this.ucDataGridView1.WebAccess = this.br;

            this.ucDataGridView1.ButtonList = "delete,add,copyAdd,edit,export";

            // The first query runs before AddEvents, so no paging handler is attached yet.
            this.ucDataGridView1.ListType = SysEnums.ListType.BaoBei_ChuKuD_Saled; BindData();
            AddEvents();
            this.ucDataGridView1.SetPageEnable(true);
        }
        private void AddEvents()
        {
            // Removing each handler before adding it keeps one subscription per event, even if
            // AddEvents runs again.
            ucDataGridView1.lnpageup.Click -= lnpageup_Click;
            ucDataGridView1.lnpageup.Click += lnpageup_Click;
            ucDataGridView1.lnpagedown.Click -= lnpagedown_Click;
            ucDataGridView1.lnpagedown.Click += lnpagedown_Click;
            ucDataGridView1.cmbPage.DropDownClosed -= cmbPage_DropDownClosed;
            ucDataGridView1.cmbPage.DropDownClosed += cmbPage_DropDownClosed;
        }
        private void cmbPage_DropDownClosed(object sender, EventArgs e)
        {
            // Text that matches no option leaves PageCount as it was, but the list still resets to
            // page one.
            switch (ucDataGridView1.cmbPage.Text)
            {
                case "每页显示10条":
                    PageCount = 10;
                    break;
                case "每页显示20条":
                    PageCount = 20;
                    break;
                case "每页显示50条":
                    PageCount = 50;
                    break;
                default:
                    break;
            }
            // BindData recomputes the page total for the new size and loads the first page.
            PageSkipCount = PageCount;
            PageIndex = 0;
            BindData();
        }
        private void lnpagedown_Click(object sender, EventArgs e)
        {
            // Paging runs only when the rows exceed one page. For example, FindCount 45 with
            // PageCount 20 passes the test, while FindCount 15 does not.
            if (PageSkipCount < FindCount)
            {
                // With 45 rows and 20 per page, the index goes 0 → 1 (skip 20), then 1 → 2 (skip
                // 40). On the next click it goes to 3, but 60 >= 45 sends it back to 2, so the
                // last page is requested again.
                if (PageIndex * PageSkipCount < FindCount) PageIndex++;
                if (PageIndex * PageCount >= FindCount) PageIndex--;
                BindData(PageIndex * PageSkipCount, PageCount);

                // GetNowPage turns the current offset and page size into the page number shown.
                ucDataGridView1.lb1.Text = "当前是第" + ucDataGridView1.GetNowPage(PageIndex * PageSkipCount, PageCount) + "页";
            }
        }

        private void lnpageup_Click(object sender, EventArgs e)
        {
            if (PageSkipCount < FindCount)
            {
                // On the first page the index stays at zero, and page one is requested again.
                if (PageIndex != 0) PageIndex--;
                BindData(PageIndex * PageSkipCount, PageCount);
                ucDataGridView1.lb1.Text = "当前是第" + ucDataGridView1.GetNowPage(PageIndex * PageSkipCount, PageCount) + "页";
            }
        }
        /// <summary>
        /// Builds the same conditions as BindData() but keeps FindCount and the page labels. The
        /// enterprise and type clauses are appended in a different order here.
        /// </summary>
        private void BindData(int skip, int top)
        {
            br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);

            string filter = "";
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                filter = ucSenQuery1.GetQueryFilter("CREATEDATE"
                               , "WO_LICENSE_NO"
                               , "WI_NAME"
                               , "WO_TO_NAME"
                               , "WO_PC_CATE_CODE"
                               , "SECURITYNUMBER"
                                , "STATUS");
            }
            else
            {
                filter = ucSenQueryW1.GetQueryFilter("CREATEDATE"
                               , "WO_LICENSE_NO"
                               , "WI_NAME"
                               , "WO_TO_NAME"
                               , "WO_PC_CATE_CODE"
                               , "SECURITYNUMBER"
                                , "STATUS");
            }
            // Limits the rows to the enterprise-sale output type and excludes rows whose ISDELETE
            // is 1.
            filter = filter + " AND WO_TYPE='"
                + Helper.GetEnumStr(SysEnums.WarehouseOutputType.ajEnterpriseSaled) + "' AND ISDELETE <> 1";

            filter = filter + " AND EM_ID = '" + Statics.EM_ID + "'";
            // Asks for `top` rows after skipping `skip` rows, ordered by CREATEDATE. The result
            // arrives in br_OnQueryEnd.
            br.Query(filter, skip, top, "CREATEDATE");
            PageSkipCount = PageCount;
        }

        private void BindData()
        {
            br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);

            string filter = "";
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                filter = ucSenQuery1.GetQueryFilter("CREATEDATE"
                               , "WO_LICENSE_NO"
                               , "WI_NAME"
                               , "WO_TO_NAME"
                               , "WO_PC_CATE_CODE"
                               , "SECURITYNUMBER"
                                , "STATUS");
            }
            else
            {
                filter = ucSenQueryW1.GetQueryFilter("CREATEDATE"
                               , "WO_LICENSE_NO"
                               , "WI_NAME"
                               , "WO_TO_NAME"
                               , "WO_PC_CATE_CODE"
                               , "SECURITYNUMBER"
                                , "STATUS");
            }
            filter = filter + " AND EM_ID = '" + Statics.EM_ID + "'";//只能看自己
            filter = filter + " AND WO_TYPE='" + Helper.GetEnumStr(SysEnums.WarehouseOutputType.ajEnterpriseSaled) + "' AND ISDELETE <> 1";
            string sql;
            // The '#' characters are replaced with single quotes only in the copy used for
            // counting. br.Query below receives the filter unchanged.
            sql = filter.Replace("#", "'");//替换掉时间查询的条件
            // The count is taken over BS_WAREHOUSE_OUTPUT. It drives AllPage and the limits of the
            // paging handlers.
            FindCount = ConfigHelper.GetBuylisenceCount(sql, "BS_WAREHOUSE_OUTPUT");//得到共几条记录
            // GetAllPage turns the row total and the page size into the page total shown in lb2.
            AllPage = ucDataGridView1.GetAllPage(this.FindCount, PageCount);    //查询总共几页
            ucDataGridView1.lb2.Text = "共" + AllPage + "页";
            ucDataGridView1.lb1.Text = "当前是第1页";
            // Every full query restarts paging at page one, which matches the label set above.
            PageIndex = 0;
            PageSkipCount = PageCount;

            br.Query(filter, 0, PageCount, "CREATEDATE");
        }
        /// <summary>
        /// The delivered list replaces the whole grid content; rows are not appended.
        /// </summary>
        private void br_OnQueryEnd(List<object> result)
        {
            ucDataGridView1.DataSource = result;
        }
        /// <summary>
        /// Expanding sets the narrow control to 67 px or the wide one to 44 px. Collapsing sets
        /// either back to 21 px and calls Reset on it. The panel height follows each time at
        /// control height + 6.
        /// </summary>
        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = Properties.Resources.up;
                    this.ucSenQuery1.Height = 67;
                    bcPanel1.Height = ucSenQuery1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = Properties.Resources.down;
                    this.ucSenQuery1.Height = 21;
                    this.ucSenQuery1.Reset();
                    bcPanel1.Height = ucSenQuery1.Height + 6;
                    showSenior = false;
                }
            }
            else
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = Properties.Resources.up;
                    this.ucSenQueryW1.Height = 44;
                    bcPanel1.Height = ucSenQueryW1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = Properties.Resources.down;
                    this.ucSenQueryW1.Height = 21;
                    this.ucSenQueryW1.Reset();
                    bcPanel1.Height = ucSenQueryW1.Height + 6;
                    showSenior = false;
                }
            }
        }
        #endregion

        #region designer

        private System.ComponentModel.IContainer components = null;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.BaseCtrls.BCLabel lbSeniorQuery;
        private CommonCtrls.BaseCtrls.BCButton btnQuery;
        private CommonCtrls.UCDataGridView ucDataGridView1;
        private CommonCtrls.UCSenQueryW ucSenQueryW1;
        private CommonCtrls.UCSenQuery ucSenQuery1;

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both query controls start hidden, and Load makes one of them visible. The grid's
        /// PopControls list is loaded from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaoBei_ChuKu_Saled_List));
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.lbSeniorQuery = new CommonCtrls.BaseCtrls.BCLabel();
            this.btnQuery = new CommonCtrls.BaseCtrls.BCButton();
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            this.ucSenQueryW1 = new CommonCtrls.UCSenQueryW();
            this.ucSenQuery1 = new CommonCtrls.UCSenQuery();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bcPanel1
            // 
            this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel1.Controls.Add(this.lbSeniorQuery);
            this.bcPanel1.Controls.Add(this.btnQuery);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(897, 29);
            this.bcPanel1.TabIndex = 10;
            // 
            // lbSeniorQuery
            // 
            this.lbSeniorQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSeniorQuery.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSeniorQuery.ForeColor = System.Drawing.Color.Blue;
            this.lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.down;
            this.lbSeniorQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSeniorQuery.Location = new System.Drawing.Point(717, 7);
            this.lbSeniorQuery.Name = "lbSeniorQuery";
            this.lbSeniorQuery.Size = new System.Drawing.Size(71, 18);
            this.lbSeniorQuery.TabIndex = 6;
            this.lbSeniorQuery.Text = "高级查询";
            this.lbSeniorQuery.Click += new System.EventHandler(this.lbSeniorQuery_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Image = global::DrabeVia.Properties.Resources.search;
            this.btnQuery.Location = new System.Drawing.Point(632, 3);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.ButtonAddText = "新增(&N)";
            this.ucDataGridView1.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView1.ButtonEditText = "编辑(&E)";
            this.ucDataGridView1.ButtonUploadText = "提交(&U)";
            this.ucDataGridView1.Caption = "销售出库列表";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.IsRegister = true;
            this.ucDataGridView1.Location = new System.Drawing.Point(0, 29);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.PopControls = ((System.Collections.Generic.List<string>)(resources.GetObject("ucDataGridView1.PopControls")));
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(897, 387);
            this.ucDataGridView1.TabIndex = 11;
            // 
            // ucSenQueryW1
            // 
            this.ucSenQueryW1.ChemicalVisible = true;
            this.ucSenQueryW1.IsRegister = true;
            this.ucSenQueryW1.Location = new System.Drawing.Point(3, 267);
            this.ucSenQueryW1.Name = "ucSenQueryW1";
            this.ucSenQueryW1.Size = new System.Drawing.Size(871, 44);
            this.ucSenQueryW1.TabIndex = 13;
            this.ucSenQueryW1.Visible = false;
            // 
            // ucSenQuery1
            // 
            this.ucSenQuery1.ChemicalVisible = true;
            this.ucSenQuery1.IsRegister = true;
            this.ucSenQuery1.Location = new System.Drawing.Point(3, 106);
            this.ucSenQuery1.Name = "ucSenQuery1";
            this.ucSenQuery1.Size = new System.Drawing.Size(579, 67);
            this.ucSenQuery1.TabIndex = 12;
            this.ucSenQuery1.Visible = false;
            // 
            // BaoBei_ChuKu_Saled_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 416);
            this.Controls.Add(this.ucSenQueryW1);
            this.Controls.Add(this.ucSenQuery1);
            this.Controls.Add(this.ucDataGridView1);
            this.Controls.Add(this.bcPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BaoBei_ChuKu_Saled_List";
            this.Text = "销售出库列表";
            this.Load += new System.EventHandler(this.BaoBei_ChuKu_Saled_List_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
