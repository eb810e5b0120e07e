/*
 * A list form for licence cancellations, with two advanced-query controls of which only one is
 * used. The primary screen's working-area width picks it: 1024 or less uses the narrow control,
 * anything wider uses the wide one. The load handler sizes the top panel around that control and
 * lines up the query button and toggle label after it. BindData reads a filter from the same
 * control and fills the grid. The load handler, the query button and RefreshData all go through
 * BindData. The toggle label expands or collapses the control, with showSenior tracking which
 * state it is in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCtrls;
using KernelUtils;
using WebAccess;

namespace DrabeVia
{
    public partial class CancellationsList : frmBase
    {
        /// <summary>
        /// True while the query control is expanded. It starts false, matching the collapsed
        /// 21-pixel height set on load.
        /// </summary>
        private bool showSenior = false;
        public CancellationsList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebinds with whatever filter the visible query control currently holds.
        /// </summary>
        public override void RefreshData()
        {
            //调用绑定数据方法
            BindData();
        }

        /// <summary>
        /// Builds 10 columns when ChemicalDisplayImage is true (a single CHEMICAL column) and 11
        /// when it is false (category and name as separate columns). APPLYDATE is typed as a date
        /// and sorted descending.
        /// </summary>
        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            columns.Add(new DataGridColumns("编号", "SEQ_NO", PIS.Utils.Statics.WidthSeqNo, true));
            columns.Add(new DataGridColumns("许可证/备案证明类型", "TYPE_NAME"));
            columns.Add(new DataGridColumns("彩虹号", "SECURITYNUMBER"));
            columns.Add(new DataGridColumns("许可证/备案证明", "STRWO_LICENSE_NO", PIS.Utils.Statics.WidthLicense, true));

            //增加化学品图片
            if (PIS.Utils.Statics.ChemicalDisplayImage)
            {
                columns.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
            }
            else
            {
                columns.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE", PIS.Utils.Statics.WidthChemicalType, true));
                columns.Add(new DataGridColumns("化学品名称", "BS_PC_CATE_NAME"));
            }

            columns.Add(new DataGridColumns("化学品数量", "BS_PC_QTY"));
            columns.Add(new DataGridColumns("数量单位", "BS_PC_UNIT"));
            columns.Add(new DataGridColumns("状态", "STATUSSTR", PIS.Utils.Statics.WidthStatus));
            columns.Add(new DataGridColumns("注销原因", "REASON"));
            columns.Add(new DataGridColumns("申请日期", "APPLYDATE", FieldType.Date, OrderType.desc));
        }

        private void CancellationsList_Load(object sender, EventArgs e)
        {
            //显示高级查询
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                //低分辨率高级查询
                ucSeniorQueryCancel1.Visible = true;
                ucSeniorQueryCancel1.Top = 4;
                ucSeniorQueryCancel1.Height = 21;
                // The panel is the control's height plus 6: 21 + 6 = 27, which leaves room for the
                // control's 4-pixel top offset.
                bcPanel1.Height = ucSeniorQueryCancel1.Height + 6;

                //设置查询按钮及高级查询位置
                btnQuery.Left = (ucSeniorQueryCancel1.Left + ucSeniorQueryCancel1.Width) + 18;
                // With the designer sizes, the button goes to 3 + 579 + 18 = 600 and the label to
                // 600 + 75 + 5 = 680.
                lbSeniorQuery.Left = (btnQuery.Left + btnQuery.Width) + 5;
            }
            else
            {
                //高分辨率高级查询
                ucSeniorQueryCancelW1.Visible = true;
                ucSeniorQueryCancelW1.Top = 4;
                ucSeniorQueryCancelW1.Height = 21;
                bcPanel1.Height = ucSeniorQueryCancelW1.Height + 6;

                //设置查询按钮及高级查询位置
                btnQuery.Left = (ucSeniorQueryCancelW1.Left + ucSeniorQueryCancelW1.Width) + 18;
                // With the designer sizes, the button goes to 3 + 871 + 18 = 892 and the label to
                // 892 + 75 + 5 = 972.
                lbSeniorQuery.Left = (btnQuery.Left + btnQuery.Width) + 5;
            }
            //给UC的ListForm赋值
            ucDataGridView1.ListForm = this;
            //编辑窗口的类型
            ucDataGridView1.EditFormType = typeof(DoCancellation);
            //自定义按钮的操作项 add增加 edit编辑 delete删除 export导出
            ucDataGridView1.ButtonList = "add,edit,export";

            // Runs after ListForm and EditFormType are set, so the grid is configured before it
            // first receives data.
            BindData();
        }

        private void BindData()
        {
            //调用注销产品的Query方法
            ApplyLogOutHelper br = new ApplyLogOutHelper(this);
            // A new helper is created on each call, so this handler is attached only to that
            // call's instance.
            br.OnQueryEnd += br_OnQueryEnd;
            string filter = "";
            // This must repeat the width test from load, so the filter is read from the control
            // that is actually shown.
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                //低分辨率得到查询条件
                filter = ucSeniorQueryCancel1.GetQueryFilter("APPLYDATE", "BS_SEQ_NO", "SEQ_NO", "TYPE", "BS_PC_CATE_CODE");
            }
            else
            {
                //高分辨率得到查询条件
                filter = ucSeniorQueryCancelW1.GetQueryFilter("APPLYDATE", "BS_SEQ_NO", "SEQ_NO", "TYPE", "BS_PC_CATE_CODE");
            }

            // When called off the UI thread, BindData re-posts itself to the UI thread, and the
            // helper and filter built above are rebuilt there.
            if (InvokeRequired)
            {
                BeginInvoke(new KernelUtils.BindData(BindData));
            }
            else
            {
                // Both this line and br_OnQueryEnd assign DataSource, so whichever runs last
                // decides what the grid shows.
                ucDataGridView1.DataSource = br.Query1(filter);

            }
        }

        private void br_OnQueryEnd(List<object> result)
        {
            // Replaces the grid contents with the list the helper passes back.
            ucDataGridView1.DataSource = result;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }

        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            //点击高级查询
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                //点击低分辨率高级查询
                if (!showSenior)
                {
                    lbSeniorQuery.Image = DrabeVia.Properties.Resources.up;
                    // The expanded height equals the control's designer height, so the panel grows
                    // to 67 + 6 = 73.
                    ucSeniorQueryCancel1.Height = 67;
                    bcPanel1.Height = ucSeniorQueryCancel1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = DrabeVia.Properties.Resources.down;
                    ucSeniorQueryCancel1.Height = 21;
                    // The control is reset on collapse, so the next query does not read conditions
                    // that are now hidden.
                    ucSeniorQueryCancel1.Reset();
                    bcPanel1.Height = ucSeniorQueryCancel1.Height + 6;
                    showSenior = false;
                }
            }
            else
            {
                //点击高分辨率高级查询
                if (!showSenior)
                {
                    lbSeniorQuery.Image = DrabeVia.Properties.Resources.up;
                    // The expanded height matches the wide control's designer height, so the panel
                    // grows to 44 + 6 = 50.
                    ucSeniorQueryCancelW1.Height = 44;
                    bcPanel1.Height = ucSeniorQueryCancelW1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = DrabeVia.Properties.Resources.down;
                    ucSeniorQueryCancelW1.Height = 21;
                    // The wide control is reset on collapse, the same way as the narrow one.
                    ucSeniorQueryCancelW1.Reset();
                    bcPanel1.Height = ucSeniorQueryCancelW1.Height + 6;
                    showSenior = false;
                }
            }
        }
    }
}
