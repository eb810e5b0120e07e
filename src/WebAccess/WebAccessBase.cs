using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Elvonex.Data;
using KernelUtils;
using PIS.Entities;
using PIS.Utils;
using PISWebService;

namespace WebAccess
{
    /// <summary>
    /// 本地库访问基类：实体类名 = 表/视图名，属性 = 列，ID 为主键。
    /// 读取用 ReadType（可为视图 VL_*），写入用 WriteType（基表 BS_*）。
    /// </summary>
    public class WebAccessBase
    {
        /// <summary>草稿（保存）</summary>
        public static readonly string StatusDraft = Helper.GetEnumStr(SysEnums.ApplyStatus._9101);
        /// <summary>已提交，待上报/待公安受理（可撤销，9103 起为公安端已受理）</summary>
        public const string StatusSubmitted = "9102";
        /// <summary>
        /// Used for both stored and uploaded dates. Text in this format sorts in time order.
        /// </summary>
        const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        protected readonly object Owner;
        protected readonly Type ReadType;
        protected readonly Type WriteType;

        QueryEnd onQueryEnd;

        /// <summary>查询结束；同一处理方法只挂一次（列表每次查询、刷新都会再挂一次）</summary>
        public event QueryEnd OnQueryEnd
        {
            // Removing before adding means the same handler is never attached twice. Subscribing
            // again still gives one call per result.
            add { onQueryEnd -= value; onQueryEnd += value; }
            remove { onQueryEnd -= value; }
        }

        public WebAccessBase() : this(null) { }
        public WebAccessBase(object owner) : this(owner, null, null) { }
        protected WebAccessBase(object owner, Type readType, Type writeType)
        {
            Owner = owner;
            ReadType = readType;
            // The write type falls back to the read type. When both are null, Select throws and
            // Save1 and Dele1 use the entity's own type.
            WriteType = writeType ?? readType;
        }

        #region 查询
        /// <summary>异步查询，结果在所有者的界面线程上经 OnQueryEnd 返回</summary>
        public void Query(string where)
        {
            RunAsync(() => Query1(where));
        }

        public void Query(string where, int skip, int top, string orderField)
        {
            RunAsync(() => Query1(where, skip, top, orderField));
        }

        public List<object> Query1(string where)
        {
            return Select(ReadType, where, null);
        }

        /// <summary>分页查询，按 orderField 倒序（最新在前）</summary>
        public List<object> Query1(string where, int skip, int top, string orderField)
        {
            // LIMIT top OFFSET skip, so skip 20 with top 10 returns rows 21 through 30. orderField
            // is inserted as is and must be a column name.
            return Select(ReadType, where, " ORDER BY " + orderField + " DESC LIMIT " + top + " OFFSET " + skip);
        }

        /// <summary>按 ID 从基表取一条</summary>
        public object GetOneByID(string id)
        {
            // Reads the base table, not the view, and attaches children when WithChildren is set.
            return Children(Select(WriteType, "ID='" + (id ?? "").Replace("'", "''") + "'", null).FirstOrDefault());
        }

        public object GetApply(string where)
        {
            // LIMIT 1 is appended after the condition, so the condition may end with ORDER BY.
            return Children(Select(WriteType, where, " LIMIT 1").FirstOrDefault());
        }

        /// <summary>后台线程查询；结果经所有者（或调用时的界面线程上下文）回到界面线程</summary>
        protected void RunAsync(Func<List<object>> query)
        {
            Control owner = Owner as Control;
            // The owner and context are captured on the calling thread. Reading Current inside the
            // pool callback would give the pool's context instead.
            SynchronizationContext context = SynchronizationContext.Current;
            ThreadPool.QueueUserWorkItem(delegate
            {
                List<object> result = null;
                Exception error = null;
                try { result = query(); }
                catch (Exception ex) { error = ex; }
                MethodInvoker raise = delegate
                {
                    // The failure is re-thrown wherever raise runs, and handlers are not called.
                    // With no owner and no context, that is the pool thread.
                    if (error != null) throw new InvalidOperationException("查询失败：" + error.Message, error);
                    QueryEnd h = onQueryEnd;
                    if (h != null) h(result);
                };
                // A disposed owner drops the result. An owner without a handle falls back to the
                // captured context.
                if (owner != null && owner.IsDisposed) return;
                if (owner != null && owner.IsHandleCreated) owner.BeginInvoke(raise);
                else if (context != null) context.Post(delegate { raise(); }, null);
                else raise();
            });
        }

        public static List<T> Select<T>(string where) where T : new()
        {
            return Select(typeof(T), where, null).Cast<T>().ToList();
        }

