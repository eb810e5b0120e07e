namespace DrabeVia
{
    partial class frmImportLedger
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
            this.btnQuery = new CommonCtrls.BaseCtrls.BCButton();
            this.bcPanel3 = new CommonCtrls.BaseCtrls.BCPanel();
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.ucDateQueryControl1 = new CommonCtrls.UCDateQueryControl();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel3)).BeginInit();
            this.bcPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(527, 5);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // bcPanel3
            // 
            this.bcPanel3.Controls.Add(this.ucDataGridView1);
            this.bcPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bcPanel3.Location = new System.Drawing.Point(0, 35);
            this.bcPanel3.Name = "bcPanel3";
            this.bcPanel3.Size = new System.Drawing.Size(824, 479);
            this.bcPanel3.TabIndex = 6;
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.ButtonAddText = "新增(&N)";
            this.ucDataGridView1.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView1.ButtonEditText = "编辑(&E)";
            this.ucDataGridView1.ButtonUploadText = "上报(&U)";
            this.ucDataGridView1.Caption = "进口台账列表";    
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.Location = new System.Drawing.Point(2, 2);
            this.ucDataGridView1.Name = "ucDataGridView1";        
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(820, 475);
            this.ucDataGridView1.TabIndex = 3;
            // 
            // bcPanel1
            // 
            this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel1.Controls.Add(this.btnQuery);
            this.bcPanel1.Controls.Add(this.ucDateQueryControl1);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(824, 35);
            this.bcPanel1.TabIndex = 5;
            // 
            // ucDateQueryControl1
            // 
            this.ucDateQueryControl1.ChemicalVisible = true;
            this.ucDateQueryControl1.Location = new System.Drawing.Point(14, 6);
            this.ucDateQueryControl1.Name = "ucDateQueryControl1";
            this.ucDateQueryControl1.Size = new System.Drawing.Size(440, 24);
            this.ucDateQueryControl1.TabIndex = 0;
            // 
            // frmImportLedger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 514);
            this.Controls.Add(this.bcPanel3);
            this.Controls.Add(this.bcPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmImportLedger";
            this.Text = "进口台账";
            this.Load += new System.EventHandler(this.frmImportLedger_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel3)).EndInit();
            this.bcPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.BaseCtrls.BCButton btnQuery;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel3;
        private CommonCtrls.UCDataGridView ucDataGridView1;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.UCDateQueryControl ucDateQueryControl1;
    }
}
