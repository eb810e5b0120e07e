/*
 * Shows a list of verification-cancellation records with a query bar above a data grid. On load,
 * the primary screen's working-area width picks either the narrow or the wide query control, and
 * the query button and the expand label are placed to its right. BindData builds a filter from
 * that same control and fills the grid. The expand label switches the active control between a
 * compact and a full height. The width test is repeated in each method, so its threshold and
 * branches must be kept in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls;
using PIS.Utils;
using WebAccess;
using KernelUtils;

namespace DrabeVia
{
    public partial class CancelAfterVerification_List : frmBase
    {
        /// <summary>
        /// Whether the active query control is expanded; starts collapsed and is shared by both
        /// width branches.
        /// </summary>
        private bool showSenior = false;
        public CancelAfterVerification_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reloads through BindData, so a refresh keeps the filter currently entered.
        /// </summary>
        public override void RefreshData()
        {
            BindData();
        }

        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            columns.Add(new DataGridColumns("编号", "SEQ_NO", Statics.WidthSeqNo, true));
            columns.Add(new DataGridColumns("许可证类型", "TYPE_NAME"));
            columns.Add(new DataGridColumns("许可证/备案证明", "LICENSE_NO", Statics.WidthLicense, true));
            // When ChemicalDisplayImage is set, one chemical column is shown; otherwise separate
            // category and name columns are shown.
            if (Statics.ChemicalDisplayImage)
            {
                columns.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            }
            else
            {
                columns.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE", Statics.WidthChemicalType, true));
                columns.Add(new DataGridColumns("化学品名称", "BS_PC_CATE_NAME"));
            }           
            columns.Add(new DataGridColumns("化学品数量", "QTY", "BS_PC_QTY"));
            columns.Add(new DataGridColumns("数量单位", "BS_PC_UNIT"));

            columns.Add(new DataGridColumns("状态", "STATUS", Statics.WidthStatus));
            columns.Add(new DataGridColumns("核销原因", "REASON"));
            // Declared as a time field with descending order.
            columns.Add(new DataGridColumns("核销日期", "APPLYDATE", FieldType.time, OrderType.desc));
        }

        private void CancelAfterVerification_List_Load(object sender, EventArgs e)
        {
            // Working areas 1024 pixels wide or less get the narrow control; wider ones get the
            // wide control.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                ucSeniorQueryCancel1.Visible = true;
                this.ucSeniorQueryCancelW1.DateName = "核销日期";
                ucSeniorQueryCancel1.Top = 4;
                ucSeniorQueryCancel1.Height = 21;
                // Panel height is the control height plus 6, e.g. 21 + 6 = 27, with the control
                // sitting at Top 4.
                bcPanel1.Height = ucSeniorQueryCancel1.Height + 6;
                // The button sits 18 pixels right of the control and the label 5 pixels right of
                // the button.
                btnQuery.Left = ucSeniorQueryCancel1.Left + ucSeniorQueryCancel1.Width + 18;
                lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5;  
            }
            else
            {
                ucSeniorQueryCancelW1.Visible = true;
                this.ucSeniorQueryCancelW1.DateName = "核销日期";
                ucSeniorQueryCancelW1.Top = 4;
                ucSeniorQueryCancelW1.Height = 21;
                bcPanel1.Height = ucSeniorQueryCancelW1.Height + 6;
                btnQuery.Left = ucSeniorQueryCancelW1.Left + ucSeniorQueryCancelW1.Width + 18;
                lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5; 
            }
            // The grid needs its owner form, edit form type and buttons set before the first
            // BindData.
            ucDataGridView1.ListForm = this;
            ucDataGridView1.EditFormType = typeof(CancelAfterVerification_Edit);
            ucDataGridView1.ButtonList = "add,edit,export";
            BindData();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }

        private void BindData()
        {
            var filter = "";
            // Uses the same threshold as the load handler, so the filter is read from the control
            // that is visible.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                filter = ucSeniorQueryCancel1.GetQueryFilter("APPLYDATE", "BS_SEQ_NO", "SEQ_NO", "TYPE", "BS_PC_CATE_CODE");
            }
            else
            {
                filter = ucSeniorQueryCancelW1.GetQueryFilter("APPLYDATE", "BS_SEQ_NO", "SEQ_NO", "TYPE", "BS_PC_CATE_CODE");
            }

            WebAccess.CancelAfterVerificationHelper helper = new WebAccess.CancelAfterVerificationHelper(this);
            helper.OnQueryEnd += new QueryEnd(br_OnQueryEnd);
            // Off the UI thread, this call only re-posts BindData and returns; the re-posted call
            // builds its own filter and helper.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new BindData(this.BindData));
            }
            else
            {
                // Query1 returns the rows directly; br_OnQueryEnd also sets the grid if the helper
                // raises OnQueryEnd.
                ucDataGridView1.DataSource = helper.Query1(filter);
            }
        }

        private void br_OnQueryEnd(List<object> result)
        {
            ucDataGridView1.DataSource = result;
        }

        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            // Expanded heights are 67 (narrow) and 44 (wide), and collapsed is 21. Collapsing also
            // calls Reset on the control. The panel always follows at control height plus 6, e.g.
            // 44 + 6 = 50 when wide and expanded.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {    
                if (!showSenior)
                {
                    lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.up;
                    ucSeniorQueryCancel1.Height = 67;
                    bcPanel1.Height = ucSeniorQueryCancel1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.down;
                    ucSeniorQueryCancel1.Height = 21;
                    ucSeniorQueryCancel1.Reset();
                    bcPanel1.Height = ucSeniorQueryCancel1.Height + 6;
                    showSenior = false;
                }
            }
            else
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.up;
                    ucSeniorQueryCancelW1.Height = 44;
                    bcPanel1.Height = ucSeniorQueryCancelW1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.down;
                    ucSeniorQueryCancelW1.Height = 21;
                    ucSeniorQueryCancelW1.Reset();
                    bcPanel1.Height = ucSeniorQueryCancelW1.Height + 6;
                    showSenior = false;
                }
            }
        }
    }
}
