/*
 * Shows a byte array as plain read-only text. It decodes the bytes as UTF-8 and strips head, style
 * and script blocks. Turns br and closing p, div, tr, heading and li tags into newlines and
 * closing td into spaces. It then removes the remaining tags and decodes HTML entities.
 */
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using DevExpress.XtraRichEdit;

namespace CommonCtrls
{
    /// <summary>只读的文档显示：HTML 内容按其文字显示（段落、换行保留，标签与样式去掉）</summary>
    public class UCRichEdit : BCUserControl
    {
        readonly RichTextBox txtDoc = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, BorderStyle = BorderStyle.None };

        public UCRichEdit()
        {
            Controls.Add(txtDoc);
        }

        public void LoadDocumentSyn(byte[] content, DocumentFormat format)
        {
            string html = content == null ? "" : Encoding.UTF8.GetString(content);
            html = Regex.Replace(html, @"<(head|style|script)[^>]*>.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // Collapses the source's own line breaks first, so only the newlines derived from tags
            // survive as line breaks.
            html = Regex.Replace(html, @"\s*\r?\n\s*", " ");
            html = Regex.Replace(html, @"<br\s*/?>|</(p|div|tr|h\d|li)>", "\n", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"</td>", " ", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"<[^>]+>", "");
            txtDoc.Text = WebUtility.HtmlDecode(html).Trim();
        }
    }
}
