/*
 * Shows a read-only view of one chemical category record. The constructor keeps the passed object
 * and picks the title suffix. On Load, ShowForm fills the labels and builds an HTML page with
 * ProcessMsg, which passes long text fields through SplitInfo to add line breaks. SplitInfo
 * measures each character with StringLength. The page is then loaded into the rich edit control.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CommonCtrls;
using PIS.Entities;

namespace DrabeVia
{
    public partial class frmChemCateInfoEdit : frmBase
    {
        /// <summary>
        /// Null when the constructor received null or an object of any other type; the title choice
        /// and ShowForm both rely on this.
        /// </summary>
        private SYS_CHEMICALS_CATE_INFO bs;
        public frmChemCateInfoEdit(object o)
        {
            InitializeComponent();

            // The as cast yields null instead of throwing, so a wrong type is handled the same way
            // as the new-record case.
            bs = o as SYS_CHEMICALS_CATE_INFO;

            if (bs == null)
            {
                this.Text += " - 新增";
            }
            else
            {
                this.Text += " - 查看";
            }
        }

        private void frmChemCateInfoEdit_Load(object sender, EventArgs e)
        {
            // Runs at Load, after InitializeComponent has created the labels and the rich edit
            // control.
            ShowForm(bs);

            // Set after ShowForm, so it applies even when ShowForm returns early.
            ucSaveControl1.IsShowCloseOnly = true;
        }

        private void ShowForm(SYS_CHEMICALS_CATE_INFO bs)
        {
            // Checks the field, not the parameter; Load passes the field, so both are the same
            // object. When it is null, the labels keep their designer placeholder text.
            if (this.bs == null)
            {
                return;
            }

            lbType.Text = bs.TYPE;
            lbName.Text = bs.CC_NAME;
            lbUnit.Text = bs.UNIT;
            
            lbTRANSPORTATION_STORAGE.Text = bs.TRANSPORTATION_STORAGE;
            lbProImport.Text = bs.PRODUCTION_IMPORT_SITUATION;
            lbPhy.Text = bs.PHYSICOCHEMICAL;
            lbHARM_EMERGENCY.Text = bs.HARM_EMERGENCY;
            lbUse.Text = bs.USE_LEGALLY;

            // The string is encoded as UTF-8 to match the charset declared in the page's meta tag.
            string html = ProcessMsg(bs);
            ucRichEdit1.LoadDocumentSyn(System.Text.Encoding.UTF8.GetBytes(html),
                DevExpress.XtraRichEdit.DocumentFormat.Html);
        }

        /// <summary>
        /// 拼接html
        /// </summary>
        /// <param name="bs"></param>
        /// <returns></returns>
        private string ProcessMsg(SYS_CHEMICALS_CATE_INFO bs)
        {
            // The page has a title row with the name followed by the type in parentheses, for
            // example "X(Y)", then a spacer row, then the unit and five text sections.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(@"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">");
            sb.Append("<html>");
            sb.Append("<head>");
            sb.Append("<meta HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; charset=utf-8\" /><title></title>");

            sb.Append(@"<style type=""text/css"">");

            sb.Append(".csssp1{color:#FF0000;background-color:transparent;font-family:微软雅黑; font-size:25pt; font-weight:normal; font-style:normal; }");
            sb.Append(".csspan{color:#0000FF;background-color:transparent;font-family:微软雅黑; font-size:12pt; font-weight:normal; font-style:normal; }");
            sb.Append(".cssdiv{color:#000000;background-color:transparent;font-family:微软雅黑; font-size:12pt; font-weight:normal; font-style:normal; }");


            sb.Append("</style>");
            sb.Append("</head>");
            sb.Append("<body>");

            sb.Append("<table>");
            sb.Append("<tr colspan=2><td  align=center valign=center ><span class=\"csssp1\" align=center>" + bs.CC_NAME + "(" + bs.TYPE + ")</span></td></tr>");
            sb.Append("<tr><td  align=right valign=top ><span class=\"csspan\"> </span></td><td><div class=\"cssdiv\"><br></div></td></tr>");
            // UNIT is inserted as is, without SplitInfo, so any line breaks in it are not turned
            // into <br>.
            sb.Append("<tr><td  align=right valign=top ><span class=\"csspan\">单位:</span></td><td><div class=\"cssdiv\">" + bs.UNIT + "</div></td></tr>");
            sb.Append("<tr><td  align=right valign=top ><span class=\"csspan\">理化性质:</span></td><td><div class=\"cssdiv\">" + SplitInfo(bs.PHYSICOCHEMICAL) + "</div></td></tr>");
            sb.Append("<tr><td  align=right valign=top ><span class=\"csspan\">合法用途:</span></td><td><div class=\"cssdiv\">" + SplitInfo(bs.USE_LEGALLY) + "</div></td></tr>");
            sb.Append("<tr><td  align=right valign=top ><span class=\"csspan\">生产经营和进出口情况:</span></td><td><div class=\"cssdiv\">" + SplitInfo(bs.PRODUCTION_IMPORT_SITUATION) + "</div></td></tr>");
            sb.Append("<tr><td  align=right valign=top ><span class=\"csspan\">危险特性和应急措施:</span></td><td><div class=\"cssdiv\">" + SplitInfo(bs.HARM_EMERGENCY) + "</div></td></tr>");
            sb.Append("<tr><td  align=right valign=top ><span class=\"csspan\">运输和存储:</span></td><td><div class=\"cssdiv\">" + SplitInfo(bs.TRANSPORTATION_STORAGE) + "</div></td></tr>");
            sb.Append("</table>");
            sb.Append("</body></html>");

            return sb.ToString();
        }

        private string SplitInfo(string info)
        {
            // Null or empty input leaves that section's div empty.
            if (string.IsNullOrEmpty(info))
            {
                return "";
            }
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.Text.RegularExpressions.Regex regex =
                new System.Text.RegularExpressions.Regex("\r\n");
            // Splits only on CRLF, so a lone \n stays inside a segment.
            string[] list = regex.Split(info);
            foreach (var item in list)
            {
                // The 50 limit counts characters, while wrapping counts weight. A 60-character
                // ASCII segment weighs 60, so it gets no break.
                if (item.Length < 50)
                {
                    sb.Append(item + "\r\n");
                }
                else
                {
                    string result = "";
                    int count = 0;
                    // Each character adds 1 or 2 to count. A break follows the character that
                    // pushes count past 80, and count then resets. For 60 two-weight characters,
                    // the 41st raises count to 82, so a break goes after it; the last 19
                    // characters total 38, so no further break is added.
                    for (int i = 0; i < item.Length; i++)
                    {
                        string t = item.Substring(i, 1);
                        result = result + t;
                        count += StringLength(t);
                        if (count > 80)
                        {
                            result = result + "\r\n";
                            count = 0;
                        }
                    }
                    sb.Append(result + "\r\n");
                }
            }
            // Every CRLF becomes <br>, both the original separators and the added breaks,
            // including the one after the last segment.
            return regex.Replace(sb.ToString(), @"<br>");
        }

        /// <summary>
        /// Gives 2 when the text takes more than one byte in the process's default encoding,
        /// otherwise 1. SplitInfo calls it with one character at a time.
        /// </summary>
        public int StringLength(string text)
        {
            int result = 0;          
            var _byte = System.Text.Encoding.Default.GetBytes(text);
            if (_byte.Length > 1)
            {
                result += 2;
            }
            else
            {
                result++;
            }
            return result;
        }
    }
}
