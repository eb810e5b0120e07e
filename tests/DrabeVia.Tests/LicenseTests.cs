/*
 * Exercises the licence screens end to end against the demo enterprise. Each test resets the
 * database with Db.Demo and seeds platform tables through Issue, UsedBy, Applied or Db.Platform.
 * It then logs on with AppState.LogOn so the seeded rows come down to the client, and drives the
 * forms through Ui. Form handlers are registered with d.When before the click that opens the form
 * they act on. Every message box text is collected in order in d.Messages, so the assertions check
 * exact sequences, and each test closes the main window in finally even when an assertion fails.
 */
using System;
using System.Collections.Generic;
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
    /// <summary>Issued licences, brought down from the platform at logon, and the jobs done on them.</summary>
    [Collection("app")]
    public class LicenseTests
    {
        /// <summary>The authority issues a licence (BS_LICENSE) to the demo enterprise.</summary>
        static void Issue(string no, string type = "8001", byte[] pdf = null, string status = "9201", string security = null, string tdc = null, decimal qty = 100)
        {
            // The TYPE name follows the code: 8001 gives 购买, 8002 gives 运输 and any other code
            // gives 调剂. TDC_NO falls back to the licence's own number unless tdc is given, which
            // is how the usage report test ties a transport licence to a buy licence. STATUS_TYPE
            // is looked up from the status code, and PRINT_NUMBER starts at 0, so a fresh licence
            // lists as not printed.
            Db.Platform("BS_LICENSE", new Dictionary<string, object>
            {
                ["ID"] = Guid.NewGuid().ToString(), ["LICENSE_NO"] = no, ["TYPE"] = type == "8001" ? "购买" : type == "8002" ? "运输" : "调剂", ["TYPE_CODE"] = type,
                ["STATUS"] = status, ["STATUS_TYPE"] = Elvonex.Data.SqliteOperateDataHelper.GetNameWithCode(status), ["PRINT_NUMBER"] = 0, ["DATA"] = pdf,
                ["TDC_NO"] = tdc ?? no, ["SECURITYNUMBER"] = security, ["BUY_NAME"] = "示范化工有限公司", ["SELL_NAME"] = "东方试剂公司",
                ["PC_CATE_CODE"] = "0102", ["PC_CATE_NAME"] = "丙酮", ["PC_QTY"] = qty, ["PC_UNIT"] = "千克", ["ADATE"] = "2024-05-01 00:00:00",
                ["VALID_BEGIN"] = "2024-05-01 00:00:00", ["VALID_END"] = "2024-08-01 00:00:00", ["VALID_TIMES"] = "1"
            });
        }

        /// <summary>
        /// Takes the first 8 hex digits of a new Guid, uppercased, after the prefix; for example
        /// "GM" plus a Guid starting 3f2a9c1b gives "GM3F2A9C1B". This keeps rows from different
        /// tests and runs apart, and lets a filter on the prefix or batch text find only this
        /// test's rows.
        /// </summary>
        static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();

        /// <summary>A licence PDF, as the platform would send it.</summary>
        static byte[] Pdf(string text)
        {
            var ms = new MemoryStream();
            var doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4);
            iTextSharp.text.pdf.PdfWriter.GetInstance(doc, ms);
            doc.Open();
            doc.Add(new iTextSharp.text.Paragraph(text, new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 40)));
            // Closing the document finishes writing the PDF into ms, so the bytes must be read
            // only after this call.
            doc.Close();
            return ms.ToArray();
        }

        /// <summary>Where the cups-pdf queue writes what was printed: PDF/ in the printing user's home (its passwd entry, not $HOME).</summary>
        static string PrintedFolder => Path.Combine(File.ReadAllLines("/etc/passwd").Select(l => l.Split(':')).First(f => f[0] == Environment.UserName)[5], "PDF");

        [Fact]
        public void LicenceFromHomeTileShowsPdfPrintsAndSaves() => Ui.Run(() =>
        {
            // Each test starts from a fresh demo database, so rows seeded by earlier tests do not
            // show up in the lists.
            Db.Demo();
            // Two licences: no carries a PDF, while plain has no PDF but has a security number, so
            // the later steps cover both ways a licence is shown.
            string no = Unique("GM"), plain = Unique("GM");
            byte[] pdf = Pdf("LICENCE " + no);
            Issue(no, pdf: pdf);
            Issue(plain, security: Unique("CH"));
            // Logging on is what brings the platform rows seeded above into the client.
            var main = AppState.LogOn();
            try
            {
                using (var d = new Dialogs())
                {
                    // The home tile opens the certificate list as the frame's current child form.
                    Ui.Click(Ui.Field<Control>(AppState.Home(main), "bcLabel4"));
                    var list = (Check_MyCertsList)AppState.Current(main);
                    Ui.WaitFor(() => Ui.Shows(list, no) && Ui.Shows(list, plain));
                    // PRINT_NUMBER was seeded as 0, which the list renders as 未打印.
                    Assert.Equal("未打印", Ui.Rows(Ui.Grid(list)).Single(r => r["LICENSE_NO"] == no)["PRINT_NUMBER1"]);
                    // Exactly one of the two query panels is visible; Single throws if both or
                    // neither are.
                    var panel = new[] { "ucSeniorQueryPrintW1", "ucSeniorQueryPrint1" }.Select(n => Ui.Field<Control>(list, n)).Single(p => p.Visible);
                    Ui.Descendants(panel).OfType<TextBox>().First().Text = no;
                    Ui.Click(Ui.Field<Control>(list, "btnQuery"));
                    // Waiting for plain to disappear shows that the number filter has taken effect
                    // before the rows are checked.
                    Ui.WaitFor(() => !Ui.Shows(list, plain));
                    Assert.Equal(new[] { no }, Ui.Rows(Ui.Grid(list)).Select(r => r["LICENSE_NO"]));
                    // Clearing the filter and querying again brings plain back, which the later
                    // edit click on plain needs.
                    Ui.Descendants(panel).OfType<TextBox>().First().Text = "";
                    Ui.Click(Ui.Field<Control>(list, "btnQuery"));
                    Ui.WaitFor(() => Ui.Shows(list, plain));

                    // Whether a default printer is configured decides both the expected print
                    // outcome and the expected print count below.
                    bool printer = new PrinterSettings().IsValid;
                    // The files already in the cups-pdf folder are recorded so that a file added
                    // by this print can be found with Except.
                    var before = Directory.Exists(PrintedFolder) ? Directory.GetFiles(PrintedFolder) : new string[0];
                    byte[] shownPdf = null;
                    // The save dialog is answered with this path, next to the local database file.
                    d.SaveAs = Path.Combine(Path.GetDirectoryName(Statics.LocalDBFile), "licence.pdf");
                    // The handler reads the PDF the viewer was given, then prints, saves and
                    // closes in that order.
                    d.When<Check_MyCertEdit>(e =>
                    {
                        shownPdf = Ui.Field<UC_PDFControl_Adobe>(e, "uC_PDFControl_Adobe1").Data;
                        Ui.Click(Ui.Field<Control>(e, "btnPrint"));
                        Ui.Click(Ui.Field<Control>(e, "btnSaveToFile"));
                        e.Close();
                    });
                    Ui.ClickRowButton(Ui.Grid(list), no, "edit");
                    // Both the shown PDF and the saved file must be byte-identical to the PDF
                    // seeded on the platform.
                    Assert.Equal(pdf, shownPdf);
                    Assert.Equal(pdf, File.ReadAllBytes(d.SaveAs));
                    // the print job reaches the queue (cups-pdf writes it to its folder)
                    if (printer) Ui.WaitFor(() => Directory.Exists(PrintedFolder) && Directory.GetFiles(PrintedFolder).Except(before).Any());
                    else Assert.Contains("请检查打印机", d.Messages);
                    // The test expects the count to go up once for the save and once more only
                    // when printing succeeded, so it is 2 with a printer and 1 without.
                    string count = printer ? "已打印2次" : "已打印1次";
                    Ui.WaitFor(() => Ui.Rows(Ui.Grid(list)).Single(r => r["LICENSE_NO"] == no)["PRINT_NUMBER1"] == count);

                    // a licence without a PDF is shown from its fields
                    string shown = null;
                    // A licence without a PDF opens Cert1ShowGouMai; all of its label texts are
                    // joined with "|" so one Contains check can find any field.
                    d.When<Cert1ShowGouMai>(c => { shown = string.Join("|", Ui.Descendants(c).OfType<BCLabel>().Select(l => l.Text)); c.Close(); });
                    // The edit form's handler waits until the field view has been read before
                    // closing, so the label text is captured first.
                    d.When<Check_MyCertEdit>(e => { Ui.WaitFor(() => shown != null); e.Close(); });
                    Ui.ClickRowButton(Ui.Grid(list), plain, "edit");
                    Assert.Contains(plain, shown);
                    // "100千克" is the seeded quantity 100 joined to its unit 千克.
                    Assert.Contains("100千克", shown);
                }
            }
            finally { AppState.Close(main); }
        });
    
        [Fact]
        public void VoidedLicenceCannotBePrintedOrSaved() => Ui.Run(() =>
        {
            Db.Demo();
            string no = Unique("GM");
            // The licence carries a PDF, so the empty viewer asserted below comes from the status
            // and not from missing data.
            Issue(no, pdf: Pdf("VOID " + no), status: "9109");
            var main = AppState.LogOn();
            try
            {
                using (var d = new Dialogs())
                {
                    var list = AppState.Menu(main, "许可证", "许可证查询打印");
                    Ui.WaitFor(() => Ui.Shows(list, no));
                    // These are nullable so that, if the handler never ran, they stay null and the
                    // tuple comparison fails.
                    bool? print = null, save = null, shown = null;
                    d.When<Check_MyCertEdit>(e =>
                    {
                        print = Ui.Field<Control>(e, "btnPrint").Enabled;
                        save = Ui.Field<Control>(e, "btnSaveToFile").Enabled;
                        shown = Ui.Field<UC_PDFControl_Adobe>(e, "uC_PDFControl_Adobe1").Data != null;
                        e.Close();
                    });
                    Ui.ClickRowButton(Ui.Grid(list), no, "edit");
                    // The only message is the refusal to print: 此证件不能打印，请检查其状态！
                    Assert.Equal("此证件不能打印，请检查其状态！", d.Messages.Single());
                    // Print and save are disabled and no PDF is loaded, even though one was
                    // seeded.
                    Assert.Equal((false, false, false), (print, save, shown));
                }
            }
            finally { AppState.Close(main); }
        });

        /// <summary>Used licences: one filed as used by an approved inbound filing that came down from the platform.</summary>
        static void UsedBy(string no) => Db.Platform("BS_WAREHOUSE_INPUT", new Dictionary<string, object>
        {
            ["ID"] = Guid.NewGuid().ToString(), ["WI_NAME"] = "一号仓库", ["WII_TYPE"] = "0702", ["WII_PC_CATE_CODE"] = "0102", ["WII_PC_CATE_NAME"] = "丙酮",
            ["WII_QTY"] = 40, ["WII_UNIT"] = "千克", ["WII_LICENSE_NO"] = no, ["WII_INPUT_DATE"] = "2024-06-01 10:00:00", ["STATUS"] = "9106", ["SEQ_NO"] = Unique("RK")
        });

        [Fact]
        public void WriteOffOfUsedLicenceIsFiled() => Ui.Run(() =>
        {
            Db.Demo();
            string no = Unique("GM");
            Issue(no);
            // The approved inbound record names the licence, so it counts as used and can be
            // written off.
            UsedBy(no);
            var main = AppState.LogOn();
            try
            {
                // Answer supplies the reply to the 确定提交吗 confirmation so the submit goes through.
                using (var d = new Dialogs().Answer("确定提交吗"))
                {
                    var list = AppState.Menu(main, "许可证", "许可证核销");
                    string shown = null;
                    d.When<CancelAfterVerification_Edit>(e =>
                    {
                        Ui.Field<BCTextBox>(e, "tbCertNumber").Text = no;
                        Ui.Click(Ui.Field<Control>(e, "btnCheck"));
                        // GetData_License is null when the lookup found nothing; shown then stays
                        // null and the number assertion fails.
                        shown = Ui.Field<CommonCtrls.UserCtrls.ApplyCertControl.UCCertInfoForConfirm>(e, "ucCertInfoForConfirm1").GetData_License?.LICENSE_NO;
                        Ui.Field<BCMemoEdit>(e, "tbCause").Text = "已使用完毕";
                        Ui.SaveBar(e, "btnSubmit");
                    });
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    Assert.Equal(no, shown);
                    Assert.Equal("提交成功！", d.Messages.Last());
                    // The filed write-off appears in the list under the licence number.
                    Ui.WaitFor(() => Ui.Shows(list, no));
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void WriteOffIsRefusedUnlessLicenceIsUsedAndOpen() => Ui.Run(() =>
        {
            Db.Demo();
            // Five cases: cancelled and done have their own statuses, unused has no inbound
            // record, pending is used and also has a cancellation application open, and unknown
            // was never issued.
            string cancelled = Unique("GM"), done = Unique("GM"), unused = Unique("GM"), pending = Unique("GM"), unknown = Unique("GM");
            Issue(cancelled, status: "9203");
            Issue(done, status: "9204");
            Issue(unused);
            Issue(pending);
            UsedBy(pending);
            // This open cancellation application for pending is what the expected "already
            // applying for cancellation" message refers to.
            Db.Platform("BS_LOGOUT_APPLY", new Dictionary<string, object> { ["ID"] = Guid.NewGuid().ToString(), ["LICENSE_NO"] = pending, ["STATUS"] = "9102", ["SEQ_NO"] = Unique("ZX") });
            var main = AppState.LogOn();
            try
            {
                using (var d = new Dialogs())
                {
                    var list = AppState.Menu(main, "许可证", "许可证核销");
                    // Each pass registers a fresh handler and opens a new edit form. The foreach
                    // variable is a new variable on each pass, so each lambda sees its own number.
                    foreach (string no in new[] { cancelled, done, unused, pending, unknown })
                    {
                        d.When<CancelAfterVerification_Edit>(e =>
                        {
                            Ui.Field<BCTextBox>(e, "tbCertNumber").Text = no;
                            Ui.Click(Ui.Field<Control>(e, "btnCheck"));
                            Ui.Field<BCMemoEdit>(e, "tbCause").Text = "核销";
                            Ui.SaveBar(e, "btnSubmit");
                            e.Close();
                        });
                        Ui.Click(Ui.Grid(list).Buttons["add"]);
                    }
                    string m = "的许可证/备案证明";
                    // Each refusal produces three messages in order: the specific reason, the
                    // prompt to check the number, then 提交失败！
                    Assert.Equal(new[]
                    {
                        "编号为[" + cancelled + "]" + m + "已被注销，请检查！", "请检查许可证/备案证明编号！", "提交失败！",
                        "编号为[" + done + "]" + m + "已经核销，请检查！", "请检查许可证/备案证明编号！", "提交失败！",
                        "编号为[" + unused + "]" + m + "还未使用，无法核销，请进行注销！", "请检查许可证/备案证明编号！", "提交失败！",
                        "编号为[" + pending + "]" + m + "已经在申请注销中，无法核销！", "请检查许可证/备案证明编号！", "提交失败！",
                        "编号为[" + unknown + "]" + m + "不存在或不是本单位申请的！", "请检查许可证/备案证明编号！", "提交失败！",
                    }, d.Messages);
                    // No write-off row was filed for any of the five numbers; Db.Scalar returns
                    // the count as text.
                    Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM BS_CANAFTERVER_APPLY WHERE LICENSE_NO IN ('" + string.Join("','", cancelled, done, unused, pending, unknown) + "')"));
                }
            }
            finally { AppState.Close(main); }
        });

        /// <summary>An application the enterprise uploaded (it has its business number), in the state the authority has put it.</summary>
        static string Applied(string status)
        {
            // The business number uses the YS prefix; the quantity 30 set below is what the
            // withdrawal test finds copied into BS_APPLY_REVOKED.
            string seq = Unique("YS");
            Db.Platform("BS_TRALICENSE_APPLY", new Dictionary<string, object>
            {
                ["ID"] = Guid.NewGuid().ToString(), ["SEQ_NO"] = seq, ["STATUS"] = status, ["EI_NAME"] = "示范化工有限公司", ["SELL_NAME"] = "东方试剂公司",
                ["ECC_PC_CATE_CODE"] = "0102", ["ECC_PC_CATE_NAME"] = "丙酮", ["ECC_QTY"] = 30, ["ECC_UNIT"] = "千克", ["APPLYDATE"] = "2024-06-01 09:00:00"
            });
            return seq;
        }

        [Fact]
        public void WithdrawalOfPendingApplicationIsFiled() => Ui.Run(() =>
        {
            Db.Demo();
            // An application in status 9102, the one state this test expects to be withdrawable.
            string seq = Applied("9102");
            var main = AppState.LogOn();
            try
            {
                using (var d = new Dialogs().Answer("确定提交吗"))
                {
                    var list = AppState.Menu(main, "许可证", "申请撤销");
                    d.When<FailsToSubmit_CertEdit>(e =>
                    {
                        Ui.Field<BCTextBox>(e, "tbCertNumber").Text = seq;
                        Ui.Click(Ui.Field<Control>(e, "btnCheck"));
                        Ui.Field<BCMemoEdit>(e, "tbCause").Text = "不再运输";
                        // The submit button is clicked directly inside ucSaveControl2.
                        Ui.Click(Ui.Field<Control>(Ui.Field<Control>(e, "ucSaveControl2"), "btnSubmit"));
                    });
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    Assert.Equal("提交成功！", d.Messages.Last());
                    Ui.WaitFor(() => Ui.Shows(list, seq));
                    // The withdrawal record copies the application's quantity of 30.
                    Assert.Equal("30", Db.Scalar("SELECT BS_PC_QTY FROM BS_APPLY_REVOKED WHERE BS_SEQ_NO='" + seq + "'"));
                    // The withdrawal is dated today, not with the application's seeded date.
                    Assert.StartsWith(DateTime.Today.ToString("yyyy-MM-dd"), Ui.Rows(Ui.Grid(list)).Single(r => r["BS_SEQ_NO"] == seq)["APPLYDATE"]);
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void WithdrawalIsRefusedOnceThePoliceHaveTheApplication() => Ui.Run(() =>
        {
            Db.Demo();
            // Four applications in later states, plus an unknown number that was never seeded.
            string accepted = Applied("9103"), audited = Applied("9105"), approved = Applied("9106"), revoked = Applied("9108"), unknown = Unique("YS");
            var main = AppState.LogOn();
            try
            {
                using (var d = new Dialogs())
                {
                    var list = AppState.Menu(main, "许可证", "申请撤销");
                    foreach (string seq in new[] { accepted, audited, approved, revoked, unknown })
                    {
                        d.When<FailsToSubmit_CertEdit>(e =>
                        {
                            Ui.Field<BCTextBox>(e, "tbCertNumber").Text = seq;
                            Ui.Click(Ui.Field<Control>(e, "btnCheck"));
                            // The form closes right after the check without submitting, so each
                            // number yields exactly one message.
                            e.Close();
                        });
                        Ui.Click(Ui.Grid(list).Buttons["add"]);
                    }
                    string m = "的业务申请";
                    // One refusal per number, in the order of the loop.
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
            finally { AppState.Close(main); }
        });
    
        [Fact]
        public void CancellationOfUnusedLicenceIsFiledAndComesBackApproved() => Ui.Run(() =>
        {
            Db.Demo();
            // rainbow is the licence's security number, which this form looks up (the messages
            // call it 彩虹号).
            string no = Unique("GM"), rainbow = Unique("CH");
            Issue(no, security: rainbow);
            // With upload turned on, the filed application is sent to the platform, which
            // Db.Uploaded relies on below.
            var main = AppState.LogOn(upload: true);
            try
            {
                using (var d = new Dialogs().Answer("确定提交吗"))
                {
                    var list = AppState.Menu(main, "许可证", "许可证注销");
                    d.When<DoCancellation>(e =>
                    {
                        // The lookup goes by security number through bcCode and bcButton1 rather
                        // than by licence number.
                        Ui.Field<BCTextBox>(e, "bcCode").Text = rainbow;
                        Ui.Click(Ui.Field<Control>(e, "bcButton1"));
                        Ui.Field<BCMemoEdit>(e, "tbCause").Text = "不再购买";
                        Ui.SaveBar(e, "btnSubmit");
                    });
                    Ui.Click(Ui.Grid(list).Buttons["add"]);
                    Assert.Equal("提交成功！", d.Messages.Last());
                    Ui.WaitFor(() => Ui.Shows(list, rainbow));
                    // The filed application records the licence number, the type code 8001 and the
                    // product name, joined with SQLite's || operator.
                    Assert.Equal(no + "|8001|丙酮", Db.Scalar("SELECT LICENSE_NO||'|'||TYPE||'|'||BS_PC_CATE_NAME FROM BS_LOGOUT_APPLY WHERE SECURITYNUMBER='" + rainbow + "'"));
                    Db.Uploaded("BS_LOGOUT_APPLY", "SECURITYNUMBER='" + rainbow + "'"); // the authority decides what reached the platform
                }
            }
            finally { AppState.Close(main); }

            // the authority approves it on the platform; at the next logon the application shows the decision
            string id = Db.Scalar("SELECT ID FROM BS_LOGOUT_APPLY WHERE SECURITYNUMBER='" + rainbow + "'");
            // The platform copy of the application is moved to status 9106.
            Db.Decide("BS_LOGOUT_APPLY", id, "9106");
            // The approval record points at the application through PID; RESULT 1 is expected to
            // show as 通过 in the approval flow.
            Db.Platform("BS_LICENSE_APPROVAL", new Dictionary<string, object>
            {
                ["ID"] = Guid.NewGuid().ToString(), ["PID"] = id, ["RESULT"] = 1, ["COMMENTS"] = "同意注销", ["DEPT_NAME"] = "示范市公安局", ["USER_NAME"] = "王警官",
                ["CREATEDATE"] = "2024-07-01 10:00:00"
            });
            // A second logon brings the decision and the approval record down.
            main = AppState.LogOn();
            try
            {
                using (var d = new Dialogs())
                {
                    var list = AppState.Menu(main, "许可证", "许可证注销");
                    // The row's status text changes to 已批准 once the decision has arrived.
                    Ui.WaitFor(() => Ui.Rows(Ui.Grid(list)).Any(r => r["SECURITYNUMBER"] == rainbow && r["STATUSSTR"] == "已批准"));
                    string[] flow = null;
                    d.When<DoCancellation>(e =>
                    {
                        // Each approval-flow item becomes its first four columns joined with "|".
                        flow = Ui.Descendants(Ui.Field<Control>(e, "ucApprovalFlow1")).OfType<ListView>().Single().Items.Cast<ListViewItem>()
                            .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(x => x.Text))).ToArray();
                        e.Close();
                    });
                    Ui.ClickRowButton(Ui.Grid(list), rainbow, "edit");
                    // Department, user, result and comment of the single approval record.
                    Assert.Equal(new[] { "示范市公安局|王警官|通过|同意注销" }, flow);
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void CancellationIsRefusedForUsedCancelledVoidedOrPendingLicences() => Ui.Run(() =>
        {
            Db.Demo();
            // Four security numbers and one licence number: voided is looked up by number, the
            // others by security number.
            string cancelled = Unique("CH"), used = Unique("CH"), pending = Unique("CH"), unknown = Unique("CH"), voided = Unique("GM");
            Issue(Unique("GM"), status: "9203", security: cancelled);
            string usedNo = Unique("GM");
            Issue(usedNo, security: used);
            UsedBy(usedNo);
            Issue(Unique("GM"), security: pending);
            // This cancellation application is keyed only by security number, in status 9104.
            Db.Platform("BS_LOGOUT_APPLY", new Dictionary<string, object> { ["ID"] = Guid.NewGuid().ToString(), ["SECURITYNUMBER"] = pending, ["STATUS"] = "9104", ["SEQ_NO"] = Unique("ZX") });
            Issue(voided, status: "9207");
            var main = AppState.LogOn();
            try
            {
                using (var d = new Dialogs())
                {
                    var list = AppState.Menu(main, "许可证", "许可证注销");
                    foreach (string code in new[] { cancelled, used, pending, unknown, voided })
                    {
                        d.When<DoCancellation>(e =>
                        {
                            // Only the voided licence is looked up by licence number, through
                            // tbCertNumber and btnCheck.
                            bool byNumber = code == voided;
                            Ui.Field<BCTextBox>(e, byNumber ? "tbCertNumber" : "bcCode").Text = code;
                            Ui.Click(Ui.Field<Control>(e, byNumber ? "btnCheck" : "bcButton1"));
                            Ui.Field<BCMemoEdit>(e, "tbCause").Text = "注销";
                            Ui.SaveBar(e, "btnSubmit");
                            e.Close();
                        });
                        Ui.Click(Ui.Grid(list).Buttons["add"]);
                    }
                    // m starts with the closing bracket, so each message reads 编号为[code]的彩虹号…
                    string m = "]的彩虹号", refused = "请检查许可证/备案证明编号或彩虹号！";
                    Assert.Equal(new[]
                    {
                        "编号为[" + cancelled + m + "已被注销，请检查！", refused, "提交失败！",
                        "编号为[" + used + m + "已经使用，无法注销，请进行核销！", refused, "提交失败！",
                        "编号为[" + pending + m + "已经在申请注销中，请等待审批！", refused, "提交失败！",
                        "编号为[" + unknown + m + "不存在或不是本单位申请的！", refused, "提交失败！",
                        "编号为[" + voided + "]的许可证/备案证明已作废，无需再注销！", refused, "提交失败！",
                    }, d.Messages);
                    // No cancellation application carries the cause typed in every attempt, so
                    // none was filed.
                    Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM BS_LOGOUT_APPLY WHERE REASON='注销'"));
                }
            }
            finally { AppState.Close(main); }
        });

        [Fact]
        public void UsageReportSumsWhatEachLicenceAllowedAndWhatWasUsed() => Ui.Run(() =>
        {
            Db.Demo();
            // All licences share the batch prefix, so one filter on batch finds exactly this
            // test's licences.
            string batch = Unique("U"), buy = batch + "GM1", done = batch + "GM2", tra = batch + "YS1";
            Issue(buy, qty: 100);
            Issue(done, status: "9204");
            // The transport licence names buy as its TDC_NO and allows 60.
            Issue(tra, type: "8002", tdc: buy, qty: 60);
            // UsedBy files 40 against buy, which makes it used.
            UsedBy(buy);
            // A second inbound record of 25 names both buy and the transport licence tra.
            Db.Platform("BS_WAREHOUSE_INPUT", new Dictionary<string, object>
            {
                ["ID"] = Guid.NewGuid().ToString(), ["WII_TYPE"] = "0702", ["WII_QTY"] = 25, ["WII_LICENSE_NO"] = buy, ["WII_TUNIT_LICENSE_NO"] = tra, ["STATUS"] = "9106"
            });
            var main = AppState.LogOn();
            try
            {
                // Fills the visible query panel's first text box with batch, runs the query and
                // returns the grid rows.
                Func<Form, List<Dictionary<string, string>>> query = f =>
                {
                    var panel = new[] { "ucSenQueryCertRepW1", "ucSenQueryCertRep1" }.Select(n => Ui.Field<Control>(f, n)).Single(p => p.Visible);
                    Ui.Descendants(panel).OfType<TextBox>().First().Text = batch;
                    Ui.Click(Ui.Field<Control>(f, "btnQuery"));
                    return Ui.Rows(Ui.Grid(f));
                };
                var report = AppState.Menu(main, "许可证", "购买证使用情况");
                var rows = query(report);
                // Only buy-type licences are listed, so tra is absent; OrderBy makes the
                // comparison independent of grid order.
                Assert.Equal(new[] { buy, done }, rows.Select(r => r["LICENSE_NO"]).OrderBy(x => x));
                var row = rows.Single(r => r["LICENSE_NO"] == buy);
                // 100 allowed, 60 allowed by transport licences under it, and 65 taken in (40 +
                // 25). STRLSTATUS is expected to read 未使用.
                Assert.Equal("100|60|65|未使用", row["AGREEQTY"] + "|" + row["TRA_AGREE"] + "|" + row["AGREEQTY_INPUT"] + "|" + row["STRLSTATUS"]);
                // done was issued written off, so it counts as written off and buy as not.
                Assert.Equal("已核销数：1个", Ui.Field<BCLabel>(report, "lblCheck").Text);
                Assert.Equal("未核销数：1个", Ui.Field<BCLabel>(report, "lblNoCheck").Text);

                rows = query(AppState.Menu(main, "许可证", "运输证使用情况"));
                // The transport report lists tra with its buy licence, its 60 allowed and only the
                // 25 inbound that names it.
                Assert.Equal(tra + "|" + buy + "|60|25", string.Join("|", rows.Select(r => r["LICENSE_NO"] + "|" + r["BR_LICENSE_NO"] + "|" + r["AGREE_QTY"] + "|" + r["INPUT_QTY"])));
                // No licence of the third type was issued, so that report is empty.
                Assert.Empty(query(AppState.Menu(main, "许可证", "调剂证明使用情况")));
            }
            finally { AppState.Close(main); }
        });

        [Theory]
        [InlineData("购买许可证续表打印", "XuBiao.PDF")]
        [InlineData("运输许可证续表打印", "YunShuTwoXuBiao.pdf")]
        [InlineData("运输备案证明续表打印", "YunShuThreeXuBiao.pdf")]
        public void ContinuationSheetOpensPrintsAndSaves(string item, string file) => Ui.Run(() =>
        {
            Db.Demo();
            // The expected bytes are the sheet file shipped next to the application.
            byte[] shipped = File.ReadAllBytes(Path.Combine(Application.StartupPath, file));
            // These sheets are opened from the main frame through AppState.Frame, not through
            // LogOn.
            var main = AppState.Frame();
            try
            {
                using (var d = new Dialogs())
                {
                    var sheet = AppState.Menu(main, "许可证", item);
                    Assert.Equal(shipped, Ui.Field<UC_PDFControl_Adobe>(sheet, "uC_PDFControl_Adobe1").Data);
                    // Printing is exercised only when a printer is configured; saving is checked
                    // in every case.
                    if (new PrinterSettings().IsValid)
                    {
                        var before = Directory.Exists(PrintedFolder) ? Directory.GetFiles(PrintedFolder) : new string[0];
                        Ui.Click(Ui.Field<Control>(sheet, "btnPrint"));
                        Ui.WaitFor(() => Directory.Exists(PrintedFolder) && Directory.GetFiles(PrintedFolder).Except(before).Any());
                    }
                    d.SaveAs = Path.Combine(Path.GetDirectoryName(Statics.LocalDBFile), "sheet.pdf");
                    Ui.Click(Ui.Field<Control>(sheet, "btnSave"));
                    Assert.Equal(shipped, File.ReadAllBytes(d.SaveAs));
                }
            }
            finally { AppState.Close(main); }
        });
    }
}
