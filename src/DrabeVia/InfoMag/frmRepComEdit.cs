/*
 * Shows a dialog for entering a new INFO_REPCOM record, or for viewing an existing one. The
 * constructor receives the record, and a null record means add mode. The Load handler creates the
 * helper and calls ShowForm, which locks the fields by status, lists the stored uploads in
 * bcPanel1 and resizes the form. Attachment rows are added in steps of 23 pixels, and a subscribed
 * event shrinks the form back by one step. Save and submit both go through Save, which validates,
 * confirms, copies the fields and uploads into ds and passes it to br.Save1.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PIS.Entities;
using PIS.Utils;
using PIS.Web;
using CommonCtrls;
using CommonCtrls.BaseCtrls;
using Sterm;
using KernelUtils;
using WebAccess;
using System.Runtime.InteropServices;

namespace DrabeVia
{
    public class frmRepComEdit : frmBase
    {
        /// <summary>
        /// Created in the Load handler, not the constructor, so ShowForm and Save work only after
        /// Load has run.
        /// </summary>
        private  InfoRepComHelper br;
        /// <summary>
        /// Stays null in add mode until Save creates a record; the constructor and ShowForm use
        /// null to choose between add mode and view mode.
        /// </summary>
        private INFO_REPCOM ds;
        private System.ComponentModel.IContainer components = null;
        private BCGroupBox bcGroupBox1;
        private CustDataDict custDataDict1;
        private BCLabel bcLabel8;
        private BCTextBox txtTitle;
        private BCLabel bcLabel1;
        private BCButton bcButton1;
        private BCMemoEdit memMarks;
        private BCTextBox txtReportedUnit;
        private BCLabel lbReportedCompany;
        private BCTextBox txtReported;
        private BCTextBox txtReporter;
        private BCLabel lbProof;
        private BCLabel lbMarks;
        private BCLabel lbReported;
        private BCLabel lbReport;
        private UCSaveControl ucSaveControl1;
        private UCAddImageButton ucAddImageButton1;
        private BCLabel lbReply;
        private BCMemoEdit memReply;
        private BCPanel bcPanel1;
        /// <summary>
        /// Top of the next added attachment row: 24 is just below ucAddImageButton1, which sits at
        /// Top 2 with height 21.
        /// </summary>
        private int topvalue = 24;
        /// <summary>
        /// Holds only the rows added at run time, in order; each row's Index must equal its
        /// position here for ucAddImgBtn_OnDeleteAttach to work.
        /// </summary>
        private List<UCAddImageButton> AttachList = new List<UCAddImageButton>();

        public frmRepComEdit(object o)
        {
            InitializeComponent();
            this.Subscribe<PIS.Utils.EventArgs<INFO_REPCOM>>().Handler += new EventHandler<PIS.Utils.EventArgs<INFO_REPCOM>>(frmRepComEdit_Handler);
            // The as cast means that any object that is not an INFO_REPCOM also opens the form in
            // add mode.
            ds = o as INFO_REPCOM;
            if (ds == null)
            {
                this.Text += " - 新增";
                lbReply.Visible = false;
                memReply.Visible = false;
            }
            else
            {
                this.Text += " - 查看";
            }
        }

        /// <summary>
        /// A panel taller than its one-row 25 pixels loses one step per event, so 71 becomes 48
        /// after two added rows; otherwise the panel is reset to 25.
        /// </summary>
        void frmRepComEdit_Handler(object sender, PIS.Utils.EventArgs<INFO_REPCOM> e)
        {
            if (bcPanel1.Height > 25)
            {
                ShrinkForRemovedUpload();
            }
            else
            {
                bcPanel1.Height = 25;
            }
        }

        private void frmComplaintInfo_Load(object sender, System.EventArgs e)
        {
            // ucAddImageButton1's add request is routed to the same handler as the hidden
            // bcButton1.
            this.ucAddImageButton1.SetFirst();
            this.ucAddImageButton1.OnAddNew += new EventHandler(bcButton1_Click);
            this.bcButton1.Visible = false;
            this.ucSaveControl1.IsShowSave = false;
            // Must come before ShowForm, which calls br.GetInfoRepcom.
            this.br = new InfoRepComHelper(this);
            custDataDict1.CODE = "10";
            ShowForm();
        }

        private void ShowForm()
        {
            // Add mode: 277 is the panel's bottom (Top 252 plus height 25), which cuts off the
            // reply area; moving the form down by 91, about half of 183, keeps it roughly in
            // place.
            if (ds == null)
            {
                this.bcGroupBox1.Height = 277;
                this.Height -= 183;
                this.Top += 91;
                return;
            }
            // Any status other than 待处理 makes the record read-only.
            if (ds.STATUS != Helper.GetEnumStr(SysEnums.SignStatus.待处理))
            {
                this.custDataDict1.Enabled = false;
                this.bcPanel1.Enabled = false;
                this.bcButton1.Enabled = false;
                this.txtTitle.Enabled = false;
                this.txtReported.Enabled = false;
                this.txtReportedUnit.Enabled = false;
                this.txtReporter.Enabled = false;
                this.memMarks.Enabled = false;
            }
            // Without status 回访完毕 the reply area is hidden and the form is cut down the same way
            // as in add mode.
            if (ds.STATUS != Helper.GetEnumStr(SysEnums.SignStatus.回访完毕))
            {
                lbReply.Visible = false;
                memReply.Visible = false;
                this.ucSaveControl1.IsShowCloseOnly = true;
                this.bcGroupBox1.Height = 277;
                this.Height -= 183;
                this.Top += 91;
            }
            //获取相关证据
            ICollection cl = br.GetInfoRepcom(ds.ID);
            if (cl != null)
            {
                int oldvalue = 2;
                // Replaces the panel contents, ucAddImageButton1 included; a non-null but empty
                // collection leaves an empty panel of height 0.
                this.bcPanel1.Controls.Clear();
                this.bcPanel1.Height = 0;
                foreach (PIS.Web.REPORT_UPLOAD upload in cl)
                {
                    UCAddImageButton ImgBtn = new UCAddImageButton();
                    ImgBtn.filePath = upload.UPLOAD_NAME;
                    ImgBtn.BringToFront();
                    ImgBtn.Top = oldvalue;
                    ImgBtn.Left = 0;
                    bcPanel1.Controls.Add(ImgBtn);
                    // Heights are set absolutely from the row's Top: the first row (oldvalue 2)
                    // gives a form of 352 and a group of 280; the second (oldvalue 25) gives 375
                    // and 303.
                    this.Height = 349 + oldvalue + 1;
                    this.bcGroupBox1.Height = 254 + oldvalue + 23 + 1;
                    this.bcPanel1.Height += 23;
                    oldvalue += 23;
                }
            }
            // The type is set before the text fields, so any clearing by
            // custDataDict1_SelectedIndexChanged happens before they are filled.
            custDataDict1.SetSetlectItemFromCode(ds.TYPE);
            txtTitle.Text = ds.TITLE;
            memMarks.Text = ds.REMARKS;
            txtReported.Text = ds.REPORTED;
            txtReportedUnit.Text = ds.REPORTED_UNIT;
            txtReporter.Text = ds.REPORTER;
            if (ds.STATUS == Helper.GetEnumStr(SysEnums.SignStatus.回访完毕))
            {
                ucSaveControl1.IsShowCloseOnly = true;
                memReply.Visible = true;
                bcGroupBox1.Height += memReply.Height;
                // Places the reply just below the panel's final bottom, then grows the group and
                // the form by its height.
                memReply.Top = lbReply.Top = (bcPanel1.Top + bcPanel1.Height + 2);
                memReply.Text = ds.REPLY;
                this.Height += memReply.Height;
            }
        }

        private void bcButton1_Click(object sender, System.EventArgs e)//继续添加
        {
            // The count includes ucAddImageButton1, so at most four rows can be added.
            if (bcPanel1.Controls.Count >= 5)
            {
                base.MsgInfo("最多上传5条相关证据！");
                return;
            }
            UCAddImageButton ImgBtn = new UCAddImageButton();
            // The row's position in AttachList, because the count is read before the add.
            ImgBtn.Index = AttachList.Count;
            ImgBtn.OnDeleteAttach += new DeleteAttach(ucAddImgBtn_OnDeleteAttach);
            ImgBtn.BringToFront();
            ImgBtn.Top = topvalue;
            ImgBtn.Left = ucAddImageButton1.Left;

            AttachList.Add(ImgBtn);
            bcPanel1.Controls.Add(ImgBtn);
            this.Height += 23;
            this.bcGroupBox1.Height += 23;
            this.bcPanel1.Height += 23;
            topvalue += 23;
        }


        /// <summary>
        /// Keeps Index equal to position: with rows at 24, 47 and 70, removing index 1 moves the
        /// last row to 47 and index 1. The panel and form sizes are not changed here.
        /// </summary>
        private void ucAddImgBtn_OnDeleteAttach(int index)
        {
            AttachList.RemoveAt(index);
            for (int i = index; i < AttachList.Count; i++)
            {
                UCAddImageButton ImgBtn = AttachList[i];
                if (ImgBtn != null)
                {
                    ImgBtn.Index--;
                    ImgBtn.Top -= 23;
                }
            }
        }

        /// <summary>
        /// Exactly reverses the size and topvalue changes of one bcButton1_Click.
        /// </summary>
        private void ShrinkForRemovedUpload()
        {
            this.Height -= 23;
            this.bcGroupBox1.Height -= 23;
            this.bcPanel1.Height -= 23;
            topvalue -= 23;
        }

        private void ucSaveControl1_OnSave(object sender, System.EventArgs e)
        {
            // The buttons are re-enabled only when the save fails; Close gets the result.
            bool bRet = Save(false);
            base.ShowSaveMsg(bRet);
            (sender as UCSaveControl).SetBtnEnabled(!bRet);
            base.Close(bRet);
        }

        private void ucSaveControl1_OnSubmit(object sender, System.EventArgs e)
        {
            bool bRet = Save(true);
            base.ShowSubmitMsg(bRet);
            (sender as UCSaveControl).SetBtnEnabled(!bRet);
            base.Close(bRet);
        }

        /// <summary>
        /// Returns false without touching ds when CheckInputMsg reports anything non-blank or the
        /// user declines the confirmation.
        /// </summary>
        private bool Save(bool isSubmit)
        {
            string sReturn = "";
            sReturn = CheckInputMsg(bcGroupBox1);
            if (sReturn.Trim() != "")
            {
                MsgError(sReturn);
                return false;
            }

            if (!ShowConfirmMsg(isSubmit)) return false;
            if (ds == null)
            {
                // The record is created only here, so a new record does not exist until the first
                // save passes both checks.
                ds = new INFO_REPCOM();
            }
            ds.TYPE = custDataDict1.SelectCode();
            ds.TITLE = txtTitle.Text.Trim();
            ds.REMARKS = memMarks.Text.Trim();
            ds.REPORTER = txtReporter.Text.Trim();
            ds.REPORTED = txtReported.Text.Trim();
            ds.REPORTED_UNIT = txtReportedUnit.Text.Trim();
            foreach (Control ctrl in bcPanel1.Controls)
            {
                // Only rows whose file has been read become uploads, each with a fresh Guid ID; in
                // view mode this includes the rows loaded by ShowForm.
                UCAddImageButton ImgBtn = ctrl as UCAddImageButton;
                if (ImgBtn.fileRead)
                {
                    PIS.Entities.REPORT_UPLOAD ru = new PIS.Entities.REPORT_UPLOAD();
                    ru.ID = Guid.NewGuid().ToString();
                    ru.UPLOAD_CONTENT = ImgBtn.fileByte;
                    ru.UPLOAD_NAME = ImgBtn.filePath;
                    ds.Uploads.Add(ru);
                }
            }
            // Carries the save or submit choice to br.Save1, whose result is returned unchanged.
            ClassForSaveToDB classModel = new ClassForSaveToDB();
            classModel.IsSubmit = isSubmit;
            return br.Save1(ds, classModel);
        }

        private void custDataDict1_SelectedIndexChanged(object sender, System.EventArgs e)//举报投诉类型转换事件
        {
            // Any type whose DD_NAME is not "投诉" gets the second set of labels; either branch
            // clears all text fields and sets the required-field messages that CheckInputMsg can
            // report.
            SYS_DATA_DICT d = this.custDataDict1.SelectedItem as SYS_DATA_DICT;
            if (d.DD_NAME == "投诉")
            {
                lbReport.Text = "投诉人：";
                lbReported.Text = "被投诉对象：";
                lbReportedCompany.Text = "被投诉对象单位：";
                txtTitle.Text = "";
                txtReporter.Text = "";
                txtReportedUnit.Text = "";
                txtReported.Text = "";
                memMarks.Text = "";
                this.ucAddImageButton1.Refresh();
                txtReported.MustInputMsg = "投诉对象";
                txtReportedUnit.MustInputMsg = "投诉对象单位";
                txtReporter.MustInputMsg = "投诉人";
            }
            else
            {
                lbReport.Text = "举报人：";
                lbReported.Text = "被举报对象：";
                lbReportedCompany.Text = "被举报对象单位：";
                txtTitle.Text = "";
                txtReporter.Text = "";
                txtReportedUnit.Text = "";
                txtReported.Text = "";
                memMarks.Text = "";
                this.ucAddImageButton1.Refresh();
                txtReported.MustInputMsg = "被举报对象";
                txtReportedUnit.MustInputMsg = "被举报对象单位";
                txtReporter.MustInputMsg = "举报人";
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created and disposal comes from code, not
            // the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The fixed numbers used in ShowForm (252, 254, 277, 349) depend on the positions and
        /// sizes set here, so moving controls means updating them.
        /// </summary>
        private void InitializeComponent()
        {
            this.bcGroupBox1 = new CommonCtrls.BaseCtrls.BCGroupBox();
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.ucAddImageButton1 = new CommonCtrls.UCAddImageButton();
            this.custDataDict1 = new CommonCtrls.CustDataDict();
            this.txtReporter = new CommonCtrls.BaseCtrls.BCTextBox();
            this.txtTitle = new CommonCtrls.BaseCtrls.BCTextBox();
            this.txtReported = new CommonCtrls.BaseCtrls.BCTextBox();
            this.txtReportedUnit = new CommonCtrls.BaseCtrls.BCTextBox();
            this.memMarks = new CommonCtrls.BaseCtrls.BCMemoEdit();
            this.memReply = new CommonCtrls.BaseCtrls.BCMemoEdit();
            this.lbReply = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel8 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcButton1 = new CommonCtrls.BaseCtrls.BCButton();
            this.lbReportedCompany = new CommonCtrls.BaseCtrls.BCLabel();
            this.lbProof = new CommonCtrls.BaseCtrls.BCLabel();
            this.lbMarks = new CommonCtrls.BaseCtrls.BCLabel();
            this.lbReported = new CommonCtrls.BaseCtrls.BCLabel();
            this.lbReport = new CommonCtrls.BaseCtrls.BCLabel();
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).BeginInit();
            this.bcGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.custDataDict1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReporter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReported.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportedUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memMarks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memReply.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bcGroupBox1
            // 
            this.bcGroupBox1.Controls.Add(this.txtReporter);
            this.bcGroupBox1.Controls.Add(this.txtTitle);
            this.bcGroupBox1.Controls.Add(this.txtReported);
            this.bcGroupBox1.Controls.Add(this.txtReportedUnit);
            this.bcGroupBox1.Caption = "举报投诉信息";
            this.bcGroupBox1.Controls.Add(this.custDataDict1);
            this.bcGroupBox1.Controls.Add(this.memMarks);
            this.bcGroupBox1.Controls.Add(this.memReply);
            this.bcGroupBox1.Controls.Add(this.lbReply);
            this.bcGroupBox1.Controls.Add(this.bcLabel8);
            this.bcGroupBox1.Controls.Add(this.bcLabel1);
            this.bcGroupBox1.Controls.Add(this.bcPanel1);
            this.bcGroupBox1.Controls.Add(this.bcButton1);
            this.bcGroupBox1.Controls.Add(this.lbReportedCompany);
            this.bcGroupBox1.Controls.Add(this.lbProof);
            this.bcGroupBox1.Controls.Add(this.lbMarks);
            this.bcGroupBox1.Controls.Add(this.lbReported);
            this.bcGroupBox1.Controls.Add(this.lbReport);
            this.bcGroupBox1.Location = new System.Drawing.Point(19, 2);
            this.bcGroupBox1.Name = "bcGroupBox1";
            this.bcGroupBox1.Size = new System.Drawing.Size(686, 462);
            this.bcGroupBox1.TabIndex = 0;
            this.bcGroupBox1.Text = "举报投诉信息";
            // 
            // bcPanel1
            // 
            this.bcPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.bcPanel1.Appearance.Options.UseBackColor = true;
            this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel1.Controls.Add(this.ucAddImageButton1);
            this.bcPanel1.Location = new System.Drawing.Point(122, 252);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(600, 25);
            this.bcPanel1.TabIndex = 51;
            // 
            // ucAddImageButton1
            // 
            this.ucAddImageButton1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ucAddImageButton1.Appearance.Options.UseBackColor = true;
            this.ucAddImageButton1.ChemicalVisible = true;
            this.ucAddImageButton1.fileByte = null;
            this.ucAddImageButton1.filePath = null;
            this.ucAddImageButton1.IsRegister = true;
            this.ucAddImageButton1.Location = new System.Drawing.Point(0, 2);
            this.ucAddImageButton1.Name = "ucAddImageButton1";
            this.ucAddImageButton1.Size = new System.Drawing.Size(500, 21);
            this.ucAddImageButton1.TabIndex = 7;
            // 
            // custDataDict1
            // 
            this.custDataDict1.CODE = "10";
            this.custDataDict1.IsMustInput = false;
            this.custDataDict1.Location = new System.Drawing.Point(122, 24);
            this.custDataDict1.MustInputMsg = "";
            this.custDataDict1.Name = "custDataDict1";
            this.custDataDict1.PARENTID = 0;
            this.custDataDict1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.custDataDict1.Properties.Appearance.Options.UseBackColor = true;
            this.custDataDict1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.custDataDict1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.custDataDict1.Size = new System.Drawing.Size(194, 21);
            this.custDataDict1.TabIndex = 1;
            this.custDataDict1.SelectedIndexChanged += new System.EventHandler(this.custDataDict1_SelectedIndexChanged);
            // 
            // txtReporter
            // 
            this.txtReporter.IsMustInput = true;
            this.txtReporter.Location = new System.Drawing.Point(427, 24);
            this.txtReporter.MustInputMsg = "";
            this.txtReporter.Name = "txtReporter";
            this.txtReporter.PasswordChar = '\0';
            this.txtReporter.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.txtReporter.Properties.Appearance.Options.UseBackColor = true;
            this.txtReporter.Size = new System.Drawing.Size(194, 21);
            this.txtReporter.TabIndex = 2;
            // 
            // txtTitle
            // 
            this.txtTitle.IsMustInput = true;
            this.txtTitle.Location = new System.Drawing.Point(122, 47);
            this.txtTitle.MustInputMsg = "标题";
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.PasswordChar = '\0';
            this.txtTitle.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.txtTitle.Properties.Appearance.Options.UseBackColor = true;
            this.txtTitle.Size = new System.Drawing.Size(500, 21);
            this.txtTitle.TabIndex = 3;
            // 
            // txtReported
            // 
            this.txtReported.IsMustInput = true;
            this.txtReported.Location = new System.Drawing.Point(122, 70);
            this.txtReported.MustInputMsg = "";
            this.txtReported.Name = "txtReported";
            this.txtReported.PasswordChar = '\0';
            this.txtReported.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.txtReported.Properties.Appearance.Options.UseBackColor = true;
            this.txtReported.Size = new System.Drawing.Size(500, 21);
            this.txtReported.TabIndex = 4;
            // 
            // txtReportedUnit
            // 
            this.txtReportedUnit.IsMustInput = true;
            this.txtReportedUnit.Location = new System.Drawing.Point(122, 93);
            this.txtReportedUnit.MustInputMsg = "";
            this.txtReportedUnit.Name = "txtReportedUnit";
            this.txtReportedUnit.PasswordChar = '\0';
            this.txtReportedUnit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.txtReportedUnit.Properties.Appearance.Options.UseBackColor = true;
            this.txtReportedUnit.Size = new System.Drawing.Size(499, 21);
            this.txtReportedUnit.TabIndex = 5;
            // 
            // memMarks
            // 
            this.memMarks.IsMustInput = true;
            this.memMarks.Location = new System.Drawing.Point(122, 116);
            this.memMarks.MustInputMsg = "事件描述";
            this.memMarks.Name = "memMarks";
            this.memMarks.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.memMarks.Properties.Appearance.Options.UseBackColor = true;
            this.memMarks.Size = new System.Drawing.Size(500, 134);
            this.memMarks.TabIndex = 6;
            // 
            // memReply
            // 
            this.memReply.Enabled = false;
            this.memReply.IsMustInput = false;
            this.memReply.Location = new System.Drawing.Point(122, 278);
            this.memReply.MustInputMsg = "";
            this.memReply.Name = "memReply";
            this.memReply.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.memReply.Properties.Appearance.Options.UseBackColor = true;
            this.memReply.Size = new System.Drawing.Size(500, 182);
            this.memReply.TabIndex = 8;
            // 
            // lbReply
            // 
            this.lbReply.AutoSize = true;
            this.lbReply.Location = new System.Drawing.Point(73, 278);
            this.lbReply.Name = "lbReply";
            this.lbReply.Size = new System.Drawing.Size(43, 14);
            this.lbReply.TabIndex = 50;
            this.lbReply.Text = "反馈：";
            // 
            // bcLabel8
            // 
            this.bcLabel8.AutoSize = true;
            this.bcLabel8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bcLabel8.Location = new System.Drawing.Point(75, 28);
            this.bcLabel8.Name = "bcLabel8";
            this.bcLabel8.Size = new System.Drawing.Size(41, 12);
            this.bcLabel8.TabIndex = 48;
            this.bcLabel8.Text = "类型：";
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bcLabel1.Location = new System.Drawing.Point(75, 51);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(41, 12);
            this.bcLabel1.TabIndex = 32;
            this.bcLabel1.Text = "标题：";
            // 
            // bcButton1
            // 
            this.bcButton1.Location = new System.Drawing.Point(542, 252);
            this.bcButton1.Name = "bcButton1";
            this.bcButton1.Size = new System.Drawing.Size(80, 23);
            this.bcButton1.TabIndex = 9;
            this.bcButton1.Text = "继续添加";
            this.bcButton1.UseVisualStyleBackColor = false;
            this.bcButton1.Click += new System.EventHandler(this.bcButton1_Click);
            this.bcButton1.Visible = false;
            // 
            // lbReportedCompany
            // 
            this.lbReportedCompany.Location = new System.Drawing.Point(8, 96);
            this.lbReportedCompany.Name = "lbReportedCompany";
            this.lbReportedCompany.Size = new System.Drawing.Size(108, 14);
            this.lbReportedCompany.TabIndex = 40;
            this.lbReportedCompany.Text = "被举报对象单位：";
            this.lbReportedCompany.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbProof
            // 
            this.lbProof.AutoSize = true;
            this.lbProof.Location = new System.Drawing.Point(49, 255);
            this.lbProof.Name = "lbProof";
            this.lbProof.Size = new System.Drawing.Size(67, 14);
            this.lbProof.TabIndex = 37;
            this.lbProof.Text = "相关证据：";
            // 
            // lbMarks
            // 
            this.lbMarks.AutoSize = true;
            this.lbMarks.Location = new System.Drawing.Point(49, 119);
            this.lbMarks.Name = "lbMarks";
            this.lbMarks.Size = new System.Drawing.Size(67, 14);
            this.lbMarks.TabIndex = 36;
            this.lbMarks.Text = "事件描述：";
            // 
            // lbReported
            // 
            this.lbReported.Location = new System.Drawing.Point(5, 73);
            this.lbReported.Name = "lbReported";
            this.lbReported.Size = new System.Drawing.Size(111, 14);
            this.lbReported.TabIndex = 35;
            this.lbReported.Text = "被举报对象：";
            this.lbReported.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbReport
            // 
            this.lbReport.Location = new System.Drawing.Point(366, 27);
            this.lbReport.Name = "lbReport";
            this.lbReport.Size = new System.Drawing.Size(55, 14);
            this.lbReport.TabIndex = 34;
            this.lbReport.Text = "举报人：";
            this.lbReport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 466);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(724, 38);
            this.ucSaveControl1.TabIndex = 11;
            this.ucSaveControl1.OnSave += new System.EventHandler(this.ucSaveControl1_OnSave);
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.ucSaveControl1_OnSubmit);
            // 
            // frmRepComEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 504);
            this.Controls.Add(this.ucSaveControl1);
            this.Controls.Add(this.bcGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "frmRepComEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "举报投诉";
            this.Load += new System.EventHandler(this.frmComplaintInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).EndInit();
            this.bcGroupBox1.ResumeLayout(false);
            this.bcGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.custDataDict1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReporter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReported.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportedUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memMarks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memReply.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
