/*
 * Storage ledger list form that queries warehouse input records by date and shows them in a grid.
 * On load it creates the input helper and runs a query built from the date control's filter on
 * CREATEDATE. Results come back through OnQueryEnd and become the grid's data source, and the
 * query button repeats the same path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using KernelUtils;
using WebAccess;

namespace DrabeVia
{
    public class frmStorageLedger : CommonCtrls.frmBase
    {
        /// <summary>
        /// Created in the Load handler; BindData uses it, so it must not run earlier.
        /// </summary>
        private WarehouseInputHelper br;
        private System.ComponentModel.IContainer components;
        private CommonCtrls.BaseCtrls.BCButton btnQuery;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel3;
        private CommonCtrls.UCDataGridView ucDataGridView1;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.UCDateQueryControl ucDateQueryControl1;

        #region constructed function
        public frmStorageLedger()
        {
            this.InitializeComponent();
        }
        #endregion

        #region private event
        
        private void BindData()
        {
            this.br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);
            // The filter comes only from the date control applied to CREATEDATE, with no other
            // condition added.
            this.br.Query(this.ucDateQueryControl1.GetQueryFilter("CREATEDATE"));
        }

        private void br_OnQueryEnd(List<object> result)
        {
            this.ucDataGridView1.DataSource = result;
        }
        #endregion

        #region Base

        /// <summary>
        /// Adds nine captioned columns, each mapped to a field name in the returned rows.
        /// </summary>
        public override void PopulateColumns(List<CommonCtrls.DataGridColumns> columns)
        {
            columns.Add(new CommonCtrls.DataGridColumns("化学品", "WII_PC_CATE_NAME"));
            columns.Add(new CommonCtrls.DataGridColumns("许可证/备案证明", "WII_FROM_ID"));
            columns.Add(new CommonCtrls.DataGridColumns("计量单位", "WII_UNIT"));
            columns.Add(new CommonCtrls.DataGridColumns("入库数量", "WII_QTY"));
            columns.Add(new CommonCtrls.DataGridColumns("出库数量", "WII_LICENSE_NO"));
            columns.Add(new CommonCtrls.DataGridColumns("委托单位名称", "S"));
            columns.Add(new CommonCtrls.DataGridColumns("类别", "S"));
            columns.Add(new CommonCtrls.DataGridColumns("备注", "WII_REMARK"));
            columns.Add(new CommonCtrls.DataGridColumns("业务日期", "WII_INPUT_DATE"));
        }
        #endregion
        #region private event
        private void frmStorageLedger_Load(object sender, EventArgs e)
        {
            // The helper has to exist before BindData runs the initial query.
            this.br = new WarehouseInputHelper(this);
            this.BindData();
            this.ucDataGridView1.ListForm = this;
            this.ucDataGridView1.ButtonList = @"export";
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            this.BindData();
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
        /// The query panel is docked to the top at 35 px high, and the grid's panel fills the rest
        /// of the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnQuery = new CommonCtrls.BaseCtrls.BCButton();
            this.bcPanel3 = new CommonCtrls.BaseCtrls.BCPanel();
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.ucDateQueryControl1 = new CommonCtrls.UCDateQueryControl();

            ((System.ComponentModel.ISupportInitialize)(this.bcPanel3)).BeginInit();
            this.bcPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            this.SuspendLayout();

            this.btnQuery.Location = new System.Drawing.Point(460, 6);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);

            this.bcPanel3.Controls.Add(this.ucDataGridView1);
            this.bcPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bcPanel3.Location = new System.Drawing.Point(0, 35);
            this.bcPanel3.Name = "bcPanel3";
            this.bcPanel3.Size = new System.Drawing.Size(871, 489);
            this.bcPanel3.TabIndex = 6;

            this.ucDataGridView1.ButtonAddText = "新增(&N)";
            this.ucDataGridView1.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView1.ButtonEditText = "编辑(&E)";
            this.ucDataGridView1.ButtonUploadText = "上报(&U)";
            this.ucDataGridView1.Caption = "仓储台账列表";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.Location = new System.Drawing.Point(2, 2);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(867, 485);
            this.ucDataGridView1.TabIndex = 3;

            this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel1.Controls.Add(this.btnQuery);
            this.bcPanel1.Controls.Add(this.ucDateQueryControl1);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(871, 35);
            this.bcPanel1.TabIndex = 5;

            this.ucDateQueryControl1.ChemicalVisible = true;
            this.ucDateQueryControl1.Location = new System.Drawing.Point(14, 6);
            this.ucDateQueryControl1.Name = "ucDateQueryControl1";
            this.ucDateQueryControl1.Size = new System.Drawing.Size(440, 24);
            this.ucDateQueryControl1.TabIndex = 0;

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(871, 524);
            this.Controls.Add(this.bcPanel3);
            this.Controls.Add(this.bcPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmStorageLedger";
            this.Text = "仓储台帐";
            this.Load += new System.EventHandler(this.frmStorageLedger_Load);

            ((System.ComponentModel.ISupportInitialize)(this.bcPanel3)).EndInit();
            this.bcPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
