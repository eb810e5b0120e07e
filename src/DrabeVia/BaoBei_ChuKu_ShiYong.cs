/*
 * A Windows Forms dialog for recording a chemical's use outbound from a warehouse, or viewing an
 * existing record passed to the constructor. Choosing a chemical, choosing a warehouse, or a unit
 * change raised elsewhere all rebuild the "name|code|unit" key in chemcial and call DoChanged.
 * DoChanged fetches current stock for that key and warehouse, caps the quantity at it and resets
 * the quantity to zero. Load sizes the form and shows the reason boxes from the record's status,
 * then calls ShowForm to fill the controls. Submit and nullify both run Save, which validates,
 * confirms twice and writes the record through WarehouseOutputHelper.
 */
using System;
using System.Windows.Forms;

using System.Collections.Generic;


using System.Data.Linq;




using PIS.Entities;
using CommonCtrls;
using WebAccess;
using PIS.Utils;

namespace DrabeVia
{
    public class BaoBei_ChuKu_ShiYong : frmBase
    {
        #region frmSelect 选择框模板

        /// <summary>
        /// Record being viewed. It is null for a new entry until Save creates one, and Load,
        /// ShowForm and Save all read it.
        /// </summary>
        BS_WAREHOUSE_OUTPUT bs;

        /// <summary>
        /// Returns the quantity control's current unit, or "" when the unit is null or empty, so
        /// callers never get null.
        /// </summary>
        public string CATE_CODE
        {
            get
            {
                string strRet = "";

                string unit = ucQty1.Unit;

                if (!string.IsNullOrEmpty(unit))
                {
                    strRet = unit;                    
                }

                return strRet;
            }
        }

        /// <summary>
        /// Composite key "name|code|unit" passed to GetCurStore in DoChanged.
        /// </summary>
        public string chemcial = "";

        /// <summary>
        /// 构造函数
        /// </summary>        
        public BaoBei_ChuKu_ShiYong(object o)
        {
            InitializeComponent();
            this.Subscribe<EventArgs<CustChemicalCombox, string>>().HandlerOne += BaoBei_ChuKu_ShiYong_HandlerOne;
            NotifyAndSubscribe.Subscribe<EventArgs<WebAccessBase, BS_WAREHOUSE_OUTPUT, string, int, string>>().HandlerOne += BaoBei_ChuKu_ShiYong_HandlerOne;

            // A non-null argument means viewing: the title gets the " - 查看" suffix that Load later
            // compares against, and quantity and warehouse are locked.
            if (o != null)
            {
                bs = o as BS_WAREHOUSE_OUTPUT;
                this.Text += " - 查看";
                ucSaveControl1.IsShowCloseOnly = true;
                bcMemoEdit1.Visible = false;
                bcLabel4.Visible = false;
                ucQty1.Enabled = false;
                select_Storage1.SetEnabled(bcGroupBox1, false);
            }
            else
            {
                this.Text += " - 新增";
            }

        }

        //化学品
        private void BaoBei_ChuKu_ShiYong_HandlerOne(object sender, EventArgs<WebAccessBase, BS_WAREHOUSE_OUTPUT, string, int, string> e)
        {
            // Keeps the first two parts and puts the current unit in third place. For example,
            // "A|B|kg" with unit "L" becomes "A|B|L", and "A|B" becomes "A|B|L". A single-part key
            // such as "" is left unchanged, but stock is still refreshed.
            string[] strArray = chemcial.Split('|');
            if (strArray.Length == 3)
            {
                this.chemcial = strArray[0] + "|" + strArray[1] + "|" + this.CATE_CODE;
            }
            else if (strArray.Length > 1)
            {
                chemcial = chemcial + "|" + this.CATE_CODE;
            }

            DoChanged();
        }

        //设置单位
        private void BaoBei_ChuKu_ShiYong_HandlerOne(object sender, EventArgs<CustChemicalCombox, string> e)
        {
            // Arg1 carries the unit chosen for the chemical; it becomes the next CATE_CODE value.
            ucQty1.Unit = e.Arg1;
        }

