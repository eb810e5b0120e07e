/*
 * Lists enterprise relation records in a grid, filtered by the name and registration-number boxes
 * above it. On load the form creates the relation helper, registers itself and frmRelationInfo
 * with the grid as its list and edit forms, and binds the data. The query button rebinds using the
 * current filter text. BindData builds a WHERE fragment and passes it to Query1, whose result
 * becomes the grid's DataSource, and PopulateColumns declares which fields are shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCtrls;
using ObjectGroups;
using PIS.Entities;
using PIS.Utils;
using WebAccess;
using CommonCtrls.BaseCtrls;

namespace DrabeVia
{
    public partial class frmRelationlist : frmBase
    {
        public frmRelationlist()
        {
            InitializeComponent();
        }

        EnterPriseRelationHelper er;
        private void frmRelationlist_Load(object sender, EventArgs e)
        {
            // The helper must be created before BindData runs, because BindData calls Query1 on it
            // and a null helper would throw on the first bind.
            er = new EnterPriseRelationHelper();
            ucDataGridView1.ListForm = this;
            ucDataGridView1.EditFormType = typeof(frmRelationInfo);

            ucDataGridView1.ButtonList = "edit,export";
            BindData();
        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            string WhereString = "";
            string _vstrWhere = "";
            string entNmae = this.txtEiName.Text.Trim();
            string entBr = this.txtBrNo.Text.Trim();
            if (entNmae != "")
            {
                // Single quotes are doubled so the typed text stays inside the SQL string literal,
                // and each clause ends with a trailing AND that is trimmed off below.
                _vstrWhere = _vstrWhere + "EI_NAME LIKE '%" + entNmae.Replace("'", "''") + "%' AND ";
            }
            if (entBr != "")
            {
                _vstrWhere = _vstrWhere + "EI_BR_NO LIKE  '%" + entBr.Replace("'", "''") + "%' AND ";
            }
            if (_vstrWhere != "")
            {
                // Everything after the last quote is cut off, which drops the trailing AND. For
                // example, name "ab" gives "EI_NAME LIKE '%ab%' AND ", which becomes "EI_NAME LIKE
                // '%ab%'". If both boxes are empty, WhereString stays "" and Query1 receives an
                // empty string.
                WhereString = _vstrWhere.Remove(_vstrWhere.LastIndexOf("'") + 1);
            }
            //绑定数据
            ucDataGridView1.DataSource = er.Query1(WhereString);
        }
        /// <summary>
        /// 列表模式时显示的字段
        /// </summary>
        /// <param name="columns"></param>
        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            // Each column pairs a header caption with a field name, and EI_NAME and EI_BR_NO are
            // the same fields the filter in BindData searches.
            columns.Add(new DataGridColumns("单位名称", "EI_NAME", Statics.WidthEnterpriseName, OrderType.LEFT));
            columns.Add(new DataGridColumns("工商注册号", "EI_BR_NO", Statics.WidthOrgNo, true));
            columns.Add(new DataGridColumns("组织机构代码", "EI_ORG_NO", Statics.WidthOrgNo, true));
            columns.Add(new DataGridColumns("住所", "EI_ADDRESS"));
            columns.Add(new DataGridColumns("生产许可号/备案证号", "EI_PL_NO", Statics.WidthOrgNo, true));
            columns.Add(new DataGridColumns("法定代表人姓名", "EI_LR_NAME"));
            columns.Add(new DataGridColumns("所属公安机关", "DEPT_NAME"));




        }
        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }
    }
}
