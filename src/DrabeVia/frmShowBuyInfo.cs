/*
 * An empty frmBase form whose constructor only builds the designer's components.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;

using CommonCtrls;

using PIS.Entities;

namespace DrabeVia
{
    public partial class frmShowBuyInfo : frmBase
    {
        public frmShowBuyInfo()
        {
            InitializeComponent();
        }
    }
}
