using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using CommonCtrls;
using PIS.Utils;
using PIS.Entities;
using WebAccess;
using DrabeVia.Properties;

namespace DrabeVia
{
    public partial class BaoBei_RuKu_TiaoJi_List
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
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaoBei_RuKu_TiaoJi_List));
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.lbSeniorQuery = new CommonCtrls.BaseCtrls.BCLabel();
            this.btnQuery = new CommonCtrls.BaseCtrls.BCButton();
            this.ucDataGridView1 = new CommonCtrls.UCDataGridView();
            this.ucSenQueryW1 = new CommonCtrls.UCSenQueryW();
            this.ucSenQuery1 = new CommonCtrls.UCSenQuery();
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
            this.bcPanel1.Size = new System.Drawing.Size(906, 29);
            this.bcPanel1.TabIndex = 5;
            // 
            // lbSeniorQuery
            // 
            this.lbSeniorQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSeniorQuery.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSeniorQuery.ForeColor = System.Drawing.Color.Blue;
            this.lbSeniorQuery.Image = global::DrabeVia.Properties.Resources.down;
            this.lbSeniorQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSeniorQuery.Location = new System.Drawing.Point(717, 7);
            this.lbSeniorQuery.Name = "lbSeniorQuery";
            this.lbSeniorQuery.Size = new System.Drawing.Size(71, 18);
            this.lbSeniorQuery.TabIndex = 6;
            this.lbSeniorQuery.Text = "高级查询";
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
            this.ucDataGridView1.Caption = "调剂入库列表";
            this.ucDataGridView1.ChemicalVisible = true;
            this.ucDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataGridView1.IsRegister = true;
            this.ucDataGridView1.Location = new System.Drawing.Point(0, 29);
            this.ucDataGridView1.Name = "ucDataGridView1";
            this.ucDataGridView1.PopControls = ((System.Collections.Generic.List<string>)(resources.GetObject("ucDataGridView1.PopControls")));
            this.ucDataGridView1.ShowDeleteButton = false;
            this.ucDataGridView1.Size = new System.Drawing.Size(906, 375);
            this.ucDataGridView1.TabIndex = 6;
            // 
            // ucSenQueryW1
            // 
            this.ucSenQueryW1.ChemicalVisible = true;
            this.ucSenQueryW1.IsRegister = true;
            this.ucSenQueryW1.Location = new System.Drawing.Point(3, 261);
            this.ucSenQueryW1.Name = "ucSenQueryW1";
            this.ucSenQueryW1.Size = new System.Drawing.Size(871, 44);
            this.ucSenQueryW1.TabIndex = 9;
            this.ucSenQueryW1.Visible = false;
            // 
            // ucSenQuery1
            // 
            this.ucSenQuery1.ChemicalVisible = true;
            this.ucSenQuery1.IsRegister = true;
            this.ucSenQuery1.Location = new System.Drawing.Point(3, 100);
            this.ucSenQuery1.Name = "ucSenQuery1";
            this.ucSenQuery1.Size = new System.Drawing.Size(579, 67);
            this.ucSenQuery1.TabIndex = 8;
            this.ucSenQuery1.Visible = false;
            // 
            // BaoBei_RuKu_TiaoJi_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 404);
            this.Controls.Add(this.ucSenQueryW1);
            this.Controls.Add(this.ucSenQuery1);
            this.Controls.Add(this.ucDataGridView1);
            this.Controls.Add(this.bcPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BaoBei_RuKu_TiaoJi_List";
            this.Text = "调剂入库";
            this.Load += new System.EventHandler(this.BaoBei_RuKu_TiaoJi_List_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bcPanel1)).EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.BaseCtrls.BCLabel lbSeniorQuery;
        private CommonCtrls.BaseCtrls.BCButton btnQuery;
        private UCDataGridView ucDataGridView1;
        private UCSenQueryW ucSenQueryW1;
        private UCSenQuery ucSenQuery1;

    }
}
