/*
 * Edit form for an ID-card document, with front and back images, personal fields, a validity
 * period and a type selection. The constructor picks a new, edit or view-only mode from the passed
 * record. Load creates the document helper, then fills the controls through ShowForm when a record
 * exists. The Save and Submit buttons both run Save, which validates the inputs, asks for
 * confirmation, copies the controls into the entity and hands it to the helper with a flag that
 * tells saving from submitting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using PIS.Entities;
using CommonCtrls;
using CommonCtrls.BaseCtrls;
using PIS.Web;
using PIS.Utils;
using WebAccess;
using System.Drawing.Imaging;
using KernelUtils;
using MsgMgr;


namespace DrabeVia
{
    public class Identity_Edit : frmBase
    {
        /// <summary>
        /// Entity shown and saved by the form; it is filled by ShowForm when editing, or created in
        /// Save for a new record, so a later Save updates the same object.
        /// </summary>
        PIS.Entities.SYS_DOC_IDCARD bs;
        /// <summary>
        /// Record passed to the constructor; it stays null when the argument is null or not a
        /// VL_SYS_DOC, which puts the form in new mode.
        /// </summary>
        VL_SYS_DOC view;
        /// <summary>
        /// Created in Load and used by ShowForm and Save, so neither may run before Load.
        /// </summary>
        DocumentHelper br;

        bool IsEnabled = true;
        /// <summary>
        /// The title suffix follows the record: no record means new, status 保存 means edit, and any
        /// other status means view. In view mode, when Statics.E_ID is null or empty, the form
        /// shows only the close button and disables the type list, the group box inputs and both
        /// image buttons.
        /// </summary>
        public Identity_Edit(object ob)
        {
            InitializeComponent();
            if (ob != null)
            {
                view = ob as VL_SYS_DOC;

            }
            if (view == null)
            {

              
                this.Text += " - 新增";
            }
            else if (view.STATUS == Helper.GetEnumStr(SysEnums.ApplyStatus.保存))
            {
                this.Text += " - 编辑";
            }
            else
            {
                this.Text += " - 查看";

                //非外网点击修改
                if (PIS.Utils.Statics.E_ID == "" || PIS.Utils.Statics.E_ID==null)
                {
                    ucSaveControl1.IsShowCloseOnly = true;
                    IsEnabled = false;
                    this.ucIdentity_TypeList1.SetEnabled(false);

                    this.ucIdentity_TypeList1.SetEnabled(this.bcGroupBox1, false);
                    this.picControlFan.SetBtnEnabled(false);
                    this.picControlZheng.SetBtnEnabled(false);

                }
            }
        }

        /// <summary>
        /// Dates are cleared before ShowForm, so a new record starts with empty birthday and
        /// validity fields.
        /// </summary>
        private void Identity_Edit_Load(object sender, EventArgs e)
        {
            this.twoTime1.SetNullDate();
            this.dtBIRTHDAY.EditValue = null;

            picControlZheng._InputButtonText = "选择身份证正面";
            picControlFan._InputButtonText = "选择身份证背面";

            picControlZheng.TITLE_TEXT = "身份证正面";
            picControlFan.TITLE_TEXT = "身份证背面";

            // The helper must exist before ShowForm, which loads the entity through it.
            br = new DocumentHelper(this);

            if (view != null)
            {
                ShowForm();
            }
        }


        #region 显示

        void ShowForm()
        {
            if (view != null)
            {
                // Loads the full entity by the record's ID; the list view row only supplies the
                // key.
                bs = br.GetOneByID<PIS.Web.SYS_DOC_IDCARD, PIS.Entities.SYS_DOC_IDCARD>(view.ID);

                    this.certificateInfoCertial1.CertType = bs.IDTYPE;
                    this.certificateInfoCertial1.CertNumber = bs.IDNO;      
                


                //1.证件信息
                if (bs.IDTYPE == "0203")
                {
                    // The other-name field is filled only for IDTYPE "0203".
                    this.certificateInfoCertial1.CertOtherName = bs.IDNAME;
                    this.certificateInfoCertial1.CertNumber = bs.IDNO;
                    this.certificateInfoCertial1.CertType = bs.IDTYPE;
                }

                tbLR_NAME.Text = bs.LR_NAME;
                tbSEX.Text =bs.SEX;
                dtBIRTHDAY.Value = bs.BIRTHDAY;
                tbDEPT.Text = bs.DEPT;
                tbNATIONAL.Text = bs.NATIONAL;
                txtAddress.Text = bs.ADDRESS;

                //2.身份证页面
                picControlFan.Image = bs.DATA_BACK;
                picControlZheng.Image = bs.DATA;

                //4.证书类别
                ucIdentity_TypeList1.SetSelectItem(bs.TYPE);

                twoTime1.BeginTime = bs.VALID_BEGIN;
                twoTime1.EndTime = bs.VALID_END;

                //2012-12-18 增加对证件审核同意的显示
                this.certificate_Audit_Info1.ShowForm(bs);


                // Repeats the constructor's close-only rule using the loaded entity's status.
                if (PIS.Utils.Statics.E_ID == "" || PIS.Utils.Statics.E_ID == null)
                {
                    if (bs.STATUS != Helper.GetEnumStr(SysEnums.ApplyStatus.保存))
                    {
                        ucSaveControl1.IsShowCloseOnly = true;
                    }
                }
            }
        }

        #endregion

        #region 按钮事件

        /// <summary>
        /// On success the buttons are disabled and the result is passed to the base Close overload;
        /// on failure the buttons stay enabled, so the user can correct the input and retry.
        /// </summary>
        private void ucSaveControl1_OnSave(object sender, EventArgs e)
        {
            bool flag = Save(false);
            ShowSaveMsg(flag);
            ((UCSaveControl)sender).SetBtnEnabled(!flag);

            this.Close(flag);
        }

        private void ucSaveControl1_OnSubmit(object sender, EventArgs e)
        {
            bool flag = Save(true);
            ShowSubmitMsg(flag);
            ((UCSaveControl)sender).SetBtnEnabled(!flag);
            this.Close(flag);
        }
        #endregion

        #region 业务操作

        /// <summary>
        /// Checks run in a fixed order, and the first failure shows a message and returns false
        /// before anything is written to bs. ISSUBMIT is passed both to the confirmation prompt and
        /// to the save descriptor.
        /// </summary>
        bool Save(bool ISSUBMIT)
        {

            if (this.picControlZheng.Image == null)
            {
                this.ShowMsg("请选择[" + picControlZheng.TITLE_TEXT + "]");
                return false;
            }

            if (this.picControlFan.Image == null)
            {
                this.ShowMsg("请选择[" + picControlFan.TITLE_TEXT + "]");
                return false;
            }

            // Year 1 marks an unset DateTime, as the designer defaults of DateTime(0) show, so
            // ordering is only checked when both ends are set. Example: begin and end on the same
            // day gives begin >= end, and the save is rejected.
            if (!twoTime1.IsNullValue)
            {
                if (twoTime1.BeginTime >=
                twoTime1.EndTime && twoTime1.BeginTime.Year!=1 
                && twoTime1.EndTime.Year!=1)
                {
                    this.ShowMsg("有效期限的结束时间不能小于或等于开始时间！");
                    return false;
                }
            }
            // The period is missing only when both ends are unset; a period with one end unset
            // passes both checks.
            if (twoTime1.BeginTime.Year == 1 )
            {
                if (twoTime1.EndTime.Year ==1)
                {
                    this.ShowMsg("请选择有效期限！");
                    return false;
                }
            }

            string msg = "";

            // Messages from both controls are concatenated so the user sees every missing required
            // field at once.
            msg += this.ucIdentity_TypeList1.CheckInputMsg(bcGroupBox1);
            msg += this.certificateInfoCertial1.CheckInputMsg(bcGroupBox1);

            if (msg.Trim() != "")
            {
                MsgError(msg);
                return false;
            }
            // A selection of "," is treated as nothing chosen.
            if (ucIdentity_TypeList1.GetSelectItem() == ",")
            {
                ShowMsg("请选择职务！");
                return false;
            }
            // Validation finishes before the confirmation prompt; a declined prompt returns false
            // with bs unchanged.
            if (!base.ShowConfirmMsg(ISSUBMIT))
            {
                return false;
            }




            if (this.bs == null)
                this.bs = new PIS.Entities.SYS_DOC_IDCARD();

            bs.IDNO = certificateInfoCertial1.CertNumber;
            // NO is kept equal to the certificate number.
            bs.NO = bs.IDNO;
            bs.IDTYPE = certificateInfoCertial1.CertType;
            bs.IDNAME = certificateInfoCertial1.CertOtherName;

            bs.LR_NAME = tbLR_NAME.Text.Trim();
            bs.SEX = tbSEX.Text.Trim();
            bs.BIRTHDAY =dtBIRTHDAY.Value ;
            bs.DEPT=tbDEPT.Text.Trim();
            bs.NATIONAL  = tbNATIONAL.Text.Trim();
            bs.ADDRESS = txtAddress.Text.Trim();

            //2.身份证页面
            bs.DATA_BACK = picControlFan.Image;
            bs.DATA = picControlZheng.Image;

            //4.证书类别
            bs.VALID_BEGIN = twoTime1.BeginTime;
            bs.VALID_END = twoTime1.EndTime;
            bs.TYPE = ucIdentity_TypeList1.GetSelectItem();

            //图片格式
            bs.IMAGE_EXT = picControlZheng.FileExt;

            // The descriptor tells the helper the document type and whether this is a submit; Save
            // returns the helper's result.
            ClassForSaveToDB mf = new ClassForSaveToDB();
            mf.DOC_TYPE = SysEnums.DOC_Type.身份证件;
            mf.IsSubmit = ISSUBMIT;
            return br.Save1(bs, mf); 
        }

      

        #endregion

        #region Windows Form Designer generated code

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
        /// The designer code wires the save and submit events to the handlers above and sets the
        /// birthday picker's allowed range.
        /// </summary>
        private void InitializeComponent()
        {
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.ucIdentity_TypeList1 = new CommonCtrls.UCIdentity_TypeList();
            this.bcGroupBox1 = new CommonCtrls.BaseCtrls.BCGroupBox();
            this.tbLR_NAME = new CommonCtrls.BaseCtrls.BCTextBox();
            this.tbSEX = new CommonCtrls.BaseCtrls.BCTextBox();
            this.tbNATIONAL = new CommonCtrls.BaseCtrls.BCTextBox();
            this.dtBIRTHDAY = new CommonCtrls.BaseCtrls.BCDataTimePicker();
            this.txtAddress = new CommonCtrls.BaseCtrls.BCMemoEdit();
            this.tbDEPT = new CommonCtrls.BaseCtrls.BCTextBox();
            this.twoTime1 = new CommonCtrls.TwoTime();
            this.bcLabel7 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel6 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel5 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel4 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel8 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.certificate_Audit_Info1 = new CommonCtrls.Certificate_Audit_Info();
            this.picControlFan = new CommonCtrls.picControl();
            this.picControlZheng = new CommonCtrls.picControl();
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.certificateInfoCertial1 = new CommonCtrls.CertificateInfoCertial();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).BeginInit();
            this.bcGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLR_NAME.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSEX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNATIONAL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBIRTHDAY.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBIRTHDAY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDEPT.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bcPanel1
            // 
            this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel1.Controls.Add(this.ucIdentity_TypeList1);
            this.bcPanel1.Controls.Add(this.bcGroupBox1);
            this.bcPanel1.Controls.Add(this.certificate_Audit_Info1);
            this.bcPanel1.Controls.Add(this.picControlFan);
            this.bcPanel1.Controls.Add(this.picControlZheng);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(914, 595);
            this.bcPanel1.TabIndex = 4;
            // 
            // ucIdentity_TypeList1
            // 
            this.ucIdentity_TypeList1.ChemicalVisible = true;
            this.ucIdentity_TypeList1.IsRegister = true;
            this.ucIdentity_TypeList1.Location = new System.Drawing.Point(450, 354);
            this.ucIdentity_TypeList1.Name = "ucIdentity_TypeList1";
            this.ucIdentity_TypeList1.Size = new System.Drawing.Size(172, 238);
            this.ucIdentity_TypeList1.TabIndex = 18;
            // 
            // bcGroupBox1
            // 
            this.bcGroupBox1.Caption = "证件信息";
            this.bcGroupBox1.Controls.Add(this.certificateInfoCertial1);
            this.bcGroupBox1.Controls.Add(this.tbLR_NAME);
            this.bcGroupBox1.Controls.Add(this.tbSEX);
            this.bcGroupBox1.Controls.Add(this.tbNATIONAL);
            this.bcGroupBox1.Controls.Add(this.dtBIRTHDAY);
            this.bcGroupBox1.Controls.Add(this.txtAddress);
            this.bcGroupBox1.Controls.Add(this.tbDEPT);
            this.bcGroupBox1.Controls.Add(this.twoTime1);
            this.bcGroupBox1.Controls.Add(this.bcLabel7);
            this.bcGroupBox1.Controls.Add(this.bcLabel6);
            this.bcGroupBox1.Controls.Add(this.bcLabel5);
            this.bcGroupBox1.Controls.Add(this.bcLabel4);
            this.bcGroupBox1.Controls.Add(this.bcLabel8);
            this.bcGroupBox1.Controls.Add(this.bcLabel3);
            this.bcGroupBox1.Controls.Add(this.bcLabel2);
            this.bcGroupBox1.Location = new System.Drawing.Point(16, 354);
            this.bcGroupBox1.Name = "bcGroupBox1";
            this.bcGroupBox1.Size = new System.Drawing.Size(432, 239);
            this.bcGroupBox1.TabIndex = 16;
            this.bcGroupBox1.Text = "证件信息";
            // 
            // tbLR_NAME
            // 
            this.tbLR_NAME.IsMustInput = true;
            this.tbLR_NAME.Location = new System.Drawing.Point(109, 24);
            this.tbLR_NAME.MustInputMsg = "姓名";
            this.tbLR_NAME.Name = "tbLR_NAME";
            this.tbLR_NAME.PasswordChar = '\0';
            this.tbLR_NAME.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.tbLR_NAME.Properties.Appearance.Options.UseBackColor = true;
            this.tbLR_NAME.Size = new System.Drawing.Size(316, 21);
            this.tbLR_NAME.TabIndex = 1;
            // 
            // tbSEX
            // 
            this.tbSEX.IsMustInput = true;
            this.tbSEX.Location = new System.Drawing.Point(109, 47);
            this.tbSEX.MustInputMsg = "性别";
            this.tbSEX.Name = "tbSEX";
            this.tbSEX.PasswordChar = '\0';
            this.tbSEX.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.tbSEX.Properties.Appearance.Options.UseBackColor = true;
            this.tbSEX.Size = new System.Drawing.Size(139, 21);
            this.tbSEX.TabIndex = 2;
            // 
            // tbNATIONAL
            // 
            this.tbNATIONAL.IsMustInput = true;
            this.tbNATIONAL.Location = new System.Drawing.Point(303, 47);
            this.tbNATIONAL.MustInputMsg = "民族";
            this.tbNATIONAL.Name = "tbNATIONAL";
            this.tbNATIONAL.PasswordChar = '\0';
            this.tbNATIONAL.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.tbNATIONAL.Properties.Appearance.Options.UseBackColor = true;
            this.tbNATIONAL.Size = new System.Drawing.Size(122, 21);
            this.tbNATIONAL.TabIndex = 3;
            // 
            // dtBIRTHDAY
            // 
            this.dtBIRTHDAY.CustomFormat = null;
            this.dtBIRTHDAY.EditValue = new System.DateTime(((long)(0)));
            this.dtBIRTHDAY.IsMustInput = true;
            this.dtBIRTHDAY.Location = new System.Drawing.Point(109, 70);
            this.dtBIRTHDAY.MustInputMsg = "出生日期";
            this.dtBIRTHDAY.Name = "dtBIRTHDAY";
            this.dtBIRTHDAY.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dtBIRTHDAY.Properties.Appearance.Options.UseBackColor = true;
            this.dtBIRTHDAY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtBIRTHDAY.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.dtBIRTHDAY.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtBIRTHDAY.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.dtBIRTHDAY.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtBIRTHDAY.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.dtBIRTHDAY.Properties.MaxValue = new System.DateTime(2061, 6, 21, 12, 8, 2, 838);
            this.dtBIRTHDAY.Properties.MinValue = new System.DateTime(1931, 6, 21, 12, 8, 2, 838);
            this.dtBIRTHDAY.Properties.ShowWeekNumbers = true;
            this.dtBIRTHDAY.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtBIRTHDAY.Size = new System.Drawing.Size(139, 21);
            this.dtBIRTHDAY.TabIndex = 4;
            this.dtBIRTHDAY.Value = new System.DateTime(((long)(0)));
            // 
            // txtAddress
            // 
            this.txtAddress.IsMustInput = true;
            this.txtAddress.Location = new System.Drawing.Point(109, 93);
            this.txtAddress.MustInputMsg = "住址";
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.txtAddress.Properties.Appearance.Options.UseBackColor = true;
            this.txtAddress.Size = new System.Drawing.Size(316, 44);
            this.txtAddress.TabIndex = 5;
            // 
            // tbDEPT
            // 
            this.tbDEPT.IsMustInput = true;
            this.tbDEPT.Location = new System.Drawing.Point(109, 189);
            this.tbDEPT.MustInputMsg = "签发机关";
            this.tbDEPT.Name = "tbDEPT";
            this.tbDEPT.PasswordChar = '\0';
            this.tbDEPT.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.tbDEPT.Properties.Appearance.Options.UseBackColor = true;
            this.tbDEPT.Size = new System.Drawing.Size(317, 21);
            this.tbDEPT.TabIndex = 7;
            // 
            // twoTime1
            // 
            this.twoTime1.BeginTime = new System.DateTime(((long)(0)));
            this.twoTime1.ChemicalVisible = true;
            this.twoTime1.EndTime = new System.DateTime(((long)(0)));
            this.twoTime1.IsRegister = true;
            this.twoTime1.LabelText = "有效期限";
            this.twoTime1.Location = new System.Drawing.Point(109, 213);
            this.twoTime1.Name = "twoTime1";
            this.twoTime1.Size = new System.Drawing.Size(206, 21);
            this.twoTime1.TabIndex = 8;
            // 
            // bcLabel7
            // 
            this.bcLabel7.AutoSize = true;
            this.bcLabel7.Location = new System.Drawing.Point(36, 220);
            this.bcLabel7.Name = "bcLabel7";
            this.bcLabel7.Size = new System.Drawing.Size(67, 14);
            this.bcLabel7.TabIndex = 7;
            this.bcLabel7.Text = "有效期限：";
            // 
            // bcLabel6
            // 
            this.bcLabel6.AutoSize = true;
            this.bcLabel6.Location = new System.Drawing.Point(36, 192);
            this.bcLabel6.Name = "bcLabel6";
            this.bcLabel6.Size = new System.Drawing.Size(67, 14);
            this.bcLabel6.TabIndex = 6;
            this.bcLabel6.Text = "签发机关：";
            // 
            // bcLabel5
            // 
            this.bcLabel5.AutoSize = true;
            this.bcLabel5.Location = new System.Drawing.Point(36, 73);
            this.bcLabel5.Name = "bcLabel5";
            this.bcLabel5.Size = new System.Drawing.Size(67, 14);
            this.bcLabel5.TabIndex = 5;
            this.bcLabel5.Text = "出生日期：";
            // 
            // bcLabel4
            // 
            this.bcLabel4.AutoSize = true;
            this.bcLabel4.Location = new System.Drawing.Point(254, 50);
            this.bcLabel4.Name = "bcLabel4";
            this.bcLabel4.Size = new System.Drawing.Size(43, 14);
            this.bcLabel4.TabIndex = 4;
            this.bcLabel4.Text = "民族：";
            // 
            // bcLabel8
            // 
            this.bcLabel8.AutoSize = true;
            this.bcLabel8.Location = new System.Drawing.Point(60, 96);
            this.bcLabel8.Name = "bcLabel8";
            this.bcLabel8.Size = new System.Drawing.Size(43, 14);
            this.bcLabel8.TabIndex = 2;
            this.bcLabel8.Text = "住址：";
            // 
            // bcLabel3
            // 
            this.bcLabel3.AutoSize = true;
            this.bcLabel3.Location = new System.Drawing.Point(60, 50);
            this.bcLabel3.Name = "bcLabel3";
            this.bcLabel3.Size = new System.Drawing.Size(43, 14);
            this.bcLabel3.TabIndex = 3;
            this.bcLabel3.Text = "性别：";
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.Location = new System.Drawing.Point(60, 27);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(43, 14);
            this.bcLabel2.TabIndex = 2;
            this.bcLabel2.Text = "姓名：";
            // 
            // certificate_Audit_Info1
            // 
            this.certificate_Audit_Info1.ChemicalVisible = true;
            this.certificate_Audit_Info1.IsRegister = true;
            this.certificate_Audit_Info1.Location = new System.Drawing.Point(625, 354);
            this.certificate_Audit_Info1.Name = "certificate_Audit_Info1";
            this.certificate_Audit_Info1.Size = new System.Drawing.Size(271, 238);
            this.certificate_Audit_Info1.TabIndex = 15;
            // 
            // picControlFan
            // 
            this.picControlFan.AllowInvert = false;
            this.picControlFan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picControlFan.ChemicalVisible = true;
            this.picControlFan.FileExt = "";
            this.picControlFan.IsRegister = true;
            this.picControlFan.Location = new System.Drawing.Point(471, 7);
            this.picControlFan.Name = "picControlFan";
            this.picControlFan.Size = new System.Drawing.Size(425, 345);
            this.picControlFan.TabIndex = 5;
            this.picControlFan.TITLE_TEXT = "身份证反面";
            // 
            // picControlZheng
            // 
            this.picControlZheng.AllowInvert = false;
            this.picControlZheng.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picControlZheng.ChemicalVisible = true;
            this.picControlZheng.FileExt = "";
            this.picControlZheng.IsRegister = true;
            this.picControlZheng.Location = new System.Drawing.Point(16, 7);
            this.picControlZheng.Name = "picControlZheng";
            this.picControlZheng.Size = new System.Drawing.Size(425, 345);
            this.picControlZheng.TabIndex = 4;
            this.picControlZheng.TITLE_TEXT = "身份证正面";
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 611);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(914, 41);
            this.ucSaveControl1.TabIndex = 5;
            this.ucSaveControl1.OnSave += new System.EventHandler(this.ucSaveControl1_OnSave);
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.ucSaveControl1_OnSubmit);
            // 
            // certificateInfoCertial1
            // 
            this.certificateInfoCertial1.CertNumber = "";
            this.certificateInfoCertial1.CertOtherName = "";
            this.certificateInfoCertial1.CertType = "";
            this.certificateInfoCertial1.ChemicalVisible = true;
            this.certificateInfoCertial1.IsRegister = true;
            this.certificateInfoCertial1.Location = new System.Drawing.Point(20, 139);
            this.certificateInfoCertial1.Name = "certificateInfoCertial1";
            this.certificateInfoCertial1.Size = new System.Drawing.Size(309, 50);
            this.certificateInfoCertial1.TabIndex = 9;
            // 
            // Identity_Edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(914, 652);
            this.Controls.Add(this.ucSaveControl1);
            this.Controls.Add(this.bcPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Identity_Edit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "身份证维护";
            this.Load += new System.EventHandler(this.Identity_Edit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).EndInit();
            this.bcGroupBox1.ResumeLayout(false);
            this.bcGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLR_NAME.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSEX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNATIONAL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBIRTHDAY.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBIRTHDAY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDEPT.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.picControl picControlFan;
        private CommonCtrls.picControl picControlZheng;
        private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox1;
        private CommonCtrls.TwoTime twoTime1;
        private CommonCtrls.BaseCtrls.BCDataTimePicker dtBIRTHDAY;
        private CommonCtrls.BaseCtrls.BCTextBox tbDEPT;
        private CommonCtrls.BaseCtrls.BCTextBox tbNATIONAL;
        private CommonCtrls.BaseCtrls.BCTextBox tbSEX;
        private CommonCtrls.BaseCtrls.BCTextBox tbLR_NAME;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel7;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel6;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel5;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel4;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel3;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel2;
        private CommonCtrls.Certificate_Audit_Info certificate_Audit_Info1;
        private CommonCtrls.UCIdentity_TypeList ucIdentity_TypeList1;
        private CommonCtrls.BaseCtrls.BCMemoEdit txtAddress;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel8;
        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.CertificateInfoCertial certificateInfoCertial1;
    }
}
