// Stand-in for the platform server's WCF service PISWebService.IBaseInfoAccess (see Program.cs).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.ServiceModel;
using PISWebService;

namespace PisServer
{
    [ServiceBehavior(IncludeExceptionDetailInFaults = true)]
    public class BaseInfoAccess : IBaseInfoAccess
    {
        /// <summary>登录令牌 → EM_ID（下载本地库用）</summary>
        public static readonly ConcurrentDictionary<string, string> Tokens = new ConcurrentDictionary<string, string>();
        public static string BaseUrl;

        public bool TestDB()
        {
            using (var c = Store.Open()) return Store.Scalar(c, "SELECT COUNT(*) FROM PIS_ACCOUNT") != null;
        }

        public LogonInfo Logon(string account, string password)
        {
            using (var c = Store.Open())
            {
                var t = Store.Table(c, "SELECT * FROM PIS_ACCOUNT WHERE ACCOUNT=@p0 AND PWD=@p1", account ?? "", Store.Hash(password));
                Program.Log("logon " + account + (t.Rows.Count > 0 ? " ok" : " refused"));
                return t.Rows.Count > 0 ? Info(c, t.Rows[0]) : null;
            }
        }

        public LogonInfo LogonByCert(string account, string pin, string cert)
        {
            using (var c = Store.Open())
            {
                var t = Store.Table(c, "SELECT * FROM PIS_ACCOUNT WHERE CERT=@p0 AND IFNULL(CERT,'')<>''", cert ?? "");
                Program.Log("logon by cert " + cert + (t.Rows.Count > 0 ? " ok" : " refused"));
                return t.Rows.Count > 0 ? Info(c, t.Rows[0]) : null;
            }
        }

        static LogonInfo Info(SQLiteConnection c, DataRow acc)
        {
            string em = acc["EM_ID"].ToString();
            // its row in use first: change requests it uploaded are rows not in use (ISUSE 0); none in use = locked
            var ei = Store.Table(c, "SELECT * FROM BS_ENTERPRISE_INFO WHERE EM_ID=@p0 ORDER BY IFNULL(ISUSE, 1) DESC, rowid", em);
            if (ei.Rows.Count == 0) throw new FaultException("账号所属企业不存在");
            var r = ei.Rows[0];
            string token = Guid.NewGuid().ToString("N");
            Tokens[token] = em;
            return new LogonInfo
            {
                Token = token,
                UserID = acc["ACCOUNT"].ToString(),
                UserName = acc["USER_NAME"] as string,
                EM_ID = em,
                EM_ID_VER = Convert.ToInt32(Store.Scalar(c, "SELECT COUNT(*) FROM PIS_CHANGE WHERE EM_ID=@p0", em)),
                EI_NAME = r["EI_NAME"] as string,
                EI_CLASS = r["EI_CLASS"] as string,
                OrgName = r["DEPT_NAME"] as string,
                OrgCode = r["DEPT_CODE"] as string,
                OrgSysCode = r["DEPT_SYS_CODE"] as string,
                IsLock = Convert.ToInt32(acc["IS_LOCK"]) != 0 || (r.Table.Columns.Contains("ISUSE") && r["ISUSE"] is long u && u == 0),
                AfterTime = acc["AFTER_TIME"] as string
            };
        }

        public string GetLocalDBUrl(string token)
        {
            if (token == null || !Tokens.ContainsKey(token)) throw new FaultException("未登录");
            return BaseUrl + "db/" + token + "/";
        }

        public UpdateInfo GetLatestVersion(string version)
        {
            Version cur, best = null;
            if (!Version.TryParse(version ?? "", out cur)) cur = new Version(0, 0);
            string file = null, dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update");
            if (Directory.Exists(dir))
                foreach (var f in Directory.GetFiles(dir, "*.zip"))
                    if (Version.TryParse(Path.GetFileNameWithoutExtension(f), out var v) && v > cur && (best == null || v > best))
                    {
                        best = v;
                        file = f;
                    }
            if (file == null) return null;
            var name = Path.GetFileName(file);
            return new UpdateInfo { Version = best.ToString(), FileName = name, Url = BaseUrl + "update/" + Uri.EscapeDataString(name) };
        }

