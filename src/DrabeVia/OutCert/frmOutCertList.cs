/*
 * Lists out-of-area certificates for the current EM_ID. There are two query controls: a narrow one
 * for primary screens up to 1024 pixels wide and a wide one for larger screens. Load shows the one
 * that fits the screen, places the query button and the advanced-query label after it, then
 * creates BRLicenseHelper, wires the grid and binds. BindData reads the filter from that same
 * control. It removes the VALID_TIMES condition unless the advanced query is expanded, trims a
 * trailing AND, and appends fixed EM_ID, SECURITYNUMBER and OTHER_PLACE conditions. Clicking the
 * advanced-query label flips showSenior and resizes the control and the panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PIS.Utils;
using static PIS.Utils.SysEnums;
using WebAccess;
using CommonCtrls;
using KernelUtils;

namespace DrabeVia
{
    public class frmOutCertList : frmBase
    {
        /// <summary>
        /// True while the advanced query area is expanded; BindData keeps the VALID_TIMES condition
        /// only then, and the label click flips the value.
        /// </summary>
        bool showSenior = false;
        BRLicenseHelper br;
        public frmOutCertList()
        {
            InitializeComponent();
        }

        public override void RefreshData()
        {
            BindData();
        }

        public override void PopulateColumns(List<DataGridColumns> columns)
        {
            columns.Add(new DataGridColumns("外地彩虹号", "SECURITYNUMBER", Statics.WidthSeqNo, true));
            columns.Add(new DataGridColumns("化学品名称", "PC_CATE_NAME"));
            columns.Add(new DataGridColumns("化学品数量", "PC_QTY"));
            columns.Add(new DataGridColumns("数量单位", "PC_UNIT"));
            columns.Add(new DataGridColumns("录入人", "DEPT_ATTN"));
            columns.Add(new DataGridColumns("购买单位名称", "BUY_NAME", Statics.WidthEnterpriseName));
            columns.Add(new DataGridColumns("有效次数", "VALID_TIMES"));
            // The entry date column is typed as a date and sorted descending.
            columns.Add(new DataGridColumns("录入日期", "ADATE", FieldType.DateType, OrderType.Desc));
        }

        private void BindData()
        {
            br.OnQueryEnd += new QueryEnd(br_OnQueryEnd);
            string strQuery = "";

            // This must use the same 1024-pixel test as Load, so the filter comes from the control
            // that is actually visible.
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                strQuery = ucSeniorQueryOutCode1.GetQueryFilter("BUY_NAME", "PC_CATE_CODE", "SECURITYNUMBER", "VALID_TIMES");
                if (!showSenior)
                {
                    // While advanced query is collapsed, this exact VALID_TIMES text is removed,
                    // so the hidden field does not narrow the results.
                    strQuery=strQuery.Replace("VALID_TIMES LIKE '一次有效%'", "");
                }
                if (strQuery != "")
                {
                    // Checks the three characters that come before the last one. For example,
                    // "X='1' AND " has length 10, giving str2 = "AND" and str1 = "X='1' ", so the
                    // trailing AND and the character after it are dropped.
                    int i = strQuery.Length;
                    //去掉“AND”
                    string str1 = strQuery.Substring(0, i-4);

                    //截最后3位字符串，看有没有“AND”,如果有则替换成str1
                    string str2 = strQuery.Substring(i - 4, 3);

                    if (str2 == "AND")
                    { strQuery = str1;  }
                }
                // The fixed conditions are joined with AND only if some filter is left; otherwise
                // they begin the filter. Both forms add the current EM_ID with quotes doubled and
                // require a non-empty SECURITYNUMBER and OTHER_PLACE '1'.
                if (strQuery != "")
                {
                    strQuery = strQuery + " AND EM_ID='" + ("" + PIS.Utils.Statics.EM_ID).Replace("'", "''") + "' AND SECURITYNUMBER<>'' AND OTHER_PLACE='1'";
                }
                else
                {
                    strQuery = strQuery + "EM_ID='" + ("" + PIS.Utils.Statics.EM_ID).Replace("'", "''") + "' AND SECURITYNUMBER<>'' AND OTHER_PLACE='1'";
                }
            }
            else
            {
                // Same steps as the narrow branch, but reading the wide control; a change to one
                // branch needs the same change in the other.
                strQuery = ucSeniorQueryOutCodeW1.GetQueryFilter("BUY_NAME", "PC_CATE_CODE", "SECURITYNUMBER", "VALID_TIMES");
                if (!showSenior)
                {
                    strQuery = strQuery.Replace("VALID_TIMES LIKE '一次有效%'", "");
                }
                if (strQuery != "")
                {
                    int i = strQuery.Length;
                    //去掉“AND”
                    string str1 = strQuery.Substring(0, i - 4);

                    //截最后3位字符串，看有没有“AND”,如果有则替换成str1
                    string str2 = strQuery.Substring(i - 4, 3);

                    if (str2 == "AND")
                    { strQuery = str1; }
                }
                if (strQuery != "")
                {
                    strQuery = strQuery + " AND EM_ID='" + ("" + PIS.Utils.Statics.EM_ID).Replace("'", "''") + "' AND SECURITYNUMBER<>'' AND OTHER_PLACE='1'";
                }
                else
                {
                    strQuery = strQuery + "EM_ID='" + ("" + PIS.Utils.Statics.EM_ID).Replace("'", "''") + "' AND SECURITYNUMBER<>'' AND OTHER_PLACE='1'";
                }
            }
            // When called off the UI thread, the method runs again on the UI thread and returns,
            // and the filter is rebuilt there from the controls.
            if (InvokeRequired)
            {
                this.BeginInvoke(new BindData(BindData));
                return;
            }
            ucDataGridView1.DataSource = br.Query1(strQuery);
        }

        void br_OnQueryEnd(List<object> result)
        {
            ucDataGridView1.DataSource = result;
        }

        private void frmOutCertList_Load(object sender, EventArgs e)
        {
            // The designer hides both query controls, so exactly one becomes visible here, chosen
            // by the primary screen width.
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                ucSeniorQueryOutCode1.Visible = true;
                ucSeniorQueryOutCode1.Top = 4;
                ucSeniorQueryOutCode1.Height = 21;
                // The panel is the control plus 6 pixels (21 + 6 = 27); the button sits 18 pixels
                // right of the control, and the label sits 5 pixels right of the button.
                bcPanel1.Height = ucSeniorQueryOutCode1.Height + 6;
                btnQuery.Left = ucSeniorQueryOutCode1.Left + ucSeniorQueryOutCode1.Width + 18;
                lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5;
            }
            else
            {
                ucSeniorQueryOutCodeW1.Visible = true;
                ucSeniorQueryOutCodeW1.Top = 4;
                ucSeniorQueryOutCodeW1.Height = 21;
                bcPanel1.Height = ucSeniorQueryOutCodeW1.Height + 6;
                btnQuery.Left = ucSeniorQueryOutCodeW1.Left + ucSeniorQueryOutCodeW1.Width + 18;
                lbSeniorQuery.Left = btnQuery.Left + btnQuery.Width + 5;
            }
            
            // br is created before BindData, which subscribes to it and queries it.
            br = new BRLicenseHelper(this);

            ucDataGridView1.ListForm = this;
            ucDataGridView1.WebAccess = br;
            ucDataGridView1.EditFormType = typeof(frmOutCert);
            // The grid offers add, edit and export, and opens frmOutCert for editing.
            ucDataGridView1.ButtonList = "add,edit,export";
            ucDataGridView1.ListType = ListType.BRList;
            BindData();
        }

        private void lbSeniorQuery_Click_1(object sender, EventArgs e)
        {
            // Uses the same width test as Load, so the visible control is the one resized.
            if (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width <= 1024)
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = DrabeVia.Properties.Resources.up;
                    // Expanding the narrow control makes it 67 pixels high and the panel 73.
                    ucSeniorQueryOutCode1.Height = 67;
                    bcPanel1.Height = ucSeniorQueryOutCode1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = DrabeVia.Properties.Resources.down;
                    ucSeniorQueryOutCode1.Height = 21;
                    // Collapsing calls Reset on the control and restores a height of 21 with a
                    // 27-pixel panel.
                    ucSeniorQueryOutCode1.Reset();
                    bcPanel1.Height = ucSeniorQueryOutCode1.Height + 6;
                    showSenior = false;
                }
            }
            else
            {
                if (!showSenior)
                {
                    lbSeniorQuery.Image = DrabeVia.Properties.Resources.up;
                    // The wide control grows only to 44 pixels, with a 50-pixel panel.
                    ucSeniorQueryOutCodeW1.Height = 44;
                    bcPanel1.Height = ucSeniorQueryOutCodeW1.Height + 6;
                    showSenior = true;
                }
                else
                {
                    lbSeniorQuery.Image = DrabeVia.Properties.Resources.down;
                    ucSeniorQueryOutCodeW1.Height = 21;
                    ucSeniorQueryOutCodeW1.Reset();
                    bcPanel1.Height = ucSeniorQueryOutCodeW1.Height + 6;
                    showSenior = false;
                }
            }
        }

        private void btnQuery_Click_1(object sender, EventArgs e)
        {
            BindData();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both query controls are placed outside the panel and hidden here; Load moves the chosen
        /// one to Top 4 and makes it visible.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOutCertList));
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.lbSeniorQuery = new CommonCtrls.BaseCtrls.BCLabel();
            this.btnQuery = new CommonCtrls.BaseCtrls.BCButton();
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            this.ucSeniorQueryOutCode1 = new CommonCtrls.UCSeniorQueryOutCode();
            this.ucSeniorQueryOutCodeW1 = new CommonCtrls.UCSeniorQueryOutCodeW();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bcPanel1
            // 
            this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel1.Controls.Add(this.lbSeniorQuery);
            this.bcPanel1.Controls.Add(this.btnQuery);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(964, 29);
            this.bcPanel1.TabIndex = 3;
            // 
            // lbSeniorQuery
            // 
            this.lbSeniorQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSeniorQuery.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSeniorQuery.ForeColor = System.Drawing.Color.Blue;
            this.lbSeniorQuery.Image = DrabeVia.Properties.Resources.down;
            this.lbSeniorQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSeniorQuery.Location = new System.Drawing.Point(717, 7);
            this.lbSeniorQuery.Name = "lbSeniorQuery";
            this.lbSeniorQuery.Size = new System.Drawing.Size(71, 18);
            this.lbSeniorQuery.TabIndex = 6;
            this.lbSeniorQuery.Text = "高级查询";
            this.lbSeniorQuery.Click += new System.EventHandler(this.lbSeniorQuery_Click_1);
            // 
            // btnQuery
            // 
            this.btnQuery.Image = DrabeVia.Properties.Resources.search;
            this.btnQuery.Location = new System.Drawing.Point(632, 3);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click_1);
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.ButtonAddText = "新增(&N)";
            this.ucDataGridView1.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView1.ButtonEditText = "编辑(&E)";
            this.ucDataGridView1.ButtonUploadText = "提交(&U)";
            this.ucDataGridView1.Caption = "外地证列表";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.IsRegister = true;
            this.ucDataGridView1.Location = new System.Drawing.Point(0, 29);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.PopControls = ((System.Collections.Generic.List<string>)(resources.GetObject("ucDataGridView1.PopControls")));
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(964, 392);
            this.ucDataGridView1.TabIndex = 4;
            // 
            // ucSeniorQueryOutCode1
            // 
            this.ucSeniorQueryOutCode1.ChemicalVisible = true;
            this.ucSeniorQueryOutCode1.IsRegister = true;
            this.ucSeniorQueryOutCode1.Location = new System.Drawing.Point(12, 76);
            this.ucSeniorQueryOutCode1.Name = "ucSeniorQueryOutCode1";
            this.ucSeniorQueryOutCode1.Size = new System.Drawing.Size(582, 48);
            this.ucSeniorQueryOutCode1.TabIndex = 5;
            this.ucSeniorQueryOutCode1.Visible = false;
            // 
            // ucSeniorQueryOutCodeW1
            // 
            this.ucSeniorQueryOutCodeW1.ChemicalVisible = true;
            this.ucSeniorQueryOutCodeW1.IsRegister = true;
            this.ucSeniorQueryOutCodeW1.Location = new System.Drawing.Point(12, 143);
            this.ucSeniorQueryOutCodeW1.Name = "ucSeniorQueryOutCodeW1";
            this.ucSeniorQueryOutCodeW1.Size = new System.Drawing.Size(871, 50);
            this.ucSeniorQueryOutCodeW1.TabIndex = 6;
            this.ucSeniorQueryOutCodeW1.Visible = false;
            // 
            // frmOutCertList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(964, 421);
            this.Controls.Add(this.ucSeniorQueryOutCodeW1);
            this.Controls.Add(this.ucSeniorQueryOutCode1);
            this.Controls.Add(this.ucDataGridView1);
            this.Controls.Add(this.bcPanel1);
            this.Name = "frmOutCertList";
            this.Text = "外地证信息：";
            this.Load += new System.EventHandler(this.frmOutCertList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.BaseCtrls.BCLabel lbSeniorQuery;
        private CommonCtrls.BaseCtrls.BCButton btnQuery;
        private CommonCtrls.UCDataGridView ucDataGridView1;
        private CommonCtrls.UCSeniorQueryOutCode ucSeniorQueryOutCode1;
        private CommonCtrls.UCSeniorQueryOutCodeW ucSeniorQueryOutCodeW1;
    }
}
