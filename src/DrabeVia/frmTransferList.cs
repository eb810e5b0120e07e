/*
 * Lists transport license applications for the current EM_ID in a paged grid. On Load the form
 * shows the narrow query control when the primary screen's working area is at most 1024 pixels
 * wide and the wide one otherwise, places the query button and advanced-search label beside it,
 * wires the grid to a TraLicenseHelper and binds the first page. The parameterless BindData counts
 * the matches, recomputes the page total and resets to page one, while the two-argument BindData
 * fetches one slice. The paging handlers share PageCount, PageIndex, PageSkipCount and FindCount
 * to choose that slice.
 */
using CommonCtrls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrabeVia
{
    /// <summary>
    /// 运输列表
    /// </summary>
    public class frmTransferList : frmBase
    {

        /// <summary>
        /// True while the advanced query area is expanded; lbSeniorQuery_Click flips it.
        /// </summary>
        private bool showSenior;
        private IContainer components;
        private CommonCtrls.UCDataGridView ucDataGridView1;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.BaseCtrls.BCLabel lbSeniorQuery;
        private CommonCtrls.UCSeniorQueryTrain ucSeniorQueryTrain1;
        private CommonCtrls.UCSeniorQueryTrainW ucSeniorQueryTrainW1;
        private CommonCtrls.BaseCtrls.BCButton btnQuery;

        public frmTransferList()
        {
            this.InitializeComponent();
        }

        WebAccess.TraLicenseHelper br;

        /// <summary>
        /// Rows per page, 20 until the page-size drop-down changes it to 10 or 50.
        /// </summary>
        int PageCount = 20;
        int AllPage;
        int PageNow;//当前页
        /// <summary>
        /// Row stride between pages; every bind sets it back to PageCount, so a slice starts at
        /// PageIndex * PageCount.
        /// </summary>
        int PageSkipCount;
        /// <summary>
        /// Set only by the parameterless BindData, so paging works against the count from the last
        /// full search.
        /// </summary>
        int FindCount;//查询结果总数量
        /// <summary>
        /// Zero-based page number; page one is index 0.
        /// </summary>
        int PageIndex = 0;

        public override void RefreshData()
        {
            BindData();
        }

        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            columns.Add(new DataGridColumns("业务编号", "SEQ_NO", PIS.Utils.Statics.WidthSeqNo, true));
            columns.Add(new DataGridColumns("许可证编号", "LICENSE_NO", PIS.Utils.Statics.WidthSeqNo, true));
            columns.Add(new DataGridColumns("货主信息", "SELL_NAME"));
            
            // With ChemicalDisplayImage the grid shows a single CHEMICAL column; otherwise it
            // shows the category and the category name as two columns.
            if (PIS.Utils.Statics.ChemicalDisplayImage)
            {
                columns.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            }
            else
            {
                columns.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE", PIS.Utils.Statics.WidthChemicalType, true));
                columns.Add(new DataGridColumns("化学品名称", "ECC_PC_CATE_NAME"));
            }

            columns.Add(new DataGridColumns("运输数量", "ECC_QTY"));
            columns.Add(new DataGridColumns("数量单位", "ECC_UNIT"));
            columns.Add(new DataGridColumns("状态", "STRSTATUS", PIS.Utils.Statics.WidthStatus));
            // Application date column, sorted newest first.
            columns.Add(new DataGridColumns("申请日期", "APPLYDATE", CommonCtrls.FieldType.Datetime, CommonCtrls.OrderType.Desc));
        }

        private void frmOneClassApplyList_Load(object sender, EventArgs e)
        {
            //分辨率控制高度
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                // The panel is the query control's height plus 6, e.g. 21 + 6 = 27, and the button
                // sits 18 pixels right of the control with the label 5 pixels past the button.
                this.ucSeniorQueryTrain1.Visible = true;
                this.ucSeniorQueryTrain1.Top = 4;
                this.ucSeniorQueryTrain1.Height = 21;
                this.bcPanel1.Height = this.ucSeniorQueryTrain1.Height + 6;
                this.btnQuery.Left = this.ucSeniorQueryTrain1.Left + this.ucSeniorQueryTrain1.Width + 18;
                this.lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5;
            }
            else
            {
                this.ucSeniorQueryTrainW1.Visible = true;
                this.ucSeniorQueryTrainW1.Top = 4;
                this.ucSeniorQueryTrainW1.Height = 21;
                this.bcPanel1.Height = this.ucSeniorQueryTrainW1.Height + 6;
                this.btnQuery.Left = this.ucSeniorQueryTrainW1.Left + this.ucSeniorQueryTrainW1.Width + 18;
                this.lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5;
            }

            // br must exist before BindData, which subscribes to it and queries through it.
            br = new WebAccess.TraLicenseHelper(this);
            this.ucDataGridView1.PopControls.Add("STRSTATUS");
            this.ucDataGridView1.ListForm = this;
            this.ucDataGridView1.WebAccess = br;
            this.ucDataGridView1.EditFormType = typeof(DrabeVia.frmTransferEdit);
            this.ucDataGridView1.ButtonList = "delete,add,copyAdd,edit,export";
            this.ucDataGridView1.ListType = PIS.Utils.SysEnums.ListType.Business;
            BindData();
            // Paging handlers are hooked after the first bind has set FindCount.
            addevents();
            this.ucDataGridView1.SetPageEnable(true);
        }

        private void addevents()
        {
            // Each handler is removed before it is added, so calling addevents again never leaves
            // a double subscription.
            this.ucDataGridView1.lnpageup.Click -= new EventHandler(lnpageup_Click);
            this.ucDataGridView1.lnpageup.Click += new EventHandler(lnpageup_Click);

            this.ucDataGridView1.lnpagedown.Click -= new EventHandler(lnpagedown_Click);
            this.ucDataGridView1.lnpagedown.Click += new EventHandler(lnpagedown_Click);

            this.ucDataGridView1.cmbPage.DropDownClosed -= new EventHandler(cmbPage_DropDownClosed);
            this.ucDataGridView1.cmbPage.DropDownClosed += new EventHandler(cmbPage_DropDownClosed);
        }

        private void cmbPage_DropDownClosed(object sender, EventArgs e)
        {
            
            // Unrecognised text leaves PageCount as it was; either way the list is rebound from
            // page one.
            switch (ucDataGridView1.cmbPage.Text)
            {
                case ("每页显示10条"):
                    PageCount = 10;
                    break;
                case ("每页显示20条"):
                    PageCount = 20;
                    break;
                case ("每页显示50条"):
                    PageCount = 50;
                    break;
            }
            PageSkipCount = PageCount;
            BindData();
        }

        private void lnpagedown_Click(object sender, EventArgs e)
        {
            // When every match fits on one page, e.g. 15 rows at 20 per page, paging does nothing.
            if (PageSkipCount < FindCount)
            {
                // Step forward, then step back if the new page would start past the last row. With
                // 45 rows at 20 per page, index 0 goes to 1 (skip 20), then to 2 (skip 40);
                // another click reaches 3, and 60 ≥ 45 pulls it back to 2, so the last page holds.
                if (PageIndex * PageSkipCount < FindCount)
                {
                    PageIndex++;
                }
                if (PageIndex * PageCount >= FindCount)
                {
                    PageIndex--;
                }
                BindData(PageIndex * PageSkipCount, PageCount);
                ucDataGridView1.lb1.Text = "当前是第" + ucDataGridView1.GetNowPage(PageIndex * PageSkipCount, PageCount) + "页";
            }

        }

        private void lnpageup_Click(object sender, EventArgs e)
        {
            if (PageSkipCount < FindCount)
            {

                // The index never drops below 0, so on the first page this rebinds the same slice.
                if (PageIndex != 0)
                {
                    PageIndex--;
                }
                BindData(PageIndex * PageSkipCount, PageCount);
                ucDataGridView1.lb1.Text = "当前是第" + ucDataGridView1.GetNowPage(PageIndex * PageSkipCount, PageCount) + "页";
            }

        }

        //分页
        private void BindData(int skip, int top)
        {
            // Builds the filter from whichever query control matches the screen width and limits
            // it to the current EM_ID, doubling any single quotes in that ID.
            br.OnQueryEnd += new KernelUtils.QueryEnd(br_OnQueryEnd);
            string where = "";
            //分辨率控制高度
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                where = ucSeniorQueryTrain1.GetQueryFilter("APPLYDATE",  "SELL_NAME", "SEQ_NO", "TA_BUYLICENSE_NO", "TRANSFER_TYPE", "ECC_PC_CATE_CODE", "EI_NAME", "STATUS");
            }
            else {
                where = ucSeniorQueryTrainW1.GetQueryFilter("APPLYDATE",  "SELL_NAME", "SEQ_NO", "TA_BUYLICENSE_NO", "TRANSFER_TYPE", "ECC_PC_CATE_CODE", "EI_NAME", "STATUS");
            }

            where += " AND EM_ID = '" + (PIS.Utils.Statics.EM_ID + "").Replace("'", "''") + "'";

            // Off the UI thread the rebind is posted through BeginInvoke, and this call returns
            // without querying.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new KernelUtils.BindData(BindData));
                return;
            }
            this.ucDataGridView1.DataSource = br.Query1(where, skip, top, "APPLYDATE");

            PageSkipCount = PageCount;
        }

        //初相分页
        private void BindData()
        {
            // Full rebind: the same filter as the paged overload, then a row count, a page total
            // and a reset to the first page before the first PageCount rows are fetched.
            br.OnQueryEnd += new KernelUtils.QueryEnd(br_OnQueryEnd);
            string where = "";
            //分辨率控制高度
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                where = ucSeniorQueryTrain1.GetQueryFilter("APPLYDATE",  "SELL_NAME", "SEQ_NO", "TA_BUYLICENSE_NO", "TRANSFER_TYPE", "ECC_PC_CATE_CODE", "EI_NAME", "STATUS");
            }
            else
            {
                where = ucSeniorQueryTrainW1.GetQueryFilter("APPLYDATE",  "SELL_NAME", "SEQ_NO", "TA_BUYLICENSE_NO", "TRANSFER_TYPE", "ECC_PC_CATE_CODE", "EI_NAME", "STATUS");
            }
            where += " AND EM_ID = '" + (PIS.Utils.Statics.EM_ID + "").Replace("'", "''") + "'";


            // Only the count query sees '#' turned into single quotes; the grid query at the end
            // receives the filter unchanged.
            string where1 = where.Replace("#", "'");
            FindCount = Elvonex.Data.ConfigHelper.GetBuylisenceCount(where1, "vl_tralicense_apply");
            // Both labels are refreshed and PageIndex goes back to 0, so every new search starts
            // on page one.
            AllPage = ucDataGridView1.GetAllPage(FindCount, PageCount);
            ucDataGridView1.lb2.Text = "共" + AllPage + "页";
            ucDataGridView1.lb1.Text = "当前是第1页";
            PageSkipCount = PageCount;
            PageIndex = 0;
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new KernelUtils.BindData(BindData));
                return;
            }
            this.ucDataGridView1.DataSource = br.Query1(where, 0, PageCount, "APPLYDATE");
        }

        /// <summary>
        /// Results raised through OnQueryEnd replace the grid's data source.
        /// </summary>
        private void br_OnQueryEnd(List<object> result)
        {
            this.ucDataGridView1.DataSource = result;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }

        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            // Uses the same 1024-pixel test as Load, so it resizes the control that is visible.
            // Expanding sets the narrow control to 67 or the wide one to 45; collapsing returns
            // either one to 21 and calls Reset on it, and the panel always follows at the
            // control's height plus 6.
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                if (!this.showSenior)
                {
                    this.lbSeniorQuery.Image = DrabeVia.Properties.Resources.up;
                    this.ucSeniorQueryTrain1.Height = 67;
                    this.bcPanel1.Height = this.ucSeniorQueryTrain1.Height + 6;
                    this.showSenior = true;
                    return;
                }
                this.lbSeniorQuery.Image = DrabeVia.Properties.Resources.down;
                this.ucSeniorQueryTrain1.Height = 21;
                this.ucSeniorQueryTrain1.Reset();
                this.bcPanel1.Height = this.ucSeniorQueryTrain1.Height + 6;
                this.showSenior = false;
            }
            else
            {
                if (!this.showSenior)
                {
                    this.lbSeniorQuery.Image = DrabeVia.Properties.Resources.up;
                    this.ucSeniorQueryTrainW1.Height = 45;
                    this.bcPanel1.Height = this.ucSeniorQueryTrainW1.Height + 6;
                    this.showSenior = true;
                    return;
                }
                this.lbSeniorQuery.Image = DrabeVia.Properties.Resources.down;
                this.ucSeniorQueryTrainW1.Height = 21;
                this.ucSeniorQueryTrainW1.Reset();
                this.bcPanel1.Height = this.ucSeniorQueryTrainW1.Height + 6;
                this.showSenior = false;
            }
            
        }

        #region

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Both query controls start hidden until Load shows one, and the grid fills the space
        /// below the top panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTransferList));
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.btnQuery = new CommonCtrls.BaseCtrls.BCButton();
            this.lbSeniorQuery = new CommonCtrls.BaseCtrls.BCLabel();
            this.ucSeniorQueryTrain1 = new CommonCtrls.UCSeniorQueryTrain();
            this.ucSeniorQueryTrainW1 = new CommonCtrls.UCSeniorQueryTrainW();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.ButtonAddText = "新增(&N)";
            this.ucDataGridView1.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView1.ButtonEditText = "编辑(&E)";
            this.ucDataGridView1.ButtonUploadText = "提交(&U)";
            this.ucDataGridView1.Caption = "运输申请列表";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.IsRegister = true;
            this.ucDataGridView1.Location = new System.Drawing.Point(0, 31);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.PopControls = ((System.Collections.Generic.List<string>)(resources.GetObject("ucDataGridView1.PopControls")));
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(980, 417);
            this.ucDataGridView1.TabIndex = 3;
            // 
            // bcPanel1
            // 
            this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel1.Controls.Add(this.btnQuery);
            this.bcPanel1.Controls.Add(this.lbSeniorQuery);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(980, 31);
            this.bcPanel1.TabIndex = 4;
            // 
            // btnQuery
            // 
            this.btnQuery.Image = global::DrabeVia.Properties.Resources.search;
            this.btnQuery.Location = new System.Drawing.Point(632, 3);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 0;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // lbSeniorQuery
            // 
            this.lbSeniorQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSeniorQuery.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSeniorQuery.ForeColor = System.Drawing.Color.Blue;
            this.lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.down;
            this.lbSeniorQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSeniorQuery.Location = new System.Drawing.Point(723, 7);
            this.lbSeniorQuery.Name = "lbSeniorQuery";
            this.lbSeniorQuery.Size = new System.Drawing.Size(71, 18);
            this.lbSeniorQuery.TabIndex = 8;
            this.lbSeniorQuery.Text = "高级查询";
            this.lbSeniorQuery.Click += new System.EventHandler(this.lbSeniorQuery_Click);
            // 
            // ucSeniorQueryTrain1
            // 
            this.ucSeniorQueryTrain1.ChemicalVisible = true;
            this.ucSeniorQueryTrain1.IsRegister = true;
            this.ucSeniorQueryTrain1.Location = new System.Drawing.Point(3, 40);
            this.ucSeniorQueryTrain1.Name = "ucSeniorQueryTrain1";
            this.ucSeniorQueryTrain1.Size = new System.Drawing.Size(579, 90);
            this.ucSeniorQueryTrain1.TabIndex = 5;
            this.ucSeniorQueryTrain1.Visible = false;
            // 
            // ucSeniorQueryTrainW1
            // 
            this.ucSeniorQueryTrainW1.ChemicalVisible = true;
            this.ucSeniorQueryTrainW1.IsRegister = true;
            this.ucSeniorQueryTrainW1.Location = new System.Drawing.Point(3, 200);
            this.ucSeniorQueryTrainW1.Name = "ucSeniorQueryTrainW1";
            this.ucSeniorQueryTrainW1.Size = new System.Drawing.Size(871, 67);
            this.ucSeniorQueryTrainW1.TabIndex = 6;
            this.ucSeniorQueryTrainW1.Visible = false;
            // 
            // frmTransferList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 448);
            this.Controls.Add(this.ucSeniorQueryTrainW1);
            this.Controls.Add(this.ucSeniorQueryTrain1);
            this.Controls.Add(this.ucDataGridView1);
            this.Controls.Add(this.bcPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmTransferList";
            this.Text = "运输申请";
            this.Load += new System.EventHandler(this.frmOneClassApplyList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

            }
            #endregion
        }
}
