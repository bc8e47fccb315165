/*
 * Drives the whole program through its real entry point, Program.Main, and checks startup cleanup,
 * the .ghs file association, logon, the new-project wizard, the toolboxes, copy and paste on the
 * canvas, and saving and reopening. RunMain wraps Main in an Answerer that hands each shown form
 * to a per-test callback. StartPath is the usual callback: it walks through logon and the wizard,
 * gives the main form to a test action, then closes it so Main returns. The fields snapshot every
 * static setting that logon, the wizard or saving changes, and Dispose writes them back so tests
 * in the forms collection do not leak state. Each test works on its own copy of db5.db, which Sql
 * and Column query directly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DranoRen.ServiceEntity;
using DranoRen.ServiceFacade;
using GarsaLin.Common;
using IxdaRa;
using Microsoft.Win32;
using Mono.Data.Sqlite;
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
    /// README 的开始路径，经程序自己的入口 Program.Main（反射调用，与 exe 启动时相同）：启动时的清理、登录、主窗体、
    /// 新建项目向导、工具箱、保存与按 .ghs 路径打开。登录框、向导、提示框和保存对话框都是模态的，
    /// 由计时器像用户一样应答（按钮用 PerformClick，经窗体自己的处理程序）。
    /// 每个测试用 bin/db5.db 的一份副本（DataDirectory 指向临时目录）。
    /// </summary>
    [Collection("forms")]
    public class StartupTests : ProgramDir, IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body redirects DataDirectory, so this
        /// holds the process-wide value to restore.
        /// </summary>
        readonly object _savedDataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory");
        readonly string _dir = Path.Combine(Path.GetTempPath(), "startup-" + Guid.NewGuid().ToString("N"));
        readonly string _savedLateFiles = File.ReadAllText(LateFiles);
        /// <summary>
        /// The logon's language choice and an opened project's area overwrite these settings.
        /// </summary>
        readonly string _language = LocalSetting.SettingPar.Language;
        readonly string _area = LocalSetting.SettingPar.AREA;
        readonly string _pack = Localization.Lang;
        readonly CultureInfo _uiCulture = Thread.CurrentThread.CurrentUICulture;
        /// <summary>
        /// Kept by reference here; the user's name, password and states are kept separately by
        /// value.
        /// </summary>
        readonly MyUser _user = UserBase.User;
        readonly string _userName = UserBase.User.UserName;
        readonly string _password = UserBase.User.Password;
        readonly int _states = UserBase.User.States;
        /// <summary>
        /// Copied into a new array, so later changes to the static flags do not alter the snapshot.
        /// </summary>
        readonly bool[] _units = Units();
        /// <summary>
        /// The wizard and Main replace these static references; putting the old references back
        /// undoes that.
        /// </summary>
        readonly ProjectInfo _project = View_Common.CurProjectInfo;
        readonly Floor _floor = View_Common.CurrentFloor;
        readonly List<Resolution> _groups = ACSysMag.acGroupList;
        /// <summary>
        /// Collects the text of every message box that was dismissed, plus exception text from the
        /// paste handlers; most tests assert it stays empty, so any unexpected prompt fails them.
        /// </summary>
        readonly List<string> _messages = new List<string>();
        /// <summary>
        /// Main 运行期间出现过的窗体类型
        /// </summary>
        readonly List<string> _seen = new List<string>();

        public StartupTests()
        {
            Directory.CreateDirectory(_dir);
            // The copy comes from the build output folder, so every test starts from the same rows
            // and can add or delete rows freely.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db5.db"), Path.Combine(_dir, "db5.db"));
            AppDomain.CurrentDomain.SetData("DataDirectory", _dir);
            // 程序每次启动都从 Xml\LateFiles.xml 读记住的用户和单位；同一进程里 ConfigHelper 的单例可能还留着别的测试写进去的内容
            ConfigInstance.SetValue(null, null);
        }

        public void Dispose()
        {
            // 登录、向导和保存改的是这些对象本身（语言、区域、当前用户、界面文化、单位开关、记住的用户和最近文件）
            LocalSetting.SettingPar.Language = _language;
            LocalSetting.SettingPar.AREA = _area;
            // If no pack was loaded when the test began, there is nothing to reload.
            if (_pack != null) Localization.Load(_pack);
            Thread.CurrentThread.CurrentUICulture = _uiCulture;
            // The reference is restored first and then the old object's fields, because logon may
            // have replaced the user and also changed the original object in place.
            UserBase.User = _user;
            _user.UserName = _userName;
            _user.Password = _password;
            _user.States = _states;
            UnitConversion.m_bCapacityKw = _units[0];
            UnitConversion.m_bDimensionsMm = _units[1];
            UnitConversion.m_bLengthM = _units[2];
            UnitConversion.m_bPressurePa = _units[3];
            UnitConversion.m_bTemperatureC = _units[4];
            UnitConversion.m_bWeightKg = _units[5];
            View_Common.CurProjectInfo = _project;
            View_Common.CurrentFloor = _floor;
            ACSysMag.acGroupList = _groups;
            RestoreLateFiles(_savedLateFiles);
            // DataDirectory is reset before the folder goes; the recursive delete also removes the
            // database copy and any saved .ghs files.
            AppDomain.CurrentDomain.SetData("DataDirectory", _savedDataDirectory);
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// The order is capacity, dimensions, length, pressure, temperature, weight; Dispose reads
        /// indexes 0 to 5 in exactly this order.
        /// </summary>
        static bool[] Units()
        {
            return new[] { UnitConversion.m_bCapacityKw, UnitConversion.m_bDimensionsMm, UnitConversion.m_bLengthM,
                UnitConversion.m_bPressurePa, UnitConversion.m_bTemperatureC, UnitConversion.m_bWeightKg };
        }

        /// <summary>
        /// 直接在副本上执行 SQL（准备数据、核对结果），不经过被测代码
        /// </summary>
        object Sql(string sql)
        {
            // Each call opens and closes its own connection, so nothing stays open on the copy
            // while the program under test uses it.
            using (var conn = new SqliteConnection("Data Source=" + Path.Combine(_dir, "db5.db")))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = sql;
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Reads only the first column of each row.
        /// </summary>
        List<string> Column(string sql)
        {
            var values = new List<string>();
            using (var conn = new SqliteConnection("Data Source=" + Path.Combine(_dir, "db5.db")))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = sql;
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        values.Add(Convert.ToString(reader[0], CultureInfo.InvariantCulture));
                }
            }
            return values;
        }

        /// <summary>
        /// 运行 Program.Main(args)，窗体由 Answerer 应答（90 s 期限）：提示框记下文字后按“确定”，其余记下类型后交给 act
        /// （一个窗体的 act 没返回前不再交给它，act 返回后窗体还开着就再交给它）。
        /// </summary>
        void RunMain(Action<Form> act, params string[] args)
        {
            // Program is looked up by name in FrmMain's assembly and Main is invoked as a static
            // method, with args wrapped as its one parameter.
            MethodInfo main = typeof(FrmMain).Assembly.GetType("VALVAFEN.Program").GetMethod("Main", Any);
            using (new Answerer(f =>
            {
                // Message boxes are handled before anything else and never reach _seen, so _seen
                // lists only program windows; the returned text is what gets recorded.
                if (f.GetType().Name == "MessageBoxForm")
                {
                    f.DialogResult = DialogResult.OK;
                    return TextOf(f);
                }
                // Only the first appearance of each type is added, so _seen holds the order in
                // which window types first showed, for example FrmLogon, FrmMain,
                // FrmProjectSetting.
                if (!_seen.Contains(f.GetType().Name))
                    _seen.Add(f.GetType().Name);
                act(f);
                return null;
            }, _messages, 90, true))
                main.Invoke(null, new object[] { args });
        }

        /// <summary>
        /// 开始路径（StartPath）；保存对话框（Mono 的 FileDialog）里填 path 后按“保存”
        /// </summary>
        void RunMainSavingTo(string path, Action<FrmMain> atMain)
        {
            RunMain(f =>
            {
                // The modal save dialog opened from inside atMain is a separate form, so it is
                // still answered here while atMain waits on it.
                if (f.GetType().Name == "DialogForm")
                    PickFile(f, path);
                else
                    StartPath(f, atMain);
            });
        }

        /// <summary>
        /// 主窗体、工具箱和向导按 Application.StartupPath 读图片（images、skin、Pic）。它是入口程序的目录：
        /// 这些测试要求 xunit.console.exe 从程序目录运行（从 NuGet 缓存运行时它指向运行器的目录，图片都读不到）。
        /// </summary>
        static void AssertRunFromTheProgramFolder()
        {
            // The trailing separator is removed because BaseDirectory normally ends with one and
            // StartupPath does not.
            Assert.Equal(Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory).TrimEnd(Path.DirectorySeparatorChar), Application.StartupPath);
        }

        /// <summary>
        /// 新用户的开始路径：登录框选语言（默认“中文”）后按确定；新建项目向导按“下一步”直到“完成”；
        /// 主窗体有了项目（且没有别的对话框）时交给 atMain，然后关闭主窗体，Main 随之返回
        /// </summary>
        static void StartPath(Form f, Action<FrmMain> atMain, string language = "lang-zh")
        {
            if (f is FrmLogon)
            {
                // Selecting by value, "lang-zh" or "lang-en", then clicking OK lets the choice
                // take effect through the logon form's own code.
                Field<ComboBox>(f, "cmbLanguage").SelectedValue = language;
                Field<Button>(f, "kbOK").PerformClick();
            }
            else if (f is FrmProjectSetting)
            {
                // The wizard shows either Finish (btnOk) or Next (btnDown). Each time the form is
                // handed back, one click moves it on a page, until Finish is visible and ends it.
                Button finish = Field<Button>(f, "btnOk");
                (finish.Visible ? finish : Field<Button>(f, "btnDown")).PerformClick();
            }
            else if (f is FrmMain && !Application.OpenForms.Cast<Form>().Any(o => o.Modal) && Project(f) != null && Project(f).AllFloor.Count > 0)
            {
                atMain((FrmMain)f);
                f.Close();
            }
        }

        /// <summary>
        /// Read from the main form's own field, so the assertions see the project the window itself
        /// holds.
        /// </summary>
        static ProjectInfo Project(Form main) { return Field<ProjectInfo>(main, "currProject"); }

        /// <summary>
        /// 工程树：项目节点及其系统节点的文字
        /// </summary>
        static string[] Tree(FrmMain main)
        {
            var nodes = new List<string>();
            // Only two levels are taken: each project node, followed by its children indented by
            // two spaces, which gives "Default", "  System1".
            foreach (TreeNode project in Field<TreeView>(main, "ktvProjectInfo").Nodes)
            {
                nodes.Add(project.Text.Trim());
                nodes.AddRange(project.Nodes.Cast<TreeNode>().Select(n => "  " + n.Text.Trim()));
            }
            return nodes.ToArray();
        }

        /// <summary>
        /// 左侧工具面板（panel2）此刻显示的全部工具名
        /// </summary>
        static List<string> ShownTools(FrmMain main)
        {
            var names = new List<string>();
            // An explicit stack walks nested controls at any depth. The stack order decides the
            // order of the result, so the room-tool check expects one fixed order while the
            // equipment check sorts both sides.
            var stack = new Stack<Control>(Field<Panel>(main, "panel2").Controls.Cast<Control>());
            while (stack.Count > 0)
            {
                Control c = stack.Pop();
                if (c is ListView)
                    names.AddRange(((ListView)c).Items.Cast<ListViewItem>().Select(i => i.Text));
                foreach (Control child in c.Controls)
                    stack.Push(child);
            }
            return names;
        }

        // ---- 启动：删去功能类型 3 的室内机 ----

        [Fact]
        public void Main_DeletesTheIndoorRowsOfFuncType3_BeforeTheLogonShows_AndKeepsEveryOtherRow()
        {
            // 与一台功能类型 1 的室内机同名同电源的功能类型 3 机型；名字带单引号的两台（DataTable.Select 的过滤串要把引号加倍）
            Sql("CREATE TEMP TABLE t AS SELECT * FROM idus WHERE ID = 1; UPDATE t SET ID = 1001, FuncType = 3; INSERT INTO idus SELECT * FROM t;"
                + "UPDATE t SET ID = 1002, NameCustomer = 'O''Neil'; INSERT INTO idus SELECT * FROM t;"
                + "UPDATE t SET ID = 1003, FuncType = 1; INSERT INTO idus SELECT * FROM t;");
            // Taken after the inserts, so it holds 1003 but not 1001 or 1002; equality with
            // atLogon shows that exactly the FuncType 3 rows were removed.
            List<string> before = Column("SELECT ID FROM idus WHERE FuncType <> 3 ORDER BY ID");
            List<string> atLogon = null;

            RunMain(f =>
            {
                if (f is FrmLogon)
                {
                    // Read while the logon form is still open, which proves the delete runs before
                    // logon; cancelling then ends Main.
                    atLogon = Column("SELECT ID FROM idus ORDER BY ID");
                    Field<Button>(f, "kbCancel").PerformClick();
                }
            });

            Assert.Equal(before, atLogon);
            Assert.Contains("1003", atLogon);
            // 取消登录：不打开主窗体
            Assert.Equal(new[] { "FrmLogon" }, _seen);
        }

        // ---- 启动：.ghs 文件关联到本程序 ----

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Main_AssociatesGhsFilesWithThisExecutable_AlsoWhenAnOldAssociationPointsElsewhere(bool registeredBefore)
        {
            // Both keys are removed first, with no error if they are absent, so each case starts
            // from a known state.
            Registry.ClassesRoot.DeleteSubKeyTree(".ghs", false);
            Registry.ClassesRoot.DeleteSubKeyTree("GHS_FileType", false);
            if (registeredBefore)
            {
                // 程序搬过家：旧的关联指向原来的目录
                FileTypeRegister.RegisterFileType(new FileTypeRegInfo(".ghs") { Description = "old", ExePath = "/old/VALVAFEN.exe", IcoPath = "/old/LOGO.ico" });
            }

            // Cancelling at logon is enough, so the association must be written earlier in Main.
            RunMain(f => { if (f is FrmLogon) Field<Button>(f, "kbCancel").PerformClick(); });

            FileTypeRegInfo info = FileTypeRegister.GetFileTypeRegInfo(".ghs");
            // Whether or not an old entry existed, the stored paths must now be this run's
            // executable and the LOGO.ico beside it.
            Assert.Equal(Application.ExecutablePath, info.ExePath);
            Assert.Equal(Path.Combine(Application.StartupPath, "LOGO.ico"), info.IcoPath);
        }

        // ---- 登录 → 主窗体 → 新建项目向导 ----

        [Fact]
        public void LogonOk_OpensTheMainWindow_WhoseNewProjectWizard_CreatesTheProjectWithOneSystem()
        {
            AssertRunFromTheProgramFolder();
            ProjectInfo project = null;
            string[] tree = null;
            RunMain(f => StartPath(f, main =>
            {
                project = Project(main);
                tree = Tree(main);
            }));

            Assert.Empty(_messages);
            // The wizard appears only after the main form, and no other window type opens.
            Assert.Equal(new[] { "FrmLogon", "FrmMain", "FrmProjectSetting" }, _seen);
            Assert.Equal(new[] { "Default", "  System1" }, tree);
            Floor system = project.AllFloor.Single();
            Assert.Single(system.ODACUnitList);
            // The one system has as many room units as the project's RoomNumber.
            Assert.Equal(project.RoomNumber, system.AllRoomUnit.Count);
            // 向导第二页的选择（外机功能、区域 1 的默认系列、建筑类型，各取第一项）进了项目
            Assert.Equal((int)FunType.HeatPump, project.IsHeatPump);
            Assert.Equal("1", project.MainSeries);
            Assert.Equal("1", project.BuildingFunctionType);
        }

        // ---- 项目信息命令：向导以编辑方式打开 ----

        [Fact]
        public void ProjectInfoCommand_WizardShowsTheProjectsNameDateAndBuildingType_AndFinishKeepsThemWithTheEdits()
        {
            AssertRunFromTheProgramFolder();
            var created = new DateTime(2021, 3, 4);
            string shownName = null;
            DateTime shownDate = default(DateTime);
            object shownType = null;
            string[] kept = null;
            RunMain(f =>
            {
                var wizard = f as FrmProjectSetting;
                // tp1 having a parent means the first page is showing. The empty owner address
                // limits the edit branch to one pass, because that branch fills in the address.
                if (wizard != null && Field<TabPage>(f, "tp1").Parent != null && Field<TextBox>(f, "txtOwnerAddr").Text == "")
                {
                    // IsNew tells creating apart from editing. The first branch runs for the
                    // wizard that new users see at start, the second for the one opened by the
                    // menu below.
                    if (Field<bool>(f, "IsNew"))
                    {
                        // 新建时在第一页填项目名称和设计日期
                        Field<TextBox>(f, "txtProjectName").Text = "Office";
                        Field<DateTimePicker>(f, "txtDateCreate").Value = created;
                    }
                    else
                    {
                        shownName = Field<TextBox>(f, "txtProjectName").Text;
                        shownDate = Field<DateTimePicker>(f, "txtDateCreate").Value;
                        Field<TextBox>(f, "txtOwnerAddr").Text = "Harbour Road 1";
                    }
                }
                // 编辑方式的向导在第二页显示的建筑类型
                if (wizard != null && !Field<bool>(f, "IsNew") && Field<TabPage>(f, "tp2").Parent != null)
                    shownType = Field<ComboBox>(f, "kcb_BuildingType").SelectedValue;
                StartPath(f, main =>
                {
                    // 第三种建筑类型的项目
                    Project(main).BuildingFunctionType = "3";
                    // The editing wizard is modal. The branches above and StartPath answer it, and
                    // PerformClick returns after Finish, so p is read after the edit.
                    Field<ToolStripMenuItem>(main, "kcmProjectEdit").PerformClick();
                    ProjectInfo p = Project(main);
                    // Only the date part is formatted, so time of day plays no part in the
                    // comparison.
                    kept = new[] { p.ProjectName, p.DateCreate.ToString("yyyy-MM-dd"), p.OwnerAddr, p.BuildingFunctionType };
                });
            });

            Assert.Empty(_messages);
            Assert.Equal("Office", shownName);
            Assert.Equal(created, shownDate.Date);
            Assert.Equal(3, shownType);
            Assert.Equal(new[] { "Office", "2021-03-04", "Harbour Road 1", "3" }, kept);
        }

        // ---- 界面语言 ----

        [Fact]
        public void EnglishLogon_ShowsTheWizardsFirstPage_TheMainWindowAndItsRightClickMenu_InEnglish()
        {
            AssertRunFromTheProgramFolder();
            string wizard = null;
            string[] main = null;
            RunMain(f =>
            {
                // The null check captures the label from the first handover only.
                if (f is FrmProjectSetting && wizard == null)
                    wizard = Field<Label>(f, "lblProjectName").Text;
                StartPath(f, m =>
                {
                    // 在图上的空白处按右键（FrmMain.panel1_MouseDown）：撤销/重做菜单
                    Control canvas = Field<Control>(m, "panel1");
                    // The private handler is called directly with the right button at (2,2), an
                    // empty spot; the context menu it leaves on the canvas is read below.
                    m.GetType().GetMethod("panel1_MouseDown", Any).Invoke(m, new object[] { canvas, new MouseEventArgs(MouseButtons.Right, 1, 2, 2, 0) });
                    main = new[]
                    {
                        Field<MenuStrip>(m, "menuStrip1").Items[0].Text, Field<ToolStripMenuItem>(m, "kcmProjectSave").Text,
                        Field<Button>(m, "btnRoom").Text, Field<Button>(m, "btnAC").Text, Field<CheckBox>(m, "RoomkChkBox").Text,
                        canvas.ContextMenuStrip.Items[0].Text
                    };
                }, "lang-en");
            });

            Assert.Empty(_messages);
            Assert.Equal("Project name", wizard);
            Assert.Equal(new[] { "Project", "Save project", "Building", "AC equipment", "Rooms", "Undo" }, main);
        }

        // ---- 复制系统 ----

        [Fact]
        public void CopySystem_WithTwoPipedRooms_GivesASecondSystemWithTheSame_AndTheSavedProjectReopensWithBoth()
        {
            AssertRunFromTheProgramFolder();
            string path = Path.Combine(_dir, "Copied.ghs");
            List<string> copied = null;
            RunMainSavingTo(path, main =>
            {
                ProjectInfo project = Project(main);
                Floor system = project.AllFloor[0];
                RoomUnit office = ModelTests.DropIndoor(project, system, "UpperHighPresDuct", 810, 180);
                RoomUnit meeting = ModelTests.DropIndoor(project, system, "UpperHighPresDuct", 810, 300);
                ModelTests.PipeTwoRoomsThroughABranch(project, system, office, meeting);
                Field<ToolStripMenuItem>(main, "kcmFloorCopy").PerformClick();
                // Each system is described right after the copy and before saving, so the reopened
                // project must reproduce exactly these strings.
                copied = project.AllFloor.Select(Describe).ToList();
                Field<ToolStripMenuItem>(main, "kcmProjectSave").PerformClick();
            });
            Assert.Empty(_messages);
            Assert.Equal(2, copied.Count);
            // The copy differs from the original only in its system name: every System1 becomes
            // System2, including room and unit names.
            Assert.Equal(copied[0].Replace("System1", "System2"), copied[1]);
            Assert.Contains("branch entrance->odac exit_first->idac exit_second->idac", copied[1]);

            // Cleared so the second run's windows are tracked on their own; passing the path opens
            // the saved file.
            _seen.Clear();
            List<string> reopened = null;
            string[] tree = null;
            RunMain(f => StartPath(f, main =>
            {
                reopened = Project(main).AllFloor.Select(Describe).ToList();
                tree = Tree(main);
            }), path);
            Assert.Empty(_messages);
            Assert.Equal(new[] { "Default", "  System1", "  System2" }, tree);
            Assert.Equal(copied, reopened);
        }

        // ---- 复制、粘贴分歧管和模式转换器 ----

        [Fact]
        public void BranchCopyPaste_OfABranchFeedingTwoRooms_PastesTheBranchAndBothRooms_WithNewIndoorUnitIds()
        {
            AssertRunFromTheProgramFolder();
            string before = null, after = null;
            List<Guid> ids = null;
            RunMain(f => StartPath(f, main =>
            {
                ProjectInfo project = Project(main);
                Floor system = project.AllFloor[0];
                RoomUnit office = ModelTests.DropIndoor(project, system, "UpperHighPresDuct", 810, 180);
                RoomUnit meeting = ModelTests.DropIndoor(project, system, "UpperHighPresDuct", 810, 300);
                BranchUnit branch = ModelTests.PipeTwoRoomsThroughABranch(project, system, office, meeting);
                before = Describe(system);
                // 分歧管的右键菜单“复制分歧管”，空白处的右键菜单“粘贴分歧管”
                FieldOf(main, "currChooseBranchUnit").SetValue(main, branch);
                Click(main, "branchCopyMenu_Click");
                // A failure inside the handler arrives wrapped by the reflective call; its inner
                // text goes into _messages, so the empty-messages assertion shows it instead of
                // the callback stopping.
                try { Click(main, "branchPaste_Click"); }
                catch (TargetInvocationException ex) { _messages.Add(ex.InnerException.ToString()); }
                after = Describe(system);
                ids = system.AllRoomUnit.SelectMany(r => r.IDACUnitList).Select(u => u.IDACUnitId).ToList();
            }));

            Assert.Empty(_messages);
            // 粘贴出的分歧管入口空着，两个出口接着两个新房间的内机，每台内机有自己的 id
            Assert.Equal(before.Replace("branch entrance->odac exit_first->idac exit_second->idac",
                    "branch entrance->odac exit_first->idac exit_second->idac\nbranch entrance-> open exit_first->idac exit_second->idac")
                + "\nroom System1_Room_4\n  indoor System1_Room_4_IDU_1 entrance->branch\nroom System1_Room_5\n  indoor System1_Room_5_IDU_1 entrance->branch", after);
            // The count equals the distinct count only if every indoor unit id is unique, so
            // pasted units did not reuse the original ids.
            Assert.Equal(ids.Count, ids.Distinct().Count());
        }

        [Fact]
        public void BranchPipedFromAnOutletFirst_ByClicksOnTheCanvas_FeedsBothRoomsFromTheOutdoorUnit_AndCopiesSavesAndReopens()
        {
            AssertRunFromTheProgramFolder();
            string path = Path.Combine(_dir, "OutletFirst.ghs");
            string piped = null, pasted = null;
            bool matching = true, drawn = false;
            RunMainSavingTo(path, main =>
            {
                ProjectInfo project = Project(main);
                Floor system = project.AllFloor[0];
                RoomUnit office = ModelTests.DropIndoor(project, system, "UpperHighPresDuct", 810, 180);
                RoomUnit meeting = ModelTests.DropIndoor(project, system, "UpperHighPresDuct", 810, 300);
                BranchUnit branch = ModelTests.DropBranch(system);
                // Point 0 of the branch is its entrance and points 1 and 2 are its exits; the
                // outdoor point is the outdoor unit's first one.
                ACSystem.ConnectPoint entrance = branch.connectPointList[0], outdoor = system.ODACUnitList[0].connectPointList[0];
                // 入口还空着时先点分歧管的出口、再点内机，两路都接好后点室外机的出口、再点分歧管的入口
                foreach (ACSystem.ConnectPoint cp in new[] { branch.connectPointList[1], office.IDACUnitList[0].connectPointList[0],
                    branch.connectPointList[2], meeting.IDACUnitList[0].connectPointList[0], outdoor, entrance })
                    ClickCanvas(main, cp.headPoint);
                piped = Describe(system);
                matching = Field<bool>(main, "isMatching");
                // The drawn pipe is found by matching its original end points to the outdoor exit
                // and the branch entrance.
                drawn = system.conLineList.Any(l => l.primeHeadPoint == outdoor.headPoint && l.primeTailPoint == entrance.headPoint);
                // 入口接着自己出口的分歧管让粘贴（PipingHelper.RefleshDataSource）栈溢出而结束整个进程
                if (piped.Contains("branch entrance->branch"))
                    return;
                FieldOf(main, "currChooseBranchUnit").SetValue(main, branch);
                Click(main, "branchCopyMenu_Click");
                Click(main, "branchPaste_Click");
                pasted = Describe(system);
                Field<ToolStripMenuItem>(main, "kcmProjectSave").PerformClick();
            });
            Assert.Empty(_messages);
            // Room_1 comes from the wizard and stays unpiped, hence " open"; Room_2 and Room_3 are
            // the two dropped rooms fed through the branch.
            Assert.Equal("System1\noutdoor System1_1 exit_first->branch\nbranch entrance->odac exit_first->idac exit_second->idac"
                + "\nroom System1_Room_1\n  indoor System1_Room_1_IDU_1 entrance-> open"
                + "\nroom System1_Room_2\n  indoor System1_Room_2_IDU_1 entrance->branch\nroom System1_Room_3\n  indoor System1_Room_3_IDU_1 entrance->branch", piped);
            // 最后一段接好后没有待接的一端，这段管子画了出来
            Assert.False(matching);
            Assert.True(drawn);
            // The pasted branch is listed straight after the original, with its entrance open, and
            // two new rooms, 4 and 5, are appended.
            Assert.Equal(piped.Replace("exit_second->idac\n", "exit_second->idac\nbranch entrance-> open exit_first->idac exit_second->idac\n")
                + "\nroom System1_Room_4\n  indoor System1_Room_4_IDU_1 entrance->branch\nroom System1_Room_5\n  indoor System1_Room_5_IDU_1 entrance->branch", pasted);

            _seen.Clear();
            string reopened = null;
            // Only the first system is compared after reopening, against its state after paste,
            // because saving happened after the paste.
            RunMain(f => StartPath(f, main => reopened = Describe(Project(main).AllFloor[0])), path);
            Assert.Empty(_messages);
            Assert.Equal(pasted, reopened);
        }

        /// <summary>
        /// 在图上一点按下再松开左键（FrmMain.panel1_MouseDown/MouseUp），图随即重画（管线在重画时生成）
        /// </summary>
        static void ClickCanvas(FrmMain main, System.Drawing.Point p)
        {
            Control canvas = Field<Control>(main, "panel1");
            var e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
            foreach (string handler in new[] { "panel1_MouseDown", "panel1_MouseUp" })
                main.GetType().GetMethod(handler, Any).Invoke(main, new object[] { canvas, e });
            // Refresh paints at once, so the lines built during painting exist when the next click
            // arrives.
            canvas.Refresh();
        }

        [Fact]
        public void ModeConverterCopyPaste_AfterTheConverterAndThenItsRoomWereMoved_PastesTheConverterWithTheRoom()
        {
            AssertRunFromTheProgramFolder();
            string before = null, after = null;
            RunMain(f => StartPath(f, main =>
            {
                ProjectInfo project = Project(main);
                Floor system = project.AllFloor[0];
                // 热回收工具箱的单路模式转换器拖到图上（FrmMain.DragDropAC），再拖入一台室内机
                Resolution toolbox = AlteVan.ResolutionHelper.GetInstance().GetResolutions(1, 3)[0];
                // The call returns false if the converter could not be placed; the assertion stops
                // the test here instead of letting Single fail below.
                Assert.True(DrawACUtil.GetModeConvertSort(toolbox, toolbox.ModeConvertSorts[0].ID, new System.Drawing.Point(400, 200), system, null));
                ModeConvertUnit mode = system.ModeConvertUnitList.Single();
                RoomUnit office = ModelTests.DropIndoor(project, system, "UpperHighPresDuct", 810, 180);
                IDACUnit idac = office.IDACUnitList[0];
                // 接管：室外机出口 → 转换器入口，转换器出口 → 室内机（FrmMain.IsChooseODAC/IsChooseModeConvert/IsChooseIDAC）
                bool isMatching = false;
                ODACUnit odac = system.ODACUnitList[0];
                System.Drawing.Point p = odac.connectPointList[0].headPoint;
                DrawConnectLines.IsSelectODACConnectPoint(p.X, p.Y, project, system, null, odac, ref isMatching);
                p = mode.connectPointList[0].headPoint;
                DrawConnectLines.IsSelectModeConvertConnectPoint(p.X, p.Y, project, system, null, mode, ref isMatching);
                p = mode.connectPointList[1].headPoint;
                DrawConnectLines.IsSelectModeConvertConnectPoint(p.X, p.Y, project, system, null, mode, ref isMatching);
                p = idac.connectPointList[0].headPoint;
                DrawConnectLines.IsSelectIDACConnectPoint(p.X, p.Y, project, system, office, idac, ref isMatching);
                // 拖动转换器（FrmMain.panel1_MouseMove，移动类型 8），再把房间拖到它下方（移动类型 1）
                mode.Origin = new System.Drawing.Point(mode.Origin.X, mode.Origin.Y + 100);
                // Changing Origin alone leaves the old pipes in place; the old lines are removed
                // and the converter's connect points are rebuilt at the new origin.
                DrawConnectLines.RemoveModeConvertConnectLine(mode, system, project);
                DrawConnectLines.RelocationModeConvertConnectPoints(mode, system, project);
                // Offsets are passed, not a target point: the differences move the room to the
                // converter's x and 120 px below it.
                DrawRoomUnit.UpdateDrawBase(project, system, office, mode.Origin.X - office.Origin.X, mode.Origin.Y + 120 - office.Origin.Y);
                DrawRoomUnit.InspectAllRoomOutsideWall(system, office, true);
                before = Describe(system);
                // 转换器的右键菜单“复制模式转换器”，空白处的右键菜单“粘贴模式转换器”
                FieldOf(main, "currChooseModeConvertUnit").SetValue(main, mode);
                Click(main, "tsmiCopyModeConverter_Click");
                try { Click(main, "modeConvertPaste_Click"); }
                catch (TargetInvocationException ex) { _messages.Add(ex.InnerException.ToString()); }
                after = Describe(system);
            }));

            Assert.Empty(_messages);
            Assert.Contains("mode entrance->odac exit_->idac", before);
            // 粘贴出的转换器入口空着，出口接着复制出的房间的内机
            Assert.Equal(before.Replace("mode entrance->odac exit_->idac", "mode entrance->odac exit_->idac\nmode entrance-> open exit_->idac")
                + "\nroom System1_Room_3\n  indoor System1_Room_3_IDU_1 entrance->modeconvert", after);
        }

        /// <summary>
        /// 系统的内容：室外机、分歧管、模式转换器和各房间内机的名字及各接口接着什么
        /// </summary>
        static string Describe(Floor floor)
        {
            // Each point becomes Position->name of the unit at the other end, plus " open" when
            // unmatched, for example exit_first->idac.
            Func<List<ACSystem.ConnectPoint>, string> tails = points => string.Join(" ", points.Select(c => c.Position + "->" + c.tailUnit.conUnitName + (c.isMatch ? "" : " open")));
            // Floor name first, then outdoor units, branches, mode converters and rooms, each in
            // list order, so list order is part of the compared text.
            var lines = new List<string> { floor.FloorName };
            lines.AddRange(floor.ODACUnitList.Select(o => "outdoor " + o.SystemNum + " " + tails(o.connectPointList)));
            lines.AddRange(floor.BranchUnitList.Select(b => "branch " + tails(b.connectPointList)));
            lines.AddRange(floor.ModeConvertUnitList.Select(m => "mode " + tails(m.connectPointList)));
            foreach (RoomUnit room in floor.AllRoomUnit)
            {
                lines.Add("room " + room.strRoomDIYName);
                lines.AddRange(room.ListViewIDUS.Select(v => "  indoor " + v.IN_Unit.SystemNum + " " + tails(v.IN_Unit.connectPointList)));
            }
            return string.Join("\n", lines);
        }

        // ---- 主窗体的工具箱 ----

        [Fact]
        public void RoomAndEquipmentButtons_ShowTheRoomTools_AndTheUnitsOfTheSampleDatabase()
        {
            AssertRunFromTheProgramFolder();
            List<string> roomTools = null, acTools = null;
            RunMain(f => StartPath(f, main =>
            {
                // Each button replaces what panel2 shows, so the tools are read straight after
                // each click.
                Field<Button>(main, "btnRoom").PerformClick();
                roomTools = ShownTools(main);
                Field<Button>(main, "btnAC").PerformClick();
                acTools = ShownTools(main);
            }));

            Assert.Empty(_messages);
            Assert.Equal(new[] { "门", "窗", "矩形房间", "L形房间1", "L形房间2", "L形房间3", "L形房间4", "三角形房间1", "三角形房间2", "三角形房间3", "三角形房间4" }, roomTools);
            // 热泵项目：分歧管和外机功能 1 的全部室内机系列（中文名）
            List<string> expected = Column("SELECT SortCN FROM BranchSort").Concat(Column("SELECT SubSerial FROM IndoorSerial WHERE OutdoorId LIKE '%1%'")).ToList();
            Assert.Equal(expected.OrderBy(n => n), acTools.OrderBy(n => n));
        }

        // ---- 保存项目，再以 .ghs 路径为参数启动 ----

        [Fact]
        public void ProjectSavedByTheSaveCommand_GivenToMainAsPath_OpensWithoutTheLogon()
        {
            AssertRunFromTheProgramFolder();
            string path = Path.Combine(_dir, "Saved.ghs");
            // Saving without changes is enough; the wizard's default project is written.
            RunMainSavingTo(path, main => Field<ToolStripMenuItem>(main, "kcmProjectSave").PerformClick());
            Assert.Empty(_messages);
            Assert.True(File.Exists(path));

            _seen.Clear();
            // Area 2 is set before reopening a project saved under area 1, so the last check shows
            // that opening switched the area back.
            LocalSetting.SettingPar.AREA = "2";
            ProjectInfo opened = null;
            string[] tree = null;
            RunMain(f => StartPath(f, main =>
            {
                opened = Project(main);
                tree = Tree(main);
            }), path);

            Assert.Empty(_messages);
            // A path argument skips both logon and the wizard, so only the main form appears.
            Assert.Equal(new[] { "FrmMain" }, _seen);
            Assert.Equal(new[] { "Default", "  System1" }, tree);
            Assert.Single(opened.AllFloor.Single().ODACUnitList);
            // 打开时改用项目保存时的区域（区域不符的项目不打开）
            Assert.Equal("1", LocalSetting.SettingPar.AREA);
        }
    }
}
