namespace DrabeVia
{
    partial class FirstForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ucFristTip1 = new CommonCtrls.UCFristTip();
            this.ucDataViewINorOUT2 = new CommonCtrls.UCDataViewINorOUT();
            this.ucDataViewINorOUT1 = new CommonCtrls.UCDataViewINorOUT();
            this.ucFirstForm_SystemMsg1 = new CommonCtrls.UCFirstForm_SystemMsg();
            this.ucStorageInfo_ForIndex1 = new CommonCtrls.UserCtrls.BaseControl.UCStorageInfo_ForIndex();
            this.SuspendLayout();
            // 
            // ucFristTip1
            // 
            this.ucFristTip1.ChemicalVisible = true;
            this.ucFristTip1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ucFristTip1.IsRegister = true;
            this.ucFristTip1.Location = new System.Drawing.Point(357, 298);
            this.ucFristTip1.Name = "ucFristTip1";
            this.ucFristTip1.Size = new System.Drawing.Size(335, 171);
            this.ucFristTip1.TabIndex = 7;
            this.ucFristTip1.Load += new System.EventHandler(this.ucFristTip1_Load);
            // 
            // ucDataViewINorOUT2
            // 
            this.ucDataViewINorOUT2.Location = new System.Drawing.Point(357, 2);
            this.ucDataViewINorOUT2.Name = "ucDataViewINorOUT2";
            this.ucDataViewINorOUT2.Size = new System.Drawing.Size(335, 291);
            this.ucDataViewINorOUT2.TabIndex = 6;
            this.ucDataViewINorOUT2.Visible = false;
            // 
            // ucDataViewINorOUT1
            // 
            this.ucDataViewINorOUT1.Location = new System.Drawing.Point(4, 2);
            this.ucDataViewINorOUT1.Name = "ucDataViewINorOUT1";
            this.ucDataViewINorOUT1.Size = new System.Drawing.Size(335, 291);
            this.ucDataViewINorOUT1.TabIndex = 5;
            this.ucDataViewINorOUT1.Visible = false;
            // 
            // ucFirstForm_SystemMsg1
            // 
            this.ucFirstForm_SystemMsg1.ChemicalVisible = true;
            this.ucFirstForm_SystemMsg1.IsRegister = true;
            this.ucFirstForm_SystemMsg1.Location = new System.Drawing.Point(357, 298);
            this.ucFirstForm_SystemMsg1.Name = "ucFirstForm_SystemMsg1";
            this.ucFirstForm_SystemMsg1.Size = new System.Drawing.Size(335, 171);
            this.ucFirstForm_SystemMsg1.TabIndex = 4;
            this.ucFirstForm_SystemMsg1.Visible = false;
            // 
            // ucStorageInfo_ForIndex1
            // 
            this.ucStorageInfo_ForIndex1.ChemicalVisible = true;
            this.ucStorageInfo_ForIndex1.IsRegister = true;
            this.ucStorageInfo_ForIndex1.Location = new System.Drawing.Point(4, 298);
            this.ucStorageInfo_ForIndex1.Name = "ucStorageInfo_ForIndex1";
            this.ucStorageInfo_ForIndex1.Size = new System.Drawing.Size(335, 171);
            this.ucStorageInfo_ForIndex1.TabIndex = 3;
            // 
            // FirstForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 480);
            this.Controls.Add(this.ucFristTip1);
            this.Controls.Add(this.ucDataViewINorOUT2);
            this.Controls.Add(this.ucDataViewINorOUT1);
            this.Controls.Add(this.ucFirstForm_SystemMsg1);
            this.Controls.Add(this.ucStorageInfo_ForIndex1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FirstForm";
            this.Text = "首页";
            this.Load += new System.EventHandler(this.FirstForm_Load);
            this.Resize += new System.EventHandler(this.FirstForm_Resize);
            this.ResumeLayout(false);
        }
    }

    partial class First_Web_Page_Detail
    {
        private System.ComponentModel.IContainer components = null;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel1;
        private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.BaseCtrls.BCLabel lblTitle;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcGroupBox1 = new CommonCtrls.BaseCtrls.BCGroupBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.lblTitle = new CommonCtrls.BaseCtrls.BCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).BeginInit();
            this.bcGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(326, 253);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(53, 12);
            this.bcLabel1.TabIndex = 0;
            this.bcLabel1.Text = "bcLabel1";
            // 
            // bcGroupBox1
            // 
            this.bcGroupBox1.Caption = "bcGroupBox1";
            this.bcGroupBox1.Controls.Add(this.webBrowser1);
            this.bcGroupBox1.Controls.Add(this.bcPanel1);
            this.bcGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bcGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.bcGroupBox1.Name = "bcGroupBox1";
            this.bcGroupBox1.ShowCaption = false;
            this.bcGroupBox1.Size = new System.Drawing.Size(648, 428);
            this.bcGroupBox1.TabIndex = 1;
            this.bcGroupBox1.Text = "bcGroupBox1";
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(2, 31);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(17, 17);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(644, 395);
            this.webBrowser1.TabIndex = 2;
            // 
            // bcPanel1
            // 
            this.bcPanel1.Controls.Add(this.lblTitle);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(2, 2);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(644, 29);
            this.bcPanel1.TabIndex = 1;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(304, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(53, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "lblTitle";
            // 
            // First_Web_Page_Detail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(648, 428);
            this.Controls.Add(this.bcGroupBox1);
            this.Controls.Add(this.bcLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "First_Web_Page_Detail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.First_Web_Page_Detail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcGroupBox1)).EndInit();
            this.bcGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.bcPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
