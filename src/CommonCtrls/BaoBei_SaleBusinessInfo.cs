/*
 * Fills the counterpart-company group of a warehouse filing: the company name, its police
 * department and the contact. The ShowFormFromLicense* methods take the name from a license and
 * resolve the department through SYS_ORG. The department's name, code and system code are kept in
 * fields, and the Save overloads write those fields rather than the read-only text. The input-side
 * overloads ignore the contact box; the output-side overloads read and write it.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using PIS.Entities;
using WebAccess;

namespace CommonCtrls
{
    /// <summary>
    /// 出入库备案的对方单位部分（入库为来源单位，出库为去向单位）：单位名称、所属公安机关、联系人。
    /// 选中许可证/备案证明后由证上带出：出库取证上的购买（收货）单位，入库取销售（发货）单位。
    /// 存入 WII_FROM_NAME / WII_FROM_DEPT_*，WO_TO_NAME / WO_TO_DEPT_* / WO_SELL_CONTACT。
    /// </summary>
    public class BaoBei_SaleBusinessInfo : BCUserControl
    {
        readonly BCGroupBox box = new BCGroupBox { Caption = "单位信息", Dock = DockStyle.Fill };
        readonly BCTextBox txtName = new BCTextBox { Location = new Point(112, 24), Size = new Size(566, 21), IsMustInput = true, MustInputMsg = "单位名称不能为空！" };
        readonly BCTextBox txtDept = new BCTextBox { Location = new Point(112, 46), Size = new Size(220, 21), Enabled = false };
        readonly BCTextBox txtContact = new BCTextBox { Location = new Point(448, 46), Size = new Size(230, 21) };
        /// <summary>
        /// These hold the department parts separately because txtDept shows them combined and is
        /// disabled, so Save cannot read them back from the text.
        /// </summary>
        string deptName, deptCode, deptSysCode;

        public BaoBei_SaleBusinessInfo()
        {
            box.Controls.AddRange(new Control[]
            {
                new BCLabel { Text = "单位名称：", Location = new Point(44, 27), AutoSize = true }, txtName,
                new BCLabel { Text = "所属公安机关：", Location = new Point(20, 49), AutoSize = true }, txtDept,
                new BCLabel { Text = "联系人及电话：", Location = new Point(346, 49), AutoSize = true }, txtContact,
            });
            Controls.Add(box);
            Size = new Size(700, 93);
        }

        /// <summary>标题（如“购买单位信息”）</summary>
        public string Title
        {
            get { return box.Caption; }
            set { box.Caption = value; }
        }

        /// <summary>是否显示对方的许可证号（各窗体均不显示）</summary>
        public bool IsShowPLNO { get; set; }
        /// <summary>对方单位的企业类型、子类型（筛选用，空为不限）</summary>
        public string EI_TYPE { get; set; }
        public string EI_SUB_TYPE { get; set; }

        /// <summary>单位名称必填</summary>
        public void ShowISMust()
        {
            txtName.IsMustInput = true;
        }

        /// <summary>单位名称非必填</summary>
        public void ShowISMust1()
        {
            txtName.IsMustInput = false;
        }

        #region 由许可证/备案证明带出
        /// <summary>入库：对方为证上的销售单位</summary>
        public void ShowFormFromLicenseInput(VL_X_LICENSE lic)
        {
            // The BS_LICENSE is fetched by the view's ID, but the name comes from the view row. If
            // the fetch returns null, the name is still shown and the department stays as it was.
            if (lic != null) Show(BRLicenseHelper.Default.GetOneByID(lic.ID), lic.SELL_NAME);
        }

        /// <summary>出库：对方为证上的购买（收货）单位</summary>
        public void ShowFormFromLicenseOutput(VL_X_LICENSE lic)
        {
            if (lic != null) Show(BRLicenseHelper.Default.GetOneByID(lic.ID), lic.BUY_NAME);
        }

        /// <summary>
        /// A BS_LICENSE given here is always treated as a sale, so the buyer becomes the
        /// counterpart.
        /// </summary>
        public void ShowFormFromLicenseOutput(BS_LICENSE lic)
        {
            ShowFormFromLicenseOutput1(lic, "sell");
        }

        /// <param name="type">"sell" 本企业销售（对方为购买单位），"buy" 本企业购买（对方为销售单位）</param>
        public void ShowFormFromLicenseOutput1(BS_LICENSE lic, string type)
        {
            // Only "buy" selects SELL_NAME. Any other value, including null, selects BUY_NAME.
            if (lic != null) Show(lic, type == "buy" ? lic.SELL_NAME : lic.BUY_NAME);
        }

        public void ShowFormFromLicenseOutput1(BUYLICENSE lic, string type)
        {
            // A BUYLICENSE is resolved to its BS_LICENSE by ID before the same name choice is
            // made.
            if (lic != null) ShowFormFromLicenseOutput1(BRLicenseHelper.Default.GetOneByID(lic.ID), type);
        }

        public void ShowFormFromLicenseOutputbuy(BUYLICENSE lic, string type)
        {
            ShowFormFromLicenseOutput1(lic, type);
        }

        public void ShowFormFromLicenseOutputbs(BS_LICENSE lic, string type)
        {
            ShowFormFromLicenseOutput1(lic, type);
        }

        /// <summary>外地购买证</summary>
        public void ShowFormBuyLience(BUYLICENSE lic)
        {
            ShowFormFromLicenseOutput1(lic, "sell");
        }

        /// <summary>外地（转移）证明</summary>
        public void ShowFormFromOutCodeOutput(BS_OTHER_BUY lic)
        {
            // A BS_OTHER_BUY is resolved by ID and always shown as a sale, so its buyer becomes
            // the counterpart.
            if (lic != null) ShowFormFromLicenseOutput1(BRLicenseHelper.Default.GetOneByID(lic.ID), "sell");
        }

        void Show(BS_LICENSE lic, string name)
        {
            // An empty name leaves whatever the user already typed.
            if (!string.IsNullOrEmpty(name)) txtName.Text = name;
            if (lic == null) return;
            // A null DEPT_CODE is looked up as an empty code. Single quotes are doubled so a code
            // containing one cannot break the filter.
            SYS_ORG org = WebAccessBase.Select<SYS_ORG>("O_CODE='" + (lic.DEPT_CODE ?? "").Replace("'", "''") + "'").FirstOrDefault();
            // When no org matches, the department name is empty, but the code and system code are
            // still kept for Save.
            ShowDept(org == null ? "" : org.O_NAME, lic.DEPT_CODE, lic.DEPT_SYS_CODE);
        }
        #endregion

        void ShowDept(string name, string code, string sysCode)
        {
            deptName = name;
            deptCode = code;
            deptSysCode = sysCode;
            // For example, name "A" with code "123" shows "A(123)". With no code, only the name is
            // shown.
            txtDept.Text = string.IsNullOrEmpty(code) ? name : name + "(" + code + ")";
        }

        public void ShowForm(BS_WAREHOUSE_INPUT ds)
        {
            txtName.Text = ds.WII_FROM_NAME;
            ShowDept(ds.WII_FROM_DEPT_NAME, ds.WII_FROM_DEPT_CODE, ds.WII_FROM_DEPT_SYS_CODE);
        }

        public void ShowForm(BS_WAREHOUSE_OUTPUT ds)
        {
            txtName.Text = ds.WO_TO_NAME;
            txtContact.Text = ds.WO_SELL_CONTACT;
            ShowDept(ds.WO_TO_DEPT_NAME, ds.WO_TO_DEPT_CODE, ds.WO_TO_DEPT_SYS_CODE);
        }

        public void Save(BS_WAREHOUSE_INPUT ds)
        {
            ds.WII_FROM_NAME = txtName.Text.Trim();
            ds.WII_FROM_DEPT_NAME = deptName;
            ds.WII_FROM_DEPT_CODE = deptCode;
            ds.WII_FROM_DEPT_SYS_CODE = deptSysCode;
        }

        public void Save(BS_WAREHOUSE_OUTPUT ds)
        {
            ds.WO_TO_NAME = txtName.Text.Trim();
            ds.WO_SELL_CONTACT = txtContact.Text.Trim();
            ds.WO_TO_DEPT_NAME = deptName;
            ds.WO_TO_DEPT_CODE = deptCode;
            ds.WO_TO_DEPT_SYS_CODE = deptSysCode;
        }
    }
}
