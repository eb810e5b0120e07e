namespace DrabeVia
{
    partial class frmRepComList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepComList));
            this.btnQuery = new CommonCtrls.BaseCtrls.BCButton();
            this.ucSenQueryRep1 = new CommonCtrls.UCSenQueryRep();
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            this.sqLiteConnection1 = new System.Data.SQLite.SQLiteConnection();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnQuery
            // 
            this.btnQuery.Image = global::DrabeVia.Properties.Resources.search;
            this.btnQuery.Location = new System.Drawing.Point(600, 3);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // ucSenQueryRep1
            // 
            this.ucSenQueryRep1.ChemicalVisible = true;
            this.ucSenQueryRep1.IsRegister = true;
            this.ucSenQueryRep1.Location = new System.Drawing.Point(3, 4);
            this.ucSenQueryRep1.Name = "ucSenQueryRep1";
            this.ucSenQueryRep1.Size = new System.Drawing.Size(579, 21);
            this.ucSenQueryRep1.TabIndex = 2;
            // 
            // bcPanel1
            // 
            this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel1.Controls.Add(this.ucSenQueryRep1);
            this.bcPanel1.Controls.Add(this.btnQuery);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(987, 27);
            this.bcPanel1.TabIndex = 23;
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.ButtonAddText = "新增(&N)";
            this.ucDataGridView1.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView1.ButtonEditText = "编辑(&E)";
            this.ucDataGridView1.ButtonUploadText = "上报(&U)";
            this.ucDataGridView1.Caption = "举报投诉列表";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.IsRegister = true;
            this.ucDataGridView1.Location = new System.Drawing.Point(0, 27);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.PopControls = ((System.Collections.Generic.List<string>)(resources.GetObject("ucDataGridView1.PopControls")));
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(987, 505);
            this.ucDataGridView1.TabIndex = 25;
            // 
            // sqLiteConnection1
            // 
            this.sqLiteConnection1.DefaultTimeout = 30;
            // 
            // frmRepComList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(987, 532);
            this.Controls.Add(this.ucDataGridView1);
            this.Controls.Add(this.bcPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmRepComList";
            this.Text = "举报投诉";
            this.Load += new System.EventHandler(this.frmReportingComplaint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private CommonCtrls.BaseCtrls.BCButton btnQuery;
        private CommonCtrls.UCSenQueryRep ucSenQueryRep1;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.UCDataGridView ucDataGridView1;
        private System.Data.SQLite.SQLiteConnection sqLiteConnection1;
    }
}