        private void BaoBei_ChuKu_ShiYong_Load(object sender, EventArgs e)
        {
            ucQty1.TipText = "当前库存";

            if (bs == null)
            {
                 // In new mode the save button is hidden.
                 ucSaveControl1.IsShowSave = false;
            }

            bcMemoEdit1.Visible = false;
            bcLabel4.Visible = false;
            // Base height with the reason boxes hidden; the branches below raise it as they reveal
            // rows.
            this.Height = 284;

            // View mode is detected by the exact title, the designer's "使用出库" plus the
            // constructor's suffix, so renaming either breaks this check.
            if (this.Text == "使用出库 - 查看")
            {
                // Status "9106": the cancel reason becomes a required, editable field, and the
                // nullify button is shown.
                if (bs.STATUS == "9106")
                {
                    bcMemoEdit1.Visible = true;
                    bcMemoEdit1.IsMustInput = true;
                    bcLabel4.Visible = true;
                    bcMemoEdit1.Enabled = true;
                    bcMemoEdit1.Text = bs.CANCEL_REASON;
                    this.Height = 350;
                    ucSaveControl1.IsShowNullify = true;

                    // ISAPPLY 2 also shows the refusal reason, making the height 350 + 64 = 414.
                    // Both boxes become read-only and only Close remains.
                    if (bs.ISAPPLY == 2)
                    {
                        this.Height += 64;
                        this.bcLabel5.Visible = true;
                        this.bcMemoEdit2.Visible = true;
                        bcMemoEdit2.Text = bs.REFUSEINFO;
                        ucSaveControl1.IsShowNullify = false;
                        ucSaveControl1.IsShowCloseOnly = true;
                        this.bcMemoEdit1.Enabled = false;
                        this.bcMemoEdit2.Enabled = false;
                    }
                }

                // Status "9104": the cancel-reason row appears only when a reason was stored.
                if (bs.STATUS == "9104")
                {
                    if (bs.CANCEL_REASON != null)
                    {
                        bcMemoEdit1.Text = bs.CANCEL_REASON;
                        bcMemoEdit1.Visible = true;
                        this.Height = 350;
                        bcLabel4.Visible = true;
                    }
                    else
                    {
                        bcMemoEdit1.Visible = false;
                        bcLabel4.Visible = false;
                        this.Height = 284;
                    }

                    ucSaveControl1.IsShowCloseOnly = true;
                }
            }
            // Runs last so its own height change for status "9109" adds to the height chosen
            // above.
            ShowForm();
        }

        #endregion frmSelect 选择框模板

        #region 按钮事件

        /// <summary>
        /// 保存
        /// </summary>
        void btnSave_Click(object sender, EventArgs e)
        {
            // On success the button is disabled so a second submit can't run, and the result is
            // returned through Close.
            bool doResult = Save();
            //显示提交成功窗体
            this.ShowSubmitMsg(doResult);
            //让按钮失效
            ((UCSaveControl)sender).SetBtnEnabled(!doResult);
            //设置返回值
            this.Close(doResult);
        }

