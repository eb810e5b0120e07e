/*
 * Lists revocation records in a grid and filters them through one of two query controls, chosen by
 * whether the primary screen's working area is at most 1024 pixels wide. Load picks and lays out
 * that control, creates the helper `br`, configures the grid and runs the first query. BindData,
 * RefreshData and the Query button all build a filter from the chosen control and load `br.Query1`
 * results into the grid. The advanced-query label expands or collapses the chosen control and
 * resizes the top panel to match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCtrls;
using KernelUtils;
using PIS.Utils;
using WebAccess;

namespace DrabeVia
{
    public partial class FailsToSubmit_CertsList : frmBase
    {
        /// <summary>
        /// Tracks whether the visible query control is expanded; one flag serves both controls
        /// because only one is ever shown.
        /// </summary>
        bool showSenior = false;

        public FailsToSubmit_CertsList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Depends on Load having run, because BindData uses `br`, which is created there.
        /// </summary>
        public override void RefreshData()
        {
            BindData();
        }

        WebAccess.ApplyRevokedHelper br;
        private void FailsToSubmit_CertsList_Load(object sender, EventArgs e)
        {
            // The same width test is repeated in BindData and lbSeniorQuery_Click, so all three
            // always work on the same query control.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                ucSeniorQueryFailSub1.Visible = true;
                ucSeniorQueryFailSub1.Top = 4;
                ucSeniorQueryFailSub1.Height = 21;

                // The panel is the control height plus 6, so a 21-pixel control gives a 27-pixel
                // panel.
                bcPanel1.Height = ucSeniorQueryFailSub1.Height + 6;
                // With the designer values, Left 3 and Width 579, the button goes to 3 + 579 + 18
                // = 600 and the label to 600 + 75 + 5 = 680.
                btnQuery.Left = ucSeniorQueryFailSub1.Left + ucSeniorQueryFailSub1.Width + 18;
                lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5;
            }
            else
            {
                ucSeniorQueryFailSubW1.Visible = true;
                ucSeniorQueryFailSubW1.Top = 4;
                ucSeniorQueryFailSubW1.Height = 21;

                bcPanel1.Height = ucSeniorQueryFailSubW1.Height + 6;
                btnQuery.Left = ucSeniorQueryFailSubW1.Left + ucSeniorQueryFailSubW1.Width + 18;
                lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5;
            }

            // This must come before BindData, which dereferences `br`.
            br = new ApplyRevokedHelper(this);

            ucDataGridView1.ListForm = this;
            ucDataGridView1.EditFormType = typeof(FailsToSubmit_CertEdit);
            ucDataGridView1.ButtonList = "add,edit,export";
            ucDataGridView1.ListType = SysEnums.ListType.CertRevoke;

            BindData();

        }

        private void BindData()
        {
            // br_OnQueryEnd also replaces the grid source with any result list the helper raises;
            // this handler is added again on every call.
            br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);
            string filter = "";
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                filter = ucSeniorQueryFailSub1.GetQueryFilter("APPLYDATE", "BS_SEQ_NO", "SEQ_NO", "TYPE", "BS_PC_CATE_CODE");
            }
            else
            {
                filter = ucSeniorQueryFailSubW1.GetQueryFilter("APPLYDATE", "BS_SEQ_NO", "SEQ_NO", "TYPE", "BS_PC_CATE_CODE");
            }
            // When called off the UI thread, it reposts itself to the UI thread and returns, so
            // the grid is only assigned there.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new BindData(BindData));
                return;
            }
            ucDataGridView1.DataSource = br.Query1(filter);
        }

        private void br_OnQueryEnd(List<object> result)
        {
            this.ucDataGridView1.DataSource = result;
        }

        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            columns.Add(new DataGridColumns("编号", "SEQ_NO", Statics.WidthSeqNo, true));
            columns.Add(new DataGridColumns("业务类型", "TYPE_NAME"));
            columns.Add(new DataGridColumns("要撤销的业务编号", "BS_SEQ_NO", Statics.WidthLicense, true));
            // Image mode shows one chemical column; otherwise a category column and a name column
            // are shown instead.
            if (Statics.ChemicalDisplayImage)
            {
                columns.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            }
            else
            {
                columns.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE", Statics.WidthChemicalType, true));
                columns.Add(new DataGridColumns("化学品名称", "BS_PC_CATE_NAME"));
            }
            columns.Add(new DataGridColumns("化学品数量", "BS_PC_QTY"));
            columns.Add(new DataGridColumns("数量单位", "BS_PC_UNIT"));
            columns.Add(new DataGridColumns("撤销原因", "REASON"));
            // The apply date is typed as a date and ordered descending, so the newest records come
            // first.
            columns.Add(new DataGridColumns("撤销日期", "APPLYDATE", FieldType.DateTime, OrderType.desc));
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// Expanding grows the narrow control from 21 to 67 pixels (panel 73) or the wide one from
        /// 21 to 44 (panel 50). Collapsing returns it to 21 and calls Reset on it.
        /// </summary>
        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = Properties.Resources.up;
                    ucSeniorQueryFailSub1.Height = 67;
                    bcPanel1.Height = ucSeniorQueryFailSub1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = Properties.Resources.down;
                    ucSeniorQueryFailSub1.Height = 21;
                    ucSeniorQueryFailSub1.Reset();
                    bcPanel1.Height = ucSeniorQueryFailSub1.Height + 6;
                    showSenior = false;
                }
            }
            else
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = Properties.Resources.up;
                    ucSeniorQueryFailSubW1.Height = 44;
                    bcPanel1.Height = ucSeniorQueryFailSubW1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = Properties.Resources.down;
                    ucSeniorQueryFailSubW1.Height = 21;
                    ucSeniorQueryFailSubW1.Reset();
                    bcPanel1.Height = ucSeniorQueryFailSubW1.Height + 6;
                    showSenior = false;
                }
            }
        }
    }
}
