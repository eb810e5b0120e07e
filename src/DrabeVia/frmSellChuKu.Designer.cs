using DrabeVia.Properties;
namespace DrabeVia
{
    partial class frmSellChuKu
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CommonCtrls.ExtendCtls.UCDateTypeSelect ucDateTypeSelect1;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ucDateTypeSelect1 = new CommonCtrls.ExtendCtls.UCDateTypeSelect();
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.lbSeniorQuery = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcButton1 = new CommonCtrls.BaseCtrls.BCButton();
            this.bcRadioGroup1 = new CommonCtrls.BaseCtrls.BCRadioGroup();
            this.ucDataReportGrid1 = new CommonCtrls.UCDataReportGrid();
            this.ucSenQueryBuyRep1 = new CommonCtrls.UCSenQueryBuyRep();
            this.ucSenQueryBuyRepW1 = new CommonCtrls.UCSenQueryBuyRepW();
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
            this.ucDateTypeSelect1.Size = new System.Drawing.Size(499, 23);
            this.ucDateTypeSelect1.TabIndex = 12;
            // 
            // bcPanel1
            // 
            this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel1.Controls.Add(this.lbSeniorQuery);
            this.bcPanel1.Controls.Add(this.bcButton1);
            this.bcPanel1.Controls.Add(this.bcRadioGroup1);
            this.bcPanel1.Controls.Add(this.ucDateTypeSelect1);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(800, 27);
            this.bcPanel1.TabIndex = 6;
            // 
            // lbSeniorQuery
            // 
            this.lbSeniorQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSeniorQuery.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSeniorQuery.ForeColor = System.Drawing.Color.Blue;
            this.lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.down;
            this.lbSeniorQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSeniorQuery.Location = new System.Drawing.Point(600, 7);
            this.lbSeniorQuery.Name = "lbSeniorQuery";
            this.lbSeniorQuery.Size = new System.Drawing.Size(71, 18);
            this.lbSeniorQuery.TabIndex = 18;
            this.lbSeniorQuery.Text = "高级查询";
            this.lbSeniorQuery.Click += new System.EventHandler(this.lbSeniorQuery_Click);
            // 
            // bcButton1
            // 
            this.bcButton1.Image = global::DrabeVia.Properties.Resources.search;
            this.bcButton1.Location = new System.Drawing.Point(520, 3);
            this.bcButton1.Name = "bcButton1";
            this.bcButton1.Size = new System.Drawing.Size(75, 23);
            this.bcButton1.TabIndex = 17;
            this.bcButton1.Text = "查询(&Q)";
            this.bcButton1.UseVisualStyleBackColor = true;
            this.bcButton1.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // bcRadioGroup1
            // 
            this.bcRadioGroup1.Location = new System.Drawing.Point(690, 3);
            this.bcRadioGroup1.Name = "bcRadioGroup1";
            this.bcRadioGroup1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.bcRadioGroup1.Properties.Appearance.Options.UseBackColor = true;
            this.bcRadioGroup1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcRadioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "列表"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "视图")});
            this.bcRadioGroup1.Size = new System.Drawing.Size(106, 24);
            this.bcRadioGroup1.TabIndex = 14;
            this.bcRadioGroup1.SelectedIndexChanged += new System.EventHandler(this.bcRadioGroup1_SelectedIndexChanged);
            // 
            // ucDataReportGrid1
            // 
            this.ucDataReportGrid1.ChemicalVisible = true;
            this.ucDataReportGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataReportGrid1.IsRegister = true;
            this.ucDataReportGrid1.Location = new System.Drawing.Point(0, 27);
            this.ucDataReportGrid1.Name = "ucDataReportGrid1";
            this.ucDataReportGrid1.Size = new System.Drawing.Size(800, 461);
            this.ucDataReportGrid1.TabIndex = 9;
            // 
            // ucSenQueryBuyRep1
            // 
            this.ucSenQueryBuyRep1.ChemicalVisible = true;
            this.ucSenQueryBuyRep1.IsRegister = true;
            this.ucSenQueryBuyRep1.Location = new System.Drawing.Point(3, 27);
            this.ucSenQueryBuyRep1.Name = "ucSenQueryBuyRep1";
            this.ucSenQueryBuyRep1.Size = new System.Drawing.Size(499, 44);
            this.ucSenQueryBuyRep1.TabIndex = 10;
            this.ucSenQueryBuyRep1.Visible = false;
            // 
            // ucSenQueryBuyRepW1
            // 
            this.ucSenQueryBuyRepW1.ChemicalVisible = true;
            this.ucSenQueryBuyRepW1.IsRegister = true;
            this.ucSenQueryBuyRepW1.Location = new System.Drawing.Point(3, 27);
            this.ucSenQueryBuyRepW1.Name = "ucSenQueryBuyRepW1";
            this.ucSenQueryBuyRepW1.Size = new System.Drawing.Size(796, 21);
            this.ucSenQueryBuyRepW1.TabIndex = 11;
            this.ucSenQueryBuyRepW1.Visible = false;
            // 
            // frmSellChuKu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 488);
            this.Controls.Add(this.ucSenQueryBuyRepW1);
            this.Controls.Add(this.ucSenQueryBuyRep1);
            this.Controls.Add(this.ucDataReportGrid1);
            this.Controls.Add(this.bcPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSellChuKu";
            this.Text = "销售出库";
            this.Load += new System.EventHandler(this.frmSellChuKu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bcRadioGroup1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

 
        #endregion

        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.BaseCtrls.BCRadioGroup bcRadioGroup1;
        private CommonCtrls.BaseCtrls.BCLabel lbSeniorQuery;
        private CommonCtrls.BaseCtrls.BCButton bcButton1;
        private CommonCtrls.UCDataReportGrid ucDataReportGrid1;
        private CommonCtrls.UCSenQueryBuyRep ucSenQueryBuyRep1;
        private CommonCtrls.UCSenQueryBuyRepW ucSenQueryBuyRepW1;


    }
}
