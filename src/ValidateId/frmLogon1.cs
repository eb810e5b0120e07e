/*
 * Runs the unit-user sign-in window. On load it takes a skin name from skin.txt and fills account
 * and password from stored key values, falling back to a local account. Logon checks the input,
 * disables the controls, saves the entered values and asks ValidateHelper to verify them; an
 * exception or a false result restores the controls and stops there. After success it syncs
 * configuration, then either builds a local database and downloads it on a worker thread, or
 * updates the existing schema and pulls changed data in place. Both paths end in DoAfterDownload,
 * which fills the StaticData caches, opens the main form and closes this one.
 */
using System;
using System.Windows.Forms;
using WebAccess;
using System.IO;
using System.Threading;
using PIS.Utils;
using PIS.Entities;
using CommonCtrls;
namespace ValidateId
{
    public partial class frmLogon1 : CommonCtrls.frmBase
    {

        /// <summary>
        /// Backing field for LogonSuccess; only Logon assigns it, from the result of vh.Logon, so
        /// it stays false until a sign-in is verified.
        /// </summary>
        private bool fLogonSuccess;
        public bool LogonSuccess
        {
            get { return fLogonSuccess; }
            set { fLogonSuccess = value; }
        }
        /// <summary>
        /// Section name under which the "id" and "pwd" values are read at load and written on every
        /// sign-in attempt.
        /// </summary>
        private string regKey = "pis";

        public frmLogon1()
        {
            InitializeComponent();
        }

        protected override void InitView()
        {
        }

        /// <summary>
        /// Wired to Load. A missing or empty skin.txt leaves Statics.SkinName unchanged. vh is
        /// created here, so Logon and Download rely on this handler having run first.
        /// </summary>
        private void frmLogon_Load(object sender, EventArgs e)
        {
            //更新界面皮肤
            var f = System.Windows.Forms.Application.StartupPath + "\\skin.txt";
            if(File.Exists(f))
            {
                var s = File.ReadAllText(f);
                if (!string.IsNullOrEmpty(s))
                {
                    Statics.SkinName = s;
                }
            }
            vh = new ValidateHelper(this);
            txtAccount.Text = Helper.GetKeyValue(regKey, "id");
            txtPwd.Text = Helper.GetKeyValue(regKey, "pwd");
            
            // Only the account falls back to DBHelper.GetLocalAccount; the password stays as
            // stored, possibly empty.
            if (string.IsNullOrEmpty(txtAccount.Text))
                txtAccount.Text = DBHelper.GetLocalAccount();
           
        }

        private void btnLogon_Click(object sender, EventArgs e)
        {
            lblLogon.Enabled = btnActive.Enabled = false;
            Logon();
        }

        private void Logon()
        {

            // Empty input returns before any control is disabled, so the form stays usable.
            if (!CheckInput()) return;

            lblLogon.Enabled = lblQuit.Enabled = false;
            txtAccount.Enabled = txtPwd.Enabled = false;

            //按步骤分：准备->同步配置信息->同步业务数据，3个步骤
            btnActive.Visible = false;
            btnRegister.Visible = false;//已经登陆过的机子“注册临时用户”按钮须隐藏

            lblStatus.Text = "登录验证中...";

            try
            {
                //登录记录
                try
                {
                    Helper.CreateKeyValue(regKey, "id", txtAccount.Text);
                    Helper.CreateKeyValue(regKey, "pwd", txtPwd.Text);
                }
                catch
                {
                }

                // Any exception from vh.Logon goes to the catch below, which undoes the same
                // changes as the failed-result branch: it re-enables the controls, shows both
                // links again and clears the status.
                LogonSuccess = vh.Logon(txtAccount.Text,txtPwd.Text);
               
            }
            catch (Exception ex)
            {
                 MsgError(ex.Message);
                 lblLogon.Enabled = btnActive.Enabled = true;
                 txtAccount.Enabled = txtPwd.Enabled = true;
                 btnActive.Visible = true;
                 btnRegister.Visible = true;
                 lblStatus.Text = "";
                 lblQuit.Enabled = true;
                return;
            }
            if (!LogonSuccess)
            {
                txtPwd.Focus();
                MsgError("登录失败！");
                lblLogon.Enabled = btnActive.Enabled = true ;
                txtAccount.Enabled = txtPwd.Enabled  = true;
                btnActive.Visible = true;
                btnRegister.Visible = true;
                lblStatus.Text = "";
                lblQuit.Enabled = true;
                return;
            }

            lblStatus.Text = "同步配置数据中...";
            // The label ends up showing whatever text UpdateLocalData returns, replacing the
            // message set just before.
            lblStatus.Text = UpdateLocalData();

            lblStatus.Text = "同步业务数据中...";

            var up = new WebAccess.UpdateHelper();

            //准备本地空数据库
            if (DBHelper.CheckIsNeedMakeLocalDB())
            {
                //没有本地库时，创建并载入数据
                up.InitLocalDB();
                // Download returns at once; the controls stay disabled until DoEnd, back on the UI
                // thread, calls DoAfterDownload.
                Download(); 
            }
            else
            {
                //下载最新的数据
                //有本地库的时候检查更新创建数据
                DBHelper.DoingUpdateBRSchema(Statics.LocalDBFile, Statics.LocalDBPwd);
                DBHelper.ConnectToLocalDB();

                var web = new WebAccess.WebAccessBase();
                web.GetUpdatedBRdata();
                // On this branch the schema update, the connection and the data pull all run on
                // the UI thread before DoAfterDownload.
                DoAfterDownload();
            }
            
        }


