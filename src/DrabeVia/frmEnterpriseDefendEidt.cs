/*
 * Registers a new enterprise or shows an existing one, depending on whether the constructor
 * receives a BS_ENTERPRISE_INFO. Load fills the certificate-type combo, sets the form's mode and
 * size, and fills the fields from bs. ChangForm rebuilds the chemical list controls in bcPanel1 to
 * match the selected enterprise type. Save collects the fields and every non-null list into a
 * ClassForSaveToDB and passes it to EnterPriseHelper.Save1. Static state in Statics carries the
 * enterprise id (E_ID), the edit flag (E_Update) and the completion flag (IsConnect) across save,
 * certificate lookup and submit. Certificate events raised elsewhere either re-show the
 * certificate panel or open an identity dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using PIS.Entities;
using WebAccess;
using CommonCtrls;
using PIS.Utils;

namespace DrabeVia
{
    /// <summary>
    /// 企业基本信息登记
    /// </summary>
    public partial class frmEnterpriseDefendEidt : frmBase
    {
        /// <summary>
        /// Created in Load after ChangForm has run and just before ShowForm, whose ShowCert call
        /// needs it; the event handlers and buttons also rely on Load having created it.
        /// </summary>
        EnterPriseHelper br;

        /// <summary>
        /// The record being shown; null means a new enterprise. Save creates it when null, so later
        /// saves reuse the same object.
        /// </summary>
        BS_ENTERPRISE_INFO bs  ;

        /// <summary>
        /// True only inside Load's edit branch, so that ChangForm preselects the stored EI_TYPE.
        /// Load resets it to false, so later type changes keep the user's choice.
        /// </summary>
        public bool res = false;
        /// <summary>
        /// dsJ, dsX and dsC hold bs's chemicals split by ORG_TYPE_CODE in ShowFormChemical: dsJ
        /// gets 0102, dsX gets 0103 and dsC gets 0101.
        /// </summary>
        BS_ENTERPRISE_INFO dsJ = new BS_ENTERPRISE_INFO();
        BS_ENTERPRISE_INFO dsX = new BS_ENTERPRISE_INFO();
        BS_ENTERPRISE_INFO dsC = new BS_ENTERPRISE_INFO();
        /// <summary>
        /// ChangForm creates these three list controls. Any list the current type does not show
        /// stays null, and SaveChemcial reads only the non-null ones.
        /// </summary>
        USE_ChemicalsTypeList JINGYINGlist;
        USE_ChemicalsTypeList SHIYONGlist;
        USE_ChemicalsTypeList SHENGCHANlist;

        public frmEnterpriseDefendEidt(object o)
        {
            InitializeComponent();
            // Reset here and set to true only after a successful submit.
            Statics.IsConnect = false;
            // Two event types are routed to the matching HandlerOne overloads below:
            // certificate-licence events open the identity dialog, and enterprise-user events
            // refresh the certificate panel.
            Subscribe<EventArgs<WebAccess.WebAccessBase, SYS_DOC_SAFELICENSE, int, int, string>>().HandlerOne +=
                new EventHandler<EventArgs<WebAccess.WebAccessBase, SYS_DOC_SAFELICENSE, int, int, string>>(frmEnterpriseDefendEidt_HandlerOne);
               Subscribe<EventArgs<WebAccess.WebAccessBase, SYS_ENTERPRISE_USER, int, int, string>>().HandlerOne +=
                new EventHandler<EventArgs<WebAccess.WebAccessBase, SYS_ENTERPRISE_USER, int, int, string>>(frmEnterpriseDefendEidt_HandlerOne);
            // "as" yields null for any argument that is not a BS_ENTERPRISE_INFO, so the form then
            // opens in add mode.
            bs = o as BS_ENTERPRISE_INFO;
            
        }

        /// <summary>
        /// 转义拼接到查询条件中的值
        /// </summary>
        private static string ToSqlValue(object value)
        {
            // Doubles each single quote so the value stays inside the quoted literal. For example,
            // Li's Shop becomes Li''s Shop, and the condition reads EI_NAME='Li''s Shop'.
            return Convert.ToString(value).Replace("'", "''");
        }

        void frmEnterpriseDefendEidt_HandlerOne(object sender, EventArgs<WebAccess.WebAccessBase, PIS.Entities.BS_WAREHOUSE_OUTPUT, int, string> e)
        {
            
        }

        void frmEnterpriseDefendEidt_HandlerOne(object sender, EventArgs<WebAccess.WebAccessBase, SYS_ENTERPRISE_USER, int, int, string> e)
        {
            // Hides save, then shows the certificates stored for the current E_ID, if there are
            // any.
            this.ucSaveControl1.IsShowSave = false;
            string strWhere = "EM_ID='" + ToSqlValue(PIS.Utils.Statics.E_ID) + "'";
            List<object> userlist = new List<object>();
            userlist = br.SearchCert(strWhere);
            if (userlist.Count > 0)
            {
                // Each event that finds certificates adds 153 to the height unless the height is
                // exactly 788 or 709. At those two values the height is set to 709 and scrolling
                // is turned on. For example, 635 becomes 788 on the first event, and the next
                // event sets 709 with scrolling.
                if (this.Height != 788 && this.Height!=709)
                {
                    this.Height = this.Height + 153;
                }
                else
                {
                    this.Height = 709;
                    this.AutoScroll = true;
                    
                }
                this.ucCertApply2.Visible = true;
                ucCertApply2.ShowForm(userlist);
               
            }
        }

        void frmEnterpriseDefendEidt_HandlerOne(object sender, EventArgs<WebAccess.WebAccessBase, SYS_DOC_SAFELICENSE, int, int, string> e)
        {
            // Opens the identity dialog modally, passing it the event source.
            Identity_Edit dlg = new Identity_Edit(sender);
            dlg.ShowDialog();
            
        }

        private void frmEnterpriseDefendEidt_Load(object sender, EventArgs e)
        {
            //显示企业的类型
            this.custDataDict1.CODE = "01";
            // Runs once per Load, so the four certificate types are added only once.
            ShowType();
            if (bs == null)
            {
                this.Text += "-新增";
                this.ucSaveControl1.IsShowSave = false;
                // The new form starts 176 shorter; OnSave adds the 176 back after a successful
                // save.
                this.Height = this.Height - 176;
            }
            else
            {
                this.Text += "-查看";
                // In read-only view, both groups, the upload button and the chemical panel are
                // disabled, and ChangForm is not called, so bcPanel1 keeps its designer contents.
                if (!Statics.E_Update)   //当不是修改，不是暂存时不可编辑
                {
                    this.ucSaveControl1.IsShowCloseOnly = true;
                    SetEnabled(this.bcGroupBox1, false);
                    SetEnabled(this.bcGroupBox2, false);
                    this.bcButton1.Enabled = false;
                    bcPanel1.Enabled = false;
                }
                else
                {
                    // Edit mode stores the enterprise id for certificate lookups and submit, then
                    // builds the chemical lists with the saved type preselected.
                    Statics.E_ID = bs.EM_ID;
                    res = true;   //选中已保存的企业类型
                    ChangForm();
                    
                    
                }
                    // The certificate panel is shown in both view branches.
                    this.ucCertApply2.Visible = true;

            }
            
            br = new EnterPriseHelper();
            ShowForm();
            

            this.ucCertApply2.AutoScroll = true;
            res = false;
        }
    
        private void ShowForm()
        {
            // Runs even when bs is null, so the certificate panel is cleared with an empty list.
            ShowCert(bs);
            if (bs == null)
            {
                return;
            }
            
            bcComboBox1.Text = bs.DOC_TYPE ;
            bcencert.Text = bs.EI_BR_NO;
            bcEterName.Text = bs.EI_NAME;
            bcPhone.Text = bs.EI_PHONE;
            bcAdress.Text = bs.EI_ADDRESS;
            bcPersonName.Text = bs.EI_LR_NAME;
            PercertificateInfo3.CertNumber = bs.EI_LR_IDNO;
            PercertificateInfo3.CertOtherName = bs.EI_LR_IDNAME;
            PercertificateInfo3.CertType = bs.EI_LR_IDTYPE;
            // Shows the department as "name(code)" for display only. Save reads the department
            // from the combo's Tag instead and falls back to bs's values when the Tag is empty.
            custOrgComboxDef1.Text = bs.DEPT_NAME + "(" + bs.DEPT_CODE + ")";

        }

        private void ucSaveControl1_OnSubmit(object sender, EventArgs e)
        {
            // Without the edit flag, submit saves nothing here. It requires an E_ID, then checks
            // asynchronously whether the entered name already exists.
            if (!Statics.E_Update) //当是暂存修改时判断是否为空
            {
                if (Statics.E_ID == "" || Statics.E_ID == null)
                {
                    MsgInfo("请上传相关证件");
                    return;
                }
                else
                {
                    string strWhere = "EI_NAME='" + ToSqlValue(this.bcEterName.Text) + "'";

                    // Removing the handler before adding it keeps exactly one subscription, so
                    // repeated clicks do not run br_OnQueryEnd several times.
                    br.OnQueryEnd -= new KernelUtils.QueryEnd(br_OnQueryEnd);
                    br.OnQueryEnd += new KernelUtils.QueryEnd(br_OnQueryEnd);
                    br.GetBaseInfo(strWhere);
                }
            }

            else
            {

                // In edit mode, Dele1 must succeed before Save(true) runs. After both succeed, the
                // static flags are cleared so the next form starts fresh.
                if (br.Dele1())
                {
                    if (!Save(true))   //提交
                    {
                        MsgError("提交失败");
                        return;
                    }
                    Statics.IsConnect = true;
                    Statics.E_ID = null;
                    Statics.E_Update = false;

                    ShowSubmitMsg(true);   //提示是否成功马上使用！！
                    Close(true);
                }
                else
                {
                    MsgError("提交失败");
                }
            }
        }

        void br_OnQueryEnd(List<object> result)
        {
            // Zero matches on EI_NAME means the name is new. Submit still needs at least one
            // certificate stored for E_ID before it completes and closes.
            if (result.Count == 0)
            {
                string strWhere = "EM_ID='" + ToSqlValue(Statics.E_ID) + "'";
                List<object> userlist = new List<object>();
                userlist = br.SearchCert(strWhere);
                if (userlist.Count == 0)
                {
                    MsgInfo("请上传相关证件");
                    return;
                }
                Statics.IsConnect = true;
                Statics.E_ID = null;
                ShowSubmitMsg(true);   //提示是否成功马上使用！！
                Close(true);
            }
            else
            {
                MsgInfo("该企业已经存在，无需再添加！");
            }
        }

        private bool Save(bool isSubmit)
        {
            
            // The messages from both groups are concatenated, and any non-blank result aborts the
            // save before bs is touched.
            string strErr = "";
            string Conform = "";
            strErr += CheckInputMsg(bcGroupBox1);
            strErr += CheckInputMsg(this.bcGroupBox2);
            if (strErr.Trim() != "")
            {
                MsgInfo(strErr);
                return false;
            }
            // A new record is created on the first save. An existing one is updated in place, and
            // Conform marks the update case when the edit flag is off.
            if (bs == null)
            {
                bs = new BS_ENTERPRISE_INFO();
            }
            else
            {
                if (!Statics.E_Update)
                {
                    Conform = "udpate";
                }
                
            }
            bs.EI_NAME = bcEterName.Text .Trim();
            // The Tag is expected as "name|code|syscode". For example, "Dept A|3301|01" gives
            // DEPT_NAME "Dept A", DEPT_CODE "3301" and DEPT_SYS_CODE "01". It needs at least two
            // '|' separators, or the index lookups below throw.
            string deptTag = Convert.ToString(custOrgComboxDef1.Tag);
            bs.EI_TYPE = custDataDict1.SelectCode();
            bs.DOC_TYPE = bcComboBox1.Text;
            bs.EI_BR_NO = bcencert.Text;
            bs.EI_PHONE = bcPhone.Text .Trim();
            bs.EI_LR_NAME = bcPersonName.Text.Trim();
            bs.EI_LR_IDTYPE = PercertificateInfo3.CertType;
            bs.EI_LR_IDNAME = PercertificateInfo3.CertOtherName;
            bs.EI_LR_IDNO = PercertificateInfo3.CertNumber;
            bs.EI_ADDRESS = bcAdress.Text.Trim();
            bs.INPUT_TYPE = 3;
            bs.ISUSE = 1;
            ClassForSaveToDB ctf = new ClassForSaveToDB();
            if (!string.IsNullOrEmpty(deptTag))
            {
                ctf.DEPT_NAME = deptTag.Split('|')[0];
                ctf.DEPT_CODE = deptTag.Split('|')[1];
                ctf.DEPT_SYS_CODE = deptTag.Split('|')[2];
            }
            else
            {
                ctf.DEPT_NAME = bs.DEPT_NAME;
                ctf.DEPT_CODE = bs.DEPT_CODE;
                ctf.DEPT_SYS_CODE = bs.DEPT_SYS_CODE;
            }
            ctf.IsSubmit = isSubmit;
            // Update is chosen for an existing record without the edit flag. Edit is set last, so
            // it wins whenever E_Update is true. With neither, Oper keeps the value
            // ClassForSaveToDB gives it.
            if (Conform == "udpate")
            {
                ctf.Oper = PIS.Utils.SysEnums.Oper.Update;
            }
            if (Statics.E_Update)
            {
                ctf.Oper = PIS.Utils.SysEnums.Oper.Edit;
            }
                 
            // An enterprise with no chemicals in any visible list is rejected before Save1 is
            // called.
            SaveChemcial(ref ctf);
            if (ctf.lst.Count == 0)
            {
                MsgInfo("请选择化学品！");
                return false;
            }
            // The helper's result decides success; OnSave and OnSubmit react to it.
            return br.Save1(bs, ctf);
        }

        /// <summary>
        /// 证件类型
        /// </summary>
        void ShowType()
        {
            bcComboBox1.Items.Add("营业执照");
            bcComboBox1.Items.Add("事业单位法人证");
            bcComboBox1.Items.Add("组织机构代码证");
            bcComboBox1.Items.Add("其它批准文件");
        }

        /// <summary>
        /// 对附件进行回显
        /// </summary>
        /// <param name="bs"></param>
        void ShowCert(BS_ENTERPRISE_INFO bs)
        {
            // Starts empty, so a null bs clears the certificate control rather than leaving old
            // entries.
            List<Object> userList = new List<object>();
            if (bs != null)
            {
                string strWhere = "EM_ID='" + ToSqlValue(bs.EM_ID) + "'";
                userList = br.SearchCert(strWhere);
            }
            ucCertApply2.ShowForm(userList);
        }

        private void ucSaveControl1_OnSave(object sender, EventArgs e)
        {
            // This local res shadows the field, so the field's preselect flag is not changed here.
            bool res = Save(true);
            if (res)
            {
                // After a successful save, the save button is hidden, the 176 removed in Load is
                // restored and the save control moves down to y 594.
                ucSaveControl1.IsShowSave = false;
                this.Height = this.Height + 176;
                ucSaveControl1.Location = new System.Drawing.Point(0, 594);
            }
                
        }

        /// <summary>
        /// 当企业已经保存的时候，弹出证件上传窗体
        /// </summary>
        private void bcButton1_Click(object sender, EventArgs e)
        {
            // Saves first when no certificates exist for E_ID. The dialog opens only if that save
            // succeeded or certificates already existed, and it receives the list fetched before
            // any save.
            string strWhere = "EM_ID='" + ToSqlValue(Statics.E_ID) + "'";
            bool bl = true;
            List<object> userlist = new List<object>();
            userlist = br.SearchCert(strWhere);
            if (userlist.Count == 0)
            {
                bl = Save(true);
            }
           
            if (bl)
            {
                Certificate_Type_List_All dlg = new Certificate_Type_List_All(userlist);
                dlg.ShowDialog();
            }
        }

        private void ChangForm()
        {
            // Clearing the panel on every call discards the previous type's list controls together
            // with anything entered in them.
            this.bcPanel1.Controls.Clear();
            
            SYS_DATA_DICT data = null;
            if (bs != null)
            {
                string code = bs.EI_TYPE;
                if (res)
                {
                    custDataDict1.SetSelectItemString(code);
                }
                // In edit mode the saved EI_TYPE is selected first, so the cast reads the stored
                // type rather than the designer default.
                data = (SYS_DATA_DICT)custDataDict1.SelectedItem;
            }
            else
            {
                data = (SYS_DATA_DICT)custDataDict1.SelectedItem;

            }
            // All three are reset, so SaveChemcial sees only the lists built for the current type.
            SHENGCHANlist = null;
            SHIYONGlist = null;
            JINGYINGlist = null;
            // The codes are tested in order with Contains. Two lists share the 690-wide panel at
            // 345 each, three lists use 230 each and a single list spans 689.
            if (data.DD_CODE.Contains("0105"))//生产、使用
            {
                SetListModel("生产易制毒化学品列表", new System.Drawing.Point(1, 1),
                    new System.Drawing.Size(345, 192), out SHENGCHANlist);
                SetListModel("使用易制毒化学品列表", new System.Drawing.Point(345, 1),
                    new System.Drawing.Size(345, 192), out SHIYONGlist);
         
            }
            else if (data.DD_CODE.Contains("0106"))  //生产、经营
            {
              
                SetListModel("生产易制毒化学品列表", new System.Drawing.Point(1, 1),
                    new System.Drawing.Size(345, 192), out SHENGCHANlist);
                SetListModel("经营易制毒化学品列表", new System.Drawing.Point(345, 1),
                    new System.Drawing.Size(345, 192), out JINGYINGlist);
            }
            else if (data.DD_CODE.Contains("0107"))  //使用、经营
            {
                
                SetListModel("使用易制毒化学品列表", new System.Drawing.Point(1, 1),
                    new System.Drawing.Size(345, 192), out SHIYONGlist);
                SetListModel("经营易制毒化学品列表", new System.Drawing.Point(345, 1),
                    new System.Drawing.Size(345, 192), out JINGYINGlist);
            }
            else if (data.DD_CODE.Contains("0108"))
            {
               
                SetListModel("生产易制毒化学品列表", new System.Drawing.Point(1, 1),
                    new System.Drawing.Size(230, 192), out SHENGCHANlist);
                SetListModel("使用易制毒化学品列表", new System.Drawing.Point(230, 1),
                    new System.Drawing.Size(230, 192), out SHIYONGlist);
                SetListModel("经营易制毒化学品列表", new System.Drawing.Point(460, 1),
                    new System.Drawing.Size(230, 192), out JINGYINGlist);
            }
            else if (data.DD_CODE.Contains("0101"))   //生产
            {

                SetListModel("生产化学品列表", new System.Drawing.Point(1, 1),
                new System.Drawing.Size(689, 192), out SHENGCHANlist);
            }
            else if (data.DD_CODE.Contains("0102"))  //经营
            {
                
                SetListModel("经营化学品列表", new System.Drawing.Point(1, 1),
                new System.Drawing.Size(689, 192), out JINGYINGlist);
            }
            else if (data.DD_CODE.Contains("0103"))   //使用
            {
               
                SetListModel("使用化学品列表", new System.Drawing.Point(1, 1),
                new System.Drawing.Size(689, 192), out SHIYONGlist);
            }
            else
            {
                // Any unmatched code gets one generic list stored in SHIYONGlist, so its items are
                // saved with ORG_TYPE_CODE 0103.
                SetListModel("化学品列表", new System.Drawing.Point(1, 1),
                    new System.Drawing.Size(689, 192), out SHIYONGlist);
            }
            
            // Fills the new lists from bs by its stored EI_TYPE. Lists that were not created for
            // the current selection are skipped through their null checks.
            ShowFormChemical(bs);
        }

       
          private void SetListModel(string title, System.Drawing.Point point,System.Drawing.Size size, out USE_ChemicalsTypeList Model)
        {
            // Each call creates a fresh control and places it at the given point and size inside
            // bcPanel1.
            Model = new USE_ChemicalsTypeList();
            Model.Title = title;
            Model.Location = point;
            Model.Size = size;
                                      
            Model.RemoveBindDate();
            this.bcPanel1.Controls.Add(Model);
        }

        private void custDataDict1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangForm();
        }

        private bool SaveChemcial(ref ClassForSaveToDB cft)
        {
          
            // A new list on each call, so repeated saves do not accumulate items.
            cft.lst = new BindingList<BS_ENTERPRISE_CCATE>();
           
            if (SHENGCHANlist != null)
            {
               
               foreach (BS_ENTERPRISE_CCATE item in SHENGCHANlist.lst)
                {
                    // The tag is set on the control's own item objects before they are added, so
                    // the list each item came from sets its ORG_TYPE_CODE: production 0101, use
                    // 0103, trading 0102.
                    item.ORG_TYPE_CODE = "0101";
                    cft.lst.Add(item);
                }
            }
         
            if (SHIYONGlist != null)
            {
                foreach (BS_ENTERPRISE_CCATE item in SHIYONGlist.lst)
                {
                    item.ORG_TYPE_CODE = "0103";
                    cft.lst.Add(item);
                }
            }
            if (JINGYINGlist != null)
            {
                foreach (BS_ENTERPRISE_CCATE item in JINGYINGlist.lst)
                {
                    item.ORG_TYPE_CODE = "0102";
                    cft.lst.Add(item);
                }
            }
          
            return true;
        }

        private void ShowFormChemical(BS_ENTERPRISE_INFO bs)
        {
            if (bs != null)
            {
                // The holders are cleared first, so repeated ChangForm calls do not duplicate
                // entries.
                dsC.ChemiCals_Cate.Clear();
                dsJ.ChemiCals_Cate.Clear();
                dsX.ChemiCals_Cate.Clear();
                // For two-activity types, only the two matching ORG_TYPE_CODE values are routed;
                // items with any other code are not shown.
                if (bs.EI_TYPE == "0105") //生产、使用
                {
                  
                    foreach (BS_ENTERPRISE_CCATE item in bs.ChemiCals_Cate)
                    {
                        if (item.ORG_TYPE_CODE == "0101")
                        {
                            dsC.ChemiCals_Cate.Add(item);
                        }
                        
                        else if (item.ORG_TYPE_CODE == "0103")
                        {
                            dsX.ChemiCals_Cate.Add(item);
                        }

                    }
                    if (SHENGCHANlist != null)
                    {
                        SHENGCHANlist.ShowForm1(dsC);
                    }
                    if (SHIYONGlist != null)
                    {
                        SHIYONGlist.ShowForm1(dsX);
                    }
                }
                else if (bs.EI_TYPE == "0106") //生产、经营
                {

                    foreach (BS_ENTERPRISE_CCATE item in bs.ChemiCals_Cate)
                    {
                        if (item.ORG_TYPE_CODE == "0101")
                        {
                            dsC.ChemiCals_Cate.Add(item);
                        }
                        else if (item.ORG_TYPE_CODE == "0102")
                        {
                            dsJ.ChemiCals_Cate.Add(item);
                        }
                        
                    }
                    if (SHENGCHANlist != null)
                    {
                        SHENGCHANlist.ShowForm1(dsC);
                    }
                    if (JINGYINGlist != null)
                    {
                        JINGYINGlist.ShowForm1(dsJ);
                    }
                }
                else if (bs.EI_TYPE == "0107") //使用、经营
                {
                   
                    foreach (BS_ENTERPRISE_CCATE item in bs.ChemiCals_Cate)
                    {
                        if (item.ORG_TYPE_CODE == "0102")
                        {
                            dsJ.ChemiCals_Cate.Add(item);
                        }
                        else if (item.ORG_TYPE_CODE == "0103")
                        {
                            dsX.ChemiCals_Cate.Add(item);
                        }
                        
                    }
                    if (SHIYONGlist != null)
                    {
                        SHIYONGlist.ShowForm1(dsX);
                    }
                    if (JINGYINGlist != null)
                    {
                        JINGYINGlist.ShowForm1(dsJ);
                    }
                }
                else if (bs.EI_TYPE == "0108")
                {
                   
                    // 0108 routes all three codes to their own lists.
                    foreach (BS_ENTERPRISE_CCATE item in bs.ChemiCals_Cate)
                    {
                        if (item.ORG_TYPE_CODE == "0102")
                        {
                            dsJ.ChemiCals_Cate.Add(item);
                        }
                        else if (item.ORG_TYPE_CODE == "0103")
                        {
                            dsX.ChemiCals_Cate.Add(item);
                        }
                        else if (item.ORG_TYPE_CODE == "0101")
                        {
                            dsC.ChemiCals_Cate.Add(item);
                        }
                    }
                    if (SHIYONGlist != null)
                    {
                        SHIYONGlist.ShowForm1(dsX);
                    }
                    if (JINGYINGlist != null)
                    {
                        JINGYINGlist.ShowForm1(dsJ);
                    }
                    if (SHENGCHANlist != null)
                    {
                        SHENGCHANlist.ShowForm1(dsC);
                    }
                }

                else if (bs.EI_TYPE == "0101") //生产
                {

                    // Single-activity types put every item in their one list, whatever its
                    // ORG_TYPE_CODE. An EI_TYPE matching no branch shows nothing.
                    foreach (BS_ENTERPRISE_CCATE item in bs.ChemiCals_Cate)
                    {
                        dsC.ChemiCals_Cate.Add(item);
                    }
                    if (SHENGCHANlist != null)
                    {
                        SHENGCHANlist.ShowForm1(dsC);
                    }

                }

                else if (bs.EI_TYPE == "0102") //经营
                {
                    foreach (BS_ENTERPRISE_CCATE item in bs.ChemiCals_Cate)
                    {
                        dsJ.ChemiCals_Cate.Add(item);
                    }

                    if (JINGYINGlist != null)
                    {
                        JINGYINGlist.ShowForm1(dsJ);
                    }
                }
                else if (bs.EI_TYPE == "0103")   //使用
                {
                    foreach (BS_ENTERPRISE_CCATE item in bs.ChemiCals_Cate)
                    {
                        dsX.ChemiCals_Cate.Add(item);
                    }

                    if (SHIYONGlist != null)
                    {
                        SHIYONGlist.ShowForm1(dsX);
                    }
                }
            }

        }
    }
}
