/*
 * Shows a policy document, either the network-access agreement or the responsibility letter, and
 * lets the logged-in enterprise sign it. The constructor picks the policy type and window text
 * from the given name. On Load, ShowForm fetches the document for that type into ds, and then the
 * enterprise's signing record dsr is fetched by ds.ID. If the type is already signed, the signing
 * controls are locked and filled from dsr. Submitting runs Save, which validates, asks for
 * confirmation, fills dsr and saves it as a submit, then closes the form with the result.
 */
using System;
using System.Windows.Forms;
using CommonCtrls;
using WebAccess;
using PIS.Entities;
using MsgMgr;
using PIS.Utils;
using PolicyType = PIS.Utils.SysEnums.PolicyType;
using SignStatus = PIS.Utils.SysEnums.SignStatus;

namespace DrabeVia
{
    /// <summary>
    /// 入网协议、保密责任书
    /// </summary>
    public class frmConfidentialAgree : frmBase
    {
        private string typeName = "";
        private InfoResconHelper br;
        private InfoResconDetailHelper brr;
        /// <summary>
        /// Document header for the current type; it is replaced by ShowForm during Load.
        /// </summary>
        private INFO_RESCON ds;
        /// <summary>
        /// Signing record tied to ds; it is the object Save fills and writes.
        /// </summary>
        private INFO_RESCON_ENTERPRISE dsr;
        private PolicyType type = PolicyType.FWZRS;

        private System.ComponentModel.IContainer components = null;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.BaseCtrls.BCLabel lbTitle;
        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.ExtendCtls.UCPDFControl ucpdfControl1;
        private CommonCtrls.BaseCtrls.BCPanel pnlSign;
        private CommonCtrls.BaseCtrls.BCCheckEdit chkAgree;
        private CommonCtrls.BaseCtrls.BCLabel lbAgreeTime;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel5;
        private CommonCtrls.BaseCtrls.BCTextBox txtLRName;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel4;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel2;
        private CommonCtrls.UCRichEdit ucRichEdit1;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel3;
        private CommonCtrls.BaseCtrls.BCLabel lbCreateTime;
        private CommonCtrls.BaseCtrls.BCLabel lbDeptName;

        public frmConfidentialAgree(string name)
        {
            this.typeName = name;
            InitializeComponent();
            ds = new INFO_RESCON();
            // Any name other than the YWRWXY enum string falls through to FWZRS.
            if (typeName == Helper.GetEnumStr(PolicyType.YWRWXY))
            {
                this.Text = "入网协议"; type = PolicyType.YWRWXY;
            }
            else
            {
                this.Text = "责任书"; type = PolicyType.FWZRS;
            }
        }

        private void frmConfidentialAgree_Load(object sender, EventArgs e)
        {
            br = new InfoResconHelper(this);
            brr = new InfoResconDetailHelper(this);
            ucSaveControl1.IsShowSave = false;
            pnlSign.Visible = true;
            ShowForm();
            // Must run after ShowForm, because ShowForm replaces ds with the fetched document; if
            // none is found, dsr stays null and Save refuses to sign.
            dsr = ds != null ? brr.GetOneByPID(ds.ID) : null;
            //签订过：不能再进行签订，这个由管理员来处理
            if (InfoResconHelper.CheckIsSign(type))
            {
                ucSaveControl1.Visible = false;
                chkAgree.Enabled = txtLRName.Enabled = false;

                // The handler is detached before setting Checked so it cannot overwrite
                // lbAgreeTime with the current time or re-enable txtLRName.
                chkAgree.CheckedChanged -= chkAgree_CheckedChanged;
                chkAgree.Checked = true;
                lbAgreeTime.Text = dsr.SIGN_DATE.ToString("yyyy-MM-dd HH:mm:ss");
                txtLRName.Text = dsr.RC_ENTERPRISE_LR_NAME;
            }
        }

        private void ShowForm()
        {
            // The branch follows the Text set in the constructor, so both branches fetch by the
            // same type and differ only in the title shown.
            if (this.Text == "入网协议")
            {
                ds = br.GetOneByType(Helper.GetEnumStr(type));
                lbTitle.Text = "入网协议";
            }
            else
            {
                ds = br.GetOneByType(Helper.GetEnumStr(type));
                lbTitle.Text = "责任书";
            }

            if (ds!=null)
            {
                lbDeptName.Text = ds.DEPT_NAME;
                lbCreateTime.Text = ds.CREATEDATE.ToString("yyyy-MM-dd");
                // Only "html" content is loaded into the rich editor, which also hides the PDF
                // control; for any other DOC_TYPE nothing is loaded here.
                if (ds.DOC_TYPE == "html")
                {
                    ucpdfControl1.Visible = false;
                    ucRichEdit1.LoadDocumentSyn(ds.CONTENT, DevExpress.XtraRichEdit.DocumentFormat.Html);
                }
            }
        }

