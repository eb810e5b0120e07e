/*
 * Shows and edits the current enterprise's base information, or a single record passed in for
 * viewing only. Load reads the record, selects the type and subtype dictionaries, and calls
 * ChangeForm. ChangeForm builds the type-specific editor in panelMiddle, plus one or two chemical
 * lists. ShowForm then fills that editor and the lists from the record. Apply-edit unlocks the
 * controls. Submit gathers the dictionary codes, department and chemical lists into a
 * ClassForSaveToDB and saves it through the editor. Reset reruns Load, and the shared fields ds,
 * ControlTemp and the two lists carry state between these steps.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using PIS.Entities;
using KernelUtils;
using WebAccess;

using PIS.Utils;

using DevExpress.XtraGrid.Columns;
using CommonCtrls;
using CommonCtrls.BaseCtrls;

using ConfigData;

namespace DrabeVia
{
    public partial class frmBaseInfo : frmBase
    {
        /// <summary>
        /// Editor currently hosted in panelMiddle. It starts as a plain BCUserControl so that
        /// SetEnabled and Save have a target before ChangeForm replaces it; if ChangeForm matches
        /// no type, the previous instance is kept and re-added.
        /// </summary>
        CommonCtrls.BaseCtrls.BCUserControl ControlTemp = new CommonCtrls.BaseCtrls.BCUserControl();
        /// <summary>
        /// Record being shown. ShowForm reloads it and prunes its chemical list in place.
        /// </summary>
        BS_ENTERPRISE_INFO ds = new BS_ENTERPRISE_INFO();
        /// <summary>
        /// Scratch holder for the chemicals with ORG_TYPE_CODE "0102"; ShowForm clears it before
        /// every refill and passes it to JINGYINGlist.
        /// </summary>
        BS_ENTERPRISE_INFO dsJ = new BS_ENTERPRISE_INFO();//经营
        /// <summary>
        /// Scratch holder for the chemicals with ORG_TYPE_CODE "0103", fed to SHIYONGlist.
        /// </summary>
        BS_ENTERPRISE_INFO dsX = new BS_ENTERPRISE_INFO();//使用
        BS_ENTERPRISE_INFO dsC = new BS_ENTERPRISE_INFO();
    
        /// <summary>
        /// Passed to the save as cft.Oper. Load sets DELETE once a record exists, and apply-edit
        /// switches it to UPDATE.
        /// </summary>
        SysEnums.Oper Oper = SysEnums.Oper.UPDATE;
        EnterPriseHelper br = new EnterPriseHelper();

        /// <summary>
        /// Each list is null unless ChangeForm created it for the chosen type; SaveChemistry,
        /// SetEnabled and apply-edit check for null.
        /// </summary>
        CommonCtrls.USE_ChemicalsTypeList JINGYINGlist;
        CommonCtrls.USE_ChemicalsTypeList SHIYONGlist;
        /// <summary>
        /// Non-null only in view mode. Load and ShowForm then use it instead of fetching the
        /// current record.
        /// </summary>
        BS_ENTERPRISE_INFO viewRecord;

        /// <summary>
        /// View mode: the submit and apply-edit buttons are hidden and the status panel is shown.
        /// The cast yields null if ob is not a BS_ENTERPRISE_INFO, and then Load fetches the
        /// current record.
        /// </summary>
        public frmBaseInfo(object ob)
        {
            InitializeComponent();
            ds = ob as BS_ENTERPRISE_INFO;
            viewRecord = ds;
            btnSubmit.Visible = btnApplyEdit.Visible = false;
            btnCancel.Visible = true;
            panelState.Visible = true;
            ControlTemp.Dock = DockStyle.Fill;
            this.Text = "基本信息记录查看";
        }

        /// <summary>
        /// Runs when the subscribed EnterPriseHelper event fires and reloads the form. Reset
        /// marshals to the UI thread if needed.
        /// </summary>
        void frmBaseInfo_HandlerOne(object sender, EventArgs<EnterPriseHelper, WebAccessBase> e)
        {
            Reset();
        }
        public frmBaseInfo()
        {
            InitializeComponent();

            Subscribe<EventArgs<EnterPriseHelper, WebAccessBase>>().HandlerOne += new EventHandler<EventArgs<EnterPriseHelper, WebAccessBase>>(frmBaseInfo_HandlerOne);
        }


        /// <summary>
        /// The selection handlers are detached so that selecting the stored type and subtype below
        /// does not trigger ChangeForm once per change. ChangeForm is called once explicitly, and
        /// the handlers are reattached at the end.
        /// </summary>
        private void frmBaseInfo_Load(object sender, EventArgs e)
        {
            this.custDataDict1.SelectedIndexChanged -= new EventHandler(custDataDict1_SelectedIndexChanged);
            this.custDataDict2.SelectedIndexChanged -= new EventHandler(custDataDict2_SelectedIndexChanged);


            ds = viewRecord ?? br.GetCurrentBaseInfo();
            custDataDict1.CODE = "01";//企业
            ControlTemp.Top = 10;
            ControlTemp.Left = 4;

            // Apply-edit stays disabled while the helper reports a change awaiting approval.
            btnApplyEdit.Enabled = !br.CheckIsHaveApproving();
            if (ds != null)
            {
                custDataDict1.SetSetlectItemFromCode(ds.EI_TYPE);
                // Must run before the subtype is selected, because it rebuilds custDataDict2's
                // items for the selected type.
                MakeSubType();
                this.custDataDict2.SetSetlectItemFromCode(ds.EI_SUB_TYPE);
                this.dataEnd.Text = Statics.afterTime.ToShortDateString();
                this.lblClass.Text = ds.EI_CLASS;

                if (!string.IsNullOrEmpty(ds.DEPT_CODE))
                {
                    this.custDeptCombox1.Text = ds.DEPT_NAME + "(" + ds.DEPT_CODE + ")";
                    // Stored as "name|code|syscode"; btnAdd_Click splits on '|' and reads all
                    // three parts, so the order must match.
                    this.custDeptCombox1.Tag = ds.DEPT_NAME + "|" + ds.DEPT_CODE + "|" + ds.DEPT_SYS_CODE;
                }

                ChangeForm();
                // A loaded record always starts locked, and submit would send DELETE unless
                // apply-edit sets UPDATE first.
                this.Oper = SysEnums.Oper.DELETE;
                SetEnabled(false);
            }

            this.custDataDict1.SelectedIndexChanged += new EventHandler(custDataDict1_SelectedIndexChanged);
            this.custDataDict2.SelectedIndexChanged += new EventHandler(custDataDict2_SelectedIndexChanged);
        }

        /// <summary>
        /// Subtype events are muted while the subtype list is rebuilt, so ChangeForm runs only
        /// once, after both selections are settled.
        /// </summary>
        void custDataDict1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.custDataDict2.SelectedIndexChanged -= new EventHandler(custDataDict2_SelectedIndexChanged);
            MakeSubType();
            this.custDataDict2.SelectedIndexChanged += new EventHandler(custDataDict2_SelectedIndexChanged);
            ChangeForm();
        }

        /// <summary>
        /// 如果没有子菜单，就隐藏子菜单
        /// </summary>
        private void MakeSubType()
        {
            this.custDataDict2.Items.Clear();
            this.custDataDict2.Enabled = true;

            // The count check comes straight after PARENTID is assigned. If the list is still
            // empty, the label and the combo are hidden, so submit sends no child code.
            SYS_DATA_DICT item = (SYS_DATA_DICT)custDataDict1.SelectedItem;
            custDataDict2.PARENTID = item.ID;
            if (custDataDict2.Items.Count == 0)
            {
                this.lblChildType.Visible = false;
                this.custDataDict2.Visible = false;
                return;
            }
            this.lblChildType.Visible = true;
            this.custDataDict2.Visible = true;
        }

        /// <summary>
        /// 通过选择的类型改变表单
        /// </summary>
        private void ChangeForm()
        {
            // The type code picks the layout. Substring tests for 0105–0108 add chemical lists,
            // and each SetListModel call also sets ControlTemp. Exact matches on 0101 and 0102, or
            // a visible subtype 010301–010306, may then replace ControlTemp. The lists are nulled
            // first so that lists from a previous type are not saved.
            SYS_DATA_DICT item = (SYS_DATA_DICT)custDataDict1.SelectedItem;
            this.panelMiddle.Controls.Clear();
            JINGYINGlist = null;
            SHIYONGlist = null;

            if (item.DD_CODE.Contains("0106"))//生产经营企业
            {
                SetListModel("经营易制毒化学品列表", new Point(375, 266), new Size(375, 200), 375, out JINGYINGlist, "生产易制毒化学品列表");
            }
            else if (item.DD_CODE.Contains("0105"))
            {
                SetListModel("使用易制毒化学品列表", new Point(375, 266), new Size(375, 200), 375, out SHIYONGlist, "生产易制毒化学品列表");
            }
            else if (item.DD_CODE.Contains("0107"))
            {
                SetListModel("经营易制毒化学品列表", new Point(375, 266), new Size(375, 200), 375, out JINGYINGlist, "使用易制毒化学品列表");
            }
            else if (item.DD_CODE.Contains("0108"))
            {
                // Type 0108 shows both lists at width 250. The second call replaces ControlTemp
                // again, so only the second Production_Enterprice is added to the panel.
                SetListModel("使用易制毒化学品列表", new Point(250, 266), new Size(250, 200), 250, out SHIYONGlist, "生产易制毒化学品列表");
                SetListModel("经营易制毒化学品列表", new Point(500, 266), new Size(250, 200), 250, out JINGYINGlist, "生产易制毒化学品列表");
            }


            if (item.DD_CODE == "0101")
            {
                ControlTemp = new CommonCtrls.Production_Enterprice();
                ControlTemp.IsRegister = false;
                ControlTemp.SetProperty("生产易制毒化学品列表", 750, 200);
            }
            else if (item.DD_CODE == "0102")
            {
                ControlTemp = new CommonCtrls.Operate_EnterPrice();
                ControlTemp.SetProperty("经营易制毒化学品品种", 750, 200);
            }
            else if ((SYS_DATA_DICT)custDataDict2.SelectedItem != null && custDataDict2.Visible)
            {
                SYS_DATA_DICT subItem = (SYS_DATA_DICT)custDataDict2.SelectedItem;
                if (subItem.DD_CODE == "010301")
                {
                    ControlTemp = new CommonCtrls.USE_QiYe(); 
                }
                else if (subItem.DD_CODE == "010302")
                {
                    ControlTemp = new CommonCtrls.USE_ShiYe();
                }
                else if (subItem.DD_CODE == "010303")
                {
                    ControlTemp = new CommonCtrls.USE_SheHuiTuanTi();
                   
                }
                else if (subItem.DD_CODE == "010304")
                {
                    ControlTemp = new CommonCtrls.USE_BuDui();
                    
                }
                else if (subItem.DD_CODE == "010305")
                {
                    ControlTemp = new CommonCtrls.USE_DangZhengJiGuan();
                    
                    
                }
                else if (subItem.DD_CODE == "010306")
                {
                    ControlTemp = new CommonCtrls.USE_GeRen();
                  
                }
            }
            
            // Clear above removed the old control from panelMiddle, so the chosen editor is added
            // again here and then filled.
            if (ControlTemp != null)
            {
                this.panelMiddle.Controls.Add(ControlTemp);
                ControlTemp.Dock = DockStyle.Left;
                ShowForm(item);
            }
        }

        /// <summary>
        /// Builds a Production_Enterprice editor of the given width as ControlTemp. It also builds
        /// a chemical list, which is placed in panelMiddle by setting its Parent; the list is
        /// returned through Model for ShowForm and SaveChemistry.
        /// </summary>
        private void SetListModel(string title, Point point, Size size, int width, out USE_ChemicalsTypeList Model, string Newtitle)
        {
            ControlTemp = new CommonCtrls.Production_Enterprice();
            ControlTemp.IsRegister = false;
            ControlTemp.ChemicalVisible = true;
            ControlTemp.SetProperty(Newtitle, width, 200);

            Model = new USE_ChemicalsTypeList();
            Model.Title = title;
            Model.Location = point; 
            Model.Size = size;
            Model.Parent = this.panelMiddle;
        }

        /// <summary>
        /// Refetches the record, sorts its chemicals into dsJ (0102) and dsX (0103) for the lists,
        /// prunes ds to what the editor should show, and sets the status labels. The removals act
        /// on ds itself, which in view mode is the viewRecord object.
        /// </summary>
        private void ShowForm(SYS_DATA_DICT Dict)
        {
            ds = viewRecord ?? br.GetCurrentBaseInfo();

            if (ds != null)
            {
                // These holders are fields reused on every call, so they are emptied first to stop
                // items piling up.
                dsC.ChemiCals_Cate.Clear();
                dsJ.ChemiCals_Cate.Clear();
                dsX.ChemiCals_Cate.Clear();
                if (Dict.DD_CODE.Contains("0106"))
                {
                    foreach (var item in ds.ChemiCals_Cate)
                    {
                        if (item.ORG_TYPE_CODE == "0102")
                        {
                            dsJ.ChemiCals_Cate.Add(item);//经营企业
                        }
                    }
                    JINGYINGlist.ShowForm1(dsJ);
                }
                else if (Dict.DD_CODE.Contains("0107"))
                {
                    foreach (var item in ds.ChemiCals_Cate)
                    {
                        if (item.ORG_TYPE_CODE == "0102")
                        {
                            dsJ.ChemiCals_Cate.Add(item);//经营企业
                        }
                    }
                    JINGYINGlist.ShowForm1(dsJ);
                }
                else if (Dict.DD_CODE.Contains("0105"))
                {
                    foreach (var item in ds.ChemiCals_Cate)
                    {
                        if (item.ORG_TYPE_CODE == "0103")
                        {
                            dsX.ChemiCals_Cate.Add(item);
                        }
                    }
                    SHIYONGlist.ShowForm1(dsX);
                }
                else if (Dict.DD_CODE.Contains("0108"))
                {
                    foreach (var item in ds.ChemiCals_Cate)
                    {
                        if (item.ORG_TYPE_CODE == "0103")
                        {
                            dsX.ChemiCals_Cate.Add(item);
                        }
                    }
                    SHIYONGlist.ShowForm1(dsX);

                    foreach (var item in ds.ChemiCals_Cate)
                    {
                        if (item.ORG_TYPE_CODE == "0102")
                        {
                            dsJ.ChemiCals_Cate.Add(item);
                        }
                    }
                    JINGYINGlist.ShowForm1(dsJ);
                }
                
                   



                {
                    // The part after the first three characters is compared: "0106" gives 6, which
                    // is above 4, while "0102" gives 2. DD_CODE needs at least four characters
                    // with a numeric tail, or the conversion throws.
                    if (Convert.ToInt16(Dict.DD_CODE.Substring(3)) > 4)
                    {
                        // The index steps back after each RemoveAt so the next element is not
                        // skipped. For 0106, only the "0101" entries survive. For 0107, only the
                        // "0102" entries are removed, so "0101" and "0103" stay.
                        for (int i = 0; i < ds.ChemiCals_Cate.Count; i++)
                        {
                            if (ds.ChemiCals_Cate[i].ORG_TYPE_CODE != "0101" && Dict.DD_CODE != "0107")
                            {
                                ds.ChemiCals_Cate.RemoveAt(i); i--;
                            }
                            else if (ds.ChemiCals_Cate[i].ORG_TYPE_CODE == "0102" && Dict.DD_CODE == "0107")
                            {
                                ds.ChemiCals_Cate.RemoveAt(i); i--;
                            }

                        }
                        ControlTemp.ShowForm(ds);
                    }
                    else
                    {


                        // For types up to 4, only chemicals whose ORG_TYPE_CODE equals the type
                        // code are kept; for example, type 0102 keeps only the "0102" entries.
                        for (int i = 0; i < ds.ChemiCals_Cate.Count; i++)
                        {
                            if (Dict.DD_CODE != ds.ChemiCals_Cate[i].ORG_TYPE_CODE)//如果不是当前类型的品种，就删除
                            {
                                ds.ChemiCals_Cate.RemoveAt(i); i--;
                            }
                        }
                        ControlTemp.ShowForm(ds);
                    }


                    this.lblState.Text = ds.STRUSE;
                    this.bcLabel4.Text = ds.CREATEDATE.ToString("yyyy年-MM月-dd日");
                }
            }

        }


        /// <summary>
        /// Collects every list row into a new cft.lst and stamps each row with its list's org code,
        /// 0102 for JINGYINGlist and 0103 for SHIYONGlist. The rows are changed in place, and the
        /// method returns true in all cases.
        /// </summary>
        private bool SaveChemistry(ref ClassForSaveToDB cft)
        {
            cft.lst = new BindingList<BS_ENTERPRISE_CCATE>();
            if (JINGYINGlist != null)
            {
                for (int i = 0; i < JINGYINGlist.lst.Count; i++)
                {
                    JINGYINGlist.lst[i].ORG_TYPE_CODE = "0102";
                    cft.lst.Add(JINGYINGlist.lst[i]);
                }
            }
            if (SHIYONGlist != null)
            {
                for (int i = 0; i < SHIYONGlist.lst.Count; i++)
                {
                    SHIYONGlist.lst[i].ORG_TYPE_CODE = "0103";
                    cft.lst.Add(SHIYONGlist.lst[i]);
                }
            }
            return true;
        }


        private void btnAdd_Click(object sender, EventArgs e)
        {
           

            // The controls are locked before saving. If the save fails, the apply-edit handler
            // unlocks them again.
            SetEnabled(false);
            
            btnApplyEdit.Enabled = false;
            ClassForSaveToDB cft = new ClassForSaveToDB();


            // DELETE right after Load and UPDATE after apply-edit.
            cft.Oper = this.Oper;

            cft.IsSubmit = true;
            cft.BASEINFO_PARENTCODE = this.custDataDict1.SelectCode().ToString();
            cft.BASEINFO_CHILDCODE = "";
            // The child code stays empty when MakeSubType hid the subtype combo.
            if (this.custDataDict2.Visible)
            {
                cft.BASEINFO_CHILDCODE = this.custDataDict2.SelectCode().ToString();
            }
            if (ds != null)
            {
                cft.EI_CLASS = ds.EI_CLASS;
            }


            string strDept = Convert.ToString(custDeptCombox1.Tag);
            if (!string.IsNullOrEmpty(strDept))
            {
                cft.DEPT_NAME = strDept.Split('|')[0];
                cft.DEPT_CODE = strDept.Split('|')[1];
                cft.DEPT_SYS_CODE = strDept.Split('|')[2];
            }

            SaveChemistry(ref cft);
            if (ControlTemp.Save(cft))
            {

                ShowMsg("提交修改成功，请到[基本信息变更记录]中查询！");
                Reset();
            }
            else
            {
                // Reuses the apply-edit handler to put the form back into edit mode so the user
                // can correct and resubmit.
                btnApplyEdit_Click(sender, e);

            }
        }


        void custDataDict2_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeForm();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Reset();
        }


        /// <summary>
        /// May be reached from the helper event, so it re-posts itself to the UI thread before
        /// calling the Load handler, which does not read its arguments.
        /// </summary>
        private void Reset()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new BindData(Reset));
                return;
            }
            frmBaseInfo_Load(this, null);
        }

        private void bcRefresh_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Locks or unlocks the editor, any lists, the selectors and the submit and cancel buttons
        /// together. Apply-edit is left to the caller.
        /// </summary>
        void SetEnabled(bool enabled)
        {

            ControlTemp.SetEnabled(enabled);
            if (this.SHIYONGlist != null)
                SHIYONGlist.SetEnabled(enabled);
            if (this.JINGYINGlist != null)
                JINGYINGlist.SetEnabled(enabled);


            custDataDict1.Enabled = custDataDict2.Enabled = custDeptCombox1.Enabled = enabled;
            btnSubmit.Enabled = btnCancel.Enabled = enabled;
        }

        /// <summary>
        /// Unlike SetEnabled(true), this unlocks the editor only partly and keeps the department
        /// combo and the subtype combo locked.
        /// </summary>
        private void btnApplyEdit_Click(object sender, EventArgs e)
        {
            ControlTemp.SetEnabledPart(true);
            this.custDeptCombox1.Enabled = false;
            if (this.SHIYONGlist != null)
                SHIYONGlist.SetEnabled(true);
            if (this.JINGYINGlist != null)
                JINGYINGlist.SetEnabled(true);
            Oper = SysEnums.Oper.UPDATE;
            btnSubmit.Enabled = btnCancel.Enabled = custDataDict1.Enabled = true;
        }

        private void PanelButtom_Resize(object sender, EventArgs e)
        {
            // Centers cancel and places the other two buttons 20 px on each side. At width 794
            // with 87-px buttons, cancel goes to 353, apply-edit to 246 and submit to 460.
            btnCancel.Left = (PanelButtom.Width - btnCancel.Width) / 2;
            btnApplyEdit.Left = btnCancel.Left - btnApplyEdit.Width - 20;
            btnSubmit.Left = btnCancel.Left + btnCancel.Width + 20;
        }

        private void frmBaseInfo_Resize(object sender, EventArgs e)
        {
            // Centers the 750-px top and middle panels horizontally. The middle panel gets the
            // height left after the top panel (56), the button bar (38) and a 5-px margin.
            panelMiddle.Left = panelTop.Left = (this.Width - panelTop.Width) / 2;
            panelMiddle.Height = this.Height - panelTop.Height - PanelButtom.Height - 5;
        }
    }
}
