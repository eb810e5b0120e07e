using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCtrls;

namespace DrabeVia
{
    public partial class Apply_WasteReturnList : frmBase
    {
        public Apply_WasteReturnList()
        {
            InitializeComponent();
        }

        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            columns.Add(new DataGridColumns("编号", "SEQ_NO"));
            columns.Add(new DataGridColumns("化学品", "CONTRACT_NO"));
            columns.Add(new DataGridColumns("购买数量", "CHEMICAL_TYPE"));
            columns.Add(new DataGridColumns("购买申请人", "PC_CATE_NAME"));
            columns.Add(new DataGridColumns("购买经办人", "PC_QTY"));
            columns.Add(new DataGridColumns("购买用途", "RECEIVE_NAME"));
            columns.Add(new DataGridColumns("合同号", "APPLYDATE"));
            columns.Add(new DataGridColumns("状态", "STRSTATUS"));
        }

        private void Apply_WasteReturnList_Load(object sender, EventArgs e)
        {
            ucDataGridView1.ListForm = this;
            ucDataGridView1.EditFormType = typeof(Apply_WasteReturnEdit);
            ucDataGridView1.ButtonList = "add,edit,delete,upload";
            BindData();
        }

        private void BindData()
        {

        }
    }
}
