using DevExpress.XtraTab;

namespace CommonCtrls.BaseCtrls
{
    /// <summary>选项卡</summary>
    public class BCTabControl : XtraTabControl
    {
    }
}
