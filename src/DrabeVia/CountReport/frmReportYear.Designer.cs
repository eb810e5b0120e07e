namespace DrabeVia
{
    partial class frmReportYear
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
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bcButton1 = new CommonCtrls.BaseCtrls.BCButton();
            this.userAddForReport1 = new CommonCtrls.ExtendCtls.UserAddForReport();
            this.userYearQuery1 = new CommonCtrls.UserCtrls.BaseControl.UserYearQuery();
            DevExpress.XtraGrid.Views.Grid.GridView gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            gridView1.GridControl = this.gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 35);
            this.gridControl1.MainView = this.gridView2;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1116, 518);
            this.gridControl1.TabIndex = 32;
            this.gridControl1.UseDisabledStatePainter = false;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2,
            gridView1});
            this.gridControl1.DoubleClick += new System.EventHandler(this.gridControl1_DoubleClick);
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControl1;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // bcButton1
            // 
            this.bcButton1.Location = new System.Drawing.Point(679, 7);
            this.bcButton1.Name = "bcButton1";
            this.bcButton1.Size = new System.Drawing.Size(75, 23);
            this.bcButton1.TabIndex = 23;
            this.bcButton1.Text = "创建文件";
            this.bcButton1.UseVisualStyleBackColor = false;
            this.bcButton1.Visible = false;
            // 
            // userAddForReport1
            // 
            this.userAddForReport1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.userAddForReport1.Location = new System.Drawing.Point(0, 553);
            this.userAddForReport1.Name = "userAddForReport1";
            this.userAddForReport1.Size = new System.Drawing.Size(1116, 31);
            this.userAddForReport1.TabIndex = 30;
            this.userAddForReport1.OnEdit += new System.EventHandler(this.userAddForReport1_OnEdit);
            this.userAddForReport1.OnUpload += new System.EventHandler(this.userAddForReport1_OnUpload);
            // 
            // userYearQuery1
            // 
            this.userYearQuery1.Dock = System.Windows.Forms.DockStyle.Top;
            this.userYearQuery1.Location = new System.Drawing.Point(0, 0);
            this.userYearQuery1.Name = "userYearQuery1";
            this.userYearQuery1.Size = new System.Drawing.Size(1116, 35);
            this.userYearQuery1.TabIndex = 31;
            this.userYearQuery1.YearText = "";
            this.userYearQuery1.OnPrint += new System.EventHandler(this.userYearQuery1_OnPrint);
            this.userYearQuery1.OnSearch += new System.EventHandler(this.userYearQuery1_OnSearch);
            // 
            // frmReportYear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1116, 584);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.userYearQuery1);
            this.Controls.Add(this.userAddForReport1);
            this.Controls.Add(this.bcButton1);
            this.Name = "frmReportYear";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "年度统计（新）";
            this.Load += new System.EventHandler(this.frmReportYear_Load);
            ((System.ComponentModel.ISupportInitialize)(gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private CommonCtrls.BaseCtrls.BCButton bcButton1;
        private CommonCtrls.ExtendCtls.UserAddForReport userAddForReport1;
        private CommonCtrls.UserCtrls.BaseControl.UserYearQuery userYearQuery1;

    }
}
