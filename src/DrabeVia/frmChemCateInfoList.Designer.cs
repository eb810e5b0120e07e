namespace DrabeVia
{
    partial class frmChemCateInfoList
    {
        private System.ComponentModel.IContainer components = null;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel2;
        private CommonCtrls.UCDataGridView ucDataGridView1;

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
            this.ucDataGridView1.Caption = "化学品信息列表";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.Location = new System.Drawing.Point(2, 2);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(942, 568);
            this.ucDataGridView1.TabIndex = 0;
            // 
            // frmChemCateInfoList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(946, 572);
            this.Controls.Add(this.bcPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChemCateInfoList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "化学品信息";
            this.Load += new System.EventHandler(this.frmChemCateInfoList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel2)).EndInit();
            this.bcPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
