/*
 * Lists the current enterprise's adjustment applications in a grid whose buttons work with
 * Apply_AdjustCertEdit. The load handler picks one of two query controls by primary screen width
 * and places the query button and advanced-query label after it. It then wires the grid to the
 * helper and binds. BindData builds a filter from the active query control plus the sending
 * enterprise ID and sets the grid's data source; the helper's query-end event can also replace it.
 * The label toggles the query panel between collapsed and expanded heights.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WebAccess;
using PIS.Entities;
using CommonCtrls;
using PIS.Utils;
using KernelUtils;

namespace DrabeVia
{
    public partial class Apply_AdjustCertList : frmBase
    {
        AdjLicenseHelper br;
        /// <summary>
        /// True while the advanced query area is expanded; the label click flips it.
        /// </summary>
        bool showSenior = false;
        public Apply_AdjustCertList()
        {
            InitializeComponent();
        }

        public override void RefreshData()
        {
            BindData();
        }

        /// <summary>
        /// Column set depends on the display setting: one chemical name column when images are
        /// shown, otherwise a category column and a name column. The date column sorts descending.
        /// </summary>
        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            columns.Add(new DataGridColumns("编号", "SEQ_NO", Statics.WidthSeqNo, true));
            if (Statics.ChemicalDisplayImage)
            {
                columns.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            }
            else
            {
                columns.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE", Statics.WidthChemicalType, true));
                columns.Add(new DataGridColumns("化学品名称", "PC_CATE_NAME"));
            }
            columns.Add(new DataGridColumns("调剂数量", "QTY", "PC_QTY"));
            columns.Add(new DataGridColumns("调出单位", "RECEIVE_NAME", Statics.WidthEnterpriseName));
            columns.Add(new DataGridColumns("状态", "STRSTATUS", Statics.WidthStatus));
            columns.Add(new DataGridColumns("申请日期", "APPLYDATE", FieldType.Date, OrderType.Desc));
        }

        private void Apply_AdjustCertList_Load(object sender, EventArgs e)
        {
            #region 高级查询布局调整
            // The same width test is repeated in BindData and the label click, and all three must
            // agree on which query control is active. For example, a 1024-wide working area uses
            // ucSeniorQuery1.
            int width = Screen.PrimaryScreen.WorkingArea.Width;
            if (width <= 1024)
            {
                ucSeniorQuery1.Visible = true;
                ucSeniorQuery1.Top = 4;
                //调入/调出
                ucSeniorQuery1.CompanyType = "调出单位";
                ucSeniorQuery1.Height = 21;
                // Panel height is the query control's height plus 6, so 21 + 6 = 27 when
                // collapsed.
                this.bcPanel1.Height = ucSeniorQuery1.Height + 6;
                //按钮
                btnQuery.Left = ucSeniorQuery1.Left + ucSeniorQuery1.Width + 18;
                lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5;
            }
            else
            {
                ucSeniorQueryW1.Visible = true;
                ucSeniorQueryW1.Top = 4;
                //调入/调出
                ucSeniorQueryW1.CompanyType = "调出单位";
                ucSeniorQueryW1.Height = 21;
                this.bcPanel1.Height = ucSeniorQueryW1.Height + 6;
                //按钮
                btnQuery.Left = ucSeniorQueryW1.Left + ucSeniorQueryW1.Width + 18;
                lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5;
            }
            #endregion 高级查询布局调整

            br = new AdjLicenseHelper(this);

            ucDataGridView1.PopControls.Add("STRSTATUS");
            ucDataGridView1.ListForm = this;
            ucDataGridView1.WebAccess = br;
            ucDataGridView1.EditFormType = typeof(Apply_AdjustCertEdit);

            ucDataGridView1.ButtonList = "add,copyAdd,edit,delete,upload,export";
            ucDataGridView1.ListType = SysEnums.ListType.调剂申请;
            BindData();
        }

        private void BindData()
        {
            br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);
            string QueryFilter = "";
            int width = Screen.PrimaryScreen.WorkingArea.Width;
            if (width <= 1024)
            {
                // The filter comes only from the control that the load handler made visible, with
                // the same field names in both branches.
                QueryFilter = ucSeniorQuery1.GetQueryFilter("APPLYDATE", "RECEIVE_NAME", "SEQ_NO", "PC_CATE_CODE", "STATUS");
            }
            else
            {
                QueryFilter = ucSeniorQueryW1.GetQueryFilter("APPLYDATE", "RECEIVE_NAME", "SEQ_NO", "PC_CATE_CODE", "STATUS");
            }
            // Every query is narrowed to records sent by the current enterprise, with single
            // quotes in its ID doubled.
            QueryFilter += " AND EM_SEND_ID = '" + Convert.ToString(Statics.EM_ID).Replace("'", "''") + "'";
            // A call from another thread is queued onto the UI thread, where the filter is built
            // again.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new BindData(BindData));
            }
            else
            {
                ucDataGridView1.DataSource = br.Query1(QueryFilter);
            }
        }

        /// <summary>
        /// Lets results delivered through the helper's event replace the grid contents.
        /// </summary>
        private void br_OnQueryEnd(List<object> result)
        {
            ucDataGridView1.DataSource = result;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// Expanded heights are 67 for the compact control and 44 for the wide one, and both
        /// collapse to 21. The panel therefore switches between 27 and 73, or between 27 and 50.
        /// </summary>
        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            int width = Screen.PrimaryScreen.WorkingArea.Width;
            if (width <= 1024)
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = DrabeVia.Properties.Resources.up;
                    ucSeniorQuery1.Height = 67;
                    this.bcPanel1.Height = ucSeniorQuery1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = DrabeVia.Properties.Resources.down;
                    ucSeniorQuery1.Height = 21;
                    // Reset is called only when collapsing, just before the panel shrinks.
                    ucSeniorQuery1.Reset();
                    this.bcPanel1.Height = ucSeniorQuery1.Height + 6;
                    showSenior = false;
                }
            }
            else
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = DrabeVia.Properties.Resources.up;
                    ucSeniorQueryW1.Height = 44;
                    this.bcPanel1.Height = ucSeniorQueryW1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = DrabeVia.Properties.Resources.down;
                    ucSeniorQueryW1.Height = 21;
                    ucSeniorQueryW1.Reset();
                    this.bcPanel1.Height = ucSeniorQueryW1.Height + 6;
                    showSenior = false;
                }
            }
        }
    }
}
