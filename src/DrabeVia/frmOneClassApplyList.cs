/*
 * Shows a paged grid of purchase-license applications. On load, it picks a narrow or wide query
 * control by screen width, lays out the top panel around it and attaches a BuyLicenseHelper to the
 * grid. It then binds the first page. BindData and BindPage both build a filter from whichever
 * query control is showing, plus the EM_ID condition. BindData first counts the matching rows,
 * then fetches one page. PageCount, PageSkipCount, PageIndex and FindCount are shared by the
 * binding methods, the paging links and the page-size dropdown. The Load handler must create br
 * before any bind, because both binding methods use it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using KernelUtils;
using PIS.Utils;
using WebAccess;
using CommonCtrls.BaseCtrls;
using CoreCtrls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.XtraUserControls;
using DevExpress.XtraHelp;
using ELCS.Framework;
using MessageManagement;
using PIS.Components;
using PIS.Attachment;
using Elvonex.Data;
using static PIS.Utils.Statics;
using static PIS.Utils.SysEnums;
using DrabeVia;
using ConfigData;
using DrabeVia;

namespace DrabeVia
{
    public partial class frmOneClassApplyList : frmBase
    {
        #region 字段

        /// <summary>
        /// Tracks whether the query control is expanded; lbSeniorQuery_Click flips it.
        /// </summary>
        bool showSenior = false;
        /// <summary>
        /// Created in the Load handler and given to the grid; BindData and BindPage query through
        /// it.
        /// </summary>
        private BuyLicenseHelper br;

        /// <summary>
        /// 每页显示多少条
        /// </summary>
        private int PageCount = 20;
        /// <summary>
        /// 一共有多少页
        /// </summary>
        private int AllPage;
        /// <summary>
        /// 当前页
        /// </summary>
        private int PageNow;
        /// <summary>
        /// 每页显示的条数
        /// </summary>
        private int PageSkipCount;
        /// <summary>
        /// 查询到的总条数
        /// </summary>
        private int FindCount;
        /// <summary>
        /// 标记点击次数
        /// </summary>
        private int PageIndex;

        #endregion

        #region 构造函数

        /// <summary>
        /// Layout and binding wait for the Load event, because they need the screen width and br.
        /// </summary>
        public frmOneClassApplyList()
        {
            InitializeComponent();
        }
        #endregion 构造函数

        #region 公有方法

        #region RefreshData
        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            BindData();
        }
        #endregion RefreshData

        #region PopulateColumns

        /// <summary>
        /// 设置显示列
        /// </summary>
        /// <param name="columns">列列表</param>
        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            // With ChemicalDisplayImage on, a single CHEMICAL column is shown; otherwise the
            // chemical type and name get separate columns.
            columns.Add(new DataGridColumns("业务编号", "SEQ_NO", Statics.WidthSeqNo, true));
            columns.Add(new DataGridColumns("许可证编号", "LICENSE_NO", Statics.WidthSeqNo, true));
            if (Statics.ChemicalDisplayImage)
                columns.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            else
            {
                columns.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE", Statics.WidthChemicalType, true));
                columns.Add(new DataGridColumns("化学品名称", "ECC_PC_CATE_NAME"));
            }
            columns.Add(new DataGridColumns("购买数量", "ECC_QTY"));
            columns.Add(new DataGridColumns("数量单位", "ECC_UNIT"));
            columns.Add(new DataGridColumns("经办人", "BA_ATTN_NAME"));
            columns.Add(new DataGridColumns("销售单位", "SELL_NAME", Statics.WidthEnterpriseName));
            columns.Add(new DataGridColumns("状态", "STRSTATUS", Statics.WidthStatus));
            // The grid's default order is newest application date first.
            columns.Add(new DataGridColumns("申请日期", "APPLYDATE", FieldType.DateType, OrderType.Desc));
        }
        #endregion PopulateColumns

        #endregion

        private void frmOneClassApplyList_Load(object sender, EventArgs e)
        {
            // The same width test (1024 or less) appears in every method that uses a query
            // control, so the filter always comes from the control that is visible.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                ucSeniorQuery1.Visible = true;
                ucSeniorQuery1.Top = 4;
                ucSeniorQuery1.CompanyType = "销售单位";
                ucSeniorQuery1.Height = 21;
                // The panel is 6 pixels taller than the query control, so 21 gives 27.
                bcPanel1.Height = ucSeniorQuery1.Height + 6;
                // For example, the narrow control at Left 0 with Width 579 puts the button at 597
                // and the label at 597 + 75 + 5 = 677.
                btnQuery.Left = ucSeniorQuery1.Left + ucSeniorQuery1.Width + 18;
                lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5;
            }
            else
            {
                ucSeniorQueryW1.Visible = true;
                ucSeniorQueryW1.Top = 4;
                ucSeniorQueryW1.CompanyType = "销售单位";
                ucSeniorQueryW1.Height = 21;
                bcPanel1.Height = ucSeniorQueryW1.Height + 6;
                btnQuery.Left = ucSeniorQueryW1.Left + ucSeniorQueryW1.Width + 18;
                lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5;
            }
            // This must come before BindData, which subscribes to and queries br.
            br = new BuyLicenseHelper(this);
            this.ucDataGridView1.PopControls.Add("STRSTATUS");
            this.ucDataGridView1.ListForm = this;
            this.ucDataGridView1.WebAccess = br;
            this.ucDataGridView1.EditFormType = typeof(frmOneClassApplyEdit);
            this.ucDataGridView1.ButtonList = "delete,add,copyAdd,edit,export";

            this.ucDataGridView1.ListType = ListType.词表;

            // This sets FindCount, PageSkipCount and PageIndex before the paging handlers are
            // attached, so the links work from the first click.
            BindData();
            addevents();
            ucDataGridView1.SetPageEnable(true);
        }

        /// <summary>
        /// 设置减页与增页
        /// </summary>
        private void addevents()
        {
            // Removing before adding keeps one subscription per event even if addevents runs
            // again.
            ucDataGridView1.lnpageup.Click -= lnpageup_Click;
            ucDataGridView1.lnpageup.Click += lnpageup_Click;
            ucDataGridView1.lnpagedown.Click -= lnpagedown_Click;
            ucDataGridView1.lnpagedown.Click += lnpagedown_Click;
            ucDataGridView1.cmbPage.DropDownClosed -= cmbPage_DropDownClosed;
            ucDataGridView1.cmbPage.DropDownClosed += cmbPage_DropDownClosed;
        }

        /// <summary>
        /// 选择一页显示的条数
        /// </summary>
        private void cmbPage_DropDownClosed(object sender, EventArgs e)
        {
            // Text that matches none of the cases leaves PageCount unchanged; the list still
            // rebinds from page one.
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

            }
            // Every path that sets PageSkipCount copies PageCount into it, so the skip per page
            // equals the page size.
            PageSkipCount = PageCount;
            BindData();
        }

        /// <summary>
        /// 下一页
        /// </summary>
        private void lnpagedown_Click(object sender, EventArgs e)
        {
            // When all matches fit within one page, the click does nothing.
            if (PageSkipCount < FindCount)
            {
                // Steps forward and then backs off if the new page would start at or past
                // FindCount. With 20 per page and 45 matches, the starts are 20, 40, then 60 ≥ 45,
                // so the index returns to 2. With 40 matches, going from index 1 gives 40 ≥ 40, so
                // the index stays at 1.
                if ((PageIndex * PageSkipCount) < FindCount)
                {
                    PageIndex++;
                }
                if ((PageIndex * PageCount) >= FindCount)
                {
                    PageIndex--;
                }
                BindPage(PageIndex * PageSkipCount, PageCount);
                ucDataGridView1.lb1.Text = "当前是第" + ucDataGridView1.GetNowPage(PageIndex * PageSkipCount, PageCount) + "页";
            }
        }

        /// <summary>
        /// 上一页
        /// </summary>
        private void lnpageup_Click(object sender, EventArgs e)
        {
            if (PageSkipCount < FindCount)
            {
                // The index never drops below 0, so clicking on the first page just reloads it.
                if (PageIndex != 0)
                {
                    PageIndex--;
                }
                BindPage(PageIndex * PageSkipCount, PageCount);
                ucDataGridView1.lb1.Text = "当前是第" + ucDataGridView1.GetNowPage(PageIndex * PageSkipCount, PageCount) + "页";
            }
        }

        /// <summary>
        /// Fetches `top` rows after skipping `skip` rows, using the same filter as BindData but
        /// without recounting or resetting the page labels.
        /// </summary>
        private void BindPage(int skip, int top)
        {
            br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);
            string filter = "";

            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                filter = ucSeniorQuery1.GetQueryFilter("APPLYDATE", "SELL_NAME", "SEQ_NO", "ECC_PC_CATE_CODE", "STATUS")
                                    + " AND EM_ID = '" + Statics.EM_ID + "'";
            }
            else
            {
                filter = ucSeniorQueryW1.GetQueryFilter("APPLYDATE", "SELL_NAME", "SEQ_NO", "ECC_PC_CATE_CODE", "STATUS")
                                    + " AND EM_ID = '" + Statics.EM_ID + "'";
            }

            // When called off the UI thread, this queues BindData on the UI thread and returns, so
            // DataSource is set only on that thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new BindData(BindData));
                return;
            }
            this.ucDataGridView1.DataSource = br.Query1(filter, skip, top, "APPLYDATE");
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        private void BindData()
        {
            // br_OnQueryEnd is subscribed here as well as in BindPage, and each time this runs.
            br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);
            string filter = "";

            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                filter = ucSeniorQuery1.GetQueryFilter("APPLYDATE", "SELL_NAME", "SEQ_NO", "ECC_PC_CATE_CODE", "STATUS")
                                    + " AND EM_ID = '" + Statics.EM_ID + "'";
            }
            else
            {
                filter = ucSeniorQueryW1.GetQueryFilter("APPLYDATE", "SELL_NAME", "SEQ_NO", "ECC_PC_CATE_CODE", "STATUS")
                                    + " AND EM_ID = '" + Statics.EM_ID + "'";
            }


            // The count query gets the filter with each # replaced by a single quote, while Query1
            // below receives the filter unchanged.
            string findCountFilter = filter.Replace("#", "'");
            FindCount = ConfigHelper.GetBuylisenceCount(findCountFilter, "vl_buylicense_apply");
            // AllPage feeds only the page-total label; paging limits come from FindCount.
            AllPage = ucDataGridView1.GetAllPage(FindCount, PageCount);
            ucDataGridView1.lb2.Text = "共" + AllPage + "页";
            ucDataGridView1.lb1.Text = "当前是第1页";
            // Each full bind goes back to page one, at the current page size.
            PageSkipCount = PageCount;
            PageIndex = 0;
            // The count and labels are already updated before this thread check.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new BindData(BindData));
                return;
            }
            // Loads the first PageCount rows, with APPLYDATE passed as the sort field.
            ucDataGridView1.DataSource = br.Query1(filter, 0, PageCount, "APPLYDATE");
        }

        /// <summary>
        /// This also assigns the grid's data when br raises OnQueryEnd with a result list.
        /// </summary>
        private void br_OnQueryEnd(List<object> result)
        {
            this.ucDataGridView1.DataSource = result;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Rebinds from page one with the current filter.
            BindData();
        }

        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            // Expanding sets the height to 67 (narrow) or 44 (wide). Collapsing goes back to 21
            // and calls Reset, without rebinding the grid.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.up;
                    ucSeniorQuery1.Height = 67;
                    bcPanel1.Height = ucSeniorQuery1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.down;
                    ucSeniorQuery1.Height = 21;
                    ucSeniorQuery1.Reset();
                    bcPanel1.Height = ucSeniorQuery1.Height + 6;
                    showSenior = false;
                }
            }
            else
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.up;
                    ucSeniorQueryW1.Height = 44;
                    bcPanel1.Height = ucSeniorQueryW1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.down;
                    ucSeniorQueryW1.Height = 21;
                    ucSeniorQueryW1.Reset();
                    bcPanel1.Height = ucSeniorQueryW1.Height + 6;
                    showSenior = false;
                }
            }

        }
    }
}