        //完成下载业务数据
        private void DoAfterDownload()
        {
            //状态
            Statics.IsConnectServer = true;

            //加载静态数据
            lblStatus.Text = "加载静态数据中...";
            LoadStaticData();

            //加载主界面
            lblStatus.Text = "加载主窗体中...";

            var f = new DrabeVia.SplashHelper();
            f.LoadMainForm();
            // The main form is loaded before this form closes.
            this.Close();
        }

        /// <summary>
        /// Each cache is cleared and refilled inside a lock on that collection, so code locking the
        /// same object waits until the refill ends.
        /// </summary>
        private void LoadStaticData()
        {
            lock (CommonCtrls.StaticData.DataDicts)
            {
                CommonCtrls.StaticData.DataDicts.Clear();
                // ID 0 returns the top-level entries; each entry's DD_CODE keys the list fetched
                // by that code.
                var ls = WebAccess.DataHelper.GetDictWithID(0);
                foreach (var v in ls)
                {
                    CommonCtrls.StaticData.DataDicts.Add(v.DD_CODE, WebAccess.DataHelper.GetDictWithCode(v.DD_CODE));
                }
            }

            lock (CommonCtrls.StaticData.Chemicals)
            {
                CommonCtrls.StaticData.Chemicals.Clear();
                var ls = WebAccess.DataHelper.GetChemicalsWithID(0);
                foreach (var v in ls)
                {
                    CommonCtrls.StaticData.Chemicals.Add(v.CC_CODE, WebAccess.DataHelper.GetChemicalsWithID(v.CC_CODE));
                }
            }

            lock (CommonCtrls.StaticData.Depts)
            {
                CommonCtrls.StaticData.Depts.Clear();
                var ls = WebAccess.DataHelper.GetDeptsWithID(0);
                //一层添加一个00
                CommonCtrls.StaticData.Depts.Add("00", ls);
                //循环把子添加进去
                foreach (var vFirstLevel in ls)
                {
                    // Only two levels are cached. If the top level holds a dept with ID 5 and
                    // O_CODE "01", Depts["00"] holds the top-level list and Depts["01"] holds the
                    // depts whose parent ID is 5.
                    CommonCtrls.StaticData.Depts.Add(vFirstLevel.O_CODE,
                        WebAccess.DataHelper.GetDeptsWithPARENTID(vFirstLevel.ID));
                }
            }
        }



        /// <summary>
        /// The check compares against "" only, so input made of spaces passes.
        /// </summary>
        private bool CheckInput()
        {
            if (txtAccount.Text == "")
            {
                MsgError("请输入登录账号");
                txtAccount.Focus();
                return false;
            }
            if (txtPwd.Text == "")
            {
                txtPwd.Focus();
                MsgError("请输入登录密码");
                return false;
            }
            return true;
        }


