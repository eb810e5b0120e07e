/*
 * A Windows form that, once loaded, asks the license combo box to build its items; one click
 * handler runs a query against the UNIT_TYPE table.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace DrabeVia
{
    public partial class frmWjxTest : Form
    {
        public frmWjxTest()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void button2_Click(object sender, EventArgs e)
        {
            Elvonex.Data.SqliteHelper.ExecuteDataTable("select * from UNIT_TYPE");
        }

        private void button2_Click_1(object sender, EventArgs e)
        {

        }

        private void frmWjxTest_Load(object sender, EventArgs e)
        {
            // Runs on Load, after the constructor's InitializeComponent has created the combo box.
            this.custBRLicenseLookUpCombox1.MakeItems();
        }
    }
}
