/*
 * Reads and writes legacy binary .xls workbooks through NPOI's HSSF model. Export lays a DataTable
 * out under a merged title row and a column-name row, sizing columns from their longest text.
 * Import and ImportExcel read a sheet back into a table of string columns. ExprotProjectReport
 * opens a language-specific template, clones its six per-floor sheets once for each extra floor,
 * then fills the cover and each floor's sheets through the private Output*Toexcel methods and
 * embeds a floor image. Those writers and ExprotParameterTable address template cells by fixed row
 * and column, grow lists with MyInsertRow, and carry a running count of inserted rows so that
 * later fixed positions move down with them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Data;
using System.Diagnostics;
using VALVAFEN.Room;
using VALVAFEN.Project;
using VALVAFEN.ModelView;
using AlteVan;
using VALVAFEN.Common;
using VALVAFEN.ACSystem;
using VALVAFEN.Forms;
using DSIdus = AlteVan.db5DataSet.idusRow;
using DSOdus = AlteVan.db5DataSet.odusRow;
namespace GarsaLin.Common
{
    /// <summary>
    /// All members are static and the class holds no fields, so each call builds its own workbook.
    /// The report writers also read application-wide settings such as LocalSetting.SettingPar and
    /// View_Common.CurProjectInfo, so their output depends on that state at call time.
    /// </summary>
    public class NPOIHelper
    {
        /// <summary>
        /// Builds the workbook in memory with the two-argument overload and then copies its bytes
        /// to strFileName. FileMode.Create replaces an existing file of that name, and the folder
        /// in the path must already exist.
        /// </summary>
        public static void Export(DataTable dtSource, string strHeaderText, string strFileName)
        {
            using (MemoryStream ms = Export(dtSource, strHeaderText))
            {
                using (FileStream fs = new FileStream(strFileName, FileMode.Create, FileAccess.Write))
                {
                    // ToArray returns the whole buffer no matter where the stream's position is,
                    // so the reset to 0 done by the overload does not matter here.
                    byte[] data = ms.ToArray();
                    fs.Write(data, 0, data.Length);
                    fs.Flush();
                }
            }
        }
        /// <summary>
        /// Returns a stream positioned at 0, which the caller owns and must dispose. Rows go onto
        /// the first sheet. After 65533 data rows (sheet rows 2 to 65534), rowIndex reaches 65535
        /// and a new sheet starts with its own title row and column-name row.
        /// </summary>
        public static MemoryStream Export(DataTable dtSource, string strHeaderText)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet1 = workbook.CreateSheet();

            //自定义样式
            ICellStyle dateStyle = workbook.CreateCellStyle();
            // Created once and assigned to every DateTime cell of every sheet, so all dates share
            // one style record.
            IDataFormat format = workbook.CreateDataFormat();
            dateStyle.DataFormat = format.GetFormat("yyyy-mm-dd");

            // Widths are measured in bytes under code page 936, a double-byte Chinese encoding, so
            // a Chinese character counts as two units and an ASCII character as one. Each entry
            // starts with the byte length of its column name.
            int[] arrColWidth = new int[dtSource.Columns.Count];
            foreach (DataColumn item in dtSource.Columns)
            {
                arrColWidth[item.Ordinal] = Encoding.GetEncoding(936).GetBytes(item.ColumnName.ToString()).Length;
            }
            // Widens each column to its longest cell text across all rows before any sheet is
            // written, so every sheet of a multi-sheet export gets the same widths. Example: a
            // column named 'Name' (4 bytes) holding '空调' (4 bytes) and 'Outdoor' (7 bytes) ends at
            // 7.
            for(int i = 0; i < dtSource.Rows.Count; i++)
            {
                for(int j = 0; j < dtSource.Columns.Count; j++)
                {
                    int intTemp = Encoding.GetEncoding(936).GetBytes(dtSource.Rows[i][j].ToString()).Length;
                    if (intTemp > arrColWidth[j])
                    {
                        arrColWidth[j] = intTemp;
                    }
                }
            }
            // rowIndex is the next sheet row to write. A value of 0 means no header block has been
            // written yet, and it is set to 2 after each header block.
            int rowIndex = 0;
            foreach(DataRow row in dtSource.Rows)
            {
                #region 新建表，填充表头，填充列头，样式

                // True for the first data row, and again once the current sheet has used rows 0 to
                // 65534. Either way the title row and the column-name row are written before the
                // data row.
                if (rowIndex == 65535 || rowIndex == 0)
                {
                    if (rowIndex != 0)
                    {
                        // The first sheet already exists, so only a rollover adds a sheet. From
                        // then on, sheet1 points at the new sheet for every following write.
                        sheet1 = workbook.CreateSheet();
                    }
                    #region 表头及样式
                    {
                        IRow headerRow = sheet1.CreateRow(0);
                        headerRow.HeightInPoints = 25;
                        headerRow.CreateCell(0).SetCellValue(strHeaderText);

                        ICellStyle headStyle = workbook.CreateCellStyle();
                        headStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                        IFont font = workbook.CreateFont();
                        font.FontHeightInPoints = 20;
                        font.Boldweight = 700;
                        headStyle.SetFont(font);
                        headerRow.GetCell(0).CellStyle = headStyle;
                        // The title cell is merged from column 0 to the table's last column, so
                        // the centred title spans the whole table.
                        sheet1.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(0, 0, 0, dtSource.Columns.Count - 1));
                    }
                    #endregion


                    #region 列头及样式
                    {
                        IRow headerRow = sheet1.CreateRow(1);
                        ICellStyle headStyle = workbook.CreateCellStyle();
                        headStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                        IFont font = workbook.CreateFont();
                        font.FontHeightInPoints = 10;
                        font.Boldweight = 700;
                        headStyle.SetFont(font);


                        foreach (DataColumn column in dtSource.Columns)
                        {
                            // Each column name gets the bold centred style. The width is then set
                            // to (bytes + 1) * 256, because NPOI counts widths in 1/256 of a
                            // character. A 7-byte longest value gives 2048, which leaves room for
                            // 8 characters.
                            headerRow.CreateCell(column.Ordinal).SetCellValue(column.ColumnName);
                            headerRow.GetCell(column.Ordinal).CellStyle = headStyle;

                            //设置列宽
                            sheet1.SetColumnWidth(column.Ordinal, (arrColWidth[column.Ordinal] + 1) * 256);
                        }
                    }
                    #endregion

                    // Data starts below the title at row 0 and the column names at row 1.
                    rowIndex = 2;
                }
                #endregion


                #region 填充内容
                IRow dataRow = sheet1.CreateRow(rowIndex);
                foreach (DataColumn column in dtSource.Columns)
                {
                    ICell newCell = dataRow.CreateCell(column.Ordinal);

                    // Every value goes through ToString and is then parsed back by the column's
                    // declared type. A DBNull value becomes an empty string here, so it fails to
                    // parse and falls back to the default: 0, false, or DateTime.MinValue for
                    // dates.
                    string drValue = row[column].ToString();

                    // The switch uses the column's declared DataType, not the runtime type of the
                    // value. Any type not listed, such as Guid or Char, is written as an empty
                    // string cell.
                    switch (column.DataType.ToString())
                    { 
                        case "System.String":

                            newCell.SetCellValue(drValue);
                            break;
                        case "System.DateTime":
                            DateTime dateV;
                            // TryParse reads the current culture's format, which is the same
                            // format ToString produced. On failure, dateV stays DateTime.MinValue
                            // and is still written with the date style.
                            DateTime.TryParse(drValue, out dateV);
                            newCell.SetCellValue(dateV);

                            newCell.CellStyle = dateStyle;//格式化显示
                            break;
                        case "System.Boolean":
                            bool boolV = false;
                            bool.TryParse(drValue, out boolV);
                            newCell.SetCellValue(boolV);
                            break;
                        case "System.Int16":
                        case "System.Int32":
                        case "System.Int64":
                        case "System.Byte":
                            // Byte and the three signed integer types are all parsed as int and
                            // written as a numeric cell.
                            int intV = 0;
                            int.TryParse(drValue, out intV);
                            newCell.SetCellValue(intV);
                            break;
                        case "System.Decimal":
                        case "System.Double":
                            // Decimal values pass through their text into a double, so digits
                            // beyond double precision are rounded.
                            double doubV = 0;
                            double.TryParse(drValue, out doubV);
                            newCell.SetCellValue(doubV);
                            break;
                        case "System.DBNull":
                            newCell.SetCellValue("");
                            break;
                        default:
                            newCell.SetCellValue("");
                            break;
                    }

                }
                #endregion

                rowIndex++;
            }
            // Write serializes the whole workbook, including every rollover sheet. Position is
            // then reset so the caller can read from the start.
            MemoryStream ms = new MemoryStream();
            workbook.Write(ms);
            ms.Flush();
            ms.Position = 0;

            return ms;
        }

        /// <summary> 
        /// 导入exl表格
        /// </summary> 
        /// <param name="strFileName">Excel文件路径</param> 
        /// <returns></returns> 
        public static DataTable Import(string strFileName)
        {
            // Reads only the first sheet. Row 0 supplies the column names, and each later physical
            // row becomes one DataRow holding the cells' text.
            DataTable dt = new DataTable();

            HSSFWorkbook hssfworkbook;
            // The file is closed as soon as the workbook has been parsed into memory, and every
            // later read works on that in-memory copy.
            using (FileStream file = new FileStream(strFileName, FileMode.Open, FileAccess.Read))
            {
                hssfworkbook = new HSSFWorkbook(file);
            }
            ISheet sheet = hssfworkbook.GetSheetAt(0);

            System.Collections.IEnumerator rows = sheet.GetRowEnumerator();

            IRow headerRow = sheet.GetRow(0);
            // LastCellNum is one past the last used cell index, so a header with cells 0 to 4
            // gives 5 columns. A gap inside the header still creates a column.
            int cellCount = headerRow.LastCellNum;
            for (int j = 0; j < cellCount; j++)
            {
                ICell cell = headerRow.GetCell(j);
                // Every column is typed string; a missing header cell (null) gets a default
                // column name, and duplicate header text makes Columns.Add throw.
                dt.Columns.Add(cell == null ? null : cell.ToString(), typeof(string));
            }
            // Starts right after the sheet's first physical row. Rows that HSSF doesn't store,
            // such as blank lines, return null and add no DataRow.
            for (int i = (sheet.FirstRowNum + 1); i <= sheet.LastRowNum; i++)
            {
                IRow row = sheet.GetRow(i);
                if (row == null)
                    continue;

                DataRow dataRow = dt.NewRow();
                // Cells at or beyond the header's width are ignored, and missing cells leave their
                // column DBNull. Each stored value is the cell's ToString text.
                for (int j = row.FirstCellNum; j < cellCount; j++)
                {
                    if (row.GetCell(j) != null)
                        dataRow[j] = row.GetCell(j).ToString();
                }
                dt.Rows.Add(dataRow);
            }

            return dt;
        }

        public static DataTable ImportExcel(string strFileName)
        {
            // Builds a table from the first sheet that has a header at row index 3. Each distinct
            // non-empty header cell becomes a string column, and sheet row j maps to table row j -
            // 3.
            DataTable dt = new DataTable();
            HSSFWorkbook hssfworkbook;
            using (FileStream file = new FileStream(strFileName, FileMode.Open, FileAccess.Read))
            {
                hssfworkbook = new HSSFWorkbook(file);
            }
            int SheetNo = 0;
            ISheet sheet;
            IRow headerRow;
            // Sheets are tried in order 0, 1, 2 and so on. A sheet without a stored row 3 is
            // passed over, and sheet and headerRow keep the first match.
            do
            {
                sheet = hssfworkbook.GetSheetAt(SheetNo);
                System.Collections.IEnumerator rows = sheet.GetRowEnumerator();
                headerRow = sheet.GetRow(3);
                SheetNo++;
            } while (headerRow == null) ;

            int cellCount = headerRow.LastCellNum;

            // Creates LastRowNum - 2 blank rows up front so that sheet rows 3 to LastRowNum can be
            // written by index. Example: LastRowNum 10 gives 8 table rows for sheet rows 3 to 10.
            for (int i = 0; i <= sheet.LastRowNum - 3; ++i)
            {
                DataRow row = dt.NewRow();
                dt.Rows.Add(row);
            }

            // Reads header cells only from index 2 up to cellCount - 3, so the first two and the
            // last two cell positions are left out. With cellCount 10, the columns come from
            // indexes 2 to 7.
            for (int i = 2; i < cellCount - 2; i++)
            {
                ICell cell = headerRow.GetCell(i);
                if (cell == null || cell.ToString() == string.Empty)
                    continue;
                // When header text repeats, the first column with that name wins and every later
                // column of the same name is skipped entirely.
                if (dt.Columns.Contains(cell.ToString()))
                    continue;
                dt.Columns.Add(cell.ToString());
                // j starts at the header row itself, so table row 0 receives the header texts and
                // the data begins at table row 1.
                for (int j = 3; j <= sheet.LastRowNum; j++)
                { 
                    IRow row = sheet.GetRow(j);
                    if (row == null)
                        continue;
                    if (row.GetCell(i) != null)
                    {
                        // Forcing the string type lets StringCellValue return numeric cells as
                        // text. This changes only the in-memory workbook, not the file on disk.
                        row.GetCell(i).SetCellType(CellType.String);
                        dt.Rows[j - 3][cell.ToString()] = row.GetCell(i).StringCellValue;
                    }
                }

            }
            return dt;
        }

        /// <summary>
        /// 选型报告导出至Excel
        /// </summary>
        /// <param name="listfloor"></param>
        /// <param name="project"></param>
        /// <param name="destMemoryPath">输出文件夹（以路径分隔符结尾），不给则为 My Projects</param>
        public static void ExprotProjectReport(List<Floor> listfloor, ProjectInfo project, string destMemoryPath = null)
        {
            // Returns without output when either argument is null. The list must also hold at
            // least one floor, because the cover reads listfloor[0].
            if (listfloor == null || project == null)
                return;

            string strExcelTemplate;
            bool IsCN = true;
            // Any language setting other than lang-zh selects the English template and English
            // labels for the whole report.
            if (LocalSetting.SettingPar.Language != "lang-zh")
                IsCN = false;
            if (IsCN)
            {
                strExcelTemplate = AppDomain.CurrentDomain.BaseDirectory + "template\\ProjectReport_CN.xls";
            }
            else
            {
                strExcelTemplate = AppDomain.CurrentDomain.BaseDirectory + "template\\ProjectReport_EN.xls";
            }
            string strtempExcel = AppDomain.CurrentDomain.BaseDirectory + "temp\\Output\\ProjectReport.xls";//项目临时文件夹下Output模板

            string paintfile;

            // The file name carries the date and time to the second. Two exports within the same
            // second target the same file, and the later one replaces the earlier.
            string strOutPutExcel = "ProjectReport" + DateTime.Now.ToString("yyyyMMdd") + DateTime.Now.ToString("HHmmss") + ".xls";

            string strMemory = "My Projects\\";
            // With no folder given, the report goes to My Projects under the application base
            // directory. The path is joined by plain concatenation, so a folder the caller passes
            // must end with a separator.
            destMemoryPath = destMemoryPath ?? AppDomain.CurrentDomain.BaseDirectory + strMemory;//项目文件夹

            if (!Directory.Exists(destMemoryPath))
            {
                Directory.CreateDirectory(destMemoryPath);
            }

            string destProjectPath = destMemoryPath + strOutPutExcel;

            //新建NPOI空间
            try
            {
                // Overwrites any earlier copy in temp\Output. The workbook below is still read
                // from the template path itself.
                File.Copy(strExcelTemplate, strtempExcel, true);

                using (FileStream fsRead = File.OpenRead(strExcelTemplate))
                {
                    HSSFWorkbook xssfworkbook = new HSSFWorkbook(fsRead);
                    // Sheet 0 is the cover, and sheets 1 to 6 hold one floor's pages. Each extra
                    // floor appends clones of those six in the same order, so floor k uses sheets
                    // k*6+1 to k*6+6; with three floors the workbook has 19 sheets. All cloning
                    // happens before any filling, so every clone is a blank copy of the template
                    // pages.
                    if (listfloor.Count > 1)
                    {
                        for (int floorIndex = 1; floorIndex < listfloor.Count; floorIndex++)
                        {
                            ISheet sheetTemp_Member;  //临时的sheet
                            sheetTemp_Member = xssfworkbook.CloneSheet(1);

                            ISheet sheetTemp_Condition;  //临时的sheet
                            sheetTemp_Condition = xssfworkbook.CloneSheet(2);

                            ISheet sheetTemp_System;  //临时的sheet
                            sheetTemp_System = xssfworkbook.CloneSheet(3);

                            ISheet sheetTemp_Piping;  //临时的sheet
                            sheetTemp_Piping = xssfworkbook.CloneSheet(4);

                            ISheet sheetTemp_SPEC;  //临时的
                            sheetTemp_SPEC = xssfworkbook.CloneSheet(5);

                            ISheet sheetTemp_Picture;  //临时的
                            sheetTemp_Picture = xssfworkbook.CloneSheet(6);
                        }
                    }
                    //临时文件
                    //全局数据
                    ISheet sheetCover = xssfworkbook.GetSheetAt(0);
                    // The cover is filled once, from the project data, with the first floor passed
                    // along.
                    OutputCoverToexcel(listfloor[0], project, sheetCover);

                    // Each floor writes into its own block of six sheets, computed from floorIndex
                    // to match the clone order above: proposal, conditions, system, piping,
                    // wiring, then the image sheet.
                    for (int floorIndex = 0; floorIndex < listfloor.Count; floorIndex++)
                    {
                        //3、设置需要写入的sheet
                        Floor floor = listfloor[floorIndex];

                        ISheet sheetProposal = xssfworkbook.GetSheetAt(floorIndex * 6 + 1);
                        OutputProposalToexcel(floor, project, sheetProposal, IsCN);

                        ISheet sheetCondition = xssfworkbook.GetSheetAt(floorIndex * 6 + 2);
                        OutputConditionToexcel(floor, project, sheetCondition);

                        ISheet sheetSystem = xssfworkbook.GetSheetAt(floorIndex * 6 + 3);
                        OutputSystemToexcel(floor, project, sheetSystem);

                        ISheet sheetPiping = xssfworkbook.GetSheetAt(floorIndex * 6 + 4);
                        OutputPipingToexcel(floor, project, sheetPiping);

                        ISheet sheetSPEC = xssfworkbook.GetSheetAt(floorIndex * 6 + 5);
                        OutputSPECToexcel(floor, project, sheetSPEC, IsCN);

                        //3.1、画图
                        #region 气管颜色、简易表格图片绘制
                        paintfile = AppDomain.CurrentDomain.BaseDirectory + "temp\\Output\\" + floor.FloorId + ".jpg";

                        //输出图片
                        ISheet sheetRealImage = xssfworkbook.GetSheetAt(floorIndex * 6 + 6);

                        // The floor image must already exist as FloorId.jpg in temp\Output. If it
                        // is missing, ReadAllBytes throws and the export stops before any report
                        // file is written.
                        byte[] bytes = File.ReadAllBytes(paintfile);
                        // Mono 的 GDI+ 写 JPEG 不记分辨率（JFIF 密度单位 0、密度 1:1），Resize 会按 1 dpi
                        // 把图放大 96 倍；这里按 96 dpi 记入
                        if (bytes.Length > 17 && Encoding.ASCII.GetString(bytes, 6, 4) == "JFIF" && bytes[13] == 0)
                        {
                            // In the JFIF header, byte 13 is the density unit (1 means dots per
                            // inch), and bytes 14–15 and 16–17 are the big-endian X and Y
                            // densities. Only the low bytes are set, since a 1:1 density leaves
                            // the high bytes 0. The length check keeps index 17 inside the array.
                            bytes[13] = 1;
                            bytes[15] = 96;
                            bytes[17] = 96;
                        }
                        // AddPicture stores the image bytes in the workbook and returns the index
                        // that the drawing refers to.
                        int pictureIdx = xssfworkbook.AddPicture(bytes, PictureType.JPEG);
                        HSSFPatriarch patriarch = (HSSFPatriarch)sheetRealImage.CreateDrawingPatriarch();
                        // Places the image's top-left corner at column 1, row 9 of the image
                        // sheet. Resize then recomputes the bottom-right from the picture's pixel
                        // size and resolution, so the far corner given here does not last.
                        HSSFClientAnchor anchor = new HSSFClientAnchor(0, 0, 1023, 0, 1, 9, 2, 11);
                        HSSFPicture picture = (HSSFPicture)patriarch.CreatePicture(anchor, pictureIdx);
                        picture.Resize();
                        #endregion
                    }
                    // Create truncates a file of the same name, so no old bytes are left behind.
                    using (FileStream fs = File.Create(destProjectPath))
                    {
                        xssfworkbook.Write(fs);
                    }

                }
                // Opens the result with whatever program the shell associates with .xls. Without
                // one (no xdg-open handler on Linux) the file is only written; the caller tells
                // where it is.
                try
                {
                    Process.Start(destProjectPath);
                }
                catch (System.ComponentModel.Win32Exception)
                {
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing template, missing image or locked output file,
                // reaches the caller as the same exception object.
                throw ex;
            }
        }
        /// <summary>
        /// 封面
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="project"></param>
        /// <param name="sheet"></param>
        private static void OutputCoverToexcel(Floor currChooseFloor, ProjectInfo project, ISheet sheet)
        {
            // Fills column 6 of rows 19 to 25 on the cover and writes '-' for every empty value,
            // so no field is left blank. Row 24 is always '-'.
            if (string.IsNullOrEmpty(project.ProjectName))
            {
                SetCellValue(sheet, 19, 6, "-");
            }
            else
            {
                SetCellValue(sheet, 19, 6, project.ProjectName);
            }

            if (string.IsNullOrEmpty(project.OwnerAddr))
            {
                SetCellValue(sheet, 20, 6, "-");
            }
            else
            {
                SetCellValue(sheet, 20, 6, project.OwnerAddr);
            }

            if (string.IsNullOrEmpty(project.ThePerson.Name))
            {
                SetCellValue(sheet, 21, 6, "-");
            }
            else
            {
                SetCellValue(sheet, 21, 6, project.ThePerson.Name);
            }

            if (string.IsNullOrEmpty(project.OwnerRoomNum))
            {
                SetCellValue(sheet, 22, 6, "-");
            }
            else
            {
                SetCellValue(sheet, 22, 6, project.OwnerRoomNum);
            }

            if (string.IsNullOrEmpty(project.DateCreate.ToString()))
            {
                SetCellValue(sheet, 23, 6, "-");
            }
            else
            {
                // ToShortDateString follows the current culture's short date pattern.
                SetCellValue(sheet, 23, 6, project.DateCreate.ToShortDateString());

            }

            SetCellValue(sheet, 24, 6, "-");

            if (string.IsNullOrEmpty(project.Remark))
            {
                SetCellValue(sheet, 25, 6, "-");
            }
            else
            {
                SetCellValue(sheet, 25, 6, project.Remark);
            }


        }

        /// <summary>
        /// 方案信息、配置方案表格输出
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="project"></param>
        /// <param name="sheetProposal"></param>
        /// <param name="IsCN"></param>
        private static void OutputProposalToexcel(Floor currChooseFloor, ProjectInfo project, ISheet sheetProposal, bool IsCN)
        {
            // nextRow is the next sheet row to fill, and intExtend counts the rows inserted so
            // far. The later sections sit at fixed template rows 14, 18 and 22, each shifted down
            // by intExtend.
            int nextRow = 8;
            int intExtend = 0;//当前插入行数
            //ODU
            Dictionary<string, int> dictODAC = new Dictionary<string, int>();

            // Counts outdoor units per model. Units with no model are ignored, so they take no
            // row.
            foreach (var item in currChooseFloor.ODACUnitList)
            {
                if (string.IsNullOrEmpty(item.Model))
                    continue;

                if (dictODAC.Keys.Contains(item.Model))
                {
                    dictODAC[item.Model] = dictODAC[item.Model] + 1;
                }
                else
                {
                    dictODAC.Add(item.Model, 1);
                }
            }
            foreach(var dODAC in dictODAC)
            {
                // The first outdoor models go to rows 8, 9 and 10 as they stand. From row 11 on, a
                // row is first inserted with the style of the row above. Example: four models fill
                // rows 8 to 11 and leave intExtend at 1.
                if (nextRow > 10)
                {
                    IRow headerRow = sheetProposal.GetRow(nextRow - 1);
                    MyInsertRow(sheetProposal, nextRow, 1, headerRow);
                    intExtend++;
                }
                //如果不是在有注释栏那行（9）写入，则需要调整注释栏格式
                SetCellValue(sheetProposal, nextRow, 1, dODAC.Value.ToString());
                SetCellValue(sheetProposal, nextRow, 2, dODAC.Key);
                // The sub-series shown is the one of the first unit in the list with this model.
                SetCellValue(sheetProposal, nextRow, 3, currChooseFloor.ODACUnitList.Find(p => p.Model == dODAC.Key).SubSerial);
                nextRow++;
            }
            //IDU
            Dictionary<string, int> dicIdus = new Dictionary<string, int>();
            Dictionary<string, string> dicIdusSubSerialEN = new Dictionary<string, string>();
            foreach (var unit in currChooseFloor.AllRoomUnit)
            {
                foreach (View_IDUS idu in unit.ListViewIDUS)
                {
                    if (idu.SelectedModelItem == null)
                        continue;

                    DSIdus dsIdu = idu.GetSelectModelItem();
                    // The series text follows the report language and is kept from the first
                    // indoor unit seen for each customer model name.
                    string strSerial = IsCN ? idu.IN_Unit.SubSerial : idu.IN_Unit.SubSerialEN;
                    if (dsIdu == null)
                        continue;
                    string strIduKey = string.Empty;
                    // Indoor units are grouped by customer model name rather than by room, so
                    // identical models in different rooms share one row with a summed count.
                    strIduKey = dsIdu.NameCustomer;

                    if (dicIdus.Keys.Contains(strIduKey))
                    {
                        dicIdus[strIduKey] = dicIdus[strIduKey] + 1;
                    }
                    else
                    {
                        dicIdus.Add(strIduKey, 1);
                        dicIdusSubSerialEN.Add(strIduKey, strSerial);
                    }
                }
            }

            foreach (var dIDU in dicIdus)
            {
                // The indoor list continues right below the outdoor rows but inserts from row 10
                // on. Example: with one outdoor model at row 8, the first indoor model lands on
                // row 9, and later ones on inserted rows 10, 11 and so on.
                if (nextRow > 9)
                {
                    IRow headerRow = sheetProposal.GetRow(nextRow - 1);
                    MyInsertRow(sheetProposal, nextRow, 1, headerRow);
                    intExtend++;
                }
                //如果不是在有注释栏那行（9）写入，则需要调整注释栏格式
                SetCellValue(sheetProposal, nextRow, 1, dIDU.Value.ToString());
                SetCellValue(sheetProposal, nextRow, 2, dIDU.Key);
                SetCellValue(sheetProposal, nextRow, 3, dicIdusSubSerialEN[dIDU.Key]);
                nextRow++;
            }
            //转换继电器
            Dictionary<string, int> dicHasMode = new Dictionary<string, int>();
            // Counts mode-convert units per model, skipping any unit without a model.
            foreach (var item in currChooseFloor.ModeConvertUnitList)
            {
                if (string.IsNullOrEmpty(item.Model))
                    continue;

                if (dicHasMode.Keys.Contains(item.Model))
                {
                    dicHasMode[item.Model] = dicHasMode[item.Model] + 1;
                }
                else
                {
                    dicHasMode.Add(item.Model, 1);
                }
            }
            var str = string.Empty;
            // Each relay model is always inserted at 14 + intExtend, styled like the row currently
            // at index 9. intExtend then advances, so consecutive models land on consecutive new
            // rows. The Sort text comes from the first unit of that model, in the report language.
            foreach (var dODAC in dicHasMode)
            {
                if (IsCN)
                {
                    str = currChooseFloor.ModeConvertUnitList.Find(p => p.Model == dODAC.Key).Sort;
                }
                else
                {
                    str = currChooseFloor.ModeConvertUnitList.Find(p => p.Model == dODAC.Key).SortEN;
                }
                IRow headerRow = sheetProposal.GetRow(9);
                MyInsertRow(sheetProposal, 14 + intExtend, 1, headerRow);
                SetCellValue(sheetProposal, 14 + intExtend, 1, dODAC.Value.ToString());
                SetCellValue(sheetProposal, 14 + intExtend, 2, dODAC.Key);
                SetCellValue(sheetProposal, 14 + intExtend, 3, str);
                intExtend++;
                nextRow++;
            }

            //遥控器组件
            Dictionary<string, int> dicControl = new Dictionary<string, int>();
            List<IdacController> listIdacController = new List<IdacController>();
            foreach (var unit in currChooseFloor.AllRoomUnit)
            {
                foreach (var idu in unit.ListViewIDUS)
                {
                    foreach (var idc in idu.IdacControllerList)
                    {
                        // Controllers without a name, and those marked standard, are left out.
                        // Quantities of a repeated non-standard name are summed. Example: two
                        // indoor units, each with one of the same wired controller, give 2.
                        if (string.IsNullOrEmpty(idc.ControllerName))
                            continue;
                        if (dicControl.Keys.Contains(idc.ControllerName) && !idc.IsStandard)
                        {
                            dicControl[idc.ControllerName] = dicControl[idc.ControllerName] + idc.Quantity;
                        }
                        else
                        {
                            if (idc.IsStandard)//选择标配的室内机时，遥控器显示出来即是标配，只在参数对应表中显示
                            {
                                continue;
                            }

                            // listIdacController keeps the first non-standard controller of each
                            // name, so its type can be looked up when the row is written.
                            listIdacController.Add(idc);
                            dicControl.Add(idc.ControllerName, idc.Quantity);
                        }
                    }
                }
            }

            foreach (var dContral in dicControl)
            {
                IRow headerRow = sheetProposal.GetRow(9);
                MyInsertRow(sheetProposal, 18 + intExtend, 1, headerRow);
                int controllerType = listIdacController.Find(p => p.ControllerName == dContral.Key).ControllerType;
                string strComponents = "";
                // Types 1, 2 and 3 get a localized label. Any other type leaves column 3 empty.
                switch (controllerType)
                {
                    case 1:
                        strComponents = IsCN ? "遥控器" : "Remote Controller";
                        break;
                    case 2:
                        strComponents = IsCN ? "线控器" : "Wired controller";
                        break;
                    case 3:
                        strComponents = IsCN ? "遥控接收灯版" : "Light receiver board ";
                        break;
                }
                SetCellValue(sheetProposal, 18 + intExtend, 1, dContral.Value.ToString());
                SetCellValue(sheetProposal, 18 + intExtend, 2, dContral.Key);
                SetCellValue(sheetProposal, 18 + intExtend, 3, strComponents);
                nextRow++;
                intExtend++;
            }

            //集中控制器
            Dictionary<string, int> dicGroup = new Dictionary<string, int>();
            var listGroup = new List<Group>();
            var groupList = project.groupList;
            // Central controllers come from the project rather than the floor, so every floor's
            // proposal sheet lists the same groups. Groups are counted per ControlModel, and the
            // first group of each model supplies the Control text.
            if (groupList != null && groupList.Count > 0)
            {
                foreach (var group in groupList)
                {
                    if (dicGroup.Keys.Contains(group.ControlModel))
                    {
                        dicGroup[group.ControlModel] = dicGroup[group.ControlModel] + 1;
                    }
                    else
                    {
                        listGroup.Add(group);
                        dicGroup.Add(group.ControlModel, 1);
                    }
                }

                foreach (var dc in dicGroup)
                {
                    IRow headerRow = sheetProposal.GetRow(9);
                    // Each model is inserted at 22 + intExtend, and intExtend is not advanced in
                    // this loop. Every insert therefore goes to that same row and pushes the
                    // previously written one down.
                    MyInsertRow(sheetProposal, 22 + intExtend, 1, headerRow);
                    string strControl = listGroup.Find(p => p.ControlModel == dc.Key).Control;
                    SetCellValue(sheetProposal, 22 + intExtend, 1, dc.Value.ToString());
                    SetCellValue(sheetProposal, 22 + intExtend, 2, dc.Key);
                    SetCellValue(sheetProposal, 22 + intExtend, 3, strControl);
                }
            }
        }

        /// <summary>
        /// 会话条件表格输出
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="project"></param>
        /// <param name="sheetCondition"></param>
        private static void OutputConditionToexcel(Floor currChooseFloor, ProjectInfo project, ISheet sheetCondition)
        {
            // Unit labels go into rows 10 and 17 in columns 2, 5 and 8. Rows 11 and 12 then get
            // cooling values and rows 18 and 19 heating values, each in the same three columns.
            LocalUnits strUnit = UnitConversion.GetUnitSymbol();

            SetCellValue(sheetCondition, 10, 2, strUnit.TemperatureUnitStr);
            SetCellValue(sheetCondition, 10, 5, strUnit.TemperatureUnitStr);
            SetCellValue(sheetCondition, 10, 8, "%");

            SetCellValue(sheetCondition, 17, 2, strUnit.TemperatureUnitStr);
            SetCellValue(sheetCondition, 17, 5, strUnit.TemperatureUnitStr);
            SetCellValue(sheetCondition, 17, 8, "%");

            //室内外设计干球湿球温度
            if (View_Common.CurProjectInfo.HeatingCool == 0)//制冷
            {
                // This branch and the two below pick values by
                // View_Common.CurProjectInfo.HeatingCool, not by the project argument. Each branch
                // writes all twelve value cells and uses '-' for the ones not used in that mode. A
                // mode other than 0, 1 or 2 leaves those rows as they are in the template.
                // Temperatures are converted to the output unit; humidity is written as stored.
                SetCellValue(sheetCondition, 11, 2, project.InDBT_C.ToOutputUnit(UnitCode.TemperatureUnit).ToString());
                SetCellValue(sheetCondition, 11, 5, project.InWBT_C.ToOutputUnit(UnitCode.TemperatureUnit).ToString());
                SetCellValue(sheetCondition, 11, 8, project.RelativeHumidity_C.ToString());

                SetCellValue(sheetCondition, 12, 2, project.OutDBT_C.ToOutputUnit(UnitCode.TemperatureUnit).ToString());
                SetCellValue(sheetCondition, 12, 5, "-");
                SetCellValue(sheetCondition, 12, 8, "-");

                SetCellValue(sheetCondition, 18, 2, "-");
                SetCellValue(sheetCondition, 18, 5, "-");
                SetCellValue(sheetCondition, 18, 8, "-");

                SetCellValue(sheetCondition, 19, 2, "-");
                SetCellValue(sheetCondition, 19, 5, "-");
                SetCellValue(sheetCondition, 19, 8, "-");
            }
            if (View_Common.CurProjectInfo.HeatingCool == 1)//制热
            {
                SetCellValue(sheetCondition, 11, 2, "-");
                SetCellValue(sheetCondition, 11, 5, "-");
                SetCellValue(sheetCondition, 11, 8, "-");

                SetCellValue(sheetCondition, 12, 2, "-");
                SetCellValue(sheetCondition, 12, 5, "-");
                SetCellValue(sheetCondition, 12, 8, "-");

                SetCellValue(sheetCondition, 18, 2, project.InDBT_H.ToOutputUnit(UnitCode.TemperatureUnit).ToString());
                SetCellValue(sheetCondition, 18, 5, "-");
                SetCellValue(sheetCondition, 18, 8, "-");

                SetCellValue(sheetCondition, 19, 2, project.OutDBT_H.ToOutputUnit(UnitCode.TemperatureUnit).ToString());
                SetCellValue(sheetCondition, 19, 5, project.OutWBT_H.ToOutputUnit(UnitCode.TemperatureUnit).ToString());
                SetCellValue(sheetCondition, 19, 8, project.RelativeHumidity_H.ToString());
            }
            if (View_Common.CurProjectInfo.HeatingCool == 2)//制冷制热
            {
                SetCellValue(sheetCondition, 11, 2, project.InDBT_C.ToOutputUnit(UnitCode.TemperatureUnit).ToString());
                SetCellValue(sheetCondition, 11, 5, project.InWBT_C.ToOutputUnit(UnitCode.TemperatureUnit).ToString());
                SetCellValue(sheetCondition, 11, 8, project.RelativeHumidity_C.ToString());

                SetCellValue(sheetCondition, 12, 2, project.OutDBT_C.ToOutputUnit(UnitCode.TemperatureUnit).ToString());
                SetCellValue(sheetCondition, 12, 5, "-");
                SetCellValue(sheetCondition, 12, 8, "-");

                SetCellValue(sheetCondition, 18, 2, project.InDBT_H.ToOutputUnit(UnitCode.TemperatureUnit).ToString());
                SetCellValue(sheetCondition, 18, 5, "-");
                SetCellValue(sheetCondition, 18, 8, "-");

                SetCellValue(sheetCondition, 19, 2, project.OutDBT_H.ToOutputUnit(UnitCode.TemperatureUnit).ToString());
                SetCellValue(sheetCondition, 19, 5, project.OutWBT_H.ToOutputUnit(UnitCode.TemperatureUnit).ToString());
                SetCellValue(sheetCondition, 19, 8, project.RelativeHumidity_H.ToString());
            }

            // Voltage comes from the model row of the first outdoor unit, so ViewODUSList must not
            // be empty. If that unit has no model row, the cell shows '-'.
            View_ODUS odus = currChooseFloor.ViewODUSList[0];
            DSOdus dsOdus = View_Common.GetOdusRow(odus.SelectedModelItem);
            if (dsOdus != null)//2019-09-16
                SetCellValue(sheetCondition, 23, 4, dsOdus.Volt + "V");
            else
                SetCellValue(sheetCondition, 23, 4, "-");

            // Frequency and refrigerant are written without conversion, with 'Hz' appended to the
            // frequency.
            SetCellValue(sheetCondition, 24, 4, project.Frequency + "Hz");
            SetCellValue(sheetCondition, 28, 4, currChooseFloor.Refrigerant);
        }

        /// <summary>
        /// 系统容量表输出
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="project"></param>
        /// <param name="sheetSystem"></param>
        private static void OutputSystemToexcel(Floor currChooseFloor, ProjectInfo project, ISheet sheetSystem)
        {
            LocalUnits strUnit = UnitConversion.GetUnitSymbol();
            View_ODUS odus = currChooseFloor.ViewODUSList[0];
            DSOdus dsOdus = View_Common.GetOdusRow(odus.SelectedModelItem);
            // The total indoor capacity uses the project argument's HeatingCool, while the mode
            // checks below read View_Common.CurProjectInfo.
            double IDUSAllCoolCap = View_Common.GetAllIDUSCap(currChooseFloor, (HeatingCool)project.HeatingCool).ToOutputUnit(UnitCode.CapacityUnit);
            // Without an outdoor model row, the whole capacity block is skipped, and rows 10 to 17
            // keep their template text apart from the unit labels.
            if (dsOdus != null)
            {
                double double_AllCoolCap;

                double_AllCoolCap = dsOdus.CoolCap.ToOutputUnit(UnitCode.CapacityUnit);
                SetCellValue(sheetSystem, 10, 1, double_AllCoolCap.ToString("F2") + strUnit.CapacityUnitStr);
                SetCellValue(sheetSystem, 10, 3, IDUSAllCoolCap.ToString("F2") + strUnit.CapacityUnitStr);
                // The load ratio is the indoor total over the outdoor cooling capacity, rounded to
                // a whole percent. Example: 33.60 over 28.00 gives 120%. A zero on either side
                // leaves the cell untouched, so neither 0% nor an infinite ratio is shown.
                if (double_AllCoolCap != 0 && IDUSAllCoolCap != 0)
                {
                    SetCellValue(sheetSystem, 10, 5, (IDUSAllCoolCap / double_AllCoolCap * 100).ToString("F0") + "%");
                }

                SetCellValue(sheetSystem, 16, 2, strUnit.CapacityUnitStr);
                SetCellValue(sheetSystem, 16, 3, strUnit.CapacityUnitStr);
                // The power values below go through the capacity unit conversion, so their columns
                // carry the capacity unit, as in the Word and PDF reports.
                SetCellValue(sheetSystem, 16, 4, strUnit.CapacityUnitStr);
                SetCellValue(sheetSystem, 16, 5, strUnit.CapacityUnitStr);

                string strModel = string.Empty;
                double dbResultPI, dbResultHPI;
                double dbRelativeEG_C, dbRelativeEG_H;
                string strInPowerC, strInPowerH;

                string strCoolAllC = "-";
                string strCoolAllH = "-";
                string strCoolEG = "-";
                string strEG = "-";
                string strPowerEG_C = "-";
                string strPowerEG_H = "-";

                dbResultPI = odus.ActualBurthen.ToOutputUnit(UnitCode.CapacityUnit);
                dbResultHPI = odus.ActualBurthenH.ToOutputUnit(UnitCode.CapacityUnit);

                // When Name is '-', NameCN is shown as the model instead.
                if (dsOdus.Name == "-")
                {
                    strModel = dsOdus.NameCN;
                }
                else
                {
                    strModel = dsOdus.Name;
                }
                SetCellValue(sheetSystem, 17, 1, strModel);
                //=================显示平均功耗=====================
                dbRelativeEG_C = dsOdus.RatedCoPower.ToOutputUnit(UnitCode.CapacityUnit);
                dbRelativeEG_H = dsOdus.RatedHtPower.ToOutputUnit(UnitCode.CapacityUnit);
                strCoolAllC = dsOdus.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                strCoolAllH = dsOdus.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");

                strCoolEG = "-";
                strEG = "-";
                strInPowerC = dbRelativeEG_C.ToString("F2");
                strInPowerH = dbRelativeEG_H.ToString("F2");
                // Each cell on row 17 reads 'rated/actual'. Cooling-only mode fills only the
                // actual cooling power, and heating-only mode only the actual heating power. Any
                // other mode fills both actual capacities and both actual powers. An actual power
                // of zero or less shows as '-'.
                if (View_Common.CurProjectInfo.HeatingCool == 0)
                {
                    strPowerEG_C = odus.ActualPI > 0 ? odus.ActualPI.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") : "-";
                    strEG = "-";
                    strPowerEG_H = "-";
                }
                else if (View_Common.CurProjectInfo.HeatingCool == 1)
                {
                    strCoolEG = "-";
                    strPowerEG_C = "-";
                    strPowerEG_H = odus.ActualPI_H > 0 ? odus.ActualPI_H.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") : "-";
                }
                else
                {
                    strCoolEG = dbResultPI.ToString("F2");
                    strEG = dbResultHPI.ToString("F2");
                    strPowerEG_C = odus.ActualPI > 0 ? odus.ActualPI.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") : "-";
                    strPowerEG_H = odus.ActualPI_H > 0 ? odus.ActualPI_H.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2") : "-";
                }
                SetCellValue(sheetSystem, 17, 2, strCoolAllC + "/" + strCoolEG);
                SetCellValue(sheetSystem, 17, 3, strCoolAllH + "/" + strEG);
                SetCellValue(sheetSystem, 17, 4, strInPowerC + "/" + strPowerEG_C);
                SetCellValue(sheetSystem, 17, 5, strInPowerH + "/" + strPowerEG_H);


            }

            SetCellValue(sheetSystem, 24, 2, strUnit.CapacityUnitStr + "(" + strUnit.WindVolUnitStr + ")");
            SetCellValue(sheetSystem, 24, 3, strUnit.CapacityUnitStr + "(" + strUnit.WindVolUnitStr + ")");
            SetCellValue(sheetSystem, 24, 4, strUnit.CapacityUnitStr + "(" + strUnit.WindVolUnitStr + ")");

            Dictionary<string, int> dicIdus = new Dictionary<string, int>();

            Dictionary<string, int> dicIdusSubSerial = new Dictionary<string, int>();
            List<DSIdus> liDsIdus = new List<DSIdus>();
            // Indoor rows start at 25. Rows 25 and 26 come from the template, and from 27 on each
            // row is first inserted with row 26's style.
            int nextRow = 25;
            foreach (var unit in currChooseFloor.AllRoomUnit)
            {
                var strRoomName = unit.strRoomDIYName;
                foreach (View_IDUS idu in unit.ListViewIDUS)
                {
                    if (idu.SelectedModelItem == null)
                        continue;

                    DSIdus dsIdu = idu.GetSelectModelItem();
                    if (dsIdu == null)
                        continue;
                    double dbIDUResultPI = idu.ActualBurthen.ToOutputUnit(UnitCode.CapacityUnit);
                    double dbIDUResultHPI = idu.ActualBurthenH.ToOutputUnit(UnitCode.CapacityUnit);
                    string strResultPI = "-";
                    string strResultHPI = "-";
                    string strResultBurthenC = "-";
                    string strResultBurthenH = "-";
                    // Fresh-air units (IsNewWind) show air volume in both capacity columns and '-'
                    // for their actual values. Their load column is also given in air volume.
                    string strData1 = idu.IsNewWind ? dsIdu.WindVol.ToOutputUnit(UnitCode.WindVol).ToString("F2") : dsIdu.CoolCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                    string strData2 = idu.IsNewWind ? dsIdu.WindVol.ToOutputUnit(UnitCode.WindVol).ToString("F2") : dsIdu.HeatCap.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                    if (View_Common.CurProjectInfo.HeatingCool == 0)//制冷
                    {
                        strResultPI = idu.IsNewWind ? "-" : dbIDUResultPI.ToString("F2");
                        strResultBurthenC = idu.IsNewWind ? idu.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol).ToString("F2") : idu.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");

                    }
                    else if (View_Common.CurProjectInfo.HeatingCool == 1)//制热
                    {
                        strResultHPI = idu.IsNewWind ? "-" : dbIDUResultHPI.ToString("F2");
                        strResultBurthenH = idu.IsNewWind ? idu.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol).ToString("F2") : idu.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                    }
                    else
                    {
                        strResultBurthenC = idu.IsNewWind ? idu.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol).ToString("F2") : idu.ResultBurthenC.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                        strResultBurthenH = idu.IsNewWind ? idu.ResultBruthenWind.ToOutputUnit(UnitCode.WindVol).ToString("F2") : idu.ResultBurthenH.ToOutputUnit(UnitCode.CapacityUnit).ToString("F2");
                        // In combined mode, an actual capacity of zero or less stays '-'.
                        if (dbIDUResultPI > 0)
                        {
                            strResultPI = idu.IsNewWind ? "-" : dbIDUResultPI.ToString("F2");
                        }

                        if (dbIDUResultHPI > 0)
                        {
                            strResultHPI = idu.IsNewWind ? "-" : dbIDUResultHPI.ToString("F2");
                        }
                    }
                    if (dsIdu != null)
                    {
                        var strIduKey = string.Empty;
                        strIduKey = dsIdu.NameCustomer;

                        if (nextRow > 26)
                        {
                            //否则需要调整注释栏格式
                            IRow headerRow = sheetSystem.GetRow(26);
                            MyInsertRow(sheetSystem, nextRow, 1, headerRow);
                        }
                        SetCellValue(sheetSystem, nextRow, 1, strIduKey);
                        SetCellValue(sheetSystem, nextRow, 2, strData1 + "/" + strResultPI);
                        SetCellValue(sheetSystem, nextRow, 3, strData2 + "/" + strResultHPI);
                        SetCellValue(sheetSystem, nextRow, 4, strResultBurthenC + "/" + strResultBurthenH);
                        SetCellValue(sheetSystem, nextRow, 5, idu.strSystemDIYName);
                        nextRow++;
                    }
                }
            }
        }

        /// <summary>
        /// 配管数据
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="project"></param>
        /// <param name="sheetPiping"></param>
        private static void OutputPipingToexcel(Floor currChooseFloor, ProjectInfo project, ISheet sheetPiping)
        {
            #region 配管尺寸表
            LocalUnits strUnit = UnitConversion.GetUnitSymbol();
            // The pipe rows are sorted by the numeric value of their liquid pipe size before they
            // are listed.
            DataTable dtPipe = PipingHelper.GetPipingSizeAndLength(currChooseFloor);
            DataTable dt = LinqSortDataTable(dtPipe, "Liquid");//排序
            //存放 配管各种管径总长度
            int nextRow = 7;
            int intExtend = 0;
            SetCellValue(sheetPiping, 6, 2, strUnit.DimensionUnitStr);
            SetCellValue(sheetPiping, 6, 3, strUnit.DimensionUnitStr);
            SetCellValue(sheetPiping, 6, 4, strUnit.DimensionUnitStr);
            SetCellValue(sheetPiping, 6, 5, strUnit.DimensionUnitStr);
            SetCellValue(sheetPiping, 6, 6, strUnit.LengthUnitStr);
            DataTable dtLengthCalibers = new DataTable();
            dtLengthCalibers.Columns.Add("Caliber");
            dtLengthCalibers.Columns.Add("Length");
            dtLengthCalibers.Columns.Add("Elbows");
            DataRow drAdd;
            foreach (DataRow dr in dt.Rows)
            {
                string gasHighStr = "";
                string TotalLengthStr = "-";

                if (nextRow > 7)
                {
                    IRow headerRow = sheetPiping.GetRow(7);
                    MyInsertRow(sheetPiping, nextRow, 1, headerRow);
                    intExtend++;
                }
                // An empty high-pressure gas size is shown as '-', and any other size goes through
                // dimension conversion.
                if (dr["GasHigh"].ToString() != "")
                {
                    gasHighStr = dr["GasHigh"].ToDimensionOutputUnit(UnitCode.DimensionUnit).ToString();
                }
                else
                {
                    gasHighStr = "-";
                }

                if (dr["TotalLength"].ToString() != "")
                {
                    TotalLengthStr = dr["TotalLength"].ToOutputUnit(UnitCode.LengthUnit).ToString();
                }
                else
                {
                    TotalLengthStr = "-";
                }

                SetCellValue(sheetPiping, nextRow, 1, dr["Location"].ToString());
                SetCellValue(sheetPiping, nextRow, 2, dr["Liquid"].ToDimensionOutputUnit(UnitCode.DimensionUnit).ToString());
                SetCellValue(sheetPiping, nextRow, 3, dr["GasLow"].ToDimensionOutputUnit(UnitCode.DimensionUnit).ToString());
                SetCellValue(sheetPiping, nextRow, 4, gasHighStr);
                SetCellValue(sheetPiping, nextRow, 6, TotalLengthStr);
                SetCellValue(sheetPiping, nextRow, 7, dr["NElbows"].ToString());
                nextRow++;

                //计算总的汇总表
                //1、整理数据
                //液管
                DataRow[] drA = dtLengthCalibers.Select(string.Format("Caliber = '{0}'", dr["Liquid"].ToString()));
                // Sums length and elbow count per pipe size across liquid, low-gas and high-gas
                // runs, so one size used by several pipes gets one total. Example: a 9.52 liquid
                // run of 10 with 2 elbows plus a 9.52 low-gas run of 5 with 1 elbow gives 15 and
                // 3.
                if (drA.Length > 0)
                {
                    drA[0]["Length"] = (Utiltity.ConvertDouble(drA[0]["Length"].ToString()) + Utiltity.ConvertDouble(dr["TotalLength"].ToString())).ToString();
                    drA[0]["Elbows"] = (Utiltity.ConvertInt(drA[0]["Elbows"].ToString()) + Utiltity.ConvertInt(dr["NElbows"].ToString())).ToString();
                }
                else
                {
                    // An empty size never starts a new summary row.
                    if (dr["Liquid"].ToString() != "")
                    {
                        drAdd = dtLengthCalibers.NewRow();
                        drAdd["Caliber"] = dr["Liquid"].ToString();
                        drAdd["Length"] = dr["TotalLength"].ToString();
                        drAdd["Elbows"] = dr["NElbows"].ToString();
                        dtLengthCalibers.Rows.Add(drAdd);
                    }

                }

                //低压气管
                DataRow[] drB = dtLengthCalibers.Select(string.Format("Caliber = '{0}'", dr["GasLow"].ToString()));
                if (drB.Length > 0)
                {
                    drB[0]["Length"] = (Utiltity.ConvertDouble(drB[0]["Length"].ToString()) + Utiltity.ConvertDouble(dr["TotalLength"].ToString())).ToString();
                    drB[0]["Elbows"] = (Utiltity.ConvertInt(drB[0]["Elbows"].ToString()) + Utiltity.ConvertInt(dr["NElbows"].ToString())).ToString();
                }
                else
                {
                    if (dr["GasLow"].ToString() != "")
                    {
                        drAdd = dtLengthCalibers.NewRow();
                        drAdd["Caliber"] = dr["GasLow"].ToString();
                        drAdd["Length"] = dr["TotalLength"].ToString();
                        drAdd["Elbows"] = dr["NElbows"].ToString();
                        dtLengthCalibers.Rows.Add(drAdd);
                    }
                }

                //高压气管
                if (dr["GasHigh"].ToString() != "-")
                {
                    // High-gas runs are summed only when the stored size isn't '-'. The raw row
                    // value is tested here, not gasHighStr.
                    DataRow[] drC = dtLengthCalibers.Select(string.Format("Caliber = '{0}'", dr["GasHigh"].ToString()));
                    if (drC.Length > 0)
                    {
                        drC[0]["Length"] = (Utiltity.ConvertDouble(drC[0]["Length"].ToString()) + Utiltity.ConvertDouble(dr["TotalLength"].ToString())).ToString();
                        drC[0]["Elbows"] = (Utiltity.ConvertInt(drC[0]["Elbows"].ToString()) + Utiltity.ConvertInt(dr["NElbows"].ToString())).ToString();
                    }
                    else
                    {
                        if (dr["GasHigh"].ToString() != "")
                        {
                            drAdd = dtLengthCalibers.NewRow();
                            drAdd["Caliber"] = dr["GasHigh"].ToString();
                            drAdd["Length"] = dr["TotalLength"].ToString();
                            drAdd["Elbows"] = dr["NElbows"].ToString();
                            dtLengthCalibers.Rows.Add(drAdd);
                        }
                    }
                }

            }
            #endregion

            #region 配管总长度
            // These lengths are converted to the output unit as they are computed, except
            // dbLengthIDUAndNBranch, which is converted when it is written.
            double dMinLenth = FloorCalculator.GetMinTotalPipingLength(currChooseFloor, true).ToOutputUnit(UnitCode.LengthUnit);
            double totalLength = currChooseFloor.TotalPipeActualLength.ToOutputUnit(UnitCode.LengthUnit);


            double dbActualPipingMaxLength = currChooseFloor.PipingMaxActualLength.ToOutputUnit(UnitCode.LengthUnit);//管路最大总长度 实际值
            double dbPipeingLength = currChooseFloor.PipingMaxLength.ToOutputUnit(UnitCode.LengthUnit);//表示资讯管路最大总长计算值 = 上级 + 自身
            double dbFirstLength = FloorCalculator.GetFirstLength(currChooseFloor).ToOutputUnit(UnitCode.LengthUnit);//第一分歧到室内机的等值配管长度
            // The remaining lengths are differences of values already converted. Example: a
            // maximum actual length of 120 and a first-branch length of 40 give 80.
            double dbPipeingRemainLength = dbActualPipingMaxLength - dbFirstLength;//剩余直管长度（累计）
            double dbPipeingRemain2Length = currChooseFloor.PipingMaxActualLength.ToOutputUnit(UnitCode.LengthUnit) - dMinLenth;//实物管路最大总长=实物管路最小总长 + 剩余直管长(累计)
            double dbLengthIDUAndNBranch = FloorCalculator.GetMaxLengthBtIDUAndNBranch(currChooseFloor);//从室内机至最后一个分支(不含)之间最长距离
            double dbFall = FloorCalculator.GetMaxFallHeight(currChooseFloor).ToOutputUnit(UnitCode.LengthUnit); ;//室外机比室内机高最大落差
            double dbFall2 = FloorCalculator.GetMinFallHeight(currChooseFloor).ToOutputUnit(UnitCode.LengthUnit);//室内机比室外机高最大落差
            // dbFall3 is the maximum fall minus the minimum fall. Example: 30 and -10 give 40.
            double dbFall3 = dbFall - dbFall2;//室外机和室内机的垂直水平差转化成对等长



            // The limits block is placed relative to nextRow, one past the last pipe row, so it
            // follows the table however long it grew. Unit labels go at nextRow + 3, followed by
            // ten rows with fixed reference values in column 6 beside the computed values in
            // column 7.
            SetCellValue(sheetPiping, nextRow + 3, 6, strUnit.LengthUnitStr);
            SetCellValue(sheetPiping, nextRow + 3, 7, strUnit.LengthUnitStr);

            // The column 6 values are constants converted from the base length unit into the
            // output unit.
            SetCellValue(sheetPiping, nextRow + 4, 6, 1000.ToOutputUnit(UnitCode.LengthUnit).ToString());
            SetCellValue(sheetPiping, nextRow + 5, 6, 165.ToOutputUnit(UnitCode.LengthUnit).ToString());
            SetCellValue(sheetPiping, nextRow + 6, 6, 190.ToOutputUnit(UnitCode.LengthUnit).ToString());
            SetCellValue(sheetPiping, nextRow + 7, 6, 40.ToOutputUnit(UnitCode.LengthUnit).ToString());
            SetCellValue(sheetPiping, nextRow + 8, 6, 40.ToOutputUnit(UnitCode.LengthUnit).ToString());
            SetCellValue(sheetPiping, nextRow + 9, 6, 50.ToOutputUnit(UnitCode.LengthUnit).ToString());
            SetCellValue(sheetPiping, nextRow + 10, 6, 90.ToOutputUnit(UnitCode.LengthUnit).ToString());
            SetCellValue(sheetPiping, nextRow + 11, 6, 30.ToOutputUnit(UnitCode.LengthUnit).ToString());
            SetCellValue(sheetPiping, nextRow + 12, 6, 90.ToOutputUnit(UnitCode.LengthUnit).ToString());
            SetCellValue(sheetPiping, nextRow + 13, 6, 10.ToOutputUnit(UnitCode.LengthUnit).ToString());

            SetCellValue(sheetPiping, nextRow + 4, 7, totalLength.ToString("F2"));
            SetCellValue(sheetPiping, nextRow + 5, 7, dbActualPipingMaxLength.ToString("F2"));
            SetCellValue(sheetPiping, nextRow + 6, 7, dbPipeingLength.ToString("F2"));
            SetCellValue(sheetPiping, nextRow + 7, 7, dbPipeingRemain2Length.ToString("F2"));
            SetCellValue(sheetPiping, nextRow + 8, 7, dbPipeingRemainLength.ToString("F2"));
            // Only one of the two fall rows gets a number. A positive dbFall fills the first;
            // otherwise the second shows the absolute value of dbFall2. Example: dbFall 0 and
            // dbFall2 -12 show '-' and 12.00.
            if (dbFall > 0)
            {
                SetCellValue(sheetPiping, nextRow + 9, 7, dbFall.ToString("F2"));
                SetCellValue(sheetPiping, nextRow + 10, 7, "-");
            }
            else
            {
                SetCellValue(sheetPiping, nextRow + 9, 7, "-");
                SetCellValue(sheetPiping, nextRow + 10, 7, Math.Abs(dbFall2).ToString("F2"));
            }

            SetCellValue(sheetPiping, nextRow + 11, 7, dbFall3.ToString("F2"));
            SetCellValue(sheetPiping, nextRow + 12, 7, dbFirstLength.ToString("F2"));
            SetCellValue(sheetPiping, nextRow + 13, 7, dbLengthIDUAndNBranch.ToOutputUnit(UnitCode.LengthUnit).ToString("F2"));
            #endregion
            #region 配管管径分支个数


            //配管管径分支个数
            SetCellValue(sheetPiping, 24 + intExtend, 1, strUnit.DimensionUnitStr);
            // The size summary starts at template row 25, shifted by the pipe-table inserts. From
            // its second entry on, a row is inserted with the style of the row above, and
            // intExtend1 counts these inserts.
            SetCellValue(sheetPiping, 24 + intExtend, 2, strUnit.LengthUnitStr);
            int nextRow1 = 25;
            int intExtend1 = 0;
            // The summary is copied and re-sorted numerically by size, so it lists sizes from
            // smallest to largest.
            DataTable dtLengthCalibersTemp = dtLengthCalibers.Copy();
            dtLengthCalibersTemp = LinqSortDataTable(dtLengthCalibersTemp, "Caliber");
            foreach (DataRow oDataRow in dtLengthCalibersTemp.Rows)
            {
                double length = Utiltity.ConvertDouble(oDataRow["Length"].ToString());
                double Elbows = Utiltity.ConvertDouble(oDataRow["Elbows"].ToString());
                if (nextRow1 > 25)
                {
                    //否则需要调整注释栏格式
                    IRow headerRow = sheetPiping.GetRow(nextRow1 + intExtend - 1);
                    MyInsertRow(sheetPiping, nextRow1 + intExtend, 1, headerRow);
                    intExtend1++;
                }
                SetCellValue(sheetPiping, nextRow1 + intExtend, 1, oDataRow["Caliber"].ToDimensionOutputUnit(UnitCode.DimensionUnit).ToString());
                SetCellValue(sheetPiping, nextRow1 + intExtend, 2, (((double)length).ToOutputUnit(UnitCode.LengthUnit)).ToString());
                SetCellValue(sheetPiping, nextRow1 + intExtend, 3, Elbows.ToString());
                nextRow1++;
            }
            //机型数量
            DataTable dtModel = GetBranchModel(currChooseFloor);
            // The branch-model list starts at row 30, shifted by both insert counts, and inserts
            // rows from its second entry on.
            int nextRow2 = 30;
            foreach (DataRow dr in dtModel.Rows)
            {
                if (nextRow2 > 30)
                {
                    IRow headerRow = sheetPiping.GetRow(nextRow2 + intExtend + intExtend1 - 1);
                    MyInsertRow(sheetPiping, nextRow2 + intExtend + intExtend1, 1, headerRow);
                }
                SetCellValue(sheetPiping, nextRow2 + intExtend + intExtend1, 1, dr["Model"].ToString());
                SetCellValue(sheetPiping, nextRow2 + intExtend + intExtend1, 2, dr["Count"].ToString());

                nextRow2++;
            }
            #endregion
        }

        /// <summary>
        /// 获取所有机型
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public static DataTable GetBranchModel(Floor floor)
        {
            // Counts branch kits by model name and stores the counts as text. Kits without a model
            // are counted under '-'. Floor branches, each outdoor unit's branches and mode-convert
            // connection points all add to the same rows. Example: models A, A and blank give A: 2
            // and '-': 1.
            DataTable dt = new DataTable();
            dt.Columns.Add("Model");
            dt.Columns.Add("Count");
            foreach (BranchUnit b in floor.BranchUnitList)
            {
                //IDU 分歧
                if (string.IsNullOrEmpty(b.Model))
                {
                    DataRow[] dr = dt.Select("Model = '-'");
                    if (dr.Length > 0)
                    {
                        dr[0]["Count"] = (Utiltity.ConvertInt(dr[0]["Count"].ToString()) + 1).ToString();
                    }
                    else
                    {
                        DataRow newDr = dt.NewRow();
                        newDr["Model"] = "-";
                        newDr["Count"] = "1";
                        dt.Rows.Add(newDr);
                    }

                }
                else
                {
                    DataRow[] dr = dt.Select(string.Format("Model = '{0}'", b.Model));
                    if (dr.Length > 0)
                    {
                        dr[0]["Count"] = (Utiltity.ConvertInt(dr[0]["Count"].ToString()) + 1).ToString();
                    }
                    else
                    {
                        DataRow newDr = dt.NewRow();
                        newDr["Model"] = b.Model;
                        newDr["Count"] = "1";
                        dt.Rows.Add(newDr);
                    }

                }
            }

            foreach (View_ODUS o in floor.ViewODUSList)
            {
                //ODU 分歧
                if (o.BranchsOfOdus.Count > 0)
                {
                    foreach (BranchUnit b in o.BranchsOfOdus)
                    {
                        if (string.IsNullOrEmpty(b.Model))
                        {
                            DataRow[] dr = dt.Select("Model = '-'");
                            if (dr.Length > 0)
                            {
                                dr[0]["Count"] = (Utiltity.ConvertInt(dr[0]["Count"].ToString()) + 1).ToString();
                            }
                            else
                            {
                                DataRow newDr = dt.NewRow();
                                newDr["Model"] = "-";
                                newDr["Count"] = "1";
                                dt.Rows.Add(newDr);
                            }

                        }
                        else
                        {
                            DataRow[] dr = dt.Select(string.Format("Model = '{0}'", b.Model));
                            if (dr.Length > 0)
                            {
                                dr[0]["Count"] = (Utiltity.ConvertInt(dr[0]["Count"].ToString()) + 1).ToString();
                            }
                            else
                            {
                                DataRow newDr = dt.NewRow();
                                newDr["Model"] = b.Model;
                                newDr["Count"] = "1";
                                dt.Rows.Add(newDr);
                            }

                        }
                    }
                }
            }

            foreach (ModeConvertUnit m in floor.ModeConvertUnitList)
            {
                foreach (ConnectPoint c in m.connectPointList)
                {
                    if (c.UnionPoint)
                    {
                        // For each connection point flagged UnionPoint, the model is taken from
                        // the first row returned for the configured area and type "4". If no row
                        // is returned, the point is not counted.
                        DataRow[] drCon = BranchModelHelper.GetBranchModelByType(LocalSetting.SettingPar.AREA.ToString(), "4");

                        if (drCon.Count() > 0)
                        {
                            string strModel = drCon[0]["BranchModel"].ToString();
                            DataRow[] dr = dt.Select(string.Format("Model = '{0}'", strModel));
                            if (dr.Length > 0)
                            {
                                dr[0]["Count"] = (Utiltity.ConvertInt(dr[0]["Count"].ToString()) + 1).ToString();
                            }
                            else
                            {
                                DataRow newDr = dt.NewRow();
                                newDr["Model"] = strModel;
                                newDr["Count"] = "1";
                                dt.Rows.Add(newDr);
                            }
                        }
                    }
                }
            }


            return dt;
        }

        /// <summary>
        /// SPEC设备配线表
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="project"></param>
        /// <param name="sheetSPEC"></param>
        /// <param name="IsCN"></param>
        private static void OutputSPECToexcel(Floor currChooseFloor, ProjectInfo project, ISheet sheetSPEC, bool IsCN)
        {
            LocalUnits strUnit = UnitConversion.GetUnitSymbol();
            View_ODUS odus = currChooseFloor.ViewODUSList[0];
            DSOdus dsOdus = View_Common.GetOdusRow(odus.SelectedModelItem);
            // Row 6 holds the refrigerant and its total charge. The charge is converted to the
            // weight unit, with the unit symbol appended.
            SetCellValue(sheetSPEC, 6, 1, currChooseFloor.Refrigerant);
            double dbRefreValue = 0;
            // Area setting 2 uses the _North_American calculation, and any other area value uses
            // the general one.
            if (Utiltity.ConvertInt(LocalSetting.SettingPar.AREA) != 2)
            {
                dbRefreValue = FloorCalculator.GetTotalRefrigerantChargingAmount(currChooseFloor, project);

            }
            else//2021-03-12
            {
                dbRefreValue = FloorCalculator.GetTotalRefrigerantChargingAmount_North_American(currChooseFloor, project);
            }
            SetCellValue(sheetSPEC, 6, 2, dbRefreValue.ToOutputUnit(UnitCode.WeighUnit).ToString("F2") + strUnit.WeighUnitStr);


            // Component rows start at 17. From 18 on, rows are inserted with the style of the row
            // above, and intExtend counts them for the sections that follow.
            int nextRow = 17;
            int intExtend = 0;
            #region PN-Y尺寸携带者
            if (dsOdus != null)
            {
                string strODU = string.Empty;
                strODU = dsOdus.NameCustomer;

                // Wire text is 'diameter*count', such as '2.5*3', with the diameter in the
                // dimension unit.
                string strOPNY = dsOdus.PLineDia.ToOutputUnit(UnitCode.DimensionUnit).ToString() + "*" + dsOdus.PLineCount.ToString();
                string strOBreaker = dsOdus.Breaker;
                if (IsCN)
                {
                    SetCellValue(sheetSPEC, 11, 4, "线径（" + strUnit.DimensionUnitStr + ")x 线数");
                }
                else
                {
                    SetCellValue(sheetSPEC, 11, 4, "Wire section（" + strUnit.DimensionUnitStr + ")x cores");
                }

                SetCellValue(sheetSPEC, 12, 1, odus.strSystemDIYName);
                SetCellValue(sheetSPEC, 12, 2, strODU);
                SetCellValue(sheetSPEC, 12, 3, strOBreaker);
                SetCellValue(sheetSPEC, 12, 4, strOPNY);

                string strODUComponents = dsOdus.Components;
                if (IsCN)
                {
                    SetCellValue(sheetSPEC, 16, 4, "线径（" + strUnit.DimensionUnitStr + ")x 线数");
                }
                else
                {
                    SetCellValue(sheetSPEC, 16, 4, "Wire section（" + strUnit.DimensionUnitStr + ")x cores");
                }
                // A value of '-' means the outdoor model has no component list. Otherwise the
                // names are split on commas or semicolons and looked up one by one, and names
                // without a model row are skipped.
                if (strODUComponents != "-")
                {
                    var tempSZAll = strODUComponents.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var item in tempSZAll)
                    {
                        DSOdus dsOdu = ODUSHelper.GetODUSByName(item);
                        if (dsOdu == null)
                            continue;

                        if (nextRow > 17)
                        {
                            //否则需要调整注释栏格式
                            IRow headerRow = sheetSPEC.GetRow(nextRow - 1);
                            MyInsertRow(sheetSPEC, nextRow, 1, headerRow);
                            intExtend++;
                        }
                        string strPNY = dsOdu.PLineDia.ToOutputUnit(UnitCode.DimensionUnit).ToString() + "*" + dsOdu.PLineCount.ToString();
                        SetCellValue(sheetSPEC, nextRow, 1, dsOdu.NameCustomer);
                        SetCellValue(sheetSPEC, nextRow, 3, dsOdu.Breaker);
                        SetCellValue(sheetSPEC, nextRow, 4, strPNY);
                        nextRow++;
                    }


                }
                else
                {
                    // Without components, the outdoor model itself fills row 17.
                    string strPNY = dsOdus.PLineDia.ToOutputUnit(UnitCode.DimensionUnit).ToString() + "*" + dsOdus.PLineCount.ToString();
                    SetCellValue(sheetSPEC, nextRow, 1, dsOdus.NameCustomer);
                    SetCellValue(sheetSPEC, nextRow, 3, dsOdus.Breaker);
                    SetCellValue(sheetSPEC, nextRow, 4, strPNY);
                }


            }
            string strPNY2 = null;
            string strMSS = currChooseFloor.MainBreaker.ToString();
            // The main wire text is built only when both the diameter and the count are set;
            // otherwise strPNY2 stays null.
            if (currChooseFloor.MainPlineCount != null && currChooseFloor.MainPlineDia != null)
            {
                strPNY2 = currChooseFloor.MainPlineDia.ToOutputUnit(UnitCode.DimensionUnit).ToString() + "*" + currChooseFloor.MainPlineCount.ToString();
            }

            // The two wire-size headings sit at template rows 21 and 26, shifted by the component
            // inserts.
            if (IsCN)
            {
                SetCellValue(sheetSPEC, 21 + intExtend, 4, "线径（" + strUnit.DimensionUnitStr + ")x 线数");
                SetCellValue(sheetSPEC, 26 + intExtend, 4, "线径（" + strUnit.DimensionUnitStr + ")x 线数");
            }
            else
            {
                SetCellValue(sheetSPEC, 21 + intExtend, 4, "Wire section（" + strUnit.DimensionUnitStr + ")x cores");
                SetCellValue(sheetSPEC, 26 + intExtend, 4, "Wire section（" + strUnit.DimensionUnitStr + ")x cores");
            }

            SetCellValue(sheetSPEC, 22 + intExtend, 3, strMSS);
            SetCellValue(sheetSPEC, 22 + intExtend, 4, strPNY2);


            #endregion

            #region 室内机
            //室内机

            int nextRow2 = 27 + intExtend;
            foreach (var unit in currChooseFloor.AllRoomUnit)
            {
                foreach (View_IDUS idu in unit.ListViewIDUS)
                {
                    if (idu.SelectedModelItem == null)
                        continue;


                    // Indoor rows start at 27 + intExtend. Rows up to 28 + intExtend use the
                    // template rows, and later ones are inserted with the style of the row above.
                    // Every unit with a selection takes a row, and one without a model row shows
                    // only its system name.
                    if (nextRow2 > 28 + intExtend)
                    {
                        //否则需要调整注释栏格式
                        IRow headerRow = sheetSPEC.GetRow(nextRow2 - 1);
                        MyInsertRow(sheetSPEC, nextRow2, 1, headerRow);
                    }

                    SetCellValue(sheetSPEC, nextRow2, 1, idu.strSystemDIYName);


                    DSIdus dsIdu = idu.GetSelectModelItem();

                    string strIDU = string.Empty;
                    if (dsIdu != null)
                    {
                        strIDU = dsIdu.NameCustomer;
                        string strINPowerSourceU = dsIdu.Breaker;
                        string strIPNY = dsIdu.PLineDia.ToOutputUnit(UnitCode.DimensionUnit).ToString() + "*" + dsIdu.PLineCount.ToString();
                        string strIDUPassage = dsIdu.Phases.ToString();
                        SetCellValue(sheetSPEC, nextRow2, 2, strIDU);
                        SetCellValue(sheetSPEC, nextRow2, 3, strINPowerSourceU);
                        SetCellValue(sheetSPEC, nextRow2, 4, strIPNY);
                        SetCellValue(sheetSPEC, nextRow2, 5, strIDUPassage);
                    }


                    nextRow2++;
                }
            }
            #endregion 
        }

        /// <summary>
        /// 参数对应表导出
        /// </summary>
        /// <param name="oduslist"></param>
        /// <param name="iduslist"></param>
        public static void ExprotParameterTable(List<DataTable> oduslist, List<DataTable> iduslist)
        {
            // Nothing is exported when both lists are empty. Each table describes one model: its
            // first row carries ModelName, and every row supplies a Name and a Value.
            if (oduslist.Count == 0 && iduslist.Count == 0)
                return;
            bool IsCN = true;
            if (LocalSetting.SettingPar.Language != "lang-zh")
                IsCN = false;
            // Output always goes to My Projects under the base directory, and this method does not
            // create that folder.
            string strExcelTemplate = AppDomain.CurrentDomain.BaseDirectory + "template\\ParamsTable.xls";//方案选型工具中导出参数对应表的excel模板
            string strtempExcel = AppDomain.CurrentDomain.BaseDirectory + "temp\\ParamsTable.xls";
            string strOutPutExcel = "ParamsTable" + DateTime.Now.ToString("yyyyMMdd") + DateTime.Now.ToString("HHmmss") + ".xls";
            string destProjectPath = AppDomain.CurrentDomain.BaseDirectory + "My Projects\\" + strOutPutExcel;
            // Every exception in this block is swallowed. A missing template, a table without rows
            // or a folder that can't be written to ends the export with no file and no error
            // shown.
            try
            {
                File.Copy(strExcelTemplate, strtempExcel, true);
                using (FileStream fsRead = File.OpenRead(strExcelTemplate))
                {
                    HSSFWorkbook xssfworkbook = new HSSFWorkbook(fsRead);

                    ISheet sheetIDUS = xssfworkbook.GetSheet("IDUParams");//取出IDU参数表
                    //3.3、填值
                    int row = 6;
                    if (iduslist.Count > 0)
                    {
                        foreach (DataTable idus in iduslist)
                        {
                            DataTable dt = idus;
                            //多个机型
                            if (row > 8)
                            {
                                IRow headerRow = sheetIDUS.GetRow(6);
                                MyInsertRow(sheetIDUS, row + 2, 1, headerRow);
                                row += 2;
                                SetCellValue(sheetIDUS, row, 1, dt.Rows[0]["ModelName"].ToString());
                                row++;
                            }
                            else
                            {
                                SetCellValue(sheetIDUS, row, 1, dt.Rows[0]["ModelName"].ToString());
                                row++;
                            }
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // Rows without a Name are skipped and take no sheet row.
                                if (dt.Rows[i]["Name"].ToString() == string.Empty)
                                {
                                    continue;
                                }
                                if (row > 8)
                                {
                                    IRow headerRow = sheetIDUS.GetRow(7);
                                    MyInsertRow(sheetIDUS, row, 1, headerRow);
                                }
                                SetCellValue(sheetIDUS, row, 1, dt.Rows[i]["Name"].ToString());
                                SetCellValue(sheetIDUS, row, 2, dt.Rows[i]["Value"].ToString());
                                row++;
                            }
                        }
                    }
                    //==============================
                    ISheet sheetODUS = xssfworkbook.GetSheet("ODUParams");//取出ODU参数表
                    //3.3、填值
                    int row2 = 6;//ODU参数表起始行
                    if (oduslist.Count > 0)
                    {
                        foreach (DataTable odus in oduslist)
                        {
                            DataTable dt = odus;
                            //多个机型
                            if (row2 > 8)
                            {
                                IRow headerRow = sheetODUS.GetRow(6);
                                MyInsertRow(sheetODUS, row2 + 2, 1, headerRow);
                                NPOI.SS.Util.CellRangeAddress cellRange = new NPOI.SS.Util.CellRangeAddress(row2 + 2, row2 + 2, 1, 2);
                                sheetODUS.AddMergedRegion(cellRange);
                                row2 += 2;
                                SetCellValue(sheetODUS, row2, 1, dt.Rows[0]["ModelName"].ToString());
                                row2++;
                            }
                            else
                            {
                                SetCellValue(sheetODUS, row2, 1, dt.Rows[0]["ModelName"].ToString());
                                row2++;
                            }
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                if (dt.Rows[i]["Name"].ToString() == string.Empty)
                                {
                                    continue;
                                }
                                if (row2 > 8)
                                {
                                    IRow headerRow = sheetODUS.GetRow(7);
                                    MyInsertRow(sheetODUS, row2, 1, headerRow);
                                }
                                SetCellValue(sheetODUS, row2, 1, dt.Rows[i]["Name"].ToString());
                                SetCellValue(sheetODUS, row2, 2, dt.Rows[i]["Value"].ToString());
                                row2++;
                            }
                        }
                    }
                    using (FileStream fs = File.Create(destProjectPath))
                    {
                        xssfworkbook.Write(fs);
                    }

                    // Opening the file is inside the same try, so if no program handles .xls, the
                    // exception is swallowed after the file has been written.
                    Process.Start(destProjectPath);
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// 设置单元样式
        /// </summary>
        /// <param name="cell"></param>
        private static void SetCellStyle(ICell cell)
        {
            // A cell style object is shared by every cell that uses it, so these borders apply to
            // all of those cells, not only to this one.
            cell.CellStyle.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
            cell.CellStyle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
            cell.CellStyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
            cell.CellStyle.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        private static ICell GetCell(IRow row, int column)
        {
            // Returns the existing cell with its template style. When the position is empty, it
            // creates a new string cell instead.
            ICell cell = row.GetCell(column);
            if (cell == null)
            {
                cell = row.CreateCell(column, CellType.String);
            }
            return cell;
        }
        /// <summary>
        /// 设置单元格的值
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <param name="strValue"></param>
        private static void SetCellValue(ISheet sheet, int row, int column, string strValue)
        {
            // Creates the row when the sheet has none at that index, so writes past the template's
            // used area still succeed. The value always goes in as text, numbers included.
            IRow irow = sheet.GetRow(row);
            if (irow == null)
            {
                irow = sheet.CreateRow(row);
            }
            ICell cell = GetCell(irow, column);
            cell.SetCellValue(strValue);
        }

        /// <summary>
        /// 插入行（插入在自选行上）
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="insertRow">插入行标（指定行）</param>
        /// <param name="rowCount">插入行数</param>
        /// <param name="SourceRow">源行</param>
        private static void MyInsertRow(ISheet sheet, int insertRow, int rowCount, IRow SourceRow)
        {
            //移动行
            sheet.ShiftRows(insertRow, sheet.LastRowNum, rowCount, true, false);
            // ShiftRows has already moved every row from insertRow to the last row down by
            // rowCount, keeping row heights, which opens the gap at insertRow. This loop formats
            // the extra rows insertRow+1 to insertRow+rowCount-1, and it does nothing when
            // rowCount is 1, as in every call here.
            for (int i = insertRow; i < (insertRow + rowCount - 1); i++)
            {
                IRow targetRow = null;
                ICell sourceCell = null;
                ICell targetCell = null;
                targetRow = sheet.CreateRow(i + 1);
                for (int m = SourceRow.FirstCellNum; m < SourceRow.LastCellNum; m++)
                {
                    sourceCell = SourceRow.GetCell(m);
                    if (sourceCell == null)
                        continue;
                    targetCell = targetRow.CreateCell(m);
                    targetCell.CellStyle = sourceCell.CellStyle;
                    targetCell.SetCellType(sourceCell.CellType);
                }
            }

            // Gives the row at insertRow a cell for each cell of SourceRow, with the same style
            // and type but no value, so later SetCellValue calls land in formatted cells.
            IRow lastRow = sheet.GetRow(insertRow);
            ICell lastCell = null;
            ICell targetlastCell = null;
            for (int m = SourceRow.FirstCellNum; m < SourceRow.LastCellNum; m++)
            {
                lastCell = SourceRow.GetCell(m);
                if (lastCell == null)
                    continue;
                targetlastCell = lastRow.CreateCell(m);
                targetlastCell.CellStyle = lastCell.CellStyle;
                targetlastCell.SetCellType(lastCell.CellType);
            }
        }

        #region Linq 排序

        /// <summary>
        /// 通过Linq语句实现字段排序
        /// </summary>
        /// <param name="tmpDt">原始表</param>
        /// <param name="sortName">排序字段</param>
        /// <returns>排序后的表</returns>
        public static System.Data.DataTable LinqSortDataTable(System.Data.DataTable tmpDt, string sortName)
        {
            //生成IEnumerable<DataRow>，从而可以应用LINQ查询
            System.Data.OrderedEnumerableRowCollection<System.Data.DataRow> sortrows = from item in tmpDt.AsEnumerable()
                                                                                        orderby VALVAFEN.Common.Utiltity.ConvertDouble(item[sortName].ToString())
                                                                                        select item;
            //返回新表，其中的数据行即是排序后的数据行（逐行复制：Mono 不支持 AsDataView）
            System.Data.DataTable newTable = tmpDt.Clone();
            // Rows are ordered by ConvertDouble of the column text, so sizes sort by number:
            // '6.35', '12.7', '9.52' come out as 6.35, 9.52, 12.7 rather than in string order.
            // Clone copies only the schema, and ImportRow copies each row's values in that sorted
            // order.
            foreach (System.Data.DataRow row in sortrows)
                newTable.ImportRow(row);
            // The input table is left unchanged, and the caller gets a new table.
            return newTable;
        }

        #endregion Linq 排序

    }
}
