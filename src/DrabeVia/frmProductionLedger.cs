/*
 * Lists production-ledger warehouse-input records in a grid. The width of the primary screen's
 * working area picks one of two query controls: the compact one at 1024 pixels or less, the wide
 * one above that. Load, BindData and the advanced-query toggle repeat the same width test, so they
 * all act on the one control made visible. The filter from that control gets fixed type and status
 * conditions added and goes to the helper's Query. The result arrives through OnQueryEnd and
 * becomes the grid's data source.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CommonCtrls;
using CommonCtrls.BaseCtrls;
using DevExpress.XtraEditors;
using WebAccess;
using PIS.Utils;

namespace DrabeVia
{
    public partial class frmProductionLedger : frmBase
    {      
        /// <summary>
        /// True while the chosen query control is expanded to 44 pixels. It starts false, matching
        /// the 21-pixel height set in Load.
        /// </summary>
        private bool showSenior = false;

        private WarehouseInputHelper br;

        public frmProductionLedger()
        {
            InitializeComponent();
        }

        #region 列
        public override void PopulateColumns(List<CommonCtrls.DataGridColumns> columns)
        {
            // When the flag is set, one CHEMICAL column replaces the category-plus-name pair.
            if (PIS.Utils.Statics.ChemicalDisplayImage)
            {
                columns.Add(new DataGridColumns("化学品名称", "CHEMICAL"));             
            }
            else
            {
                columns.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE", Statics.WidthChemicalType, true));
                columns.Add(new DataGridColumns("化学品名称", "WII_PC_CATE_NAME"));
            }

            columns.Add(new DataGridColumns("生产数量", "WII_QTY"));
            columns.Add(new DataGridColumns("数量单位", "WII_UNIT"));
            columns.Add(new DataGridColumns("存放仓库", "WI_NAME"));
            columns.Add(new DataGridColumns("保管员", "WII_CUSTODIAN"));
            columns.Add(new DataGridColumns("生产日期", "WII_DATE", FieldType.DateTime));
            columns.Add(new DataGridColumns("登记日期", "CREATEDATE", FieldType.DateTime, OrderType.Desc));
        }
        #endregion

        private void frmProductionLedger_Load(object sender, EventArgs e)
        {
            // Both query controls are hidden in the designer, so only the one made visible here
            // appears.
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                ucSenQueryProIn1.Visible = true; 
                ucSenQueryProIn1.Top = 4; 
                ucSenQueryProIn1.Height = 21; 
                // The panel is 6 pixels taller than the control. With a height of 21 and Top at 4,
                // the panel is 27 pixels high.
                bcPanel1.Height = ucSenQueryProIn1.Height + 6;                
                // The button sits 18 pixels right of the control. With Left 3 and width 579, the
                // button's Left is 600 and the label's is 600 + 75 + 5 = 680.
                btnQuery.Left = ucSenQueryProIn1.Left + ucSenQueryProIn1.Width + 18; 
                lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5; 
            }
            else
            {
                ucSenQueryProInW1.Visible = true; 
                ucSenQueryProInW1.Top = 4;
                ucSenQueryProInW1.Height = 21;                
                bcPanel1.Height = ucSenQueryProInW1.Height + 6;                
                // With the wide control at Left 3 and width 871, the button's Left is 892 and the
                // label's is 972.
                btnQuery.Left = ucSenQueryProInW1.Left + ucSenQueryProInW1.Width + 18; 
                lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5; 
                              
            }
            br = new WarehouseInputHelper(this);            
            this.BindData(); 
            ucDataGridView1.ListForm = this;
            ucDataGridView1.IsEnabledDoubleClick = false;
            ucDataGridView1.ButtonList = "export";
        }

        private void BindData()
        {
            // Removing the handler before adding it keeps one subscription across repeated
            // queries.
            br.OnQueryEnd -= new KernelUtils.QueryEnd(br_OnQueryEnd);
            br.OnQueryEnd += new KernelUtils.QueryEnd(br_OnQueryEnd);
            string strWhere = "";            
             // This branch must match the one taken in Load, because only that control is visible
             // to the user.
             if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            { 
                strWhere = ucSenQueryProIn1.GetQueryFilter(
               "CREATEDATE",               
               "WII_LICENSE_NO",               
               "WI_NAME", 
               "WII_PC_CATE_CODE");                                       
            }
            else
            {
                strWhere = ucSenQueryProInW1.GetQueryFilter(
               "CREATEDATE",
               "WII_LICENSE_NO",
               "WI_NAME",
               "WII_PC_CATE_CODE");
            }
             // Limits the result to entries whose WII_TYPE equals the string form of the
             // production-ledger enum value.
             strWhere += " AND WII_TYPE = '" + PIS.Utils.Helper.GetEnumStr(PIS.Utils.SysEnums.WarehouseInputType.ProductionLedger) + "'";
             // Keeps rows whose STATUS is null or differs from that code.
             strWhere += "AND (STATUS <> '9109' OR STATUS IS NULL)";           
            br.Query(strWhere);
        }

        void br_OnQueryEnd(List<object> result)
        {
            ucDataGridView1.DataSource = result; 
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// Toggles the visible query control between 21 and 44 pixels high and keeps the panel 6
        /// pixels taller. For example, when expanding, the height is 44 and the panel is 50.
        /// </summary>
        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.up;
                    ucSenQueryProIn1.Height = 44; 
                    bcPanel1.Height = ucSenQueryProIn1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.down;
                    ucSenQueryProIn1.Height = 21; 
                    // Reset is called only when collapsing, before the panel shrinks back to 27
                    // pixels.
                    ucSenQueryProIn1.Reset();                              
                    bcPanel1.Height = ucSenQueryProIn1.Height + 6; 
                    showSenior = false;
                }
            }
            else
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.up;
                    ucSenQueryProInW1.Height = 44; 
                    bcPanel1.Height = ucSenQueryProInW1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.down;
                    ucSenQueryProInW1.Height = 21;
                    ucSenQueryProInW1.Reset();                             
                    bcPanel1.Height = ucSenQueryProInW1.Height + 6;
                    showSenior = false;
                }                 
            }
        } 
       
    }
}
