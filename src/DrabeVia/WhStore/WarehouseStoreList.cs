/*
 * Lists warehouse stock by querying WarehouseStoreHelper and binding the result to the grid, with
 * columns supplied by PopulateColumns. On load the grid gets this form as its list form,
 * frmStoreEdit as its edit form type, and update, edit and export buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCtrls;
using CommonCtrls.BaseCtrls;
using PIS.Entities;
using PIS.Utils;
using WebAccess;

namespace DrabeVia
{
    public partial class frmStorelist : frmBase
    {
        public frmStorelist()
        {
            InitializeComponent();
        }
        WarehouseStoreHelper br;
        void frmRelationlist_Load(object sender, EventArgs e)
        {
            this.br = new WarehouseStoreHelper(this);
            this.ucDataGridView1.ListForm = this;
            this.ucDataGridView1.EditFormType = typeof(frmStoreEdit);
            this.ucDataGridView1.ButtonList = "update,edit,export";
            BindData();
        }
        void BindData()
        {
            // The filter 1=1 applies no restriction, so every stock row is loaded on each bind.
            this.ucDataGridView1.DataSource = br.Query1("1=1");
        }
        /// <summary>
        /// WI_NAME, UNIT and CHEMICAL_TYPE are among the fields frmStoreEdit reads from its row.
        /// </summary>
        public override void PopulateColumns(System.Collections.Generic.List<DataGridColumns> columns)
        {
            columns.Add(new DataGridColumns("库房名称", "WI_NAME", OrderType.AscType));
            columns.Add(new DataGridColumns("化学品类型", "CHEMICAL_TYPE", Statics.WidthChemicalType, true));
            columns.Add(new DataGridColumns("化学品 ", "PC_CATE_NAME"));
            columns.Add(new DataGridColumns("数量 ", "QTY"));
            columns.Add(new DataGridColumns("数量单位", "UNIT"));
         }
        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }
    }
}
