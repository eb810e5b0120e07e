/*
 * Extends ComboBoxEdit with required-input flags, and exposes Properties.Items as Items so callers
 * can fill it like a standard combo box.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CommonCtrls.BaseCtrls
{
    /// <summary>下拉框：Items 即 Properties.Items；必填标记由 frmBase.CheckInputMsg 检查</summary>
    public class BCComboBox : ComboBoxEdit
    {
        public bool IsMustInput { get; set; }
        public string MustInputMsg { get; set; } = "";

        public ComboBoxItemCollection Items
        {
            get { return Properties.Items; }
        }
    }
}