        public string RegisterUser(string account, string password, string eiName, string eiBrNo, string linkman, string phone)
        {
            if (string.IsNullOrWhiteSpace(account) || string.IsNullOrEmpty(password) || string.IsNullOrWhiteSpace(eiName) || string.IsNullOrWhiteSpace(eiBrNo))
                return "账号、密码、单位名称和统一社会信用代码不能为空";
            using (var c = Store.Open())
            using (var tr = c.BeginTransaction())
            {
                if (Store.Scalar(c, "SELECT 1 FROM PIS_ACCOUNT WHERE ACCOUNT=@p0", account.Trim()) != null) return "该账号已被注册";
                if (Store.Scalar(c, "SELECT 1 FROM BS_ENTERPRISE_INFO WHERE EI_BR_NO=@p0", eiBrNo.Trim()) != null) return "该单位已经注册，请使用其账号登录";
                string em = "E" + Store.Next(c, "EM").ToString("0000"), now = Store.Now;
                Store.Insert(c, "BS_ENTERPRISE_INFO", new Dictionary<string, string> {
                    ["ID"] = Guid.NewGuid().ToString(), ["EM_ID"] = em, ["EI_NAME"] = eiName.Trim(), ["EI_BR_NO"] = eiBrNo.Trim(),
                    ["EI_LR_NAME"] = linkman, ["EI_PHONE"] = phone, ["EI_CLASS"] = "C级", ["INPUT_TYPE"] = "1", ["ISUSE"] = "1",
                    ["STATUS"] = "9101", ["CREATEDATE"] = now });
                Store.AddAccount(c, account.Trim(), password, em, linkman, DateTime.Now.AddMonths(3));
                tr.Commit();
                Program.Log("registered " + account + " for " + eiName + " (" + em + ")");
                return "";
            }
        }

        public string Activate(string machineCode, string activeCode)
        {
            Program.Log("activation refused: " + machineCode);
            return "激活失败：激活码无效，请联系主管公安机关获取。";
        }

        public List<ChangedRecord> GetUpdatedRecords(string account, string since)
        {
            var list = new List<ChangedRecord>();
            using (var c = Store.Open())
            {
                string em = EmOf(c, account);
                foreach (DataRow ch in Store.Table(c, "SELECT * FROM PIS_CHANGE WHERE EM_ID=@p0 AND CHANGED>=@p1 ORDER BY CHANGED", em, since ?? "").Rows)
                {
                    string table = ch["TABLE_NAME"].ToString();
                    var t = Store.Table(c, "SELECT * FROM \"" + table + "\" WHERE ID=@p0", ch["ROW_ID"]);
                    if (t.Rows.Count > 0) list.Add(new ChangedRecord { Table = table, Changed = ch["CHANGED"].ToString(), Row = Store.ToRow(t.Rows[0]) });
                }
            }
            return list;
        }

        public string UploadRecord(string account, string table, Dictionary<string, string> row)
        {
            using (var c = Store.Open())
            using (var tr = c.BeginTransaction())
            {
                string em = EmOf(c, account);
                var cols = Store.Columns(c, table ?? "");
                if (cols.Count == 0 || table.StartsWith("PIS_", StringComparison.OrdinalIgnoreCase)) throw new FaultException("不能上传到表 " + table);
                if (row == null || !row.TryGetValue("ID", out var id) || string.IsNullOrEmpty(id)) throw new FaultException("记录缺少ID");
                var rec = new Dictionary<string, string>(row, StringComparer.OrdinalIgnoreCase);
                if (cols.ContainsKey("EM_ID")) rec["EM_ID"] = em;
                var seq = Store.Scalar(c, "SELECT SEQ_NO FROM PIS_CHANGE WHERE TABLE_NAME=@p0 AND ROW_ID=@p1", table.ToUpperInvariant(), id) as string;
                if (seq == null)
                {
                    string year = DateTime.Now.ToString("yyyy");
                    seq = year + Store.Next(c, "SEQ" + year).ToString("000000");
                }
                if (cols.ContainsKey("SEQ_NO")) rec["SEQ_NO"] = seq;
                Store.Insert(c, table, rec);
                Store.Exec(c, "INSERT OR REPLACE INTO PIS_CHANGE VALUES (@p0,@p1,@p2,@p3,@p4)", table.ToUpperInvariant(), id, em, seq, Store.Now);
                tr.Commit();
                Program.Log("upload " + table + " " + id + " -> " + seq);
                return seq;
            }
        }

        static string EmOf(SQLiteConnection c, string account)
        {
            var em = Store.Scalar(c, "SELECT EM_ID FROM PIS_ACCOUNT WHERE ACCOUNT=@p0", account ?? "") as string;
            if (em == null) throw new FaultException("账号不存在");
            return em;
        }
    }
}
