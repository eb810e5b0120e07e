/*
 * Windows Forms code-behind whose constructor builds the layout of date pickers, a status combo
 * box, a button and four docked panels.
 */
using System;
using System.Windows.Forms;

namespace DrabeVia
{
    public partial class frmImportApplication : Form
    {
        public frmImportApplication()
        {
            // Must run first: it creates every child control and attaches the Click, ValueChanged
            // and Load handlers.
            InitializeComponent();
        }

        private void bcButton1_Click(object sender, EventArgs e)
        {

        }

        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {

        }

        private void frmImportApplication_Load(object sender, EventArgs e)
        {

        }
    }
}
