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
        /// <summary>
        /// Test bodies queued for the single UI thread, which runs them one at a time in order.
        /// </summary>
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static Exception uiError;

        static Ui()
        {
            // Background, so the thread does not keep the test process alive after the run.
            var t = new Thread(() =>
            {
                // Keeps only the first unhandled UI exception; Run and WaitFor rethrow it in the
                // test.
                Application.ThreadException += (s, e) => uiError = uiError ?? e.Exception;
                foreach (var a in work.GetConsumingEnumerable()) a();
            }) { IsBackground = true };
            // The apartment state must be set before Start.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        /// <summary>
        /// Runs test on the UI thread and blocks the calling thread until it ends; its exception is
        /// rethrown on the caller.
        /// </summary>
        public static void Run(Action test)
        {
            Exception err = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    // Clears the previous test's UI error so it is not blamed on this one.
                    uiError = null;
                    // An exception the application caught on the UI thread, outside test, still
                    // fails the test once it returns.
                    try { test(); if (uiError != null) throw uiError; }
                    catch (Exception e) { err = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            // Rethrows keeping the original stack trace.
            if (err != null) ExceptionDispatchInfo.Capture(err).Throw();
        }

        /// <summary>Pumps the message loop until cond holds.</summary>
        public static void WaitFor(Func<bool> cond, int ms = 20000)
        {
            var sw = Stopwatch.StartNew();
            while (!cond())
            {
                if (uiError != null) throw uiError;
                // Defaults to 20 s; a UI error ends the wait at once.
                if (sw.ElapsedMilliseconds > ms) throw new TimeoutException("condition not met in " + ms + " ms");
                // Pumping lets timers such as Dialogs' and posted calls run while the UI thread
                // waits; without it cond could never change.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Fails the running test from inside a message-loop callback.</summary>
        public static void Fail(Exception e) => uiError = uiError ?? e;

        /// <summary>A field of the object, declared by its class or a base class.</summary>
        public static T Field<T>(object o, string name)
        {
            // GetField never returns a base class's private field, so each class in the chain is
            // asked with DeclaredOnly; the name must be declared somewhere up the chain.
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(o);
            }
        }

        /// <summary>A user's click: the control's own OnClick, on a control the user can reach (enabled and visible).</summary>
        public static void Click(Control c)
        {
            // A disabled or hidden control fails the test, since no user could click it.
            Assert.True(c.Enabled && c.Visible, (c.Name == "" ? c.GetType().Name : c.Name) + " is not enabled and visible");
            // OnClick is protected; calling it raises Click without any mouse input.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Depth-first, each control before its children.
        /// </summary>
        public static IEnumerable<Control> Descendants(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

        /// <summary>Picks the warehouse in a Select_Storage's drop-down as a user does.</summary>
        public static void PickWarehouse(Control storage, string name = "一号仓库")
        {
            // Single: the storage control must hold exactly one ComboBox.
            var cbx = Descendants(storage).OfType<ComboBox>().Single();
            // FindIndex gives -1 for a name not listed, which leaves no warehouse selected.
            cbx.SelectedIndex = cbx.Items.Cast<PIS.Entities.BS_WAREHOUSE_INFO>().ToList().FindIndex(w => w.WI_NAME == name);
        }

        /// <summary>Clicks a button of the form's save bar (btnSave, btnSubmit...).</summary>
        public static void SaveBar(Form f, string button) => Click(Field<Control>(Field<CommonCtrls.UCSaveControl>(f, "ucSaveControl1"), button));

        public static CommonCtrls.UCDataGridView Grid(Form f) => Field<CommonCtrls.UCDataGridView>(f, "ucDataGridView1");

        /// <summary>The grid's rows as column name → displayed text.</summary>
        public static List<Dictionary<string, string>> Rows(CommonCtrls.UCDataGridView g) =>
            g.GridView.Rows.Cast<DataGridViewRow>().Select(r => g.GridView.Columns.Cast<DataGridViewColumn>()
                .GroupBy(c => c.Name).ToDictionary(c => c.Key, c => Convert.ToString(r.Cells[c.First().Index].Value))).ToList();

        /// <summary>
        /// Substring match in any cell of any row.
        /// </summary>
        public static bool Shows(Form f, string text) =>
            Rows(Grid(f)).Any(r => r.Values.Any(v => v.Contains(text)));

        public static T Open<T>(T f) where T : Form
        {
            // Shown modeless; DoEvents handles the messages the showing queued before the form is
            // used.
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>Selects the grid row holding text and clicks the grid's button key (edit, export...).</summary>
        public static void ClickRowButton(CommonCtrls.UCDataGridView g, string text, string key)
        {
            var row = g.GridView.Rows.Cast<DataGridViewRow>().First(r => r.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value).Contains(text)));
            // The row is selected through its current cell, and a hidden cell cannot be current.
            g.GridView.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Click(g.Buttons[key]);
        }
    }

    /// <summary>
    /// Answers modal dialogs while a test runs: message boxes (Mono's MessageBoxForm: text recorded; a notice is
    /// closed with OK, a question answered as the test named it in Answer, an unnamed question fails the test), the save-file dialog (Mono's FileDialog form: SaveAs typed in, Save clicked),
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
        /// <summary>
        /// A WinForms timer ticks on the UI thread, and only while messages are pumped, by a modal
        /// loop or WaitFor.
        /// </summary>
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 30 };
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public Dialogs()
        {
            timer.Tick += (s, e) => Tick();
            timer.Start();
        }

        readonly List<KeyValuePair<string, bool>> answers = new List<KeyValuePair<string, bool>>();

        /// <summary>The answer to the questions (Yes/No, OK/Cancel) whose text holds question.</summary>
        public Dialogs Answer(string question, bool yes = true)
        {
            // Inserted first, so a later Answer wins over an earlier one whose text also matches.
            answers.Insert(0, new KeyValuePair<string, bool>(question, yes));
            return this;
        }

        /// <summary>The questions a filing's edit form asks on 提交 (确定提交吗, then 请再次确认...) or on 保存 (确定保存吗), answered yes.</summary>
        public static Dialogs ForFiling(string button = "btnSubmit") =>
            button == "btnSave" ? new Dialogs().Answer("确定保存吗") : new Dialogs().Answer("确定提交吗").Answer("请再次确认信息的准确性");

        public Dialogs When<T>(Action<T> act) where T : Form
        {
            // One handler per form type; a later When replaces it.
            handlers[typeof(T)] = f => act((T)f);
            return this;
        }

        void Tick()
        {
            // Copied to a list because handlers close forms, which changes OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                Type t = f.GetType();
                // A form still modal and visible 15 s after it was handed its handler or file
                // name.
                if (answered.TryGetValue(f, out var at) && f.Modal && f.Visible && (DateTime.Now - at).TotalSeconds > 15)
                {
                    // answered, yet still open (its save did not close it): fail the test rather than hang
                    answered.Remove(f);
                    Ui.Fail(new InvalidOperationException(t.Name + " still open after it was answered"));
                    f.Close();
                }
                // Each form is handled once; hidden forms and forms without a handle are left for
                // a later tick.
                if (seen.Contains(f) || !f.IsHandleCreated || !f.Visible) continue;
                if (t.Name == "MessageBoxForm")
                {
                    seen.Add(f);
                    // Mono's MessageBoxForm keeps its text and buttons in private fields.
                    string text = (string)t.GetField("msgbox_text", Any).GetValue(f);
                    Messages.Add(text);
                    var buttons = (MessageBoxButtons)t.GetField("msgbox_buttons", Any).GetValue(f);
                    bool yesNo = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel, yes = true;
                    // An OK-only notice is always clicked OK.
                    if (buttons != MessageBoxButtons.OK)
                    {
                        var a = answers.FirstOrDefault(q => text.Contains(q.Key));
                        // An unnamed question fails the test and is answered No or Cancel, so the
                        // box still closes.
                        if (a.Key == null) Ui.Fail(new InvalidOperationException("unexpected question: " + text));
                        yes = a.Key != null && a.Value;
                    }
                    string click = yesNo ? (yes ? "Yes" : "No") : (yes ? "Ok" : "Cancel");
                    // The click is posted, so it runs from the box's own message loop after Tick
                    // returns.
                    f.BeginInvoke((MethodInvoker)(() => t.GetMethod(click + "Click", Any).Invoke(f, new object[] { null, EventArgs.Empty })));
                }
                else if (t.Name == "DialogForm" && SaveAs != null)
                {
                    // Reached only when the test set SaveAs; otherwise a save dialog falls to the
                    // unanswered-modal rule.
                    seen.Add(f);
                    answered[f] = DateTime.Now;
                    // The Mono form's owner field is the FileDialog, whose name box and Save
                    // handler are private.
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
                    // Posted like the clicks; a handler that throws fails the test and has its
                    // form closed so it cannot hang.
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
            // Only stops answering; Messages stays readable afterwards.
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
            // PISSERVER_DIR overrides the default build-output path relative to the test binaries.
            string src = Environment.GetEnvironmentVariable("PISSERVER_DIR")
                ?? Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/PisServer/bin/Debug/net48"));
            serverDir = Path.Combine(TempRoot, "server");
            foreach (string f in Directory.GetFiles(src, "*", SearchOption.AllDirectories))
            {
                string rel = f.Substring(src.Length + 1);
                // pisserver.db and anything under update are left out, so the server starts on a
                // clean database.
                if (rel == "pisserver.db" || rel.StartsWith("update")) continue;
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(serverDir, rel)));
                File.Copy(f, Path.Combine(serverDir, rel));
            }
            // The client's address for 002 is host:port; the server is started on that port.
            string port = ConfigHelper.GetServerAddress("002").Split(':')[1];
            server = Process.Start(new ProcessStartInfo("mono", "PisServer.exe " + port)
            {
                WorkingDirectory = serverDir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            });
            // Redirected output is read and dropped so a full pipe cannot stall the server.
            server.OutputDataReceived += (s, e) => { };
            server.ErrorDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            // Kills the server even if the fixture is never disposed.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop();
            var sw = Stopwatch.StartNew();
            while (true)
            {
                // A server that has exited fails at once instead of after the timeout.
                Assert.False(server.HasExited, "PisServer exited (port " + port + " in use?)");
                try
                {
                    // Connection errors retry every 300 ms; after 60 s the exception filter no
                    // longer matches and the error escapes.
                    using (var f = WCFHelper.GetChannelFactory<IBaseInfoAccess>("002", "BaseInfoAccess"))
                        if (f.TryToConn()) break;
                }
                catch (Exception) when (sw.ElapsedMilliseconds < 60000) { Thread.Sleep(300); }
            }
        }

        static void Stop()
        {
            // InvalidOperationException covers a process that ended between the checks.
            try { if (server != null && !server.HasExited) { server.Kill(); server.WaitForExit(5000); } } catch (InvalidOperationException) { }
            server = null;
        }

        public void Dispose()
        {
            Stop();
            // Files still in use are left behind rather than failing the run.
            try { Directory.Delete(TempRoot, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }

    /// <summary>
    /// Tests in this collection share one server and, being one xUnit collection, never run in
    /// parallel.
    /// </summary>
    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<PisServerFixture> { }

    static class Db
    {
        /// <summary>Points the client at a new, empty local database folder.</summary>
        public static string Fresh()
        {
            // Under TempRoot, so the fixture's Dispose deletes it.
            string dir = Path.Combine(PisServerFixture.TempRoot, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Statics.LocalDBFile = Path.Combine(dir, "pis.db");
            return dir;
        }

        static string demoTemplate;
        /// <summary>
        /// Every public, static, writable field of Statics except the database file and IsExit: the
        /// state a logon leaves.
        /// </summary>
        static readonly FieldInfo[] logonState = typeof(Statics).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(f => f.Name != nameof(Statics.LocalDBFile) && f.Name != nameof(Statics.IsExit) && !f.IsLiteral && !f.IsInitOnly).ToArray();
        static object[] demoState;

        /// <summary>
        /// A fresh copy of the demo enterprise's database and the Statics a logon through frmLogon left (one logon per run):
        /// each test starts logged on as demo, whatever ran before it.
        /// </summary>
        public static void Demo()
        {
            // Only the first call logs on; later ones reuse the template file and the recorded
            // Statics.
            if (demoTemplate == null)
            {
                Fresh();
                using (var d = new Dialogs())
                {
                    AppState.Close(AppState.LogOn());
                    // A logon that showed any message fails the setup.
                    Assert.Empty(d.Messages);
                }
                demoTemplate = Statics.LocalDBFile;
                demoState = logonState.Select(f => f.GetValue(null)).ToArray();
            }
            // Restores the logon state, undoing what earlier tests changed.
            for (int i = 0; i < logonState.Length; i++) logonState[i].SetValue(null, demoState[i]);
            Fresh();
            // Each test gets its own copy, so its writes never reach the template or another test.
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

        public static string PlatformScalar(string sql)
        {
            using (var c = SqliteHelper.CreateConnection(Path.Combine(PisServerFixture.TempRoot, "server", "pisserver.db")))
                return Convert.ToString(new System.Data.SQLite.SQLiteCommand(sql, c).ExecuteScalar());
        }

        /// <summary>A row the platform sends the demo enterprise (issued, or changed by the authority), with its change stamp; the next logon brings it down.</summary>
        public static void Platform(string table, Dictionary<string, object> row)
        {
            if (!row.ContainsKey("PID") && !row.ContainsKey("EM_ID")) row["EM_ID"] = "E0001"; // child rows (PID) belong to their parent
            var ps = row.Select(p => new System.Data.SQLite.SQLiteParameter("@" + p.Key, p.Value ?? DBNull.Value)).ToList();
            ps.Add(new System.Data.SQLite.SQLiteParameter("@T", table));
            ps.Add(new System.Data.SQLite.SQLiteParameter("@NOW", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            // INSERT OR REPLACE overwrites a row with the same key; the PIS_CHANGE entry stamps it
            // with @NOW for the next logon.
            OnPlatform("INSERT OR REPLACE INTO " + table + " (" + string.Join(",", row.Keys) + ") VALUES (" + string.Join(",", row.Keys.Select(k => "@" + k))
                + ");INSERT OR REPLACE INTO PIS_CHANGE VALUES (@T,@ID,'E0001',NULL,@NOW)", ps.ToArray());
        }

        /// <summary>The authority decides an uploaded record on the platform: its new status, stamped as changed.</summary>
        public static void Decide(string table, string id, string status) =>
            Assert.Equal(2, OnPlatform("UPDATE " + table + " SET STATUS=@S WHERE ID=@ID;UPDATE PIS_CHANGE SET CHANGED=@NOW WHERE TABLE_NAME=@T AND ROW_ID=@ID",
                new System.Data.SQLite.SQLiteParameter("@S", status), new System.Data.SQLite.SQLiteParameter("@ID", id), new System.Data.SQLite.SQLiteParameter("@T", table),
                new System.Data.SQLite.SQLiteParameter("@NOW", DateTime.Now.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss"))));

        /// <summary>Waits for the upload to give the local row its business number, and checks the platform holds the row under that number.</summary>
        public static string Uploaded(string table, string where)
        {
            // IFNULL turns an unset SEQ_NO into '', the value the wait watches for a change.
            string sql = "SELECT IFNULL(SEQ_NO,'') FROM " + table + " WHERE " + where;
            Ui.WaitFor(() => Scalar(sql) != "");
            string no = Scalar(sql);
            // The platform row is found by the local row's ID, so both sides must share it.
            Assert.Equal(no, PlatformScalar("SELECT SEQ_NO FROM " + table + " WHERE ID='" + Scalar("SELECT ID FROM " + table + " WHERE " + where) + "'"));
            return no;
        }

        /// <summary>A stock movement of the demo enterprise (BS_WAREHOUSE_INPUT or _OUTPUT).</summary>
        public static void Move(bool input, string type, string name, decimal qty, string date, string status = "9106",
            string code = "0101", string wh = "一号仓库", string tunit = null)
        {
            // The input and output tables share one layout under the prefixes WII_ and WO_.
            string p = input ? "WII_" : "WO_";
            // date fills both the movement date and CREATEDATE; name also serves as the remark.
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
        /// <summary>Types account and password into frmLogon and clicks 登录 once the update check lets it, as Program.Main shows it.</summary>
        public static ValidateId.frmLogon Type(string account, string pwd)
        {
            var f = Ui.Open(new ValidateId.frmLogon());
            Ui.Field<CommonCtrls.BaseCtrls.BCTextBox>(f, "txtAccount").Text = account;
            Ui.Field<CommonCtrls.BaseCtrls.BCTextBox>(f, "txtPwd").Text = pwd;
            var logon = Ui.Field<Control>(f, "lblLogon");
            // lblLogon is enabled only once the update check lets it; Click would fail on it
            // earlier.
            Ui.WaitFor(() => logon.Enabled);
            Ui.Click(logon);
            return f;
        }

        /// <summary>
        /// Logs on through frmLogon (the client brings down what changed on the platform) and returns the main frame it opens;
        /// upload: the frame's periodic upload runs without pause.
        /// </summary>
        public static frmMain LogOn(string account = "demo", string pwd = "demo123", bool upload = false)
        {
            Uploads(upload);
            return WaitForMain(Type(account, pwd));
        }

        /// <summary>The main frame as the logon opens it (SplashHelper.LoadMainForm); upload: its periodic upload runs without pause.</summary>
        public static frmMain Frame(bool upload = false)
        {
            Uploads(upload);
            new SplashHelper().LoadMainForm();
            return Application.OpenForms.OfType<frmMain>().Last();
        }

        static void Uploads(bool on)
        {
            if (on) StopUploads();
            // Reset sets the interval to 5, so the 0 for uploads must come after it.
            Reset();
            if (on) Statics.SynIntervalTime = 0;
            // Without upload, IsExit is set so the frame's upload threads end.
            Statics.IsExit = !on;
        }

        /// <summary>Ends the periodic upload threads of earlier frames (each finishes its round first).</summary>
        static void StopUploads()
        {
            // Nothing to stop: uploads are already ended and the interval is not 0.
            if (Statics.IsExit && Statics.SynIntervalTime != 0) return;
            Statics.IsExit = true;
            Statics.SynIntervalTime = 0;
            var sw = Stopwatch.StartNew();
            // Pumps messages for 2.5 s while the threads see IsExit and finish their round.
            Ui.WaitFor(() => sw.ElapsedMilliseconds > 2500);
        }

        public static frmMain WaitForMain(ValidateId.frmLogon logon)
        {
            // The logon form is disposed once the frame is open; this waits up to 60 s.
            Ui.WaitFor(() => logon.IsDisposed && Application.OpenForms.OfType<frmMain>().Any(), 60000);
            return Application.OpenForms.OfType<frmMain>().Last();
        }

        /// <summary>Clicks group → item in the main frame's menu and returns the form it opens in the new tab.</summary>
        public static Form Menu(frmMain m, string group, string item)
        {
            // Single: group and item text must each match exactly one menu entry.
            var top = m.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == group);
            top.DropDownItems.OfType<ToolStripItem>().Single(i => i.Text == item).PerformClick();
            // Lets the new tab and its form be created before the tab is read.
            Application.DoEvents();
            return Current(m);
        }

        /// <summary>The form in the frame's selected tab.</summary>
        public static Form Current(frmMain m) => (Form)Ui.Field<TabControl>(m, "tabForms").SelectedTab.Tag;

        /// <summary>The home page (首页) in the frame's first tab.</summary>
        public static Main Home(frmMain m) => (Main)Ui.Field<TabControl>(m, "tabForms").TabPages[0].Tag;

        /// <summary>Closes the frame (and the forms in its tabs); its uploads end.</summary>
        public static void Close(frmMain m)
        {
            // Uploads are stopped before the frame is disposed.
            StopUploads();
            Statics.IsExit = true;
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
