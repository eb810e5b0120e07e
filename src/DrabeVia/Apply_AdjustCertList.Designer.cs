namespace DrabeVia
{
    partial class Apply_AdjustCertList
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.btnQuery = new CommonCtrls.BaseCtrls.BCButton();
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            this.lbSeniorQuery = new CommonCtrls.BaseCtrls.BCLabel();
            this.ucSeniorQueryW1 = new CommonCtrls.UCSeniorQueryW();
            this.ucSeniorQuery1 = new CommonCtrls.UCSeniorQuery();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bcPanel1
            // 
            this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel1.Controls.Add(this.btnQuery);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(980, 29);
            this.bcPanel1.TabIndex = 3;
            // 
            // btnQuery
            // 
            this.btnQuery.Image = global::DrabeVia.Properties.Resources.search;
            this.btnQuery.Location = new System.Drawing.Point(614, 3);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 6;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.ButtonAddText = "新增(&N)";
            this.ucDataGridView1.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView1.ButtonEditText = "编辑(&E)";
            this.ucDataGridView1.ButtonUploadText = "提交(&U)";
            this.ucDataGridView1.Caption = "调剂证明申请";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.IsRegister = true;
            this.ucDataGridView1.Location = new System.Drawing.Point(0, 29);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.PopControls = new System.Collections.Generic.List<string>();
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(980, 419);
            this.ucDataGridView1.TabIndex = 4;
            // 
            // lbSeniorQuery
            // 
            this.lbSeniorQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSeniorQuery.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSeniorQuery.ForeColor = System.Drawing.Color.Blue;
            this.lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.down;
            this.lbSeniorQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSeniorQuery.Location = new System.Drawing.Point(699, 7);
            this.lbSeniorQuery.Name = "lbSeniorQuery";
            this.lbSeniorQuery.Size = new System.Drawing.Size(71, 18);
            this.lbSeniorQuery.TabIndex = 7;
            this.lbSeniorQuery.Text = "高级查询";
            this.lbSeniorQuery.Click += new System.EventHandler(this.lbSeniorQuery_Click);
            // 
            // ucSeniorQueryW1
            // 
            this.ucSeniorQueryW1.ChemicalVisible = true;
            this.ucSeniorQueryW1.CompanyType = null;
            this.ucSeniorQueryW1.IsRegister = true;
            this.ucSeniorQueryW1.Location = new System.Drawing.Point(3, 245);
            this.ucSeniorQueryW1.Name = "ucSeniorQueryW1";
            this.ucSeniorQueryW1.Size = new System.Drawing.Size(871, 44);
            this.ucSeniorQueryW1.TabIndex = 10;
            this.ucSeniorQueryW1.Visible = false;
            // 
            // ucSeniorQuery1
            // 
            this.ucSeniorQuery1.ChemicalVisible = true;
            this.ucSeniorQuery1.CompanyType = null;
            this.ucSeniorQuery1.IsRegister = true;
            this.ucSeniorQuery1.Location = new System.Drawing.Point(3, 159);
            this.ucSeniorQuery1.Name = "ucSeniorQuery1";
            this.ucSeniorQuery1.Size = new System.Drawing.Size(579, 67);
            this.ucSeniorQuery1.TabIndex = 9;
            this.ucSeniorQuery1.Visible = false;
            // 
            // Apply_AdjustCertList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 448);
            this.Controls.Add(this.ucSeniorQueryW1);
            this.Controls.Add(this.ucSeniorQuery1);
            this.Controls.Add(this.lbSeniorQuery);
            this.Controls.Add(this.ucDataGridView1);
            this.Controls.Add(this.bcPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Apply_AdjustCertList";
            this.Text = "调剂证明列表";
            this.Load += new System.EventHandler(this.Apply_AdjustCertList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.UCDataGridView ucDataGridView1;
        private CommonCtrls.BaseCtrls.BCLabel lbSeniorQuery;
        private CommonCtrls.BaseCtrls.BCButton btnQuery;
        private CommonCtrls.UCSeniorQueryW ucSeniorQueryW1;
        private CommonCtrls.UCSeniorQuery ucSeniorQuery1;
    }
}
