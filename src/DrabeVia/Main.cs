/*
 * Main is a borderless home form. A top panel holds four clickable image labels, and three
 * information panels sit below it. On Load and on every Resize, ChangeSize recomputes the widths
 * and left positions of all seven controls from the current form width, replacing the designer's
 * fixed coordinates. The first label opens a certificate-number dialog, and each of the other
 * three passes a form name string to the inherited Notify method.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PIS.BLL;

namespace DrabeVia
{
    /// <summary>
    /// 首页
    /// </summary>
    public class Main : CommonCtrls.frmBase
    {
        private System.ComponentModel.IContainer components = null;
        private CommonCtrls.ExtendCtls.UCFristTip_Main ucFristTip_Main1;
        private CommonCtrls.ExtendCtls.UCNotice ucNotice1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel2;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel3;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel4;
        private CommonCtrls.UserCtrls.BaseControl.UCStorageInfo_Main ucStorageInfo_Main1;
        private System.Windows.Forms.Panel panel1;

        public Main()
        {
            InitializeComponent();
        }
        System.Data.DataTable dtView = new System.Data.DataTable();
        /// <summary>
        /// 表单加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_Load(object sender, EventArgs e)
        {
            string serverAddress = Elvonex.Data.ConfigHelper.GetServerAddress("006");
            string emId = PIS.Utils.Statics.EM_ID;


            // Runs the layout once while loading, so the first display already uses positions
            // computed from the real form width.
            ChangeSize();
        }

        #region 界面
        private void groupBox1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// 控件大小
        /// </summary>
        public void ChangeSize()
        {
            // Each of the three lower panels gets 3/10 of the form width, using integer math: a
            // width of 1165 gives 3495 / 10 = 349.
            ucNotice1.Width = this.Width * 3 / 10;
            ucFristTip_Main1.Width = this.Width * 3 / 10;
            ucStorageInfo_Main1.Width = this.Width * 3 / 10;

            int formWidth = this.Width;
            // The division runs on ints before the result is widened, so dblItem has no fraction.
            // For 1165: 1165 - 3*349 = 118, and 118 / 4 = 29.
            double dblItem = (formWidth - ucNotice1.Width - ucStorageInfo_Main1.Width - ucFristTip_Main1.Width) / 4;
            ucNotice1.Left = Convert.ToInt32(dblItem);
            // This places the tip panel one gap after the notice panel's right edge: 349 + 29*2 =
            // 407. The storage panel then lands at 407 + 349 + 29 = 785, leaving 31 on the right.
            ucFristTip_Main1.Left = ucNotice1.Width + Convert.ToInt32(dblItem) * 2;
            ucStorageInfo_Main1.Left = ucFristTip_Main1.Left + ucFristTip_Main1.Width + Convert.ToInt32(dblItem);
         
            int panelWidth = panel1.Width;
            // All four labels share one width of formWidth / 7, so 1165 gives 166.
            bcLabel1.Width = bcLabel2.Width = bcLabel3.Width = bcLabel4.Width = formWidth / 7;
            // This is integer division again: 1165 - 4*166 = 501, and 501 / 10 = 50.
            double fltitem = (formWidth - bcLabel1.Width - bcLabel2.Width - bcLabel3.Width - bcLabel4.Width) / 10;
            // This division is in double, so it can keep a fraction: 50 / 4 = 12.5, and
            // Convert.ToInt32 rounds halves to even, giving 12.
            double dblovitem = fltitem / 4;
            // For 1165 the lefts are 50 + 12*9 = 158, then 374, 590 and 806, each label one
            // fltitem gap after the previous one.
            bcLabel1.Left = Convert.ToInt32(fltitem) + Convert.ToInt32(dblovitem) * 9;
            bcLabel2.Left = bcLabel1.Left + bcLabel1.Width + Convert.ToInt32(fltitem);
            bcLabel3.Left = bcLabel2.Left + bcLabel2.Width + Convert.ToInt32(fltitem);
            bcLabel4.Left = bcLabel3.Left + bcLabel3.Width + Convert.ToInt32(fltitem);
        }
        #endregion



        #region 事件
        /// <summary>
        /// 办理许可
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bcLabel1_Click(object sender, EventArgs e)
        {
            // ShowDialog is modal, so this handler does not return until the dialog closes.
            CommonCtrls.UserCtrls.UCCertNumberInput OpenCert = new CommonCtrls.UserCtrls.UCCertNumberInput();
            OpenCert.ShowDialog();
        }



        private void bcLabel2_Click(object sender, EventArgs e)
        {
            // The type arguments pair this form type with the apply entity type, and the string
            // names the list form to request.
            this.Notify(this, new PIS.Utils.EventArgs<string, Main, PIS.Entities.BS_BUYLICENSE_APPLY>("frmOneClassApplyList"));
        }

        private void bcLabel3_Click(object sender, EventArgs e)
        {
            this.Notify(this, new PIS.Utils.EventArgs<string, Main, PIS.Entities.BS_TRALICENSE_APPLY>("frmTransferList"));

        }

        private void bcLabel4_Click(object sender, EventArgs e)
        {
            this.Notify(this, new PIS.Utils.EventArgs<string, Main>("Check_MyCertsList"));
        }
        #endregion

        /// <summary>
        /// Without this, the controls would keep the positions from the previous width after the
        /// form changes size.
        /// </summary>
        private void Main_Resize(object sender, EventArgs e)
        {
            this.ChangeSize();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Location and Size values set here for the panels and labels are only starting
        /// values, because ChangeSize overwrites them on Load and Resize.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel4 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
            this.ucStorageInfo_Main1 = new CommonCtrls.UserCtrls.BaseControl.UCStorageInfo_Main();
            this.ucNotice1 = new CommonCtrls.ExtendCtls.UCNotice();
            this.ucFristTip_Main1 = new CommonCtrls.ExtendCtls.UCFristTip_Main();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::DrabeVia.Properties.Resources.tools_bg;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Controls.Add(this.bcLabel1);
            this.panel1.Controls.Add(this.bcLabel4);
            this.panel1.Controls.Add(this.bcLabel2);
            this.panel1.Controls.Add(this.bcLabel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1165, 285);
            this.panel1.TabIndex = 21;
            // 
            // bcLabel1
            // 
            this.bcLabel1.BackColor = System.Drawing.Color.Transparent;
            this.bcLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bcLabel1.Image = global::DrabeVia.Properties.Resources.ykzhc;
            this.bcLabel1.Location = new System.Drawing.Point(101, 21);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(233, 245);
            this.bcLabel1.TabIndex = 15;
            this.bcLabel1.Click += new System.EventHandler(this.bcLabel1_Click);
            // 
            // bcLabel4
            // 
            this.bcLabel4.BackColor = System.Drawing.Color.Transparent;
            this.bcLabel4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bcLabel4.Image = global::DrabeVia.Properties.Resources.xkzcxydy;
            this.bcLabel4.Location = new System.Drawing.Point(800, 21);
            this.bcLabel4.Name = "bcLabel4";
            this.bcLabel4.Size = new System.Drawing.Size(233, 245);
            this.bcLabel4.TabIndex = 18;
            this.bcLabel4.Click += new System.EventHandler(this.bcLabel4_Click);
            // 
            // bcLabel2
            // 
            this.bcLabel2.BackColor = System.Drawing.Color.Transparent;
            this.bcLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bcLabel2.Image = global::DrabeVia.Properties.Resources.gmsq1;
            this.bcLabel2.Location = new System.Drawing.Point(310, 21);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(233, 255);
            this.bcLabel2.TabIndex = 16;
            this.bcLabel2.Click += new System.EventHandler(this.bcLabel2_Click);
            // 
            // bcLabel3
            // 
            this.bcLabel3.BackColor = System.Drawing.Color.Transparent;
            this.bcLabel3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bcLabel3.Image = global::DrabeVia.Properties.Resources.yssq;
            this.bcLabel3.Location = new System.Drawing.Point(545, 21);
            this.bcLabel3.Name = "bcLabel3";
            this.bcLabel3.Size = new System.Drawing.Size(233, 245);
            this.bcLabel3.TabIndex = 17;
            this.bcLabel3.Click += new System.EventHandler(this.bcLabel3_Click);
            // 
            // ucStorageInfo_Main1
            // 
            this.ucStorageInfo_Main1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ucStorageInfo_Main1.Appearance.Options.UseBackColor = true;
            this.ucStorageInfo_Main1.ChemicalVisible = true;
            this.ucStorageInfo_Main1.IsRegister = true;
            this.ucStorageInfo_Main1.Location = new System.Drawing.Point(794, 286);
            this.ucStorageInfo_Main1.Name = "ucStorageInfo_Main1";
            this.ucStorageInfo_Main1.Size = new System.Drawing.Size(329, 243);
            this.ucStorageInfo_Main1.TabIndex = 19;
            // 
            // ucNotice1
            // 
            this.ucNotice1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ucNotice1.Appearance.Options.UseBackColor = true;
            this.ucNotice1.ChemicalVisible = true;
            this.ucNotice1.IsRegister = true;
            this.ucNotice1.Location = new System.Drawing.Point(29, 283);
            this.ucNotice1.Name = "ucNotice1";
            this.ucNotice1.Size = new System.Drawing.Size(393, 246);
            this.ucNotice1.TabIndex = 14;
            // 
            // ucFristTip_Main1
            // 
            this.ucFristTip_Main1.BackColor = System.Drawing.Color.Transparent;
            this.ucFristTip_Main1.Location = new System.Drawing.Point(444, 284);
            this.ucFristTip_Main1.Name = "ucFristTip_Main1";
            this.ucFristTip_Main1.Size = new System.Drawing.Size(334, 245);
            this.ucFristTip_Main1.TabIndex = 12;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayoutStore = System.Windows.Forms.ImageLayout.Tile;
            this.BackgroundImageStore = global::DrabeVia.Properties.Resources.bg;
            this.ClientSize = new System.Drawing.Size(1165, 580);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ucStorageInfo_Main1);
            this.Controls.Add(this.ucNotice1);
            this.Controls.Add(this.ucFristTip_Main1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Main";
            this.Text = "Main";
            this.Load += new System.EventHandler(this.Main_Load);
            this.Resize += new System.EventHandler(this.Main_Resize);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
