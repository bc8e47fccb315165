/*
 * Tests the report export (Excel, Word, PDF and a DWG text file) and the parts-list export against
 * one system that is built and sized by the same calls the main form makes. Field initialisers
 * record global settings before the constructor changes them. The constructor then copies the
 * database into a per-test temp folder, points DataDirectory, language, area and static paths at
 * it and the program folder, builds the project and writes the system picture. Dispose puts each
 * saved value back and deletes what was written. Modal dialogs go to AnswerDialog, and their texts
 * collect in _shown, which each test checks after reading its exported file back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AlteVan;
using GarsaLin.Common;
using GarsaLin.Forms;
using IxdaRa;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XWPF.UserModel;
using VALVAFEN.ACSystem;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.Forms;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Room;
using Xunit;
using iTextSharp.text.pdf;

namespace VALVAFEN.Tests
{
    /// <summary>
    /// 报表导出（FrmMain.btnReportExport_Click → FrmOutput.Export）与配件清单导出（FrmPartsList），
    /// 在按主窗体的做法建出并选型的一个系统上：室外机 VX-224 → 分歧管 → 室内机 IH-90、IH-112。
    /// 导出的文件写到临时文件夹，再读回来核对。数据库用 bin/db5.db 的副本（同 DataLayerTests）。
    /// </summary>
    [Collection("db5")]
    public class ReportTests : ProgramDir, IDisposable
    {
        /// <summary>
        /// Program folder of the test run; the database, Xml, dwg and temp folders are resolved
        /// against it instead of Application.StartupPath.
        /// </summary>
        static readonly string Exe = AppDomain.CurrentDomain.BaseDirectory;
        // xunit 里 Application.StartupPath 是运行器的目录：按它取路径的静态字段（还有 CoefficientPath）改指程序目录
        static readonly FieldInfo DwgPath = typeof(OutPutDWG).GetField("path", Any);

        /// <summary>
        /// Field initialisers run before the constructor body, so these hold the values from before
        /// this test, which Dispose writes back.
        /// </summary>
        readonly object _savedDataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory");
        readonly string _savedLanguage = LocalSetting.SettingPar.Language, _savedArea = LocalSetting.SettingPar.AREA;
        readonly object _savedCoefficientPath = CoefficientPath.GetValue(null), _savedDwgPath = DwgPath.GetValue(null);
        readonly string _savedDrawingFile = VALVAFEN.CAD.AutoCadHelper.DrawingFile;
        readonly List<Resolution> _savedToolbox = ACSysMag.acGroupList;
        /// <summary>
        /// A GUID-named folder per test instance keeps leftovers from one run from clashing with
        /// the next; Dispose deletes it recursively.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Output location handed to FrmOutput.Export; the test only builds the path.
        /// </summary>
        readonly string _out;
        /// <summary>弹出的模态窗口：提示框记正文，其余记类型名</summary>
        readonly List<string> _shown = new List<string>();
        /// <summary>
        /// Built from AnswerDialog and _shown; Dispose releases it first so no dialog is answered
        /// while the state is being restored.
        /// </summary>
        readonly Answerer _dialogs;
        /// <summary>保存对话框里要填的文件</summary>
        string _saveAs;
        readonly ProjectInfo _project;
        readonly Floor _floor;
        readonly string _image;
        readonly string _templateCopy = Path.Combine(Exe, "temp", "Output", "ProjectReport.xls");
        /// <summary>
        /// True if the template copy already existed, so Dispose deletes only a copy that this test
        /// caused.
        /// </summary>
        readonly bool _hadTemplateCopy;

        public ReportTests()
        {
            // Checked before any export could create the file.
            _hadTemplateCopy = File.Exists(_templateCopy);
            Directory.CreateDirectory(_dir);
            _out = Path.Combine(_dir, "out");
            // The code under test writes to this copy, so the db5.db in the program folder stays
            // unchanged between tests.
            File.Copy(Path.Combine(Exe, "db5.db"), Path.Combine(_dir, "db5.db"));
            AppDomain.CurrentDomain.SetData("DataDirectory", _dir);
            // Program.Main 读配置的语言，FrmLogon 选定区域 1
            LocalSetting.SettingPar.Language = "lang-zh";
            LocalSetting.SettingPar.AREA = "1";
            CoefficientPath.SetValue(null, Path.Combine(Exe, "Xml", "coefficient.xml"));
            DwgPath.SetValue(null, Path.Combine(Exe, "dwg", "CHS") + Path.DirectorySeparatorChar);
            // Called here and again in Dispose, so each test starts and ends from the same reset
            // calculation state.
            ResetCalculation();
            // Created before SampleProject because sizing can ask questions; SampleProject clears
            // _shown at its end, so those don't count against the tests.
            _dialogs = new Answerer(AnswerDialog, _shown);

            try
            {
                _project = SampleProject();
                _floor = _project.AllFloor[0];
                _image = WriteSystemImage(_floor);
            }
            catch
            {
                // 构造失败时 xunit 不调用 Dispose
                Dispose();
                // Rethrown after cleanup so the test still fails with the original error.
                throw;
            }
        }

        public void Dispose()
        {
            _dialogs.Dispose();
            ResetCalculation();
            // The shared project, floor and homework are cleared so the next test cannot see this
            // one's units.
            View_Common.CurProjectInfo = null;
            View_Common.CurrentFloor = null;
            View_Common.CurHomeWork = null;
            ACSysMag.acGroupList = _savedToolbox;
            VALVAFEN.CAD.AutoCadHelper.DrawingFile = _savedDrawingFile;
            CoefficientPath.SetValue(null, _savedCoefficientPath);
            DwgPath.SetValue(null, _savedDwgPath);
            LocalSetting.SettingPar.Language = _savedLanguage;
            LocalSetting.SettingPar.AREA = _savedArea;
            AppDomain.CurrentDomain.SetData("DataDirectory", _savedDataDirectory);
            // _image stays null when construction failed before the picture was written.
            if (_image != null)
                File.Delete(_image);
            // Excel 导出把模板复制到 temp/Output/ProjectReport.xls
            if (!_hadTemplateCopy)
                File.Delete(_templateCopy);
            // Removes the database copy, the out folder and parts.xlsx together.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// 代替用户应答模态窗口：保存对话框填 _saveAs 后点保存；其余记下后以“否”关闭
        /// （选型问是否再换机型时答“否”）
        /// </summary>
        string AnswerDialog(Form form)
        {
            // Only a save dialog with a pending file is filled; clearing _saveAs means a second
            // save dialog falls through and gets recorded instead.
            if (form.GetType().Name == "DialogForm" && _saveAs != null)
            {
                PickFile(form, _saveAs);
                _saveAs = null;
                return null;
            }
            string text = TextOf(form);
            // Closing with No also answers the sizing question about changing the model.
            form.DialogResult = DialogResult.No;
            return text;
        }

        // ---- 按程序的做法建工程（同 ModelTests：FrmProjectSetting、FrmMain.DragDropAC/IsChooseODAC/IsChooseIDAC、FrmIDAC、FrmODAC、FrmAdjustType、FrmSpec） ----

        ProjectInfo SampleProject()
        {
            ProjectInfo project = new ProjectInfo
            {
                ProjectName = "Office", OwnerAddr = "Harbour Road 1", IsDrawProject = true, IsHeatPump = 1, HeatingCool = 0,
                Frequency = "50", Voltage = "380", MainSeries = "1", RClass = "R", OutDBT_C = 35, InDBT_C = 27, InWBT_C = 19, RelativeHumidity_C = 50
            };
            // Set before the floor and units are built, as the main form does when a project is
            // open.
            View_Common.CurProjectInfo = project;
            // Toolbox resolutions for area 1 and the project's heat-pump flag; AddIndoor takes the
            // first one.
            ACSysMag.acGroupList = ResolutionHelper.GetInstance().GetResolutions(1, project.IsHeatPump);
            Floor floor = new Floor { FloorName = "System1", Num = 1 };
            project.AllFloor.Add(floor);
            ODACUnit odus = new ODACUnit { ID = 1, ImgName = "ouds_Min", ImgFileName = "odus.png", Level = "odus", Origin = new Point(106, 65), Num = 1 };
            // Gives "System1_1", the identifier the PDF test looks up in the pipe table.
            odus.SystemNum = floor.FloorName + "_" + odus.Num;
            odus.floorNum = floor.Num;
            DrawConnectLines.GetODACConnectPoints(ref odus);
            odus.IsOnTheInside = false;
            floor.ODACUnitList.Add(odus);
            floor.ViewODUSList.Add(new View_ODUS(odus, project, floor));
            View_Common.CurrentFloor = floor;

            // 拖入室内机，新建房间
            RoomUnit room = new RoomUnit { RoomUnitId = Guid.NewGuid(), FloorId = floor.FloorId, lengthA = 56, Origin = new Point(810, 180), RoomType = RoomTypeEnum.Rectangle };
            // The counter is raised first, so this room gets Num 1 and the name "System1_Room_1".
            floor.RoomNum += 1;
            room.Num = floor.RoomNum;
            room.strRoomDIYName = floor.FloorName + "_Room_" + floor.RoomNum;
            room.FloorNum = floor.Num;
            DrawRoomUnit.NewDrawRoom(room, "矩形房间");
            room.Init();
            View_Common.InitUnitRoom(room);
            floor.AllRoomUnit.Add(room);
            View_IDUS first = AddIndoor(project, floor, room);

            // 先点室外机出口，再点室内机
            bool isMatching = false;
            // Outdoor outlet first, then indoor inlet; isMatching is passed by ref between the two
            // calls, so their order matters.
            Point p = odus.connectPointList[0].headPoint;
            DrawConnectLines.IsSelectODACConnectPoint(p.X, p.Y, project, floor, null, odus, ref isMatching);
            p = first.IN_Unit.connectPointList[0].headPoint;
            DrawConnectLines.IsSelectIDACConnectPoint(p.X, p.Y, project, floor, room, first.IN_Unit, ref isMatching);

            // 同一房间再加一台：FrmIDAC 保存时在前一台的管路上插入分歧管
            View_IDUS second = AddIndoor(project, floor, room);
            // Lengths and bends are set on both views before the branch is inserted between them.
            first.BranchLength = second.BranchLength = 5;
            first.CurveNum = second.CurveNum = 2;
            // Inserts the single branch on the first unit's pipe; the CAD test expects exactly one
            // BranchUnit.
            FloorCalculator.AddNewBranchForIdacUnit(floor, project, room, first.IN_Unit, second.IN_Unit, first, second, odus, odus.connectPointList[0]);

            // FrmIDAC：房间负荷与型号，遥控器 YK-10 两个
            room.InDBT_C = project.InDBT_C;
            room.InWBT_C = project.InWBT_C;
            room.RelativeHumidity_C = project.RelativeHumidity_C;
            room.RoomBurthen = 15;
            // Single throws if a model name is missing or listed twice in this catalogue.
            List<db5DataSet.idusRow> catalogue = IDUSHelper.GetIdusList(project.IsChina, (short)project.IsHeatPump, project.RClass, 50);
            foreach (var unit in new[] { Tuple.Create(first, "IH-90"), Tuple.Create(second, "IH-112") })
            {
                db5DataSet.idusRow row = catalogue.Single(r => r.Name == unit.Item2);
                // Both selection tables are cleared before ImportRow so each holds exactly the
                // chosen row.
                unit.Item1.SelectedModelItem.Rows.Clear();
                unit.Item1.SelectedModelItem.ImportRow(row);
                unit.Item1.SelectedModelItem_C.Rows.Clear();
                unit.Item1.SelectedModelItem_C.ImportRow(row);
                unit.Item1.IN_Unit.CoolCap = row.CoolCap;
                unit.Item1.IN_Unit.HeatCap = row.HeatCap;
            }
            // Controller only on the first unit: the proposal shows "2 YK-10" and the parts list
            // "YK-10 x 2" on the IH-90 row alone.
            first.IdacControllerList.Add(new IdacController { ControllerType = 1, ControllerName = "YK-10", Quantity = 2 });

            // FrmODAC：室外机型号
            View_ODUS viewOdus = floor.ViewODUSList[0];
            db5DataSet.odusRow odusRow = ((List<db5DataSet.odusRow>)viewOdus.GetList()).Single(r => r.Name == "VX-224");
            viewOdus.SelectedModelItem.Rows.Clear();
            viewOdus.SelectedModelItem.ImportRow(odusRow);
            odus.Model = odusRow.Name;
            odus.ImgFileName = odusRow.Pic_Name;

            // 选型定出分歧管型号（FrmAdjustType 确定时检查通过后调用的 SelectorCalc；
            // 那里的检查要求分歧管已有型号，见 ModelTests）
            HomeWork work = new HomeWork();
            work.AllProject.Add(project.ProjectName, project);
            View_Common.CurHomeWork = work;
            project.CheckingMethod = 1;
            FloorCalculator.SelectorCalc();
            PipingHelper.RefleshDataSource(project);

            // FrmSpec：主电源
            floor.MainBreaker = 32;
            floor.MainPlineCount = "3";
            floor.MainPlineDia = 6;

            // 报表命令导出前的检查
            Assert.Contains(odus.connectPointList, c => c.isMatch);
            Assert.True(CheckVolidHelper.CheckAllUnitPoint(floor, true, true, true), "pipes");
            Assert.True(CheckVolidHelper.CheckAllUnitModel(floor, true, true, true), "models");
            Assert.True(CheckVolidHelper.CheckAllUnitError(floor, true, true, true, true), "errors");
            Assert.Equal("VX-224", odus.Model);
            // Dialogs raised while building the system don't count against the tests.
            _shown.Clear();
            return project;
        }

        static View_IDUS AddIndoor(ProjectInfo project, Floor floor, RoomUnit room)
        {
            // First throws if the toolbox has no indoor sort with that serial.
            Resolution toolbox = ACSysMag.acGroupList[0];
            int id = toolbox.IndoorSorts.First(s => s.Serial == "UpperHighPresDuct").ID;
            // The drop point is offset (7, 6) from the room origin to land inside it; the new unit
            // is then the last view in the room.
            Assert.True(DrawACUtil.GetIndoorSort(project, floor, toolbox, id, new Point(room.Origin.X + 7, room.Origin.Y + 6), room));
            return room.ListViewIDUS.Last();
        }

        /// <summary>
        /// 报表命令先把系统图写成 temp/Output/&lt;FloorId&gt;.jpg（FrmMain.WriteTempImageForExcelExprot）。
        /// 那个方法按 Application.StartupPath 读底图 skin/5.png，xunit 里它是运行器的目录，
        /// 这里照它的最后一步用 GDI+ 写一张同名的 JPEG。
        /// </summary>
        static string WriteSystemImage(Floor floor)
        {
            // Named by FloorId under temp/Output in the program folder, the name the report looks
            // for.
            string file = Path.Combine(Exe, "temp", "Output", floor.FloorId + ".jpg");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // Only the byte length is compared later, so any picture works; a 400x300 white image
            // with a black frame is enough.
            using (Bitmap bmp = new Bitmap(400, 300))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.DrawRectangle(Pens.Black, 50, 40, 300, 200);
                bmp.Save(file, ImageFormat.Jpeg);
            }
            return file;
        }

        static bool Logo(string name)
        {
            // Looks under the runner's startup folder, deciding whether a logo error message is
            // expected.
            return File.Exists(Path.Combine(Application.StartupPath, "images", name));
        }

        string ExportOne(bool excel, bool word, bool pdf, bool cad)
        {
            List<string> files;
            // The form is disposed after Export; Assert.Single fails unless exactly one path came
            // back.
            using (FrmOutput form = new FrmOutput(_floor, new List<Floor> { _floor }, _project))
                files = form.Export(_out, excel, word, pdf, cad);
            return Assert.Single(files);
        }

        /// <summary>
        /// PDF 各页显示的文字。正文字体以 Identity-H 写入，页面内容里的字符串是字形号，
        /// 按文档中字体的 ToUnicode 表（bfrange：&lt;起&gt; &lt;止&gt; &lt;Unicode&gt;）换回文字
        /// </summary>
        static string PdfText(PdfReader reader)
        {
            // Maps each glyph number to a character, gathered from every object in the file that
            // has a ToUnicode stream.
            var unicode = new Dictionary<int, char>();
            // Starts at 1, since object 0 of a PDF cross-reference table is never a real object.
            for (int i = 1; i < reader.XrefSize; i++)
            {
                var font = reader.GetPdfObject(i) as PdfDictionary;
                var cmap = font == null ? null : PdfReader.GetPdfObject(font.Get(PdfName.Tounicode)) as PrStream;
                if (cmap == null)
                    continue;
                // Each range entry maps glyphs from..to onto consecutive characters, e.g. <0003>
                // <0005> <0041> gives 3→'A', 4→'B', 5→'C'.
                foreach (Match m in Regex.Matches(Encoding.ASCII.GetString(PdfReader.GetStreamBytes(cmap)), @"<(\w+)>\s*<(\w+)>\s*<(\w+)>"))
                {
                    int from = Convert.ToInt32(m.Groups[1].Value, 16), to = Convert.ToInt32(m.Groups[2].Value, 16), u = Convert.ToInt32(m.Groups[3].Value, 16);
                    for (int g = from; g <= to; g++)
                        unicode[g] = (char)(u + g - from);
                }
            }
            var text = new StringBuilder();
            for (int page = 1; page <= reader.NumberOfPages; page++)
            {
                // Parse fills operands with one operator and its operands per call; an empty
                // result ends the page.
                var parser = new PdfContentParser(new PrTokeniser(reader.GetPageContent(page)));
                var operands = new List<PdfObject>();
                while (parser.Parse(operands).Count > 0)
                {
                    // Arrays of TJ operators are flattened so kerned text is read too; the numbers
                    // inside them are dropped by OfType.
                    foreach (PdfString s in operands.SelectMany(o => o is PdfArray a ? a.ArrayList : new List<PdfObject> { o }).OfType<PdfString>())
                    {
                        byte[] b = s.GetBytes();
                        // Two bytes per glyph, high byte first; an unmapped glyph becomes '?' and
                        // an odd trailing byte is skipped.
                        for (int i = 0; i + 1 < b.Length; i += 2)
                            text.Append(unicode.TryGetValue(b[i] << 8 | b[i + 1], out char c) ? c : '?');
                    }
                    // One line per operator, so each text-showing operator lands on its own line;
                    // the PDF test reads table cells by splitting on these.
                    text.Append('\n');
                }
            }
            return text.ToString();
        }

        // ---- 报表 ----

        [Fact]
        public void Excel_HasTheProjectOnTheCover_TheUnitsInTheProposalAndSpec_AndTheSystemPicture()
        {
            // 工程设为英制能力单位（FrmProjectSetting；打开工程时 FrmMain 据此设 UnitConversion）
            string file;
            bool capacityKw = UnitConversion.m_bCapacityKw;
            // False selects the non-kW capacity unit; the finally block restores the flag even if
            // Export throws.
            UnitConversion.m_bCapacityKw = false;
            try
            {
                file = ExportOne(true, false, false, false);
            }
            finally
            {
                UnitConversion.m_bCapacityKw = capacityKw;
            }

            // Template name followed by fourteen digits.
            Assert.Matches(@"ProjectReport\d{14}\.xls$", file);
            HSSFWorkbook book;
            using (FileStream fs = File.OpenRead(file))
                book = new HSSFWorkbook(fs);
            // Null when the row or cell is missing, so a short sheet fails the assertion rather
            // than throwing.
            Func<ISheet, int, int, string> cell = (sheet, r, c) => sheet.GetRow(r)?.GetCell(c)?.ToString();
            ISheet cover = book.GetSheetAt(0), proposal = book.GetSheetAt(1), spec = book.GetSheetAt(5);
            Assert.Equal("Office", cell(cover, 19, 6));
            Assert.Equal("Harbour Road 1", cell(cover, 20, 6));
            // 方案：数量、型号，外机在前，内机按型号计数
            Assert.Equal(new[] { "1 VX-224", "1 IH-90", "1 IH-112" },
                Enumerable.Range(8, 3).Select(r => cell(proposal, r, 1) + " " + cell(proposal, r, 2)));
            // 非标配遥控器
            Assert.Contains(Enumerable.Range(8, 20), r => cell(proposal, r, 2) == "YK-10" && cell(proposal, r, 1) == "2");
            // 部件规格：各台内机的型号和断路器
            var indoor = Enumerable.Range(0, spec.LastRowNum + 1).Where(r => cell(spec, r, 2) == "IH-90" || cell(spec, r, 2) == "IH-112")
                .Select(r => cell(spec, r, 2) + " " + cell(spec, r, 3)).ToList();
            Assert.Equal(new[] { "IH-90 16A", "IH-112 16A" }, indoor);
            Assert.Contains(Enumerable.Range(0, spec.LastRowNum + 1), r => cell(spec, r, 1) == "VX-224" && cell(spec, r, 3) == "25A");
            // 系统表：外机的能力和输入功率同按能力单位换算，表头的单位与之相同
            Assert.Equal(new[] { "kBtu/h", "kBtu/h", "kBtu/h", "kBtu/h" }, Enumerable.Range(2, 4).Select(c => cell(book.GetSheetAt(3), 16, c)));
            // 系统图：写入的那张 JPEG
            Assert.Equal(File.ReadAllBytes(_image).Length, Assert.Single(book.GetAllPictures().Cast<HSSFPictureData>()).Data.Length);
            Assert.Empty(_shown);
        }

        [Fact]
        public void Word_HasTheOutdoorAndIndoorModelsAndTheSystemPicture()
        {
            string file = ExportOne(false, true, false, false);

            // Word file name starts with the floor name.
            Assert.Matches(@"System1\d{14}\.doc$", file);
            XWPFDocument doc;
            using (FileStream fs = File.OpenRead(file))
                doc = new XWPFDocument(fs);
            // Paragraph texts and every table cell text, in one list.
            List<string> text = doc.Paragraphs.Select(p => p.Text)
                .Concat(doc.Tables.SelectMany(t => t.Rows).SelectMany(r => r.GetTableCells()).Select(c => c.GetText())).ToList();
            Assert.Contains("Office_ODU", text);
            Assert.Contains("VX-224", text);
            Assert.Contains("IH-90", text);
            Assert.Contains("IH-112", text);
            // 系统配管图：写入的那张 JPEG
            Assert.Contains(doc.AllPictures, pic => pic.Data.Length == File.ReadAllBytes(_image).Length);
            // 各节都写成；只有封面的图标按 Application.StartupPath 读，xunit 里那是运行器的目录
            Assert.Equal(Logo("VALVAFEN.png") ? new string[0] : new[] { "导出Word方案书封面时出错!" }, _shown);
        }

        [Fact]
        public void Pdf_HasAPagePerSection_AndTheModelsInItsText()
        {
            // 选中的系统里前一个还没放室外机：跳过它，后面的系统照样导出
            List<string> files;
            // The first floor has no outdoor unit; it is skipped, so still exactly one file comes
            // back.
            using (FrmOutput form = new FrmOutput(_floor, new List<Floor> { new Floor { FloorName = "Empty", Num = 2 }, _floor }, _project))
                files = form.Export(_out, false, false, true, false);
            string file = Assert.Single(files);

            Assert.Matches(@"System1\d{14}\.pdf$", file);
            PdfReader reader = new PdfReader(file);
            try
            {
                // 首页、封面、机组、设定条件、系统设计、管路设计、部件选型、系统配管图各起一页
                Assert.True(reader.NumberOfPages >= 8, reader.NumberOfPages + " pages");
                string text = PdfText(reader);
                foreach (string expected in new[] { "Office_ODU", "VX-224", "IH-90", "IH-112" })
                    Assert.Contains(expected, text);
                // 连接管表：室外机出口一行按表头依次是液管、气管（高压，热泵机组没有）、气管（低压）
                List<string> cells = text.Split('\n').Select(l => l.Trim()).Where(l => l != "").ToList();
                // The three lines after "System1_1": liquid 9.52, "-" for the high-pressure gas
                // pipe, gas 19.05.
                Assert.Equal(new[] { "9.52", "-", "19.05" }, cells.Skip(cells.IndexOf("System1_1") + 1).Take(3));
            }
            finally
            {
                // Closed in finally even when an assertion fails.
                reader.Close();
            }
            // 各节都写成；只有首页和封面的图标按 Application.StartupPath 读，xunit 里那是运行器的目录
            Assert.Equal((Logo("ExportCoverCompany.png") ? new string[0] : new[] { "导出PDF方案书首页时出错!" })
                .Concat(Logo("VALVAFEN.png") ? new string[0] : new[] { "导出PDF方案书封面时出错!" }), _shown);
        }

        [Fact]
        public void Cad_InsertsTheOutdoorUnitBranchAndIndoorUnitsWithTheirModels()
        {
            // 室内机的型号经 FrmIDAC 和自动选型选定，只在 View_IDUS 里
            string file = ExportOne(false, false, false, true);

            // The CAD export writes a text file named after the floor into _out.
            Assert.Equal(Path.Combine(_out, "System1.dwg.txt"), file);
            string[] lines = File.ReadAllLines(file);
            // INSERT <句柄> <块> ...，随后 ATTRIB <句柄> <标记>=<值>
            Func<string, List<string>> blocks = name => lines.Where(l => l.Split(' ')[0] == "INSERT" && l.Split(' ')[2] == name)
                .Select(l => string.Join(" ", lines.Where(a => a.StartsWith("ATTRIB " + l.Split(' ')[1] + " ")).Select(a => a.Split(new[] { ' ' }, 3)[2]))).ToList();
            Assert.Equal(new[] { "MODEL=VX-224" }, blocks("ODUS"));
            BranchUnit branch = Assert.Single(_floor.BranchUnitList);
            // The branch model comes from SelectorCalc in the constructor.
            Assert.False(string.IsNullOrEmpty(branch.Model));
            Assert.Equal(new[] { "ID=" + branch.BranchFlag + " FQ=" + branch.Model }, blocks("Branch"));
            Assert.Equal(new[] { "XJ=1.5 XS=3 ROOMNO=IH-90 FUSECAP=16A", "XJ=1.5 XS=3 ROOMNO=IH-112 FUSECAP=16A" }, blocks("IDUS"));
            Assert.Single(blocks("Breaker"));
            // 冷媒管（虚线）：室外机到分歧管、分歧管到第一台内机各一段，到第二台内机折成三段
            Assert.Equal(5, lines.Count(l => l.StartsWith("LINE ") && l.EndsWith(" HIDDEN")));
            // One 3x2 table whose first cell holds the system name.
            Assert.Contains(lines, l => l.StartsWith("TABLE ") && l.EndsWith(" 3x2"));
            Assert.Contains(lines, l => l.StartsWith("CELL ") && l.EndsWith(" 0,0 System1"));
        }

        // ---- 配件清单 ----

        [Fact]
        public void PartsList_ExportsEachIndoorUnitWithItsControllers()
        {
            string file = Path.Combine(_dir, "parts.xlsx");
            using (FrmPartsList form = new FrmPartsList(_project))
            {
                // Shown before the handler runs; _saveAs is set so the save dialog inside the
                // handler receives the file.
                form.Show();
                _saveAs = file;
                // Handler invoked through reflection with a null sender and empty event arguments.
                typeof(FrmPartsList).GetMethod("btnExport_Click", Any).Invoke(form, new object[] { null, EventArgs.Empty });
            }

            HSSFWorkbook book;
            using (FileStream fs = File.OpenRead(file))
                book = new HSSFWorkbook(fs);
            ISheet sheet = book.GetSheetAt(0);
            // Seven columns joined by "|"; a missing cell gives null, which string.Join writes as
            // empty.
            Func<int, string> row = r => string.Join("|", Enumerable.Range(0, 7).Select(c => sheet.GetRow(r).GetCell(c)?.ToString()));
            Assert.Equal("配件清单", sheet.GetRow(0).GetCell(0).StringCellValue);
            Assert.Equal("系统标识|内机型号|内机标识|遥控器|线控器|遥控接收灯板|集中控制方案", row(1));
            // Expected identifiers are the units' SystemNum values, in the order the room lists
            // them.
            List<string> units = _floor.AllRoomUnit[0].ListViewIDUS.Select(v => v.IN_Unit.SystemNum).ToList();
            Assert.Equal(new[]
            {
                "System1|IH-90|" + units[0] + "|YK-10 x 2|||",
                "System1|IH-112|" + units[1] + "||||",
            }, Enumerable.Range(2, sheet.LastRowNum - 1).Select(row));
            Assert.Empty(_shown);
        }
    }
}
