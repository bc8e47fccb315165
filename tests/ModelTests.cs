/*
 * Drives the graphical project model the way the main window's handlers do, then checks the
 * results. Each test builds a project with systems, rooms, indoor and outdoor units, branches and
 * mode converters, and wires pipes by "clicking" connection points. It then checks save and
 * reopen, deletion, layout refresh, pipe sizes and lengths, the system check and model selection.
 * The constructor points DataDirectory at a fresh copy of db5.db and swaps several process-wide
 * statics, and Dispose restores them. The "db5" collection keeps xunit from running these tests in
 * parallel with others in that collection. Modal dialogs are answered by Answerer, and tests
 * assert on what it recorded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using AlteVan;
using GarsaLin.Common;
using GarsaLin.Forms;
using IxdaRa;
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
    /// 图形工程的系统模型：按主窗体的做法建出系统、房间、室内外机和分歧管并接管，
    /// 经 FileMag 保存再打开，配管尺寸与长度、系统检查、选型及选型前的检查。
    /// 数据库用 bin/db5.db 的副本（同 DataLayerTests）。
    /// </summary>
    [Collection("db5")]
    public class ModelTests : ProgramDir, IDisposable
    {
        /// <summary>
        /// These initializers run before the constructor body, so they capture the process-wide
        /// values before the constructor overwrites them; Dispose writes each one back.
        /// </summary>
        readonly object _savedDataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory");
        readonly SettingParam _savedSetting = LocalSetting.SettingPar;
        readonly List<Resolution> _savedToolbox = ACSysMag.acGroupList;
        readonly object _savedCoefficientPath = CoefficientPath.GetValue(null);
        /// <summary>
        /// xunit creates a new instance for every test, so each test gets its own directory and its
        /// own copy of the database.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "model-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// 代替用户应答程序弹出的模态窗口（提示框、错误表、型号变更表）：记下内容后以“否”关闭
        /// </summary>
        readonly Answerer _dialogs;

        /// <summary>
        /// Order matters: the directory must exist before the copy, and DataDirectory, AREA and the
        /// coefficient path must be set before any helper touches the data layer or selection.
        /// </summary>
        public ModelTests()
        {
            Directory.CreateDirectory(_dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db5.db"), Path.Combine(_dir, "db5.db"));
            AppDomain.CurrentDomain.SetData("DataDirectory", _dir);
            // FrmLogon 选定区域 1
            LocalSetting.SettingPar.AREA = "1";
            // 选型按程序目录找 Xml\coefficient.xml；xunit 的 StartupPath 是运行器的目录
            CoefficientPath.SetValue(null, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xml", "coefficient.xml"));
            // This call is paired with the one in Dispose, so each test is bracketed by the same
            // reset.
            ResetCalculation();
            // The callback reads the form's text before closing it with No. The returned string is
            // what later appears in _dialogs.Shown, where tests compare it with a localized
            // message or a form name such as "FrmError".
            _dialogs = new Answerer(f => { string text = TextOf(f); f.DialogResult = DialogResult.No; return text; });
        }

        /// <summary>
        /// The dialog hook is released first, then the statics set by helpers and the constructor
        /// are restored. The temporary directory holding the database copy is deleted last.
        /// </summary>
        public void Dispose()
        {
            _dialogs.Dispose();
            ResetCalculation();
            // NewProject, NewSystem and Publish store the current project, system and work area in
            // View_Common. They are cleared here so the next test starts without them.
            View_Common.CurProjectInfo = null;
            View_Common.CurrentFloor = null;
            View_Common.CurHomeWork = null;
            ACSysMag.acGroupList = _savedToolbox;
            CoefficientPath.SetValue(null, _savedCoefficientPath);
            LocalSetting.SettingPar = _savedSetting;
            AppDomain.CurrentDomain.SetData("DataDirectory", _savedDataDirectory);
            Directory.Delete(_dir, true);
        }

        // ---- 按程序的做法建工程 ----

        static Resolution Toolbox
        {
            // This is only valid after NewProject or WithModeConverters has loaded acGroupList.
            // WithModeConverters reloads the list, so Toolbox then returns the heat-recovery
            // toolbox.
            get { return ACSysMag.acGroupList[0]; }
        }

        /// <summary>
        /// 新建图形工程（FrmProjectSetting.btnOk_Click）：热泵、制冷、50Hz，系统 System1 及其室外机；
        /// 工具箱（FrmMain.LoadACResolutions）
        /// </summary>
        static ProjectInfo NewProject()
        {
            // The result is a project whose only system is System1 (Num 1), with one outdoor unit
            // numbered "System1_1" at (106, 65). Most later helpers take floor.ODACUnitList[0] as
            // the unit to pipe from.
            ProjectInfo project = new ProjectInfo();
            project.ProjectName = "Office";
            project.IsDrawProject = true;
            project.IsHeatPump = 1;
            project.HeatingCool = 0;
            project.Frequency = "50";
            project.Voltage = "380";
            project.MainSeries = "1";
            project.RClass = "R";
            project.OutDBT_C = 35;
            project.InDBT_C = 27;
            project.InWBT_C = 19;
            project.RelativeHumidity_C = 50;
            View_Common.CurProjectInfo = project;
            // The toolbox depends on the outdoor function IsHeatPump, which is 1 here.
            // WithModeConverters reloads it with 3.
            ACSysMag.acGroupList = ResolutionHelper.GetInstance().GetResolutions(1, project.IsHeatPump);

            Floor floor = new Floor();
            floor.FloorName = "System1";
            floor.Num = 1;
            project.AllFloor.Add(floor);
            ODACUnit odus = new ODACUnit();
            odus.ID = 1;
            odus.ImgName = "ouds_Min";
            odus.ImgFileName = "odus.png";
            odus.Level = "odus";
            odus.Origin = new Point(106, 65);
            odus.Num = 1;
            // FloorName is set above, so this yields "System1_1". Describe and the pipe-size test
            // look for that string.
            odus.SystemNum = floor.FloorName + "_" + odus.Num;
            odus.floorNum = floor.Num;
            // Connection points are derived from Origin, so this call must follow the Origin
            // assignment. The unit is passed by ref.
            DrawConnectLines.GetODACConnectPoints(ref odus);
            odus.IsOnTheInside = false;
            floor.ODACUnitList.Add(odus);
            floor.ViewODUSList.Add(new View_ODUS(odus, project, floor));
            View_Common.CurrentFloor = floor;
            return project;
        }

        /// <summary>
        /// 新建系统（FrmMain.kcmFloorNew_Click）：自带一台室外机，系统名在 FrmFloor 中确认
        /// </summary>
        static Floor NewSystem(ProjectInfo project)
        {
            // The outdoor unit is built and its connection points laid out before the system is
            // named, confirmed and numbered. The save test expects this unit to appear as
            // System2_1 with model VX-280.
            Floor floor = new Floor();
            ODACUnit odac = new ODACUnit();
            odac.ID = 1;
            odac.ImgName = "ouds_Min";
            odac.ImgFileName = "odus.png";
            odac.Level = "odus";
            odac.Origin = new Point(106, 30);
            odac.Num = 1;
            odac.SystemNum = floor.FloorName + "_" + odac.Num;
            odac.floorNum = floor.Num;
            DrawConnectLines.GetODACConnectPoints(ref odac);
            odac.IsOnTheInside = false;
            floor.ODACUnitList.Add(odac);
            floor.ViewODUSList.Add(new View_ODUS(odac, project, floor));
            // The name is "System" plus the next index; with one system already present it becomes
            // System2.
            floor.FloorName = "System" + (project.AllFloor.Count + 1);
            // Click runs the form's kbOK_Click handler by name, with the floor and project passed
            // to FrmFloor.
            Click(new FrmFloor(floor, project, 0), "kbOK_Click");
            // Num is set before Add, so with one existing system it is 2. This matches the "system
            // 2 System2" line asserted in the save test.
            floor.Num = project.AllFloor.Count + 1;
            project.AllFloor.Add(floor);
            View_Common.CurrentFloor = floor;
            return floor;
        }

        /// <summary>
        /// 把室内机拖到图上的空白处（FrmMain.DragDropAC）：新建一个房间，在其中放这一类型的室内机
        /// </summary>
        internal static RoomUnit DropIndoor(ProjectInfo project, Floor floor, string serial, int x, int y)
        {
            // Rooms are numbered per system. RoomNum is incremented before use, so the first room
            // on System1 is Num 1, named "System1_Room_1".
            RoomUnit room = new RoomUnit();
            room.RoomUnitId = Guid.NewGuid();
            room.FloorId = floor.FloorId;
            room.lengthA = 56;
            room.Origin = new Point(x, y);
            room.RoomType = RoomTypeEnum.Rectangle;
            floor.RoomNum += 1;
            room.Num = floor.RoomNum;
            room.strRoomDIYName = floor.FloorName + "_Room_" + floor.RoomNum;
            room.FloorNum = floor.Num;
            // The room is drawn, initialised and registered with View_Common before it joins the
            // floor. Only then does AddIndoor place a unit inside it.
            DrawRoomUnit.NewDrawRoom(room, "矩形房间");
            room.Init();
            View_Common.InitUnitRoom(room);
            floor.AllRoomUnit.Add(room);
            AddIndoor(project, floor, room, serial);
            return room;
        }

        /// <summary>
        /// 从工具箱拖入分歧管（FrmMain.DragDropAC），放在 (400, 200)
        /// </summary>
        internal static BranchUnit DropBranch(Floor floor)
        {
            // Single() makes this valid only on a floor with no other branch. A second drop, or a
            // floor already carrying inserted branches, would throw.
            Assert.True(DrawACUtil.GetBranchSort(Toolbox, Toolbox.BranchSorts[0].ID, new Point(400, 200), floor, null));
            return floor.BranchUnitList.Single();
        }

        /// <summary>
        /// 拖入分歧管（DropBranch），依次点：室外机出口、分歧管入口；分歧管出口、房间的内机
        /// （FrmMain.IsChooseODAC/IsChooseBranch/IsChooseIDAC）：室外机 → 分歧管 → 两个房间的第一台内机
        /// </summary>
        internal static BranchUnit PipeTwoRoomsThroughABranch(ProjectInfo project, Floor floor, RoomUnit first, RoomUnit second)
        {
            // One isMatching flag is shared by every click in the sequence. Clicks pass a null
            // room for the outdoor unit and the branch, and the actual room for the indoor unit.
            BranchUnit branch = DropBranch(floor);
            bool isMatching = false;
            ODACUnit odac = floor.ODACUnitList[0];
            Point p = odac.connectPointList[0].headPoint;
            DrawConnectLines.IsSelectODACConnectPoint(p.X, p.Y, project, floor, null, odac, ref isMatching);
            p = branch.connectPointList[0].headPoint;
            DrawConnectLines.IsSelectBranchConnectPoint(p.X, p.Y, project, floor, null, branch, ref isMatching);
            // Exit indices 1 and 2 are exit_first and exit_second (index 0 is the entrance, as the
            // toolbox-branch test asserts). Each exit is clicked, then the first indoor unit of
            // its room.
            foreach (var exit in new[] { Tuple.Create(1, first), Tuple.Create(2, second) })
            {
                p = branch.connectPointList[exit.Item1].headPoint;
                DrawConnectLines.IsSelectBranchConnectPoint(p.X, p.Y, project, floor, null, branch, ref isMatching);
                IDACUnit idac = exit.Item2.IDACUnitList[0];
                p = idac.connectPointList[0].headPoint;
                DrawConnectLines.IsSelectIDACConnectPoint(p.X, p.Y, project, floor, exit.Item2, idac, ref isMatching);
            }
            return branch;
        }

        static View_IDUS AddIndoor(ProjectInfo project, Floor floor, RoomUnit room, string serial)
        {
            // First() throws if the toolbox has no indoor type with this serial. The unit is
            // dropped 7 right and 6 below the room's origin, so it lands inside the room.
            int id = Toolbox.IndoorSorts.First(s => s.Serial == serial).ID;
            Assert.True(DrawACUtil.GetIndoorSort(project, floor, Toolbox, id, new Point(room.Origin.X + 7, room.Origin.Y + 6), room));
            // GetIndoorSort is expected to append the new unit's view, so the last view is the one
            // just added.
            return room.ListViewIDUS.Last();
        }

        /// <summary>
        /// 先点室外机的出口，再点室内机（FrmMain.IsChooseODAC / IsChooseIDAC）
        /// </summary>
        static void PipeToOutdoor(ProjectInfo project, Floor floor, RoomUnit room, IDACUnit idac)
        {
            // Two clicks complete one pipe: the outdoor unit's first connection point, then the
            // indoor unit's inlet. The assertion requires the flag to be false once the indoor
            // click has been handled.
            bool isMatching = false;
            ODACUnit odac = floor.ODACUnitList[0];
            Point p = odac.connectPointList[0].headPoint;
            DrawConnectLines.IsSelectODACConnectPoint(p.X, p.Y, project, floor, null, odac, ref isMatching);
            p = idac.connectPointList[0].headPoint;
            DrawConnectLines.IsSelectIDACConnectPoint(p.X, p.Y, project, floor, room, idac, ref isMatching);
            Assert.False(isMatching);
        }

        /// <summary>
        /// 房间里再加一台同类室内机，按 FrmIDAC 保存时的做法接在前一台的管路上：
        /// 前一台的管路处由 AddNewBranchForIdacUnit 插入一个分歧管，两台内机管长 5、弯头 2
        /// </summary>
        static View_IDUS AddIndoorOnBranch(ProjectInfo project, Floor floor, RoomUnit room)
        {
            // The new unit copies the previous unit's serial. A length or elbow count of 0 is
            // treated as unset and defaulted to 5 and 2; non-zero values are kept.
            View_IDUS viewO2 = room.ListViewIDUS.Last();
            View_IDUS viewO = AddIndoor(project, floor, room, viewO2.IN_Unit.Serial);
            if (viewO2.BranchLength == 0)
                viewO2.BranchLength = 5;
            if (viewO2.CurveNum == 0)
                viewO2.CurveNum = 2;
            viewO.BranchLength = 5;
            viewO.CurveNum = 2;

            // The previous unit's inlet tail tells where it is fed from. Its tail point is matched
            // against the head points of the outdoor unit or of a branch's exits to find the
            // connection point the new branch is inserted at.
            Point upstream = viewO2.IN_Unit.connectPointList[0].tailUnit.tailPoint;
            // Trace from OneRoomSystem: on the first call the previous unit hangs on the outdoor
            // unit, so branch 1 is inserted there. On the second call that unit now hangs on
            // branch 1's exit, so branch 2 goes in below branch 1.
            if (viewO2.IN_Unit.connectPointList[0].tailUnit.conUnitName == "odac")
            {
                ODACUnit odu = floor.ODACUnitList.First(o => o.connectPointList.Any(c => c.headPoint == upstream));
                FloorCalculator.AddNewBranchForIdacUnit(floor, project, room, viewO2.IN_Unit, viewO.IN_Unit, viewO2, viewO,
                    odu, odu.connectPointList.First(c => c.headPoint == upstream));
            }
            else
            {
                // The entrance is excluded because only an exit feeds an indoor unit. First()
                // throws if the previous unit is not piped.
                BranchUnit branch = floor.BranchUnitList.First(b => b.connectPointList.Any(c => c.Position != "entrance" && c.headPoint == upstream));
                FloorCalculator.AddNewBranchForIdacUnit(floor, project, room, viewO2.IN_Unit, viewO.IN_Unit, viewO2, viewO,
                    branch, branch.connectPointList.First(c => c.Position != "entrance" && c.headPoint == upstream));
            }
            return viewO;
        }

        /// <summary>
        /// 编辑房间（FrmIDAC）：房间沿用工程的设计工况，填冷负荷，为各台室内机选定型号
        /// （写 SelectedModelItem，制冷工程再写 SelectedModelItem_C、制热工程写 SelectedModelItem_H、冷暖工程两者都写，FillCap 写额定能力）
        /// </summary>
        static void EditRoom(ProjectInfo project, RoomUnit room, double coolLoad, params string[] models)
        {
            // Zero is treated as "not set". Only then does the room take the project's design
            // condition, so values a room already has survive a second call.
            if (room.InDBT_C == 0)
                room.InDBT_C = project.InDBT_C;
            if (room.InWBT_C == 0)
                room.InWBT_C = project.InWBT_C;
            if (room.RelativeHumidity_C == 0)
                room.RelativeHumidity_C = project.RelativeHumidity_C;
            if (room.InDBT_H == 0)
                room.InDBT_H = project.InDBT_H;
            room.RoomBurthen = coolLoad;
            // Single() below throws if a name is missing from the catalogue or appears twice.
            // models[i] goes to ListViewIDUS[i], so passing more names than views throws.
            List<db5DataSet.idusRow> catalogue = IDUSHelper.GetIdusList(project.IsChina, (short)project.IsHeatPump, project.RClass, 50);
            for (int i = 0; i < models.Length; i++)
            {
                View_IDUS view = room.ListViewIDUS[i];
                db5DataSet.idusRow row = catalogue.Single(r => r.Name == models[i]);
                view.SelectedModelItem.Rows.Clear();
                view.SelectedModelItem.ImportRow(row);
                view.SelectedModelItem_C.Rows.Clear();
                view.SelectedModelItem_H.Rows.Clear();
                // HeatingCool 0 (cooling) fills only the cooling table, 1 (heating only) fills
                // only the heating table, and 2 fills both. For this reason tests that change
                // HeatingCool call EditRoom again afterwards.
                if (project.HeatingCool != 1)
                    view.SelectedModelItem_C.ImportRow(row);
                if (project.HeatingCool != 0)
                    view.SelectedModelItem_H.ImportRow(row);
                // The unit's capacities are copied from the chosen row, so they stay in step with
                // the selected model.
                view.IN_Unit.CoolCap = row.CoolCap;
                view.IN_Unit.HeatCap = row.HeatCap;
            }
        }

        /// <summary>
        /// 选定室外机型号（FrmODAC.SetOdusModel，单模块机型）
        /// </summary>
        static void ChooseOutdoor(View_ODUS view, string model)
        {
            // The candidate list comes from the view and is cast to odus rows. Single() throws
            // unless exactly one row has this name.
            db5DataSet.odusRow row = ((List<db5DataSet.odusRow>)view.GetList()).Single(r => r.Name == model);
            view.SelectedModelItem.Rows.Clear();
            view.SelectedModelItem.ImportRow(row);
            // The unit's Model and image name mirror the selected row. Describe prints both the
            // unit's Model and the selected row's name, so both must agree.
            view.OUT_Unit.Model = row.Name;
            view.OUT_Unit.ImgFileName = row.Pic_Name;
        }

        /// <summary>
        /// System1：VX-224 室外机 → 分歧管1 → (内机1, 分歧管2 → (内机2, 内机3))，
        /// 三台内机在同一房间；分歧管1 管长 20、弯头 10，分歧管2 与各内机管长 5、弯头 2
        /// </summary>
        static ProjectInfo OneRoomSystem(string serial, double coolLoad, params string[] models)
        {
            // The single room is dropped at (810, 180). Pipe lengths and elbow counts come from
            // DropBranch-free insertion: the first inserted branch gets 20/10 from the pipe to the
            // outdoor unit, and the rest 5/2 from AddIndoorOnBranch.
            ProjectInfo project = NewProject();
            Floor floor = project.AllFloor[0];
            RoomUnit room = DropIndoor(project, floor, serial, 810, 180);
            PipeToOutdoor(project, floor, room, room.IDACUnitList[0]);
            AddIndoorOnBranch(project, floor, room);
            AddIndoorOnBranch(project, floor, room);
            EditRoom(project, room, coolLoad, models);
            ChooseOutdoor(floor.ViewODUSList[0], "VX-224");
            return project;
        }

        /// <summary>
        /// Rated cooling of 9, 11.2 and 14 kW (34.2 kW in all) against a 25 kW load and a VX-224
        /// outdoor unit. Several tests rely on these figures.
        /// </summary>
        static ProjectInfo Office()
        {
            return OneRoomSystem("UpperHighPresDuct", 25, "IH-90", "IH-112", "IH-140");
        }

        /// <summary>
        /// 改为热回收工程（外机功能 3，其工具箱里才有模式转换器），在 (x, 100) 各拖入一台模式转换器（FrmMain.DragDropAC）
        /// </summary>
        static ProjectInfo WithModeConverters(ProjectInfo project, params int[] xs)
        {
            // Switching IsHeatPump to 3 and reloading the toolbox changes what Toolbox returns.
            // Every converter is dropped on System1 at y = 100.
            project.IsHeatPump = 3;
            ACSysMag.acGroupList = ResolutionHelper.GetInstance().GetResolutions(1, project.IsHeatPump);
            foreach (int x in xs)
                Assert.True(DrawACUtil.GetModeConvertSort(Toolbox, Toolbox.ModeConvertSorts[0].ID, new Point(x, 100), project.AllFloor[0], null));
            return project;
        }

        /// <summary>
        /// FrmMain.ktbSelectCalc_Click 先把工作区交给 View_Common，选型遍历其中的工程
        /// </summary>
        static void Publish(ProjectInfo project)
        {
            // Each call builds a new work area holding only this project, keyed by its name, and
            // replaces any earlier one.
            HomeWork work = new HomeWork();
            work.AllProject.Add(project.ProjectName, project);
            View_Common.CurHomeWork = work;
        }

        /// <summary>
        /// 选型（FrmAdjustType 确定，检查通过后调用 SelectorCalc）
        /// </summary>
        static void Select(ProjectInfo project)
        {
            Publish(project);
            FloorCalculator.SelectorCalc();
        }

        /// <summary>
        /// 在 FrmAdjustType 中点确定：先检查型号和接管，再选型
        /// </summary>
        static FrmAdjustType ConfirmSelection(ProjectInfo project)
        {
            // The form is returned, not disposed, so callers can read its DialogResult. Refusals
            // are recorded as dialog texts in _dialogs.Shown.
            Publish(project);
            FrmAdjustType form = new FrmAdjustType(project);
            Click(form, "kbOK_Click");
            return form;
        }

        static string Tail(ConnectPoint cp)
        {
            // Point.ToString gives "{X=..,Y=..}", so a line reads like
            // "exit_first->idac{X=1,Y=2}". " open" is appended when the point is not matched.
            return cp.Position + "->" + cp.tailUnit.conUnitName + cp.tailUnit.tailPoint + (cp.isMatch ? "" : " open");
        }

        /// <summary>
        /// 工程中有意义的内容：系统、房间、室内外机及型号、位置、管长、连接
        /// </summary>
        static List<string> Describe(ProjectInfo project)
        {
            // The first line holds the name, outdoor function and heating/cooling mode.
            // SelectedModelItem[0] requires every outdoor unit to have a chosen model, or indexing
            // throws.
            var lines = new List<string> { project.ProjectName + " " + project.IsHeatPump + " " + project.HeatingCool };
            foreach (Floor f in project.AllFloor)
            {
                lines.Add("system " + f.Num + " " + f.FloorName);
                foreach (View_ODUS v in f.ViewODUSList)
                    lines.Add("  outdoor " + v.OUT_Unit.SystemNum + " " + v.OUT_Unit.Origin + " " + v.OUT_Unit.Model + " " + v.SelectedModelItem[0].Name
                        + " " + string.Join(" ", v.OUT_Unit.connectPointList.Select(Tail)));
                foreach (BranchUnit b in f.BranchUnitList)
                    lines.Add("  branch " + b.BranchFlag + " " + b.Origin + " " + b.PipingLength + "/" + b.ElbowPipe
                        + " " + string.Join(" ", b.connectPointList.Select(Tail)));
                foreach (RoomUnit r in f.AllRoomUnit)
                {
                    lines.Add("  room " + r.Num + " " + r.strRoomDIYName + " " + r.Origin + " " + r.lengthA + "x" + r.lengthB + " " + r.RoomBurthen);
                    foreach (View_IDUS v in r.ListViewIDUS)
                        lines.Add("    indoor " + v.IN_Unit.SystemNum + " " + v.IN_Unit.Origin + " " + v.GetSelectModelItem().Name
                            + " " + v.BranchLength + "/" + v.CurveNum + " " + string.Join(" ", v.IN_Unit.connectPointList.Select(Tail)));
                }
            }
            return lines;
        }

        // ---- 保存与打开 ----

        [Fact]
        public void SavedProject_OpensAgainWithTheSameSystemsRoomsUnitsAndPipes()
        {
            // This builds two systems: Office's System1, and System2 with one wall-mounted unit
            // piped straight to a VX-280.
            ProjectInfo project = Office();
            Floor second = NewSystem(project);
            RoomUnit bedroom = DropIndoor(project, second, "WallMounted", 810, 180);
            PipeToOutdoor(project, second, bedroom, bedroom.IDACUnitList[0]);
            EditRoom(project, bedroom, 2.5, "IW-28");
            ChooseOutdoor(second.ViewODUSList[0], "VX-280");
            List<string> before = Describe(project);

            // FrmMain.kcmProjectSave_Click 存盘，拖入的工程文件用 OpenProject(文件) 打开
            string file = Path.Combine(_dir, "office.ghs");
            ProjectInfo opened;
            try
            {
                FileMag.SaveProjectWithPath(project, file);
                // The saved text must not contain the type name "ProjectInfo".
                Assert.DoesNotContain("ProjectInfo", File.ReadAllText(file));
                opened = FileMag.OpenProject(file);
            }
            finally
            {
                // 两者都把文件记入最近文件 Xml\LateFiles.xml，只去掉这一条
                XDocument doc = XDocument.Parse(File.ReadAllText(LateFiles));
                List<XElement> mine = doc.Descendants("unit").Where(u => ((string)u.Attribute("path")).StartsWith(_dir)).ToList();
                if (mine.Count > 0)
                {
                    mine.Remove();
                    // XDocument.ToString omits the XML declaration, so it is written back
                    // explicitly in front of the document.
                    File.WriteAllText(LateFiles, doc.Declaration + Environment.NewLine + doc);
                }
            }

            // A clean save and open must not raise any dialog.
            Assert.Empty(_dialogs.Shown);
            Assert.Equal(before, Describe(opened));
            Assert.Contains("system 2 System2", before);
            Assert.Contains(before, l => l.Contains("System2_1") && l.Contains("VX-280") && l.Contains("exit_first->idac"));
            Assert.Contains(before, l => l.Contains("IH-140") && l.Contains("entrance->branch"));
        }

        // ---- 删除系统中的全部空调 ----

        [Fact]
        public void DeleteAllAC_LeavesNoOutdoorUnitBranchModeConverterOrIndoorUnit_NorAnIndoorUnitInThePartsList()
        {
            // Office's System1 with two mode converters, at x = 500 and 600, before everything is
            // deleted.
            ProjectInfo project = WithModeConverters(Office(), 500, 600);
            Floor floor = project.AllFloor[0];
            RoomUnit room = floor.AllRoomUnit[0];

            // 工具栏的“删除”（FrmMain.picDelete_Click）
            bool isMatching = false;
            // The six counts are: outdoor units, branches and mode converters on the system,
            // indoor units and branches in the room, and indoor units listed for the parts list
            // across all systems.
            DrawConnectLines.DeleteFloorAllAC(project, floor, ref isMatching);

            // 配件清单经各房间的内机视图列出内机
            Assert.Equal("0 0 0 0 0 0", string.Join(" ", floor.ODACUnitList.Count, floor.BranchUnitList.Count, floor.ModeConvertUnitList.Count,
                room.IDACUnitList.Count, room.BranchUnitList.Count, FrmPartsList.GetAllSystemIdus(project.AllFloor).Count));
        }

        // ---- 每次松开鼠标后的布局刷新 ----

        [Fact]
        public void LayoutRefresh_KeepsModeConvertersAndBranchesWhereItPutThem()
        {
            // The first refresh may move things. Positions are captured after it, and two further
            // refreshes must leave every converter and branch where they are.
            ProjectInfo project = WithModeConverters(Office(), 500);
            Floor floor = project.AllFloor[0];

            // FrmMain.panel1_MouseUp：每次松开鼠标都刷新布局
            LocationHelper.RefleshLayout(project, floor);
            // The list holds converters first, then branches, in list order. The comparison relies
            // on that same order.
            List<Point> placed = floor.ModeConvertUnitList.Select(m => m.Origin).Concat(floor.BranchUnitList.Select(b => b.Origin)).ToList();
            LocationHelper.RefleshLayout(project, floor);
            LocationHelper.RefleshLayout(project, floor);

            Assert.Equal(placed, floor.ModeConvertUnitList.Select(m => m.Origin).Concat(floor.BranchUnitList.Select(b => b.Origin)));
        }

        // ---- 配管 ----

        [Fact]
        public void PipeSizes_FollowTheOutdoorModel_TheLoadBehindABranch_AndEachIndoorUnit()
        {
            // Office gives branch 1 on the outdoor unit (indoor 1 and branch 2 below it) and
            // branch 2 feeding indoor 2 and indoor 3.
            ProjectInfo project = Office();
            Floor floor = project.AllFloor[0];
            RoomUnit room = floor.AllRoomUnit[0];
            BranchUnit first = floor.BranchUnitList[0], second = floor.BranchUnitList[1];

            // 每次改动后 FrmIDAC / FrmBRANCH 都刷新配管表
            PipingHelper.RefleshDataSource(project);

            // 液管/气管(mm) 管长(m) 位置
            Func<string, string> pipe = unit =>
            {
                // A null row means the unit has no row of its own. The two gas columns are joined
                // with no separator.
                System.Data.DataRow row = PipingHelper.GetPipingDataRowInfo(floor, unit);
                return row == null ? null : row["LIQUID"] + "/" + row["GASLOW"] + row["GASHIGH"] + " " + row["TOTALLENGTH"] + " " + row["LOCATION"];
            };
            // 主管按室外机型号（OdusTubeTie，热泵单模块 Type 4），长度取第一个分歧管的管长
            Assert.Equal("9.52/19.05 20 System1_1", pipe(floor.ViewODUSList[0].OUT_Unit.ToString()));
            // 接在室外机上的分歧管没有自己的一行，由主管代表
            Assert.Null(pipe(first.BranchUnitId.ToString()));
            // 分歧管按下游室内机容量之和：11.2 + 14 = 25.2kW 落在 (16.8, 33.5]
            Assert.Equal("12.7/22.22 5 System1_Branch1_2", pipe(second.BranchUnitId.ToString()));
            // 室内机按自身容量：9、11.2、14kW 都在 (5.6, 16.8]
            Assert.Equal(new[]
            {
                "9.52/15.88 5 System1_Branch1_1",
                "9.52/15.88 5 System1_Branch2_1",
                "9.52/15.88 5 System1_Branch2_2",
            }, room.IDACUnitList.Select(u => pipe(u.IDACUnitId.ToString())));
        }

        /// <summary>
        /// Mimics fast selection: every indoor unit takes the outdoor unit's system number and its
        /// model name from its selected row. This happens before the correspondence list is built.
        /// </summary>
        [Fact]
        public void NumberList_GivesTheOutdoorUnitAndEachModelledIndoorUnitOfTheSystemTheirOwnEntry()
        {
            ProjectInfo project = Office();
            Floor floor = project.AllFloor[0];
            RoomUnit room = floor.AllRoomUnit[0];
            // 快速选型：系统里各机都用系统编号（FastACUtil），室内机的型号由 FastRoomUtil 写入
            foreach (View_IDUS view in room.ListViewIDUS)
            {
                view.IN_Unit.SystemNum = floor.ODACUnitList[0].SystemNum;
                view.IN_Unit.Model = view.SelectedModelItem.Rows[0]["Name"].ToString();
            }

            // ListViewMag.CreateACMaterialListView：各系统的编号与型号、管径对照表
            ModelDiameterCorresp list = new ModelDiameterCorresp();
            // The list is filled through ref. Each unit's numCorresp is then the key to its model
            // in modelCorrespDic.
            DrawConnectLines.BulidModelDiameterCorrespond(floor, ref list);

            Assert.Equal("VX-224", list.modelCorrespDic[floor.ODACUnitList[0].numCorresp]);
            Assert.Equal(new[] { "IH-90", "IH-112", "IH-140" }, room.IDACUnitList.Select(u => list.modelCorrespDic[u.numCorresp]));
        }

        /// <summary>
        /// The run to indoor 3 passes branch 1 (20 m, 10 elbows), branch 2 (5 m, 2 elbows) and the
        /// unit's own pipe (5 m, 2 elbows).
        /// </summary>
        [Fact]
        public void SystemCheck_MeasuresTheLongestRun_AndReportsAnActualRunOver165m()
        {
            ProjectInfo project = Office();
            Floor floor = project.AllFloor[0];
            View_IDUS last = floor.AllRoomUnit[0].ListViewIDUS[2];

            FloorCalculator.SysCheck(floor, project);
            Assert.Empty(floor.ErrorMsg);
            // 最远：20 + 5 + 5；等效另加每个分歧管 0.5、每个弯头 0.5；总长是所有管段之和
            Assert.Equal(30, floor.PipingMaxActualLength);
            // Worked: actual 30 + 2 branches × 0.5 + 14 elbows × 0.5 = 38.
            Assert.Equal(20 + 0.5 + 5 + 5 + 0.5 + 1 + 5 + 1, floor.PipingMaxLength);
            Assert.Equal(20 + 5 + 3 * 5, floor.TotalPipeActualLength);

            // FrmBRANCH、FrmIDAC 中各自允许的最大管长为 90
            floor.BranchUnitList[0].PipingLength = 90;
            floor.BranchUnitList[1].PipingLength = 40;
            last.BranchLength = 40;
            // The errors from the first pass are cleared so that only this run's messages are
            // checked.
            FloorCalculator.ClearErrorMsg(project);
            FloorCalculator.SysCheck(floor, project);

            Assert.Equal(170, floor.PipingMaxActualLength);
            Assert.Equal(178, floor.PipingMaxLength);
            // The key 24020 message formatted with "165m" must appear, since the actual run is
            // 170. The key 24021 message with "190m" must not, since the equivalent 178 stays
            // below 190.
            Assert.Contains(string.Format(Localization.GetShonMsg("24020"), "165m"), floor.ErrorMsg);
            Assert.DoesNotContain(string.Format(Localization.GetShonMsg("24021"), "190m"), floor.ErrorMsg);
        }

        [Fact]
        public void ToolboxBranch_TakesTheOutdoorPipe_AndFeedsTwoRooms()
        {
            // Two single-unit rooms at y = 180 and 300, fed through one branch from the toolbox
            // rather than by inserted branches.
            ProjectInfo project = NewProject();
            Floor floor = project.AllFloor[0];
            RoomUnit office = DropIndoor(project, floor, "UpperHighPresDuct", 810, 180);
            RoomUnit meeting = DropIndoor(project, floor, "UpperHighPresDuct", 810, 300);

            BranchUnit branch = PipeTwoRoomsThroughABranch(project, floor, office, meeting);
            Assert.Equal(new[] { "entrance", "exit_first", "exit_second" }, branch.connectPointList.Select(c => c.Position));

            Assert.Equal(new[] { "entrance->odac", "exit_first->idac", "exit_second->idac" },
                branch.connectPointList.Select(c => c.Position + "->" + c.tailUnit.conUnitName + (c.isMatch ? "" : " open")));
            Assert.True(CheckVolidHelper.CheckAllUnitPoint(floor, true, true, true));
            // 室外机到分歧管的主管初值
            Assert.Equal(20, branch.PipingLength);
            Assert.Equal(10, branch.ElbowPipe);
        }

        [Fact]
        public void PipeToAnIndoorUnitTurnedToFaceUp_RunsBackLeftAboveIt_AndIsDrawnWithoutAGapUpToItsInlet()
        {
            // The room sits at (180, 0). Turning the unit to 90° and recomputing its connection
            // points must come before the pipe is drawn to its inlet.
            ProjectInfo project = NewProject();
            Floor floor = project.AllFloor[0];
            RoomUnit room = DropIndoor(project, floor, "WallMounted", 180, 0);
            IDACUnit idac = room.IDACUnitList[0];
            // FrmIDAC 中把内机转到 90°（保存时重算连接点）：入口朝上，在室外机出口的右上方、右侧不到 20 处
            idac.Corner = 90;
            DrawConnectLines.RelocationIDACConnectPoints(idac, floor, project);
            PipeToOutdoor(project, floor, room, idac);

            // 接好后 FrmMain 置 isGetConLineAgain 并重画，管线在画室外机的连线时生成（PaintSystemConnectLines）
            DrawConnectLines.isGetConLineAgain = true;
            using (Bitmap canvas = new Bitmap(1100, 700))
            using (Graphics g = Graphics.FromImage(canvas))
                DrawConnectLines.PaintODACConnectLines(g, floor.ODACUnitList[0], project, floor, false, canvas.Size);
            DrawConnectLines.isGetConLineAgain = false;

            // 这根管从室外机出口向上，转折点在入口上方偏左 20 处，已在出口左侧，故向左走到那里再折回向右、向下接入口：
            // 各段首尾相接，有一段接到入口
            Point start = floor.ODACUnitList[0].connectPointList[0].headPoint, end = idac.connectPointList[0].headPoint;
            // Segments of this pipe are picked by their original head and tail points. Each must
            // start at the outlet or at the previous segment's tail; any break becomes a "gap
            // before" string, so a failure shows where the break is.
            List<ConnectLine> pipe = floor.conLineList.Where(l => l.primeHeadPoint == start && l.primeTailPoint == end).ToList();
            Assert.Equal(new string[0], pipe.Select((l, i) => l.headPoint == start || (i > 0 && l.headPoint == pipe[i - 1].tailPoint) ? null
                : "gap before " + l.headPoint + "->" + l.tailPoint).Where(gap => gap != null));
            Assert.Contains(end, pipe.Select(l => l.tailPoint));
        }

        // ---- 选型 ----

        [Fact]
        public void AutoSelection_UpsizesTheOutdoorUnitToCoverTheIndoorUnits_AndSizesTheBranchKits()
        {
            // CheckingMethod 1 with AdjustType 0 is automatic selection with adjustment mode one.
            // Office starts undersized at VX-224 for 34.2 kW.
            ProjectInfo project = Office();
            Floor floor = project.AllFloor[0];
            // FrmAdjustType：自动选型，调整方式一
            project.CheckingMethod = 1;
            project.AdjustType = 0;

            Select(project);

            Assert.Empty(FloorCalculator.AllSelectorError);
            // 9 + 11.2 + 14 = 34.2kW：224 → 280 → 335 → 400，逐级换到额定能力够的最小机型（问是否再换时答“否”）
            Assert.Equal("VX-400", floor.ViewODUSList[0].SelectedModelItem[0].Name);
            Assert.Equal("VX-400", floor.ODACUnitList[0].Model);
            // 房间负荷已满足，内机不变
            Assert.Equal(new[] { "IH-90", "IH-112", "IH-140" }, floor.AllRoomUnit[0].ListViewIDUS.Select(v => v.GetSelectModelItem().Name));
            // 分歧管按下游负荷：34.2 落在 (33.5, 70]，25.2 落在 (16.8, 33.5]
            Assert.Equal(new[] { "FQ-A03", "FQ-A02" }, floor.BranchUnitList.Select(b => b.Model));
            // The message for key 24000 is the second-to-last dialog, and the model-change form is
            // the last.
            Assert.Equal(Localization.GetShonMsg("24000"), _dialogs.Shown[_dialogs.Shown.Count - 2]);
            Assert.Equal("FrmModelChanged", _dialogs.Shown.Last());
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void AutoSelection_ARoomThatTheLargestModelsCannotCover_GetsCopiesOfThatModel_EachPipedOnABranch(int heatingCool)
        {
            // Three IH-140 units against a 100 kW cooling load. The theory runs once each for
            // cooling, heating only, and cooling and heating.
            ProjectInfo project = OneRoomSystem("UpperHighPresDuct", 100, "IH-140", "IH-140", "IH-140");
            Floor floor = project.AllFloor[0];
            RoomUnit room = floor.AllRoomUnit[0];
            project.CheckingMethod = 1;
            project.AdjustType = 0;
            // 制冷、仅制热或冷暖（FrmProjectSetting）：制热时室外 2℃、湿球 1℃、相对湿度 90%，室内 20℃
            project.HeatingCool = heatingCool;
            project.OutDBT_H = 2;
            project.OutWBT_H = 1;
            project.RelativeHumidity_H = 90;
            project.InDBT_H = 20;
            // EditRoom runs again after HeatingCool changes so the cooling and heating model
            // tables match the new mode. The heating load of 60 kW is set afterwards.
            EditRoom(project, room, 100, "IH-140", "IH-140", "IH-140");
            room.RoomBurthenH = 60;

            Select(project);

            // 三台逐级换到目录中最大的 IF-280 仍不够：按它再复制几台，也定为 IF-280，
            // 每台由新插入的分歧管接在前一台的管路上
            Assert.True(room.ListViewIDUS.Count > 3);
            Assert.All(room.ListViewIDUS, v => Assert.Equal("IF-280", v.GetSelectModelItem().Name));
            Assert.All(room.IDACUnitList, u => Assert.True(u.connectPointList[0].isMatch));
            // Every copy is inserted on its own new branch, so a chain of n units needs n − 1
            // branches.
            Assert.Equal(room.IDACUnitList.Count - 1, floor.BranchUnitList.Count);
        }

        [Fact]
        public void ManualCheck_AtAFullCombinationRatio_CountsTheRatedIndoorCapacity()
        {
            // 5.6 + 7.1 + 9 = 21.7kW 接 22.4kW 的室外机，配比约 100%；室外 35℃、室内湿球 19℃ 时配比修正系数为 1
            ProjectInfo project = OneRoomSystem("UpperFourWayCassette", 20, "IC-56", "IC-71", "IC-90");
            Floor floor = project.AllFloor[0];
            // CheckingMethod 0 is manual checking: models stay as chosen and are only checked.
            project.CheckingMethod = 0;

            Select(project);

            // 实际能力 = 额定 × 配比修正 1 × 落差修正 0.96（22.4kW、无落差、等效总管长约 50m）
            Assert.Equal(9 * 0.96, floor.AllRoomUnit[0].ListViewIDUS[2].ActualBurthen, 6);
            // 20kW 的房间负荷由 21.7 × 0.96 满足
            Assert.Empty(FloorCalculator.AllSelectorError);
            // The key 24000 message is the first dialog shown.
            Assert.Equal(Localization.GetShonMsg("24000"), _dialogs.Shown.First());
        }

        [Fact]
        public void ManualCheck_InHeatingOnly_DeratesTheOutdoorHeatingCapacityWithTheHeatingFactors()
        {
            ProjectInfo project = OneRoomSystem("UpperFourWayCassette", 20, "IC-56", "IC-71", "IC-90");
            Floor floor = project.AllFloor[0];
            project.CheckingMethod = 0;
            // 改为仅制热（FrmProjectSetting）：室外 2℃、湿球 1℃、相对湿度 90%，室内 20℃；再在 FrmIDAC 中保存房间
            project.HeatingCool = 1;
            project.OutDBT_H = 2;
            project.OutWBT_H = 1;
            project.RelativeHumidity_H = 90;
            project.InDBT_H = 20;
            EditRoom(project, floor.AllRoomUnit[0], 20, "IC-56", "IC-71", "IC-90");

            Select(project);

            // 制热修正：配比 24.3/25 约 100% 时 0.925 × 落差 0.952 × 结霜 0.87，室外机与室内机相同
            double heating = 0.925 * 0.952 * 0.87;
            Assert.Equal(25 * heating, floor.ViewODUSList[0].ActualBurthenH, 6);
            Assert.Equal(10 * heating, floor.AllRoomUnit[0].ListViewIDUS[2].ActualBurthenH, 6);
            Assert.Empty(FloorCalculator.AllSelectorError);
        }

        [Fact]
        public void ManualCheck_ARoomLoadNotMet_IsShownInTheErrorDialog_AndInTheSystemsErrorList()
        {
            // 21.7 × 0.96 满足不了 30kW
            ProjectInfo project = OneRoomSystem("UpperFourWayCassette", 30, "IC-56", "IC-71", "IC-90");
            Floor floor = project.AllFloor[0];
            project.CheckingMethod = 0;

            // 21.7 × 0.96 = 20.83 kW falls short of 30 kW, so selection reports the room and shows
            // only the error form.
            Select(project);

            // The expected error is the room's name followed by the localized key 24004 text.
            string message = floor.AllRoomUnit[0].strRoomDIYName + Localization.GetShonMsg("24004");
            Assert.Equal(new[] { message }, FloorCalculator.AllSelectorError);
            Assert.Equal(new[] { "FrmError" }, _dialogs.Shown);
            // 工具栏的“错误列表”（FrmMain.btnopenError_Click）
            using (FrmError list = new FrmError(floor))
            {
                // The form must be shown so its controls exist. The grid is found by name across
                // nested controls, and its first row's second cell carries the key 30004 prefix
                // before the message.
                list.Show();
                DataGridView grid = list.Controls.Find("dgv", true).OfType<DataGridView>().Single();
                Assert.Equal(Localization.GetShonMsg("30004") + message, grid.Rows[0].Cells[1].Value);
            }
        }

        [Fact]
        public void ManualCheck_InCoolingAndHeating_ARoomWhoseHeatingLoadAloneIsNotMet_IsReported()
        {
            // 冷暖工程：20kW 的冷负荷由 21.7 × 0.96 满足，30kW 的热负荷超过全部内机的额定制热 24.3kW
            ProjectInfo project = OneRoomSystem("UpperFourWayCassette", 20, "IC-56", "IC-71", "IC-90");
            Floor floor = project.AllFloor[0];
            RoomUnit room = floor.AllRoomUnit[0];
            project.CheckingMethod = 0;
            // Mode 2 needs EditRoom again so both the cooling and heating tables hold each model.
            // The 30 kW heating load is set after it.
            project.HeatingCool = 2;
            EditRoom(project, room, 20, "IC-56", "IC-71", "IC-90");
            room.RoomBurthenH = 30;

            Select(project);

            // Only the heating shortfall is reported: one message built from the room's name and
            // the key 24004-style text for key 24006.
            Assert.Equal(new[] { room.strRoomDIYName + Localization.GetShonMsg("24006") }, FloorCalculator.AllSelectorError);
        }

        [Fact]
        public void Selection_IsRefusedWhileAnIndoorUnitHasNoModelOrIsNotPiped_AndRunsOnceAllAre()
        {
            ProjectInfo project = Office();
            Floor floor = project.AllFloor[0];
            ChooseOutdoor(floor.ViewODUSList[0], "VX-400");
            // An extra room with one indoor unit that is neither modelled nor piped, while the
            // outdoor unit is fixed at VX-400.
            RoomUnit lobby = DropIndoor(project, floor, "UpperFourWayCassette", 810, 400);

            FrmAdjustType form = ConfirmSelection(project);
            // The first confirm is refused with the key 22034 message, for the unit without a
            // model.
            Assert.Equal(new[] { Localization.GetShonMsg("22034") }, _dialogs.Shown);

            EditRoom(project, lobby, 5, "IC-71");
            form = ConfirmSelection(project);
            // _dialogs.Shown accumulates over the test, so the second refusal, key 22035 for the
            // unpiped unit, is appended after the first. The form keeps DialogResult None and the
            // outdoor model is unchanged.
            Assert.Equal(new[] { Localization.GetShonMsg("22034"), Localization.GetShonMsg("22035") }, _dialogs.Shown);
            Assert.Equal(DialogResult.None, form.DialogResult);
            Assert.Equal("VX-400", floor.ViewODUSList[0].SelectedModelItem[0].Name);

            // 删掉未接管的房间后选型照常进行（分歧管的型号正是由选型定出的）
            floor.AllRoomUnit.Remove(lobby);
            form = ConfirmSelection(project);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(Localization.GetShonMsg("24000"), _dialogs.Shown[2]);
        }
    }
}
