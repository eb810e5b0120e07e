/*
 * Shows an export ledger in a grid, filtered only by a date range. On Load it creates the
 * warehouse-input helper and issues a first query; the query button reruns the same step. BindData
 * passes the date control's filter on CREATEDATE to the helper, and rows come back through the
 * OnQueryEnd event into the grid's data source. The grid columns are declared in PopulateColumns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls;
using KernelUtils.Common;
using KernelUtils;
using PIS.Utils;

namespace DrabeVia
{
    /// <summary>
    /// 出口台账
    /// </summary>
    public class frmExportLedger : frmBase
    {
        /// <summary>
        /// Null until the Load handler creates it. BindData dereferences it, so no query may run
        /// before Load.
        /// </summary>
        WebAccess.WarehouseInputHelper br;

        private CommonCtrls.BaseCtrls.BCPanel bcPanel3;
        private CommonCtrls.UCDataGridView ucDataGridView1;
        private CommonCtrls.BaseCtrls.BCButton btnQuery;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.UCDateQueryControl ucDateQueryControl1;

        /// <summary>
        /// 构造方法
        /// </summary>
        public frmExportLedger()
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
            // Removing first keeps one subscription across repeated queries, so each result sets
            // the data source exactly once.
            br.OnQueryEnd += new KernelUtils.QueryEnd(br_OnQueryEnd);
            //查询条件
            br.Query(ucDateQueryControl1.GetQueryFilter("CREATEDATE"));
        }

        /// <summary>
        /// 查询后处理逻辑
        /// </summary>
        /// <param name="result"></param>
        void br_OnQueryEnd(List<object> result)
        {
            // Replaces the whole data source, so only the latest result is shown.
            ucDataGridView1.DataSource = result;
        }

        /// <summary>
        /// 列定义
        /// </summary>
        /// <param name="columns"></param>
        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            // Only the first and last columns bind to distinct fields here (WII_INPUT_DATE and
            // WII_REMARK); every other column binds to "O". The date shown is WII_INPUT_DATE,
            // while the filter applies to CREATEDATE.
            columns.Add(new DataGridColumns("出口日期"
                , "WII_INPUT_DATE"));
            columns.Add(new DataGridColumns("化学品"
                , "O"));

            columns.Add(new DataGridColumns("计量单位"
                , "O"));
            columns.Add(new DataGridColumns("数量"
                , "O"));
            columns.Add(new DataGridColumns("仓库名称"
                , "O"));
            columns.Add(new DataGridColumns("出口国"
                , "O"));
            columns.Add(new DataGridColumns("购买单位"
                , "O"));
            columns.Add(new DataGridColumns("出口许可证"
                , "O"));
            columns.Add(new DataGridColumns("购买单位经办人"
                , "O"));
            columns.Add(new DataGridColumns("运输证书"
                , "O"));
            columns.Add(new DataGridColumns("备注"
                , "WII_REMARK"));
        }

        private void frmExportLedger_Load(object sender, System.EventArgs e)
        {
            // The helper must be constructed before BindData. The grid settings that follow are
            // applied after the first query has been issued.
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
            // Reruns the full bind, rebuilding the date filter from the current control values.
            this.BindData();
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// The grid fills bcPanel3, which fills the form below bcPanel1. bcPanel1 docks at the top
        /// with height 35 and holds the date control and the query button.
        /// </summary>
        private void InitializeComponent()
        {
            this.bcPanel3 = new CommonCtrls.BaseCtrls.BCPanel();
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            this.btnQuery = new CommonCtrls.BaseCtrls.BCButton();
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.ucDateQueryControl1 = new CommonCtrls.UCDateQueryControl();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel3)).BeginInit();
            this.bcPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bcPanel3
            // 
            this.bcPanel3.Controls.Add(this.ucDataGridView1);
            this.bcPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bcPanel3.Location = new System.Drawing.Point(0, 35);
            this.bcPanel3.Name = "bcPanel3";
            this.bcPanel3.Size = new System.Drawing.Size(824, 467);
            this.bcPanel3.TabIndex = 8;
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.ButtonAddText = "新增(&N)";
            this.ucDataGridView1.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView1.ButtonEditText = "编辑(&E)";
            this.ucDataGridView1.ButtonUploadText = "上报(&U)";
            this.ucDataGridView1.Caption = "出口台账列表";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.Location = new System.Drawing.Point(2, 2);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(820, 463);
            this.ucDataGridView1.TabIndex = 3;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(527, 5);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // bcPanel1
            // 
            this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel1.Controls.Add(this.btnQuery);
            this.bcPanel1.Controls.Add(this.ucDateQueryControl1);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(824, 35);
            this.bcPanel1.TabIndex = 7;
            // 
            // ucDateQueryControl1
            // 
            this.ucDateQueryControl1.ChemicalVisible = true;
            this.ucDateQueryControl1.Location = new System.Drawing.Point(14, 6);
            this.ucDateQueryControl1.Name = "ucDateQueryControl1";
            this.ucDateQueryControl1.Size = new System.Drawing.Size(440, 24);
            this.ucDateQueryControl1.TabIndex = 0;
            // 
            // frmExportLedger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 502);
            this.Controls.Add(this.bcPanel3);
            this.Controls.Add(this.bcPanel1);
            this.Name = "frmExportLedger";
            this.Text = "出口台账";
            this.Load += new System.EventHandler(this.frmExportLedger_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel3)).EndInit();
            this.bcPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
