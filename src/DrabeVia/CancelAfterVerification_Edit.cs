/*
 * A WinForms dialog that records a 核销 request against an existing license/filing certificate, or
 * shows an existing request read-only. The user enters a certificate number and runs the check.
 * `btnCheck_Click` looks up the license and tests its status and usage, recording the outcome in
 * `CheckResult`. Submit goes through `Save`, which proceeds only when the last check ended with
 * `CheckResult` 2. It then builds a new `BS_CANAFTERVER_APPLY` from the license held by
 * `ucCertInfoForConfirm1` and the typed reason, and passes it to
 * `CancelAfterVerificationHelper.Save1`.
 */
using CommonCtrls;
using PIS.Entities;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WebAccess;

namespace DrabeVia {
	/// <summary>
	/// 证明核销
	/// </summary>
	public class CancelAfterVerification_Edit : CommonCtrls.frmBase {
		/// <summary>
		/// 证明核销实体
		/// </summary>
		private BS_CANAFTERVER_APPLY ds = null;

		/// <summary>
		/// 检查许可证是否正确
		/// </summary>
		private int CheckResult;
		/// <summary>
		/// 检查结果返回的信息
		/// </summary>
		private string strCheckResult = string.Empty;

		private System.ComponentModel.IContainer components = null;
		private CommonCtrls.UCSaveControl ucSaveControl1;
		private CommonCtrls.UserCtrls.ApplyCertControl.UCCertInfoForConfirm ucCertInfoForConfirm1;
		private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox1;
		private CommonCtrls.BaseCtrls.BCButton btnCheck;
		private CommonCtrls.BaseCtrls.BCTextBox tbCertNumber;
		private CommonCtrls.BaseCtrls.BCLabel bcLabel2;
		private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox3;
		private CommonCtrls.BaseCtrls.BCMemoEdit tbCause;
		private CommonCtrls.BaseCtrls.BCLabel bcLabel3;

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="ob">证明核销实体</param>
		public CancelAfterVerification_Edit(object ob) {
			this.InitializeComponent();
			// The `as` cast yields null for any object that is not a `BS_CANAFTERVER_APPLY`, and
			// the Load handler then opens the form in new-entry mode.
			ds = ob as BS_CANAFTERVER_APPLY;
		}

		/// <summary>
		/// 检查结果
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCheck_Click(object sender, EventArgs e) {
			string msg = "";
			// Required-field validation runs on the number group only, so an empty number stops
			// here before any query is made.
			msg += CheckInputMsg(bcGroupBox1);
			if (msg.Trim() != "") {
				MsgError(msg);
				return;
			}
			string LICENSE_NO = tbCertNumber.Text.Trim();
			msg = "编号为[" + LICENSE_NO + "]的许可证/备案证明";
			BRLicenseHelper bll = new BRLicenseHelper(this);
			// Single quotes are doubled to fit inside the SQL string literal, so A'1 is sent as
			// A''1.
			List<object> list = bll.Query1(" LICENSE_NO='" + LICENSE_NO.Replace("'", "''") + "'");
			if (list.Count > 0) {
				// A match first sets `CheckResult` to 1. Only the final else branch raises it to
				// 2, so every early return below leaves `Save` refusing to submit.
				CheckResult = 1;
				// Only the first returned row is examined.
				PIS.Entities.BS_LICENSE bs_Tran = list[0] as PIS.Entities.BS_LICENSE;
				string t0Status = bs_Tran.STATUS;
				if (t0Status == "9203") {
					ShowMsg(msg + "已被注销，请检查！");
					ucCertInfoForConfirm1.ShowForm();
					return;
				} else if (t0Status == "9204" || t0Status == "9205") {
					ShowMsg(msg + "已经核销，请检查！");
					ucCertInfoForConfirm1.ShowForm();
					return;
				}
				// The usage and pending-application checks run only after the status checks have
				// passed.
				if (!BRLicenseHelper.Default.CheckIsIOput(LICENSE_NO)) {
					ShowMsg(msg + "还未使用，无法核销，请进行注销！");
					ucCertInfoForConfirm1.ShowForm();
					return;
				} else if (BRLicenseHelper.Default.CheckIsApplyCal(LICENSE_NO)) {
					ShowMsg(msg + "已经在申请注销中，无法核销！");
					ucCertInfoForConfirm1.ShowForm();
					return;
				} else {
					// The license stored here is what `Save` later reads back through
					// `GetData_License`.
					ucCertInfoForConfirm1.SetData_License = bs_Tran;
					CheckResult = 2;
				}
			} else {
				CheckResult = 0;
				ShowMsg(msg + "不存在或不是本单位申请的！");
				ucCertInfoForConfirm1.ShowForm();
			}
		}

		/// <summary>
		/// 保存按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ucSaveControl1_OnSave(object sender, EventArgs e) {

		}

