namespace DrabeVia
{
    partial class frmBaseInfo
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
            this.panelTop = new CommonCtrls.BaseCtrls.BCPanel();
            this.dataEnd = new CommonCtrls.BaseCtrls.BCDataTimePicker();
            this.lblClass = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel6 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel5 = new CommonCtrls.BaseCtrls.BCLabel();
            this.custDataDict2 = new CommonCtrls.CustDataDict();
            this.custDataDict1 = new CommonCtrls.CustDataDict();
            this.custDeptCombox1 = new CommonCtrls.CustDeptCombox();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            this.lblChildType = new CommonCtrls.BaseCtrls.BCLabel();
            this.lblType = new CommonCtrls.BaseCtrls.BCLabel();
            this.PanelButtom = new CommonCtrls.BaseCtrls.BCPanel();
            this.btnApplyEdit = new CommonCtrls.BaseCtrls.BCButton();
            this.btnCancel = new CommonCtrls.BaseCtrls.BCButton();
            this.btnSubmit = new CommonCtrls.BaseCtrls.BCButton();
            this.panelState = new CommonCtrls.BaseCtrls.BCPanel();
            this.bcLabel4 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.lblState = new CommonCtrls.BaseCtrls.BCLabel();
            this.panelMiddle = new CommonCtrls.BaseCtrls.BCPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custDataDict2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custDataDict1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.custDeptCombox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelButtom)).BeginInit();
            this.PanelButtom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelState)).BeginInit();
            this.panelState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTop.Controls.Add(this.dataEnd);
            this.panelTop.Controls.Add(this.lblClass);
            this.panelTop.Controls.Add(this.bcLabel6);
            this.panelTop.Controls.Add(this.bcLabel5);
            this.panelTop.Controls.Add(this.custDataDict2);
            this.panelTop.Controls.Add(this.custDataDict1);
            this.panelTop.Controls.Add(this.custDeptCombox1);
            this.panelTop.Controls.Add(this.bcLabel1);
            this.panelTop.Controls.Add(this.lblChildType);
            this.panelTop.Controls.Add(this.lblType);
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(750, 56);
            this.panelTop.TabIndex = 0;
            // 
            // dataEnd
            // 
            this.dataEnd.CustomFormat = null;
            this.dataEnd.EditValue = new System.DateTime(2012, 12, 25, 0, 0, 0, 0);
            this.dataEnd.Enabled = false;
            this.dataEnd.IsMustInput = false;
            this.dataEnd.Location = new System.Drawing.Point(464, 29);
            this.dataEnd.MustInputMsg = "";
            this.dataEnd.Name = "dataEnd";
            this.dataEnd.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dataEnd.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.dataEnd.Properties.Appearance.Options.UseBackColor = true;
            this.dataEnd.Properties.Appearance.Options.UseForeColor = true;
            this.dataEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataEnd.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.dataEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dataEnd.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.dataEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dataEnd.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.dataEnd.Properties.MaxValue = new System.DateTime(2062, 9, 10, 11, 57, 35, 736);
            this.dataEnd.Properties.MinValue = new System.DateTime(1932, 9, 10, 11, 57, 35, 736);
            this.dataEnd.Properties.ShowWeekNumbers = true;
            this.dataEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dataEnd.Size = new System.Drawing.Size(138, 21);
            this.dataEnd.TabIndex = 7;
            this.dataEnd.Value = new System.DateTime(2012, 12, 25, 0, 0, 0, 0);
            // 
            // lblClass
            // 
            this.lblClass.AutoSize = true;
            this.lblClass.Location = new System.Drawing.Point(678, 33);
            this.lblClass.Name = "lblClass";
            this.lblClass.Size = new System.Drawing.Size(0, 14);
            this.lblClass.TabIndex = 6;
            // 
            // bcLabel6
            // 
            this.bcLabel6.AutoSize = true;
            this.bcLabel6.Location = new System.Drawing.Point(617, 33);
            this.bcLabel6.Name = "bcLabel6";
            this.bcLabel6.Size = new System.Drawing.Size(67, 14);
            this.bcLabel6.TabIndex = 6;
            this.bcLabel6.Text = "企业等级：";
            // 
            // bcLabel5
            // 
            this.bcLabel5.AutoSize = true;
            this.bcLabel5.BackColor = System.Drawing.Color.Transparent;
            this.bcLabel5.ForeColor = System.Drawing.Color.Red;
            this.bcLabel5.Location = new System.Drawing.Point(361, 32);
            this.bcLabel5.Name = "bcLabel5";
            this.bcLabel5.Size = new System.Drawing.Size(111, 14);
            this.bcLabel5.TabIndex = 6;
            this.bcLabel5.Text = "USBKEY有效期至：";
            // 
            // custDataDict2
            // 
            this.custDataDict2.IsMustInput = true;
            this.custDataDict2.Location = new System.Drawing.Point(359, 5);
            this.custDataDict2.MustInputMsg = "";
            this.custDataDict2.Name = "custDataDict2";
            this.custDataDict2.PARENTID = 0;
            this.custDataDict2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.custDataDict2.Properties.Appearance.Options.UseBackColor = true;
            this.custDataDict2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.custDataDict2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.custDataDict2.Size = new System.Drawing.Size(156, 21);
            this.custDataDict2.TabIndex = 2;
            this.custDataDict2.SelectedIndexChanged += new System.EventHandler(this.custDataDict2_SelectedIndexChanged);
            // 
            // custDataDict1
            // 
            this.custDataDict1.IsMustInput = true;
            this.custDataDict1.Location = new System.Drawing.Point(109, 5);
            this.custDataDict1.MustInputMsg = "";
            this.custDataDict1.Name = "custDataDict1";
            this.custDataDict1.PARENTID = 0;
            this.custDataDict1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.custDataDict1.Properties.Appearance.Options.UseBackColor = true;
            this.custDataDict1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.custDataDict1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.custDataDict1.Size = new System.Drawing.Size(156, 21);
            this.custDataDict1.TabIndex = 1;
            this.custDataDict1.SelectedIndexChanged += new System.EventHandler(this.custDataDict1_SelectedIndexChanged);
            // 
            // custDeptCombox1
            // 
            this.custDeptCombox1.IsMustInput = true;
            this.custDeptCombox1.Location = new System.Drawing.Point(109, 28);
            this.custDeptCombox1.MustInputMsg = "";
            this.custDeptCombox1.Name = "custDeptCombox1";
            this.custDeptCombox1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.custDeptCombox1.Properties.Appearance.Options.UseBackColor = true;
            this.custDeptCombox1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.custDeptCombox1.Size = new System.Drawing.Size(233, 21);
            this.custDeptCombox1.TabIndex = 3;
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(19, 31);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(91, 14);
            this.bcLabel1.TabIndex = 5;
            this.bcLabel1.Text = "所属公安机关：";
            // 
            // lblChildType
            // 
            this.lblChildType.AutoSize = true;
            this.lblChildType.Location = new System.Drawing.Point(291, 8);
            this.lblChildType.Name = "lblChildType";
            this.lblChildType.Size = new System.Drawing.Size(55, 14);
            this.lblChildType.TabIndex = 5;
            this.lblChildType.Text = "分类型：";
            this.lblChildType.Visible = false;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(43, 8);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(67, 14);
            this.lblType.TabIndex = 4;
            this.lblType.Text = "用户类型：";
            // 
            // PanelButtom
            // 
            this.PanelButtom.Controls.Add(this.btnApplyEdit);
            this.PanelButtom.Controls.Add(this.btnCancel);
            this.PanelButtom.Controls.Add(this.btnSubmit);
            this.PanelButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelButtom.Location = new System.Drawing.Point(0, 612);
            this.PanelButtom.Name = "PanelButtom";
            this.PanelButtom.Size = new System.Drawing.Size(794, 38);
            this.PanelButtom.TabIndex = 1;
            this.PanelButtom.Resize += new System.EventHandler(this.PanelButtom_Resize);
            // 
            // btnApplyEdit
            // 
            this.btnApplyEdit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnApplyEdit.Location = new System.Drawing.Point(178, 6);
            this.btnApplyEdit.Name = "btnApplyEdit";
            this.btnApplyEdit.Size = new System.Drawing.Size(87, 27);
            this.btnApplyEdit.TabIndex = 12;
            this.btnApplyEdit.Text = "申请修改(&A)";
            this.btnApplyEdit.UseVisualStyleBackColor = true;
            this.btnApplyEdit.Click += new System.EventHandler(this.btnApplyEdit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(281, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 27);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "取消修改(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(385, 6);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(87, 27);
            this.btnSubmit.TabIndex = 11;
            this.btnSubmit.Text = "提交修改(&S)";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // panelState
            // 
            this.panelState.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelState.Controls.Add(this.bcLabel4);
            this.panelState.Controls.Add(this.bcLabel3);
            this.panelState.Controls.Add(this.bcLabel2);
            this.panelState.Controls.Add(this.lblState);
            this.panelState.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelState.Location = new System.Drawing.Point(0, 584);
            this.panelState.Name = "panelState";
            this.panelState.Size = new System.Drawing.Size(794, 28);
            this.panelState.TabIndex = 6;
            this.panelState.Visible = false;
            // 
            // bcLabel4
            // 
            this.bcLabel4.AutoSize = true;
            this.bcLabel4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bcLabel4.Location = new System.Drawing.Point(395, 6);
            this.bcLabel4.Name = "bcLabel4";
            this.bcLabel4.Size = new System.Drawing.Size(93, 12);
            this.bcLabel4.TabIndex = 3;
            this.bcLabel4.Text = "2009年9月17号";
            // 
            // bcLabel3
            // 
            this.bcLabel3.AutoSize = true;
            this.bcLabel3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bcLabel3.Location = new System.Drawing.Point(336, 6);
            this.bcLabel3.Name = "bcLabel3";
            this.bcLabel3.Size = new System.Drawing.Size(44, 12);
            this.bcLabel3.TabIndex = 2;
            this.bcLabel3.Text = "时间：";
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bcLabel2.Location = new System.Drawing.Point(221, 6);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(44, 12);
            this.bcLabel2.TabIndex = 1;
            this.bcLabel2.Text = "状态：";
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblState.Location = new System.Drawing.Point(279, 6);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(40, 12);
            this.lblState.TabIndex = 0;
            this.lblState.Text = "State";
            // 
            // panelMiddle
            // 
            this.panelMiddle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelMiddle.Location = new System.Drawing.Point(0, 56);
            this.panelMiddle.Name = "panelMiddle";
            this.panelMiddle.Size = new System.Drawing.Size(750, 528);
            this.panelMiddle.TabIndex = 7;
            // 
            // frmBaseInfo
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 650);
            this.Controls.Add(this.panelMiddle);
            this.Controls.Add(this.panelState);
            this.Controls.Add(this.PanelButtom);
            this.Controls.Add(this.panelTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBaseInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "基础信息录入";
            this.Load += new System.EventHandler(this.frmBaseInfo_Load);
            this.Resize += new System.EventHandler(this.frmBaseInfo_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custDataDict2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custDataDict1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.custDeptCombox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelButtom)).EndInit();
            this.PanelButtom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelState)).EndInit();
            this.panelState.ResumeLayout(false);
            this.panelState.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).EndInit();
            this.ResumeLayout(false);

        }

        private CommonCtrls.BaseCtrls.BCPanel panelTop;
        private CommonCtrls.BaseCtrls.BCPanel PanelButtom;
        private CommonCtrls.BaseCtrls.BCButton btnSubmit;
        private CommonCtrls.BaseCtrls.BCLabel lblChildType;
        private CommonCtrls.BaseCtrls.BCLabel lblType;
        private CommonCtrls.BaseCtrls.BCButton btnApplyEdit;
        private CommonCtrls.CustDeptCombox custDeptCombox1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel1;
        private CommonCtrls.CustDataDict custDataDict2;
        private CommonCtrls.CustDataDict custDataDict1;
        private CommonCtrls.BaseCtrls.BCPanel panelState;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel2;
        private CommonCtrls.BaseCtrls.BCLabel lblState;
        private CommonCtrls.BaseCtrls.BCPanel panelMiddle;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel3;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel4;
        private CommonCtrls.BaseCtrls.BCButton btnCancel;
        private CommonCtrls.BaseCtrls.BCDataTimePicker dataEnd;
        private CommonCtrls.BaseCtrls.BCLabel lblClass;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel6;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel5;
    }
}