        /// <summary>
        /// Columns map to properties case-insensitively, once per call. Read-only and non-simple
        /// properties are skipped. The tail goes after the normalized condition.
        /// </summary>
        public static List<object> Select(Type type, string where, string tail)
        {
            if (type == null) throw new InvalidOperationException("没有绑定实体类型");
            DataTable dt = SqliteHelper.ExecuteDataTable("SELECT * FROM " + type.Name + " WHERE "
                + SqliteHelper.NormalizeWhere(where) + tail);
            PropertyInfo[] map = new PropertyInfo[dt.Columns.Count];
            for (int i = 0; i < map.Length; i++)
            {
                PropertyInfo p = type.GetProperty(dt.Columns[i].ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (p != null && p.CanWrite && IsSimple(p.PropertyType)) map[i] = p;
            }
            List<object> list = new List<object>(dt.Rows.Count);
            foreach (DataRow row in dt.Rows)
            {
                object o = Activator.CreateInstance(type);
                // NULL cells leave the property at its default value.
                for (int i = 0; i < map.Length; i++)
                    if (map[i] != null && row[i] != DBNull.Value) map[i].SetValue(o, ToProperty(row[i], map[i].PropertyType), null);
                list.Add(o);
            }
            return list;
        }
        #endregion

        #region 保存、删除
        /// <summary>按 ID 新增或修改；IsSubmit 时草稿变为已提交（待上报）</summary>
        public bool Save1(object entity, ClassForSaveToDB classForSaveToDB)
        {
            // Any failure is logged and reported as false.
            try
            {
                Type type = entity.GetType();
                string table = (WriteType ?? type).Name;
                Dictionary<string, string> cols = Columns(table);
                string id = GetValue(entity, "ID") as string;
                // Existence is checked before a new ID is assigned. An empty ID therefore always
                // means insert, under a fresh Guid.
                bool exists = !string.IsNullOrEmpty(id) && SqliteHelper.ExecuteDataTable(
                    "SELECT 1 FROM " + table + " WHERE ID=@ID", new SQLiteParameter("@ID", id)).Rows.Count > 0;
                if (string.IsNullOrEmpty(id)) SetValue(entity, "ID", Guid.NewGuid().ToString());
                // EM_ID is filled only when the table has the column and the entity leaves it
                // empty. The CREATEDATE and APPLYDATE defaults apply only on insert, where Year 1
                // means unset.
                if (cols.ContainsKey("EM_ID") && string.IsNullOrEmpty(GetValue(entity, "EM_ID") as string)) SetValue(entity, "EM_ID", Statics.EM_ID); // 本企业的记录
                // 新记录的登记日期、申请日期（窗体未填时）取保存时刻
                foreach (string date in new[] { "CREATEDATE", "APPLYDATE" })
                    if (!exists && GetValue(entity, date) is DateTime d && d.Year == 1) SetValue(entity, date, DateTime.Now);
                if (cols.ContainsKey("STATUS"))
                {
                    string status = GetValue(entity, "STATUS") as string;
                    // Only an empty or draft status is rewritten, so saving a record past draft
                    // never moves it back. IsSubmit turns a draft into 9102.
                    if (string.IsNullOrEmpty(status) || status == StatusDraft)
                        SetValue(entity, "STATUS", classForSaveToDB != null && classForSaveToDB.IsSubmit ? StatusSubmitted : StatusDraft);
                }
                List<string> names = new List<string>();
                List<SQLiteParameter> ps = new List<SQLiteParameter>();
                foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    // Only properties whose column exists in the table are written. Indexers and
                    // lists are skipped.
                    if (!p.CanRead || p.GetIndexParameters().Length > 0 || !IsSimple(p.PropertyType) || !cols.ContainsKey(p.Name)) continue;
                    names.Add(p.Name);
                    ps.Add(new SQLiteParameter("@" + p.Name, ToDb(p.GetValue(entity, null))));
                }
                // UPDATE leaves ID out of SET but overwrites every other mapped column, nulls
                // included.
                string sql = exists
                    ? "UPDATE " + table + " SET " + string.Join(",", names.Where(n => !n.Equals("ID", StringComparison.OrdinalIgnoreCase)).Select(n => n + "=@" + n)) + " WHERE ID=@ID"
                    : "INSERT INTO " + table + " (" + string.Join(",", names) + ") VALUES (" + string.Join(",", names.Select(n => "@" + n)) + ")";
                // Children are written only after the parent row succeeds, and only when
                // WithChildren is set.
                return SqliteHelper.ExecuteNonQuery(sql, ps.ToArray()) > 0 && (!WithChildren || SaveChildren(entity, exists));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("Save1 " + entity.GetType().Name, ex);
                return false;
            }
        }

