/*
 * Form whose constructor only builds its read-only, full-row-select grid and the panel above it.
 */
using System.Windows.Forms;

namespace DrabeVia.ReportStatistic.ReportStore
{
    public partial class frmStoreEdit : Form
    {
        public frmStoreEdit()
        {
            InitializeComponent();
        }
    }
}
