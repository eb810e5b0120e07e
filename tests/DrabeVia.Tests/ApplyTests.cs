using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonCtrls;
using CommonCtrls.BaseCtrls;
using PIS.Utils;
using WebAccess;
using Xunit;

namespace DrabeVia.Tests
{
    /// <summary>Issue 9: licence and certificate applications (许可申请) on the demo enterprise's database.</summary>
    [Collection("app")]
    public class ApplyTests
    {
        static IEnumerable<Control> Descendants(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

        /// <summary>The input beside the label caption inside a form's section (or the form itself).</summary>
        static T Input<T>(Control section, string caption) where T : Control =>
            (T)Descendants(section).OfType<Label>().First(l => l.Text == caption && l.Tag is T).Tag;

        static void Set(Control section, string caption, string text) => Input<Control>(section, caption).Text = text;

        /// <summary>Clicks the save bar's own button (提交, 保存...).</summary>
        static void Click(Form f, string button) =>
            Ui.Click(Descendants(Ui.Field<UCSaveControl>(f, "ucSaveControl1")).OfType<Button>().First(b => b.Text.StartsWith(button)));

        /// <summary>Runs SQL in the platform stand-in's own database (the authority's decisions).</summary>
        static void OnPlatform(string sql)
        {
            using (var c = new SQLiteConnection("Data Source=" + Path.Combine(PisServerFixture.TempRoot, "server", "pisserver.db")))
            {
                c.Open();
                using (var cmd = new SQLiteCommand(sql, c)) cmd.ExecuteNonQuery();
            }
        }

        /// <summary>The main frame; Main's tiles and the menu open the lists in its tabs. sync: its timer uploads at once.</summary>
        static frmMain MainFrame(bool sync = false)
        {
            AppState.Reset();
            Statics.SynIntervalTime = 0;
            Statics.IsExit = !sync;
            new SplashHelper().LoadMainForm();
            return Application.OpenForms.OfType<frmMain>().Last();
        }

        static Form Current(frmMain m) => (Form)Ui.Field<TabControl>(m, "tabForms").SelectedTab.Tag;

        static Form Menu(frmMain m, string item)
        {
            var top = Ui.Field<MenuStrip>(m, "menuStrip1").Items.OfType<ToolStripMenuItem>().First(i => i.Text == "许可申请");
            top.DropDownItems.OfType<ToolStripItem>().First(i => i.Text == item).PerformClick();
            Application.DoEvents();
            return Current(m);
        }

        static void Close(frmMain m)
        {
            m.Dispose();
            AppState.Reset();
        }

        /// <summary>A record the platform puts in the enterprise's change feed; the client brings it down as after logon.</summary>
        static void Pushed(string table, string id, string columns, string values)
        {
            OnPlatform("INSERT OR REPLACE INTO " + table + " (ID," + columns + ") VALUES ('" + id + "'," + values + ");"
                + "INSERT OR REPLACE INTO PIS_CHANGE VALUES ('" + table + "','" + id + "','E0001',NULL,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            new WebAccessBase().GetUpdatedBRdata();
        }

        /// <summary>Logs the demo account on again (the platform's enterprise class and lock come with it).</summary>
        static void LogOn() => Assert.True(new ValidateHelper(null).Logon("demo", "demo123"));

        /// <summary>A seller enterprise the platform sends down, dealing in 丙酮 (0302); isUse 0 = locked / black-listed.</summary>
        static void Seller(int isUse)
        {
            Pushed("BS_ENTERPRISE_INFO", "seller-1", "EM_ID,EI_NAME,EI_TYPE,EI_SUB_TYPE,ISUSE", "'E9001','示范贸易有限公司','0102','010201'," + isUse);
            Pushed("BS_ENTERPRISE_CCATE", "seller-1-c", "EM_ID,ECC_PC_CATE_CODE,ECC_PC_CATE_NAME,ISUSE", "'E9001','0302','丙酮',1");
        }

        /// <summary>Waits for the main frame's sync to upload what was submitted; returns the business number the stand-in gave.</summary>
        static string Synced(string table, string where)
        {
            string sql = "SELECT IFNULL(SEQ_NO,'') FROM " + table + " WHERE " + where;
            try { Ui.WaitFor(() => Db.Scalar(sql) != ""); }
            finally { Statics.IsExit = true; }
            return Db.Scalar(sql);
        }

        [Fact]
        public void WasteBuyBackSavedEditedSubmitted() => Ui.Run(() =>
        {
            Db.Demo();
            ValidateId.frmLogon.LoadChemicalSelf();
            var main = MainFrame();
            using (var d = new Dialogs())
            {
                var list = Menu(main, "废料回购申请");
                d.When<Apply_WasteReturnEdit>(e =>
                {
                    Ui.Field<CustChemicalCombox>(e, "custChemicalCombox1").Text = "丙酮";
                    Ui.Field<UCQty>(e, "ucQty1").Qty = 12;
                    Ui.Field<BCNumericUpDown>(e, "bcNumericUpDown1").Value = 1;
                    var texts = new[] { "张明", "王五", "13800000002", "张明", "回收利用", "HS-01", "无" };
                    for (int i = 0; i < texts.Length; i++) Ui.Field<BCTextBox>(e, "bcTextBox" + (i + 1)).Text = texts[i];
                    Click(e, "保存");
                });
                Ui.Click(Ui.Grid(list).Buttons["add"]);
                Ui.WaitFor(() => Ui.Shows(list, "回收利用"));
                d.When<Apply_WasteReturnEdit>(e =>
                {
                    Assert.Equal("丙酮", Ui.Field<CustChemicalCombox>(e, "custChemicalCombox1").Text);
                    Ui.Field<BCTextBox>(e, "bcTextBox6").Text = "HS-02";
                    Click(e, "提交");
                });
                Ui.ClickRowButton(Ui.Grid(list), "回收利用", "edit");
                Ui.WaitFor(() => Ui.Shows(list, "HS-02"));
                Assert.Equal("丙酮|12|王五|HS-02|9102", Db.Scalar("SELECT PC_CATE_NAME||'|'||PC_QTY||'|'||ATTN_NAME||'|'||CONTRACT_NO||'|'||STATUS FROM APPLY_WASTERETURN"));
            }
            Close(main);
        });
    }
}
