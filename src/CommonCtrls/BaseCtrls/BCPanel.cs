using DevExpress.XtraEditors;

namespace CommonCtrls.BaseCtrls
{
    /// <summary>面板</summary>
    public class BCPanel : PanelControl
    {
    }
}
