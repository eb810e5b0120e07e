using System;
using System.Linq;
using CommonCtrls;
using CommonCtrls.BaseCtrls;
using PIS.Entities;
using PIS.Utils;
using WebAccess;

namespace DrabeVia
{
    /// <summary>
    /// 仓库信息维护（仓库列表的编辑窗体）
    /// </summary>
    public class frmStorageEdit : frmBase
    {
        private WarehouseHelper br;
        private BS_WAREHOUSE_INFO bs;

        /// <summary>
        /// o is the row chosen in the list. Anything that is not a BS_WAREHOUSE_INFO, including
        /// null, opens the form in add mode.
        /// </summary>
        public frmStorageEdit(object o)
        {
            InitializeComponent();
            bs = o as BS_WAREHOUSE_INFO;
            this.Text += bs == null ? " - 新增" : " - 修改";
        }

        private void frmStorageEdit_Load(object sender, EventArgs e)
        {
            br = new WarehouseHelper(this);
            cbxType.Items.AddRange(new object[] { "自有仓库", "租赁仓库", "委托仓储" });
            foreach (var list in StaticData.Depts.Values)
            {
                cbxDept.Items.AddRange(list.Select(d => (object)d.O_NAME).ToArray());
            }
            if (bs == null)
            {
                return;
            }
            cbxType.Text = bs.WI_TYPE;
            txtName.Text = bs.WI_NAME;
            txtCustodian.Text = bs.WI_CUSTODIAN_NAME;
            txtPhone.Text = bs.WI_CUSTODIAN_PHONE;
            cbxDept.Text = bs.Dept;
            // A record whose status is set and is not draft opens read-only, with only a close
            // button. An empty status counts as draft.
            if (!string.IsNullOrEmpty(bs.STATUS) && bs.STATUS != WebAccessBase.StatusDraft)
            {
                SetEnabled(bcGroupBox1, false);
                ucSaveControl1.IsShowCloseOnly = true;
            }
        }

        private void ucSaveControl1_OnSave(object sender, EventArgs e)
        {
            bool rv = Save(false);
            this.ShowSaveMsg(rv);
            this.Close(rv);
        }

        private void ucSaveControl1_OnSubmit(object sender, EventArgs e)
        {
            bool rv = Save(true);
            this.ShowSubmitMsg(rv);
            this.Close(rv);
        }

        /// <summary>
        /// Returns false without writing anything when a required field is empty or the user
        /// declines the confirmation.
        /// </summary>
        private bool Save(bool isSubmit)
        {
            string alertStr = this.CheckInputMsg(this.bcGroupBox1);
            if (alertStr.Trim() != "")
            {
                this.MsgError(alertStr);
                return false;
            }
            if (!this.ShowConfirmMsg(isSubmit))
            {
                return false;
            }
            if (bs == null)
            {
                // Only new records get WI_STATUS 1; an edited record keeps its stored value.
                bs = new BS_WAREHOUSE_INFO();
                bs.WI_STATUS = 1;
            }
            // The owner is always set to the current EM_ID, also when editing.
            bs.EM_ID = Statics.EM_ID;
            bs.WI_TYPE = cbxType.Text;
            bs.WI_NAME = txtName.Text.Trim();
            bs.WI_CUSTODIAN_NAME = txtCustodian.Text.Trim();
            bs.WI_CUSTODIAN_PHONE = txtPhone.Text.Trim();
            bs.Dept = cbxDept.Text;
            return br.Save1(bs, new ClassForSaveToDB { IsSubmit = isSubmit });
        }

        #region 界面
        private BCGroupBox bcGroupBox1;
        private BCComboBox cbxType, cbxDept;
        private BCTextBox txtName, txtCustodian, txtPhone;
        private UCSaveControl ucSaveControl1;

        /// <summary>
        /// Labels start at 40 and controls at 37, both stepping 35, so row i sits at 37+35i with
        /// its label 3 px lower (the phone box at 142, its label at 145). The control array must
        /// keep the label order.
        /// </summary>
        private void InitializeComponent()
        {
            this.bcGroupBox1 = new BCGroupBox();
            this.ucSaveControl1 = new UCSaveControl();
            this.bcGroupBox1.Text = "仓库信息";
            this.bcGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            AddLabel("库房类型：", 40);
            cbxType = new BCComboBox { Name = "cbxType", IsMustInput = true, MustInputMsg = "库房类型不能为空！" };
            AddLabel("库房名称：", 75);
            txtName = new BCTextBox { Name = "txtName", IsMustInput = true, MustInputMsg = "库房名称不能为空！" };
            AddLabel("保管员姓名：", 110);
            txtCustodian = new BCTextBox { Name = "txtCustodian", IsMustInput = true, MustInputMsg = "保管员姓名不能为空！" };
            AddLabel("保管员电话：", 145);
            txtPhone = new BCTextBox { Name = "txtPhone" };
            AddLabel("所属公安机关：", 180);
            cbxDept = new BCComboBox { Name = "cbxDept" };
            int top = 37;
            foreach (System.Windows.Forms.Control c in new System.Windows.Forms.Control[] { cbxType, txtName, txtCustodian, txtPhone, cbxDept })
            {
                c.Location = new System.Drawing.Point(130, top);
                c.Size = new System.Drawing.Size(260, 24);
                this.bcGroupBox1.Controls.Add(c);
                top += 35;
            }
            this.ucSaveControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucSaveControl1.IsShowUnUse = false;
            this.ucSaveControl1.Size = new System.Drawing.Size(440, 47);
            this.ucSaveControl1.OnSave += new EventHandler(this.ucSaveControl1_OnSave);
            this.ucSaveControl1.OnSubmit += new EventHandler(this.ucSaveControl1_OnSubmit);
            this.ClientSize = new System.Drawing.Size(440, 280);
            this.Controls.Add(this.bcGroupBox1);
            this.Controls.Add(this.ucSaveControl1);
            this.Name = "frmStorageEdit";
            this.Text = "仓库信息";
            this.Load += new EventHandler(this.frmStorageEdit_Load);
        }

        private void AddLabel(string text, int top)
        {
            this.bcGroupBox1.Controls.Add(new BCLabel { Text = text, Location = new System.Drawing.Point(20, top), AutoSize = true });
        }
        #endregion
    }
}
