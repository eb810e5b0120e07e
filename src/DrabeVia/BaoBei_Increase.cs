/*
 * Dialog for entering or viewing one warehouse input record of type INPUT_INCREASE. A null
 * constructor argument opens a blank entry; a BS_WAREHOUSE_INPUT argument is shown with its group
 * box disabled and only a close button. Load puts in default date and registrant, then ShowForm
 * overwrites them from the record, if there is one. On submit, Save checks the storage group, asks
 * for confirmation, and copies the controls into the record, creating it if needed. It then stamps
 * the type and the current organisation and hands the record to WarehouseInputHelper.Save1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PIS.Entities;
using PIS.Utils;
using WebAccess;
using CommonCtrls;
using CommonCtrls.BaseCtrls;

namespace DrabeVia
{
    public class BaoBei_Increase : CommonCtrls.frmBase
    {
        /// <summary>
        /// Record being viewed or saved; null means a new entry until Save creates one.
        /// </summary>
        private BS_WAREHOUSE_INPUT ds;
        private IContainer components = null;
        private BCTextBox tbBaoGuanYuan;
        private BCLabel bcLabel2;
        private BCLabel bcLabel1;
        private BCLabel bcLabel3;
        private BCLabel bcLabel4;
        private BCTextBox tbDengJiRen;
        private BCLabel bcLabel6;
        private Select_Storage select_Storage1;
        private BCLabel bcLabel8;
        private BCTextBox tbRemarks;
        private BCGroupBox bcGroupBox1;
        private UCSaveControl ucSaveControl1;
        private CustChemicalCombox custChemicalCombox1;
        private BCLabel bcLabel9;
        private UCQty ucQty1;
        private BCDataTimePicker bcDataTimePicker1;
        private BCTextBox txtReason;
        private BCLabel bcLabel5;

        public BaoBei_Increase(object o)
        {
            InitializeComponent();
            // The chemical picker publishes its unit through this event, so choosing a chemical
            // updates the quantity control's unit.
            this.Subscribe<PIS.Utils.EventArgs<CustChemicalCombox, string>>().HandlerOne += BaoBei_Increase_HandlerOne;
            if (o != null)
            {
                ds = o as BS_WAREHOUSE_INPUT;
                this.Text += " - 查看";
                ucSaveControl1.IsShowCloseOnly = true;
                select_Storage1.SetEnabled(bcGroupBox1, false);
            }
            else
            {
                this.Text += " - 新增";
            }
        }

        private void BaoBei_Increase_HandlerOne(object sender, PIS.Utils.EventArgs<CustChemicalCombox, string> e)
        {
            ucQty1.Unit = e.Arg1;
        }

        private void BaoBei_Loss_Load(object sender, EventArgs e)
        {
            // These defaults apply only to new entries; ShowForm runs afterwards and replaces both
            // from an existing record.
            bcDataTimePicker1.Text = DateTime.Now.ToString("yyyy-MM-dd");
            tbDengJiRen.Text = Statics.UserName;
            if (ds == null)
            {
                ucSaveControl1.IsShowSave = false;
            }
            ShowForm();
        }

        private void ShowForm()
        {
            // New entries have nothing to load, so the controls keep their defaults.
            if (ds == null)
            {
                return;
            }
            ucQty1.Qty = ds.WII_QTY;
            select_Storage1.SelectItem(ds.WI_ID);
            // The Tag holds "name|code", which Save splits back apart; for example, "X|01" gives
            // name X and code 01.
            custChemicalCombox1.Tag = ds.WII_PC_CATE_NAME + "|" + ds.WII_PC_CATE_CODE;
            custChemicalCombox1.Text = ds.WII_PC_CATE_NAME;
            ucQty1.Qty = ds.WII_QTY;
            ucQty1.Unit = ds.WII_UNIT;
            tbBaoGuanYuan.Text = ds.WII_CUSTODIAN;
            tbDengJiRen.Text = ds.WII_CREATER;
            tbRemarks.Text = ds.WII_REMARK;
            bcDataTimePicker1.Text = ds.WII_DATE.ToString("yyyy-MM-dd");
            txtReason.Text = ds.WII_LOST_REASON;
        }

        private void ucSaveControl1_OnSave(object sender, EventArgs e)
        {
            bool isSucess = Save();
            ShowSubmitMsg(isSucess);
            ((UCSaveControl)sender).SetBtnEnabled(!isSucess);
            Close(isSucess);
        }

        private bool Save()
        {
            string strRes = "";
            strRes += select_Storage1.CheckInputMsg(bcGroupBox1);
            if (strRes.Trim() != "")
            {
                MsgError(strRes);
                return false;
            }
            if (!ShowConfirmMsg(true))
            {
                return false;
            }
            // A view-mode record is reused, so its ID and other unset fields carry into the save.
            if (ds == null)
            {
                ds = new BS_WAREHOUSE_INPUT();
            }
            ds.WI_ID = select_Storage1.GetSelectStorageID();
            ds.WI_NAME = select_Storage1.SelectText;
            string strChemical = Convert.ToString(custChemicalCombox1.Tag);
            string[] listCodeName;
            char[] separator = new Char[] { '|' };
            listCodeName = strChemical.Split(separator);
            // A Tag without '|' (for example, a null Tag converted to "") yields one element, so
            // the chemical fields keep their earlier values.
            if (listCodeName.Length > 1)
            {
                ds.WII_PC_CATE_CODE = listCodeName[1];
                ds.WII_PC_CATE_NAME = listCodeName[0];
            }

            ds.WII_QTY = ucQty1.Qty;
            ds.WII_UNIT = ucQty1.Unit;
            ds.WII_CUSTODIAN = tbBaoGuanYuan.Text;
            ds.WII_CREATER = tbDengJiRen.Text;
            // The picker's text uses the yyyy-MM-dd format; Parse throws if the text cannot be
            // read as a date.
            ds.WII_DATE = DateTime.Parse(bcDataTimePicker1.Text);
            ds.WII_REMARK = tbRemarks.Text.Trim();
            ds.WII_LOST_REASON = txtReason.Text.Trim();
            ds.WII_TYPE = CommonCtrls.TYPE_LIST.INPUT_INCREASE;
            ds.WII_FROM_DEPT_CODE = Statics.OrgCode;
            ds.WII_FROM_DEPT_NAME = Statics.OrgName;
            ds.WII_FROM_DEPT_SYS_CODE = Statics.OrgSysCode;
            WarehouseInputHelper db = new WarehouseInputHelper(this);
            ClassForSaveToDB cfs = new ClassForSaveToDB();
            // Saving goes straight to submission rather than being held as a draft.
            cfs.IsSubmit = true;
            return db.Save1(ds, cfs);
        }

        private void select_Storage1_OnWarehouseChanged(BS_WAREHOUSE_INFO ds)
        {
            if (ds != null)
            {
                // Status 1 fills in the warehouse's custodian, and status 0 rejects the warehouse
                // and clears the selection. Any other status leaves the form unchanged.
                if (ds.WI_STATUS == 1)
                {
                    tbBaoGuanYuan.Text = ds.WI_CUSTODIAN_NAME;
                }
                else if (ds.WI_STATUS == 0)
                {
                    MsgInfo("该仓库已经被锁定！");
                    select_Storage1.ShEmpty();
                }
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

        private void InitializeComponent()
        {
            this.tbBaoGuanYuan = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel4 = new CommonCtrls.BaseCtrls.BCLabel();
            this.tbDengJiRen = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel6 = new CommonCtrls.BaseCtrls.BCLabel();
            this.select_Storage1 = new CommonCtrls.Select_Storage();
            this.bcLabel8 = new CommonCtrls.BaseCtrls.BCLabel();
            this.tbRemarks = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcGroupBox1 = new CommonCtrls.BaseCtrls.BCGroupBox();
            this.custChemicalCombox1 = new CommonCtrls.CustChemicalCombox();
            this.ucQty1 = new CommonCtrls.UCQty();
            this.txtReason = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel5 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcDataTimePicker1 = new CommonCtrls.BaseCtrls.BCDataTimePicker();
            this.bcLabel9 = new CommonCtrls.BaseCtrls.BCLabel();
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            ((System.ComponentModel.ISupportInitialize)(this.tbBaoGuanYuan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDengJiRen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRemarks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).BeginInit();
            this.bcGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.custChemicalCombox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcDataTimePicker1.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcDataTimePicker1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tbBaoGuanYuan
            // 
            this.tbBaoGuanYuan.Enabled = false;
            this.tbBaoGuanYuan.IsMustInput = true;
            this.tbBaoGuanYuan.Location = new System.Drawing.Point(128, 116);
            this.tbBaoGuanYuan.MustInputMsg = "保管员";
            this.tbBaoGuanYuan.Name = "tbBaoGuanYuan";
            this.tbBaoGuanYuan.PasswordChar = '\0';
            this.tbBaoGuanYuan.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.tbBaoGuanYuan.Properties.Appearance.Options.UseBackColor = true;
            this.tbBaoGuanYuan.Size = new System.Drawing.Size(253, 21);
            this.tbBaoGuanYuan.TabIndex = 5;
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.Location = new System.Drawing.Point(55, 50);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(67, 14);
            this.bcLabel2.TabIndex = 94;
            this.bcLabel2.Text = "增溢数量：";
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(67, 27);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(55, 14);
            this.bcLabel1.TabIndex = 98;
            this.bcLabel1.Text = "化学品：";
            // 
            // bcLabel3
            // 
            this.bcLabel3.AutoSize = true;
            this.bcLabel3.Location = new System.Drawing.Point(67, 119);
            this.bcLabel3.Name = "bcLabel3";
            this.bcLabel3.Size = new System.Drawing.Size(55, 14);
            this.bcLabel3.TabIndex = 99;
            this.bcLabel3.Text = "保管员：";
            // 
            // bcLabel4
            // 
            this.bcLabel4.AutoSize = true;
            this.bcLabel4.Location = new System.Drawing.Point(67, 142);
            this.bcLabel4.Name = "bcLabel4";
            this.bcLabel4.Size = new System.Drawing.Size(55, 14);
            this.bcLabel4.TabIndex = 100;
            this.bcLabel4.Text = "登记人：";
            // 
            // tbDengJiRen
            // 
            this.tbDengJiRen.Enabled = false;
            this.tbDengJiRen.IsMustInput = true;
            this.tbDengJiRen.Location = new System.Drawing.Point(128, 139);
            this.tbDengJiRen.MustInputMsg = "登记人";
            this.tbDengJiRen.Name = "tbDengJiRen";
            this.tbDengJiRen.PasswordChar = '\0';
            this.tbDengJiRen.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.tbDengJiRen.Properties.Appearance.Options.UseBackColor = true;
            this.tbDengJiRen.Size = new System.Drawing.Size(253, 21);
            this.tbDengJiRen.TabIndex = 6;
            // 
            // bcLabel6
            // 
            this.bcLabel6.AutoSize = true;
            this.bcLabel6.Location = new System.Drawing.Point(55, 73);
            this.bcLabel6.Name = "bcLabel6";
            this.bcLabel6.Size = new System.Drawing.Size(67, 14);
            this.bcLabel6.TabIndex = 107;
            this.bcLabel6.Text = "存放仓库：";
            // 
            // select_Storage1
            // 
            this.select_Storage1.ChemicalVisible = true;
            this.select_Storage1.IsRegister = true;
            this.select_Storage1.Location = new System.Drawing.Point(128, 70);
            this.select_Storage1.Name = "select_Storage1";
            this.select_Storage1.Size = new System.Drawing.Size(253, 21);
            this.select_Storage1.TabIndex = 3;
            this.select_Storage1.OnWarehouseChanged += new PIS.Entities.WarehouseChanged(this.select_Storage1_OnWarehouseChanged);
            // 
            // bcLabel8
            // 
            this.bcLabel8.AutoSize = true;
            this.bcLabel8.Location = new System.Drawing.Point(79, 188);
            this.bcLabel8.Name = "bcLabel8";
            this.bcLabel8.Size = new System.Drawing.Size(43, 14);
            this.bcLabel8.TabIndex = 111;
            this.bcLabel8.Text = "备注：";
            // 
            // tbRemarks
            // 
            this.tbRemarks.IsMustInput = false;
            this.tbRemarks.Location = new System.Drawing.Point(128, 185);
            this.tbRemarks.MustInputMsg = "";
            this.tbRemarks.Name = "tbRemarks";
            this.tbRemarks.PasswordChar = '\0';
            this.tbRemarks.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tbRemarks.Properties.Appearance.Options.UseBackColor = true;
            this.tbRemarks.Size = new System.Drawing.Size(253, 21);
            this.tbRemarks.TabIndex = 8;
            // 
            // bcGroupBox1
            // 
            this.bcGroupBox1.Caption = "增溢入库";
            this.bcGroupBox1.Controls.Add(this.custChemicalCombox1);
            this.bcGroupBox1.Controls.Add(this.ucQty1);
            this.bcGroupBox1.Controls.Add(this.select_Storage1);
            this.bcGroupBox1.Controls.Add(this.txtReason);
            this.bcGroupBox1.Controls.Add(this.tbBaoGuanYuan);
            this.bcGroupBox1.Controls.Add(this.bcLabel5);
            this.bcGroupBox1.Controls.Add(this.bcDataTimePicker1);
            this.bcGroupBox1.Controls.Add(this.bcLabel9);
            this.bcGroupBox1.Controls.Add(this.tbRemarks);
            this.bcGroupBox1.Controls.Add(this.bcLabel2);
            this.bcGroupBox1.Controls.Add(this.bcLabel8);
            this.bcGroupBox1.Controls.Add(this.bcLabel1);
            this.bcGroupBox1.Controls.Add(this.bcLabel3);
            this.bcGroupBox1.Controls.Add(this.bcLabel6);
            this.bcGroupBox1.Controls.Add(this.bcLabel4);
            this.bcGroupBox1.Controls.Add(this.tbDengJiRen);
            this.bcGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bcGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.bcGroupBox1.Name = "bcGroupBox1";
            this.bcGroupBox1.Size = new System.Drawing.Size(444, 220);
            this.bcGroupBox1.TabIndex = 113;
            this.bcGroupBox1.Text = "增溢入库";
            // 
            // custChemicalCombox1
            // 
            this.custChemicalCombox1.IsMustInput = true;
            this.custChemicalCombox1.Location = new System.Drawing.Point(128, 24);
            this.custChemicalCombox1.MustInputMsg = "化学品";
            this.custChemicalCombox1.Name = "custChemicalCombox1";
            this.custChemicalCombox1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.custChemicalCombox1.Properties.Appearance.Options.UseBackColor = true;
            this.custChemicalCombox1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.custChemicalCombox1.Size = new System.Drawing.Size(253, 21);
            this.custChemicalCombox1.TabIndex = 1;
            // 
            // ucQty1
            // 
            this.ucQty1.ChemicalVisible = true;
            this.ucQty1.IsRegister = true;
            this.ucQty1.LabelText = "增溢数量";
            this.ucQty1.Location = new System.Drawing.Point(128, 47);
            this.ucQty1.Name = "ucQty1";
            this.ucQty1.Qty = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucQty1.Size = new System.Drawing.Size(253, 21);
            this.ucQty1.TabIndex = 2;
            this.ucQty1.Unit = "";
            // 
            // txtReason
            // 
            this.txtReason.IsMustInput = true;
            this.txtReason.Location = new System.Drawing.Point(128, 94);
            this.txtReason.MustInputMsg = "增溢原因";
            this.txtReason.Name = "txtReason";
            this.txtReason.PasswordChar = '\0';
            this.txtReason.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.txtReason.Properties.Appearance.Options.UseBackColor = true;
            this.txtReason.Size = new System.Drawing.Size(253, 21);
            this.txtReason.TabIndex = 116;
            // 
            // bcLabel5
            // 
            this.bcLabel5.AutoSize = true;
            this.bcLabel5.Location = new System.Drawing.Point(55, 97);
            this.bcLabel5.Name = "bcLabel5";
            this.bcLabel5.Size = new System.Drawing.Size(67, 14);
            this.bcLabel5.TabIndex = 115;
            this.bcLabel5.Text = "增溢原因：";
            // 
            // bcDataTimePicker1
            // 
            this.bcDataTimePicker1.CustomFormat = null;
            this.bcDataTimePicker1.EditValue = new System.DateTime(1, 1, 1, 0, 0, 0, 0);
            this.bcDataTimePicker1.IsMustInput = true;
            this.bcDataTimePicker1.Location = new System.Drawing.Point(128, 162);
            this.bcDataTimePicker1.MustInputMsg = "生产日期";
            this.bcDataTimePicker1.Name = "bcDataTimePicker1";
            this.bcDataTimePicker1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.bcDataTimePicker1.Properties.Appearance.Options.UseBackColor = true;
            this.bcDataTimePicker1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.bcDataTimePicker1.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.bcDataTimePicker1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.bcDataTimePicker1.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.bcDataTimePicker1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.bcDataTimePicker1.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.bcDataTimePicker1.Properties.MaxValue = System.DateTime.MaxValue;
            this.bcDataTimePicker1.Properties.MinValue = new System.DateTime(2001, 3, 28, 15, 36, 33, 932);
            this.bcDataTimePicker1.Properties.ShowWeekNumbers = true;
            this.bcDataTimePicker1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bcDataTimePicker1.Size = new System.Drawing.Size(253, 21);
            this.bcDataTimePicker1.TabIndex = 7;
            this.bcDataTimePicker1.Value = new System.DateTime(1, 1, 1, 0, 0, 0, 0);
            // 
            // bcLabel9
            // 
            this.bcLabel9.AutoSize = true;
            this.bcLabel9.Location = new System.Drawing.Point(55, 165);
            this.bcLabel9.Name = "bcLabel9";
            this.bcLabel9.Size = new System.Drawing.Size(67, 14);
            this.bcLabel9.TabIndex = 114;
            this.bcLabel9.Text = "增溢日期：";
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 220);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(444, 44);
            this.ucSaveControl1.TabIndex = 99;
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.ucSaveControl1_OnSave);
            // 
            // BaoBei_Increase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 264);
            this.Controls.Add(this.bcGroupBox1);
            this.Controls.Add(this.ucSaveControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaoBei_Increase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "增溢入库";
            this.Load += new System.EventHandler(this.BaoBei_Loss_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbBaoGuanYuan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDengJiRen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRemarks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).EndInit();
            this.bcGroupBox1.ResumeLayout(false);
            this.bcGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.custChemicalCombox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcDataTimePicker1.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcDataTimePicker1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
