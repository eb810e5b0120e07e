/*
 * Builds a borderless dashboard form and a detail dialog for items picked on it. On load,
 * FirstForm docks a WebBrowser over the upper area and points it at a page on the configured
 * server. It then fills two statistics panels from grouped inbound and outbound warehouse rows in
 * the local database, and asks the system-message panel and two web helpers to load their data.
 * The page can call back into the form through the browser's scripting bridge to open
 * First_Web_Page_Detail. That dialog decodes an "POLICY|id" or "NOTICE|id" key, loads the matching
 * record, and shows its stored HTML.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Elvonex.Georgia.Services.KlE0007;
using Elvonex.Georgia.Services.KlPa010;
using Elvonex.Georgia.Services.KlPa021;
using Elvonex.Georgia.Services.KlPa056;
using Elvonex.Georgia.Services.KlPa101;
using Elvonex.Georgia.Services.KlPa142;
using Elvonex.Georgia.Services.KlPa146;
using Elvonex.Georgia.Services.KlPm026;
using PIS;
using PIS.Entities;
using PIS.Utils;
using DevExpress.XtraGrid.Columns;
using CommonCtrls.BaseCtrls;
using CommonCtrls;
using CommonCtrls.Public;
using System.Text;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Drawing;
using CommonCtrls.UserCtrls.BaseForm;
using System.Data.SqlClient;
using CommonCtrls.Entities;
using CommonCtrls.UserCtrls.BaseControl;

namespace DrabeVia
{
	[ComVisibleAttribute(true)] 
    public partial class FirstForm : Form
    {
        /// <summary>
        /// Created in FirstForm_Load rather than in the designer, so it is null until the form has
        /// loaded.
        /// </summary>
        WebBrowser webBrowser1;
        private UCStorageInfo_ForIndex ucStorageInfo_ForIndex1;
        private UCFirstForm_SystemMsg ucFirstForm_SystemMsg1;
        private UCDataViewINorOUT ucDataViewINorOUT1;
        private UCDataViewINorOUT ucDataViewINorOUT2;
        private UCFristTip ucFristTip1;
        /// <summary>
        /// Shared row buffer for both statistics panels: BindData and BindOutData each clear it and
        /// refill it, then assign it to their panel.
        /// </summary>
        DataTable dtView = new DataTable();
		public FirstForm()
        {
            InitializeComponent();
        }

        private void FirstForm_Load(object sender, EventArgs e)
        {
            webBrowser1 = new WebBrowser();
            Controls.Add(webBrowser1);
            webBrowser1.Dock = DockStyle.Top;
            // Docked to the top and sized to stop 10 pixels above the lower row of panels; with
            // the designer's top of 298 it is 288 pixels tall.
            webBrowser1.Height = ucFirstForm_SystemMsg1.Top-10;
            string IP = Elvonex.Data.ConfigHelper.GetServerAddress("006");
            string emId = Statics.EM_ID;

            // The current time and the signed-in employee id go to the page as query parameters.
            webBrowser1.Url = new Uri("http://" + IP + "/Default.aspx?Date=" + DateTime.Now + "&EM_ID=" + emId);

        
            // The browser's window.external maps to this form, so page script can call public
            // members such as ShowWinForm; this needs the class-level ComVisible attribute.
            webBrowser1.ObjectForScripting = this;
            // The columns must exist before BindData and BindOutData run, because those methods
            // fill rows by these column names.
            dtView.Columns.Add(new DataColumn("ALERT_DATE", typeof(DateTime)));

            dtView.Columns.Add(new DataColumn("QTY", typeof(int)));
            dtView.Columns.Add(new DataColumn("CHEMICAL", typeof(string)));
            BindInfoInteract();
            BindInfoNotice();
            ucFirstForm_SystemMsg1.BindData();
            BindData();
            BindOutData();
        }
        /// <summary>
        /// Totals inbound quantity per category name, code and input date, then copies each group's
        /// date, total and name into dtView for the left statistics panel.
        /// </summary>
        private void BindData()
        {
            string sql = "SELECT t.WII_PC_CATE_CODE,T.WII_PC_CATE_NAME,sum(t.WII_QTY) QTY,T.WII_INPUT_DATE  from bs_warehouse_input t "+
" GROUP BY T.WII_PC_CATE_NAME,t.WII_PC_CATE_CODE,T.WII_INPUT_DATE";

            DataTable dt = new DataTable();
            dt = Elvonex.Data.SqliteOperateDataHelper.ExecuteDataTable(sql);
            dtView.Rows.Clear();
           foreach (DataRow dr in dt.Rows)
            {
                DataRow row = dtView.NewRow();
                row["ALERT_DATE"] = dr["WII_INPUT_DATE"];
                row["QTY"] = dr["QTY"];
                row["CHEMICAL"] = dr["WII_PC_CATE_NAME"];
                dtView.Rows.Add(row);        
            }
            this.ucDataViewINorOUT1.dtCHEMICAL = dtView;
            this.ucDataViewINorOUT1.title = "入库统计";
       }


        /// <summary>
        /// Mirror of BindData for the warehouse output table, feeding the right statistics panel.
        /// </summary>
        private void BindOutData()
        {
            string sql = "select t.WO_pc_cate_code,T.WO_PC_CATE_NAME,sum(t.wo_qty) QTY,T.WO_OUTPUT_DATE  from bs_warehouse_output t "+
" GROUP BY t.wo_pc_cate_name,t.wo_pc_cate_code,t.wo_output_date";

            DataTable dt = new DataTable();
            dt = Elvonex.Data.SqliteOperateDataHelper.ExecuteDataTable(sql);
            dtView.Rows.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                DataRow row = dtView.NewRow();
                row["ALERT_DATE"] = dr["WO_OUTPUT_DATE"];
                row["QTY"] = dr["QTY"];
                row["CHEMICAL"] = dr["WO_PC_CATE_NAME"];
                dtView.Rows.Add(row);
            }
            this.ucDataViewINorOUT2.dtCHEMICAL = dtView;
            this.ucDataViewINorOUT2.title = "出库统计";
        }
        private void BindInfoInteract()
        {
            WebAccess.InfoInteractHelper.Default.Query2();
        }
        private void BindInfoNotice()
        {
            WebAccess.InfoNoticeHelper.Default.Query2();
        }

        private void FirstForm_Resize(object sender, EventArgs e)
		{
            // Splits the width into two equal columns with 5-pixel outer margins and a 20-pixel
            // gap. For a width of 783, (783 - 30) / 2 = 376, so the left column spans 5 to 381 and
            // the right starts at 376 + 25 = 401.
            this.ucDataViewINorOUT1.Left = 5;
            this.ucDataViewINorOUT1.Width = (this.Width - 10 - 20) / 2;
            this.ucDataViewINorOUT2.Left = (this.Width - 10 - 20) / 2 + 20 + 5;
            this.ucDataViewINorOUT2.Width = (this.Width - 10 - 20) / 2;
            this.ucFirstForm_SystemMsg1.Left = 5;
            this.ucFirstForm_SystemMsg1.Width = (this.Width - 10 - 20) / 2;
            this.ucFristTip1.Left = 5;
            this.ucFristTip1.Width = (this.Width - 10 - 20) / 2;
            this.ucStorageInfo_ForIndex1.Left = (this.Width - 10 - 20) / 2 + 20 + 5;
            this.ucStorageInfo_ForIndex1.Width = (this.Width - 10 - 20) / 2;
		}
        /// <summary>
        /// Public so it can be called from page script; it blocks until the detail dialog closes.
        /// </summary>
        public void ShowWinForm(string strID)
        {
            First_Web_Page_Detail fm = new First_Web_Page_Detail(strID);
            fm.ShowDialog();
        }

        private void ucFristTip1_Load(object sender, EventArgs e)
        {

        }
	}

    public partial class First_Web_Page_Detail : Form
    {
        /// <summary>
        /// Expected as a type marker and a record id joined by '|', such as "POLICY|42".
        /// </summary>
        string strID = string.Empty;
        public First_Web_Page_Detail(string _strID)
        {
            InitializeComponent();
            strID = _strID;
        }

        private void First_Web_Page_Detail_Load(object sender, EventArgs e)
        {
            string sContent1 = "";
            string sContent2 = "";
            bcLabel1.Text = strID;
            // Each branch sets the window caption, loads the record by the text after the first
            // '|', and shows its title and content. A key with neither marker leaves the designer
            // defaults. A key with no '|' throws at Split(...)[1].
            if (strID.IndexOf("POLICY") != -1)
            {
                string ID = strID.Split('|')[1];
                this.Text = "法律法规";
                var policyHelper = new WebAccess.InfoPolicyHelper(this);
                // Single quotes in the id are doubled before it is put into the filter, so "42"
                // becomes the filter " ID='42'".
                List<object> lstEntity = policyHelper.Query1(" ID='" + ID.Replace("'", "''") + "'");
                // When no record matches, the title and browser keep their designer defaults.
                if (lstEntity.Count > 0)
                { 
                    PIS.Entities.INFO_POLICY ic = (PIS.Entities.INFO_POLICY)lstEntity[0];
                    lblTitle.Text=ic.TITLE;
                    if (ic.CONTENT != null)
                        webBrowser1.DocumentText = sContent1 + Encoding.Default.GetString(ic.CONTENT) + sContent2;
                    else
                        webBrowser1.DocumentText = "没有数据";
                 }
            }
            else if (strID.IndexOf("NOTICE") != -1)
            {
                string ID = strID.Split('|')[1];
                this.Text = "通知通告";
                var noticeHelper = new WebAccess.InfoNoticeHelper(this);
                List<object> lstEntity = noticeHelper.Query1(" ID='" + ID.Replace("'", "''") + "'");
                if (lstEntity.Count > 0)
                {
                    PIS.Entities.INFO_NOTICE ic = (PIS.Entities.INFO_NOTICE)lstEntity[0];
                    lblTitle.Text = ic.TITLE;
                     if (ic.CONTENT != null)
                         webBrowser1.DocumentText = sContent1 + Encoding.Default.GetString(ic.CONTENT) + sContent2;
                    else
                         webBrowser1.DocumentText = "没有数据";
                }
            }
            // Centres the title once its text is set; AutoSize has already resized the label to
            // fit that text.
            lblTitle.Left = (this.Width - lblTitle.Width) / 2;
        }
    }
}