        /// <summary>
        /// Both text boxes use this handler, so Enter or F12 in either one starts Logon.
        /// </summary>
        private void txtPwd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Logon();
            }
            #region  快捷键登录
            if (e.KeyCode == Keys.F12)
            {
              Logon();    
            }
            #endregion
        }

        

        private string UpdateLocalData()
        {
            return UpdateHelper.UpdateLocalData();
        }


        private ValidateHelper vh;

        private void frmLogon_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                Logon();
            }
        }

        private void btnActive_Click(object sender, EventArgs e)
        {
            var f = new frmReg();
            f.ShowDialog();
        }

        /// <summary>
        /// Holds the worker thread that runs DownloadFile.Run.
        /// </summary>
        private Thread tRun;
        private void Download()
        {
            //文件下载地址
            var url = vh.GetUpdateUrl();
            // A base URL ending in "/data" becomes "/data/" followed by Statics.DefaultTableName;
            // one already ending in "/" gets no second slash.
            if (!url.EndsWith("/")) url += "/";
            url += Statics.DefaultTableName;

            var df = new DownloadFile(url, Statics.LocalDBFile);
            df.OnBegin += new Begin(df_OnBegin);
            df.OnEnd += new End(df_OnEnd);
            df.OnProgress += new Progress(df_OnProgress);
            df.OnRunMsg += new RunMsg(df_OnRunMsg);
            tRun = new Thread(new ThreadStart(df.Run));
            tRun.Start();
        }

        private void df_OnRunMsg(string msg)
        {
            DoRunMsg(msg);
        }

        /// <summary>
        /// When raised on the worker thread, the method re-posts itself with BeginInvoke and
        /// returns. The second pass, on the UI thread, shows the message both in the status label
        /// and in an error box.
        /// </summary>
        private void DoRunMsg(string msg)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new RunMsg(DoRunMsg),new object[]{msg});
            }
            else
            {
                lblStatus.Text = msg;
                MsgError(msg);
               
            }


        }
        private void df_OnProgress()
        {
            DoProgress();
        }

        private void DoProgress()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Progress(DoProgress));
            }
            else
            {
                // The percentage comes from the static DownloadFile.Position, read when this runs
                // on the UI thread.
                lblStatus.Text = "更新业务数据中..." + DownloadFile.Position + "%";
            }
        }

        private void df_OnEnd()
        {
            DoEnd();
        }

        private void DoEnd()
        {

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new End(DoEnd));
            }
            else
            {
                // The downloaded database is connected before DoAfterDownload loads static data.
                DBHelper.ConnectToLocalDB();
                //状态
                DoAfterDownload();
            }
        }

        private void df_OnBegin()
        {
            DoBegin();
        }
        /// <summary>
        /// After marshalling to the UI thread this does nothing; the begin event changes no state.
        /// </summary>
        private void DoBegin()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Begin(DoBegin));
            }
            else
            {
            }
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            var f = new frmUserRegister();
            f.ShowDialog();
        }

        private void lblLogon_Click(object sender, EventArgs e)
        {
            Logon();
        }

        private void lblLogon_MouseEnter(object sender, EventArgs e)
        {
            // Hover swaps in the highlighted image; the MouseLeave handler restores the normal
            // one.
            lblLogon.Image = DrabeVia.Properties.Resources.C__login_lgn2;
        }

        private void lblQuit_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not just this form.
            System.Windows.Forms.Application.Exit();
        }

        private void lblLogon_MouseLeave(object sender, EventArgs e)
        {
            lblLogon.Image = DrabeVia.Properties.Resources.C__login_lgn;
        }

        private void lblQuit_MouseEnter(object sender, EventArgs e)
        {
            lblQuit.Image = DrabeVia.Properties.Resources.C__login_exit2;
        }

        private void lblQuit_MouseLeave(object sender, EventArgs e)
        {
            lblQuit.Image = DrabeVia.Properties.Resources.C__login_exit;
        }

        private void btnActive_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
          // Passes null arguments, which btnActive_Click does not read; it shows frmReg as a modal
          // dialog.
          btnActive_Click(null,null);
        }

        private void btnRegister_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // The sign-in window is hidden while registration runs and is closed once the dialog
            // returns, whatever the dialog's result.
            this.Hide();
            var f = new frmUserRegister();
            f.ShowDialog();
            this.Close();
        }

    }
}
