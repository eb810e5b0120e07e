/*
 * Shows one inventory change record read-only: the warehouse, chemical name and review opinion,
 * plus a grid of before and after quantities. The constructor stores the record object, and the
 * Load handler queries the grid rows by that record's ID. It then calls ShowForm to copy the
 * record's fields into the disabled editors.
 */
using System;
using System.Collections.Generic;
using CommonCtrls;
using PIS.Utils;
using WebAccess;
using KernelUtils;
using PIS.Entities;
using PIS.Biz.Msg;
using System.Windows.Forms;

namespace DrabeVia
{
    /// <summary>
    /// 库存信息变更详情
    /// </summary>
    public class frmWarehouseChangeInfo : CommonCtrls.frmBase
    {
        BS_WAREHOUSE_STORE_UP bs = null;
        PIS.Entities.BS_WAREHOUSE_STORE_UP ds = new PIS.Entities.BS_WAREHOUSE_STORE_UP();

        private System.ComponentModel.IContainer components = null;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.UCDataGridView ucDataGridView1;
        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.BaseCtrls.BCMemoEdit tbCause;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel4;
        private CommonCtrls.BaseCtrls.BCTextBox txtName;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel3;
        private CommonCtrls.BaseCtrls.BCTextBox txtWarehouse;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel1;

        /// <summary>
        /// The argument ob must be a BS_WAREHOUSE_STORE_UP. The as cast otherwise yields null,
        /// which replaces the field's default instance and makes ds.ID fail on load.
        /// </summary>
        public frmWarehouseChangeInfo(Object ob)
        {
            InitializeComponent();
            ds = ob as PIS.Entities.BS_WAREHOUSE_STORE_UP;
        }

        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            columns.Add(new DataGridColumns("变更前数量", "OLD_VALUES"));
            columns.Add(new DataGridColumns("变更后数量", "NEW_VALUES"));
        }

        private void frmWarehouseChangeInfo_Load(object sender, EventArgs e)
        {
            // Turns off the required flag that InitializeComponent sets on tbCause, since the box
            // is display-only here.
            tbCause.Enabled = false;
            tbCause.IsMustInput = false;
            this.ucDataGridView1.ListForm = this;
            WarehouseStore_Up_Helper helper = new WarehouseStore_Up_Helper(this);
            // The record ID is quoted the same way as the list query, with quotes doubled and null
            // read as empty.
            this.ucDataGridView1.DataSource = helper.Query1(" ID='" + ("" + ds.ID).Replace("'", "''") + "'");
            ShowForm();
            // The save control shows only its close button.
            this.ucSaveControl1.IsShowCloseOnly = true;
        }

        private void ShowForm()
        {
            txtWarehouse.Enabled = txtName.Enabled = false;
            txtName.Text = ds.PC_CATE_NAME;
            txtWarehouse.Text = ds.WI_NAME;
            // The review opinion box shows the record's EXAMINE field.
            tbCause.Text = ds.EXAMINE;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWarehouseChangeInfo));
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.tbCause = new CommonCtrls.BaseCtrls.BCMemoEdit();
            this.bcLabel4 = new CommonCtrls.BaseCtrls.BCLabel();
            this.txtName = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
            this.txtWarehouse = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCause.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouse.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.IsShowUnUse = false;
            this.ucSaveControl1.Location = new System.Drawing.Point(1, 364);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(601, 47);
            this.ucSaveControl1.TabIndex = 2;
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.ButtonAddText = "新增(&N)";
            this.ucDataGridView1.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView1.ButtonEditText = "编辑(&E)";
            this.ucDataGridView1.ButtonUploadText = "提交(&U)";
            this.ucDataGridView1.Caption = "库存变更记录";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.IsRegister = true;
            this.ucDataGridView1.Location = new System.Drawing.Point(1, 121);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.PopControls = ((System.Collections.Generic.List<string>)(resources.GetObject("ucDataGridView1.PopControls")));
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(601, 247);
            this.ucDataGridView1.TabIndex = 1;
            // 
            // bcPanel1
            // 
            this.bcPanel1.Controls.Add(this.tbCause);
            this.bcPanel1.Controls.Add(this.bcLabel4);
            this.bcPanel1.Controls.Add(this.txtName);
            this.bcPanel1.Controls.Add(this.bcLabel3);
            this.bcPanel1.Controls.Add(this.txtWarehouse);
            this.bcPanel1.Controls.Add(this.bcLabel1);
            this.bcPanel1.Location = new System.Drawing.Point(1, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(601, 120);
            this.bcPanel1.TabIndex = 0;
            // 
            // tbCause
            // 
            this.tbCause.IsMustInput = true;
            this.tbCause.Location = new System.Drawing.Point(81, 33);
            this.tbCause.MustInputMsg = "注销原因";
            this.tbCause.Name = "tbCause";
            this.tbCause.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.tbCause.Properties.Appearance.Options.UseBackColor = true;
            this.tbCause.Size = new System.Drawing.Size(493, 82);
            this.tbCause.TabIndex = 15;
            // 
            // bcLabel4
            // 
            this.bcLabel4.AutoSize = true;
            this.bcLabel4.Location = new System.Drawing.Point(20, 40);
            this.bcLabel4.Name = "bcLabel4";
            this.bcLabel4.Size = new System.Drawing.Size(67, 14);
            this.bcLabel4.TabIndex = 14;
            this.bcLabel4.Text = "审核意见：";
            // 
            // txtName
            // 
            this.txtName.EditValue = "";
            this.txtName.IsIDCard = false;
            this.txtName.IsMustInput = true;
            this.txtName.Location = new System.Drawing.Point(387, 6);
            this.txtName.MustInputMsg = "";
            this.txtName.Name = "txtName";
            this.txtName.PasswordChar = '\0';
            this.txtName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.txtName.Properties.Appearance.Options.UseBackColor = true;
            this.txtName.Size = new System.Drawing.Size(187, 21);
            this.txtName.TabIndex = 13;
            // 
            // bcLabel3
            // 
            this.bcLabel3.AutoSize = true;
            this.bcLabel3.Location = new System.Drawing.Point(316, 9);
            this.bcLabel3.Name = "bcLabel3";
            this.bcLabel3.Size = new System.Drawing.Size(79, 14);
            this.bcLabel3.TabIndex = 12;
            this.bcLabel3.Text = "化学品名称：";
            // 
            // txtWarehouse
            // 
            this.txtWarehouse.IsIDCard = false;
            this.txtWarehouse.IsMustInput = true;
            this.txtWarehouse.Location = new System.Drawing.Point(81, 6);
            this.txtWarehouse.MustInputMsg = "";
            this.txtWarehouse.Name = "txtWarehouse";
            this.txtWarehouse.PasswordChar = '\0';
            this.txtWarehouse.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.txtWarehouse.Properties.Appearance.Options.UseBackColor = true;
            this.txtWarehouse.Size = new System.Drawing.Size(198, 21);
            this.txtWarehouse.TabIndex = 9;
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(20, 9);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(67, 14);
            this.bcLabel1.TabIndex = 8;
            this.bcLabel1.Text = "所属仓库：";
            // 
            // frmWarehouseChangeInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 411);
            this.Controls.Add(this.ucSaveControl1);
            this.Controls.Add(this.ucDataGridView1);
            this.Controls.Add(this.bcPanel1);
            this.Name = "frmWarehouseChangeInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "库存变更信息";
            this.Load += new System.EventHandler(this.frmWarehouseChangeInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.bcPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCause.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouse.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
