/*
 * frmEmployeeList is an employee list form built on the shared grid control. Load creates the data
 * helper, configures the grid (back-reference, edit form type, buttons, list type) and then binds
 * data. BindData marshals itself onto the UI thread when needed before loading rows, and
 * RefreshData re-runs it. PopulateColumns supplies the caption/field pairs for the grid, and the
 * cell handler blanks end dates that hold the DateTime default year.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using KernelUtils;
using WebAccess;
using PIS.Entities;
using PIS.Utils;
using CommonCtrls;

namespace DrabeVia
{
    public class frmEmployeeList : frmBase
    {
        /// <summary>
        /// This field is created in Load, and BindData reads it, so binding must not happen before
        /// Load has run.
        /// </summary>
        WebAccess.EnterPriseEmployeehelper em;
        private System.ComponentModel.IContainer components = null;
        private CommonCtrls.UCDataGridView ucDataGridView1;

        public frmEmployeeList()
        {
            InitializeComponent();
        }

        private void frmEmployeeList_Load(object sender, EventArgs e)
        {
            this.em = new WebAccess.EnterPriseEmployeehelper();
            this.ucDataGridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.ucDataGridView1_CustomRowCellEdit);
            // The grid keeps a reference to this form and uses frmEmployListEdit as its edit form
            // type. ButtonList limits the buttons to add, edit and export.
            this.ucDataGridView1.ListForm = this;
            this.ucDataGridView1.EditFormType = typeof(frmEmployListEdit);
            this.ucDataGridView1.ButtonList = "add,edit,export";
            this.ucDataGridView1.ListType = SysEnums.ListType.EnterPriseEmployeeList;

            //给dataGridView赋值
            BindData();
        }

        /// <summary>
        /// Reloads the grid by running the same binding path as Load.
        /// </summary>
        public override void RefreshData()
        {
            BindData();
        }

        #region 绑定数据
        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            // When called from a non-UI thread, the method queues itself with BeginInvoke and
            // returns at once, so the grid is only touched on its own thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new KernelUtils.BindData(BindData));
            }
            else
            {
                 // The Query1 result for the condition "1=1" replaces whatever the grid showed
                 // before.
                 this.ucDataGridView1.DataSource = em.Query1("1=1");
            }
        }
        #endregion//绑定数据

        #region 设置列（因为每个显示列表的显示都需要。所以必须要实现此方法）
        /// <summary>
        /// 设置列（因为每个显示列表的显示都需要。所以必须要实现此方法）
        /// </summary>
        /// <param name="columns">用于存储列名称和对应的字段</param>
        public override void PopulateColumns(List<CommonCtrls.DataGridColumns> columns)
        {
            // In each pair, the first argument is the caption shown to the user and the second is
            // the field name of the bound rows it displays.
            columns.Add(new DataGridColumns("职员姓名", "E_NAME"));
            columns.Add(new DataGridColumns("性别", "E_SEX"));
            columns.Add(new DataGridColumns("家庭住址", "E_ADDRESS"));
            columns.Add(new DataGridColumns("身份证号", "E_IDCARD"));
            columns.Add(new DataGridColumns("员工籍贯", "E_NATIVE_PLACE"));
            columns.Add(new DataGridColumns("入职时间", "E_BEGION_DATE"));
            columns.Add(new DataGridColumns("离职时间", "E_END_DATE"));
            columns.Add(new DataGridColumns("是否在职", "E_STATE"));
            columns.Add(new DataGridColumns("职务", "E_JOB"));
            columns.Add(new DataGridColumns("备注", "E_REMARK"));
        }
        #endregion

        #region frmEmployeeList 自定义事件－－－CustomRowCellEdit
        /// <summary>
        /// 点击表格的事件完成方的事情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucDataGridView1_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            UCDataGridView ucGrid = sender as UCDataGridView;
            int rowHandle = e.RowHandle;
            PIS.Entities.BS_ENTERPRISE_EMPLOYEE row = ucGrid.GridView.GetRow(e.RowHandle) as PIS.Entities.BS_ENTERPRISE_EMPLOYEE;
            // ToUpper makes the column match independent of the field name's casing.
            if (e.Column.FieldName.ToUpper() == "E_END_DATE")
            {
                // Year 1 is the year of the DateTime default, so an end date that was never set
                // shows as an empty cell instead of a year-0001 date.
                if (row.E_END_DATE.Year == 1)
                {
                    e.DisplayText = "";
                }
            }
        }
        #endregion frmEmployeeList 自定义事件

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// PopControls is read from the form's resource file, not built in code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmployeeList));
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            this.SuspendLayout();
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.ButtonAddText = "新增(&N)";
            this.ucDataGridView1.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView1.ButtonEditText = "编辑(&E)";
            this.ucDataGridView1.ButtonUploadText = "上报(&U)";
            this.ucDataGridView1.Caption = "职员列表";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.IsRegister = true;
            this.ucDataGridView1.Location = new System.Drawing.Point(0, 0);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.PopControls = ((System.Collections.Generic.List<string>)(resources.GetObject("ucDataGridView1.PopControls")));
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(885, 575);
            this.ucDataGridView1.TabIndex = 5;
            this.ucDataGridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.ucDataGridView1_CustomRowCellEdit);
            // 
            // frmEmployeeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(885, 575);
            this.Controls.Add(this.ucDataGridView1);
            this.Name = "frmEmployeeList";
            this.Text = "从业人员列表";
            this.Load += new System.EventHandler(this.frmEmployeeList_Load);
            this.ResumeLayout(false);
        }
    }
}
