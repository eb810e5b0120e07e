/*
 * Shows two lists filtered by one shared date range: reminder records on the first tab and unit
 * records on the second. Load builds each grid's columns, attaches a web-access helper to each
 * grid and runs both queries. The query button, RefreshData and every tab switch run both queries
 * again. Each query returns its rows through an OnQueryEnd handler, which binds its grid and
 * disables that grid's edit button when no rows come back. The helpers are created in Load, so the
 * query methods rely on Load having run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PIS.Utils;
using KernelUtils;

namespace DrabeVia
{
    public partial class frmRemBackupList : CommonCtrls.frmBase
    {
        WebAccess.InfoReminfoHelper br;
        WebAccess.InfoRemEnterpriseHelper brE;

        public frmRemBackupList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reloads both tabs, not just the visible one, so both lists follow the current date
        /// filter.
        /// </summary>
        public override void RefreshData()
        {
            UnitBindData();
            BindData();
        }
        private void btnQuery_Click(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void frmRemBackup_Load(object sender, EventArgs e)
        {
            br = new WebAccess.InfoReminfoHelper(this);
            List<CommonCtrls.DataGridColumns> columnsList = new List<CommonCtrls.DataGridColumns>();

            columnsList.Add(new CommonCtrls.DataGridColumns("信息类型", "TYPE", CommonCtrls.OrderType.Asc));
            columnsList.Add(new CommonCtrls.DataGridColumns("信息内容", "REM_INFO_CONTENT"));


            br = new WebAccess.InfoReminfoHelper(this);
            // Overrides the designer's IsRegister setting of true for this grid.
            ucDataGridView1.IsRegister = false;
            ucDataGridView1.ListForm = this;
            ucDataGridView1.WebAccess = br;
            ucDataGridView1.IsEnabledDoubleClick = false;
            ucDataGridView1.ButtonList = "delete";
            ucDataGridView1.PopulateData(columnsList);
            #region 单位信息
            List<CommonCtrls.DataGridColumns> columnUnitList = new List<CommonCtrls.DataGridColumns>();
            // Unit rows are sorted ascending by name; the three licence and code columns share one
            // width constant.
            columnUnitList.Add(new CommonCtrls.DataGridColumns("单位名称", "EI_NAME",Statics.WidthEnterpriseName, CommonCtrls.OrderType.Asc));

            columnUnitList.Add(new CommonCtrls.DataGridColumns("营业执照", "EI_BR_NO", Statics.WidthOrgNo, true));
            columnUnitList.Add(new CommonCtrls.DataGridColumns("组织机构代码", "EI_ORG_NO", Statics.WidthOrgNo, true));
            columnUnitList.Add(new CommonCtrls.DataGridColumns("生产/经营许可证", "EI_PL_NO", Statics.WidthOrgNo, true));
            columnUnitList.Add(new CommonCtrls.DataGridColumns("地址", "EI_ADDRESS"));
            columnUnitList.Add(new CommonCtrls.DataGridColumns("电话", "EI_PHONE"));
            columnUnitList.Add(new CommonCtrls.DataGridColumns("法定代表人", "EI_LR_NAME"));

            brE = new WebAccess.InfoRemEnterpriseHelper(this);
            this.ucDataGridView2.IsRegister = false;
            this.ucDataGridView2.ListForm = this;
            this.ucDataGridView2.WebAccess = brE;
            // Edit on this grid opens frmUnitInfo; the reminder grid sets no edit form and offers
            // only delete.
            this.ucDataGridView2.EditFormType = typeof(frmUnitInfo);
            this.ucDataGridView2.ButtonList = "edit,delete,export";
            this.ucDataGridView2.PopulateData(columnUnitList);
            #endregion
            BindData();
            UnitBindData();
        }

        /// <summary>
        /// Removing the handler before adding it keeps exactly one subscription, however often this
        /// method is called.
        /// </summary>
        private void BindData()
        {
            br.OnQueryEnd -= new KernelUtils.QueryEnd(br_OnQueryEnd);
            br.OnQueryEnd += new KernelUtils.QueryEnd(br_OnQueryEnd);
            // The same CREATEDATE filter from the date control is used for both queries.
            br.Query(ucDateQueryControl1.GetQueryFilter("CREATEDATE"));
        }

        /// <summary>
        /// Runs when the query finishes. An empty result disables edit, but nothing here enables it
        /// again.
        /// </summary>
        void br_OnQueryEnd(List<object> result)
        {
            // 绑定数据到gridview
            ucDataGridView1.DataSource = result;
            #region 根据选择按钮对应的结果设置按钮可用性
            if (result.Count == 0)
            {
                this.ucDataGridView1.Buttons["edit"].Enabled = false;
            }
            #endregion
        }

        private void bcTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            DevExpress.XtraTab.XtraTabPage ActivePage = bcTabControl1.SelectedTabPage;
            if (ActivePage == null)
            {
                return;
            }
            string text = ActivePage.Text;
            // Matches the tab by its caption, so renaming tabPage2's Text would send that tab to
            // the else branch.
            if (text=="单位信息")
            {
                ucDataGridView2.ButtonList = "edit,delete,export";
                // Switching to the unit tab is the only place that enables its edit button again
                // after an empty query disabled it.
                ucDataGridView2.Buttons["edit"].Enabled = true;
            }
            else
            {
                ucDataGridView1.ButtonList = "delete";
            }
            // Every tab switch reloads both lists.
            BindData();
            UnitBindData();
        }

        private void UnitBindData()
        {
            brE.OnQueryEnd -= new KernelUtils.QueryEnd(brE_OnQueryEnd);
            brE.OnQueryEnd += new KernelUtils.QueryEnd(brE_OnQueryEnd);
            brE.Query(ucDateQueryControl1.GetQueryFilter("CREATEDATE"));
        }

        void brE_OnQueryEnd(List<object> result)
        {
            // 绑定数据到gridview
            ucDataGridView2.DataSource = result;
            #region 根据选择按钮对应的结果设置按钮可用性
            if (result.Count == 0)
            {
                this.ucDataGridView2.Buttons["edit"].Enabled = false;
            }
            #endregion
        }
    }
}
