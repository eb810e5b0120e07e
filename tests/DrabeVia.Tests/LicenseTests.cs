using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using CommonCtrls.ExtendCtls;
using CommonCtrls.UserCtrls;
using PIS.Utils;
using Xunit;

namespace DrabeVia.Tests
{
    /// <summary>Issue 10: issued licences, brought down from the platform at logon, and the jobs done on them.</summary>
    [Collection("app")]
    public class LicenseTests
    {
        static readonly string ServerDb = Path.Combine(PisServerFixture.TempRoot, "server", "pisserver.db");

        /// <summary>A row the platform sends the demo enterprise (issued, or changed by the authority), with its change stamp.</summary>
        static void Platform(string table, Dictionary<string, object> row)
        {
            if (!row.ContainsKey("PID")) row["EM_ID"] = "E0001"; // child rows (PID) belong to their parent
            var ps = row.Select(p => new SQLiteParameter("@" + p.Key, p.Value ?? DBNull.Value)).ToList();
            ps.Add(new SQLiteParameter("@T", table));
            ps.Add(new SQLiteParameter("@NOW", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            Db.OnPlatform("INSERT OR REPLACE INTO " + table + " (" + string.Join(",", row.Keys) + ") VALUES (" + string.Join(",", row.Keys.Select(k => "@" + k))
                + ");INSERT OR REPLACE INTO PIS_CHANGE VALUES (@T,@ID,'E0001',NULL,@NOW)", ps.ToArray());
        }

        /// <summary>The authority issues a licence (BS_LICENSE) to the demo enterprise.</summary>
        static void Issue(string no, string type = "8001", byte[] pdf = null, string status = "9201", string security = null, string tdc = null, decimal qty = 100)
        {
            Platform("BS_LICENSE", new Dictionary<string, object>
            {
                ["ID"] = Guid.NewGuid().ToString(), ["LICENSE_NO"] = no, ["TYPE"] = type == "8001" ? "购买" : type == "8002" ? "运输" : "调剂", ["TYPE_CODE"] = type,
                ["STATUS"] = status, ["STATUS_TYPE"] = Elvonex.Data.SqliteOperateDataHelper.GetNameWithCode(status), ["PRINT_NUMBER"] = 0, ["DATA"] = pdf,
                ["TDC_NO"] = tdc ?? no, ["SECURITYNUMBER"] = security, ["BUY_NAME"] = "示范化工有限公司", ["SELL_NAME"] = "东方试剂公司",
                ["PC_CATE_CODE"] = "0102", ["PC_CATE_NAME"] = "丙酮", ["PC_QTY"] = qty, ["PC_UNIT"] = "千克", ["ADATE"] = "2024-05-01 00:00:00",
                ["VALID_BEGIN"] = "2024-05-01 00:00:00", ["VALID_END"] = "2024-08-01 00:00:00", ["VALID_TIMES"] = "1"
            });
        }

        static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();

        /// <summary>A licence PDF of the given pages, as the platform would send it.</summary>
        static byte[] Pdf(params string[] pages)
        {
            var ms = new MemoryStream();
            var doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4);
            iTextSharp.text.pdf.PdfWriter.GetInstance(doc, ms);
            doc.Open();
            foreach (string p in pages)
            {
                doc.NewPage();
                doc.Add(new iTextSharp.text.Paragraph(p, new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 40)));
            }
            doc.Close();
            return ms.ToArray();
        }

        /// <summary>Logs on again through frmLogon (the client brings down what changed on the platform) and returns the main frame;
        /// upload: its periodic upload runs without pause.</summary>
        static frmMain LogOn(bool upload = false)
        {
            if (upload) StopUploads();
            AppState.Reset();
            if (upload) Statics.SynIntervalTime = 0;
            Statics.IsExit = false;
            return AppState.LogOn();
        }

        /// <summary>Ends the periodic upload threads of earlier logons (each finishes its round first), so they do not upload alongside this test's.</summary>
        static void StopUploads()
        {
            Statics.IsExit = true;
            Statics.SynIntervalTime = 0;
            var sw = Stopwatch.StartNew();
            Ui.WaitFor(() => sw.ElapsedMilliseconds > 2500);
        }

