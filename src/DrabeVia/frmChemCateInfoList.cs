/*
 * Shows chemical category records in a shared grid control whose edit action opens
 * frmChemCateInfoEdit. On load, the form wires the grid to this form and the edit form type, then
 * binds a filtered list from ChemicalCateInfoHelper. PopulateColumns supplies the grid's header
 * and property pairs.
 */
using CommonCtrls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Elvonex.Data;

using PIS.Entities;
using Elvonex.Georgia.Services.KlPa010;
using Elvonex.Georgia.Services.KlPm026;
using PIS.Utils;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Elvonex.Georgia.Services.KlPa146;
using WebAccess;
using CommonCtrls.BaseCtrls;
using System.Windows.Forms;
using CommonCtrls.Entities;

namespace DrabeVia
{
    public partial class frmChemCateInfoList : CommonCtrls.frmBase
    {
        #region 声明
        /// <summary>
        /// Created on load and again in every BindData call.
        /// </summary>
        private ChemicalCateInfoHelper er = null;
        #endregion
        #region 构造函数
        public frmChemCateInfoList()
        {
            InitializeComponent();
        }

        #endregion

        #region 重写方法
        private void frmChemCateInfoList_Load(object sender, EventArgs e)
        {
            er = new ChemicalCateInfoHelper(this);
            ucDataGridView1.ListForm = this;
            ucDataGridView1.EditFormType = typeof(frmChemCateInfoEdit);
            // Comma-separated list of toolbar actions the grid shows, here editing and export
            // only.
            ucDataGridView1.ButtonList = "edit,export";
            ucDataGridView1.IsEnabledDoubleClick = true;
            BindData();
        }

        private void BindData()
        {
            er = new ChemicalCateInfoHelper(this);
            List<object> lstShow = new List<object>();
            List<object> lstSet = new List<object>();
            // An empty filter asks the helper for every category record.
            lstSet = er.Query1("");
            foreach (object obj in lstSet)
            {
                PIS.Entities.SYS_CHEMICALS_CATE_INFO ic = (PIS.Entities.SYS_CHEMICALS_CATE_INFO)obj;
                // Keeps only codes shorter than five characters, so "0101" is listed and "010101"
                // is not. A record with a null CC_CODE would throw here.
                if (ic.CC_CODE.Length < 5)
                    lstShow.Add(obj);
            }

            ucDataGridView1.DataSource = lstShow;
        }
        /// <summary>
        /// Each entry pairs a header caption with the name of the SYS_CHEMICALS_CATE_INFO property
        /// shown in that column, in display order.
        /// </summary>
        public override void PopulateColumns(List<CommonCtrls.DataGridColumns> columns)
        {
            columns.Add(new CommonCtrls.DataGridColumns("化学品类别", "TYPE"));
            columns.Add(new CommonCtrls.DataGridColumns("化学品名称", "CC_NAME"));
            columns.Add(new CommonCtrls.DataGridColumns("计量单位", "UNIT"));
            columns.Add(new CommonCtrls.DataGridColumns("理化性质", "PHYSICOCHEMICAL"));
            columns.Add(new CommonCtrls.DataGridColumns("合法用途", "USE_LEGALLY"));
            columns.Add(new CommonCtrls.DataGridColumns("生产经营和进出口情况", "PRODUCTION_IMPORT_SITUATION"));
            columns.Add(new CommonCtrls.DataGridColumns("危险特性和应急措施", "HARM_EMERGENCY"));
            columns.Add(new CommonCtrls.DataGridColumns("运输和存储", "TRANSPORTATION_STORAGE"));

        }
        #endregion

    }

}
