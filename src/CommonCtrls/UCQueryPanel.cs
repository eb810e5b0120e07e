/*
 * Builds query panels from a spec string and turns their inputs into SQL WHERE conditions. The
 * constructor splits the spec on '|'. Each item's first character picks the input kind and the
 * rest becomes its caption. The parallel lists kinds, labels and inputs keep one entry per item in
 * spec order, so index i ties item i to the i-th field name passed to GetQueryFilter. Most derived
 * classes only supply a spec, while UCSenQueryStoreRep also appends a fixed statistics period to
 * the flow panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;

namespace CommonCtrls
{
    /// <summary>
    /// 列表上方的（高级）查询条件面板。每个面板由一串“类别+标题”定义输入项，
    /// GetQueryFilter(字段1, 字段2, ...) 按同样顺序把输入项对应到字段，返回 SQL 条件。
    /// 类别：D 日期范围，S 申请状态，Z 证书状态，C 单位（CompanyName/CompanyType 改标题），
    /// L 许可证（LicenseName），Y 类型（LicenseType），其余为文本（模糊匹配）。
    /// …W 为宽屏版本。
    /// </summary>
    public class UCQueryPanel : BCUserControl
    {
        readonly FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, Margin = new Padding(0) };
        /// <summary>
        /// Holds the kind letter of each item. IndexOf returns the first item of a kind, so the
        /// caption properties only reach the first such item.
        /// </summary>
        readonly List<char> kinds = new List<char>();
        readonly List<Label> labels = new List<Label>();
        /// <summary>
        /// A date item holds two pickers (from, to), and every other item holds one control.
        /// </summary>
        readonly List<Control[]> inputs = new List<Control[]>();
        readonly bool fragment;

        /// <param name="spec">以 | 分隔的输入项，如 "D登记日期|L许可证号|S状态"</param>
        /// <param name="fragment">true：返回 " AND ..." 片段（无条件时为空串），用于接在已有条件之后</param>
        protected UCQueryPanel(string spec, bool fragment)
        {
            this.fragment = fragment;
            Controls.Add(flow);
            // Each item needs at least one character. For example, "D登记日期" gives kind 'D' and
            // caption 登记日期.
            foreach (string item in spec.Split('|')) Add(item[0], item.Substring(1));
            Size = new Size(579, 21);
        }

        protected UCQueryPanel(string spec) : this(spec, false) { }

        /// <summary>
        /// Creates the 76-pixel right-aligned caption, records it in labels so labels stays aligned
        /// with kinds, and wraps it in a panel sized for the input. Inputs are placed at Left 78,
        /// just past the label.
        /// </summary>
        Panel Cell(string caption, int inputWidth)
        {
            Label l = new Label { Text = caption, AutoSize = false, Width = 76, Height = 21, TextAlign = ContentAlignment.MiddleRight };
            labels.Add(l);
            Panel p = new Panel { Height = 21, Width = l.Width + inputWidth + 4, Margin = new Padding(0, 0, 4, 2) };
            p.Controls.Add(l);
            flow.Controls.Add(p);
            return p;
        }

        static DateTimePicker DatePicker(int left)
        {
            return new DateTimePicker { Left = left, Width = 105, Format = DateTimePickerFormat.Short, ShowCheckBox = true, Checked = false };
        }

        /// <summary>
        /// Appends to kinds first. Then Cell appends to labels and each branch appends to inputs,
        /// which keeps the three lists the same length.
        /// </summary>
        void Add(char kind, string caption)
        {
            kinds.Add(kind);
            if (kind == 'D')
            {
                Panel p = Cell(caption, 230);
                DateTimePicker from = DatePicker(78), to = DatePicker(203);
                p.Controls.Add(from);
                p.Controls.Add(new Label { Text = "至", Left = 185, Width = 18, Height = 21, TextAlign = ContentAlignment.MiddleCenter });
                p.Controls.Add(to);
                inputs.Add(new Control[] { from, to });
            }
            else if (kind == 'S' || kind == 'Z')
            {
                ComboBox cb = new ComboBox { Left = 78, Width = 110, DropDownStyle = ComboBoxStyle.DropDownList };
                cb.Items.Add("全部");
                // 申请状态 / 证书状态：数据字典 91 / 92 类（登录时装入 StaticData）
                List<PIS.Entities.SYS_DATA_DICT> dict;
                // If the dictionary has no entry for the key, the drop-down holds only 全部. Entries
                // read "code name", and GetQueryFilter later takes the first four characters of
                // that text.
                if (StaticData.DataDicts.TryGetValue(kind == 'S' ? "91" : "92", out dict))
                    cb.Items.AddRange(dict.Select(d => (object)(d.DD_CODE + " " + d.DD_NAME)).ToArray());
                // Index 0 (全部) means no condition for this item.
                cb.SelectedIndex = 0;
                Cell(caption, 110).Controls.Add(cb);
                inputs.Add(new Control[] { cb });
            }
            else
            {
                // Kinds C, L, Y, T and any other letter get a plain text box; C, L and Y differ
                // only in which caption property reaches them.
                TextBox tb = new TextBox { Left = 78, Width = 110 };
                Cell(caption, 110).Controls.Add(tb);
                inputs.Add(new Control[] { tb });
            }
        }

        void SetCaption(char kind, string caption)
        {
            int i = kinds.IndexOf(kind);
            // A null caption leaves the label unchanged, and a kind absent from the spec is
            // ignored.
            if (i >= 0 && caption != null) labels[i].Text = caption;
        }

        /// <summary>
        /// CompanyName and CompanyType read and write the caption of the same C item. The new
        /// modifier hides the inherited CompanyName.
        /// </summary>
        public new string CompanyName { get { return Caption('C'); } set { SetCaption('C', value); } }
        public string CompanyType { get { return Caption('C'); } set { SetCaption('C', value); } }
        public string LicenseName { get { return Caption('L'); } set { SetCaption('L', value); } }
        public string LicenseType { get { return Caption('Y'); } set { SetCaption('Y', value); } }
        public string DateName { get { return Caption('D'); } set { SetCaption('D', value); } }

        string Caption(char kind)
        {
            int i = kinds.IndexOf(kind);
            return i < 0 ? null : labels[i].Text;
        }

        /// <summary>清空全部条件</summary>
        public void Reset()
        {
            // Clears text boxes, sets drop-downs back to 全部 and unchecks date pickers. Every
            // drop-down here starts with 全部, so index 0 always exists.
            foreach (Control[] c in inputs)
                foreach (Control x in c)
                {
                    if (x is TextBox) x.Text = "";
                    else if (x is ComboBox) ((ComboBox)x).SelectedIndex = 0;
                    else if (x is DateTimePicker) ((DateTimePicker)x).Checked = false;
                }
        }

        /// <summary>fields 按面板输入项的顺序给出对应的列名；返回 "1=1 AND ..."（片段面板为 " AND ..."）</summary>
        public string GetQueryFilter(params string[] fields)
        {
            List<string> conds = new List<string>();
            // Stops at the shorter of fields and inputs. Extra field names are ignored, and items
            // beyond the last field add nothing. A null or empty field skips its item, which lets
            // callers leave out an input by position.
            for (int i = 0; i < fields.Length && i < inputs.Count; i++)
            {
                string f = fields[i];
                if (string.IsNullOrEmpty(f)) continue;
                Control[] c = inputs[i];
                if (kinds[i] == 'D')
                {
                    DateTimePicker from = (DateTimePicker)c[0], to = (DateTimePicker)c[1];
                    if (from.Checked) conds.Add(f + " >= '" + from.Value.ToString("yyyy-MM-dd") + " 00:00:00'");
                    if (to.Checked) conds.Add(f + " <= '" + to.Value.ToString("yyyy-MM-dd") + " 23:59:59'");
                }
                else if (c[0] is ComboBox)
                {
                    ComboBox cb = (ComboBox)c[0];
                    // Compares the column with the first four characters of the selected "code
                    // name" text.
                    if (cb.SelectedIndex > 0) conds.Add(f + " = '" + cb.Text.Substring(0, 4) + "'");
                }
                else if (c[0].Text.Trim() != "")
                {
                    // 代码列（化学品、类型）也可按名称查
                    string like = " LIKE '%" + Escape(c[0].Text.Trim()) + "%'";
                    // Matches the text anywhere in the column itself. A column holding a chemical
                    // category code or a dictionary code also matches when that code's name
                    // contains the text.
                    conds.Add("(" + f + like + " OR " + f + " IN (SELECT CC_CODE FROM SYS_CHEMICALS_CATE WHERE CC_NAME" + like
                        + ") OR " + f + " IN (SELECT DD_CODE FROM SYS_DATA_DICT WHERE DD_NAME" + like + "))");
                }
            }
            // For example, a checked start date plus a filled text item gives " AND f >= '...
            // 00:00:00' AND (t LIKE ...)". With nothing set, the result is "" for fragment panels
            // and "1=1 " otherwise.
            string s = string.Concat(conds.Select(x => " AND " + x));
            return fragment ? s : "1=1" + s + " "; // 尾随空格：调用方常直接接 "AND ..."
        }

        protected static string Escape(string s)
        {
            // Doubles single quotes so the user's text stays inside the SQL string literal.
            return s.Replace("'", "''");
        }
    }

    public class UCSenQuery : UCQueryPanel
    {
        public UCSenQuery() : base("D登记日期|L许可证号|T仓库|C单位名称|T化学品|T彩虹号|S状态") { }
        /// <summary>状态下拉回到“全部”</summary>
        public void ShowType()
        {
            // Reset clears every input on the panel, not only the state drop-down.
            Reset();
        }
    }
    /// <summary>
    /// Each W class here inherits its base panel unchanged and differs only by type.
    /// </summary>
    public class UCSenQueryW : UCSenQuery { }

    public class UCSenQueryBS : UCQueryPanel
    {
        public UCSenQueryBS() : base("D登记日期|L许可证号|Y类型|T仓库|C单位名称|T化学品") { }
    }
    public class UCSenQueryBSW : UCSenQueryBS { }

    public class UCSenQueryBuyRep : UCQueryPanel
    {
        /// <summary>
        /// Fragment panels return " AND ..." or an empty string, for appending after an existing
        /// condition.
        /// </summary>
        public UCSenQueryBuyRep() : base("T化学品|T仓库|L许可证号", true) { }
    }
    public class UCSenQueryBuyRepW : UCSenQueryBuyRep { }

    public class UCSenQueryCertRep : UCQueryPanel
    {
        public UCSenQueryCertRep() : base("D核发日期|Z证书状态|C许可证编号|T化学品") { }
    }
    public class UCSenQueryCertRepW : UCSenQueryCertRep { }

    public class UCSenQueryProIn : UCQueryPanel
    {
        public UCSenQueryProIn() : base("D登记日期|L许可证号|T仓库|T化学品") { }
        /// <summary>窄屏时由窗体置 true（仅记录）</summary>
        public bool IsHide { get; set; }
    }
    public class UCSenQueryProInW : UCSenQueryProIn { }

    public class UCSenQueryProRep : UCQueryPanel
    {
        public UCSenQueryProRep() : base("T化学品|T仓库", true) { }
    }

    public class UCSenQueryRep : UCQueryPanel
    {
        public UCSenQueryRep() : base("D申请日期|Y类型|S状态") { }
    }

    public class UCSenQueryStorage : UCQueryPanel
    {
        public UCSenQueryStorage() : base("D登记日期|Y库房类型") { }
    }

    /// <summary>库存报表：统计期间（GetBeginTime/GetEndTime）与化学品条件</summary>
    public class UCSenQueryStoreRep : UCQueryPanel
    {
        /// <summary>
        /// The period defaults to the first day of the current month through today, which is the
        /// picker's default value.
        /// </summary>
        readonly DateTimePicker begin = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 105, Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1) };
        readonly DateTimePicker end = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 105 };

        public UCSenQueryStoreRep() : base("T化学品", true)
        {
            // Controls[0] is the flow panel added by the base constructor. The period pickers are
            // not in inputs, so GetQueryFilter ignores them and callers read them through
            // GetBeginTime and GetEndTime.
            FlowLayoutPanel flow = (FlowLayoutPanel)Controls[0];
            flow.Controls.Add(new Label { Text = "统计期间", Width = 76, Height = 21, TextAlign = ContentAlignment.MiddleRight, Margin = new Padding(0) });
            flow.Controls.Add(begin);
            flow.Controls.Add(new Label { Text = "至", Width = 18, Height = 21, TextAlign = ContentAlignment.MiddleCenter, Margin = new Padding(0) });
            flow.Controls.Add(end);
        }

        public string GetBeginTime()
        {
            // Returns whole-day bounds as text: the start of the begin day here, and the last
            // second of the end day in GetEndTime.
            return begin.Value.ToString("yyyy-MM-dd") + " 00:00:00";
        }

        public string GetEndTime()
        {
            return end.Value.ToString("yyyy-MM-dd") + " 23:59:59";
        }
    }

    public class UCSenQueryTra : UCQueryPanel
    {
        public UCSenQueryTra() : base("D运输日期|L运输许可证号|Y运输方式|C承运单位|T化学品") { }
    }
    public class UCSenQueryTraW : UCSenQueryTra { }

    public class UCSeniorQuery : UCQueryPanel
    {
        public UCSeniorQuery() : base("D申请日期|C单位名称|T业务编号|T化学品|S状态") { }
    }
    public class UCSeniorQueryW : UCSeniorQuery { }

    public class UCSeniorQueryCancel : UCQueryPanel
    {
        public UCSeniorQueryCancel() : base("D申请日期|L许可证号|T业务编号|Y类型|T化学品") { }
    }
    public class UCSeniorQueryCancelW : UCSeniorQueryCancel { }

    /// <summary>
    /// UCSeniorQueryFailSub and UCSeniorQueryFailSubW both derive directly from UCSeniorQueryCancel
    /// and reuse its spec.
    /// </summary>
    public class UCSeniorQueryFailSub : UCSeniorQueryCancel { }
    public class UCSeniorQueryFailSubW : UCSeniorQueryCancel { }

    public class UCSeniorQueryOutCode : UCQueryPanel
    {
        public UCSeniorQueryOutCode() : base("C购买单位|T化学品|T彩虹号|T有效次数") { }
    }
    public class UCSeniorQueryOutCodeW : UCSeniorQueryOutCode { }

    public class UCSeniorQueryPrint : UCQueryPanel
    {
        public UCSeniorQueryPrint() : base("L许可证号|C单位名称|D核发日期|T化学品|Y类型") { }
    }
    public class UCSeniorQueryPrintW : UCSeniorQueryPrint { }

    public class UCSeniorQueryReturn : UCQueryPanel
    {
        public UCSeniorQueryReturn() : base("D申请日期|S状态|L许可证号|T业务编号|T化学品|Y类型") { }
    }
    public class UCSeniorQueryReturnW : UCSeniorQueryReturn { }

    public class UCSeniorQueryTrain : UCQueryPanel
    {
        public UCSeniorQueryTrain() : base("D申请日期|C销售单位|T业务编号|L购买许可证号|Y运输方式|T化学品|T收货单位|S状态") { }
    }
    public class UCSeniorQueryTrainW : UCSeniorQueryTrain { }
}
