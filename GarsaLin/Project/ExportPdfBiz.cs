/*
 * Builds one encrypted PDF proposal per floor of an air-conditioning project with iTextSharp.
 * ExportPdfFile walks the floor list, skips floors without a usable outdoor unit, and hands each
 * remaining floor to WritePDFDocment. WritePDFDocment opens the document and installs the
 * watermark and page-number event, then calls the section writers in a fixed order: document info,
 * title page with links, cover, equipment, design conditions, system, piping, parts and diagram.
 * Each section after the title page starts a new page with a named anchor that a title-page link
 * targets, so link references and anchor names must stay in step. The sections share the static
 * fonts and the NewPdfPTable, NewPdfPCell and NewParagraph helpers, and each catches its own
 * exceptions, so one failing section leaves the others in the file.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;
using VALVAFEN.ModelView;
using System.Windows.Forms;
using VALVAFEN.Forms;
using GarsaLin.Common;
using VALVAFEN.Common;
using AlteVan;
using System.Data;
namespace GarsaLin.Project
{
    /// <summary>
    /// Has only static members and no instance state, so every export in the process shares the
    /// fonts, the IsCN switch and the static page-number settings kept on HeaderAndFooterEvent.
    /// </summary>
    public class ExportPdfBiz
    {
        /// <summary>
        /// Margins in points for every Document. Tables are built with locked absolute widths in
        /// NewPdfPTable, so changing these margins moves the tables but does not resize them.
        /// </summary>
        private const int marginLeft = 50;
        private const int marginRight = 50;
        private const int marginTop = 50;
        private const int marginBottom = 50;
        /// <summary>
        /// Watermark text handed to the page event in WritePDFDocment together with _bfSun, which
        /// must be able to render its characters.
        /// </summary>
        private const string strWatermark = "Northwind中央空调";

        /// <summary>
        /// Upper bounds, in points, for images added through AddDocumentImage. Larger images are
        /// scaled down with their aspect ratio kept; images at or below both limits are never
        /// enlarged.
        /// </summary>
        private const int m_ImgMaxWidth = 450;
        private const int m_ImgMaxHeight = 900;

        /// <summary>
        /// Chooses between the Chinese and English texts for indoor unit descriptions, mode
        /// converter sorts and controller types. It is static, starts as true, and no method in
        /// this class assigns it.
        /// </summary>
        static bool IsCN = true;
        /// <summary>
        /// Built once, when the class is first used, with Identity-H encoding and embedding on so
        /// that Chinese glyphs render in the watermark. If the configured or fallback font file
        /// cannot be read, the static initializer throws and every later use of the class fails
        /// with a TypeInitializationException.
        /// </summary>
        static BaseFont _bfSun = BaseFont.CreateFont(System.Configuration.ConfigurationManager.AppSettings["PdfFont"] ?? "C:\\WINDOWS\\Fonts\\simhei.ttf", BaseFont.IDENTITY_H, true);//设置正文字体，字体文件见配置PdfFont
        /// <summary>
        /// Shared fonts: fontText for body cells and spacer paragraphs, fontTextB for header cells,
        /// fontLink for the section anchors and fontT for sub-section titles.
        /// </summary>
        static iTextSharp.text.Font fontText = HeaderAndFooterEvent.BaseFontAndSize("黑体", (int)11, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black);
        static iTextSharp.text.Font fontTextB = HeaderAndFooterEvent.BaseFontAndSize("黑体", (int)11, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black);
        static iTextSharp.text.Font fontLink = HeaderAndFooterEvent.BaseFontAndSize("黑体", (int)18, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black);
        static iTextSharp.text.Font fontT = HeaderAndFooterEvent.BaseFontAndSize("黑体", (int)15, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black);

        /// <summary>
        /// Writes one PDF per floor and returns how many files were written, as a string. The
        /// returned count includes only files whose write returned true; skipped floors and
        /// failures are not in it.
        /// </summary>
        public static string ExportPdfFile(VALVAFEN.Project.ProjectInfo project, List<VALVAFEN.Room.Floor> floorlist, string strFolder = null)
        {
            // success counts files written. fail is raised only when an exception escapes into
            // this loop, because WritePDFDocment catches its own errors and returns false, which
            // changes neither counter.
            int success = 0;
            int fail = 0;
            // Each early exit below skips only the current floor, and the later floors are still
            // exported.
            foreach (var floor in floorlist)
            {
                try
                {
                    // Any of these early exits skips only the current floor; the floors after it
                    // are still exported.
                    if (project == null || floor == null)
                    {
                        continue;
                    }

                    // An empty ViewODUSList means the floor has no outdoor unit to report. The
                    // later sections read ViewODUSList[0] without checking, and this guard is what
                    // makes that index valid.
                    if (floor.ViewODUSList.Count == 0)
                    {
                        continue;
                    }

                    // Only the first outdoor unit's selected model table is checked. A null
                    // ViewODUSList or SelectedModelItem throws here instead and lands in the catch
                    // below, which counts it as a failure.
                    if (floor.ViewODUSList[0].SelectedModelItem.Rows.Count == 0)
                    {
                        continue;
                    }

                    // strFolder is joined to the file name as is, so it must end with a path
                    // separator. When it is null, the My Projects folder under the application
                    // base directory is used. The folder must exist, because the FileStream in
                    // WritePDFDocment does not create directories.
                    string path = strFolder ?? System.AppDomain.CurrentDomain.BaseDirectory + "My Projects\\";
                    // The name is the floor name, the date as yyyyMMdd and the time as HHmmss,
                    // then .pdf, so floor F1 gives F1, eight date digits, six time digits and
                    // .pdf. Two floors with the same name exported within the same second get the
                    // same path, and FileMode.Create overwrites the earlier file.
                    string str = floor.FloorName + System.DateTime.Now.ToString("yyyyMMdd") + System.DateTime.Now.ToString("HHmmss") + ".pdf";
                    string fileName = path + str;

                    // true means the document was opened and closed. A section that failed inside
                    // its own catch still leads to true, so a counted file may lack that section's
                    // content.
                    if (WritePDFDocment(project, floor, fileName))
                    {
                        success++;
                    }
                }
                catch (Exception e)
                {
                    // Reached for errors outside WritePDFDocment, for example a null list on the
                    // floor. The error is logged with the full exception text and the loop goes on
                    // with the next floor.
                    ++fail;
                    VALVAFEN.Common.Logger.Write("ExportPdf导出PDF项目方案书文件时出错,ExportPdfFile()." + e.ToString());
                }
            }



            // For three floors of which one was skipped and two were written, the result is "2".
            // fail is not part of the result.
            return success.ToString();
        }

        /// <summary>
        /// Creates the file, writes the sections in page order and closes the document. It returns
        /// false, after a message box and a log entry, only when something outside the section
        /// writers throws, such as a missing folder or a locked file.
        /// </summary>
        private static bool WritePDFDocment(VALVAFEN.Project.ProjectInfo project, VALVAFEN.Room.Floor floor, string fileName)
        {
            try
            {
                // PageSize.Note with 50-point margins on each side. Every table below uses locked
                // widths between 185 and 448 points, so they are laid out in absolute points, not
                // as a share of the content width.
                Document document = new Document(PageSize.Note, marginLeft, marginRight, marginTop, marginBottom);

                // FileMode.Create truncates an existing file with this name. The stream is owned
                // by the writer from here on, and it is closed by document.Close because
                // CloseStream is set below.
                PdfWriter writer = PdfWriter.GetInstance(document, new System.IO.FileStream(fileName, System.IO.FileMode.Create));
                // Encryption is configured before document.Open. The user password is empty, so a
                // reader can open the file without a prompt, while the owner password and the two
                // numeric arguments, which iTextSharp takes as permissions and encryption type,
                // are fixed for every export.
                writer.SetEncryption(Encoding.Default.GetBytes(""), Encoding.Default.GetBytes("OWNER_PASSWORD_PLACEHOLDER"), 2068, 1);
                document.Open();

                //设定水印
                writer.PageEvent = new HeaderAndFooterEvent(strWatermark, _bfSun);
                //增加总页数的占位符  
                HeaderAndFooterEvent.PAGE_NUMBER = true;
                // PAGE_NUMBER and tpl are static on HeaderAndFooterEvent, so they are shared by
                // all exports. The 100 by 70 template is taken from this writer's direct content
                // to hold the total page count, and it is created anew for every document because
                // a template belongs to the writer that made it.
                HeaderAndFooterEvent.tpl = writer.DirectContent.CreateTemplate(100, 70);

                //写文档基本信息
                WriteDocInfo(document);


                //写首页
                WriteFirstPage(document, fileName);

                //写封面
                WriteCoverPage(document, project, floor);

                //写机组
                WriteProposalPage(document, project, floor);

                //写设定条件
                WriteConditionPage(document, project, floor);

                //写系统设计
                WriteSystemPage(document, project, floor);
                
                //写管路设计
                WritePipingPage(document, project, floor);

                //写部件选型
                WriteSPECPage(document, project, floor);

                //写系统配管图
                WriteDiagramPage(document,project,floor);

                // Closing the document writes the remaining pages and, with CloseStream set to
                // true, also closes the FileStream, which releases the file for other programs.
                writer.Flush();
                writer.CloseStream = true;
                document.Close();
                return true;

            }
            catch (Exception ex)
            {
                // MessageBox.Show blocks until the user closes it, so a failing floor pauses the
                // export loop until the message is dismissed.
                MessageBox.Show("导出PDF方案书文件时出错!");
                VALVAFEN.Common.Logger.Write("ExportPdf导出PDF项目方案书文件时出错,WritePDFDocment()." + ex.ToString());
                return false;

            }

        }

        /// <summary>
        /// 写文档基本信息
        /// </summary>
        /// <param name="document"></param>
        private static void WriteDocInfo(Document document)
        {
            // Fixed metadata, the same for every floor and project; nothing floor-specific is
            // written into the document information.
            document.AddTitle("ProjectReport");
            document.AddSubject("ProjectReport");
            document.AddKeywords("ProjectReport, PDF, GWV,GWVSelecter");
            document.AddCreator("SYS");
            document.AddAuthor("Sample Author");
        }

        /// <summary>
        /// 写首页
        /// </summary>
        /// <param name="document"></param>
        private static void WriteFirstPage(Document document, string fileName)
        {
            // Title page: spacing, the company logo, the report name from the PDF file name, a
            // fixed subtitle, then one centred link per later section. Each Anchor's Reference
            // "#X" points to the Anchor named X that the matching section writer adds, so the link
            // texts, references and names must be changed together.
            try
            {
                //1,公司LOGO

                //2,工程名

                //3,中央空调方案书


                Font font_big_title = HeaderAndFooterEvent.BaseFontAndSize("黑体", 21, Font.BOLD, BaseColor.Black);
                // These fonts are created on each call and used only on this page; links are
                // 18-point and blue, titles 21-point bold.
                Font font_title = HeaderAndFooterEvent.BaseFontAndSize("黑体", 18, Font.NORMAL, BaseColor.Blue);

                // The logo path is fixed under the application startup folder. Image.GetInstance
                // throws when the file is missing, and the catch below then skips the titles and
                // all section links, though the later sections are still written.
                string strCompanyLogoPath = System.Windows.Forms.Application.StartupPath + "\\images\\ExportCoverCompany.png";
                // The file name without extension, that is floor name plus timestamp, serves as
                // the project title. For F1 plus the timestamp digits and .pdf, the heading reads
                // F1, the digits and a fixed suffix.
                string reportName = Path.GetFileNameWithoutExtension(fileName);
                Paragraph para_title_big = NewParagraph(reportName + "项目", Element.ALIGN_CENTER, font_big_title);
                Paragraph para_title_big1 = NewParagraph("中央空调方案书", Element.ALIGN_CENTER, font_big_title);
                // A paragraph holding only a newline works as vertical spacing here and in the
                // other sections. Its height comes from NewParagraph's five points before and
                // after plus a leading twice the font size.
                document.Add(NewParagraph("\n", Element.ALIGN_CENTER, font_big_title));
                AddDocumentImage(document, strCompanyLogoPath, Element.ALIGN_CENTER);
                document.Add(para_title_big);
                document.Add(para_title_big1);
                document.Add(NewParagraph("\n", Element.ALIGN_CENTER, font_big_title));
                // Each link is placed in its own empty centred Paragraph, so every link sits on a
                // separate line; the title variable is reused for each new paragraph.
                Paragraph title = NewParagraph("", Element.ALIGN_CENTER, font_title);
                Anchor anchorLinkToCoverPage = new Anchor("Cover", font_title);
                // A Reference starting with # is a local destination inside this PDF, matched
                // against the Name that WriteCoverPage sets on its anchor.
                anchorLinkToCoverPage.Reference = "#Cover";
                title.Add(anchorLinkToCoverPage);
                document.Add(title);
                title = NewParagraph("", Element.ALIGN_CENTER, font_title);
                Anchor anchorLinkToProposalPage = new Anchor("Proposal", font_title);
                anchorLinkToProposalPage.Reference = "#Proposal";
                title.Add(anchorLinkToProposalPage);
                document.Add(title);
                title = NewParagraph("", Element.ALIGN_CENTER, font_title);
                Anchor anchorLinkToConditionPage = new Anchor("Condition", font_title);
                anchorLinkToConditionPage.Reference = "#Condition";
                title.Add(anchorLinkToConditionPage);
                document.Add(title);
                title = NewParagraph("", Element.ALIGN_CENTER, font_title);
                Anchor anchorLinkToSystemPage = new Anchor("System", font_title);
                anchorLinkToSystemPage.Reference = "#System";
                title.Add(anchorLinkToSystemPage);
                document.Add(title);
                title = NewParagraph("", Element.ALIGN_CENTER, font_title);
                Anchor anchorLinkToPipingPage = new Anchor("Piping", font_title);
                anchorLinkToPipingPage.Reference = "#Piping";
                title.Add(anchorLinkToPipingPage);
                document.Add(title);
                title = NewParagraph("", Element.ALIGN_CENTER, font_title);
                Anchor anchorLinkToSPECPage = new Anchor("SPEC", font_title);
                anchorLinkToSPECPage.Reference = "#SPEC";
                title.Add(anchorLinkToSPECPage);
                document.Add(title);
                title = NewParagraph("", Element.ALIGN_CENTER, font_title);
                // The last link. The order of the links follows the order in which WritePDFDocment
                // calls the sections, so the list reads in page order.
                Anchor anchorLinkToDiagramPage = new Anchor("Diagram", font_title);
                anchorLinkToDiagramPage.Reference = "#Diagram";
                title.Add(anchorLinkToDiagramPage);
                document.Add(title);

            }
            catch (Exception ex)
            {
                // Errors on this page are reported to the user and logged, and control returns to
                // WritePDFDocment, which goes on with the cover.
                MessageBox.Show("导出PDF方案书首页时出错!");
                VALVAFEN.Common.Logger.Write("ExportPdf导出PDF项目方案书文件封面时出错,WriteFirstPage()." + ex.ToString());
            }

        }

        /// <summary>
        /// 写封面
        /// </summary>
        /// <param name="document"></param>
        private static void WriteCoverPage(Document document,VALVAFEN.Project.ProjectInfo project,VALVAFEN.Room.Floor floor)
        {
            // Cover: a new page, the Cover destination, the product logo and some spacing, then a
            // borderless two-column table of project details in which each empty value shows "-".
            try
            {
                document.NewPage();
                Anchor anchor_Cover = new Anchor("Cover", fontLink);

                // Setting Name makes this anchor the target of the #Cover link on the title page.
                // Renaming it breaks that link without any error.
                anchor_Cover.Name = "Cover";
                document.Add(anchor_Cover);

                // Column widths in points; with LockedWidth the info table is exactly 200 points
                // wide and centred on the page.
                int columnWidth1 = 100;
                int columnWidth2 = 100;
                //3,Logo居中
                string strLOGOPath = Application.StartupPath + "\\images\\VALVAFEN.png";
                document.Add(NewParagraph("\n", Element.ALIGN_CENTER, fontText));
                // The logo is scaled by AddDocumentImage. A missing file throws, and the catch
                // then leaves out the project table as well.
                AddDocumentImage(document, strLOGOPath, Element.ALIGN_CENTER);
                document.Add(NewParagraph("\n", Element.ALIGN_CENTER, fontText));
                document.Add(NewParagraph("\n", Element.ALIGN_CENTER, fontText));
                document.Add(NewParagraph("\n", Element.ALIGN_CENTER, fontText));
                //3,项目信息
                PdfPTable infoTable = NewPdfPTable(2, new float[] { (float)columnWidth1, (float)columnWidth2 }, Element.ALIGN_CENTER);
                // Rectangle.NO_BORDER goes through NewPdfPCell's iBorder, so the cover cells have
                // no lines. The other tables pass -1 and keep the default border.
                infoTable.AddCell(NewPdfPCell("工程名:", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, Rectangle.NO_BORDER));
                if (string.IsNullOrEmpty(project.ProjectName))
                {
                    infoTable.AddCell(NewPdfPCell("-", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, Rectangle.NO_BORDER));
                }
                else
                {
                    infoTable.AddCell(NewPdfPCell(project.ProjectName, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, Rectangle.NO_BORDER));
                }

                infoTable.AddCell(NewPdfPCell("地点:", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, Rectangle.NO_BORDER));
                if (string.IsNullOrEmpty(project.OwnerAddr))
                {
                    infoTable.AddCell(NewPdfPCell("-", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, Rectangle.NO_BORDER));
                }
                else
                {
                    infoTable.AddCell(NewPdfPCell(project.OwnerAddr, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, Rectangle.NO_BORDER));
                }

                infoTable.AddCell(NewPdfPCell("设计者:", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, Rectangle.NO_BORDER));
                // ThePerson is read without a null check. If it is null, the exception ends the
                // cover here and the catch reports it, leaving the table out of the page.
                if (string.IsNullOrEmpty(project.ThePerson.Name))
                {
                    infoTable.AddCell(NewPdfPCell("-", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, Rectangle.NO_BORDER));
                }
                else
                {
                    infoTable.AddCell(NewPdfPCell(project.ThePerson.Name, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, Rectangle.NO_BORDER));
                }
                infoTable.AddCell(NewPdfPCell("合同号:", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, Rectangle.NO_BORDER));
                if (string.IsNullOrEmpty(project.OwnerRoomNum))
                {
                    infoTable.AddCell(NewPdfPCell("-", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, Rectangle.NO_BORDER));
                }
                else
                {
                    infoTable.AddCell(NewPdfPCell(project.OwnerRoomNum, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, Rectangle.NO_BORDER));
                }
                infoTable.AddCell(NewPdfPCell("设计时间:", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, Rectangle.NO_BORDER));
                // ToShortDateString uses the current culture's short date pattern, so the printed
                // date follows the machine's regional settings.
                if (string.IsNullOrEmpty(project.DateCreate.ToShortDateString()))
                {
                    infoTable.AddCell(NewPdfPCell("-", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, Rectangle.NO_BORDER));
                }
                else
                {
                    infoTable.AddCell(NewPdfPCell(project.DateCreate.ToShortDateString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, Rectangle.NO_BORDER));
                }

                // The origin row has no data source here and always shows "-".
                infoTable.AddCell(NewPdfPCell("来自:", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, Rectangle.NO_BORDER));
                infoTable.AddCell(NewPdfPCell("-", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, Rectangle.NO_BORDER));
                infoTable.AddCell(NewPdfPCell("备注:", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, Rectangle.NO_BORDER));
                if (string.IsNullOrEmpty(project.Remark))
                {
                    infoTable.AddCell(NewPdfPCell("-", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, Rectangle.NO_BORDER));
                }
                else
                {
                    infoTable.AddCell(NewPdfPCell(project.Remark, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, Rectangle.NO_BORDER));
                }

                // The table is added to the document only after all rows are built, so an
                // exception part way through leaves no project table on the page.
                document.Add(infoTable);
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出PDF方案书封面时出错!");
                VALVAFEN.Common.Logger.Write("ExportPdf导出PDF项目方案书文件封面时出错,WriteCoverPage()." + ex.ToString());
            }

        }

        /// <summary>
        /// 机组部分
        /// </summary>
        /// <param name="document"></param>
        /// <param name="project"></param>
        /// <param name="floor"></param>
        private static void WriteProposalPage(Document document, VALVAFEN.Project.ProjectInfo project, VALVAFEN.Room.Floor floor)
        {
            // Equipment list: four tables with the same layout, one for outdoor units followed by
            // indoor units, then mode converters, controllers and central controllers. Each table
            // collapses items to one row per model with a count, takes the description from the
            // first item seen with that model, and leaves the price column empty.
            try
            {
                //机组部分
                document.NewPage();
                Anchor anchor_Cover = new Anchor("Proposal", fontLink);
                anchor_Cover.Name = "Proposal";
                document.Add(anchor_Cover);
                // Base unit for the column widths: 56 + 112 + 224 + 56 = 448 points for each table
                // in this section.
                int baseWidth = 56;
                document.Add(NewParagraph("机组", Element.ALIGN_LEFT, fontText));
                int cloumnCnt = 4;
                PdfPTable TableODAC = NewPdfPTable(cloumnCnt, new float[] { baseWidth, baseWidth * 2, baseWidth * 4, baseWidth }, Element.ALIGN_LEFT);
                // Header cells use the bold font and pass -1, which keeps the default cell border.
                TableODAC.AddCell(NewPdfPCell("数量", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableODAC.AddCell(NewPdfPCell("型号", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableODAC.AddCell(NewPdfPCell("描述", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableODAC.AddCell(NewPdfPCell("价格", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                // Counts outdoor units per model; units with a null or empty Model are ignored.
                // For the models A, A and B the rows are A with 2 and B with 1.
                Dictionary<string, int> dODAC = new Dictionary<string, int>();
                foreach (var item in floor.ODACUnitList)
                {
                    if (!string.IsNullOrEmpty(item.Model))
                    {
                        if (dODAC.Keys.Contains(item.Model))
                        {
                            dODAC[item.Model] += 1;
                        }
                        else
                        {
                            dODAC.Add(item.Model, 1);
                        }
                    }
                }
                // Rows appear in the dictionary's enumeration order. The description is the
                // SubSerial of the first unit whose Model matches, found again with List.Find.
                foreach (var dODACItem in dODAC)
                {
                    TableODAC.AddCell(NewPdfPCell(dODACItem.Value.ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                    TableODAC.AddCell(NewPdfPCell(dODACItem.Key, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                    TableODAC.AddCell(NewPdfPCell(floor.ODACUnitList.Find(p => p.Model == dODACItem.Key).SubSerial, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                    TableODAC.AddCell(NewPdfPCell("", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));

                }
                // dIDU counts indoor units per model name and nmIDU keeps the description of the
                // first indoor unit seen with that model; later units of the same model do not
                // change it. The indoor rows go into the same table, after the outdoor rows.
                Dictionary<string, int> dIDU = new Dictionary<string, int>();
                Dictionary<string, string> nmIDU = new Dictionary<string, string>();
                foreach (var item in floor.AllRoomUnit)
                {
                    foreach (var idu in item.ListViewIDUS)
                    {
                        if (idu.SelectedModelItem != null)
                        {
                            // The model row can be null even when SelectedModelItem is set. Such
                            // units are neither counted nor described.
                            db5DataSet.idusRow drIDUSModelItem = idu.GetSelectModelItem();
                            // The description is read before the model row is checked, so IN_Unit
                            // must be set on every indoor unit that has a selected model.
                            string IDUName = IsCN ? idu.IN_Unit.SubSerial : idu.IN_Unit.SubSerialEN;
                            if (drIDUSModelItem != null)
                            {
                                string model = string.Empty;
                                // When Name is "-", NameCN is used as the key instead.
                                // WriteSystemPage applies the same rule to indoor and outdoor
                                // model names.
                                if (drIDUSModelItem.Name == "-")
                                {
                                    model = drIDUSModelItem.NameCN;
                                }
                                else
                                {
                                    model = drIDUSModelItem.Name;
                                }
                                if (dIDU.Keys.Contains(model))
                                {
                                    dIDU[model] += 1;
                                }
                                else
                                {
                                    dIDU.Add(model, 1);
                                    // nmIDU is written only together with a new dIDU key, so the
                                    // two dictionaries always hold the same keys and the lookup
                                    // below cannot miss.
                                    nmIDU.Add(model, IDUName);
                                }
                            }
                        }
                    }
                }
                foreach (var dIDUItem in dIDU)
                {
                    TableODAC.AddCell(NewPdfPCell(dIDUItem.Value.ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                    TableODAC.AddCell(NewPdfPCell(dIDUItem.Key, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                    TableODAC.AddCell(NewPdfPCell(nmIDU[dIDUItem.Key], fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                    TableODAC.AddCell(NewPdfPCell("", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));

                }
                // The combined outdoor and indoor table is added as one block; page breaks inside
                // it are left to iTextSharp.
                document.Add(TableODAC);

                //MDC
                document.Add(NewParagraph("模式转换器", Element.ALIGN_LEFT, fontText));
                cloumnCnt = 4;
                PdfPTable TableMDC = NewPdfPTable(cloumnCnt, new float[] { baseWidth, baseWidth * 2, baseWidth * 4, baseWidth }, Element.ALIGN_LEFT);
                TableMDC.AddCell(NewPdfPCell("数量", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableMDC.AddCell(NewPdfPCell("型号", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableMDC.AddCell(NewPdfPCell("描述", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableMDC.AddCell(NewPdfPCell("价格", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                Dictionary<string, int> dMode = new Dictionary<string, int>();
                // Mode converters are counted per model in the same way as outdoor units, and
                // units without a Model are left out.
                foreach (var item in floor.ModeConvertUnitList)
                {
                    if (!string.IsNullOrEmpty(item.Model))
                    {
                        if (dMode.Keys.Contains(item.Model))
                        {
                            dMode[item.Model] += 1;
                        }
                        else
                        {
                            dMode.Add(item.Model, 1);
                        }
                    }
                }
                foreach (var dModeItem in dMode)
                {
                    // The description is the first matching converter's Sort text, or SortEN when
                    // IsCN is false. Only the branch that the condition selects runs its Find.
                    string sort = IsCN ? floor.ModeConvertUnitList.Find(p => p.Model == dModeItem.Key).Sort : floor.ModeConvertUnitList.Find(p => p.Model == dModeItem.Key).SortEN;
                    TableMDC.AddCell(NewPdfPCell(dModeItem.Value.ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                    TableMDC.AddCell(NewPdfPCell(dModeItem.Key, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                    TableMDC.AddCell(NewPdfPCell(sort, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                    TableMDC.AddCell(NewPdfPCell("", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));

                }
                document.Add(TableMDC);

                //控制器
                document.Add(NewParagraph("控制器", Element.ALIGN_LEFT, fontText));
                cloumnCnt = 4;
                PdfPTable TableControl = NewPdfPTable(cloumnCnt, new float[] { baseWidth, baseWidth * 2, baseWidth * 4, baseWidth }, Element.ALIGN_LEFT);
                TableControl.AddCell(NewPdfPCell("数量", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableControl.AddCell(NewPdfPCell("型号", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableControl.AddCell(NewPdfPCell("描述", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableControl.AddCell(NewPdfPCell("价格", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                // dContral sums Quantity per ControllerName, and lContral keeps the first
                // controller seen under each name so that its type can be looked up. Two indoor
                // units with controller X of quantity 1 and 2 give one row X with 3.
                Dictionary<string, int> dContral = new Dictionary<string, int>();
                List<IdacController> lContral = new List<IdacController>();
                foreach (var item in floor.AllRoomUnit)
                {
                    foreach (var idu in item.ListViewIDUS)
                    {
                        foreach (var controller in idu.IdacControllerList)
                        {
                            if (!string.IsNullOrEmpty(controller.ControllerName))
                            {
                                if (dContral.Keys.Contains(controller.ControllerName))
                                {
                                    dContral[controller.ControllerName] += controller.Quantity;
                                }
                                else
                                {
                                    // Only the first controller object per name is kept, so if
                                    // controllers with the same name differ in ControllerType, the
                                    // first one decides the printed type.
                                    lContral.Add(controller);
                                    dContral.Add(controller.ControllerName, controller.Quantity);
                                }
                            }
                        }
                    }
                }

                foreach (var dContraltem in dContral)
                {
                    string type = "";
                    // ControllerType 1, 2 or 3 selects a text in the language set by IsCN; any
                    // other value leaves the description empty.
                    switch (lContral.Find(p => p.ControllerName == dContraltem.Key).ControllerType)
                    {
                        case 1:
                            type = IsCN ? "遥控器" : "Remote Controller";
                            break;
                        case 2:
                            type = IsCN ? "线控器" : "Wired controller";
                            break;
                        case 3:
                            type = IsCN ? "遥控接收灯版" : "Light receiver board ";
                            break;
                    }
                    TableControl.AddCell(NewPdfPCell(dContraltem.Value.ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                    TableControl.AddCell(NewPdfPCell(dContraltem.Key, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                    TableControl.AddCell(NewPdfPCell(type, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                    TableControl.AddCell(NewPdfPCell("", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));

                }
                // The controller table is added even when no indoor unit has a controller, in
                // which case it holds only the header row.
                document.Add(TableControl);

                //集中控制器
                document.Add(NewParagraph("集中控制器（包括网关等）", Element.ALIGN_LEFT, fontText));
                cloumnCnt = 4;
                PdfPTable TableGroup = NewPdfPTable(cloumnCnt, new float[] { baseWidth, baseWidth * 2, baseWidth * 4, baseWidth }, Element.ALIGN_LEFT);
                TableGroup.AddCell(NewPdfPCell("数量", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableGroup.AddCell(NewPdfPCell("型号", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableGroup.AddCell(NewPdfPCell("描述", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableGroup.AddCell(NewPdfPCell("价格", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                // Central controllers come from the project's groupList, not from the floor, so
                // every floor's PDF lists the same groups. Each group counts once under its
                // ControlModel, and the description is the Control text of the first group with
                // that model.
                Dictionary<string, int> dControlGroup = new Dictionary<string, int>();
                List<Group> lControl = new List<Group>();
                List<Group> controllist = project.groupList;
                // With a null or empty list, the table is still added below, holding only its
                // header row.
                if (controllist != null && controllist.Count > 0)
                {
                    foreach (var item in controllist)
                    {
                        if (dControlGroup.Keys.Contains(item.ControlModel))
                        {
                            dControlGroup[item.ControlModel] += 1;
                        }
                        else
                        {
                            lControl.Add(item);
                            dControlGroup.Add(item.ControlModel, 1);
                        }
                    }
                    foreach (var dcg in dControlGroup)
                    {
                        string control = lControl.Find(p => p.ControlModel == dcg.Key).Control;
                        TableGroup.AddCell(NewPdfPCell(dcg.Value.ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                        TableGroup.AddCell(NewPdfPCell(dcg.Key, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                        TableGroup.AddCell(NewPdfPCell(control, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                        TableGroup.AddCell(NewPdfPCell("", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                    }
                }

                // The last table of the section; the price column stays empty in all four tables.
                document.Add(TableGroup);
            }
            catch (Exception ex)
            {
                // Errors here are shown and logged, and the export continues with the condition
                // page.
                MessageBox.Show("导出PDF方案书Proposal时出错!");
                VALVAFEN.Common.Logger.Write("ExportPdf导出PDF项目方案书文件封面时出错,WriteProposalPage()." + ex.ToString());
            }

        }

        /// <summary>
        /// 设定条件部分
        /// </summary>
        /// <param name="document"></param>
        /// <param name="project"></param>
        /// <param name="floor"></param>
        private static void WriteConditionPage(Document document, VALVAFEN.Project.ProjectInfo project, VALVAFEN.Room.Floor floor)
        {
                 // Design conditions: cooling and heating temperature tables, the supply power
                 // taken from the first outdoor unit and the project frequency, and the floor's
                 // refrigerant. Temperatures pass through ToOutputUnit and follow the chosen
                 // temperature unit, while relative humidity is printed as stored.
                 try
            {
                //设定条件
                document.NewPage();

                Anchor anchor_Cover = new Anchor("Condition", fontLink);
                anchor_Cover.Name = "Condition";
                document.Add(anchor_Cover);
                // Width unit for this page: the temperature tables are 80 + 120 + 120 + 120 = 440
                // points, the two-column tables 160 + 120 = 280.
                int baseWidth = 40;
                document.Add(NewParagraph("设计温度", Element.ALIGN_LEFT, fontT));

                document.Add(NewParagraph("制冷", Element.ALIGN_LEFT, fontText));
                int cloumnCnt = 4;
                PdfPTable Table1 = NewPdfPTable(cloumnCnt, new float[] { baseWidth * 2, baseWidth * 3, baseWidth * 3, baseWidth * 3 }, Element.ALIGN_LEFT);
                // The empty corner cell spans two rows, so the second header row needs only three
                // cells: the unit string for the two temperature columns and % for the humidity
                // column.
                PdfPCell CoolCell = NewPdfPCell("", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1);
                CoolCell.Rowspan = 2;
                Table1.AddCell(CoolCell);
                Table1.AddCell(NewPdfPCell("干球温度", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table1.AddCell(NewPdfPCell("湿球温度", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table1.AddCell(NewPdfPCell("相对温度", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));

                // Unit symbols for the current unit settings; TemperatureUnitStr is printed under
                // both temperature headers of each table.
                LocalUnits temUnit = UnitConversion.GetUnitSymbol();


                CoolCell = NewPdfPCell(temUnit.TemperatureUnitStr, fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1);
                // The same cell object is added twice, filling the two adjacent temperature
                // columns with the same unit text.
                Table1.AddCell(CoolCell);
                Table1.AddCell(CoolCell);
                CoolCell = NewPdfPCell("%", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1);
                Table1.AddCell(CoolCell);
                // In the cooling table the indoor row has dry bulb, wet bulb and humidity, while
                // the outdoor row below has only dry bulb and dashes for the rest.
                Table1.AddCell(NewPdfPCell("室内侧", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table1.AddCell(NewPdfPCell(project.InDBT_C.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), fontText, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table1.AddCell(NewPdfPCell(project.InWBT_C.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), fontText, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table1.AddCell(NewPdfPCell(project.RelativeHumidity_C.ToString(), fontText, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));

                CoolCell = NewPdfPCell("室外侧", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1);
                Table1.AddCell(CoolCell);
                Table1.AddCell(NewPdfPCell(project.OutDBT_C.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), fontText, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table1.AddCell(NewPdfPCell("-", fontText, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table1.AddCell(NewPdfPCell("-", fontText, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));

                // Each table is added only when complete; an exception while building it drops the
                // table and the rest of the page.
                document.Add(Table1);

                document.Add(NewParagraph("\n", Element.ALIGN_CENTER, fontText));

                document.Add(NewParagraph("制热", Element.ALIGN_LEFT, fontText));
                cloumnCnt = 4;
                PdfPTable Table2 = NewPdfPTable(cloumnCnt, new float[] { baseWidth * 2, baseWidth * 3, baseWidth * 3, baseWidth * 3 }, Element.ALIGN_LEFT);
                // The heating table has the same layout as the cooling table, but here the indoor
                // row has only dry bulb and the outdoor row has all three values.
                PdfPCell HotCell = NewPdfPCell("", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1);
                HotCell.Rowspan = 2;
                Table2.AddCell(HotCell);
                Table2.AddCell(NewPdfPCell("干球温度", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table2.AddCell(NewPdfPCell("湿球温度", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table2.AddCell(NewPdfPCell("相对温度", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));

                HotCell = NewPdfPCell(temUnit.TemperatureUnitStr, fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1);
                Table2.AddCell(HotCell);
                Table2.AddCell(HotCell);
                HotCell = NewPdfPCell("%", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1);
                Table2.AddCell(HotCell);
                Table2.AddCell(NewPdfPCell("室内侧", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table2.AddCell(NewPdfPCell(project.InDBT_H.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), fontText, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table2.AddCell(NewPdfPCell("-", fontText, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table2.AddCell(NewPdfPCell("-", fontText, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));

                HotCell = NewPdfPCell("室外侧", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1);
                Table2.AddCell(HotCell);
                Table2.AddCell(NewPdfPCell(project.OutDBT_H.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), fontText, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table2.AddCell(NewPdfPCell(project.OutWBT_H.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), fontText, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                // Heating humidity is printed with default double formatting, as in the cooling
                // table.
                Table2.AddCell(NewPdfPCell(project.RelativeHumidity_H.ToString(), fontText, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));

                document.Add(Table2);

                document.Add(NewParagraph("\n", Element.ALIGN_CENTER, fontText));

                document.Add(NewParagraph("供电电源", Element.ALIGN_LEFT, fontT));

                cloumnCnt = 2;
                // Two-column table of label and value, 160 + 120 = 280 points wide.
                PdfPTable TablePower = NewPdfPTable(cloumnCnt, new float[] { baseWidth * 4, baseWidth * 3 }, Element.ALIGN_LEFT);
                TablePower.AddCell(NewPdfPCell("电源电压", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                // Index 0 exists because ExportPdfFile skips floors with an empty ViewODUSList.
                // Only the first outdoor unit's voltage is reported.
                View_ODUS ODUS = floor.ViewODUSList[0];
                // GetOdusRow may return null, in which case the voltage cell shows "-". The
                // frequency comes from the project and is printed in either case.
                db5DataSet.odusRow drODUS = View_Common.GetOdusRow(ODUS.SelectedModelItem);
                if (drODUS != null)
                {
                    // Volt is joined with a lowercase v, so a value of 380 prints as 380v.
                    TablePower.AddCell(NewPdfPCell(drODUS.Volt + "v", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                }
                else
                {
                    TablePower.AddCell(NewPdfPCell("-", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                }
                TablePower.AddCell(NewPdfPCell("电源频率", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                // Frequency is joined with Hz without a space or conversion.
                TablePower.AddCell(NewPdfPCell(project.Frequency + "Hz", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));

                document.Add(TablePower);
                document.Add(NewParagraph("\n", Element.ALIGN_CENTER, fontText));
                document.Add(NewParagraph("制冷剂", Element.ALIGN_LEFT, fontT));
                cloumnCnt = 2;
                PdfPTable TableRefri = NewPdfPTable(cloumnCnt, new float[] { baseWidth * 4, baseWidth * 3 }, Element.ALIGN_LEFT);
                TableRefri.AddCell(NewPdfPCell("制冷剂", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                // The refrigerant name as stored on the floor; WriteSPECPage prints it again next
                // to the charge amount.
                TableRefri.AddCell(NewPdfPCell(floor.Refrigerant, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));

                document.Add(TableRefri);
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出PDF方案书Condition时出错!");
                VALVAFEN.Common.Logger.Write("ExportPdf导出PDF项目方案书文件封面时出错,WriteConditionPage()." + ex.ToString());
            }

        }

        /// <summary>
        /// 写System部分
        /// </summary>
        /// <param name="document"></param>
        /// <param name="project"></param>
        /// <param name="floor"></param>
        private static void WriteSystemPage(Document document, VALVAFEN.Project.ProjectInfo project, VALVAFEN.Room.Floor floor)
        {
            // System capacity: a capacity-ratio table, a row for the first outdoor unit and a row
            // per selected indoor unit, each value shown as rated/corrected. Which corrected
            // values appear depends on the mode in View_Common.CurProjectInfo, while the indoor
            // total in the ratio uses the HeatingCool of the project argument.
            try
            {
                //System
                document.NewPage();
                Anchor anchor_Cover = new Anchor("System", fontLink);
                anchor_Cover.Name = "System";
                document.Add(anchor_Cover);

                // 32-point unit: Table1 is 192 + 160 + 96 = 448 points and both five-column tables
                // 128 + 64 + 64 + 96 + 96 = 448.
                int baseWidth = 32;
                document.Add(NewParagraph("机组单位", Element.ALIGN_LEFT, fontT));
                document.Add(NewParagraph("内外机容量配置率", Element.ALIGN_LEFT, fontText));
                int cloumnCnt = 3;
                PdfPTable Table1 = NewPdfPTable(cloumnCnt, new float[] { baseWidth * 6, baseWidth * 5, baseWidth * 3 }, Element.ALIGN_LEFT);
                Table1.AddCell(NewPdfPCell("室外机总额定容量", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table1.AddCell(NewPdfPCell("室内机总额定容量", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table1.AddCell(NewPdfPCell("配置率", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));

                double ODU = 0;
                LocalUnits temUnit = UnitConversion.GetUnitSymbol();
                // Total indoor capacity for the project's heating or cooling mode, already
                // converted to the output capacity unit.
                double IDU = View_Common.GetAllIDUSCap(floor, (HeatingCool)project.HeatingCool).ToOutputUnit(UnitCode.CapacityUnit);
                View_ODUS odus = floor.ViewODUSList[0];
                // rr is used without a null check; if GetOdusRow returns null, the exception ends
                // this section in the catch, before the ratio table is added.
                db5DataSet.odusRow rr = View_Common.GetOdusRow(odus.SelectedModelItem);
                // The outdoor side of the ratio is always the rated cooling capacity, whatever the
                // mode.
                ODU = rr.CoolCap.ToOutputUnit(UnitCode.CapacityUnit);
                Table1.AddCell(NewPdfPCell(ODU.ToString("F2") + temUnit.CapacityUnitStr, fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table1.AddCell(NewPdfPCell(IDU.ToString("F2") + temUnit.CapacityUnitStr, fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                // Ratio = IDU / ODU × 100 with two decimals, so 28 over 25.2 gives 111.11%. The
                // cell stays blank when either side is zero, which also keeps zero out of the
                // divisor.
                if (ODU != 0 && IDU != 0)
                {
                    Table1.AddCell(NewPdfPCell((IDU / ODU * 100).ToString("F2") + "%", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                }
                else
                {
                    Table1.AddCell(NewPdfPCell("", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                }
                document.Add(Table1);

                document.Add(NewParagraph("\n", Element.ALIGN_CENTER, fontText));
                document.Add(NewParagraph("室外机", Element.ALIGN_LEFT, fontText));

                PdfPCell mCell;
                cloumnCnt = 5;
                PdfPTable Table2 = NewPdfPTable(cloumnCnt, new float[] { baseWidth * 4, baseWidth * 2, baseWidth * 2, baseWidth * 3, baseWidth * 3 }, Element.ALIGN_LEFT);
                // The outdoor header spans three rows: the model cell with rowspan 3 and four
                // value headers, then a note spanning the four value columns, then the capacity
                // unit under each of those four columns.
                mCell = NewPdfPCell("型号", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1);
                mCell.Rowspan = 3;
                Table2.AddCell(mCell);
                Table2.AddCell(NewPdfPCell("制冷量", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table2.AddCell(NewPdfPCell("制热量", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table2.AddCell(NewPdfPCell("制冷输入功率", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table2.AddCell(NewPdfPCell("制热输入功率", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));

                mCell = NewPdfPCell("（额定/修正）", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1);
                mCell.Colspan = 4;
                Table2.AddCell(mCell);
                // The same unit cell object is added four times to fill the third header row.
                mCell = NewPdfPCell(temUnit.CapacityUnitStr, fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1);
                Table2.AddCell(mCell);
                Table2.AddCell(mCell);
                Table2.AddCell(mCell);
                Table2.AddCell(mCell);

                string m_strODacModelItemName = string.Empty;
                // When Name is "-", NameCN is printed instead.
                if (rr.Name == "-")
                {
                    m_strODacModelItemName = rr.NameCN;
                }
                else
                {
                    m_strODacModelItemName = rr.Name;
                }


                Table2.AddCell(NewPdfPCell(m_strODacModelItemName, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));

                // odu ends up as the same first outdoor unit as odus above, since the list was
                // checked non-empty before the export started.
                View_ODUS odu = null;
                if (floor.ViewODUSList.Count > 0)
                {
                    odu = floor.ViewODUSList[0];
                }
                double front_b = 0;
                double before_b = 0;
                // Corrected cooling and heating capacities in output units. Each is shown only
                // when it is above zero and the mode includes it; otherwise the cell keeps "-".
                double actualODBurthen = odu.ActualBurthen.ToOutputUnit(UnitCode.CapacityUnit);
                double actualODBurthenH = odu.ActualBurthenH.ToOutputUnit(UnitCode.CapacityUnit);
                // Rated cooling and heating input powers. Unlike the rated capacities, they are
                // turned into text with default ToString formatting instead of F2.
                front_b = rr.RatedCoPower.ToOutputUnit(UnitCode.CapacityUnit);
                before_b = rr.RatedHtPower.ToOutputUnit(UnitCode.CapacityUnit);
                string _strFront_b = rr.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                string _strbefore_b = rr.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                string frontactualODBurthen = "-";
                string beforeactualODBurthen = "-";
                string strFront_b = front_b.ToString();
                string strbefore_b = before_b.ToString();
                string actual_front_b = "-";
                string actual_before_b = "-";
                // Cool mode fills only the cooling corrected values, Heat mode only the heating
                // ones, and any other mode both; whatever is not filled stays "-", so in Cool mode
                // the heating capacity cell reads like 28.00/-.
                if (View_Common.CurProjectInfo.HeatingCool == (int)HeatingCool.Cool)
                {
                    if (actualODBurthen > 0)
                        frontactualODBurthen = actualODBurthen.ToString();
                    actual_front_b = odu.ActualPI.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                    beforeactualODBurthen = "-";
                    actual_before_b = "-";
                }
                else if (View_Common.CurProjectInfo.HeatingCool == (int)HeatingCool.Heat)
                {
                    if (actualODBurthenH > 0)
                        beforeactualODBurthen = actualODBurthenH.ToString();
                    frontactualODBurthen = "-";
                    actual_front_b = "-";
                    actual_before_b = odu.ActualPI_H.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                }
                else
                {
                    actual_front_b = odu.ActualPI.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                    actual_before_b = odu.ActualPI_H.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                    if (actualODBurthen > 0)
                        frontactualODBurthen = actualODBurthen.ToString();
                    if (actualODBurthenH > 0)
                        beforeactualODBurthen = actualODBurthenH.ToString();
                }
                // Each cell is rated/corrected. The rated capacities use F2, while the corrected
                // capacities use default formatting, so a cell can read 25.20/24.3.
                Table2.AddCell(NewPdfPCell(_strFront_b + "/" + frontactualODBurthen, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                Table2.AddCell(NewPdfPCell(_strbefore_b + "/" + beforeactualODBurthen, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                Table2.AddCell(NewPdfPCell(strFront_b + "/" + actual_front_b, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                Table2.AddCell(NewPdfPCell(strbefore_b + "/" + actual_before_b, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                // A footnote cell spanning all five columns, so it takes a full row after the data
                // row.
                mCell = NewPdfPCell("“修正的”表示根据设计温度、管路长度、最大高度落差等修正之后的实际能力或输入功率。", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1);
                mCell.Colspan = 5;
                Table2.AddCell(mCell);

                document.Add(Table2);

                document.Add(NewParagraph("\n", Element.ALIGN_CENTER, fontText));
                document.Add(NewParagraph("室内机", Element.ALIGN_LEFT, fontText));
                PdfPCell m_cell;
                cloumnCnt = 5;
                // Indoor header: model and description span three rows and the load column spans
                // two. Row two is a note across the two capacity columns, and row three puts the
                // unit under cooling, heating and load, so every header row is filled exactly.
                PdfPTable Table3 = NewPdfPTable(cloumnCnt, new float[] { baseWidth * 4, baseWidth * 2, baseWidth * 2, baseWidth * 3, baseWidth * 3 }, Element.ALIGN_LEFT);
                m_cell = NewPdfPCell("型号", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1);
                m_cell.Rowspan = 3;
                Table3.AddCell(m_cell);
                Table3.AddCell(NewPdfPCell("制冷量", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table3.AddCell(NewPdfPCell("制热量", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                m_cell = NewPdfPCell("分配负荷(制冷 / 制热)", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1);
                m_cell.Rowspan = 2;
                Table3.AddCell(m_cell);
                m_cell = NewPdfPCell("描述", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1);
                m_cell.Rowspan = 3;
                Table3.AddCell(m_cell);

                m_cell = NewPdfPCell("（额定/修正）", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1);
                m_cell.Colspan = 2;
                Table3.AddCell(m_cell);
                // Created left-aligned and then switched to centred before being added three
                // times.
                m_cell = NewPdfPCell(temUnit.CapacityUnitStr, fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1);
                m_cell.HorizontalAlignment = Element.ALIGN_CENTER;
                Table3.AddCell(m_cell);
                Table3.AddCell(m_cell);
                Table3.AddCell(m_cell);


                Dictionary<string, int> dIDU = new Dictionary<string, int>();
                Dictionary<string, int> dDes = new Dictionary<string, int>();
                List<db5DataSet.idusRow> lIDU = new List<db5DataSet.idusRow>();
                foreach (var item in floor.AllRoomUnit)
                {
                    // The room's display name becomes the description of every indoor unit in that
                    // room. Unlike WriteProposalPage, this table has one row per indoor unit, not
                    // one per model.
                    string des = item.strRoomDIYName;
                    foreach (var idu in item.ListViewIDUS)
                    {
                        if (idu.SelectedModelItem != null)
                        {
                            db5DataSet.idusRow drIDUSModelItem = idu.GetSelectModelItem();
                            if (drIDUSModelItem != null)
                            {
                                // HPC, from ActualBurthen, feeds the cooling cell, and CPC, from
                                // ActualBurthenH, feeds the heating cell, both in output capacity
                                // units.
                                double HPC = idu.ActualBurthen.ToOutputUnit(UnitCode.CapacityUnit);
                                double CPC = idu.ActualBurthenH.ToOutputUnit(UnitCode.CapacityUnit);
                                // mCW and mRW are the corrected cooling and heating capacities,
                                // mCR and mRR the distributed cooling and heating loads; each
                                // keeps "-" unless the mode fills it.
                                string mCW = "-", mRW = "-", mCR = "-", mRR = "-";
                                string modelCoolCap = drIDUSModelItem.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                                string modelHeatCap = drIDUSModelItem.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                                // The mode comes from View_Common.CurProjectInfo. Cool fills
                                // cooling capacity and cooling load, Heat the heating ones, and
                                // any other mode fills both loads always and each capacity only
                                // when it is above zero; in Cool mode the load cell reads like
                                // 3.5/-.
                                if (View_Common.CurProjectInfo.HeatingCool == (int)HeatingCool.Cool)
                                {
                                    mCW = HPC.ToString("F2");
                                    mCR = idu.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit).ToString();
                                }
                                else if (View_Common.CurProjectInfo.HeatingCool == (int)HeatingCool.Heat)
                                {
                                    mRW = CPC.ToString("F2");
                                    mRR = idu.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString();
                                }
                                else
                                {
                                    mCR = idu.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit).ToString();
                                    mRR = idu.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString();
                                    if (HPC > 0)
                                        mCW = HPC.ToString("F2");
                                    if (CPC > 0)
                                        mRW = CPC.ToString("F2");
                                }

                                if (drIDUSModelItem != null)
                                {
                                    string model = string.Empty;
                                    if (drIDUSModelItem.Name == "-")
                                    {
                                        model = drIDUSModelItem.NameCN;
                                    }
                                    else
                                    {
                                        model = drIDUSModelItem.Name;
                                    }
                                    // Five cells per indoor unit, matching the five columns, so
                                    // each unit takes exactly one row.
                                    Table3.AddCell(NewPdfPCell(model, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                                    Table3.AddCell(NewPdfPCell(modelCoolCap + "/" + mCW, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                                    Table3.AddCell(NewPdfPCell(modelHeatCap + "/" + mRW, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                                    Table3.AddCell(NewPdfPCell(mCR + "/" + mRR, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                                    Table3.AddCell(NewPdfPCell(des, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                                }
                            }
                        }
                    }
                }
                // A footnote spanning all five columns, added after the last indoor row.
                m_cell = NewPdfPCell("“修正的”表示根据设计温度、管路长度、最大高度落差等修正之后的实际能力。", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1);
                m_cell.Colspan = 5;
                Table3.AddCell(m_cell);
                document.Add(Table3);
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出PDF方案书System时出错!");
                VALVAFEN.Common.Logger.Write("ExportPdf导出PDF项目方案书文件封面时出错,WriteSystemPage()." + ex.ToString());
            }

        }

        /// <summary>
        /// 写管路部分
        /// </summary>
        /// <param name="document"></param>
        /// <param name="project"></param>
        /// <param name="floor"></param>
        private static void WritePipingPage(Document document, VALVAFEN.Project.ProjectInfo project, VALVAFEN.Room.Floor floor)
        {
            // Piping: a per-segment size table, limits against actual lengths and heights, totals
            // per pipe size and branch kit counts. While filling the first table, the code also
            // builds the in-memory table data, which sums length and elbows per pipe size for the
            // totals table.
            try
            {
                //Piping
                document.NewPage();
                Anchor anchor_Cover = new Anchor("Piping", fontLink);
                anchor_Cover.Name = "Piping";
                document.Add(anchor_Cover);
                // 56-point unit: the segment table is 112 + 6 × 56 = 448 points and the limits
                // table 168 + 168 + 56 + 56 = 448.
                int baseWidth = 56;
                LocalUnits temUnit = UnitConversion.GetUnitSymbol();
                document.Add(NewParagraph("连接管", Element.ALIGN_LEFT, fontT));
                int cloumnCnt = 7;
                PdfPTable Table2 = NewPdfPTable(cloumnCnt, new float[] { baseWidth * 2, baseWidth, baseWidth, baseWidth, baseWidth, baseWidth, baseWidth }, Element.ALIGN_LEFT);
                // The location and elbow headers span two rows. The second header row puts the
                // dimension unit under the four pipe columns and the length unit under total
                // length, five cells in all.
                PdfPCell mcell = NewPdfPCell("位置", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1);
                mcell.Rowspan = 2;
                Table2.AddCell(mcell);
                Table2.AddCell(NewPdfPCell("液管", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table2.AddCell(NewPdfPCell("气管（高压）", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table2.AddCell(NewPdfPCell("气管（低压）", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table2.AddCell(NewPdfPCell("油平衡管", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table2.AddCell(NewPdfPCell("总长度", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                mcell = NewPdfPCell("弯头数量", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1);
                mcell.Rowspan = 2;
                Table2.AddCell(mcell);
                mcell = NewPdfPCell(temUnit.DimensionUnitStr, fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1);
                mcell.HorizontalAlignment = Element.ALIGN_CENTER;
                Table2.AddCell(mcell);
                Table2.AddCell(mcell);
                Table2.AddCell(mcell);
                Table2.AddCell(mcell);
                mcell = NewPdfPCell(temUnit.LengthUnitStr, fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1);
                mcell.HorizontalAlignment = Element.ALIGN_CENTER;
                Table2.AddCell(mcell);

                // Holds one row per distinct pipe size, keyed by the Caliber text, with Length and
                // Elbows kept as strings and summed as numbers. Values stay in stored units here
                // and are converted only when the totals table is printed.
                DataTable data = new DataTable();
                data.Columns.Add("Caliber");
                data.Columns.Add("Length");
                data.Columns.Add("Elbows");
                // Rows are read by column name, so the table from PipingHelper must have Location,
                // Liquid, GasHigh, GasLow, TotalLength and NElbows columns.
                DataTable table = PipingHelper.GetPipingSizeAndLength(floor);
                foreach (DataRow row in table.Rows)
                {
                    string totalLength = "";
                    string TransLength = "-";
                    // totalLength actually holds the converted high-pressure gas size, and the
                    // third column shows it. The cells follow the column headers: liquid, high
                    // gas, low gas.
                    if (row["GasHigh"].ToString() != "")
                    {
                        totalLength = row["GasHigh"].ToOutputUnit(UnitCode.DimensionUnit).ToString();
                    }
                    else
                    {
                        totalLength = "-";
                    }
                    // Total length is converted to the length unit, or shown as "-" when the
                    // source cell is empty.
                    if (row["TotalLength"].ToString() != "")
                    {
                        TransLength = row["TotalLength"].ToOutputUnit(UnitCode.LengthUnit).ToString();
                    }
                    else
                    {
                        TransLength = "-";
                    }
                    // Empty liquid and low-gas sizes print as blank while an empty high-gas size
                    // or length prints as "-"; the oil balance column is always blank.
                    Table2.AddCell(NewPdfPCell(row["Location"].ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                    Table2.AddCell(NewPdfPCell(row["Liquid"].ToString() == "" ? "" : row["Liquid"].ToOutputUnit(UnitCode.DimensionUnit).ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                    Table2.AddCell(NewPdfPCell(totalLength, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                    Table2.AddCell(NewPdfPCell(row["GasLow"].ToString() == "" ? "" : row["GasLow"].ToOutputUnit(UnitCode.DimensionUnit).ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                    Table2.AddCell(NewPdfPCell("", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                    Table2.AddCell(NewPdfPCell(TransLength, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                    Table2.AddCell(NewPdfPCell(row["NElbows"].ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));


                    // Adds this segment's length and elbows to the row for its liquid size, or
                    // creates that row. Segments with liquid size 9.52, lengths 10 and 5 and
                    // elbows 2 and 1 end up as one row 9.52 / 15 / 3. Empty sizes are never
                    // stored, so a lookup for an empty size matches nothing.
                    DataRow[] lqRows = data.Select(string.Format("Caliber = '{0}'", row["Liquid"].ToString()));
                    if (lqRows.Length > 0)
                    {
                        // ConvertDouble and ConvertInt parse the stored strings, and the sums are
                        // written back as text, so each total stays a string between segments.
                        lqRows[0]["Length"] = (VALVAFEN.Common.Utiltity.ConvertDouble(lqRows[0]["Length"].ToString()) + VALVAFEN.Common.Utiltity.ConvertDouble(row["TotalLength"].ToString())).ToString();
                        lqRows[0]["Elbows"] = (VALVAFEN.Common.Utiltity.ConvertInt(lqRows[0]["Elbows"].ToString()) + VALVAFEN.Common.Utiltity.ConvertInt(row["NElbows"].ToString())).ToString();

                    }
                    else
                    {
                        if (row["Liquid"].ToString() != "")
                        {
                            DataRow newRow = data.NewRow();
                            newRow["Caliber"] = row["Liquid"].ToString();
                            newRow["Length"] = row["TotalLength"].ToString();
                            newRow["Elbows"] = row["NElbows"].ToString();
                            data.Rows.Add(newRow);
                        }
                    }
                    // Low-gas sizes are added the same way. When a segment's low-gas size equals
                    // its liquid size, its length and elbows are added to that size twice.
                    DataRow[] glRows = data.Select(string.Format("Caliber = '{0}'", row["GasLow"].ToString()));
                    if (glRows.Length > 0)
                    {
                        glRows[0]["Length"] = (VALVAFEN.Common.Utiltity.ConvertDouble(glRows[0]["Length"].ToString()) + VALVAFEN.Common.Utiltity.ConvertDouble(row["TotalLength"].ToString())).ToString();
                        glRows[0]["Elbows"] = (VALVAFEN.Common.Utiltity.ConvertInt(glRows[0]["Elbows"].ToString()) + VALVAFEN.Common.Utiltity.ConvertInt(row["NElbows"].ToString())).ToString();
                    }
                    else
                    {
                        if (row["GasLow"].ToString() != "")
                        {
                            DataRow newRow = data.NewRow();
                            newRow["Caliber"] = row["GasLow"].ToString();
                            newRow["Length"] = row["TotalLength"].ToString();
                            newRow["Elbows"] = row["NElbows"].ToString();
                            data.Rows.Add(newRow);
                        }
                    }
                    // The high-gas size is skipped when it reads "-", and an empty value is not
                    // stored either, so only real sizes reach the totals.
                    if (row["GasHigh"].ToString() != "-")
                    {
                        DataRow[] ghRows = data.Select(string.Format("Caliber = '{0}'", row["GasHigh"].ToString()));
                        if (ghRows.Length > 0)
                        {
                            ghRows[0]["Length"] = (VALVAFEN.Common.Utiltity.ConvertDouble(ghRows[0]["Length"].ToString()) + VALVAFEN.Common.Utiltity.ConvertDouble(row["TotalLength"].ToString())).ToString();
                            ghRows[0]["Elbows"] = (VALVAFEN.Common.Utiltity.ConvertInt(ghRows[0]["Elbows"].ToString()) + VALVAFEN.Common.Utiltity.ConvertInt(row["NElbows"].ToString())).ToString();
                        }
                        else
                        {
                            if (row["GasHigh"].ToString() != "")
                            {
                                DataRow newRow = data.NewRow();
                                newRow["Caliber"] = row["GasHigh"].ToString();
                                newRow["Length"] = row["TotalLength"].ToString();
                                newRow["Elbows"] = row["NElbows"].ToString();
                                data.Rows.Add(newRow);
                            }
                        }
                    }
                }
                // The segment table is added only after all rows and the size totals are built.
                document.Add(Table2);
                document.Add(NewParagraph("注：高压气管、低压气管只适用于热回收机组。", Element.ALIGN_LEFT, fontText));

                document.Add(NewParagraph("\n", Element.ALIGN_CENTER, fontText));
                cloumnCnt = 4;
                // Limits table. Each label uses one of two forms: a two-column label with colspan
                // 2, or a group label with rowspan 2 followed by a sub-label in column two, so
                // each data row is label cells, limit, actual.
                PdfPTable TableRange = NewPdfPTable(cloumnCnt, new float[] { baseWidth * 3, baseWidth * 3, baseWidth, baseWidth }, Element.ALIGN_LEFT);
                mcell = NewPdfPCell("项目", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1);
                mcell.Rowspan = 2;
                mcell.Colspan = 2;
                TableRange.AddCell(mcell);
                TableRange.AddCell(NewPdfPCell("限制长度（≤）", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                TableRange.AddCell(NewPdfPCell("实际长度", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                mcell = NewPdfPCell(temUnit.LengthUnitStr, fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1);
                mcell.HorizontalAlignment = Element.ALIGN_CENTER;
                TableRange.AddCell(mcell);
                TableRange.AddCell(mcell);

                // The minimum total piping length from FloorCalculator is kept in stored units and
                // converted where it is used.
                double realODToIDMaxLength = FloorCalculator.GetMinTotalPipingLength(floor, true);
                double realLength = floor.TotalPipeActualLength.ToOutputUnit(UnitCode.LengthUnit);
                double realMaxDisFirODtoIDU = floor.PipingMaxActualLength.ToOutputUnit(UnitCode.LengthUnit);
                double realMaxDisODtoIDU = floor.PipingMaxLength.ToOutputUnit(UnitCode.LengthUnit);
                double realMaxDisFirMainPiping = FloorCalculator.GetFirstLength(floor).ToOutputUnit(UnitCode.LengthUnit);
                // Distance from the first branch to the farthest indoor unit = farthest actual
                // length − first main pipe length, so 80 − 30 gives 50.
                double realMaxDisFirPipingToIDU = realMaxDisFirODtoIDU - realMaxDisFirMainPiping;
                double realMaxDisIDUtoMainPiping = floor.PipingMaxActualLength.ToOutputUnit(UnitCode.LengthUnit) - realODToIDMaxLength.ToOutputUnit(UnitCode.LengthUnit);
                double realODToIDMaxLengthStr = realODToIDMaxLength;
                double EquMaxHeight = FloorCalculator.GetMaxFallHeight(floor).ToOutputUnit(UnitCode.LengthUnit);
                double MiniMaxHeight = FloorCalculator.GetMinFallHeight(floor).ToOutputUnit(UnitCode.LengthUnit);
                // The indoor height spread is the maximum fall minus the minimum fall, so 8 and −4
                // give 12. It is computed before EquMaxHeight may be negated below.
                double differHeight = EquMaxHeight - MiniMaxHeight;


                mcell = NewPdfPCell("实际总连接管长度", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1);
                mcell.Colspan = 2;
                TableRange.AddCell(mcell);
                // Each limit is an integer literal converted to the output length unit, so the
                // limit and actual columns use the same unit.
                TableRange.AddCell(NewPdfPCell(1000.ToOutputUnit(UnitCode.LengthUnit).ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableRange.AddCell(NewPdfPCell(realLength.ToString("F2"), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));


                // Group label with rowspan 2; the next row's first column is already taken, so the
                // second sub-label lands in column two.
                mcell = NewPdfPCell("室外机至最远室内机长度", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1);
                mcell.Rowspan = 2;
                TableRange.AddCell(mcell);
                TableRange.AddCell(NewPdfPCell("实际长度", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableRange.AddCell(NewPdfPCell(165.ToOutputUnit(UnitCode.LengthUnit).ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableRange.AddCell(NewPdfPCell(realMaxDisFirODtoIDU.ToString("F2"), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableRange.AddCell(NewPdfPCell("等效长度", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableRange.AddCell(NewPdfPCell(190.ToOutputUnit(UnitCode.LengthUnit).ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableRange.AddCell(NewPdfPCell(realMaxDisODtoIDU.ToString("F2"), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                mcell = NewPdfPCell("距离室内第一分歧管最远内机于最近内机管长度", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1);
                mcell.Colspan = 2;
                TableRange.AddCell(mcell);
                TableRange.AddCell(NewPdfPCell(40.ToOutputUnit(UnitCode.LengthUnit).ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableRange.AddCell(NewPdfPCell(realMaxDisIDUtoMainPiping.ToString("F2"), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                mcell = NewPdfPCell("室内第一分歧管距离最远室内机距离", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1);
                mcell.Colspan = 2;
                TableRange.AddCell(mcell);
                TableRange.AddCell(NewPdfPCell(40.ToOutputUnit(UnitCode.LengthUnit).ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableRange.AddCell(NewPdfPCell(realMaxDisFirPipingToIDU.ToString("F2"), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                mcell = NewPdfPCell("室内外机间最大落差", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1);
                mcell.Rowspan = 2;
                TableRange.AddCell(mcell);
                TableRange.AddCell(NewPdfPCell("室外机在上时", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableRange.AddCell(NewPdfPCell(50.ToOutputUnit(UnitCode.LengthUnit).ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                // The sign of EquMaxHeight selects the row. Above zero, it is shown in the
                // outdoor-above row with "-" in the outdoor-below row; at zero or below, the above
                // row shows "-" and the below row the negated value, so −12 prints 12.00 there and
                // 0 prints 0.00.
                if (EquMaxHeight > 0)
                {
                    TableRange.AddCell(NewPdfPCell(EquMaxHeight.ToString("F2"), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                }
                else
                {
                    TableRange.AddCell(NewPdfPCell("-", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                }


                TableRange.AddCell(NewPdfPCell("室外机在下时", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableRange.AddCell(NewPdfPCell(90.ToOutputUnit(UnitCode.LengthUnit).ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                if (EquMaxHeight > 0)
                {
                    TableRange.AddCell(NewPdfPCell("-", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                }
                else
                {
                    EquMaxHeight = 0 - EquMaxHeight;
                    TableRange.AddCell(NewPdfPCell(EquMaxHeight.ToString("F2"), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                }


                // A two-column label; the value is the height spread computed above, which can be
                // zero when all falls are equal.
                mcell = NewPdfPCell("室内机间最大落差h", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1);
                mcell.Colspan = 2;
                TableRange.AddCell(mcell);
                TableRange.AddCell(NewPdfPCell(30.ToOutputUnit(UnitCode.LengthUnit).ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableRange.AddCell(NewPdfPCell(differHeight.ToString("F2"), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                mcell = NewPdfPCell("主管最大长度", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1);
                mcell.Colspan = 2;
                TableRange.AddCell(mcell);
                TableRange.AddCell(NewPdfPCell(90.ToOutputUnit(UnitCode.LengthUnit).ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableRange.AddCell(NewPdfPCell(realMaxDisFirMainPiping.ToString("F2"), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                mcell = NewPdfPCell("室内机与距离其最近分歧管长度", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1);
                mcell.Colspan = 2;
                TableRange.AddCell(mcell);
                TableRange.AddCell(NewPdfPCell(10.ToOutputUnit(UnitCode.LengthUnit).ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                TableRange.AddCell(NewPdfPCell(realODToIDMaxLengthStr.ToOutputUnit(UnitCode.LengthUnit).ToString("F2"), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));

                document.Add(TableRange);

                document.Add(NewParagraph("\n", Element.ALIGN_CENTER, fontText));
                cloumnCnt = 3;
                // Totals per pipe size, 112 + 56 + 56 = 224 points. The elbow header spans two
                // rows, so the second header row holds only the dimension and length units.
                PdfPTable Table3 = NewPdfPTable(cloumnCnt, new float[] { baseWidth * 2, baseWidth, baseWidth }, Element.ALIGN_LEFT);
                Table3.AddCell(NewPdfPCell("管径", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table3.AddCell(NewPdfPCell("总长", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                mcell = NewPdfPCell("弯头数量", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1);
                mcell.Rowspan = 2;
                Table3.AddCell(mcell);
                mcell = NewPdfPCell(temUnit.DimensionUnitStr, fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1);
                Table3.AddCell(mcell);
                mcell = NewPdfPCell(temUnit.LengthUnitStr, fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1);
                Table3.AddCell(mcell);
                // Sorting works on a copy, leaving the accumulator as built; NPOIHelper returns
                // the sorted table, which replaces newData.
                DataTable newData = data.Copy();

                newData = NPOIHelper.LinqSortDataTable(newData, "Caliber");

                foreach (DataRow row in newData.Rows)
                {
                    // Elbow totals are parsed as double and printed unconverted; only the size and
                    // length pass through unit conversion.
                    double totalLength = VALVAFEN.Common.Utiltity.ConvertDouble(row["Length"].ToString());
                    double TransLength = VALVAFEN.Common.Utiltity.ConvertDouble(row["Elbows"].ToString());
                    Table3.AddCell(NewPdfPCell(row["Caliber"].ToOutputUnit(UnitCode.DimensionUnit).ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                    Table3.AddCell(NewPdfPCell(totalLength.ToOutputUnit(UnitCode.LengthUnit).ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                    Table3.AddCell(NewPdfPCell(TransLength.ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                }
                document.Add(Table3);

                document.Add(NewParagraph("\n", Element.ALIGN_CENTER, fontText));
                document.Add(NewParagraph("分歧管", Element.ALIGN_LEFT, fontT));
                cloumnCnt = 2;
                PdfPTable Table4 = NewPdfPTable(cloumnCnt, new float[] { baseWidth * 2, baseWidth }, Element.ALIGN_LEFT);
                Table4.AddCell(NewPdfPCell("型号", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                Table4.AddCell(NewPdfPCell("数量", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                // One row per branch model with its count, read from the Model and Count columns
                // of the helper's table.
                DataTable BranchModelTable = NPOIHelper.GetBranchModel(floor);
                foreach (DataRow item in BranchModelTable.Rows)
                {
                    Table4.AddCell(NewPdfPCell(item["Model"].ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                    Table4.AddCell(NewPdfPCell(item["Count"].ToString(), fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                }
                document.Add(Table4);
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出PDF方案书Piping时出错!");
                VALVAFEN.Common.Logger.Write("ExportPdf导出PDF项目方案书文件封面时出错,WritePipingPage()." + ex.ToString());
            }
        }

        /// <summary>
        /// 写部件选型部分
        /// </summary>
        /// <param name="document"></param>
        /// <param name="project"></param>
        /// <param name="floor"></param>
        private static void WriteSPECPage(Document document, VALVAFEN.Project.ProjectInfo project, VALVAFEN.Room.Floor floor)
        {
            // Parts: refrigerant charge, electrical data for the outdoor unit, its component
            // units, the indoor power bus and each indoor unit. Outdoor data comes from the first
            // outdoor unit's model row, and its ID uses View_Common.CurProjectInfo rather than the
            // project argument.
            try
            {
                //SPEC
                document.NewPage();
                Anchor anchor_Cover = new Anchor("SPEC", fontLink);

                anchor_Cover.Name = "SPEC";
                document.Add(anchor_Cover);

                // 37-point unit: the charge table is 74 + 111 = 185 points, the four-column and
                // three-column tables 370 and the indoor table 444.
                int baseWidth = 37;
                LocalUnits temUnit = UnitConversion.GetUnitSymbol();

                document.Add(NewParagraph("制冷剂追加量", Element.ALIGN_LEFT, fontT));
                int cloumnCnt = 2;
                PdfPTable Table1 = NewPdfPTable(cloumnCnt, new float[] { baseWidth * 2, baseWidth * 3 }, Element.ALIGN_LEFT);
                Table1.AddCell(NewPdfPCell("制冷剂", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                Table1.AddCell(NewPdfPCell("净重", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                Table1.AddCell(NewPdfPCell(floor.Refrigerant, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                double tCR = 0;
                // The AREA setting, parsed as an int, picks the charge formula: the North American
                // variant only when it equals LocalArea.NorthAmerican, the general one for any
                // other value.
                if (VALVAFEN.Common.Utiltity.ConvertInt(LocalSetting.SettingPar.AREA) != (int)LocalArea.NorthAmerican)
                {//非北美
                    tCR = FloorCalculator.GetTotalRefrigerantChargingAmount(floor, project);
                }
                else
                {//北美
                    tCR = FloorCalculator.GetTotalRefrigerantChargingAmount_North_American(floor, project);
                }

                // The charge is converted to the weight unit with two decimals and the unit symbol
                // joined without a space.
                Table1.AddCell(NewPdfPCell(tCR.ToOutputUnit(UnitCode.WeighUnit).ToString("F2") + temUnit.WeighUnitStr, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                document.Add(Table1);

                document.Add(NewParagraph("电气配置", Element.ALIGN_LEFT, fontT));
                document.Add(NewParagraph("外机电气配置", Element.ALIGN_LEFT, fontText));
                cloumnCnt = 4;
                PdfPTable Table2 = NewPdfPTable(cloumnCnt, new float[] { baseWidth * 2, baseWidth * 3, baseWidth * 2, baseWidth * 3 }, Element.ALIGN_LEFT);
                Table2.AddCell(NewPdfPCell("ID", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                Table2.AddCell(NewPdfPCell("外机型号", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table2.AddCell(NewPdfPCell("断路器容量(A)", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                Table2.AddCell(NewPdfPCell("线径 x 线数 (mm)", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));


                View_ODUS ODUS = floor.ViewODUSList[0];
                // odu is used without a null check; a null row sends this section into its catch,
                // leaving out all later tables of the page.
                db5DataSet.odusRow odu = View_Common.GetOdusRow(ODUS.SelectedModelItem);
                // Wire text is count*diameter, so a count of 4 and a diameter of 2.5 give 4*2.5
                // when the diameter converts unchanged.
                string PLineStr = odu.PLineCount.ToString() + "*" + odu.PLineDia.ToOutputUnit(UnitCode.DimensionUnit).ToString();
                string BackerStr = odu.Breaker;

                // ID is the current project's name plus _ODU, and this table holds a single data
                // row for the outdoor unit.
                Table2.AddCell(NewPdfPCell(View_Common.CurProjectInfo.ProjectName + "_ODU", fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                Table2.AddCell(NewPdfPCell(odu.NameCustomer, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                Table2.AddCell(NewPdfPCell(BackerStr, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                Table2.AddCell(NewPdfPCell(PLineStr, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));


                document.Add(Table2);

                document.Add(NewParagraph("\n", Element.ALIGN_CENTER, fontText));
                document.Add(NewParagraph("外机单元", Element.ALIGN_LEFT, fontText));
                cloumnCnt = 3;
                PdfPTable Table3 = NewPdfPTable(cloumnCnt, new float[] { baseWidth * 5, baseWidth * 2, baseWidth * 3 }, Element.ALIGN_LEFT);
                Table3.AddCell(NewPdfPCell("外机型号", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table3.AddCell(NewPdfPCell("断路器容量(A)", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                Table3.AddCell(NewPdfPCell("线径 x 线数 (mm)", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));

                // Components holds outdoor model names separated by commas, or "-" for none. Each
                // name is looked up exactly as split, with no trimming, and names without a match
                // add no row.
                string components = odu.Components;

                if (components != "-")
                {
                    string[] strs = components.Split(',');
                    foreach (string str in strs)
                    {
                        db5DataSet.odusRow odu1 = ODUSHelper.GetODUSByName(str);
                        if (odu1 != null)
                        {
                            string _PLineStr = odu1.PLineCount.ToString() + "*" + odu1.PLineDia.ToOutputUnit(UnitCode.DimensionUnit).ToString();
                            Table3.AddCell(NewPdfPCell(odu1.NameCustomer, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                            Table3.AddCell(NewPdfPCell(odu1.Breaker, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                            Table3.AddCell(NewPdfPCell(_PLineStr, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                        }
                    }
                }
                document.Add(Table3);


                document.Add(NewParagraph("\n", Element.ALIGN_CENTER, fontText));
                document.Add(NewParagraph("内机总线", Element.ALIGN_LEFT, fontText));
                cloumnCnt = 3;
                PdfPTable Table4 = NewPdfPTable(cloumnCnt, new float[] { baseWidth * 5, baseWidth * 2, baseWidth * 3 }, Element.ALIGN_LEFT);
                // The label cell spans two rows, so the breaker and wire headers sit on the first
                // row and the floor's values on the second, both to the label's right.
                PdfPCell duanCell = NewPdfPCell("内机电气总线", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1);
                duanCell.Rowspan = 2;
                Table4.AddCell(duanCell);
                Table4.AddCell(NewPdfPCell("断路器容量(A)", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                Table4.AddCell(NewPdfPCell("线径 x 线数 (mm)", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                string str_PLineStr = "";
                // MainBreaker is printed as is. The wire cell stays blank when MainPlineCount is
                // null.
                string str_BackerStr = floor.MainBreaker.ToString();
                if (floor.MainPlineCount != null)
                {
                    // The count is a plain number and is joined as it is with the converted
                    // diameter.
                    str_PLineStr = floor.MainPlineCount + "*" + floor.MainPlineDia.ToOutputUnit(UnitCode.DimensionUnit).ToString();
                }

                Table4.AddCell(NewPdfPCell(str_BackerStr, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                Table4.AddCell(NewPdfPCell(str_PLineStr, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));

                document.Add(Table4);


                document.Add(NewParagraph("\n", Element.ALIGN_CENTER, fontText));
                document.Add(NewParagraph("内机电气", Element.ALIGN_LEFT, fontText));
                cloumnCnt = 5;
                PdfPTable Table5 = NewPdfPTable(cloumnCnt, new float[] { baseWidth * 2, baseWidth * 3, baseWidth * 2, baseWidth * 3, baseWidth * 2 }, Element.ALIGN_LEFT);
                Table5.AddCell(NewPdfPCell("ID", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                Table5.AddCell(NewPdfPCell("内机型号", fontTextB, Element.ALIGN_CENTER, Element.ALIGN_CENTER, -1));
                Table5.AddCell(NewPdfPCell("断路器容量(A)", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                Table5.AddCell(NewPdfPCell("线径 x 线数 (mm)", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                Table5.AddCell(NewPdfPCell("所连接相(3N)", fontTextB, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));

                // One row per indoor unit with a selected model, its ID taken from
                // IN_Unit.SystemNum. The ID cell is added before the model row lookup, and the
                // other four cells are added only when that row is found.
                foreach (var roomunit in floor.AllRoomUnit)
                {
                    foreach (var idu in roomunit.ListViewIDUS)
                    {
                        if (idu.SelectedModelItem != null)
                        {
                            Table5.AddCell(NewPdfPCell(idu.IN_Unit.SystemNum, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                            db5DataSet.idusRow odid = idu.GetSelectModelItem();
                            if (odid != null)
                            {
                                string NameCustomer = string.Empty;
                                NameCustomer = odid.NameCustomer;
                                string Backer = odid.Breaker;
                                string PLineStr1 = odid.PLineCount.ToString() + "*" + odid.PLineDia.ToOutputUnit(UnitCode.DimensionUnit).ToString();
                                // Phases is printed with default formatting under the phase
                                // header.
                                string Phases = odid.Phases.ToString();

                                Table5.AddCell(NewPdfPCell(NameCustomer, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                                Table5.AddCell(NewPdfPCell(Backer, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                                Table5.AddCell(NewPdfPCell(PLineStr1, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                                Table5.AddCell(NewPdfPCell(Phases, fontText, Element.ALIGN_LEFT, Element.ALIGN_CENTER, -1));
                            }
                        }
                    }
                }


                document.Add(Table5);
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出PDF方案书SPEC时出错!");
                VALVAFEN.Common.Logger.Write("ExportPdf导出PDF项目方案书文件封面时出错,WriteSPECPage()." + ex.ToString());
            }

        }

        /// <summary>
        /// 写配管图部分
        /// </summary>
        /// <param name="document"></param>
        /// <param name="project"></param>
        /// <param name="floor"></param>
        private static void WriteDiagramPage(Document document, VALVAFEN.Project.ProjectInfo project, VALVAFEN.Room.Floor floor)
        {
            // Last section: a new page with the Diagram destination for the title-page link,
            // spacing, then the floor's diagram image scaled by AddDocumentImage.
            try
            {
                //Diagram
                document.NewPage();
                Anchor anchor_Cover = new Anchor("Diagram", fontLink);

                anchor_Cover.Name = "Diagram";
                document.Add(anchor_Cover);
                document.Add(NewParagraph("\n", Element.ALIGN_CENTER, fontLink));
                // The diagram image is expected at temp\Output\<FloorId>.jpg under the base directory.
                // When the file is missing, the page holds only its heading.
                string picName = System.AppDomain.CurrentDomain.BaseDirectory + "temp\\Output\\" + floor.FloorId.ToString() + ".jpg";
                if (File.Exists(picName))
                {
                    AddDocumentImage(document, picName, Element.ALIGN_CENTER);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出PDF方案书Diagram时出错!");
                VALVAFEN.Common.Logger.Write("ExportPdf导出PDF项目方案书文件封面时出错,WriteDiagramPage()." + ex.ToString());
            }


        }

        /// <summary>
        /// 向PDF文件追加存在的图片
        /// </summary>
        /// <param name="document"></param>
        /// <param name="strImageName"></param>
        /// <param name="iAlignment"></param>
        private static void AddDocumentImage(Document document, string strImageName, int iAlignment)
        {
            //打开图片源
            Image image1 = Image.GetInstance(strImageName);
            // Image.GetInstance throws when the file is missing or unreadable; the section writers
            // catch it. The alignment is applied before scaling and is kept when the image is
            // added.
            image1.Alignment = iAlignment;

            // Scales only downward and keeps the aspect ratio; when both sides exceed the limits,
            // the smaller percentage wins. 900×600 becomes 50% (450×300), and 600×2000 gives sy 45
            // and sx 75, so 45% (270×900). A side exactly at its limit is not scaled.
            if (image1.Width > m_ImgMaxWidth)
            {
                if (image1.Height > m_ImgMaxHeight)
                {
                    // sy and sx are percentages. The int product divided by the float size gives a
                    // fractional percent, so 900 × 100 / 1800 gives 50.
                    float sy = m_ImgMaxHeight * 100 / image1.Height;
                    float sx = m_ImgMaxWidth * 100 / image1.Width;
                    if (sy > sx)
                    {
                        image1.ScalePercent(sx);
                    }
                    else
                    {
                        image1.ScalePercent(sy);
                    }
                }
                else
                {
                    image1.ScalePercent(m_ImgMaxWidth * 100 / image1.Width);
                }
            }
            else
            {
                // Narrow but tall images are scaled to fit the height only, so 300×1200 becomes
                // 75%, 225×900.
                if (image1.Height > m_ImgMaxHeight)
                {
                    image1.ScalePercent(m_ImgMaxHeight * 100 / image1.Height);
                }
            }

            // The image is added at the current position and follows the surrounding paragraphs.
            document.Add(image1);
        }
        #region  Private Function
        /// <summary>
        /// 创建并设置PdfPTable属性
        /// </summary>
        /// <param name="iColumnCount">表格列数</param>
        /// <param name="widthSetting">设置每一列的宽度</param>
        /// <param name="iAlignment">表格的对齐方式</param>
        /// <returns></returns>
        private static PdfPTable NewPdfPTable(int iColumnCount, float[] widthSetting, int iAlignment)
        {
            // The total width is the sum of the column widths, so {56, 112, 224, 56} gives 448.
            // iColumnCount must equal widthSetting's length. SetTotalWidth with the array sets
            // each column's width, and LockedWidth makes iTextSharp use these absolute points
            // instead of a share of the page width.
            float totalWidth = 0f;
            foreach (float width in widthSetting)
            {
                totalWidth += width;
            }

            PdfPTable newTable = new PdfPTable(iColumnCount);
            newTable.HorizontalAlignment = iAlignment;
            newTable.TotalWidth = totalWidth;
            newTable.SetTotalWidth(widthSetting);
            newTable.LockedWidth = true;
            return newTable;
        }

        /// <summary>
        /// 创建新的PdfPCell，设置单元格文字、单元格文字字体、单元格文字对齐方式、单元格对齐方式，设置边框
        /// </summary>
        /// <param name="strText">单元格文字</param>
        /// <param name="fFont">单元格文字字体</param>
        /// <param name="iHAlignment">单元格文字对齐方式</param>
        /// <param name="iValignment">单元格对齐方式</param>
        /// <param name="iBorder">边框，-1表示不设置</param>
        /// <returns></returns>
        private static PdfPCell NewPdfPCell(string strText, Font fFont = null, int iHAlignment = Element.ALIGN_LEFT, int iValignment = Element.ALIGN_CENTER, int iBorder = -1)
        {
            // A null font falls back to the body font fontText.
            if (fFont == null)
            {
                fFont = fontText;
            }

            // The text is wrapped in a Phrase so the font, including the embedded Chinese font,
            // applies to the cell contents.
            PdfPCell newCell = new PdfPCell(new Phrase(strText, fFont));
            // -1 keeps iTextSharp's default cell border, while any other value, such as
            // Rectangle.NO_BORDER on the cover, replaces it.
            if (iBorder != -1)
            {
                newCell.Border = iBorder;
            }

            newCell.HorizontalAlignment = iHAlignment;
            newCell.VerticalAlignment = iValignment;
            return newCell;
        }

        /// <summary>
        /// 创建新的段落
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="eAlignment"></param>
        /// <param name="fFont"></param>
        /// <returns></returns>
        private static Paragraph NewParagraph(string strText, int eAlignment, Font fFont)
        {
            // Every paragraph gets 5 points before and after and a leading of 1 + 2 × font size.
            // For the 11-point body font that is 1 + 22 = 23 points per line, which is why a lone
            // newline paragraph works as a sizeable spacer.
            Paragraph p = new Paragraph(strText, fFont);
            p.Alignment = eAlignment;
            p.SpacingBefore = 5;
            p.SpacingAfter = 5;
            p.SetLeading(1, 2);
            return p;
        }

        #endregion
    }


}
