/*
 * Lists warehouse output records of one output type in a grid on a borderless form. On Load it
 * uses the compact query control when the screen's working area is at most 1024 px wide and the
 * wide one otherwise, places the query button and the toggle label to its right, configures the
 * grid, then calls BindData. BindData builds a filter from the active query control, adds a
 * WO_TYPE condition and starts a query on a new WarehouseOutputHelper. The helper's OnQueryEnd
 * event delivers the rows, which become the grid's DataSource; the query button and RefreshData
 * repeat BindData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls;
using PIS.Utils;
using static PIS.Utils.SysEnums;
using WebAccess;
using KernelUtils;

namespace DrabeVia
{
    public class BaoBei_ChuKu_DiaoBo_List : frmBase
    {
        /// <summary>
        /// True while the compact query control is expanded to 44 px; only lbSeniorQuery_Click
        /// reads or flips it.
        /// </summary>
        private bool showSenior = false ;
        private System.ComponentModel.IContainer components = null;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.BaseCtrls.BCLabel lbSeniorQuery;
        private CommonCtrls.BaseCtrls.BCButton btnQuery;
        private CommonCtrls.UCDataGridView ucDataGridView1;
        private CommonCtrls.UCSenQueryProInW ucSenQueryProInW1;
        private CommonCtrls.UCSenQueryProIn ucSenQueryProIn1;

        public BaoBei_ChuKu_DiaoBo_List()
        {
            InitializeComponent();

        }

        
        public override void RefreshData()
        {
            this.BindData();
        }

        /// <summary>
        /// The 1024 px test must match the ones in BindData and lbSeniorQuery_Click, or the filter
        /// would come from a hidden control.
        /// </summary>
        private void BaoBei_ChuKu_ShiYong_List_Load(object sender, EventArgs e)
        {
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                this.ucSenQueryProIn1.Visible = this.lbSeniorQuery.Visible = this.ucSenQueryProIn1.IsHide = true;
                this.ucSenQueryProIn1.Top = 4;
                this.ucSenQueryProIn1.Height = 21;
                // With the designer sizes, the narrow branch gives a panel height of 21 + 6 = 27,
                // button Left 3 + 579 + 18 = 600 and label Left 600 + 75 + 5 = 680.
                this.bcPanel1.Height = this.ucSenQueryProIn1.Height + 6;
                this.btnQuery.Left = this.ucSenQueryProIn1.Left + this.ucSenQueryProIn1.Width + 18;
                this.lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5;
            }
            else
            {
                this.ucSenQueryProInW1.Visible = true;
                this.ucSenQueryProInW1.Top = 4;
                this.ucSenQueryProInW1.Height = 21;
                this.bcPanel1.Height = this.ucSenQueryProInW1.Height + 6;
                // Wide layout: button Left 3 + 871 + 18 = 892 and label Left 892 + 75 + 5 = 972;
                // the label stays hidden here.
                this.btnQuery.Left = this.ucSenQueryProInW1.Left + this.ucSenQueryProInW1.Width + 18;
                this.lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5;
            }

            // The grid is configured before the first query is issued.
            this.ucDataGridView1.ListForm = this;
            this.ucDataGridView1.EditFormType = typeof(BaoBei_ChuKu_DiaoBo);
            this.ucDataGridView1.ButtonList = "add,edit,export";
            this.ucDataGridView1.ListType = ListType.mp_DiaoBoChuKu;
            this.BindData();
        }

        private void BindData()
        {
            // A new helper and a new OnQueryEnd subscription are created on every call, so each
            // query reports through its own helper.
            WarehouseOutputHelper br = new WarehouseOutputHelper(this);
            br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);
            string filter = "";
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
                filter = this.ucSenQueryProIn1.GetQueryFilter("CREATEDATE", "WO_LICENSE_NO", "WI_NAME", "WO_PC_CATE_CODE");
            else
                filter = this.ucSenQueryProInW1.GetQueryFilter("CREATEDATE", "WO_LICENSE_NO", "WI_NAME", "WO_PC_CATE_CODE");
            // Restricts rows to those whose WO_TYPE equals the string form of mp_DiaoBoChuKu.
            filter = filter + " AND WO_TYPE='" + Helper.GetEnumStr(WarehouseOutputType.mp_DiaoBoChuKu) + "'";
            br.Query(filter);
        }

        private void br_OnQueryEnd(List<object> result)
        {
            // Each result replaces the grid's whole data source.
            ucDataGridView1.DataSource = result;
        }

        /// <summary>
        /// Shows one CHEMICAL column when Statics.ChemicalDisplayImage is set, otherwise separate
        /// type and name columns; rows sort by CREATEDATE descending.
        /// </summary>
        public override void PopulateColumns(List<CommonCtrls.DataGridColumns> columns)
        {
            if (Statics.ChemicalDisplayImage)
            {
                columns.Add(new CommonCtrls.DataGridColumns("化学品名称", "CHEMICAL"));
            }
            else
            {
                columns.Add(new CommonCtrls.DataGridColumns("化学品类别", "CHEMICAL_TYPE", Statics.WidthChemicalType, true));
                columns.Add(new CommonCtrls.DataGridColumns("化学品名称", "WO_PC_CATE_NAME"));
            }
            columns.Add(new CommonCtrls.DataGridColumns("出库数量", "QTY", "WO_QTY"));
            columns.Add(new CommonCtrls.DataGridColumns("存放仓库", "WI_NAME"));
            columns.Add(new CommonCtrls.DataGridColumns("调拨联系人", "WO_SELL_CONTACT"));
            columns.Add(new CommonCtrls.DataGridColumns("登记日期", "CREATEDATE", FieldType.ftDateTime, OrderType.otDESC));
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            this.BindData();
        }

        /// <summary>
        /// Has effect only on narrow screens. Expanding sets the panel to 50 px; collapsing also
        /// calls Reset on the query control and returns the panel to 27 px.
        /// </summary>
        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                if (!this.showSenior)
                {
                    this.lbSeniorQuery.Image = DrabeVia.Properties.Resources.up;
                    this.ucSenQueryProIn1.Height = 44;
                    this.bcPanel1.Height = this.ucSenQueryProIn1.Height + 6;
                    this.showSenior = true;
                }
                else
                {
                    this.lbSeniorQuery.Image = DrabeVia.Properties.Resources.down;
                    this.ucSenQueryProIn1.Height = 21;
                    this.ucSenQueryProIn1.Reset();
                    this.bcPanel1.Height = this.ucSenQueryProIn1.Height + 6;
                    this.showSenior = false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The query controls are children of the form, not bcPanel1; since they are added to
        /// Controls first they sit in front of the docked panel once Load moves them to Top 4.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaoBei_ChuKu_DiaoBo_List));
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.lbSeniorQuery = new CommonCtrls.BaseCtrls.BCLabel();
            this.btnQuery = new CommonCtrls.BaseCtrls.BCButton();
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            this.ucSenQueryProInW1 = new CommonCtrls.UCSenQueryProInW();
            this.ucSenQueryProIn1 = new CommonCtrls.UCSenQueryProIn();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            this.SuspendLayout();
            this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel1.Controls.Add(this.lbSeniorQuery);
            this.bcPanel1.Controls.Add(this.btnQuery);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(980, 29);
            this.bcPanel1.TabIndex = 6;
            this.lbSeniorQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSeniorQuery.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSeniorQuery.ForeColor = System.Drawing.Color.Blue;
            this.lbSeniorQuery.Image = DrabeVia.Properties.Resources.down;
            this.lbSeniorQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSeniorQuery.Location = new System.Drawing.Point(723, 7);
            this.lbSeniorQuery.Name = "lbSeniorQuery";
            this.lbSeniorQuery.Size = new System.Drawing.Size(71, 18);
            this.lbSeniorQuery.TabIndex = 7;
            this.lbSeniorQuery.Text = "高级查询";
            this.lbSeniorQuery.Visible = false;
            this.lbSeniorQuery.Click += new System.EventHandler(this.lbSeniorQuery_Click);
            this.btnQuery.Image = DrabeVia.Properties.Resources.search;
            this.btnQuery.Location = new System.Drawing.Point(632, 3);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.ucDataGridView1.ButtonAddText = "新增(&N)";
            this.ucDataGridView1.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView1.ButtonEditText = "编辑(&E)";
            this.ucDataGridView1.ButtonUploadText = "上报(&U)";
            this.ucDataGridView1.Caption = "使用出库列表";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.IsRegister = true;
            this.ucDataGridView1.Location = new System.Drawing.Point(0, 29);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.PopControls = ((System.Collections.Generic.List<string>)(resources.GetObject("ucDataGridView1.PopControls")));
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(980, 384);
            this.ucDataGridView1.TabIndex = 7;
            this.ucSenQueryProInW1.ChemicalVisible = true;
            this.ucSenQueryProInW1.IsRegister = true;
            this.ucSenQueryProInW1.Location = new System.Drawing.Point(3, 236);
            this.ucSenQueryProInW1.Name = "ucSenQueryProInW1";
            this.ucSenQueryProInW1.Size = new System.Drawing.Size(871, 44);
            this.ucSenQueryProInW1.TabIndex = 12;
            this.ucSenQueryProInW1.Visible = false;
            this.ucSenQueryProIn1.ChemicalVisible = true;
            this.ucSenQueryProIn1.IsRegister = true;
            this.ucSenQueryProIn1.Location = new System.Drawing.Point(3, 132);
            this.ucSenQueryProIn1.Name = "ucSenQueryProIn1";
            this.ucSenQueryProIn1.Size = new System.Drawing.Size(579, 44);
            this.ucSenQueryProIn1.TabIndex = 11;
            this.ucSenQueryProIn1.Visible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 413);
            this.Controls.Add(this.ucSenQueryProInW1);
            this.Controls.Add(this.ucSenQueryProIn1);
            this.Controls.Add(this.ucDataGridView1);
            this.Controls.Add(this.bcPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BaoBei_ChuKu_ShiYong_List";
            this.Text = "使用出库列表";
            this.Load += new System.EventHandler(this.BaoBei_ChuKu_ShiYong_List_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
