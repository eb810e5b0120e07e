/*
 * Edits or shows one personal purchase application. The constructor sets the mode from the object
 * it is given: null means a new record, Waiting status means editable, and any other status is
 * view-only, where only the close button shows and the license button shows only if
 * BRLicenseHelper finds a license for this ID. On Load the full record is fetched by the view's ID
 * and passed to both info controls. The save and submit buttons call Save with false and true; the
 * license button opens the matching license in a dialog.
 */
using System;
using System.Windows.Forms;
using PIS.Utils;
using static PIS.Utils.SysEnums;
using PIS.Entities;
using WebAccess;
using CommonCtrls;

namespace DrabeVia
{
    public partial class frmPersonApplyEdit : frmBase
    {

        BuyLicenseHelper br;

        BS_BUYLICENSE_APPLY ds;

        VL_BUYLICENSE_APPLY view;
        public frmPersonApplyEdit(object o)
        {
            InitializeComponent();
            // The list passes its selected row here; null or any object that is not a
            // VL_BUYLICENSE_APPLY is treated as a new application.
            view = o as VL_BUYLICENSE_APPLY;
            if (view == null)
            {
                Text += " - 新增";
            }
            else
            {
                if (view.STATUS == Helper.GetEnumStr(ApplyStatus.Waiting))
                {
                    Text += " - 编辑";
                }
                else
                { 
                    Text = " - 查看";
                    ucSaveControl1.IsShowCloseOnly = true;
                    ucSaveControl1.IsShowLicense = BRLicenseHelper.Default.IsHaveLicense(view.ID);
                }
            }
        }

        private void frmOneClassApplyEdit_Load(object sender, EventArgs e)
        {
            applyBuyChemicalInfo1.IsPerson = true;
            br = new BuyLicenseHelper(this);
            if (view != null)
            {
                // Only an existing application is fetched; for a new one ds stays null and
                // ShowForm returns without filling the controls.
                ds = br.GetOneByID(view.ID);
            }
            ShowForm();
        }

        private void ShowForm()
        {
            if (ds == null)
                return;
            applyBuyChemicalInfo1.ShowForm(ds);
            applyCert_SaleBusinessInfo1.ShowForm(ds);
        }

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
            BRLicenseHelper brLicenseHelper = new BRLicenseHelper(this);
            // Filters licenses by the loaded record's ID as BRID, with single quotes doubled; if
            // no license matches, no dialog opens.
            BS_LICENSE apply = brLicenseHelper.GetApply(" BRID='" + ("" + ds.ID).Replace("'", "''") + "'");
            if (apply != null)
            {
                Check_MyCertEdit Check_MyCertEdit = new Check_MyCertEdit(apply);
                Check_MyCertEdit.ShowDialog();
            }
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

        private void InitializeComponent()
        {
            this.applyBuyChemicalInfo1 = new CommonCtrls.ApplyBuyChemicalInfo();
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.ucApprovalFlow1 = new CommonCtrls.UCApprovalFlow();
            this.applyCert_SaleBusinessInfo1 = new CommonCtrls.ApplyCert_SaleBusinessInfo();
            this.SuspendLayout();
            // 
            // applyBuyChemicalInfo1
            // 
            this.applyBuyChemicalInfo1.ChemicalVisible = true;
            this.applyBuyChemicalInfo1.Location = new System.Drawing.Point(26, 6);
            this.applyBuyChemicalInfo1.Name = "applyBuyChemicalInfo1";
            this.applyBuyChemicalInfo1.Size = new System.Drawing.Size(817, 147);
            this.applyBuyChemicalInfo1.TabIndex = 0;
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 511);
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
            this.ucApprovalFlow1.Location = new System.Drawing.Point(26, 344);
            this.ucApprovalFlow1.Name = "ucApprovalFlow1";
            this.ucApprovalFlow1.Size = new System.Drawing.Size(817, 160);
            this.ucApprovalFlow1.TabIndex = 4;
            // 
            // applyCert_SaleBusinessInfo1
            // 
            this.applyCert_SaleBusinessInfo1.ChemicalVisible = true;
            this.applyCert_SaleBusinessInfo1.Location = new System.Drawing.Point(26, 160);
            this.applyCert_SaleBusinessInfo1.Name = "applyCert_SaleBusinessInfo1";
            this.applyCert_SaleBusinessInfo1.Size = new System.Drawing.Size(817, 177);
            this.applyCert_SaleBusinessInfo1.TabIndex = 2;
            // 
            // frmPersonApplyEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(868, 558);
            this.Controls.Add(this.ucApprovalFlow1);
            this.Controls.Add(this.ucSaveControl1);
            this.Controls.Add(this.applyCert_SaleBusinessInfo1);
            this.Controls.Add(this.applyBuyChemicalInfo1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPersonApplyEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "个人第三类化学品购买备案证明申请";
            this.Load += new System.EventHandler(this.frmOneClassApplyEdit_Load);
            this.ResumeLayout(false);
        }

        private CommonCtrls.ApplyBuyChemicalInfo applyBuyChemicalInfo1;
        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.UCApprovalFlow ucApprovalFlow1;
        private CommonCtrls.ApplyCert_SaleBusinessInfo applyCert_SaleBusinessInfo1;
    }
}
