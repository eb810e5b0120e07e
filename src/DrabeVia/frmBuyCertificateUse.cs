/*
 * Shows a list of licenses of one certificate kind (company, transport or adjust) with their
 * approved, transported and stocked quantities, plus a footer counting rows by status code. On
 * load the form picks one of two query controls by the primary screen's working-area width, lays
 * out the top panel around it and configures the grid, then calls BindData. BindData rebuilds the
 * columns for CertType, builds a filter from the visible query control plus the current EM_ID,
 * queries the matching helper, binds the rows and refreshes the footer counts. The same `<= 1024`
 * width test appears in Load, BindData and lbSeniorQuery_Click, so all three must use one
 * threshold or they will act on a hidden control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PIS.Utils;
using CommonCtrls;
using Elvonex.Data;

namespace DrabeVia
{
    public class frmBuyCertificateUse : CommonCtrls.frmBase
    {
        /// <summary>
        /// True while the visible query control is expanded to 44 px; false while it is collapsed
        /// to 21 px, which is how Load leaves it.
        /// </summary>
        bool showSenior = false;
        WebAccess.BRLicenseHelper br;
        /// <summary>
        /// Set once in the constructor; it chooses the CompanyType caption, the grid columns and
        /// which helper runs the query.
        /// </summary>
        SysEnums.BR_Type CertType;

        private System.ComponentModel.IContainer components = null;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel2;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel4;
        private CommonCtrls.BaseCtrls.BCLabel lblCheck;
        private CommonCtrls.BaseCtrls.BCLabel lblNoCheck;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.BaseCtrls.BCLabel lbSeniorQuery;
        private CommonCtrls.BaseCtrls.BCButton btnQuery;
        private CommonCtrls.UCDataGridView ucDataGridView1;
        private CommonCtrls.UCSenQueryCertRep ucSenQueryCertRep1;
        private CommonCtrls.UCSenQueryCertRepW ucSenQueryCertRepW1;

        /// <summary>
        /// InitializeComponent runs first so every control exists; CertType is only read later,
        /// from Load onward.
        /// </summary>
        public frmBuyCertificateUse(SysEnums.BR_Type _CertType)
        {
            InitializeComponent();
            CertType = _CertType;
        }

        /// <summary>
        /// The designer leaves both query controls hidden, so exactly one is made visible here: a
        /// width of 1024 shows the 579 px ucSenQueryCertRep1, and a width of 1280 shows the 871 px
        /// ucSenQueryCertRepW1. A CertType outside the three handled values leaves CompanyType
        /// unset.
        /// </summary>
        private void frmBuyCertificateUse_Load(object sender, EventArgs e)
        {
            bcPanel2.Visible = false;
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                this.ucSenQueryCertRep1.Visible = true;
                if( CertType == SysEnums.BR_Type.COMPANY_LICENSE )
                {
                    this.ucSenQueryCertRep1.CompanyType = "许可证/备案证明编号";
                }
                else if(CertType == SysEnums.BR_Type.TRANSPORT)
                {
                    this.ucSenQueryCertRep1.CompanyType = "运输许可证/备案证明";
                }
                else if(CertType == SysEnums.BR_Type.ADJUST)
                {
                    this.ucSenQueryCertRep1.CompanyType = "调剂许可证/备案证明";
                }
                this.ucSenQueryCertRep1.Top = 4;
                this.ucSenQueryCertRep1.Height = 21;
                // 21 + 6 = 27, the collapsed panel height, which matches the designer's bcPanel1
                // height.
                this.bcPanel1.Height = this.ucSenQueryCertRep1.Height + 6;
                // Places the button 18 px right of the query control and the advanced-query label
                // 5 px after it; for the narrow control that is 3 + 579 + 18 = 600, then 600 + 75
                // + 5 = 680.
                this.btnQuery.Left = this.ucSenQueryCertRep1.Left + this.ucSenQueryCertRep1.Width + 18;
                this.lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5;
            }
            else
            {
                this.ucSenQueryCertRepW1.Visible = true;
                if( CertType == SysEnums.BR_Type.COMPANY_LICENSE )
                {
                    this.ucSenQueryCertRepW1.CompanyType = "许可证/备案证明编号";
                }
                else if(CertType == SysEnums.BR_Type.TRANSPORT)
                {
                    this.ucSenQueryCertRepW1.CompanyType = "运输许可证/备案证明";
                }
                else if(CertType == SysEnums.BR_Type.ADJUST)
                {
                    this.ucSenQueryCertRepW1.CompanyType = "调剂许可证/备案证明";
                }
                this.ucSenQueryCertRepW1.Top = 4;
                this.ucSenQueryCertRepW1.Height = 21;
                this.bcPanel1.Height = this.ucSenQueryCertRepW1.Height + 6;
                this.btnQuery.Left = this.ucSenQueryCertRepW1.Left + this.ucSenQueryCertRepW1.Width + 18;
                this.lbSeniorQuery.Left = this.btnQuery.Left + this.btnQuery.Width + 5;
            }

            ucDataGridView1.ColumnName = "STATUS";
            // Cells of the STATUS column get their display text from this handler, which turns a
            // code into a name.
            ucDataGridView1.ChangeColumnDisPlayText += ucDataGridView1_ChangeColumnDisPlayText;
            
            lblCheck.Text = "";
            lblNoCheck.Text = "";

            br = new WebAccess.BRLicenseHelper(this);
            
            this.ucDataGridView1.ListForm = this;
            this.ucDataGridView1.ButtonList = "export";
            // Runs last so the grid's display handler, ListForm and export button are in place
            // before the first data arrives.
            BindData();
        }

        string ucDataGridView1_ChangeColumnDisPlayText(string strColumnName)
        {
            // The lookup goes through SqliteOperateDataHelper by code; the grid passes the raw
            // column value in.
            return SqliteOperateDataHelper.GetNameWithCode(strColumnName);
        }

        /// <summary>
        /// Called on load and on every search, so it clears and rebuilds the columns each time
        /// instead of appending to them.
        /// </summary>
        private void BindData()
        {
            ucDataGridView1.ClearColumn();
            List<DataGridColumns> colump = new List<DataGridColumns>();
            if (CertType == SysEnums.BR_Type.COMPANY_LICENSE)
            {
                colump.Add(new DataGridColumns("购买许可证/备案证明", "LICENSE_NO", Statics.WidthLicense, true));
                // With ChemicalDisplayImage on, one CHEMICAL column replaces the separate category
                // and name columns.
                if (Statics.ChemicalDisplayImage)
                {
                    colump.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
                }
                else
                {
                    colump.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE", Statics.WidthChemicalType, true));
                    colump.Add(new DataGridColumns("化学品名称", "MNAME"));
                }
                colump.Add(new DataGridColumns("核准数量(单位)", "AGREEQTY", Statics.WidthQty));
                colump.Add(new DataGridColumns("运输数量(单位)", "TRA_AGREE", Statics.WidthQty));
                colump.Add(new DataGridColumns("入库数量(单位)", "AGREEQTY_INPUT", Statics.WidthQty));
                colump.Add(new DataGridColumns("证书状态", "STRLSTATUS"));
                colump.Add(new DataGridColumns("申请日期", "APPLYDATE", FieldType.DateTime));
                // ADATE is the only column given a sort order, newest first.
                colump.Add(new DataGridColumns("核发日期", "ADATE", FieldType.DateTime, OrderType.Desc));
            }
            else if(CertType == SysEnums.BR_Type.TRANSPORT)
            {
                colump.Add(new DataGridColumns("运输许可证/备案证明", "LICENSE_NO", Statics.WidthLicense, true));
                colump.Add(new DataGridColumns("相关许可证编号", "BR_LICENSE_NO", Statics.WidthLicense, true));
                if (Statics.ChemicalDisplayImage)
                {
                    colump.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
                }
                else
                {
                    colump.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE", Statics.WidthChemicalType, true));
                    colump.Add(new DataGridColumns("化学品名称", "MNAME"));
                }
                colump.Add(new DataGridColumns("核准数量", "AGREE_QTY", Statics.WidthQty));
                colump.Add(new DataGridColumns("入库数量", "INPUT_QTY", Statics.WidthQty));
                colump.Add(new DataGridColumns("数量单位", "AGREE_UNIT", Statics.WidthQty));
                colump.Add(new DataGridColumns("证书状态", "STRLSTATUS"));
                colump.Add(new DataGridColumns("申请日期", "APPLYDATE", FieldType.DateTime));
                colump.Add(new DataGridColumns("核发日期", "ADATE", FieldType.DateTime, OrderType.Desc));
            }
            else if (CertType == SysEnums.BR_Type.ADJUST)
            {
                colump.Add(new DataGridColumns("调剂证明", "LICENSE_NO", Statics.WidthLicense, true));
                if (Statics.ChemicalDisplayImage)
                {
                    colump.Add(new DataGridColumns("化学品名称", "CHEMICAL"));
                }
                else
                {
                    colump.Add(new DataGridColumns("化学品类别", "CHEMICAL_TYPE", Statics.WidthChemicalType, true));
                    colump.Add(new DataGridColumns("化学品名称", "MNAME"));
                }
                colump.Add(new DataGridColumns("核准数量", "AGREE_QTY", Statics.WidthQty));
                colump.Add(new DataGridColumns("运输数量", "TRANSFER_QTY", Statics.WidthQty));
                colump.Add(new DataGridColumns("入库数量", "INPUT_QTY", Statics.WidthQty));
                colump.Add(new DataGridColumns("数量单位", "AGREE_UNIT"));
                colump.Add(new DataGridColumns("证书状态", "STRLSTATUS"));
                colump.Add(new DataGridColumns("申请日期", "APPLYDATE", FieldType.DateTime));
                colump.Add(new DataGridColumns("核发日期", "ADATE", FieldType.DateTime, OrderType.Desc));
            }
            ucDataGridView1.PopulateData(colump);
            ucDataGridView1.ListForm = this;
            // Clearing the source before the query keeps the previous results from staying on
            // screen while the new list is fetched.
            ucDataGridView1.DataSource = null;

            string str = "";
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                // Repeats Load's width test to read the control that is actually visible; the
                // arguments name the date, status, license-number and chemical-code fields the
                // filter should use.
                str = ucSenQueryCertRep1.GetQueryFilter("ADATE", "LSTATUS", "LICENSE_NO", "MCODE");                
            }
            else
            {
                str = ucSenQueryCertRepW1.GetQueryFilter("ADATE", "LSTATUS", "LICENSE_NO", "MCODE");
            }
            // Single quotes in EM_ID are doubled, so an id of ab'c becomes 'ab''c' and stays one
            // SQL literal.
            str = string.Format("{0}{1}", str, " AND EM_ID = '" + ("" + Statics.EM_ID).Replace("'", "''") + "'");           
            // If CertType matches none of the branches, the empty list is bound and both footer
            // counts show 0.
            List<object> data = new List<object>();
            if (CertType == SysEnums.BR_Type.COMPANY_LICENSE)
            {
                data = WebAccess.BuyLicenseHelper.Default.QueryLicense(str);
            }
            else if(CertType == SysEnums.BR_Type.TRANSPORT)
            {
                data = WebAccess.TraLicenseHelper.Default.QueryLicense(str);
            }
            else if(CertType == SysEnums.BR_Type.ADJUST)
            {
                data = WebAccess.AdjLicenseHelper.Default.QueryLicense(str);
            }
            ucDataGridView1.DataSource = data;

            GetCheckNumAndNoCheckNum(data);
        }

        /// <summary>
        /// Rows with LSTATUS 9204 or 9205 go to the lblCheck count and all other rows to
        /// lblNoCheck; statuses 9204, 9100 and 9205 give 2 and 1. Each item is cast with `as` to
        /// VL_X_LICENSE, so the helpers must return that type.
        /// </summary>
        private void GetCheckNumAndNoCheckNum(List<object> lst)
        {
           int checkNum = 0;
            int noCheckNum = 0;

            foreach (object obj in lst)
            {
                PIS.Entities.VL_X_LICENSE license = obj as PIS.Entities.VL_X_LICENSE;
                if ((license.LSTATUS == "9204") || (license.LSTATUS == "9205"))
                {
                    checkNum++;
                }
                else
                {
                    noCheckNum++;
                }               
            }
            // Overwrites the placeholder text that Load blanked, so the counts always match the
            // last bound list.
            lblCheck.Text = "已核销数：" + checkNum.ToString() + "个";
            lblNoCheck.Text = "未核销数：" + noCheckNum.ToString() + "个";
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A search redoes the whole of BindData, column rebuild included.
            BindData();
        }

        /// <summary>
        /// Toggles the visible query control between 44 px and 21 px and keeps bcPanel1 6 px taller
        /// than it, giving 50 px or 27 px. The arrow image shows which way the next click goes.
        /// </summary>
        private void lbSeniorQuery_Click(object sender, EventArgs e)
        {
            if (Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.up;
                this.ucSenQueryCertRep1.Height = 44;
                this.bcPanel1.Height = this.ucSenQueryCertRep1.Height + 6;
                showSenior = true;
            }
            else
            {
                lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.down;
                this.ucSenQueryCertRep1.Height = 21;
                // Collapsing calls Reset before shrinking, so the next search does not run with
                // criteria the user can no longer see.
                ucSenQueryCertRep1.Reset();
                this.bcPanel1.Height = this.ucSenQueryCertRep1.Height + 6;
                showSenior = false;
            }
            }
            else
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.up;
                    this.ucSenQueryCertRepW1.Height = 44;
                    this.bcPanel1.Height = this.ucSenQueryCertRepW1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.down;
                    this.ucSenQueryCertRepW1.Height = 21;
                    ucSenQueryCertRepW1.Reset();
                    this.bcPanel1.Height = this.ucSenQueryCertRepW1.Height + 6;
                    showSenior = false;
                }
            }
        }

        /// <summary>
        /// Standard form disposal: components holds designer-created components, if any, and the
        /// base form disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The narrow query control sits inside bcPanel1, but ucSenQueryCertRepW1 is added to the
        /// form itself at y = 154; Load moves it to Top = 4 so it lies over the top panel. Docking
        /// follows the add order: the bottom footer panel, the top panel, then the grid filling
        /// what remains.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBuyCertificateUse));
            this.bcPanel2 = new CommonCtrls.BaseCtrls.BCPanel();
            this.lblNoCheck = new CommonCtrls.BaseCtrls.BCLabel();
            this.lblCheck = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel4 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.ucSenQueryCertRep1 = new CommonCtrls.UCSenQueryCertRep();
            this.lbSeniorQuery = new CommonCtrls.BaseCtrls.BCLabel();
            this.btnQuery = new CommonCtrls.BaseCtrls.BCButton();
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            this.ucSenQueryCertRepW1 = new CommonCtrls.UCSenQueryCertRepW();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel2)).BeginInit();
            this.bcPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bcPanel2
            // 
            this.bcPanel2.Controls.Add(this.lblNoCheck);
            this.bcPanel2.Controls.Add(this.lblCheck);
            this.bcPanel2.Controls.Add(this.bcLabel4);
            this.bcPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bcPanel2.Location = new System.Drawing.Point(0, 474);
            this.bcPanel2.Name = "bcPanel2";
            this.bcPanel2.Size = new System.Drawing.Size(980, 29);
            this.bcPanel2.TabIndex = 2;
            // 
            // lblNoCheck
            // 
            this.lblNoCheck.AutoSize = true;
            this.lblNoCheck.Location = new System.Drawing.Point(140, 7);
            this.lblNoCheck.Name = "lblNoCheck";
            this.lblNoCheck.Size = new System.Drawing.Size(55, 14);
            this.lblNoCheck.TabIndex = 2;
            this.lblNoCheck.Text = "未核销数";
            // 
            // lblCheck
            // 
            this.lblCheck.AutoSize = true;
            this.lblCheck.Location = new System.Drawing.Point(53, 7);
            this.lblCheck.Name = "lblCheck";
            this.lblCheck.Size = new System.Drawing.Size(43, 14);
            this.lblCheck.TabIndex = 1;
            this.lblCheck.Text = "核销数";
            // 
            // bcLabel4
            // 
            this.bcLabel4.AutoSize = true;
            this.bcLabel4.Location = new System.Drawing.Point(7, 7);
            this.bcLabel4.Name = "bcLabel4";
            this.bcLabel4.Size = new System.Drawing.Size(43, 14);
            this.bcLabel4.TabIndex = 0;
            this.bcLabel4.Text = "合计：";
            // 
            // bcPanel1
            // 
            this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel1.Controls.Add(this.ucSenQueryCertRep1);
            this.bcPanel1.Controls.Add(this.lbSeniorQuery);
            this.bcPanel1.Controls.Add(this.btnQuery);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(980, 27);
            this.bcPanel1.TabIndex = 4;
            // 
            // ucSenQueryCertRep1
            // 
            this.ucSenQueryCertRep1.ChemicalVisible = true;
            this.ucSenQueryCertRep1.IsRegister = true;
            this.ucSenQueryCertRep1.Location = new System.Drawing.Point(3, 4);
            this.ucSenQueryCertRep1.Name = "ucSenQueryCertRep1";
            this.ucSenQueryCertRep1.Size = new System.Drawing.Size(579, 44);
            this.ucSenQueryCertRep1.TabIndex = 6;
            this.ucSenQueryCertRep1.Visible = false;
            // 
            // lbSeniorQuery
            // 
            this.lbSeniorQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSeniorQuery.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSeniorQuery.ForeColor = System.Drawing.Color.Blue;
            this.lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.down;
            this.lbSeniorQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSeniorQuery.Location = new System.Drawing.Point(717, 7);
            this.lbSeniorQuery.Name = "lbSeniorQuery";
            this.lbSeniorQuery.Size = new System.Drawing.Size(71, 18);
            this.lbSeniorQuery.TabIndex = 6;
            this.lbSeniorQuery.Text = "高级查询";
            this.lbSeniorQuery.Click += new System.EventHandler(this.lbSeniorQuery_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Image = global::DrabeVia.Properties.Resources.search;
            this.btnQuery.Location = new System.Drawing.Point(632, 3);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.ButtonAddText = "新增(&N)";
            this.ucDataGridView1.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView1.ButtonEditText = "编辑(&E)";
            this.ucDataGridView1.ButtonUploadText = "提交(&U)";
            this.ucDataGridView1.Caption = "证书使用情况统计列表";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.IsRegister = true;
            this.ucDataGridView1.Location = new System.Drawing.Point(0, 27);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.PopControls = ((System.Collections.Generic.List<string>)(resources.GetObject("ucDataGridView1.PopControls")));
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(980, 447);
            this.ucDataGridView1.TabIndex = 5;
            // 
            // ucSenQueryCertRepW1
            // 
            this.ucSenQueryCertRepW1.ChemicalVisible = true;
            this.ucSenQueryCertRepW1.IsRegister = true;
            this.ucSenQueryCertRepW1.Location = new System.Drawing.Point(3, 154);
            this.ucSenQueryCertRepW1.Name = "ucSenQueryCertRepW1";
            this.ucSenQueryCertRepW1.Size = new System.Drawing.Size(871, 44);
            this.ucSenQueryCertRepW1.TabIndex = 6;
            this.ucSenQueryCertRepW1.Visible = false;
            // 
            // frmBuyCertificateUse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 503);
            this.Controls.Add(this.ucSenQueryCertRepW1);
            this.Controls.Add(this.ucDataGridView1);
            this.Controls.Add(this.bcPanel1);
            this.Controls.Add(this.bcPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmBuyCertificateUse";
            this.Text = "购买证书使用情况";
            this.Load += new System.EventHandler(this.frmBuyCertificateUse_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel2)).EndInit();
            this.bcPanel2.ResumeLayout(false);
            this.bcPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
