/*
 * Builds a yearly chemical-quantity report as a landscape A4 PDF with iTextSharp and writes it to
 * PDFSavePath. MakePDF opens the output file, adds document metadata and a centered title that
 * holds the report year, then adds the table that CreateTable builds. CreateTable gets enterprise
 * details from SQL scalar queries, reads the quantity rows from an XML file named after the year
 * in the startup folder, and ends with a borderless signature block. The year and the enterprise
 * id both come from static state in PIS.Utils.Statics, so they must be set before MakePDF runs.
 * Errors are reported in message boxes, not thrown to the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using CommonCtrls;
using PIS.Utils;
using CommonCtrls.ExtendCtls;
using System.IO;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Data.SqlClient;
using Elvonex.Data;



namespace DrabeVia
{
    /// <summary>
    /// Holds only the output path between calls; all other report input is read from Statics, the
    /// database and the XML file each time MakePDF runs.
    /// </summary>
    class PrintReportYear
    {
        //本程序输出的PDF文件保存的绝对路径和文件名
        private string _pdfSavePath;
        /// <summary>
        /// While no path has been set, every read of this property returns a different file name,
        /// so code that reads it twice gets two different paths.
        /// </summary>
        public string PDFSavePath
        {
            get
            {
                //默认保存在本exe执行程序所相同目录下
                if (string.IsNullOrEmpty(_pdfSavePath))
                {
                    // The file name is a new GUID plus ".pdf" in the application base directory,
                    // for example "<base>\<guid>.pdf". Nothing stores it, so the next read creates
                    // another name.
                    return AppDomain.CurrentDomain.BaseDirectory + Guid.NewGuid().ToString() + ".pdf";
                }
                else
                {
                    return _pdfSavePath;
                }
            }
            set
            {
                _pdfSavePath = value;
            }
        }

        //设置输出的PDF文件保存的绝对路径和文件名
        public void SetPDFSavePath(string pdfSavePath)
        {
            // Same effect as assigning PDFSavePath; a null or empty value brings back the GUID
            // default.
            PDFSavePath = pdfSavePath;
        }

        /// <summary>
        /// Writes a one-line portrait document to PDFSavePath; it shares nothing with the report
        /// code except the path property.
        /// </summary>
        public void HelloWorld()
        {
            //创建document对象， A4素材纸大小
            Document doc = new Document();

            //设置PDF文件的名称和输出的目录
            PdfWriter.GetInstance(doc, new FileStream(PDFSavePath, FileMode.Create));

            //打开document对象
            doc.Open();

            //在document中输入"Hello World"
            doc.Add(new Paragraph("Hello World"));

            //关闭document对象
            doc.Close();
        }

        /// <summary>
        /// The path is stored on the instance, so later calls to MakePDF() without an argument
        /// write to this same file.
        /// </summary>
        public void MakePDF(string pdfSavePath)
        {
            PDFSavePath = pdfSavePath;
            MakePDF();
        }

        //创建PDF文档
        public void MakePDF()
        {
            FileStream pdfStream = null; // 这个 iTextSharp 关闭文档时不关闭所给的文件流
            // Any exception in setup, metadata, fonts or table building, including exceptions
            // thrown out of CreateTable, is caught below and shown as a message, so the caller
            // cannot tell whether a file was produced.
            try
            {
                // Rotate swaps the A4 width and height, giving a landscape page wide enough for
                // the 800-point table that CreateTable builds.
                Document doc = new Document(PageSize.A4.Rotate());
                PdfWriter.GetInstance(doc, pdfStream = new FileStream(PDFSavePath, FileMode.Create));
                doc.Open();

                // Metadata calls must come after doc.Open and before content is added, so they are
                // grouped here.
                doc.AddAuthor("姓名");
                doc.AddCreationDate();
                doc.AddCreator("示例软件公司");
                doc.AddHeader("QQ", "10000000");
                doc.AddHeader("Email", "contact@mail.example");
                doc.AddKeywords("物联网");
                doc.AddProducer();
                doc.AddSubject("VIP观众入场凭券!");
                doc.AddTitle("C#制作pdf");

                //创建该PDF的文本基本字体格式
                BaseFont baseFont = CreateChineseFont();    //设置为可显示中文的字体
                // Font sizes and leading are in points; the 25-point bold font is used only for
                // the title.
                float lineHeight = 25.0f;
                Font f1 = new Font(baseFont, 25, iTextSharp.text.Font.BOLD);

                Font f3 = new Font(baseFont, 12);

                Paragraph p1 = new Paragraph(" ",f3);
                p1.Leading = lineHeight;
                // The year is Statics.ReportYear when it is non-zero and the current calendar year
                // otherwise. CreateTable uses the same rule to pick its XML file, so the title and
                // the data file name always agree.
                Paragraph p2 = new Paragraph("易制毒化学品企业 " + (PIS.Utils.Statics.ReportYear != 0 ? PIS.Utils.Statics.ReportYear : System.DateTime.Now.Year)+ "年度情况上报表", f1);
                p2.Alignment = Element.ALIGN_CENTER;
                // A leading of 2 points is far below the 25-point font size, so the title sits
                // close to the top margin.
                p2.Leading = 2.0F;
                doc.Add(p2);

                Font fBlank = new Font(baseFont,2);
                //一行空格
                Paragraph pBlank = new Paragraph("   ", fBlank);
                // The 2-point font keeps the blank text tiny; the 12-point leading is what makes
                // the vertical gap between the title and the table.
                pBlank.Leading = 12.0f;
                pBlank.Alignment = Element.ALIGN_CENTER;
                doc.Add(pBlank);

                // CreateTable returns null only when the year's XML file is missing. It has
                // already told the user in that case, so this branch only cleans up.
                PdfPTable reportTable = CreateTable();
                if (reportTable == null)
                {
                    // The name is read before the stream is closed. The file is closed and then
                    // deleted because it holds only a partial PDF, and the document is left
                    // unclosed so no more bytes are written.
                    string partialPath = pdfStream.Name;
                    pdfStream.Close();
                    File.Delete(partialPath);
                    return;
                }
                doc.Add(reportTable);
                // Closing the document writes out the rest of the PDF through the writer; the
                // finally block then closes the file stream.
                doc.Close();
            }
            catch (Exception ex)
            {
                // This shows only the exception message; the stack trace and exception type are
                // lost.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // This runs on every path: after success, after the null-table return and after an
                // exception. It ensures the output file handle is released.
                if (pdfStream != null) pdfStream.Close();
            }
        }


        //获取PDF文本内容
        static Paragraph GetPTxt(string txt, Font txtFont, float lineHeight)
        {
            // This constructor sets the leading (line height) directly, so the paragraph keeps the
            // default alignment.
            Paragraph p = new Paragraph(lineHeight, txt, txtFont);
            return p;
        }

        //获取PDF文本内容
        static Paragraph GetPTxt(string txt, Font txtFont, float lineHeight, int elementAlign)
        {
            // elementAlign takes an iText Element alignment constant such as Element.ALIGN_CENTER.
            Paragraph p = new Paragraph(lineHeight, txt, txtFont);
            p.Alignment = elementAlign;
            return p;
        }

        //获取PDF文本内容
        static Paragraph GetPTxt(Chunk[] chnkArr, float lineHeight)
        {
            // Null and empty arrays both give an empty paragraph with the default leading;
            // lineHeight is ignored in that case.
            if (chnkArr == null || chnkArr.Length == 0)
            {
                return new Paragraph("");
            }
            Paragraph p = new Paragraph();
            foreach (Chunk chnk in chnkArr)
            {
                p.Add(chnk);
            }
            // Leading is set after the chunks are added and applies to every line the chunks wrap
            // onto.
            p.Leading = lineHeight;
            return p;
        }

        //创建PdfPCell
        static PdfPCell CreateRowSpanCell(string txt, Font txtFont)
        {
            // The phrase leading of 60 and the fixed 3-row by 6-column span give a tall block; the
            // caller must have room for 6 columns in the current row and must supply the cells for
            // the two rows below.
            PdfPCell cell = new PdfPCell(new Phrase(60, txt, txtFont));
            cell.Rowspan = 3;
            cell.Colspan = 6;
            cell.PaddingTop = 6F;
            cell.PaddingBottom = 6F;
            cell.PaddingLeft = 10F;
            cell.VerticalAlignment=Element.ALIGN_MIDDLE;
            return cell;
        }

        //创建PdfPCell
        static PdfPCell CreateCell(string txt, Font txtFont, int align, int colSpan, float padTop, float padBottom)
        {
            // Shared by the enterprise-info rows in CreateTable.
            PdfPCell cell = new PdfPCell(new Phrase(txt, txtFont));
            // Zero or negative padding and colspan values leave iText's defaults in place, so
            // callers pass 0 to mean "default". For example, colSpan 0 gives a one-column cell.
            if (padTop > 0)
            {
                cell.PaddingTop = padTop;
            }
            if (padBottom > 0)
            {
                cell.PaddingBottom = padBottom;
            }
            if (colSpan > 0)
            {
                cell.Colspan = colSpan;
            }
            cell.HorizontalAlignment = align;

            return cell;
        }

        //创建PdfPCell
        static PdfPCell CreateCellHeader(string txt, Font txtFont, int colSpan, float padTop, float padBottom, BaseColor bgColor)
        {
            // Used for the column headings and also for each data cell. Every cell is centered
            // both ways and filled with bgColor, which CreateTable sets to white.
            PdfPCell cell = new PdfPCell(new Phrase(txt, txtFont));
            if (padTop > 0)
            {
                cell.PaddingTop = padTop;
            }
            if (padBottom > 0)
            {
                cell.PaddingBottom = padBottom;
            }
            if (colSpan > 0)
            {
                cell.Colspan = colSpan;
            }
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_MIDDLE;
            cell.BackgroundColor = bgColor;
            return cell;
        }

        //创建Pdf表格
        static PdfPTable CreateTable()
        {
            //创建一个表格，10列
            PdfPTable table = new PdfPTable(10);

            //设置表格的宽度: 800px
            table.TotalWidth = 800F;

            //锁定表格宽度
            table.LockedWidth = true;

            //设置表格的对齐方式
            table.HorizontalAlignment = Element.ALIGN_JUSTIFIED;

            //设置每列宽度比
            float[] widths = new float[] {150f,90f,65f,65f,65f,70f,90f,70f,70f,70f };
            // The widths are relative. They add up to 805 and are scaled to the locked 800-point
            // total, so the first column gets 150 × 800 / 805 ≈ 149 points.
            table.SetWidths(widths);

            //创建该PDF的文本基本字体格式
            BaseFont baseFont = CreateChineseFont();    //设置为可显示中文的字体

            //创建该PDF的文本字体格式
            Font font1 = new Font(baseFont, 12, Font.BOLD);
            Font font2 = new Font(baseFont, 13);
            Font font3 = new Font(baseFont, 13, Font.BOLD);
            Font font4 = new Font(baseFont, 10, Font.BOLD, BaseColor.RED);
            
            // The same value is passed as top and bottom padding for every cell in the main grid,
            // which keeps the row heights even.
            float padBottom = 11;
            //设置单元格的背景颜色
            BaseColor bgColor = new BaseColor(255,255,255);
            // Doubling each apostrophe keeps the id inside the single-quoted SQL literal used by
            // the queries below. A null EM_ID becomes an empty string, so the queries match em_id
            // = ''.
            string emId = (PIS.Utils.Statics.EM_ID ?? string.Empty).Replace("'", "''");
            string  id = Elvonex.Data.SqliteOperateDataHelper.ExecuteScalar("select(id) from bs_enterprise_info where em_id='" + emId + "'");
            string eiName = SqliteOperateDataHelper.ExecuteScalar
                           (" select (ei_name) from bs_enterprise_info  WHERE Em_ID ='" + emId + "' ");
            // Each enterprise field is fetched with its own scalar query on the same em_id filter.
            // Each cell spans 5 of the 10 columns, so the six cells fill three rows of two fields
            // each.
            table.AddCell(CreateCell("企业名称: " +eiName, font3, Element.ALIGN_LEFT, 5, padBottom, padBottom));
            string eiBrNo =SqliteOperateDataHelper.ExecuteScalar("select (EI_BR_NO) from bs_enterprise_info  WHERE Em_ID ='" + emId + "'");
            table.AddCell(CreateCell("工商注册号:" + eiBrNo, font3, Element.ALIGN_LEFT, 5, padBottom, padBottom));
            string eiAddress =SqliteOperateDataHelper.ExecuteScalar("select (EI_ADDRESS) from bs_enterprise_info  WHERE Em_ID ='" + emId + "'");
            table.AddCell(CreateCell("注册地址:" + eiAddress, font3, Element.ALIGN_LEFT, 5, padBottom, padBottom));
            // This label gets no database value; it only takes its half of the second row, next to
            // the registered address.
            table.AddCell(CreateCell("经营地址:", font3, Element.ALIGN_LEFT, 5, padBottom, padBottom));

            string eiLrName = SqliteOperateDataHelper.ExecuteScalar("select (EI_LR_NAME) from bs_enterprise_info  WHERE Em_ID ='" + emId + "'");
            table.AddCell(CreateCell("企业法人:" + eiLrName, font3, Element.ALIGN_LEFT, 5, padBottom, padBottom));
            string eiPhone = SqliteOperateDataHelper.ExecuteScalar("select (EI_PHONE) from bs_enterprise_info  WHERE Em_ID ='" + emId + "'");
            table.AddCell(CreateCell("联系电话:" + eiPhone, font3, Element.ALIGN_LEFT, 5, padBottom, padBottom));

            // The ten heading cells have colspan 0, which gives one column each, and they fill
            // exactly one row. Their order must match the column order that the data rows below
            // use.
            table.AddCell(CreateCellHeader("易制毒化学品名称", font3, 0, padBottom, padBottom, bgColor));
            table.AddCell(CreateCellHeader("年初库存数量", font3, 0, padBottom, padBottom, bgColor));
            table.AddCell(CreateCellHeader("生产数量", font3, 0, padBottom, padBottom, bgColor));
            table.AddCell(CreateCellHeader("购买数量", font3, 0, padBottom, padBottom, bgColor));
            table.AddCell(CreateCellHeader("使用数量", font3, 0, padBottom, padBottom, bgColor));
            table.AddCell(CreateCellHeader("销售数量", font3, 0, padBottom, padBottom, bgColor));
            table.AddCell(CreateCellHeader("年末库存数量", font3, 0, padBottom, padBottom, bgColor));
            table.AddCell(CreateCellHeader("运输数量", font3, 0, padBottom, padBottom, bgColor));
            table.AddCell(CreateCellHeader("进口数量", font3, 0, padBottom, padBottom, bgColor));
            table.AddCell(CreateCellHeader("出口数量", font3, 0, padBottom, padBottom, bgColor));

            // This is a string-typed staging table: every source value is copied in with ToString,
            // so all quantities reach the PDF as text exactly as stored in the XML.
            DataTable dtReportYear = new DataTable();
            dtReportYear.Columns.Add("HXP");//化学品
            dtReportYear.Columns.Add("NIANCHU");//年初
            dtReportYear.Columns.Add("SHENGCHAN");//生产
            dtReportYear.Columns.Add("GOUMAI");//购买
            dtReportYear.Columns.Add("SHIYONG");//使用
            dtReportYear.Columns.Add("XIAOSHOU");//销售
            dtReportYear.Columns.Add("NIANMO");//年末
            dtReportYear.Columns.Add("YUNSHU");//运输
            dtReportYear.Columns.Add("JINKOU");//进口
            dtReportYear.Columns.Add("CHUKOU");//出口

            string filePath;
            // This uses the same year rule as the title. The file is "<startup
            // folder>\<year>ReportYear.xml", for example "...\<year>ReportYear.xml" with the
            // four-digit year in front.
            if (PIS.Utils.Statics.ReportYear != 0)
            { 
                 filePath =Application.StartupPath + "\\"+ PIS.Utils.Statics.ReportYear + "ReportYear.xml";
            }
            else
            {

                filePath = Application.StartupPath+"\\"+System.DateTime.Now.Year+ "ReportYear.xml";
            }
            FileInfo fio = new FileInfo(filePath);
            // A missing file is reported here and null goes back to MakePDF, which deletes its
            // partial output.
            if (!fio.Exists)
            {
                MessageBox.Show("文件不存在，请重新生成！");
                return null;
            }
            DataSet dsReportYear = new DataSet();
            // DTD processing is prohibited and no resolver is set, so the reader fails on a
            // DOCTYPE instead of processing it, and it fetches no external entities.
            XmlReaderSettings xmlSettings = new XmlReaderSettings();
            xmlSettings.DtdProcessing = DtdProcessing.Prohibit;
            xmlSettings.XmlResolver = null;
            using (XmlReader xmlReader = XmlReader.Create(filePath, xmlSettings))
            {
                dsReportYear.ReadXml(xmlReader);
            }
            // ReadXml turns the repeated elements into tables. If the file produces no table, this
            // index throws outside the try below, and the exception reaches MakePDF's catch.
            DataTable dtReportYear1 = dsReportYear.Tables[0];
            try
            {
                // Columns are copied by position 0 to 9, not by name, so the XML element order
                // must match the heading order. A row with fewer than ten columns throws; rows
                // copied before it are kept and the remaining rows are skipped.
                foreach (DataRow drReportYear in dtReportYear1.Rows)
                {
                    DataRow dr = dtReportYear.NewRow();
                    dr["HXP"] = drReportYear[0].ToString();
                    dr["NIANCHU"] = drReportYear[1].ToString();
                    dr["SHENGCHAN"] = drReportYear[2].ToString();
                    dr["GOUMAI"] = drReportYear[3].ToString();
                    dr["SHIYONG"] = drReportYear[4].ToString();
                    dr["XIAOSHOU"] = drReportYear[5].ToString();
                    dr["NIANMO"] = drReportYear[6].ToString();
                    dr["YUNSHU"] = drReportYear[7].ToString();
                    dr["JINKOU"] = drReportYear[8].ToString();
                    dr["CHUKOU"] = drReportYear[9].ToString();
                    dtReportYear.Rows.Add(dr);

                }
            }
            catch (Exception e)
            {
                // After this message, table building goes on with whatever rows were copied, so
                // the PDF can come out with fewer data rows than the file holds.
                MessageBox.Show(e.Message);
            }

            
            // Each staged row becomes exactly one full row of ten one-column cells, in heading
            // order.
            foreach (DataRow row in dtReportYear.Rows)
            {
                table.AddCell(CreateCellHeader(row["HXP"].ToString(), font3, 1, padBottom, padBottom, bgColor));
                table.AddCell(CreateCellHeader(row["NIANCHU"].ToString(), font3, 1, padBottom, padBottom, bgColor));
                table.AddCell(CreateCellHeader(row["SHENGCHAN"].ToString(), font3, 1, padBottom, padBottom, bgColor));
                table.AddCell(CreateCellHeader(row["GOUMAI"].ToString(), font3, 1, padBottom, padBottom, bgColor));
                table.AddCell(CreateCellHeader(row["SHIYONG"].ToString(), font3, 1, padBottom, padBottom, bgColor));
                table.AddCell(CreateCellHeader(row["XIAOSHOU"].ToString(), font3, 1, padBottom, padBottom, bgColor));
                table.AddCell(CreateCellHeader(row["NIANMO"].ToString(), font3, 1, padBottom, padBottom, bgColor));
                table.AddCell(CreateCellHeader(row["YUNSHU"].ToString(), font3, 1, padBottom, padBottom, bgColor));
                table.AddCell(CreateCellHeader(row["JINKOU"].ToString(), font3, 1, padBottom, padBottom, bgColor));
                table.AddCell(CreateCellHeader(row["CHUKOU"].ToString(), font3, 1, padBottom, padBottom, bgColor));
            }
            {
                // The footer is one cell spanning all 10 columns. It holds a nested table, so the
                // signature layout can use its own 15-column grid instead of the report's widths.
                PdfPCell cell = new PdfPCell();
                cell.Colspan = 10;
                cell.Rowspan = 10;
                {
                    // No widths are set, so the 15 columns are equal in width within the footer
                    // cell.
                    PdfPTable table1 = new PdfPTable(15);
                    table1.HorizontalAlignment = Element.ALIGN_LEFT;
                    {
                        // All footer cells have white borders, so on a white page only their text
                        // shows. The cells with no phrase act as invisible spacers that push the
                        // labels into position.
                        PdfPCell cell1 = new PdfPCell(new Phrase(" （表格复印有效）", font2));
                        cell1.Colspan = 3;
                        cell1.BorderColor = iTextSharp.text.BaseColor.WHITE;
                        {
                            PdfPCell cell2 = new PdfPCell();
                            cell2.Colspan = 8;
                            cell2.BorderColor = iTextSharp.text.BaseColor.WHITE;
                            {
                                PdfPCell cell3 = new PdfPCell(new Phrase("法人代表签章：", font2));
                                cell3.Colspan = 3;
                                cell3.BorderColor = iTextSharp.text.BaseColor.WHITE;
                                {
                                    PdfPCell cell4 = new PdfPCell();
                                    cell4.Colspan = 2;
                                    cell4.BorderColor = iTextSharp.text.BaseColor.WHITE;
                                    {
                                        PdfPCell cell7 = new PdfPCell(new Phrase(" '" + System.DateTime.Now.ToString() + "'", font2));
                                        cell7.Colspan = 6;
                                        cell7.Rowspan = 1;
                                        cell7.BorderColor = iTextSharp.text.BaseColor.WHITE;
                                        {

                                            PdfPCell cell5 = new PdfPCell(new Phrase("备注:", font2));
                                            cell5.Colspan = 3;
                                            cell5.BorderColor = iTextSharp.text.BaseColor.WHITE;
                                            {
                                                PdfPCell cell6 = new PdfPCell();
                                                cell6.Colspan = 6;
                                                cell6.BorderColor = iTextSharp.text.BaseColor.WHITE;
                                                {
                                                    PdfPCell cell8 = new PdfPCell();
                                                    cell8.Colspan = 3;
                                                    cell8.BorderColor = iTextSharp.text.BaseColor.WHITE;
                                                    {
                                                        PdfPCell cell9 = new PdfPCell();
                                                        cell9.Colspan = 6;
                                                        cell9.BorderColor = iTextSharp.text.BaseColor.WHITE;
                                                        {
                                                            PdfPCell cell10 = new PdfPCell(new Phrase("主管负责人签章：", font2));
                                                            cell10.Colspan = 3;
                                                            cell10.BorderColor = iTextSharp.text.BaseColor.WHITE;
                                                            {
                                                                // Only the date part of today is printed here, as
                                                                // yyyy-MM-dd. The other dated cell uses
                                                                // DateTime.Now.ToString(), which follows the current
                                                                // culture's format and includes the time.
                                                                PdfPCell cell11 = new PdfPCell(new Phrase("日期(单位盖章)： " + System.DateTime.Now.ToString("yyyy-MM-dd"), font2));
                                                                cell11.Colspan = 8;
                                                                cell11.BorderColor = iTextSharp.text.BaseColor.WHITE;
                                                                {
                                                                    PdfPCell cell12 = new PdfPCell();
                                                                    cell12.Colspan = 3;
                                                                    cell12.BorderColor = iTextSharp.text.BaseColor.WHITE;
                                                                    {
                                                                        PdfPCell cell13 = new PdfPCell();
                                                                        cell13.Colspan = 3;
                                                                        cell13.BorderColor = iTextSharp.text.BaseColor.WHITE;
                                                                        {
                                                                            PdfPCell cell14 = new PdfPCell();
                                                                            cell14.Colspan =11;
                                                                            cell14.BorderColor = iTextSharp.text.BaseColor.WHITE;
                                                                            {
                                                                                PdfPCell cell15 = new PdfPCell();
                                                                                cell15.Colspan = 3;
                                                                                cell15.BorderColor = iTextSharp.text.BaseColor.WHITE;
                                                                                {
                                                                                    PdfPCell cell16 = new PdfPCell();
                                                                                    cell16.Colspan = 8;
                                                                                    cell16.BorderColor = iTextSharp.text.BaseColor.WHITE;
                                                                                    {
                                                                                        PdfPCell cell17 = new PdfPCell();
                                                                                        cell17.Colspan = 6;
                                                                                        cell17.BorderColor = iTextSharp.text.BaseColor.WHITE;
                                                                                        {
                                                                                            PdfPCell cell18 = new PdfPCell();
                                                                                            cell18.Colspan = 6;
                                                                                            cell18.BorderColor = iTextSharp.text.BaseColor.WHITE;

                                                                                            // The order of these calls sets the layout, because
                                                                                            // the nested table fills its rows left to right.
                                                                                            // Moving a call moves every later label, so change
                                                                                            // the order and the colspans together.
                                                                                            table1.AddCell(cell1);
                                                                                            table1.AddCell(cell2);
                                                                                            table1.AddCell(cell3);
                                                                                            table1.AddCell(cell4);
                                                                                            table1.AddCell(cell5);
                                                                                            table1.AddCell(cell6);
                                                                                            table1.AddCell(cell12);
                                                                                            table1.AddCell(cell13);
                                                                                            table1.AddCell(cell14);
                                                                                            table1.AddCell(cell10);
                                                                                            table1.AddCell(cell4);
                                                                                            table1.AddCell(cell8);
                                                                                            table1.AddCell(cell6);
                                                                                            table1.AddCell(cell12);
                                                                                            table1.AddCell(cell13);
                                                                                            table1.AddCell(cell14);
                                                                                            table1.AddCell(cell11);
                                                                                            // The nested table is added to the cell as a
                                                                                            // composite element, which makes it fill the footer
                                                                                            // cell's width.
                                                                                            cell.AddElement(table1);

                                                                                            table.AddCell(cell);
                                                                                            return table;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                 }
              }
                       
             
            
           
        }

        //创建基础字体
        public static BaseFont CreateChineseFont()
        {
            // The STSong-Light font and the UniGB-UCS2-H encoding are found in these two resource
            // assemblies, which must sit in the application base directory. This method is called
            // twice for each report, once from MakePDF and once from CreateTable.
            BaseFont.AddToResourceSearch(AppDomain.CurrentDomain.BaseDirectory + "iTextAsian.dll");
            BaseFont.AddToResourceSearch(AppDomain.CurrentDomain.BaseDirectory + "iTextAsianCmaps.dll");
            // UniGB-UCS2-H maps Unicode text for horizontal writing; the third argument, true,
            // asks for the font to be embedded in the PDF.
            BaseFont baseFont = BaseFont.CreateFont("STSong-Light","UniGB-UCS2-H",true);   //使用字体类型,横向显示
            return baseFont;
        }

      
    }
}
