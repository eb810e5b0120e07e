/*
 * Sales ledger list form that queries warehouse output records and shows them in a grid. On load
 * it checks whether the primary screen's working area is at most 1024 px wide and uses that to
 * pick one of two query controls, shows it and places the query button and advanced-query label
 * after it. It then creates the output helper and runs the first query. BindData turns the chosen
 * control's criteria into a filter string, adds a sale-type and status restriction and sends it to
 * the helper; rows come back through OnQueryEnd into the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using KernelUtils;
using WebAccess;

namespace DrabeVia
{
    public class frmSellLedgercs : CommonCtrls.frmBase
    {
        /// <summary>
        /// Whether the advanced query area is expanded; starts false and only lbSeniorQuery_Click
        /// flips it, so each click alternates expand and collapse.
        /// </summary>
        private bool showSenior;
        /// <summary>
        /// Created in the Load handler; BindData dereferences it, so BindData must not run before
        /// Load.
        /// </summary>
        private WarehouseOutputHelper br;
        private System.ComponentModel.IContainer components;
        private CommonCtrls.UCSenQueryBSW ucSenQueryBSW1;
        private CommonCtrls.UCSenQueryBS ucSenQueryBS1;
        private CommonCtrls.UCDataGridView ucDataGridView1;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.BaseCtrls.BCLabel lbSeniorQuery;
        private CommonCtrls.BaseCtrls.BCButton btnQuery;

        #region constructed function
        public frmSellLedgercs()
        {
            this.InitializeComponent();
        }
        #endregion

        #region private event
        private void BindData()
        {
            this.br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);
            string queryCondition = "";
            // This width test must match the one in Load, because only the control picked there is
            // made visible and labelled.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                queryCondition = this.ucSenQueryBS1.GetQueryFilter("CREATEDATE", "WO_LICENSE_NO", "WO_TYPE", "WI_NAME", "WO_TO_NAME", "WO_PC_CATE_CODE");
            }
            else
            {
                queryCondition = this.ucSenQueryBSW1.GetQueryFilter("CREATEDATE", "WO_LICENSE_NO", "WO_TYPE", "WI_NAME", "WO_TO_NAME", "WO_PC_CATE_CODE");
            }
            // Limits results to sale-type output records, using the string the helper returns for
            // the SALE enum value.
            queryCondition = queryCondition + " AND ( WO_TYPE = '" + PIS.Utils.Helper.GetEnumStr(PIS.Utils.SysEnums.WarehouseOutputType.SALE) + "')";
            // Rows with this status code are dropped, while rows whose STATUS is null are still
            // kept.
            queryCondition += "AND (STATUS <> '9109' OR STATUS IS NULL) ";
            this.br.Query(queryCondition);
        }

        private void br_OnQueryEnd(List<object> result)
        {
            this.ucDataGridView1.DataSource = result;
        }
        #endregion

        #region Base

        public override void PopulateColumns(List<CommonCtrls.DataGridColumns> columns)
        {
            // When ChemicalDisplayImage is set, one CHEMICAL column takes the place of the
            // separate category and name columns.
            if (PIS.Utils.Statics.ChemicalDisplayImage)
            {
                columns.Add(new CommonCtrls.DataGridColumns("化学品名称", "CHEMICAL"));
            }
            else
            {
                columns.Add(new CommonCtrls.DataGridColumns("化学品类别", "CHEMICAL_TYPE", PIS.Utils.Statics.WidthChemicalType, true));
                columns.Add(new CommonCtrls.DataGridColumns("化学品名称", "WO_PC_CATE_NAME"));
            }
            columns.Add(new CommonCtrls.DataGridColumns("购买许可证/备案证明号", "STRWII_LICENSE_NO", PIS.Utils.Statics.WidthLicense, true));
            columns.Add(new CommonCtrls.DataGridColumns("彩虹号", "SECURITYNUMBER", PIS.Utils.Statics.WidthLicense, true));
            columns.Add(new CommonCtrls.DataGridColumns("进/出口证明号", "OUTPORT_NO", PIS.Utils.Statics.WidthLicense, true));
            columns.Add(new CommonCtrls.DataGridColumns("销售数量", "WO_QTY"));
            columns.Add(new CommonCtrls.DataGridColumns("数量单位", "WO_UNIT"));
            columns.Add(new CommonCtrls.DataGridColumns("存放仓库", "WI_NAME"));
            columns.Add(new CommonCtrls.DataGridColumns("购买单位", "WO_TO_NAME", PIS.Utils.Statics.WidthEnterpriseName));
            // Registration date column, typed as date-time and ordered descending.
            columns.Add(new CommonCtrls.DataGridColumns("登记日期", "CREATEDATE", CommonCtrls.FieldType.DATETIME, CommonCtrls.OrderType.DESC));
        }
        #endregion

        #region private event
        
        private void frmSellLedgercs_Load(object sender, EventArgs e)
        {
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                ucSenQueryBS1.Visible = true;
                ucSenQueryBS1.CompanyName = "购买单位";
                ucSenQueryBS1.LicenseName = "购买许可证/备案证明号";
                ucSenQueryBS1.LicenseType = "销售类型";

                this.ucSenQueryBS1.Top = 4;
                this.ucSenQueryBS1.Height = 21;
                // The panel is 6 px taller than the query control, e.g. 21 + 6 = 27.
                this.bcPanel1.Height = ucSenQueryBS1.Height + 6;

                // The button goes 18 px past the control's right edge and the label 5 px past the
                // button; with designer sizes (Left 3, width 579, button 75) that is 600 and 680.
                this.btnQuery.Left = this.ucSenQueryBS1.Left + this.ucSenQueryBS1.Width + 18;
                this.lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5;
            }
            else
            {
                ucSenQueryBSW1.Visible = true;
                ucSenQueryBSW1.CompanyName = "购买单位";
                ucSenQueryBSW1.LicenseName = "购买许可证/备案证明号";
                ucSenQueryBSW1.LicenseType = "销售类型";
                
                this.ucSenQueryBSW1.Top = 4;
                this.ucSenQueryBSW1.Height = 21;
                this.bcPanel1.Height = ucSenQueryBSW1.Height + 6;

                this.btnQuery.Left = this.ucSenQueryBSW1.Left + this.ucSenQueryBSW1.Width + 18;
                this.lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5;
            }
      
            // The helper must exist before BindData, which subscribes to it and runs the first
            // query.
            this.br = new WarehouseOutputHelper(this);
            this.BindData();
            this.ucDataGridView1.ListForm = this;
            this.ucDataGridView1.IsEnabledDoubleClick = false;
            this.ucDataGridView1.ButtonList = @"export";
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            this.BindData();
        }

        /// <summary>
        /// Expands or collapses the visible query control using the same width test as Load.
        /// Collapsed height is 21 in both layouts, and expanded height is 67 for the narrow control
        /// or 44 for the wide one. Collapsing also calls Reset on the control, and the panel is
        /// resized after each change.
        /// </summary>
        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                if (!showSenior)
                {
                    this.lbSeniorQuery.Image = DrabeVia.Properties.Resources.up;
                    // Expanded narrow layout: 67 + 6 gives a 73 px panel.
                    this.ucSenQueryBS1.Height = 67;
                    this.bcPanel1.Height = ucSenQueryBS1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    this.lbSeniorQuery.Image = DrabeVia.Properties.Resources.down;
                    this.ucSenQueryBS1.Height = 21;
                    ucSenQueryBS1.Reset();
                    this.bcPanel1.Height = ucSenQueryBS1.Height + 6;
                    showSenior = false;
                }
            }
            else
            {
                if (!showSenior)
                {
                    this.lbSeniorQuery.Image = DrabeVia.Properties.Resources.up;
                    // 44 is the wide control's designer height.
                    this.ucSenQueryBSW1.Height = 44;
                    this.bcPanel1.Height = ucSenQueryBSW1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    this.lbSeniorQuery.Image = DrabeVia.Properties.Resources.down;
                    this.ucSenQueryBSW1.Height = 21;
                    ucSenQueryBSW1.Reset();
                    this.bcPanel1.Height = ucSenQueryBSW1.Height + 6;
                    showSenior = false;
                }
            }
        }
        #endregion

        #region Dispose扩展
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region 窗体设计器生成的代码
        /// <summary>
        /// Both query controls start hidden, and Load shows only one of them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSellLedgercs));
            this.ucSenQueryBSW1 = new CommonCtrls.UCSenQueryBSW();
            this.ucSenQueryBS1 = new CommonCtrls.UCSenQueryBS();
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.lbSeniorQuery = new CommonCtrls.BaseCtrls.BCLabel();
            this.btnQuery = new CommonCtrls.BaseCtrls.BCButton();

            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            this.SuspendLayout();

            this.ucSenQueryBSW1.ChemicalVisible = true;
            this.ucSenQueryBSW1.IsRegister = true;
            this.ucSenQueryBSW1.Location = new System.Drawing.Point(3, 323);
            this.ucSenQueryBSW1.Name = "ucSenQueryBSW1";
            this.ucSenQueryBSW1.Size = new System.Drawing.Size(871, 44);
            this.ucSenQueryBSW1.TabIndex = 18;
            this.ucSenQueryBSW1.Visible = false;
            this.ucSenQueryBS1.ChemicalVisible = true;
            this.ucSenQueryBS1.IsRegister = true;
            this.ucSenQueryBS1.Location = new System.Drawing.Point(3, 172);
            this.ucSenQueryBS1.Name = "ucSenQueryBS1";
            this.ucSenQueryBS1.Size = new System.Drawing.Size(579, 67);
            this.ucSenQueryBS1.TabIndex = 17;
            this.ucSenQueryBS1.Visible = false;

            this.ucDataGridView1.ButtonAddText = "新增(&N)";
            this.ucDataGridView1.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView1.ButtonEditText = "编辑(&E)";
            this.ucDataGridView1.ButtonUploadText = "上报(&U)";
            this.ucDataGridView1.Caption = "销售台账列表";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.IsRegister = true;
            this.ucDataGridView1.Location = new System.Drawing.Point(0, 29);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.PopControls = (System.Collections.Generic.List<string>)(resources.GetObject("ucDataGridView1.PopControls"));
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(980, 509);
            this.ucDataGridView1.TabIndex = 16;

            this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel1.Controls.Add(this.lbSeniorQuery);
            this.bcPanel1.Controls.Add(this.btnQuery);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(980, 29);
            this.bcPanel1.TabIndex = 15;

            this.lbSeniorQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSeniorQuery.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSeniorQuery.ForeColor = System.Drawing.Color.Blue;
            this.lbSeniorQuery.Image = DrabeVia.Properties.Resources.down;
            this.lbSeniorQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSeniorQuery.Location = new System.Drawing.Point(717, 7);
            this.lbSeniorQuery.Name = "lbSeniorQuery";
            this.lbSeniorQuery.Size = new System.Drawing.Size(71, 18);
            this.lbSeniorQuery.TabIndex = 6;
            this.lbSeniorQuery.Text = "高级查询";
            this.lbSeniorQuery.Click += new System.EventHandler(this.lbSeniorQuery_Click);

            this.btnQuery.Image = DrabeVia.Properties.Resources.search;
            this.btnQuery.Location = new System.Drawing.Point(632, 3);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 538);
            this.Controls.Add(this.ucSenQueryBSW1);
            this.Controls.Add(this.ucSenQueryBS1);
            this.Controls.Add(this.ucDataGridView1);
            this.Controls.Add(this.bcPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSellLedgercs";
            this.Text = "销售台账";
            this.Load += new System.EventHandler(this.frmSellLedgercs_Load);

            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
