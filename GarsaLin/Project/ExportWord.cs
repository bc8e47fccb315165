/*
 * Builds a selection report for one floor of a project as a Word document through NPOI's XWPF
 * model, and saves it to a path that is either passed in or picked in a save dialog.
 * ExportWordFile checks the inputs and chooses the path. WriteWordDocment creates an A4 document,
 * calls seven section writers in a fixed order and only then writes the file. Every section writer
 * appends titles, paragraphs, tables and images to the end of the same document body through the
 * shared helpers, so the order of the calls is the order in the output. Most tables are filled
 * first and shaped afterwards: cells are merged vertically with vMerge restart/continue, widened
 * with gridSpan, and removed so that each row still covers the column grid. The static IsCN flag,
 * set before any section runs, chooses Chinese or English descriptions in the equipment tables.
 */
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Room;
using GarsaLin.Common;
using AlteVan;
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.XWPF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace GarsaLin.Project
{
    /// <summary>
    /// The class holds no instance state. Every member is static, and each method takes the
    /// document it builds as a parameter, so one export does not need an instance.
    /// </summary>
    public class ExportWord
    {
        /// <summary>
        /// These are pixel limits that AddDocumentImage compares against the source image to choose
        /// a scaling branch. The EMU sizes that some of those branches pass are written as separate
        /// literals, so changing these two values moves the thresholds without changing every
        /// inserted size.
        /// </summary>
        private const int m_ImgMaxWidth = 500;
        private const int m_ImgMaxHeight = 850;

        /// <summary>
        /// Font sizes are in half-points, as Word's sz element expects: 20 is 10 pt, 35 is 17.5 pt
        /// and 40 is 20 pt.
        /// </summary>
        private const int iFontSizeNormal = 20;
        private const int iFontSizeCover = 35;
        private const int iFontSizeTitle = 40;

        /// <summary>
        /// The flag starts as true, and ExportWordFile can set it to false before writing. Because
        /// it is static, its value carries over to later exports in the same process. The Proposal
        /// section reads it for indoor sub-series text, mode converter sort text and controller
        /// type names.
        /// </summary>
        static bool IsCN = true;

        /// <summary>
        /// This returns the saved path, or an empty string when input is missing, the dialog is
        /// cancelled or writing fails. The first outdoor unit must have a non-empty selection
        /// table, because later sections read ViewODUSList[0] without checking it.
        /// </summary>
        /// <param name="fileName">要写的文件，不给则弹出保存对话框</param>
        public static string ExportWordFile(ProjectInfo project, Floor floor, string fileName = null)
        {
            // Any exception from the input checks, the DataTable cast or the dialog lands in the
            // catch below. There a message is shown, the full exception is logged, and the method
            // falls through to return an empty string.
            try
            {
                // A missing input returns an empty string with no message. This differs from the
                // error path, which shows a box, so the caller cannot tell the two cases apart
                // from the result alone.
                if (project == null)
                {
                    return "";
                }

                if (floor == null)
                {
                    return "";
                }

                if (floor.ViewODUSList.Count == 0)
                {
                    return "";
                }

                // SelectedModelItem is expected to hold a DataTable here. A different type throws,
                // and that is caught below.
                if (((DataTable)floor.ViewODUSList[0].SelectedModelItem).Rows.Count == 0)
                {
                    return "";
                }

                // In the filter string, the text before the first bar is what the dialog shows and
                // *.doc is the pattern it applies. The content written later is whatever
                // XWPFDocument.Write produces, whatever extension is chosen.
                string mFilter = "选型报告(*.doc)|*.doc;||";
                //保存文件的对话框
                SaveFileDialog faveFileDialog = new SaveFileDialog();
                faveFileDialog.Filter = mFilter;

                // A given file name is written without asking.
                if (fileName != null || faveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // A passed fileName takes precedence, because the || above short-circuits and
                    // the dialog is neither shown nor read. For example, a batch caller passing
                    // "a.doc" gets "a.doc" back on success.
                    string strFilePathName = fileName ?? faveFileDialog.FileName;

                    // Any language setting other than "lang-zh" switches the export to English
                    // descriptions.
                    if (LocalSetting.SettingPar.Language != "lang-zh")
                    {
                        IsCN = false;
                    }

                    // On failure WriteWordDocment has already shown its own message and logged.
                    // This method only turns that failure into an empty return value.
                    if (!WriteWordDocment(project, floor, strFilePathName))
                    {
                        strFilePathName = "";
                    }

                    return strFilePathName;
                }
            }
            catch (Exception ex)
            {
                // The message box blocks until it is dismissed, and the log line carries the full
                // exception text for diagnosis.
                MessageBox.Show("导出Word方案书文件时出错.");
                Logger.Write("ExportWord导出Word项目方案书文件时出错,ExportWordFile()." + ex.ToString());
            }
            // This line is reached when the dialog is cancelled or when any exception was caught
            // above.
            return "";
        }

        /// <summary>
        /// Builds the whole document in memory and touches the disk only after every section writer
        /// has returned. It returns true once the file is written. An exception during page setup,
        /// in a helper outside a section's own try, or while saving returns false after a message.
        /// </summary>
        private static bool WriteWordDocment(ProjectInfo project, Floor floor, string fileName)
        {
            try
            {
                // 创建Word文档
                XWPFDocument m_Docx = new XWPFDocument();
                // A fresh section-properties element replaces the body's sectPr, so the page size
                // set below applies to the whole document.
                CT_SectPr sect = new CT_SectPr();
                // The page size is in twips: 11906 × 16838 is A4 (210 × 297 mm).
                sect.pgSz.w = 11906;
                sect.pgSz.h = 16838;
                m_Docx.Document.body.sectPr = sect;

                // Sections are written in the order they appear. Each one catches its own errors,
                // so a failing section leaves a gap and the rest are still written.
                WriteCoverPage(m_Docx, project, floor);
                WriteProposalPage(m_Docx, project, floor);
                WriteConditionPage(m_Docx, project, floor);
                WriteSystemPage(m_Docx, project, floor);
                WritePipingPage(m_Docx, project, floor);
                WriteSPECPage(m_Docx, project, floor);
                WriteDiagramPage(m_Docx, project, floor);

                //保存文件
                using (FileStream fs = File.Create(fileName))
                {
                    // File.Create replaces any existing file at the path. The using block closes
                    // the stream even when Write throws, and that exception then reaches the catch
                    // below.
                    m_Docx.Write(fs);
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出Word方案书文件时出错!");
                Logger.Write("ExportWord导出PDF项目方案书文件时出错,WriteWordDocment()." + ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Writes the "Cover" title, the logo centred between blank spacer paragraphs, and a
        /// two-column table of project fields. Any empty field is shown as "-". Blank paragraphs
        /// before the logo set its vertical position on the page, so adding or removing one moves
        /// the logo.
        /// </summary>
        private static void WriteCoverPage(XWPFDocument m_Docx, ProjectInfo project, Floor floor)
        {
            try
            {
                // The cover logo is read from the images folder next to the executable. A missing
                // file throws inside this section and loses the rest of the cover.
                string strImgName = Application.StartupPath + "/images/VALVAFEN.png";

                // The blank paragraphs that follow use the normal size. Their count, not their
                // content, decides how far down the logo sits.
                NewXWPFParagraph(m_Docx, "Cover", iFontSizeTitle, false);
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                // The image is opened and sized inside AddDocumentImage. If the logo is larger
                // than the pixel limits, it is scaled down there rather than here.
                AddDocumentImage(m_Docx, strImgName, ST_Jc.center);
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);

                //项目信息
                XWPFTable table = NewXWPFTable(m_Docx, 2, new int[] { 2000, 2000 }, ST_Jc.center);

                // The table starts with a single row. Each SetTableCellText call on a higher row
                // index adds rows until that index exists, so the seven label rows 0–6 appear as
                // they are written. Labels go in column 0 and values in column 1, all at cover
                // size.
                SetTableCellText(table, 0, 0, "工程名:", iFontSizeCover, false);
                if (string.IsNullOrEmpty(project.ProjectName))
                {
                    SetTableCellText(table, 0, 1, "-", iFontSizeCover, false);
                }
                else
                {
                    SetTableCellText(table, 0, 1, project.ProjectName, iFontSizeCover, false);
                }

                SetTableCellText(table, 1, 0, "地点:", iFontSizeCover, false);
                if (string.IsNullOrEmpty(project.OwnerAddr))
                {
                    SetTableCellText(table, 1, 1, "-", iFontSizeCover, false);
                }
                else
                {
                    SetTableCellText(table, 1, 1, project.OwnerAddr, iFontSizeCover, false);
                }

                SetTableCellText(table, 2, 0, "设计者:", iFontSizeCover, false);
                // ThePerson must be non-null at this point. Otherwise the exception is caught by
                // this section's handler, and the designer row and every row after it are missing
                // from the cover.
                if (string.IsNullOrEmpty(project.ThePerson.Name))
                {
                    SetTableCellText(table, 2, 1, "-", iFontSizeCover, false);
                }
                else
                {
                    SetTableCellText(table, 2, 1, project.ThePerson.Name, iFontSizeCover, false);
                }

                SetTableCellText(table, 3, 0, "合同号:", iFontSizeCover, false);
                if (string.IsNullOrEmpty(project.OwnerRoomNum))
                {
                    SetTableCellText(table, 3, 1, "-", iFontSizeCover, false);
                }
                else
                {
                    SetTableCellText(table, 3, 1, project.OwnerRoomNum, iFontSizeCover, false);
                }

                SetTableCellText(table, 4, 0, "设计时间:", iFontSizeCover, false);
                // The date cell is never empty, because ToShortDateString always returns text.
                if (string.IsNullOrEmpty(project.DateCreate.ToShortDateString()))
                {
                    SetTableCellText(table, 4, 1, "-", iFontSizeCover, false);
                }
                else
                {
                    SetTableCellText(table, 4, 1, project.DateCreate.ToShortDateString(), iFontSizeCover, false);
                }

                SetTableCellText(table, 5, 0, "来自:", iFontSizeCover, false);
                // This field is always written as "-".
                SetTableCellText(table, 5, 1, "-", iFontSizeCover, false);

                SetTableCellText(table, 6, 0, "备注:", iFontSizeCover, false);
                if (string.IsNullOrEmpty(project.Remark))
                {
                    SetTableCellText(table, 6, 1, "-", iFontSizeCover, false);
                }
                else
                {
                    SetTableCellText(table, 6, 1, project.Remark, iFontSizeCover, false);
                }

                // The trailing paragraph that holds a newline separates this section from the next
                // section's title. Each section ends the same way except the Diagram section,
                // which is last.
                NewXWPFParagraph(m_Docx, "\n", iFontSizeNormal, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出Word方案书封面时出错!");
                Logger.Write("ExportWord导出Word项目方案书文件封面时出错,WriteCoverPage()." + ex.ToString());
            }
        }

        /// <summary>
        /// Lists equipment in four quantity tables: units (outdoor then indoor), mode converters,
        /// controllers, and central controllers. Each table groups items by a name key in a
        /// dictionary whose values are counts or summed quantities. Each table reads its
        /// description text from the first item that carried that key. The price column is always
        /// left empty.
        /// </summary>
        private static void WriteProposalPage(XWPFDocument m_Docx, ProjectInfo project, Floor floor)
        {
            try
            {
                NewXWPFParagraph(m_Docx, "Proposal", iFontSizeTitle, false);
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "机组", iFontSizeNormal, false);

                // The column widths are 1000/2000/4000/1000 twips for quantity, model, description
                // and price, 8000 twips in total. The next three tables use the same widths, so
                // their columns line up.
                XWPFTable table = NewXWPFTable(m_Docx, 4, new int[] { 1000, 2000, 4000, 1000 }, ST_Jc.left);

                SetTableCellText(table, 0, 0, "数量", iFontSizeNormal, true);
                SetTableCellText(table, 0, 1, "型号", iFontSizeNormal, true);
                SetTableCellText(table, 0, 2, "描述", iFontSizeNormal, true);
                SetTableCellText(table, 0, 3, "价格", iFontSizeNormal, true);

                // Outdoor units are grouped by model and counted. The description comes from the
                // first unit found with that model. Units without a model are not listed.
                Dictionary<string, int> dictODACList = new Dictionary<string, int>();
                // For example, outdoor units with models A, A, B and an empty model give {A: 2, B:
                // 1}. The unit with no model is ignored.
                foreach (ODACUnit info in floor.ODACUnitList)
                {
                    if (!string.IsNullOrEmpty(info.Model))
                    {
                        if (dictODACList.Keys.Contains(info.Model))
                        {
                            dictODACList[info.Model] += 1;
                        }
                        else
                        {
                            dictODACList.Add(info.Model, 1);
                        }
                    }
                }

                // Indoor units continue in the same table, after the outdoor rows.
                int iRow = 1;
                // The outdoor rows start at row 1, directly under the header. Rows are appended by
                // SetTableCellText as iRow grows, so no rows need to be created ahead of time.
                foreach (var dODAC in dictODACList)
                {
                    SetTableCellText(table, iRow, 0, dODAC.Value.ToString(), iFontSizeNormal, false);
                    SetTableCellText(table, iRow, 1, dODAC.Key, iFontSizeNormal, false);
                    // This Find always succeeds, because every key was taken from a unit in this
                    // same list. The SubSerial of the first such unit becomes the description.
                    SetTableCellText(table, iRow, 2, floor.ODACUnitList.Find(p => p.Model == dODAC.Key).SubSerial, iFontSizeNormal, false);
                    SetTableCellText(table, iRow, 3, "", iFontSizeNormal, false);

                    iRow++;
                }

                //室内机
                Dictionary<string, int> mapIDUS = new Dictionary<string, int>();
                Dictionary<string, string> mapSubSerial = new Dictionary<string, string>();

                foreach (RoomUnit ru in floor.AllRoomUnit)
                {
                    foreach (var viewIDUS in ru.ListViewIDUS)
                    {
                        // Indoor entries with no selected model are skipped entirely, so they are
                        // neither counted nor described.
                        if (viewIDUS.SelectedModelItem == null)
                        {
                            continue;
                        }

                        // The description text is read from IN_Unit before the model row is
                        // checked. This means IN_Unit must be present even on entries whose model
                        // row later turns out to be null and is skipped.
                        db5DataSet.idusRow info = viewIDUS.GetSelectModelItem();
                        string strSubSerial = IsCN ? viewIDUS.IN_Unit.SubSerial : viewIDUS.IN_Unit.SubSerialEN;

                        if (info != null)
                        {
                            string strName = string.Empty;
                            // "-" in Name marks a model without a display name, so NameCN becomes
                            // the grouping key. Two units whose shown names are equal therefore
                            // merge into one row, whichever field the name came from.
                            if (info.Name == "-")
                            {
                                strName = info.NameCN;
                            }
                            else
                            {
                                strName = info.Name;
                            }
                            // The first occurrence of each indoor model fixes its description
                            // text. Later duplicates only raise the count.
                            if (mapIDUS.Keys.Contains(strName))
                            {
                                mapIDUS[strName] += 1;
                            }
                            else
                            {
                                mapIDUS.Add(strName, 1);
                                mapSubSerial.Add(strName, strSubSerial);
                            }
                        }
                    }
                }

                // iRow was not reset, so the indoor rows follow straight after the outdoor rows.
                // For example, two outdoor models fill rows 1–2, and the first indoor model goes
                // to row 3.
                foreach (var map in mapIDUS)
                {
                    SetTableCellText(table, iRow, 0, map.Value.ToString(), iFontSizeNormal, false);
                    SetTableCellText(table, iRow, 1, map.Key, iFontSizeNormal, false);
                    SetTableCellText(table, iRow, 2, mapSubSerial[map.Key], iFontSizeNormal, false);
                    SetTableCellText(table, iRow, 3, "", iFontSizeNormal, false);
                    iRow++;
                }

                //模式转换器
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "模式转换器", iFontSizeNormal, false);

                XWPFTable modeTable = NewXWPFTable(m_Docx, 4, new int[] { 1000, 2000, 4000, 1000 }, ST_Jc.left);
                SetTableCellText(modeTable, 0, 0, "数量", iFontSizeNormal, true);
                SetTableCellText(modeTable, 0, 1, "型号", iFontSizeNormal, true);
                SetTableCellText(modeTable, 0, 2, "描述", iFontSizeNormal, true);
                SetTableCellText(modeTable, 0, 3, "价格", iFontSizeNormal, true);

                // Mode converters are grouped by Model in the same way as the outdoor units. Units
                // with an empty model are skipped.
                Dictionary<string, int> dictModeConverList = new Dictionary<string, int>();
                foreach (ModeConvertUnit info in floor.ModeConvertUnitList)
                {
                    if (!string.IsNullOrEmpty(info.Model))
                    {
                        if (dictModeConverList.Keys.Contains(info.Model))
                        {
                            dictModeConverList[info.Model] += 1;
                        }
                        else
                        {
                            dictModeConverList.Add(info.Model, 1);
                        }
                    }
                }

                // Each equipment table restarts at row 1, under its own header.
                iRow = 1;
                foreach (var dMode in dictModeConverList)
                {
                    string subSerial;
                    // The description is the first matching converter's SortEN when IsCN is false,
                    // and its Sort otherwise. The Find cannot miss, because the key came from this
                    // list.
                    if (!IsCN)
                    {
                        subSerial = floor.ModeConvertUnitList.Find(p => p.Model == dMode.Key).SortEN;
                    }
                    else
                    {
                        subSerial = floor.ModeConvertUnitList.Find(p => p.Model == dMode.Key).Sort;
                    }

                    // The data rows of this table and the two that follow are written bold, unlike
                    // the unit rows in the first table.
                    SetTableCellText(modeTable, iRow, 0, dMode.Value.ToString(), iFontSizeNormal, true);
                    SetTableCellText(modeTable, iRow, 1, dMode.Key, iFontSizeNormal, true);
                    SetTableCellText(modeTable, iRow, 2, subSerial, iFontSizeNormal, true);
                    SetTableCellText(modeTable, iRow, 3, "", iFontSizeNormal, true);

                    iRow++;
                }

                //控制器
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "控制器", iFontSizeNormal, false);

                XWPFTable contralTable = NewXWPFTable(m_Docx, 4, new int[] { 1000, 2000, 4000, 1000 }, ST_Jc.left);
                SetTableCellText(contralTable, 0, 0, "数量", iFontSizeNormal, true);
                SetTableCellText(contralTable, 0, 1, "型号", iFontSizeNormal, true);
                SetTableCellText(contralTable, 0, 2, "描述", iFontSizeNormal, true);
                SetTableCellText(contralTable, 0, 3, "价格", iFontSizeNormal, true);

                Dictionary<string, int> dictContralList = new Dictionary<string, int>();
                // This list keeps one controller per distinct name, in first-seen order. The type
                // lookup below reads it, and the dictionary only keeps the name and the total.
                List<IdacController> listFindContral = new List<IdacController>();
                foreach (RoomUnit ru in floor.AllRoomUnit)
                {
                    foreach (var viewIDUS in ru.ListViewIDUS)
                    {
                        foreach (var contral in viewIDUS.IdacControllerList)
                        {
                            if (!string.IsNullOrEmpty(contral.ControllerName))
                            {
                                // Controller quantities are summed per name. The first controller
                                // seen with a name also supplies its type for the description.
                                if (dictContralList.Keys.Contains(contral.ControllerName))
                                {
                                    // For example, controller "X" with quantity 2 on one indoor
                                    // unit and 1 on another gives X: 3. The type comes from the
                                    // first of these.
                                    dictContralList[contral.ControllerName] += contral.Quantity;
                                }
                                else
                                {
                                    listFindContral.Add(contral);
                                    dictContralList.Add(contral.ControllerName, contral.Quantity);
                                }
                            }
                        }
                    }
                }

                iRow = 1;
                foreach (var dContral in dictContralList)
                {
                    // Find always succeeds, because each dictionary key was added together with
                    // its controller in listFindContral.
                    int iContralType = listFindContral.Find(p => p.ControllerName == dContral.Key).ControllerType;
                    string strType = "";
                    // Types other than 1–3 leave the description empty.
                    switch (iContralType)
                    {
                        case 1:
                            strType = IsCN ? "遥控器" : "Remote Controller";
                            break;
                        case 2:
                            strType = IsCN ? "线控器" : "Wired controller";
                            break;
                        case 3:
                            strType = IsCN ? "遥控接收灯版" : "Light receiver board ";
                            break;
                        default:
                            break;
                    }
                    SetTableCellText(contralTable, iRow, 0, dContral.Value.ToString(), iFontSizeNormal, true);
                    SetTableCellText(contralTable, iRow, 1, dContral.Key, iFontSizeNormal, true);
                    SetTableCellText(contralTable, iRow, 2, strType, iFontSizeNormal, true);
                    SetTableCellText(contralTable, iRow, 3, "", iFontSizeNormal, true);

                    iRow++;
                }

                //集控
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "集中控制器（包括网关等）", iFontSizeNormal, false);

                XWPFTable controlTable = NewXWPFTable(m_Docx, 4, new int[] { 1000, 2000, 4000, 1000 }, ST_Jc.left);
                SetTableCellText(controlTable, 0, 0, "数量", iFontSizeNormal, true);
                SetTableCellText(controlTable, 0, 1, "型号", iFontSizeNormal, true);
                SetTableCellText(controlTable, 0, 2, "描述", iFontSizeNormal, true);
                SetTableCellText(controlTable, 0, 3, "价格", iFontSizeNormal, true);

                Dictionary<string, int> controlList = new Dictionary<string, int>();
                List<VALVAFEN.Forms.Group> controlGroup = new List<VALVAFEN.Forms.Group>();
                // When groupList is null or empty, the whole block is skipped and this table keeps
                // only its header row.
                List<VALVAFEN.Forms.Group> controlTmps = project.groupList;
                if (controlTmps != null && controlTmps.Count > 0)
                {
                    // Unlike the other groupings, groups are not filtered on an empty
                    // ControlModel, so an empty model becomes a key of its own and gets its own
                    // row.
                    foreach (var control in controlTmps)
                    {
                        // Central control groups are counted per ControlModel. The description
                        // comes from the first group that has that model.
                        if (controlList.Keys.Contains(control.ControlModel))
                        {
                            controlList[control.ControlModel] += 1;
                        }
                        else
                        {
                            controlGroup.Add(control);
                            controlList.Add(control.ControlModel, 1);
                        }
                    }

                    iRow = 1;
                    foreach (var dc in controlList)
                    {
                        // The description is the Control text of the first group with this model.
                        // Find succeeds because each key was added together with its group.
                        string strGropu_Contral = controlGroup.Find(p => p.ControlModel == dc.Key).Control;
                        SetTableCellText(controlTable, iRow, 0, dc.Value.ToString(), iFontSizeNormal, true);
                        SetTableCellText(controlTable, iRow, 1, dc.Key, iFontSizeNormal, true);
                        SetTableCellText(controlTable, iRow, 2, strGropu_Contral, iFontSizeNormal, true);
                        SetTableCellText(controlTable, iRow, 3, "", iFontSizeNormal, true);
                        iRow++;
                    }
                }

                NewXWPFParagraph(m_Docx, "\n", iFontSizeNormal, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出Word方案书封面时出错!");
                Logger.Write("ExportWord导出Word项目方案书文件封面时出错,WriteProposalPage()." + ex.ToString());
            }
        }

        /// <summary>
        /// Writes design temperatures for cooling and heating, then supply voltage and frequency,
        /// then the refrigerant. Each temperature table is 4 × 4: titles, units, an indoor row and
        /// an outdoor row. In the two header rows, column 0 is merged into one blank corner cell.
        /// Temperatures pass through ToOutputUnit and relative humidity is printed as stored.
        /// </summary>
        private static void WriteConditionPage(XWPFDocument m_Docx, ProjectInfo project, Floor floor)
        {
            try
            {
                NewXWPFParagraph(m_Docx, "Condition", iFontSizeTitle, false);
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "设计温度", iFontSizeNormal, true);
                NewXWPFParagraph(m_Docx, "制冷", iFontSizeNormal, false);

                // NewXWPFTable gives row 0 and NewXWPFTableRow adds row 1. Both must exist before
                // the merge properties are set on their column 0 cells. Rows 2 and 3 are added
                // later by SetTableCellText.
                XWPFTable tableTemp = NewXWPFTable(m_Docx, 4, new int[] { 2000, 2000, 2000, 2000 }, ST_Jc.left);
                NewXWPFTableRow(tableTemp);

                //合并单元格
                XWPFTableCell cell = tableTemp.GetRow(0).GetCell(0);
                CT_Tc cttc = cell.GetCTTc();
                CT_TcPr ctPr = cttc.AddNewTcPr();
                ctPr.AddNewVMerge().val = ST_Merge.restart;
                ctPr.AddNewVAlign().val = ST_VerticalJc.center;

                // Row 1 column 0 continues the merge from row 0. No text is ever written into
                // either cell, so the merged corner stays blank.
                cell = tableTemp.GetRow(1).GetCell(0);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.AddNewVMerge().val = ST_Merge.@continue;

                //头部
                SetTableCellText(tableTemp, 0, 1, "干球温度", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableTemp, 0, 2, "湿球温度", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableTemp, 0, 3, "相对湿度", iFontSizeNormal, true, AlignType.Center);

                //单位
                LocalUnits LocalUnit = UnitConversion.GetUnitSymbol();
                // Both temperature columns get the temperature unit symbol, and the humidity
                // column gets a fixed "%".
                SetTableCellText(tableTemp, 1, 1, LocalUnit.TemperatureUnitStr, iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableTemp, 1, 2, LocalUnit.TemperatureUnitStr, iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableTemp, 1, 3, "%", iFontSizeNormal, true, AlignType.Center);

                //图表行头
                SetTableCellText(tableTemp, 2, 0, "室内侧", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableTemp, 2, 1, project.InDBT_C.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), iFontSizeNormal, false, AlignType.Center);
                SetTableCellText(tableTemp, 2, 2, project.InWBT_C.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), iFontSizeNormal, false, AlignType.Center);
                // The values in the indoor cooling row are converted to the display temperature
                // unit and printed with default number formatting, so the decimals are not fixed.
                SetTableCellText(tableTemp, 2, 3, project.RelativeHumidity_C.ToString(), iFontSizeNormal, false, AlignType.Center);

                SetTableCellText(tableTemp, 3, 0, "室外侧", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableTemp, 3, 1, project.OutDBT_C.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), iFontSizeNormal, false, AlignType.Center);
                // Outdoor cooling has only a dry-bulb value, so the wet-bulb and humidity cells
                // show "-".
                SetTableCellText(tableTemp, 3, 2, "-", iFontSizeNormal, false, AlignType.Center);
                SetTableCellText(tableTemp, 3, 3, "-", iFontSizeNormal, false, AlignType.Center);

                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "制热", iFontSizeNormal, false);

                // The heating table repeats the same layout with its own merge marks. Here the
                // indoor row has only dry-bulb, while the outdoor row has dry-bulb, wet-bulb and
                // humidity.
                XWPFTable tableTemp1 = NewXWPFTable(m_Docx, 4, new int[] { 2000, 2000, 2000, 2000 }, ST_Jc.left);
                NewXWPFTableRow(tableTemp1);

                cell = tableTemp1.GetRow(0).GetCell(0);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.AddNewVMerge().val = ST_Merge.restart;
                ctPr.AddNewVAlign().val = ST_VerticalJc.center;

                cell = tableTemp1.GetRow(1).GetCell(0);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.AddNewVMerge().val = ST_Merge.@continue;

                SetTableCellText(tableTemp1, 0, 1, "干球温度", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableTemp1, 0, 2, "湿球温度", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableTemp1, 0, 3, "相对湿度", iFontSizeNormal, true, AlignType.Center);

                SetTableCellText(tableTemp1, 1, 1, LocalUnit.TemperatureUnitStr, iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableTemp1, 1, 2, LocalUnit.TemperatureUnitStr, iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableTemp1, 1, 3, "%", iFontSizeNormal, true, AlignType.Center);

                SetTableCellText(tableTemp1, 2, 0, "室内侧", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableTemp1, 2, 1, project.InDBT_H.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), iFontSizeNormal, false, AlignType.Center);
                SetTableCellText(tableTemp1, 2, 2, "-", iFontSizeNormal, false, AlignType.Center);
                SetTableCellText(tableTemp1, 2, 3, "-", iFontSizeNormal, false, AlignType.Center);

                SetTableCellText(tableTemp1, 3, 0, "室外侧", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableTemp1, 3, 1, project.OutDBT_H.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), iFontSizeNormal, false, AlignType.Center);
                SetTableCellText(tableTemp1, 3, 2, project.OutWBT_H.ToOutputUnit(UnitCode.TemperatureUnit).ToString(), iFontSizeNormal, false, AlignType.Center);
                SetTableCellText(tableTemp1, 3, 3, project.RelativeHumidity_H.ToString(), iFontSizeNormal, false, AlignType.Center);


                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "供电电源", iFontSizeNormal, true);

                // No alignment is passed, so the table takes NewXWPFTable's default left
                // alignment.
                XWPFTable tableElectric = NewXWPFTable(m_Docx, 2, new int[] { 2000, 2000 });
                SetTableCellText(tableElectric, 0, 0, "电源电压", iFontSizeNormal, true, AlignType.Center);

                // The supply voltage comes from the first outdoor unit's selected model. If no row
                // is found, "-" is shown.
                View_ODUS oduInfo = floor.ViewODUSList[0];
                db5DataSet.odusRow model = View_Common.GetOdusRow(oduInfo.SelectedModelItem);
                if (model != null)
                {
                    // The voltage is followed by a lower-case "v" as plain text. For example, a
                    // Volt of 380 is shown as "380v".
                    SetTableCellText(tableElectric, 0, 1, model.Volt + "v", iFontSizeNormal, false, AlignType.Center);
                }
                else
                {
                    SetTableCellText(tableElectric, 0, 1, "-", iFontSizeNormal, false, AlignType.Center);
                }

                SetTableCellText(tableElectric, 1, 0, "电源频率", iFontSizeNormal, true, AlignType.Center);
                // The frequency is joined to the text as is. For example, 50 is shown as "50Hz".
                SetTableCellText(tableElectric, 1, 1, project.Frequency + "Hz", iFontSizeNormal, false, AlignType.Center);

                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "制冷剂", iFontSizeNormal, true);

                XWPFTable tableRefrigerant = NewXWPFTable(m_Docx, 2, new int[] { 2000, 2000 });
                SetTableCellText(tableRefrigerant, 0, 0, "制冷剂", iFontSizeNormal, true, AlignType.Center);
                // The refrigerant name is written exactly as stored on the floor.
                SetTableCellText(tableRefrigerant, 0, 1, floor.Refrigerant, iFontSizeNormal, false, AlignType.Center);


                NewXWPFParagraph(m_Docx, "\n", iFontSizeNormal, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出Word方案书封面时出错!");
                Logger.Write("ExportWord导出Word项目方案书文件封面时出错,WriteConditionPage()." + ex.ToString());
            }
        }

        /// <summary>
        /// Writes a capacity ratio table, then an outdoor unit table and an indoor unit table whose
        /// capacity cells read "rated/corrected". Both unit tables have three header rows (titles,
        /// a spanning "(rated/corrected)" label and unit symbols), vertical merges in the header,
        /// and a footnote row that spans all five columns. Outdoor figures come from the first
        /// outdoor selection only, and indoor rows come from every selected indoor unit of every
        /// room.
        /// </summary>
        private static void WriteSystemPage(XWPFDocument m_Docx, ProjectInfo project, Floor floor)
        {
            try
            {
                NewXWPFParagraph(m_Docx, "System", iFontSizeTitle, false);
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "机组单位", iFontSizeNormal, true);
                NewXWPFParagraph(m_Docx, "内外机容量配置率", iFontSizeNormal, false);

                XWPFTable tableCapRate = NewXWPFTable(m_Docx, 3, new int[] { 3000, 3000, 2000 });

                SetTableCellText(tableCapRate, 0, 0, "室外机总额定容量", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableCapRate, 0, 1, "室内机总额定容量", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableCapRate, 0, 2, "配置率", iFontSizeNormal, true, AlignType.Center);

                double dODU_Cap = 0;
                LocalUnits LocalUnit = UnitConversion.GetUnitSymbol();
                // The indoor total is computed for the project's HeatingCool mode, while the
                // outdoor total below always uses the cooling capacity CoolCap.
                double dIDU_Cap = View_Common.GetAllIDUSCap(floor, (HeatingCool)project.HeatingCool).ToOutputUnit(UnitCode.CapacityUnit);

                View_ODUS oduInfo = floor.ViewODUSList[0];
                // The selected outdoor row must resolve here. If it is null, the next member
                // access throws and this section's catch ends the whole System section.
                db5DataSet.odusRow m_ODU = View_Common.GetOdusRow(oduInfo.SelectedModelItem);
                dODU_Cap = m_ODU.CoolCap.ToOutputUnit(UnitCode.CapacityUnit);

                SetTableCellText(tableCapRate, 1, 0, dODU_Cap.ToString("F2") + LocalUnit.CapacityUnitStr, iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableCapRate, 1, 1, dIDU_Cap.ToString("F2") + LocalUnit.CapacityUnitStr, iFontSizeNormal, true, AlignType.Center);
                // The ratio is indoor total over outdoor cooling capacity, as a percentage. For
                // example, 56 / 50 × 100 = 112.00%. It is left blank if either total is zero,
                // which avoids dividing by zero.
                if (dODU_Cap != 0 && dIDU_Cap != 0)
                {
                    SetTableCellText(tableCapRate, 1, 2, (dIDU_Cap / dODU_Cap * 100d).ToString("F2") + "%", iFontSizeNormal, true, AlignType.Center);
                }
                else
                {
                    SetTableCellText(tableCapRate, 1, 2, "", iFontSizeNormal, true, AlignType.Center);
                }

                // These widths are shared by both unit tables and total 8000 twips. Each table
                // also reuses them to set explicit cell widths on its first data row.
                int[] nWidth = new int[] { 2000, 1500, 1500, 1500, 1500 };
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "室外机", iFontSizeNormal, false);

                XWPFTable tableODU = NewXWPFTable(m_Docx, 5, nWidth, ST_Jc.left);
                SetTableCellText(tableODU, 0, 0, "型号", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableODU, 0, 1, "制冷量", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableODU, 0, 2, "制热量", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableODU, 0, 3, "制冷输入功率", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableODU, 0, 4, "制热输入功率", iFontSizeNormal, true, AlignType.Center);
                // Two more rows make the three header rows 0–2 before any merge is applied. The
                // data row 3 is added later.
                NewXWPFTableRow(tableODU);
                NewXWPFTableRow(tableODU);
                // vMerge restart on the top cell, plus continue on the cells below it, makes Word
                // draw one tall cell. The continuation cells must keep no text of their own.
                XWPFTableCell cell = tableODU.GetRow(0).GetCell(0);
                CT_Tc cttc = cell.GetCTTc();
                CT_TcPr ctPr = cttc.AddNewTcPr();
                ctPr.AddNewVMerge().val = ST_Merge.restart;//纵向合并单元格
                ctPr.AddNewVAlign().val = ST_VerticalJc.center;


                //合并
                cell = tableODU.GetRow(1).GetCell(0);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.AddNewVMerge().val = ST_Merge.@continue;

                cell = tableODU.GetRow(2).GetCell(0);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.AddNewVMerge().val = ST_Merge.@continue;

                // The label is written while row 1 still has five cells. Cells 2–4 are then
                // removed and cell 1 is widened, so the text ends up in the spanning cell.
                SetTableCellText(tableODU, 1, 1, "（额定/修正）", iFontSizeNormal, true, AlignType.Center);
                CT_TcPr tcPr;
                XWPFTableRow tableRow = tableODU.GetRow(1);

                // Row 1 keeps only the merged label cell and one spanning cell. Three cells are
                // removed at index 2 (each removal shifts the next one down), and cell 1 then
                // spans 4 grid columns, so the row still covers the 5-column grid.
                tableRow.RemoveCell(2);
                tableRow.RemoveCell(2);
                tableRow.RemoveCell(2);
                cell = tableRow.GetCell(1);
                cttc = cell.GetCTTc();
                tcPr = cttc.AddNewTcPr();
                tcPr.gridSpan = new CT_DecimalNumber();
                tcPr.gridSpan.val = "4";

                // Row 2 keeps all five cells. Column 0 is the continued merge, and columns 1–4
                // each get the capacity unit symbol, matching the CapacityUnit conversion applied
                // to the power values below.
                SetTableCellText(tableODU, 2, 1, LocalUnit.CapacityUnitStr, iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableODU, 2, 2, LocalUnit.CapacityUnitStr, iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableODU, 2, 3, LocalUnit.CapacityUnitStr, iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableODU, 2, 4, LocalUnit.CapacityUnitStr, iFontSizeNormal, true, AlignType.Center);

                // A model name of "-" means no display name is set, so the Chinese name is shown
                // instead.
                string strODUName = string.Empty;
                if (m_ODU.Name == "-")
                {
                    strODUName = m_ODU.NameCN;
                }
                else
                {
                    strODUName = m_ODU.Name;
                }

                // Row 3 is the single outdoor data row. Each of its five cells gets an explicit
                // width from nWidth, in twips, before any text is written.
                NewXWPFTableRow(tableODU);
                int current = 0;
                for (int i = 0; i < nWidth.Length; i++)
                {
                    int nCellWidth = nWidth[i];
                    tcPr = tableODU.GetRow(3).GetCell(current).GetCTTc().AddNewTcPr();
                    tcPr.tcW = new CT_TblWidth();
                    tcPr.tcW.w = nCellWidth.ToString();
                    tcPr.tcW.type = ST_TblWidth.dxa;
                    current += 1;
                }

                SetTableCellText(tableODU, 3, 0, strODUName, iFontSizeNormal, false, AlignType.Center);

                // The guard on Count is already settled, because ExportWordFile rejects an empty
                // list before any page is written.
                View_ODUS info = floor.ViewODUSList.Count > 0 ? floor.ViewODUSList[0] : null;

                double tmp_dRatedCoPower = 0;
                double tmp_dRatedHtPower = 0;

                // These two values fill the "corrected" half of the capacity cells. A value of
                // zero or below leaves "-" in place.
                double dODU_BurthenC = info.ActualBurthen.ToOutputUnit(UnitCode.CapacityUnit);
                double dODU_BurthenH = info.ActualBurthenH.ToOutputUnit(UnitCode.CapacityUnit);

                tmp_dRatedCoPower = m_ODU.RatedCoPower.ToOutputUnit(UnitCode.CapacityUnit);
                tmp_dRatedHtPower = m_ODU.RatedHtPower.ToOutputUnit(UnitCode.CapacityUnit);

                // Rated capacities are fixed at two decimals. The corrected capacities use default
                // ToString, so the two halves of a cell can show different numbers of decimals.
                string tmp_strCoolCap = m_ODU.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                string tmp_strHeatCap = m_ODU.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");

                string strCap_C = "-";
                string strCap_H = "-";
                // The rated powers use default formatting, while the corrected powers further down
                // use F2.
                string strPu_C = tmp_dRatedCoPower.ToString();
                string strPu_H = tmp_dRatedHtPower.ToString();

                // The mode is read from View_Common.CurProjectInfo rather than from the project
                // argument, both here and in the indoor loop.
                string strPuC = "-";
                string strPuH = "-";

                // HeatingCool 0 fills only the corrected cooling figures, and 1 fills only the
                // heating figures. Any other value fills both. Each cell reads as
                // "rated/corrected", with "-" where a mode does not apply.
                if (View_Common.CurProjectInfo.HeatingCool == 0)
                {
                    if (dODU_BurthenC > 0)
                    {
                        strCap_C = dODU_BurthenC.ToString();
                    }

                    strPuC = info.ActualPI.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");

                    strCap_H = "-";
                    strPuH = "-";
                }
                else if (View_Common.CurProjectInfo.HeatingCool == 1)
                {
                    if (dODU_BurthenH > 0)
                    {
                        strCap_H = dODU_BurthenH.ToString();
                    }
                    strCap_C = "-";
                    strPuC = "-";

                    strPuH = info.ActualPI_H.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                }
                else
                {
                    strPuC = info.ActualPI.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                    strPuH = info.ActualPI_H.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");

                    if (dODU_BurthenC > 0)
                    {
                        strCap_C = dODU_BurthenC.ToString();
                    }

                    if (dODU_BurthenH > 0)
                    {
                        strCap_H = dODU_BurthenH.ToString();
                    }
                }

                // For example, a rated cooling capacity of 50 and a corrected one of 48.5 give
                // "50.00/48.5". In a heating-only project the cell shows "50.00/-".
                SetTableCellText(tableODU, 3, 1, tmp_strCoolCap + "/" + strCap_C, iFontSizeNormal, false, AlignType.Center);
                SetTableCellText(tableODU, 3, 2, tmp_strHeatCap + "/" + strCap_H, iFontSizeNormal, false, AlignType.Center);
                SetTableCellText(tableODU, 3, 3, strPu_C + "/" + strPuC, iFontSizeNormal, false, AlignType.Center);
                SetTableCellText(tableODU, 3, 4, strPu_H + "/" + strPuH, iFontSizeNormal, false, AlignType.Center);

                // The footnote is written into cell 0 while the row still has five cells. Only
                // then are the four following cells removed.
                SetTableCellText(tableODU, 4, 0, "“修正的”表示根据设计温度、管路长度、最大高度落差等修正之后的实际能力或输入功率。", iFontSizeNormal, false, AlignType.Left);
                tableRow = tableODU.GetRow(4);
                // The footnote row removes four cells and spans cell 0 across all 5 grid columns.
                tableRow.RemoveCell(1);
                tableRow.RemoveCell(1);
                tableRow.RemoveCell(1);
                tableRow.RemoveCell(1);
                cell = tableRow.GetCell(0);
                cttc = cell.GetCTTc();
                tcPr = cttc.AddNewTcPr();
                tcPr.gridSpan = new CT_DecimalNumber();
                tcPr.gridSpan.val = "5";

                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "室内机", iFontSizeNormal, false);

                // The indoor table starts with one row. Rows 1 and 2 are created by the header
                // SetTableCellText calls that follow.
                XWPFTable tableIDU = NewXWPFTable(m_Docx, 5, nWidth, ST_Jc.left);

                SetTableCellText(tableIDU, 0, 0, "型号", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableIDU, 0, 1, "制冷量", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableIDU, 0, 2, "制热量", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableIDU, 0, 3, "分配负荷(制冷 / 制热)", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableIDU, 0, 4, "描述", iFontSizeNormal, true, AlignType.Center);

                // Here the "(rated/corrected)" label covers only columns 1–2. Columns 3 and 4 of
                // the header merge downward instead.
                SetTableCellText(tableIDU, 1, 1, "（额定/修正）", iFontSizeNormal, true, AlignType.Center);
                // Row 2 gets unit symbols in columns 1–3. Column 4, the description, is left empty
                // because it continues the merge from row 0.
                SetTableCellText(tableIDU, 2, 1, LocalUnit.CapacityUnitStr, iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableIDU, 2, 2, LocalUnit.CapacityUnitStr, iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(tableIDU, 2, 3, LocalUnit.CapacityUnitStr, iFontSizeNormal, true, AlignType.Center);

                tableRow = tableIDU.GetRow(1);
                // In row 1 the header label spans columns 1–2. One cell is removed so that the row
                // still totals 5 grid columns. After this the cell indexes in row 1 shift left by
                // one, which is why the continue marks below use indexes 2 and 3.
                tableRow.RemoveCell(4);
                cell = tableRow.GetCell(1);
                cttc = cell.GetCTTc();
                tcPr = cttc.AddNewTcPr();
                tcPr.gridSpan = new CT_DecimalNumber();
                tcPr.gridSpan.val = "2";

                // Column 0 merges over rows 0–2, as it does in the outdoor table.
                tableRow = tableIDU.GetRow(0);
                cell = tableRow.GetCell(0);
                cttc = cell.GetCTTc();
                tcPr = cttc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.restart;
                tcPr.AddNewVAlign().val = ST_VerticalJc.center;

                cell = tableIDU.GetRow(1).GetCell(0);
                cttc = cell.GetCTTc();
                tcPr = cttc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.@continue;


                cell = tableIDU.GetRow(2).GetCell(0);
                cttc = cell.GetCTTc();
                tcPr = cttc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.@continue;


                // Header column 3, the load, merges down into row 1 only. Row 2 column 3 keeps its
                // unit label.
                cell = tableIDU.GetRow(0).GetCell(3);
                cttc = cell.GetCTTc();
                tcPr = cttc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.restart;
                tcPr.AddNewVAlign().val = ST_VerticalJc.center;

                // Because row 1 lost a cell, index 2 here sits under header column 3 of row 0.
                cell = tableIDU.GetRow(1).GetCell(2);
                cttc = cell.GetCTTc();
                tcPr = cttc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.@continue;


                // Header column 4, the description, merges down through both rows 1 and 2.
                cell = tableIDU.GetRow(0).GetCell(4);
                cttc = cell.GetCTTc();
                tcPr = cttc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.restart;
                tcPr.AddNewVAlign().val = ST_VerticalJc.center;

                // Likewise, index 3 in row 1 sits under header column 4 of row 0.
                cell = tableIDU.GetRow(1).GetCell(3);
                cttc = cell.GetCTTc();
                tcPr = cttc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.@continue;


                // Row 2 still has all 5 cells, so the description column is index 4 here.
                cell = tableIDU.GetRow(2).GetCell(4);
                cttc = cell.GetCTTc();
                tcPr = cttc.AddNewTcPr();
                tcPr.AddNewVMerge().val = ST_Merge.@continue;

                // Row 3 is the first indoor data row and gets explicit cell widths, as in the
                // outdoor table. Later data rows are created by SetTableCellText without them.
                NewXWPFTableRow(tableIDU);
                current = 0;
                for (int i = 0; i < nWidth.Length; i++)
                {
                    int nCellWidth = nWidth[i];
                    tcPr = tableIDU.GetRow(3).GetCell(current).GetCTTc().AddNewTcPr();
                    tcPr.tcW = new CT_TblWidth();
                    tcPr.tcW.w = nCellWidth.ToString();
                    tcPr.tcW.type = ST_TblWidth.dxa;
                    current += 1;
                }

                // Data rows start at 3, and row grows by one per listed unit.
                int row = 3;
                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    // The room's custom name fills the description column on every unit row of
                    // that room.
                    string strRoomName = room.strRoomDIYName;
                    foreach (var viewIDUS in room.ListViewIDUS)
                    {
                        if (viewIDUS.SelectedModelItem != null)
                        {
                            db5DataSet.idusRow idus = viewIDUS.GetSelectModelItem();
                            if (idus != null)
                            {
                                double dIDU_BurthenC = viewIDUS.ActualBurthen.ToOutputUnit(UnitCode.CapacityUnit);
                                double dIDU_BurthenH = viewIDUS.ActualBurthenH.ToOutputUnit(UnitCode.CapacityUnit);

                                string strCoolCap = "-";
                                string strHeatCap = "-";
                                string strBurthenC = "-";
                                string strBurthenH = "-";

                                // The rated capacities from the model row are always shown. Only
                                // the corrected half and the load depend on the mode.
                                string strPU_C = idus.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                                string strPU_H = idus.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");

                                // This uses the same mode rule as the outdoor table. Cooling-only
                                // and heating-only projects show "-" for the other mode's
                                // corrected capacity and load.
                                if (View_Common.CurProjectInfo.HeatingCool == 0)
                                {
                                    // In cooling-only mode, the corrected cooling capacity is
                                    // written without the positive-value check that the combined
                                    // mode applies.
                                    strCoolCap = dIDU_BurthenC.ToString("F2");
                                    strBurthenC = viewIDUS.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit).ToString();
                                }
                                else if (View_Common.CurProjectInfo.HeatingCool == 1)
                                {
                                    strHeatCap = dIDU_BurthenH.ToString("F2");
                                    strBurthenH = viewIDUS.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString();
                                }
                                else
                                {
                                    // In the combined mode, both loads are written even when they
                                    // are zero. The corrected capacities still need a positive
                                    // value to replace "-".
                                    strBurthenC = viewIDUS.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit).ToString();
                                    strBurthenH = viewIDUS.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString();

                                    if (dIDU_BurthenC > 0)
                                    {
                                        strCoolCap = dIDU_BurthenC.ToString("F2");
                                    }

                                    if (dIDU_BurthenH > 0)
                                    {
                                        strHeatCap = dIDU_BurthenH.ToString("F2");
                                    }
                                }

                                if (idus != null)
                                {
                                    string strIDUS = string.Empty;
                                    if (idus.Name == "-")
                                    {
                                        strIDUS = idus.NameCN;
                                    }
                                    else
                                    {
                                        strIDUS = idus.Name;
                                    }
                                    SetTableCellText(tableIDU, row, 0, strIDUS, iFontSizeNormal, false, AlignType.Center);
                                    SetTableCellText(tableIDU, row, 1, strPU_C + "/" + strCoolCap, iFontSizeNormal, false, AlignType.Center);
                                    SetTableCellText(tableIDU, row, 2, strPU_H + "/" + strHeatCap, iFontSizeNormal, false, AlignType.Center);
                                    // The load cell reads "cooling/heating". For example, in a
                                    // cooling-only project a unit shows "3.2/-".
                                    SetTableCellText(tableIDU, row, 3, strBurthenC + "/" + strBurthenH, iFontSizeNormal, false, AlignType.Center);
                                    SetTableCellText(tableIDU, row, 4, strRoomName, iFontSizeNormal, false, AlignType.Left);
                                    row++;
                                }
                            }
                        }
                    }
                }

                // row now points one past the last unit row, so the footnote sits directly under
                // the data. With no selected indoor units, it lands in row 3, which already exists
                // with five cells.
                SetTableCellText(tableIDU, row, 0, "“修正的”表示根据设计温度、管路长度、最大高度落差等修正之后的实际能力。", iFontSizeNormal, false, AlignType.Left);
                tableRow = tableIDU.GetRow(row);
                tableRow.RemoveCell(1);
                tableRow.RemoveCell(1);
                tableRow.RemoveCell(1);
                tableRow.RemoveCell(1);
                cell = tableRow.GetCell(0);
                cttc = cell.GetCTTc();
                tcPr = cttc.AddNewTcPr();
                tcPr.gridSpan = new CT_DecimalNumber();
                tcPr.gridSpan.val = "5";

                NewXWPFParagraph(m_Docx, "\n", iFontSizeNormal, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出Word方案书封面时出错!");
                Logger.Write("ExportWord导出Word项目方案书文件封面时出错,WriteSystemPage()." + ex.ToString());
            }
        }

        /// <summary>
        /// Writes four tables: pipe sizes and lengths per segment, a limits table that compares
        /// fixed limits with actual lengths and height differences, totals per pipe caliber, and
        /// branch models with counts. The first loop both fills the segment table and builds
        /// dtSizeLength, which the third table reads after sorting.
        /// </summary>
        private static void WritePipingPage(XWPFDocument m_Docx, ProjectInfo project, Floor floor)
        {
            try
            {
                LocalUnits LocalUnit = UnitConversion.GetUnitSymbol();

                NewXWPFParagraph(m_Docx, "Piping", iFontSizeTitle, false);
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "连接管", iFontSizeNormal, true);

                // Seven columns, 8000 twips in total: location, three pipe sizes, oil balance,
                // total length and elbow count.
                int[] nWidth = new int[] { 2000, 1000, 1000, 1000, 1000, 1000, 1000 };
                XWPFTable piping = NewXWPFTable(m_Docx, 7, nWidth);

                SetTableCellText(piping, 0, 0, "位置", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(piping, 0, 1, "液管", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(piping, 0, 2, "气管(高压)", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(piping, 0, 3, "气管(低压)", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(piping, 0, 4, "油平衡管", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(piping, 0, 5, "总长度", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(piping, 0, 6, "弯头数量", iFontSizeNormal, true, AlignType.Center);

                SetTableCellText(piping, 1, 1, LocalUnit.DimensionUnitStr, iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(piping, 1, 2, LocalUnit.DimensionUnitStr, iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(piping, 1, 3, LocalUnit.DimensionUnitStr, iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(piping, 1, 4, LocalUnit.DimensionUnitStr, iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(piping, 1, 5, LocalUnit.LengthUnitStr, iFontSizeNormal, true, AlignType.Center);

                // Location (column 0) and elbow count (column 6) have no unit, so each one merges
                // across both header rows.
                XWPFTableRow tableRow = piping.GetRow(0);
                XWPFTableCell cell = tableRow.GetCell(0);
                CT_Tc cttc = cell.GetCTTc();
                CT_TcPr ctPr = cttc.AddNewTcPr();
                ctPr.AddNewVMerge().val = ST_Merge.restart;
                ctPr.AddNewVAlign().val = ST_VerticalJc.center;

                cell = piping.GetRow(1).GetCell(0);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.AddNewVMerge().val = ST_Merge.@continue;


                cell = tableRow.GetCell(6);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.AddNewVMerge().val = ST_Merge.restart;
                ctPr.AddNewVAlign().val = ST_VerticalJc.center;

                cell = piping.GetRow(1).GetCell(6);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.AddNewVMerge().val = ST_Merge.@continue;

                int row = 2;
                // This is an untyped accumulator, so all three columns hold strings. Each update
                // parses the stored value, adds to it and stores the result back as text.
                DataTable dtSizeLength = new DataTable();
                dtSizeLength.Columns.Add("Caliber");
                dtSizeLength.Columns.Add("Length");
                dtSizeLength.Columns.Add("Elbows");

                // The rows are read through the columns Location, Liquid, GasHigh, GasLow,
                // TotalLength and NElbows. A missing column throws and ends the section.
                DataTable dt = PipingHelper.GetPipingSizeAndLength(floor);

                foreach (DataRow dr_1 in dt.Rows)
                {
                    string gasHigh = "";
                    string totalLength = "-";

                    // An empty cell is shown as "-" rather than being passed through unit
                    // conversion.
                    if (dr_1["GasHigh"].ToString() != "")
                    {
                        gasHigh = dr_1["GasHigh"].ToOutputUnit(UnitCode.DimensionUnit).ToString();
                    }
                    else
                    {
                        gasHigh = "-";
                    }

                    if (dr_1["TotalLength"].ToString() != "")
                    {
                        totalLength = dr_1["TotalLength"].ToOutputUnit(UnitCode.LengthUnit).ToString();
                    }
                    else
                    {
                        totalLength = "-";
                    }

                    SetTableCellText(piping, row, 0, dr_1["Location"].ToString(), iFontSizeNormal, false, AlignType.Left);
                    // Empty liquid and low-gas sizes stay empty, while an empty high-gas size or
                    // length is shown as "-".
                    SetTableCellText(piping, row, 1, dr_1["Liquid"].ToString() == "" ? "" : dr_1["Liquid"].ToOutputUnit(UnitCode.DimensionUnit).ToString(), iFontSizeNormal, false, AlignType.Center);
                    SetTableCellText(piping, row, 2, gasHigh, iFontSizeNormal, false, AlignType.Center);
                    SetTableCellText(piping, row, 3, dr_1["GasLow"].ToString() == "" ? "" : dr_1["GasLow"].ToOutputUnit(UnitCode.DimensionUnit).ToString(), iFontSizeNormal, false, AlignType.Center);
                    // The oil balance column is always left empty.
                    SetTableCellText(piping, row, 4, "", iFontSizeNormal, false, AlignType.Center);
                    SetTableCellText(piping, row, 5, totalLength, iFontSizeNormal, false, AlignType.Center);
                    SetTableCellText(piping, row, 6, dr_1["NElbows"].ToString(), iFontSizeNormal, false, AlignType.Center);

                    row++;

                    // Totals are accumulated per caliber across liquid, low-gas and high-gas
                    // pipes. A segment's full length and elbow count are added once for each
                    // distinct caliber it uses. For example, a 10 m segment with liquid 9.52 and
                    // gas 15.88 adds 10 m to both calibers.
                    DataRow[] drSizeLengthArray_Liquid = dtSizeLength.Select(string.Format("Caliber = '{0}'", dr_1["Liquid"].ToString()));
                    if (drSizeLengthArray_Liquid.Length > 0)
                    {
                        // The stored total and this segment's length are converted with
                        // ConvertDouble and added. The elbow counts are converted with ConvertInt
                        // and added, and both sums are written back as text.
                        drSizeLengthArray_Liquid[0]["Length"] = ((VALVAFEN.Common.Utiltity.ConvertDouble(drSizeLengthArray_Liquid[0]["Length"].ToString())) + VALVAFEN.Common.Utiltity.ConvertDouble(dr_1["TotalLength"].ToString())).ToString();
                        drSizeLengthArray_Liquid[0]["Elbows"] = ((VALVAFEN.Common.Utiltity.ConvertInt(drSizeLengthArray_Liquid[0]["Elbows"].ToString())) + VALVAFEN.Common.Utiltity.ConvertInt(dr_1["NElbows"].ToString())).ToString();
                    }
                    else
                    {
                        // An empty caliber creates no row, so pipes that are absent are not
                        // totalled.
                        if (dr_1["Liquid"].ToString() != "")
                        {
                            DataRow drND = dtSizeLength.NewRow();
                            drND["Caliber"] = dr_1["Liquid"].ToString();
                            drND["Length"] = dr_1["TotalLength"].ToString();
                            drND["Elbows"] = dr_1["NElbows"].ToString();
                            dtSizeLength.Rows.Add(drND);
                        }
                    }

                    // The low-gas pipe uses the same caliber table. A segment whose liquid and
                    // low-gas calibers are equal finds the row it has just added for the liquid
                    // pipe, so its length and elbows count twice there.
                    DataRow[] drSizeLengthArray_GasLow = dtSizeLength.Select(string.Format("Caliber = '{0}'", dr_1["GasLow"].ToString()));
                    if (drSizeLengthArray_GasLow.Length > 0)
                    {
                        drSizeLengthArray_GasLow[0]["Length"] = ((VALVAFEN.Common.Utiltity.ConvertDouble(drSizeLengthArray_GasLow[0]["Length"].ToString())) + VALVAFEN.Common.Utiltity.ConvertDouble(dr_1["TotalLength"].ToString())).ToString();
                        drSizeLengthArray_GasLow[0]["Elbows"] = ((VALVAFEN.Common.Utiltity.ConvertInt(drSizeLengthArray_GasLow[0]["Elbows"].ToString())) + VALVAFEN.Common.Utiltity.ConvertInt(dr_1["NElbows"].ToString())).ToString();
                    }
                    else
                    {
                        if (dr_1["GasLow"].ToString() != "")
                        {
                            DataRow drND = dtSizeLength.NewRow();
                            drND["Caliber"] = dr_1["GasLow"].ToString();
                            drND["Length"] = dr_1["TotalLength"].ToString();
                            drND["Elbows"] = dr_1["NElbows"].ToString();
                            dtSizeLength.Rows.Add(drND);
                        }
                    }

                    // A high-gas value of "-" marks a segment without a high-pressure gas pipe, so
                    // it is skipped.
                    if (dr_1["GasHigh"].ToString() != "-")
                    {
                        DataRow[] drSizeLengthArray_GasHigh = dtSizeLength.Select(string.Format("Caliber = '{0}'", dr_1["GasHigh"].ToString()));
                        if (drSizeLengthArray_GasHigh.Length > 0)
                        {
                            drSizeLengthArray_GasHigh[0]["Length"] = ((VALVAFEN.Common.Utiltity.ConvertDouble(drSizeLengthArray_GasHigh[0]["Length"].ToString())) + VALVAFEN.Common.Utiltity.ConvertDouble(dr_1["TotalLength"].ToString())).ToString();
                            drSizeLengthArray_GasHigh[0]["Elbows"] = ((VALVAFEN.Common.Utiltity.ConvertInt(drSizeLengthArray_GasHigh[0]["Elbows"].ToString())) + VALVAFEN.Common.Utiltity.ConvertInt(dr_1["NElbows"].ToString())).ToString();
                        }
                        else
                        {
                            if (dr_1["GasHigh"].ToString() != "")
                            {
                                DataRow drND = dtSizeLength.NewRow();
                                drND["Caliber"] = dr_1["GasHigh"].ToString();
                                drND["Length"] = dr_1["TotalLength"].ToString();
                                drND["Elbows"] = dr_1["NElbows"].ToString();
                                dtSizeLength.Rows.Add(drND);
                            }
                        }
                    }
                }

                // The note sits between the segment table and the limits table.
                NewXWPFParagraph(m_Docx, "注：高压气管、低压气管只适用于热回收机组。", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);

                int[] nWidth_2 = new int[] { 3000, 3000, 1000, 1000 };
                XWPFTable piping_2 = NewXWPFTable(m_Docx, 4, nWidth_2);
                // The table has 12 rows: a two-row header plus ten limit rows. It is pre-built so
                // that the merges below can address rows 3 to 11 directly.
                for (int i = 0; i < 11; i++)
                {
                    NewXWPFTableRow(piping_2);
                }

                // Cell 3 of row 0 is removed later and cell 0 is widened, so these labels end up
                // as item (two grid columns), limit and actual. They are written first, while the
                // indexes 0–2 are still unchanged.
                SetTableCellText(piping_2, 0, 0, "项目", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(piping_2, 0, 1, "限制长度(≤)", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(piping_2, 0, 2, "实际长度 ", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(piping_2, 1, 1, LocalUnit.LengthUnitStr, iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(piping_2, 1, 2, LocalUnit.LengthUnitStr, iFontSizeNormal, true, AlignType.Center);

                //处理合并
                tableRow = piping_2.GetRow(0);

                cell = tableRow.GetCell(0);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.AddNewVMerge().val = ST_Merge.restart;
                ctPr.AddNewVAlign().val = ST_VerticalJc.center;
                // The header cell spans two grid columns and also merges vertically with row 1.
                // Cell 3 is removed so that each row stays 4 grid columns wide.
                ctPr.gridSpan = new CT_DecimalNumber();
                ctPr.gridSpan.val = "2";
                tableRow.RemoveCell(3);

                cell = piping_2.GetRow(1).GetCell(0);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.AddNewVMerge().val = ST_Merge.@continue;
                ctPr.gridSpan = new CT_DecimalNumber();
                ctPr.gridSpan.val = "2";
                piping_2.GetRow(1).RemoveCell(3);


                // After RemoveCell(3), index 2 in row 0 is the "actual length" header, which then
                // merges down into row 1.
                cell = tableRow.GetCell(2);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.AddNewVMerge().val = ST_Merge.restart;
                ctPr.AddNewVAlign().val = ST_VerticalJc.center;

                cell = piping_2.GetRow(1).GetCell(2);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.AddNewVMerge().val = ST_Merge.@continue;

                // These are the inputs for the limits table. Each one is converted to the display
                // length unit, except dMinTotalPipingLength, which stays in base units and is
                // converted where it is used.
                double dMinTotalPipingLength = FloorCalculator.GetMinTotalPipingLength(floor, true);
                double ODU_IDU_MinLength = floor.TotalPipeActualLength.ToOutputUnit(UnitCode.LengthUnit);
                double ODU_IDU_MaxLength = floor.PipingMaxActualLength.ToOutputUnit(UnitCode.LengthUnit);
                double m_MaxPathLength = floor.PipingMaxLength.ToOutputUnit(UnitCode.LengthUnit);//当量长度

                double m_FirstLength = FloorCalculator.GetFirstLength(floor).ToOutputUnit(UnitCode.LengthUnit);
                // This value is the longest actual run minus the main-pipe length. For example,
                // 120 − 35 = 85.
                double IDU_OfIDU_MaxLength = floor.PipingMaxActualLength.ToOutputUnit(UnitCode.LengthUnit) - m_FirstLength;
                // This value is the longest actual run minus the minimum total length. For
                // example, 120 − 20 = 100.
                double IDU_OfIDU_MinLength = floor.PipingMaxActualLength.ToOutputUnit(UnitCode.LengthUnit) - dMinTotalPipingLength.ToOutputUnit(UnitCode.LengthUnit);
                double IDU_OfIDU_MinLengthX = dMinTotalPipingLength.ToOutputUnit(UnitCode.LengthUnit);

                double UpDownDiff_Max = FloorCalculator.GetMaxFallHeight(floor).ToOutputUnit(UnitCode.LengthUnit);
                double UpDownDiff_Min = FloorCalculator.GetMinFallHeight(floor).ToOutputUnit(UnitCode.LengthUnit);

                // The height difference between indoor units is the spread between the largest and
                // smallest fall height. For example, 12 and −3 give 15.
                double UpDownDiff_Max_Y = UpDownDiff_Max - UpDownDiff_Min;

                // Single-item rows put the label in cell 0, the limit in cell 1 and the actual
                // value in cell 2. Cell 0 is then widened to two grid columns and cell 3 is
                // removed.
                SetTableCellText(piping_2, 2, 0, "实际总连接管长度", iFontSizeNormal, true, AlignType.Left);
                // The limit figures are fixed numbers in the base length unit, converted to the
                // user's display unit. Only the actual values come from the floor.
                SetTableCellText(piping_2, 2, 1, 1000.ToOutputUnit(UnitCode.LengthUnit).ToString(), iFontSizeNormal, false, AlignType.Left);
                SetTableCellText(piping_2, 2, 2, ODU_IDU_MinLength.ToString("F2"), iFontSizeNormal, false, AlignType.Left);

                tableRow = piping_2.GetRow(2);
                cell = tableRow.GetCell(0);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.gridSpan = new CT_DecimalNumber();
                ctPr.gridSpan.val = "2";
                tableRow.RemoveCell(3);

                SetTableCellText(piping_2, 3, 0, "室外机至最远室内机长度", iFontSizeNormal, true, AlignType.Left);
                // Rows 3 and 4 share a vertically merged label in column 0 and split into actual
                // and equivalent length in column 1. So these rows keep 4 cells, while the
                // single-item rows span column 0 over two columns.
                SetTableCellText(piping_2, 3, 1, "实际长度", iFontSizeNormal, true, AlignType.Left);
                // In the two-part rows, cell 1 holds the sub-label, so the limit moves to cell 2
                // and the actual value to cell 3.
                SetTableCellText(piping_2, 3, 2, 165.ToOutputUnit(UnitCode.LengthUnit).ToString(), iFontSizeNormal, false, AlignType.Left);
                SetTableCellText(piping_2, 3, 3, ODU_IDU_MaxLength.ToString("F2"), iFontSizeNormal, false, AlignType.Left);

                SetTableCellText(piping_2, 4, 1, "等效长度", iFontSizeNormal, true, AlignType.Left);
                SetTableCellText(piping_2, 4, 2, 190.ToOutputUnit(UnitCode.LengthUnit).ToString(), iFontSizeNormal, false, AlignType.Left);
                SetTableCellText(piping_2, 4, 3, m_MaxPathLength.ToString("F2"), iFontSizeNormal, false, AlignType.Left);

                tableRow = piping_2.GetRow(3);
                cell = tableRow.GetCell(0);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.AddNewVMerge().val = ST_Merge.restart;
                ctPr.AddNewVAlign().val = ST_VerticalJc.center;

                cell = piping_2.GetRow(4).GetCell(0);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.AddNewVMerge().val = ST_Merge.@continue;

                SetTableCellText(piping_2, 5, 0, "距离室内第一分歧管最远内机于最近内机管长度", iFontSizeNormal, true, AlignType.Left);
                SetTableCellText(piping_2, 5, 1, 40.ToOutputUnit(UnitCode.LengthUnit).ToString(), iFontSizeNormal, false, AlignType.Left);
                SetTableCellText(piping_2, 5, 2, IDU_OfIDU_MinLength.ToString("F2"), iFontSizeNormal, false, AlignType.Left);

                tableRow = piping_2.GetRow(5);
                cell = tableRow.GetCell(0);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.gridSpan = new CT_DecimalNumber();
                ctPr.gridSpan.val = "2";
                tableRow.RemoveCell(3);

                SetTableCellText(piping_2, 6, 0, "室内第一分歧管距离最远室内机距离", iFontSizeNormal, true, AlignType.Left);
                SetTableCellText(piping_2, 6, 1, 40.ToOutputUnit(UnitCode.LengthUnit).ToString(), iFontSizeNormal, false, AlignType.Left);
                SetTableCellText(piping_2, 6, 2, IDU_OfIDU_MaxLength.ToString("F2"), iFontSizeNormal, false, AlignType.Left);

                tableRow = piping_2.GetRow(6);
                cell = tableRow.GetCell(0);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.gridSpan = new CT_DecimalNumber();
                ctPr.gridSpan.val = "2";
                tableRow.RemoveCell(3);

                SetTableCellText(piping_2, 7, 0, "室内外机间最大落差", iFontSizeNormal, true, AlignType.Left);
                // Rows 7 and 8 split the fall height by the position of the outdoor unit. As with
                // rows 3 and 4, they share a merged label in column 0.
                SetTableCellText(piping_2, 7, 1, "室外机在上时", iFontSizeNormal, true, AlignType.Left);
                SetTableCellText(piping_2, 7, 2, 50.ToOutputUnit(UnitCode.LengthUnit).ToString(), iFontSizeNormal, false, AlignType.Left);
                // A positive maximum fall is reported on the "outdoor unit above" row. Otherwise
                // the "outdoor unit below" row gets the figure with its sign flipped. For example,
                // −12.5 is shown as 12.50 there.
                if (UpDownDiff_Max > 0)
                {
                    SetTableCellText(piping_2, 7, 3, UpDownDiff_Max.ToString("F2"), iFontSizeNormal, false, AlignType.Left);
                }
                else
                {
                    SetTableCellText(piping_2, 7, 3, "-", iFontSizeNormal, false, AlignType.Left);
                }

                SetTableCellText(piping_2, 8, 1, "室外机在下时", iFontSizeNormal, true, AlignType.Left);
                SetTableCellText(piping_2, 8, 2, 90.ToOutputUnit(UnitCode.LengthUnit).ToString(), iFontSizeNormal, false, AlignType.Left);
                if (UpDownDiff_Max > 0)
                {
                    SetTableCellText(piping_2, 8, 3, "-", iFontSizeNormal, false, AlignType.Left);
                }
                else
                {
                    // A maximum of exactly 0 also takes this branch and shows "0.00" on the
                    // "below" row. The sign flip happens in place, and UpDownDiff_Max_Y was
                    // computed before it, so that difference is unaffected.
                    UpDownDiff_Max = 0 - UpDownDiff_Max;
                    SetTableCellText(piping_2, 8, 3, UpDownDiff_Max.ToString("F2"), iFontSizeNormal, false, AlignType.Left);
                }

                tableRow = piping_2.GetRow(7);
                cell = tableRow.GetCell(0);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.AddNewVMerge().val = ST_Merge.restart;
                ctPr.AddNewVAlign().val = ST_VerticalJc.center;

                cell = piping_2.GetRow(8).GetCell(0);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.AddNewVMerge().val = ST_Merge.@continue;

                SetTableCellText(piping_2, 9, 0, "室内机间最大落差h", iFontSizeNormal, true, AlignType.Left);
                SetTableCellText(piping_2, 9, 1, 30.ToOutputUnit(UnitCode.LengthUnit).ToString(), iFontSizeNormal, false, AlignType.Left);
                SetTableCellText(piping_2, 9, 2, UpDownDiff_Max_Y.ToString("F2"), iFontSizeNormal, false, AlignType.Left);

                tableRow = piping_2.GetRow(9);
                cell = tableRow.GetCell(0);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.gridSpan = new CT_DecimalNumber();
                ctPr.gridSpan.val = "2";
                tableRow.RemoveCell(3);

                SetTableCellText(piping_2, 10, 0, "主管最大长度", iFontSizeNormal, true, AlignType.Left);
                SetTableCellText(piping_2, 10, 1, 90.ToOutputUnit(UnitCode.LengthUnit).ToString(), iFontSizeNormal, false, AlignType.Left);
                SetTableCellText(piping_2, 10, 2, m_FirstLength.ToString("F2"), iFontSizeNormal, false, AlignType.Left);

                tableRow = piping_2.GetRow(10);
                cell = tableRow.GetCell(0);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.gridSpan = new CT_DecimalNumber();
                ctPr.gridSpan.val = "2";
                tableRow.RemoveCell(3);

                SetTableCellText(piping_2, 11, 0, "室内机与距离其最近分歧管长度", iFontSizeNormal, true, AlignType.Left);
                SetTableCellText(piping_2, 11, 1, 10.ToOutputUnit(UnitCode.LengthUnit).ToString(), iFontSizeNormal, false, AlignType.Left);
                SetTableCellText(piping_2, 11, 2, IDU_OfIDU_MinLengthX.ToString("F2"), iFontSizeNormal, false, AlignType.Left);

                tableRow = piping_2.GetRow(11);
                cell = tableRow.GetCell(0);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.gridSpan = new CT_DecimalNumber();
                ctPr.gridSpan.val = "2";
                tableRow.RemoveCell(3);

                int index = 0;
                foreach (int w in nWidth_2)
                {
                    // Row 3 gets explicit widths because it is the first body row that keeps all
                    // four cells.
                    CT_TcPr ctPr12 = piping_2.GetRow(3).GetCell(index).GetCTTc().AddNewTcPr();
                    ctPr12.tcW = new CT_TblWidth();
                    ctPr12.tcW.w = w.ToString();
                    ctPr12.tcW.type = ST_TblWidth.dxa;
                    index++;
                }

                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);

                // The caliber totals table has three columns: size, total length and elbows. Row 1
                // holds the units, and the elbow column merges across both header rows.
                XWPFTable pipingSize = NewXWPFTable(m_Docx, 3, new int[] { 2000, 1000, 1000 });
                SetTableCellText(pipingSize, 0, 0, "管径", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(pipingSize, 0, 1, "总长", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(pipingSize, 0, 2, "弯头数量", iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(pipingSize, 1, 0, LocalUnit.DimensionUnitStr, iFontSizeNormal, true, AlignType.Center);
                SetTableCellText(pipingSize, 1, 1, LocalUnit.LengthUnitStr, iFontSizeNormal, true, AlignType.Center);

                tableRow = pipingSize.GetRow(0);
                cell = tableRow.GetCell(2);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.AddNewVMerge().val = ST_Merge.restart;
                ctPr.AddNewVAlign().val = ST_VerticalJc.center;

                cell = pipingSize.GetRow(1).GetCell(2);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.AddNewVMerge().val = ST_Merge.@continue;

                row = 2;
                // The totals are sorted by caliber on a copy, and the unsorted accumulator is left
                // as built.
                DataTable dtSizeLength_New = dtSizeLength.Copy();
                // Only the sorted copy is rendered. dtSizeLength is not used again after this
                // point.
                dtSizeLength_New = GarsaLin.Common.NPOIHelper.LinqSortDataTable(dtSizeLength_New, "Caliber");
                foreach (DataRow dr_1 in dtSizeLength_New.Rows)
                {
                    // The value read from Length goes, converted, into the total-length column.
                    // The value read from Elbows goes, unconverted, into the elbow column.
                    double dElbows = VALVAFEN.Common.Utiltity.ConvertDouble(dr_1["Length"].ToString());
                    double dLength = VALVAFEN.Common.Utiltity.ConvertDouble(dr_1["Elbows"].ToString());

                    // Calibers are kept as base-unit text in the accumulator and converted to the
                    // display dimension unit only at output.
                    SetTableCellText(pipingSize, row, 0, dr_1["Caliber"].ToOutputUnit(UnitCode.DimensionUnit).ToString(), iFontSizeNormal, false, AlignType.Center);
                    SetTableCellText(pipingSize, row, 1, dElbows.ToOutputUnit(UnitCode.LengthUnit).ToString(), iFontSizeNormal, false, AlignType.Center);
                    SetTableCellText(pipingSize, row, 2, dLength.ToString(), iFontSizeNormal, false, AlignType.Center);
                    row++;
                }

                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "分歧管", iFontSizeNormal, true);

                // This table has two columns, model and count. Its rows are appended by
                // SetTableCellText as row grows.
                XWPFTable Table4 = NewXWPFTable(m_Docx, 2, new int[] { 2000, 1000 });
                SetTableCellText(Table4, 0, 0, "型号", iFontSizeNormal, true, AlignType.Left);
                SetTableCellText(Table4, 0, 1, "数量", iFontSizeNormal, true, AlignType.Left);
               
                // Branch models and counts come precomputed, with one table row per model.
                DataTable dtBranchModel =  NPOIHelper.GetBranchModel(floor);

                row = 1;
                foreach (DataRow dr_1 in dtBranchModel.Rows)
                {
                    SetTableCellText(Table4, row, 0, dr_1["Model"].ToString(), iFontSizeNormal, false, AlignType.Left);
                    SetTableCellText(Table4, row, 1, dr_1["Count"].ToString(), iFontSizeNormal, false, AlignType.Left);
                    row++;
                }

                NewXWPFParagraph(m_Docx, "\n", iFontSizeNormal, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出Word方案书封面时出错!");
                Logger.Write("ExportWord导出Word项目方案书文件封面时出错,WritePipingPage()." + ex.ToString());
            }
        }

        /// <summary>
        /// Writes the refrigerant charge, the electrical data of the first outdoor selection and
        /// its component units, the indoor main line, and one electrical row per selected indoor
        /// unit. The outdoor row must resolve, because its members are read without a null check
        /// before any component row is written.
        /// </summary>
        private static void WriteSPECPage(XWPFDocument m_Docx, ProjectInfo project, Floor floor)
        {
            try
            {
                LocalUnits LocalUnit = UnitConversion.GetUnitSymbol();

                NewXWPFParagraph(m_Docx, "SPEC", iFontSizeTitle, false);
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "制冷剂追加量", iFontSizeNormal, true);

                XWPFTable contralTable = NewXWPFTable(m_Docx, 2, new int[] { 2000, 2000 });

                SetTableCellText(contralTable, 0, 0, "制冷剂", iFontSizeNormal, true, AlignType.Left);
                SetTableCellText(contralTable, 0, 1, "净重", iFontSizeNormal, true, AlignType.Left);
                // The refrigerant name goes in row 1, which SetTableCellText adds on demand.
                SetTableCellText(contralTable, 1, 0, floor.Refrigerant, iFontSizeNormal, false, AlignType.Left);

                double dTotalRefrigerantChargingAmount = 0d;
                // Area code 2 selects the alternative charge calculation. All other areas use the
                // default one.
                if (VALVAFEN.Common.Utiltity.ConvertInt(LocalSetting.SettingPar.AREA) != 2)
                {
                    dTotalRefrigerantChargingAmount = FloorCalculator.GetTotalRefrigerantChargingAmount(floor, project);
                }
                else
                {
                    dTotalRefrigerantChargingAmount = FloorCalculator.GetTotalRefrigerantChargingAmount_North_American(floor, project);
                }

                // The charge is converted to the display weight unit, fixed at two decimals, and
                // followed by the weight symbol with no space.
                SetTableCellText(contralTable, 1, 1, dTotalRefrigerantChargingAmount.ToOutputUnit(UnitCode.WeighUnit).ToString("F2") + LocalUnit.WeighUnitStr, iFontSizeNormal, false, AlignType.Left);

                NewXWPFParagraph(m_Docx, "电气配置", iFontSizeNormal, true);
                NewXWPFParagraph(m_Docx, "外机电气配置", iFontSizeNormal, false);

                XWPFTable oduElectric = NewXWPFTable(m_Docx, 4, new int[] { 2000, 2000, 1500, 1500 });
                SetTableCellText(oduElectric, 0, 0, "ID", iFontSizeNormal, true, AlignType.Left);
                SetTableCellText(oduElectric, 0, 1, "外机型号", iFontSizeNormal, true, AlignType.Left);
                SetTableCellText(oduElectric, 0, 2, "断路器容量(A)", iFontSizeNormal, true, AlignType.Left);
                SetTableCellText(oduElectric, 0, 3, "线径x线数(mm)", iFontSizeNormal, true, AlignType.Left);

                View_ODUS oduInfo = floor.ViewODUSList[0];
                db5DataSet.odusRow model = View_Common.GetOdusRow(oduInfo.SelectedModelItem);

                // The wire text is the line count, "*", then the converted diameter. For example,
                // 3 and 2.5 give "3*2.5".
                string strPLine = model.PLineCount + "*" + model.PLineDia.ToOutputUnit(UnitCode.DimensionUnit);
                string strBreaker = model.Breaker;

                // The ID is the current project's name from View_Common.CurProjectInfo with "_ODU"
                // appended. It is not taken from the project argument.
                SetTableCellText(oduElectric, 1, 0, View_Common.CurProjectInfo.ProjectName + "_ODU", iFontSizeNormal, false, AlignType.Left);
                SetTableCellText(oduElectric, 1, 1, model.NameCustomer, iFontSizeNormal, false, AlignType.Left);
                SetTableCellText(oduElectric, 1, 2, strBreaker, iFontSizeNormal, false, AlignType.Left);
                SetTableCellText(oduElectric, 1, 3, strPLine, iFontSizeNormal, false, AlignType.Left);

                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "外机单元", iFontSizeNormal, false);

                XWPFTable oduElectric_1 = NewXWPFTable(m_Docx, 3, new int[] { 4000, 1500, 1500 });
                SetTableCellText(oduElectric_1, 0, 0, "外机型号", iFontSizeNormal, true, AlignType.Left);
                SetTableCellText(oduElectric_1, 0, 1, "断路器容量(A)", iFontSizeNormal, true, AlignType.Left);
                SetTableCellText(oduElectric_1, 0, 2, "线径x线数(mm)", iFontSizeNormal, true, AlignType.Left);

                // rows is reused as the row counter for the following tables, and is reset to 1
                // before the indoor table.
                int rows = 1;
                string strComponents = model.Components;
                // "-" in Components means the outdoor model has no sub-units. Otherwise it is a
                // comma-separated list of model names, each looked up and listed. Names that are
                // not found are skipped without leaving a row.
                if (strComponents != "-")
                {
                    // An empty Components string is split into one empty name, which is looked up
                    // like any other name. Names are used exactly as split, including any spaces
                    // around them.
                    string[] m_strComponents = strComponents.Split(',');
                    foreach (string s in m_strComponents)
                    {
                        db5DataSet.odusRow mm = ODUSHelper.GetODUSByName(s);
                        if (mm != null)
                        {
                            strPLine = mm.PLineCount + "*" + mm.PLineDia.ToOutputUnit(UnitCode.DimensionUnit);
                            SetTableCellText(oduElectric_1, rows, 0, mm.NameCustomer, iFontSizeNormal, false, AlignType.Left);
                            SetTableCellText(oduElectric_1, rows, 1, mm.Breaker, iFontSizeNormal, false, AlignType.Left);
                            SetTableCellText(oduElectric_1, rows, 2, strPLine, iFontSizeNormal, false, AlignType.Left);
                            rows++;
                        }
                    }
                }

                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "内机总线", iFontSizeNormal, false);

                XWPFTable oduElectric_2 = NewXWPFTable(m_Docx, 3, new int[] { 4000, 1500, 1500 });
                SetTableCellText(oduElectric_2, 0, 0, "内机电气总线", iFontSizeNormal, true, AlignType.Left);
                SetTableCellText(oduElectric_2, 0, 1, "断路器容量(A)", iFontSizeNormal, true, AlignType.Left);
                SetTableCellText(oduElectric_2, 0, 2, "线径x线数(mm)", iFontSizeNormal, true, AlignType.Left);

                strPLine = "";
                // strComponents is reused here to hold the main breaker text.
                strComponents = floor.MainBreaker.ToString();
                // The wire-size text is only built when a main line count exists. Otherwise the
                // cell stays empty.
                if (floor.MainPlineCount != null)
                {
                    strPLine = floor.MainPlineCount + "*" + floor.MainPlineDia.ToOutputUnit(UnitCode.DimensionUnit);
                }
                // Column 0 of row 1 gets no text because it continues the vertical merge of the
                // header label above it.
                SetTableCellText(oduElectric_2, 1, 1, strComponents, iFontSizeNormal, false, AlignType.Left);
                SetTableCellText(oduElectric_2, 1, 2, strPLine, iFontSizeNormal, false, AlignType.Left);

                //处理合并
                XWPFTableRow tableRow = oduElectric_2.GetRow(0);

                XWPFTableCell cell = tableRow.GetCell(0);
                CT_Tc cttc = cell.GetCTTc();
                CT_TcPr ctPr = cttc.AddNewTcPr();
                ctPr.AddNewVMerge().val = ST_Merge.restart;
                ctPr.AddNewVAlign().val = ST_VerticalJc.center;

                cell = oduElectric_2.GetRow(1).GetCell(0);
                cttc = cell.GetCTTc();
                ctPr = cttc.AddNewTcPr();
                ctPr.AddNewVMerge().val = ST_Merge.@continue;

                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false);
                NewXWPFParagraph(m_Docx, "内机电气", iFontSizeNormal, false);

                // Five columns: ID, model, breaker, wire size and phase.
                XWPFTable iduElectric = NewXWPFTable(m_Docx, 5, new int[] { 2000, 2000, 1500, 1500, 1000 });
                SetTableCellText(iduElectric, 0, 0, "ID", iFontSizeNormal, true, AlignType.Left);
                SetTableCellText(iduElectric, 0, 1, "内机型号", iFontSizeNormal, true, AlignType.Left);
                SetTableCellText(iduElectric, 0, 2, "断路器容量(A)", iFontSizeNormal, true, AlignType.Left);
                SetTableCellText(iduElectric, 0, 3, "线径x线数(mm)", iFontSizeNormal, true, AlignType.Left);
                SetTableCellText(iduElectric, 0, 4, "所连接相(3N)", iFontSizeNormal, true, AlignType.Left);

                rows = 1;
                foreach (RoomUnit ru in floor.AllRoomUnit)
                {
                    foreach (var iduInfo in ru.ListViewIDUS)
                    {
                        if (iduInfo.SelectedModelItem == null)
                        {
                            continue;
                        }

                        // The ID is written before the model lookup, so a unit whose row cannot be
                        // resolved still gets a line with only its ID.
                        SetTableCellText(iduElectric, rows, 0, iduInfo.IN_Unit.SystemNum, iFontSizeNormal, false, AlignType.Left);

                        db5DataSet.idusRow idu = iduInfo.GetSelectModelItem();
                        if (idu != null)
                        {
                            string strName1 = string.Empty;
                            strName1 = idu.NameCustomer;
                            string breaker1 = idu.Breaker;
                            string strLine1 = idu.PLineCount + "*" + idu.PLineDia.ToOutputUnit(UnitCode.DimensionUnit);
                            string strPhases1 = idu.Phases.ToString();

                            SetTableCellText(iduElectric, rows, 1, strName1, iFontSizeNormal, false, AlignType.Left);
                            SetTableCellText(iduElectric, rows, 2, breaker1, iFontSizeNormal, false, AlignType.Left);
                            SetTableCellText(iduElectric, rows, 3, strLine1, iFontSizeNormal, false, AlignType.Left);
                            SetTableCellText(iduElectric, rows, 4, strPhases1, iFontSizeNormal, false, AlignType.Left);
                        }
                        // rows advances for every unit with a selection, whether or not its model
                        // row resolved, so each unit keeps its own line.
                        rows++;
                    }
                }

                NewXWPFParagraph(m_Docx, "\n", iFontSizeNormal, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出Word方案书封面时出错!");
                Logger.Write("ExportWord导出Word项目方案书文件封面时出错,WriteSPECPage()." + ex.ToString());
            }
        }

        /// <summary>
        /// Adds the "Diagram" title and, when the floor's image file exists, the image centred
        /// below it. This is the last section, so no separator paragraph follows.
        /// </summary>
        private static void WriteDiagramPage(XWPFDocument m_Docx, ProjectInfo project, Floor floor)
        {
            try
            {
                NewXWPFParagraph(m_Docx, "Diagram", iFontSizeTitle, false);

                // The diagram is the system image the report command writes to
                // temp\Output\<FloorId>.jpg. Without that file, the section has only its title.
                String strImgName = AppDomain.CurrentDomain.BaseDirectory + "temp/Output/" + floor.FloorId + ".jpg";
                if (File.Exists(strImgName))
                {
                    AddDocumentImage(m_Docx, strImgName, ST_Jc.center);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出Word方案书封面时出错!");
                Logger.Write("ExportWord导出Word项目方案书文件封面时出错,WriteDiagramPage()." + ex.ToString());
            }
        }

        #region Word方法

        /// <summary>
        /// 创建段落
        /// </summary>
        /// <param name="strText">字符串</param>
        /// <param name="FontSize">字体大小</param>
        /// <param name="tfBold">是否加粗</param>
        /// <param name="strFontColor">字体颜色</param>
        private static XWPFParagraph NewXWPFParagraph(XWPFDocument m_Docx, string strText, int FontSize, bool tfBold = false, string strFontColor = "")
        {
            // CreateParagraph appends to the end of the body, so the order of the calls is the
            // order in the document.
            XWPFParagraph p1 = m_Docx.CreateParagraph();
            // A new paragraph normally has no runs. One is created so that all formatting can go
            // on Runs[0].
            if (p1.Runs.Count == 0)
            {
                p1.CreateRun();
            }

            // The run gets one fixed font for both ASCII and East Asian text, the size for both
            // normal and complex-script text, and an explicit bold flag even when it is false.
            XWPFRun r1 = p1.Runs[0];
            //字体&字体大小
            r1.GetCTR().AddNewRPr().AddNewRFonts().ascii = "黑体";
            r1.GetCTR().AddNewRPr().AddNewRFonts().eastAsia = "黑体";
            r1.GetCTR().AddNewRPr().AddNewRFonts().hint = ST_Hint.eastAsia;

            //字体大小
            r1.GetCTR().AddNewRPr().AddNewSz().val = (ulong)FontSize;
            r1.GetCTR().AddNewRPr().AddNewSzCs().val = (ulong)FontSize;

            //字体加粗
            r1.GetCTR().AddNewRPr().AddNewB().val = tfBold;

            //字体颜色
            if (!string.IsNullOrEmpty(strFontColor))
            {
                r1.GetCTR().AddNewRPr().AddNewColor().val = strFontColor;
            }

            //文本内容
            r1.SetText(strText);

            return p1;
        }

        /// <summary>
        /// 表格-节点设置
        /// </summary>
        /// <param name="table">表格</param>
        /// <param name="iRow">行数：0开始</param>
        /// <param name="iCol">列数：0开始</param>
        /// <param name="strText">字符串</param>
        /// <param name="FontSize">字体大小</param>
        /// <param name="tfBold">是否加粗</param>
        /// <param name="strFontColor">字体颜色</param>
        private static void SetTableCellText(XWPFTable table, int iRow, int iCol, string strText, int FontSize, bool tfBold = false, AlignType eAlign = AlignType.Left, string strFontColor = "")
        {
            // Missing rows are created on demand, so callers may write to any row index without
            // adding rows first. Writing row 5 of a one-row table adds rows 1 to 5.
            while (iRow > table.Rows.Count - 1)
            {
                NewXWPFTableRow(table);
            }

            XWPFTableRow row1 = table.GetRow(iRow);
            // The row height is tied to the font size at 15 twips per half-point. For example,
            // FontSize 20 gives a 300-twip row. Each call overwrites the height for the whole row.
            row1.GetCTRow().AddNewTrPr().AddNewTrHeight().val = (ulong)FontSize * 15UL;

            // iCol must name a cell that the row has. After RemoveCell the indexes to the right
            // shift left, which is why callers write text before they remove cells.
            XWPFTableCell cell = row1.GetCell(iCol);
            // SetText puts the text into the cell's paragraph first. The loop below then styles
            // every run it finds, so this order must stay.
            cell.SetText(strText);
            // A non-empty colour is applied both through the cell's SetColor and to every run's
            // colour below.
            if (!string.IsNullOrEmpty(strFontColor))
            {
                cell.SetColor(strFontColor);
            }

            CT_Tc cttc = cell.GetCTTc();
            IList<CT_P> pList = cttc.GetPList();
            foreach (CT_P p in pList)
            {
                // The alignment is set on every paragraph of the cell, including any that were
                // already present.
                switch (eAlign)
                {
                    case AlignType.Left:
                        p.AddNewPPr().AddNewJc().val = ST_Jc.left;
                        break;
                    case AlignType.Center:
                        p.AddNewPPr().AddNewJc().val = ST_Jc.center;
                        break;
                    case AlignType.Right:
                        p.AddNewPPr().AddNewJc().val = ST_Jc.right;
                        break;
                    default:
                        break;
                }

                foreach (var run in p.Items)
                {
                    // Every paragraph item is cast to a run. This assumes cells hold only the runs
                    // created by SetText.
                    CT_R r = (CT_R)run;

                    //字体包  
                    r.AddNewRPr().AddNewRFonts().ascii = "黑体";
                    r.AddNewRPr().AddNewRFonts().eastAsia = "黑体";
                    r.AddNewRPr().AddNewRFonts().hint = ST_Hint.eastAsia;

                    //字号
                    r.AddNewRPr().AddNewSz().val = (ulong)FontSize;
                    r.AddNewRPr().AddNewSzCs().val = (ulong)FontSize;

                    //字体加粗
                    r.AddNewRPr().AddNewB().val = tfBold;

                    //字体颜色
                    if (!string.IsNullOrEmpty(strFontColor))
                    {
                        r.AddNewRPr().AddNewColor().val = strFontColor;
                    }
                }
            }
        }

        /// <summary>
        /// 表格-创建一行
        /// </summary>
        /// <param name="table"></param>
        /// <param name="iHeight">行高</param>
        private static XWPFTableRow NewXWPFTableRow(XWPFTable table, int iHeight = 426)
        {
            // CreateRow appends the new row to the end of the table, so row indexes grow in
            // creation order.
            XWPFTableRow row = table.CreateRow();
            // The default height of 426 twips is used for rows made without text. SetTableCellText
            // replaces it when it writes the row.
            row.GetCTRow().AddNewTrPr().AddNewTrHeight().val = (ulong)iHeight;

            return row;
        }

        /// <summary>
        /// 创建表格
        /// </summary>
        /// <param name="m_Docx"></param>
        /// <param name="iColumnCount">列数</param>
        /// <param name="fColumns">列宽</param>
        /// <param name="eAglin">居中</param>
        private static XWPFTable NewXWPFTable(XWPFDocument m_Docx, int iColumnCount, int[] fColumns, ST_Jc eAglin = ST_Jc.left)
        {
            // A table is created with exactly one row. Further rows come from NewXWPFTableRow or
            // from SetTableCellText growing the table.
            XWPFTable table = m_Docx.CreateTable(1, iColumnCount); //行数1, 列数iColumnCount
            CT_Tbl[] tbl = m_Docx.Document.body.GetTblArray();
            // The table just created is the last tbl in the body, so its raw XML is taken from the
            // end of the array in order to set alignment and width.
            CT_Tbl newTbl = tbl[tbl.Count() - 1];
            // This alignment places the whole table on the page. Text alignment inside cells is
            // set separately in SetTableCellText.
            newTbl.AddNewTblPr().jc = new CT_Jc();
            newTbl.AddNewTblPr().jc.val = eAglin;

            // The total table width is the sum of the column widths in twips. For example, {1000,
            // 2000, 4000, 1000} gives 8000.
            int tmp_allWidth = 0;
            foreach (int columnWidth in fColumns)
            {
                tmp_allWidth += columnWidth;
            }
            newTbl.AddNewTblPr().AddNewTblW().w = tmp_allWidth.ToString();
            newTbl.AddNewTblPr().AddNewTblW().type = ST_TblWidth.dxa;

            int current = 0;
            foreach (int cellWidth in fColumns)
            {
                // Column widths are written only on row 0. Later rows follow them unless a row
                // sets its own tcW, as is done for the data rows below.
                CT_TcPr tcPr = table.GetRow(0).GetCell(current).GetCTTc().AddNewTcPr();
                tcPr.tcW = new CT_TblWidth();
                tcPr.tcW.w = cellWidth.ToString();
                tcPr.tcW.type = ST_TblWidth.dxa;

                current += 1;
            }

            return table;
        }

        /// <summary>
        /// 插入图片
        /// </summary>
        /// <param name="m_Docx">word文档</param>
        /// <param name="strImageName">图片路径</param>
        /// <param name="aglin"></param>
        private static void AddDocumentImage(XWPFDocument m_Docx, string strImageName, ST_Jc aglin)
        {
            // The file is opened before any paragraph is added, so a missing image throws here and
            // leaves no empty picture paragraph behind.
            FileStream fs = new FileStream(strImageName, FileMode.Open, FileAccess.Read);
            // The paragraph is added directly to the body XML and then wrapped in an
            // XWPFParagraph, so that a run is available to hold the picture.
            CT_P m_p = m_Docx.Document.body.AddNewP();
            m_p.AddNewPPr().AddNewJc().val = aglin;
            XWPFParagraph paragraph = new XWPFParagraph(m_p, m_Docx);

            XWPFRun r1 = paragraph.CreateRun();
            string strPicName = Path.GetFileName(strImageName);
            string isPicType = Path.GetExtension(strImageName);

            // Any extension other than .png is embedded as JPEG.
            int paragraphType = 0;
            switch (isPicType.ToUpper())
            {
                case ".PNG":
                    paragraphType = (int)PictureType.PNG;
                    break;
                case ".JPG":
                case ".JPEG":
                    paragraphType = (int)PictureType.JPEG;
                    break;
                default:
                    paragraphType = (int)PictureType.JPEG;
                    break;
            }

            // 判断图像真实宽高和默认宽高  调整图片大小不能超越默认
            Image m_Img = Image.FromFile(strImageName);
            // This is the height-to-width ratio, used to keep the aspect ratio when one side is
            // pinned to its maximum.
            double tmp_Diff = (double)m_Img.Height / m_Img.Width;
            // The branch depends only on the pixel size compared with the two limits. An image
            // wider than 500 px is always pinned to one maximum EMU side, and the other side is
            // derived from tmp_Diff.
            if (m_Img.Width > m_ImgMaxWidth)
            {
                if (m_Img.Height > m_ImgMaxHeight)
                {
                    //宽度和高度都大于最大值
                    double dD_H = 85000 / m_Img.Height;
                    double dD_W = 50000 / m_Img.Width;
                    if (dD_H > dD_W)
                    {
                        // This branch fixes the width at 5040000 EMU and scales the height by
                        // height/width. For example, a 1000×2000 image has tmp_Diff = 2.0, so it
                        // is inserted as 5040000 × 10080000.
                        r1.AddPicture(fs, paragraphType, strPicName, 5040000, (int)(5040000 * tmp_Diff));
                    }
                    else
                    {
                        // The constants are in EMU. At 10000 EMU per source pixel, width is capped
                        // at 5040000 (500 px × 10000 plus a little) and height at 8640000. This
                        // branch fixes the height at 8640000 and derives the width from the aspect
                        // ratio.
                        r1.AddPicture(fs, paragraphType, strPicName, (int)(8640000 / tmp_Diff), 8640000);
                    }
                }
                else
                {
                    //宽度大于最大宽度
                    r1.AddPicture(fs, paragraphType, strPicName, 5040000, (int)(5040000 * tmp_Diff));
                }
            }
            else
            {
                // An image within both limits is inserted at 10000 EMU per pixel. For example, 300
                // × 200 px becomes 3000000 × 2000000 EMU.
                if (m_Img.Height > m_ImgMaxHeight)
                {
                    //高度大于最大高度
                    double dD_H = 850d / m_Img.Height;
                    // Here the height alone is too large, so both sides are scaled by 850/height.
                    // For example, a 400×1700 image gives dD_H = 0.5 and is inserted as 2000000 ×
                    // 8500000 EMU.
                    r1.AddPicture(fs, paragraphType, strPicName, (int)(m_Img.Width * 10000 * dD_H), (int)(m_Img.Height * 10000 * dD_H));
                }
                else
                {
                    // 宽度高度都没超过最大值正常调整
                    r1.AddPicture(fs, paragraphType, strPicName, (int)(m_Img.Width * 10000), (int)(m_Img.Height * 10000));
                }
            }

            // The stream stays open until after AddPicture, because the picture data is read from
            // it during that call.
            fs.Close();
            // Disposing the image releases the file handle that Image.FromFile opened, separately
            // from the stream closed above.
            m_Img.Dispose();
        }
        #endregion
    }
}