        public bool Save()
        {
            string strErrMsg = "";
            //输入判断
            strErrMsg = CheckInputMsg(bcGroupBox1);

            // The required-input check runs before bs is created, so a failed check leaves the
            // record untouched.
            if (strErrMsg.Trim() != "")
            {
                MsgError(strErrMsg);
                return false;
            }
            if (bs == null)
            {
                bs = new BS_WAREHOUSE_OUTPUT();
            }

            string s_storageSelectID = select_Storage1.GetSelectStorageID();
            // The warehouse selector returns the literal "false" when the chosen warehouse can't
            // be used.
            if (s_storageSelectID == "false")//判断仓库是否可用
            {
                MsgError("该仓库未完成上报，请更换其他仓库");
                return false; 
            }

            //确认
            if (!ShowConfirmMsg(true)) return false;

            // A second confirmation follows the generic one; cancelling either aborts without
            // saving.
            if (MsgConfirm("请再次确认信息的准确性，一旦提交将无法修改！") == DialogResult.Cancel)
            {
                return false;
            }

            bs.WI_ID = s_storageSelectID;
            bs.WI_NAME = select_Storage1.SelectText;            

            //化学品名称+化学品CAS
            string strChemical = Convert.ToString(custChemicalCombox1.Tag);
            string[] ss;
            ss = strChemical.Split('|');

            // The Tag holds "name|code", so ss[0] is the name and ss[1] the code. With fewer than
            // two parts the chemical fields keep their previous values.
            if (ss.Length > 1)
            {
                bs.WO_PC_CATE_CODE = ss[1];
                bs.WO_PC_CATE_NAME = ss[0];
            }

            bs.WO_QTY = ucQty1.Qty;
            bs.WO_UNIT = ucQty1.Unit;
            bs.WO_CUSTODIAN = tbBaoGuanYuan.Text;
            bs.WO_REMARK = tbRemarks.Text.Trim();
            bs.CANCEL_REASON = bcMemoEdit1.Text.Trim();
            bs.RECIPIENTS_USER = txtReciUser.Text;
            bs.RECIPIENTS_REASON = txtReason.Text;

            bs.WO_TYPE = TYPE_LIST.OUTPUT_USE;
            // The stock figure saved is the label text DoChanged last wrote, not a fresh query.
            bs.WO_CUR_QTY = lblQty.Text;
            bs.WO_TO_DEPT_CODE = PIS.Utils.Statics.OrgCode;
            bs.WO_TO_DEPT_NAME = PIS.Utils.Statics.OrgName;
            bs.WO_TO_DEPT_SYS_CODE = PIS.Utils.Statics.OrgSysCode;
            bs.WO_OUTPUT_DATE = DateTime.Now;
            WarehouseOutputHelper helper = new WarehouseOutputHelper(this);
            PIS.Entities.ClassForSaveToDB classForSaveToDB = new PIS.Entities.ClassForSaveToDB();
            // IsSubmit is set, so this save is a submission rather than a draft.
            classForSaveToDB.IsSubmit = true;
            bool doResult = helper.Save1(bs, classForSaveToDB);
            return doResult;
        }

        #endregion 按钮事件

        #region frmSelect 选择框模板

        private void ShowForm()
        {
            if (bs != null)
            {
                // The warehouse is selected first, and the remaining controls are then filled from
                // the stored record.
                select_Storage1.SelectItem(bs.WI_ID);

                //化学品名称+化学品CAS
                this.custChemicalCombox1.Tag = (bs.WO_PC_CATE_NAME + "|" + bs.WO_PC_CATE_CODE);
                this.custChemicalCombox1.Text = bs.WO_PC_CATE_NAME;
                ucQty1.Qty = bs.WO_QTY;
                ucQty1.Unit = bs.WO_UNIT;
                tbBaoGuanYuan.Text = bs.WO_CUSTODIAN;
                tbRemarks.Text = bs.WO_REMARK;
                txtReciUser.Text = bs.RECIPIENTS_USER;
                txtReason.Text = bs.RECIPIENTS_REASON;
                lblQty.Text = bs.WO_CUR_QTY;

                // Status "9109" shows the stored cancel reason read-only by leaving only Close,
                // and adds 64 to the height Load chose.
                if (bs.STATUS == "9109")
                {
                    this.Height += 64;
                    bcMemoEdit1.Visible = true;
                    bcLabel4.Visible = true;
                    bcMemoEdit1.Text = bs.CANCEL_REASON;
                    ucSaveControl1.IsShowCloseOnly = true;
                }
            }
        }

        private void btnCancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion frmSelect 选择框模板

        //当选择的仓库改变构发生的事件
        void select_Storage1_OnWarehouseChanged(BS_WAREHOUSE_INFO ds)
        {
            // A null warehouse is ignored. Status 1 takes its custodian and refreshes stock,
            // status 0 clears the selection, and any other status changes nothing.
            if (ds != null)
            {                
                //判断仓库状态
                if (ds.WI_STATUS == 1)
                {
                    tbBaoGuanYuan.Text = ds.WI_CUSTODIAN_NAME;
                    DoChanged();
                }
                else if (ds.WI_STATUS == 0)
                {
                    MsgInfo("该仓库已经被锁定！");
                    select_Storage1.ShEmpty();
                }
            }
        }

