/*
 * Lets the user create or view a single out-of-area purchase licence (BS_LICENSE) made of header
 * fields, a chemical type, one or more chemical rows in bcPanel1 and related documents in
 * ucRelatedDoc1. The constructor only records the object to view, and Load then fetches the full
 * record by its ID into ds and copies it into the controls through ShowForm. Each added chemical
 * row grows the form, the group box and the panel by 25 pixels and pushes the related-document
 * list down by the same amount. Save checks the input and, for a new record, checks for a
 * duplicate code. It then writes one record for each chemical row through BRLicenseHelper.Save1.
 */
using PIS.Entities;
using PIS.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WebAccess;
using DevExpress.XtraEditors.Controls;

namespace DrabeVia
{
    public partial class frmOutCert : CommonCtrls.frmBase
    {
        /// <summary>
        /// Created in Load before the record is fetched, and used only to load a record by its ID.
        /// </summary>
        private BRLicenseHelper br;//业务操作类
        /// <summary>
        /// The record being edited; null means a new entry. Save creates it when null and
        /// overwrites its fields from the controls on every pass.
        /// </summary>
        private BS_LICENSE ds;//外地购买证对象
        /// <summary>
        /// The object passed to the constructor; only its ID is read, in Load.
        /// </summary>
        private BS_LICENSE view;//查看对象
        private EnterPriseHelper brr;  //部门和联系人联动
        /// <summary>
        /// Top, in pixels inside bcPanel1, for the next added chemical row; it starts at 25 because
        /// ucAddChemical1 fills 0 to 25, and each added row moves it on by 25.
        /// </summary>
        private int topvalue = 25;    //用于控制化学品的位置
        /// <summary>
        /// Pixels added to ucRelatedDoc1's designer top of 198, kept in step with topvalue; for
        /// example, after two added rows it is 50 and the list sits at 248.
        /// </summary>
        private int relatedDocOffset = 0;
        /// <summary>
        /// Passed to ucRelatedDoc1.SetEnabled in Load; both constructor paths leave it true.
        /// </summary>
        private bool IsEnabled = true;//是否可用
        /// <summary>
        /// Rows added at runtime, not including ucAddChemical1; each row's Index must equal its
        /// position here, because the delete handler removes by that index.
        /// </summary>
        private List<CommonCtrls.UcAddChemical> AttachList = new List<CommonCtrls.UcAddChemical>();

        /// <summary>
        /// 类型：初始值为一类
        /// </summary>
        public int TYPE
        {
            get
            {
                // Gives 0 for "一类" and 1 for "二、三类", in the order Load adds them, and -1 while
                // nothing is selected.
                return bcType.SelectedIndex;
            }
        }

        #region 初始化
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="o"></param>
        public frmOutCert(object o)
        {
            InitializeComponent();
            // Whenever an event of this type is published, the handler takes one row's height back
            // off the layout.
            this.Subscribe<EventArgs<BS_LICENSE_APPROVAL, string>>().HandlerOne += new EventHandler<EventArgs<BS_LICENSE_APPROVAL, string>>(frmOutCert_HandlerOne);
            this.bcType.SelectedIndexChanged += new EventHandler(bcType_SelectedIndexChanged);
            // A non-null argument means view mode; the record is loaded in Load rather than here,
            // since br does not exist yet.
            if (o != null)
            {
                view = o as BS_LICENSE;
                this.Text = this.Text + " - " + "查看";
                base.SetEnabled(this.bcGroupBox1, true);
                IsEnabled = true;
            }
            else
            {
                this.Text = this.Text + "-" + "新增";
                // New entries start with an empty date range.
                twoTime1.SetNullDate();
            }
        }

        /// <summary>
        /// 传递过来的参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void frmOutCert_HandlerOne(object sender, EventArgs<BS_LICENSE_APPROVAL,string> e)
        {
            // Reverses one step of ucAddChemical1_OnAddNew: form, group box and panel each lose 25
            // pixels, the next row's top moves up, and the related documents are placed again from
            // the same base of 198.
            this.Height -= 25;
            this.bcGroupBox1.Height -= 25;
            this.bcPanel1.Height -= 25;
            topvalue -= 25;//-
            relatedDocOffset -= 25;
            ucRelatedDoc1.Location = new Point(2, relatedDocOffset + 198);
        }

