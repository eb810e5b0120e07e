/*
 * Builds an enterprise-information panel with five required text boxes, a certificate block for
 * the legal representative and a chemicals list. ShowForm fills them from a BS_ENTERPRISE_INFO,
 * and Save turns the edits into a change request. Save loads the current record twice from
 * EnterPriseHelper, reads old values from one and rewrites the other as the request. Each
 * differing field is recorded through Change into req.Details_Change before the request goes to
 * Save1. Subclasses only swap OrgTypeCode, which decides which chemical categories in the passed
 * list belong to this panel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using PIS.Entities;
using WebAccess;

namespace CommonCtrls
{
    /// <summary>
    /// 企业基本信息面板（生产企业）：名称、营业执照号、住所、电话、法定代表人及其证件、本类化学品。
    /// Save 把与使用中信息不同之处作为一条变更申请提交（EnterPriseHelper.Save1，明细记变更前后的值）。
    /// </summary>
    public class Production_Enterprice : BCUserControl
    {
        readonly BCGroupBox grpInfo = new BCGroupBox { Caption = "单位信息", Dock = DockStyle.Top, Height = 190 };
        readonly BCTextBox txtName = new BCTextBox { IsMustInput = true, MustInputMsg = "单位名称不能为空！" };
        readonly BCTextBox txtBrNo = new BCTextBox { IsMustInput = true, MustInputMsg = "营业执照号不能为空！" };
        readonly BCTextBox txtAddress = new BCTextBox { IsMustInput = true, MustInputMsg = "住所不能为空！" };
        readonly BCTextBox txtPhone = new BCTextBox { IsMustInput = true, MustInputMsg = "电话不能为空！" };
        readonly BCTextBox txtLrName = new BCTextBox { IsMustInput = true, MustInputMsg = "法定代表人不能为空！" };
        readonly CertificateInfo certLr = new CertificateInfo();
        readonly USE_ChemicalsTypeList chemicals = new USE_ChemicalsTypeList { Dock = DockStyle.Fill, Title = "易制毒化学品品种" };

        public Production_Enterprice()
        {
            string[] labels = { "单位名称：", "营业执照号：", "住所：", "电话：", "法定代表人：" };
            Control[] boxes = { txtName, txtBrNo, txtAddress, txtPhone, txtLrName };
            for (int i = 0; i < boxes.Length; i++)
            {
                // Rows are 26 pixels apart, and each label sits 3 pixels below its box top. For
                // example, row 2 puts the label at Top 78 and the box at 75.
                grpInfo.Controls.Add(new BCLabel { Text = labels[i], Left = 8, Top = 26 + i * 26, Width = 90 });
                boxes[i].SetBounds(100, 23 + i * 26, 420, 21);
                grpInfo.Controls.Add(boxes[i]);
            }
            // The certificate block takes the sixth row slot at Top 153 (23 + 5 × 26), and the
            // group box then grows to end 6 pixels below it.
            certLr.Location = new System.Drawing.Point(20, 23 + 5 * 26);
            grpInfo.Controls.Add(certLr);
            grpInfo.Height = certLr.Bottom + 6;
            // Adding the Fill control first puts it at the front of the z-order, so it is docked
            // last and takes the space the Top-docked group leaves.
            Controls.Add(chemicals);
            Controls.Add(grpInfo);
            Size = new System.Drawing.Size(750, 420);
        }

        /// <summary>本面板化学品的企业类型代码（生产 0101、经营 0102、使用 0103）</summary>
        protected virtual string OrgTypeCode
        {
            get { return "0101"; }
        }

        public override void SetProperty(string title, int width, int height)
        {
            chemicals.Title = title;
            Width = width;
        }

        public override void ShowForm(BS_ENTERPRISE_INFO info)
        {
            txtName.Text = info.EI_NAME;
            txtBrNo.Text = info.EI_BR_NO;
            txtAddress.Text = info.EI_ADDRESS;
            txtPhone.Text = info.EI_PHONE;
            txtLrName.Text = info.EI_LR_NAME;
            certLr.CertType = info.EI_LR_IDTYPE;
            certLr.CertNumber = info.EI_LR_IDNO;
            certLr.CertOtherName = info.EI_LR_IDNAME;
            chemicals.ShowForm1(info);
        }

        public override bool Save(ClassForSaveToDB cft)
        {
            frmBase form = FindForm() as frmBase;
            // The certificate check runs before anything else. Any non-blank message stops the
            // save and is shown on the hosting frmBase, if there is one.
            string msg = certLr.CheckInputMsg(this);
            if (msg.Trim() != "")
            {
                if (form != null) form.MsgError(msg);
                return false;
            }
            EnterPriseHelper br = new EnterPriseHelper();
            // The current record is fetched twice: cur supplies the old values and req is
            // rewritten as the request. The comparisons below need cur to still hold the stored
            // values.
            BS_ENTERPRISE_INFO cur = br.GetCurrentBaseInfo();
            BS_ENTERPRISE_INFO req = br.GetCurrentBaseInfo();
            // Clearing ID, STATUS and SEQ_NO, setting ISUSE to 0 and stamping CREATEDATE with the
            // current time detach req from the current record's identity before the form values
            // are copied in.
            req.ID = null;
            req.ISUSE = 0;
            req.STATUS = null;
            req.SEQ_NO = null;
            req.CREATEDATE = System.DateTime.Now;
            req.EI_TYPE = cft.BASEINFO_PARENTCODE;
            req.EI_SUB_TYPE = cft.BASEINFO_CHILDCODE;
            req.EI_NAME = txtName.Text.Trim();
            req.EI_BR_NO = txtBrNo.Text.Trim();
            req.EI_ADDRESS = txtAddress.Text.Trim();
            req.EI_PHONE = txtPhone.Text.Trim();
            req.EI_LR_NAME = txtLrName.Text.Trim();
            req.EI_LR_IDTYPE = certLr.CertType;
            req.EI_LR_IDNO = certLr.CertNumber;
            req.EI_LR_IDNAME = certLr.CertOtherName;
            Change(req, "EI_TYPE", "单位类型", cur.EI_TYPE, req.EI_TYPE);
            // Mapping null to an empty string here also stores "" rather than null as the old and
            // new values of this change detail.
            Change(req, "EI_SUB_TYPE", "单位子类型", cur.EI_SUB_TYPE ?? "", req.EI_SUB_TYPE ?? "");
            Change(req, "EI_NAME", "单位名称", cur.EI_NAME, req.EI_NAME);
            Change(req, "EI_BR_NO", "营业执照号", cur.EI_BR_NO, req.EI_BR_NO);
            Change(req, "EI_ADDRESS", "住所", cur.EI_ADDRESS, req.EI_ADDRESS);
            Change(req, "EI_PHONE", "电话", cur.EI_PHONE, req.EI_PHONE);
            Change(req, "EI_LR_NAME", "法定代表人", cur.EI_LR_NAME, req.EI_LR_NAME);
            Change(req, "EI_LR_IDTYPE", "证件类型", cur.EI_LR_IDTYPE, req.EI_LR_IDTYPE);
            Change(req, "EI_LR_IDNO", "证件号码", cur.EI_LR_IDNO, req.EI_LR_IDNO);
            // A blank DEPT_NAME in cft keeps the current department, so no change is recorded for
            // it.
            Change(req, "DEPT_NAME", "主管公安机关", cur.DEPT_NAME, string.IsNullOrEmpty(cft.DEPT_NAME) ? cur.DEPT_NAME : cft.DEPT_NAME);
            // The panel's own chemical selection is merged with the entries in cft.lst that belong
            // to other organisation types. Entries of this panel's own type in cft.lst are left
            // out. For example, on a 0102 panel the 0101 and 0103 entries from cft.lst are kept
            // alongside the panel's own list.
            List<BS_ENTERPRISE_CCATE> mine = chemicals.lst.ToList();
            foreach (BS_ENTERPRISE_CCATE c in cft.lst.Where(c => c.ORG_TYPE_CODE != OrgTypeCode).ToList()) mine.Add(c);
            // Both sides go through Names, so only the set of category names counts; their order
            // and any duplicates make no difference.
            Change(req, "ChemiCals_Cate", "易制毒化学品", Names(cur.ChemiCals_Cate), Names(mine));
            // If no differences were recorded, nothing is submitted and the user is told so.
            if (req.Details_Change.Count == 0)
            {
                if (form != null) form.MsgError("没有修改任何信息！");
                return false;
            }
            return br.Save1(req, cft);
        }

        static string Names(IEnumerable<BS_ENTERPRISE_CCATE> list)
        {
            // Duplicates are removed and the names sorted, so categories B, A, B become "A、B" and
            // the two lists compare as text.
            return string.Join("、", list.Select(c => c.ECC_PC_CATE_NAME).Distinct().OrderBy(n => n));
        }

        static void Change(BS_ENTERPRISE_INFO req, string name, string caption, string oldValue, string newValue)
        {
            // Null and empty count as equal, so a field going from null to "" records nothing. The
            // detail keeps the raw old and new values.
            if ((oldValue ?? "") == (newValue ?? "")) return;
            req.Details_Change.Add(new BS_ENTERPRISE_CHANGE { NAME_EN = name, NAME_CN = caption, OLD_VALUE = oldValue, NEW_VALUE = newValue });
        }
    }

    /// <summary>经营企业</summary>
    public class Operate_EnterPrice : Production_Enterprice
    {
        /// <summary>
        /// Changes only the type code that Save uses to split cft.lst.
        /// </summary>
        protected override string OrgTypeCode { get { return "0102"; } }
    }

    /// <summary>使用单位：企业</summary>
    public class USE_QiYe : Production_Enterprice
    {
        protected override string OrgTypeCode { get { return "0103"; } }
    }

    /// <summary>使用单位：事业单位</summary>
    public class USE_ShiYe : USE_QiYe
    {
    }

    /// <summary>使用单位：社会团体</summary>
    public class USE_SheHuiTuanTi : USE_QiYe
    {
    }

    /// <summary>使用单位：部队</summary>
    public class USE_BuDui : USE_QiYe
    {
    }

    /// <summary>使用单位：党政机关</summary>
    public class USE_DangZhengJiGuan : USE_QiYe
    {
    }

    /// <summary>使用单位：个人</summary>
    public class USE_GeRen : USE_QiYe
    {
    }
}
