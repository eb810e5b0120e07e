namespace DrabeVia
{
    partial class Apply_WasteReturnList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base   .Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.btnQuery = new CommonCtrls.BaseCtrls.BCButton();
            this.ucDateQueryControl1 = new CommonCtrls.UCDateQueryControl();
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).BeginInit();
            this.bcPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucDataGridView1
            // 
            this.ucDataGridView1.ButtonAddText = "新增(&N)";
            this.ucDataGridView1.ButtonDeleteText = "删除(&D)";
            this.ucDataGridView1.ButtonEditText = "编辑(&E)";
            this.ucDataGridView1.ButtonUploadText = "上报(&U)";
            this.ucDataGridView1.Caption = "废料回购申请";
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.Location = new System.Drawing.Point(0, 30);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(838, 491);
            this.ucDataGridView1.TabIndex = 6;
            // 
            // bcPanel1
            // 
            this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel1.Controls.Add(this.btnQuery);
            this.bcPanel1.Controls.Add(this.ucDateQueryControl1);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bcPanel1.Location = new System.Drawing.Point(0, 0);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(838, 30);
            this.bcPanel1.TabIndex = 5;
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnQuery.Location = new System.Drawing.Point(452, 4);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.UseVisualStyleBackColor = false;
            // 
            // ucDateQueryControl1
            // 
            this.ucDateQueryControl1.Location = new System.Drawing.Point(12, 5);
            this.ucDateQueryControl1.Name = "ucDateQueryControl1";
            this.ucDateQueryControl1.Size = new System.Drawing.Size(377, 21);
            this.ucDateQueryControl1.TabIndex = 0;
            // 
            // Apply_WasteReturnList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(838, 521);
            this.Controls.Add(this.ucDataGridView1);
            this.Controls.Add(this.bcPanel1);
            this.Name = "Apply_WasteReturnList";
            this.Text = "废料回购";
            this.Load += new System.EventHandler(this.Apply_WasteReturnList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.UCDataGridView ucDataGridView1;
        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.BaseCtrls.BCButton btnQuery;
        private CommonCtrls.UCDateQueryControl ucDateQueryControl1;
    }
}