        /// <summary>
        /// 类型改变绑定事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void bcType_SelectedIndexChanged(object sender, EventArgs e)
        {
            CommonCtrls.UcAddChemical chemical;
            // Casts every panel control to UcAddChemical and passes it the new type, so the panel
            // must hold only chemical rows.
            foreach (Control con in bcPanel1.Controls)
            {
                chemical = con as CommonCtrls.UcAddChemical;
                chemical.showtype(this.bcType.SelectedIndex);
            }

            // The first type locks the valid-times choice to its first entry; any other type lets
            // the user pick.
            if (this.bcType.SelectedIndex == 0)//选中序号为0则为一类物品
            {
                this.cddValidTimes.SelectedIndex = 0;//初始值
                this.cddValidTimes.Enabled = false;

            }
            else
            {
                this.cddValidTimes.Enabled = true;
            }
        }

        /// <summary>
        /// 显示内容
        /// </summary>
        private void ShowForm()
        {
            if (ds == null)
            {
                // With no record, the related-document list starts empty for this document
                // category.
                ucRelatedDoc1.ShowForm(SysEnums.BR_Type.外地购买证相关资料, null);
            }
            else
            {
                // Copies each related document and its attachments into new objects before
                // display; here attachment IDs are not copied, only name, hash, size and data.
                CustList<BS_LICENSE_RELATEDOC> list = new CustList<BS_LICENSE_RELATEDOC>();
                BS_LICENSE_RELATEDOC relate, rr; ;
                CustList<BS_LICENSE_ATTACH> att;
                BS_LICENSE_ATTACH listatt, attt;
                foreach (object o in ds.RelateDoc)
                {
                    relate = new BS_LICENSE_RELATEDOC();
                    rr = o as BS_LICENSE_RELATEDOC;
                    relate.ID = rr.ID;
                    relate.NAME = rr.NAME;
                    relate.REMARKS = rr.REMARKS;
                    relate.QTY = rr.QTY;
                    relate.THUMBNAIL = rr.THUMBNAIL;
                    att = new CustList<BS_LICENSE_ATTACH>();
                    
                    foreach (object oo in rr.Details)
                    {
                        listatt = new BS_LICENSE_ATTACH();
                        attt = oo as BS_LICENSE_ATTACH;
                        listatt.FILE_NAME = attt.FILE_NAME;
                        listatt.FILE_MD5 = attt.FILE_MD5;
                        listatt.FILE_SIZE = attt.FILE_SIZE;
                        listatt.DATA = attt.DATA;
                        att.Add(listatt);
                    }
                    relate.Details = att;
                    list.Add(relate);
                    
                }
               
                if (ds != null)
                {
                    ucRelatedDoc1.ShowForm2(list);

                    // Header fields come straight from the record; bcType.Text takes the stored
                    // TYPE text.
                    bcCode.Text = ds.SECURITYNUMBER;
                    bcUnitName.Text = ds.BUY_NAME;
                    cddValidTimes.Text = ds.VALID_TIMES;
                    bcLuruRen.Text = ds.DEPT_ATTN;
                    bcPhone.Text = ds.DEPT_PHONE;
                    twoTime1.BeginTime = ds.VALID_BEGIN;
                    twoTime1.EndTime = ds.VALID_END;
                    bcType.Text = ds.TYPE;
                    custDeptCombox1.Text = ds.BUY_ADDRESS;
                    string Rdw;//单位
                    decimal RQty;//物品数
                    string RJls;//化学品名称
                    Rdw = ds.PC_UNIT;
                    RQty = ds.PC_QTY;
                    RJls = ds.PC_CATE_NAME;
                    // Only the one chemical stored on the record goes into the first row.
                    ucAddChemical1.SHOWCHEMICAL(RJls, Rdw, RQty);
                }
            }
        }

