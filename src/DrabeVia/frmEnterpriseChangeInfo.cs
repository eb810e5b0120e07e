/*
 * Shows a read-only view of one enterprise change request. The caller's record supplies the ID,
 * and Load fetches the full record by it. ShowForm fills the header boxes and the review comments.
 * Load then turns identity-type codes into labels and binds the change rows to the grid. The form
 * only offers a close button.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;
using CommonCtrls;
using PIS.Entities;
using CommonCtrls.BaseCtrls;
using WebAccess;
using PIS.ObjectGroups;

namespace DrabeVia
{
    /// <summary>
    /// 企事业单位变更申请表
    /// </summary>
    public class frmEnterpriseChangeInfo : CommonCtrls.frmBase
    {
        /// <summary>
        /// Full record fetched by ID in Load; supplies the change rows and approval entries.
        /// </summary>
        BS_ENTERPRISE_INFO bs;
        /// <summary>
        /// Record passed to the constructor; supplies the ID and the header fields.
        /// </summary>
        BS_ENTERPRISE_INFO ds = new BS_ENTERPRISE_INFO();

        private System.ComponentModel.IContainer components = null;
        private BCPanel bcPanel1;
        private BCTextBox txtCompanyName;
        private BCLabel bcLabel3;
        private BCTextBox txtDept;
        private BCLabel bcLabel2;
        private BCTextBox txtType;
        private BCLabel bcLabel1;
        private UCSaveControl ucSaveControl1;
        private UCDataGridView ucDataGridView1;
        private BCLabel bcLabel4;
        private BCMemoEdit tbCause;

        public frmEnterpriseChangeInfo(object ob)
        {
            InitializeComponent();
            // A non-matching object gives null here, and Load then reads ds.ID.
            ds = ob as BS_ENTERPRISE_INFO;
        }
        /// <summary>
        /// Names are property names on each change row, so renaming an entity property blanks its
        /// column.
        /// </summary>
        public override void PopulateColumns(List<CommonCtrls.DataGridColumns> columns)
        {
            columns.Add(new DataGridColumns("变更项", "NAME_CN"));
            columns.Add(new DataGridColumns("变更前内容", "OLD_VALUE"));
            columns.Add(new DataGridColumns("变更后内容", "NEW_VALUE"));
        }

        /// <summary>
        /// Maps three identity-type codes to labels, e.g. "0201" gives "身份证"; any other code, or
        /// null, gives an empty string.
        /// </summary>
        private string GetNameFormCode(string strCode)
        {
            string returnstr = string.Empty;
            if (strCode == "0203")
            {
                returnstr = "其他";
            }
            else if (strCode == "0201")
            {
                returnstr = "身份证";
            }
            else if (strCode == "0202")
            {
                returnstr = "护照";
            }
            return returnstr;
        }

        private void frmBaseInfo_Load(object sender, EventArgs e)
        {
            // Runs after InitializeComponent, so this overrides the designer's required-input
            // setting for the comment box.
            tbCause.Enabled = false;
            tbCause.IsMustInput = false;
            ucDataGridView1.ListForm = this;
            EnterPriseHelper helper = new EnterPriseHelper();
            bs = helper.GetOneByID(ds.ID);
            
            ShowForm();
            // Edits the fetched objects in place before binding, so the grid shows labels, not
            // codes.
            foreach (BS_ENTERPRISE_CHANGE change in bs.Details_Change)
            {
                if (change.NAME_EN == "EI_LR_IDTYPE")
                {
                    change.NEW_VALUE = GetNameFormCode(change.NEW_VALUE);
                    change.OLD_VALUE = GetNameFormCode(change.OLD_VALUE);
                }
            }
            ucDataGridView1.DataSource = bs.Details_Change;
            ucSaveControl1.IsShowCloseOnly = true;
        }

        private void ShowForm()
        {
            if (ds != null)
            {
                // With a sub-type the box reads "type name/sub-type name".
                txtType.Text = DictHelper.GetNameByCode(ds.EI_TYPE);
                if (!string.IsNullOrEmpty(ds.EI_SUB_TYPE))
                { 
                    txtType.Text += "/" + DictHelper.GetNameByCode(ds.EI_SUB_TYPE); 
                }
                
                if (ds != null)
                {
                    txtCompanyName.Text = ds.EI_NAME;
                    txtDept.Text = ds.DEPT_NAME;
                    // Each approval with RESULT other than -1 overwrites the text, so the last
                    // such entry wins.
                    foreach (BS_LICENSE_APPROVAL approval in bs.Details_Approval)
                    {
                        if (approval.RESULT != -1)
                        {
                            tbCause.Text = approval.COMMENTS;
                        }
                    }


                }


                txtType.Enabled = txtCompanyName.Enabled = txtDept.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is added before the bottom and top controls, so docking lays those out first
        /// and the grid fills the space left between them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEnterpriseChangeInfo));
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.tbCause = new CommonCtrls.BaseCtrls.BCMemoEdit();
            this.bcLabel4 = new CommonCtrls.BaseCtrls.BCLabel();
            this.txtCompanyName = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
            this.txtDept = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.txtType = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCause.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDept.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bcPanel1
            // 
            this.bcPanel1.Controls.Add(this.tbCause);
            this.bcPanel1.Controls.Add(this.bcLabel4);
            this.bcPanel1.Controls.Add(this.txtCompanyName);
            this.bcPanel1.Controls.Add(this.bcLabel3);
            this.bcPanel1.Controls.Add(this.txtDept);
            this.bcPanel1.Controls.Add(this.bcLabel2);
            this.bcPanel1.Controls.Add(this.txtType);
            this.bcPanel1.Controls.Add(this.bcLabel1);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(744, 130);
            this.bcPanel1.TabIndex = 0;
            // 
            // tbCause
            // 
            this.tbCause.IsMustInput = true;
            this.tbCause.Location = new System.Drawing.Point(110, 55);
            this.tbCause.MustInputMsg = "注销原因";
            this.tbCause.Name = "tbCause";
            this.tbCause.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.tbCause.Properties.Appearance.Options.UseBackColor = true;
            this.tbCause.Size = new System.Drawing.Size(594, 70);
            this.tbCause.TabIndex = 7;
            // 
            // bcLabel4
            // 
            this.bcLabel4.AutoSize = true;
            this.bcLabel4.Location = new System.Drawing.Point(37, 58);
            this.bcLabel4.Name = "bcLabel4";
            this.bcLabel4.Size = new System.Drawing.Size(67, 14);
            this.bcLabel4.TabIndex = 6;
            this.bcLabel4.Text = "审核意见：";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.EditValue = "";
            this.txtCompanyName.IsIDCard = false;
            this.txtCompanyName.IsMustInput = true;
            this.txtCompanyName.Location = new System.Drawing.Point(110, 30);
            this.txtCompanyName.MustInputMsg = "";
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.PasswordChar = '\0';
            this.txtCompanyName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.txtCompanyName.Properties.Appearance.Options.UseBackColor = true;
            this.txtCompanyName.Size = new System.Drawing.Size(594, 21);
            this.txtCompanyName.TabIndex = 5;
            // 
            // bcLabel3
            // 
            this.bcLabel3.AutoSize = true;
            this.bcLabel3.Location = new System.Drawing.Point(37, 34);
            this.bcLabel3.Name = "bcLabel3";
            this.bcLabel3.Size = new System.Drawing.Size(67, 14);
            this.bcLabel3.TabIndex = 4;
            this.bcLabel3.Text = "公司名称：";
            // 
            // txtDept
            // 
            this.txtDept.EditValue = "";
            this.txtDept.IsIDCard = false;
            this.txtDept.IsMustInput = true;
            this.txtDept.Location = new System.Drawing.Point(476, 5);
            this.txtDept.MustInputMsg = "";
            this.txtDept.Name = "txtDept";
            this.txtDept.PasswordChar = '\0';
            this.txtDept.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.txtDept.Properties.Appearance.Options.UseBackColor = true;
            this.txtDept.Size = new System.Drawing.Size(228, 21);
            this.txtDept.TabIndex = 3;
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.Location = new System.Drawing.Point(379, 8);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(91, 14);
            this.bcLabel2.TabIndex = 2;
            this.bcLabel2.Text = "所属公安机关：";
            // 
            // txtType
            // 
            this.txtType.IsIDCard = false;
            this.txtType.IsMustInput = true;
            this.txtType.Location = new System.Drawing.Point(110, 5);
            this.txtType.MustInputMsg = "";
            this.txtType.Name = "txtType";
            this.txtType.PasswordChar = '\0';
            this.txtType.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.txtType.Properties.Appearance.Options.UseBackColor = true;
            this.txtType.Size = new System.Drawing.Size(243, 21);
            this.txtType.TabIndex = 1;
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(37, 8);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(67, 14);
            this.bcLabel1.TabIndex = 0;
            this.bcLabel1.Text = "用户类型：";
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.IsShowUnUse = false;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 431);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(744, 40);
            this.ucSaveControl1.TabIndex = 1;
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.ButtonAddText = "新增(&N)";
            this.ucDataGridView1.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView1.ButtonEditText = "编辑(&E)";
            this.ucDataGridView1.ButtonUploadText = "提交(&U)";
            this.ucDataGridView1.Caption = "变更信息列表";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.IsRegister = true;
            this.ucDataGridView1.Location = new System.Drawing.Point(0, 130);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.PopControls = ((List<string>)(resources.GetObject("ucDataGridView1.PopControls")));
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(744, 301);
            this.ucDataGridView1.TabIndex = 2;
            // 
            // frmEnterpriseChangeInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 471);
            this.Controls.Add(this.ucDataGridView1);
            this.Controls.Add(this.ucSaveControl1);
            this.Controls.Add(this.bcPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEnterpriseChangeInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "变更信息";
            this.Load += new System.EventHandler(this.frmBaseInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.bcPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCause.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDept.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtType.Properties)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
