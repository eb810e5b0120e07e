// Stand-in for the platform server's database: one SQLite file beside PisServer.exe (see Program.cs).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PisServer
{
    static class Store
    {
        static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string DbFile = Path.Combine(Dir, "pisserver.db");
        public static readonly object Sync = new object();

        public static string Now => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        public static SQLiteConnection Open(string file = null)
        {
            var c = new SQLiteConnection("Data Source=" + (file ?? DbFile));
            c.Open();
            return c;
        }

        public static void Exec(SQLiteConnection c, string sql, params object[] args)
        {
            using (var cmd = Cmd(c, sql, args)) cmd.ExecuteNonQuery();
        }

        public static object Scalar(SQLiteConnection c, string sql, params object[] args)
        {
            using (var cmd = Cmd(c, sql, args))
            {
                var o = cmd.ExecuteScalar();
                return o == DBNull.Value ? null : o;
            }
        }

        public static DataTable Table(SQLiteConnection c, string sql, params object[] args)
        {
            using (var cmd = Cmd(c, sql, args))
            using (var r = cmd.ExecuteReader())
            {
                var t = new DataTable();
                t.Load(r);
                return t;
            }
        }

        static SQLiteCommand Cmd(SQLiteConnection c, string sql, object[] args)
        {
            var cmd = new SQLiteCommand(sql, c);
            for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            return cmd;
        }

        public static string Hash(string pwd)
        {
            using (var sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(pwd ?? ""))).Replace("-", "");
        }

        /// <summary>建库：schema.sql + seed.sql（客户端同一份）</summary>
        public static void MakeBaseDB(SQLiteConnection c)
        {
            foreach (var f in new[] { "schema.sql", "seed.sql" })
            {
                var p = Path.Combine(Dir, "Data", f);
                if (File.Exists(p)) Exec(c, File.ReadAllText(p));
            }
        }

        public static void Init()
        {
            using (var c = Open())
            {
                if (Columns(c, "PIS_ACCOUNT").Count > 0) return;
                using (var tr = c.BeginTransaction())
                {
                    MakeBaseDB(c);
                    Exec(c, @"CREATE TABLE PIS_ACCOUNT (ACCOUNT TEXT PRIMARY KEY COLLATE NOCASE, PWD TEXT, EM_ID TEXT, USER_NAME TEXT,
                        CERT TEXT, IS_LOCK INTEGER DEFAULT 0, AFTER_TIME TEXT, CREATEDATE TEXT);
                      CREATE TABLE PIS_SEQ (NAME TEXT PRIMARY KEY, NO INTEGER);
                      CREATE TABLE PIS_CHANGE (TABLE_NAME TEXT, ROW_ID TEXT, EM_ID TEXT, SEQ_NO TEXT, CHANGED TEXT, PRIMARY KEY (TABLE_NAME, ROW_ID));");
                    Seed(c);
                    tr.Commit();
                }
            }
        }

        static void Seed(SQLiteConnection c)
        {
            string em = "E0001", now = Now;
            // 主管公安机关：seed 中最下级的一个
            var org = Columns(c, "SYS_ORG").Count > 0
                ? Table(c, "SELECT * FROM SYS_ORG ORDER BY LENGTH(O_SYS_CODE) DESC, ID LIMIT 1") : new DataTable();
            string deptName = "示范市公安局", deptCode = "000000000000", deptSys = "00";
            if (org.Rows.Count > 0)
            {
                var r = org.Rows[0];
                deptName = Str(r, "O_NAME") ?? deptName; deptCode = Str(r, "O_CODE") ?? deptCode; deptSys = Str(r, "O_SYS_CODE") ?? deptCode;
            }
            Insert(c, "BS_ENTERPRISE_INFO", new Dictionary<string, string> {
                ["ID"] = Guid.NewGuid().ToString(), ["EM_ID"] = em, ["EI_NAME"] = "示范化工有限公司", ["EI_TYPE"] = "0103",
                ["EI_SUB_TYPE"] = "010301", ["EI_CLASS"] = "A级", ["EI_BR_NO"] = "91440104MA5X000001", ["EI_PHONE"] = "020-80000001",
                ["EI_ADDRESS"] = "广州市越秀区示范路1号", ["EI_LR_NAME"] = "张明", ["EI_LR_IDTYPE"] = "0201", ["EI_LR_IDNAME"] = "身份证",
                ["EI_LR_IDNO"] = "440104198001010011", ["DEPT_NAME"] = deptName, ["DEPT_CODE"] = deptCode, ["DEPT_SYS_CODE"] = deptSys,
                ["DOC_TYPE"] = "营业执照", ["INPUT_TYPE"] = "3", ["ISUSE"] = "1", ["STATUS"] = "9106", ["CREATEDATE"] = now });
            Insert(c, "BS_WAREHOUSE_INFO", new Dictionary<string, string> {
                ["ID"] = Guid.NewGuid().ToString(), ["EM_ID"] = em, ["WI_NAME"] = "一号仓库", ["WI_TYPE"] = "自有仓库", ["WI_STATUS"] = "1",
                ["WI_CUSTODIAN_NAME"] = "李强", ["WI_CUSTODIAN_PHONE"] = "13800000001", ["Dept"] = deptName,
                ["STATUS"] = "9106", ["CREATEDATE"] = now });
            // 本企业使用的化学品
            if (Columns(c, "SYS_CHEMICALS_CATE").Count > 0)
                foreach (DataRow r in Table(c, "SELECT CC_CODE, CC_NAME FROM SYS_CHEMICALS_CATE WHERE CC_NAME IN ('甲苯','丙酮','盐酸') ORDER BY CC_CODE").Rows)
                    Insert(c, "BS_ENTERPRISE_CCATE", new Dictionary<string, string> {
                        ["ID"] = Guid.NewGuid().ToString(), ["EM_ID"] = em, ["ORG_TYPE_CODE"] = "0103",
                        ["ECC_PC_CATE_CODE"] = r[0].ToString(), ["ECC_PC_CATE_NAME"] = r[1].ToString(), ["ISUSE"] = "1" });
            AddAccount(c, "demo", "demo123", em, "张明", DateTime.Now.AddYears(1));
            Exec(c, "INSERT INTO PIS_SEQ VALUES ('EM', 1)");
        }

        /// <summary>账号（口令存散列）；企业用户表 SYS_ENTERPRISE_USER 随企业本地库下发</summary>
        public static void AddAccount(SQLiteConnection c, string account, string pwd, string em, string userName, DateTime after)
        {
            Exec(c, "INSERT INTO PIS_ACCOUNT (ACCOUNT,PWD,EM_ID,USER_NAME,AFTER_TIME,CREATEDATE) VALUES (@p0,@p1,@p2,@p3,@p4,@p5)",
                account, Hash(pwd), em, userName, after.ToString("yyyy-MM-dd 00:00:00"), Now);
            Insert(c, "SYS_ENTERPRISE_USER", new Dictionary<string, string> { ["ID"] = account, ["EM_ID"] = em, ["USER_NAME"] = userName });
        }

        static string Str(DataRow r, string col) =>
            r.Table.Columns.Contains(col) && r[col] != DBNull.Value ? r[col].ToString() : null;

        /// <summary>表的列名→声明类型（不存在的表返回空）</summary>
        public static Dictionary<string, string> Columns(SQLiteConnection c, string table, string schema = "main")
        {
            var cols = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (Scalar(c, "SELECT name FROM " + schema + ".sqlite_master WHERE type='table' AND name=@p0 COLLATE NOCASE", table) == null) return cols;
            foreach (DataRow r in Table(c, "PRAGMA " + schema + ".table_info(\"" + table + "\")").Rows)
                cols[r["name"].ToString()] = r["type"].ToString().ToUpperInvariant();
            return cols;
        }

        /// <summary>按表中实有的列写入一行（BLOB 列的值是 base64）</summary>
        public static void Insert(SQLiteConnection c, string table, Dictionary<string, string> row)
        {
            var cols = Columns(c, table);
            var names = new List<string>();
            var args = new List<object>();
            foreach (var kv in row)
            {
                if (!cols.TryGetValue(kv.Key, out var type)) continue;
                names.Add("\"" + kv.Key + "\"");
                args.Add(kv.Value == null ? null : type == "BLOB" ? (object)Convert.FromBase64String(kv.Value) : kv.Value);
            }
            if (names.Count == 0) return;
            var ps = new List<string>();
            for (int i = 0; i < names.Count; i++) ps.Add("@p" + i);
            Exec(c, "INSERT OR REPLACE INTO \"" + table + "\" (" + string.Join(",", names) + ") VALUES (" + string.Join(",", ps) + ")", args.ToArray());
        }

        public static Dictionary<string, string> ToRow(DataRow r)
        {
            var d = new Dictionary<string, string>();
            foreach (DataColumn col in r.Table.Columns)
            {
                var v = r[col];
                d[col.ColumnName] = v == DBNull.Value ? null
                    : v is byte[] b ? Convert.ToBase64String(b)
                    : Convert.ToString(v, CultureInfo.InvariantCulture);
            }
            return d;
        }

        public static long Next(SQLiteConnection c, string name)
        {
            lock (Sync)
            {
                Exec(c, "INSERT OR IGNORE INTO PIS_SEQ VALUES (@p0, 0)", name);
                Exec(c, "UPDATE PIS_SEQ SET NO = NO + 1 WHERE NAME=@p0", name);
                return Convert.ToInt64(Scalar(c, "SELECT NO FROM PIS_SEQ WHERE NAME=@p0", name));
            }
        }

        /// <summary>企业本地库：schema + seed + 该企业（EM_ID）在各表中的记录</summary>
        public static void MakeEnterpriseDB(string emId, string file)
        {
            if (File.Exists(file)) File.Delete(file);
            using (var d = Open(file))
            using (var tr = d.BeginTransaction())
            {
                MakeBaseDB(d);
                tr.Commit();
            }
            using (var c = Open())
            {
                Exec(c, "ATTACH DATABASE @p0 AS e", file);
                try
                {
                    foreach (DataRow t in Table(c, "SELECT name FROM e.sqlite_master WHERE type='table'").Rows)
                    {
                        string name = t[0].ToString();
                        var local = Columns(c, name, "e");
                        var cols = Columns(c, name);
                        if (!cols.ContainsKey("EM_ID") || !local.ContainsKey("EM_ID")) continue;
                        var common = new List<string>();
                        foreach (var k in local.Keys) if (cols.ContainsKey(k)) common.Add("\"" + k + "\"");
                        string list = string.Join(",", common);
                        Exec(c, "INSERT OR REPLACE INTO e.\"" + name + "\" (" + list + ") SELECT " + list + " FROM main.\"" + name + "\" WHERE EM_ID=@p0", emId);
                    }
                }
                finally { Exec(c, "DETACH DATABASE e"); }
            }
        }
    }
}