        static void Close(frmMain m)
        {
            if (Statics.SynIntervalTime == 0) StopUploads();
            Statics.IsExit = true;
            AppState.Close(m);
        }

        /// <summary>Clicks 许可证 → item in the main frame's menu and returns the form opened in the new tab.</summary>
        static Form Menu(frmMain m, string item)
        {
            var top = Ui.Field<MenuStrip>(m, "menuStrip1").Items.Cast<ToolStripItem>().Single(i => i.Text == "许可证");
            ((ToolStripMenuItem)top).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
            Application.DoEvents();
            return (Form)Ui.Field<TabControl>(m, "tabForms").SelectedTab.Tag;
        }

        /// <summary>Clicks the save bar's 提交 button (FailsToSubmit_CertEdit's bar is ucSaveControl2).</summary>
        static void Submit(Form f, string bar = "ucSaveControl1") => Ui.Click(Ui.Field<Control>(Ui.Field<Control>(f, bar), "btnSubmit"));

        static string ServerScalar(string sql)
        {
            using (var c = new SQLiteConnection("Data Source=" + ServerDb))
            {
                c.Open();
                return Convert.ToString(new SQLiteCommand(sql, c).ExecuteScalar());
            }
        }

        /// <summary>Waits for the periodic upload to give the row its business number, and checks the platform holds it.</summary>
        static void Uploaded(string table, string where)
        {
            string sql = "SELECT IFNULL(SEQ_NO,'') FROM " + table + " WHERE " + where;
            Ui.WaitFor(() => Db.Scalar(sql) != "");
            Assert.Equal(Db.Scalar(sql), ServerScalar(sql));
        }

