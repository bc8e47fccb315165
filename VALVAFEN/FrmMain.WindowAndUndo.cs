/*
 * Handles the main form's borderless window behaviour, the collapsible device-list panel, the
 * drawing-area scroll bars, and undo and redo. Edge resizing happens in WndProc, and the title-bar
 * buttons close, maximize or minimize the form. The scroll bars are sized from the current floor's
 * far points; scrolling converts bar steps into pixel offsets that are passed to DrawRoomUnit. The
 * list toggle strip and list panel are positioned from panel1's size and shifted when the vertical
 * bar shows. Moves are recorded as MoveCommand objects with this form as handler, and Undo and
 * Redo dispatch each command type to its own perform method before refreshing the layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.Draw;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.UndoSupport;
using VALVAFEN.UIUtil;
using GarsaLin.Common;
namespace VALVAFEN
{
    /// <summary>
    /// FrmMain主窗口的功能性方法实现
    /// </summary>
    public partial class FrmMain : Form,IUndoHandler
    {
        /// <summary>
        /// 窗口大小控制。
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Any exception while handling a window message is shown and logged, not rethrown, so
            // one failed message does not end the message loop.
            try
            {
                switch (m.Msg)
                {
                    case WM_NCHITTEST:
                        // The default handler runs first so that m.Result holds the normal
                        // hit-test answer before it is adjusted.
                        base.WndProc(ref m);

                        if (this.DesignMode)
                            return;
                        // Only a plain client-area answer (HTCLIENT, 1) is remapped, so real
                        // caption or button hits keep their normal result.
                        if ((int)m.Result == 0x01)
                        {
                            // Corners are tested before edges so the 5-pixel corner squares win.
                            // With Left 100 and Width 800, a cursor at X 897 falls in the right
                            // band because 897 >= 100 + 800 - 5 = 895.
                            if (Cursor.Position.X <= this.Left + 5 &&
                                Cursor.Position.Y <= this.Top + 5)
                            {
                                // Win32 hit-test code for the top-left corner, which makes Windows
                                // run a diagonal resize from that corner.
                                m.Result = (IntPtr)(13);
                            }
                            else if (Cursor.Position.X >= this.Left + this.Width - 5 &&
                                Cursor.Position.Y <= this.Top + 5)
                            {
                                // Top-right corner hit-test code.
                                m.Result = (IntPtr)(14);
                            }
                            else if (Cursor.Position.X <= this.Left + 5 &&
                                Cursor.Position.Y >= this.Top + this.Height - 5)
                            {
                                // Bottom-left corner hit-test code.
                                m.Result = (IntPtr)(16);
                            }
                            else if (Cursor.Position.X >= this.Left + this.Width - 5 &&
                                Cursor.Position.Y >= this.Top + this.Height - 5)
                            {
                                // Bottom-right corner hit-test code.
                                m.Result = (IntPtr)(17);
                            }
                            else if (Cursor.Position.X <= this.Left + 5)
                            {
                                // Left edge hit-test code, used only when no corner matched.
                                m.Result = (IntPtr)(10);
                            }
                            else if (Cursor.Position.X >= this.Left + this.Width - 5)
                            {
                                // Right edge hit-test code.
                                m.Result = (IntPtr)(11);
                            }
                            else if (Cursor.Position.Y <= this.Top + 5)
                            {
                                // Top edge hit-test code.
                                m.Result = (IntPtr)(12);
                            }
                            else if (Cursor.Position.Y >= this.Top + this.Height - 5)
                            {
                                // Bottom edge hit-test code.
                                m.Result = (IntPtr)(15);
                            }
                        }
                        break;

                    default:
                        base.WndProc(ref m);
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("创建主窗口界面时出错.", "提示");
                Logger.Write("FrmMain类中创建主窗口界面时出现错误,WndProc(ref Message m)." + ex.ToString());
            }
        }//窗口大小改变控制。
        
        /// <summary>
        /// 退出。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The method ends through the finally block, so the user-state update below runs in
            // every branch, including when closing is cancelled or fails.
            try
            {
                // With no work loaded there is nothing to save, so the form closes without
                // prompting.
                if (currWork == null)
                {
                    this.Close();
                }
                else
                {
                    bool tfClear = false;
                    // The current project and floor are kept because the loop reassigns
                    // currProject, and both are put back if the user cancels.
                    VALVAFEN.Project.ProjectInfo tmpNowProject = currProject;
                    Floor tmpFloor = currChooseFloor;
                    // An empty project collection counts as permission to close.
                    if (currWork.AllProject.Count > 0)
                    {
                        // Null entries are skipped. Each remaining project gets its own
                        // Yes/No/Cancel prompt, so several open projects mean several prompts.
                        foreach (ProjectInfo proj in currWork.AllProject.Values)
                        {
                            if (proj == null)
                            {
                                continue;
                            }

                            // The project being asked about is made current before the prompt and
                            // before the save handler is called with null arguments.
                            currProject = proj;
                            string t1 = Localization.GetShonMsg("23017");

                            string t = t1;
                            DialogResult dr0p = MessageBox.Show(t, Localization.GetShonMsg("2000"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                            // Yes saves this project and then continues to the next one.
                            if (dr0p == DialogResult.Yes)
                            {
                                kcmProjectSave_Click(null, null);
                                tfClear = true;
                            }
                            else if (dr0p == DialogResult.No)
                            {
                                // No moves on without saving.
                                tfClear = true;
                            }
                            else
                            {
                                // Cancel stops the loop at once, and the form stays open even if
                                // earlier projects were already saved.
                                tfClear = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        tfClear = true;
                    }

                    // tfClear ends true only if every project was answered Yes or No, or if there
                    // were no projects.
                    if (tfClear ==true)
                    {
                        Close();
                    }
                    else
                    {
                        // The close was cancelled, so the selection the user had before the
                        // prompts is restored.
                        currProject = tmpNowProject;
                        currChooseFloor = tmpFloor;
                    }
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show("退出程序时有问题.", "提示");
                Logger.Write("FrmMain类中退出程序时不联网部分异常,btnClose_Click()." + ex.ToString());
            }
            finally
            {
                // This call is in finally, so it runs after a close, after a cancel, and after an
                // exception alike.
                CommonInfo.UpdateSoftwareUserState(false);
            }
        }

        /// <summary>
        /// 最大化窗口。
        /// </summary>
        private void btnScale_Click(object sender, EventArgs e)
        {
            try {
            // The form counts as maximized when its size equals the primary screen's working area,
            // so this button toggles between that size and sizeFrmBarbarism.
            if (Size == Screen.PrimaryScreen.WorkingArea.Size)
            {
                // The restored size is centered in the working area. With a 1920x1040 area and a
                // 1200x800 stored size, the location is (360, 120).
                Location = new Point(
                    (Screen.PrimaryScreen.WorkingArea.Size.Width - sizeFrmBarbarism.Width) / 2,
                     (Screen.PrimaryScreen.WorkingArea.Size.Height - sizeFrmBarbarism.Height) / 2
                );

                Size = sizeFrmBarbarism;

                // Both labels are placed from panel1's width after the resize, so their positions
                // track the new drawing-area width in either branch.
                ProjBookklb.Left = panel1.Size.Width + 50;
                PeolpeNumkbl.Left = panel1.Size.Width - 60;

            }
            else
            {
                // Maximizing places the form at the origin and sizes it to the working area, not
                // the full screen, which leaves the taskbar visible.
                Location = new Point(0, 0);
                Size = Screen.PrimaryScreen.WorkingArea.Size;
      
                ProjBookklb.Left = panel1.Size.Width + 50;
                PeolpeNumkbl.Left = panel1.Size.Width - 60;

            }
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中拉伸软件(边框)界面大小时异常,btnScale_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 最小化窗口。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSmall_Click(object sender, EventArgs e)
        {
            try
            {
                WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类中窗口最小化时异常,btnSmall_Click()." + ex.ToString());
            }
        }
        
        /// <summary>
        /// 鼠标双击标题栏时进行判断: 如果是左键双击, 则最大化窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kryptonPanel3_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The toggle runs for any mouse button, because e.Button is not checked here.
            btnScale_Click(null, null);
        }

        /// <summary>
        /// 面板大小改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // The list toggle strip and list panel are placed relative to panel1's right and
                // bottom edges, so they must be repositioned after each size change.
                UpdateShowAllPanel();
            }
            catch (Exception ex)
            {
                Logger.Write("FrmMain类改变面板大小时异常,panel1_SizeChanged()." + ex.ToString());
            }
        }

        /// <summary>
        /// 加载数据显示控件面板。
        /// </summary>
        private void CreateShowAllPanel()
        {
            // The toggle strip is 20 pixels wide, which matches the 20-pixel offset used for it in
            // the closed state of UpdateShowAllPanel.
            panelShowAll = new DoubleBufferPanel();
            //设置大小
            panelShowAll.Size = new Size(20,85);
            //设置颜色
            panelShowAll.BackColor = Color.AliceBlue;
            //为panel添加Click事件
            panelShowAll.Click += new EventHandler(btn_ShowAll_Click);
            // The strip is added to panel1 here. The list panel itself is added and removed later
            // as it is opened and closed.
            panel1.Controls.AddRange(new Control[]{panelShowAll});

            //马上进行数据展示
            isShowAll = false;
            // UpdateShowAllPanel returns early while panelList is null, so the initial placement
            // only happens if CreateListPanel has already run.
            UpdateShowAllPanel();
        }



        
        /// <summary>
        /// 更新数据显示控件面板。
        /// </summary>
        private void UpdateShowAllPanel()
        {
            try
            {
                // Either panel still missing means creation has not finished, and nothing is
                // placed.
                if (panelShowAll == null || panelList == null)
                    return;

                // Both panels sit with their top 500 pixels above panel1's bottom, and the
                // 500-pixel-tall list therefore ends at the bottom edge.
                if (isShowAll)
                {
                    //时候窗口打开中绘图面板的位置
                    panelShowAll.Top = panel1.Size.Height - 500;
                    // Open layout: the 200-wide list sits flush right and the 20-wide strip just
                    // to its left. For a 1000x700 panel1, the strip is at left 780, the list at
                    // left 800, and both have top 200.
                    panelShowAll.Left = panel1.Size.Width - 220;
                    // A visible vertical scroll bar takes about 15 pixels on the right, so both
                    // controls shift left by 15 to stay clear of it.
                    if (vScrollBar1.Visible)
                    {
                        panelShowAll.Left = panel1.Size.Width - 235;
                    }

                    panelList.Top = panel1.Size.Height - 500;
                    panelList.Left = panel1.Size.Width - 200;
                    if (vScrollBar1.Visible)
                    {
                        panelList.Left = panel1.Size.Width - 215;
                    }

                    // The strip's picture is swapped to match the state, loading the image from
                    // the skin folder under the start-up path.
                    panelShowAll.BackgroundImage = Image.FromFile(Application.StartupPath + "/skin/OpenList.png");
                    panel1.Controls.AddRange(new Control[]{panelList});
                }
                else
                {
                    // Closing removes the list from panel1. The strip stays, pinned to the right
                    // edge at width minus 20, or minus 35 with the scroll bar visible.
                    panel1.Controls.Remove(panelList);
                    panelShowAll.Top = panel1.Size.Height - 500;
                    panelShowAll.Left = panel1.Size.Width - 20;
                    if (vScrollBar1.Visible)
                    {
                        panelShowAll.Left = panel1.Size.Width - 35;
                    }

                    panelShowAll.BackgroundImage = Image.FromFile(Application.StartupPath + "/skin/CloseList.png");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("更新设备列表时出错.", "提示");
                Logger.Write("FrmMain类中更新设备列表时出现问题,UpdateShowAllPanel()." + ex.ToString());
            }
        }
        /// <summary>
        /// 创建数据显示列表。
        /// </summary>
        private void CreateListPanel()
        {

            try
            {
                // Layout is suspended while the child controls are built and added, then resumed
                // once at the end.
                this.SuspendLayout();

                //初始化
                panelList = new DoubleBufferPanel();
                // The initial position matches the open layout in UpdateShowAllPanel: top at
                // panel1's height minus 500, left at its width minus 200.
                panelList.Top = panel1.Size.Height - 500;
                panelList.Left = panel1.Size.Width - 200;
                // Inside the 200x500 panel, the first label is at y 0, the first list spans y 25
                // to 245, the second label is at y 250, and the second list spans y 275 to 495.
                panelList.Size = new Size(200, 500);
                panelList.BackColor = Color.AliceBlue;
                #region 
                Label lblNum = new Label();
                lblNum.Location = new Point(0, 0);
                lblNum.Text = Comm.Localization.GetShonMsg("23030");
                lblNum.Size = new Size(100, 20);
                lblNum.ForeColor = Color.FromArgb(98, 98, 98);
                lblNum.Font = new Font("微软雅黑", 10.0F, ((FontStyle.Bold)),
                    GraphicsUnit.Point, ((byte)(134)));

                // The first list goes below the first label, and its text comes from the localized
                // message table.
                listViewControl = new MyListView();
                listViewControl.BackColor = System.Drawing.Color.White;
                listViewControl.Font = new System.Drawing.Font("Arial", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                listViewControl.GridLines = true;
                listViewControl.Location = new System.Drawing.Point(0, 25);
                listViewControl.Name = "listViewControl";
                listViewControl.Size = new System.Drawing.Size(200, 220);
                listViewControl.UseCompatibleStateImageBehavior = false;

                // The second caption starts the lower half of the panel.
                Label lblOut = new Label();
                lblOut.Location = new Point(0, 250);
                lblOut.Text = Comm.Localization.GetShonMsg("23031");
                lblOut.Size = new Size(100, 20);
                lblOut.ForeColor = Color.FromArgb(98, 98, 98);
                lblOut.Font = new Font("微软雅黑", 10.0F, ((FontStyle.Bold)),
                    GraphicsUnit.Point, ((byte)(134)));


                // The second list is stored in listViewControl2 but is given the same Name string
                // as the first list.
                listViewControl2 = new MyListView();
                listViewControl2.BackColor = System.Drawing.Color.White;
                listViewControl2.Font = new System.Drawing.Font("Arial", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                listViewControl2.GridLines = true;
                listViewControl2.Location = new System.Drawing.Point(0, 275);
                listViewControl2.Name = "listViewControl";
                listViewControl2.Size = new System.Drawing.Size(200, 220);
                listViewControl2.UseCompatibleStateImageBehavior = false;


                #endregion


                // All four children are added together in top-to-bottom order.
                panelList.Controls.AddRange(new Control[]{
                lblNum,
                listViewControl,
                lblOut,
                listViewControl2
                });
                this.ResumeLayout();
            }
            catch (Exception ex)
            {
                MessageBox.Show("创建设备列表时出错.", "提示");
                Logger.Write("FrmMain类中创建设备列表时出现问题,CreateListPanel()." + ex.ToString());
            }

        }


        /// <summary>
        /// 更新数据显示列表。
        /// </summary>
        private void UpdateListPanel()
        {
            try
            {

            }
            catch (Exception ex)
            {
                MessageBox.Show("更新设备清单时出错.", "提示");
                Logger.Write("FrmMain类中更新设备清单时出现问题,UpdateListPanel()." + ex.ToString());
            }

        }

        /// <summary>
        /// 隐藏显示当前明细页面。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ShowAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click flips isShowAll, and UpdateShowAllPanel then adds or removes the list
                // and repositions the strip to match.
                if (isShowAll)
                {
                    //记录窗口没有打开。
                    isShowAll = false;
                }
                else//打开的过程。
                {
                    isShowAll = true;
                }
                UpdateShowAllPanel();

            }
            catch (Exception ex)
            {
                MessageBox.Show("显示或隐藏列表时出错.", "提示");
                Logger.Write("FrmMain类中列表显示或隐藏时出问题,btn_ShowAll_Click()." + ex.ToString());
            }
        }
        /// <summary>
        /// **从主下拉菜单执行相关子菜单的动作。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer3_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer switches itself off first, so this handler acts once per time the
                // timer is started.
                timer3.Enabled = false;
                // A fresh ProjectInfo is made current before the open or new handler runs.
                currProject = new ProjectInfo();
                // isOpenGhs, which FrmMain_Load also checks, selects between opening a project and
                // creating a new one.
                if (isOpenGhs)
                    kcmProjectOpen_Click(sender, e);
                else
                    kcmProjectNew_Click(sender, e);

                // The drawing is marked as needing a repaint once the project has been opened or
                // created.
                tfNeedPaint = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("打开选项配置界面出错.", "提示");
                Logger.Write("FrmMain类中选项配置界面打开时出现错误,timer3_Tick()." + ex.ToString());
            }
        }
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
        }
        /// <summary>
        /// 更新当前两个滚动条的相关位置。
        /// 分两部分：1.获取当前最大的坐标点。
        /// 2.判断4个点情况,决定是否显示两个滚动条。
        /// </summary>
        private void UpdateTwoScroll()
        {
            // The bars are recalculated for the current floor, and the new panel1 size is then
            // saved on the project.
            UpdateTwoScroll(currChooseFloor);
            ResetPanelSize();
        }

        /// <summary>
        /// This does nothing when the floor is null. Otherwise both bars are reset and then
        /// re-enabled only in the directions where the floor's content overflows panel1.
        /// </summary>
        private void UpdateTwoScroll(Floor currChooseFloor)
        {
            try
            {
                if (currChooseFloor != null)
                {
                    // FarPoint is read right after this call: its X values at indices 0 and 1 are
                    // the right and left extents, and its Y values at indices 2 and 3 are the
                    // bottom and top extents.
                    DrawRoomUnit.GetMaxLocationPoint(currChooseFloor);
                    // Each scroll-bar step is worth 25 pixels. The same rate is used in both
                    // scroll handlers, so bar values and pixel offsets stay in step.
                    int tmprate = 25;

                    // The horizontal bar is reset to 0..0 with value 0, and the floor's stored
                    // value is zeroed too, so the next scroll delta is measured from 0.
                    hScrollBar1.Enabled = false;
                    hScrollBar1.Visible = false;
                    hScrollBar1.Maximum = 0;
                    hScrollBar1.Minimum = 0;
                    hScrollBar1.Value = 0;
                    currChooseFloor.CurrHValue = 0;
                    // The right extent plus a 500-pixel margin is compared with the panel width.
                    // With FarPoint[0].X = 1200 and a width of 1000, Maximum becomes (1200 + 500 -
                    // 1000) / 25 = 28.
                    if (currChooseFloor.FarPoint[0].X + 500 > panel1.Width)
                    {
                        hScrollBar1.Enabled = true;
                        hScrollBar1.Visible = true;
                        hScrollBar1.Maximum = (currChooseFloor.FarPoint[0].X + 500 - panel1.Width) / tmprate;
                    }
                    // Content that starts within 100 pixels of the left edge, or past it, gives a
                    // negative Minimum. With FarPoint[1].X = -150, Minimum is (-150 - 100) / 25 =
                    // -10, and integer division truncates toward zero.
                    if (currChooseFloor.FarPoint[1].X - 100 < 0)
                    {
                        hScrollBar1.Enabled = true;
                        hScrollBar1.Visible = true;
                        hScrollBar1.Minimum = (currChooseFloor.FarPoint[1].X - 100) / tmprate;
                    }

                    // The vertical bar is reset in the same way as the horizontal one, and the
                    // floor's vertical value is cleared.
                    vScrollBar1.Enabled = false;
                    vScrollBar1.Visible = false;
                    vScrollBar1.Maximum = 0;
                    vScrollBar1.Minimum = 0;
                    vScrollBar1.Value = 0;
                    currChooseFloor.CurrVValue = 0;
                    // The bottom margin is 400 pixels. With FarPoint[2].Y = 900 and a height of
                    // 700, Maximum is (900 + 400 - 700) / 25 = 24.
                    if (currChooseFloor.FarPoint[2].Y + 400 > panel1.Height)
                    {
                        vScrollBar1.Enabled = true;
                        vScrollBar1.Visible = true;
                        vScrollBar1.Maximum = (currChooseFloor.FarPoint[2].Y + 400 - panel1.Height) / tmprate;
                    }
                    // The top gets a 100-pixel margin, mirroring the left edge.
                    if (currChooseFloor.FarPoint[3].Y - 100 < 0)
                    {
                        vScrollBar1.Enabled = true;
                        vScrollBar1.Visible = true;
                        vScrollBar1.Minimum = (currChooseFloor.FarPoint[3].Y - 100) / tmprate;
                    }

                    // The list panels are shifted left to clear the bar only when it is enabled
                    // with a Maximum above 1. An enabled bar with Maximum 0 or 1 leaves their
                    // positions unchanged.
                    if (vScrollBar1.Enabled && vScrollBar1.Maximum > 1)
                    {
                        vScrollBar1.Visible = true;
                        if (isShowAll)
                        {
                            if (panelShowAll != null)
                            {
                                panelShowAll.Left = panel1.Size.Width - 235;
                            }

                            // panelList is used here without a null check, unlike panelShowAll.
                            panelList.Left = panel1.Size.Width - 215;
                        }
                        else
                        {
                            if (panelShowAll != null)
                            {
                                panelShowAll.Left = panel1.Size.Width - 35;
                            }
                        }
                    }
                    else if (!vScrollBar1.Enabled)
                    {
                        vScrollBar1.Visible = false;
                        currChooseFloor.CurrVValue = 0;
                        if (isShowAll)
                        {
                            if (panelShowAll != null)
                            {
                                panelShowAll.Left = panel1.Size.Width - 220;
                            }
                            panelList.Left = panel1.Size.Width - 200;
                        }
                        else
                        {
                            if (panelShowAll != null)
                            {
                                panelShowAll.Left = panel1.Size.Width - 20;
                            }
                        }
                    }

                    // The update flag is cleared only when a floor was present.
                    isNeedUpdate = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("更新滚动条位置时出错.", "提示");
                Logger.Write("FrmMain类中滚动条自动更新时出现问题,UpdateTwoScroll()." + ex.ToString());
            }
        }

        /// <summary>
        /// 当前窗口界面水平滚动条的响应。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                int tmprate = 25;
                // Scrolling moves the drawing by the change since the last stored value. From
                // CurrHValue 3 to a bar value of 5, the offset is (5 - 3) * 25 = 50 pixels.
                int addleft = (hScrollBar1.Value - currChooseFloor.CurrHValue) * tmprate;
                // The pixel offset is applied horizontally only, and the undo manager is passed
                // along with the project and floor.
                DrawRoomUnit.UpdateFrameChoose(currProject, currChooseFloor, addleft * 1, 0, m_undoManager);
                // The new value is stored so that the next scroll event is relative to this one.
                currChooseFloor.CurrHValue = hScrollBar1.Value;

                // The drawing is marked for repaint after the shift.
                tfNeedPaint = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("更新水平滚动条时出错.", "提示");
                Logger.Write("FrmMain类中水平滚动条更新时出现问题,hScrollBar1_Scroll()." + ex.ToString());
            }
        }

        /// <summary>
        /// 当前窗口界面竖直滚动条的响应。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                int tmprate = 25;
                // Same scheme vertically: a change of -2 steps gives addTop = -50 pixels.
                int addTop = (vScrollBar1.Value - currChooseFloor.CurrVValue) * tmprate;
                DrawRoomUnit.UpdateFrameChoose(currProject, currChooseFloor, 0, addTop * 1, m_undoManager);
                // The vertical value is recorded on the floor, keeping it in step with what
                // UpdateTwoScroll resets to 0.
                currChooseFloor.CurrVValue = vScrollBar1.Value;

                tfNeedPaint = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("更新竖直滚动条时出错.", "提示");
                Logger.Write("FrmMain类中竖直滚动条更新时出现问题,vScrollBar1_Scroll()." + ex.ToString());
            }
        }

        /// <summary>
        /// 窗口界面大小的大小修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_Resize(object sender, EventArgs e)
        {
            // A resize changes panel1's size, so the bar ranges and list offsets are recomputed
            // and the size is stored on the project.
            UpdateTwoScroll();
        }

        /// <summary>
        /// 重新设定面板大小
        /// </summary>
        private void ResetPanelSize()
        {
            // When there is no project, the size is not recorded anywhere.
            if (currProject != null)
            {
                currProject.PanelSize = panel1.Size;
            }
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_Load(object sender, EventArgs e)
        {

            // When the form starts on a project file, the file is opened first, so its area and
            // language settings are in place before the form's texts are localized.
            if (isOpenGhs)
            {
                newProject = FileMag.OpenProject(ghsPath);
                LocalSetting.SettingPar.AREA = newProject.AreaId.ToString();
                LocalSetting.SettingPar.Language = newProject.Language;
                // The project's language table is loaded before the RefreshLanguage call below
                // applies it to the form.
                Comm.Localization.Load(LocalSetting.SettingPar.Language);
            }

            // Form texts are refreshed in every case, from the loaded table or from whichever
            // language is already set.
            Comm.Localization.RefreshLanguage(this);
            if (!this.DesignMode)
            {
                #region set winform icon
                // The icon file is read into a byte buffer once. The form icon is built from the
                // file path, and the picture box from the in-memory copy.
                FileStream fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "LogoFrom.ico", FileMode.Open, FileAccess.Read);
                int iLen = (int)fs.Length;
                byte[] b = new byte[iLen];
                fs.Read(b, 0, iLen);

                Icon a = new System.Drawing.Icon(AppDomain.CurrentDomain.BaseDirectory + "LogoFrom.ico");

                this.Icon = a;
                fs.Close();

                // Image.FromStream needs its stream to stay readable for the image's lifetime,
                // which is why the image is built on a MemoryStream over the buffer rather than on
                // the closed file stream.
                Image c = Image.FromStream(new MemoryStream(b));
                pictureBox13.BackgroundImage = c;

                #endregion
            }

            // The scroll bars are sized once the form has loaded and the project, if any, is open.
            UpdateTwoScroll();
        }

        #region 撤销的相关操作

        /// <summary>
        /// Each known command type is sent to its own undo method. isMatching goes by ref so the
        /// command can change it, and move and mix commands also get the current floor. Unknown
        /// types fall through to the refresh alone.
        /// </summary>
        public void Undo(UndoCommand cmd)
        {
            try
            {
                if (cmd is AddCommand)
                {
                    AddCommand tmpCmd = (AddCommand)cmd;
                    tmpCmd.undoAddPerform(tmpCmd, currProject, ref isMatching);
                }
                else if (cmd is DeleteCommand)
                {
                    DeleteCommand tmpCmd = (DeleteCommand)cmd;
                    tmpCmd.UndoDeletePerform(tmpCmd, currProject, ref isMatching);
                }
                else if (cmd is MoveCommand)
                {
                    MoveCommand tmpCmd = (MoveCommand)cmd;
                    tmpCmd.UndoMovePerform(tmpCmd, currProject, currChooseFloor);
                }
                else if (cmd is MixCommand)
                {
                    MixCommand tmpCmd = (MixCommand)cmd;
                    tmpCmd.undoMixPerform(tmpCmd, currProject, currChooseFloor, ref isMatching);
                }

                // Any undo is followed by a repaint request and a layout refresh of the current
                // floor.
                tfNeedPaint = true; LocationHelper.RefleshLayout(currProject, currChooseFloor);

            }
            catch (Exception ex)
            {
                MessageBox.Show("撤销操作命令过程出错.", "提示");
                Logger.Write("FrmMain类中撤销命令行操作过程出现问题,Undo(UndoCommand cmd)." + ex.ToString());
            }
        }
        /// <summary>
        /// This mirrors Undo and calls each command's redo method with the same arguments.
        /// </summary>
        public void Redo(UndoCommand cmd)
        {
            try
            {
                if (cmd is AddCommand) //加号动作。
                {
                    AddCommand tmpCmd = (AddCommand)cmd;
                    tmpCmd.redoAddPerform(tmpCmd, currProject, ref isMatching);
                }
                else if (cmd is DeleteCommand)//减号动作
                {
                    DeleteCommand tmpCmd = (DeleteCommand)cmd;
                    tmpCmd.RedoDeletePerform(tmpCmd, currProject, ref isMatching);
                }
                else if (cmd is MoveCommand)
                {
                    MoveCommand tmpCmd = (MoveCommand)cmd;
                    tmpCmd.RedoMovePerform(tmpCmd, currProject, currChooseFloor);
                }
                else if (cmd is MixCommand)
                {
                    MixCommand tmpCmd = (MixCommand)cmd;
                    tmpCmd.redoMixPerform(tmpCmd, currProject, currChooseFloor, ref isMatching);
                }

                // As after an undo, the drawing is marked for repaint and the layout is refreshed.
                tfNeedPaint = true; LocationHelper.RefleshLayout(currProject, currChooseFloor);
            }
            catch (Exception ex)
            {
                MessageBox.Show("重做操作命令过程出错.", "提示");
                Logger.Write("FrmMain类中重做命令行操作过程出现问题,Redo(UndoCommand cmd)." + ex.ToString());
            }
        }

        /// <summary>
        /// 右键-撤销
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiUndo_Click(object sender, EventArgs e)
        {
            try
            {
                // With no undo manager the click does nothing, and the menu state is not refreshed
                // either.
                if (m_undoManager != null)
                {
                    m_undoManager.Undo();
                    // After each undo, the enabled states are refreshed, since the undo and redo
                    // stacks both change.
                    UpdateUndoType();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("右键撤销操作时出错.", "提示");
                Logger.Write("FrmMain类中右键撤销操作时出现问题,tsmiUndo_Click()." + ex.ToString());
            }

        }

        /// <summary>
        /// 右键-重做
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiRedo_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_undoManager != null)
                {
                    // Redo also changes what can be undone, so both states are refreshed
                    // afterwards.
                    m_undoManager.Redo();
                    UpdateUndoType();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("右键重做操作时出错.", "提示");
                Logger.Write("FrmMain类中右键重做操作时出现问题,tsmiRedo_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 更新撤销重做的状态。
        /// </summary>
        private void UpdateUndoType()
        {
            try
            {
                //右键菜单
                if (m_undoManager != null)
                {
                    // Context-menu items follow CanUndo and CanRedo directly.
                    if (m_undoManager.CanUndo())
                        tsmiUndo.Enabled = true;
                    else
                        tsmiUndo.Enabled = false;

                    if (m_undoManager.CanRedo())
                        tsmiRedo.Enabled = true;
                    else
                        tsmiRedo.Enabled = false;
                }

                //主窗口
                if (m_undoManager != null)
                {
                    // Toolbar pictures are both enabled or disabled and given a matching image,
                    // the normal one or the "f" variant from the skin folder.
                    if (m_undoManager.CanUndo())
                    {
                        picUndo.Enabled = true;
                        picUndo.Image = Image.FromFile(Application.StartupPath + "/skin/undo.png");
                    }
                    else
                    {
                        picUndo.Enabled = false;
                        picUndo.Image = Image.FromFile(Application.StartupPath + "/skin/undof.png");
                    }

                    if (m_undoManager.CanRedo())
                    {
                        picRedo.Enabled = true;
                        picRedo.Image = Image.FromFile(Application.StartupPath + "/skin/redo.png");
                    }
                    else
                    {
                        picRedo.Enabled = false;
                        picRedo.Image = Image.FromFile(Application.StartupPath + "/skin/redof.png");
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("更新撤销重做状态时有问题.", "提示");
                Logger.Write("FrmMain类中自动更新撤销重做状态时异常,UpdateUndoType()." + ex.ToString());
            }
        }
        #endregion


        #region 撤销-重做-平移操作。

        /// <summary>
        /// 撤销-重做-平移操作命令
        /// </summary>
        /// <param name="spt"></param>
        private void undoMoveRoom(Point spt)
        {
            try
            {
                // iCurrMoveType selects which selected object was being dragged: 1 room, 2
                // currChooseODACUnit, 3 currChooseIDACUnit, 4 currChooseBranchUnit. Zero, negative
                // and other values record nothing.
                if (iCurrMoveType > 0)
                {
                    Point pt1, pt2;
                    MoveCommand mUndo; 
                    switch (iCurrMoveType)
                    {
                        case 1:
                            // Rooms that are null or locked are skipped.
                            if (currChooseRoom != null && !currChooseRoom.isLocked)
                            {
                                pt1 = currChooseRoom.Origin;
                                // spt is the origin before the move, so the offset is current
                                // minus start. From (100, 50) to (130, 40), the offset is (30,
                                // -10).
                                pt2 = new Point(pt1.X - spt.X, pt1.Y - spt.Y);
                                // A zero offset, such as a click without a drag, adds no command,
                                // so it leaves no empty undo step.
                                if (pt2.X != 0 || pt2.Y != 0)
                                {
                                    mUndo = new MoveCommand(currChooseRoom, pt2);
                                    // The form passes itself as the undo handler for this command.
                                    m_undoManager.AddUndoCommand(mUndo, this);
                                }
                            }
                            break;
                        case 2:
                            // The unit is moved on its own, with no room recorded.
                            pt1 = currChooseODACUnit.Origin;
                            pt2 = new Point(pt1.X - spt.X, pt1.Y - spt.Y);
                            if (pt2.X != 0 || pt2.Y != 0)
                            {
                                mUndo = new MoveCommand(currChooseODACUnit, pt2);
                                m_undoManager.AddUndoCommand(mUndo, this);
                            }
                            break;
                        case 3:
                            // The room is checked rather than the unit, because this command
                            // records the unit together with the currently selected room.
                            if (currChooseRoom != null)
                            {
                                pt1 = currChooseIDACUnit.Origin;
                                pt2 = new Point(pt1.X - spt.X, pt1.Y - spt.Y);
                                if (pt2.X != 0 || pt2.Y != 0)
                                {
                                    mUndo = new MoveCommand( currChooseIDACUnit, currChooseRoom, pt2);
                                    m_undoManager.AddUndoCommand(mUndo, this);
                                }
                            }
                            break;
                        case 4:
                            // Branch units use the same single-object command as case 2.
                            pt1 = currChooseBranchUnit.Origin;
                            pt2 = new Point(pt1.X - spt.X, pt1.Y - spt.Y);
                            if (pt2.X != 0 || pt2.Y != 0)
                            {
                                mUndo = new MoveCommand(currChooseBranchUnit, pt2);
                                m_undoManager.AddUndoCommand(mUndo, this);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("撤销重做-平移命令操作有问题.", "提示");
                Logger.Write("FrmMain类中撤销重做中平移命令过程操作出现问题，undoMoveRoom(Point spt)." + ex.ToString());
            }

        }
        #endregion
        /// <summary>
        /// 房间复制功能。
        /// </summary>
        /// <param name="room"></param>
        /// <returns></returns>
        private RoomUnit CopyObject(RoomUnit room)
        {
            try
            {
                // Null and locked rooms give null, and so does any exception during copying.
                if (room != null&&!room.isLocked)
                {
                    // The copy comes from FileMag.CopyRoom and is then given the original's Num.
                    RoomUnit lRoom = VALVAFEN.Project.FileMag.CopyRoom(room);
                    lRoom.Num = room.Num;
                    // Every drawing element of the copy is stamped with that number, so its
                    // RoomNum agrees with the room that owns it.
                    foreach (DrawBase drawLine in lRoom.AllDrawBase)
                    {
                        drawLine.RoomNum = lRoom.Num;
                    }
                    return lRoom;
                }
                return null;
            }
            catch (Exception ex)
            {
                MessageBox.Show("浅复制房间时出错.", "提示");
                Logger.Write("FrmMain类中浅复制房间时出现问题,CopyObject()." + ex.ToString());
                return null;
            }
        }


    }
}
