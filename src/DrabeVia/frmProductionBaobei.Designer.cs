namespace DrabeVia
{
    partial class frmProductionBaobei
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
            this.ucDateTypeSelect1 = new CommonCtrls.ExtendCtls.UCDateTypeSelect();
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.lbSeniorQuery = new CommonCtrls.BaseCtrls.BCLabel();
            this.btnQuery = new CommonCtrls.BaseCtrls.BCButton();
            this.bcRadioGroup1 = new CommonCtrls.BaseCtrls.BCRadioGroup();
            this.ucDataReportGrid1 = new CommonCtrls.UCDataReportGrid();
            this.ucSenQueryProRep1 = new CommonCtrls.UCSenQueryProRep();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bcRadioGroup1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ucDateTypeSelect1
            // 
            this.ucDateTypeSelect1.ChemicalVisible = true;
            this.ucDateTypeSelect1.IsRegister = true;
            this.ucDateTypeSelect1.Location = new System.Drawing.Point(3, 4);
            this.ucDateTypeSelect1.Name = "ucDateTypeSelect1";
            this.ucDateTypeSelect1.Size = new System.Drawing.Size(499, 21);
            this.ucDateTypeSelect1.TabIndex = 0;
            // 
            // bcPanel1
            // 
            this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel1.Controls.Add(this.lbSeniorQuery);
            this.bcPanel1.Controls.Add(this.btnQuery);
            this.bcPanel1.Controls.Add(this.bcRadioGroup1);
            this.bcPanel1.Controls.Add(this.ucDateTypeSelect1);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(800, 27);
            this.bcPanel1.TabIndex = 1;
            // 
            // lbSeniorQuery
            // 
            this.lbSeniorQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSeniorQuery.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSeniorQuery.ForeColor = System.Drawing.Color.Blue;
            this.lbSeniorQuery.Image = DrabeVia.Properties.Resources.down;
            this.lbSeniorQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSeniorQuery.Location = new System.Drawing.Point(600, 7);
            this.lbSeniorQuery.Name = "lbSeniorQuery";
            this.lbSeniorQuery.Size = new System.Drawing.Size(71, 18);
            this.lbSeniorQuery.TabIndex = 14;
            this.lbSeniorQuery.Text = "高级查询";
            this.lbSeniorQuery.Click += new System.EventHandler(this.lbSeniorQuery_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Image = DrabeVia.Properties.Resources.search;
            this.btnQuery.Location = new System.Drawing.Point(520, 3);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 13;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // bcRadioGroup1
            // 
            this.bcRadioGroup1.Location = new System.Drawing.Point(690, 3);
            this.bcRadioGroup1.Name = "bcRadioGroup1";
            this.bcRadioGroup1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.bcRadioGroup1.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.bcRadioGroup1.Properties.Appearance.Options.UseBackColor = true;
            this.bcRadioGroup1.Properties.Appearance.Options.UseForeColor = true;
            this.bcRadioGroup1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcRadioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "列表"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "视图")});
            this.bcRadioGroup1.Size = new System.Drawing.Size(106, 24);
            this.bcRadioGroup1.TabIndex = 12;
            this.bcRadioGroup1.SelectedIndexChanged += new System.EventHandler(this.bcRadioGroup1_SelectedIndexChanged);
            // 
            // ucDataReportGrid1
            // 
            this.ucDataReportGrid1.ChemicalVisible = true;
            this.ucDataReportGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataReportGrid1.IsRegister = true;
            this.ucDataReportGrid1.Location = new System.Drawing.Point(0, 27);
            this.ucDataReportGrid1.Name = "ucDataReportGrid1";
            this.ucDataReportGrid1.Size = new System.Drawing.Size(800, 475);
            this.ucDataReportGrid1.TabIndex = 2;
            // 
            // ucSenQueryProRep1
            // 
            this.ucSenQueryProRep1.ChemicalVisible = true;
            this.ucSenQueryProRep1.IsRegister = true;
            this.ucSenQueryProRep1.Location = new System.Drawing.Point(3, 27);
            this.ucSenQueryProRep1.Name = "ucSenQueryProRep1";
            this.ucSenQueryProRep1.Size = new System.Drawing.Size(499, 21);
            this.ucSenQueryProRep1.TabIndex = 3;
            this.ucSenQueryProRep1.Visible = false;
            // 
            // frmProductionBaobei
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 502);
            this.Controls.Add(this.ucSenQueryProRep1);
            this.Controls.Add(this.ucDataReportGrid1);
            this.Controls.Add(this.bcPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmProductionBaobei";
            this.Text = "生产报备报表";
            this.Load += new System.EventHandler(this.frmProductionBaobei_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bcRadioGroup1.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private CommonCtrls.ExtendCtls.UCDateTypeSelect ucDateTypeSelect1;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.BaseCtrls.BCRadioGroup bcRadioGroup1;
        private CommonCtrls.UCDataReportGrid ucDataReportGrid1;
        private CommonCtrls.BaseCtrls.BCButton btnQuery;
        private CommonCtrls.BaseCtrls.BCLabel lbSeniorQuery;
        private CommonCtrls.UCSenQueryProRep ucSenQueryProRep1;
    }
}