		/// <summary>
		/// 提交按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ucSaveControl1_OnSubmit(object sender, EventArgs e) {
			bool result = Save(true);
			ShowSubmitMsg(result);
			(sender as UCSaveControl).SetBtnEnabled(!result);
			Close(result);
		}

		/// <summary>
		/// 窗体加载事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CancelAfterVerification_Edit_Load(object sender, EventArgs e) {
			ucCertInfoForConfirm1.SetEnabled(false);
			// Only Submit is offered, and the empty `OnSave` handler is never reachable from the
			// UI.
			this.ucSaveControl1.IsShowSave = false;
			if (this.ds != null) {
				BindData();
				this.Text += " - 查看";
			} else {
				this.Text += " - 新增";
			}
		}

		/// <summary>
		/// 绑定数据
		/// </summary>
		private void BindData() {
			// View mode fills the control from the stored request and then locks both input
			// groups, leaving only Close.
			ucCertInfoForConfirm1.ShowForm(ds);
			tbCause.Text = ds.REASON;
			this.tbCertNumber.Text = ds.LICENSE_NO;
			ucCertInfoForConfirm1.SetEnabled(false);
			ucCertInfoForConfirm1.SetEnabled(bcGroupBox1, false);
			ucCertInfoForConfirm1.SetEnabled(bcGroupBox3, false);
			ucSaveControl1.IsShowCloseOnly = true;
		}

		/// <summary>
		/// 保存方法
		/// </summary>
		/// <param name="isSumit">true: 为提交；否则为保存</param>
		/// <returns></returns>
		private bool Save(bool isSumit) {
			// This gate depends on the most recent check, not on the current text in
			// `tbCertNumber`.
			if (CheckResult == 2) {
				string msg = "";
				msg += CheckInputMsg(this.bcGroupBox1);
				msg += CheckInputMsg(this.bcGroupBox3);
				if (msg.Trim() != "") {
					MsgError(msg);
					return false;
				}
				if (!ShowConfirmMsg(isSumit)) { return false; }
				// A fresh entity is created on every save, replacing any object passed to the
				// constructor.
				this.ds = new BS_CANAFTERVER_APPLY();
				var bs_Lic = ucCertInfoForConfirm1.GetData_License;
				var clsForSave = new PIS.Entities.ClassForSaveToDB();
				clsForSave.IsSubmit = isSumit;
				// `APPLYDATE` and `BS_ADATE` both take the license's `ADATE`.
				ds.APPLYDATE = bs_Lic.ADATE;
				ds.BS_ADATE = bs_Lic.ADATE;
				ds.BS_PC_CATE_CODE = bs_Lic.PC_CATE_CODE;
				ds.BS_PC_CATE_NAME = bs_Lic.PC_CATE_NAME;
				ds.BS_PC_QTY = bs_Lic.PC_QTY;
				ds.BS_PC_UNIT = bs_Lic.PC_UNIT;
				ds.LICENSE_NO = bs_Lic.LICENSE_NO;
				ds.BS_STATUS = bs_Lic.STATUS;
				ds.SOURCE_NAME = bs_Lic.BUY_NAME;
				ds.TARGET_NME = bs_Lic.SELL_NAME;
				ds.TRANSFER_NAME = bs_Lic.TRA_NAME;
				ds.LICENSE_ID = bs_Lic.ID;
				ds.REASON = tbCause.Text.Trim();
				ds.TYPE = bs_Lic.TYPE_CODE;
				// The display name is looked up locally from the license type code.
				ds.TYPE_NAME = Elvonex.Data.SqliteOperateDataHelper.GetNameWithCode(ds.TYPE);
				CancelAfterVerificationHelper bll = new CancelAfterVerificationHelper(this);
				return bll.Save1(ds, clsForSave);
			} else {
				ShowMsg("请检查许可证/备案证明编号！");
				return false;
			}
		}

		/// <summary>
		/// 证明编号回车检查
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbCertNumber_KeyDown(object sender, KeyEventArgs e) {
			// Pressing Enter in the number box runs the same check as the button.
			if (e.KeyCode == Keys.Return) {
				btnCheck_Click(sender, e);
			}
		}

		/// <summary>
		/// 核销原因
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbCause_TextChanged(object sender, EventArgs e) {
			// The limit is applied on every change. The notice appears only when the length is
			// exactly 200, e.g. at 200 characters but not at 199.
			tbCause.Properties.MaxLength = 200;
			if (tbCause.Text.Length == 200) {
				MsgInfo("最多可输入200字！");
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Besides layout, this wires the check, key, text-change, submit and Load handlers that
		/// drive the flow above.
		/// </summary>
		private void InitializeComponent() {
			this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
			this.ucCertInfoForConfirm1 = new CommonCtrls.UserCtrls.ApplyCertControl.UCCertInfoForConfirm();
			this.bcGroupBox1 = new CommonCtrls.BaseCtrls.BCGroupBox();
			this.btnCheck = new CommonCtrls.BaseCtrls.BCButton();
			this.tbCertNumber = new CommonCtrls.BaseCtrls.BCTextBox();
			this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
			this.bcGroupBox3 = new CommonCtrls.BaseCtrls.BCGroupBox();
			this.tbCause = new CommonCtrls.BaseCtrls.BCMemoEdit();
			this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
			((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).BeginInit();
			this.bcGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbCertNumber.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bcGroupBox3)).BeginInit();
			this.bcGroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbCause.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// ucSaveControl1
			// 
			this.ucSaveControl1.ChemicalVisible = true;
			this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ucSaveControl1.IsRegister = true;
			this.ucSaveControl1.Location = new System.Drawing.Point(0, 292);
			this.ucSaveControl1.Name = "ucSaveControl1";
			this.ucSaveControl1.Size = new System.Drawing.Size(744, 44);
			this.ucSaveControl1.TabIndex = 28;
			this.ucSaveControl1.OnSave += new System.EventHandler(this.ucSaveControl1_OnSave);
			this.ucSaveControl1.OnSubmit += new System.EventHandler(this.ucSaveControl1_OnSubmit);
			// 
			// ucCertInfoForConfirm1
			// 
			this.ucCertInfoForConfirm1.ChemicalVisible = true;
			this.ucCertInfoForConfirm1.IsRegister = true;
			this.ucCertInfoForConfirm1.Location = new System.Drawing.Point(22, 48);
			this.ucCertInfoForConfirm1.Name = "ucCertInfoForConfirm1";
			this.ucCertInfoForConfirm1.Size = new System.Drawing.Size(700, 140);
			this.ucCertInfoForConfirm1.TabIndex = 26;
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
			this.bcGroupBox1.TabIndex = 29;
			this.bcGroupBox1.Text = "许可证/备案证明信息";
			// 
			// btnCheck
			// 
			this.btnCheck.Location = new System.Drawing.Point(576, 7);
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
			this.tbCertNumber.Location = new System.Drawing.Point(170, 9);
			this.tbCertNumber.MustInputMsg = "许可证/备案证明编号";
			this.tbCertNumber.Name = "tbCertNumber";
			this.tbCertNumber.PasswordChar = '\0';
			this.tbCertNumber.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
			this.tbCertNumber.Properties.Appearance.Options.UseBackColor = true;
			this.tbCertNumber.Size = new System.Drawing.Size(400, 21);
			this.tbCertNumber.TabIndex = 1;
			this.tbCertNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCertNumber_KeyDown);
			// 
			// bcLabel2
			// 
			this.bcLabel2.AutoSize = true;
			this.bcLabel2.Location = new System.Drawing.Point(32, 12);
			this.bcLabel2.Name = "bcLabel2";
			this.bcLabel2.Size = new System.Drawing.Size(132, 14);
			this.bcLabel2.TabIndex = 1;
			this.bcLabel2.Text = "许可证/备案证明编号：";
			// 
			// bcGroupBox3
			// 
			this.bcGroupBox3.Caption = "核销信息";
			this.bcGroupBox3.Controls.Add(this.tbCause);
			this.bcGroupBox3.Controls.Add(this.bcLabel3);
			this.bcGroupBox3.Location = new System.Drawing.Point(22, 189);
			this.bcGroupBox3.Name = "bcGroupBox3";
			this.bcGroupBox3.Size = new System.Drawing.Size(700, 101);
			this.bcGroupBox3.TabIndex = 26;
			this.bcGroupBox3.Text = "核销信息";
			// 
			// tbCause
			// 
			this.tbCause.IsMustInput = true;
			this.tbCause.Location = new System.Drawing.Point(171, 26);
			this.tbCause.MustInputMsg = "核销原因";
			this.tbCause.Name = "tbCause";
			this.tbCause.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
			this.tbCause.Properties.Appearance.Options.UseBackColor = true;
			this.tbCause.Size = new System.Drawing.Size(400, 70);
			this.tbCause.TabIndex = 3;
			this.tbCause.TextChanged += new System.EventHandler(this.tbCause_TextChanged);
			// 
			// bcLabel3
			// 
			this.bcLabel3.AutoSize = true;
			this.bcLabel3.Location = new System.Drawing.Point(98, 29);
			this.bcLabel3.Name = "bcLabel3";
			this.bcLabel3.Size = new System.Drawing.Size(67, 14);
			this.bcLabel3.TabIndex = 9;
			this.bcLabel3.Text = "核销原因：";
			// 
			// CancelAfterVerification_Edit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(744, 336);
			this.Controls.Add(this.bcGroupBox3);
			this.Controls.Add(this.bcGroupBox1);
			this.Controls.Add(this.ucCertInfoForConfirm1);
			this.Controls.Add(this.ucSaveControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CancelAfterVerification_Edit";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "证明核销";
			this.Load += new System.EventHandler(this.CancelAfterVerification_Edit_Load);
			((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).EndInit();
			this.bcGroupBox1.ResumeLayout(false);
			this.bcGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbCertNumber.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bcGroupBox3)).EndInit();
			this.bcGroupBox3.ResumeLayout(false);
			this.bcGroupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbCause.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
