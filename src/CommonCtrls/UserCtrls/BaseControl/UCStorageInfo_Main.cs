/*
 * Lists the current enterprise's stock per chemical, summed across warehouses from the local
 * SQLite view VL_STORE_QUERY. The rows appear in a details ListView under a title label. The
 * chemical-type column can be detached and reattached, and the first column is resized to take
 * whatever width the other columns leave.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using Elvonex.Data;
using PIS.Utils;

namespace CommonCtrls.UserCtrls.BaseControl
{
    /// <summary>首页“库存信息”：本企业各化学品的当前库存（视图 VL_STORE_QUERY，各仓库合计）</summary>
    public class UCStorageInfo_Main : BCUserControl
    {
        readonly BCLabel lblTitle = new BCLabel { Text = "库存信息", Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleLeft };
        readonly ListView lvStore = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };
        /// <summary>
        /// Kept as a field so it can be removed and reinserted. Its ListView property is null while
        /// it is detached.
        /// </summary>
        readonly ColumnHeader colType = new ColumnHeader { Text = "类别", Width = 60 };

        public UCStorageInfo_Main()
        {
            lblTitle.Font = new Font(Font.FontFamily, 11F, FontStyle.Bold);
            lvStore.Columns.Add("化学品");
            lvStore.Columns.Add(colType);
            lvStore.Columns.Add(new ColumnHeader { Text = "库存", Width = 90, TextAlign = HorizontalAlignment.Right });
            lvStore.Resize += (s, e) => FitColumns();
            // The fill list view is added before the top-docked title, so docking places the title
            // first.
            Controls.Add(lvStore);
            Controls.Add(lblTitle);
            Size = new Size(329, 243);
        }

        /// <summary>是否显示化学品类别列</summary>
        public override bool ChemicalVisible
        {
            get { return colType.ListView != null; }
            set
            {
                if (value == ChemicalVisible) return;
                // The type column goes back to position 1, between the chemical and the quantity.
                if (value) lvStore.Columns.Insert(1, colType);
                else lvStore.Columns.Remove(colType);
                FitColumns();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skipped in the designer so that no query runs there.
            if (!DesignMode) BindData();
        }

        /// <summary>重新读取库存</summary>
        public void BindData()
        {
            lvStore.Items.Clear();
            // Grouping by code and unit gives one row per chemical per unit. TOTAL returns 0.0
            // rather than NULL for an all-null group, and HAVING drops chemicals whose net stock
            // is zero. Single quotes in EM_ID are doubled for the SQL literal.
            DataTable dt = SqliteOperateDataHelper.ExecuteDataTable(
                "SELECT PC_CATE_CODE, MAX(PC_CATE_NAME) AS PC_CATE_NAME, MAX(CHEMICAL_TYPE) AS CHEMICAL_TYPE, UNIT, TOTAL(QTY) AS QTY"
                + " FROM VL_STORE_QUERY WHERE EM_ID='" + (Statics.EM_ID ?? "").Replace("'", "''") + "'"
                + " GROUP BY PC_CATE_CODE, UNIT HAVING TOTAL(QTY) <> 0 ORDER BY PC_CATE_CODE");
            foreach (DataRow r in dt.Rows)
            {
                ListViewItem item = new ListViewItem("" + r["PC_CATE_NAME"]);
                // The subitems follow ChemicalVisible as it stands at binding time. Rows bound
                // earlier keep their old layout, so rebind after toggling the column.
                if (ChemicalVisible) item.SubItems.Add("" + r["CHEMICAL_TYPE"]);
                // The format drops trailing zeros and appends the unit with no space; for example,
                // 12.5000 becomes 12.5 followed by the unit.
                item.SubItems.Add(Convert.ToDecimal(r["QTY"]).ToString("0.####") + r["UNIT"]);
                lvStore.Items.Add(item);
            }
        }

        void FitColumns()
        {
            int rest = lvStore.ClientSize.Width;
            for (int i = 1; i < lvStore.Columns.Count; i++) rest -= lvStore.Columns[i].Width;
            // Example: with a client width of 300 and the type column shown, 300 - 60 - 90 = 150.
            // The width never goes below 60.
            lvStore.Columns[0].Width = Math.Max(60, rest);
        }
    }
}
