/*
 * Lists personal purchase applications in a grid. Load creates the BuyLicenseHelper and gives it
 * to the grid, sets frmPersonApplyEdit as the edit form and sets which buttons to show, then
 * binds. BindData is called by Load, the query button and RefreshData. It adds a fixed BA_TYPE
 * condition to the date-range filter and puts the Query1 result in the grid; the OnQueryEnd
 * handler also writes its results to the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PIS.Utils;
using static PIS.Utils.SysEnums;
using WebAccess;
using CommonCtrls;
using KernelUtils;

namespace DrabeVia
{
    public class frmPersonApplyList : frmBase
    {
        BuyLicenseHelper br;

        public frmPersonApplyList()
        {
            InitializeComponent();
        }

        public override void RefreshData()
        {
            BindData();
        }

        /// <summary>
        /// Each entry pairs a header text with the row field it displays.
        /// </summary>
        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            columns.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE"));
            columns.Add(new DataGridColumns("化学品名称", "ECC_PC_CATE_NAME"));
            columns.Add(new DataGridColumns("购买数量", "BUYQTY"));
            columns.Add(new DataGridColumns("销售单位", "SELLERNAME"));
            columns.Add(new DataGridColumns("申请日期", "APPLYDATE"));
            columns.Add(new DataGridColumns("状态", "STATUS"));
        }

        private void frmOneClassApplyList_Load(object sender, EventArgs e)
        {
            br = new BuyLicenseHelper(this);

            ucDataGridView1.ListForm = this;
            ucDataGridView1.WebAccess = br;
            // The grid's add and edit actions open frmPersonApplyEdit; ButtonList names the
            // toolbar buttons it shows.
            ucDataGridView1.EditFormType = typeof(frmPersonApplyEdit);
            ucDataGridView1.ButtonList = "add,edit,delete,upload";
            BindData();
        }

        private void BindData()
        {
            // Results can reach the grid through this handler as well as through the direct Query1
            // assignment at the end.
            br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);

            string filter = ucDateQueryControl1.GetQueryFilter("APPLYDATE");
            // Adds the BA_TYPE 0403 restriction to the date-range condition with a leading AND.
            filter += " AND BA_TYPE = '0403'";

            // When called off the UI thread, the method queues itself on the UI thread and
            // returns, so only the UI thread touches the grid; the filter is built again on that
            // second run.
            if (InvokeRequired)
            {
                this.BeginInvoke(new BindData(BindData));
                return;
            }
            ucDataGridView1.DataSource = br.Query1(filter);
            
        }

        void br_OnQueryEnd(List<object> result)
        {
            ucDataGridView1.DataSource = result;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            this.BindData();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.btnQuery = new CommonCtrls.BaseCtrls.BCButton();
            this.ucDateQueryControl1 = new CommonCtrls.UCDateQueryControl();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.ButtonAddText = "新增(&N)";
            this.ucDataGridView1.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView1.ButtonEditText = "编辑(&E)";
            this.ucDataGridView1.ButtonUploadText = "上报(&U)";
            this.ucDataGridView1.Caption = "个人购买第三类化学品备案证明申请列表";
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.Location = new System.Drawing.Point(0, 30);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(840, 354);
            this.ucDataGridView1.TabIndex = 3;
            // 
            // bcPanel1
            // 
            this.bcPanel1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.bcPanel1.Appearance.Options.UseBackColor = true;
            this.bcPanel1.Controls.Add(this.btnQuery);
            this.bcPanel1.Controls.Add(this.ucDateQueryControl1);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(840, 30);
            this.bcPanel1.TabIndex = 2;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(452, 4);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // ucDateQueryControl1
            // 
            this.ucDateQueryControl1.Location = new System.Drawing.Point(12, 5);
            this.ucDateQueryControl1.Name = "ucDateQueryControl1";
            this.ucDateQueryControl1.Size = new System.Drawing.Size(377, 21);
            this.ucDateQueryControl1.TabIndex = 0;
            // 
            // frmPersonApplyList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 384);
            this.Controls.Add(this.ucDataGridView1);
            this.Controls.Add(this.bcPanel1);
            this.Name = "frmPersonApplyList";
            this.Text = "个人购买第三类化学品备案证明申请";
            this.Load += new System.EventHandler(this.frmOneClassApplyList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private CommonCtrls.UCDataGridView ucDataGridView1;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.BaseCtrls.BCButton btnQuery;
        private CommonCtrls.UCDateQueryControl ucDateQueryControl1;
    }

}
