/*
 * Builds a landscape A4 PDF annual report of chemical stock movements for the enterprise
 * identified by PIS.Utils.Statics.EM_ID, reading every figure from SQLite through
 * SqliteOperateDataHelper. MakePDF opens the document on a file stream, writes metadata and a
 * title, then adds the table from CreateTable. CreateTable issues one scalar query per enterprise
 * field and a set of SUM queries per distinct chemical and unit pair, then turns each result row
 * into ten cells. Both methods get their fonts from CreateChineseFont, which registers the Asian
 * resource assemblies before creating the font. The output path comes from PDFSavePath, set
 * through SetPDFSavePath or the MakePDF overload that takes a path.
 */
using System;
using System.Linq;
using System.IO;
using System.Data;

using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp;
using System.Windows.Forms;
using Elvonex.Data;

namespace DrabeVia
{
    /// <summary>
    /// The only instance state is the output path; the table, cell and font helpers are static and
    /// share nothing but the base font each caller creates.
    /// </summary>
    class PDFITEXTSharp
    {
        /// <summary>
        /// Backing value for PDFSavePath; null or empty means no path has been chosen.
        /// </summary>
        private string _pdfSavePath;
        public string PDFSavePath
        {
            get
            {
                // With no path set, every read builds a new GUID-named file in the application
                // base directory, so two reads give two different files; HelloWorld and MakePDF
                // each read it once, so one document still goes to one file.
                if (string.IsNullOrEmpty(_pdfSavePath))
                {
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

        public void SetPDFSavePath(string pdfSavePath)
        {
            // Goes through the property setter, so passing null or empty falls back to the
            // generated GUID path.
            PDFSavePath = pdfSavePath;
        }

        /// <summary>
        /// 创建hello world测试pdf
        /// </summary>
        public void HelloWorld()
        {
            // Uses the default page size; the writer has to be attached before Open, and Close
            // finishes the page into the file.
            Document document = new Document();
            PdfWriter.GetInstance(document, new FileStream(PDFSavePath, FileMode.Create));
            document.Open();
            document.Add(new Paragraph("Hello World"));
            document.Close();
        }

        /// <summary>
        /// 生成pdf
        /// </summary>
        public void MakePDF(string pdfSavePath)
        {
            // The path stays on the instance, so later calls to the parameterless overload reuse
            // it.
            PDFSavePath = pdfSavePath;
            MakePDF();
        }

        /// <summary>
        /// 生成pdf
        /// </summary>
        public void MakePDF()
        {
            FileStream pdfStream = null; // 这个 iTextSharp 关闭文档时不关闭所给的文件流
            try
            {
                // Rotating A4 gives a landscape page for the ten-column table.
                Document document = new Document(PageSize.A4.Rotate());
                // Assigning the stream inline keeps a reference for the finally block, which
                // closes it whether or not the rest of the build throws.
                PdfWriter.GetInstance(document, pdfStream = new FileStream(PDFSavePath, FileMode.Create));
                document.Open();
                //文档属性
                document.AddAuthor("姓名");
                // AddCreationDate and AddProducer take their values from the clock and the library
                // rather than from arguments.
                document.AddCreationDate();
                document.AddCreator("示例信息技术有限公司");
                document.AddHeader("QQ", "10000");
                document.AddHeader("Email", "author@mail.example");
                document.AddKeywords("物联网");
                document.AddProducer();
                document.AddSubject("VIP观众入场凭券!");
                document.AddTitle("C#制作pdf");

                //字体定义
                BaseFont basefont = CreateChineseFont();
                // Every Font here is built on the embedded Chinese base font so the CJK text
                // renders; one base font serves several sizes and styles.
                Font txtFontbig = new Font(basefont, 25, Font.BOLD);
                Font txtFonttitle = new Font(basefont, 12, Font.UNDERLINE);
                Font txtFontcont = new Font(basefont, 12);
                Font txtFont = new Font(basefont, 12, Font.BOLD, BaseColor.RED);

                //行间距
                float lineHeight = 25;
                Paragraph ptb = new Paragraph(" ", txtFontcont);
                ptb.Leading = lineHeight;

                //标题-------------------------------------------------------------
                Paragraph ptitle = new Paragraph(
                        "易制毒化学品企业 " + DateTime.Now.Year + "年度情况上报表", txtFontbig);
                // A leading of 2 points gives the 25-point title almost no line advance above it.
                ptitle.Leading = 2;
                ptitle.Alignment = Element.ALIGN_CENTER;
                document.Add(ptitle);

                // A 2-point font with 12-point leading turns this blank paragraph into a small
                // vertical gap between the title and the table.
                Font txtFonttitle2 = new Font(basefont, 2);
                Paragraph ptitle2 = new Paragraph(
                        "   ", txtFonttitle2);
                ptitle2.Leading = 12;
                ptitle2.Alignment = Element.ALIGN_CENTER;
                document.Add(ptitle2);


                // CreateTable runs all the database queries, so the report reflects the data at
                // this moment; Close then finishes the PDF on the stream.
                document.Add(CreateTable());
                document.Close();
            }
            catch (Exception ex)
            {
                // Any exception, from opening the file, loading the font or building the table, is
                // shown in a message box and not rethrown.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // pdfStream is still null when the failure came before the FileStream was opened.
                if (pdfStream != null) pdfStream.Close();
            }
        }

        /// <summary>
        /// 获取Pargraph
        /// </summary>
        private static Paragraph GetPTxt(string txt, Font txtFont, float lineHeight)
        {
            // The leading goes to the constructor, so every line of the paragraph uses this
            // spacing.
            Paragraph p = new Paragraph(lineHeight, txt, txtFont);

            return p;
        }

        /// <summary>
        /// 获取Pargraph
        /// </summary>
        private static Paragraph GetPTxt(string txt, Font txtFont, float lineHeight, int elementAlign)
        {
            // elementAlign is an Element.ALIGN_* constant applied to the whole paragraph.
            Paragraph p = new Paragraph(lineHeight, txt, txtFont);
            p.Alignment = elementAlign;

            return p;
        }

        /// <summary>
        /// 获取Pargraph
        /// </summary>
        private static Paragraph GetPTxt(Chunk[] chnkArr, float lineHeight)
        {
            // A null or empty array gives an empty paragraph and lineHeight is not applied.
            if (chnkArr == null || chnkArr.Length == 0)
            {
                return new Paragraph("");
            }

            Paragraph p = new Paragraph();
            // Chunks are appended in array order and keep their own fonts.
            foreach (Chunk chnk in chnkArr)
            {
                p.Add(chnk);
            }
            p.Leading = lineHeight;

            return p;
        }

        /// <summary>
        /// 创建rowspan cell
        /// </summary>
        private static PdfPCell CreateRowSpanCell(string txt, Font txtFont)
        {
            // Phrase leading of 60 with fixed spans of 3 rows by 6 columns makes a large block; a
            // caller has to leave room for both spans in the table grid.
            PdfPCell cell = new PdfPCell(new Phrase(60,txt, txtFont));
            cell.Rowspan = 3;//跨3行
            cell.Colspan = 6;
            cell.PaddingTop = 6;//文字上下间距
            cell.PaddingBottom = 6;
            cell.PaddingLeft = 10;//文字左右间距
            cell.VerticalAlignment = Element.ALIGN_MIDDLE;
            return cell;
        }

        /// <summary>
        /// 创建cell
        /// </summary>
        private static PdfPCell CreateCell(string txt, Font txtFont, int align, int colSpan, float padTop, float padBottom)
        {
            PdfPCell cell = new PdfPCell(new Phrase(txt, txtFont));
            // Padding and colspan are set only when positive, so 0 keeps the library defaults;
            // colspan 0 leaves the cell one column wide.
            if (padTop > 0)
            {
                cell.PaddingTop = padTop;//文字上下间距
            }
            if (padBottom > 0)
            {
                cell.PaddingBottom = padBottom;
            }
            if (colSpan > 0)
            {
                cell.Colspan = colSpan;
            }
            // align is an Element.ALIGN_* constant.
            cell.HorizontalAlignment = align;
            return cell;
        }

        /// <summary>
        /// 创建cell
        /// </summary>
        private static PdfPCell CreateCellHeader(string txt, Font txtFont, int colSpan, float padTop, float padBottom,BaseColor bgColor)
        {
            PdfPCell cell = new PdfPCell(new Phrase(txt, txtFont));
            // Same positive-only rule as CreateCell: the header row passes colspan 0 and the data
            // rows pass 1, and both give single-column cells.
            if (padTop > 0)
            {
                cell.PaddingTop = padTop;//文字上下间距
            }
            if (padBottom > 0)
            {
                cell.PaddingBottom = padBottom;
            }
            if (colSpan > 0)
            {
                cell.Colspan = colSpan;
            }
            // Text is centred both ways and the cell is filled with bgColor, which CreateTable
            // sets to white.
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_MIDDLE;
            cell.BackgroundColor = bgColor;
            return cell;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubling each single quote lets the value sit inside a single-quoted SQL literal,
            // e.g. a'b becomes a''b; null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 创建表格
        /// </summary>
        private static PdfPTable CreateTable()
        {
            // Ten columns: the info cells pair up as 5 + 5, and the header row and each data row
            // add exactly ten one-column cells, so every row fills the grid.
            PdfPTable table = new iTextSharp.text.pdf.PdfPTable(10); //生成一个10列的表格
            table.TotalWidth = 800f;//设置表格宽度800
            // LockedWidth makes TotalWidth the real width instead of a percentage of the page
            // width.
            table.LockedWidth = true;
            table.HorizontalAlignment = Element.ALIGN_JUSTIFIED;
            // These widths are proportions: they sum to 805 and are scaled into the locked 800
            // points, so the first column gets about 150 × 800 / 805 ≈ 149 points.
            float[] widths1 = new float[] { 150f, 90f, 65f, 65f, 65f, 70f, 90f, 70f, 70f, 70f };
            table.SetWidths(widths1);//给每列设置宽度

            BaseFont basefont = CreateChineseFont();
            Font txtFontCell = new Font(basefont, 12, Font.BOLD);
            Font txtFontCell2 = new Font(basefont, 13);
            Font txtFontCell3 = new Font(basefont, 13, Font.BOLD);
            Font txtFontRed = new Font(basefont, 10, Font.BOLD, BaseColor.RED);


            // One value serves as top and bottom padding for every cell in this table.
            float padding = 11;
            BaseColor bgColor = new BaseColor(255, 255, 255);

            // Every query below filters on this escaped id; enterprise fields come from
            // bs_enterprise_info, and the figures come from the warehouse and license tables.
            string supid = EscapeSql(PIS.Utils.Statics.EM_ID);

            string ssupid = SqliteOperateDataHelper.ExecuteScalar("select(id) from bs_enterprise_info where em_id='" + supid + "'");

            // Each enterprise field is fetched with its own scalar query and appended to its label
            // exactly as returned.
            string qiyemingcheng = SqliteOperateDataHelper.ExecuteScalar(
                " select (ei_name) from bs_enterprise_info " +
                " WHERE Em_ID ='" + supid + "' ");
            // Six info cells of five columns each form three rows of two cells above the column
            // headers.
            table.AddCell(CreateCell("企业名称: " + qiyemingcheng, txtFontCell3, Element.ALIGN_LEFT, 5, padding, padding));


            string zhuceno = SqliteOperateDataHelper.ExecuteScalar(
              "select (EI_BR_NO) from bs_enterprise_info " +
              " WHERE Em_ID ='" + supid + "'");
            table.AddCell(CreateCell("工商注册号:" + zhuceno, txtFontCell3, Element.ALIGN_LEFT, 5, padding, padding));

            string addzc = SqliteOperateDataHelper.ExecuteScalar(
              "select (EI_ADDRESS) from bs_enterprise_info " +
              " WHERE Em_ID ='" + supid + "'");
            table.AddCell(CreateCell("注册地址:" + addzc, txtFontCell3, Element.ALIGN_LEFT, 5, padding, padding));
            // No value is queried for this label, so the cell shows the label alone.
            table.AddCell(CreateCell("经营地址:", txtFontCell3, Element.ALIGN_LEFT, 5, padding, padding));

            string qiyefaren = SqliteOperateDataHelper.ExecuteScalar("select (EI_LR_NAME) from bs_enterprise_info " +
                 " WHERE Em_ID ='" + supid + "'");
            table.AddCell(CreateCell("企业法人:" + qiyefaren, txtFontCell3, Element.ALIGN_LEFT, 5, padding, padding));

            string telphone = SqliteOperateDataHelper.ExecuteScalar(
               "select (EI_PHONE) from bs_enterprise_info " +
               " WHERE Em_ID ='" + supid + "'");
            table.AddCell(CreateCell("联系电话:" + telphone, txtFontCell3, Element.ALIGN_LEFT, 5, padding, padding));
            // Ten single-column header cells in the same order as the dataTable columns and the
            // data cells rendered below.
            table.AddCell(CreateCellHeader("易制毒化学品名称", txtFontCell3, 0, padding, padding, bgColor));
            table.AddCell(CreateCellHeader("年初库存数量", txtFontCell3, 0, padding, padding, bgColor));
            table.AddCell(CreateCellHeader("生产数量", txtFontCell3, 0, padding, padding, bgColor));
            table.AddCell(CreateCellHeader("购买数量", txtFontCell3, 0, padding, padding, bgColor));
            table.AddCell(CreateCellHeader("使用数量", txtFontCell3, 0, padding, padding, bgColor));
            table.AddCell(CreateCellHeader("销售数量", txtFontCell3, 0, padding, padding, bgColor));
            table.AddCell(CreateCellHeader("年末库存数量", txtFontCell3, 0, padding, padding, bgColor));
            table.AddCell(CreateCellHeader("运输数量", txtFontCell3, 0, padding, padding, bgColor));
            table.AddCell(CreateCellHeader("进口数量", txtFontCell3, 0, padding, padding, bgColor));
            table.AddCell(CreateCellHeader("出口数量", txtFontCell3, 0, padding, padding, bgColor));


            // Holds one text column per report column; the query loop fills its rows and the loop
            // after it renders them.
            DataTable dataTable = new DataTable();

            dataTable.Columns.Add("HXP");
            dataTable.Columns.Add("NIANCHU");
            dataTable.Columns.Add("SHENGCHAN");
            dataTable.Columns.Add("GOUMAI");
            dataTable.Columns.Add("SHIYONG");
            dataTable.Columns.Add("XIAOSHOU");
            dataTable.Columns.Add("NIANMO");
            dataTable.Columns.Add("YUNSHU");
            dataTable.Columns.Add("JINKOU");
            dataTable.Columns.Add("CHUKOU");

            // One report row per distinct name, code and unit triple in the warehouse store, so a
            // chemical held in two units appears on two rows.
            string sqlChemicals = "select   distinct  pc_cate_name,pc_cate_code,unit from bs_warehouse_store WHERE " +
                " EM_ID='" + supid + "'";
            // This query runs outside the try, so a failure here reaches MakePDF's catch instead
            // of the one below.
            DataTable dtt = SqliteOperateDataHelper.ExecuteDataTable(sqlChemicals);
            try
            {
                // If any query or Parse throws, the catch ends the whole loop: rows already added
                // still render, and the current row is dropped because Rows.Add comes last.
                foreach (DataRow item in dtt.Rows)
                {

                    DataRow NewRows = dataTable.NewRow();

                    // Code and unit are escaped for the SQL below, while the displayed name is
                    // built from the raw values.
                    string pcno = EscapeSql(item[1].ToString());
                    string unitt = EscapeSql(item[2].ToString());
                    // A chemical named X kept in kg shows as "X(kg)".
                    NewRows["HXP"] = item[0].ToString() + "(" + item[2].ToString() + ")";

                    // emId holds the same escaped value as supid and is recomputed for each row.
                    string emId = EscapeSql(PIS.Utils.Statics.EM_ID);

                    //--1、年初库存 = select sum (qty) from  BS_WAREHOUSE_INPUT  
                    //--where EM_ID = '*监管企业*'  and PC_CODE = '*警示品代码*'
                    // and  CREATEDATE < '*systemdate*年初时间'
                    string sqlstore1 = "select SUM(wii_qty) from BS_WAREHOUSE_INPUT WHERE " +
                        " EM_ID='" + supid + "'" +
                        " AND  WII_PC_CATE_CODE='" + pcno + "'" +
                        " AND WII_UNIT='" + unitt +
                        "' AND  CREATEDATE < '" + (DateTime.Now.Year - 1) + "-12-31 23:59:59'";

                    // Opening stock for current year Y: all input and all output with CREATEDATE
                    // before (Y-1)-12-31 23:59:59, matched on enterprise, chemical code and unit.
                    string inputBefore = SqliteOperateDataHelper.ExecuteScalar(sqlstore1);



                    string sqlOutputBefore = "select SUM(WO_QTY) from BS_WAREHOUSE_OUTPUT WHERE  " +
                        "CREATEDATE < '" + (DateTime.Now.Year - 1) + "-12-31 23:59:59' AND EM_ID='" + supid + "'" +
                        " AND WO_PC_CATE_CODE='" + pcno + "'" +
                        "AND  WO_UNIT='" + unitt + "'";

                    string outputBefore = SqliteOperateDataHelper.ExecuteScalar(sqlOutputBefore);
                    // An empty scalar result counts as zero so decimal.Parse has a number; every
                    // sum below follows the same rule.
                    if (outputBefore == "")
                    {
                        outputBefore = "0";
                    }


                    if (inputBefore == "")
                    {
                        inputBefore = "0";
                    }
                    // e.g. 120 received and 45 issued before the cutoff give an opening stock of
                    // 75; a non-numeric result makes Parse throw and ends the loop.
                    decimal nianchu = decimal.Parse(inputBefore) - decimal.Parse(outputBefore);


                    NewRows["NIANCHU"] = nianchu.ToString();


                    //生产数量 
                    string sqlShengchan = "select SUM(WII_QTY) from bs_warehouse_input WHERE WII_TYPE='0701' AND " +
                        " WII_DATE >'" + DateTime.Now.Year + "-01-01 00:00:00'  AND  EM_ID='" + emId + "'" +
                        " AND WII_PC_CATE_CODE='" + pcno + "'" +
                        "  AND  WII_UNIT='" + unitt + "' AND  WII_DATE <'" + DateTime.Now.Year + "-12-31 23:59:59' ";
                    // Production: current-year input rows of one type code with WII_DATE strictly
                    // between Y-01-01 00:00:00 and Y-12-31 23:59:59, so a value equal to either
                    // bound is left out.
                    string shengcs = SqliteOperateDataHelper.ExecuteScalar(sqlShengchan);
                    if (shengcs == "")
                    {
                        shengcs = "0";
                    }
                    NewRows["SHENGCHAN"] = shengcs;


                    //购买数量 

                    string sqlGoumai = "select  SUM(PC_QTY)  from bs_license  WHERE EM_ID='" + emId + "' AND " +
                        " type_code='8001'  AND pc_cate_code='" + pcno + "'" +
                        " AND pc_unit='" + unitt + "'  AND ADATE <'" + DateTime.Now.Year + "-12-31 23:59:59' AND ADATE >'" + DateTime.Now.Year + "-01-01 00:00:00'";


                    // Purchases are summed from bs_license rows of one type code by ADATE, not
                    // from warehouse input.
                    string goumai = SqliteOperateDataHelper.ExecuteScalar(sqlGoumai);
                    if (goumai == "")
                    {
                        goumai = "0";
                    }

                    NewRows["GOUMAI"] = goumai;


                    //使用数量  

                    string sqlShiyong = "select SUM(WO_QTY) from bs_warehouse_output WHERE WO_TYPE='0801' AND WO_OUTPUT_DATE > '" + DateTime.Now.Year + "-01-01 00:00:00 '" +
                        " AND  WO_OUTPUT_DATE < '" + DateTime.Now.Year + "-12-31 23:59:59' AND EM_ID='" + emId + "'" +
                        "  AND  WO_PC_CATE_CODE='" + pcno + "' AND  wo_unit='" + unitt + "'";

                    // Use: current-year output of one type code, dated by WO_OUTPUT_DATE.
                    string shiyogn = SqliteOperateDataHelper.ExecuteScalar(sqlShiyong);
                    if (shiyogn == "")
                    {
                        shiyogn = "0";
                    }

                    NewRows["SHIYONG"] = shiyogn;


                    //--销售数量



                    string sqlXiaoshou = "select SUM(WO_QTY) from bs_warehouse_output WHERE WO_TYPE='0802' AND (WO_OUTPUT_DATE > '" + DateTime.Now.Year + "-01-01 00:00:00' and WO_OUTPUT_DATE < '" + DateTime.Now.Year + "-12-31 23:59:59') AND EM_ID='" + emId + "'" +
                        " and WO_PC_CATE_CODE='" + pcno + "' AND wo_unit='" + unitt + "'";

                    // Sales: current-year output filtered by another type code over the same
                    // window.
                    string xiaoshou = SqliteOperateDataHelper.ExecuteScalar(sqlXiaoshou);
                    if (xiaoshou == "")
                    {
                        xiaoshou = "0";
                    }
                    NewRows["XIAOSHOU"] = xiaoshou;
                    // --年末库存



                    string sqlInput = "select  sum(WII_QTY)  from BS_WAREHOUSE_INPUT  where em_id='" + emId + "'  and WII_PC_CATE_CODE='" + pcno + "'  and WII_UNIT='" + unitt + "'  and  WII_INPUT_DATE >'" + DateTime.Now.Year + "-01-01 00:00:00' " +
                        "AND  WII_INPUT_DATE < '" + DateTime.Now.Year + "-12-31 23:59:59' ";

                    // All current-year input of any type, by WII_INPUT_DATE, feeds the year-end
                    // balance.
                    string inputQty = SqliteOperateDataHelper.ExecuteScalar(sqlInput);
                    if (inputQty == "")
                    {
                        inputQty = "0";
                    }


                    string sqlOutput = "select sum(WO_QTY) from BS_WAREHOUSE_OUTPUT WHERE   WO_OUTPUT_DATE > '" + DateTime.Now.Year + "-01-01 00:00:00' and WO_OUTPUT_DATE < '" + DateTime.Now.Year + "-12-31 23:59:59' AND  EM_ID='" + emId + "'" +
                         " and WO_PC_CATE_CODE='" + pcno + "' AND wo_unit='" + unitt + "'";

                    // All current-year output of any type over the same window.
                    string outputQty = SqliteOperateDataHelper.ExecuteScalar(sqlOutput);
                    if (outputQty == "")
                    {
                        outputQty = "0";
                    }

                    // Year-end stock is opening plus year input minus year output, e.g. 75 + 30 −
                    // 20 = 85.
                    decimal nianmo = nianchu + decimal.Parse(inputQty) - decimal.Parse(outputQty);
                    if (nianmo == 0)
                    {
                        nianmo = 0;
                    }

                    NewRows["NIANMO"] = nianmo;
                    //--运输 

                    string sqlYunshu = "select sum(pc_qty)  from bs_license  where em_id ='" + emId + "' and  type_code='8002'  and pc_cate_code ='" + pcno + "'" +
                        " and  pc_unit ='" + unitt + "' and   ADATE >'" + DateTime.Now.Year + "-01-01 00:00:00' AND  ADATE < '" + DateTime.Now.Year + "-12-31 23:59:59' ";

                    // Transport is summed from bs_license with its own type code, dated by ADATE.
                    string judainyunshu = SqliteOperateDataHelper.ExecuteScalar(sqlYunshu);
                    if (judainyunshu == "")
                    {
                        judainyunshu = "0";
                    }

                    NewRows["YUNSHU"] = judainyunshu;
                    //---进口数量

                    string jinkons = "select SUM(WII_QTY) from bs_warehouse_input WHERE WII_TYPE='0702' AND WII_INPUT_DATE >'" + DateTime.Now.Year + "-01-01 00:00:00' AND  WII_INPUT_DATE < '" + DateTime.Now.Year + "-12-31 23:59:59' AND IMPORT_NO IS NOT NULL AND EM_ID='" + emId + "'" +
                        " and  WII_PC_CATE_CODE='" + pcno + "'  and  WII_UNIT='" + unitt + "'";

                    // Import: current-year input of one type code that also carries an IMPORT_NO.
                    string jinkous = SqliteOperateDataHelper.ExecuteScalar(jinkons);
                    if (jinkous == "")
                    {
                        jinkous = "0";
                    }

                    // The columns were added without a type, so the parsed decimal ends up stored
                    // as text like the other figures.
                    decimal jinkou = decimal.Parse(jinkous);

                    NewRows["JINKOU"] = jinkou;

                    //--出口数量 

                    string sqlChukou = "select SUM(WO_QTY) from bs_warehouse_output WHERE WO_TYPE='0802' AND WO_OUTPUT_DATE > '" + DateTime.Now.Year + "-01-01 00:00:00' and WO_OUTPUT_DATE < '" + DateTime.Now.Year + "-12-31 23:59:59' AND OUTPORT_NO IS NOT NULL AND EM_ID='" + emId + "'" +
                        " and WO_PC_CATE_CODE='" + pcno + "' and  wo_unit='" + unitt + "'";

                    // Export: current-year output of one type code that carries an OUTPORT_NO.
                    string chukous = SqliteOperateDataHelper.ExecuteScalar(sqlChukou);
                    if (chukous == "")
                    {
                        chukous = "0";
                    }

                    decimal chukou = decimal.Parse(chukous);

                    NewRows["CHUKOU"] = chukou;

                    // The row is added only after every column is set, so a row whose queries fail
                    // is never half-added.
                    dataTable.Rows.Add(NewRows);

                }


            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }

            // Each data row becomes ten single-column cells in header style, in header order.
            foreach (DataRow item in dataTable.Rows)
            {
                table.AddCell(CreateCellHeader((item["HXP"].ToString()), txtFontCell3, 1, padding, padding, bgColor));
                table.AddCell(CreateCellHeader((item["NIANCHU"].ToString()), txtFontCell3, 1, padding, padding, bgColor));
                table.AddCell(CreateCellHeader((item["SHENGCHAN"].ToString()), txtFontCell3, 1, padding, padding, bgColor));
                table.AddCell(CreateCellHeader((item["GOUMAI"].ToString()), txtFontCell3, 1, padding, padding, bgColor));

                table.AddCell(CreateCellHeader((item["SHIYONG"].ToString()), txtFontCell3, 1, padding, padding, bgColor));
                table.AddCell(CreateCellHeader((item["XIAOSHOU"].ToString()), txtFontCell3, 1, padding, padding, bgColor));
                table.AddCell(CreateCellHeader((item["NIANMO"].ToString()), txtFontCell3, 1, padding, padding, bgColor));
                table.AddCell(CreateCellHeader((item["YUNSHU"].ToString()), txtFontCell3, 1, padding, padding, bgColor));
                table.AddCell(CreateCellHeader((item["JINKOU"].ToString()), txtFontCell3, 1, padding, padding, bgColor));
                table.AddCell(CreateCellHeader((item["CHUKOU"].ToString()), txtFontCell3, 1, padding, padding, bgColor));




            }
            // Footer cell spanning all ten columns; it holds a nested table instead of text.
            PdfPCell rwCell = new PdfPCell();//一个cell表示一个单元格
            rwCell.Colspan = 10;//跨10列
            rwCell.Rowspan = 10;//跨10行

            // Fifteen-column nested table for the signature area: cells fill it left to right and
            // wrap to new rows, and white borders hide the spacer cells so only the labels show.
            PdfPTable subTable = new PdfPTable(15);//嵌套子表格

            subTable.HorizontalAlignment = Element.ALIGN_LEFT;
            // Each label and spacer sets its colspan so it lines up in the fifteen-column grid.
            PdfPCell sm = new PdfPCell(new Phrase(" （表格复印有效）", txtFontCell2));
            sm.Colspan = 3;
            sm.BorderColor = BaseColor.WHITE;

            PdfPCell line1_1 = new PdfPCell();
            line1_1.Colspan = 8;
            line1_1.BorderColor = BaseColor.WHITE;


            PdfPCell faren = new PdfPCell(new Phrase("法人代表签章：", txtFontCell2));
            faren.Colspan = 3;
            faren.BorderColor = BaseColor.WHITE;

            PdfPCell line2 = new PdfPCell();
            line2.Colspan = 2;
            line2.BorderColor = BaseColor.WHITE;

            PdfPCell qianming = new PdfPCell(new Phrase(" '" + DateTime.Now + "'", txtFontCell2));
            qianming.Colspan = 6;
            qianming.Rowspan = 1;
            qianming.BorderColor = BaseColor.WHITE;

            PdfPCell beizhu1 = new PdfPCell(new Phrase("备注:", txtFontCell2));
            beizhu1.Colspan = 3;
            beizhu1.BorderColor = BaseColor.WHITE;

            PdfPCell line3 = new PdfPCell();
            line3.Colspan = 6;
            line3.BorderColor = BaseColor.WHITE;

            PdfPCell line4 = new PdfPCell();
            line4.Colspan = 3;
            line4.BorderColor = BaseColor.WHITE;

            PdfPCell line5_0 = new PdfPCell();
            line5_0.Colspan = 6;
            line5_0.BorderColor = BaseColor.WHITE;

            PdfPCell zhuguan = new PdfPCell(new Phrase("主管负责人签章：", txtFontCell2));
            zhuguan.Colspan = 3;
            zhuguan.BorderColor = BaseColor.WHITE;

            // Prints the build-time date as yyyy-MM-dd.
            PdfPCell qianmin1 = new PdfPCell(new Phrase("日期(单位盖章)： " + DateTime.Now.ToString("yyyy-MM-dd"), txtFontCell2));
            qianmin1.Colspan = 8;
            qianmin1.BorderColor = BaseColor.WHITE;

            PdfPCell line6 = new PdfPCell();
            line6.Colspan = 3;
            line6.BorderColor = BaseColor.WHITE;

            PdfPCell line7 = new PdfPCell();
            line7.Colspan = 3;
            line7.BorderColor = BaseColor.WHITE;

            PdfPCell line8 = new PdfPCell();
            line8.Colspan = 11;
            line8.BorderColor = BaseColor.WHITE;


            PdfPCell line10 = new PdfPCell();
            line10.Colspan = 3;
            line10.BorderColor = BaseColor.WHITE;



            PdfPCell line11 = new PdfPCell();
            line11.Colspan = 8;
            line11.BorderColor = BaseColor.WHITE;

            PdfPCell line12 = new PdfPCell();
            line12.Colspan = 6;
            line12.BorderColor = BaseColor.WHITE;


            PdfPCell line13_2 = new PdfPCell();
            line13_2.Colspan = 6;
            line13_2.BorderColor = BaseColor.WHITE;

            // Add order sets the layout; the spacers line2, line3, line6, line7 and line8 are each
            // placed at more than one position.
            subTable.AddCell(sm);
            subTable.AddCell(line1_1);
            subTable.AddCell(faren);
            subTable.AddCell(line2);
            subTable.AddCell(beizhu1);
            subTable.AddCell(line3);
            subTable.AddCell(line6);
            subTable.AddCell(line7);
            subTable.AddCell(line8);
            subTable.AddCell(zhuguan);
            subTable.AddCell(line2);
            subTable.AddCell(line4);
            subTable.AddCell(line3);
            subTable.AddCell(line6);
            subTable.AddCell(line7);
            subTable.AddCell(line8);
            subTable.AddCell(qianmin1);

            // Added as an element, the nested table takes the full width of the spanning cell.
            rwCell.AddElement(subTable);
            table.AddCell(rwCell);

            return table;
        }

        /// <summary>
        /// 创建中文编码字体
        /// </summary>
        public static BaseFont CreateChineseFont()
        {
            // 必须要AddToResourceSearch添加到FontsResourcePath路径下,不然在BaseFont.CreateFont创建的时候,它会去系统的fonts目录下去找了.

            BaseFont.AddToResourceSearch(AppDomain.CurrentDomain.BaseDirectory + "iTextAsian.dll");
            // Both assemblies are looked up in the application base directory, and they are
            // registered again on each call, since MakePDF and CreateTable each call this method.
            BaseFont.AddToResourceSearch(AppDomain.CurrentDomain.BaseDirectory + "iTextAsianCmaps.dll");

            // PdfEncodings.IDENTITY_H Unicode编码
            BaseFont basefont = BaseFont.CreateFont("STSong-Light", "UniGB-UCS2-H", true);

            // STSong-Light with the UniGB-UCS2-H encoding gives a base font that renders
            // simplified Chinese; callers build their sized and styled Fonts on it.
            return basefont;
        }
    }
}
