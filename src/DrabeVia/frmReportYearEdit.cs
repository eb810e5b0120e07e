/*
 * Edits one chemical's record in a yearly report XML file stored beside the executable. The
 * constructor takes an object array whose first ten items fill the text boxes, in order, on Load.
 * Saving reloads the file and finds the XmlTable child whose text, up to the first ')', equals the
 * chemical field. It then overwrites that record's named sub-elements from the boxes and writes
 * the file back. Both loading and saving pick the file by Statics.ReportYear, or by the current
 * year when that is 0.
 */
using System;
using System.Windows.Forms;

namespace DrabeVia
{
    using System.Xml;
    using PIS.Entities;
    using PIS.Utils;
    using WebAccess;
    using CommonCtrls;

    public partial class frmReportYearEdit : frmBase
    {
        /// <summary>
        /// Reloaded by LoadXml on every save, so the write starts from the file's current contents
        /// rather than from a copy taken when the form opened.
        /// </summary>
        private XmlDocument xmlDoc;
        /// <summary>
        /// File name for the current calendar year; LoadXml uses it only when Statics.ReportYear is
        /// 0.
        /// </summary>
        public string strPath = Application.StartupPath + "\\" + DateTime.Now.Year + "ReportYear.xml";
        public object[] str;
        public frmReportYearEdit(object o)
        {
            this.InitializeComponent();
            if (o != null)
            {
                // If o is not an object[], the as-cast leaves str null, so ShowForm returns and
                // the boxes stay empty.
                this.str = o as object[];
            }
        }

        public void ShowForm()
        {
            if (str == null)
                return;
            // Expects at least ten items, with index 0 holding the chemical name and unit; a null
            // item would throw on ToString.
            btChemicalUnit.Text = str[0].ToString();
            btChemicalUnit.Enabled = false;
            btxNianChu.Text = str[1].ToString();
            btxProduce.Text = str[2].ToString();
            btxGouMai.Text = str[3].ToString();
            btxUse.Text = str[4].ToString();
            btxSale.Text = str[5].ToString();

            btxNianMo.Text = str[6].ToString();
            btxTrain.Text = str[7].ToString();
            btxImport.Text = str[8].ToString();
            btxExport.Text = str[9].ToString();
        }

        private void frmReportYearEdit_Load(object sender, EventArgs e)
        {
            ShowForm();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            LoadXml();
            XmlNodeList l = xmlDoc.SelectSingleNode("XmlTable").ChildNodes;
            foreach (XmlNode item in l)
            {
                XmlElement xe = (XmlElement)item;
                string s = item.InnerText;
                // The key is the text up to the first ')' plus ')'. For example, inner text
                // "A(kg)12" gives "A(kg)"; text with no ')' gives the whole text plus ")".
                string chemicalUnit = s.Split(')')[0] + ")";
                if (chemicalUnit == btChemicalUnit.Text)
                {
                    XmlNodeList ll = xe.ChildNodes;
                    foreach (XmlNode li in ll)
                    {
                        XmlElement x = (XmlElement)li;
                        // Element names must match exactly, and values are written as typed, with
                        // no numeric check.
                        if (x.Name == "年初库存数量")
                        {
                            x.InnerText = btxNianChu.Text;
                        }
                        if (x.Name == "生产数量")
                        {
                            x.InnerText = btxProduce.Text;
                        }
                        if (x.Name == "购买数量")
                        {
                            x.InnerText = btxGouMai.Text;
                        }
                        if (x.Name == "使用数量")
                        {
                            x.InnerText = btxUse.Text;
                        }
                        if (x.Name == "销售数量")
                        {
                            x.InnerText = btxSale.Text;
                        }
                        if (x.Name == "年末数量")
                        {
                            x.InnerText = btxNianMo.Text;
                        }
                        if (x.Name == "运输数量")
                        {
                            x.InnerText = btxTrain.Text;
                        }
                        if (x.Name == "进口数量")
                        {
                            x.InnerText = btxImport.Text;
                        }
                        if (x.Name == "出口数量")
                        {
                            x.InnerText = btxExport.Text;
                        }
                    }
                    // Only the first matching record is updated.
                    break;
                }
            }
            string saveDir = Application.StartupPath + "\\";
            // Uses the same year rule as LoadXml, so the file that was read is the one
            // overwritten; if no record matched, it is rewritten unchanged.
            if (Statics.ReportYear == 0)
            {
                xmlDoc.Save(saveDir + DateTime.Now.Year + "ReportYear.xml");
            }
            else
            {
                xmlDoc.Save(saveDir + Statics.ReportYear + "ReportYear.xml");
            }

            this.MsgInfo("保存成功！");
            this.Close();
            str = null;
            NotifyAndSubscribe.Notify(this, new EventArgs<MainFormNotify, WebAccessBase, frmReportYear>());
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LoadXml()
        {
            string path;
            path = Application.StartupPath + "\\" + Statics.ReportYear + "ReportYear.xml";
            xmlDoc = new XmlDocument();
            // Keeps the loader from fetching external DTDs or entities.
            xmlDoc.XmlResolver = null;
            if (Statics.ReportYear != 0)
            {
                xmlDoc.Load(path);
                return;
            }
            xmlDoc.Load(strPath);
        }
    }
}
