namespace DrabeVia
{
    partial class frmImportApplication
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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.bcComboBox1 = new CommonCtrls.BaseCtrls.BCComboBox();
            this.bcButton1 = new CommonCtrls.BaseCtrls.BCButton();
            this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcPanel2 = new CommonCtrls.BaseCtrls.BCPanel();
            this.bcPanel3 = new CommonCtrls.BaseCtrls.BCPanel();
            this.bcPanel4 = new CommonCtrls.BaseCtrls.BCPanel();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcComboBox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel4)).BeginInit();
            this.SuspendLayout();
            // 
            // bcPanel1
            // 
            this.bcPanel1.Controls.Add(this.dateTimePicker2);
            this.bcPanel1.Controls.Add(this.dateTimePicker1);
            this.bcPanel1.Controls.Add(this.bcComboBox1);
            this.bcPanel1.Controls.Add(this.bcButton1);
            this.bcPanel1.Controls.Add(this.bcLabel3);
            this.bcPanel1.Controls.Add(this.bcLabel2);
            this.bcPanel1.Controls.Add(this.bcLabel1);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(862, 66);
            this.bcPanel1.TabIndex = 0;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(313, 22);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(108, 21);
            this.dateTimePicker2.TabIndex = 6;
            this.dateTimePicker2.ValueChanged += new System.EventHandler(this.dateTimePicker2_ValueChanged);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(121, 22);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(108, 21);
            this.dateTimePicker1.TabIndex = 5;
            // 
            // bcComboBox1
            // 
            this.bcComboBox1.IsMustInput = true;
            this.bcComboBox1.Location = new System.Drawing.Point(539, 20);
            this.bcComboBox1.MustInputMsg = "";
            this.bcComboBox1.Name = "bcComboBox1";
            this.bcComboBox1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.bcComboBox1.Properties.Appearance.Options.UseBackColor = true;
            this.bcComboBox1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.bcComboBox1.Size = new System.Drawing.Size(121, 21);
            this.bcComboBox1.TabIndex = 4;
            // 
            // bcButton1
            // 
            this.bcButton1.Location = new System.Drawing.Point(744, 13);
            this.bcButton1.Name = "bcButton1";
            this.bcButton1.Size = new System.Drawing.Size(75, 23);
            this.bcButton1.TabIndex = 3;
            this.bcButton1.Text = "bcButton1";
            this.bcButton1.UseVisualStyleBackColor = true;
            this.bcButton1.Click += new System.EventHandler(this.bcButton1_Click);
            // 
            // bcLabel3
            // 
            this.bcLabel3.AutoSize = true;
            this.bcLabel3.Location = new System.Drawing.Point(465, 28);
            this.bcLabel3.Name = "bcLabel3";
            this.bcLabel3.Size = new System.Drawing.Size(41, 12);
            this.bcLabel3.TabIndex = 2;
            this.bcLabel3.Text = "状态：";
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.Location = new System.Drawing.Point(268, 28);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(17, 12);
            this.bcLabel2.TabIndex = 1;
            this.bcLabel2.Text = "至";
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(44, 28);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(71, 12);
            this.bcLabel1.TabIndex = 0;
            this.bcLabel1.Text = " 申请日期：";
            // 
            // bcPanel2
            // 
            this.bcPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel2.Location = new System.Drawing.Point(0, 66);
            this.bcPanel2.Name = "bcPanel2";
            this.bcPanel2.Size = new System.Drawing.Size(862, 58);
            this.bcPanel2.TabIndex = 1;
            // 
            // bcPanel3
            // 
            this.bcPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel3.Location = new System.Drawing.Point(0, 124);
            this.bcPanel3.Name = "bcPanel3";
            this.bcPanel3.Size = new System.Drawing.Size(862, 299);
            this.bcPanel3.TabIndex = 2;
            // 
            // bcPanel4
            // 
            this.bcPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bcPanel4.Location = new System.Drawing.Point(0, 423);
            this.bcPanel4.Name = "bcPanel4";
            this.bcPanel4.Size = new System.Drawing.Size(862, 58);
            this.bcPanel4.TabIndex = 3;
            // 
            // frmImportApplication
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(862, 481);
            this.Controls.Add(this.bcPanel4);
            this.Controls.Add(this.bcPanel3);
            this.Controls.Add(this.bcPanel2);
            this.Controls.Add(this.bcPanel1);
            this.Name = "frmImportApplication";
            this.Text = "进口申请";
            this.Load += new System.EventHandler(this.frmImportApplication_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.bcPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcComboBox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private CommonCtrls.BaseCtrls.BCComboBox bcComboBox1;
        private CommonCtrls.BaseCtrls.BCButton bcButton1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel3;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel2;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel1;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel2;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel3;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel4;
    }
}