        /// <summary>
        /// Every chemical or warehouse change comes through here, so the quantity already entered
        /// is reset to 0.
        /// </summary>
        private void DoChanged()
        {
            //当前库存
            StoreInfo cl_curStore = WebAccess.WarehouseHelper.Default.GetCurStore(chemcial, select_Storage1.GetSelectStorageID());
            lblQty.Text = cl_curStore.strQty;
            // An empty unit from the stock lookup falls back to the control's default.
            if (cl_curStore.Unit != "")
            {
                ucQty1.Unit = cl_curStore.Unit;
            }
            else
            {
                ucQty1.SetDefault();
            }
            ucQty1.SetUnitEnabled(true);  //默认单位可以修改
            // The upper limit is the stock just fetched, which stops the entered quantity from
            // exceeding it.
            ucQty1.SetNumMaxValue(cl_curStore.Qty);
            ucQty1.Qty = 0;
        }

        //化学品事件
        private void custChemicalCombox1_EditValueChanged(object sender, EventArgs e)
        {
            //化学品名称+化学品CAS
            string strChemical = Convert.ToString(custChemicalCombox1.Tag);
            // Expects the Tag to hold at least two '|'-separated parts, name and code, and appends
            // the current unit as the third.
            this.chemcial = strChemical.Split('|')[0] + "|" + strChemical.Split('|')[1] + "|" + this.CATE_CODE;
            DoChanged();
        }