        /// <summary>删除；有 ISDELETE 列的表只做删除标记</summary>
        public bool Dele1(object entity)
        {
            string table = (WriteType ?? entity.GetType()).Name;
            SQLiteParameter id = new SQLiteParameter("@ID", GetValue(entity, "ID"));
            // With ISDELETE present the row is only flagged. Child rows are untouched either way.
            string sql = Columns(table).ContainsKey("ISDELETE")
                ? "UPDATE " + table + " SET ISDELETE=1 WHERE ID=@ID"
                : "DELETE FROM " + table + " WHERE ID=@ID";
            return SqliteHelper.ExecuteNonQuery(sql, id) > 0;
        }
        #endregion

        #region 上报、增量下载
        /// <summary>上报一条已提交且尚无业务编号的记录，返回平台给的业务编号 SEQ_NO</summary>
        public string Upload(object entity)
        {
            string table = (WriteType ?? entity.GetType()).Name;
            // Only a submitted (9102) row without SEQ_NO is sent. Otherwise the stored SEQ_NO
            // comes back, or null when the row is missing.
            DataTable dt = SqliteHelper.ExecuteDataTable("SELECT * FROM " + table + " WHERE ID=@ID AND STATUS=@S AND (SEQ_NO IS NULL OR SEQ_NO='')",
                new SQLiteParameter("@ID", GetValue(entity, "ID")), new SQLiteParameter("@S", StatusSubmitted));
            string seq;
            if (dt.Rows.Count == 0)
            {
                // 已提交的记录可能刚由定时上报取得业务编号：以库中为准
                dt = SqliteHelper.ExecuteDataTable("SELECT SEQ_NO FROM " + table + " WHERE ID=@ID", new SQLiteParameter("@ID", GetValue(entity, "ID")));
                seq = dt.Rows.Count > 0 ? dt.Rows[0][0] as string : null;
                SetValue(entity, "SEQ_NO", seq);
                return seq;
            }
            // The channel is disposed as soon as the call returns.
            using (WCFChannelFactory<IBaseInfoAccess> f = Channel()) seq = UploadRow(f, table, dt.Rows[0]);
            SetValue(entity, "SEQ_NO", seq);
            return seq;
        }

        /// <summary>上报所有表中已提交、尚无业务编号的记录，返回上报条数</summary>
        public static int UploadAll()
        {
            int n = 0;
            using (WCFChannelFactory<IBaseInfoAccess> f = Channel())
            {
                foreach (DataRow t in SqliteHelper.ExecuteDataTable("SELECT name FROM sqlite_master WHERE type='table'").Rows)
                {
                    string table = (string)t[0];
                    Dictionary<string, string> cols = Columns(table);
                    // Only tables that have SEQ_NO, STATUS and ID take part in uploads.
                    if (!cols.ContainsKey("SEQ_NO") || !cols.ContainsKey("STATUS") || !cols.ContainsKey("ID")) continue;
                    DataTable dt = SqliteHelper.ExecuteDataTable("SELECT * FROM " + table + " WHERE STATUS=@S AND (SEQ_NO IS NULL OR SEQ_NO='')",
                        new SQLiteParameter("@S", StatusSubmitted));
                    foreach (DataRow row in dt.Rows)
                    {
                        try
                        {
                            UploadRow(f, table, row);
                            n++;
                        }
                        catch (Exception ex)
                        {
                            // 一条上报失败不挡住其余各条；下一轮再试
                            LogHelper.WriteLog("上报失败：" + table + " " + row["ID"], ex);
                        }
                    }
                }
            }
            return n;
        }

        /// <summary>
        /// Every column is sent as text. An empty SEQ_NO throws before the write-back, so the row
        /// stays eligible for the next round.
        /// </summary>
        static string UploadRow(WCFChannelFactory<IBaseInfoAccess> f, string table, DataRow row)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (DataColumn c in row.Table.Columns) values[c.ColumnName] = ToText(row[c]);
            string seq = f.Call(s => s.UploadRecord(Account, table, values));
            if (string.IsNullOrEmpty(seq)) throw new InvalidOperationException(table + " 上报未返回业务编号");
            SqliteHelper.ExecuteNonQuery("UPDATE " + table + " SET SEQ_NO=@SEQ WHERE ID=@ID",
                new SQLiteParameter("@SEQ", seq), new SQLiteParameter("@ID", row["ID"]));
            return seq;
        }

