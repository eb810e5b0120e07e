/*
 * Builds a dialog that revokes a business application, either creating a new revocation or showing
 * a stored one. Typing a number and pressing the check button or Enter looks the application up
 * through BRApplyHelper and accepts or rejects it by its status code. The shared field CheckResult
 * carries that outcome to Save, which only proceeds when it is 2. Save then copies fields from the
 * application held in ucbrApplyInfo1, adds the typed reason and passes the new BS_APPLY_REVOKED to
 * ApplyRevokedHelper.Save1. When the constructor receives an existing record, Load shows it
 * read-only with only a close button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PIS.Entities;
using WebAccess;
using MsgMgr;
using ValidateId;
using KernelUtils;
using CommonCtrls;
using CommonCtrls.BaseCtrls;

namespace DrabeVia
{
    public class FailsToSubmit_CertEdit : CommonCtrls.frmBase
    {
        /// <summary>
        /// The record being shown; null means a new entry. Save replaces it with a fresh object
        /// each time.
        /// </summary>
        private PIS.Entities.BS_APPLY_REVOKED ds;
        /// <summary>
        /// 0 means not found, 1 means found but not revocable, and 2 means revocable. Only
        /// btnCheck_Click sets it, so editing the number afterwards does not reset it.
        /// </summary>
        private int CheckResult;
        private System.ComponentModel.IContainer components = null;
        private CommonCtrls.UCSaveControl ucSaveControl2;
        private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox3;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel3;
        private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox1;
        private CommonCtrls.BaseCtrls.BCButton btnCheck;
        private CommonCtrls.BaseCtrls.BCTextBox tbCertNumber;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel2;
        private CommonCtrls.BaseCtrls.BCMemoEdit tbCause;
        private CommonCtrls.UCBRApplyInfo ucbrApplyInfo1;
        private System.Data.SQLite.SQLiteConnection sqLiteConnection1;
        private string strCheckResult = string.Empty;

        public FailsToSubmit_CertEdit(object ob)
        {
            InitializeComponent();

            // The `as` cast yields null for null or any other type, which Load treats as a new
            // entry.
            ds = ob as PIS.Entities.BS_APPLY_REVOKED;
        }

        #region 事件

        private void btnCheck_Click(object sender, EventArgs e)
        {
            string msg = "";
            // Collects messages for the required inputs in the number group; any text stops the
            // lookup.
            msg += this.CheckInputMsg(this.bcGroupBox1);

            if (msg.Trim() != "")
            {
                this.MsgError(msg);
                return;
            }
            string CertNumber = this.tbCertNumber.Text.Trim();

            msg = "编号为[" + CertNumber + "]的业务申请";
            BRApplyHelper helper = new BRApplyHelper(this);
            // Doubling quotes keeps the number inside the SQL literal, so A'1 becomes A''1. Only
            // the first returned row is used.
            List<Object> result = helper.Query1(" SEQ_NO='" + CertNumber.Replace("'", "''") + "'");
            if (result.Count > 0)
            {
                // Set before the status tests so every rejecting branch leaves 1, which Save
                // refuses.
                CheckResult = 1;
                VL_ZALL_LIST_APPLY certApply = (VL_ZALL_LIST_APPLY)result[0];

                string status = certApply.STATUS;

                // Each listed status shows its own message and calls ShowForm() without data, so
                // the panel does not receive this record. Status 9104 gets a different message
                // when TYPE is 8001.
                if (status == "9106")
                {
                    this.ShowMsg(msg + "已经审批通过，无法撤销，请注销或核销！");
                    this.ucbrApplyInfo1.ShowForm();
                    return;
                }
                else if (status == "9107")
                {
                    this.ShowMsg(msg + "已经被审批拒绝，请检查！");
                    this.ucbrApplyInfo1.ShowForm();
                    return;
                }
                else if (status == "9108")
                {
                    this.ShowMsg(msg + "已经被撤销，请检查！");
                    this.ucbrApplyInfo1.ShowForm();
                    return;
                }
                else if (status == "9103")
                {
                    this.ShowMsg(msg + "已经被公安端受理，无法撤销！");
                    this.ucbrApplyInfo1.ShowForm();
                    return;
                }
                else if (certApply.TYPE == "8001" && status == "9104")
                {
                    this.ShowMsg(msg + "已经被公安端受理或核查，无法撤销！");
                    this.ucbrApplyInfo1.ShowForm();
                    return;
                }
                else if (certApply.TYPE != "8001" && status == "9104")
                {
                    this.ShowMsg(msg + "已经被公安端受理，无法撤销！");
                    this.ucbrApplyInfo1.ShowForm();
                    return;
                }
                else if (status == "9105")
                {
                    this.ShowMsg(msg + "已经被公安端审核，无法撤销！");
                    this.ucbrApplyInfo1.ShowForm();
                    return;
                }

                // Only a status outside the list reaches here. The panel keeps this record for
                // Save to read back through GetData.
                ucbrApplyInfo1.SetData = certApply;
                CheckResult = 2;
                return;
            }
            else
            {
                // A zero result also blocks Save.
                CheckResult = 0;
                this.ShowMsg(msg + "不存在或不是本单位申请的！");
                this.ucbrApplyInfo1.ShowForm();
            }
        }
        private void FailsToSubmit_CertEdit_Load(object sender, EventArgs e)
        {
            // The save button starts hidden, and the application panel stays read-only in both
            // modes.
            ucSaveControl2.IsShowSave = false;
            ucbrApplyInfo1.SetEnabled(false);
            if (ds != null)
            {
                // View mode; CheckResult remains 0 here, so Save would refuse even if reached.
                BindData();
                this.Text = this.Text + " - 查看";
            }
            else
            {
                this.Text = this.Text + " - 新增";
            }
        }
        private void BindData()
        {
            ucbrApplyInfo1.ShowForm(this.ds);
            this.tbCause.Text = this.ds.REASON;
            this.tbCertNumber.Text = this.ds.BS_SEQ_NO;

            this.ucbrApplyInfo1.SetEnabled(false);
            this.ucbrApplyInfo1.SetEnabled(this.bcGroupBox1, false);
            this.ucbrApplyInfo1.SetEnabled(this.bcGroupBox3, false);
            ucSaveControl2.IsShowCloseOnly = true;
        }

        /// <summary>
        /// Uses the same Save(true) call as submit; only the message differs. After a success the
        /// buttons are disabled and the dialog closes with that result.
        /// </summary>
        private void ucSaveControl2_OnSave(object sender, EventArgs e)
        {
            bool result = Save(true);
            this.ShowSaveMsg(result);
            ((UCSaveControl)sender).SetBtnEnabled(!result);

            this.Close(result);
        }
        /// <summary>
        /// Identical to the save handler apart from ShowSubmitMsg.
        /// </summary>
        private void ucSaveControl2_OnSubmit(object sender, EventArgs e)
        {
            bool result = Save(true);
            this.ShowSubmitMsg(result);
            ((UCSaveControl)sender).SetBtnEnabled(!result);

            this.Close(result);
        }

        private bool Save(bool isSumit)
        {
            // Requires a successful check, so an unchecked, missing or non-revocable number shows
            // a prompt and returns false.
            if (CheckResult ==2)
            {
                        string msg = "";
                        msg += this.CheckInputMsg(this.bcGroupBox1);
                        // The reason box is also required, so an empty reason stops the save here.
                        msg += this.CheckInputMsg(this.bcGroupBox3);

                        if (msg.Trim() != "")
                        {
                            this.MsgError(msg);
                return false;
                        }


                        // The user can still cancel at the confirmation prompt without anything
                        // being written.
                        if (!this.ShowConfirmMsg(isSumit))
                        {
                            return false;
                        }

                        // A new entity is built even if one was loaded, so a shown record is never
                        // edited in place.
                        this.ds = new BS_APPLY_REVOKED();
                        VL_ZALL_LIST_APPLY certApply = ucbrApplyInfo1.GetData;
                        ClassForSaveToDB cfs = new ClassForSaveToDB();
                        cfs.IsSubmit = isSumit;

                        this.ds.BS_APPLYDATE = certApply.APPLYDATE;
                        this.ds.BS_PC_CATE_CODE = certApply.PC_CATE_CODE;
                        this.ds.BS_PC_CATE_NAME = certApply.PC_CATE_NAME;
                        this.ds.BS_PC_QTY = certApply.PC_QTY;
                        this.ds.BS_PC_UNIT = certApply.PC_UNIT;
                        this.ds.BS_SEQ_NO = certApply.SEQ_NO;
                        this.ds.BS_STATUS = certApply.STRSTATUS;
                        this.ds.SOURCE_NAME = certApply.EI_NAME;
                        this.ds.TARGET_NME = certApply.RECEIVE_NAME;
                        this.ds.TRANSFER_NAME = certApply.TRANSFER_NAME;
                        this.ds.REASON = this.tbCause.Text.Trim();
                        this.ds.TYPE = certApply.TYPE;
                        // The display name is looked up from the type code through the SQLite
                        // helper.
                        this.ds.TYPE_NAME = Elvonex.Data.SqliteOperateDataHelper.GetNameWithCode(this.ds.TYPE);
                        this.ds.BS_STATUS = certApply.STRSTATUS;


                        ApplyRevokedHelper helper = new ApplyRevokedHelper(this);
                        // The returned flag decides the message and whether the dialog closes.
                        return helper.Save1(ds, cfs);
            }
            else
            {
                this.ShowMsg("请检查业务编号！");
                return false;
            }
        }
        #endregion

        private void tbCertNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter runs the same lookup as the button, including its input check.
                btnCheck_Click(sender, e);
            }

        }

        private void tbCause_TextChanged(object sender, EventArgs e)
        {
            // The limit is reapplied on every change, and the notice appears when the length
            // reaches exactly 200.
            this.tbCause.Properties.MaxLength = 200;
            if (this.tbCause.Text.Length == 200)
            {
                this.MsgInfo("最多可输入200字！");
            }
        }

        /// <summary>
        /// Releases designer components before the base form disposes itself.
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
        /// Designer layout that wires the load, check, key, text-change, save and submit handlers
        /// to the controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucSaveControl2 = new CommonCtrls.UCSaveControl();
            this.bcGroupBox3 = new CommonCtrls.BaseCtrls.BCGroupBox();
            this.tbCause = new CommonCtrls.BaseCtrls.BCMemoEdit();
            this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcGroupBox1 = new CommonCtrls.BaseCtrls.BCGroupBox();
            this.btnCheck = new CommonCtrls.BaseCtrls.BCButton();
            this.tbCertNumber = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.ucbrApplyInfo1 = new CommonCtrls.UCBRApplyInfo();
            this.sqLiteConnection1 = new System.Data.SQLite.SQLiteConnection();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox3)).BeginInit();
            this.bcGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCause.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).BeginInit();
            this.bcGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCertNumber.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ucSaveControl2
            // 
            this.ucSaveControl2.ChemicalVisible = true;
            this.ucSaveControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl2.IsRegister = true;
            this.ucSaveControl2.Location = new System.Drawing.Point(0, 311);
            this.ucSaveControl2.Name = "ucSaveControl2";
            this.ucSaveControl2.Size = new System.Drawing.Size(744, 44);
            this.ucSaveControl2.TabIndex = 28;
            this.ucSaveControl2.OnSave += new System.EventHandler(this.ucSaveControl2_OnSave);
            this.ucSaveControl2.OnSubmit += new System.EventHandler(this.ucSaveControl2_OnSubmit);
            // 
            // bcGroupBox3
            // 
            this.bcGroupBox3.Caption = "撤销信息";
            this.bcGroupBox3.Controls.Add(this.tbCause);
            this.bcGroupBox3.Controls.Add(this.bcLabel3);
            this.bcGroupBox3.Location = new System.Drawing.Point(22, 209);
            this.bcGroupBox3.Name = "bcGroupBox3";
            this.bcGroupBox3.Size = new System.Drawing.Size(700, 100);
            this.bcGroupBox3.TabIndex = 25;
            this.bcGroupBox3.Text = "撤销信息";
            // 
            // tbCause
            // 
            this.tbCause.IsMustInput = true;
            this.tbCause.Location = new System.Drawing.Point(172, 26);
            this.tbCause.MustInputMsg = "撤销原因";
            this.tbCause.Name = "tbCause";
            this.tbCause.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.tbCause.Properties.Appearance.Options.UseBackColor = true;
            this.tbCause.Size = new System.Drawing.Size(400, 70);
            this.tbCause.TabIndex = 10;
            this.tbCause.TextChanged += new System.EventHandler(this.tbCause_TextChanged);
            // 
            // bcLabel3
            // 
            this.bcLabel3.AutoSize = true;
            this.bcLabel3.Location = new System.Drawing.Point(99, 27);
            this.bcLabel3.Name = "bcLabel3";
            this.bcLabel3.Size = new System.Drawing.Size(67, 14);
            this.bcLabel3.TabIndex = 9;
            this.bcLabel3.Text = "撤销原因：";
            // 
            // bcGroupBox1
            // 
            this.bcGroupBox1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcGroupBox1.Caption = "许可证/备案证明信息";
            this.bcGroupBox1.Controls.Add(this.btnCheck);
            this.bcGroupBox1.Controls.Add(this.tbCertNumber);
            this.bcGroupBox1.Controls.Add(this.bcLabel2);
            this.bcGroupBox1.Location = new System.Drawing.Point(22, 3);
            this.bcGroupBox1.Name = "bcGroupBox1";
            this.bcGroupBox1.Size = new System.Drawing.Size(700, 43);
            this.bcGroupBox1.TabIndex = 30;
            this.bcGroupBox1.Text = "许可证/备案证明信息";
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new System.Drawing.Point(574, 8);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(75, 23);
            this.btnCheck.TabIndex = 2;
            this.btnCheck.Text = "检查(&C)";
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // tbCertNumber
            // 
            this.tbCertNumber.IsMustInput = true;
            this.tbCertNumber.Location = new System.Drawing.Point(169, 9);
            this.tbCertNumber.MustInputMsg = "业务编号";
            this.tbCertNumber.Name = "tbCertNumber";
            this.tbCertNumber.PasswordChar = '\0';
            this.tbCertNumber.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.tbCertNumber.Properties.Appearance.Options.UseBackColor = true;
            this.tbCertNumber.Size = new System.Drawing.Size(400, 21);
            this.tbCertNumber.TabIndex = 1;
            this.tbCertNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCertNumber_KeyDown);
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.Location = new System.Drawing.Point(96, 12);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(67, 14);
            this.bcLabel2.TabIndex = 1;
            this.bcLabel2.Text = "业务编号：";
            // 
            // ucbrApplyInfo1
            // 
            this.ucbrApplyInfo1.ChemicalVisible = true;
            this.ucbrApplyInfo1.IsRegister = true;
            this.ucbrApplyInfo1.Location = new System.Drawing.Point(22, 48);
            this.ucbrApplyInfo1.Name = "ucbrApplyInfo1";
            this.ucbrApplyInfo1.Size = new System.Drawing.Size(700, 159);
            this.ucbrApplyInfo1.TabIndex = 31;
            // 
            // sqLiteConnection1
            // 
            this.sqLiteConnection1.DefaultTimeout = 30;
            // 
            // FailsToSubmit_CertEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 355);
            this.Controls.Add(this.ucbrApplyInfo1);
            this.Controls.Add(this.bcGroupBox1);
            this.Controls.Add(this.bcGroupBox3);
            this.Controls.Add(this.ucSaveControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FailsToSubmit_CertEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "证明撤销";
            this.Load += new System.EventHandler(this.FailsToSubmit_CertEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox3)).EndInit();
            this.bcGroupBox3.ResumeLayout(false);
            this.bcGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCause.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).EndInit();
            this.bcGroupBox1.ResumeLayout(false);
            this.bcGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCertNumber.Properties)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