        static IEnumerable<Control> Descendants(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

        /// <summary>Where the cups-pdf queue writes what was printed: PDF/ in the printing user's home (its passwd entry, not $HOME).</summary>
        static string PrintedFolder => Path.Combine(File.ReadAllLines("/etc/passwd").Select(l => l.Split(':')).First(f => f[0] == Environment.UserName)[5], "PDF");

        static int PdfPages(string file)
        {
            var p = Process.Start(new ProcessStartInfo("pdfinfo", "\"" + file + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            string info = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return int.Parse(info.Split('\n').Single(l => l.StartsWith("Pages:")).Substring(6).Trim());
        }

        [Fact]
        public void LicenceFromHomeTileShowsPdfPrintsAndSaves() => Ui.Run(() =>
        {
            Db.Demo();
            string no = Unique("GM"), plain = Unique("GM");
            byte[] pdf = Pdf("LICENCE " + no, "PAGE 2");
            Issue(no, pdf: pdf);
            Issue(plain, security: Unique("CH"));
            var main = LogOn();
            try
            {
                using (var d = new Dialogs())
                {
                    var home = (Main)Ui.Field<TabControl>(main, "tabForms").TabPages[0].Tag;
                    Ui.Click(Ui.Field<Control>(home, "bcLabel4"));
                    var list = (Check_MyCertsList)Ui.Field<TabControl>(main, "tabForms").SelectedTab.Tag;
                    Ui.WaitFor(() => Ui.Shows(list, no) && Ui.Shows(list, plain));
                    Assert.Equal("未打印", Ui.Rows(Ui.Grid(list)).Single(r => r["LICENSE_NO"] == no)["PRINT_NUMBER1"]);
                    var panel = new[] { "ucSeniorQueryPrintW1", "ucSeniorQueryPrint1" }.Select(n => Ui.Field<Control>(list, n)).Single(p => p.Visible);
                    Descendants(panel).OfType<TextBox>().First().Text = no;
                    Ui.Click(Ui.Field<Control>(list, "btnQuery"));
                    Ui.WaitFor(() => !Ui.Shows(list, plain));
                    Assert.Equal(new[] { no }, Ui.Rows(Ui.Grid(list)).Select(r => r["LICENSE_NO"]));
                    Descendants(panel).OfType<TextBox>().First().Text = "";
                    Ui.Click(Ui.Field<Control>(list, "btnQuery"));
                    Ui.WaitFor(() => Ui.Shows(list, plain));

                    bool printer = new PrinterSettings().IsValid;
                    var before = Directory.Exists(PrintedFolder) ? Directory.GetFiles(PrintedFolder) : new string[0];
                    int pages = 0;
                    d.SaveAs = Path.Combine(Path.GetDirectoryName(Statics.LocalDBFile), "licence.pdf");
                    d.When<Check_MyCertEdit>(e =>
                    {
                        var viewer = Ui.Field<UC_PDFControl_Adobe>(e, "uC_PDFControl_Adobe1");
                        pages = Descendants(viewer).OfType<PictureBox>().Count(p => p.Image != null);
                        Ui.Click(Ui.Field<Control>(e, "btnPrint"));
                        Ui.Click(Ui.Field<Control>(e, "btnSaveToFile"));
                        e.Close();
                    });
                    Ui.ClickRowButton(Ui.Grid(list), no, "edit");
                    Assert.Equal(2, pages);
                    Assert.Equal(pdf, File.ReadAllBytes(d.SaveAs));
                    if (printer)
                    {
                        // the print queue (cups-pdf) writes what was printed back as a PDF of the same pages
                        string printed = null;
                        Ui.WaitFor(() => (printed = Directory.GetFiles(PrintedFolder).Except(before).FirstOrDefault()) != null);
                        Ui.WaitFor(() => { try { return PdfPages(printed) == 2; } catch (Exception) { return false; } });
                    }
                    else Assert.Contains("请检查打印机", d.Messages);
                    string count = printer ? "已打印2次" : "已打印1次";
                    Ui.WaitFor(() => Ui.Rows(Ui.Grid(list)).Single(r => r["LICENSE_NO"] == no)["PRINT_NUMBER1"] == count);

                    // a licence without a PDF is shown from its fields
                    string shown = null;
                    d.When<Cert1ShowGouMai>(c => { shown = string.Join("|", Descendants(c).OfType<BCLabel>().Select(l => l.Text)); c.Close(); });
                    d.When<Check_MyCertEdit>(e => { Ui.WaitFor(() => shown != null); e.Close(); });
                    Ui.ClickRowButton(Ui.Grid(list), plain, "edit");
                    Assert.Contains(plain, shown);
                    Assert.Contains("100千克", shown);
                }
            }
            finally { Close(main); }
        });
    
        [Fact]
        public void VoidedLicenceCannotBePrintedOrSaved() => Ui.Run(() =>
        {
            Db.Demo();
            string no = Unique("GM");
            Issue(no, pdf: Pdf("VOID " + no), status: "9109");
            var main = LogOn();
            try
            {
                using (var d = new Dialogs())
                {
                    var list = Menu(main, "许可证查询打印");
                    Ui.WaitFor(() => Ui.Shows(list, no));
                    bool? print = null, save = null;
                    int pages = -1;
                    d.When<Check_MyCertEdit>(e =>
                    {
                        print = Ui.Field<Control>(e, "btnPrint").Enabled;
                        save = Ui.Field<Control>(e, "btnSaveToFile").Enabled;
                        pages = Descendants(Ui.Field<UC_PDFControl_Adobe>(e, "uC_PDFControl_Adobe1")).OfType<PictureBox>().Count();
                        e.Close();
                    });
                    Ui.ClickRowButton(Ui.Grid(list), no, "edit");
                    Assert.Equal("此证件不能打印，请检查其状态！", d.Messages.Single());
                    Assert.Equal((false, false, 0), (print, save, pages));
                }
            }
            finally { Close(main); }
        });

        /// <summary>Used licences: one filed as used by an approved inbound filing that came down from the platform.</summary>
        static void UsedBy(string no) => Platform("BS_WAREHOUSE_INPUT", new Dictionary<string, object>
        {
            ["ID"] = Guid.NewGuid().ToString(), ["WI_NAME"] = "一号仓库", ["WII_TYPE"] = "0702", ["WII_PC_CATE_CODE"] = "0102", ["WII_PC_CATE_NAME"] = "丙酮",
            ["WII_QTY"] = 40, ["WII_UNIT"] = "千克", ["WII_LICENSE_NO"] = no, ["WII_INPUT_DATE"] = "2024-06-01 10:00:00", ["STATUS"] = "9106", ["SEQ_NO"] = Unique("RK")
        });

        [Fact]
        public void WriteOffOfUsedLicenceIsFiledAndUploaded() => Ui.Run(() =>
        {
            Db.Demo();
            string no = Unique("GM");
            Issue(no);
            UsedBy(no);
            var main = LogOn(upload: true);
            try
            {
                using (var d = new Dialogs())
                {
                    var list = Menu(main, "许可证核销");
                    string shown = null;
                    d.When<CancelAfterVerification_Edit>(e =>
                    {
                        Ui.Field<BCTextBox>(e, "tbCertNumber").Text = no;
                        Ui.Click(Ui.Field<Control>(e, "btnCheck"));
                        shown = Ui.Field<CommonCtrls.UserCtrls.ApplyCertControl.UCCertInfoForConfirm>(e, "ucCertInfoForConfirm1").GetData_License?.LICENSE_NO;
                        Ui.Field<BCMemoEdit>(e, "tbCause").Text = "已使用完毕";
                        Submit(e);
                    });
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    Assert.Equal(no, shown);
                    Assert.Equal("提交成功！", d.Messages.Last());
                    Ui.WaitFor(() => Ui.Shows(list, no));
                    Uploaded("BS_CANAFTERVER_APPLY", "LICENSE_NO='" + no + "' AND REASON='已使用完毕'");
                }
            }
            finally { Close(main); }
        });

        [Fact]
        public void WriteOffIsRefusedUnlessLicenceIsUsedAndOpen() => Ui.Run(() =>
        {
            Db.Demo();
            string cancelled = Unique("GM"), done = Unique("GM"), unused = Unique("GM"), pending = Unique("GM"), unknown = Unique("GM");
            Issue(cancelled, status: "9203");
            Issue(done, status: "9204");
            Issue(unused);
            Issue(pending);
            UsedBy(pending);
            Platform("BS_LOGOUT_APPLY", new Dictionary<string, object> { ["ID"] = Guid.NewGuid().ToString(), ["LICENSE_NO"] = pending, ["STATUS"] = "9102", ["SEQ_NO"] = Unique("ZX") });
            var main = LogOn();
            try
            {
                using (var d = new Dialogs())
                {
                    var list = Menu(main, "许可证核销");
                    foreach (string no in new[] { cancelled, done, unused, pending, unknown })
                    {
                        d.When<CancelAfterVerification_Edit>(e =>
                        {
                            Ui.Field<BCTextBox>(e, "tbCertNumber").Text = no;
                            Ui.Click(Ui.Field<Control>(e, "btnCheck"));
                            Ui.Field<BCMemoEdit>(e, "tbCause").Text = "核销";
                            Submit(e);
                            e.Close();
                        });
                        Ui.Click(Ui.Grid(list).Buttons["add"]);
                    }
                    string m = "的许可证/备案证明";
                    Assert.Equal(new[]
                    {
                        "编号为[" + cancelled + "]" + m + "已被注销，请检查！", "请检查许可证/备案证明编号！", "提交失败！",
                        "编号为[" + done + "]" + m + "已经核销，请检查！", "请检查许可证/备案证明编号！", "提交失败！",
                        "编号为[" + unused + "]" + m + "还未使用，无法核销，请进行注销！", "请检查许可证/备案证明编号！", "提交失败！",
                        "编号为[" + pending + "]" + m + "已经在申请注销中，无法核销！", "请检查许可证/备案证明编号！", "提交失败！",
                        "编号为[" + unknown + "]" + m + "不存在或不是本单位申请的！", "请检查许可证/备案证明编号！", "提交失败！",
                    }, d.Messages);
                    Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM BS_CANAFTERVER_APPLY WHERE LICENSE_NO IN ('" + string.Join("','", cancelled, done, unused, pending, unknown) + "')"));
                }
            }
            finally { Close(main); }
        });

        /// <summary>An application the enterprise uploaded (it has its business number), in the state the authority has put it.</summary>
        static string Applied(string status)
        {
            string seq = Unique("YS");
            Platform("BS_TRALICENSE_APPLY", new Dictionary<string, object>
            {
                ["ID"] = Guid.NewGuid().ToString(), ["SEQ_NO"] = seq, ["STATUS"] = status, ["EI_NAME"] = "示范化工有限公司", ["SELL_NAME"] = "东方试剂公司",
                ["ECC_PC_CATE_CODE"] = "0102", ["ECC_PC_CATE_NAME"] = "丙酮", ["ECC_QTY"] = 30, ["ECC_UNIT"] = "千克", ["APPLYDATE"] = "2024-06-01 09:00:00"
            });
            return seq;
        }

        [Fact]
        public void WithdrawalOfPendingApplicationIsFiledAndUploaded() => Ui.Run(() =>
        {
            Db.Demo();
            string seq = Applied("9102");
            var main = LogOn(upload: true);
            try
            {
                using (var d = new Dialogs())
                {
                    var list = Menu(main, "申请撤销");
                    d.When<FailsToSubmit_CertEdit>(e =>
                    {
                        Ui.Field<BCTextBox>(e, "tbCertNumber").Text = seq;
                        Ui.Click(Ui.Field<Control>(e, "btnCheck"));
                        Ui.Field<BCMemoEdit>(e, "tbCause").Text = "不再运输";
                        Submit(e, "ucSaveControl2");
                    });
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    Assert.Equal("提交成功！", d.Messages.Last());
                    Ui.WaitFor(() => Ui.Shows(list, seq));
                    Assert.Equal("30", Db.Scalar("SELECT BS_PC_QTY FROM BS_APPLY_REVOKED WHERE BS_SEQ_NO='" + seq + "'"));
                    Assert.StartsWith(DateTime.Today.ToString("yyyy-MM-dd"), Ui.Rows(Ui.Grid(list)).Single(r => r["BS_SEQ_NO"] == seq)["APPLYDATE"]);
                    Uploaded("BS_APPLY_REVOKED", "BS_SEQ_NO='" + seq + "'");
                }
            }
            finally { Close(main); }
        });

        [Fact]
        public void WithdrawalIsRefusedOnceThePoliceHaveTheApplication() => Ui.Run(() =>
        {
            Db.Demo();
            string accepted = Applied("9103"), audited = Applied("9105"), approved = Applied("9106"), revoked = Applied("9108"), unknown = Unique("YS");
            var main = LogOn();
            try
            {
                using (var d = new Dialogs())
                {
                    var list = Menu(main, "申请撤销");
                    foreach (string seq in new[] { accepted, audited, approved, revoked, unknown })
                    {
                        d.When<FailsToSubmit_CertEdit>(e =>
                        {
                            Ui.Field<BCTextBox>(e, "tbCertNumber").Text = seq;
                            Ui.Click(Ui.Field<Control>(e, "btnCheck"));
                            e.Close();
                        });
                        Ui.Click(Ui.Grid(list).Buttons["add"]);
                    }
                    string m = "的业务申请";
                    Assert.Equal(new[]
                    {
                        "编号为[" + accepted + "]" + m + "已经被公安端受理，无法撤销！",
                        "编号为[" + audited + "]" + m + "已经被公安端审核，无法撤销！",
                        "编号为[" + approved + "]" + m + "已经审批通过，无法撤销，请注销或核销！",
                        "编号为[" + revoked + "]" + m + "已经被撤销，请检查！",
                        "编号为[" + unknown + "]" + m + "不存在或不是本单位申请的！",
                    }, d.Messages);
                }
            }
            finally { Close(main); }
        });
    
        [Fact]
        public void CancellationOfUnusedLicenceIsFiledAndUploaded() => Ui.Run(() =>
        {
            Db.Demo();
            string no = Unique("GM"), rainbow = Unique("CH");
            Issue(no, security: rainbow);
            var main = LogOn(upload: true);
            try
            {
                using (var d = new Dialogs())
                {
                    var list = Menu(main, "许可证注销");
                    d.When<DoCancellation>(e =>
                    {
                        Ui.Field<BCTextBox>(e, "bcCode").Text = rainbow;
                        Ui.Click(Ui.Field<Control>(e, "bcButton1"));
                        Ui.Field<BCMemoEdit>(e, "tbCause").Text = "不再购买";
                        Submit(e);
                    });
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    Assert.Equal("提交成功！", d.Messages.Last());
                    Ui.WaitFor(() => Ui.Shows(list, rainbow));
                    Assert.Equal(no + "|8001|丙酮", Db.Scalar("SELECT LICENSE_NO||'|'||TYPE||'|'||BS_PC_CATE_NAME FROM BS_LOGOUT_APPLY WHERE SECURITYNUMBER='" + rainbow + "'"));
                    Uploaded("BS_LOGOUT_APPLY", "SECURITYNUMBER='" + rainbow + "'");
                }
            }
            finally { Close(main); }

            // the authority approves it on the platform; at the next logon the application shows the decision
            string id = Db.Scalar("SELECT ID FROM BS_LOGOUT_APPLY WHERE SECURITYNUMBER='" + rainbow + "'");
            Decide("BS_LOGOUT_APPLY", id, "9106");
            Platform("BS_LICENSE_APPROVAL", new Dictionary<string, object>
            {
                ["ID"] = Guid.NewGuid().ToString(), ["PID"] = id, ["RESULT"] = 1, ["COMMENTS"] = "同意注销", ["DEPT_NAME"] = "示范市公安局", ["USER_NAME"] = "王警官",
                ["CREATEDATE"] = "2024-07-01 10:00:00"
            });
            main = LogOn();
            try
            {
                using (var d = new Dialogs())
                {
                    var list = Menu(main, "许可证注销");
                    Ui.WaitFor(() => Ui.Rows(Ui.Grid(list)).Any(r => r["SECURITYNUMBER"] == rainbow && r["STATUSSTR"] == "已批准"));
                    string[] flow = null;
                    d.When<DoCancellation>(e =>
                    {
                        flow = Descendants(Ui.Field<Control>(e, "ucApprovalFlow1")).OfType<ListView>().Single().Items.Cast<ListViewItem>()
                            .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(x => x.Text))).ToArray();
                        e.Close();
                    });
                    Ui.ClickRowButton(Ui.Grid(list), rainbow, "edit");
                    Assert.Equal(new[] { "示范市公安局|王警官|通过|同意注销" }, flow);
                }
            }
            finally { Close(main); }
        });

        /// <summary>The authority decides an uploaded record on the platform: its new status, stamped as changed.</summary>
        static void Decide(string table, string id, string status) =>
            Db.OnPlatform("UPDATE " + table + " SET STATUS=@S WHERE ID=@ID;UPDATE PIS_CHANGE SET CHANGED=@NOW WHERE TABLE_NAME=@T AND ROW_ID=@ID",
                new SQLiteParameter("@S", status), new SQLiteParameter("@ID", id), new SQLiteParameter("@T", table),
                new SQLiteParameter("@NOW", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));

        [Fact]
        public void CancellationIsRefusedForUsedCancelledVoidedOrPendingLicences() => Ui.Run(() =>
        {
            Db.Demo();
            string cancelled = Unique("CH"), used = Unique("CH"), pending = Unique("CH"), unknown = Unique("CH"), voided = Unique("GM");
            Issue(Unique("GM"), status: "9203", security: cancelled);
            string usedNo = Unique("GM");
            Issue(usedNo, security: used);
            UsedBy(usedNo);
            Issue(Unique("GM"), security: pending);
            Platform("BS_LOGOUT_APPLY", new Dictionary<string, object> { ["ID"] = Guid.NewGuid().ToString(), ["SECURITYNUMBER"] = pending, ["STATUS"] = "9104", ["SEQ_NO"] = Unique("ZX") });
            Issue(voided, status: "9207");
            var main = LogOn();
            try
            {
                using (var d = new Dialogs())
                {
                    var list = Menu(main, "许可证注销");
                    foreach (string code in new[] { cancelled, used, pending, unknown, voided })
                    {
                        d.When<DoCancellation>(e =>
                        {
                            bool byNumber = code == voided;
                            Ui.Field<BCTextBox>(e, byNumber ? "tbCertNumber" : "bcCode").Text = code;
                            Ui.Click(Ui.Field<Control>(e, byNumber ? "btnCheck" : "bcButton1"));
                            Ui.Field<BCMemoEdit>(e, "tbCause").Text = "注销";
                            Submit(e);
                            e.Close();
                        });
                        Ui.Click(Ui.Grid(list).Buttons["add"]);
                    }
                    string m = "]的彩虹号", refused = "请检查许可证/备案证明编号或彩虹号！";
                    Assert.Equal(new[]
                    {
                        "编号为[" + cancelled + m + "已被注销，请检查！", refused, "提交失败！",
                        "编号为[" + used + m + "已经使用，无法注销，请进行核销！", refused, "提交失败！",
                        "编号为[" + pending + m + "已经在申请注销中，请等待审批！", refused, "提交失败！",
                        "编号为[" + unknown + m + "不存在或不是本单位申请的！", refused, "提交失败！",
                        "编号为[" + voided + "]的许可证/备案证明已作废，无需再注销！", refused, "提交失败！",
                    }, d.Messages);
                    Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM BS_LOGOUT_APPLY WHERE REASON='注销'"));
                }
            }
            finally { Close(main); }
        });

        [Fact]
        public void UsageReportSumsWhatEachLicenceAllowedAndWhatWasUsed() => Ui.Run(() =>
        {
            Db.Demo();
            string batch = Unique("U"), buy = batch + "GM1", done = batch + "GM2", tra = batch + "YS1";
            Issue(buy, qty: 100);
            Issue(done, status: "9204");
            Issue(tra, type: "8002", tdc: buy, qty: 60);
            UsedBy(buy);
            Platform("BS_WAREHOUSE_INPUT", new Dictionary<string, object>
            {
                ["ID"] = Guid.NewGuid().ToString(), ["WII_TYPE"] = "0702", ["WII_QTY"] = 25, ["WII_LICENSE_NO"] = buy, ["WII_TUNIT_LICENSE_NO"] = tra, ["STATUS"] = "9106"
            });
            var main = LogOn();
            try
            {
                Func<Form, List<Dictionary<string, string>>> query = f =>
                {
                    var panel = new[] { "ucSenQueryCertRepW1", "ucSenQueryCertRep1" }.Select(n => Ui.Field<Control>(f, n)).Single(p => p.Visible);
                    Descendants(panel).OfType<TextBox>().First().Text = batch;
                    Ui.Click(Ui.Field<Control>(f, "btnQuery"));
                    return Ui.Rows(Ui.Grid(f));
                };
                var report = Menu(main, "购买证使用情况");
                var rows = query(report);
                Assert.Equal(new[] { buy, done }, rows.Select(r => r["LICENSE_NO"]).OrderBy(x => x));
                var row = rows.Single(r => r["LICENSE_NO"] == buy);
                Assert.Equal("100|60|65|未使用", row["AGREEQTY"] + "|" + row["TRA_AGREE"] + "|" + row["AGREEQTY_INPUT"] + "|" + row["STRLSTATUS"]);
                Assert.Equal("已核销数：1个", Ui.Field<BCLabel>(report, "lblCheck").Text);
                Assert.Equal("未核销数：1个", Ui.Field<BCLabel>(report, "lblNoCheck").Text);

                rows = query(Menu(main, "运输证使用情况"));
                Assert.Equal(tra + "|" + buy + "|60|25", string.Join("|", rows.Select(r => r["LICENSE_NO"] + "|" + r["BR_LICENSE_NO"] + "|" + r["AGREE_QTY"] + "|" + r["INPUT_QTY"])));
                Assert.Empty(query(Menu(main, "调剂证明使用情况")));
            }
            finally { Close(main); }
        });

        [Theory]
        [InlineData("购买许可证续表打印")]
        [InlineData("运输许可证续表打印")]
        [InlineData("运输备案证明续表打印")]
        public void ContinuationSheetOpensPrintsAndSaves(string item) => Ui.Run(() =>
        {
            Db.Demo();
            var main = LogOn();
            try
            {
                using (var d = new Dialogs())
                {
                    var sheet = Menu(main, item);
                    Assert.Single(Descendants(Ui.Field<UC_PDFControl_Adobe>(sheet, "uC_PDFControl_Adobe1")).OfType<PictureBox>());
                    if (new PrinterSettings().IsValid)
                    {
                        var before = Directory.Exists(PrintedFolder) ? Directory.GetFiles(PrintedFolder) : new string[0];
                        Ui.Click(Ui.Field<Control>(sheet, "btnPrint"));
                        Ui.WaitFor(() => Directory.Exists(PrintedFolder) && Directory.GetFiles(PrintedFolder).Except(before).Any());
                    }
                    d.SaveAs = Path.Combine(Path.GetDirectoryName(Statics.LocalDBFile), "sheet.pdf");
                    Ui.Click(Ui.Field<Control>(sheet, "btnSave"));
                    Assert.Equal(1, PdfPages(d.SaveAs));
                }
            }
            finally { Close(main); }
        });
    }
}
