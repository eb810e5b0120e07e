namespace DrabeVia.ReportStatistic.ReportStore
{
    partial class frmStoreEdit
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
            this.bcDataGridView1 = new CommonCtrls.BaseCtrls.BCDataGridView();
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            ((System.ComponentModel.ISupportInitialize)(this.bcDataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.SuspendLayout();
            // 
            // bcDataGridView1
            // 
            this.bcDataGridView1.AllowUserToAddRows = false;
            this.bcDataGridView1.AllowUserToResizeRows = false;
            this.bcDataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.bcDataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.bcDataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bcDataGridView1.ColumnHeaderColor1 = System.Drawing.Color.White;
            this.bcDataGridView1.ColumnHeaderColor2 = System.Drawing.Color.FromArgb(212, 208, 200);
            this.bcDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.bcDataGridView1.Location = new System.Drawing.Point(12, 45);
            this.bcDataGridView1.Name = "bcDataGridView1";
            this.bcDataGridView1.PrimaryRowcolor1 = System.Drawing.Color.White;
            this.bcDataGridView1.PrimaryRowcolor2 = System.Drawing.Color.FromArgb(255, 249, 232);
            this.bcDataGridView1.ReadOnly = true;
            this.bcDataGridView1.RowHeadersVisible = false;
            this.bcDataGridView1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
            this.bcDataGridView1.RowTemplate.Height = 23;
            this.bcDataGridView1.SecondaryLength = 2;
            this.bcDataGridView1.SecondaryRowColor1 = System.Drawing.Color.White;
            this.bcDataGridView1.SecondaryRowColor2 = System.Drawing.Color.White;
            this.bcDataGridView1.SelectedRowColor1 = System.Drawing.Color.White;
            this.bcDataGridView1.SelectedRowColor2 = System.Drawing.Color.FromArgb(0, 0, 0);
            this.bcDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.bcDataGridView1.Size = new System.Drawing.Size(671, 457);
            this.bcDataGridView1.TabIndex = 0;
            // 
            // bcPanel1
            // 
            this.bcPanel1.Location = new System.Drawing.Point(12, 8);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(671, 27);
            this.bcPanel1.TabIndex = 1;
            // 
            // frmStoreEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 514);
            this.Controls.Add(this.bcPanel1);
            this.Controls.Add(this.bcDataGridView1);
            this.Name = "frmStoreEdit";
            this.Text = "frmStoreEdit";
            ((System.ComponentModel.ISupportInitialize)(this.bcDataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.ResumeLayout(false);
        }

        private CommonCtrls.BaseCtrls.BCDataGridView bcDataGridView1;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
    }
}
