/*
 * Shows a purchase ledger in a grid. On Load it picks one of two query-condition controls by the
 * primary screen's working-area width: 1024 or less uses ucSenQueryBS1, anything wider uses
 * ucSenQueryBSW1. It then lays out the top panel, creates the warehouse-input helper and issues a
 * first query. BindData builds a filter from the visible control, restricts it to the procurement
 * input type, excludes STATUS '9109' while keeping null statuses, and passes it to the helper.
 * Rows come back through OnQueryEnd into the grid. The advanced-query link grows or shrinks the
 * chosen control and the panel, tracked by showSenior.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CommonCtrls;
using KernelUtils.Common;
using PIS.Utils;

namespace DrabeVia
{
    /// <summary>
    /// 购买台账
    /// </summary>
    public class frmBuyLedger : frmBase
    {
        /// <summary>
        /// 记录是否显示高级查询条件
        /// </summary>
        bool showSenior = false;

        /// <summary>
        /// Null until the Load handler creates it. BindData dereferences it, so no query may run
        /// before Load.
        /// </summary>
        WebAccess.WarehouseInputHelper br;

        /// <summary>
        /// Only one of these two controls is ever made visible and read, chosen by the same width
        /// test in Load and BindData.
        /// </summary>
        private UCSenQueryBSW ucSenQueryBSW1;
        private UCSenQueryBS ucSenQueryBS1;
        private UCDataGridView ucDataGridView1;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.BaseCtrls.BCLabel lbSeniorQuery;
        private CommonCtrls.BaseCtrls.BCButton btnQuery;


        /// <summary>
        /// 构造方法
        /// </summary>
        public frmBuyLedger()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        private void BindData()
        {
            //增加查询handle
            br.OnQueryEnd -= new KernelUtils.QueryEnd(br_OnQueryEnd);
            // Removing before adding keeps exactly one subscription even though BindData runs on
            // every query. Without it, each click would add another handler and the data source
            // would be set once per handler.
            br.OnQueryEnd += new KernelUtils.QueryEnd(br_OnQueryEnd);
            //查询条件

            string filter = "";
            // This test must match the one in Load. Otherwise the filter would be read from the
            // hidden control the user never filled in.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                filter = ucSenQueryBS1.GetQueryFilter("CREATEDATE", "WII_LICENSE_NO",
                    "WII_TYPE", "WI_NAME", "WII_FROM_NAME", "WII_PC_CATE_CODE");
            }
            else
            {
                filter = ucSenQueryBSW1.GetQueryFilter("CREATEDATE", "WII_LICENSE_NO",
                    "WII_TYPE", "WI_NAME", "WII_FROM_NAME", "WII_PC_CATE_CODE");
            }
            // 查询入库类型定为采购入库
            filter += " AND ( WII_TYPE = '"
                + Helper.GetEnumStr(SysEnums.WarehouseInputType.采购) + "')";
            //查询时过滤,已作废类型
            filter += "AND (STATUS <> '9109' OR STATUS IS NULL)";
            // No rows are returned here. They are delivered through OnQueryEnd to br_OnQueryEnd.
            br.Query(filter);
        }

        /// <summary>
        /// 查询后处理逻辑
        /// </summary>
        /// <param name="result"></param>
        void br_OnQueryEnd(List<object> result)
        {
            // Each query replaces the whole data source, so the grid shows only the latest result.
            ucDataGridView1.DataSource = result;
        }

        /// <summary>
        /// 列定义
        /// </summary>
        /// <param name="columns"></param>
        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            // When the flag is set, a single name column bound to CHEMICAL replaces the
            // category-plus-name pair.
            if (PIS.Utils.Statics.ChemicalDisplayImage)
            {
                columns.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            }
            else
            {
                columns.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE",
                    PIS.Utils.Statics.WidthChemicalType, true));
                columns.Add(new DataGridColumns("化学品名称", "WII_PC_CATE_NAME"));
            }
            columns.Add(new DataGridColumns("购买许可证/备案证明号", "STRWII_LICENSE_NO",
                Statics.WidthLicense, true));
            columns.Add(new DataGridColumns("彩虹号", "SECURITYNUMBER",
                Statics.WidthLicense, true));
            columns.Add(new DataGridColumns("进/出口证明号", "IMPORT_NO",
                Statics.WidthLicense, true));
            columns.Add(new DataGridColumns("购买数量", "WII_QTY"));
            columns.Add(new DataGridColumns("数量单位", "WII_UNIT"));
            columns.Add(new DataGridColumns("存放仓库", "WI_NAME"));
            columns.Add(new DataGridColumns("销售单位", "WII_FROM_NAME",
                Statics.WidthEnterpriseName));
            // Declared as a date-time column with descending order.
            columns.Add(new DataGridColumns("登记日期", "CREATEDATE",
                FieldType.DateTime, OrderType.DESC));
        }

        /// <summary>
        /// Both branches use the same layout arithmetic. The control sits at top 4 with height 21,
        /// and the panel is control height + 6 = 27. The button goes 18 px right of the control and
        /// the link 5 px right of the button. For example, the wide control at left 3 and width 871
        /// gives a button left of 892 and a link left of 892 + 75 + 5 = 972.
        /// </summary>
        private void frmBuyLedger_Load(object sender, System.EventArgs e)
        {
            // 中标分辨率以下
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                ucSenQueryBS1.Visible = true;
                ucSenQueryBS1.CompanyName = "销售单位";
                ucSenQueryBS1.LicenseName = "购买许可证/备案证明号";
                ucSenQueryBS1.LicenseType = "购买类型";

                this.ucSenQueryBS1.Top = 4;
                this.ucSenQueryBS1.Height = 21;
                this.bcPanel1.Height = this.ucSenQueryBS1.Height + 6;
                this.btnQuery.Left = this.ucSenQueryBS1.Left + this.ucSenQueryBS1.Width + 18;
                this.lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5;
            }
            // 中标以上分辨率
            else
            {
                ucSenQueryBSW1.Visible = true;
                ucSenQueryBSW1.CompanyName = "销售单位";
                ucSenQueryBSW1.LicenseName = "购买许可证/备案证明号";
                ucSenQueryBSW1.LicenseType = "购买类型";

                this.ucSenQueryBSW1.Top = 4;
                this.ucSenQueryBSW1.Height = 21;
                this.bcPanel1.Height = this.ucSenQueryBSW1.Height+ 6;
                this.btnQuery.Left = this.ucSenQueryBSW1.Left + this.ucSenQueryBSW1.Width + 18;
                this.lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5;
            }

            // The helper must exist before BindData. The grid settings that follow are applied
            // after the first query has been issued.
            br = new WebAccess.WarehouseInputHelper(this);
            this.BindData();
            ucDataGridView1.ListForm = this;
            ucDataGridView1.IsEnabledDoubleClick = false;
            ucDataGridView1.ButtonList = "export";
        }

        #region 查询

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, System.EventArgs e)
        {
            // Rebuilds the whole filter from the visible control, so basic and expanded conditions
            // both apply.
            this.BindData();
        }

        /// <summary>
        /// 高级查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbSeniorQuery_Click(object sender, System.EventArgs e)
        {
            // showSenior is shared by both branches, but only one control is ever visible, so it
            // tracks that control's state. Expanding sets the height to 67 (compact) or 44 (wide),
            // giving a panel of 73 or 50. Collapsing returns to 21 and 27.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.up;
                    this.ucSenQueryBS1.Height = 67;
                    this.bcPanel1.Height = this.ucSenQueryBS1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.down;
                    this.ucSenQueryBS1.Height = 21;
                    // Reset is called only on collapse; expanding leaves the control's contents
                    // alone.
                    this.ucSenQueryBS1.Reset();
                    this.bcPanel1.Height = this.ucSenQueryBS1.Height + 6;
                    showSenior = false;
                }
            }
            else
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.up;
                    this.ucSenQueryBSW1.Height = 44;
                    this.bcPanel1.Height = this.ucSenQueryBSW1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.down;
                    this.ucSenQueryBSW1.Height = 21;
                    this.ucSenQueryBSW1.Reset();
                    this.bcPanel1.Height = this.ucSenQueryBSW1.Height + 6;
                    showSenior = false;
                }
            }
        }
        #endregion

        #region 自动生成代码
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose and only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Both query controls start hidden and are added to the form itself, not to bcPanel1. The
        /// Load handler shows one and moves it over the top panel. The panel docks at the top with
        /// height 29 until Load resizes it, and the grid fills the rest. PopControls is read from
        /// the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBuyLedger));
            this.ucSenQueryBSW1 = new UCSenQueryBSW();
            this.ucSenQueryBS1 = new UCSenQueryBS();
            this.ucDataGridView1 = new UCDataGridView();
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.lbSeniorQuery = new CommonCtrls.BaseCtrls.BCLabel();
            this.btnQuery = new CommonCtrls.BaseCtrls.BCButton();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucSenQueryBSW1
            // 
            this.ucSenQueryBSW1.ChemicalVisible = true;
            this.ucSenQueryBSW1.IsRegister = true;
            this.ucSenQueryBSW1.Location = new System.Drawing.Point(3, 287);
            this.ucSenQueryBSW1.Name = "ucSenQueryBSW1";
            this.ucSenQueryBSW1.Size = new System.Drawing.Size(871, 44);
            this.ucSenQueryBSW1.TabIndex = 12;
            this.ucSenQueryBSW1.Visible = false;
            // 
            // ucSenQueryBS1
            // 
            this.ucSenQueryBS1.ChemicalVisible = true;
            this.ucSenQueryBS1.IsRegister = true;
            this.ucSenQueryBS1.Location = new System.Drawing.Point(3, 136);
            this.ucSenQueryBS1.Name = "ucSenQueryBS1";
            this.ucSenQueryBS1.Size = new System.Drawing.Size(579, 67);
            this.ucSenQueryBS1.TabIndex = 11;
            this.ucSenQueryBS1.Visible = false;
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.ButtonAddText = "新增(&N)";
            this.ucDataGridView1.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView1.ButtonEditText = "编辑(&E)";
            this.ucDataGridView1.ButtonUploadText = "上报(&U)";
            this.ucDataGridView1.Caption = "购买台账列表";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.IsRegister = true;
            this.ucDataGridView1.Location = new System.Drawing.Point(0, 29);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.PopControls = ((System.Collections.Generic.List<string>)(resources.GetObject("ucDataGridView1.PopControls")));
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(923, 523);
            this.ucDataGridView1.TabIndex = 10;
            // 
            // bcPanel1
            // 
            this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel1.Controls.Add(this.lbSeniorQuery);
            this.bcPanel1.Controls.Add(this.btnQuery);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(923, 29);
            this.bcPanel1.TabIndex = 9;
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
            // frmBuyLedger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(923, 552);
            this.Controls.Add(this.ucSenQueryBSW1);
            this.Controls.Add(this.ucSenQueryBS1);
            this.Controls.Add(this.ucDataGridView1);
            this.Controls.Add(this.bcPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmBuyLedger";
            this.Text = "购买台账";
            this.Load += new System.EventHandler(this.frmBuyLedger_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
