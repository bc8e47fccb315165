/*
 * Dialog tests that drive each form's own handlers without showing most forms, against a private
 * copy of the database. Field initializers capture the shared static state (settings object,
 * current project and floor, the group list, the line-redraw flag) before the constructor changes
 * anything, and Dispose puts it all back. NewProject builds the same project a new drawing starts
 * with and makes it current, and NewBranch, OpenIdac and the grid helpers build on it. Every popup
 * raised inside Run is answered and its text appended to _messages, so a test's message assertions
 * count all popups from all of its Run calls.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlteVan;
using GarsaLin.Common;
using GarsaLin.Forms;
using IxdaRa;
using ReserveInfo;
using VALVAFEN.ACSystem;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.Forms;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Room;
using Xunit;

namespace VALVAFEN.Tests
{
    /// <summary>
    /// 窗体和改数据库的测试不与别的测试并行
    /// </summary>
    [CollectionDefinition("forms", DisableParallelization = true)]
    public class FormsCollection
    {
    }

    /// <summary>
    /// 计算或保存数据的对话框，经窗体自己的代码：不显示窗体，按 FrmMain 的方式建好输入，
    /// 私有处理程序经反射调用（如 ShowDialog 时的 Shown/Load）；弹出的提示框由计时器记下文字后应答。
    /// 每个测试用 bin/db5.db 的一份副本（DataDirectory 指向临时目录）。
    /// </summary>
    [Collection("forms")]
    public class FormTests : ProgramDir, IDisposable
    {
        /// <summary>
        /// 与 DataLayerTests 相同：xunit 的 AppDomain 里 Mono 读不到 applicationSettings，把 App.config 里的连接串交给设置类
        /// </summary>
        static FormTests()
        {
            // The static constructor runs once, before the first test instance. It copies the raw
            // text of the <value> element for db5ConnectionString out of the config section into
            // the settings singleton, which is reached by reflection through AccessHelper's
            // assembly.
            var section = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/AlteVan.Properties.Settings");
            var settings = (ApplicationSettingsBase)typeof(AccessHelper).Assembly.GetType("AlteVan.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["db5ConnectionString"] = section.Settings.Get("db5ConnectionString").Value.ValueXml.InnerText;
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this is the DataDirectory from
        /// before the constructor points it at the temporary folder.
        /// </summary>
        readonly object _savedDataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory");
        /// <summary>
        /// A new GUID in "N" form (32 hex digits, no dashes) gives each test instance its own
        /// folder, so a database copy is never shared.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "forms-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// This keeps the reference only, so Dispose puts back the same object that the test ran
        /// with.
        /// </summary>
        readonly SettingParam _setting = LocalSetting.SettingPar;
        readonly ProjectInfo _project = View_Common.CurProjectInfo;
        readonly Floor _floor = View_Common.CurrentFloor;
        readonly List<Resolution> _groups = ACSysMag.acGroupList;
        readonly bool _lineAgain = DrawConnectLines.isGetConLineAgain;
        /// <summary>
        /// This list is shared by every Run call in a test. After two runs that raise one popup in
        /// total, it holds exactly one entry.
        /// </summary>
        readonly List<string> _messages = new List<string>();

        public FormTests()
        {
            // The database is copied before DataDirectory is set, so every connection the forms
            // open through the data directory reaches the copy.
            Directory.CreateDirectory(_dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db5.db"), Path.Combine(_dir, "db5.db"));
            AppDomain.CurrentDomain.SetData("DataDirectory", _dir);
            // Msg looks up its texts in the language loaded here, so this must come before any
            // message assertion.
            Localization.Load("lang-zh");
            // 登录后的区域（FrmLogon）
            LocalSetting.SettingPar.AREA = "1";
            // Tests that expect the dialog to raise this flag start from false, so a true value
            // can only have come from the form.
            DrawConnectLines.isGetConLineAgain = false;
        }

        public void Dispose()
        {
            // This is the reverse of the setup: static state first, then DataDirectory, and the
            // folder holding the database copy is removed last.
            LocalSetting.SettingPar = _setting;
            View_Common.CurProjectInfo = _project;
            View_Common.CurrentFloor = _floor;
            ACSysMag.acGroupList = _groups;
            DrawConnectLines.isGetConLineAgain = _lineAgain;
            AppDomain.CurrentDomain.SetData("DataDirectory", _savedDataDirectory);
            // The true argument deletes recursively, so the database copy and any files a test
            // wrote into the folder go with it.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// The id is looked up in the language loaded by the constructor. Tests pass the result
        /// through string.Format when the form formats its message.
        /// </summary>
        static string Msg(string id) { return Localization.GetShonMsg(id); }

        /// <summary>
        /// 运行 call；其间弹出的提示框记下文字（其他窗体记类型名）后按“确定”关闭
        /// </summary>
        void Run(Action call)
        {
            // For each popup, the function records TextOf and sets the OK result. The using block
            // limits the answering to the time call runs.
            using (new Answerer(f => { string text = TextOf(f); f.DialogResult = DialogResult.OK; return text; }, _messages))
                call();
        }

        /// <summary>
        /// 新建绘图工程，与 FrmProjectSetting.btnOk_Click 新建时相同：一个系统 System1、一台外机、
        /// 一个房间（第一种房间类型），房间里放一台该类型推荐系列的室内机；仅制冷，热泵，50Hz
        /// </summary>
        static ProjectInfo NewProject()
        {
            // The cooling conditions are 27 °C indoor dry bulb, 50 % humidity and 35 °C outdoor.
            // The IDAC tests rely on these giving a correction factor of 1, so recommended
            // capacities compare directly with the typed load.
            var project = new ProjectInfo
            {
                ProjectName = "p", IsDrawProject = true, HeatingCool = 0, IsHeatPump = 1, Generation = 5,
                Frequency = "50", Voltage = "380", MainSeries = "1", RClass = "R", AreaId = 1, RoomNumber = 1,
                InDBT_C = 27, InWBT_C = 19, OutDBT_C = 35, RelativeHumidity_C = 50,
                InDBT_H = 20, OutDBT_H = 7, OutWBT_H = 6, RelativeHumidity_H = 80
            };
            // Each Floor here is one system. Its name prefixes the SystemNum of every unit on it,
            // for example System1_1 for the outdoor unit.
            var floor = new Floor { FloorName = "System1", Num = 1, OutWallThickness = 250, InWallThickness = 150 };
            project.AllFloor.Add(floor);
            // FrmMain.LoadACResolutions
            ACSysMag.acGroupList = ResolutionHelper.GetInstance().GetResolutions(1, project.IsHeatPump);

            // The outdoor unit is fixed at origin (106, 65), as number 1 of the system.
            var odus = new ODACUnit { ID = 1, Serial = "VX系列 50Hz 380V", ImgName = "ouds_Min", ImgFileName = "odus.png", Level = "odus", Origin = new Point(106, 65), Num = 1 };
            odus.SystemNum = floor.FloorName + "_1";
            odus.floorNum = floor.Num;
            // The connection points are computed on the unit before it goes into the lists, so the
            // view made from it below already has them.
            DrawConnectLines.GetODACConnectPoints(ref odus);
            floor.ODACUnitList.Add(odus);
            // The unit goes into both ODACUnitList and ViewODUSList, the latter wrapped together
            // with the project and floor. Tests read the outdoor unit through the view list.
            floor.ViewODUSList.Add(new View_ODUS(odus, project, floor));

            // The first room type in the database supplies both the room's name and its
            // RoomNameID, so the indoor recommendation below uses the same type.
            db5DataSet.RoomRow type = RoomHelper.GetRoomList()[0];
            var room = new RoomUnit { RoomUnitId = Guid.NewGuid(), Origin = new Point(810, 180), RoomType = RoomTypeEnum.Rectangle, FloorId = floor.FloorId };
            room.strRoomDIYName = floor.FloorName + "_Room_1";
            room.strRoomName = type.Type_Chinese;
            room.RoomNameID = type.RoomId;
            room.FloorNum = floor.Num;
            // The floor's room counter is incremented first, and the room takes the new value.
            room.Num = floor.RoomNum += 1;

            // The recommendation rows are filtered by area 1 and this room type and sorted by
            // DisPlay. The first row's IndoorSerialId is the series used. Indexing [0] throws when
            // the type has no recommendation.
            int serialId = (int)IdusRecommendHelper.GetIdusRecommend().Select("AreaId = 1 and RoomId = " + type.RoomId, "DisPlay")[0]["IndoorSerialId"];
            // The group owning that series is found among the loaded groups. First throws if no
            // group has it, which fails the test early.
            Resolution group = ACSysMag.acGroupList.First(r => r.IndoorSorts != null && r.IndoorSorts.Any(s => s.ID == serialId));
            IndoorSerial serial = group.IndoorSorts.First(s => s.ID == serialId);
            var idus = new IDACUnit { IDACUnitId = Guid.NewGuid(), ID = serial.ID, Serial = serial.Serial, SubSerial = serial.SubSerial, SubSerialEN = serial.SubSerialEN, ImgName = serial.ImgName, Generation = serial.Generation, Level = group.Level };
            // The indoor unit sits 7 and 12 inside the room's origin, and the room's lengthA is
            // then the unit's length plus 12. Both are set before GetDistanceToWall measures from
            // them.
            idus.Origin = new Point(room.Origin.X + 7, room.Origin.Y + 12);
            room.lengthA = idus.Length + 12;
            // IsWindIDUS is true only for the series named NewWind.
            idus.IsWindIDUS = serial.Serial == "NewWind";
            DrawACUtil.GetDistanceToWall(idus, room);
            idus.floorNum = room.FloorNum;
            // The room is passed in because the indoor unit's connection points depend on the room
            // it sits in.
            DrawConnectLines.GetIDACConnectPoints(ref idus, room);
            idus.Num = 1;
            idus.SystemNum = room.strRoomDIYName + "_IDU_1";
            room.IDACUnitList.Add(idus);
            room.ListViewIDUS.Add(new View_IDUS(idus, project, floor, room));

            // The room is drawn and initialised before it is added to the floor, so the floor
            // never holds a room without its walls.
            DrawRoomUnit.NewDrawRoom(room, "矩形房间");
            room.Init();
            View_Common.InitUnitRoom(room);
            floor.AllRoomUnit.Add(room);

            // The project and floor become current before the layout and piping refresh. Dispose
            // restores the previous values.
            View_Common.CurProjectInfo = project;
            View_Common.CurrentFloor = floor;
            LocationHelper.RefleshLayout(project, floor);
            PipingHelper.RefleshDataSource(project);
            return project;
        }

        static Floor FirstFloor(ProjectInfo project) { return project.AllFloor[0]; }

        /// <summary>
        /// 从工具箱拖一个分歧管到系统上（FrmMain 放下分歧管时的 DrawACUtil.GetBranchSort）
        /// </summary>
        static BranchUnit NewBranch(Floor floor)
        {
            // The first group with at least one branch sort is used. GetBranchSort reports success
            // as a bool, and the test takes the floor's last branch as the one just dropped.
            Resolution group = ACSysMag.acGroupList.First(r => r.BranchSorts != null && r.BranchSorts.Count > 0);
            Assert.True(DrawACUtil.GetBranchSort(group, group.BranchSorts[0].ID, new Point(480, 300), floor));
            return floor.BranchUnitList.Last();
        }

        // ---- FrmBRANCH：分歧管的配管长度、弯头数、编号、方向 ----

        [Fact]
        public void Branch_OkStoresLengthBendsFlagAndChosenDirection_AndRedrawsItsLines()
        {
            ProjectInfo project = NewProject();
            BranchUnit branch = NewBranch(FirstFloor(project));
            // The form gets the branch itself, not a copy, so what the OK handler writes shows
            // directly on branch.
            var frm = new FrmBRANCH(branch, FirstFloor(project), project);
            Field<TextBox>(frm, "txt_Length").Text = "12.5";
            Field<TextBox>(frm, "txt_Count").Text = "3";
            Field<TextBox>(frm, "txt_BranchFlag").Text = "C9";
            // Clicking the third direction button is what makes Corner 180 after OK. Leaving the
            // direction unclicked keeps the old Corner, as the next test shows.
            Click(frm, "radioButton3_Click");
            // The flag is cleared just before OK, so a true value afterwards comes from this OK.
            DrawConnectLines.isGetConLineAgain = false;
            Run(() => Click(frm, "kbOK_Click"));

            Assert.Empty(_messages);
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            // Length is parsed as a double (12.5), elbows as an int (3), the flag is kept as text,
            // and the direction becomes 180.
            Assert.Equal(new object[] { 12.5, 3, "C9", 180 }, new object[] { branch.PipingLength, branch.ElbowPipe, branch.BranchFlag, branch.Corner });
            Assert.True(DrawConnectLines.isGetConLineAgain);
        }

        /// <summary>
        /// This is the counterpart of the test above. Without a direction click the Corner stays at
        /// 90 and the redraw flag stays false, so OK alone does not redraw the lines.
        /// </summary>
        [Fact]
        public void Branch_OkWithoutPickingADirection_KeepsTheBranchsDirection()
        {
            ProjectInfo project = NewProject();
            BranchUnit branch = NewBranch(FirstFloor(project));
            branch.Corner = 90;
            var frm = new FrmBRANCH(branch, FirstFloor(project), project);
            Field<TextBox>(frm, "txt_Length").Text = "8";
            DrawConnectLines.isGetConLineAgain = false;
            Run(() => Click(frm, "kbOK_Click"));

            Assert.Equal(8.0, branch.PipingLength);
            Assert.Equal(90, branch.Corner);
            Assert.False(DrawConnectLines.isGetConLineAgain);
        }

        /// <summary>
        /// Each refused length gets its own message id: empty, zero, and 90.5, which is just over
        /// 90. The expected text formats each message with 90 and "m". string.Format ignores
        /// surplus arguments, so one expression fits messages with or without placeholders.
        /// </summary>
        [Theory]
        [InlineData("", "1042")]
        [InlineData("0", "1043")]
        [InlineData("90.5", "1096")]
        public void Branch_EmptyZeroOrTooLongPipe_IsRefusedWithItsMessage_AndTheBranchIsUnchanged(string length, string msg)
        {
            ProjectInfo project = NewProject();
            BranchUnit branch = NewBranch(FirstFloor(project));
            branch.PipingLength = 5;
            var frm = new FrmBRANCH(branch, FirstFloor(project), project);
            Field<TextBox>(frm, "txt_Length").Text = length;
            Field<TextBox>(frm, "txt_Count").Text = "4";
            Click(frm, "radioButton2_Click");
            // The elbow count "4" and the second direction were also entered. The assertions below
            // show none of them reached the branch, because the length check comes first.
            Run(() => Click(frm, "kbOK_Click"));

            Assert.Equal(new[] { string.Format(Msg(msg), 90, "m") }, _messages);
            Assert.NotEqual(DialogResult.OK, frm.DialogResult);
            // These are the values from before the dialog: length 5 as set above, and 0 elbows and
            // 0 corner as NewBranch left them.
            Assert.Equal(new object[] { 5.0, 0, 0 }, new object[] { branch.PipingLength, branch.ElbowPipe, branch.Corner });
        }

        // ---- FrmIDAC：按负荷推荐室内机型号，确定后写回系统中的房间 ----

        /// <summary>
        /// 双击房间里的室内机（FrmMain.panel1_MouseDoubleClick），窗体显示时 Shown 载入数据
        /// </summary>
        static FrmIDAC OpenIdac(ProjectInfo project, RoomUnit room)
        {
            // Only the room's first indoor unit is used. Its Level selects the group, and the form
            // is given a point one pixel inside the unit's origin.
            IDACUnit unit = room.IDACUnitList[0];
            Resolution group = ACSysMag.acGroupList.First(r => r.Level == unit.Level);
            var frm = new FrmIDAC(FirstFloor(project), room, new Point(unit.Origin.X + 1, unit.Origin.Y + 1), group, project);
            // The form is never shown, so its Shown handler is called directly to load the data,
            // as ShowDialog would.
            Click(frm, "FrmIDAC_Shown");
            return frm;
        }

        /// <summary>
        /// The first Run has no load and yields the one expected message. The later recommend and
        /// OK add none, hence Assert.Single after three runs.
        /// </summary>
        [Fact]
        public void Idac_RecommendsTheSmallestModelCoveringTheLoad_AndOkStoresItInTheSystemsRoom()
        {
            ProjectInfo project = NewProject();
            Floor floor = FirstFloor(project);
            FrmIDAC frm = OpenIdac(project, floor.AllRoomUnit[0]);

            // 没有负荷不推荐
            Run(() => Click(frm, "btnRecommand_Click"));
            Assert.Equal(new[] { Msg("21005") }, _messages);

            // 四面出风嵌入式 3.6/5.6/7.1/9.0 kW，工况修正系数 1（27°C、50%、室外 35°C）
            Field<TextBox>(frm, "txtCalBurthen").Text = "5";
            Run(() => Click(frm, "btnRecommand_Click"));
            Run(() => Click(frm, "kbOK_Click"));

            Assert.Single(_messages);
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            RoomUnit room = floor.AllRoomUnit.Single();
            Assert.Equal(5.0, room.RoomBurthen);
            Assert.Equal("IC-56", room.ListViewIDUS[0].GetSelectModelItem().Name);
            Assert.Equal(5.6, room.ListViewIDUS[0].IN_Unit.CoolCap);
        }

        /// <summary>
        /// In area mode the load is 30 m² × 250 W/m² = 7.5 kW. The smallest model covering that
        /// among 3.6/5.6/7.1/9.0 kW is 9.0, so IC-90.
        /// </summary>
        [Fact]
        public void Idac_InAreaMode_TheLoadIsTheRoomTypesLoadPerAreaTimesTheArea()
        {
            ProjectInfo project = NewProject();
            Floor floor = FirstFloor(project);
            FrmIDAC frm = OpenIdac(project, floor.AllRoomUnit[0]);

            Field<RadioButton>(frm, "rbRoom").Checked = true;
            Field<TextBox>(frm, "txtCalBurthen").Text = "30";
            Field<ComboBox>(frm, "cmbRoomType").SelectedValue = 2;   // 会议室 250 W/m²：7.5 kW
            Run(() => Click(frm, "btnRecommand_Click"));
            Run(() => Click(frm, "kbOK_Click"));

            Assert.Empty(_messages);
            RoomUnit room = floor.AllRoomUnit.Single();
            Assert.True(room.IsRoomArea);
            // AreaBurthen_C is rounded to 6 places, so floating-point error in 30 × 0.25 does not
            // fail the comparison.
            Assert.Equal(new object[] { 30.0, 2, 7.5 }, new object[] { room.Area, room.RoomNameID, Math.Round(room.AreaBurthen_C, 6) });
            Assert.Equal("IC-90", room.ListViewIDUS[0].GetSelectModelItem().Name);
        }

        /// <summary>
        /// 95 m is over the 90 m limit. Assert.Same checks the floor still holds the very same room
        /// object, and the branch length is unchanged.
        /// </summary>
        [Fact]
        public void Idac_TooLongBranchPipe_IsRefusedAndTheRoomIsNotReplaced()
        {
            ProjectInfo project = NewProject();
            Floor floor = FirstFloor(project);
            RoomUnit room = floor.AllRoomUnit[0];
            double length = room.ListViewIDUS[0].BranchLength;
            FrmIDAC frm = OpenIdac(project, room);

            Field<TextBox>(frm, "txtBranchLength").Text = "95";
            Run(() => Click(frm, "kbOK_Click"));

            Assert.Equal(new[] { string.Format(Msg("1096"), 90, "m") }, _messages);
            Assert.NotEqual(DialogResult.OK, frm.DialogResult);
            Assert.Same(room, floor.AllRoomUnit.Single());
            Assert.Equal(length, room.ListViewIDUS[0].BranchLength);
        }

        /// <summary>
        /// Only an indoor type with a static pressure table has an editable pressure box, so this
        /// test drops a high static pressure duct unit.
        /// </summary>
        [Fact]
        public void Idac_AStaticPressureEditedByTheUser_IsShownInRedWhenTheUnitIsOpenedAgain()
        {
            ProjectInfo project = NewProject();
            Floor floor = FirstFloor(project);
            // 高静压风管机有静压表，静压可改
            RoomUnit room = ModelTests.DropIndoor(project, floor, "UpperHighPresDuct", 810, 180);
            FrmIDAC frm = OpenIdac(project, room);
            TextBox pressure = Field<TextBox>(frm, "txt_StaticPressure");
            Assert.True(pressure.Enabled);
            Assert.NotEqual(Color.Red, pressure.ForeColor);
            pressure.Text = "80";
            Run(() => Click(frm, "kbOK_Click"));
            Assert.Equal(DialogResult.OK, frm.DialogResult);

            // The unit is opened again from the floor's last room rather than the earlier
            // reference. Red text marks the value typed by the user.
            pressure = Field<TextBox>(OpenIdac(project, floor.AllRoomUnit.Last()), "txt_StaticPressure");
            Assert.Equal("80", pressure.Text);
            Assert.Equal(Color.Red, pressure.ForeColor);
        }

        /// <summary>
        /// With no indoor units, the two-argument constructor edits only the room. Type 2 at 30 m²
        /// gives 7.5 kW cooling (250 W/m²) and 5.4 kW heating (180 W/m²).
        /// </summary>
        [Fact]
        public void Idac_ForARoomWithoutUnits_OkStoresTypeAreaAndTheAreaLoads()
        {
            ProjectInfo project = NewProject();
            Floor floor = FirstFloor(project);
            RoomUnit room = floor.AllRoomUnit[0];
            room.IDACUnitList.Clear();
            room.ListViewIDUS.Clear();
            // FrmMain.detailMenu_Click：房间里没有室内机时只改房间
            var frm = new FrmIDAC(floor, room);
            Click(frm, "FrmIDAC_Shown");
            Field<ComboBox>(frm, "cmbRoomType").SelectedValue = 2;
            Field<TextBox>(frm, "txtCalBurthen").Text = "30";
            Run(() => Click(frm, "kbOK_Click"));

            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal(new object[] { 30.0, 2, "会议室" }, new object[] { room.Area, room.RoomNameID, room.strRoomName });
            Assert.Equal(new[] { 7.5, 5.4 }, new[] { Math.Round(room.AreaBurthen_C, 6), Math.Round(room.AreaBurthen_H, 6) });
        }

        // ---- FrmODAC：选定的外机型号写到外机 ----

        [Fact]
        public void Odac_ChosenCombinedModel_IsWrittenToTheOutdoorUnit_WithItsModulesAndTheBranchBetweenThem()
        {
            // A combined model is picked by name: VX-615 is made of the modules VX-280 and VX-335
            // (280 + 335 = 615), joined by one outdoor branch FQ-O01.
            ProjectInfo project = NewProject();
            Floor floor = FirstFloor(project);
            View_ODUS odus = floor.ViewODUSList[0];
            // FrmMain.ODACDetailMenu_Click
            var frm = new FrmODAC(floor, odus);
            ComboBox models = Field<ComboBox>(frm, "cmbModel");
            // The combo items are odusRow objects, so the index of the row named VX-615 is found
            // and selected, just as a pick in the list would.
            models.SelectedIndex = models.Items.Cast<db5DataSet.odusRow>().ToList().FindIndex(r => r.Name == "VX-615");
            Field<TextBox>(frm, "txtSystemName").Text = "主机";
            Field<TextBox>(frm, "txtCurveNum").Text = "4";
            Run(() => Click(frm, "kbOK_Click"));

            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal("VX-615", odus.OUT_Unit.Model);
            Assert.Equal(new[] { "VX-615" }, odus.SelectedModelItem.Select(r => r.Name));
            Assert.Equal(new[] { "VX-280", "VX-335" }, odus.ImgItemsList.Select(r => r.Name));
            Assert.Equal(new[] { "FQ-O01" }, odus.BranchsOfOdus.Select(b => b.Model));
            // A model picked in the dialog marks the unit as hand-chosen. The next test shows OK
            // without a pick leaves this false.
            Assert.True(odus.IsHandChoose);
            Assert.Equal(new object[] { "主机", 4 }, new object[] { odus.strSystemDIYName, odus.CurveNum });
        }

        /// <summary>
        /// The row and Model set first stand for the automatic selection. OK without touching the
        /// combo keeps them, and still stores the curve count 2.
        /// </summary>
        [Fact]
        public void Odac_OkWithoutChoosingAModel_KeepsTheAutomaticModel()
        {
            ProjectInfo project = NewProject();
            Floor floor = FirstFloor(project);
            View_ODUS odus = floor.ViewODUSList[0];
            // 自动选型（FloorCalculator）定下的型号
            odus.SelectedModelItem.ImportRow(ODUSHelper.GetODUSByName("VX-280"));
            odus.OUT_Unit.Model = "VX-280";
            var frm = new FrmODAC(floor, odus);
            Field<TextBox>(frm, "txtCurveNum").Text = "2";
            Run(() => Click(frm, "kbOK_Click"));

            Assert.Equal(new[] { "VX-280" }, odus.SelectedModelItem.Select(r => r.Name));
            Assert.False(odus.IsHandChoose);
            Assert.Equal(2, odus.CurveNum);
        }

        // ---- FrmWindow：窗户的宽、高、玻璃层数 ----

        [Fact]
        public void Window_ANonNumericHeight_KeepsTheDialogOpenAndTheWindowUnchanged_AndOkKeepsTheStoredGlassLayer()
        {
            // The window goes on the first outer wall of the room, takes its form, number and
            // thickness from that wall, and starts with a double glazing layer.
            ProjectInfo project = NewProject();
            // FrmMain.DragDropAC：窗户拖到房间的外墙上；玻璃层数来自打开的工程
            WallUnit wall = FirstFloor(project).AllRoomUnit[0].AllOWall.First(w => w.WallType == WallTypeEnum.OW);
            var window = new WindowUnit { MyWindowForm = wall.WallForm, OWallNum = wall.Num, Thickness = wall.Thickness, Lenght = wall.Thickness / 2, GlassLayer = "双层" };
            wall.WindowUnitList.Add(window);
            int width = window.Width;

            // FrmMain.panel1_MouseDoubleClick
            var frm = new FrmWindow(wall, window);
            // kryptonTextBox4 is the width and kryptonTextBox3 the height. "1.2m" is not a number,
            // so OK leaves the dialog open and the width and the 1500 height untouched.
            Field<TextBox>(frm, "kryptonTextBox4").Text = "600";
            Field<TextBox>(frm, "kryptonTextBox3").Text = "1.2m";
            Click(frm, "kbOK_Click");
            Assert.NotEqual(DialogResult.OK, frm.DialogResult);
            Assert.Equal(new object[] { width, 1500 }, new object[] { window.Width, window.Height });

            // With a numeric height, OK stores it as typed (1200). The width is converted from
            // millimetres through ConversionMMToPlain, and GlassLayer keeps its stored value.
            Field<TextBox>(frm, "kryptonTextBox3").Text = "1200";
            Click(frm, "kbOK_Click");
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal(new object[] { CalcUtil.ConversionMMToPlain(600), 1200, "双层" }, new object[] { window.Width, window.Height, window.GlassLayer });
        }

        // ---- FrmTempForm：集中控制分组 ----

        [Fact]
        public void CentralControl_ADeletedGroup_LeavesTheProjectOnlyByOk()
        {
            // The same project is used twice. The first pass deletes and only disposes, so G1 must
            // still be there for the second pass, where OK makes the deletion stick.
            ProjectInfo project = NewProject();
            project.groupList = new List<Group> { new Group { Id = Guid.NewGuid(), Name = "G1", Control = "CC-1" } };
            project.groupIdusList = new List<GroupIdus>();
            foreach (bool ok in new[] { false, true })
            {
                // FrmMain.tsmiCentralControl_Click；删除选中的分组，再按取消或确定
                using (var frm = new FrmTempForm(FirstFloor(project), project))
                {
                    // Load is invoked by reflection because the form is never shown.
                    Click(frm, "TempForm_Load");
                    TreeView groups = Field<TreeView>(frm, "treeGroup");
                    groups.SelectedNode = groups.Nodes[0];
                    Click(frm, "btnDelete_Click");
                    if (ok)
                        Click(frm, "kbOK_Click");
                }
                Assert.Equal(ok ? new string[0] : new[] { "G1" }, project.groupList.Select(g => g.Name));
            }
        }

        // ---- FrmFastSelect：快速选型的结果 ----

        [Fact]
        public void QuickSelection_ShowingTheFirstSystem_KeepsTheAreaOfTheRoomsWithUnitsOnEverySystem()
        {
            // The Area expected is 20 + 30 = 50. The 12 m² room on System2 has no indoor unit and
            // is left out, and both systems count although the form opens on the first.
            ProjectInfo project = NewProject();
            project.IsDrawProject = false;
            FirstFloor(project).AllRoomUnit[0].Area = 20;
            // 第二个系统：一个有室内机的房间，一个没有的
            var second = new Floor { FloorName = "System2", Num = 2 };
            second.AllRoomUnit.Add(new RoomUnit { Area = 30, IDACUnitList = new List<IDACUnit> { new IDACUnit() } });
            second.AllRoomUnit.Add(new RoomUnit { Area = 12 });
            project.AllFloor.Add(second);

            // FrmMain.kcmProjectFastSelect_Click：打开时列出第一个系统的结果
            Run(() => new FrmFastSelect(project).Dispose());

            Assert.Empty(_messages);
            Assert.Equal(50, project.Area);
        }

        // ---- FrmPassword：价格管理密码 ----

        [Fact]
        public void PricePassword_OnlyTheStoredPasswordOpens()
        {
            // The stored price password persists outside the test database, so it is saved here
            // and put back in the finally block.
            ConfigInfo info = ConfigInfo.GetInstance();
            string saved = info.GetPricePassord();
            try
            {
                info.SetPricePassword(EncryptHelper.RMEncryption("8888"));
                var frm = new FrmPassword();
                TextBox text = Field<TextBox>(frm, "txtPassword");
                text.Text = "1234";
                Run(() => Click(frm, "kbOK_Click"));
                // A wrong password raises the message and clears the box, and the dialog result is
                // not OK.
                Assert.Equal(new[] { "密码错误!" }, _messages);
                Assert.Equal("", text.Text);
                Assert.NotEqual(DialogResult.OK, frm.DialogResult);

                text.Text = "8888";
                Run(() => Click(frm, "kbOK_Click"));
                // The correct password raises no further popup: the one message is still the
                // earlier one.
                Assert.Single(_messages);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            finally
            {
                info.SetPricePassword(saved);
            }
        }

        // ---- FrmInterfaceSet：换图标 ----

        [Fact]
        public void IconImport_ReplacesTheProgramIcons_AndPointsTheDesktopShortcutAtTheBuiltProgram()
        {
            // The icon to import is a copy of LOGO.ico in the test folder, so Dispose removes it.
            string icon = Path.Combine(_dir, "new.ico");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LOGO.ico"), icon);
            // The shortcut goes to the real desktop folder, so the finally block deletes it even
            // when an assertion fails.
            string shortcut = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "VALVAFEN Selector.lnk");
            try
            {
                var frm = new FrmInterfaceSet();
                // 窗体打开时在后台读入现在的图标（PictureBox.ImageLocation）；用户选文件之前它已读完
                PictureBox logo = Field<PictureBox>(frm, "ApplicationLogo");
                // Messages are pumped for up to 10 seconds while the image is null or still
                // InitialImage. Importing earlier would race with that background load.
                for (DateTime end = DateTime.Now.AddSeconds(10); (logo.Image == null || logo.Image == logo.InitialImage) && DateTime.Now < end; )
                    Application.DoEvents();
                Field<TextBox>(frm, "txt_path1").Text = icon;
                Run(() => Click(frm, "btnImpotrt1_Click"));

                // Mono 下没有开始菜单的目录：不报错
                Assert.Empty(_messages);
                // The import copies the chosen file byte for byte over LogoFrom.ico in the program
                // folder.
                Assert.Equal(File.ReadAllBytes(icon), File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LogoFrom.ico")));
                // The shortcut is read as key=value lines. Its X-TargetPath must be in the program
                // folder and end in VALVAFEN.exe.
                Assert.Contains(File.ReadAllLines(shortcut), l => l.StartsWith("X-TargetPath=" + AppDomain.CurrentDomain.BaseDirectory) && l.EndsWith("VALVAFEN.exe"));
            }
            finally
            {
                File.Delete(shortcut);
            }
        }

        // ---- FrmRenameSystem ----

        [Fact]
        public void RenameSystem_ShowsTheCurrentName_AndOkGivesBackTheEditedOne()
        {
            // The constructor argument is the initial name, and SystemName returns the edited text
            // after OK.
            var frm = new FrmRenameSystem("System1");
            TextBox text = Field<TextBox>(frm, "txtSystemName");
            Assert.Equal("System1", text.Text);
            text.Text = "一楼";
            Click(frm, "kbOK_Click");
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal("一楼", frm.SystemName);
        }

        // ---- 显示过而未释放的对话框 ----

        [Fact]
        public void DialogsShownWithAnOwnerAndNeverDisposed_AreFinalizedWithoutLayingOutOffTheUiThread()
        {
            // Only weak references come back, so after a full collection and the pending
            // finalizers, both dialogs can be reclaimed and finalized.
            var offThread = new List<string>();
            WeakReference[] dialogs = ShowDialogsAndDropThem(offThread);
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // 两个对话框都已被终结；在终结线程上布局（量文字）时 GDI+ 会出错，那个异常结束整个进程
            Assert.DoesNotContain(dialogs, d => d.IsAlive);
            Assert.Empty(offThread);
        }

        /// <summary>
        /// 像 FrmGroups 那样：对话框（FrmRenameSystem）里再打开一个以它为 Owner 的对话框（FrmPassword），都用 ShowDialog，
        /// 关闭后都不释放；它还先弹出一个提示框（Mono 的提示框窗体归当时活动的窗体所有，也不释放）；
        /// 所有者在界面线程以外的布局记入 offThread
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static WeakReference[] ShowDialogsAndDropThem(List<string> offThread)
        {
            // The method is not inlined, so owner and dialog are no longer reachable once it
            // returns. The thread captured here is the one the dialogs run on.
            System.Threading.Thread ui = System.Threading.Thread.CurrentThread;
            var owner = new FrmRenameSystem("System1");
            // Any layout of the owner on another thread, such as a finalizer, stores its stack
            // trace for the assertion.
            owner.Layout += (s, e) =>
            {
                if (System.Threading.Thread.CurrentThread != ui)
                    offThread.Add(Environment.StackTrace);
            };
            var dialog = new FrmPassword();
            // The owner is set before either form is shown, as FrmGroups does for its nested
            // dialog.
            dialog.Owner = owner;
            // When the owner comes up, the function raises a message box and then the nested
            // dialog modally. Every form handed to it, including those two, is closed; returning
            // null and passing no list records nothing.
            using (new Answerer(f => { if (f == owner) { MessageBox.Show("1"); dialog.ShowDialog(); } f.Close(); return null; }))
                owner.ShowDialog();
            return new[] { new WeakReference(owner), new WeakReference(dialog) };
        }

        // ---- 系数表：表格中的增、改、删经“确定”存入数据库 ----

        /// <summary>
        /// 窗体显示时的 Load，返回表格绑定的表
        /// </summary>
        static DataTable Load(Form frm, string handler, string grid)
        {
            // The Load handler is invoked by reflection. The grid's DataSource is cast to
            // DataTable, which the coefficient forms bind to.
            Click(frm, handler);
            return (DataTable)Field<DataGridView>(frm, grid).DataSource;
        }

        [Fact]
        public void FrostingCoefficients_AddedEditedAndDeletedInTheGrid_AreSaved()
        {
            var frm = new FrmFrostingCoefficient();
            DataTable grid = Load(frm, "FrmFrostingCoefficient_Load", "dgvFrosting");
            // One row is edited (-7 to 0.8), one is deleted (7), and one is added (-12 at 0.96).
            // All three must be written by the single OK.
            grid.Select("OutDBT = -7")[0]["Coefficient"] = 0.8;
            grid.Select("OutDBT = 7")[0].Delete();
            DataRow added = grid.NewRow();
            added["OutDBT"] = -12;
            added["Coefficient"] = 0.96;
            grid.Rows.Add(added);
            Run(() => Click(frm, "kbOK_Click"));

            Assert.Equal(new[] { Msg("5003") }, _messages);
            // ToDictionary throws on a duplicate OutDBT, so this also checks the save did not
            // store a temperature twice.
            var stored = FrostingCoefficientHelper.GetFrostingCoefficient().ToDictionary(r => r.OutDBT, r => r.Coefficient);
            Assert.Equal(0.8, stored[-7]);
            Assert.Equal(0.96, stored[-12]);
            Assert.False(stored.ContainsKey(7));
            // The DataSource is fetched again, so the form must rebind a table with exactly the
            // stored rows after saving.
            Assert.Equal(stored.Count, ((DataTable)Field<DataGridView>(frm, "dgvFrosting").DataSource).Rows.Count);
        }

        [Fact]
        public void IndoorCoefficients_AreSavedFromTheVisiblePage_IntoItsOwnTable()
        {
            var frm = new FrmCoolingHeatingCoefficient();
            Click(frm, "FrmCoolingHeatingCoefficient_Load");
            DataTable cool = (DataTable)Field<DataGridView>(frm, "dgvCool").DataSource;
            // Only the cooling page is visible at first, so the first OK saves the cooling table.
            cool.Select("I_RelHumid = 0.5 and Odoor_DBT = 35")[0]["InDBT_27"] = 0.9;
            Run(() => Click(frm, "kbOK_Click"));
            Assert.Equal(0.9, CoolingCoefficientHelper.GetCoolingCoefficient(0.5, 35, "InDBT_27"));

            // 制热页：新增一行
            Field<TabControl>(frm, "tabControl1").SelectedTab = Field<TabPage>(frm, "PageHeat");
            DataTable heat = (DataTable)Field<DataGridView>(frm, "dgvHeat").DataSource;
            DataRow added = heat.NewRow();
            added["O_RelHumid"] = 0.75;
            added["Odoor_DBT"] = -3;
            added["InDBT_20"] = 0.77;
            heat.Rows.Add(added);
            Run(() => Click(frm, "kbOK_Click"));

            Assert.Equal(new[] { Msg("5003"), Msg("5003") }, _messages);
            Assert.Equal(0.77, HeatingCoefficientHelper.GetHeatingCoefficent(0.75, -3, "InDBT_20"));
            Assert.Equal(0.9, CoolingCoefficientHelper.GetCoolingCoefficient(0.5, 35, "InDBT_27"));
        }

        [Fact]
        public void OutdoorImportPictures_AddedAndEditedInTheGrid_AreWhatTheImportUses()
        {
            var frm = new FrmodusImparameter();
            DataTable grid = Load(frm, "FrmodusImparameter_Load", "dgvParameter");
            foreach (string name in new[] { "VX-224", "VX-280" })
            {
                DataRow added = grid.NewRow();
                added["OdusName"] = name;
                added["PictureName"] = name + ".png";
                grid.Rows.Add(added);
            }
            Run(() => Click(frm, "kbOK_Click"));
            Assert.Equal("VX-224.png", OdusImportParameterHelper.GetPicName("VX-224"));

            // After saving, the grid's table is fetched again because the form rebinds it, and the
            // second edit is made on that table.
            grid = (DataTable)Field<DataGridView>(frm, "dgvParameter").DataSource;
            grid.Select("OdusName = 'VX-224'")[0]["PictureName"] = "odus.png";
            Run(() => Click(frm, "kbOK_Click"));

            Assert.Equal(new[] { Msg("5003"), Msg("5003") }, _messages);
            Assert.Equal("odus.png", OdusImportParameterHelper.GetPicName("VX-224"));
            Assert.Equal("VX-280.png", OdusImportParameterHelper.GetPicName("VX-280"));
        }

        [Fact]
        public void RoomRecommendations_ARowDeletedInTheGrid_IsDeletedByOk()
        {
            // This form is really shown, so its Load runs as usual. It is closed in finally so a
            // failing assertion does not leave it open.
            var frm = new FrmRoomIdus();
            frm.Show();
            int id;
            try
            {
                // 第一个区域、第一个房间的推荐室内机；删去表格的第一行
                DataTable grid = (DataTable)Field<DataGridView>(frm, "dgvOptionIdus").DataSource;
                // The ID is read before Delete, because a deleted row's current values can no
                // longer be read.
                id = Convert.ToInt32(grid.Rows[0]["ID"]);
                grid.Rows[0].Delete();
                Run(() => Click(frm, "kbOK_Click"));
            }
            finally
            {
                frm.Close();
            }

            Assert.Equal(new[] { Msg("5003") }, _messages);
            Assert.Empty(IdusRecommendHelper.GetIdusRecommend().Select("ID = " + id));
        }

        // ---- 数据维护表格（DataGridViewEx）：经表格末尾的空行添加行 ----

        /// <summary>
        /// 像用户那样：当前单元格移到某格（点击、Tab），在其中输入；下一次移动结束这次编辑
        /// </summary>
        static void TypeIn(DataGridView grid, string column, int row, string text)
        {
            // Setting CurrentCell first ends any edit in progress, which commits the previous
            // TypeIn, the way moving with Tab or a click would.
            grid.CurrentCell = grid[column, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
        }

        [Fact]
        public void Buildings_RowsAddedThroughTheGridsEmptyLine_AreSaved_AndTheEmptyLineLeftUntypedAddsNothing()
        {
            var frm = new FrmBuilding();
            frm.Show();
            DataGridView grid = Field<DataGridView>(frm, "dgvBuiding");
            // Before anything is typed, the index of the empty line equals the number of data
            // rows.
            int count = grid.NewRowIndex;
            try
            {
                // 空行里输入中文名，Tab 到英文名再输入；第二行输入后点另一行，改那一行的备注
                TypeIn(grid, "BuildingType_Ch", grid.NewRowIndex, "仓库");
                TypeIn(grid, "BuildingType_En", count, "Warehouse");
                TypeIn(grid, "BuildingType_Ch", grid.NewRowIndex, "学校");
                TypeIn(grid, "Remark", 1, "改过");
                // 进入空行，不输入就离开（离开后的整理经消息队列运行）
                grid.CurrentCell = grid["BuildingType_Ch", grid.NewRowIndex];
                grid.CurrentCell = grid["BuildingType_Ch", 0];
                Application.DoEvents();
                // The grid now has count + 3 rows: the old ones, the two typed rows, and one empty
                // line. Entering and leaving the empty line added nothing.
                Assert.Equal(count + 3, grid.Rows.Count);
                Run(() => Click(frm, "kbOK_Click"));
            }
            finally
            {
                frm.Close();
            }

            Assert.Equal(new[] { Msg("5003") }, _messages);
            var stored = BuildingTypeHelper.GetBuilding().ToList();
            Assert.Equal(count + 2, stored.Count);
            // The two new rows are stored after the old ones. The second has no English name,
            // which reads back empty.
            Assert.Equal(new[] { "仓库|Warehouse", "学校|" }, stored.Skip(count).Select(r => r["BuildingType_Ch"] + "|" + r["BuildingType_En"]));
            Assert.Equal("改过", stored[1]["Remark"]);
        }

        [Fact]
        public void DesignConditions_ComboCellsShowNames_AndAPickedNameStoresItsValue()
        {
            // Shown for real, so the combo column is bound as in use.
            var frm = new FrmDesignCondition();
            frm.Show();
            try
            {
                DataGridView grid = Field<DataGridView>(frm, "dgvDesignCon");
                DataTable table = (DataTable)grid.DataSource;
                // The stored value 1 is shown as the name HeatPump. Picking index 1 then stores 3,
                // so list positions and stored values differ.
                Assert.Equal(1, table.Rows[0]["FuncType"]);
                Assert.Equal("HeatPump", grid["FuncType", 0].FormattedValue);
                // 点下拉格，选“HeatRecovery”，再点别的格
                grid.CurrentCell = grid["FuncType", 0];
                grid.BeginEdit(true);
                ((ComboBox)grid.EditingControl).SelectedIndex = 1;
                // Moving to another cell commits the pick and ends the edit, without any further
                // call.
                grid.CurrentCell = grid["OutDBT", 0];
                Assert.Equal(3, table.Rows[0]["FuncType"]);
                Assert.False(grid.IsCurrentCellInEditMode);
            }
            finally
            {
                frm.Close();
            }
        }

        [Fact]
        public void BranchModels_ATypePickedByName_IsSavedAsItsKey_InANewRowAndAnEditedOne()
        {
            // The new row picks index 3 and row 9 (FQ-M01) index 2. Type is a text field, so the
            // stored keys are compared as the strings "3" and "2".
            var frm = new FrmBranchModel();
            frm.Show();
            DataGridView grid = Field<DataGridView>(frm, "dgvBranchModel");
            try
            {
                // 新行输入型号后选“室外侧三管分歧管”；第 10 行（FQ-M01）改选“室外侧两管分歧管”（Type 是文本字段）
                int added = grid.NewRowIndex;
                TypeIn(grid, "BranchModel", added, "FQ-T01");
                // Each pass moves to the Type cell, which commits the previous pick before the
                // next one starts.
                foreach (var pick in new[] { Tuple.Create(added, 3), Tuple.Create(9, 2) })
                {
                    grid.CurrentCell = grid["Type", pick.Item1];
                    grid.BeginEdit(true);
                    ((ComboBox)grid.EditingControl).SelectedIndex = pick.Item2;
                }
                grid.CurrentCell = grid["BranchModel", 0];
                Assert.Equal(new object[] { "室外侧三管分歧管", "室外侧两管分歧管" }, new[] { grid["Type", added].FormattedValue, grid["Type", 9].FormattedValue });
                Run(() => Click(frm, "kbOK_Click"));
            }
            finally
            {
                frm.Close();
            }

            Assert.Equal(new[] { Msg("5003") }, _messages);
            DataTable stored = BranchModelHelper.GetBranchModel();
            Assert.Equal(new[] { "2", "3" }, new[] { "FQ-M01", "FQ-T01" }.Select(m => stored.Select("AreaId = 1 AND BranchModel = '" + m + "'").Single()["Type"].ToString()));
        }

        [Fact]
        public void BranchModels_ATypeListOpenedAndLeftWithoutAPick_LeavesTheRowUnchanged()
        {
            // Opening the list on row 6 (FQ-B03) and leaving without a pick must keep the row
            // Unchanged. OK then raises no message, and the stored type stays "1".
            var frm = new FrmBranchModel();
            frm.Show();
            DataGridView grid = Field<DataGridView>(frm, "dgvBranchModel");
            try
            {
                // 第 7 行（FQ-B03，室内侧三管分歧管）打开类型列表，不选就点别的单元格
                grid.CurrentCell = grid["Type", 6];
                grid.BeginEdit(true);
                Assert.Equal("室内侧三管分歧管", grid.EditingControl.Text);
                grid.CurrentCell = grid["BranchModel", 0];
                Assert.Equal(DataRowState.Unchanged, ((DataRowView)grid.Rows[6].DataBoundItem).Row.RowState);
                Run(() => Click(frm, "kbOK_Click"));
            }
            finally
            {
                frm.Close();
            }

            Assert.Empty(_messages);
            Assert.Equal("1", BranchModelHelper.GetBranchModel().Select("AreaId = 1 AND BranchModel = 'FQ-B03'").Single()["Type"].ToString());
        }

        /// <summary>
        /// The same delete flow is checked on three forms. The ticked row's ID is recorded so its
        /// absence can be asserted afterwards.
        /// </summary>
        [Theory]
        [InlineData(typeof(FrmodusImparameter), "FrmodusImparameter_Load", "dgvParameter")]
        [InlineData(typeof(FrmFrostingCoefficient), "FrmFrostingCoefficient_Load", "dgvFrosting")]
        [InlineData(typeof(FrmCoolingHeatingCoefficient), "FrmCoolingHeatingCoefficient_Load", "dgvCool")]
        public void CoefficientTables_TheTickedRowIsDeletedByTheDeleteButton_AfterConfirming(Type form, string load, string gridName)
        {
            // 外机导入参数表一开始是空的
            Assert.True(OdusImportParameterHelper.AddToDB("VX-224", "a.png"));
            // The outdoor import parameter table starts empty, so the row added above ensures
            // there is a first row to tick. The other forms just have one more row there.
            var frm = (Form)Activator.CreateInstance(form);
            DataTable table = Load(frm, load, gridName);
            int id = Convert.ToInt32(table.Rows[0]["ID"]), count = table.Rows.Count;
            DataGridView grid = Field<DataGridView>(frm, gridName);
            // Single asserts the grid has exactly one checkbox column, and the first row's box in
            // it is ticked.
            grid.Rows[0].Cells[grid.Columns.OfType<DataGridViewCheckBoxColumn>().Single().Index].Value = true;
            Run(() => Click(frm, "btnDelete_Click"));

            // The first popup is answered with OK, which confirms the deletion, and a second popup
            // follows. The grid's table then has one row fewer and no row with the ticked ID.
            Assert.Equal(new[] { Msg("1098"), Msg("1030") }, _messages);
            DataTable after = (DataTable)grid.DataSource;
            Assert.Equal(count - 1, after.Rows.Count);
            Assert.Empty(after.Select("ID = " + id));
        }
    }
}
