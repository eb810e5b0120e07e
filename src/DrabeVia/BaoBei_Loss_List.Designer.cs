namespace DrabeVia
{
    partial class BaoBei_Loss_List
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaoBei_Loss_List));
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.lbSeniorQuery = new CommonCtrls.BaseCtrls.BCLabel();
            this.btnQuery = new CommonCtrls.BaseCtrls.BCButton();
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            this.ucSenQueryProInW1 = new CommonCtrls.UCSenQueryProInW();
            this.ucSenQueryProIn1 = new CommonCtrls.UCSenQueryProIn();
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
            this.bcPanel1.Size = new System.Drawing.Size(980, 29);
            this.bcPanel1.TabIndex = 5;
            // 
            // lbSeniorQuery
            // 
            this.lbSeniorQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSeniorQuery.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSeniorQuery.ForeColor = System.Drawing.Color.Blue;
            this.lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.down;
            this.lbSeniorQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSeniorQuery.Location = new System.Drawing.Point(723, 7);
            this.lbSeniorQuery.Name = "lbSeniorQuery";
            this.lbSeniorQuery.Size = new System.Drawing.Size(71, 18);
            this.lbSeniorQuery.TabIndex = 7;
            this.lbSeniorQuery.Text = "高级查询";
            this.lbSeniorQuery.Visible = false;
            this.lbSeniorQuery.Click += new System.EventHandler(this.lbSeniorQuery_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Image = global::DrabeVia.Properties.Resources.search;
            this.btnQuery.Location = new System.Drawing.Point(632, 3);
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
            this.ucDataGridView1.Caption = "报损出库列表";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.IsRegister = true;
            this.ucDataGridView1.Location = new System.Drawing.Point(0, 29);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.PopControls = ((System.Collections.Generic.List<string>)(resources.GetObject("ucDataGridView1.PopControls")));
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(980, 403);
            this.ucDataGridView1.TabIndex = 6;
            // 
            // ucSenQueryProInW1
            // 
            this.ucSenQueryProInW1.ChemicalVisible = true;
            this.ucSenQueryProInW1.IsRegister = true;
            this.ucSenQueryProInW1.Location = new System.Drawing.Point(3, 246);
            this.ucSenQueryProInW1.Name = "ucSenQueryProInW1";
            this.ucSenQueryProInW1.Size = new System.Drawing.Size(871, 44);
            this.ucSenQueryProInW1.TabIndex = 10;
            this.ucSenQueryProInW1.Visible = false;
            // 
            // ucSenQueryProIn1
            // 
            this.ucSenQueryProIn1.ChemicalVisible = true;
            this.ucSenQueryProIn1.IsRegister = true;
            this.ucSenQueryProIn1.Location = new System.Drawing.Point(3, 142);
            this.ucSenQueryProIn1.Name = "ucSenQueryProIn1";
            this.ucSenQueryProIn1.Size = new System.Drawing.Size(579, 44);
            this.ucSenQueryProIn1.TabIndex = 9;
            this.ucSenQueryProIn1.Visible = false;
            // 
            // BaoBei_Loss_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 432);
            this.Controls.Add(this.ucSenQueryProInW1);
            this.Controls.Add(this.ucSenQueryProIn1);
            this.Controls.Add(this.ucDataGridView1);
            this.Controls.Add(this.bcPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BaoBei_Loss_List";
            this.Text = "BaoBei_ShengChanRuKu_List";
            this.Load += new System.EventHandler(this.BaoBei_Loss_List_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.BaseCtrls.BCLabel lbSeniorQuery;
        private CommonCtrls.BaseCtrls.BCButton btnQuery;
        private CommonCtrls.UCDataGridView ucDataGridView1;
        private CommonCtrls.UCSenQueryProInW ucSenQueryProInW1;
        private CommonCtrls.UCSenQueryProIn ucSenQueryProIn1;
    }
}
