namespace DrabeVia
{
    partial class Apply_ReturnCertList
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Apply_ReturnCertList));
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.btnQuery = new CommonCtrls.BaseCtrls.BCButton();
            this.lbSeniorQuery = new CommonCtrls.BaseCtrls.BCLabel();
            this.ucSeniorQueryReturnW1 = new CommonCtrls.UCSeniorQueryReturnW();
            this.ucSeniorQueryReturn1 = new CommonCtrls.UCSeniorQueryReturn();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.ButtonAddText = "新增(&N)";
            this.ucDataGridView1.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView1.ButtonEditText = "编辑(&E)";
            this.ucDataGridView1.ButtonUploadText = "提交(&U)";
            this.ucDataGridView1.Caption = "退货证明申请";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.IsRegister = true;
            this.ucDataGridView1.Location = new System.Drawing.Point(0, 31);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.PopControls = ((System.Collections.Generic.List<string>)(resources.GetObject("ucDataGridView1.PopControls")));
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(980, 577);
            this.ucDataGridView1.TabIndex = 6;
            // 
            // bcPanel1
            // 
            this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel1.Controls.Add(this.btnQuery);
            this.bcPanel1.Controls.Add(this.lbSeniorQuery);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(980, 31);
            this.bcPanel1.TabIndex = 5;
            // 
            // btnQuery
            // 
            this.btnQuery.Image = global::DrabeVia.Properties.Resources.search;
            this.btnQuery.Location = new System.Drawing.Point(618, 3);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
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
            this.lbSeniorQuery.TabIndex = 10;
            this.lbSeniorQuery.Text = "高级查询";
            this.lbSeniorQuery.Click += new System.EventHandler(this.lbSeniorQuery_Click);
            // 
            // ucSeniorQueryReturnW1
            // 
            this.ucSeniorQueryReturnW1.ChemicalVisible = true;
            this.ucSeniorQueryReturnW1.IsRegister = true;
            this.ucSeniorQueryReturnW1.Location = new System.Drawing.Point(3, 299);
            this.ucSeniorQueryReturnW1.Name = "ucSeniorQueryReturnW1";
            this.ucSeniorQueryReturnW1.Size = new System.Drawing.Size(871, 44);
            this.ucSeniorQueryReturnW1.TabIndex = 7;
            this.ucSeniorQueryReturnW1.Visible = false;
            // 
            // ucSeniorQueryReturn1
            // 
            this.ucSeniorQueryReturn1.ChemicalVisible = true;
            this.ucSeniorQueryReturn1.IsRegister = true;
            this.ucSeniorQueryReturn1.Location = new System.Drawing.Point(3, 92);
            this.ucSeniorQueryReturn1.Name = "ucSeniorQueryReturn1";
            this.ucSeniorQueryReturn1.Size = new System.Drawing.Size(579, 67);
            this.ucSeniorQueryReturn1.TabIndex = 8;
            this.ucSeniorQueryReturn1.Visible = false;
            // 
            // Apply_ReturnCertList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 608);
            this.Controls.Add(this.ucSeniorQueryReturn1);
            this.Controls.Add(this.ucSeniorQueryReturnW1);
            this.Controls.Add(this.ucDataGridView1);
            this.Controls.Add(this.bcPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Apply_ReturnCertList";
            this.Text = "Apply_ReturnCertList";
            this.Load += new System.EventHandler(this.Apply_ReturnCertList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.BaseCtrls.BCLabel lbSeniorQuery;
        private CommonCtrls.BaseCtrls.BCButton btnQuery;
        private CommonCtrls.UCDataGridView ucDataGridView1;
        private CommonCtrls.UCSeniorQueryReturnW ucSeniorQueryReturnW1;
        private CommonCtrls.UCSeniorQueryReturn ucSeniorQueryReturn1;
    }
}
