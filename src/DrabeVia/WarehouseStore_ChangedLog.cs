/*
 * Shows the current user's inventory change log in a grid: PopulateColumns defines the columns,
 * and the Load handler configures the grid and calls BindData. BindData fills the grid with rows
 * whose EM_ID matches PIS.Utils.Statics.EM_ID, moving itself onto the UI thread first when needed.
 */
using System;
using System.Collections.Generic;
using CommonCtrls;
using PIS.Utils;
using WebAccess;
using KernelUtils;

namespace DrabeVia
{
    /// <summary>
    /// 库存信息变更记录
    /// </summary>
    public class WarehouseStore_ChangedLog : CommonCtrls.frmBase
    {
        private System.ComponentModel.IContainer components = null;
        private CommonCtrls.UCDataGridView ucDataGridView1;

        #region 构造方法
        public WarehouseStore_ChangedLog()
        {
            InitializeComponent();
        }
        #endregion

        #region 重载

        /// <summary>
        /// The last column sorts by CREATEDATE in descending order.
        /// </summary>
        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            columns.Add(new DataGridColumns("化学品名称", "PC_CATE_NAME"));
            columns.Add(new DataGridColumns("计量单位", "UNIT"));
            columns.Add(new DataGridColumns("仓库名称", "WI_NAME"));
            columns.Add(new DataGridColumns("状态", "UPSTATUS"));
            columns.Add(new DataGridColumns("申请日期", "CREATEDATE", FieldType.DATE, OrderType.Desc));

        }

        #endregion

        #region 加载事件
        private void WarehouseStore_ChangedLog_Load(object sender, EventArgs e)
        {
            ucDataGridView1.ListForm = this;
            // The grid is given frmWarehouseChangeInfo as its edit form type; only the edit and
            // export buttons are listed.
            ucDataGridView1.EditFormType = typeof(frmWarehouseChangeInfo);
            ucDataGridView1.ListType = SysEnums.ListType.WarehouseStore_Up;
            ucDataGridView1.ButtonList = "edit,export";
            BindData();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            WarehouseStore_Up_Helper assetStoreHelper = new WarehouseStore_Up_Helper(this);
            // When called off the UI thread, BindData re-posts itself through BeginInvoke and
            // returns, so DataSource is only set on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new BindData(BindData));
                return;
            }
            else
            {
                // Prefixing "" turns a null EM_ID into an empty string, and doubling quotes keeps
                // the value inside the literal; for example, A'1 becomes EM_ID='A''1'.
                this.ucDataGridView1.DataSource = assetStoreHelper.Query1(" EM_ID='" + ("" + PIS.Utils.Statics.EM_ID).Replace("'", "''") + "'");
            }
        }
        #endregion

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarehouseStore_ChangedLog));
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            this.SuspendLayout();
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.ButtonAddText = "新增(&N)";
            this.ucDataGridView1.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView1.ButtonEditText = "编辑(&E)";
            this.ucDataGridView1.ButtonUploadText = "提交(&U)";
            this.ucDataGridView1.Caption = "库存信息变更记录";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.IsRegister = true;
            this.ucDataGridView1.Location = new System.Drawing.Point(0, 0);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.PopControls = ((System.Collections.Generic.List<string>)(resources.GetObject("ucDataGridView1.PopControls")));
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(1020, 559);
            this.ucDataGridView1.TabIndex = 0;
            // 
            // WarehouseStore_ChangedLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1020, 559);
            this.Controls.Add(this.ucDataGridView1);
            this.Name = "WarehouseStore_ChangedLog";
            this.Text = "库存信息变更记录";
            this.Load += new System.EventHandler(this.WarehouseStore_ChangedLog_Load);
            this.ResumeLayout(false);
        }
    }
}
