/*
 * Generic licence section for stock-in and stock-out records. It holds a licence number picked in
 * a combo box of type T, plus read-only chemical, approved quantity and quantity already moved in
 * or out. fInput decides whether the last box shows inbound or outbound totals. It is set by the
 * filter setters, by ShowFormFromLicense and by the output ShowForm. Subclasses bind T to a
 * return, adjustment, transport or purchase licence combo box. The purchase variant adds a
 * SECURITYNUMBER field and lookups of the licence on display.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using PIS.Entities;
using WebAccess;

namespace CommonCtrls.UserCtrls.DataBaoBei
{
    /// <summary>
    /// 出入库备案的证明部分：证明编号（从本企业有效的证明中选，选中后通知窗体）与证上的化学品、核准数量、已入库（出库）数量。
    /// 证号存入 WII_LICENSE_NO / WO_LICENSE_NO。
    /// </summary>
    public class BaoBei_LicenceInfo<T> : BCUserControl where T : BCComboBox, new()
    {
        protected readonly BCGroupBox box = new BCGroupBox { Dock = DockStyle.Fill };
        /// <summary>
        /// T needs a parameterless constructor so that this field can create it. The licence number
        /// is required input.
        /// </summary>
        protected readonly T cbxLicense = new T { Location = new Point(112, 24), Size = new Size(220, 21), IsMustInput = true };
        readonly BCTextBox txtChemical = new BCTextBox { Location = new Point(448, 24), Size = new Size(230, 21) };
        readonly BCTextBox txtAgree = new BCTextBox { Location = new Point(112, 50), Size = new Size(220, 21) };
        readonly BCTextBox txtDone = new BCTextBox { Location = new Point(448, 50), Size = new Size(230, 21) };
        readonly BCLabel lblDone = new BCLabel { Text = "已入库数量：", Location = new Point(360, 53), AutoSize = true };

        protected BaoBei_LicenceInfo(string caption)
        {
            box.Caption = caption;
            // The required-input message follows the caption; for example, 退货证明 gives 退货证明编号不能为空！
            cbxLicense.MustInputMsg = caption + "编号不能为空！";
            // The derived values are read-only, so only the licence number can be edited.
            foreach (BCTextBox t in new[] { txtChemical, txtAgree, txtDone }) t.Properties.ReadOnly = true;
            box.Controls.AddRange(new Control[]
            {
                new BCLabel { Text = "证明编号：", Location = new Point(32, 27), AutoSize = true }, cbxLicense,
                new BCLabel { Text = "化学品：", Location = new Point(384, 27), AutoSize = true }, txtChemical,
                new BCLabel { Text = "核准数量：", Location = new Point(32, 53), AutoSize = true }, txtAgree, lblDone, txtDone,
            });
            Controls.Add(box);
            Size = new Size(700, 94);
        }

        /// <summary>入库（true，显示已入库数量）或出库（false，显示已出库数量）</summary>
        public bool fInput { get; set; } = true;

        /// <summary>显示证上的化学品、核准数量和已入库（出库）数量</summary>
        public void ShowFormFromLicense(VL_X_LICENSE lic, bool input)
        {
            if (lic == null) return;
            fInput = input;
            cbxLicense.Text = lic.LICENSE_NO;
            txtChemical.Text = lic.CHEMICAL;
            // Quantities are shown with the unit after a space; for example, 100 with unit U gives
            // 100 U.
            txtAgree.Text = lic.AGREEQTY + " " + lic.AGREE_UNIT;
            lblDone.Text = fInput ? "已入库数量：" : "已出库数量：";
            // Inbound uses INPUT_QTY and outbound uses TRANSFER_QTY, both in the approved unit.
            txtDone.Text = (fInput ? lic.INPUT_QTY : lic.TRANSFER_QTY) + " " + lic.AGREE_UNIT;
        }

        /// <summary>设定证明用于入库（true）或出库</summary>
        protected void SetQueryFilter(bool input)
        {
            // Only records the direction, which later lookups use to pick the inbound or outbound
            // total.
            fInput = input;
        }

        void ShowLicense(string no)
        {
            cbxLicense.Text = no;
            // Looks up the licence by number, with single quotes doubled. If nothing matches, only
            // the number is shown and the other boxes keep their previous text.
            VL_X_LICENSE lic = WebAccessBase.Select<VL_X_LICENSE>("LICENSE_NO='" + (no ?? "").Replace("'", "''") + "'").FirstOrDefault();
            if (lic != null) ShowFormFromLicense(lic, fInput);
        }

        public void ShowForm(BS_WAREHOUSE_INPUT ds)
        {
            // Uses the current direction, which is inbound unless it has been set otherwise.
            ShowLicense(ds.WII_LICENSE_NO);
        }

        public void ShowForm(BS_WAREHOUSE_OUTPUT ds)
        {
            // Set before the lookup so that the total shown is the outbound quantity.
            fInput = false;
            ShowLicense(ds.WO_LICENSE_NO);
        }

        public virtual void Save(BS_WAREHOUSE_INPUT ds)
        {
            ds.WII_LICENSE_NO = cbxLicense.Text.Trim();
        }

        public virtual void Save(BS_WAREHOUSE_OUTPUT ds)
        {
            ds.WO_LICENSE_NO = cbxLicense.Text.Trim();
        }
    }

    /// <summary>退货证明部分</summary>
    public class BaoBei_RetLicence : BaoBei_LicenceInfo<CustRetLicenseCombox>
    {
        public BaoBei_RetLicence() : base("退货证明") { }

        public void SetRetLicenseQueryFilter(bool input)
        {
            SetQueryFilter(input);
        }
    }

    /// <summary>调剂证明（易制毒化学品调剂许可证）部分</summary>
    public class BaoBei_TiaoJiXuKeZheng : BaoBei_LicenceInfo<CustAdjLicenseCombox>
    {
        public BaoBei_TiaoJiXuKeZheng() : base("调剂证明") { }

        public void SetAdjLicenseQueryFilter(bool input)
        {
            SetQueryFilter(input);
        }
    }

    /// <summary>调拨所据的运输许可证/备案证明部分</summary>
    public class BaoBei_DiaoBoLicence : BaoBei_LicenceInfo<CustTransLicenseCombox>
    {
        public BaoBei_DiaoBoLicence() : base("运输证明") { }

        public void SetComboxFilter(bool input)
        {
            SetQueryFilter(input);
        }
    }

    /// <summary>购买许可证/备案证明部分；ShowExport 后另有彩虹号（SECURITYNUMBER）一栏</summary>
    public class BaoBei_BuyLicence : BaoBei_LicenceInfo<CustBuyLicenseCombox>
    {
        /// <summary>
        /// Hidden until ShowExport is called.
        /// </summary>
        readonly BCLabel lblSecurity = new BCLabel { Text = "彩虹号：", Location = new Point(46, 79), AutoSize = true, Visible = false };
        readonly BCTextBox txtSecurity = new BCTextBox { Location = new Point(112, 76), Size = new Size(220, 21), Visible = false };

        public BaoBei_BuyLicence() : base("购买证明")
        {
            box.Controls.AddRange(new Control[] { lblSecurity, txtSecurity });
        }

        public void SetBuyLicenseQueryFilter(bool input)
        {
            SetQueryFilter(input);
        }

        /// <summary>显示彩虹号一栏</summary>
        public void ShowExport()
        {
            lblSecurity.Visible = txtSecurity.Visible = true;
            // Grows the height from 94 to make room for the extra row at y 76.
            Height = 104;
        }

        /// <summary>重新装入可选的证明</summary>
        public void ShowSearch()
        {
            // Delegates to the combo box's MakeItems.
            cbxLicense.MakeItems();
        }

        /// <summary>显示记录；复制新增时只带出证号以外的内容（证明须重新选择）</summary>
        public void ShowForm(BS_WAREHOUSE_INPUT ds, bool isCopyAdd)
        {
            // A copy skips the licence entirely, so the user must pick one again; its security
            // number is cleared as well.
            if (!isCopyAdd) ShowForm(ds);
            txtSecurity.Text = isCopyAdd ? "" : ds.SECURITYNUMBER;
        }

        public void ShowFormFromLicense1(BS_LICENSE lic, bool input)
        {
            // Resolves the view row by licence ID. For a null licence, null is passed on, the base
            // method leaves the boxes as they are, and the security number is kept.
            VL_X_LICENSE v = lic == null ? null : WebAccessBase.Select<VL_X_LICENSE>("ID='" + (lic.ID ?? "").Replace("'", "''") + "'").FirstOrDefault();
            ShowFormFromLicense(v, input);
            if (lic != null) txtSecurity.Text = lic.SECURITYNUMBER;
        }

        public void ShowFormFromLicense1(BUYLICENSE lic, bool input)
        {
            // BRLicenseHelper yields a BS_LICENSE, so this calls the overload above rather than
            // itself.
            ShowFormFromLicense1(lic == null ? null : BRLicenseHelper.Default.GetOneByID(lic.ID), input);
        }

        public override void Save(BS_WAREHOUSE_INPUT ds)
        {
            // The base method writes the licence number; this override adds the security number.
            base.Save(ds);
            ds.SECURITYNUMBER = txtSecurity.Text.Trim();
        }

        #region 出库（销售出库）
        /// <summary>显示记录；canChange 为证明可否重选（新增、草稿、待受理），已保存的由 SHow() 锁定</summary>
        public void ShowForm(BS_WAREHOUSE_OUTPUT ds, bool canChange)
        {
            ShowForm(ds);
            txtSecurity.Text = ds.SECURITYNUMBER;
        }

        public override void Save(BS_WAREHOUSE_OUTPUT ds)
        {
            // Same as the input override: licence number from the base method, then the security
            // number.
            base.Save(ds);
            ds.SECURITYNUMBER = txtSecurity.Text.Trim();
        }

        /// <summary>已保存的记录：证明不能再换</summary>
        public void SHow()
        {
            // Locks the licence choice for saved records.
            cbxLicense.Enabled = false;
        }

        /// <summary>重新装入可选的证明</summary>
        public void ShowSearch1()
        {
            ShowSearch();
        }

        public void ShowChemical(VL_X_LICENSE lic)
        {
            ShowFormFromLicense(lic, fInput);
        }

        public void ShowChemical1(BS_LICENSE lic)
        {
            ShowFormFromLicense1(lic, fInput);
        }

        public void ShowChemical1(BUYLICENSE lic)
        {
            ShowFormFromLicense1(lic, fInput);
        }

        /// <summary>外地购买证</summary>
        public void ShowBuyLicense(BUYLICENSE lic, bool input)
        {
            ShowFormFromLicense1(lic, input);
        }

        public void ShowBuyLiceneForm(BUYLICENSE lic)
        {
            ShowFormFromLicense1(lic, fInput);
        }

        /// <summary>外地（转移）证明</summary>
        public void ShowOutChemical(BS_OTHER_BUY lic)
        {
            // Wraps the other-buy record's ID and number so that the lookup by ID runs as it does
            // for a purchase licence.
            if (lic != null) ShowFormFromLicense1(new BUYLICENSE { ID = lic.ID, LICENSE_NO = lic.LICENSE_NO }, fInput);
        }

        BS_LICENSE Shown
        {
            // Queries by the displayed number on every read, so each of the three properties below
            // makes its own query. An unknown number gives a blank BS_LICENSE, and the properties
            // return its defaults instead of throwing.
            get { return WebAccessBase.Select<BS_LICENSE>("LICENSE_NO='" + cbxLicense.Text.Trim().Replace("'", "''") + "'").FirstOrDefault() ?? new BS_LICENSE(); }
        }

        /// <summary>所示证明的持证单位信用代码、化学品名称与代码</summary>
        public string CREDIT_CODE { get { return Shown.CREDIT_CODE; } }
        public string CATE_NAME { get { return Shown.PC_CATE_NAME; } }
        public string CATE_CODE { get { return Shown.PC_CATE_CODE; } }
        #endregion
    }
}
