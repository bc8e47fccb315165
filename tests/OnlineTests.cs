/*
 * Drives the program's own online client code, meaning the service facade and the hidden forms
 * that call it, against a running stub server. Private handlers are invoked by reflection, and
 * every modal box they raise is captured. The constructor gives each test a fresh service channel
 * and a user whose company and permissions come from the service. Dispose restores the previous
 * user and the recent-files list, then removes the scratch directory. Run wraps each call so
 * message texts land in _messages in order, and each test compares that list with the exact
 * sequence it expects, so any extra or missing box fails it. Upload is shared setup: the order and
 * booklist rows it creates are found again by the random _name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DranoRen.ServiceEntity;
using DranoRen.ServiceFacade;
using DranoRen.WCFContract;
using VALVAFEN.ACSystem;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.Forms;
using VALVAFEN.Project;
using Xunit;

namespace VALVAFEN.Tests
{
    /// <summary>
    /// Parallel runs are disabled because these tests swap the static service channel and the
    /// global user, which another test must never see mid-change.
    /// </summary>
    [CollectionDefinition("online", DisableParallelization = true)]
    public class OnlineCollection
    {
    }

    /// <summary>
    /// 在线功能：程序自己的客户端代码（ServiceBase.Face 及调用它的窗体）对着 test.sh 启动的 stubs/ServerFace。
    /// 窗体不显示，私有方法经反射调用；弹出的模态框（提示框、选择文件框、局部效果图）由 Run 里的计时器应答。
    /// 换掉 ServiceBase.Face、载入语言包：不与其他测试同时跑。
    /// </summary>
    [Collection("online")]
    public class OnlineTests : ProgramDir, IDisposable
    {
        // 服务器的数据目录，test.sh 启动服务器时给出
        static readonly string ServerData = Environment.GetEnvironmentVariable("SERVERFACE_DATA");
        // FileMag 存工程时记进最近文件
        readonly string _lateFiles = File.ReadAllText(LateFiles);

        /// <summary>
        /// Field initializers run before the constructor body, so this captures the user that was
        /// current before the constructor replaces it, and Dispose puts it back.
        /// </summary>
        readonly MyUser _user = UserBase.User;
        readonly string _dir = Path.Combine(Path.GetTempPath(), "online-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The name is "p" plus ten hex characters, unique per test, so rows can be singled out
        /// among data that other runs left on the shared server.
        /// </summary>
        readonly string _name = "p" + Guid.NewGuid().ToString("N").Substring(0, 10);
        /// <summary>
        /// Answerer appends to this list in the order the boxes appear.
        /// </summary>
        readonly List<string> _messages = new List<string>();

        public OnlineTests()
        {
            Directory.CreateDirectory(_dir);
            Localization.Load("lang-zh");
            // 每个测试一个新的服务通道，如同重新启动的程序（出过错的通道不再可用）
            typeof(ServiceBase).GetField("_face", Any).SetValue(null, null);
            // 与 FrmLogon 在线登录相同：公司和权限取自服务
            UserBase.User = new MyUser
            {
                UserName = "test", Password = "123", States = 1,
                CompanyName = ServiceBase.Face.GetUserCompany("test"),
                Potency = ServiceBase.Face.GetUserPotency("test")
            };
        }

        public void Dispose()
        {
            // Restoration runs before the directory delete, so a failed delete still leaves the
            // user and recent files restored.
            UserBase.User = _user;
            RestoreLateFiles(_lateFiles);
            // The recursive delete also removes saved projects and the "out" download folder
            // created inside it.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// The method is looked up with the Any flags, so private handlers work; an exception
        /// thrown inside arrives wrapped in TargetInvocationException.
        /// </summary>
        static void Call(object o, string name, params object[] args) { o.GetType().GetMethod(name, Any).Invoke(o, args); }
        /// <summary>
        /// Returns a snapshot, so after a grid reloads the tests call Rows again rather than reuse
        /// old rows.
        /// </summary>
        static List<DataGridViewRow> Rows(Form f, string grid) { return Field<DataGridView>(f, grid).Rows.Cast<DataGridViewRow>().ToList(); }

        /// <summary>
        /// 运行 call；其间弹出的提示框记下文字、其他模态窗体记下名字，交给 shown 后（它没答复时）关闭；选择文件框填入 pick 后按“打开”
        /// </summary>
        void Run(Action call, string pick = null, Action<Form> shown = null)
        {
            // The handler returns the text to record, or null to record nothing for that form.
            using (new Answerer(f =>
            {
                // The file picker is filled and left to confirm itself, and nothing is recorded,
                // so choosing a file never shows up in _messages.
                if (f.GetType().Name == "DialogForm")
                {
                    PickFile(f, pick);
                    return null;
                }
                // Read before shown runs, so a callback cannot change what gets recorded.
                string text = TextOf(f);
                // The finally closes the form even when shown throws, so the modal loop ends and
                // call() can return.
                try { shown?.Invoke(f); }
                finally
                {
                    // shown 可以给出答复（如提示框的“是”）
                    if (f.DialogResult == DialogResult.None)
                        f.Close();
                }
                // The expected lists show that a non-message form such as FrmPartImage is recorded
                // by its type name.
                return text;
            }, _messages))
                call();
        }

        /// <summary>
        /// 存一个工程文件（.ghs），经“上传方案”选中它上传
        /// </summary>
        string Upload()
        {
            string ghs = Path.Combine(_dir, _name + ".ghs");
            // The owner and price are arbitrary; only the name is used to find the uploaded row
            // later.
            FileMag.SaveProjectWithPath(new ProjectInfo { ProjectName = _name, OwnerName = "业主", PriceAll = 1234 }, ghs);
            // The path is passed as pick, so the upload's file picker selects exactly this file.
            Run(FileMag.UpdateProject, ghs);
            return ghs;
        }

        [Fact]
        public void UploadedProject_IsListedInBooklist_AndDownloadsAsTheSameFile()
        {
            string ghs = Upload();
            // Exactly one box: the success text, with no extra errors.
            Assert.Equal(new[] { "上传成功！" }, _messages);

            var frm = new FrmBooklist();
            Call(frm, "InitFormPages");
            // Single fails on zero or duplicate matches; column 2 holds the project name and
            // column 3 the uploader.
            DataGridViewRow row = Rows(frm, "kdgvBooklist").Single(r => (string)r.Cells[2].Value == _name);
            Assert.Equal("test", row.Cells[3].Value);

            // Ticking column 0 selects the row for download.
            row.Cells[0].Value = true;
            string outDir = Directory.CreateDirectory(Path.Combine(_dir, "out")).FullName;
            FieldOf(frm, "filePath").SetValue(frm, outDir + @"\");   // 与 kcmdownload_Click 相同
            Run(() => Call(frm, "DownloadBooklist"));
            Assert.Equal("已成功下载1个文件!", _messages.Last());
            // A byte-for-byte comparison proves the round trip did not alter the file.
            Assert.Equal(File.ReadAllBytes(ghs), File.ReadAllBytes(Path.Combine(outDir, _name + ".ghs")));
        }

        [Fact]
        public void Question_WithoutTitleIsRefused_SentOneIsListedFirstAndShownBack()
        {
            var frm = new FrmQuesBack();
            Field<TextBox>(frm, "AskQkRtbx").Text = "内容" + _name;
            // Only the content is filled in, so the empty title must make the form refuse the
            // question.
            Run(() => Click(frm, "SubmitQkbtn_Click"));
            Assert.Equal(new[] { "标题和内容不能为空！" }, _messages);

            Field<TextBox>(frm, "TitleQktb").Text = "标题" + _name;
            Run(() => Click(frm, "SubmitQkbtn_Click"));
            Assert.Equal("提交成功！", _messages.Last());

            var titles = Field<ComboBox>(frm, "LookQkcbx");
            // The newest question must come first and be selected, with its details shown below.
            Assert.Equal("标题" + _name, titles.Items[0]);
            Assert.Equal(0, titles.SelectedIndex);
            string shown = Field<TextBox>(frm, "LookQkRtbx").Text;
            Assert.Contains("用户名: test", shown);
            Assert.Contains("内容: 内容" + _name, shown);
        }

        [Fact]
        public void OrderUpdate_IsSaved_AndShownAfterReload()
        {
            Upload();   // 上传的方案即该用户的一个订单
            var frm = new FrmOrder();
            Call(frm, "InitFormPages");
            DataGridViewRow row = Rows(frm, "kdgvOrders").Single(r => (string)r.Cells[2].Value == _name);
            // The id is kept because saving reloads the grid; the row is found again by id, not by
            // the old row object.
            object id = row.Cells[1].Value;

            row.Cells[0].Value = true;
            row.Cells[6].Value = "处理中";
            row.Cells[10].Value = "备注" + _name;
            Run(() => Click(frm, "kBtnSave_Click"));
            Assert.Equal("已成功更新订单信息", _messages.Last());

            row = Rows(frm, "kdgvOrders").Single(r => Equals(r.Cells[1].Value, id));
            // A cleared tick shows that the row came from a fresh server load, not the edited
            // grid.
            Assert.False((bool)row.Cells[0].Value);   // 已从服务器重新载入
            Assert.Equal("处理中", row.Cells[6].Value);
            Assert.Equal("备注" + _name, row.Cells[10].Value);
        }

        [Fact]
        public void GroupMemberAddedAndDeleted_AndOrdersSearchedAndDeleted_AgainAndAgain_ShowOnlyTheirMessages()
        {
            // 另一个账号（准备数据，不经程序）
            string member = "m" + _name;
            // Set up directly through the service, bypassing the forms.
            Assert.True(ServiceBase.Face.InsertIntoUserTable(member, "1"));
            // Setting DialogResult answers the confirmation, so Run leaves the box for the form to
            // close.
            Action<Form> yes = f => f.DialogResult = DialogResult.Yes;
            // Twenty rounds check that repeated calls on one channel each give only their own
            // three messages.
            for (int i = 0; i < 20; i++)
            {
                // 工作组 → 添加成员（FrmSearchUser）：查找、勾选、确定
                var search = new FrmSearchUser();
                Field<TextBox>(search, "ktbx").Text = member;
                Run(() => Click(search, "kBtnSearch_Click"));
                Rows(search, "kdgvPerson").Single(r => (string)r.Cells[2].Value == member).Cells[0].Value = true;
                Run(() => Click(search, "kbOK_Click"));

                // 工作组：勾选该组员，删除并确认
                var groups = new FrmGroups();
                Call(groups, "InitFormPages");
                Rows(groups, "kdgvPeople").Single(r => (string)r.Cells[2].Value == member).Cells[0].Value = true;
                Run(() => Click(groups, "kBtnDelete_Click"), shown: yes);
                Call(groups, "InitFormPages");
                Assert.DoesNotContain(Rows(groups, "kdgvPeople"), r => (string)r.Cells[2].Value == member);
            }
            // 订单：上传的方案按名称查到，勾选后删除并确认
            Upload();
            var orders = new FrmOrder();
            Field<TextBox>(orders, "ktbSearch").Text = _name;
            Run(() => Click(orders, "kBtnSearch_Click"));
            // Single requires the name search to narrow the grid to this one order.
            Rows(orders, "kdgvOrders").Single().Cells[0].Value = true;
            Run(() => Click(orders, "kBtnDelete_Click"), shown: yes);
            Assert.Empty(Rows(orders, "kdgvOrders"));
            Run(() => Click(orders, "kBtnSearch_Click"));
            // Still empty after a fresh search, so the delete reached the server and not just the
            // grid.
            Assert.Empty(Rows(orders, "kdgvOrders"));

            var expected = new List<string>();
            // That gives 20 × 3 = 60 entries from the group loop, plus 2 from the order part, for
            // 62 in total.
            for (int i = 0; i < 20; i++)
                expected.AddRange(new[] { "已发送添加请求！", "您是否确定【删除/退出】所选中分组成员？", "已成功删除" + member + "组员!" });
            expected.AddRange(new[] { "上传成功！", "您是否确定【删除】所选中订单？" });
            // 等到超时的调用会让处理程序报错（或查不到行）
            Assert.Equal(expected, _messages);
        }

        [Fact]
        public void PartImage_IsDownloadedShownAndCached_OnlyWithPermission()
        {
            byte[] encrypted;
            // A 7×5 PNG, encrypted as the server stores it; the 7×5 size is checked once the image
            // is displayed.
            using (var bmp = new Bitmap(7, 5))
            using (var ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Png);
                encrypted = ImageManager.EncryptBytes(ms.ToArray(), false);
            }
            // The server-side name combines unit type, serial and image kind, matching the
            // arguments later passed to GetImageBySerial.
            string onServer = Path.Combine(Directory.CreateDirectory(Path.Combine(ServerData, "Images")).FullName, "室内机_" + _name + "_产品图.abc");
            File.WriteAllBytes(onServer, encrypted);
            // The cache is later compared with the encrypted bytes, so it stores the download
            // unchanged.
            string cache = ImageManager.CreatImagePath("室内机", _name, "产品图");
            // The main form is built without running its constructor; only the field the menu
            // handler reads is set. SuppressFinalize keeps the finalizer off this half-built
            // object.
            var main = (FrmMain)FormatterServices.GetUninitializedObject(typeof(FrmMain));
            GC.SuppressFinalize(main);
            // SubSerial = _name ties the selected unit to the image placed on the server.
            FieldOf(main, "currChooseIDACUnit").SetValue(main, new IDACUnit { Model = "M1", SubSerial = _name });
            try
            {
                // 8181 上若是别的 ServerFace（test.sh 的服务因端口被占而没能启动），它不读 SERVERFACE_DATA，下面的下载必然落空
                Assert.True(ServiceBase.Face.GetImageBySerial("室内机", _name, "产品图") != null, "8181 上的服务不读 SERVERFACE_DATA=" + ServerData + "：端口被另一个 ServerFace 占用？");
                UserBase.User.Potency.CanSeePartImage = false;
                Run(() => Click(main, "ACPicMenu_Click"));
                Assert.Equal(new[] { "您没有查看局部效果图的权限." }, _messages);
                // Without permission nothing is downloaded, so no cache file exists.
                Assert.False(File.Exists(cache));

                UserBase.User.Potency.CanSeePartImage = true;
                Size? size = null;
                // The picture size is read while the form is still open, before Run closes it.
                Run(() => Click(main, "ACPicMenu_Click"), shown: f => size = Field<PictureBox>(f, "picProduct").Image?.Size);
                // Messages accumulate, so the earlier refusal is still first.
                Assert.Equal(new[] { "您没有查看局部效果图的权限.", "FrmPartImage" }, _messages);
                Assert.Equal(new Size(7, 5), size);
                Assert.Equal(encrypted, File.ReadAllBytes(cache));
            }
            finally
            {
                // Both copies are removed so later runs start without this image.
                File.Delete(onServer);
                File.Delete(cache);
            }
        }

        [Fact]
        public void ServerDown_CallersShowTheirMessage_AndCarryOn()
        {
            // The system assigns a free port and the listener is then stopped, so nothing listens
            // on it any more.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            // 服务没有运行时 ServiceFactory 造出的通道：同样的 WCFManager 调用，端口上没有服务
            IServerFace running = ServiceBase.Face;
            FieldInfo face = typeof(ServiceBase).GetField("_face", Any);
            face.SetValue(null, WCFManager.Client.CreatRemoteObject<IServerFace>(WCFManager.WCFBindingType.basicHttpBinding,
                "127.0.0.1", closedPort, "ServerFace", new TimeSpan(0, 0, 30), null));
            try
            {
                var ques = new FrmQuesBack();
                Field<TextBox>(ques, "TitleQktb").Text = "标题";
                Field<TextBox>(ques, "AskQkRtbx").Text = "内容";
                Run(() => Click(ques, "SubmitQkbtn_Click"));
                Run(() => Call(new FrmBooklist(), "InitFormPages"));
                Run(() => Call(new FrmOrder(), "InitFormPages"));
                Upload();
            }
            finally
            {
                // Restored in finally so the running channel is back even when a form throws.
                face.SetValue(null, running);
            }
            // One message per caller; the two list forms share the same connection text, and
            // Upload still returns.
            Assert.Equal(new[] { "无法连接服务，提交问题失败！", "连接服务器失败,请检查网络是否连接!",
                "连接服务器失败,请检查网络是否连接!", "上传工程文件出错." }, _messages);
        }

        [Fact]
        public void UpdateCheck_DownloadsANewerPublishedVersion_AndReportsThePublishedLocalVersionAsLatest()
        {
            // 升级服务器（ServerFace 的下一个端口）发布的文件
            string published = Directory.CreateDirectory(Path.Combine(ServerData, "Update")).FullName;
            // Downloaded updates go under the program directory, and the finally removes them.
            string downloaded = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Update");
            string cwd = Directory.GetCurrentDirectory();
            // 升级配置和本机的 ver.txt 按相对路径读取：程序在自己的目录里运行
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            try
            {
                // 9.9.9 is published as a newer version, so the check downloads it.
                File.WriteAllText(Path.Combine(published, "ver.txt"), "9.9.9");
                File.WriteAllText(Path.Combine(published, "Update.txt"), "新版说明");
                File.WriteAllBytes(Path.Combine(published, "Update.rar"), new byte[] { 1, 2, 3 });
                // 帮助→检查更新（FrmMain.kcmHelpUpdate_Click）在线程里做的检查
                MethodInfo check = typeof(AutoUpdate).GetMethod("CheckUpdate", Any);
                // CheckUpdate is static, so it is invoked with no instance and no arguments.
                Run(() => check.Invoke(null, null));
                // Single requires exactly one box for this check.
                Assert.StartsWith("已下载新版本 9.9.9", _messages.Single());
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(downloaded, "Update.rar")));

                // Publishing the local ver.txt makes both versions equal, so the second check must
                // report that it is up to date.
                File.Copy("ver.txt", Path.Combine(published, "ver.txt"), true);
                Run(() => check.Invoke(null, null));
                Assert.Equal("当前已是最新版本。", _messages.Last());
            }
            finally
            {
                // The working directory is restored before cleanup, so later tests resolve
                // relative paths as before.
                Directory.SetCurrentDirectory(cwd);
                Directory.Delete(published, true);
                if (Directory.Exists(downloaded))
                    Directory.Delete(downloaded, true);
            }
        }
    }
}
