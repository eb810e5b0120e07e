using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Elvonex.Data;
using PIS.Utils;
using PISWebService;
using WebAccess;
using Xunit;

namespace DrabeVia.Tests
{
    /// <summary>All form work runs on one STA thread (WinForms under Mono is thread-affine).</summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static Exception uiError;

        static Ui()
        {
            var t = new Thread(() =>
            {
                Application.ThreadException += (s, e) => uiError = uiError ?? e.Exception;
                foreach (var a in work.GetConsumingEnumerable()) a();
            }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        public static void Run(Action test)
        {
            Exception err = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    uiError = null;
                    try { test(); if (uiError != null) throw uiError; }
                    catch (Exception e) { err = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (err != null) ExceptionDispatchInfo.Capture(err).Throw();
        }

        /// <summary>Pumps the message loop until cond holds.</summary>
        public static void WaitFor(Func<bool> cond, int ms = 20000)
        {
            var sw = Stopwatch.StartNew();
            while (!cond())
            {
                if (uiError != null) throw uiError;
                if (sw.ElapsedMilliseconds > ms) throw new TimeoutException("condition not met in " + ms + " ms");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Fails the running test from inside a message-loop callback.</summary>
        public static void Fail(Exception e) => uiError = uiError ?? e;

        public static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        /// <summary>A user's click: the control's own OnClick.</summary>
        public static void Click(Control c) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });

        /// <summary>Clicks a button of the form's save bar (btnSave, btnSubmit...).</summary>
        public static void SaveBar(Form f, string button) => Click(Field<Control>(Field<CommonCtrls.UCSaveControl>(f, "ucSaveControl1"), button));

        public static CommonCtrls.UCDataGridView Grid(Form f) => Field<CommonCtrls.UCDataGridView>(f, "ucDataGridView1");

        /// <summary>The grid's rows as column name → displayed text.</summary>
        public static List<Dictionary<string, string>> Rows(CommonCtrls.UCDataGridView g) =>
            g.GridView.Rows.Cast<DataGridViewRow>().Select(r => g.GridView.Columns.Cast<DataGridViewColumn>()
                .GroupBy(c => c.Name).ToDictionary(c => c.Key, c => Convert.ToString(r.Cells[c.First().Index].Value))).ToList();

        public static bool Shows(Form f, string text) =>
            Rows(Grid(f)).Any(r => r.Values.Any(v => v.Contains(text)));

        public static T Open<T>(T f) where T : Form
        {
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>Selects the grid row holding text and clicks the grid's button key (edit, export...).</summary>
        public static void ClickRowButton(CommonCtrls.UCDataGridView g, string text, string key)
        {
            var row = g.GridView.Rows.Cast<DataGridViewRow>().First(r => r.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value).Contains(text)));
            g.GridView.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Click(g.Buttons[key]);
        }
    }

    /// <summary>
    /// Answers modal dialogs while a test runs: message boxes (Mono's MessageBoxForm: text recorded, first button
    /// clicked), the save-file dialog (Mono's FileDialog form: SaveAs typed in, Save clicked),
    /// and forms the test waits for (When&lt;T&gt;).
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public string SaveAs;
        readonly Dictionary<Type, Action<Form>> handlers = new Dictionary<Type, Action<Form>>();
        readonly HashSet<Form> seen = new HashSet<Form>();
        readonly Dictionary<Form, DateTime> waiting = new Dictionary<Form, DateTime>();
        readonly Dictionary<Form, DateTime> answered = new Dictionary<Form, DateTime>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 30 };
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public Dialogs()
        {
            timer.Tick += (s, e) => Tick();
            timer.Start();
        }

        public Dialogs When<T>(Action<T> act) where T : Form
        {
            handlers[typeof(T)] = f => act((T)f);
            return this;
        }

