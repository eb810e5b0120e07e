/*
 * A fixed-size dialog that edits one waste-return record: the constructor builds a chemical
 * picker, a quantity control, a numeric field, seven text boxes and a bottom-docked save control,
 * then passes the supplied object to ShowForm.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using CommonCtrls;
using CommonCtrls.BaseCtrls;
using KernelUtils;

namespace DrabeVia
{
    public partial class Apply_WasteReturnEdit:frmBase
    {
        private System.ComponentModel.IContainer components;
        private CustChemicalCombox custChemicalCombox1;
        private BCLabel bcLabel1;
        private UCQty ucQty1;
        private BCLabel bcLabel2;
        private BCLabel bcLabel3;
        /// <summary>
        /// Accepts digits with an optional two-place fraction; the decimal scale 131072 (2 &lt;&lt;
        /// 16) makes the step 0.01 and the maximum 99999.99.
        /// </summary>
        private BCNumericUpDown bcNumericUpDown1;
        private BCLabel bcLabel4;
        private BCLabel bcLabel5;
        private BCLabel bcLabel6;
        private BCLabel bcLabel7;
        private BCLabel bcLabel8;
        private BCLabel bcLabel9;
        private BCLabel bcLabel10;
        private BCTextBox bcTextBox1;
        private BCTextBox bcTextBox2;
        private BCTextBox bcTextBox3;
        private BCTextBox bcTextBox4;
        private BCTextBox bcTextBox5;
        private BCTextBox bcTextBox6;
        private BCTextBox bcTextBox7;
        private UCSaveControl ucSaveControl1;

        public Apply_WasteReturnEdit(object ob)
        {
            InitializeComponent();
            // Controls must exist before ShowForm runs; if ob is not an APPLY_WASTERETURN, 'as'
            // passes null rather than throwing.
            ShowForm(ob as PIS.Entities.APPLY_WASTERETURN);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The layout code never assigns components, so it can be null here.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.custChemicalCombox1 = new CommonCtrls.CustChemicalCombox();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            this.ucQty1 = new CommonCtrls.UCQty();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel3 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcNumericUpDown1 = new CommonCtrls.BaseCtrls.BCNumericUpDown();
            this.bcLabel4 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel5 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel6 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel7 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel8 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel9 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel10 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcTextBox1 = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcTextBox2 = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcTextBox3 = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcTextBox4 = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcTextBox5 = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcTextBox6 = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcTextBox7 = new CommonCtrls.BaseCtrls.BCTextBox();
            this.ucSaveControl1 = new CommonCtrls.UCSaveControl();
            ((System.ComponentModel.ISupportInitialize)(this.custChemicalCombox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcNumericUpDown1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox7.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // custChemicalCombox1
            // 
            this.custChemicalCombox1.IsMustInput = true;
            this.custChemicalCombox1.Location = new System.Drawing.Point(134, 10);
            this.custChemicalCombox1.MustInputMsg = "";
            this.custChemicalCombox1.Name = "custChemicalCombox1";
            this.custChemicalCombox1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(212)))), ((int)(((byte)(230)))));
            this.custChemicalCombox1.Properties.Appearance.Options.UseBackColor = true;
            this.custChemicalCombox1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.custChemicalCombox1.Size = new System.Drawing.Size(213, 21);
            this.custChemicalCombox1.TabIndex = 0;
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(51, 14);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(77, 12);
            this.bcLabel1.TabIndex = 1;
            this.bcLabel1.Text = "化学品名称：";
            // 
            // ucQty1
            // 
            this.ucQty1.LabelText = "";
            this.ucQty1.Location = new System.Drawing.Point(134, 35);
            this.ucQty1.Name = "ucQty1";
            this.ucQty1.Qty = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucQty1.Size = new System.Drawing.Size(139, 21);
            this.ucQty1.TabIndex = 2;
            this.ucQty1.Unit = "";
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.Location = new System.Drawing.Point(87, 39);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(41, 12);
            this.bcLabel2.TabIndex = 3;
            this.bcLabel2.Text = "数量：";
            // 
            // bcLabel3
            // 
            this.bcLabel3.AutoSize = true;
            this.bcLabel3.Location = new System.Drawing.Point(63, 64);
            this.bcLabel3.Name = "bcLabel3";
            this.bcLabel3.Size = new System.Drawing.Size(65, 12);
            this.bcLabel3.TabIndex = 4;
            this.bcLabel3.Text = "有效次数：";
            // 
            // bcNumericUpDown1
            // 
            this.bcNumericUpDown1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.bcNumericUpDown1.IsMustInput = true;
            this.bcNumericUpDown1.Location = new System.Drawing.Point(134, 60);
            this.bcNumericUpDown1.MustInputMsg = "";
            this.bcNumericUpDown1.Name = "bcNumericUpDown1";
            this.bcNumericUpDown1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(212)))), ((int)(((byte)(230)))));
            this.bcNumericUpDown1.Properties.Appearance.Options.UseBackColor = true;
            this.bcNumericUpDown1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bcNumericUpDown1.Properties.DisplayFormat.FormatString = "#.##";
            this.bcNumericUpDown1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.bcNumericUpDown1.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.bcNumericUpDown1.Properties.Mask.EditMask = "\\d+(\\.\\d{2})?";
            this.bcNumericUpDown1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bcNumericUpDown1.Properties.MaxValue = new decimal(new int[] {
            9999999,
            0,
            0,
            131072});
            this.bcNumericUpDown1.Size = new System.Drawing.Size(213, 21);
            this.bcNumericUpDown1.TabIndex = 5;
            // 
            // bcLabel4
            // 
            this.bcLabel4.AutoSize = true;
            this.bcLabel4.Location = new System.Drawing.Point(51, 89);
            this.bcLabel4.Name = "bcLabel4";
            this.bcLabel4.Size = new System.Drawing.Size(77, 12);
            this.bcLabel4.TabIndex = 6;
            this.bcLabel4.Text = "购买申请人：";
            // 
            // bcLabel5
            // 
            this.bcLabel5.AutoSize = true;
            this.bcLabel5.Location = new System.Drawing.Point(51, 114);
            this.bcLabel5.Name = "bcLabel5";
            this.bcLabel5.Size = new System.Drawing.Size(77, 12);
            this.bcLabel5.TabIndex = 7;
            this.bcLabel5.Text = "购买经办人：";
            // 
            // bcLabel6
            // 
            this.bcLabel6.AutoSize = true;
            this.bcLabel6.Location = new System.Drawing.Point(27, 139);
            this.bcLabel6.Name = "bcLabel6";
            this.bcLabel6.Size = new System.Drawing.Size(101, 12);
            this.bcLabel6.TabIndex = 8;
            this.bcLabel6.Text = "购买经办人电话：";
            // 
            // bcLabel7
            // 
            this.bcLabel7.AutoSize = true;
            this.bcLabel7.Location = new System.Drawing.Point(51, 164);
            this.bcLabel7.Name = "bcLabel7";
            this.bcLabel7.Size = new System.Drawing.Size(77, 12);
            this.bcLabel7.TabIndex = 9;
            this.bcLabel7.Text = "法定代表人：";
            // 
            // bcLabel8
            // 
            this.bcLabel8.AutoSize = true;
            this.bcLabel8.Location = new System.Drawing.Point(63, 189);
            this.bcLabel8.Name = "bcLabel8";
            this.bcLabel8.Size = new System.Drawing.Size(65, 12);
            this.bcLabel8.TabIndex = 10;
            this.bcLabel8.Text = "购买用途：";
            // 
            // bcLabel9
            // 
            this.bcLabel9.AutoSize = true;
            this.bcLabel9.Location = new System.Drawing.Point(75, 214);
            this.bcLabel9.Name = "bcLabel9";
            this.bcLabel9.Size = new System.Drawing.Size(53, 12);
            this.bcLabel9.TabIndex = 11;
            this.bcLabel9.Text = "合同号：";
            // 
            // bcLabel10
            // 
            this.bcLabel10.AutoSize = true;
            this.bcLabel10.Location = new System.Drawing.Point(87, 239);
            this.bcLabel10.Name = "bcLabel10";
            this.bcLabel10.Size = new System.Drawing.Size(41, 12);
            this.bcLabel10.TabIndex = 12;
            this.bcLabel10.Text = "备注：";
            // 
            // bcTextBox1
            // 
            this.bcTextBox1.IsMustInput = true;
            this.bcTextBox1.Location = new System.Drawing.Point(134, 85);
            this.bcTextBox1.MustInputMsg = "";
            this.bcTextBox1.Name = "bcTextBox1";
            this.bcTextBox1.PasswordChar = '\0';
            this.bcTextBox1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(212)))), ((int)(((byte)(230)))));
            this.bcTextBox1.Properties.Appearance.Options.UseBackColor = true;
            this.bcTextBox1.Size = new System.Drawing.Size(213, 21);
            this.bcTextBox1.TabIndex = 13;
            // 
            // bcTextBox2
            // 
            this.bcTextBox2.IsMustInput = true;
            this.bcTextBox2.Location = new System.Drawing.Point(134, 110);
            this.bcTextBox2.MustInputMsg = "";
            this.bcTextBox2.Name = "bcTextBox2";
            this.bcTextBox2.PasswordChar = '\0';
            this.bcTextBox2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(212)))), ((int)(((byte)(230)))));
            this.bcTextBox2.Properties.Appearance.Options.UseBackColor = true;
            this.bcTextBox2.Size = new System.Drawing.Size(213, 21);
            this.bcTextBox2.TabIndex = 14;
            // 
            // bcTextBox3
            // 
            this.bcTextBox3.IsMustInput = true;
            this.bcTextBox3.Location = new System.Drawing.Point(134, 135);
            this.bcTextBox3.MustInputMsg = "";
            this.bcTextBox3.Name = "bcTextBox3";
            this.bcTextBox3.PasswordChar = '\0';
            this.bcTextBox3.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(212)))), ((int)(((byte)(230)))));
            this.bcTextBox3.Properties.Appearance.Options.UseBackColor = true;
            this.bcTextBox3.Size = new System.Drawing.Size(213, 21);
            this.bcTextBox3.TabIndex = 15;
            // 
            // bcTextBox4
            // 
            this.bcTextBox4.IsMustInput = true;
            this.bcTextBox4.Location = new System.Drawing.Point(134, 160);
            this.bcTextBox4.MustInputMsg = "";
            this.bcTextBox4.Name = "bcTextBox4";
            this.bcTextBox4.PasswordChar = '\0';
            this.bcTextBox4.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(212)))), ((int)(((byte)(230)))));
            this.bcTextBox4.Properties.Appearance.Options.UseBackColor = true;
            this.bcTextBox4.Size = new System.Drawing.Size(213, 21);
            this.bcTextBox4.TabIndex = 16;
            // 
            // bcTextBox5
            // 
            this.bcTextBox5.IsMustInput = true;
            this.bcTextBox5.Location = new System.Drawing.Point(134, 185);
            this.bcTextBox5.MustInputMsg = "";
            this.bcTextBox5.Name = "bcTextBox5";
            this.bcTextBox5.PasswordChar = '\0';
            this.bcTextBox5.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(212)))), ((int)(((byte)(230)))));
            this.bcTextBox5.Properties.Appearance.Options.UseBackColor = true;
            this.bcTextBox5.Size = new System.Drawing.Size(213, 21);
            this.bcTextBox5.TabIndex = 17;
            // 
            // bcTextBox6
            // 
            this.bcTextBox6.IsMustInput = true;
            this.bcTextBox6.Location = new System.Drawing.Point(134, 210);
            this.bcTextBox6.MustInputMsg = "";
            this.bcTextBox6.Name = "bcTextBox6";
            this.bcTextBox6.PasswordChar = '\0';
            this.bcTextBox6.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(212)))), ((int)(((byte)(230)))));
            this.bcTextBox6.Properties.Appearance.Options.UseBackColor = true;
            this.bcTextBox6.Size = new System.Drawing.Size(213, 21);
            this.bcTextBox6.TabIndex = 18;
            // 
            // bcTextBox7
            // 
            this.bcTextBox7.IsMustInput = true;
            this.bcTextBox7.Location = new System.Drawing.Point(134, 235);
            this.bcTextBox7.MustInputMsg = "";
            this.bcTextBox7.Name = "bcTextBox7";
            this.bcTextBox7.PasswordChar = '\0';
            this.bcTextBox7.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(212)))), ((int)(((byte)(230)))));
            this.bcTextBox7.Properties.Appearance.Options.UseBackColor = true;
            this.bcTextBox7.Size = new System.Drawing.Size(213, 21);
            this.bcTextBox7.TabIndex = 19;
            // 
            // ucSaveControl1
            // 
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.Location = new System.Drawing.Point(0, 273);
            this.ucSaveControl1.Name = "ucSaveControl1";
            this.ucSaveControl1.Size = new System.Drawing.Size(372, 40);
            this.ucSaveControl1.TabIndex = 20;
            // 
            // Apply_WasteReturnEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 313);
            this.Controls.Add(this.ucSaveControl1);
            this.Controls.Add(this.bcTextBox7);
            this.Controls.Add(this.bcTextBox6);
            this.Controls.Add(this.bcTextBox5);
            this.Controls.Add(this.bcTextBox4);
            this.Controls.Add(this.bcTextBox3);
            this.Controls.Add(this.bcTextBox2);
            this.Controls.Add(this.bcTextBox1);
            this.Controls.Add(this.bcLabel10);
            this.Controls.Add(this.bcLabel9);
            this.Controls.Add(this.bcLabel8);
            this.Controls.Add(this.bcLabel7);
            this.Controls.Add(this.bcLabel6);
            this.Controls.Add(this.bcLabel5);
            this.Controls.Add(this.bcLabel4);
            this.Controls.Add(this.bcNumericUpDown1);
            this.Controls.Add(this.bcLabel3);
            this.Controls.Add(this.bcLabel2);
            this.Controls.Add(this.ucQty1);
            this.Controls.Add(this.bcLabel1);
            this.Controls.Add(this.custChemicalCombox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Apply_WasteReturnEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "废料回购";
            ((System.ComponentModel.ISupportInitialize)(this.custChemicalCombox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcNumericUpDown1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bcTextBox7.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
