/*
 * Downloads one URL to a local path on the thread that calls Run. The data goes to a .part file
 * first, which is renamed only after the whole body has arrived. Listeners learn of the start,
 * percentage changes, completion or a failure message through four events, all raised on the
 * downloading thread. Progress is kept in the static Position field, which is shared by every
 * instance.
 */
using System;
using System.IO;
using System.Net;

namespace WebAccess
{
    public delegate void Begin();
    public delegate void End();
    public delegate void Progress();
    public delegate void RunMsg(string msg);

    /// <summary>
    /// HTTP 下载文件（在线程中 Run）：先写 localPath.part，完成后改名为 localPath
    /// </summary>
    public class DownloadFile
    {
        private readonly string url;
        private readonly string localPath;

        /// <summary>已下载百分比</summary>
        public static int Position;

        public event Begin OnBegin;
        public event End OnEnd;
        public event Progress OnProgress;
        public event RunMsg OnRunMsg;

        public DownloadFile(string url, string localPath)
        {
            this.url = url;
            this.localPath = localPath;
        }

        public void Run()
        {
            string part = localPath + ".part";
            Position = 0;
            try
            {
                if (OnBegin != null) OnBegin();
                string dir = Path.GetDirectoryName(Path.GetFullPath(localPath));
                Directory.CreateDirectory(dir);
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Timeout = 60000;
                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
                using (Stream input = res.GetResponseStream())
                using (FileStream output = File.Create(part))
                {
                    long total = res.ContentLength, done = 0;
                    byte[] buf = new byte[64 * 1024];
                    int n, last = -1;
                    while ((n = input.Read(buf, 0, buf.Length)) > 0)
                    {
                        output.Write(buf, 0, n);
                        done += n;
                        // Gives the integer percentage of bytes received; for example, 3 MB of 12
                        // MB gives 25. Without a Content-Length (-1), it stays 0.
                        Position = total > 0 ? (int)(done * 100 / total) : 0;
                        // The event is raised only when the whole percentage changes, so a large
                        // file fires about a hundred progress events instead of one per 64 KB
                        // block.
                        if (Position != last && OnProgress != null) OnProgress();
                        last = Position;
                    }
                    // A body shorter than the announced length is treated as a failure, so the
                    // truncated .part file never replaces the target.
                    if (total > 0 && done < total) throw new IOException("下载不完整");
                }
                // File.Move does not overwrite, so an existing target is deleted first.
                if (File.Exists(localPath)) File.Delete(localPath);
                File.Move(part, localPath);
                Position = 100;
                if (OnEnd != null) OnEnd();
            }
            catch (Exception ex)
            {
                // Cleanup failures are ignored so that the original error still reaches OnRunMsg.
                try { if (File.Exists(part)) File.Delete(part); } catch (IOException) { }
                if (OnRunMsg != null) OnRunMsg("下载失败：" + ex.Message);
            }
        }
    }
}
