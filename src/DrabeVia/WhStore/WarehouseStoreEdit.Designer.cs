namespace DrabeVia
{
    partial class frmStoreEdit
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStoreEdit));
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.ucExportBtn1 = new CommonCtrls.UCExportBtn();
            this.ucDateQueryControl1 = new CommonCtrls.UCDateQueryControl();
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            this.btnQuery = new CommonCtrls.BaseCtrls.BCButton();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bcPanel1
            // 
            this.bcPanel1.Controls.Add(this.btnQuery);
            this.bcPanel1.Controls.Add(this.ucExportBtn1);
            this.bcPanel1.Controls.Add(this.ucDateQueryControl1);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(931, 27);
            this.bcPanel1.TabIndex = 0;
            // 
            // ucExportBtn1
            // 
            this.ucExportBtn1.ChemicalVisible = true;
            this.ucExportBtn1.IsRegister = true;
            this.ucExportBtn1.Location = new System.Drawing.Point(839, 2);
            this.ucExportBtn1.Name = "ucExportBtn1";
            this.ucExportBtn1.Size = new System.Drawing.Size(75, 23);
            this.ucExportBtn1.TabIndex = 4;
            // 
            // ucDateQueryControl1
            // 
            this.ucDateQueryControl1.ChemicalVisible = true;
            this.ucDateQueryControl1.IsRegister = true;
            this.ucDateQueryControl1.Location = new System.Drawing.Point(4, 3);
            this.ucDateQueryControl1.Name = "ucDateQueryControl1";
            this.ucDateQueryControl1.Size = new System.Drawing.Size(288, 21);
            this.ucDateQueryControl1.TabIndex = 1;
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.ChemicalVisible = true;
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsRegister = true;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 598);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(931, 40);
            this.ucSaveControl1.TabIndex = 2;
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.ButtonAddText = "新增";
            this.ucDataGridView1.ButtonDeleteText = "删除";
            this.ucDataGridView1.ButtonEditText = "编辑";
            this.ucDataGridView1.ButtonUploadText = "提交";
            this.ucDataGridView1.Caption = "出库列表";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.IsRegister = true;
            this.ucDataGridView1.Location = new System.Drawing.Point(0, 27);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.PopControls = ((System.Collections.Generic.List<string>)(resources.GetObject("ucDataGridView1.PopControls")));
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(931, 571);
            this.ucDataGridView1.TabIndex = 3;
            // 
            // btnQuery
            // 
            this.btnQuery.Image = global::DrabeVia.Properties.Resources.search;
            this.btnQuery.Location = new System.Drawing.Point(308, 2);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 5;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.bc_time_Click);
            // 
            // frmStoreEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(931, 638);
            this.Controls.Add(this.ucDataGridView1);
            this.Controls.Add(this.bcPanel1);
            this.Controls.Add(this.ucSaveControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStoreEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "出入库详细记录";
            this.Load += new System.EventHandler(this.frmStoreEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.UCDateQueryControl ucDateQueryControl1;
        private CommonCtrls.UCSaveControl ucSaveControl1;
        private CommonCtrls.UCDataGridView ucDataGridView1;
        private CommonCtrls.UCExportBtn ucExportBtn1;
        private CommonCtrls.BaseCtrls.BCButton btnQuery;
    }
}
