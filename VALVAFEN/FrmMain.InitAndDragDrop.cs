/*
 * Builds the main drawing window's state and handles items dragged onto its drawing panel. The
 * constructor wires panel events, loads images and toolboxes, and, when the remote-service setting
 * is on, fetches people count and messages. A timer repaints panel1 and refreshes scroll bars and
 * tool states, with tfNeedPaint as a dirty flag guarded by a lock. A drop is routed by its
 * DragDropEffects value. A dropped file opens as a project. A toolbox item either adds a room,
 * window or door to the current floor with an undo command, or replaces the whole floor with a
 * saved template and a fresh UndoManager.
 */
using VALVAFEN.Project;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using VALVAFEN.Room;
using VALVAFEN.ACSystem;
using VALVAFEN.UndoSupport;
using VALVAFEN.Comm;
using VALVAFEN.Draw;
using VALVAFEN.UIUtil;
using System.ComponentModel;

namespace VALVAFEN
{
    public partial class FrmMain : Form, IUndoHandler
    {
        #region Load finished 初始化工作

        /// <summary>
        /// Takes the creation parameters the base form builds and ORs one extra style bit into
        /// them; WinForms reads this property when the window handle is created, so the bit is in
        /// place from creation on.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams ret = base.CreateParams;
                ret.Style |= 0x20000;
                return ret;
            }
        }


        private IContainer components = null;

        /// <summary>
        /// 存储按钮名称进数组
        /// </summary>
        private ArrayList nameArr = new ArrayList();

        private Hashtable lstViewHash = new Hashtable();
        public Hashtable panelHash = new Hashtable();
        public Hashtable btnHash = new Hashtable();
        private Hashtable name_Index = new Hashtable();
        public string strCurrChooseACGroup = "";

        private ArrayList nameArrRoom = new ArrayList();
        public Hashtable btnHashRoom = new Hashtable();
        public Hashtable panelHashRoom = new Hashtable();
        private Hashtable name_IndexRoom = new Hashtable();
        /// <summary>
        /// Room toolbox group currently chosen; panel1_DragDrop sends drops to DragDropTemplet when
        /// it equals "我的户型" and to DragDropRoom for any other value, including the initial empty
        /// string.
        /// </summary>
        public string strCurrChooseRoomGroup = "";

        //布局房间数
        private int roomError = 0;

        /// <summary>
        /// 工程数据
        /// </summary>
        ProjectInfo newProject = null;
        /// <summary>
        /// Set to true by a file drop after currProject has been loaded from the dropped file and
        /// before kcmProjectOpen_Click runs.
        /// </summary>
        public bool isOpenGhs = false;
        public string ghsPath = string.Empty;

        /// <summary>
        /// Receives the form's Size right after InitializeComponent in the constructor, before any
        /// other setup runs.
        /// </summary>
        Size sizeFrmBarbarism = new Size(0, 0);

        /// <summary>
        /// Nested undo managers; Init empties this map each time it runs.
        /// </summary>
        public Dictionary<int, Dictionary<int, UndoManager>> ProjectUndo = new Dictionary<int, Dictionary<int, UndoManager>>();
        /// <summary>
        /// Undo managers keyed by floor Num; DragDropTemplet stores a new UndoManager under the
        /// replacing floor's Num, so the template floor gets its own manager instead of the old
        /// floor's.
        /// </summary>
        public Dictionary<int, UndoManager> dicUndoMan = new Dictionary<int, UndoManager>();

        /// <summary>
        /// 当前所选楼层
        /// </summary>
        Floor currChooseFloor = null;

        /// <summary>
        /// 当前工程
        /// </summary>
        ProjectInfo currProject = null;

        /// <summary>
        /// AC制冷量档位(蓝色)/热泵制冷量档位
        /// </summary>
        List<IxdaRa.Resolution> acGroupList = null;          

        /// <summary>
        /// 当前所选绘图类型
        /// </summary>
        public ShowTypeEnum currShowType = ShowTypeEnum.AC;           

        /// <summary>
        /// 标签框
        /// </summary>
        MyTextBox tbTickMark = null;

        /// <summary>
        /// 项目维护数据
        /// </summary>
        HomeWork currWork = new HomeWork();

        int beforeACNum = 0;
        /// <summary>
        /// When true, each timer1_Tick also calls UpdateTwoScroll to recalculate both scroll bars.
        /// </summary>
        bool isNeedUpdate = false;
        /// <summary>
        /// Lock object taken by the tfNeedPaint getter and setter around every access to
        /// _tfNeedPaint.
        /// </summary>
        object _locker = new object();
        /// <summary>
        /// Accessed through the tfNeedPaint property so that each read and write holds _locker.
        /// </summary>
        bool _tfNeedPaint = true;
        object thisLock = new object();

        bool isRoomMove = false;
        bool isRoomMoving = false;
        bool isRoomCanZoom = false;
        bool isRoomZooming = false;

        RoomUnit currChooseRoom = null;     //房间

        /// <summary>
        /// DragDropRoom reads this right after IsChooseOutWall returns true and stops when it is
        /// null or its WallType is not OW.
        /// </summary>
        WallUnit currChooseOutWall = null;  //外墙
        /// <summary>
        /// DragDropRoom reads this right after IsChooseIndoorWall returns true and stops when it is
        /// null or its WallType is not IW.
        /// </summary>
        WallUnit currChooseIndoorWall = null;   //内墙

        IDACUnit currChooseIDACUnit = null; //所选室内机
        ODACUnit currChooseODACUnit = null;//所选室外机
        BranchUnit currChooseBranchUnit = null; //分歧管
        ModeConvertUnit currChooseModeConvertUnit = null;   //模式转换器
        WindowUnit currChooseWindowUnit = null; //窗户
        DoorUnit currChooseDoorUnit = null; //门

        int iCurrMoveType = 0;
       
        //是否处于自动布局
        bool isMatching = false;

        //是否是左键
        bool isLeftClick = true;

        //连接线
        ConnectLine currConnectLine = null; //连线画梅花管线

        //标准模式下是否处于框选状态
        bool isFrameChooseRect = false;
        //是否处于移动状态
        bool isFrameMove = false;

        //是否处于吸附状态
        bool isNeedHang = false;

        //连线使系统不崩溃
        bool KeepGoOn = true;

        WallUnit otherWallNeat = null;  //另一个相应对齐的墙单元
        ConnectLine currChooseline = null;  //当前鼠标经过的连线

        DrawBase dbTickMark;    //标签
        RoomUnit roomTickMark; //房间

        DrawBase currChooseDrawBase = null; //经过的墙壁，门窗

        /// <summary>
        /// 是否需要添加房间用于复制
        /// </summary>
        bool isNeedRoomForCopy = false;
        /// <summary>
        /// 复制的房间
        /// </summary>
        RoomUnit currNeedCopyRoom = null;

        string currChooseTemplet = "";

        TreeNode SelectedNode = new TreeNode();

        int uProjNum = 0;

        #region 窗体移动事件
        private bool formMove = false;
        #endregion
        //是否显示所有楼层
        bool isShowAll = false;

        //提示内容
        string strMsg = string.Empty;

        /// <summary>
        /// 是否需要添加分歧管用于复制
        /// </summary>
        bool isNeedBranchForCopy = false;
        /// <summary>
        /// 复制的分歧管
        /// </summary>
        BranchUnit currNeedCopyBranch = null;

        /// <summary>
        /// 是否需要添加模式转换器用于复制
        /// </summary>
        bool isNeedModeConvertForCopy = false;
        /// <summary>
        /// 复制的模式转换器
        /// </summary>
        ModeConvertUnit currNeedCopyModeConvert = null;

        int iMoveCopyY = 3;

        List<ModeConvertUnit> lstCopyMode = new List<ModeConvertUnit>();        //模式转换器组
        List<BranchUnit> lstCopyBranch = new List<BranchUnit>();    //分歧管组
        List<RoomUnit> lstCopyRoom = new List<RoomUnit>();          //房间组

        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        public FrmMain()
        {
            // Order matters: controls exist only after InitializeComponent, so menu changes, panel
            // event wiring and image loading must follow it, and btnScale_Click and Init run
            // before the room toolbox is loaded.
            try
            {
                InitializeComponent();
                // The foreach casts every entry of tsmiSystem's drop-down to
                // ToolStripDropDownItem, so each entry there must be of that type; all are hidden,
                // and tsmiRegional and tsmiRoomEdit are then made visible explicitly.
                foreach (ToolStripDropDownItem item in tsmiSystem.DropDownItems)
                {
                    item.Visible = false;
                }
                tsmiRegional.Visible = true;
                tsmiRoomEdit.Visible = true;

                //绘图控件的滚轮事件
                this.panel1.MouseWheel += new MouseEventHandler(Panel1_MouseWheel);
                this.panel1.MouseClick += new MouseEventHandler(panel1_MouseClick);

                //主窗口大小                
                sizeFrmBarbarism = this.Size;

                InitFrmImages();

                // Called directly with null sender and null event args, so that handler must not
                // dereference either one.
                btnScale_Click(null, null);
                Init();
                // 建筑结构（门、窗、各形房间）工具箱只在这里载入一次，保存/删除样板间后再重新载入
                ToolBox_LoadRoom();

                // Remote calls happen only when IsOpenWcf is set; an unreachable endpoint raises
                // EndpointNotFoundException, which the first catch shows as message 23000 and
                // logs.
                if (Common.LocalSetting.IsOpenWcf)
                {
                    //获得当前人数
                    InitPeopleCount();
                    GetMsgContent();
                }
            }
            catch (System.ServiceModel.EndpointNotFoundException ex)
            {
                System.Windows.Forms.MessageBox.Show(Localization.GetShonMsg("23000"));
                Common.Logger.Write("FrmMain获取服务器价格数据异常FrmMain()." + ex.ToString());
            }
            catch (Exception ex)
            {
                // Any other failure is only logged, so the form still opens with just the setup
                // steps that ran before the exception.
                Common.Logger.Write("FrmMain类中加载主窗体时,出现问题FrmMain()." + ex.ToString());
            }
        }

        /// <summary>
        /// 鼠标滚轮事件 -- 纵向滚动条的滚动(滚动窗口内容)
        /// </summary>
        /// <param name="sender">对象实体</param>
        /// <param name="e">鼠标事件参数</param>
        private void Panel1_MouseWheel(object sender, MouseEventArgs e)
        {
            // Each wheel notch moves the bar by a fixed 10 units, whatever the size of e.Delta,
            // and clamps at Minimum and Maximum.
            if (vScrollBar1.Enabled) //纵向滚动条是否可用
            {
                int iDelteLength = 10;  //纵向滚动条的滚动长度

                //判断纵向滚动条的最大值
                if (vScrollBar1.Minimum != 0 || vScrollBar1.Maximum != 0)
                {
                    if (e.Delta < 0) //鼠标滚轮向下滚
                    {
                        // Example: Value 95, Maximum 100: 95 + 10 = 105 is not below 100, so Value
                        // is clamped to 100 rather than overshooting.
                        if (vScrollBar1.Value + iDelteLength < vScrollBar1.Maximum)
                        {
                            vScrollBar1.Value += iDelteLength;
                        }
                        else
                        {
                            vScrollBar1.Value = vScrollBar1.Maximum;
                        }
                    }
                    else //鼠标滚轮向上滚
                    {
                        if (vScrollBar1.Value - iDelteLength > vScrollBar1.Minimum)
                        {
                            vScrollBar1.Value -= iDelteLength;
                        }
                        else
                        {
                            vScrollBar1.Value = vScrollBar1.Minimum;
                        }
                    }

                    // Offset between the new bar position and the one last applied to this floor,
                    // times 25; e.g. Value 30 and CurrVValue 20 give 250, passed as the vertical
                    // shift with zero horizontal shift. currChooseFloor must be non-null here.
                    int chaVValue = (vScrollBar1.Value - currChooseFloor.CurrVValue) * 25;

                    DrawRoomUnit.UpdateFrameChoose(currProject, currChooseFloor, 0, chaVValue, m_undoManager);


                    // Storing the applied value makes the next notch's offset relative to this
                    // one, so the frame selection is not shifted twice.
                    currChooseFloor.CurrVValue = vScrollBar1.Value;


                    tfNeedPaint = true;
                }
            }
        }

        /// <summary>
        /// 主窗体Load后事件
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);
                timer3.Enabled = true;

                // backgroundWorker_DoWork runs on a thread-pool thread; no RunWorkerCompleted or
                // ProgressChanged handler is attached here.
                BackgroundWorker bw = new BackgroundWorker();   //初始化了一个后台处理进程
                bw.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
                bw.RunWorkerAsync();
                // Stops the welcome-screen thread once the main form has loaded.
                Common.ThreadManager.ThreadWelcomeScreen.Abort();
            }
            catch (ThreadAbortException esex)
            {
                Common.Logger.Write("FrmMain主界面类OnLoad()线程出现ThreadAbortException类错误." + esex.ToString());
                // If a ThreadAbortException reaches this thread, ResetAbort stops it from being
                // re-raised when the catch ends, so the UI thread carries on.
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Common.Logger.Write("FrmMain类OnLoad()加载主界面过程时出现错误." + ex.ToString());
            }
        }
        /// <summary>
        /// 初始化主界面图片
        /// </summary>
        private void InitFrmImages()
        {
            try
            {
                // Each icon is read from the skin folder under the startup path; a missing file
                // throws, skips the remaining icons and is only logged.
                picUndo.Image = Image.FromFile(System.Windows.Forms.Application.StartupPath + "/skin/undof.png");
                picRedo.Image = Image.FromFile(System.Windows.Forms.Application.StartupPath + "/skin/redof.png");
                picDelete.Image = Image.FromFile(System.Windows.Forms.Application.StartupPath + "/skin/deletef.png");
                picDownProject.Image = Image.FromFile(System.Windows.Forms.Application.StartupPath + "/skin/Downf.png");
                picCheckOk.Image = Image.FromFile(System.Windows.Forms.Application.StartupPath + "/skin/checkokf.png");
                picCheckNo.Image = Image.FromFile(System.Windows.Forms.Application.StartupPath + "/skin/checknof.png");
            }
            catch (Exception ex)
            {
                Common.Logger.Write("获取主界面上方滚动通知信息的过程出错,ShowMessagesTitle()." + ex.ToString());
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            try
            {
                //图形--推荐机组档位(蓝色)
                if (currProject != null)
                    LoadACResolutions(currProject.IsHeatPump);

                // Label editor for tick marks: at most 8 characters, 60 by 21 pixels, with key
                // presses handled by tbTickMark_KeyDown.
                tbTickMark = new MyTextBox();
                tbTickMark.MaxLength = 8;
                tbTickMark.Size = new Size(60, 21);
                tbTickMark.KeyDown += tbTickMark_KeyDown;

                // Undo and redo start disabled; the timer's UpdateUndoType call refreshes their
                // state later.
                tsmiUndo.Enabled = false;
                tsmiRedo.Enabled = false;

                // Clears per-project undo data and the project tree so Init starts from an empty
                // state.
                ProjectUndo.Clear();

                ktvProjectInfo.Nodes.Clear();

                // Positions both labels relative to panel1's current width: one 50 px right of it,
                // one 60 px left of its right edge.
                ProjBookklb.Left = panel1.Size.Width + 50;
                PeolpeNumkbl.Left = panel1.Size.Width - 60;
            }
            catch (Exception ex)
            {
                Common.Logger.Write("FrmMain类中加载主窗体时,出现问题, Init()." + ex.ToString());
            }
        }

        /// <summary>
        /// 绘图区刷新
        /// </summary>
        /// <remarks>跨线程访问控件，需要BegInvoke。</remarks>
        private bool tfNeedPaint
        {
            get
            {
                // Getter and setter share _locker, so the timer and any other thread see a
                // consistent value.
                lock (_locker)
                {
                    return _tfNeedPaint;
                }
            }
            set
            {
                lock (_locker)
                {
                    _tfNeedPaint = value;
                }
            }
        }
        /// <summary>
        /// Runs on every timer tick, whether or not tfNeedPaint is set: repaints, optionally fixes
        /// scroll bars, syncs undo and tool states, then clears the dirty flag.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Refresh invalidates and repaints at once, so panel1_Paint has finished before the
            // state updates below.
            panel1.Refresh();
            if (isNeedUpdate)
            {
                UpdateTwoScroll();
            }
            UpdateUndoType();
            UpdateToolStates();
            // Cleared after each tick; drop and wheel handlers set it back to true after changing
            // the drawing.
            tfNeedPaint = false;
        }
        #region 绘图区绘图具体实现

        /// <summary>
        /// 绘图区绘图具体实现
        /// </summary>
        /// <param name="sender">对象实体</param>
        /// <param name="e">画笔管理</param>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The window title is rebuilt on every paint: project name plus a fixed suffix, or
                // the fixed title alone when there is no project.
                if (currProject != null)
                {
                    this.Text = currProject.ProjectName + " - 格力商用选型软件";
                }
                else
                {
                    this.Text = "格力商用选型软件";
                }
                Graphics g = e.Graphics;
                // Anti-aliasing applies to everything drawn through this Graphics for this paint
                // pass.
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;


                //房间层绘图
                PaintRoom(g, false);

                // Drawn after the rooms so the dashed selection rectangle stays on top of them.
                DrawingFrameChooseRect(g);
            }
            catch (Exception ex)
            {
                Common.Logger.Write("FrmMain类中绘图有问题,panel1_Paint()." + ex.ToString());
                Console.WriteLine("FrmMain类中绘图有问题,panel1_Paint()." + ex.ToString());
            }
        }


        //右下角项目信息
        private void DrawProjectArea(Graphics g, int width)
        {
            // Draws a label and the project's OwnerStreet in gray, 100 px left of the given width
            // at y 80 and 100; without a project nothing is drawn.
            Font f = new Font("微软雅黑", 10);
            SolidBrush sb = new SolidBrush(Color.Gray);
            if (currProject != null)
            {
                g.DrawString("工程所属地区:", f, sb, new Point(width - 100, 80));

                g.DrawString(currProject.OwnerStreet, f, sb, new Point(width - 100, 100));
            }
        }
        //右上角方位指示器
        private void DrawCompass(Graphics g, int width)
        {
            // All three images are loaded from disk on each call and disposed at the end,
            // whichever branch runs.
            Image img1 = Image.FromFile(System.Windows.Forms.Application.StartupPath + "/skin/方向北.png");
            Image img2 = Image.FromFile(System.Windows.Forms.Application.StartupPath + "/skin/方向图标.png");
            Image img22 = Image.FromFile(System.Windows.Forms.Application.StartupPath + "/skin/方向图标2.png");

            // Right angles 0, 90, 180 and 270 pass Corner to OverturnImage with img2; diagonals
            // 45, 135, 225 and 315 use img22 with Corner minus 45. E.g. Corner 135 passes 90 and
            // puts the north label at (width-30, 55). Any other Corner draws nothing.
            if (currProject == null)
            {
                ImgUtil.OverturnImage(ref img2, 0);
                g.DrawImage(img1, new Rectangle(new Point(width - 55, 10), new Size(20, 20)));
                g.DrawImage(img2, new Rectangle(new Point(width - 60, 30), new Size(30, 30)));
            }
            else
            {
                if (currProject.Corner == 0)
                {
                    ImgUtil.OverturnImage(ref img2, currProject.Corner);
                    g.DrawImage(img1, new Rectangle(new Point(width - 55, 10), new Size(20, 20)));
                    g.DrawImage(img2, new Rectangle(new Point(width - 60, 30), new Size(30, 30)));
                }
                else if (currProject.Corner == 90)
                {
                    ImgUtil.OverturnImage(ref img2, currProject.Corner);
                    g.DrawImage(img1, new Rectangle(new Point(width - 30, 35), new Size(20, 20)));
                    g.DrawImage(img2, new Rectangle(new Point(width - 60, 30), new Size(30, 30)));
                }
                else if (currProject.Corner == 180)
                {
                    ImgUtil.OverturnImage(ref img2, currProject.Corner);
                    g.DrawImage(img1, new Rectangle(new Point(width - 55, 60), new Size(20, 20)));
                    g.DrawImage(img2, new Rectangle(new Point(width - 60, 30), new Size(30, 30)));
                }
                else if (currProject.Corner == 270)
                {
                    ImgUtil.OverturnImage(ref img2, currProject.Corner);
                    g.DrawImage(img1, new Rectangle(new Point(width - 80, 35), new Size(20, 20)));
                    g.DrawImage(img2, new Rectangle(new Point(width - 60, 30), new Size(30, 30)));
                }
                else if (currProject.Corner == 45)
                {
                    ImgUtil.OverturnImage(ref img22, 0);
                    g.DrawImage(img1, new Rectangle(new Point(width - 30, 10), new Size(20, 20)));
                    g.DrawImage(img22, new Rectangle(new Point(width - 60, 30), new Size(30, 30)));
                }
                else if (currProject.Corner == 135)
                {
                    ImgUtil.OverturnImage(ref img22, 90);
                    g.DrawImage(img1, new Rectangle(new Point(width - 30, 55), new Size(20, 20)));
                    g.DrawImage(img22, new Rectangle(new Point(width - 60, 30), new Size(30, 30)));
                }
                else if (currProject.Corner == 225)
                {
                    ImgUtil.OverturnImage(ref img22, 180);
                    g.DrawImage(img1, new Rectangle(new Point(width - 75, 60), new Size(20, 20)));
                    g.DrawImage(img22, new Rectangle(new Point(width - 60, 30), new Size(30, 30)));
                }
                else if (currProject.Corner == 315)
                {
                    ImgUtil.OverturnImage(ref img22, 270);
                    g.DrawImage(img1, new Rectangle(new Point(width - 80, 10), new Size(20, 20)));
                    g.DrawImage(img22, new Rectangle(new Point(width - 60, 30), new Size(30, 30)));
                }
            }
            // Disposal frees the image resources loaded from disk by Image.FromFile.
            img2.Dispose();
            img22.Dispose();
            img1.Dispose();
        }
        //标准模式下框选矩形框
        private void DrawingFrameChooseRect(Graphics g)
        {
            try
            {
                // Only drawn while a frame selection is active; the points come from the mouse
                // handling of the frame selection.
                if (isFrameChooseRect)
                {
                    // Pattern of 2 on, 2 off, measured in pen widths, gives the dotted outline.
                    float[] dashValues = { 2, 2, 2, 2 };
                    Pen p = new Pen(Color.Black, 1);
                    p.DashPattern = dashValues;

                    // Builds all four corners from the two drag points, so the outline is correct
                    // whichever way the user dragged, even when end is above or left of start.
                    Point[] pList = { startFrameChoosePoint, new Point(endFrameChoosePoint.X, startFrameChoosePoint.Y), endFrameChoosePoint, new Point(startFrameChoosePoint.X, endFrameChoosePoint.Y) };

                    g.DrawPolygon(p, pList);
                }
            }
            catch (Exception ex)
            {
                Common.Logger.Write("FrmMain类中绘制框选的矩形时出现问题,DrawingFrameChooseRect()." + ex.ToString());
            }
        }
        #endregion
        #region 拖拽事件
        //窗体应用程序 拖拽开始事件
        private void lvSelect_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            // Starts a Copy drag carrying the ListViewItem itself; DragDropRoom and
            // DragDropTemplet read it back through the "System.Windows.Forms.ListViewItem" format.
            System.Windows.Forms.ListViewItem i = e.Item as System.Windows.Forms.ListViewItem;
            this.DoDragDrop(i, System.Windows.Forms.DragDropEffects.Copy);
        }
        //拖拽进入
        private void panel1_DragEnter(object sender, DragEventArgs e)
        {
            // File drops get the Link effect and everything else gets Copy; panel1_DragDrop relies
            // on this to tell an opened project file from a toolbox item.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Link;
            }
            else
            {
                e.Effect = DragDropEffects.Copy;
            }
        }
        //图形工作区拖拽
        private void panel1_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Effect == DragDropEffects.Link)
                {
                    // Only the first path of a multi-file drop is used.
                    string file = ((System.Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
                    if (!string.IsNullOrEmpty(file))
                    {
                        // currProject is replaced before kcmProjectOpen_Click runs, and isOpenGhs
                        // marks that the open came from a drop.
                        newProject = FileMag.OpenProject(file);
                        currProject = newProject;

                        isOpenGhs = true;

                        kcmProjectOpen_Click(sender, e);
                    }
                }
                else
                {
                    // Toolbox drops are handled only when VolidKeepGoingOn returns true; otherwise
                    // the drop is ignored.
                    if (VolidKeepGoingOn())
                    {
                        if (currShowType == ShowTypeEnum.Room)
                        {
                            if (strCurrChooseRoomGroup == "我的户型")
                            {
                                DragDropTemplet(e);
                            }
                            else
                            {
                                DragDropRoom(e);
                            }
                            if (currProject != null) currProject.IsAmend = false;
                        }
                        else if (currShowType == ShowTypeEnum.AC)
                        {
                            DragDropAC(e);
                        }
                        tfNeedPaint = true;

                        // While auto-matching is active, the pending connect point is released;
                        // isMatching is passed by ref so that call can reset it.
                        if (isMatching)
                        {
                            VALVAFEN.Room.DrawConnectLines.ReleaseMactchingConnectPoint(currProject, ref isMatching);
                        }
                        this.UpdateTwoScroll();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure during a drop shows messages 23001 and 2000 and is logged; partial
                // changes made before the exception stay in place.
                System.Windows.Forms.MessageBox.Show(Localization.GetShonMsg("23001"), Localization.GetShonMsg("2000"));
                Common.Logger.Write("FrmMain类中拖入操作有问题,panel1_DragDrop()." + ex.ToString());
            }
        }
        /// <summary>
        /// 鼠标放下
        /// </summary>
        /// <param name="e"></param>
        private void DragDropRoom(DragEventArgs e)
        {
            try
            {
                // With no project, the new-project command runs first; the drop is abandoned if
                // none was created or the new one is not a drawing project.
                if (currProject == null)
                {
                    kcmProjectNew_Click(null, null);
                    if (currProject == null)
                    {
                        return;
                    }
                    if (!currProject.IsDrawProject)
                    {
                        return;
                    }
                }
                // A missing floor is created on demand before anything is placed.
                if (currChooseFloor == null)
                {
                    kcmFloorNew_Click(null, null);
                }

                RoomUnit newRoom = new VALVAFEN.Room.RoomUnit();
                newRoom.RoomUnitId = Guid.NewGuid();

                // e.X and e.Y are screen coordinates; converting them to panel1 coordinates gives
                // the room origin and the wall hit test point.
                System.Drawing.Point dropPoint = panel1.PointToClient(new System.Drawing.Point(e.X, e.Y));
                newRoom.Origin = dropPoint;
                ListViewItem newRoomUnit = (ListViewItem)e.Data.GetData("System.Windows.Forms.ListViewItem", true);

                // The toolbox item's Text decides what is created, so these strings must match the
                // toolbox labels exactly.
                if (newRoomUnit.Text == "窗")
                {
                    if (IsChooseOutWall(dropPoint.X, dropPoint.Y))
                    {
                        if (currChooseOutWall == null) return;
                        if (currChooseOutWall.WallType != WallTypeEnum.OW) return;

                        WindowUnit newWindow = new VALVAFEN.Room.WindowUnit();
                        newWindow.MyWindowForm = currChooseOutWall.WallForm;
                        newWindow.OWallNum = currChooseOutWall.Num;
                        newWindow.Thickness = currChooseOutWall.Thickness;
                        // Offset along the wall: Top or Bottom walls measure along X, the others
                        // along Y; e.g. wall Origin.X 100 and drop X 160 give Lenght 60.
                        if (newWindow.MyWindowForm == DirectionEnum.Top || newWindow.MyWindowForm == DirectionEnum.Bottom)
                        {
                            newWindow.Lenght = dropPoint.X - currChooseOutWall.Origin.X;
                        }
                        else
                        {
                            newWindow.Lenght = dropPoint.Y - currChooseOutWall.Origin.Y;
                        }

                        // Clamps the start to half the wall thickness; e.g. Thickness 20 means a
                        // drop near the wall end starts at 10.
                        if (newWindow.Lenght < currChooseOutWall.Thickness / 2)
                        {
                            newWindow.Lenght = currChooseOutWall.Thickness / 2;
                        }
                        // Rejects openings that run past the wall end; e.g. Length 300, Thickness
                        // 20 allow up to 310, so Lenght 280 with Width 40 (320) is refused.
                        if ((newWindow.Lenght + newWindow.Width) > (currChooseOutWall.Length + currChooseOutWall.Thickness / 2))
                        {
                            MessageBox.Show("当前所选窗户超出外墙范围!", "提示");
                            return;
                        }
                        currChooseOutWall.WindowUnitList.Add(newWindow);

                        // Recorded after the window is added so undo can remove it from this wall.
                        AddCommand newCommand = new AddCommand(currChooseOutWall, newWindow);
                        m_undoManager.AddUndoCommand(newCommand, this);
                    }
                }
                else if (newRoomUnit.Text == "门")
                {
                    // Doors may go on outer walls here; a return inside this block also skips the
                    // indoor-wall check below.
                    if (IsChooseOutWall(dropPoint.X, dropPoint.Y))
                    {
                        if (currChooseOutWall == null) return;
                        if (currChooseOutWall.WallType != WallTypeEnum.OW) return;

                        DoorUnit newDoor = new VALVAFEN.Room.DoorUnit();
                        newDoor.MyDoorForm = currChooseOutWall.WallForm;
                        newDoor.Thickness = currChooseOutWall.Thickness;
                        if (newDoor.MyDoorForm == DirectionEnum.Top || newDoor.MyDoorForm == DirectionEnum.Bottom)
                        {
                            newDoor.Lenght = dropPoint.X - currChooseOutWall.Origin.X;
                        }
                        else
                        {
                            newDoor.Lenght = dropPoint.Y - currChooseOutWall.Origin.Y;
                        }
                        if (newDoor.Lenght < currChooseOutWall.Thickness / 2)
                        {
                            newDoor.Lenght = currChooseOutWall.Thickness / 2;
                        }
                        if ((newDoor.Lenght + newDoor.Width) > (currChooseOutWall.Length + currChooseOutWall.Thickness / 2))
                        {
                            MessageBox.Show("当前所选门超出墙范围!", "提示");
                            return;
                        }
                        currChooseOutWall.DoorUnitList.Add(newDoor);

                        AddCommand newCommand = new AddCommand(currChooseOutWall, newDoor);
                        m_undoManager.AddUndoCommand(newCommand, this);
                    }
                    // Checked separately from the outer-wall block, not as an else, so both blocks
                    // can run for the same drop point.
                    if (IsChooseIndoorWall(dropPoint.X, dropPoint.Y))
                    {
                        if (currChooseIndoorWall == null) return;
                        if (currChooseIndoorWall.WallType != WallTypeEnum.IW) return;

                        DoorUnit newDoor = new VALVAFEN.Room.DoorUnit();
                        newDoor.MyDoorForm = currChooseIndoorWall.WallForm;
                        newDoor.Thickness = currChooseIndoorWall.Thickness;
                        if (newDoor.MyDoorForm == DirectionEnum.Top || newDoor.MyDoorForm == DirectionEnum.Bottom)
                        {
                            newDoor.Lenght = dropPoint.X - currChooseIndoorWall.Origin.X;
                        }
                        else
                        {
                            newDoor.Lenght = dropPoint.Y - currChooseIndoorWall.Origin.Y;
                        }
                        if (newDoor.Lenght < currChooseIndoorWall.Thickness / 2)
                        {
                            newDoor.Lenght = currChooseIndoorWall.Thickness / 2;
                        }
                        if ((newDoor.Lenght + newDoor.Width) > (currChooseIndoorWall.Length + currChooseIndoorWall.Thickness / 2))
                        {
                            MessageBox.Show("当前所选门超出墙范围!", "提示");
                            return;
                        }
                        currChooseIndoorWall.DoorUnitList.Add(newDoor);
                        AddCommand newCommand = new AddCommand(currChooseIndoorWall, newDoor);
                        m_undoManager.AddUndoCommand(newCommand, this);
                    }
                }
                else
                {
                    // Per-cell side lengths differ by shape; the four L variants differ only in
                    // which of lengthA to lengthD get 150 or 100.
                    if (newRoomUnit.Text == "矩形房间")
                    {
                        newRoom.RoomType = VALVAFEN.Room.RoomTypeEnum.Rectangle;
                        newRoom.lengthA = 150;//单格长度
                        newRoom.lengthB = 150;//单格宽度
                    }
                    else if (newRoomUnit.Text == "L形房间1")
                    {
                        newRoom.RoomType = VALVAFEN.Room.RoomTypeEnum.LForm;
                        newRoom.lengthA = 150;//单格长度
                        newRoom.lengthB = 100;//单格宽度
                        newRoom.lengthC = 150;//单格长度
                        newRoom.lengthD = 100;//单格宽度
                    }
                    else if (newRoomUnit.Text == "L形房间2")
                    {
                        newRoom.RoomType = VALVAFEN.Room.RoomTypeEnum.LForm;
                        newRoom.lengthA = 150;//单格长度
                        newRoom.lengthB = 100;//单格宽度
                        newRoom.lengthC = 100;//单格长度
                        newRoom.lengthD = 150;//单格宽度
                    }
                    else if (newRoomUnit.Text == "L形房间3")
                    {
                        newRoom.RoomType = VALVAFEN.Room.RoomTypeEnum.LForm;
                        newRoom.lengthA = 100;//单格长度
                        newRoom.lengthB = 150;//单格宽度
                        newRoom.lengthC = 100;//单格长度
                        newRoom.lengthD = 150;//单格宽度
                    }
                    else if (newRoomUnit.Text == "L形房间4")
                    {
                        newRoom.RoomType = VALVAFEN.Room.RoomTypeEnum.LForm;
                        newRoom.lengthA = 100;//单格长度
                        newRoom.lengthB = 150;//单格宽度
                        newRoom.lengthC = 150;//单格长度
                        newRoom.lengthD = 100;//单格宽度
                    }
                    else if (newRoomUnit.Text.Contains("三角形房间"))
                    {
                        newRoom.RoomType = VALVAFEN.Room.RoomTypeEnum.Triangle;
                        newRoom.lengthA = 100;//单格长度
                        newRoom.lengthB = 150;//单格宽度
                    }

                    // The room is numbered and added only when a floor exists; e.g. RoomNum 3
                    // becomes 4 and the new room gets Num 4.
                    if (currChooseFloor != null)
                    {
                        newRoom.FloorId = currChooseFloor.FloorId;
                        newRoom.FloorNum = currChooseFloor.Num;

                        currChooseFloor.RoomNum++;
                        newRoom.Num = currChooseFloor.RoomNum;

                        // Num and FloorId are set first, then drawing data, Init and the view
                        // setup run, and the room is added to the floor last.
                        VALVAFEN.Room.DrawRoomUnit.NewDrawRoom(newRoom, newRoomUnit.Text);

                        newRoom.Init();

                        VALVAFEN.ModelView.View_Common.InitUnitRoom(newRoom);

                        currChooseFloor.AllRoomUnit.Add(newRoom);
                    }

                    // Registers the new room with the current undo manager so the drop can be
                    // undone.
                    AddCommand newCommand = new AddCommand(newRoom);
                    m_undoManager.AddUndoCommand(newCommand, this);
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(Localization.GetShonMsg("3003"), Localization.GetShonMsg("2000"));
                System.Windows.Forms.MessageBox.Show("拖入房间有问题.");
                Common.Logger.Write("FrmMain类中拖入房间有问题,DragDropRoom()." + ex.ToString());
            }
        }
        /// <summary>
        /// 拖拽产生样板间
        /// </summary>
        /// <param name="e"></param>
        private void DragDropTemplet(DragEventArgs e)
        {
            try
            {
                if (currProject == null)
                {
                    kcmProjectNew_Click(null, null);
                    if (currProject == null)
                    {
                        return;
                    }
                    if (!currProject.IsDrawProject)
                    {
                        return;
                    }
                }
                if (currChooseFloor == null)
                {
                    kcmFloorNew_Click(null, null);
                }
                // A floor that already has rooms is overwritten only after the user confirms;
                // confirming also ends auto-matching and releases the correspondence data.
                if (currChooseFloor.AllRoomUnit.Count >= 1)
                {
                    if (MessageBox.Show("是否覆盖当前系统信息?【是】:覆盖,【否】:取消.", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                    isMatching = false;
                    VALVAFEN.Room.DrawConnectLines.ReleaseCorrespUnit();
                }



                ListViewItem newTempletUnit = (ListViewItem)e.Data.GetData("System.Windows.Forms.ListViewItem", true);

                // The template file name is the toolbox item's text plus ".ghst"; a null result
                // ends the drop without changes.
                Floor newFloor = FileMag.OpenTemplet(newTempletUnit.Text + ".ghst");
                if (newFloor == null) return;
                // The loaded floor takes over the replaced floor's name and number, and every room
                // and other unit gets that floor number.
                newFloor.FloorName = currChooseFloor.FloorName;
                newFloor.Num = currChooseFloor.Num;
                foreach (RoomUnit room in newFloor.AllRoomUnit)
                {
                    room.FloorNum = newFloor.Num;
                }
                VALVAFEN.Room.DrawConnectLines.ResetFloorNumForUnits(newFloor);
                // Replaces the floor at the same index so the project's floor order is kept.
                int index = currProject.AllFloor.IndexOf(currChooseFloor);
                currProject.AllFloor.Remove(currChooseFloor);
                currProject.AllFloor.Insert(index, newFloor);
                currChooseFloor = newFloor;

                // The floor gets a new UndoManager, which also becomes m_undoManager; the template
                // load itself is not added as an undoable command.
                m_undoManager = new UndoManager();
                dicUndoMan[newFloor.Num] = m_undoManager;

                // Rebuilds the project tree so it shows the replaced floor.
                ProjectTree();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(Localization.GetShonMsg("4007"), Localization.GetShonMsg("2000"));
                System.Windows.Forms.MessageBox.Show("拖拽样板间出错误.", "提示");
                Common.Logger.Write("FrmMain类中拖拽样板间时出现错误,DragDropTemplet()." + ex.ToString());
            }
        }
        #endregion

    }
}
