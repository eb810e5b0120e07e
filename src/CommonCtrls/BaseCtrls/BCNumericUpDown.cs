/*
 * Extends SpinEdit with the required-input flag and the message read by frmBase.
 */
using DevExpress.XtraEditors;

namespace CommonCtrls.BaseCtrls
{
    /// <summary>数字框；必填标记由 frmBase.CheckInputMsg 检查</summary>
    public class BCNumericUpDown : SpinEdit
    {
        public bool IsMustInput { get; set; }
        public string MustInputMsg { get; set; } = "";
    }
}