        void Tick()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                Type t = f.GetType();
                if (answered.TryGetValue(f, out var at) && f.Modal && f.Visible && (DateTime.Now - at).TotalSeconds > 15)
                {
                    // answered, yet still open (its save did not close it): fail the test rather than hang
                    answered.Remove(f);
                    Ui.Fail(new InvalidOperationException(t.Name + " still open after it was answered"));
                    f.Close();
                }
                if (seen.Contains(f) || !f.IsHandleCreated || !f.Visible) continue;
                if (t.Name == "MessageBoxForm")
                {
                    seen.Add(f);
                    Messages.Add((string)t.GetField("msgbox_text", Any).GetValue(f));
                    var buttons = (MessageBoxButtons)t.GetField("msgbox_buttons", Any).GetValue(f);
                    string click = (buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? "Yes" : "Ok");
                    f.BeginInvoke((MethodInvoker)(() => t.GetMethod(click + "Click", Any).Invoke(f, new object[] { null, EventArgs.Empty })));
                }
                else if (t.Name == "DialogForm" && SaveAs != null)
                {
                    seen.Add(f);
                    answered[f] = DateTime.Now;
                    object dlg = t.GetField("owner", Any).GetValue(f);
                    f.BeginInvoke((MethodInvoker)(() =>
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dlg)).Text = SaveAs;
                        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Any).Invoke(dlg, new object[] { null, EventArgs.Empty });
                    }));
                }
                else if (handlers.TryGetValue(t, out var h))
                {
                    seen.Add(f);
                    answered[f] = DateTime.Now;
                    f.BeginInvoke((MethodInvoker)(() =>
                    {
                        try { h(f); }
                        catch (Exception e) { Ui.Fail(e); f.Close(); }
                    }));
                }
                else if (f.Modal)
                {
                    // a dialog nobody answers would hang the test: fail it and close the dialog
                    if (!waiting.ContainsKey(f)) waiting[f] = DateTime.Now;
                    else if ((DateTime.Now - waiting[f]).TotalSeconds > 15)
                    {
                        seen.Add(f);
                        Ui.Fail(new InvalidOperationException("unexpected dialog " + t.Name + " " + f.Text));
                        f.Close();
                    }
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>The platform-server stand-in, started once from a copy of its build output (clean database), killed at the end.</summary>
    public sealed class PisServerFixture : IDisposable
    {
        static Process server;
        static string serverDir;
        public static readonly string TempRoot = Path.Combine(Path.GetTempPath(), "drabevia-tests-" + Guid.NewGuid().ToString("N"));

        public PisServerFixture()
        {
            string src = Environment.GetEnvironmentVariable("PISSERVER_DIR")
                ?? Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/PisServer/bin/Debug/net48"));
            serverDir = Path.Combine(TempRoot, "server");
            foreach (string f in Directory.GetFiles(src, "*", SearchOption.AllDirectories))
            {
                string rel = f.Substring(src.Length + 1);
                if (rel == "pisserver.db" || rel.StartsWith("update")) continue;
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(serverDir, rel)));
                File.Copy(f, Path.Combine(serverDir, rel));
            }
            string port = ConfigHelper.GetServerAddress("002").Split(':')[1];
            server = Process.Start(new ProcessStartInfo("mono", "PisServer.exe " + port)
            {
                WorkingDirectory = serverDir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            });
            server.OutputDataReceived += (s, e) => { };
            server.ErrorDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop();
            var sw = Stopwatch.StartNew();
            while (true)
            {
                Assert.False(server.HasExited, "PisServer exited (port " + port + " in use?)");
                try
                {
                    using (var f = WCFHelper.GetChannelFactory<IBaseInfoAccess>("002", "BaseInfoAccess"))
                        if (f.TryToConn()) break;
                }
                catch (Exception) when (sw.ElapsedMilliseconds < 60000) { Thread.Sleep(300); }
            }
        }

        static void Stop()
        {
            try { if (server != null && !server.HasExited) { server.Kill(); server.WaitForExit(5000); } } catch (InvalidOperationException) { }
            server = null;
        }

        public void Dispose()
        {
            Stop();
            try { Directory.Delete(TempRoot, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<PisServerFixture> { }

    static class Db
    {
        /// <summary>Points the client at a new, empty local database folder.</summary>
        public static string Fresh()
        {
            string dir = Path.Combine(PisServerFixture.TempRoot, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Statics.LocalDBFile = Path.Combine(dir, "pis.db");
            return dir;
        }

        static string demoTemplate;

        /// <summary>A fresh copy of the demo enterprise's database, as a logon through frmLogon left it (once per run).</summary>
        public static void Demo()
        {
            if (demoTemplate == null)
            {
                Fresh();
                AppState.Reset();
                using (var d = new Dialogs())
                {
                    AppState.Close(AppState.WaitForMain(AppState.LogOn("demo", "demo123")));
                    Assert.Empty(d.Messages);
                }
                demoTemplate = Statics.LocalDBFile;
            }
            Fresh();
            File.Copy(demoTemplate, Statics.LocalDBFile);
        }

        public static void Sql(string sql) => SqliteHelper.ExecuteNonQuery(sql);

        /// <summary>Runs SQL in the platform stand-in's own database (the authority's decisions); returns the rows changed.</summary>
        public static int OnPlatform(string sql, params System.Data.SQLite.SQLiteParameter[] ps)
        {
            using (var c = SqliteHelper.CreateConnection(Path.Combine(PisServerFixture.TempRoot, "server", "pisserver.db")))
            using (var cmd = new System.Data.SQLite.SQLiteCommand(sql, c))
            {
                cmd.Parameters.AddRange(ps);
                return cmd.ExecuteNonQuery();
            }
        }

        public static string Scalar(string sql) => SqliteOperateDataHelper.ExecuteScalar(sql);

        /// <summary>A stock movement of the demo enterprise (BS_WAREHOUSE_INPUT or _OUTPUT).</summary>
        public static void Move(bool input, string type, string name, decimal qty, string date, string status = "9106",
            string code = "0101", string wh = "一号仓库", string tunit = null)
        {
            string p = input ? "WII_" : "WO_";
            Sql("INSERT INTO BS_WAREHOUSE_" + (input ? "INPUT" : "OUTPUT") + " (ID,EM_ID,WI_NAME," + p + "TYPE," + p + "PC_CATE_CODE," + p + "PC_CATE_NAME,"
                + p + "QTY," + p + "UNIT," + p + "REMARK," + p + (input ? "INPUT_DATE," : "OUTPUT_DATE,") + p + "TUNIT_LICENSE_NO,STATUS,CREATEDATE) VALUES ('"
                + Guid.NewGuid() + "','" + Statics.EM_ID + "','" + wh + "','" + type + "','" + code + "','" + name + "'," + qty + ",'千克','" + name + "','"
                + date + "'," + (tunit == null ? "NULL" : "'" + tunit + "'") + ",'" + status + "','" + date + "')");
        }
    }
}

namespace DrabeVia.Tests
{
    static class AppState
    {
        /// <summary>Types account and password into frmLogon and clicks 登录, as Program.Main shows it.</summary>
        public static ValidateId.frmLogon LogOn(string account, string pwd)
        {
            var f = Ui.Open(new ValidateId.frmLogon());
            Ui.Field<CommonCtrls.BaseCtrls.BCTextBox>(f, "txtAccount").Text = account;
            Ui.Field<CommonCtrls.BaseCtrls.BCTextBox>(f, "txtPwd").Text = pwd;
            Ui.Click(Ui.Field<Control>(f, "lblLogon"));
            return f;
        }

        public static frmMain WaitForMain(ValidateId.frmLogon logon)
        {
            Ui.WaitFor(() => logon.IsDisposed && Application.OpenForms.OfType<frmMain>().Any(), 60000);
            return Application.OpenForms.OfType<frmMain>().Last();
        }

        public static void Close(frmMain m)
        {
            m.Dispose();
            Reset();
        }

        /// <summary>Drops subscriptions left by disposed main frames; SynHelper back to the program's default interval.</summary>
        public static void Reset()
        {
            ((System.Collections.IDictionary)typeof(NotifyAndSubscribe).GetField("subscriptions", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
            Statics.SynIntervalTime = 5;
        }
    }
}