        /// <summary>登录后取回服务器上自上次以来变化的本企业记录，写入本地库</summary>
        public void GetUpdatedBRdata()
        {
            string stampFile = Statics.LocalDBFile + ".since";
            // The stamp file next to the local database holds the highest Changed value seen. It
            // is empty on the first run.
            string since = File.Exists(stampFile) ? File.ReadAllText(stampFile).Trim() : "";
            List<ChangedRecord> changed = WCFHelper.Call(s => s.GetUpdatedRecords(Account, since));
            foreach (ChangedRecord r in changed ?? new List<ChangedRecord>())
            {
                Dictionary<string, string> cols = Columns(r.Table);
                List<string> names = r.Row.Keys.Where(k => cols.ContainsKey(k)).ToList();
                // Server columns missing locally are dropped. If no columns remain, as for a table
                // absent from the local database, the record is skipped.
                if (names.Count == 0) continue;
                // INSERT OR REPLACE makes a repeated pull overwrite rows instead of duplicating
                // them.
                SqliteHelper.ExecuteNonQuery("INSERT OR REPLACE INTO " + r.Table + " (" + string.Join(",", names) + ") VALUES ("
                    + string.Join(",", names.Select(n => "@" + n)) + ")",
                    names.Select(n => new SQLiteParameter("@" + n, FromText(r.Row[n], cols[n]))).ToArray());
                // Values are compared ordinally as text.
                if (string.CompareOrdinal(r.Changed, since) > 0) since = r.Changed;
            }
            // The stamp is written only after every record is stored. A failure partway leaves it
            // unchanged, and the same records are pulled again next time.
            File.WriteAllText(stampFile, since);
        }

        /// <summary>平台账号（登录时由 ValidateHelper 记入）</summary>
        static string Account
        {
            get { return Statics.UserID; }
        }

        static WCFChannelFactory<IBaseInfoAccess> Channel()
        {
            return WCFHelper.GetChannelFactory<IBaseInfoAccess>("002", "BaseInfoAccess");
        }
        #endregion

