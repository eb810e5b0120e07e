namespace DrabeVia
{
    partial class frmRelationlist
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRelationlist));
            this.txtEiName = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.txtBrNo = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            this.btnQuery = new CommonCtrls.BaseCtrls.BCButton();
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.txtEiName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrNo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtEiName
            // 
            this.txtEiName.IsMustInput = false;
            this.txtEiName.Location = new System.Drawing.Point(385, 4);
            this.txtEiName.MustInputMsg = "";
            this.txtEiName.Name = "txtEiName";
            this.txtEiName.PasswordChar = '\0';
            this.txtEiName.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtEiName.Properties.Appearance.Options.UseBackColor = true;
            this.txtEiName.Size = new System.Drawing.Size(197, 21);
            this.txtEiName.TabIndex = 5;
            // 
            // bcPanel1
            // 
            this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel1.Controls.Add(this.txtEiName);
            this.bcPanel1.Controls.Add(this.bcLabel2);
            this.bcPanel1.Controls.Add(this.txtBrNo);
            this.bcPanel1.Controls.Add(this.bcLabel1);
            this.bcPanel1.Controls.Add(this.btnQuery);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(946, 27);
            this.bcPanel1.TabIndex = 17;
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.Location = new System.Drawing.Point(314, 7);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(67, 14);
            this.bcLabel2.TabIndex = 4;
            this.bcLabel2.Text = "单位名称：";
            // 
            // txtBrNo
            // 
            this.txtBrNo.IsMustInput = false;
            this.txtBrNo.Location = new System.Drawing.Point(102, 4);
            this.txtBrNo.MustInputMsg = "";
            this.txtBrNo.Name = "txtBrNo";
            this.txtBrNo.PasswordChar = '\0';
            this.txtBrNo.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtBrNo.Properties.Appearance.Options.UseBackColor = true;
            this.txtBrNo.Size = new System.Drawing.Size(197, 21);
            this.txtBrNo.TabIndex = 3;
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(18, 7);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(79, 14);
            this.bcLabel1.TabIndex = 2;
            this.bcLabel1.Text = "工商注册号：";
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
            // ucDataGridView1
            // 
            this.ucDataGridView1.ButtonAddText = "新增(&N)";
            this.ucDataGridView1.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView1.ButtonEditText = "编辑(&E)";
            this.ucDataGridView1.ButtonUploadText = "上报(&U)";
            this.ucDataGridView1.Caption = "企业关系网列表";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.IsRegister = true;
            this.ucDataGridView1.Location = new System.Drawing.Point(0, 27);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.PopControls = ((System.Collections.Generic.List<string>)(resources.GetObject("ucDataGridView1.PopControls")));
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(946, 545);
            this.ucDataGridView1.TabIndex = 19;
            // 
            // frmRelationlist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(946, 572);
            this.Controls.Add(this.ucDataGridView1);
            this.Controls.Add(this.bcPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmRelationlist";
            this.Text = "单位关系";
            this.Load += new System.EventHandler(this.frmRelationlist_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtEiName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.bcPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrNo.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private CommonCtrls.BaseCtrls.BCTextBox txtEiName;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel2;
        private CommonCtrls.BaseCtrls.BCTextBox txtBrNo;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel1;
        private CommonCtrls.BaseCtrls.BCButton btnQuery;
        private CommonCtrls.UCDataGridView ucDataGridView1;
    }
}
