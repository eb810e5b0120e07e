/*
 * Lists identity-document records in a shared grid control: on load it wires up the grid and fills
 * it with a query filtered to the certificate document type. A subscribed event supplies two
 * forms; the handler closes one and starts a timer, and the first tick shows the other modally
 * once the handler has returned.
 */
using System;
using System.Collections.Generic;
using CommonCtrls;
using PIS.Utils;
using KernelUtils;

namespace DrabeVia
{
    public partial class Identity_List : frmBase
    {
        WebAccess.DocumentHelper br;
        frmBase frmShow;

        public Identity_List()
        {
            InitializeComponent();
            //添加事件处理
            this.Subscribe<PIS.Utils.EventArgs<frmBase, frmBase>>().HandlerOne += new EventHandler<PIS.Utils.EventArgs<frmBase, frmBase>>(Certificate_List_HandlerOne);
        }

        private void Certificate_List_HandlerOne(object sender, PIS.Utils.EventArgs<frmBase, frmBase> e)
        {
            frmShow = e.Arg;
            e.Arg1.Close();
            timer1.Start();
            
        }


        private void Certificate_List_Load(object sender, EventArgs e)
        {
            ucDataGridView1.ListForm = this;
            ucDataGridView1.EditFormType = typeof(Identity_Edit);
            ucDataGridView1.ButtonList = "add,edit,delete,upload,export";
            ucDataGridView1.ListType = PIS.Utils.SysEnums.ListType.顾问基础信息;
            // BindData reads br, so the grid can only be filled after this assignment.
            br = new WebAccess.DocumentHelper(this);
            ucDataGridView1.WebAccess = br;

            this.BindData();
        }

        void BindData()
        {

            SysEnums.DOC_Type docType = SysEnums.DOC_Type.证件;
            string type = Helper.GetEnumStr(docType);
            string strWhere = " TYPE='" + type + "'";

            if (this.InvokeRequired)
            {
                // Marshals to the UI thread, where the call re-enters BindData and sets the grid's
                // DataSource.
                this.BeginInvoke(new BindData(BindData));
            }
            else
            {
                ucDataGridView1.DataSource = br.Query1(strWhere);
            }
        }

        public override void RefreshData()
        {
            BindData();
        }

        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            columns.Add(new DataGridColumns("姓名", "NAME"));
            columns.Add(new DataGridColumns("证件号码", "NO"));
            columns.Add(new DataGridColumns("申请状态", "STRSTATUS"));
            columns.Add(new DataGridColumns("使用状态", "STRISUSE"));
            // The date column is the only one with a field type and an ascending order.
            columns.Add(new DataGridColumns("申请日期", "APPLYDATE", FieldType.DateTimeType, OrderType.ASC));
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopped first, because ShowDialog pumps messages and further ticks would otherwise
            // open the dialog again.
            timer1.Stop();
            frmShow.ShowDialog();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            BindData();
        }
    }
}
