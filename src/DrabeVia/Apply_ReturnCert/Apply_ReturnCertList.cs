/*
 * Lists the return-certificate applications filtered by Statics.EM_ID in a grid with a query bar
 * above it. Load picks the narrow or wide query control by screen width and wires the grid to the
 * helper and the edit form. It then binds: BindData builds a filter from the visible query control
 * plus the EM_ID condition and fills the grid. The query button and RefreshData rebind the same
 * way. The advanced-query link toggles the visible control between one row and its full height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using KernelUtils;
using CommonCtrls;
using DevExpress.XtraEditors.Controls;
using WebAccess;
using ConfigData;
using MsgMgr;
using ObjectGroups;

using PIS.Entities;
using PIS.Utils;

namespace DrabeVia
{
    public partial class Apply_ReturnCertList : frmBase
    {
        /// <summary>
        /// Whether the advanced query area is expanded; changed only by lbSeniorQuery_Click.
        /// </summary>
        bool showSenior;
        RetLicenseHelper br;

        public Apply_ReturnCertList()
        {
            InitializeComponent();
        }

        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            columns.Add(new DataGridColumns("编号", "SEQ_NO", PIS.Utils.Statics.WidthSeqNo, true));
            columns.Add(new DataGridColumns("购买类型", "STRBUY_TYPE"));
            columns.Add(new DataGridColumns("许可证/备案证明", "BR_LICENSE_NO", PIS.Utils.Statics.WidthLicense, true));
            // With ChemicalDisplayImage on, one CHEMICAL column replaces the separate category and
            // name columns.
            if (Statics.ChemicalDisplayImage)
                columns.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            else
            {
                columns.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE", PIS.Utils.Statics.WidthChemicalType, true));
                columns.Add(new DataGridColumns("化学品名称", "PC_CATE_NAME"));
            }
            columns.Add(new DataGridColumns("退货数量", "QTY", "PC_QTY"));
            columns.Add(new DataGridColumns("原销售单位", "RECEIVE_NAME"));
            columns.Add(new DataGridColumns("状态", "STRSTATUS", PIS.Utils.Statics.WidthStatus));
            // Sorted by application date in descending order, newest first.
            columns.Add(new DataGridColumns("申请日期", "APPLYDATE", FieldType.Date, OrderType.Desc));
        }

        /// <summary>
        /// Rebinds with whatever the query control currently holds.
        /// </summary>
        public override void RefreshData()
        {
            BindData();
        }

        private void Apply_ReturnCertList_Load(object sender, EventArgs e)
        {
            // A working area 1024 pixels wide or less uses the narrow control; BindData and
            // lbSeniorQuery_Click repeat this test, so the control read is the one shown.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                this.ucSeniorQueryReturn1.Visible = true;
                this.ucSeniorQueryReturn1.Top = 4;
                this.ucSeniorQueryReturn1.Height = 21;
                // The panel height follows the control: 21 + 6 = 27 while collapsed.
                this.bcPanel1.Height = this.ucSeniorQueryReturn1.Height + 6;
                // The button sits 18 pixels right of the query control, and the link sits 5 pixels
                // right of the button.
                this.btnQuery.Left = ucSeniorQueryReturn1.Left + ucSeniorQueryReturn1.Width + 18;
                this.lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5;
            }
            else
            {
                this.ucSeniorQueryReturnW1.Visible = true;
                this.ucSeniorQueryReturnW1.Top = 4;
                this.ucSeniorQueryReturnW1.Height = 21;
                this.bcPanel1.Height = this.ucSeniorQueryReturnW1.Height + 6;
                this.btnQuery.Left = ucSeniorQueryReturnW1.Left + ucSeniorQueryReturnW1.Width + 18;
                this.lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5;
            }

            br = new RetLicenseHelper(this);

            this.ucDataGridView1.PopControls.Add("STRSTATUS");
            ucDataGridView1.ListForm = this;
            ucDataGridView1.WebAccess = br;
            // Names the form the grid opens for adding and editing.
            ucDataGridView1.EditFormType = typeof(Apply_ReturnCertEdit);
            // Delete is left out here and also hidden by ShowDeleteButton in the designer.
            ucDataGridView1.ButtonList = "add,edit,upload,export";
            ucDataGridView1.ListType = SysEnums.ListType.CORP_BUY;
            BindData();
        }


        private void BindData()
        {
            // Registers br_OnQueryEnd so results the helper reports through OnQueryEnd also reach
            // the grid.
            br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);
            string strFilter = "";
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                 // Field names handed to the query control for building its condition string.
                 strFilter = ucSeniorQueryReturn1.GetQueryFilter("APPLYDATE", "STATUS", "BR_LICENSE_NO", "SEQ_NO", "PC_CATE_CODE", "BUY_TYPE" );
            }
            else
            {
                 strFilter = ucSeniorQueryReturnW1.GetQueryFilter("APPLYDATE", "STATUS", "BR_LICENSE_NO", "SEQ_NO", "PC_CATE_CODE", "BUY_TYPE" );
            }
            // Every query is limited to Statics.EM_ID, with single quotes doubled inside the
            // literal.
            strFilter += " AND EM_ID = '" + Statics.EM_ID.Replace("'", "''") + "'";
            // Called from another thread, it re-runs itself on the UI thread and rebuilds the
            // filter there.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new KernelUtils.BindData(BindData));
                return;
            }
            // Query1's return value becomes the grid's data source directly.
            this.ucDataGridView1.DataSource = br.Query1(strFilter);
        }
        void br_OnQueryEnd(List<object> result)
        {
            ucDataGridView1.DataSource = result;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            this.BindData();
        }

        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                if (!showSenior)
                {
                    this.lbSeniorQuery.Image = DrabeVia.Properties.Resources.up;
                    // The expanded narrow control is 67 pixels tall, so the panel becomes 73.
                    this.ucSeniorQueryReturn1.Height = 67;
                    this.bcPanel1.Height = this.ucSeniorQueryReturn1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    this.lbSeniorQuery.Image = DrabeVia.Properties.Resources.down;
                    // Collapsing shrinks the control back to 21 pixels (panel 27) and calls Reset
                    // on it.
                    this.ucSeniorQueryReturn1.Height = 21;
                    this.ucSeniorQueryReturn1.Reset();
                    this.bcPanel1.Height = this.ucSeniorQueryReturn1.Height + 6;
                    showSenior = false;
                }

            }
            else
            {
                if (!showSenior)
                {
                    this.lbSeniorQuery.Image = DrabeVia.Properties.Resources.up;
                    // The wide control expands only to 44 pixels, so the panel becomes 50.
                    this.ucSeniorQueryReturnW1.Height = 44;
                    this.bcPanel1.Height = this.ucSeniorQueryReturnW1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    this.lbSeniorQuery.Image = DrabeVia.Properties.Resources.down;
                    this.ucSeniorQueryReturnW1.Height = 21;
                    this.ucSeniorQueryReturnW1.Reset();
                    this.bcPanel1.Height = this.ucSeniorQueryReturnW1.Height + 6;
                    showSenior = false;
                }
            }
        }
    }
}
