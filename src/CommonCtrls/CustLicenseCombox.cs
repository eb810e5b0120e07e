/*
 * Lists the locally stored licence records of one type code with LSTATUS 9201 as a combo box of
 * licence numbers, and tells the hosting form through NotifyAndSubscribe when the user picks one.
 * Each concrete subclass fixes the type code through the protected constructor and passes itself
 * as T, so the notification carries the exact control type. MakeItems runs once the handle exists
 * and may be called again to reload. The licenses list and Items share indexes, which
 * SelectedLicense depends on.
 */
using System;
using System.Collections.Generic;
using CommonCtrls.BaseCtrls;
using DevExpress.XtraEditors.Controls;
using PIS.Entities;
using PIS.Utils;
using WebAccess;

namespace CommonCtrls
{
    /// <summary>
    /// 许可证/备案证明选择框：列出本地库中某类有效（9201）的证明（VL_X_LICENSE），也可直接输入证号。
    /// 用户选中一项时以 EventArgs&lt;本控件类型, VL_X_LICENSE&gt; 通知所在窗体（Arg 为本控件，Arg1 为所选证明）；
    /// 代码设置 Text（显示已保存的记录）时不通知。
    /// </summary>
    public class CustLicenseCombox<T> : BCComboBox where T : CustLicenseCombox<T>
    {
        readonly string typeCode;
        List<VL_X_LICENSE> licenses = new List<VL_X_LICENSE>();
        /// <summary>
        /// Set only while the Text setter runs; the selection handler checks it and skips
        /// notifying.
        /// </summary>
        bool quiet;

        protected CustLicenseCombox(SysEnums.BR_Type type)
        {
            typeCode = Helper.GetEnumStr(type);
            Properties.TextEditStyle = TextEditStyles.Standard;
            SelectedIndexChanged += delegate
            {
                VL_X_LICENSE lic = SelectedLicense;
                if (!quiet && lic != null) NotifyAndSubscribe.Notify(this, new EventArgs<T, VL_X_LICENSE>((T)this) { Arg1 = lic });
            };
        }

        /// <summary>所选证明；手工输入的证号为 null</summary>
        public VL_X_LICENSE SelectedLicense
        {
            // Items were added in the same order as licenses, so the index maps straight across.
            // An index of -1, or a typed number not in the list, gives null.
            get { return SelectedIndex >= 0 && SelectedIndex < licenses.Count ? licenses[SelectedIndex] : null; }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                quiet = true;
                try { base.Text = value; }
                finally { quiet = false; }
            }
        }

        /// <summary>装入本地库中该类有效的证明（控件创建时自动装入）</summary>
        public void MakeItems()
        {
            // Keeps the current text across the reload, so a shown record survives Items.Clear.
            // Restoring it goes through the quiet Text setter, so no notification fires.
            string text = Text;
            licenses = WebAccessBase.Select<VL_X_LICENSE>("TYPE_CODE='" + typeCode + "' AND LSTATUS='9201' ORDER BY LICENSE_NO");
            Items.Clear();
            foreach (VL_X_LICENSE l in licenses) Items.Add(l.LICENSE_NO);
            Text = text;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Kept out of the designer so that designing a form does not query the database.
            if (!DesignMode) MakeItems();
        }
    }

    /// <summary>购买许可证/备案证明（8001）选择框</summary>
    public class CustBuyLicenseCombox : CustLicenseCombox<CustBuyLicenseCombox>
    {
        public CustBuyLicenseCombox() : base(SysEnums.BR_Type._8001) { }
    }

    /// <summary>运输许可证/备案证明（8002）选择框</summary>
    public class CustTransLicenseCombox : CustLicenseCombox<CustTransLicenseCombox>
    {
        public CustTransLicenseCombox() : base(SysEnums.BR_Type.TRANSPORT) { }
    }

    /// <summary>调剂证明（8003）选择框</summary>
    public class CustAdjLicenseCombox : CustLicenseCombox<CustAdjLicenseCombox>
    {
        public CustAdjLicenseCombox() : base(SysEnums.BR_Type.ADJUST) { }
    }

    /// <summary>退货证明（8004）选择框</summary>
    public class CustRetLicenseCombox : CustLicenseCombox<CustRetLicenseCombox>
    {
        public CustRetLicenseCombox() : base(SysEnums.BR_Type.APPLY_RETURN) { }
    }
}
