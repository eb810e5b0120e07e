namespace DrabeVia
{
    partial class frmRemBackupList
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRemBackupList));
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.btnQuery = new CommonCtrls.BaseCtrls.BCButton();
            this.ucDateQueryControl1 = new CommonCtrls.UCDateQueryControl();
            this.bcPanel2 = new CommonCtrls.BaseCtrls.BCPanel();
            this.bcTabControl1 = new CommonCtrls.BaseCtrls.BCTabControl();
            this.tabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            this.tabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.ucDataGridView2 = new CommonCtrls.UCDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel2)).BeginInit();
            this.bcPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcTabControl1)).BeginInit();
            this.bcTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // bcPanel1
            // 
            this.bcPanel1.Controls.Add(this.btnQuery);
            this.bcPanel1.Controls.Add(this.ucDateQueryControl1);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(916, 37);
            this.bcPanel1.TabIndex = 0;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(527, 6);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(87, 27);
            this.btnQuery.TabIndex = 13;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // ucDateQueryControl1
            // 
            this.ucDateQueryControl1.ChemicalVisible = true;
            this.ucDateQueryControl1.IsRegister = true;
            this.ucDateQueryControl1.Location = new System.Drawing.Point(3, 8);
            this.ucDateQueryControl1.Name = "ucDateQueryControl1";
            this.ucDateQueryControl1.Size = new System.Drawing.Size(440, 24);
            this.ucDateQueryControl1.TabIndex = 12;
            // 
            // bcPanel2
            // 
            this.bcPanel2.Controls.Add(this.bcTabControl1);
            this.bcPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bcPanel2.Location = new System.Drawing.Point(0, 0);
            this.bcPanel2.Name = "bcPanel2";
            this.bcPanel2.Size = new System.Drawing.Size(916, 541);
            this.bcPanel2.TabIndex = 1;
            // 
            // bcTabControl1
            // 
            this.bcTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bcTabControl1.Location = new System.Drawing.Point(2, 2);
            this.bcTabControl1.Name = "bcTabControl1";
            this.bcTabControl1.SelectedTabPage = this.tabPage1;
            this.bcTabControl1.Size = new System.Drawing.Size(912, 537);
            this.bcTabControl1.TabIndex = 2;
            this.bcTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage1,
            this.tabPage2});
            this.bcTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.bcTabControl1_SelectedPageChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.ucDataGridView1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(906, 509);
            this.tabPage1.Text = "记忆信息";
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.ButtonAddText = "新增(&N)";
            this.ucDataGridView1.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView1.ButtonEditText = "编辑(&E)";
            this.ucDataGridView1.ButtonUploadText = "上报(&U)";
            this.ucDataGridView1.Caption = "记忆信息列表";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.IsRegister = true;
            this.ucDataGridView1.Location = new System.Drawing.Point(3, 3);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.PopControls = ((System.Collections.Generic.List<string>)(resources.GetObject("ucDataGridView1.PopControls")));
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(900, 503);
            this.ucDataGridView1.TabIndex = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.ucDataGridView2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(906, 509);
            this.tabPage2.Text = "单位信息";
            // 
            // ucDataGridView2
            // 
            this.ucDataGridView2.ButtonAddText = "新增(&N)";
            this.ucDataGridView2.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView2.ButtonEditText = "编辑(&E)";
            this.ucDataGridView2.ButtonUploadText = "上报(&U)";
            this.ucDataGridView2.Caption = "单位信息列表";
            this.ucDataGridView2.ChemicalVisible = true;
            this.ucDataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView2.IsRegister = true;
            this.ucDataGridView2.Location = new System.Drawing.Point(3, 3);
            this.ucDataGridView2.Name = "ucDataGridView2";
            this.ucDataGridView2.PopControls = ((System.Collections.Generic.List<string>)(resources.GetObject("ucDataGridView2.PopControls")));
            this.ucDataGridView2.ShowDeleteButton = false;
            this.ucDataGridView2.Size = new System.Drawing.Size(900, 503);
            this.ucDataGridView2.TabIndex = 2;
            // 
            // frmRemBackupList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 541);
            this.Controls.Add(this.bcPanel2);
            this.Controls.Add(this.bcPanel1);
            this.Name = "frmRemBackupList";
            this.Text = "记忆备份";
            this.Load += new System.EventHandler(this.frmRemBackup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel2)).EndInit();
            this.bcPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bcTabControl1)).EndInit();
            this.bcTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel2;

        private CommonCtrls.BaseCtrls.BCButton btnQuery;
        private CommonCtrls.UCDateQueryControl ucDateQueryControl1;
        private CommonCtrls.UCDataGridView ucDataGridView1;
        private CommonCtrls.BaseCtrls.BCTabControl bcTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabPage1;
        private DevExpress.XtraTab.XtraTabPage tabPage2;
        private CommonCtrls.UCDataGridView ucDataGridView2;
    }
}
