/*
 * These tests drive the logon window, the first-logon download, the main frame, registration, the
 * logon window's three links and the home page's licence tile. Each test runs its UI steps through
 * Ui.Run. It reads private controls with Ui.Field and captures every message box in a Dialogs
 * scope: d.Messages collects the texts, and d.When<T> registers what to do when a form of type T
 * opens. The tests share Statics fields, CheckUSBKey.isExit, the local database and setup.dat, so
 * the class is in the xUnit collection "app", whose tests never run in parallel with each other.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using CommonCtrls.UserCtrls;
using Elvonex.Data;
using PIS.Utils;
using USBKey4Net;
using ValidateId;
using Xunit;

namespace DrabeVia.Tests
{
    /// <summary>Logon, first-logon download, main frame, registration; the logon window's links; the home page's 办理许可 tile.</summary>
    [Collection("app")]
    public class StartTests
    {
        /// <summary>A user's click on a link of the logon window: mouse down and up on the LinkLabel of the HyperLinkEdit, which raises OpenLink.</summary>
        static void ClickLink(frmLogon f, string name)
        {
            var link = Ui.Field<Control>(f, name);
            Ui.WaitFor(() => link.Visible); // shown once the update check has ended
            Assert.True(link.Enabled, name + " is not enabled");
            // Single throws unless the HyperLinkEdit holds exactly one LinkLabel, so a changed
            // control layout fails here and not with a silent no-op.
            var label = link.Controls.OfType<LinkLabel>().Single();
            // The point is 3 px from the left at half the label's height, where the link text
            // starts, so the label's hit test finds a link under the mouse.
            var at = new MouseEventArgs(MouseButtons.Left, 1, 3, label.Height / 2, 0);
            // The handlers are protected, hence reflection; the order matters because LinkLabel
            // raises LinkClicked on mouse up only after a mouse down on the same link.
            foreach (string m in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(LinkLabel).GetMethod(m, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(label, new object[] { at });
        }

        /// <summary>
        /// Each row gives an account, a password and a fragment of the first message. A refused
        /// logon must leave the window open and create no local database file.
        /// </summary>
        [Theory]
        [InlineData("demo", "wrong", "登录失败")]
        [InlineData("", "demo123", "请输入登录账号")]
        public void LogonRefused(string account, string pwd, string message) => Ui.Run(() =>
        {
            Db.Fresh();
            using (var d = new Dialogs())
            {
                var f = AppState.Type(account, pwd);
                Ui.WaitFor(() => d.Messages.Count > 0);
                Assert.Contains(message, d.Messages[0]);
                Assert.False(f.IsDisposed);
                Assert.False(File.Exists(Statics.LocalDBFile));
                f.Dispose();
            }
        });

        [Fact]
        public void DemoLogonDownloadsDatabaseAndOpensMainFrame() => Ui.Run(() =>
        {
            Db.Fresh();
            AppState.Reset();
            using (var d = new Dialogs())
            {
                var main = AppState.LogOn();
                Assert.Empty(d.Messages);
                // EM_ID is joined into the SQL text, so the check is limited to the logged-on
                // enterprise's row.
                Assert.Equal("示范化工有限公司", SqliteOperateDataHelper.ExecuteScalar("SELECT EI_NAME FROM BS_ENTERPRISE_INFO WHERE EM_ID='" + Statics.EM_ID + "'"));
                Assert.Equal("一号仓库", SqliteOperateDataHelper.ExecuteScalar("SELECT WI_NAME FROM BS_WAREHOUSE_INFO"));
                var tabs = Ui.Field<TabControl>(main, "tabForms");
                // The first tab's Tag holds the home page, and the menu check below compares texts
                // and their order exactly.
                Assert.IsType<Main>(tabs.TabPages[0].Tag);
                Assert.Equal(new[] { "首页", "许可申请", "许可证", "入库备案", "出库备案", "库存", "台账", "报表", "单位信息", "通知公告", "关闭当前页" },
                    Ui.Field<MenuStrip>(main, "menuStrip1").Items.Cast<ToolStripItem>().Select(i => i.Text));
                AppState.Close(main);

                // a later logon, with F12 in the password box, logs on the account typed and reuses the local database (a local-only row survives)
                Db.Sql("INSERT INTO BS_WAREHOUSE_INFO (ID, EM_ID, WI_NAME) VALUES ('local', '" + Statics.EM_ID + "', '本地仓库')");
                AppState.Reset();
                var f = Ui.Open(new frmLogon());
                Ui.Field<BCTextBox>(f, "txtAccount").Text = "demo";
                var pwd = Ui.Field<BCTextBox>(f, "txtPwd");
                pwd.Text = "demo123";
                // F12 is sent only after the logon label is enabled, the same state the click
                // paths wait for.
                Ui.WaitFor(() => Ui.Field<Control>(f, "lblLogon").Enabled);
                // OnKeyDown is protected on Control; invoking it on the password box runs that
                // box's KeyDown handlers as a real key press would.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pwd, new object[] { new KeyEventArgs(Keys.F12) });
                AppState.Close(AppState.WaitForMain(f));
                Assert.Empty(d.Messages);
                Assert.Equal("本地仓库", SqliteOperateDataHelper.ExecuteScalar("SELECT WI_NAME FROM BS_WAREHOUSE_INFO WHERE ID='local'"));
            }
        });

        [Fact]
        public void RegisteredAccountLogsOn() => Ui.Run(() =>
        {
            Db.Fresh();
            AppState.Reset();
            // "u" plus the first 8 hex digits of a new GUID, such as u3f2a9c1b, gives an account
            // not yet registered; its licence number is "91" + account.
            string account = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var f = Ui.Open(new frmLogon());
            frmMain main = null;
            try
            {
                using (var d = new Dialogs())
                {
                    // The handler is registered before the link click, so it fills the
                    // registration form when that form opens: values[i] goes into boxes[i], with
                    // the password typed twice.
                    d.When<frmUserRegister>(r =>
                    {
                        string[] values = { account, "pw1", "pw1", "新注册化工厂", "91" + account, "王五", "13900000000" };
                        string[] boxes = { "txtAccount", "txtPwd", "txtPwd2", "txtName", "txtBrNo", "txtLinkman", "txtPhone" };
                        for (int i = 0; i < boxes.Length; i++) Ui.Field<TextBox>(r, boxes[i]).Text = values[i];
                        Ui.Click(Ui.Field<Button>(r, "btnOK"));
                    });
                    ClickLink(f, "btnRegister");
                    // Single also proves registration showed exactly one message.
                    Assert.Contains("注册成功", d.Messages.Single());
                    Ui.Field<BCTextBox>(f, "txtAccount").Text = account;
                    Ui.Field<BCTextBox>(f, "txtPwd").Text = "pw1";
                    Ui.Click(Ui.Field<Control>(f, "lblLogon"));
                    main = AppState.WaitForMain(f);
                    Assert.Equal("新注册化工厂", Statics.EI_NAME);
                    Assert.Equal("新注册化工厂", SqliteOperateDataHelper.ExecuteScalar("SELECT EI_NAME FROM BS_ENTERPRISE_INFO"));
                }
            }
            finally
            {
                // main stays null if logon failed, so only a frame that opened is closed.
                if (main != null) AppState.Close(main);
                f.Dispose();
            }
        });

        [Fact]
        public void ConnectionTestAnswersWhetherTheServerIsReached() => Ui.Run(() =>
        {
            Db.Fresh();
            // The shipped text is kept so the finally block can restore setup.dat even if an
            // assertion fails.
            string setup = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setup.dat"), shipped = File.ReadAllText(setup);
            var f = Ui.Open(new frmLogon());
            try
            {
                using (var d = new Dialogs())
                {
                    // The first click uses the shipped setup.dat and must report a working
                    // connection.
                    ClickLink(f, "bcHyperLinkEdit1");
                    // setup.dat (read at each call) names a port nobody listens on
                    var free = new TcpListener(IPAddress.Loopback, 0);
                    free.Start();
                    int port = ((IPEndPoint)free.LocalEndpoint).Port;
                    free.Stop();
                    GC.Collect(); // the link leaves setup.dat open (its reader is never closed) until the reader is finalized
                    GC.WaitForPendingFinalizers();
                    // The regex replaces every ":digits" in the file with the free port, for
                    // example ":8080" becomes ":51234".
                    File.WriteAllText(setup, System.Text.RegularExpressions.Regex.Replace(shipped, @":\d+", ":" + port));
                    ClickLink(f, "bcHyperLinkEdit1");
                    // Both messages must appear in click order: connection fine first, then the
                    // failure.
                    Assert.Equal(new[] { "数据库和服务器连接正常", "服务连接异常，请联系客服！" }, d.Messages);
                }
            }
            finally
            {
                // The second click's reader may still hold the file, so finalizers run again
                // before the shipped text is written back.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                File.WriteAllText(setup, shipped);
                f.Dispose();
            }
        });

        [Fact]
        public void SpeedTestShowsSpeedFromPingTime() => Ui.Run(() =>
        {
            Db.Fresh();
            var f = Ui.Open(new frmLogon());
            try
            {
                using (var d = new Dialogs())
                {
                    ClickLink(f, "bcHyperLinkEdit2");
                    // 1000 / the average round trip in ms of a 1 KB ping (1000 when it rounds to 0 ms)
                    Assert.Matches(@"^您当前的网速为\d+ ?KB/S$", d.Messages.Single());
                }
            }
            finally { f.Dispose(); }
        });

        [Fact]
        public void KeyLogonAsksForTheKey() => Ui.Run(() =>
        {
            Db.Fresh();
            // isKeyLogon is read from the config once, when the program starts (Statics.isKeyLogon): set it for this
            // logon window, as DrabeVia.exe.config with isKeyLogon 1 would, and restore it after. The key scan runs until
            // a logon window closes (CheckUSBKey.isExit), as it does in a program that has shown no logon window yet.
            bool keyLogon = Statics.isKeyLogon;
            // The finally block restores the old value, so later tests see the program's own
            // setting.
            Statics.isKeyLogon = true;
            CheckUSBKey.isExit = false;
            var f = Ui.Open(new frmLogon());
            try
            {
                using (var d = new Dialogs())
                {
                    var account = Ui.Field<BCTextBox>(f, "txtAccount");
                    Ui.WaitFor(() => account.Text == "请插入USBKEY"); // the key driver finds no key
                    // While no key is found, the account box shows the prompt and stays disabled.
                    Assert.False(account.Enabled);
                    Ui.Field<BCTextBox>(f, "txtPwd").Text = "123456";
                    Ui.Click(Ui.Field<Control>(f, "lblLogon"));
                    // Logon without a key shows only the prompt and leaves the window open.
                    Assert.Equal("请插入USBKEY", d.Messages.Single());
                    Assert.False(f.IsDisposed);
                }
            }
            finally
            {
                // Close, not Dispose: closing a logon window is what ends the key scan started
                // above.
                f.Close();
                Statics.isKeyLogon = keyLogon;
            }
        });

        [Fact]
        public void LicenceTileFindsLicenceByNumberOrRainbowNumber() => Ui.Run(() =>
        {
            // Db.Demo prepares the demo data, and Db.Platform adds one BS_LICENSE row that holds
            // both a licence number and a rainbow number.
            Db.Demo();
            Db.Platform("BS_LICENSE", new Dictionary<string, object>
            {
                ["ID"] = Guid.NewGuid().ToString(), ["LICENSE_NO"] = "GM2024077", ["TYPE"] = "购买", ["TYPE_CODE"] = "8001", ["STATUS"] = "9106",
                ["SECURITYNUMBER"] = "CH20240077", ["PC_CATE_CODE"] = "0102", ["PC_CATE_NAME"] = "丙酮", ["PC_QTY"] = 50, ["PC_UNIT"] = "千克",
                ["VALID_BEGIN"] = "2024-05-01 00:00:00", ["VALID_END"] = "2024-08-01 00:00:00", ["VALID_TIMES"] = "1"
            });
            var main = AppState.LogOn();
            try
            {
                using (var d = new Dialogs())
                {
                    var found = new List<string>();
                    // The three queries are empty, the licence number, then the rainbow number.
                    // The empty query raises a message and leaves the result label empty; the
                    // other two must show the same licence text.
                    d.When<UCCertNumberInput>(c =>
                    {
                        foreach (string no in new[] { "", "GM2024077", "CH20240077" })
                        {
                            Ui.Field<BCTextBox>(c, "txtNo").Text = no;
                            Ui.Click(Ui.Field<BCButton>(c, "btnQuery"));
                            found.Add(Ui.Field<BCLabel>(c, "lblResult").Text);
                        }
                        c.Close();
                    });
                    Ui.Click(Ui.Field<BCLabel>(AppState.Home(main), "bcLabel1"));
                    Assert.Equal("请输入许可证号或彩虹号", d.Messages.Single());
                    // Expected text: the dates are cut to the day, the quantity is joined to its
                    // unit, VALID_TIMES follows two spaces, and each field is on its own line.
                    string licence = string.Join(Environment.NewLine, "许可证号：GM2024077", "彩虹号：CH20240077", "证明类型：购买许可证/备案证明",
                        "化学品：丙酮(第一类)", "数量：50千克", "有效期：2024-05-01 至 2024-08-01  1", "状态：已批准");
                    Assert.Equal(new[] { "", licence, licence }, found);
                }
            }
            finally { AppState.Close(main); }
        });
    }
}
