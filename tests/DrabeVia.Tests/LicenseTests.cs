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
using ValidateId;
using Xunit;

namespace DrabeVia.Tests
{
    /// <summary>Issue 10: issued licences, brought down from the platform at logon, and the jobs done on them.</summary>
    [Collection("app")]
    public class LicenseTests
    {
        static readonly string ServerDb = Path.Combine(PisServerFixture.TempRoot, "server", "pisserver.db");

        /// <summary>The authority issues a licence on the platform: a BS_LICENSE row of the demo enterprise and its change stamp.</summary>
        static string Issue(string no, string type = "8001", byte[] pdf = null, string status = "9201", string security = null, string tdc = null)
        {
            string id = Guid.NewGuid().ToString();
            using (var c = new SQLiteConnection("Data Source=" + ServerDb))
            {
                c.Open();
                var cmd = new SQLiteCommand("INSERT INTO BS_LICENSE (ID,EM_ID,LICENSE_NO,TYPE,TYPE_CODE,STATUS,STATUS_TYPE,PRINT_NUMBER,DATA,TDC_NO,SECURITYNUMBER,"
                    + "BUY_NAME,SELL_NAME,PC_CATE_CODE,PC_CATE_NAME,PC_QTY,PC_UNIT,ADATE,VALID_BEGIN,VALID_END,VALID_TIMES) VALUES (@id,'E0001',@no,@t,@tc,@s,"
                    + "(SELECT DD_NAME FROM SYS_DATA_DICT WHERE DD_CODE=@s),0,@pdf,@tdc,@sn,'示范化工有限公司','东方试剂公司','0102','丙酮',100,'千克',"
                    + "'2024-05-01 00:00:00','2024-05-01 00:00:00','2024-08-01 00:00:00','1');"
                    + "INSERT OR REPLACE INTO PIS_CHANGE VALUES ('BS_LICENSE',@id,'E0001',NULL,@now)", c);
                foreach (var p in new Dictionary<string, object> { ["@id"] = id, ["@no"] = no, ["@t"] = type == "8001" ? "购买" : type == "8002" ? "运输" : "调剂",
                    ["@tc"] = type, ["@s"] = status, ["@pdf"] = pdf, ["@tdc"] = tdc ?? no, ["@sn"] = security, ["@now"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") })
                    cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
            return id;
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

        /// <summary>Logs on again through frmLogon (the client brings down what changed on the platform) and returns the main frame.</summary>
        static frmMain LogOn()
        {
            AppState.Reset();
            Statics.IsExit = false;
            var f = Ui.Open(new frmLogon());
            Ui.Field<BCTextBox>(f, "txtAccount").Text = "demo";
            Ui.Field<BCTextBox>(f, "txtPwd").Text = "demo123";
            Ui.Click(Ui.Field<Control>(f, "lblLogon"));
            Ui.WaitFor(() => f.IsDisposed && Application.OpenForms.OfType<frmMain>().Any(), 60000);
            return Application.OpenForms.OfType<frmMain>().Last();
        }

        static void Close(frmMain m)
        {
            Statics.IsExit = true;
            m.Dispose();
            AppState.Reset();
        }

        /// <summary>Clicks 许可证 → item in the main frame's menu and returns the form opened in the new tab.</summary>
        static Form Menu(frmMain m, string item)
        {
            var top = Ui.Field<MenuStrip>(m, "menuStrip1").Items.Cast<ToolStripItem>().Single(i => i.Text == "许可证");
            ((ToolStripMenuItem)top).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
            Application.DoEvents();
            return (Form)Ui.Field<TabControl>(m, "tabForms").SelectedTab.Tag;
        }

        static IEnumerable<Control> Descendants(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

        static string PrintedFolder => Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");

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
    }
}
