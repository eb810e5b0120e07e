/*
 * Drives the login window. On load it reads the skin name, shows the version and starts a one-shot
 * timer; the tick checks for a program update and then either opens the update window or enables
 * input. In USB-key mode it also starts a background thread that fills the account box from the
 * inserted key. Logon authenticates by key certificate or by account and password through
 * ValidateHelper. It then downloads a fresh local database on a worker thread or updates the
 * existing one in place; both paths end in DoAfterDownload, which fills the shared StaticData
 * caches, opens the main form and closes this one. Worker-thread callbacks touch controls only
 * through BeginInvoke, and two link handlers ping the server host read from setup.dat.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonCtrls;
using WebAccess;
using System.IO;
using PIS.Utils;
using PIS.Entities;
using System.Threading;
using USBKey4Net;
using CommonCtrls.BaseCtrls;
using KernelUtils;
using WebAccess;
using DrabeVia;

namespace ValidateId
{
    public partial class frmLogon : frmBase
    {
        /// <summary>
        /// Background thread running CheckUSBKey.Run in key-logon mode; DoClose stops it through
        /// the static isExit flag and joins it.
        /// </summary>
        Thread tScan;
        /// <summary>
        /// Worker thread running DownloadFile.Run when the local database has to be built from
        /// scratch; its events come back through the df_On* handlers.
        /// </summary>
        Thread tRun;
        /// <summary>
        /// Validation helper created in frmLogon_Load with this form as owner; Logon, LogonByCert
        /// and GetUpdateUrl all go through it, so those calls need the form to have loaded first.
        /// </summary>
        WebAccess.ValidateHelper vh;

        /// <summary>
        /// Win32 SendMessage, used only to send the button shield message to button1.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern IntPtr SendMessage(System.Runtime.InteropServices.HandleRef hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        //logonSuccess判断是否登录成功
        private bool fLogonSuccess = false;
        /// <summary>
        /// Result of the last Logon attempt; Logon sets it from ValidateHelper and reads it back to
        /// choose between the failure path and the data download.
        /// </summary>
        public bool LogonSuccess
        {
            get { return this.fLogonSuccess; }
            set { this.fLogonSuccess = value; }
        }

        /// <summary>
        /// Key name under which Logon stores the entered account and password through
        /// Helper.CreateKeyValue.
        /// </summary>
        private string regKey = "pis";
        public frmLogon()
        {
            InitializeComponent();
        }


        private void FormLoad_BCM_SETSHIELD(frmLogon thisForm)
        {
            // 0x1600 + 0x000C is the Win32 button message that draws the UAC shield icon on a
            // button.
            UInt32 BCM_SETSHIELD = 0x1600 + 0x000C;

            // Only the argument is checked for null; the shield is always applied to this form's
            // own button1, not to the passed form.
            if (thisForm == null)
            {
                return;
            }

            // The shield is drawn only by a system-styled button, so FlatStyle.System must be set
            // before the message is sent.
            this.button1.FlatStyle = FlatStyle.System;

            // wParam must be zero and a nonzero lParam (1 here) turns the shield on; reading
            // Handle forces the button's window to be created first.
            SendMessage(new System.Runtime.InteropServices.HandleRef(this.button1, this.button1.Handle), BCM_SETSHIELD, new System.IntPtr(0), new System.IntPtr(1));

        }

        protected override void InitView()
        {
            

        }

        /// <summary>
        /// Stops the USB-key scan thread before the form closes: the static flag tells
        /// CheckUSBKey.Run to leave its loop, and Join blocks until it does.
        /// </summary>
        protected override void DoClose()
        {
            //退出线程
            CheckUSBKey.isExit = true;
            if (this.tScan != null)
            {
                // Join can wait here without deadlocking because the scan callbacks use
                // BeginInvoke and never block on the UI thread.
                this.tScan.Join();
                this.tScan = null;
            }
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmLogon_Load(object sender, EventArgs e)
        {

            // The new instance is used only for the null check inside FormLoad_BCM_SETSHIELD; the
            // shield goes onto this form's button.
            frmLogon f = new frmLogon();
            FormLoad_BCM_SETSHIELD(f);

            //读取皮肤信息 确定窗体配色
            CSH();

            // The loading animation stays hidden until Logon or a download shows it beside the
            // status text.
            this.pictureBox1.Visible = false;

            //读取皮肤路径 确定软件配色
            string strFilePath = Application.StartupPath + "\\skin.txt";
            // skin.txt is optional; a missing or empty file leaves Statics.SkinName at its current
            // value.
            if (System.IO.File.Exists(strFilePath) == true)
            {
                string str = File.ReadAllText(strFilePath);

                if (string.IsNullOrEmpty(str) == false)
                {
                    Statics.SkinName = str;
                }
            }

            //设置启动界面州平台能力版本显示
            this.lblVer.Text = "版本：" + Elvonex.Data.ConfigHelper.GetVersionFromType("DLL");

            // Must be created before any Logon call, since every login and download path uses vh.
            vh = new WebAccess.ValidateHelper(this);

            #region 钥匙登录
                // Input stays disabled until timer1_Tick has finished the update check, so no
                // login can start while an update may still replace the program.
                SetCtlEnabled(false);
                this.lblStatus.Text = "检查更新中...";
                // The designer sets a 1000 ms interval, so the update check runs about one second
                // after load, once the window is on screen.
                this.timer1.Start();
            #endregion

        }

        
        /// <summary>
        /// 登录按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogon_Click(object sender, EventArgs e)
        {
            //禁用激活按钮
            this.lblLogon.Enabled = this.btnActive.Enabled = false;

            //执行正常登录
            Logon();
        }

        /// <summary>
        /// 设置登录界面控件状态
        /// </summary>
        /// <param name="enabled"></param>
        private void SetCtlEnabled(bool enabled)
        {
            // Enables or disables the login inputs and links together; the activation link is
            // hidden in both cases.
            this.lblLogon.Enabled = this.lblQuit.Enabled = enabled;
            this.txtPwd.Enabled = enabled;
            this.btnActive.Visible = false;
            this.btnRegister.Visible = enabled;
            this.Lnk_Update.Visible = enabled;
            this.bcupdate.Visible = enabled;
            this.Lnk_OpenDialog.Visible = enabled;
            this.bcHyperLinkEdit1.Visible = enabled;
            // In key mode the account box is filled by the USB-key scan thread, so it stays
            // read-only even when the rest is enabled.
            if (Statics.isKeyLogon)
            {
                this.txtAccount.Enabled = false;
            }
            else
            {
                this.txtAccount.Enabled = enabled;
            }
        }

        /// <summary>
        /// Runs the full login. It clears the local registration database, checks input,
        /// authenticates by certificate (key mode) or by password, and on success either starts a
        /// fresh download of the local database or updates the existing one and finishes directly.
        /// Every failure path re-enables the controls and hides the loading animation.
        /// </summary>
        private void Logon()
        {
           //删除本地BR库-
           DBHelper.DeleteLocalRegDB();
           KernelUtils.LogHelper.WriteLog("===DENGLU1");
            // Returns before any control is disabled, so an input error leaves the form usable.
            if (!CheckInput()) return;

            SetCtlEnabled(false);
            this.lblStatus.Text = "登录验证中";
            this.pictureBox1.Visible = true;
            // Places the animation one pixel right of the status label; the label is AutoSize, so
            // its width follows the text just set.
            this.pictureBox1.Left = this.lblStatus.Left + this.lblStatus.Width + 1;
            try
            {
                // Saving the credentials is best effort: any exception is swallowed so that it
                // cannot block the login itself.
                try
                {

                    //insert 20200619
                    Helper.CreateKeyValue(this.regKey, "id", this.txtAccount.Text);
                    Helper.CreateKeyValue(this.regKey, "pwd", this.txtPwd.Text);
                }
                catch
                {
                }
                // USB-key login first verifies the PIN on the key, then logs on to the server with
                // a string built from the key's certificate.
                if (Statics.isKeyLogon)
                {
                    //执行登录验证
                    if (!USBKey4Net.USBKeyHelper.LogonUsbKey(this.txtAccount.Text, this.txtPwd.Text))
                    {
                        // The message warns the user that fifteen wrong PIN entries lock the key.
                        MsgError("密码输入错误,请重新输入!密码十五次输入错误，key就会被锁定!");
                        SetCtlEnabled(true);
                        this.lblStatus.Text = "";
                        this.txtPwd.Focus();
                        //20200304 将登录界面去掉滚动条
                        this.pictureBox1.Visible = false;
                        return;
                    }

                    //保存证书PIN
                    Statics.CertPin = this.txtPwd.Text;

                    //获取证书信息
                    CertInfoResult result = USBKeyHelper.GetCertInfo();
                    // Renames the E= attribute to emailAddress= in the subject DN before sending
                    // it.
                    string _certSubjectDN = result.CERTSUBJECTDN.Replace("E=", "emailAddress=");
                    // Index of the last character; the Substring calls below keep the DN without
                    // that final character.
                    int _index = _certSubjectDN.Length - 1;
                    // Reads the first two hex characters of the serial to detect a leading "00"
                    // byte.
                    string _serialNumber = result.CERTSERIALNUMBER.Substring(0, 2);
                    string _serial = "";
                    if (_serialNumber == "00")
                    {
                        // Example: serial "00A1B2" and DN "CN=x,E=y" give
                        // "A1B2|CN=x,emailAddress=" followed by "y" minus its last character; the
                        // leading "00" is dropped.
                        _serial = result.CERTSERIALNUMBER.Substring(2) + '|' + _certSubjectDN.Substring(0, _index);
                    }
                    else
                    {
                        // A serial that does not start with "00" is sent unchanged, followed by
                        // '|' and the trimmed DN.
                        _serial = result.CERTSERIALNUMBER + '|' + _certSubjectDN.Substring(0, _index);
                    }
                    LogonSuccess = vh.LogonByCert(this.txtAccount.Text, this.txtPwd.Text, _serial);
                }
                else
                {
                    KernelUtils.LogHelper.WriteLog("====DENGLU2");
                    // Password mode sends the account and password to the server through
                    // ValidateHelper.
                    LogonSuccess = vh.Logon(this.txtAccount.Text, this.txtPwd.Text);
                }
                KernelUtils.LogHelper.WriteLog("===DENGLU3");
                this.pictureBox1.Visible = false;
            }
            catch (Exception ex)
            {
              
                // An exception from either login path is only logged; the user gets no message
                // box, but the controls come back enabled.
                KernelUtils.LogHelper.WriteLog("登陆异常：", ex);
                SetCtlEnabled(true);
                this.pictureBox1.Visible = false;
                return;
            }

            // A failed login re-enables input and puts focus back in the password box for a retry.
            if (!LogonSuccess)
            {
                this.txtPwd.Focus();
                MsgError("登录失败！");
                this.pictureBox1.Visible = false;
                SetCtlEnabled(true);
                this.lblStatus.Text = "";
                this.lblQuit.Enabled = true;
                return;
            }
            else
            {
                this.lblStatus.Text = "下载业务数据中";
                this.pictureBox1.Visible = true;
                this.pictureBox1.Left = this.lblStatus.Left + this.lblStatus.Width + 1;

                // Used only on the first-time path to prepare the local database before the file
                // is fetched.
                UpdateHelper uh = new UpdateHelper();
                //是否需要显示进度条
                if (DBHelper.CheckIsNeedMakeLocalDB())
                {
                    // Prepares the local database file before Download replaces it on the worker
                    // thread; the login finishes later in DoEnd, not here.
                    uh.InitLocalDB();

                    // Returns at once; the continuation runs when the download thread raises
                    // OnEnd.
                    Download();
                }
                else
                {
                    // Existing database: brings its schema up to date, connects, then pulls the
                    // changed data from the server synchronously on the UI thread.
                    DBHelper.DoingUpdateBRSchema(Statics.LocalDBFile, Statics.LocalDBPwd);
                    DBHelper.ConnectToLocalDB();

                    //先清除首页提示
                    TipHelper.ClearSysTip();

                    var war = new WebAccessBase(this);
                    war.GetUpdatedBRdata();
                    // On this path loading and the main form follow immediately, without waiting
                    // on a worker thread.
                    DoAfterDownload();
                }
                // Runs right after Download returns too, so the animation is hidden while the
                // download reports progress in the status text.
                this.pictureBox1.Visible = false;
            }
        }

        /// <summary>
        /// Common end of both login paths. It marks the server as reachable, fills the StaticData
        /// caches from the local database, opens the main form through SplashHelper and closes this
        /// login form. It must run on the UI thread, which DoEnd ensures.
        /// </summary>
        private void DoAfterDownload()
        {
            this.pictureBox1.Visible = false;

            Statics.IsConnectServer = true;
            this.lblStatus.Text = "加载静态数据中";
            this.pictureBox1.Visible = true;
            this.pictureBox1.Left = this.lblStatus.Left + this.lblStatus.Width + 1;

            // The caches are filled before the main form loads, so the main form can read them.
            LoadStaticData();
            this.lblStatus.Text = "加载主窗体中";
            this.pictureBox1.Visible = true;
            this.pictureBox1.Left = this.lblStatus.Left + this.lblStatus.Width + 1;
            DrabeVia.SplashHelper helper = new DrabeVia.SplashHelper();
            helper.LoadMainForm();
            // Close also runs DoClose, which stops the USB-key scan thread.
            this.Close();
        }
        /// <summary>
        /// 加载静态数据
        /// </summary>
        private void LoadStaticData()
        {
            #region 静态数据字段加载

            // Each cache is locked while it is cleared and refilled, so a reader holding the same
            // lock never sees it half-built.
            lock (CommonCtrls.StaticData.DataDicts)
            {
                CommonCtrls.StaticData.DataDicts.Clear();
                // The root entries (parent ID 0) give the codes; each code maps to the list of its
                // child entries.
                List<SYS_DATA_DICT> item0 = DataHelper.GetDictWithID(0);
                foreach (SYS_DATA_DICT d in item0)
                {
                    CommonCtrls.StaticData.DataDicts.Add(d.DD_CODE, DataHelper.GetDictWithCode(d.DD_CODE));
                }
            }

            lock (CommonCtrls.StaticData.Chemicals)
            {
                CommonCtrls.StaticData.Chemicals.Clear();
                // Chemical categories under ID 164 are the top-level groups; each group's code
                // maps to its subcategories, and entries with a null code are skipped.
                List<SYS_CHEMICALS_CATE> item164 = DataHelper.GetChemicalsWithID(164);
                foreach (SYS_CHEMICALS_CATE c in item164)
                {
                    if (c.CC_CODE != null)
                    {
                        CommonCtrls.StaticData.Chemicals.Add(c.CC_CODE, DataHelper.GetChemicalsWithID(c.CC_CODE));
                    }
                }
            }

            //本地数据库存放危险化学品 危化品本地数据和静态数据一起加载
            LoadChemicalSelf();

            lock (CommonCtrls.StaticData.Depts)
            {
                CommonCtrls.StaticData.Depts.Clear();
                // Depts holds the top-level organisations under key "00" and, for each of them,
                // its child organisations under that organisation's code.
                List<SYS_ORG> item = DataHelper.GetDeptsWithID(0);
                CommonCtrls.StaticData.Depts.Add("00", item);
                foreach (SYS_ORG d in item)
                {
                    CommonCtrls.StaticData.Depts.Add(d.O_CODE, DataHelper.GetDeptsWithPARENTID(d.ID));
                }
            }
            #endregion
        }

        /// <summary>
        /// Builds Chemicals_Self, the enterprise-specific view of the chemical categories. It keeps
        /// only the groups and subcategories that appear among the current enterprise's active
        /// category codes. Being static, it can be called again to refresh the cache outside the
        /// login flow.
        /// </summary>
        public static void LoadChemicalSelf()
        {
            lock (CommonCtrls.StaticData.Chemicals_Self)
            {
                CommonCtrls.StaticData.Chemicals_Self.Clear();
                // Doubling each single quote keeps the EM_ID value inside the quoted SQL literal;
                // a null EM_ID becomes an empty string through the + "" concatenation.
                string strWhere = "ISUSE = 1 AND EM_ID='" + (Statics.EM_ID + "").Replace("'", "''") + "'";
                EnterPriseHelper enterPriseHelper = new EnterPriseHelper();
                List<object> listBsEnterpriseCategories = enterPriseHelper.GetChemicalType(strWhere);
                List<string> listType = new List<string>();
                List<string> listtype164 = new List<string>();
                foreach (BS_ENTERPRISE_CCATE bsEnterpriseCcate in listBsEnterpriseCategories)
                {
                    string typeCode = bsEnterpriseCcate.ECC_PC_CATE_CODE;
                    // The first two characters of a code name its top-level group, for example
                    // "0102" gives "01"; each code must therefore have at least two characters, or
                    // Substring throws.
                    string typeCode164 = typeCode.Substring(0, 2);
                    // Both lists are kept free of duplicates, so a group shared by several
                    // enterprise categories is listed once.
                    if (!listtype164.Contains(typeCode164))
                    {
                        listtype164.Add(typeCode164);
                    }
                    if (!listType.Contains(typeCode))
                    {
                        listType.Add(typeCode);
                    }
                }

                List<SYS_CHEMICALS_CATE> item164 = DataHelper.GetChemicalsWithID(164);
                foreach (SYS_CHEMICALS_CATE c in item164)
                {
                    if (c.CC_CODE != null)
                    {
                        // Only groups the enterprise uses get an entry; the others are left out of
                        // the dictionary entirely.
                        if (listtype164.Contains(c.CC_CODE))
                        {
                            List<SYS_CHEMICALS_CATE> items = DataHelper.GetChemicalsWithID(c.CC_CODE);
                            List<SYS_CHEMICALS_CATE> itemNew = new List<SYS_CHEMICALS_CATE>();
                            foreach (SYS_CHEMICALS_CATE sys in items)
                            {
                                // A subcategory is kept when its full code was selected by the
                                // enterprise, or when its code equals a group code.
                                if (listType.Contains(sys.CC_CODE) || listtype164.Contains(sys.CC_CODE))
                                {
                                    itemNew.Add(sys);
                                }
                            }
                            CommonCtrls.StaticData.Chemicals_Self.Add(c.CC_CODE, itemNew);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// check输入数据
        /// </summary>
        /// <returns></returns>
        private bool CheckInput()
        {
            // Order matters: an empty account is reported first, then the placeholder text set by
            // DoLostUsbKey, then an empty password.
            if (this.txtAccount.Text == "")
            {
                MsgError("请输入登录账号");
                this.txtAccount.Focus();
                return false;
            }
            // The account box holds this placeholder while no USB key is inserted, so it must not
            // be sent as an account.
            if ( this.txtAccount.Text == "请插入USBKEY")
            {
                MsgError("请插入USBKEY");
                this.txtPwd.Focus();
                return false;
            }
            if (this.txtPwd.Text == "")
            {
                this.txtPwd.Focus();
                MsgError("请输入登录密码");
                return false;
            }

            return true;

        }

        /// <summary>
        /// 登录验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPwd_KeyDown(object sender, KeyEventArgs e)
        {
            // Wired to KeyDown of both the account and the password boxes, so Enter or F12 in
            // either starts a login.
            if (e.KeyCode == Keys.Enter)
            {
                Logon();
            }

            if (e.KeyCode == Keys.F12)
            {
                Logon();
            }
        }

        #region 更新数据
        private string UpdateLocalData()
        {
            return UpdateHelper.UpdateLocalData();
        }
        #endregion

        private void frmLogon_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void btnActive_Click(object sender, EventArgs e)
        {
            var f = new ValidateId.frmReg();
            f.ShowDialog();
        }

        #region 下载文件
        /// <summary>
        /// Starts the first-time database download on a new thread. The URL comes from the server,
        /// and the target is Statics.LocalDBFile. The four events report back through handlers that
        /// marshal onto the UI thread before touching controls.
        /// </summary>
        private void Download()
        {
            string url = vh.GetUpdateUrl();
            string localFile = Statics.LocalDBFile;
            DownloadFile df = new DownloadFile(url, localFile);
            df.OnBegin += new Begin(df_OnBegin);
            df.OnEnd += new End(df_OnEnd);
            df.OnProgress += new Progress(df_OnProgress);
            df.OnRunMsg += new RunMsg(df_OnRunMsg);
            // The thread is not joined anywhere here; completion is signalled only through the
            // OnEnd event.
            tRun = new Thread(df.Run);
            tRun.Start();
        }

        void df_OnRunMsg(string msg)
        {
            DoRunMsg(msg);
        }

        /// <summary>
        /// Shows a message from the download both in the status label and in an error box. When
        /// called from the worker thread it re-posts itself to the UI thread and returns.
        /// </summary>
        private void DoRunMsg(string msg)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new RunMsg(this.DoRunMsg), msg);
                return;
            }
            this.lblStatus.Text = msg;
            MsgError(msg);
        }

        void df_OnProgress()
        {
            DoProgress();
        }

        /// <summary>
        /// Shows the download percentage read from the static DownloadFile.Position; the animation
        /// is hidden because the text now shows progress.
        /// </summary>
        private void DoProgress()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Progress(this.DoProgress));
                return;
            }
            this.pictureBox1.Visible = false;
            this.lblStatus.Text = "更新业务数据中..." + DownloadFile.Position + "%";
        }

        void df_OnEnd()
        {
            DoEnd();
        }

        /// <summary>
        /// When the download thread finishes, it connects to the new local database and continues
        /// the login on the UI thread through DoAfterDownload.
        /// </summary>
        private void DoEnd()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new End(this.DoEnd));
                return;
            }

            DBHelper.ConnectToLocalDB();

            //加载静态编码
            DoAfterDownload();
        }

        void df_OnBegin()
        {
            DoBegin();
        }

        /// <summary>
        /// Only marshals onto the UI thread; once there it changes nothing, so the start of a
        /// download has no visible effect.
        /// </summary>
        private void DoBegin()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Begin(this.DoBegin));
            }
        }

        #endregion

        private void btnRegister_Click(object sender, EventArgs e)
        {
            var f = new ValidateId.frmUserRegister();
            f.ShowDialog();
        }

        private void lblLogon_Click(object sender, EventArgs e)
        {
            // The image label stands in for the hidden button1; both lead to the same login
            // sequence.
            button1_Click(null, null);
        }

        private void lblLogon_MouseEnter(object sender, EventArgs e)
        {
            lblLogon.Image = DrabeVia.Properties.Resources.bt_login2;
        }

        private void lblQuit_Click(object sender, EventArgs e)
        {
            // Exit ends the whole application, not just this form.
            Application.Exit();
        }

        private void lblLogon_MouseLeave(object sender, EventArgs e)
        {
            lblLogon.Image = DrabeVia.Properties.Resources.bt_login1;
        }

        private void lblQuit_MouseEnter(object sender, EventArgs e)
        {
            lblQuit.Image = DrabeVia.Properties.Resources.bt_exit2;
        }

        private void lblQuit_MouseLeave(object sender, EventArgs e)
        {
            lblQuit.Image = DrabeVia.Properties.Resources.bt_exit1;
        }

        private void btnActive_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            var f = new ValidateId.frmReg();
            f.ShowDialog();
        }

        /// <summary>
        /// Before the registration form opens, server reachability is checked; any non-empty tip is
        /// shown and the form is not opened.
        /// </summary>
        private void btnRegister_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            string tips = CheckServerConnection();
            if (tips != "")
            {
                MessageBox.Show(tips, "提示");
                return;
            }


            var f = new ValidateId.frmUserRegister();
            f.ShowDialog();
        }

        /// <summary>
        /// Runs once: the timer is stopped first, so the possibly slow update check cannot start
        /// again while it is running.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();

            LocalDataDll dataDll = null;
            string backInfo = WebAccess.UpdateHelper.UpdateDll(ref dataDll);
            // An update is offered only when the reply starts with "data:" and a package object
            // came back; otherwise login is enabled.
            if (backInfo.StartsWith("data:") && dataDll != null)
            {
                // The login form is hidden, not closed, while the update form is shown modally.
                this.Hide();
                frmUpdate f = new frmUpdate(dataDll);
                f.ShowDialog();
            }
            else
            {
                if (Statics.isKeyLogon)
                {
                    this.lblStatus.Text = "";
                    SetCtlEnabled(true);
                    this.txtPwd.Focus();

                    // Starts scanning for the USB key in the background; found and lost events set
                    // the account box to the key's model or to the placeholder text.
                    CheckUSBKey ck = new CheckUSBKey();
                    ck.OnFindUsbKey += new FindUsbKey(cuk_OnFindUsbKey);
                    ck.OnLostUsbKey += new LostUsbKey(cuk_OnLostUsbKey);
                    tScan = new Thread(ck.Run);
                    tScan.Start();
                }
                else
                {
                    this.lblStatus.Text = "";
                    SetCtlEnabled(true);
                    this.txtAccount.Focus();
                }
            }
        }

        private void cuk_OnLostUsbKey()
        {
            DoLostUsbKey();
        }

        /// <summary>
        /// Runs on the UI thread: from the scan thread it re-posts itself and returns. The text is
        /// written only when it differs, to avoid repeated TextChanged events on every scan.
        /// </summary>
        private void DoLostUsbKey()
        {
            //确认与控件关联的句柄已创建,防止一些奇怪的异常
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new LostUsbKey(this.DoLostUsbKey));
                return;
            }
            //当前线程的代码向TextBox对象中写文本，第一步操作
            if (txtAccount.Text != "请插入USBKEY")
            {
                txtAccount.Text = "请插入USBKEY";
            }
        }

        private void cuk_OnFindUsbKey(string model)
        {
            DoFindUsbKey(model);
        }

        /// <summary>
        /// Same marshalling as DoLostUsbKey, but it writes the model string reported by the key
        /// scan into the account box.
        /// </summary>
        private void DoFindUsbKey(string model)
        {
            //确认与控件关联的句柄已创建,防止一些奇怪的异常
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new FindUsbKey(this.DoFindUsbKey), model);
                return;
            }
            //当前线程的代码向TextBox对象中写文本，第一步操作
            if (txtAccount.Text != model)
            {
                txtAccount.Text = model;
            }
        }

        /// <summary>
        /// 20200623 测试避免key无法登录问题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            //禁用激活按钮
            this.lblLogon.Enabled = this.btnActive.Enabled = false;
            //删除本地BR库-
            DBHelper.DeleteLocalRegDB();

            //执行正常登录
            Logon();
        }

        /// <summary>
        /// Checks the network and the service; an empty string from CheckServerConnection means
        /// both checks passed.
        /// </summary>
        private void bcHyperLinkEdit1_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            string tips = CheckServerConnection();
            if (tips != "")
            {
                MessageBox.Show(tips, "提示");
                return;
            }

            MessageBox.Show("数据库和服务器连接正常", "提示");

        }

        /// <summary>
        /// Returns an empty string when the server host answers a ping and the WCF service accepts
        /// a test connection; otherwise it returns a message for the user. The service check runs
        /// even after a failed ping, and its failure replaces the ping message. An unreadable
        /// setup.dat throws to the caller.
        /// </summary>
        private static string CheckServerConnection()
        {
            string tips = "";

            string setup = Application.StartupPath + "\\setup.dat";
            System.IO.StreamReader reader = new System.IO.StreamReader(setup);
            string setupText = reader.ReadToEnd();
            string[] str = setupText.Split(new char[] { ',' });
            string[] ss = str[1].Split(new char[] { ':' });
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "cmd.exe";
            p.StartInfo.UseShellExecute = false;//关闭Shell的使用  
            p.StartInfo.RedirectStandardInput = true;//重定向标准输入  
            p.StartInfo.RedirectStandardOutput = true;//重定向标准输出  
            p.StartInfo.RedirectStandardError = true;//重定向错误输出  
            p.StartInfo.CreateNoWindow = true;//设置不显示窗口  
            p.Start();
            //向cmd窗口发送输入信息  
            p.StandardInput.WriteLine("ping -n 1 " + ss[0]);

            p.StandardInput.WriteLine("exit");
            String str2 = p.StandardOutput.ReadToEnd();//获取返回值
            int index = str2.IndexOf("(100%丢失)");
            // Both English and Chinese Windows ping output are matched, because the text depends
            // on the system language.
            if (str2.IndexOf("(100%loss)") != -1 || index != -1)
            {
                tips = "无法连接到服务器，请检查VPN网络。";
            }
            else
            {
                if (str2.IndexOf("Destination host unreachable.") != -1 || str2.IndexOf("无法访问目标主机。") != -1)
                {
                    tips = "无法连接到服务器，请检查VPN网络。";
                }
                else if (str2.IndexOf("Request timed out.") != -1 || str2.IndexOf("请求超时。") != -1)
                {
                    tips = "无法连接到服务器，请检查VPN网络。";
                }
                else if (str2.IndexOf("Unknown host") != -1)
                {
                    tips = "无法连接到服务器，请检查VPN网络。";
                }
                p.Close();
            }

            var factory = WebAccess.WCFHelper.GetChannelFactory<PISWebService.IBaseInfoAccess>("002", "BaseInfoAccess");
            try
            {
                // A false result means the service answered but reported no database connection;
                // an exception means the service itself was unreachable.
                if (!factory.TryToConn())
                {
                    tips = "数据库连接异常，请联系客服！";
                    return tips;
                }
            }
            catch
            {

                tips = "服务连接异常，请联系客服！";
                return tips;
            }

            return tips;
        }

        private void Lnk_OpenDialog_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            string path = Application.StartupPath;
            // Opens the program folder in Explorer so the user can reach the log files stored
            // there.
            System.Diagnostics.Process.Start("explorer.exe", path);
        }

        
        /// <summary>
        /// Manual update: the user first picks where to save the update file; cancelling the dialog
        /// stops the update before any request is made. The update form is then opened in save mode
        /// with that path, and any exception ends in a network error message.
        /// </summary>
        private void Lnk_Update_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            try
            {
                string _path = "";
                SaveFileDialog dialogSave = new SaveFileDialog();
                dialogSave.FileName = "下载的更新文件";
                if (dialogSave.ShowDialog() == DialogResult.OK)
                {
                    _path = dialogSave.FileName;
                }
                else
                {
                    return;
                }

                LocalDataDll dataDll = null;
                string backInfo = WebAccess.UpdateHelper.UpdateDll1(ref dataDll);
                if (backInfo.StartsWith("data:") && dataDll != null)
                {
                    frmUpdate f = new frmUpdate(dataDll, true, _path);
                    f.ShowDialog();
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("更新异常，请检查网络连接", "异常提示");
            }
        }

        /// <summary>
        /// Estimates speed from a single ping with a 1024-byte payload. The digits following the
        /// average-time label are read from the output, and 1000 is divided by that number of
        /// milliseconds; a zero average is shown as 1000. For example "Average = 20ms" gives 1000 /
        /// 20 = 50 KB/S.
        /// </summary>
        private void bcHyperLinkEdit2_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            try
            {
                string setup = Application.StartupPath + "\\setup.dat";
                System.IO.StreamReader reader = new System.IO.StreamReader(setup);
                string setupText = reader.ReadToEnd();
                string[] str = setupText.Split(new char[] { ',' });
                string[] ss = str[1].Split(new char[] { ':' });
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = "cmd.exe";
                p.StartInfo.UseShellExecute = false;//关闭Shell的使用  
                p.StartInfo.RedirectStandardInput = true;//重定向标准输入  
                p.StartInfo.RedirectStandardOutput = true;//重定向标准输出  
                p.StartInfo.RedirectStandardError = true;//重定向错误输出  
                p.StartInfo.CreateNoWindow = true;//设置不显示窗口  
                p.Start();
                //向cmd窗口发送输入信息  
                p.StandardInput.WriteLine("ping -n 1 " + ss[0] + " -l 1024");
                p.StandardInput.WriteLine("exit");
                String str2 = p.StandardOutput.ReadToEnd();//获取返回值
                string _tip = "";
                int R = str2.IndexOf("(100%丢失)");
                if (str2.IndexOf("(100%loss)") != -1 || R != -1)
                {
                    _tip = "无法连接到服务器，请检查VPN!";
                }
                else if (str2.IndexOf("Destination host unreachable.") != -1 || str2.IndexOf("无法访问目标主机") != -1)
                {
                    _tip = "无法连接到服务器，请检查VPN!";
                }
                else if (str2.IndexOf("Request timed out.") != -1 || str2.IndexOf("请求超时") != -1)
                {
                    _tip = "无法连接到服务器，请检查VPN!";
                }
                else if (str2.IndexOf("Unknown host") != -1)
                {
                    _tip = "无法连接到服务器，请检查VPN!";
                }
                p.Close();
                if (_tip != "")
                {
                    MessageBox.Show(_tip, "提示");
                }
                else
                {
                    // The average label is searched in three spellings: Chinese, then upper-case
                    // English, then mixed-case English.
                    int S = str2.IndexOf("平均 =");
                    if (S == -1)
                    {
                        int E = str2.IndexOf("AVERAGE =");
                        if (E == -1)
                        {
                            // If no label appears, IndexOf gives -1 and Substring throws, which
                            // the outer catch reports as a test error.
                            int averet = str2.IndexOf("Average =");
                            string second = str2.Substring(averet, str2.Length - averet);
                            // Removes every non-digit from the rest of the output, so "20ms"
                            // becomes "20" before the integer division.
                            string secondnew = System.Text.RegularExpressions.Regex.Replace(second, "[^\\d]*", "");
                            if (secondnew == "0")
                            {
                                MessageBox.Show("您当前的网速为" + 1000 + "KB/S");
                            }
                            else
                            {
                                MessageBox.Show("您当前的网速为" + 1000 / Convert.ToInt32(secondnew) + " KB/S");
                            }
                        }
                        else
                        {
                            string reS = str2.Substring(E, str2.Length - E);
                            string newE = System.Text.RegularExpressions.Regex.Replace(reS, "[^\\d]*", "");
                            if (newE == "0")
                            {
                                MessageBox.Show("您当前的网速为" + 1000 + "KB/S");
                            }
                            else
                            {
                                MessageBox.Show("您当前的网速为" + 1000 / Convert.ToInt32(newE) + " KB/S");
                            }
                        }
                    }
                    else
                    {
                        string re = str2.Substring(S, str2.Length - S);
                        string newS = System.Text.RegularExpressions.Regex.Replace(re, "[^\\d]*", "");
                        if (newS == "0")
                        {
                            MessageBox.Show("您当前的网速为" + 1000 + "KB/S");
                        }
                        else
                        {
                            MessageBox.Show("您当前的网速为" + 1000 / Convert.ToInt32(newS) + " KB/S");
                        }
                    }
                }
            }
            catch (Exception ew)
            {
                MessageBox.Show("测试出错，错误为：" + ew.Message);
            }


        }

        /// <summary>
        /// Automatic update: asks for the update package with UpdateDll1 and, when a "data:" reply
        /// comes with a package, opens the update form without a save path.
        /// </summary>
        private void bcupdate_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            LocalDataDll dataDll = null;
            string backInfo = WebAccess.UpdateHelper.UpdateDll1(ref dataDll);
            if (backInfo.StartsWith("data:") && dataDll != null)
            {
                frmUpdate f = new frmUpdate(dataDll);
                f.ShowDialog();
            }
        }

       
    }
}
