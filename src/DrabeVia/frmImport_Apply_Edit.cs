/*
 * Edits or views one import application. The constructor picks the mode from the object passed in:
 * none means a new entry, a Saved status means editable, and any other status makes the form
 * read-only with only a close button, plus a license button when a license exists for that ID. On
 * Load the full record is fetched by ID and given to the chemical and buyer-unit panels. Save and
 * Submit both go to Save and differ only in its flag.
 */
using System;
using System.Windows.Forms;
using CommonCtrls;
using System.ComponentModel;
using PIS.Entities;
using PIS.Utils;

namespace DrabeVia
{
    /// <summary>
    /// 进口申请
    /// </summary>
    public partial class frmImport_Apply_Edit : frmBase
    {
        #region 成员属性

        private WebAccess.BuyLicenseHelper br;
        /// <summary>
        /// Full record fetched on Load; it stays null for a new entry, so ShowForm leaves the
        /// panels empty.
        /// </summary>
        private BS_BUYLICENSE_APPLY ds;
        private VL_BUYLICENSE_APPLY view;
        private IContainer components;
        private CommonCtrls.ApplyBuyChemicalInfo applyBuyChemicalInfo1;
        private CommonCtrls.BuyUnitPeopleInfo buyUnitPeopleInfo1;
        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.UCApprovalFlow ucApprovalFlow1;
        private CommonCtrls.UserCtrls.ApplyCertControl.CERT_IMPORT.CERT_IMPORT_SALEENTERPRISE_INFO cerT_IMPORT_SALEENTERPRISE_INFO1;
        #endregion

        #region 构造函数

        public frmImport_Apply_Edit(object o)
        {
            this.InitializeComponent();
            // A null argument and an object of another type both give null here, and either one
            // selects new-entry mode.
            view = o as VL_BUYLICENSE_APPLY;
            if (view == null)
            {
                this.Text += " - 新增";
                return;
            }
            if (view.STATUS == Helper.GetEnumStr(SysEnums.ApplyStatus.Saved))
            {
                this.Text += " - 编辑";
                return;
            }
            this.Text = " - 查看";
            this.ucSaveControl1.IsShowCloseOnly = true;
            this.ucSaveControl1.IsShowLicense = WebAccess.BRLicenseHelper.Default.IsHaveLicense(view.ID);
        }
        #endregion

        #region 窗体事件

        private void frmOneClassApplyEdit_Load(object sender, EventArgs e)
        {
            br = new WebAccess.BuyLicenseHelper(this);
            if (view != null)
            {
                // The fetch runs on Load, after the constructor has already chosen the mode from
                // the view.
                ds = br.GetOneByID(view.ID);
            }
            ShowForm();
        }

        private void ShowForm()
        {
            if (ds == null)
            {
                return;
            }
            this.applyBuyChemicalInfo1.ShowForm(ds);
            this.buyUnitPeopleInfo1.ShowForm(ds);
        }
        #endregion

        #region 应有的ui事件

        private void ucSaveControl1_OnSave(object sender, EventArgs e)
        {
            Save(false);
        }

        private void ucSaveControl1_OnSubmit(object sender, EventArgs e)
        {
            Save(true);
        }

        private void ucSaveControl1_OnShowLicense(object sender, EventArgs e)
        {
            WebAccess.BRLicenseHelper licenseHelper = new WebAccess.BRLicenseHelper(this);
            // Single quotes in the ID are doubled so the value stays inside the quoted BRID
            // literal of the filter.
            BS_LICENSE license = licenseHelper.GetApply(" BRID='" + (ds.ID + "").Replace("'", "''") + "'");
            // When no license matches, nothing opens.
            if (license != null)
            {
                Check_MyCertEdit form = new Check_MyCertEdit(license);
                form.ShowDialog();
            }
        }
        #endregion

        #region

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The save bar docks at the bottom and raises the three events handled above; the Load
        /// hook starts the record fetch.
        /// </summary>
        private void InitializeComponent()
        {
            this.applyBuyChemicalInfo1 = new CommonCtrls.ApplyBuyChemicalInfo();
            this.buyUnitPeopleInfo1 = new CommonCtrls.BuyUnitPeopleInfo();
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.ucApprovalFlow1 = new CommonCtrls.UCApprovalFlow();
            this.cerT_IMPORT_SALEENTERPRISE_INFO1 = new CommonCtrls.UserCtrls.ApplyCertControl.CERT_IMPORT.CERT_IMPORT_SALEENTERPRISE_INFO();
            this.SuspendLayout();
            // 
            // applyBuyChemicalInfo1
            // 
            this.applyBuyChemicalInfo1.ChemicalVisible = true;
            this.applyBuyChemicalInfo1.Location = new System.Drawing.Point(26, 6);
            this.applyBuyChemicalInfo1.Name = "applyBuyChemicalInfo1";
            this.applyBuyChemicalInfo1.Size = new System.Drawing.Size(817, 205);
            this.applyBuyChemicalInfo1.TabIndex = 0;
            // 
            // buyUnitPeopleInfo1
            // 
            this.buyUnitPeopleInfo1.ChemicalVisible = true;
            this.buyUnitPeopleInfo1.Location = new System.Drawing.Point(26, 215);
            this.buyUnitPeopleInfo1.Name = "buyUnitPeopleInfo1";
            this.buyUnitPeopleInfo1.Size = new System.Drawing.Size(817, 148);
            this.buyUnitPeopleInfo1.TabIndex = 1;
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 719);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(868, 47);
            this.ucSaveControl1.TabIndex = 3;
            this.ucSaveControl1.OnSave += new System.EventHandler(this.ucSaveControl1_OnSave);
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.ucSaveControl1_OnSubmit);
            this.ucSaveControl1.OnShowLicense += new System.EventHandler(this.ucSaveControl1_OnShowLicense);
            // 
            // ucApprovalFlow1
            // 
            this.ucApprovalFlow1.ChemicalVisible = true;
            this.ucApprovalFlow1.Location = new System.Drawing.Point(26, 560);
            this.ucApprovalFlow1.Name = "ucApprovalFlow1";
            this.ucApprovalFlow1.Size = new System.Drawing.Size(817, 156);
            this.ucApprovalFlow1.TabIndex = 4;
            // 
            // cerT_IMPORT_SALEENTERPRISE_INFO1
            // 
            this.cerT_IMPORT_SALEENTERPRISE_INFO1.ChemicalVisible = true;
            this.cerT_IMPORT_SALEENTERPRISE_INFO1.Location = new System.Drawing.Point(26, 367);
            this.cerT_IMPORT_SALEENTERPRISE_INFO1.Name = "cerT_IMPORT_SALEENTERPRISE_INFO1";
            this.cerT_IMPORT_SALEENTERPRISE_INFO1.Size = new System.Drawing.Size(817, 188);
            this.cerT_IMPORT_SALEENTERPRISE_INFO1.TabIndex = 5;
            // 
            // frmImport_Apply_Edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(868, 766);
            this.Controls.Add(this.cerT_IMPORT_SALEENTERPRISE_INFO1);
            this.Controls.Add(this.ucApprovalFlow1);
            this.Controls.Add(this.ucSaveControl1);
            this.Controls.Add(this.buyUnitPeopleInfo1);
            this.Controls.Add(this.applyBuyChemicalInfo1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImport_Apply_Edit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "进口申请";
            this.Load += new System.EventHandler(this.frmOneClassApplyEdit_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
