namespace VALVAFEN
{
    partial class FrmMain
    {
        /// <summary>
        /// 清理所有正在使用的资源。(components 在 FrmMain.InitAndDragDrop.cs 中声明)
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonPanel3 = new System.Windows.Forms.Panel();
            this.btnSmall = new System.Windows.Forms.Button();
            this.btnScale = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.kchbNotes = new System.Windows.Forms.CheckBox();
            this.ProjBookklb = new System.Windows.Forms.Label();
            this.PeolpeNumkbl = new System.Windows.Forms.Label();
            this.kblMsgTitle = new System.Windows.Forms.Label();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmiProjectManager = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmProjectNew = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmProjectOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmProjectOpenLast = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmProjectSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tssProject1 = new System.Windows.Forms.ToolStripSeparator();
            this.kcmProjectEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmProjectFastSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tssProject2 = new System.Windows.Forms.ToolStripSeparator();
            this.kdbFloor = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmFloor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.kcmFloorNew = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmFloorEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmFloorCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmFloorDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tssFloor1 = new System.Windows.Forms.ToolStripSeparator();
            this.kcmFloorSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tssProject3 = new System.Windows.Forms.ToolStripSeparator();
            this.UploadProjectFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tssProject4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiClose = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnTempleKu = new System.Windows.Forms.ToolStripMenuItem();
            this.kBtnTempleKu = new System.Windows.Forms.ToolStripMenuItem();
            this.kdbTemplet = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmTempletOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmTempletSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tstbSelectCalc = new System.Windows.Forms.ToolStripMenuItem();
            this.kbBurthenCalc = new System.Windows.Forms.ToolStripMenuItem();
            this.ktbSelectCalc = new System.Windows.Forms.ToolStripMenuItem();
            this.快速连接竖线ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSpec = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMateriakBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.MateriakBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmToolMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmToolPrice = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnReportExport = new System.Windows.Forms.ToolStripMenuItem();
            this.btnReportExport = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.配件清单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.测试出图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCentralControl = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRegional = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRoomEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.参数设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AttibuteSetingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ParameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tssSetting1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRecommendIdu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmBuilding = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmDesignCondition = new System.Windows.Forms.ToolStripMenuItem();
            this.tssSetting2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiFrmOUDAndIDUTube = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmBranchModel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmBreaker = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiIdacControllerList = new System.Windows.Forms.ToolStripMenuItem();
            this.tssSetting3 = new System.Windows.Forms.ToolStripSeparator();
            this.外机静压维护ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.系列静压维护ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.内机静压高低顺序维护ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNewWind = new System.Windows.Forms.ToolStripMenuItem();
            this.tssSetting4 = new System.Windows.Forms.ToolStripSeparator();
            this.修正系数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.内机修正系数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrostingCoefficient = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHeatingMatch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmCalculateParameter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMetricToIntch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTool = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmToolOption = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmUnitSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmToolInterfaceSet = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFrmlangeuage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmHelpDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmHelpUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmHelpSubmitQues = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmNotices = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmBooklist = new System.Windows.Forms.ToolStripMenuItem();
            this.tssAbout1 = new System.Windows.Forms.ToolStripSeparator();
            this.kcmHelpUserInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmtGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmtOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.tssAbout2 = new System.Windows.Forms.ToolStripSeparator();
            this.kcmHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTool = new System.Windows.Forms.Panel();
            this.picUndo = new System.Windows.Forms.PictureBox();
            this.picRedo = new System.Windows.Forms.PictureBox();
            this.picDelete = new System.Windows.Forms.PictureBox();
            this.lblProject = new System.Windows.Forms.Label();
            this.picDownProject = new System.Windows.Forms.PictureBox();
            this.picCheckOk = new System.Windows.Forms.PictureBox();
            this.picCheckNo = new System.Windows.Forms.PictureBox();
            this.btnopenError = new System.Windows.Forms.Button();
            this.RoomkChkBox = new System.Windows.Forms.CheckBox();
            this.ACkChkBox = new System.Windows.Forms.CheckBox();
            this.ModelkChkBox = new System.Windows.Forms.CheckBox();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.ktvProjectInfo = new System.Windows.Forms.TreeView();
            this.btnRoom = new System.Windows.Forms.Button();
            this.btnAC = new System.Windows.Forms.Button();
            this.picBoxGallery = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnl_Button = new System.Windows.Forms.Panel();
            this.pnl_Room = new System.Windows.Forms.Panel();
            this.panel1 = new VALVAFEN.UIUtil.DoubleBufferPanel();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.cmProjectTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.renameSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.copySystem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmRoomOp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.detailMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.roomLockMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.savaTempletMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tssRoom1 = new System.Windows.Forms.ToolStripSeparator();
            this.delIndoorWall = new System.Windows.Forms.ToolStripMenuItem();
            this.changeIndoorWall = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOWalltoIWall = new System.Windows.Forms.ToolStripMenuItem();
            this.tssRoom2 = new System.Windows.Forms.ToolStripSeparator();
            this.windowDetailMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.windowDeleteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.doorResetDirMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.doorDeleteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.cmRoomOp2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pasteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.cmIDACOp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ACDetailMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ACPicMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ACDeleteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.cmODACOp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ODACDetailMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ODACPicMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ODACDeleteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.cmBranchOp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.branchDetailMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.branchPicMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.branchCopyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.branchDeleteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdBranchOp2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.branchPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.cmConLineOp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.connectLineDeleteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.cmModeConvertUnit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCopyModeConverter = new System.Windows.Forms.ToolStripMenuItem();
            this.modeConvertDeleteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdModeConvertOp2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.modeConvertPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.cmUndoRedo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.tssUndo1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmNSPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.cmNSPoint0 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmNSPoint45 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmNSPoint90 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmNSPoint135 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmNSPoint180 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmNSPoint225 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmNSPoint270 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmNSPoint315 = new System.Windows.Forms.ToolStripMenuItem();
            this.kcmDelTemplet = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteTempletMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.RenameTempletMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tssTemplet1 = new System.Windows.Forms.ToolStripSeparator();
            this.sentTempletMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.LoadTempletMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CheckTempleOkMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CheckTempleNoMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timerMsg = new System.Windows.Forms.Timer(this.components);
            this.ilSelect = new System.Windows.Forms.ImageList(this.components);
            this.kryptonPanel3.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.pnlTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUndo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRedo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDownProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheckOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheckNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxGallery)).BeginInit();
            this.pnlLeft.SuspendLayout();
            this.panel2.SuspendLayout();
            this.kcmFloor.SuspendLayout();
            this.cmProjectTree.SuspendLayout();
            this.cmRoomOp.SuspendLayout();
            this.cmRoomOp2.SuspendLayout();
            this.cmIDACOp.SuspendLayout();
            this.cmODACOp.SuspendLayout();
            this.cmBranchOp.SuspendLayout();
            this.cmdBranchOp2.SuspendLayout();
            this.cmConLineOp.SuspendLayout();
            this.cmModeConvertUnit.SuspendLayout();
            this.cmdModeConvertOp2.SuspendLayout();
            this.cmUndoRedo.SuspendLayout();
            this.kcmDelTemplet.SuspendLayout();
            this.SuspendLayout();
            //
            // kryptonPanel3
            //
            this.kryptonPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(64)))), ((int)(((byte)(112)))));
            this.kryptonPanel3.Controls.Add(this.btnSmall);
            this.kryptonPanel3.Controls.Add(this.btnScale);
            this.kryptonPanel3.Controls.Add(this.btnClose);
            this.kryptonPanel3.Controls.Add(this.kchbNotes);
            this.kryptonPanel3.Controls.Add(this.ProjBookklb);
            this.kryptonPanel3.Controls.Add(this.PeolpeNumkbl);
            this.kryptonPanel3.Controls.Add(this.kblMsgTitle);
            this.kryptonPanel3.Controls.Add(this.pictureBox13);
            this.kryptonPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel3.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel3.Name = "kryptonPanel3";
            this.kryptonPanel3.Size = new System.Drawing.Size(1280, 32);
            this.kryptonPanel3.TabIndex = 0;
            this.kryptonPanel3.Paint += new System.Windows.Forms.PaintEventHandler(this.kryptonPanel3_Paint);
            this.kryptonPanel3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.kryptonPanel3_MouseDoubleClick);
            this.kryptonPanel3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.kryptonPanel3_MouseDown);
            this.kryptonPanel3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.kryptonPanel3_MouseMove);
            this.kryptonPanel3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.kryptonPanel3_MouseUp);
            //
            // btnSmall
            //
            this.btnSmall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSmall.FlatAppearance.BorderSize = 0;
            this.btnSmall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSmall.ForeColor = System.Drawing.Color.White;
            this.btnSmall.Location = new System.Drawing.Point(1184, 2);
            this.btnSmall.Name = "btnSmall";
            this.btnSmall.Size = new System.Drawing.Size(30, 28);
            this.btnSmall.TabIndex = 5;
            this.btnSmall.TabStop = false;
            this.btnSmall.Text = "_";
            this.btnSmall.UseVisualStyleBackColor = false;
            this.btnSmall.Click += new System.EventHandler(this.btnSmall_Click);
            //
            // btnScale
            //
            this.btnScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnScale.FlatAppearance.BorderSize = 0;
            this.btnScale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScale.ForeColor = System.Drawing.Color.White;
            this.btnScale.Location = new System.Drawing.Point(1216, 2);
            this.btnScale.Name = "btnScale";
            this.btnScale.Size = new System.Drawing.Size(30, 28);
            this.btnScale.TabIndex = 6;
            this.btnScale.TabStop = false;
            this.btnScale.Text = "□";
            this.btnScale.UseVisualStyleBackColor = false;
            this.btnScale.Click += new System.EventHandler(this.btnScale_Click);
            //
            // btnClose
            //
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(1248, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(30, 28);
            this.btnClose.TabIndex = 7;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "×";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // kchbNotes
            //
            this.kchbNotes.AutoSize = true;
            this.kchbNotes.Checked = true;
            this.kchbNotes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kchbNotes.ForeColor = System.Drawing.Color.White;
            this.kchbNotes.Location = new System.Drawing.Point(40, 8);
            this.kchbNotes.Name = "kchbNotes";
            this.kchbNotes.Size = new System.Drawing.Size(50, 17);
            this.kchbNotes.TabIndex = 1;
            this.kchbNotes.TabStop = false;
            this.kchbNotes.Text = "公告";
            this.kchbNotes.CheckedChanged += new System.EventHandler(this.kchbNotes_CheckedChanged);
            //
            // ProjBookklb
            //
            this.ProjBookklb.AutoSize = true;
            this.ProjBookklb.ForeColor = System.Drawing.Color.White;
            this.ProjBookklb.Location = new System.Drawing.Point(1070, 9);
            this.ProjBookklb.Name = "ProjBookklb";
            this.ProjBookklb.Size = new System.Drawing.Size(0, 13);
            this.ProjBookklb.TabIndex = 4;
            //
            // PeolpeNumkbl
            //
            this.PeolpeNumkbl.AutoSize = true;
            this.PeolpeNumkbl.ForeColor = System.Drawing.Color.White;
            this.PeolpeNumkbl.Location = new System.Drawing.Point(960, 9);
            this.PeolpeNumkbl.Name = "PeolpeNumkbl";
            this.PeolpeNumkbl.Size = new System.Drawing.Size(0, 13);
            this.PeolpeNumkbl.TabIndex = 3;
            //
            // kblMsgTitle
            //
            this.kblMsgTitle.AutoSize = true;
            this.kblMsgTitle.ForeColor = System.Drawing.Color.White;
            this.kblMsgTitle.Location = new System.Drawing.Point(300, 9);
            this.kblMsgTitle.Name = "kblMsgTitle";
            this.kblMsgTitle.Size = new System.Drawing.Size(0, 13);
            this.kblMsgTitle.TabIndex = 2;
            //
            // pictureBox13
            //
            this.pictureBox13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox13.Location = new System.Drawing.Point(6, 4);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(24, 24);
            this.pictureBox13.TabIndex = 0;
            this.pictureBox13.TabStop = false;
            //
            // menuStrip1
            //
            this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(88)))), ((int)(((byte)(150)))));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiProjectManager,
            this.tsBtnTempleKu,
            this.tstbSelectCalc,
            this.tsMateriakBtn,
            this.tsbtnReportExport,
            this.tsmiCentralControl,
            this.tsmiSystem,
            this.tsmiSetting,
            this.tsmiTool,
            this.tsmiAbout});
            this.menuStrip1.Location = new System.Drawing.Point(0, 32);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1280, 25);
            this.menuStrip1.TabIndex = 1;
            //
            // tsmiProjectManager
            //
            this.tsmiProjectManager.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kcmProjectNew,
            this.kcmProjectOpen,
            this.kcmProjectOpenLast,
            this.kcmProjectSave,
            this.tssProject1,
            this.kcmProjectEdit,
            this.kcmProjectFastSelect,
            this.tssProject2,
            this.kdbFloor,
            this.tssProject3,
            this.UploadProjectFileToolStripMenuItem,
            this.tssProject4,
            this.tsmiClose,
            this.tsmiExit});
            this.tsmiProjectManager.ForeColor = System.Drawing.Color.White;
            this.tsmiProjectManager.Name = "tsmiProjectManager";
            this.tsmiProjectManager.Size = new System.Drawing.Size(44, 21);
            this.tsmiProjectManager.Text = "项目";
            this.tsmiProjectManager.Click += new System.EventHandler(this.TdbProject_Click);
            this.tsmiProjectManager.MouseEnter += new System.EventHandler(this.tsProject_MouseEnter);
            this.tsmiProjectManager.MouseLeave += new System.EventHandler(this.tsProject_MouseLeave);
            //
            // kcmProjectNew
            //
            this.kcmProjectNew.Name = "kcmProjectNew";
            this.kcmProjectNew.Size = new System.Drawing.Size(180, 22);
            this.kcmProjectNew.Text = "新建项目";
            this.kcmProjectNew.Click += new System.EventHandler(this.kcmProjectNew_Click);
            //
            // kcmProjectOpen
            //
            this.kcmProjectOpen.Name = "kcmProjectOpen";
            this.kcmProjectOpen.Size = new System.Drawing.Size(180, 22);
            this.kcmProjectOpen.Text = "打开项目";
            this.kcmProjectOpen.Click += new System.EventHandler(this.kcmProjectOpen_Click);
            //
            // kcmProjectOpenLast
            //
            this.kcmProjectOpenLast.Name = "kcmProjectOpenLast";
            this.kcmProjectOpenLast.Size = new System.Drawing.Size(180, 22);
            this.kcmProjectOpenLast.Text = "最近打开";
            this.kcmProjectOpenLast.Click += new System.EventHandler(this.kcmProjectOpenLast_Click);
            //
            // kcmProjectSave
            //
            this.kcmProjectSave.Name = "kcmProjectSave";
            this.kcmProjectSave.Size = new System.Drawing.Size(180, 22);
            this.kcmProjectSave.Text = "保存项目";
            this.kcmProjectSave.Click += new System.EventHandler(this.kcmProjectSave_Click);
            //
            // tssProject1
            //
            this.tssProject1.Name = "tssProject1";
            this.tssProject1.Size = new System.Drawing.Size(177, 6);
            //
            // kcmProjectEdit
            //
            this.kcmProjectEdit.Name = "kcmProjectEdit";
            this.kcmProjectEdit.Size = new System.Drawing.Size(180, 22);
            this.kcmProjectEdit.Text = "项目信息";
            this.kcmProjectEdit.Click += new System.EventHandler(this.kcmProjectEdit_Click);
            //
            // kcmProjectFastSelect
            //
            this.kcmProjectFastSelect.Name = "kcmProjectFastSelect";
            this.kcmProjectFastSelect.Size = new System.Drawing.Size(180, 22);
            this.kcmProjectFastSelect.Text = "快速选型";
            this.kcmProjectFastSelect.Click += new System.EventHandler(this.kcmProjectFastSelect_Click);
            //
            // tssProject2
            //
            this.tssProject2.Name = "tssProject2";
            this.tssProject2.Size = new System.Drawing.Size(177, 6);
            //
            // kdbFloor
            //
            this.kdbFloor.Name = "kdbFloor";
            this.kdbFloor.Size = new System.Drawing.Size(180, 22);
            this.kdbFloor.Text = "系统";
            this.kdbFloor.DropDown = this.kcmFloor;
            this.kdbFloor.Click += new System.EventHandler(this.kdbFloor_Click);
            //
            // kcmFloor
            //
            this.kcmFloor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kcmFloorNew,
            this.kcmFloorEdit,
            this.kcmFloorCopy,
            this.kcmFloorDelete,
            this.tssFloor1,
            this.kcmFloorSave});
            this.kcmFloor.Name = "kcmFloor";
            this.kcmFloor.Size = new System.Drawing.Size(181, 136);
            this.kcmFloor.Opening += new System.ComponentModel.CancelEventHandler(this.kcmFloor_Popup);
            //
            // kcmFloorNew
            //
            this.kcmFloorNew.Name = "kcmFloorNew";
            this.kcmFloorNew.Size = new System.Drawing.Size(180, 22);
            this.kcmFloorNew.Text = "新建系统";
            this.kcmFloorNew.Click += new System.EventHandler(this.kcmFloorNew_Click);
            //
            // kcmFloorEdit
            //
            this.kcmFloorEdit.Name = "kcmFloorEdit";
            this.kcmFloorEdit.Size = new System.Drawing.Size(180, 22);
            this.kcmFloorEdit.Text = "修改系统";
            this.kcmFloorEdit.Click += new System.EventHandler(this.kcmFloorEdit_Click);
            //
            // kcmFloorCopy
            //
            this.kcmFloorCopy.Name = "kcmFloorCopy";
            this.kcmFloorCopy.Size = new System.Drawing.Size(180, 22);
            this.kcmFloorCopy.Text = "复制系统";
            this.kcmFloorCopy.Click += new System.EventHandler(this.kcmFloorCopy_Click);
            //
            // kcmFloorDelete
            //
            this.kcmFloorDelete.Name = "kcmFloorDelete";
            this.kcmFloorDelete.Size = new System.Drawing.Size(180, 22);
            this.kcmFloorDelete.Text = "删除系统";
            this.kcmFloorDelete.Click += new System.EventHandler(this.kcmFloorDelete_Click);
            //
            // tssFloor1
            //
            this.tssFloor1.Name = "tssFloor1";
            this.tssFloor1.Size = new System.Drawing.Size(177, 6);
            //
            // kcmFloorSave
            //
            this.kcmFloorSave.Name = "kcmFloorSave";
            this.kcmFloorSave.Size = new System.Drawing.Size(180, 22);
            this.kcmFloorSave.Text = "保存为户型模板";
            this.kcmFloorSave.Click += new System.EventHandler(this.kcmFloorSave_Click);
            //
            // tssProject3
            //
            this.tssProject3.Name = "tssProject3";
            this.tssProject3.Size = new System.Drawing.Size(177, 6);
            //
            // UploadProjectFileToolStripMenuItem
            //
            this.UploadProjectFileToolStripMenuItem.Name = "UploadProjectFileToolStripMenuItem";
            this.UploadProjectFileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.UploadProjectFileToolStripMenuItem.Text = "上传项目文件";
            this.UploadProjectFileToolStripMenuItem.Click += new System.EventHandler(this.UploadProjectFileToolStripMenuItem_Click);
            //
            // tssProject4
            //
            this.tssProject4.Name = "tssProject4";
            this.tssProject4.Size = new System.Drawing.Size(177, 6);
            //
            // tsmiClose
            //
            this.tsmiClose.Name = "tsmiClose";
            this.tsmiClose.Size = new System.Drawing.Size(180, 22);
            this.tsmiClose.Text = "关闭项目";
            this.tsmiClose.Click += new System.EventHandler(this.tsmiClose_Click);
            //
            // tsmiExit
            //
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Size = new System.Drawing.Size(180, 22);
            this.tsmiExit.Text = "退出";
            this.tsmiExit.Click += new System.EventHandler(this.btnClose_Click);
            //
            // tsBtnTempleKu
            //
            this.tsBtnTempleKu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kBtnTempleKu,
            this.kdbTemplet});
            this.tsBtnTempleKu.ForeColor = System.Drawing.Color.White;
            this.tsBtnTempleKu.Name = "tsBtnTempleKu";
            this.tsBtnTempleKu.Size = new System.Drawing.Size(44, 21);
            this.tsBtnTempleKu.Text = "户型";
            this.tsBtnTempleKu.MouseEnter += new System.EventHandler(this.tsBtnTempleKu_MouseEnter);
            this.tsBtnTempleKu.MouseLeave += new System.EventHandler(this.tsBtnTempleKu_MouseLeave);
            //
            // kBtnTempleKu
            //
            this.kBtnTempleKu.Name = "kBtnTempleKu";
            this.kBtnTempleKu.Size = new System.Drawing.Size(180, 22);
            this.kBtnTempleKu.Text = "户型库";
            this.kBtnTempleKu.Click += new System.EventHandler(this.kBtnTempleKu_Click);
            //
            // kdbTemplet
            //
            this.kdbTemplet.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kcmTempletOpen,
            this.kcmTempletSave});
            this.kdbTemplet.Name = "kdbTemplet";
            this.kdbTemplet.Size = new System.Drawing.Size(180, 22);
            this.kdbTemplet.Text = "户型模板";
            this.kdbTemplet.Click += new System.EventHandler(this.kdbTemplet_Click);
            //
            // kcmTempletOpen
            //
            this.kcmTempletOpen.Name = "kcmTempletOpen";
            this.kcmTempletOpen.Size = new System.Drawing.Size(180, 22);
            this.kcmTempletOpen.Text = "打开模板";
            this.kcmTempletOpen.Click += new System.EventHandler(this.kcmTempletOpen_Click);
            //
            // kcmTempletSave
            //
            this.kcmTempletSave.Name = "kcmTempletSave";
            this.kcmTempletSave.Size = new System.Drawing.Size(180, 22);
            this.kcmTempletSave.Text = "保存模板";
            this.kcmTempletSave.Click += new System.EventHandler(this.kcmTempletSave_Click);
            //
            // tstbSelectCalc
            //
            this.tstbSelectCalc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kbBurthenCalc,
            this.ktbSelectCalc,
            this.快速连接竖线ToolStripMenuItem,
            this.tsmiSpec});
            this.tstbSelectCalc.ForeColor = System.Drawing.Color.White;
            this.tstbSelectCalc.Name = "tstbSelectCalc";
            this.tstbSelectCalc.Size = new System.Drawing.Size(44, 21);
            this.tstbSelectCalc.Text = "计算";
            this.tstbSelectCalc.MouseEnter += new System.EventHandler(this.tstbSelectCalc_MouseEnter);
            this.tstbSelectCalc.MouseLeave += new System.EventHandler(this.tstbSelectCalc_MouseLeave);
            //
            // kbBurthenCalc
            //
            this.kbBurthenCalc.Name = "kbBurthenCalc";
            this.kbBurthenCalc.Size = new System.Drawing.Size(180, 22);
            this.kbBurthenCalc.Text = "负荷计算";
            this.kbBurthenCalc.Click += new System.EventHandler(this.kbBurthenCalc_Click);
            //
            // ktbSelectCalc
            //
            this.ktbSelectCalc.Name = "ktbSelectCalc";
            this.ktbSelectCalc.Size = new System.Drawing.Size(180, 22);
            this.ktbSelectCalc.Text = "选型计算";
            this.ktbSelectCalc.Click += new System.EventHandler(this.ktbSelectCalc_Click);
            //
            // 快速连接竖线ToolStripMenuItem
            //
            this.快速连接竖线ToolStripMenuItem.Name = "快速连接竖线ToolStripMenuItem";
            this.快速连接竖线ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.快速连接竖线ToolStripMenuItem.Text = "快速连接";
            this.快速连接竖线ToolStripMenuItem.Click += new System.EventHandler(this.快速连接竖线ToolStripMenuItem_Click);
            //
            // tsmiSpec
            //
            this.tsmiSpec.Name = "tsmiSpec";
            this.tsmiSpec.Size = new System.Drawing.Size(180, 22);
            this.tsmiSpec.Text = "电气规格";
            this.tsmiSpec.Click += new System.EventHandler(this.tsmiSpec_Click);
            //
            // tsMateriakBtn
            //
            this.tsMateriakBtn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MateriakBtn,
            this.kcmToolMaterial,
            this.kcmToolPrice});
            this.tsMateriakBtn.ForeColor = System.Drawing.Color.White;
            this.tsMateriakBtn.Name = "tsMateriakBtn";
            this.tsMateriakBtn.Size = new System.Drawing.Size(44, 21);
            this.tsMateriakBtn.Text = "材料";
            this.tsMateriakBtn.MouseEnter += new System.EventHandler(this.tsMateriakBtn_MouseEnter);
            this.tsMateriakBtn.MouseLeave += new System.EventHandler(this.tsMateriakBtn_MouseLeave);
            //
            // MateriakBtn
            //
            this.MateriakBtn.Name = "MateriakBtn";
            this.MateriakBtn.Size = new System.Drawing.Size(180, 22);
            this.MateriakBtn.Text = "材料清单";
            this.MateriakBtn.Click += new System.EventHandler(this.MateriakBtn_Click);
            //
            // kcmToolMaterial
            //
            this.kcmToolMaterial.Name = "kcmToolMaterial";
            this.kcmToolMaterial.Size = new System.Drawing.Size(180, 22);
            this.kcmToolMaterial.Text = "辅材管理";
            this.kcmToolMaterial.Click += new System.EventHandler(this.kcmToolMaterial_Click);
            //
            // kcmToolPrice
            //
            this.kcmToolPrice.Name = "kcmToolPrice";
            this.kcmToolPrice.Size = new System.Drawing.Size(180, 22);
            this.kcmToolPrice.Text = "价格管理";
            this.kcmToolPrice.Click += new System.EventHandler(this.kcmToolPrice_Click);
            //
            // tsbtnReportExport
            //
            this.tsbtnReportExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnReportExport,
            this.btnDetail,
            this.配件清单ToolStripMenuItem,
            this.测试出图ToolStripMenuItem});
            this.tsbtnReportExport.ForeColor = System.Drawing.Color.White;
            this.tsbtnReportExport.Name = "tsbtnReportExport";
            this.tsbtnReportExport.Size = new System.Drawing.Size(44, 21);
            this.tsbtnReportExport.Text = "报表";
            this.tsbtnReportExport.MouseEnter += new System.EventHandler(this.tsbtnReportExport_MouseEnter);
            this.tsbtnReportExport.MouseLeave += new System.EventHandler(this.tsbtnReportExport_MouseLeave);
            //
            // btnReportExport
            //
            this.btnReportExport.Name = "btnReportExport";
            this.btnReportExport.Size = new System.Drawing.Size(180, 22);
            this.btnReportExport.Text = "导出报表";
            this.btnReportExport.Click += new System.EventHandler(this.btnReportExport_Click);
            //
            // btnDetail
            //
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(180, 22);
            this.btnDetail.Text = "导出清单";
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            //
            // 配件清单ToolStripMenuItem
            //
            this.配件清单ToolStripMenuItem.Name = "配件清单ToolStripMenuItem";
            this.配件清单ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.配件清单ToolStripMenuItem.Text = "配件清单";
            this.配件清单ToolStripMenuItem.Click += new System.EventHandler(this.配件清单ToolStripMenuItem_Click);
            //
            // 测试出图ToolStripMenuItem
            //
            this.测试出图ToolStripMenuItem.Name = "测试出图ToolStripMenuItem";
            this.测试出图ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.测试出图ToolStripMenuItem.Text = "导出图片";
            this.测试出图ToolStripMenuItem.Click += new System.EventHandler(this.测试出图ToolStripMenuItem_Click);
            //
            // tsmiCentralControl
            //
            this.tsmiCentralControl.ForeColor = System.Drawing.Color.White;
            this.tsmiCentralControl.Name = "tsmiCentralControl";
            this.tsmiCentralControl.Size = new System.Drawing.Size(72, 21);
            this.tsmiCentralControl.Text = "集中控制";
            this.tsmiCentralControl.Click += new System.EventHandler(this.tsmiCentralControl_Click);
            this.tsmiCentralControl.MouseEnter += new System.EventHandler(this.tsBtnOrders_MouseEnter);
            this.tsmiCentralControl.MouseLeave += new System.EventHandler(this.tsBtnOrders_MouseLeave);
            //
            // tsmiSystem
            //
            this.tsmiSystem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRegional,
            this.tsmiRoomEdit});
            this.tsmiSystem.ForeColor = System.Drawing.Color.White;
            this.tsmiSystem.Name = "tsmiSystem";
            this.tsmiSystem.Size = new System.Drawing.Size(44, 21);
            this.tsmiSystem.Text = "设置";
            this.tsmiSystem.MouseEnter += new System.EventHandler(this.tsbtnSetting_MouseEnter);
            this.tsmiSystem.MouseLeave += new System.EventHandler(this.tsbtnSetting_MouseLeave);
            //
            // tsmiRegional
            //
            this.tsmiRegional.Name = "tsmiRegional";
            this.tsmiRegional.Size = new System.Drawing.Size(180, 22);
            this.tsmiRegional.Text = "区域维护";
            this.tsmiRegional.Click += new System.EventHandler(this.区域维护ToolStripMenuItem_Click);
            //
            // tsmiRoomEdit
            //
            this.tsmiRoomEdit.Name = "tsmiRoomEdit";
            this.tsmiRoomEdit.Size = new System.Drawing.Size(180, 22);
            this.tsmiRoomEdit.Text = "房间类型维护";
            this.tsmiRoomEdit.Click += new System.EventHandler(this.btnRoomEdit_Click);
            //
            // tsmiSetting
            //
            this.tsmiSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.参数设置ToolStripMenuItem,
            this.AttibuteSetingToolStripMenuItem,
            this.ParameterToolStripMenuItem,
            this.tssSetting1,
            this.toolStripMenuItem1,
            this.tsmiRecommendIdu,
            this.tsmiFrmBuilding,
            this.tsmiFrmDesignCondition,
            this.tssSetting2,
            this.tsmiFrmOUDAndIDUTube,
            this.tsmiFrmBranchModel,
            this.tsmiFrmBreaker,
            this.tsmiIdacControllerList,
            this.tssSetting3,
            this.外机静压维护ToolStripMenuItem,
            this.系列静压维护ToolStripMenuItem,
            this.内机静压高低顺序维护ToolStripMenuItem,
            this.tsmiNewWind,
            this.tssSetting4,
            this.修正系数ToolStripMenuItem,
            this.内机修正系数ToolStripMenuItem,
            this.tsmiFrostingCoefficient,
            this.tsmiHeatingMatch,
            this.tsmiFrmCalculateParameter,
            this.tsMetricToIntch});
            this.tsmiSetting.ForeColor = System.Drawing.Color.White;
            this.tsmiSetting.Name = "tsmiSetting";
            this.tsmiSetting.Size = new System.Drawing.Size(72, 21);
            this.tsmiSetting.Text = "数据维护";
            this.tsmiSetting.Click += new System.EventHandler(this.tsmiSetting_Click);
            //
            // 参数设置ToolStripMenuItem
            //
            this.参数设置ToolStripMenuItem.Name = "参数设置ToolStripMenuItem";
            this.参数设置ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.参数设置ToolStripMenuItem.Text = "参数设置";
            this.参数设置ToolStripMenuItem.Click += new System.EventHandler(this.参数设置ToolStripMenuItem_Click);
            //
            // AttibuteSetingToolStripMenuItem
            //
            this.AttibuteSetingToolStripMenuItem.Name = "AttibuteSetingToolStripMenuItem";
            this.AttibuteSetingToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.AttibuteSetingToolStripMenuItem.Text = "参数名称设置";
            this.AttibuteSetingToolStripMenuItem.Click += new System.EventHandler(this.AttibuteSetingToolStripMenuItem_Click);
            //
            // ParameterToolStripMenuItem
            //
            this.ParameterToolStripMenuItem.Name = "ParameterToolStripMenuItem";
            this.ParameterToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ParameterToolStripMenuItem.Text = "机型参数导入";
            this.ParameterToolStripMenuItem.Click += new System.EventHandler(this.ParameterToolStripMenuItem_Click);
            //
            // tssSetting1
            //
            this.tssSetting1.Name = "tssSetting1";
            this.tssSetting1.Size = new System.Drawing.Size(177, 6);
            //
            // toolStripMenuItem1
            //
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem1.Text = "外机推荐";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            //
            // tsmiRecommendIdu
            //
            this.tsmiRecommendIdu.Name = "tsmiRecommendIdu";
            this.tsmiRecommendIdu.Size = new System.Drawing.Size(180, 22);
            this.tsmiRecommendIdu.Text = "内机推荐";
            this.tsmiRecommendIdu.Click += new System.EventHandler(this.tsmiRecommendIdu_Click);
            //
            // tsmiFrmBuilding
            //
            this.tsmiFrmBuilding.Name = "tsmiFrmBuilding";
            this.tsmiFrmBuilding.Size = new System.Drawing.Size(180, 22);
            this.tsmiFrmBuilding.Text = "建筑类型";
            this.tsmiFrmBuilding.Click += new System.EventHandler(this.tsmiFrmBuilding_Click);
            //
            // tsmiFrmDesignCondition
            //
            this.tsmiFrmDesignCondition.Name = "tsmiFrmDesignCondition";
            this.tsmiFrmDesignCondition.Size = new System.Drawing.Size(180, 22);
            this.tsmiFrmDesignCondition.Text = "设计工况";
            this.tsmiFrmDesignCondition.Click += new System.EventHandler(this.tsmiFrmDesignCondition_Click);
            //
            // tssSetting2
            //
            this.tssSetting2.Name = "tssSetting2";
            this.tssSetting2.Size = new System.Drawing.Size(177, 6);
            //
            // tsmiFrmOUDAndIDUTube
            //
            this.tsmiFrmOUDAndIDUTube.Name = "tsmiFrmOUDAndIDUTube";
            this.tsmiFrmOUDAndIDUTube.Size = new System.Drawing.Size(180, 22);
            this.tsmiFrmOUDAndIDUTube.Text = "内外机配管";
            this.tsmiFrmOUDAndIDUTube.Click += new System.EventHandler(this.tsmiFrmOUDAndIDUTube_Click);
            //
            // tsmiFrmBranchModel
            //
            this.tsmiFrmBranchModel.Name = "tsmiFrmBranchModel";
            this.tsmiFrmBranchModel.Size = new System.Drawing.Size(180, 22);
            this.tsmiFrmBranchModel.Text = "分歧管型号";
            this.tsmiFrmBranchModel.Click += new System.EventHandler(this.tsmiFrmBranchModel_Click);
            //
            // tsmiFrmBreaker
            //
            this.tsmiFrmBreaker.Name = "tsmiFrmBreaker";
            this.tsmiFrmBreaker.Size = new System.Drawing.Size(180, 22);
            this.tsmiFrmBreaker.Text = "断路器与电缆";
            this.tsmiFrmBreaker.Click += new System.EventHandler(this.tsmiFrmBreaker_Click);
            //
            // tsmiIdacControllerList
            //
            this.tsmiIdacControllerList.Name = "tsmiIdacControllerList";
            this.tsmiIdacControllerList.Size = new System.Drawing.Size(180, 22);
            this.tsmiIdacControllerList.Text = "内机控制器";
            this.tsmiIdacControllerList.Click += new System.EventHandler(this.IdacControllerList);
            //
            // tssSetting3
            //
            this.tssSetting3.Name = "tssSetting3";
            this.tssSetting3.Size = new System.Drawing.Size(177, 6);
            //
            // 外机静压维护ToolStripMenuItem
            //
            this.外机静压维护ToolStripMenuItem.Name = "外机静压维护ToolStripMenuItem";
            this.外机静压维护ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.外机静压维护ToolStripMenuItem.Text = "外机静压维护";
            this.外机静压维护ToolStripMenuItem.Click += new System.EventHandler(this.外机静压维护ToolStripMenuItem_Click);
            //
            // 系列静压维护ToolStripMenuItem
            //
            this.系列静压维护ToolStripMenuItem.Name = "系列静压维护ToolStripMenuItem";
            this.系列静压维护ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.系列静压维护ToolStripMenuItem.Text = "系列静压维护";
            this.系列静压维护ToolStripMenuItem.Click += new System.EventHandler(this.系列静压维护ToolStripMenuItem_Click);
            //
            // 内机静压高低顺序维护ToolStripMenuItem
            //
            this.内机静压高低顺序维护ToolStripMenuItem.Name = "内机静压高低顺序维护ToolStripMenuItem";
            this.内机静压高低顺序维护ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.内机静压高低顺序维护ToolStripMenuItem.Text = "内机静压高低顺序维护";
            this.内机静压高低顺序维护ToolStripMenuItem.Click += new System.EventHandler(this.内机静压高低顺序维护ToolStripMenuItem_Click);
            //
            // tsmiNewWind
            //
            this.tsmiNewWind.Name = "tsmiNewWind";
            this.tsmiNewWind.Size = new System.Drawing.Size(180, 22);
            this.tsmiNewWind.Text = "新风静压维护";
            this.tsmiNewWind.Click += new System.EventHandler(this.tsmiNewWind_Click);
            //
            // tssSetting4
            //
            this.tssSetting4.Name = "tssSetting4";
            this.tssSetting4.Size = new System.Drawing.Size(177, 6);
            //
            // 修正系数ToolStripMenuItem
            //
            this.修正系数ToolStripMenuItem.Name = "修正系数ToolStripMenuItem";
            this.修正系数ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.修正系数ToolStripMenuItem.Text = "修正系数";
            this.修正系数ToolStripMenuItem.Click += new System.EventHandler(this.修正系数ToolStripMenuItem_Click);
            //
            // 内机修正系数ToolStripMenuItem
            //
            this.内机修正系数ToolStripMenuItem.Name = "内机修正系数ToolStripMenuItem";
            this.内机修正系数ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.内机修正系数ToolStripMenuItem.Text = "内机修正系数";
            this.内机修正系数ToolStripMenuItem.Click += new System.EventHandler(this.内机修正系数ToolStripMenuItem_Click);
            //
            // tsmiFrostingCoefficient
            //
            this.tsmiFrostingCoefficient.Name = "tsmiFrostingCoefficient";
            this.tsmiFrostingCoefficient.Size = new System.Drawing.Size(180, 22);
            this.tsmiFrostingCoefficient.Text = "结霜系数";
            this.tsmiFrostingCoefficient.Click += new System.EventHandler(this.tsmiFrostingCoefficient_Click);
            //
            // tsmiHeatingMatch
            //
            this.tsmiHeatingMatch.Name = "tsmiHeatingMatch";
            this.tsmiHeatingMatch.Size = new System.Drawing.Size(180, 22);
            this.tsmiHeatingMatch.Text = "制热匹配系数";
            this.tsmiHeatingMatch.Click += new System.EventHandler(this.tsmiHeatingMatchCoefficient);
            //
            // tsmiFrmCalculateParameter
            //
            this.tsmiFrmCalculateParameter.Name = "tsmiFrmCalculateParameter";
            this.tsmiFrmCalculateParameter.Size = new System.Drawing.Size(180, 22);
            this.tsmiFrmCalculateParameter.Text = "计算参数";
            this.tsmiFrmCalculateParameter.Click += new System.EventHandler(this.tsmiFrmCalculateParameter_Click);
            //
            // tsMetricToIntch
            //
            this.tsMetricToIntch.Name = "tsMetricToIntch";
            this.tsMetricToIntch.Size = new System.Drawing.Size(180, 22);
            this.tsMetricToIntch.Text = "英制单位换算";
            this.tsMetricToIntch.Click += new System.EventHandler(this.tsMetricToIntch_Click);
            //
            // tsmiTool
            //
            this.tsmiTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kcmToolOption,
            this.kcmUnitSetting,
            this.tsmiFrmOptions,
            this.kcmToolInterfaceSet,
            this.tsmiFrmlangeuage});
            this.tsmiTool.ForeColor = System.Drawing.Color.White;
            this.tsmiTool.Name = "tsmiTool";
            this.tsmiTool.Size = new System.Drawing.Size(44, 21);
            this.tsmiTool.Text = "工具";
            //
            // kcmToolOption
            //
            this.kcmToolOption.Name = "kcmToolOption";
            this.kcmToolOption.Size = new System.Drawing.Size(180, 22);
            this.kcmToolOption.Text = "项目设置";
            this.kcmToolOption.Click += new System.EventHandler(this.kcmToolOption_Click);
            //
            // kcmUnitSetting
            //
            this.kcmUnitSetting.Name = "kcmUnitSetting";
            this.kcmUnitSetting.Size = new System.Drawing.Size(180, 22);
            this.kcmUnitSetting.Text = "单位设置";
            this.kcmUnitSetting.Click += new System.EventHandler(this.kcmUnitSetting_Click);
            //
            // tsmiFrmOptions
            //
            this.tsmiFrmOptions.Name = "tsmiFrmOptions";
            this.tsmiFrmOptions.Size = new System.Drawing.Size(180, 22);
            this.tsmiFrmOptions.Text = "选项";
            this.tsmiFrmOptions.Click += new System.EventHandler(this.tsmiFrmOptions_Click);
            //
            // kcmToolInterfaceSet
            //
            this.kcmToolInterfaceSet.Name = "kcmToolInterfaceSet";
            this.kcmToolInterfaceSet.Size = new System.Drawing.Size(180, 22);
            this.kcmToolInterfaceSet.Text = "界面设置";
            this.kcmToolInterfaceSet.Click += new System.EventHandler(this.kcmToolInterfaceSet_Click);
            //
            // tsmiFrmlangeuage
            //
            this.tsmiFrmlangeuage.Name = "tsmiFrmlangeuage";
            this.tsmiFrmlangeuage.Size = new System.Drawing.Size(180, 22);
            this.tsmiFrmlangeuage.Text = "语言文字";
            this.tsmiFrmlangeuage.Click += new System.EventHandler(this.tsmiFrmlangeuage_Click);
            //
            // tsmiAbout
            //
            this.tsmiAbout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kcmHelpDoc,
            this.kcmHelpUpdate,
            this.kcmHelpSubmitQues,
            this.kcmNotices,
            this.kcmBooklist,
            this.tssAbout1,
            this.kcmHelpUserInfo,
            this.kcmtGroups,
            this.kcmtOrder,
            this.tssAbout2,
            this.kcmHelpAbout});
            this.tsmiAbout.ForeColor = System.Drawing.Color.White;
            this.tsmiAbout.Name = "tsmiAbout";
            this.tsmiAbout.Size = new System.Drawing.Size(44, 21);
            this.tsmiAbout.Text = "帮助";
            this.tsmiAbout.MouseEnter += new System.EventHandler(this.tsbtnAbout_MouseEnter);
            this.tsmiAbout.MouseLeave += new System.EventHandler(this.tsbtnAbout_MouseLeave);
            //
            // kcmHelpDoc
            //
            this.kcmHelpDoc.Name = "kcmHelpDoc";
            this.kcmHelpDoc.Size = new System.Drawing.Size(180, 22);
            this.kcmHelpDoc.Text = "帮助文档";
            this.kcmHelpDoc.Click += new System.EventHandler(this.kcmHelpDoc_Click);
            //
            // kcmHelpUpdate
            //
            this.kcmHelpUpdate.Name = "kcmHelpUpdate";
            this.kcmHelpUpdate.Size = new System.Drawing.Size(180, 22);
            this.kcmHelpUpdate.Text = "检查更新";
            this.kcmHelpUpdate.Click += new System.EventHandler(this.kcmHelpUpdate_Click);
            //
            // kcmHelpSubmitQues
            //
            this.kcmHelpSubmitQues.Name = "kcmHelpSubmitQues";
            this.kcmHelpSubmitQues.Size = new System.Drawing.Size(180, 22);
            this.kcmHelpSubmitQues.Text = "问题反馈";
            this.kcmHelpSubmitQues.Click += new System.EventHandler(this.kcmHelpSubmitQues_Click);
            //
            // kcmNotices
            //
            this.kcmNotices.Name = "kcmNotices";
            this.kcmNotices.Size = new System.Drawing.Size(180, 22);
            this.kcmNotices.Text = "公告";
            this.kcmNotices.Click += new System.EventHandler(this.kcmNotices_Click);
            //
            // kcmBooklist
            //
            this.kcmBooklist.Name = "kcmBooklist";
            this.kcmBooklist.Size = new System.Drawing.Size(180, 22);
            this.kcmBooklist.Text = "资料下载";
            this.kcmBooklist.Click += new System.EventHandler(this.kcmBooklist_Click);
            //
            // tssAbout1
            //
            this.tssAbout1.Name = "tssAbout1";
            this.tssAbout1.Size = new System.Drawing.Size(177, 6);
            //
            // kcmHelpUserInfo
            //
            this.kcmHelpUserInfo.Name = "kcmHelpUserInfo";
            this.kcmHelpUserInfo.Size = new System.Drawing.Size(180, 22);
            this.kcmHelpUserInfo.Text = "用户信息";
            this.kcmHelpUserInfo.Click += new System.EventHandler(this.kcmHelpUserInfo_Click);
            //
            // kcmtGroups
            //
            this.kcmtGroups.Name = "kcmtGroups";
            this.kcmtGroups.Size = new System.Drawing.Size(180, 22);
            this.kcmtGroups.Text = "工作组";
            this.kcmtGroups.Click += new System.EventHandler(this.kcmtGroups_Click);
            //
            // kcmtOrder
            //
            this.kcmtOrder.Name = "kcmtOrder";
            this.kcmtOrder.Size = new System.Drawing.Size(180, 22);
            this.kcmtOrder.Text = "订单";
            this.kcmtOrder.Click += new System.EventHandler(this.kcmtOrder_Click);
            //
            // tssAbout2
            //
            this.tssAbout2.Name = "tssAbout2";
            this.tssAbout2.Size = new System.Drawing.Size(177, 6);
            //
            // kcmHelpAbout
            //
            this.kcmHelpAbout.Name = "kcmHelpAbout";
            this.kcmHelpAbout.Size = new System.Drawing.Size(180, 22);
            this.kcmHelpAbout.Text = "关于";
            this.kcmHelpAbout.Click += new System.EventHandler(this.kcmHelpAbout_Click);
            //
            // pnlTool
            //
            this.pnlTool.Controls.Add(this.ModelkChkBox);
            this.pnlTool.Controls.Add(this.ACkChkBox);
            this.pnlTool.Controls.Add(this.RoomkChkBox);
            this.pnlTool.Controls.Add(this.btnopenError);
            this.pnlTool.Controls.Add(this.picCheckNo);
            this.pnlTool.Controls.Add(this.picCheckOk);
            this.pnlTool.Controls.Add(this.picDownProject);
            this.pnlTool.Controls.Add(this.lblProject);
            this.pnlTool.Controls.Add(this.picDelete);
            this.pnlTool.Controls.Add(this.picRedo);
            this.pnlTool.Controls.Add(this.picUndo);
            this.pnlTool.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTool.Location = new System.Drawing.Point(0, 57);
            this.pnlTool.Name = "pnlTool";
            this.pnlTool.Size = new System.Drawing.Size(1280, 34);
            this.pnlTool.TabIndex = 2;
            //
            // picUndo
            //
            this.picUndo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picUndo.Location = new System.Drawing.Point(8, 4);
            this.picUndo.Name = "picUndo";
            this.picUndo.Size = new System.Drawing.Size(26, 26);
            this.picUndo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picUndo.TabIndex = 0;
            this.picUndo.TabStop = false;
            this.picUndo.Click += new System.EventHandler(this.picUndo_Click);
            //
            // picRedo
            //
            this.picRedo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRedo.Location = new System.Drawing.Point(40, 4);
            this.picRedo.Name = "picRedo";
            this.picRedo.Size = new System.Drawing.Size(26, 26);
            this.picRedo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picRedo.TabIndex = 1;
            this.picRedo.TabStop = false;
            this.picRedo.Click += new System.EventHandler(this.picRedo_Click);
            //
            // picDelete
            //
            this.picDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDelete.Location = new System.Drawing.Point(72, 4);
            this.picDelete.Name = "picDelete";
            this.picDelete.Size = new System.Drawing.Size(26, 26);
            this.picDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picDelete.TabIndex = 2;
            this.picDelete.TabStop = false;
            this.picDelete.Click += new System.EventHandler(this.picDelete_Click);
            //
            // lblProject
            //
            this.lblProject.AutoSize = true;
            this.lblProject.Location = new System.Drawing.Point(116, 11);
            this.lblProject.Name = "lblProject";
            this.lblProject.Size = new System.Drawing.Size(53, 13);
            this.lblProject.TabIndex = 3;
            this.lblProject.Text = "方案管理";
            this.lblProject.Click += new System.EventHandler(this.lblProject_Click);
            //
            // picDownProject
            //
            this.picDownProject.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDownProject.Location = new System.Drawing.Point(176, 4);
            this.picDownProject.Name = "picDownProject";
            this.picDownProject.Size = new System.Drawing.Size(26, 26);
            this.picDownProject.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picDownProject.TabIndex = 4;
            this.picDownProject.TabStop = false;
            this.picDownProject.Click += new System.EventHandler(this.picDownProject_Click);
            //
            // picCheckOk
            //
            this.picCheckOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCheckOk.Location = new System.Drawing.Point(208, 4);
            this.picCheckOk.Name = "picCheckOk";
            this.picCheckOk.Size = new System.Drawing.Size(26, 26);
            this.picCheckOk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCheckOk.TabIndex = 5;
            this.picCheckOk.TabStop = false;
            this.picCheckOk.Click += new System.EventHandler(this.picCheckOk_Click);
            //
            // picCheckNo
            //
            this.picCheckNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCheckNo.Location = new System.Drawing.Point(240, 4);
            this.picCheckNo.Name = "picCheckNo";
            this.picCheckNo.Size = new System.Drawing.Size(26, 26);
            this.picCheckNo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCheckNo.TabIndex = 6;
            this.picCheckNo.TabStop = false;
            this.picCheckNo.Click += new System.EventHandler(this.picCheckNo_Click);
            //
            // btnopenError
            //
            this.btnopenError.Location = new System.Drawing.Point(286, 5);
            this.btnopenError.Name = "btnopenError";
            this.btnopenError.Size = new System.Drawing.Size(80, 24);
            this.btnopenError.TabIndex = 7;
            this.btnopenError.TabStop = false;
            this.btnopenError.Text = "错误列表";
            this.btnopenError.UseVisualStyleBackColor = true;
            this.btnopenError.Click += new System.EventHandler(this.btnopenError_Click);
            //
            // RoomkChkBox
            //
            this.RoomkChkBox.AutoSize = true;
            this.RoomkChkBox.Checked = true;
            this.RoomkChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RoomkChkBox.Location = new System.Drawing.Point(390, 9);
            this.RoomkChkBox.Name = "RoomkChkBox";
            this.RoomkChkBox.Size = new System.Drawing.Size(50, 17);
            this.RoomkChkBox.TabIndex = 8;
            this.RoomkChkBox.TabStop = false;
            this.RoomkChkBox.Text = "房间";
            this.RoomkChkBox.UseVisualStyleBackColor = true;
            //
            // ACkChkBox
            //
            this.ACkChkBox.AutoSize = true;
            this.ACkChkBox.Checked = true;
            this.ACkChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ACkChkBox.Location = new System.Drawing.Point(450, 9);
            this.ACkChkBox.Name = "ACkChkBox";
            this.ACkChkBox.Size = new System.Drawing.Size(50, 17);
            this.ACkChkBox.TabIndex = 9;
            this.ACkChkBox.TabStop = false;
            this.ACkChkBox.Text = "空调";
            this.ACkChkBox.UseVisualStyleBackColor = true;
            //
            // ModelkChkBox
            //
            this.ModelkChkBox.AutoSize = true;
            this.ModelkChkBox.Checked = true;
            this.ModelkChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ModelkChkBox.Location = new System.Drawing.Point(510, 9);
            this.ModelkChkBox.Name = "ModelkChkBox";
            this.ModelkChkBox.Size = new System.Drawing.Size(50, 17);
            this.ModelkChkBox.TabIndex = 10;
            this.ModelkChkBox.TabStop = false;
            this.ModelkChkBox.Text = "型号";
            this.ModelkChkBox.UseVisualStyleBackColor = true;
            //
            // pnlLeft
            //
            this.pnlLeft.Controls.Add(this.panel2);
            this.pnlLeft.Controls.Add(this.picBoxGallery);
            this.pnlLeft.Controls.Add(this.btnAC);
            this.pnlLeft.Controls.Add(this.btnRoom);
            this.pnlLeft.Controls.Add(this.ktvProjectInfo);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 91);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(220, 709);
            this.pnlLeft.TabIndex = 3;
            //
            // ktvProjectInfo
            //
            this.ktvProjectInfo.ContextMenuStrip = this.cmProjectTree;
            this.ktvProjectInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.ktvProjectInfo.HideSelection = false;
            this.ktvProjectInfo.Location = new System.Drawing.Point(0, 0);
            this.ktvProjectInfo.Name = "ktvProjectInfo";
            this.ktvProjectInfo.Size = new System.Drawing.Size(220, 200);
            this.ktvProjectInfo.TabIndex = 0;
            this.ktvProjectInfo.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ktvProjectInfo_AfterSelect);
            //
            // btnRoom
            //
            this.btnRoom.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnRoom.Location = new System.Drawing.Point(0, 200);
            this.btnRoom.Name = "btnRoom";
            this.btnRoom.Size = new System.Drawing.Size(220, 28);
            this.btnRoom.TabIndex = 1;
            this.btnRoom.Text = "建筑结构";
            this.btnRoom.UseVisualStyleBackColor = true;
            this.btnRoom.Click += new System.EventHandler(this.btnRoom_Click);
            //
            // btnAC
            //
            this.btnAC.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAC.Location = new System.Drawing.Point(0, 228);
            this.btnAC.Name = "btnAC";
            this.btnAC.Size = new System.Drawing.Size(220, 28);
            this.btnAC.TabIndex = 2;
            this.btnAC.Text = "空调设备";
            this.btnAC.UseVisualStyleBackColor = true;
            this.btnAC.Click += new System.EventHandler(this.btnAC_Click);
            //
            // picBoxGallery
            //
            this.picBoxGallery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picBoxGallery.Dock = System.Windows.Forms.DockStyle.Top;
            this.picBoxGallery.Location = new System.Drawing.Point(0, 256);
            this.picBoxGallery.Name = "picBoxGallery";
            this.picBoxGallery.Size = new System.Drawing.Size(220, 30);
            this.picBoxGallery.TabIndex = 3;
            this.picBoxGallery.TabStop = false;
            //
            // panel2
            //
            this.panel2.Controls.Add(this.pnl_Button);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 286);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(220, 423);
            this.panel2.TabIndex = 4;
            //
            // pnl_Button
            //
            this.pnl_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Button.Location = new System.Drawing.Point(0, 0);
            this.pnl_Button.Name = "pnl_Button";
            this.pnl_Button.Size = new System.Drawing.Size(220, 423);
            this.pnl_Button.TabIndex = 0;
            //
            // pnl_Room
            //
            this.pnl_Room.Location = new System.Drawing.Point(0, 0);
            this.pnl_Room.Name = "pnl_Room";
            this.pnl_Room.Size = new System.Drawing.Size(220, 423);
            this.pnl_Room.TabIndex = 0;
            //
            // panel1
            //
            this.panel1.AllowDrop = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(220, 91);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1043, 692);
            this.panel1.TabIndex = 6;
            this.panel1.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
            this.panel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.panel1_DragDrop);
            this.panel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.panel1_DragEnter);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDoubleClick);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseEnter += new System.EventHandler(this.panel1_MouseEnter);
            this.panel1.MouseLeave += new System.EventHandler(this.panel1_MouseLeave);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            //
            // vScrollBar1
            //
            this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar1.LargeChange = 1;
            this.vScrollBar1.Location = new System.Drawing.Point(1263, 91);
            this.vScrollBar1.Maximum = 0;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 692);
            this.vScrollBar1.TabIndex = 5;
            this.vScrollBar1.Visible = false;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            //
            // hScrollBar1
            //
            this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar1.LargeChange = 1;
            this.hScrollBar1.Location = new System.Drawing.Point(220, 783);
            this.hScrollBar1.Maximum = 0;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(1060, 17);
            this.hScrollBar1.TabIndex = 4;
            this.hScrollBar1.Visible = false;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            //
            // cmProjectTree
            //
            this.cmProjectTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.renameSystem,
            this.copySystem,
            this.deleteSystem});
            this.cmProjectTree.Name = "cmProjectTree";
            this.cmProjectTree.Size = new System.Drawing.Size(181, 70);
            //
            // renameSystem
            //
            this.renameSystem.Name = "renameSystem";
            this.renameSystem.Size = new System.Drawing.Size(180, 22);
            this.renameSystem.Text = "重命名系统";
            this.renameSystem.Click += new System.EventHandler(this.renameSystem_Click);
            //
            // copySystem
            //
            this.copySystem.Name = "copySystem";
            this.copySystem.Size = new System.Drawing.Size(180, 22);
            this.copySystem.Text = "复制系统";
            this.copySystem.Click += new System.EventHandler(this.kcmFloorCopy_Click);
            //
            // deleteSystem
            //
            this.deleteSystem.Name = "deleteSystem";
            this.deleteSystem.Size = new System.Drawing.Size(180, 22);
            this.deleteSystem.Text = "删除系统";
            this.deleteSystem.Click += new System.EventHandler(this.kcmFloorDelete_Click);
            //
            // cmRoomOp
            //
            this.cmRoomOp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.detailMenu,
            this.copyMenu,
            this.roomLockMenu,
            this.deleteMenu,
            this.savaTempletMenu,
            this.tssRoom1,
            this.delIndoorWall,
            this.changeIndoorWall,
            this.tsmiOWalltoIWall,
            this.tssRoom2,
            this.windowDetailMenu,
            this.windowDeleteMenu,
            this.doorResetDirMenu,
            this.doorDeleteMenu});
            this.cmRoomOp.Name = "cmRoomOp";
            this.cmRoomOp.Size = new System.Drawing.Size(181, 312);
            //
            // detailMenu
            //
            this.detailMenu.Name = "detailMenu";
            this.detailMenu.Size = new System.Drawing.Size(180, 22);
            this.detailMenu.Text = "房间属性";
            this.detailMenu.Click += new System.EventHandler(this.detailMenu_Click);
            //
            // copyMenu
            //
            this.copyMenu.Name = "copyMenu";
            this.copyMenu.Size = new System.Drawing.Size(180, 22);
            this.copyMenu.Text = "复制房间";
            this.copyMenu.Click += new System.EventHandler(this.copyMenu_Click);
            //
            // roomLockMenu
            //
            this.roomLockMenu.Name = "roomLockMenu";
            this.roomLockMenu.Size = new System.Drawing.Size(180, 22);
            this.roomLockMenu.Text = "锁定/解锁房间";
            this.roomLockMenu.Click += new System.EventHandler(this.roomLockMenu_Click);
            //
            // deleteMenu
            //
            this.deleteMenu.Name = "deleteMenu";
            this.deleteMenu.Size = new System.Drawing.Size(180, 22);
            this.deleteMenu.Text = "删除房间";
            this.deleteMenu.Click += new System.EventHandler(this.deleteMenu_Click);
            //
            // savaTempletMenu
            //
            this.savaTempletMenu.Name = "savaTempletMenu";
            this.savaTempletMenu.Size = new System.Drawing.Size(180, 22);
            this.savaTempletMenu.Text = "保存为户型模板";
            this.savaTempletMenu.Click += new System.EventHandler(this.savaTempletMenu_Click);
            //
            // tssRoom1
            //
            this.tssRoom1.Name = "tssRoom1";
            this.tssRoom1.Size = new System.Drawing.Size(177, 6);
            //
            // delIndoorWall
            //
            this.delIndoorWall.Name = "delIndoorWall";
            this.delIndoorWall.Size = new System.Drawing.Size(180, 22);
            this.delIndoorWall.Text = "删除内墙";
            this.delIndoorWall.Click += new System.EventHandler(this.delIndoorWall_Click);
            //
            // changeIndoorWall
            //
            this.changeIndoorWall.Name = "changeIndoorWall";
            this.changeIndoorWall.Size = new System.Drawing.Size(180, 22);
            this.changeIndoorWall.Text = "内墙转虚拟分区";
            this.changeIndoorWall.Click += new System.EventHandler(this.changeIndoorWall_Click);
            //
            // tsmiOWalltoIWall
            //
            this.tsmiOWalltoIWall.Name = "tsmiOWalltoIWall";
            this.tsmiOWalltoIWall.Size = new System.Drawing.Size(180, 22);
            this.tsmiOWalltoIWall.Text = "外墙转内墙";
            this.tsmiOWalltoIWall.Click += new System.EventHandler(this.tsmiOWalltoIWall_Click);
            //
            // tssRoom2
            //
            this.tssRoom2.Name = "tssRoom2";
            this.tssRoom2.Size = new System.Drawing.Size(177, 6);
            //
            // windowDetailMenu
            //
            this.windowDetailMenu.Name = "windowDetailMenu";
            this.windowDetailMenu.Size = new System.Drawing.Size(180, 22);
            this.windowDetailMenu.Text = "窗户属性";
            this.windowDetailMenu.Click += new System.EventHandler(this.windowDetailMenu_Click);
            //
            // windowDeleteMenu
            //
            this.windowDeleteMenu.Name = "windowDeleteMenu";
            this.windowDeleteMenu.Size = new System.Drawing.Size(180, 22);
            this.windowDeleteMenu.Text = "删除窗户";
            this.windowDeleteMenu.Click += new System.EventHandler(this.windowDeleteMenu_Click);
            //
            // doorResetDirMenu
            //
            this.doorResetDirMenu.Name = "doorResetDirMenu";
            this.doorResetDirMenu.Size = new System.Drawing.Size(180, 22);
            this.doorResetDirMenu.Text = "门反向";
            this.doorResetDirMenu.Click += new System.EventHandler(this.doorResetDirMenu_Click);
            //
            // doorDeleteMenu
            //
            this.doorDeleteMenu.Name = "doorDeleteMenu";
            this.doorDeleteMenu.Size = new System.Drawing.Size(180, 22);
            this.doorDeleteMenu.Text = "删除门";
            this.doorDeleteMenu.Click += new System.EventHandler(this.doorDeleteMenu_Click);
            //
            // cmRoomOp2
            //
            this.cmRoomOp2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pasteMenu});
            this.cmRoomOp2.Name = "cmRoomOp2";
            this.cmRoomOp2.Size = new System.Drawing.Size(181, 26);
            //
            // pasteMenu
            //
            this.pasteMenu.Name = "pasteMenu";
            this.pasteMenu.Size = new System.Drawing.Size(180, 22);
            this.pasteMenu.Text = "粘贴房间";
            this.pasteMenu.Click += new System.EventHandler(this.pasteMenu_Click);
            //
            // cmIDACOp
            //
            this.cmIDACOp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ACDetailMenu,
            this.ACPicMenu,
            this.ACDeleteMenu});
            this.cmIDACOp.Name = "cmIDACOp";
            this.cmIDACOp.Size = new System.Drawing.Size(181, 70);
            //
            // ACDetailMenu
            //
            this.ACDetailMenu.Name = "ACDetailMenu";
            this.ACDetailMenu.Size = new System.Drawing.Size(180, 22);
            this.ACDetailMenu.Text = "室内机属性";
            this.ACDetailMenu.Click += new System.EventHandler(this.ACDetailMenu_Click);
            //
            // ACPicMenu
            //
            this.ACPicMenu.Name = "ACPicMenu";
            this.ACPicMenu.Size = new System.Drawing.Size(180, 22);
            this.ACPicMenu.Text = "部件图片";
            this.ACPicMenu.Click += new System.EventHandler(this.ACPicMenu_Click);
            //
            // ACDeleteMenu
            //
            this.ACDeleteMenu.Name = "ACDeleteMenu";
            this.ACDeleteMenu.Size = new System.Drawing.Size(180, 22);
            this.ACDeleteMenu.Text = "删除室内机";
            this.ACDeleteMenu.Click += new System.EventHandler(this.ACDeleteMenu_Click);
            //
            // cmODACOp
            //
            this.cmODACOp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ODACDetailMenu,
            this.ODACPicMenu,
            this.ODACDeleteMenu});
            this.cmODACOp.Name = "cmODACOp";
            this.cmODACOp.Size = new System.Drawing.Size(181, 70);
            //
            // ODACDetailMenu
            //
            this.ODACDetailMenu.Name = "ODACDetailMenu";
            this.ODACDetailMenu.Size = new System.Drawing.Size(180, 22);
            this.ODACDetailMenu.Text = "室外机属性";
            this.ODACDetailMenu.Click += new System.EventHandler(this.ODACDetailMenu_Click);
            //
            // ODACPicMenu
            //
            this.ODACPicMenu.Name = "ODACPicMenu";
            this.ODACPicMenu.Size = new System.Drawing.Size(180, 22);
            this.ODACPicMenu.Text = "部件图片";
            this.ODACPicMenu.Click += new System.EventHandler(this.ODACPicMenu_Click);
            //
            // ODACDeleteMenu
            //
            this.ODACDeleteMenu.Name = "ODACDeleteMenu";
            this.ODACDeleteMenu.Size = new System.Drawing.Size(180, 22);
            this.ODACDeleteMenu.Text = "删除室外机";
            this.ODACDeleteMenu.Click += new System.EventHandler(this.ODACDeleteMenu_Click);
            //
            // cmBranchOp
            //
            this.cmBranchOp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.branchDetailMenu,
            this.branchPicMenu,
            this.branchCopyMenu,
            this.branchDeleteMenu});
            this.cmBranchOp.Name = "cmBranchOp";
            this.cmBranchOp.Size = new System.Drawing.Size(181, 92);
            //
            // branchDetailMenu
            //
            this.branchDetailMenu.Name = "branchDetailMenu";
            this.branchDetailMenu.Size = new System.Drawing.Size(180, 22);
            this.branchDetailMenu.Text = "分歧管属性";
            this.branchDetailMenu.Click += new System.EventHandler(this.branchDetailMenu_Click);
            //
            // branchPicMenu
            //
            this.branchPicMenu.Name = "branchPicMenu";
            this.branchPicMenu.Size = new System.Drawing.Size(180, 22);
            this.branchPicMenu.Text = "部件图片";
            this.branchPicMenu.Click += new System.EventHandler(this.branchPicMenu_Click);
            //
            // branchCopyMenu
            //
            this.branchCopyMenu.Name = "branchCopyMenu";
            this.branchCopyMenu.Size = new System.Drawing.Size(180, 22);
            this.branchCopyMenu.Text = "复制分歧管";
            this.branchCopyMenu.Click += new System.EventHandler(this.branchCopyMenu_Click);
            //
            // branchDeleteMenu
            //
            this.branchDeleteMenu.Name = "branchDeleteMenu";
            this.branchDeleteMenu.Size = new System.Drawing.Size(180, 22);
            this.branchDeleteMenu.Text = "删除分歧管";
            this.branchDeleteMenu.Click += new System.EventHandler(this.branchDeleteMenu_Click);
            //
            // cmdBranchOp2
            //
            this.cmdBranchOp2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.branchPaste});
            this.cmdBranchOp2.Name = "cmdBranchOp2";
            this.cmdBranchOp2.Size = new System.Drawing.Size(181, 26);
            //
            // branchPaste
            //
            this.branchPaste.Name = "branchPaste";
            this.branchPaste.Size = new System.Drawing.Size(180, 22);
            this.branchPaste.Text = "粘贴分歧管";
            this.branchPaste.Click += new System.EventHandler(this.branchPaste_Click);
            //
            // cmConLineOp
            //
            this.cmConLineOp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectLineDeleteMenu});
            this.cmConLineOp.Name = "cmConLineOp";
            this.cmConLineOp.Size = new System.Drawing.Size(181, 26);
            //
            // connectLineDeleteMenu
            //
            this.connectLineDeleteMenu.Name = "connectLineDeleteMenu";
            this.connectLineDeleteMenu.Size = new System.Drawing.Size(180, 22);
            this.connectLineDeleteMenu.Text = "删除连接线";
            this.connectLineDeleteMenu.Click += new System.EventHandler(this.connectLineDeleteMenu_Click);
            //
            // cmModeConvertUnit
            //
            this.cmModeConvertUnit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCopyModeConverter,
            this.modeConvertDeleteMenu});
            this.cmModeConvertUnit.Name = "cmModeConvertUnit";
            this.cmModeConvertUnit.Size = new System.Drawing.Size(181, 48);
            //
            // tsmiCopyModeConverter
            //
            this.tsmiCopyModeConverter.Name = "tsmiCopyModeConverter";
            this.tsmiCopyModeConverter.Size = new System.Drawing.Size(180, 22);
            this.tsmiCopyModeConverter.Text = "复制模式转换器";
            this.tsmiCopyModeConverter.Click += new System.EventHandler(this.tsmiCopyModeConverter_Click);
            //
            // modeConvertDeleteMenu
            //
            this.modeConvertDeleteMenu.Name = "modeConvertDeleteMenu";
            this.modeConvertDeleteMenu.Size = new System.Drawing.Size(180, 22);
            this.modeConvertDeleteMenu.Text = "删除模式转换器";
            this.modeConvertDeleteMenu.Click += new System.EventHandler(this.deleteModeConverter);
            //
            // cmdModeConvertOp2
            //
            this.cmdModeConvertOp2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modeConvertPaste});
            this.cmdModeConvertOp2.Name = "cmdModeConvertOp2";
            this.cmdModeConvertOp2.Size = new System.Drawing.Size(181, 26);
            //
            // modeConvertPaste
            //
            this.modeConvertPaste.Name = "modeConvertPaste";
            this.modeConvertPaste.Size = new System.Drawing.Size(180, 22);
            this.modeConvertPaste.Text = "粘贴模式转换器";
            this.modeConvertPaste.Click += new System.EventHandler(this.modeConvertPaste_Click);
            //
            // cmUndoRedo
            //
            this.cmUndoRedo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiUndo,
            this.tsmiRedo,
            this.tssUndo1,
            this.cmNSPoint});
            this.cmUndoRedo.Name = "cmUndoRedo";
            this.cmUndoRedo.Size = new System.Drawing.Size(181, 92);
            //
            // tsmiUndo
            //
            this.tsmiUndo.Name = "tsmiUndo";
            this.tsmiUndo.Size = new System.Drawing.Size(180, 22);
            this.tsmiUndo.Text = "撤销";
            this.tsmiUndo.Click += new System.EventHandler(this.tsmiUndo_Click);
            //
            // tsmiRedo
            //
            this.tsmiRedo.Name = "tsmiRedo";
            this.tsmiRedo.Size = new System.Drawing.Size(180, 22);
            this.tsmiRedo.Text = "重做";
            this.tsmiRedo.Click += new System.EventHandler(this.tsmiRedo_Click);
            //
            // tssUndo1
            //
            this.tssUndo1.Name = "tssUndo1";
            this.tssUndo1.Size = new System.Drawing.Size(177, 6);
            //
            // cmNSPoint
            //
            this.cmNSPoint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmNSPoint0,
            this.cmNSPoint45,
            this.cmNSPoint90,
            this.cmNSPoint135,
            this.cmNSPoint180,
            this.cmNSPoint225,
            this.cmNSPoint270,
            this.cmNSPoint315});
            this.cmNSPoint.Name = "cmNSPoint";
            this.cmNSPoint.Size = new System.Drawing.Size(180, 22);
            this.cmNSPoint.Text = "指北针方向";
            //
            // cmNSPoint0
            //
            this.cmNSPoint0.Name = "cmNSPoint0";
            this.cmNSPoint0.Size = new System.Drawing.Size(180, 22);
            this.cmNSPoint0.Text = "0°";
            this.cmNSPoint0.Click += new System.EventHandler(this.cmNSPoint0_Click);
            //
            // cmNSPoint45
            //
            this.cmNSPoint45.Name = "cmNSPoint45";
            this.cmNSPoint45.Size = new System.Drawing.Size(180, 22);
            this.cmNSPoint45.Text = "45°";
            this.cmNSPoint45.Click += new System.EventHandler(this.cmNSPoint45_Click);
            //
            // cmNSPoint90
            //
            this.cmNSPoint90.Name = "cmNSPoint90";
            this.cmNSPoint90.Size = new System.Drawing.Size(180, 22);
            this.cmNSPoint90.Text = "90°";
            this.cmNSPoint90.Click += new System.EventHandler(this.cmNSPoint90_Click);
            //
            // cmNSPoint135
            //
            this.cmNSPoint135.Name = "cmNSPoint135";
            this.cmNSPoint135.Size = new System.Drawing.Size(180, 22);
            this.cmNSPoint135.Text = "135°";
            this.cmNSPoint135.Click += new System.EventHandler(this.cmNSPoint135_Click);
            //
            // cmNSPoint180
            //
            this.cmNSPoint180.Name = "cmNSPoint180";
            this.cmNSPoint180.Size = new System.Drawing.Size(180, 22);
            this.cmNSPoint180.Text = "180°";
            this.cmNSPoint180.Click += new System.EventHandler(this.cmNSPoint180_Click);
            //
            // cmNSPoint225
            //
            this.cmNSPoint225.Name = "cmNSPoint225";
            this.cmNSPoint225.Size = new System.Drawing.Size(180, 22);
            this.cmNSPoint225.Text = "225°";
            this.cmNSPoint225.Click += new System.EventHandler(this.cmNSPoint225_Click);
            //
            // cmNSPoint270
            //
            this.cmNSPoint270.Name = "cmNSPoint270";
            this.cmNSPoint270.Size = new System.Drawing.Size(180, 22);
            this.cmNSPoint270.Text = "270°";
            this.cmNSPoint270.Click += new System.EventHandler(this.cmNSPoint270_Click);
            //
            // cmNSPoint315
            //
            this.cmNSPoint315.Name = "cmNSPoint315";
            this.cmNSPoint315.Size = new System.Drawing.Size(180, 22);
            this.cmNSPoint315.Text = "315°";
            this.cmNSPoint315.Click += new System.EventHandler(this.cmNSPoint315_Click);
            //
            // kcmDelTemplet
            //
            this.kcmDelTemplet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteTempletMenu,
            this.RenameTempletMenu,
            this.tssTemplet1,
            this.sentTempletMenu,
            this.LoadTempletMenu,
            this.CheckTempleOkMenu,
            this.CheckTempleNoMenu});
            this.kcmDelTemplet.Name = "kcmDelTemplet";
            this.kcmDelTemplet.Size = new System.Drawing.Size(181, 158);
            //
            // deleteTempletMenu
            //
            this.deleteTempletMenu.Name = "deleteTempletMenu";
            this.deleteTempletMenu.Size = new System.Drawing.Size(180, 22);
            this.deleteTempletMenu.Text = "删除户型";
            this.deleteTempletMenu.Click += new System.EventHandler(this.deleteTempletMenu_Click);
            //
            // RenameTempletMenu
            //
            this.RenameTempletMenu.Name = "RenameTempletMenu";
            this.RenameTempletMenu.Size = new System.Drawing.Size(180, 22);
            this.RenameTempletMenu.Text = "重命名户型";
            this.RenameTempletMenu.Click += new System.EventHandler(this.RenameTempletMenu_Click);
            //
            // tssTemplet1
            //
            this.tssTemplet1.Name = "tssTemplet1";
            this.tssTemplet1.Size = new System.Drawing.Size(177, 6);
            //
            // sentTempletMenu
            //
            this.sentTempletMenu.Name = "sentTempletMenu";
            this.sentTempletMenu.Size = new System.Drawing.Size(180, 22);
            this.sentTempletMenu.Text = "上传户型";
            this.sentTempletMenu.Click += new System.EventHandler(this.sentTempletMenu_Click);
            //
            // LoadTempletMenu
            //
            this.LoadTempletMenu.Name = "LoadTempletMenu";
            this.LoadTempletMenu.Size = new System.Drawing.Size(180, 22);
            this.LoadTempletMenu.Text = "下载户型";
            this.LoadTempletMenu.Click += new System.EventHandler(this.LoadTempletMenu_Click);
            //
            // CheckTempleOkMenu
            //
            this.CheckTempleOkMenu.Name = "CheckTempleOkMenu";
            this.CheckTempleOkMenu.Size = new System.Drawing.Size(180, 22);
            this.CheckTempleOkMenu.Text = "审核通过";
            this.CheckTempleOkMenu.Click += new System.EventHandler(this.CheckTempleOkMenu_Click);
            //
            // CheckTempleNoMenu
            //
            this.CheckTempleNoMenu.Name = "CheckTempleNoMenu";
            this.CheckTempleNoMenu.Size = new System.Drawing.Size(180, 22);
            this.CheckTempleNoMenu.Text = "审核不通过";
            this.CheckTempleNoMenu.Click += new System.EventHandler(this.CheckTempleNoMenu_Click);
            //
            // timer1
            //
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // timer3
            //
            this.timer3.Interval = 100;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            //
            // timerMsg
            //
            this.timerMsg.Interval = 120;
            this.timerMsg.Tick += new System.EventHandler(this.timerMsg_Tick);
            //
            // ilSelect
            //
            this.ilSelect.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilSelect.ImageSize = new System.Drawing.Size(50, 50);
            this.ilSelect.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlTool);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.kryptonPanel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商用选型软件";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
            this.Resize += new System.EventHandler(this.FrmMain_Resize);
            this.kryptonPanel3.ResumeLayout(false);
            this.kryptonPanel3.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pnlTool.ResumeLayout(false);
            this.pnlTool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUndo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRedo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDownProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheckOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheckNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxGallery)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.kcmFloor.ResumeLayout(false);
            this.cmProjectTree.ResumeLayout(false);
            this.cmRoomOp.ResumeLayout(false);
            this.cmRoomOp2.ResumeLayout(false);
            this.cmIDACOp.ResumeLayout(false);
            this.cmODACOp.ResumeLayout(false);
            this.cmBranchOp.ResumeLayout(false);
            this.cmdBranchOp2.ResumeLayout(false);
            this.cmConLineOp.ResumeLayout(false);
            this.cmModeConvertUnit.ResumeLayout(false);
            this.cmdModeConvertOp2.ResumeLayout(false);
            this.cmUndoRedo.ResumeLayout(false);
            this.kcmDelTemplet.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel kryptonPanel3;
        private System.Windows.Forms.Button btnSmall;
        private System.Windows.Forms.Button btnScale;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.CheckBox kchbNotes;
        private System.Windows.Forms.Label ProjBookklb;
        private System.Windows.Forms.Label PeolpeNumkbl;
        private System.Windows.Forms.Label kblMsgTitle;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiProjectManager;
        private System.Windows.Forms.ToolStripMenuItem kcmProjectNew;
        private System.Windows.Forms.ToolStripMenuItem kcmProjectOpen;
        private System.Windows.Forms.ToolStripMenuItem kcmProjectOpenLast;
        private System.Windows.Forms.ToolStripMenuItem kcmProjectSave;
        private System.Windows.Forms.ToolStripSeparator tssProject1;
        private System.Windows.Forms.ToolStripMenuItem kcmProjectEdit;
        private System.Windows.Forms.ToolStripMenuItem kcmProjectFastSelect;
        private System.Windows.Forms.ToolStripSeparator tssProject2;
        private System.Windows.Forms.ToolStripMenuItem kdbFloor;
        private System.Windows.Forms.ContextMenuStrip kcmFloor;
        private System.Windows.Forms.ToolStripMenuItem kcmFloorNew;
        private System.Windows.Forms.ToolStripMenuItem kcmFloorEdit;
        private System.Windows.Forms.ToolStripMenuItem kcmFloorCopy;
        private System.Windows.Forms.ToolStripMenuItem kcmFloorDelete;
        private System.Windows.Forms.ToolStripSeparator tssFloor1;
        private System.Windows.Forms.ToolStripMenuItem kcmFloorSave;
        private System.Windows.Forms.ToolStripSeparator tssProject3;
        private System.Windows.Forms.ToolStripMenuItem UploadProjectFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator tssProject4;
        private System.Windows.Forms.ToolStripMenuItem tsmiClose;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.ToolStripMenuItem tsBtnTempleKu;
        private System.Windows.Forms.ToolStripMenuItem kBtnTempleKu;
        private System.Windows.Forms.ToolStripMenuItem kdbTemplet;
        private System.Windows.Forms.ToolStripMenuItem kcmTempletOpen;
        private System.Windows.Forms.ToolStripMenuItem kcmTempletSave;
        private System.Windows.Forms.ToolStripMenuItem tstbSelectCalc;
        private System.Windows.Forms.ToolStripMenuItem kbBurthenCalc;
        private System.Windows.Forms.ToolStripMenuItem ktbSelectCalc;
        private System.Windows.Forms.ToolStripMenuItem 快速连接竖线ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiSpec;
        private System.Windows.Forms.ToolStripMenuItem tsMateriakBtn;
        private System.Windows.Forms.ToolStripMenuItem MateriakBtn;
        private System.Windows.Forms.ToolStripMenuItem kcmToolMaterial;
        private System.Windows.Forms.ToolStripMenuItem kcmToolPrice;
        private System.Windows.Forms.ToolStripMenuItem tsbtnReportExport;
        private System.Windows.Forms.ToolStripMenuItem btnReportExport;
        private System.Windows.Forms.ToolStripMenuItem btnDetail;
        private System.Windows.Forms.ToolStripMenuItem 配件清单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 测试出图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiCentralControl;
        private System.Windows.Forms.ToolStripMenuItem tsmiSystem;
        private System.Windows.Forms.ToolStripMenuItem tsmiRegional;
        private System.Windows.Forms.ToolStripMenuItem tsmiRoomEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetting;
        private System.Windows.Forms.ToolStripMenuItem 参数设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AttibuteSetingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ParameterToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator tssSetting1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiRecommendIdu;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmBuilding;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmDesignCondition;
        private System.Windows.Forms.ToolStripSeparator tssSetting2;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmOUDAndIDUTube;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmBranchModel;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmBreaker;
        private System.Windows.Forms.ToolStripMenuItem tsmiIdacControllerList;
        private System.Windows.Forms.ToolStripSeparator tssSetting3;
        private System.Windows.Forms.ToolStripMenuItem 外机静压维护ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 系列静压维护ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 内机静压高低顺序维护ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiNewWind;
        private System.Windows.Forms.ToolStripSeparator tssSetting4;
        private System.Windows.Forms.ToolStripMenuItem 修正系数ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 内机修正系数ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrostingCoefficient;
        private System.Windows.Forms.ToolStripMenuItem tsmiHeatingMatch;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmCalculateParameter;
        private System.Windows.Forms.ToolStripMenuItem tsMetricToIntch;
        private System.Windows.Forms.ToolStripMenuItem tsmiTool;
        private System.Windows.Forms.ToolStripMenuItem kcmToolOption;
        private System.Windows.Forms.ToolStripMenuItem kcmUnitSetting;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmOptions;
        private System.Windows.Forms.ToolStripMenuItem kcmToolInterfaceSet;
        private System.Windows.Forms.ToolStripMenuItem tsmiFrmlangeuage;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
        private System.Windows.Forms.ToolStripMenuItem kcmHelpDoc;
        private System.Windows.Forms.ToolStripMenuItem kcmHelpUpdate;
        private System.Windows.Forms.ToolStripMenuItem kcmHelpSubmitQues;
        private System.Windows.Forms.ToolStripMenuItem kcmNotices;
        private System.Windows.Forms.ToolStripMenuItem kcmBooklist;
        private System.Windows.Forms.ToolStripSeparator tssAbout1;
        private System.Windows.Forms.ToolStripMenuItem kcmHelpUserInfo;
        private System.Windows.Forms.ToolStripMenuItem kcmtGroups;
        private System.Windows.Forms.ToolStripMenuItem kcmtOrder;
        private System.Windows.Forms.ToolStripSeparator tssAbout2;
        private System.Windows.Forms.ToolStripMenuItem kcmHelpAbout;
        private System.Windows.Forms.Panel pnlTool;
        private System.Windows.Forms.PictureBox picUndo;
        private System.Windows.Forms.PictureBox picRedo;
        private System.Windows.Forms.PictureBox picDelete;
        private System.Windows.Forms.Label lblProject;
        private System.Windows.Forms.PictureBox picDownProject;
        private System.Windows.Forms.PictureBox picCheckOk;
        private System.Windows.Forms.PictureBox picCheckNo;
        private System.Windows.Forms.Button btnopenError;
        private System.Windows.Forms.CheckBox RoomkChkBox;
        private System.Windows.Forms.CheckBox ACkChkBox;
        private System.Windows.Forms.CheckBox ModelkChkBox;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.TreeView ktvProjectInfo;
        private System.Windows.Forms.Button btnRoom;
        private System.Windows.Forms.Button btnAC;
        private System.Windows.Forms.PictureBox picBoxGallery;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnl_Button;
        private System.Windows.Forms.Panel pnl_Room;
        private VALVAFEN.UIUtil.DoubleBufferPanel panel1;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.ContextMenuStrip cmProjectTree;
        private System.Windows.Forms.ToolStripMenuItem renameSystem;
        private System.Windows.Forms.ToolStripMenuItem copySystem;
        private System.Windows.Forms.ToolStripMenuItem deleteSystem;
        private System.Windows.Forms.ContextMenuStrip cmRoomOp;
        private System.Windows.Forms.ToolStripMenuItem detailMenu;
        private System.Windows.Forms.ToolStripMenuItem copyMenu;
        private System.Windows.Forms.ToolStripMenuItem roomLockMenu;
        private System.Windows.Forms.ToolStripMenuItem deleteMenu;
        private System.Windows.Forms.ToolStripMenuItem savaTempletMenu;
        private System.Windows.Forms.ToolStripSeparator tssRoom1;
        private System.Windows.Forms.ToolStripMenuItem delIndoorWall;
        private System.Windows.Forms.ToolStripMenuItem changeIndoorWall;
        private System.Windows.Forms.ToolStripMenuItem tsmiOWalltoIWall;
        private System.Windows.Forms.ToolStripSeparator tssRoom2;
        private System.Windows.Forms.ToolStripMenuItem windowDetailMenu;
        private System.Windows.Forms.ToolStripMenuItem windowDeleteMenu;
        private System.Windows.Forms.ToolStripMenuItem doorResetDirMenu;
        private System.Windows.Forms.ToolStripMenuItem doorDeleteMenu;
        private System.Windows.Forms.ContextMenuStrip cmRoomOp2;
        private System.Windows.Forms.ToolStripMenuItem pasteMenu;
        private System.Windows.Forms.ContextMenuStrip cmIDACOp;
        private System.Windows.Forms.ToolStripMenuItem ACDetailMenu;
        private System.Windows.Forms.ToolStripMenuItem ACPicMenu;
        private System.Windows.Forms.ToolStripMenuItem ACDeleteMenu;
        private System.Windows.Forms.ContextMenuStrip cmODACOp;
        private System.Windows.Forms.ToolStripMenuItem ODACDetailMenu;
        private System.Windows.Forms.ToolStripMenuItem ODACPicMenu;
        private System.Windows.Forms.ToolStripMenuItem ODACDeleteMenu;
        private System.Windows.Forms.ContextMenuStrip cmBranchOp;
        private System.Windows.Forms.ToolStripMenuItem branchDetailMenu;
        private System.Windows.Forms.ToolStripMenuItem branchPicMenu;
        private System.Windows.Forms.ToolStripMenuItem branchCopyMenu;
        private System.Windows.Forms.ToolStripMenuItem branchDeleteMenu;
        private System.Windows.Forms.ContextMenuStrip cmdBranchOp2;
        private System.Windows.Forms.ToolStripMenuItem branchPaste;
        private System.Windows.Forms.ContextMenuStrip cmConLineOp;
        private System.Windows.Forms.ToolStripMenuItem connectLineDeleteMenu;
        private System.Windows.Forms.ContextMenuStrip cmModeConvertUnit;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopyModeConverter;
        private System.Windows.Forms.ToolStripMenuItem modeConvertDeleteMenu;
        private System.Windows.Forms.ContextMenuStrip cmdModeConvertOp2;
        private System.Windows.Forms.ToolStripMenuItem modeConvertPaste;
        private System.Windows.Forms.ContextMenuStrip cmUndoRedo;
        private System.Windows.Forms.ToolStripMenuItem tsmiUndo;
        private System.Windows.Forms.ToolStripMenuItem tsmiRedo;
        private System.Windows.Forms.ToolStripSeparator tssUndo1;
        private System.Windows.Forms.ToolStripMenuItem cmNSPoint;
        private System.Windows.Forms.ToolStripMenuItem cmNSPoint0;
        private System.Windows.Forms.ToolStripMenuItem cmNSPoint45;
        private System.Windows.Forms.ToolStripMenuItem cmNSPoint90;
        private System.Windows.Forms.ToolStripMenuItem cmNSPoint135;
        private System.Windows.Forms.ToolStripMenuItem cmNSPoint180;
        private System.Windows.Forms.ToolStripMenuItem cmNSPoint225;
        private System.Windows.Forms.ToolStripMenuItem cmNSPoint270;
        private System.Windows.Forms.ToolStripMenuItem cmNSPoint315;
        private System.Windows.Forms.ContextMenuStrip kcmDelTemplet;
        private System.Windows.Forms.ToolStripMenuItem deleteTempletMenu;
        private System.Windows.Forms.ToolStripMenuItem RenameTempletMenu;
        private System.Windows.Forms.ToolStripSeparator tssTemplet1;
        private System.Windows.Forms.ToolStripMenuItem sentTempletMenu;
        private System.Windows.Forms.ToolStripMenuItem LoadTempletMenu;
        private System.Windows.Forms.ToolStripMenuItem CheckTempleOkMenu;
        private System.Windows.Forms.ToolStripMenuItem CheckTempleNoMenu;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Timer timerMsg;
        private System.Windows.Forms.ImageList ilSelect;

        // 以下控件在运行时创建 (CreateShowAllPanel / CreateListPanel)
        private VALVAFEN.UIUtil.DoubleBufferPanel panelShowAll;
        private VALVAFEN.UIUtil.DoubleBufferPanel panelList;
        private VALVAFEN.UIUtil.MyListView listViewControl;
        private VALVAFEN.UIUtil.MyListView listViewControl2;

        /// <summary>
        /// 撤销管理器(当前系统)
        /// </summary>
        private VALVAFEN.UndoSupport.UndoManager m_undoManager;

        /// <summary>
        /// 鼠标上一次的位置
        /// </summary>
        private System.Drawing.Point pOldMouse;
        /// <summary>
        /// 移动开始时的位置(撤销用)
        /// </summary>
        private System.Drawing.Point startMove;
        /// <summary>
        /// 框选的起点和终点
        /// </summary>
        private System.Drawing.Point startFrameChoosePoint;
        private System.Drawing.Point endFrameChoosePoint;
        /// <summary>
        /// 移动主界面时鼠标相对主界面的座标
        /// </summary>
        private System.Drawing.Point formPoint;
        /// <summary>
        /// 标签是否为宽度标签
        /// </summary>
        private bool isWidthTickMark;
        /// <summary>
        /// 当前登录用户
        /// </summary>
        private DranoRen.ServiceEntity.MyUser myUser;
        /// <summary>
        /// 鼠标点击测试消息
        /// </summary>
        private const int WM_NCHITTEST = 0x84;
    }
}
