/*
 * Displays a PDF held as bytes by writing it to a fresh temporary folder and running pdftoppm to
 * render each page as a PNG. The pages are loaded into memory and shown in a vertical scrolling
 * panel. Printing uses the in-memory page images, while Save As writes the raw bytes, so Data is
 * the single input both depend on. Every new Data value first removes the previous pages and
 * folder through DeleteTempPdf, which Dispose also calls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;

namespace CommonCtrls.ExtendCtls
{
    /// <summary>
    /// 显示、打印、另存 PDF（证件、续表、年报）。原控件承载 Adobe Reader；这里把 PDF 复制到临时文件夹，
    /// 由 poppler-utils 的 pdftoppm 把各页转成图片显示，打印经 PrintDocument 逐页送到默认打印机，另存为复制 PDF。
    /// </summary>
    public class UC_PDFControl_Adobe : BCUserControl
    {
        /// <summary>
        /// This is the resolution passed to pdftoppm. Printing converts pixels back to hundredths
        /// of an inch with the same value, so a page prints at its rendered size.
        /// </summary>
        const int Dpi = 96;
        readonly FlowLayoutPanel pnlPages = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.Gray };
        readonly List<Image> pages = new List<Image>();
        byte[] data;
        string tempDir;
        /// <summary>
        /// Used as the print job name and the default Save As file name. setPafPath replaces it,
        /// while setting Data directly keeps the previous name.
        /// </summary>
        string fileName = "证件.pdf";

        public UC_PDFControl_Adobe()
        {
            Controls.Add(pnlPages);
        }

        /// <summary>要显示的 PDF 内容；null 清空</summary>
        public byte[] Data
        {
            get { return data; }
            set
            {
                data = value;
                ShowPdf();
            }
        }

        /// <summary>显示文件 path 中的 PDF；文件不存在时清空（如 Adobe 控件的 LoadFile）</summary>
        public void setPafPath(string path)
        {
            // Backslashes are turned into slashes so that GetFileName finds the name whichever
            // separator the path uses.
            fileName = Path.GetFileName(path.Replace('\\', '/'));
            Data = File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        void ShowPdf()
        {
            // The old pages and folder are removed before the null check, so assigning null leaves
            // the panel empty.
            DeleteTempPdf();
            if (data == null) return;
            tempDir = Path.Combine(Path.GetTempPath(), "pdfview-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tempDir);
            string pdf = Path.Combine(tempDir, "doc.pdf");
            File.WriteAllBytes(pdf, data);
            // Pages are written as tempDir/page-N.png at the Dpi resolution.
            ProcessStartInfo psi = new ProcessStartInfo("pdftoppm", "-r " + Dpi + " -png \"" + pdf + "\" \"" + Path.Combine(tempDir, "page") + "\"")
            {
                UseShellExecute = false, CreateNoWindow = true, RedirectStandardError = true
            };
            string error;
            int exit;
            using (Process p = Process.Start(psi))
            {
                // Standard error is read to the end before WaitForExit, so a full pipe cannot
                // block the child process.
                error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                exit = p.ExitCode;
            }
            // A failed render throws out of the Data setter, with pdftoppm's error text in the
            // message.
            if (exit != 0) throw new InvalidOperationException("PDF 无法显示：" + error.Trim());
            // page-1.png, page-2.png ...（页数多时编号补零），按页号排序
            foreach (string f in Directory.GetFiles(tempDir, "page-*.png").OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f).Substring(5))))
            {
                // Each file is copied into a new Bitmap and the file image is disposed at once, so
                // the PNG is not held open and the folder can be deleted later. A file named
                // page-07.png sorts as 7, because Substring(5) drops "page-" and int.Parse accepts
                // the leading zero.
                using (Image img = Image.FromFile(f)) pages.Add(new Bitmap(img));
                pnlPages.Controls.Add(new PictureBox { Image = pages[pages.Count - 1], SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(8) });
            }
        }

        /// <summary>把各页送到默认打印机；没有可用打印机时抛出异常</summary>
        public void PrintPDF()
        {
            if (pages.Count == 0) throw new InvalidOperationException("没有可打印的内容");
            using (PrintDocument doc = new PrintDocument { DocumentName = fileName })
            {
                // Checked before printing, so a missing default printer surfaces as
                // InvalidPrinterException.
                if (!doc.PrinterSettings.IsValid) throw new InvalidPrinterException(doc.PrinterSettings);
                // StandardPrintController prints without showing the progress dialog that the
                // default controller displays.
                doc.PrintController = new StandardPrintController();
                int next = 0;
                doc.PrintPage += (s, e) =>
                {
                    // 按原尺寸（页面单位 1/100 英寸）居中，超出可打印区时等比缩小
                    Image img = pages[next++];
                    // Converts pixels to hundredths of an inch. For example, a 794-pixel-wide
                    // image at 96 dpi becomes 827, about 8.27 inches.
                    float w = img.Width * 100f / Dpi, h = img.Height * 100f / Dpi;
                    // The scale is capped at 1, so images are never enlarged. Taking the smaller
                    // of the width and height ratios keeps the aspect ratio.
                    float scale = Math.Min(1f, Math.Min(e.PageBounds.Width / w, e.PageBounds.Height / h));
                    e.Graphics.DrawImage(img, (e.PageBounds.Width - w * scale) / 2, (e.PageBounds.Height - h * scale) / 2, w * scale, h * scale);
                    // next advances once per page, so printing stops after the last image.
                    e.HasMorePages = next < pages.Count;
                };
                doc.Print();
            }
        }

        /// <summary>另存为 PDF 文件</summary>
        public void SavePDF()
        {
            SavePDF1();
        }

        /// <summary>另存为 PDF 文件；用户取消或没有内容时返回 false</summary>
        public bool SavePDF1()
        {
            // With nothing loaded, no dialog is shown.
            if (data == null) return false;
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "PDF文件(*.pdf)|*.pdf", FileName = fileName, Title = "另存为" })
            {
                if (dlg.ShowDialog(FindForm()) != DialogResult.OK) return false;
                File.WriteAllBytes(dlg.FileName, data);
                return true;
            }
        }

        /// <summary>删除显示用的临时文件</summary>
        public void DeleteTempPdf()
        {
            // The list is copied first because disposing a control removes it from the collection
            // being enumerated.
            foreach (Control c in pnlPages.Controls.Cast<Control>().ToList()) c.Dispose();
            foreach (Image img in pages) img.Dispose();
            pages.Clear();
            if (tempDir != null && Directory.Exists(tempDir)) Directory.Delete(tempDir, true);
            tempDir = null;
        }

        protected override void Dispose(bool disposing)
        {
            // Runs only on explicit disposal, so the images and controls are not touched from a
            // finalizer.
            if (disposing) DeleteTempPdf();
            base.Dispose(disposing);
        }
    }

    /// <summary>PDF 显示控件的另一名称（协议阅读等处使用）</summary>
    public class UCPDFControl : UC_PDFControl_Adobe
    {
    }
}
