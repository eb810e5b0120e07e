/*
 * A button that fills the control and, when clicked, passes the assigned GridView to
 * GridExport.Export. The second argument is the host form's caption, or null when the control is
 * not on a form.
 */
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;

namespace CommonCtrls
{
    /// <summary>“导出”按钮：把 GridView（通常为 UCDataGridView.GridView）导出为 CSV</summary>
    public class UCExportBtn : BCUserControl
    {
        public UCExportBtn()
        {
            BCButton b = new BCButton { Text = "导出(&X)", Dock = DockStyle.Fill };
            b.Click += (s, e) => { Form f = FindForm(); GridExport.Export(GridView, f == null ? null : f.Text); };
            Controls.Add(b);
            Size = new System.Drawing.Size(75, 23);
        }

        /// <summary>
        /// The caller must set this before the button is clicked, because the control never assigns
        /// it itself.
        /// </summary>
        public DataGridView GridView { get; set; }
    }
}
