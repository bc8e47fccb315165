/*
 * Tests the data-layer helpers against a fresh copy of the SQLite database that is built into the
 * output folder. The constructor copies bin/db5.db into a temporary directory named with a new
 * GUID and points the AppDomain's DataDirectory at it, so every |DataDirectory| connection the
 * helpers open reaches that copy. Dispose restores the previous DataDirectory and deletes the
 * directory. Sql works on the same file through its absolute path, to seed rows and to check
 * results without going through the helpers. ImportArgs and AssertStoredByName drive the
 * reflection-based import tests. DataDirectory is process-wide, so the class sits in a collection
 * with parallelization turned off.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using AlteVan;
using IxdaRa;
using Mono.Data.Sqlite;
using Xunit;

namespace VALVAFEN.Tests
{
    /// <summary>
    /// 写数据库的测试不与别的测试并行：测试期间 DataDirectory 指向临时副本
    /// </summary>
    [CollectionDefinition("db5", DisableParallelization = true)]
    public class Db5Collection
    {
    }

    /// <summary>
    /// 数据层各 Helper，在由 db5.sql 生成的数据库上运行。每个测试用 bin/db5.db 的一份新副本
    /// （连接串是 |DataDirectory|/db5.db，Mono.Data.Sqlite 每次打开连接时按 AppDomain 的 DataDirectory 展开）。
    /// </summary>
    [Collection("db5")]
    public class DataLayerTests : ProgramDir, IDisposable
    {
        /// <summary>
        /// Mono 的设置提供程序按入口程序集找配置文件；xunit 建的 AppDomain 没有入口程序集，读不到 applicationSettings，
        /// 连接串只得到编译进去的默认值（Jet 的 db5.mdb）。这里把测试配置（即程序的 App.config）中的同一设置交给它，与 exe 读到的相同。
        /// </summary>
        readonly object _savedDataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory");
        /// <summary>
        /// xunit creates a new instance for every test, so each test gets its own directory. The
        /// "N" format gives 32 hex digits with no dashes, which makes a plain folder name.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "db5-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The copy has to exist before DataDirectory is switched, because any helper connection
        /// opened after that point expands to this directory. File.Copy without overwrite would
        /// throw on an existing target, and the fresh GUID folder rules that out.
        /// </summary>
        public DataLayerTests()
        {
            Directory.CreateDirectory(_dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db5.db"), Path.Combine(_dir, "db5.db"));
            AppDomain.CurrentDomain.SetData("DataDirectory", _dir);
        }

        /// <summary>
        /// DataDirectory is put back first, and the saved value may be null. The directory is
        /// deleted only after that, with recursive true so that the db file goes with it.
        /// </summary>
        public void Dispose()
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", _savedDataDirectory);
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// 直接在副本上执行 SQL（准备数据、核对结果），不经过被测代码
        /// </summary>
        object Sql(string sql)
        {
            // The connection string names the copy by its absolute path, not through
            // |DataDirectory|, so checks do not depend on the setting the helpers read. Each call
            // opens and disposes its own connection.
            using (var conn = new SqliteConnection("Data Source=" + Path.Combine(_dir, "db5.db")))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = sql;
                // ExecuteScalar returns the first column of the first row and null for INSERT or
                // UPDATE. SQLite integers come back as Int64, which is why the counts below are
                // compared with 1L, 9L and 0L.
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// 导入方法的实参：按参数名取 values 中的值，其余参数依次取 "1"、"2"…（每列一个不同的数）
        /// </summary>
        static string[] ImportArgs(MethodInfo method, Dictionary<string, string> values)
        {
            // Parameters named in values take that value, and every other parameter gets its
            // 1-based position as text. For example, with parameters (Class, SeriesName, X, Name)
            // and only Class, SeriesName and Name supplied, X gets "3". Unnamed columns therefore
            // receive distinct numbers, so a value landing in the wrong column shows up.
            return method.GetParameters()
                .Select((p, i) => values.ContainsKey(p.Name) ? values[p.Name] : (i + 1).ToString(CultureInfo.InvariantCulture)).ToArray();
        }

        /// <summary>
        /// 每个导入参数都落在同名的列里
        /// </summary>
        static void AssertStoredByName(MethodInfo method, string[] args, DataRow row)
        {
            // Each argument string is compared with the stored value after converting it with the
            // invariant culture. A CoolCap of "5" stored as a real number reads back as "5" and
            // passes, while an argument such as "5.0" would not.
            ParameterInfo[] ps = method.GetParameters();
            for (int i = 0; i < ps.Length; i++)
                Assert.True(args[i] == Convert.ToString(row[ps[i].Name], CultureInfo.InvariantCulture),
                    ps[i].Name + ": expected " + args[i] + ", stored " + row[ps[i].Name]);
        }

        // ---- 工具箱（FrmMain.LoadACResolutions / FrmIDAC / 快速选型） ----

        [Fact]
        public void Toolbox_OffersTheIndoorTypesOfTheFunction_AndModeConvertersOnlyForHeatRecovery()
        {
            // OutdoorId is a comma list. Console is offered for ids 1 and 3 and WaterTank only for
            // 4, as the assertions below show for GetResolutions(1, 3) and GetIndoorSerial(1, 4).
            Sql("INSERT INTO IndoorSerial (Serial, SubSerial, SubSerialEN, ImageName, Level, Remark, DisplayOrder, OutdoorId) VALUES ('Console', 'c', 'c', 'c', '1', '-', 6, '1,3')");
            Sql("INSERT INTO IndoorSerial (Serial, SubSerial, SubSerialEN, ImageName, Level, Remark, DisplayOrder, OutdoorId) VALUES ('WaterTank', 'w', 'w', 'w', '1', '-', 7, '4')");

            // Single also asserts that this area and function pair yields exactly one resolution.
            Resolution recovery = ResolutionHelper.GetInstance().GetResolutions(1, 3).Single();
            Assert.Equal(new[] { "WallMounted", "UpperFourWayCassette", "UpperLowPresDuct", "UpperHighPresDuct", "NewWind", "Console" },
                recovery.IndoorSorts.Select(s => s.Serial));
            Assert.Equal("Branch-Y", recovery.BranchSorts.Single().Sort);
            Assert.Equal(new[] { 1, 4 }, recovery.ModeConvertSorts.Select(m => m.SplitCount));

            Assert.Empty(ResolutionHelper.GetInstance().GetResolutions(1, 1).Single().ModeConvertSorts);
            Assert.Contains("WaterTank", ResolutionHelper.GetInstance().GetIndoorSerial(1, 4).Select(s => s.Serial));
            // 区域 2 只给固定的几种室内机
            Assert.DoesNotContain("Console", ResolutionHelper.GetInstance().GetIndoorSerial(2, 1).Select(s => s.Serial));
            Assert.Contains("WallMounted", ResolutionHelper.GetInstance().GetIndoorSerial(2, 1).Select(s => s.Serial));
        }

        // ---- 选型列表 ----

        [Fact]
        public void IndoorModelList_OfSeriesClassAndFrequency_SmallestFirst_WithoutModelsNamedDashInTheLanguage()
        {
            // The inserted model has "-" as its Chinese name. The first argument (true) then
            // leaves it out of the list, while false keeps it, because its other name is real.
            Sql("INSERT INTO idus (Class, SeriesName, Name, NameCN, NameCustomer, FuncType, CoolCap, HeatCap, WindVol, Freq) VALUES ('R', 'WallMounted', 'IW-18', '-', 'IW-18', 1, 1.8, 2.0, '400', 50)");

            // View_IDUS.GetListBySerices
            var cn = IDUSHelper.GetIDUSRowByRClassAndSeries(true, 1, "WallMounted", "R", 50).Select(r => r.Name);
            // The Chinese list runs from the smallest model up and lacks IW-18. The other-language
            // list on the next line starts with it.
            Assert.Equal(new[] { "IW-22", "IW-28", "IW-36", "IW-45" }, cn);
            var en = IDUSHelper.GetIDUSRowByRClassAndSeries(false, 1, "WallMounted", "R", 50).Select(r => r.Name);
            Assert.Equal(new[] { "IW-18", "IW-22", "IW-28", "IW-36", "IW-45" }, en);
            // The same series at 60 Hz has no rows, so frequency is part of the filter.
            Assert.Empty(IDUSHelper.GetIDUSRowByRClassAndSeries(true, 1, "WallMounted", "R", 60));

            // FloorCalculator: 该区分、频率的全部室内机
            var us = IDUSHelper.GetIdusList(true, 1, "U", 60);
            // This is every U-class indoor model at 60 Hz across all series, in the exact order
            // the helper must return them.
            Assert.Equal(new[] { "UW-22", "UW-28", "UL-28", "UC-56", "UH-71", "UF-140" }, us.Select(r => r.Name));
        }

        /// <summary>
        /// The floor's outdoor id maps to the series name "VX". The fourth argument (function type)
        /// and the frequency then choose among the model families: type 3 gives VR, type 1 gives
        /// VX, and 60 Hz gives VY.
        /// </summary>
        [Fact]
        public void OutdoorModelList_OfTheFloorsOutdoorSeries_MatchesFunctionAndFrequency()
        {
            // View_ODUS.GetList: 楼层的室外机系列号 → 系列名 → 型号
            string series = OutdoorHelper.GetOdusSeriesByOutdoorId(3);
            Assert.Equal("VX", series);
            Assert.Equal(new[] { "VR-224", "VR-280", "VR-335", "VR-400" }, ODUSHelper.GetList(true, series, 50, 3).Select(r => r.Name));
            Assert.Equal(new[] { "VX-224", "VX-280", "VX-335", "VX-400", "VX-450", "VX-615" }, ODUSHelper.GetList(false, series, 50, 1).Select(r => r.Name));
            Assert.Equal(new[] { "VY-224", "VY-280" }, ODUSHelper.GetList(true, series, 60, 1).Select(r => r.Name));
        }

        [Fact]
        public void ModelLookupByName_ForSpecAndDrawing_MatchesAnyNameAtTheProjectsFunctionAndFrequency()
        {
            // Only NameCustomer is changed, so the lookup on the next line proves that a customer
            // name is matched as well as the internal name.
            Sql("UPDATE idus SET NameCustomer = 'Wall 2.8' WHERE Name = 'IW-28'");
            Assert.Equal("IW-28", IDUSHelper.GetIDUSByName("Wall 2.8", 1, 50).Name);
            // The same model at 60 Hz is not found, so the name lookup also filters by frequency.
            Assert.Null(IDUSHelper.GetIDUSByName("IW-28", 1, 60));

            // The single-argument overload matches by name alone. A combined model's Components is
            // stored as a comma list of its modules.
            Assert.Equal("VX-280,VX-335", ODUSHelper.GetODUSByName("VX-615").Components);
            Assert.Equal(28.0, ODUSHelper.GetODUSByName("VR-280", 3, 50).CoolCap);
            // VR-280 exists only under function type 3, so asking with type 1 gives null.
            Assert.Null(ODUSHelper.GetODUSByName("VR-280", 1, 50));
        }

        [Fact]
        public void CapacityCorrection_ReadsTheInDoorColumnOfTheMatchingRow_AndIsOneWithoutARow()
        {
            // The row for humidity 0.4 at 30 °C holds 1.005 in the InDBT_26 column. Humidity 0.45
            // has no row, and the result falls back to 1.
            Assert.Equal(1.005, CoolingCoefficientHelper.GetCoolingCoefficient(0.4, 30, "InDBT_26"));
            Assert.Equal(1, CoolingCoefficientHelper.GetCoolingCoefficient(0.45, 30, "InDBT_26"));
            Assert.Equal(0.842, HeatingCoefficientHelper.GetHeatingCoefficent(0.7, -7, "InDBT_20"));
            // The heating lookup for the same row with the InDBT_30 column also yields 1.
            Assert.Equal(1, HeatingCoefficientHelper.GetHeatingCoefficent(0.7, -7, "InDBT_30"));
        }

        // ---- 导入、增删改 ----

        [Fact]
        public void IndoorImport_InsertsEveryValueInItsColumn_AndReimportReplacesTheModel()
        {
            // The arguments are built from the method's own parameter list, so the test follows
            // AddToDB however many columns it takes.
            MethodInfo add = typeof(IDUSHelper).GetMethod("AddToDB");
            string[] args = ImportArgs(add, new Dictionary<string, string> {
                { "Class", "R" }, { "SeriesName", "WallMounted" }, { "Name", "IW-50" }, { "NameCN", "IW-50" }, { "NameCustomer", "Wall 5.0" },
                { "CoolCap", "5" }, { "Freq", "50" } });

            // The helper is static, so Invoke gets a null target and returns the boxed bool
            // result.
            Assert.True((bool)add.Invoke(null, args));
            // Last works because the list is ordered smallest first: IW-50 at 5 kW sorts after
            // IW-45.
            db5DataSet.idusRow row = IDUSHelper.GetIDUSRowByRClassAndSeries(true, 1, "WallMounted", "R", 50).Last();
            AssertStoredByName(add, args, row);

            // FrmParameterImport: 先删同名同系列同区分同频率的机型，再新增
            Assert.True(IDUSHelper.UpdataIdus("IW-50", "WallMounted", 1, "R", 50));
            // The re-import step removed the row found above, so its ID no longer resolves.
            Assert.Null(IDUSHelper.GetIDUSRowById(row.ID));
            Assert.True((bool)add.Invoke(null, args));
            // COUNT(*) comes back as long. After the delete and the second add, there is exactly
            // one IW-50.
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM idus WHERE Name = 'IW-50'"));
            // The seed table holds 26 rows, as the cleanup test's 25 after one delete also shows.
            // Add, delete and add again leave exactly one more.
            Assert.Equal(20L + 6 + 1, Sql("SELECT COUNT(*) FROM idus"));
        }

        [Fact]
        public void OutdoorImport_InsertsEveryValueInItsColumn()
        {
            // The same reflection pattern as the indoor import, here for the outdoor helper.
            MethodInfo add = typeof(ODUSHelper).GetMethod("AddToDB");
            string[] args = ImportArgs(add, new Dictionary<string, string> {
                { "SeriesName", "VX" }, { "Name", "VX-500" }, { "NameCN", "VX-500" }, { "NameCustomer", "VX 50" }, { "Components", "-" },
                { "FuncType", "1" }, { "Volt", "380" }, { "Freq", "50" } });

            Assert.True((bool)add.Invoke(null, args));
            // Single fails if the model was stored twice or was filtered out by series, frequency
            // or function type.
            db5DataSet.odusRow row = ODUSHelper.GetList(true, "VX", 50, 1).Single(r => r.Name == "VX-500");
            AssertStoredByName(add, args, row);
        }

        [Fact]
        public void OutdoorImport_ACombinedUnitsComponents_AreStoredOncePerModule()
        {
            // FrmParameterImport.addodusToDb：Excel 转成的表（列名即参数名），组成写作“VX-224+VX-280”
            MethodInfo add = typeof(ODUSHelper).GetMethod("AddToDB");
            // Components is written with "+" the way the spreadsheet gives it, and the import must
            // store it with commas.
            string[] args = ImportArgs(add, new Dictionary<string, string> {
                { "SeriesName", "VX" }, { "Name", "VX-504" }, { "Components", "VX-224+VX-280" }, { "FuncType", "1" }, { "Volt", "380" }, { "Freq", "50" } });
            // The sheet's column names are the parameter names, and its single row holds the
            // generated arguments in parameter order.
            var sheet = new DataTable();
            foreach (ParameterInfo p in add.GetParameters())
                sheet.Columns.Add(p.Name);
            sheet.Rows.Add(args);
            // The form is created but never shown; only its import method is exercised.
            var frm = new VALVAFEN.Forms.FrmParameterImport();
            // The series text box and the excelseries field are both set to "VX" before importing
            // this sheet.
            Field<System.Windows.Forms.TextBox>(frm, "txt_seriaName").Text = "VX";
            FieldOf(frm, "excelseries").SetValue(frm, "VX");

            // addodusToDb is a non-public instance method that takes the sheet and returns whether
            // the import succeeded.
            Assert.True((bool)frm.GetType().GetMethod("addodusToDb", Any).Invoke(frm, new object[] { sheet }));
            // "VX-224+VX-280" from the sheet comes back as "VX-224,VX-280".
            Assert.Equal("VX-224,VX-280", ODUSHelper.GetODUSByName("VX-504").Components);
        }

        [Fact]
        public void StartupCleanup_DeletesById_AndDeletedOrUnknownKeysLookUpAsNothing()
        {
            // Program.Main 删除热回收室内机：按 ID 删除
            Assert.Equal(1, IDUSHelper.DelIdus(2));
            Assert.Equal(0, IDUSHelper.DelIdus(2));
            // The seed indoor table shrinks from 26 to 25 rows.
            Assert.Equal(25, IDUSHelper.GetAllIdus().Count);
            Assert.Null(IDUSHelper.GetIDUSRowById(2));
            Assert.Null(IDUSHelper.GetIDUSById(2));
            // Missing keys give null from the lookups, and an empty string from the series lookup
            // on the next lines, rather than throwing.
            Assert.Null(ODUSHelper.GetODUSByName("VX-999"));
            Assert.Null(AreaHelper.GetAreaInfoByID(99));
            Assert.Equal(string.Empty, OutdoorHelper.GetOdusSeriesByOutdoorId(99));
        }

        [Fact]
        public void RoomTypes_AddedFromTheForm_EditedInTheGrid_AndDeletedById()
        {
            // FrmRoomSubEdit: 参数顺序是 冷负荷、新风量、热负荷
            Assert.True(RoomHelper.AddRoom("书房", "160", "35", "140", "安静", 7, 7));
            db5DataSet.RoomRow added = RoomHelper.GetRoomList().Last();
            Assert.Equal(new[] { "书房", "书房", "160", "140", "35", "-", "安静" },
                new[] { added.Type_Chinese, added.Type_English, added.CoolLoad, added.HeatLoad, added.WindLoad, added.MaxLoad, added.Comment_Chinese });

            // FrmRoomEdit: 表格加了 SELECT 列，保存有改动的行
            DataTable grid = RoomHelper.GetRoomDataTable();
            // The grid copy carries an extra SELECT column that UpdateRoom must ignore.
            // AcceptChanges makes every row Unchanged, so GetChanges returns only the row edited
            // next.
            grid.Columns.Add("SELECT", typeof(bool));
            grid.AcceptChanges();
            grid.Select("ID = 1")[0]["CoolLoad"] = "190";
            Assert.True(RoomHelper.UpdateRoom(grid.GetChanges().Rows[0]));
            Assert.Equal("190", RoomHelper.GetRoomList("ID = 1")[0]["CoolLoad"]);

            // Deleting the same ID a second time reports false, and the table is back to its 6
            // seed rows.
            Assert.True(RoomHelper.DeleteByID(added.ID));
            Assert.False(RoomHelper.DeleteByID(added.ID));
            Assert.Equal(6, RoomHelper.GetRoomList().Count);
        }

        [Fact]
        public void IndoorRecommendation_AddedEditedAndDeleted_AsFrmRoomIdusSavesIt()
        {
            // The arguments are area 2 and room 6 followed by two more values. SelectIdBy finds
            // the row again from the first three.
            Assert.True(IdusRecommendHelper.Add(2, 6, 5, 2));
            int id = IdusRecommendHelper.SelectIdBy(2, 6, 5);
            Assert.Contains(id, IdusRecommendHelper.GetIdusRecommendByRoomIdAreaId(6, 2).Select(r => r.ID));

            // 表格是按区域、房间筛出的行的副本
            db5DataSet.IdusRecommendDataTable all = IdusRecommendHelper.GetIdusRecommend();
            // Clone copies only the schema. ImportRow keeps each row's values and Unchanged state,
            // so GetChanges returns just the DisPlay edit.
            DataTable grid = all.Clone();
            foreach (DataRow r in all.Select("AreaId=2 and RoomId=6"))
                grid.ImportRow(r);
            grid.Select("ID=" + id)[0]["DisPlay"] = 9;
            Assert.True(IdusRecommendHelper.Update(grid.GetChanges().Rows[0]));
            // The integer column reads back as long through Sql.
            Assert.Equal(9L, Sql("SELECT DisPlay FROM IdusRecommend WHERE ID = " + id));

            Assert.True(IdusRecommendHelper.Delete(id));
            Assert.False(IdusRecommendHelper.Delete(id));
            // SelectIdBy returns -1 when no row matches, and the table is back to 18 rows.
            Assert.Equal(-1, IdusRecommendHelper.SelectIdBy(2, 6, 5));
            Assert.Equal(18, IdusRecommendHelper.GetIdusRecommend().Count);
        }

        [Fact]
        public void OutdoorRecommendation_Edited_AndDeletedOnlyWhileTheStoredValuesStillMatch()
        {
            // A recommendation pairing IW-22 with VX-224 is added for area 1.
            Assert.True(OdusRecommendHelper.Add(1, "IW-22", "VX-224", true));

            // FrmODURecommend: 副本中改动的行写回
            db5DataSet.OdusRecommendDataTable all = OdusRecommendHelper.GetOdusByIdus();
            DataTable grid = all.Clone();
            foreach (DataRow r in all.Select("AreaId=1"))
                grid.ImportRow(r);
            DataRow row = grid.Rows.Cast<DataRow>().Single(r => (string)r["IdusName"] == "IW-22");
            // The ID is read before the edit so that the same row can be deleted later.
            int id = (int)row["ID"];
            row["OdusName"] = "VX-280";
            Assert.True(OdusRecommendHelper.Update(grid.GetChanges().Rows[0]));

            // The update changed the outdoor model to VX-280, so a delete that still names VX-224
            // is refused and the row survives. Only the stored values delete it.
            Assert.False(OdusRecommendHelper.Delete(id, 1, "IW-22", "VX-224", true));
            Assert.Equal("VX-280", OdusRecommendHelper.GetOdusById(1).Single(r => r.IdusName == "IW-22")["OdusName"]);
            Assert.True(OdusRecommendHelper.Delete(id, 1, "IW-22", "VX-280", true));
            Assert.Empty(OdusRecommendHelper.GetOdusById(1).Where(r => r.IdusName == "IW-22"));
        }

        // ---- 直接执行 SQL（落差系数导入 FrmEcelxImport） ----

        [Fact]
        public void FallHeightImport_ReplacesTheRowsOfOneCapacity()
        {
            // Deleting by capacity first means the batch fully replaces that capacity's rows.
            // SQLite reads the double-quoted values in the batch as string literals because no
            // column carries those names.
            Assert.True(AccessHelper.DeleteFromDB5("delete from CoolingFallHeightCoefficien where Capacity =224"));
            Assert.True(AccessHelper.insertToDB5ByBatch(new List<string> {
                "INSERT INTO CoolingFallHeightCoefficien( Capacity, FallHeight, PipeLength, Coefficien ) VALUES (\"224\",\"5\",\"10\",\"0.97\")",
                "INSERT INTO CoolingFallHeightCoefficien( Capacity, FallHeight, PipeLength, Coefficien ) VALUES (\"224\",\"5\",\"20\",\"0.95\")" }));

            var rows = CoolingFallHeightCoefficienHelper.GetData();
            // Rows come back typed and in insert order: coefficients 0.97 then 0.95, pipe lengths
            // 10 then 20.
            Assert.Equal(new[] { 0.97, 0.95 }, rows.Where(r => r.CAPACITY == 224).Select(r => r.Coefficien));
            Assert.Equal(new[] { 10, 20 }, rows.Where(r => r.CAPACITY == 224).Select(r => r.PIPE_LENGTH));
            // Rows of another capacity are untouched and keep their 30 rows.
            Assert.Equal(30, rows.Count(r => r.CAPACITY == 280));
        }

        [Fact]
        public void IndoorStaticPressure_ANewOrderForASeriesThatHasAGroup_GetsItsOwnGroup()
        {
            // FrmidusPressEdit.add：这一顺序（2）的组还没有时新建组，型号挂在新建的组下（系列 3 已有顺序 1 的组）
            int id = IdusPressureHelper.AddDataToMain(2, 3, string.Empty, false);
            Assert.Equal(IdusPressureHelper.GetIDbyindoorid(2, 3), id);
            Assert.NotEqual(IdusPressureHelper.GetIDbyindoorid(1, 3), id);
        }

        [Fact]
        public void DirectSql_Errors_GiveNullOrFalse_AndAFailedBatchWritesNothing()
        {
            // Direct SQL errors surface as null or false, not as exceptions.
            Assert.Null(AccessHelper.GetDataTable("select ID from no_such_table"));
            Assert.False(AccessHelper.DeleteFromDB5("delete from no_such_table"));
            // The second statement fails, and the count of capacity 999 on the next line shows
            // that the first insert was not kept either.
            Assert.False(AccessHelper.insertToDB5ByBatch(new List<string> {
                "INSERT INTO CoolingFallHeightCoefficien( Capacity, FallHeight, PipeLength, Coefficien ) VALUES (\"999\",\"5\",\"10\",\"0.97\")",
                "INSERT INTO no_such_table VALUES (1)" }));
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM CoolingFallHeightCoefficien WHERE Capacity = 999"));
        }
    }
}
