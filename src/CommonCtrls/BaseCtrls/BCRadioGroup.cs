using DevExpress.XtraEditors;

namespace CommonCtrls.BaseCtrls
{
    /// <summary>单选组</summary>
    public class BCRadioGroup : RadioGroup
    {
    }
}