        /// <summary>
        /// Checking stamps the current time and enables the name box; unchecking clears both. An
        /// indeterminate state changes nothing.
        /// </summary>
        private void chkAgree_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAgree.CheckState == CheckState.Checked)
            {
                lbAgreeTime.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                txtLRName.Enabled = true;
            }
            else if (chkAgree.CheckState == CheckState.Unchecked)
            {
                txtLRName.Enabled = false;
                txtLRName.Text = "";
                lbAgreeTime.Text = "";
            }
        }

        private void ucSaveControl1_OnSubmit(object sender, EventArgs e)
        {
            bool b = Save();
            ShowSubmitMsg(b);
            ((UCSaveControl)sender).SetBtnEnabled(!b);
            Close(b);
        }

        /// <summary>
        /// Checks run in a fixed order: agreement ticked, pnlSign inputs valid (txtLRName is
        /// must-input), user confirmation, then a signing record exists. Any failed check returns
        /// false without saving.
        /// </summary>
        private bool Save()
        {
            if (!chkAgree.Checked)
            {
                MsgError("请先进行签订（勾选同意、输入法定代表人姓名）!"); return false;
            }
            string msg = "";
            //检查  控制是否合理
            msg = CheckInputMsg(pnlSign);
            if (msg.Trim() != "")
            {
                MsgError(msg);
                return false;
            }
            if (!ShowConfirmMsg(true)) { return false; }
            if (dsr == null)
            {
                MsgError("该企业暂时无法签订！"); return false;
            }
            dsr.RC_ENTERPRISE_LR_NAME = txtLRName.Text;
            dsr.RC_ENTERPRISE_NAME = Statics.OrgName;
            dsr.SYS_USERID = Statics.UserID;
            dsr.SIGN_STATUS = Helper.GetEnumStr(SignStatus.YQD);
            // The stored time is the moment of saving, not the time shown when the box was ticked.
            dsr.SIGN_DATE = DateTime.Now;//默认当前时间
            dsr.EM_ID_VER = Statics.EM_ID_VER.ToString();

            ClassForSaveToDB s = new ClassForSaveToDB();
            s.IsSubmit = true;
            return brr.Save1(dsr, s);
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
        /// pnlSign and bcPanel2 start hidden; Load makes pnlSign visible. Docked controls take
        /// their space in reverse order of adding, so ucRichEdit1 fills what the top and bottom
        /// bars leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.lbTitle = new CommonCtrls.BaseCtrls.BCLabel();
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.ucpdfControl1 = new CommonCtrls.ExtendCtls.UCPDFControl();
            this.pnlSign = new CommonCtrls.BaseCtrls.BCPanel();
            this.chkAgree = new CommonCtrls.BaseCtrls.BCCheckEdit();
            this.lbAgreeTime = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel5 = new CommonCtrls.BaseCtrls.BCLabel();
            this.txtLRName = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel4 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcPanel2 = new CommonCtrls.BaseCtrls.BCPanel();
            this.bcPanel3 = new CommonCtrls.BaseCtrls.BCPanel();
            this.lbCreateTime = new CommonCtrls.BaseCtrls.BCLabel();
            this.lbDeptName = new CommonCtrls.BaseCtrls.BCLabel();
            this.ucRichEdit1 = new CommonCtrls.UCRichEdit();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSign)).BeginInit();
            this.pnlSign.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAgree.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLRName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel2)).BeginInit();
            this.bcPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel3)).BeginInit();
            this.bcPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // bcPanel1
            // 
            this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel1.Controls.Add(this.lbTitle);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(901, 30);
            this.bcPanel1.TabIndex = 1;
            // 
            // lbTitle
            // 
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTitle.Font = new System.Drawing.Font("宋体", 20.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.Location = new System.Drawing.Point(0, 0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(901, 30);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "null";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.IsShowUnUse = false;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 605);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(901, 39);
            this.ucSaveControl1.TabIndex = 13;
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.ucSaveControl1_OnSubmit);
            // 
            // ucpdfControl1
            // 
            this.ucpdfControl1.ChemicalVisible = true;
            this.ucpdfControl1.Data = null;
            this.ucpdfControl1.IsRegister = true;
            this.ucpdfControl1.Location = new System.Drawing.Point(12, 57);
            this.ucpdfControl1.Name = "ucpdfControl1";
            this.ucpdfControl1.Size = new System.Drawing.Size(877, 447);
            this.ucpdfControl1.TabIndex = 14;
            // 
            // pnlSign
            // 
            this.pnlSign.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSign.Controls.Add(this.chkAgree);
            this.pnlSign.Controls.Add(this.lbAgreeTime);
            this.pnlSign.Controls.Add(this.bcLabel5);
            this.pnlSign.Controls.Add(this.txtLRName);
            this.pnlSign.Controls.Add(this.bcLabel4);
            this.pnlSign.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSign.Location = new System.Drawing.Point(0, 571);
            this.pnlSign.Name = "pnlSign";
            this.pnlSign.Size = new System.Drawing.Size(901, 34);
            this.pnlSign.TabIndex = 16;
            this.pnlSign.Visible = false;
            // 
            // chkAgree
            // 
            this.chkAgree.Location = new System.Drawing.Point(100, 5);
            this.chkAgree.Name = "chkAgree";
            this.chkAgree.Properties.Caption = "我同意协议条款";
            this.chkAgree.Size = new System.Drawing.Size(141, 19);
            this.chkAgree.TabIndex = 17;
            this.chkAgree.CheckedChanged += new System.EventHandler(this.chkAgree_CheckedChanged);
            // 
            // lbAgreeTime
            // 
            this.lbAgreeTime.AutoSize = true;
            this.lbAgreeTime.Location = new System.Drawing.Point(713, 7);
            this.lbAgreeTime.Name = "lbAgreeTime";
            this.lbAgreeTime.Size = new System.Drawing.Size(0, 14);
            this.lbAgreeTime.TabIndex = 16;
            // 
            // bcLabel5
            // 
            this.bcLabel5.AutoSize = true;
            this.bcLabel5.Location = new System.Drawing.Point(633, 7);
            this.bcLabel5.Name = "bcLabel5";
            this.bcLabel5.Size = new System.Drawing.Size(67, 14);
            this.bcLabel5.TabIndex = 15;
            this.bcLabel5.Text = "签订时间：";
            // 
            // txtLRName
            // 
            this.txtLRName.Enabled = false;
            this.txtLRName.IsIDCard = false;
            this.txtLRName.IsMustInput = true;
            this.txtLRName.Location = new System.Drawing.Point(388, 4);
            this.txtLRName.MustInputMsg = "法定代表人签名";
            this.txtLRName.Name = "txtLRName";
            this.txtLRName.PasswordChar = '\0';
            this.txtLRName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.txtLRName.Properties.Appearance.Options.UseBackColor = true;
            this.txtLRName.Size = new System.Drawing.Size(117, 21);
            this.txtLRName.TabIndex = 0;
            // 
            // bcLabel4
            // 
            this.bcLabel4.AutoSize = true;
            this.bcLabel4.Location = new System.Drawing.Point(290, 7);
            this.bcLabel4.Name = "bcLabel4";
            this.bcLabel4.Size = new System.Drawing.Size(103, 14);
            this.bcLabel4.TabIndex = 13;
            this.bcLabel4.Text = "法定代表人签名：";
            // 
            // bcPanel2
            // 
            this.bcPanel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel2.Controls.Add(this.bcPanel3);
            this.bcPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bcPanel2.Location = new System.Drawing.Point(0, 544);
            this.bcPanel2.Name = "bcPanel2";
            this.bcPanel2.Size = new System.Drawing.Size(901, 27);
            this.bcPanel2.TabIndex = 17;
            this.bcPanel2.Visible = false;
            // 
            // bcPanel3
            // 
            this.bcPanel3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel3.Controls.Add(this.lbCreateTime);
            this.bcPanel3.Controls.Add(this.lbDeptName);
            this.bcPanel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.bcPanel3.Location = new System.Drawing.Point(370, 0);
            this.bcPanel3.Name = "bcPanel3";
            this.bcPanel3.Size = new System.Drawing.Size(531, 27);
            this.bcPanel3.TabIndex = 2;
            // 
            // lbCreateTime
            // 
            this.lbCreateTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCreateTime.Location = new System.Drawing.Point(247, 0);
            this.lbCreateTime.Name = "lbCreateTime";
            this.lbCreateTime.Size = new System.Drawing.Size(284, 27);
            this.lbCreateTime.TabIndex = 5;
            this.lbCreateTime.Text = "Time";
            this.lbCreateTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDeptName
            // 
            this.lbDeptName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbDeptName.Location = new System.Drawing.Point(0, 0);
            this.lbDeptName.Name = "lbDeptName";
            this.lbDeptName.Size = new System.Drawing.Size(247, 27);
            this.lbDeptName.TabIndex = 4;
            this.lbDeptName.Text = "Dept";
            this.lbDeptName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucRichEdit1
            // 
            this.ucRichEdit1.ChemicalVisible = true;
            this.ucRichEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucRichEdit1.IsRegister = true;
            this.ucRichEdit1.Location = new System.Drawing.Point(0, 30);
            this.ucRichEdit1.Name = "ucRichEdit1";
            this.ucRichEdit1.Size = new System.Drawing.Size(901, 514);
            this.ucRichEdit1.TabIndex = 18;
            // 
            // frmConfidentialAgree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(901, 644);
            this.Controls.Add(this.ucRichEdit1);
            this.Controls.Add(this.bcPanel2);
            this.Controls.Add(this.pnlSign);
            this.Controls.Add(this.ucpdfControl1);
            this.Controls.Add(this.ucSaveControl1);
            this.Controls.Add(this.bcPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfidentialAgree";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.frmConfidentialAgree_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSign)).EndInit();
            this.pnlSign.ResumeLayout(false);
            this.pnlSign.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAgree.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLRName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel2)).EndInit();
            this.bcPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel3)).EndInit();
            this.bcPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
