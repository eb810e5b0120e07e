// Stand-in for the platform server (平台服务) the client talks to; it cannot be had, so this plays it on
// loopback only (127.0.0.1): the WCF service PISWebService.IBaseInfoAccess (BasicHttpBinding) at
// http://host:port/BaseInfoAccess, plus plain HTTP downloads of an enterprise's local database
// (/db/<logon token>/...) and of client update packages (/update/<version>.zip from the update/ folder).
// Its data lives in pisserver.db beside the exe (made from Data/schema.sql + Data/seed.sql + a demo
// enterprise "示范化工有限公司", account demo / password demo123, and its warehouse).
// Host and port: entry 002 of setup.dat (default 127.0.0.1:8731), as the client reads it; the first
// command-line argument, if given, is the port.
using System;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.Threading;
using PISWebService;

namespace PisServer
{
    static class Program
    {
        public static void Log(string msg) => Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + msg);

        static void Main(string[] args)
        {
            string[] hp = SetupAddress();
            string port = args.Length > 0 ? args[0] : hp[1];
            Store.Init();
            string baseUrl = "http://" + hp[0] + ":" + port + "/";
            BaseInfoAccess.BaseUrl = baseUrl;

            var binding = new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact, MaxReceivedMessageSize = int.MaxValue, MaxBufferSize = int.MaxValue };
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            var host = new ServiceHost(typeof(BaseInfoAccess));
            host.AddServiceEndpoint(typeof(IBaseInfoAccess), binding, baseUrl + "BaseInfoAccess");
            host.Open();

            var http = new HttpListener();
            http.Prefixes.Add(baseUrl + "db/");
            http.Prefixes.Add(baseUrl + "update/");
            http.Start();
            new Thread(() => Serve(http)) { IsBackground = true }.Start();

            Log("PisServer: " + baseUrl + "BaseInfoAccess (database " + Store.DbFile + ")");
            Thread.Sleep(Timeout.Infinite);
        }

        static string[] SetupAddress()
        {
            var f = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setup.dat");
            if (File.Exists(f))
            {
                var items = File.ReadAllText(f).Trim().Split(',');
                var hp = items[items.Length > 1 ? 1 : 0].Trim().Split(':');
                if (hp.Length > 1) return hp;
            }
            return new[] { "127.0.0.1", "8731" };
        }

        static void Serve(HttpListener http)
        {
            while (http.IsListening)
            {
                var ctx = http.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Answer(ctx));
            }
        }

        static void Answer(HttpListenerContext ctx)
        {
            var res = ctx.Response;
            string tmp = null;
            try
            {
                var parts = ctx.Request.Url.AbsolutePath.Trim('/').Split('/');
                string file = null;
                if (parts.Length >= 2 && parts[0] == "db" && BaseInfoAccess.Tokens.TryGetValue(parts[1], out var em))
                {
                    file = tmp = Path.Combine(Path.GetTempPath(), "pis_" + Guid.NewGuid().ToString("N") + ".db");
                    Store.MakeEnterpriseDB(em, file);
                }
                else if (parts.Length == 2 && parts[0] == "update")
                {
                    file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update", Path.GetFileName(Uri.UnescapeDataString(parts[1])));
                    if (!File.Exists(file)) file = null;
                }
                Log("GET " + ctx.Request.Url.AbsolutePath + (file == null ? " 404" : ""));
                if (file == null)
                {
                    res.StatusCode = 404;
                    return;
                }
                res.ContentType = "application/octet-stream";
                using (var fs = File.OpenRead(file))
                {
                    res.ContentLength64 = fs.Length;
                    fs.CopyTo(res.OutputStream);
                }
            }
            catch (Exception ex)
            {
                Log("HTTP error: " + ex.Message);
                try { res.StatusCode = 500; } catch { }
            }
            finally
            {
                try { res.Close(); } catch { }
                if (tmp != null) try { File.Delete(tmp); } catch { }
            }
        }
    }
}
