using DevExpress.XtraEditors;

namespace CommonCtrls.BaseCtrls
{
    /// <summary>复选框</summary>
    public class BCCheckEdit : CheckEdit
    {
    }
}
