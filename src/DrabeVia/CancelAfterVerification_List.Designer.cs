namespace DrabeVia
{
    partial class CancelAfterVerification_List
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CancelAfterVerification_List));
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.lbSeniorQuery = new CommonCtrls.BaseCtrls.BCLabel();
            this.btnQuery = new CommonCtrls.BaseCtrls.BCButton();
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            this.ucSeniorQueryCancel1 = new CommonCtrls.UCSeniorQueryCancel();
            this.ucSeniorQueryCancelW1 = new CommonCtrls.UCSeniorQueryCancelW();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bcPanel1
            // 
            this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel1.Controls.Add(this.lbSeniorQuery);
            this.bcPanel1.Controls.Add(this.btnQuery);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(908, 30);
            this.bcPanel1.TabIndex = 9;
            // 
            // lbSeniorQuery
            // 
            this.lbSeniorQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSeniorQuery.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSeniorQuery.ForeColor = System.Drawing.Color.Blue;
            this.lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.down;
            this.lbSeniorQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSeniorQuery.Location = new System.Drawing.Point(645, 7);
            this.lbSeniorQuery.Name = "lbSeniorQuery";
            this.lbSeniorQuery.Size = new System.Drawing.Size(71, 18);
            this.lbSeniorQuery.TabIndex = 10;
            this.lbSeniorQuery.Text = "高级查询";
            this.lbSeniorQuery.Click += new System.EventHandler(this.lbSeniorQuery_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Image = global::DrabeVia.Properties.Resources.search;
            this.btnQuery.Location = new System.Drawing.Point(560, 3);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 9;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.ButtonAddText = "新增(&N)";
            this.ucDataGridView1.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView1.ButtonEditText = "编辑(&E)";
            this.ucDataGridView1.ButtonUploadText = "上报(&U)";
            this.ucDataGridView1.Caption = "核销列表";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.IsRegister = true;
            this.ucDataGridView1.Location = new System.Drawing.Point(0, 30);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.PopControls = ((System.Collections.Generic.List<string>)(resources.GetObject("ucDataGridView1.PopControls")));
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(908, 507);
            this.ucDataGridView1.TabIndex = 10;
            // 
            // ucSeniorQueryCancel1
            // 
            this.ucSeniorQueryCancel1.ChemicalVisible = true;
            this.ucSeniorQueryCancel1.IsRegister = true;
            this.ucSeniorQueryCancel1.Location = new System.Drawing.Point(3, 182);
            this.ucSeniorQueryCancel1.Name = "ucSeniorQueryCancel1";
            this.ucSeniorQueryCancel1.Size = new System.Drawing.Size(579, 67);
            this.ucSeniorQueryCancel1.TabIndex = 11;
            this.ucSeniorQueryCancel1.Visible = false;
            // 
            // ucSeniorQueryCancelW1
            // 
            this.ucSeniorQueryCancelW1.ChemicalVisible = true;
            this.ucSeniorQueryCancelW1.IsRegister = true;
            this.ucSeniorQueryCancelW1.Location = new System.Drawing.Point(3, 306);
            this.ucSeniorQueryCancelW1.Name = "ucSeniorQueryCancelW1";
            this.ucSeniorQueryCancelW1.Size = new System.Drawing.Size(871, 44);
            this.ucSeniorQueryCancelW1.TabIndex = 12;
            this.ucSeniorQueryCancelW1.Visible = false;
            // 
            // CancelAfterVerification_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(908, 537);
            this.Controls.Add(this.ucSeniorQueryCancelW1);
            this.Controls.Add(this.ucSeniorQueryCancel1);
            this.Controls.Add(this.ucDataGridView1);
            this.Controls.Add(this.bcPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CancelAfterVerification_List";
            this.Text = "核销列表";
            this.Load += new System.EventHandler(this.CancelAfterVerification_List_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.UCDataGridView ucDataGridView1;
        private CommonCtrls.BaseCtrls.BCLabel lbSeniorQuery;
        private CommonCtrls.BaseCtrls.BCButton btnQuery;
        private CommonCtrls.UCSeniorQueryCancel ucSeniorQueryCancel1;
        private CommonCtrls.UCSeniorQueryCancelW ucSeniorQueryCancelW1;
    }
}
