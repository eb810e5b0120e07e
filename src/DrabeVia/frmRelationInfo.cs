/*
 * Shows one enterprise relation record in a read-only dialog. The constructor keeps the passed
 * object and adds a new or view suffix to the title; on Load, ShowForm copies the record's fields
 * into disabled text boxes, and the save control shows only its close button.
 */
using System;
using System.Windows.Forms;

using DevExpress.Data;
using CommonCtrls;
using CommonCtrls.BaseCtrls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ConfigData;
using PIS.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DrabeVia
{
    public partial class frmRelationInfo : frmBase
    {
        PIS.Entities.BS_ENTERPRISE_RELATION bs;


        public frmRelationInfo(object o)
        {
                      
            InitializeComponent();
            // "as" gives null for a null or non-matching argument instead of throwing, so either
            // case takes the new-record branch.
            bs = o as PIS.Entities.BS_ENTERPRISE_RELATION;
            if (bs == null)
            {
                this.Text += " - 新增";
            }
            else
            {
                this.Text += " - 查看";
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
        
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region 窗体加载
        private void frmRelationInfo_Load(object sender, EventArgs e)
        {
            ShowForm(bs);
            // Close-only is set whether or not a record was loaded.
            ucSaveControl1.IsShowCloseOnly = true;
        }

        private void ShowForm(PIS.Entities.BS_ENTERPRISE_RELATION bs)
        {
            // With no record, the boxes stay empty and enabled.
            if (this.bs == null) return;

            // Disabled first so the copied values cannot be edited.
            txtName.Enabled = false; 
            txtAddress.Enabled = false; 
            txtBRNO.Enabled = false; 
            txtLRNAME.Enabled = false; 
            txtORGNO.Enabled = false; 
            txtPLNO.Enabled = false; 
            txtDEPTNAME.Enabled = false; 
            txtLRPHONE.Enabled = false;

            this.txtName.Text = bs.EI_NAME;
            this.txtAddress.Text = bs.EI_ADDRESS;
            this.txtBRNO.Text = bs.EI_BR_NO;
            this.txtLRNAME.Text = bs.EI_LR_NAME;
            this.txtORGNO.Text = bs.EI_ORG_NO;
            this.txtPLNO.Text = bs.EI_PL_NO;
            this.txtDEPTNAME.Text = bs.DEPT_NAME;
            this.txtLRPHONE.Text = bs.EI_PHONE; 
        }
        #endregion
    }
}