        /// <summary>
        /// 如果编号相同则返回查询结果
        /// </summary>
        /// <param name="result"></param>
        void brcert_OnQueryEnd(List<object> result)
        {
            // Only the first result is used, and its copies keep the attachment IDs.
            if (result.Count > 0)
            {
                BS_LICENSE license = (BS_LICENSE)result[0];
                CustList<BS_LICENSE_RELATEDOC> list = new CustList<BS_LICENSE_RELATEDOC>();
                BS_LICENSE_RELATEDOC relate, rr; ;
                CustList<BS_LICENSE_ATTACH> att;
                BS_LICENSE_ATTACH listatt, attt;
                foreach (object o in license.RelateDoc)
                {
                    relate = new BS_LICENSE_RELATEDOC();
                    rr = o as BS_LICENSE_RELATEDOC;
                    relate.ID = rr.ID;
                    relate.NAME = rr.NAME;
                    relate.REMARKS = rr.REMARKS;
                    relate.QTY = rr.QTY;
                    relate.THUMBNAIL = rr.THUMBNAIL;
                    att = new CustList<BS_LICENSE_ATTACH>();

                    foreach (object oo in rr.Details)
                    {
                        listatt = new BS_LICENSE_ATTACH();
                        attt = oo as BS_LICENSE_ATTACH;
                        listatt.ID = attt.ID;
                        listatt.FILE_NAME = attt.FILE_NAME;
                        listatt.FILE_MD5 = attt.FILE_MD5;
                        listatt.FILE_SIZE = attt.FILE_SIZE;
                        listatt.DATA = attt.DATA;
                        att.Add(listatt);
                    }
                    relate.Details = att;
                    list.Add(relate);
                }

                this.ucRelatedDoc1.ShowForm2(list);
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="isSubmit"></param>
        /// <returns></returns>
        private bool Save(bool isSubmit)
        {
            string strMsg = "";
            // Messages from required-field controls and from the related-document quantity check
            // are joined, and any non-blank text stops the save before anything is written.
            strMsg += base.CheckInputMsg(bcGroupBox1);
            strMsg += ucRelatedDoc1.CheckInputQty1();//确认数量超过则提示并返回

            if (strMsg.Trim() != "")
            {
                base.MsgError(strMsg);
                return false;
            }
         
            BRLicenseHelper brcert = new BRLicenseHelper(this);
            string type = bcType.SelectedItem.ToString();//获取类型的值
            string HTYPE = "";
            // Only new records are checked. The query matches the code with either the type label
            // or its paired label, and single quotes are doubled. Example: code O'1 with type 一类
            // gives SECURITYNUMBER='O''1' AND (TYPE='一类' OR TYPE='购买许可证').
            if (ds == null)//判断彩虹号相同的不能添加
            {
                if (type == "一类")
                {
                    HTYPE = "购买许可证";
                }
                else
                {
                    HTYPE = "购买备案证明";
                }
                string sql = "SECURITYNUMBER='" + (this.bcCode.Text ?? "").Replace("'", "''") + "' AND (TYPE='" + type + "' OR TYPE='" + HTYPE + "') ";//根据编号和动态获取的类型化学品类
                bool flag = brcert.GetOutCode1(sql);
                if (flag == true)
                {
                    base.MsgInfo("彩虹号已存在，请重新录入！");
                    // When a match is found, the code box is cleared so the user must enter it
                    // again.
                    this.bcCode.Text = "";//清空
                    return false;
                }
            }
            if (strMsg.Trim() != "")
            {
                base.MsgError(strMsg);
                return false;
            }
            // If the user declines the confirmation, nothing is saved.
            if (!base.ShowConfirmMsg(isSubmit))
                return false;
            if (ds == null || IsCopyAdd)
            {
                ds = new BS_LICENSE();
            }
            // A default status is set only when none exists, so an edited record keeps its status.
            if (ds.STATUS == null)
            {
                ds.STATUS = "9201";
            }
            // Each chemical row overwrites the shared ds and calls Save1 once, so N rows give N
            // save calls with the same header and a different chemical.
            foreach (Control con in bcPanel1.Controls)
            {
                CommonCtrls.UcAddChemical chemical;
                chemical = con as CommonCtrls.UcAddChemical;
                //固定
                if (!string.IsNullOrEmpty(this.bcCode.Text))
                {
                    ds.LICENSE_NO = this.bcCode.Text;
                }
                //为了修复保存第一项物质后再添加物质保存为新数据问题
                if (this.bcPanel1.Controls[0] != chemical)
                {
                    ds.ID = null;
                    foreach (object o in ds.RelateDoc)//修改后为空
                    {
                        BS_LICENSE_RELATEDOC rr = o as BS_LICENSE_RELATEDOC;
                        rr.ID = null;
                        foreach (object oo in rr.Details)
                        {
                            BS_LICENSE_ATTACH a =oo as BS_LICENSE_ATTACH;
                            a.ID = null;
                        }
                    }
                }
                ds.SECURITYNUMBER = this.bcCode.Text.Trim();
                ds.BUY_NAME = this.bcUnitName.Text.Trim();
                ds.VALID_TIMES = this.cddValidTimes.Text.Trim();
                ds.DEPT_ATTN = this.bcLuruRen.Text.Trim();
                ds.DEPT_PHONE = this.bcPhone.Text.Trim();
                ds.VALID_BEGIN = twoTime1.BeginTime;
                ds.VALID_END = twoTime1.EndTime;
                ds.TYPE = this.bcType.SelectedItem.ToString();
                ds.TYPE_CODE = "8001";
                ds.EM_ID = Statics.EM_ID;         //更改为当前用户所在的公司ID
                ds.OTHER_PLACE = "1";//如果是外地
                // A non-empty Tag is split on '|' into name, code and system code. If the text
                // equals name+code, all three are used. Otherwise, or with an empty Tag and
                // changed text, the address is the text before the first '(' and the codes are
                // emptied. Example: Tag "A|B|C" with text "AB" gives A, B, C; text "X(Y)" gives
                // address X.
                string Tag = Convert.ToString(this.custDeptCombox1.Tag);                                       
                if (ds != null && Tag == "")//新增时的默认值
                {
                    if (this.custDeptCombox1.Text != ds.BUY_ADDRESS)
                    {
                        string deptText = this.custDeptCombox1.Text;
                        ds.BUY_ADDRESS = deptText.Split('(')[0];
                        ds.DEPT_CODE = "";
                        ds.DEPT_SYS_CODE = "";
                    }
                }
                else if (!string.IsNullOrEmpty(Tag))
                {
                    string deptName = Tag.Split('|')[0];
                    string deptCode = Tag.Split('|')[1];
                    string nameAndCode = deptName + deptCode;
                    if (this.custDeptCombox1.Text == nameAndCode)
                    {
                        ds.DEPT_CODE = Tag.Split('|')[1];
                        ds.DEPT_SYS_CODE = Tag.Split('|')[2];
                        ds.BUY_ADDRESS = Tag.Split('|')[0];
                    }
                    else
                    {
                        ds.DEPT_CODE = "";
                        ds.DEPT_SYS_CODE = "";
                        string deptText = this.custDeptCombox1.Text;
                        ds.BUY_ADDRESS = deptText.Split('(')[0];
                    }
                }
                else
                {
                    string deptText = this.custDeptCombox1.Text;
                    ds.BUY_ADDRESS = deptText.Split('(')[0];
                }
                #region 化学品数量和化学品名称绑定
                // When no chemical is picked, a null unit or zero quantity falls back to the
                // stored value (row Qty 0, stored 5, result 5), and the name and code keep what ds
                // already held.
                if (chemical.Chemical == null && ds != null)   //判断化学品为空时取新增时的初始值
                {
                    string HUnit = ""; //单位
                    decimal HQty = 0;   //化学品数量
                    if (chemical.Unit == null)
                    {
                        HUnit = ds.PC_UNIT;
                    }
                    else
                    {
                        HUnit = chemical.Unit;
                    }
                    if (chemical.Qty == 0)
                    {
                        HQty = ds.PC_QTY;
                    }
                    else
                    {
                        HQty = chemical.Qty;
                    }

                    ds.PC_QTY = HQty;
                    ds.PC_UNIT = HUnit;
                }
                else                              //反正不为空则获取当前数量和化学品
                {
                    // A picked chemical supplies all four values from the row.
                    ds.PC_QTY = chemical.Qty;
                    ds.PC_UNIT = chemical.Unit;
                    ds.PC_CATE_CODE = chemical.CODE;
                    ds.PC_CATE_NAME = chemical.Chemical;
                }

                #endregion
                // Related documents are written into ds before each Save1 call.
                ucRelatedDoc1.Save(SysEnums.BR_Type.外地购买证相关资料, ds);//列表附件
                ClassForSaveToDB classForSaveToDB = new ClassForSaveToDB();
                // IsSubmit is the only thing that tells save and save-and-submit apart.
                classForSaveToDB.IsSubmit = isSubmit;
                brcert.Save1(ds,classForSaveToDB);
            }
            return true;
        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucSaveControl1_OnSave(object sender, EventArgs e)
        {
            bool flagIsOk;
            // The one result drives the message, re-enables the buttons only on failure, and is
            // passed to Close.
            flagIsOk = Save(false);
            base.ShowSaveMsg(flagIsOk);
            this.ucSaveControl1.SetBtnEnabled(!flagIsOk);
            base.Close(flagIsOk);
        }

        /// <summary>
        /// 保存并提交按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucSaveControl1_OnSubmit(object sender, EventArgs e)
        {
            bool flag;
            // Same flow as save, but calls Save with isSubmit true and shows the submit message.
            flag = Save(true);
            base.ShowSubmitMsg(flag);
            this.ucSaveControl1.SetBtnEnabled(!flag);
            base.Close(flag);
        }
        #endregion

        #region 初始化页面

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOutCert_Load(object sender, EventArgs e)
        {
            this.custDeptCombox1.Properties.TextEditStyle = TextEditStyles.Standard;
            ucAddChemical1.SetFirst();
            this.ucAddChemical1.OnAddNew += ucAddChemical1_OnAddNew;
            // br must exist before GetOneByID is called.
            br = new BRLicenseHelper(this);
            if (view != null)
            {
                ds = br.GetOneByID(view.ID);
            }

            //  (添加新附件时调用就行这重画，避免显示一半)
            this.ucRelatedDoc1.ShowSize();
            this.ucRelatedDoc1.Width = 663;
            this.ucRelatedDoc1.AutoScroll = false;
            // Runs before ShowForm, so for an existing record the stored attendant and phone
            // replace the current user's values.
            ShowEntryPerson();
            this.ucSaveControl1.IsShowSave = false;
            // Set before ShowForm assigns the stored valid-times text.
            this.cddValidTimes.CODE = "09";//有效次数
            ShowForm();
            this.bcType.Items.Add("一类");
            this.bcType.Items.Add("二、三类");
            ucRelatedDoc1.SetEnabled(IsEnabled);
        }

        void ucAddChemical1_OnAddNew(object sender, EventArgs e)
        {
            // The new row gets Index equal to the list count, sits at topvalue aligned with the
            // first row, and grows the layout by 25. Example: the first add gives Top 25, offset
            // 25, related documents at 223 and topvalue 50.
            CommonCtrls.UcAddChemical ucAdd = new CommonCtrls.UcAddChemical();
            ucAdd.showtype(this.TYPE);
            ucAdd.Index = this.AttachList.Count;
            ucAdd.OnDeleteAttach += new CommonCtrls.DeleteAttach(ucAdd_OnDeleteAttach);
            ucAdd.BringToFront();
            ucAdd.Top = topvalue;
            ucAdd.Left = ucAddChemical1.Left;
            AttachList.Add(ucAdd);
            this.bcPanel1.Controls.Add(ucAdd);
            this.Height += 25;
            this.bcGroupBox1.Height += 25;
            this.bcPanel1.Height += 25;
            relatedDocOffset += 25;
            int relatedDocTop = 198 + relatedDocOffset;
            ucRelatedDoc1.Location = new Point(2, relatedDocTop);//初始值198
            topvalue += 25;//+
        }

        /// <summary>
        /// 删除和减少高度
        /// </summary>
        /// <param name="index"></param>
        void ucAdd_OnDeleteAttach(int index)
        {
            // After removal, later rows shift Index down by one and Top up by 25, so Index keeps
            // matching list position; with rows 0, 1, 2, deleting 1 gives the old row 2 Index 1.
            this.AttachList.RemoveAt(index);
            for (int i = index; i < this.AttachList.Count; i++)
            {
                CommonCtrls.UcAddChemical ins = this.AttachList[i];
                if (ins != null)
                {
                    ins.Index--;
                    ins.Top -= 25;
                }
            }
        }

        /// <summary>
        /// 录入人联动
        /// </summary>
        private void ShowEntryPerson()
        {
            // The attendant is the current user and is locked; the phone comes from an in-use
            // messenger record with the same name, with quotes doubled, and stays editable when
            // none is found.
            bcLuruRen.Text = Statics.UserName;    //当前登录人
            this.bcLuruRen.Enabled = false;
            string sql = "EM_NAME='" + (Statics.UserName ?? "").Replace("'", "''") + "' AND ISUSE='1'";//添加启用状态范围缩小
            OutBuyLicenseHelpr helper = new OutBuyLicenseHelpr(this);
            BS_ENTERPRISE_MESSENGER model = helper.MePhone(sql);//获取电话
            if (model != null)
            {
                bcPhone.Text = model.EM_PHONE;//联系人电话   
                this.bcPhone.Enabled = false;
            }
        }

        #endregion

        #region 外观代码

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, then defers to the base
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows 窗体设计器生成的代码

        private CommonCtrls.BaseCtrls.BCLabel bcLabel11;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel9;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel8;
        private CommonCtrls.BaseCtrls.BCTextBox bcPhone;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel6;
        private CommonCtrls.BaseCtrls.BCTextBox bcLuruRen;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel5;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel3;
        private CommonCtrls.BaseCtrls.BCTextBox bcUnitName;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel2;
        private CommonCtrls.BaseCtrls.BCTextBox bcCode;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel1;
        private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox1;
        private CommonCtrls.CustDataDict cddValidTimes;
        /// <summary>
        /// Its begin and end dates become VALID_BEGIN and VALID_END on save.
        /// </summary>
        private CommonCtrls.TwoTime1 twoTime1;
        private CommonCtrls.CustOrgCombox custDeptCombox1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel12;
        private CommonCtrls.UCSaveControl ucSaveControl1;
        /// <summary>
        /// Its selected item text is stored as TYPE and drives the duplicate-code query.
        /// </summary>
        private CommonCtrls.BaseCtrls.BCComboBox bcType;
        private CommonCtrls.UCRelatedDoc ucRelatedDoc1;
        /// <summary>
        /// Hosts the chemical rows; the type-change handler and Save both cast every child to
        /// UcAddChemical.
        /// </summary>
        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        /// <summary>
        /// The first chemical row, at top 0, filled by ShowForm from the stored record.
        /// </summary>
        private CommonCtrls.UcAddChemical ucAddChemical1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel4;

        /// <summary>
        /// 设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容
        /// </summary>
        private void InitializeComponent()
        {
            this.bcGroupBox1 = new CommonCtrls.BaseCtrls.BCGroupBox();
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.ucAddChemical1 = new CommonCtrls.UcAddChemical();
            this.bcCode = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcUnitName = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcType = new CommonCtrls.BaseCtrls.BCComboBox();
            this.bcLabel12 = new CommonCtrls.BaseCtrls.BCLabel();
            this.custDeptCombox1 = new CommonCtrls.CustOrgCombox("12");
            this.twoTime1 = new CommonCtrls.TwoTime1();
            this.cddValidTimes = new CommonCtrls.CustDataDict();
            this.bcLabel11 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel9 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel8 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcPhone = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel6 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLuruRen = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel5 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.ucRelatedDoc1 = new CommonCtrls.UCRelatedDoc();
            this.bcLabel4 = new CommonCtrls.BaseCtrls.BCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).BeginInit();
            this.bcGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcUnitName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custDeptCombox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cddValidTimes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcLuruRen.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bcGroupBox1
            // 
            this.bcGroupBox1.Caption = "外地购买证信息";
            this.bcGroupBox1.Controls.Add(this.bcLabel4);
            this.bcGroupBox1.Controls.Add(this.bcPanel1);
            this.bcGroupBox1.Controls.Add(this.bcCode);
            this.bcGroupBox1.Controls.Add(this.bcUnitName);
            this.bcGroupBox1.Controls.Add(this.bcType);
            this.bcGroupBox1.Controls.Add(this.bcLabel12);
            this.bcGroupBox1.Controls.Add(this.custDeptCombox1);
            this.bcGroupBox1.Controls.Add(this.twoTime1);
            this.bcGroupBox1.Controls.Add(this.cddValidTimes);
            this.bcGroupBox1.Controls.Add(this.bcLabel11);
            this.bcGroupBox1.Controls.Add(this.bcLabel9);
            this.bcGroupBox1.Controls.Add(this.bcLabel8);
            this.bcGroupBox1.Controls.Add(this.bcPhone);
            this.bcGroupBox1.Controls.Add(this.bcLabel6);
            this.bcGroupBox1.Controls.Add(this.bcLuruRen);
            this.bcGroupBox1.Controls.Add(this.bcLabel5);
            this.bcGroupBox1.Controls.Add(this.bcLabel3);
            this.bcGroupBox1.Controls.Add(this.bcLabel2);
            this.bcGroupBox1.Controls.Add(this.bcLabel1);
            this.bcGroupBox1.Location = new System.Drawing.Point(2, 2);
            this.bcGroupBox1.Name = "bcGroupBox1";
            this.bcGroupBox1.Size = new System.Drawing.Size(663, 193);
            this.bcGroupBox1.TabIndex = 0;
            this.bcGroupBox1.Text = "外地购买证信息";
            // 
            // bcPanel1
            // 
            this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel1.Controls.Add(this.ucAddChemical1);
            this.bcPanel1.Location = new System.Drawing.Point(135, 162);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(496, 25);
            this.bcPanel1.TabIndex = 27;
            // 
            // ucAddChemical1
            // 
            this.ucAddChemical1.Chemical = null;
            this.ucAddChemical1.ChemicalVisible = true;
            this.ucAddChemical1.CODE = null;
            this.ucAddChemical1.IsRegister = true;
            this.ucAddChemical1.Location = new System.Drawing.Point(3, 0);
            this.ucAddChemical1.Name = "ucAddChemical1";
            this.ucAddChemical1.Qty = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucAddChemical1.Size = new System.Drawing.Size(490, 25);
            this.ucAddChemical1.TabIndex = 0;
            this.ucAddChemical1.Unit = "";
            // 
            // bcCode
            // 
            this.bcCode.IsIDCard = false;
            this.bcCode.IsMustInput = true;
            this.bcCode.Location = new System.Drawing.Point(138, 25);
            this.bcCode.MustInputMsg = "外地彩虹号";
            this.bcCode.Name = "bcCode";
            this.bcCode.PasswordChar = '\0';
            this.bcCode.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.bcCode.Properties.Appearance.Options.UseBackColor = true;
            this.bcCode.Size = new System.Drawing.Size(489, 21);
            this.bcCode.TabIndex = 1;
            // 
            // bcUnitName
            // 
            this.bcUnitName.IsIDCard = false;
            this.bcUnitName.IsMustInput = true;
            this.bcUnitName.Location = new System.Drawing.Point(138, 48);
            this.bcUnitName.MustInputMsg = "单位名称";
            this.bcUnitName.Name = "bcUnitName";
            this.bcUnitName.PasswordChar = '\0';
            this.bcUnitName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.bcUnitName.Properties.Appearance.Options.UseBackColor = true;
            this.bcUnitName.Size = new System.Drawing.Size(489, 21);
            this.bcUnitName.TabIndex = 3;
            // 
            // bcType
            // 
            this.bcType.IsMustInput = true;
            this.bcType.Location = new System.Drawing.Point(139, 95);
            this.bcType.MustInputMsg = "化学品类型";
            this.bcType.Name = "bcType";
            this.bcType.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.bcType.Properties.Appearance.Options.UseBackColor = true;
            this.bcType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.bcType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bcType.Size = new System.Drawing.Size(199, 21);
            this.bcType.TabIndex = 26;
            // 
            // bcLabel12
            // 
            this.bcLabel12.AutoSize = true;
            this.bcLabel12.Location = new System.Drawing.Point(53, 97);
            this.bcLabel12.Name = "bcLabel12";
            this.bcLabel12.Size = new System.Drawing.Size(79, 14);
            this.bcLabel12.TabIndex = 22;
            this.bcLabel12.Text = "化学品类型：";
            // 
            // custDeptCombox1
            // 
            this.custDeptCombox1.IsMustInput = true;
            this.custDeptCombox1.Location = new System.Drawing.Point(139, 117);
            this.custDeptCombox1.MustInputMsg = "实际办证地公安机关";
            this.custDeptCombox1.Name = "custDeptCombox1";
            this.custDeptCombox1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.custDeptCombox1.Properties.Appearance.Options.UseBackColor = true;
            this.custDeptCombox1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.custDeptCombox1.Size = new System.Drawing.Size(489, 21);
            this.custDeptCombox1.TabIndex = 21;
            // 
            // twoTime1
            // 
            this.twoTime1.BeginTime = new System.DateTime(((long)(0)));
            this.twoTime1.ChemicalVisible = true;
            this.twoTime1.EndTime = new System.DateTime(((long)(0)));
            this.twoTime1.IsRegister = true;
            this.twoTime1.LabelText = "有效期";
            this.twoTime1.Location = new System.Drawing.Point(427, 72);
            this.twoTime1.Name = "twoTime1";
            this.twoTime1.Size = new System.Drawing.Size(199, 23);
            this.twoTime1.TabIndex = 18;
            // 
            // cddValidTimes
            // 
            this.cddValidTimes.IsMustInput = true;
            this.cddValidTimes.Location = new System.Drawing.Point(138, 71);
            this.cddValidTimes.MustInputMsg = "有效次数";
            this.cddValidTimes.Name = "cddValidTimes";
            this.cddValidTimes.PARENTID = 0;
            this.cddValidTimes.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.cddValidTimes.Properties.Appearance.Options.UseBackColor = true;
            this.cddValidTimes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.cddValidTimes.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cddValidTimes.Size = new System.Drawing.Size(199, 21);
            this.cddValidTimes.TabIndex = 16;
            // 
            // bcLabel11
            // 
            this.bcLabel11.AutoSize = true;
            this.bcLabel11.Location = new System.Drawing.Point(5, 120);
            this.bcLabel11.Name = "bcLabel11";
            this.bcLabel11.Size = new System.Drawing.Size(127, 14);
            this.bcLabel11.TabIndex = 15;
            this.bcLabel11.Text = "实际办证地公安机关：";
            // 
            // bcLabel9
            // 
            this.bcLabel9.AutoSize = true;
            this.bcLabel9.Location = new System.Drawing.Point(53, 165);
            this.bcLabel9.Name = "bcLabel9";
            this.bcLabel9.Size = new System.Drawing.Size(79, 14);
            this.bcLabel9.TabIndex = 13;
            this.bcLabel9.Text = "化学品名称：";
            // 
            // bcLabel8
            // 
            this.bcLabel8.AutoSize = true;
            this.bcLabel8.Location = new System.Drawing.Point(366, 77);
            this.bcLabel8.Name = "bcLabel8";
            this.bcLabel8.Size = new System.Drawing.Size(55, 14);
            this.bcLabel8.TabIndex = 12;
            this.bcLabel8.Text = "有效期：";
            // 
            // bcPhone
            // 
            this.bcPhone.IsIDCard = false;
            this.bcPhone.IsMustInput = true;
            this.bcPhone.Location = new System.Drawing.Point(428, 141);
            this.bcPhone.MustInputMsg = "联系电话";
            this.bcPhone.Name = "bcPhone";
            this.bcPhone.PasswordChar = '\0';
            this.bcPhone.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.bcPhone.Properties.Appearance.Options.UseBackColor = true;
            this.bcPhone.Size = new System.Drawing.Size(199, 21);
            this.bcPhone.TabIndex = 10;
            // 
            // bcLabel6
            // 
            this.bcLabel6.AutoSize = true;
            this.bcLabel6.Location = new System.Drawing.Point(355, 144);
            this.bcLabel6.Name = "bcLabel6";
            this.bcLabel6.Size = new System.Drawing.Size(67, 14);
            this.bcLabel6.TabIndex = 9;
            this.bcLabel6.Text = "联系电话：";
            // 
            // bcLuruRen
            // 
            this.bcLuruRen.IsIDCard = false;
            this.bcLuruRen.IsMustInput = true;
            this.bcLuruRen.Location = new System.Drawing.Point(139, 141);
            this.bcLuruRen.MustInputMsg = "录入人";
            this.bcLuruRen.Name = "bcLuruRen";
            this.bcLuruRen.PasswordChar = '\0';
            this.bcLuruRen.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 240, 255);
            this.bcLuruRen.Properties.Appearance.Options.UseBackColor = true;
            this.bcLuruRen.Size = new System.Drawing.Size(199, 21);
            this.bcLuruRen.TabIndex = 8;
            // 
            // bcLabel5
            // 
            this.bcLabel5.AutoSize = true;
            this.bcLabel5.Location = new System.Drawing.Point(76, 144);
            this.bcLabel5.Name = "bcLabel5";
            this.bcLabel5.Size = new System.Drawing.Size(55, 14);
            this.bcLabel5.TabIndex = 7;
            this.bcLabel5.Text = "录入人：";
            // 
            // bcLabel3
            // 
            this.bcLabel3.AutoSize = true;
            this.bcLabel3.Location = new System.Drawing.Point(65, 77);
            this.bcLabel3.Name = "bcLabel3";
            this.bcLabel3.Size = new System.Drawing.Size(67, 14);
            this.bcLabel3.TabIndex = 4;
            this.bcLabel3.Text = "有效次数：";
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.Location = new System.Drawing.Point(40, 53);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(91, 14);
            this.bcLabel2.TabIndex = 2;
            this.bcLabel2.Text = "购买单位名称：";
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(51, 28);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(79, 14);
            this.bcLabel1.TabIndex = 0;
            this.bcLabel1.Text = "外地彩虹号：";
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.IsShowUnUse = false;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 333);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(665, 46);
            this.ucSaveControl1.TabIndex = 4;
            this.ucSaveControl1.OnSave += new System.EventHandler(this.ucSaveControl1_OnSave);
            this.ucSaveControl1.OnSubmit += new System.EventHandler(this.ucSaveControl1_OnSubmit);
            // 
            // ucRelatedDoc1
            // 
            this.ucRelatedDoc1.AutoScroll = true;
            this.ucRelatedDoc1.ChemicalVisible = true;
            this.ucRelatedDoc1.IsRegister = true;
            this.ucRelatedDoc1.Location = new System.Drawing.Point(2, 198);
            this.ucRelatedDoc1.Name = "ucRelatedDoc1";
            this.ucRelatedDoc1.Size = new System.Drawing.Size(366, 134);
            this.ucRelatedDoc1.TabIndex = 8;
            // 
            // bcLabel4
            // 
            this.bcLabel4.AutoSize = true;
            this.bcLabel4.ForeColor = System.Drawing.Color.Red;
            this.bcLabel4.Location = new System.Drawing.Point(109, 5);
            this.bcLabel4.Name = "bcLabel4";
            this.bcLabel4.Size = new System.Drawing.Size(355, 14);
            this.bcLabel4.TabIndex = 28;
            this.bcLabel4.Text = "提示：目前江苏的所有购买证可以直接检测，不用新增外地购买证";
            // 
            // frmOutCert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(665, 379);
            this.Controls.Add(this.ucRelatedDoc1);
            this.Controls.Add(this.ucSaveControl1);
            this.Controls.Add(this.bcGroupBox1);
            this.Name = "frmOutCert";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "外地购买证";
            this.Load += new System.EventHandler(this.frmOutCert_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).EndInit();
            this.bcGroupBox1.ResumeLayout(false);
            this.bcGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bcCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcUnitName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custDeptCombox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cddValidTimes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcLuruRen.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
