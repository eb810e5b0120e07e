/*
 * Downloads a client update package on a background thread, then either leaves it at the chosen
 * save path or unpacks it over the program directory and restarts. Showing the form triggers
 * Start, which hands the URL and Target to DownloadFile. The download's progress, failure message
 * and completion are passed back to the UI thread with BeginInvoke. Completion runs Downloaded,
 * which installs from the temporary file, deletes it and restarts. Any failure ends in Finish,
 * which shows the message and closes the form.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;
using WebAccess;

namespace ValidateId
{
    /// <summary>
    /// 客户端更新：下载服务器提供的更新包（zip），解压到程序目录后重启；或只保存到指定位置
    /// </summary>
    public class frmUpdate : Form
    {
        private readonly LocalDataDll dataDll;
        private readonly bool saveOnly;
        private readonly string savePath;
        private readonly Label lblStatus = new Label { Location = new Point(20, 20), Size = new Size(360, 20) };
        private readonly ProgressBar bar = new ProgressBar { Location = new Point(20, 50), Size = new Size(360, 20) };

        public frmUpdate(LocalDataDll dataDll) : this(dataDll, false, null)
        {
        }

        public frmUpdate(LocalDataDll dataDll, bool saveOnly, string savePath)
        {
            this.dataDll = dataDll;
            this.saveOnly = saveOnly;
            this.savePath = savePath;
            Text = "软件更新 " + dataDll.Version;
            ClientSize = new Size(400, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            Controls.Add(lblStatus);
            Controls.Add(bar);
            lblStatus.Text = "正在下载更新文件...";
            // Starting from Shown rather than from the constructor lets the window and its handle
            // exist before the download thread can raise events, and BeginInvoke needs that
            // handle.
            Shown += delegate { Start(); };
        }

        /// <summary>
        /// Where the package is written: the caller's savePath in save-only mode, otherwise the
        /// update's file name in the user's temp folder, which Downloaded deletes after installing.
        /// </summary>
        private string Target
        {
            get { return saveOnly ? savePath : Path.Combine(Path.GetTempPath(), dataDll.FileName); }
        }

        private void Start()
        {
            DownloadFile df = new DownloadFile(dataDll.Url, Target);
            // The events arrive on the download thread, so each UI change goes through
            // BeginInvoke. The progress value is read from the static DownloadFile.Position, which
            // holds a percentage from 0 to 100.
            df.OnProgress += delegate { BeginInvoke(new MethodInvoker(delegate { bar.Value = DownloadFile.Position; })); };
            df.OnRunMsg += delegate(string msg) { BeginInvoke(new MethodInvoker(delegate { Finish(msg); })); };
            df.OnEnd += delegate { BeginInvoke(new MethodInvoker(Downloaded)); };
            // As a background thread, the download does not keep the process alive if the
            // application closes mid-download.
            new Thread(df.Run) { IsBackground = true }.Start();
        }

        private void Downloaded()
        {
            bar.Value = 100;
            if (saveOnly)
            {
                Finish("更新文件已保存到 " + savePath);
                return;
            }
            try
            {
                lblStatus.Text = "正在安装更新...";
                Install(Target, Application.StartupPath);
                File.Delete(Target);
            }
            catch (Exception ex)
            {
                Finish("安装更新失败：" + ex.Message);
                return;
            }
            MessageBox.Show("已更新到版本 " + dataDll.Version + "，程序将重新启动。", "软件更新");
            Restart();
        }

        /// <summary>解压到程序目录；正在使用的旧文件先改名为 .old</summary>
        private static void Install(string zip, string dir)
        {
            // The trailing separator makes the prefix test strict. For root C:\App\, an entry that
            // resolves to C:\AppX\a.dll does not start with it and is skipped, as is any entry
            // that climbs out through "..".
            string root = Path.GetFullPath(dir) + Path.DirectorySeparatorChar;
            using (ZipArchive archive = new ZipArchive(File.OpenRead(zip)))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    // Directory entries have an empty Name and are skipped; their folders are
                    // created from the paths of the files inside them.
                    if (entry.Name == "") continue;
                    string dest = Path.GetFullPath(Path.Combine(root, entry.FullName.Replace('\\', '/')));
                    if (!dest.StartsWith(root)) continue;
                    Directory.CreateDirectory(Path.GetDirectoryName(dest));
                    if (File.Exists(dest))
                    {
                        if (File.Exists(dest + ".old")) File.Delete(dest + ".old");
                        // Renaming instead of overwriting lets files held open by the running
                        // program be replaced. A leftover .old file from an earlier update is
                        // removed first so the move cannot collide.
                        File.Move(dest, dest + ".old");
                    }
                    using (Stream input = entry.Open())
                    using (FileStream output = File.Create(dest))
                    {
                        input.CopyTo(output);
                    }
                }
            }
        }

        private void Finish(string msg)
        {
            lblStatus.Text = msg;
            MessageBox.Show(msg, "软件更新");
            Close();
        }

        private static void Restart()
        {
            // Under Mono, Application.Restart is not used: the executable is relaunched through
            // the mono host and the current process exits.
            if (Type.GetType("Mono.Runtime") != null)
            {
                Process.Start("mono", "\"" + Application.ExecutablePath + "\"");
                Environment.Exit(0);
            }
            Application.Restart();
        }
    }
}