        private void ucSaveControl1_OnNullify(object sender, EventArgs e)
        {
            // Nullifying goes through the same Save, which also writes the cancel reason from
            // bcMemoEdit1.
            bool doResult = Save();
            //显示提交成功窗体
            this.ShowSubmitMsg(doResult);
            //让按钮失效
            ((UCSaveControl)sender).SetBtnEnabled(!doResult);
            //设置返回值
            this.Close(doResult);
        }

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
        /// The reason boxes start with the cancel box visible and the refusal box hidden; Load and
        /// ShowForm override the visibility and the height set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.bcGroupBox1 = new CommonCtrls.BaseCtrls.BCGroupBox();
            this.bcMemoEdit1 = new CommonCtrls.BaseCtrls.BCMemoEdit();
            this.bcLabel4 = new CommonCtrls.BaseCtrls.BCLabel();
            this.custChemicalCombox1 = new CommonCtrls.CustChemicalCombox();
            this.select_Storage1 = new CommonCtrls.Select_Storage();
            this.tbBaoGuanYuan = new CommonCtrls.BaseCtrls.BCTextBox();
            this.ucQty1 = new CommonCtrls.UCQty();
            this.txtReciUser = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel10 = new CommonCtrls.BaseCtrls.BCLabel();
            this.txtReason = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel9 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel7 = new CommonCtrls.BaseCtrls.BCLabel();
            this.tbRemarks = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel8 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel6 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
            this.lblQty = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcMemoEdit2 = new CommonCtrls.BaseCtrls.BCMemoEdit();
            this.bcLabel5 = new CommonCtrls.BaseCtrls.BCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).BeginInit();
            this.bcGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcMemoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custChemicalCombox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBaoGuanYuan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReciUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRemarks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcMemoEdit2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.IsShowUnUse = false;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 345);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(420, 44);
            this.ucSaveControl1.TabIndex = 163;
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.btnSave_Click);
            this.ucSaveControl1.OnNullify += new System.EventHandler(this.ucSaveControl1_OnNullify);
            // 
            // bcGroupBox1
            // 
            this.bcGroupBox1.Caption = "使用出库";
            this.bcGroupBox1.Controls.Add(this.bcMemoEdit2);
            this.bcGroupBox1.Controls.Add(this.bcLabel5);
            this.bcGroupBox1.Controls.Add(this.bcMemoEdit1);
            this.bcGroupBox1.Controls.Add(this.bcLabel4);
            this.bcGroupBox1.Controls.Add(this.custChemicalCombox1);
            this.bcGroupBox1.Controls.Add(this.select_Storage1);
            this.bcGroupBox1.Controls.Add(this.tbBaoGuanYuan);
            this.bcGroupBox1.Controls.Add(this.ucQty1);
            this.bcGroupBox1.Controls.Add(this.txtReciUser);
            this.bcGroupBox1.Controls.Add(this.bcLabel10);
            this.bcGroupBox1.Controls.Add(this.txtReason);
            this.bcGroupBox1.Controls.Add(this.bcLabel9);
            this.bcGroupBox1.Controls.Add(this.bcLabel7);
            this.bcGroupBox1.Controls.Add(this.tbRemarks);
            this.bcGroupBox1.Controls.Add(this.bcLabel8);
            this.bcGroupBox1.Controls.Add(this.bcLabel6);
            this.bcGroupBox1.Controls.Add(this.bcLabel3);
            this.bcGroupBox1.Controls.Add(this.lblQty);
            this.bcGroupBox1.Controls.Add(this.bcLabel2);
            this.bcGroupBox1.Controls.Add(this.bcLabel1);
            this.bcGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bcGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.bcGroupBox1.Name = "bcGroupBox1";
            this.bcGroupBox1.Size = new System.Drawing.Size(420, 345);
            this.bcGroupBox1.TabIndex = 165;
            this.bcGroupBox1.Text = "使用出库";
            // 
            // bcMemoEdit1
            // 
            this.bcMemoEdit1.IsMustInput = false;
            this.bcMemoEdit1.Location = new System.Drawing.Point(112, 209);
            this.bcMemoEdit1.MustInputMsg = "作废理由";
            this.bcMemoEdit1.Name = "bcMemoEdit1";
            this.bcMemoEdit1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.bcMemoEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.bcMemoEdit1.Size = new System.Drawing.Size(266, 64);
            this.bcMemoEdit1.TabIndex = 201;
            // 
            // bcLabel4
            // 
            this.bcLabel4.AutoSize = true;
            this.bcLabel4.Location = new System.Drawing.Point(40, 232);
            this.bcLabel4.Name = "bcLabel4";
            this.bcLabel4.Size = new System.Drawing.Size(67, 14);
            this.bcLabel4.TabIndex = 166;
            this.bcLabel4.Text = "作废理由：";
            // 
            // custChemicalCombox1
            // 
            this.custChemicalCombox1.IsMustInput = true;
            this.custChemicalCombox1.Location = new System.Drawing.Point(112, 24);
            this.custChemicalCombox1.MustInputMsg = "化学品";
            this.custChemicalCombox1.Name = "custChemicalCombox1";
            this.custChemicalCombox1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.custChemicalCombox1.Properties.Appearance.Options.UseBackColor = true;
            this.custChemicalCombox1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.custChemicalCombox1.Size = new System.Drawing.Size(266, 21);
            this.custChemicalCombox1.TabIndex = 199;
            this.custChemicalCombox1.EditValueChanged += new System.EventHandler(this.custChemicalCombox1_EditValueChanged);
            // 
            // select_Storage1
            // 
            this.select_Storage1.ChemicalVisible = true;
            this.select_Storage1.IsRegister = true;
            this.select_Storage1.Location = new System.Drawing.Point(112, 47);
            this.select_Storage1.Name = "select_Storage1";
            this.select_Storage1.Size = new System.Drawing.Size(266, 21);
            this.select_Storage1.TabIndex = 191;
            this.select_Storage1.OnWarehouseChanged += new PIS.Entities.WarehouseChanged(this.select_Storage1_OnWarehouseChanged);
            // 
            // tbBaoGuanYuan
            // 
            this.tbBaoGuanYuan.Enabled = false;
            this.tbBaoGuanYuan.IsIDCard = false;
            this.tbBaoGuanYuan.IsMustInput = true;
            this.tbBaoGuanYuan.Location = new System.Drawing.Point(112, 70);
            this.tbBaoGuanYuan.MustInputMsg = "保管员";
            this.tbBaoGuanYuan.Name = "tbBaoGuanYuan";
            this.tbBaoGuanYuan.PasswordChar = '\0';
            this.tbBaoGuanYuan.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.tbBaoGuanYuan.Properties.Appearance.Options.UseBackColor = true;
            this.tbBaoGuanYuan.Size = new System.Drawing.Size(266, 21);
            this.tbBaoGuanYuan.TabIndex = 184;
            // 
            // ucQty1
            // 
            this.ucQty1.ChemicalVisible = true;
            this.ucQty1.IsRegister = true;
            this.ucQty1.LabelText = "数量";
            this.ucQty1.Location = new System.Drawing.Point(112, 116);
            this.ucQty1.Lower = "";
            this.ucQty1.Name = "ucQty1";
            this.ucQty1.Qty = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucQty1.Size = new System.Drawing.Size(163, 21);
            this.ucQty1.TabIndex = 200;
            this.ucQty1.Unit = "";
            // 
            // txtReciUser
            // 
            this.txtReciUser.IsIDCard = false;
            this.txtReciUser.IsMustInput = true;
            this.txtReciUser.Location = new System.Drawing.Point(112, 139);
            this.txtReciUser.MustInputMsg = "领用人";
            this.txtReciUser.Name = "txtReciUser";
            this.txtReciUser.PasswordChar = '\0';
            this.txtReciUser.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.txtReciUser.Properties.Appearance.Options.UseBackColor = true;
            this.txtReciUser.Size = new System.Drawing.Size(266, 21);
            this.txtReciUser.TabIndex = 195;
            // 
            // bcLabel10
            // 
            this.bcLabel10.AutoSize = true;
            this.bcLabel10.Location = new System.Drawing.Point(63, 119);
            this.bcLabel10.Name = "bcLabel10";
            this.bcLabel10.Size = new System.Drawing.Size(43, 14);
            this.bcLabel10.TabIndex = 198;
            this.bcLabel10.Text = "数量：";
            // 
            // txtReason
            // 
            this.txtReason.IsIDCard = false;
            this.txtReason.IsMustInput = true;
            this.txtReason.Location = new System.Drawing.Point(112, 162);
            this.txtReason.MustInputMsg = "领用原因";
            this.txtReason.Name = "txtReason";
            this.txtReason.PasswordChar = '\0';
            this.txtReason.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.txtReason.Properties.Appearance.Options.UseBackColor = true;
            this.txtReason.Size = new System.Drawing.Size(266, 21);
            this.txtReason.TabIndex = 197;
            // 
            // bcLabel9
            // 
            this.bcLabel9.AutoSize = true;
            this.bcLabel9.Location = new System.Drawing.Point(39, 165);
            this.bcLabel9.Name = "bcLabel9";
            this.bcLabel9.Size = new System.Drawing.Size(67, 14);
            this.bcLabel9.TabIndex = 196;
            this.bcLabel9.Text = "领用原因：";
            // 
            // bcLabel7
            // 
            this.bcLabel7.AutoSize = true;
            this.bcLabel7.Location = new System.Drawing.Point(51, 142);
            this.bcLabel7.Name = "bcLabel7";
            this.bcLabel7.Size = new System.Drawing.Size(55, 14);
            this.bcLabel7.TabIndex = 194;
            this.bcLabel7.Text = "领用人：";
            // 
            // tbRemarks
            // 
            this.tbRemarks.IsIDCard = false;
            this.tbRemarks.IsMustInput = false;
            this.tbRemarks.Location = new System.Drawing.Point(112, 185);
            this.tbRemarks.MustInputMsg = "";
            this.tbRemarks.Name = "tbRemarks";
            this.tbRemarks.PasswordChar = '\0';
            this.tbRemarks.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tbRemarks.Properties.Appearance.Options.UseBackColor = true;
            this.tbRemarks.Size = new System.Drawing.Size(266, 21);
            this.tbRemarks.TabIndex = 193;
            // 
            // bcLabel8
            // 
            this.bcLabel8.AutoSize = true;
            this.bcLabel8.Location = new System.Drawing.Point(63, 188);
            this.bcLabel8.Name = "bcLabel8";
            this.bcLabel8.Size = new System.Drawing.Size(43, 14);
            this.bcLabel8.TabIndex = 192;
            this.bcLabel8.Text = "备注：";
            // 
            // bcLabel6
            // 
            this.bcLabel6.AutoSize = true;
            this.bcLabel6.Location = new System.Drawing.Point(39, 50);
            this.bcLabel6.Name = "bcLabel6";
            this.bcLabel6.Size = new System.Drawing.Size(67, 14);
            this.bcLabel6.TabIndex = 190;
            this.bcLabel6.Text = "存放仓库：";
            // 
            // bcLabel3
            // 
            this.bcLabel3.AutoSize = true;
            this.bcLabel3.Location = new System.Drawing.Point(51, 73);
            this.bcLabel3.Name = "bcLabel3";
            this.bcLabel3.Size = new System.Drawing.Size(55, 14);
            this.bcLabel3.TabIndex = 186;
            this.bcLabel3.Text = "保管员：";
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.ForeColor = System.Drawing.Color.Red;
            this.lblQty.Location = new System.Drawing.Point(113, 96);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(38, 14);
            this.lblQty.TabIndex = 185;
            this.lblQty.Text = "0千克";
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.Location = new System.Drawing.Point(40, 96);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(67, 14);
            this.bcLabel2.TabIndex = 185;
            this.bcLabel2.Text = "当前库存：";
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(51, 27);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(55, 14);
            this.bcLabel1.TabIndex = 185;
            this.bcLabel1.Text = "化学品：";
            // 
            // bcMemoEdit2
            // 
            this.bcMemoEdit2.IsMustInput = false;
            this.bcMemoEdit2.Location = new System.Drawing.Point(111, 276);
            this.bcMemoEdit2.MustInputMsg = "作废理由";
            this.bcMemoEdit2.Name = "bcMemoEdit2";
            this.bcMemoEdit2.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.bcMemoEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.bcMemoEdit2.Size = new System.Drawing.Size(266, 64);
            this.bcMemoEdit2.TabIndex = 203;
            this.bcMemoEdit2.Visible = false;
            // 
            // bcLabel5
            // 
            this.bcLabel5.AutoSize = true;
            this.bcLabel5.Location = new System.Drawing.Point(39, 299);
            this.bcLabel5.Name = "bcLabel5";
            this.bcLabel5.Size = new System.Drawing.Size(67, 14);
            this.bcLabel5.TabIndex = 202;
            this.bcLabel5.Text = "拒绝理由：";
            this.bcLabel5.Visible = false;
            // 
            // BaoBei_ChuKu_ShiYong
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 389);
            this.Controls.Add(this.bcGroupBox1);
            this.Controls.Add(this.ucSaveControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaoBei_ChuKu_ShiYong";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "使用出库";
            this.Load += new System.EventHandler(this.BaoBei_ChuKu_ShiYong_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).EndInit();
            this.bcGroupBox1.ResumeLayout(false);
            this.bcGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcMemoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custChemicalCombox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBaoGuanYuan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReciUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRemarks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcMemoEdit2.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox1;
        private CommonCtrls.UCQty ucQty1;
        private CommonCtrls.CustChemicalCombox custChemicalCombox1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel10;
        private CommonCtrls.BaseCtrls.BCTextBox txtReason;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel9;
        private CommonCtrls.BaseCtrls.BCTextBox txtReciUser;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel7;
        private CommonCtrls.BaseCtrls.BCTextBox tbRemarks;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel8;
        private CommonCtrls.Select_Storage select_Storage1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel6;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel3;
        /// <summary>
        /// Shows the stock text from DoChanged, and Save stores that text as WO_CUR_QTY.
        /// </summary>
        private CommonCtrls.BaseCtrls.BCLabel lblQty;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel2;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel1;
        private CommonCtrls.BaseCtrls.BCTextBox tbBaoGuanYuan;
        /// <summary>
        /// Holds the cancel reason, while bcMemoEdit2 holds the refusal reason; both are shown only
        /// for certain statuses.
        /// </summary>
        private CommonCtrls.BaseCtrls.BCMemoEdit bcMemoEdit1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel4;
        private CommonCtrls.BaseCtrls.BCMemoEdit bcMemoEdit2;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel5;
    }
}
