namespace DrabeVia
{
    partial class frmStorelist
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
            this.bcPanel2 = new CommonCtrls.BaseCtrls.BCPanel();
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel2)).BeginInit();
            this.bcPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // bcPanel2
            // 
            this.bcPanel2.Controls.Add(this.ucDataGridView1);
            this.bcPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bcPanel2.Location = new System.Drawing.Point(0, 0);
            this.bcPanel2.Name = "bcPanel2";
            this.bcPanel2.Size = new System.Drawing.Size(946, 572);
            this.bcPanel2.TabIndex = 1;
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.ButtonAddText = "新增(&N)";
            this.ucDataGridView1.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView1.ButtonEditText = "编辑(&E)";
            this.ucDataGridView1.ButtonUploadText = "上报(&U)";
            this.ucDataGridView1.Caption = "仓库库存列表";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.Location = new System.Drawing.Point(2, 2);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(942, 568);
            this.ucDataGridView1.TabIndex = 0;
            // 
            // frmStorelist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(946, 572);
            this.Controls.Add(this.bcPanel2);
            this.Name = "frmStorelist";
            this.Text = "单位库存";
            this.Load += new System.EventHandler(this.frmRelationlist_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel2)).EndInit();
            this.bcPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.BaseCtrls.BCPanel bcPanel2;
        private CommonCtrls.UCDataGridView ucDataGridView1;
    }
}