        #region 映射
        /// <summary>表的列名 → 声明类型（不区分大小写）</summary>
        protected static Dictionary<string, string> Columns(string table)
        {
            // A table that does not exist yields an empty map.
            Dictionary<string, string> cols = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow r in SqliteHelper.ExecuteDataTable("PRAGMA table_info(" + table + ")").Rows)
                cols[(string)r["name"]] = Convert.ToString(r["type"]).ToUpperInvariant();
            return cols;
        }

        static bool IsSimple(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(byte[]);
        }

        /// <summary>
        /// Blank text becomes null for non-string targets. Text booleans are true only for "1" or
        /// "true", so "0" gives false.
        /// </summary>
        static object ToProperty(object v, Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (t.IsInstanceOfType(v)) return v;
            if (t == typeof(string)) return Convert.ToString(v, CultureInfo.InvariantCulture);
            if (v is string s && s.Trim() == "") return null;
            if (t == typeof(DateTime)) return DateTime.Parse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            if (t.IsEnum) return Enum.Parse(t, Convert.ToString(v, CultureInfo.InvariantCulture));
            if (t == typeof(bool) && v is string b) return b == "1" || b.Equals("true", StringComparison.OrdinalIgnoreCase);
            return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
        }

        static object ToDb(object v)
        {
            if (v == null) return DBNull.Value;
            // An unset DateTime (Year 1) is stored as NULL. Select then leaves the property unset,
            // so it round-trips.
            if (v is DateTime d) return d.Year == 1 ? (object)DBNull.Value : d.ToString(DateFormat, CultureInfo.InvariantCulture);
            if (v is bool b) return b ? 1 : 0;
            if (v is Enum) return v.ToString();
            return v;
        }

        static string ToText(object v)
        {
            if (v == null || v == DBNull.Value) return null;
            // Blobs travel as Base64, and FromText decodes them again for BLOB columns.
            if (v is byte[] bytes) return Convert.ToBase64String(bytes);
            if (v is DateTime d) return d.ToString(DateFormat, CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        static object FromText(string s, string declaredType)
        {
            if (s == null) return DBNull.Value;
            // Any declared type containing BLOB is decoded. Everything else is stored as text and
            // left to SQLite's column affinity.
            return declaredType.Contains("BLOB") ? (object)Convert.FromBase64String(s) : s;
        }

        /// <summary>实体属性的值（不区分大小写）；没有实体或属性为 null</summary>
        public static object GetValue(object entity, string name)
        {
            PropertyInfo p = entity == null ? null : entity.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            return p == null ? null : p.GetValue(entity, null);
        }

        public static void SetValue(object entity, string name, object value)
        {
            PropertyInfo p = entity == null ? null : entity.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            // A missing or read-only property is ignored without error.
            if (p != null && p.CanWrite) p.SetValue(entity, value, null);
        }
        #endregion
        #region 子表
        /// <summary>读写时连同子表（申请类帮助类在构造时打开）</summary>
        protected bool WithChildren;

        /// <summary>读出了子表的实体：只有这些（及新记录）的子表随保存重写，未读子表的实体（如列表行）保存时不动子表</summary>
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<object, object> loaded = new System.Runtime.CompilerServices.ConditionalWeakTable<object, object>();

        object Children(object entity)
        {
            return WithChildren ? LoadChildren(entity) : entity;
        }

        /// <summary>实体的 CustList&lt;T&gt; 属性：T 为同名子表，其 PID 指向父记录的 ID（如申请的化学品、相关证件及其附件、审批记录）</summary>
        static IEnumerable<PropertyInfo> ChildLists(Type type)
        {
            // Columns is queried for every CustList property on each call.
            return type.GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(CustList<>)
                && Columns(p.PropertyType.GetGenericArguments()[0].Name).ContainsKey("PID"));
        }

        /// <summary>读出各层子表</summary>
        static object LoadChildren(object entity)
        {
            if (entity == null) return null;
            // Records that this instance had its children read. The weak table drops the entry
            // when the entity is collected.
            loaded.GetValue(entity, e => e);
            foreach (PropertyInfo p in ChildLists(entity.GetType()))
            {
                System.Collections.IList list = (System.Collections.IList)p.GetValue(entity, null);
                // Children are appended to the existing list, and each child loads its own
                // children in turn.
                foreach (object c in Select(p.PropertyType.GetGenericArguments()[0], "PID='" + ((string)GetValue(entity, "ID")).Replace("'", "''") + "'", null))
                    list.Add(LoadChildren(c));
            }
            return entity;
        }

        /// <summary>子表按现有内容写入，再删去不在其中的旧行（逐层）</summary>
        static bool SaveChildren(object entity, bool existed)
        {
            object seen;
            // An existing entity whose children were never read (such as a list row) keeps its
            // child rows unchanged.
            if (existed && !loaded.TryGetValue(entity, out seen)) return true;
            string id = (string)GetValue(entity, "ID");
            foreach (PropertyInfo p in ChildLists(entity.GetType()))
            {
                Type t = p.PropertyType.GetGenericArguments()[0];
                List<string> keep = new List<string>();
                foreach (object c in (System.Collections.IEnumerable)p.GetValue(entity, null))
                {
                    SetValue(c, "PID", id);
                    // Each child is saved with its own type bound, so grandchildren recurse. The
                    // first failure stops the save, and rows already written stay.
                    if (!new WebAccessBase(null, t, t) { WithChildren = true }.Save1(c, null)) return false;
                    keep.Add(GetValue(c, "ID") as string);
                }
                // Old rows missing from the current list are removed along with their descendants.
                foreach (object old in Select(t, "PID='" + id.Replace("'", "''") + "'", null))
                    if (!keep.Contains(GetValue(old, "ID") as string)) DeleteTree(old);
            }
            return true;
        }

        static void DeleteTree(object entity)
        {
            LoadChildren(entity);
            // Children go before the row itself. This is a hard delete even for tables that have
            // ISDELETE.
            foreach (PropertyInfo p in ChildLists(entity.GetType()))
                foreach (object c in (System.Collections.IEnumerable)p.GetValue(entity, null)) DeleteTree(c);
            SqliteHelper.ExecuteNonQuery("DELETE FROM " + entity.GetType().Name + " WHERE ID=@ID", new SQLiteParameter("@ID", GetValue(entity, "ID")));
        }
        #endregion
    }

    /// <summary>读 TRead（表或视图），写 TWrite（基表）的帮助类基类</summary>
    public class WebAccessBase<TRead, TWrite> : WebAccessBase where TRead : new() where TWrite : new()
    {
        public WebAccessBase(object owner) : base(owner, typeof(TRead), typeof(TWrite)) { }

        /// <summary>
        /// This hides the base method, so a call through a WebAccessBase reference returns object,
        /// not TWrite.
        /// </summary>
        public new TWrite GetOneByID(string id)
        {
            return (TWrite)base.GetOneByID(id);
        }

        public new TWrite GetApply(string where)
        {
            return (TWrite)base.GetApply(where);
        }
    }
}
