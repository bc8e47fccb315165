/*
 * Handles the main form's commands for adding, copying, renaming and deleting systems (Floor
 * objects) in the current project, and for saving a system as a template. Other handlers export
 * report images and open the tool, help and account dialogs. They share the form's state:
 * currWork, currProject, currChooseFloor, isMatching, and the per-system undo managers in
 * dicUndoMan, keyed by Floor.Num, with m_undoManager holding the current system's manager. The
 * system commands usually release any pending connect-point matching first, then change the
 * project, then rebuild the tree with ProjectTree and refresh the scrollbars and tool states.
 * Report export first renders every system to a JPEG under temp/Output with
 * WriteTempImageForExcelExprot, then hands the chosen systems to the output dialog. Many handlers
 * catch exceptions, write them with Logger.Write and show a short message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using VALVAFEN.Project;
using VALVAFEN.Forms;
using VALVAFEN.Common;
using DranoRen.ServiceFacade;
using VALVAFEN.Comm;
using GarsaLin.Forms;
using GarsaLin.Common;
using VALVAFEN.Room;
using VALVAFEN.UndoSupport;



namespace VALVAFEN
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class FrmMain : Form, IUndoHandler
    {
        /// <summary>
        /// 主界面上新建一个系统
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kcmFloorNew_Click(object sender, EventArgs e)
        {
            try
            {
                // A missing work container is created here, so a system can be added before any
                // work has been opened.
                if (currWork == null)
                {
                    HomeWork homeWork = new HomeWork();
                    currWork = homeWork;
                }
                // With no project, the new-project handler runs first; if currProject is still
                // null afterwards, for example because that dialog was cancelled, nothing more
                // happens.
                if (currProject == null)
                {
                    kcmProjectNew_Click(null, null);
                    if (currProject == null)
                    {
                        return;
                    }
                }
                // Any connect-point matching still in progress is released before the project
                // changes; isMatching is passed by ref so the call can reset the flag.
                if (isMatching)
                {
                    Room.DrawConnectLines.ReleaseMactchingConnectPoint(currProject, ref isMatching);
                }
                // Collects the Num of every existing system so the new one can get a number that
                // is not taken.
                List<int> listAllFloor = new List<int>();
                foreach (Room.Floor floor in currProject.AllFloor)
                {
                    listAllFloor.Add(floor.Num);
                }

                int indexFloor = 1;
                // The default number is Count + 1, which is kept unless it is already used. For
                // example, Nums {1, 2} give 3. Nums {1, 3} give 3, which is taken, so the loop
                // below picks 2.
                indexFloor = currProject.AllFloor.Count + 1;
                if (listAllFloor.Count > 0 && listAllFloor.Contains(indexFloor))
                {
                    // Scans from 1 up to one below the largest Num and takes the first gap. For
                    // Nums {3, 3}, Count + 1 is 3, which is taken, and i = 1 is free, so the new
                    // system gets 1. If no gap turns up, indexFloor stays at Count + 1.
                    for (int i = 1; i < listAllFloor.Max(); i++)
                    {
                        if (!listAllFloor.Contains(i))
                        {
                            indexFloor = i;
                            break;
                        }
                    }
                }
                // The new system is built with one outdoor unit already in place before the dialog
                // is shown, so FrmFloor receives a floor that has a unit and its view.
                Room.Floor newFloor = new Room.Floor();
                #region 在新系统中自动添加一个户外机

                // The outdoor unit is unit 1 of its system and sits at (106, 30) on the canvas.
                // Its connect points are filled in by ref once its image and position fields are
                // set.
                ACSystem.ODACUnit odac = new VALVAFEN.ACSystem.ODACUnit();
                odac.ID = 1;
                odac.ImgName = "ouds_Min";
                odac.ImgFileName = "odus.png";
                odac.Level = "odus";
                odac.Origin = new Point(106, 30);
                odac.Num = 1;
                // These two values are taken before the floor's name and number are assigned; both
                // are rebuilt after the dialog is accepted.
                odac.SystemNum = newFloor.FloorName + "_" + odac.Num.ToString();
                odac.floorNum = newFloor.Num;
                Room.DrawConnectLines.GetODACConnectPoints(ref odac);

                odac.IsOnTheInside = false;
                newFloor.ODACUnitList.Add(odac);

                // A View_ODUS wrapping the same unit is added next to the unit itself, so
                // ViewODUSList has an entry for the outdoor unit.
                newFloor.ViewODUSList.Add(new VALVAFEN.ModelView.View_ODUS(odac, currProject, newFloor));
                #endregion

                // Default name such as "System3", which the dialog may change.
                newFloor.FloorName = "System" + indexFloor.ToString();
                FrmFloor fFloor = new FrmFloor(newFloor, currProject, 0);
                // Only OK adds the floor to the project. On cancel, newFloor is dropped, but the
                // scrollbar and tool-state refresh below still runs.
                if (DialogResult.OK == fFloor.ShowDialog())
                {

                    // Num is assigned only now, and SystemNum is rebuilt from the name as it
                    // stands after the dialog, e.g. "System3_1".
                    newFloor.Num = indexFloor;
                    odac.SystemNum = newFloor.FloorName + "_" + odac.Num.ToString();
                    odac.floorNum = newFloor.Num;
                    // The new system becomes the current one, both on the form and in
                    // View_Common.CurrentFloor, and the project's IsAmend flag is set to false.
                    currProject.AllFloor.Add(newFloor);
                    currChooseFloor = newFloor;
                    VALVAFEN.ModelView.View_Common.CurrentFloor = currChooseFloor;
                    currProject.IsAmend = false;


                    // Gives the new Num an empty undo history. The first branch also makes that
                    // manager current. The second branch replaces the dictionary entry but leaves
                    // m_undoManager as it was.
                    if (!dicUndoMan.Keys.Contains(currChooseFloor.Num))
                    {
                        m_undoManager = new UndoManager();
                        this.dicUndoMan.Add(currChooseFloor.Num, m_undoManager);
                    }
                    else
                    {
                        dicUndoMan[currChooseFloor.Num] = new UndoManager();
                    }
                    // The tree is rebuilt only when a system was actually added.
                    ProjectTree();
                }

                //窗口上右方滚动杆
                UpdateTwoScroll();

                // Runs after both the OK and the cancel path.
                UpdateToolStates();
            }
            catch (Exception ex)
            {
                // The error is shown to the user and the full exception text goes to the log.
                MessageBox.Show("新建系统时出错.", "提示");
                Logger.Write("FrmMain类中新建系统时出现问题,kcmFloorNew_Click()." + ex.ToString());
            }

        }

        /// <summary>
        /// 复制系统
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kcmFloorCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Copying needs both a project and a chosen system; otherwise the handler does
                // nothing.
                if (currChooseFloor == null || currProject == null)
                {
                    return;
                }
                // Unlike the new-system handler, matching is released here without first checking
                // isMatching.
                VALVAFEN.Room.DrawConnectLines.ReleaseMactchingConnectPoint(currProject, ref isMatching);
                // Same free-number rule as for a new system: Count + 1, or the first gap below the
                // largest Num when Count + 1 is taken.
                List<int> listAllFloor = new List<int>();
                foreach (Room.Floor floor in currProject.AllFloor)
                {
                    listAllFloor.Add(floor.Num);
                }

                int indexFloor = 1;
                indexFloor = currProject.AllFloor.Count + 1;
                if (listAllFloor.Count > 0 && listAllFloor.Contains(indexFloor))
                {
                    for (int i = 1; i < listAllFloor.Max(); i++)
                    {
                        if (!listAllFloor.Contains(i))
                        {
                            indexFloor = i;
                            break;
                        }
                    }
                }
                // The copy then gets its own name, Num and FloorId, and every unit in it gets
                // fresh ids, names and floor numbers, so nothing in it shares identity with the
                // source.
                Room.Floor newFloor = FileMag.CopyFloor(currChooseFloor);
                newFloor.FloorName = "System" + indexFloor.ToString();

                #region 对复制的系统命名

                newFloor.Num = indexFloor;
                newFloor.FloorId = Guid.NewGuid();

                // The copy starts with an empty undo history under its new Num, whether or not an
                // entry for that Num already existed.
                if (!dicUndoMan.Keys.Contains(newFloor.Num))
                {
                    this.dicUndoMan.Add(newFloor.Num, new UndoManager());
                }
                else
                {
                    dicUndoMan[newFloor.Num] = new UndoManager();
                }

                // Each room is tied to the new floor and renamed from the new system name, e.g.
                // "System2_Room_3".
                foreach (Room.RoomUnit room in newFloor.AllRoomUnit)
                {
                    room.FloorId = newFloor.FloorId;
                    room.FloorNum = newFloor.Num;
                    room.RoomUnitId = System.Guid.NewGuid();
                    room.strRoomDIYName = newFloor.FloorName + "_Room_" + room.Num.ToString();
                    // Indoor units get names such as "System2_Room_3_IDU_1" and the room's new id;
                    // the units at the far end of their connect points get the new floor number.
                    foreach (ACSystem.IDACUnit idac in room.IDACUnitList)
                    {
                        idac.floorNum = room.FloorNum;
                        Guid IDUID = Guid.NewGuid();
                        idac.RoomUnitId = room.RoomUnitId;
                        idac.SystemNum = room.strRoomDIYName + "_IDU_" + idac.Num.ToString();
                        foreach (ACSystem.ConnectPoint c in idac.connectPointList)
                        {
                            if (c.tailUnit != null)
                            {
                                c.tailUnit.floorNum = newFloor.Num;
                            }
                        }
                        // The view lookup matches on the unit's old IDACUnitId, so it has to run
                        // before the id is replaced. When a view is found, it is repointed at this
                        // unit. Both branches give the unit the same new id.
                        ModelView.View_IDUS pp = room.ListViewIDUS.Find(m => m.IN_Unit.IDACUnitId == idac.IDACUnitId);
                        if (pp != null)
                        {
                            idac.IDACUnitId = IDUID;
                            pp.IN_Unit = idac;
                        }
                        else
                        {
                            idac.IDACUnitId = IDUID;
                        }
                    }
                }

                // Branch units get names such as "System2_Branch1" and a SystemNum of FloorName +
                // "_1". That is the same value an outdoor unit whose Num is 1 receives further
                // down.
                foreach (ACSystem.BranchUnit branch in newFloor.BranchUnitList)
                {
                    branch.BranchFlag = newFloor.FloorName + "_Branch" + branch.Num.ToString();
                    branch.BranchUnitId = System.Guid.NewGuid();
                    branch.floorNum = newFloor.Num;
                    branch.SystemNum = newFloor.FloorName + "_1";
                    foreach (ACSystem.ConnectPoint c in branch.connectPointList)
                    {
                        if (c.tailUnit != null)
                        {
                            c.tailUnit.floorNum = newFloor.Num;
                        }
                    }
                }
                // Mode-convert units are renamed, given new ids and floor numbers the same way as
                // branches, including the "_1" SystemNum.
                foreach (ACSystem.ModeConvertUnit mode in newFloor.ModeConvertUnitList)
                {
                    mode.floorNum = newFloor.Num;
                    mode.ModeConvertFlag = newFloor.FloorName + "_Mode" + mode.Num.ToString();
                    mode.ModeConvertUnitId = System.Guid.NewGuid();
                    mode.SystemNum = newFloor.FloorName + "_1";
                    foreach (ACSystem.ConnectPoint c in mode.connectPointList)
                    {
                        if (c.tailUnit != null)
                        {
                            c.tailUnit.floorNum = newFloor.Num;
                        }
                    }
                }
                // Outdoor units keep their Num and take the new FloorId, floor number and a
                // SystemNum of the form "System2_1".
                foreach (ACSystem.ODACUnit odac in newFloor.ODACUnitList)
                {
                    odac.FloorId = newFloor.FloorId;
                    odac.floorNum = newFloor.Num;
                    odac.SystemNum = newFloor.FloorName + "_" + odac.Num.ToString();
                    foreach (ACSystem.ConnectPoint c in odac.connectPointList)
                    {
                        if (c.tailUnit != null)
                        {
                            c.tailUnit.floorNum = newFloor.Num;
                        }
                    }
                }
                // Every outdoor view gets new ids for its branches and is bound to the first
                // outdoor unit of the copy. First() throws on an empty list, and that exception
                // ends in the catch below.
                foreach (ModelView.View_ODUS odus in newFloor.ViewODUSList)
                {
                    foreach (ACSystem.BranchUnit branch in odus.BranchsOfOdus)
                    {
                        branch.BranchUnitId = System.Guid.NewGuid();
                    }
                    odus.OUT_Unit = (from odac in newFloor.ODACUnitList select odac).First();
                }
                #endregion

                // The copy is appended to the project, while currChooseFloor stays on the source
                // system.
                currProject.AllFloor.Add(newFloor);

                // The piping data source is refreshed for the whole project, and
                // DrawConnectLines.isGetConLineAgain is set, the same flag the delete and export
                // paths set.
                GarsaLin.Common.PipingHelper.RefleshDataSource(currProject);
                VALVAFEN.Room.DrawConnectLines.isGetConLineAgain = true;

                // This keeps the undo history of the source system as the current one, not the
                // copy's. The copy already got its own history above.
                if (!dicUndoMan.Keys.Contains(currChooseFloor.Num))
                {
                    m_undoManager = new UndoManager();
                    this.dicUndoMan.Add(currChooseFloor.Num, m_undoManager);
                }
                else
                {
                    m_undoManager = dicUndoMan[currChooseFloor.Num];
                }

                // The tree, scrollbars and tool states are refreshed so the new system appears.
                ProjectTree();
                //窗口上右方滚动杆
                UpdateTwoScroll();

                UpdateToolStates();
            }
            catch (Exception ex)
            {
                // The error is shown to the user and the full exception text goes to the log.
                MessageBox.Show("复制当前系统时出错.", "提示");
                Logger.Write("FrmMain类中复制当前系统时出现问题,kcmFloorCopy_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 系统重命名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void renameSystem_Click(object sender, EventArgs e)
        {
            try
            {
                // Acts only when the selected tree node is below level 0. A null SelectedNode
                // throws here, and the catch below only logs it.
                if (ktvProjectInfo.SelectedNode.Level != 0)
                {
                    if (currChooseFloor == null)
                    {
                        return;
                    }
                    // The dialog is seeded with the current name without surrounding spaces.
                    string currentSystemName = currChooseFloor.FloorName.Trim();

                    GarsaLin.Forms.FrmRenameSystem frs = new FrmRenameSystem(currentSystemName);
                    if (DialogResult.OK == frs.ShowDialog())
                    {
                        string neww = frs.SystemName;
                        // A blank or whitespace-only name is rejected with message 23040, and the
                        // name stays unchanged.
                        if (!string.IsNullOrEmpty(neww.Trim()))
                        {
                            // The trimmed new name is compared with every other system's FloorName
                            // using String.Equals, which is ordinal and case-sensitive, so
                            // "system1" does not clash with "System1". The system being renamed is
                            // skipped by FloorId, so keeping its own name passes.
                            foreach (Room.Floor f in currProject.AllFloor)
                            {
                                if (f.FloorId != currChooseFloor.FloorId)//确保是不同系统
                                {
                                    if (f.FloorName.Equals(neww.Trim()))
                                    {
                                        MessageBox.Show(Localization.GetShonMsg("23039"));
                                        return;
                                    }
                                }

                            }
                            // The name is stored exactly as typed in the dialog, while the
                            // duplicate check used the trimmed text.
                            currChooseFloor.FloorName = neww;
                        }
                        else
                        {
                            MessageBox.Show(Localization.GetShonMsg("23040"));
                            return;
                        }
                    }
                    // The refresh also runs when the dialog is cancelled, but not after a rejected
                    // name, because those paths return early.
                    ProjectTree();
                    UpdateTwoScroll();
                    UpdateToolStates();
                }
            }
            catch (Exception ex)
            {
                // Failures here are only logged; no message box is shown.
                Logger.Write("FrmMain类中重命名当前系统时出现问题,()." + ex.ToString());
            }
        }

        /// <summary>
        /// 删除系统
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kcmFloorDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Deleting needs a work, a project and a chosen system; any missing one ends the
                // handler silently.
                if (currWork == null)
                {
                    return;
                }
                if (currProject == null)
                {
                    return;
                }
                if (currChooseFloor == null)
                {
                    return;
                }

                // Matching is released before the level check, so it happens even when no deletion
                // follows.
                VALVAFEN.Room.DrawConnectLines.ReleaseMactchingConnectPoint(currProject, ref isMatching);

                // Only a level-1 tree node is deleted, and only after the user confirms through
                // IsEnsureDelete.
                if (SelectedNode.Level == 1)
                {
                    if (!IsEnsureDelete())
                    {
                        return;
                    }
                    // When dbTickMark is set, the tbTickMark control is taken off panel1 and
                    // dbTickMark is cleared.
                    if (dbTickMark != null)
                    {
                        panel1.Controls.Remove(tbTickMark);

                        dbTickMark = null;
                    }
                    // DrawConnectLines.DeleteFloor runs while the floor is still in AllFloor, and
                    // isMatching is then forced to false whatever the call left in it.
                    VALVAFEN.Room.DrawConnectLines.DeleteFloor(currProject, currChooseFloor, ref isMatching);

                    isMatching = false;
                    //清零校核对应的unit（三种颜色的单元）
                    VALVAFEN.Room.DrawConnectLines.ReleaseCorrespUnit();

                    // currChooseFloor still refers to the removed floor after this line, so its
                    // Num can still be used to drop its undo history after the tree rebuild.
                    currProject.AllFloor.Remove(currChooseFloor);

                    ProjectTree();
                    if (dicUndoMan.ContainsKey(currChooseFloor.Num))
                    {
                        dicUndoMan.Remove(currChooseFloor.Num);
                    }
                    // When systems remain, the first one becomes current and its undo manager is
                    // looked up by Num. If there is no entry for that Num, m_undoManager is left
                    // unchanged.
                    if (currProject.AllFloor.Count > 0)
                    {

                        currChooseFloor = currProject.AllFloor[0];

                        // Sets isGetConLineAgain so the connect lines are gathered again for the
                        // newly current system.
                        VALVAFEN.Room.DrawConnectLines.isGetConLineAgain = true;

                        if (dicUndoMan.Count > 0)
                        {
                            foreach (KeyValuePair<int, UndoManager> ky in dicUndoMan)
                            {
                                if (currChooseFloor.Num == ky.Key)
                                {
                                    m_undoManager = ky.Value;
                                    break;
                                }
                            }
                        }
                        UpdateTwoScroll();
                        UpdateToolStates();
                    }
                    else
                    {
                        // With no systems left, there is no current floor or undo manager:
                        // undo/redo are disabled and both scrollbars are hidden.
                        currChooseFloor = null;
                        m_undoManager = null;
                        tsmiUndo.Enabled = false;
                        tsmiRedo.Enabled = false;
                        this.hScrollBar1.Enabled = false;
                        this.hScrollBar1.Visible = false;

                        this.vScrollBar1.Enabled = false;
                        this.vScrollBar1.Visible = false;
                    }
                    // A repaint is requested in both cases; the show-all panel is refreshed only
                    // for projects with IsDrawProject set.
                    tfNeedPaint = true;

                    if (currProject.IsDrawProject)
                    {
                        UpdateShowAllPanel();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除当前系统时出错.", "提示");
                Logger.Write("FrmMain类中删除当前系统时出现问题,kcmFloorDelete_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 右键保存系统样板间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kcmFloorSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (currChooseFloor == null)
                {
                    return;
                }
                // The template is saved under the project name followed by the system name, e.g.
                // "TowerA" + "System1" gives "TowerASystem1". FloorName is switched to that value
                // for the save and thumbnail, and the remembered name is put back at the end.
                string currFloorName = currChooseFloor.FloorName;
                string newFloorName = currProject.ProjectName + currChooseFloor.FloorName;
                // tfNeedReName being true means the save goes ahead. It turns false when a
                // template file named newFloorName + ".ghst" already exists.
                bool tfNeedReName = true;

                List<string> floorNameList = FileMag.GetTempletFiles();
                foreach (string floorName in floorNameList)
                {
                    if (newFloorName + ".ghst" == floorName)
                    {
                        tfNeedReName = false;
                        break;
                    }
                }
                currChooseFloor.FloorName = newFloorName;

                if (!tfNeedReName)
                {
                    // For an existing template, the user is asked (message 23026). Only a Yes
                    // followed by OK in the rename dialog re-enables the save; No or Cancel saves
                    // nothing.
                    if (MessageBox.Show(Localization.GetShonMsg("23026"), Localization.GetShonMsg("2000"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        FrmReNameTemplet frm = new FrmReNameTemplet(currChooseFloor, floorNameList);
                        if (DialogResult.OK == frm.ShowDialog())
                        {
                            tfNeedReName = true;

                        }
                    }
                }

                if (tfNeedReName)
                {
                    // The template is written first, then a thumbnail is taken of panel1 as it is
                    // currently drawn.
                    FileMag.SaveTemplet(currChooseFloor);

                    Bitmap ImgSmall = new Bitmap(panel1.Width, panel1.Height);
                    panel1.DrawToBitmap(ImgSmall, new Rectangle(0, 0, panel1.Width, panel1.Height));
                    // The thumbnail is 10% of the panel size, with the int cast truncating: a
                    // 1205×800 panel gives 120×80. It is saved as FloorName + ".jpg" in the
                    // template folder, using the name the rename dialog may have changed.
                    Image FloorSmallImg = ImgUtil.ReduceImage(ImgSmall, (int)(panel1.Width * 0.1), (int)(panel1.Height * 0.1));
                    FloorSmallImg.Save(FileMag.GetTempletPath() + currChooseFloor.FloorName + ".jpg");

                    // ToolBox_LoadRoom runs only after both the template and its thumbnail have
                    // been written, and the reduced image is disposed afterwards.
                    ToolBox_LoadRoom();
                    FloorSmallImg.Dispose();
                }

                // Restores the system's own name, which was replaced only for the template save.
                currChooseFloor.FloorName = currFloorName;
            }
            catch (Exception ex)
            {
                MessageBox.Show("系统右键保存样板间时出错.", "提示");
                Logger.Write("FrmMain类中系统右键保存样板间时出现问题,kcmFloorSave_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 保存单个手动样板间,没有使用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>       
        private void kdbTemplet_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// 打开手动加载样板间，但是还是处于未锁定状态,没有使用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kcmTempletOpen_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 保存当前系统的样板间,没有使用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kcmTempletSave_Click(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// 负荷计算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbBurthenCalc_Click(object sender, EventArgs e)
        {
            try
            {
                // The guard requires a chosen system, but the load calculation is run over the
                // whole project.
                if (currWork == null || currProject == null || currChooseFloor == null)
                {
                    return;
                }
                // Any exception from the calculation is shown to the user and logged.
                Room.BurthenCalc.RoomBurthenCalc(currProject);
            }
            catch (Exception ex)
            {
                MessageBox.Show("负荷计算时出错.", "提示");
                Logger.Write("FrmMain类中负荷计算时出现问题,kbBurthenCalc_Click()." + ex.ToString());
            }
        }


        /// <summary>
        /// 显示绘制房间的区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRoom_Click(object sender, EventArgs e)
        {
            try
            {
                // The side panel's content is swapped for the room-drawing panel, and the gallery
                // image is switched to match the Room show type.
                panel2.Controls.Clear();
                panel2.Controls.Add(pnl_Room);
                pnl_Room.Dock = DockStyle.Fill;
                currShowType = Room.ShowTypeEnum.Room;
                picBoxGallery.BackgroundImage = ImgUtil.GetGalleryImg(currShowType);
            }
            catch (Exception ex)
            {
                MessageBox.Show("选择房间绘制户型时出错.", "提示");
                Logger.Write("FrmMain类中选择房间进行绘制时出现问题,btnRoom_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 设备区域新建室内机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAC_Click(object sender, EventArgs e)
        {
            try
            {
                // The side panel is swapped for the button panel and the show type set to AC; the
                // gallery image is left as it is.
                panel2.Controls.Clear();
                panel2.Controls.Add(pnl_Button);
                pnl_Button.Dock = DockStyle.Fill;
                currShowType = Room.ShowTypeEnum.AC;
            }
            catch (Exception ex)
            {
                MessageBox.Show("显示空调区域时出错.", "提示");
                Logger.Write("FrmMain类中显示空调区域时出现问题,btnAC_Click()." + ex.ToString());
            }
        }



        /// <summary>
        /// 往temp下写临时文件用于导出excel，正确
        /// </summary>
        /// <param name="floor"></param>
        public void WriteTempImageForExcelExprot(Room.Floor floor)
        {
            // Fills floor.FarPoint with the layout's extreme points. Going by the arithmetic
            // below, [0] and [1] bound X (right minus left) and [2] and [3] bound Y.
            Room.DrawRoomUnit.GetMaxLocationPoint(floor);
            //如果房Location间为负，修正
            Point fNormal = VALVAFEN.Comm.Consts.pCutExp;
            // These offsets are computed from the leftmost X and topmost Y relative to
            // Consts.pCutExp.
            int xChange = fNormal.X - floor.FarPoint[1].X;
            int yChange = fNormal.Y - floor.FarPoint[3].Y;

            // Moves the layout by (-xChange, -yChange) for rendering. The matching call at the end
            // applies (xChange, yChange), so the layout ends where it started. Both calls receive
            // m_undoManager.
            Room.DrawRoomUnit.UpdateFrameChoose(currProject, floor, -xChange, -yChange, m_undoManager);
            //outimg大小根据房间和设备到的范围来定，如果最远点为负
            int imgWidth = floor.FarPoint[0].X - floor.FarPoint[1].X + fNormal.X * 2 + 200;
            int imgHeight = floor.FarPoint[2].Y - floor.FarPoint[3].Y + fNormal.Y + fNormal.X;
            //得到所有的信息
            Image outimg = new Bitmap(imgWidth, imgHeight);
            Graphics outg = Graphics.FromImage(outimg);
            outg.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // The skin background is stretched over the whole output image before the rooms and
            // the frame-selection rectangle are drawn on top.
            Image bgImg = Image.FromFile(Application.StartupPath + "/skin/5.png");
            outg.DrawImage(bgImg, new Rectangle(new Point(0, 0), new Size(imgWidth, imgHeight)), new Rectangle(0, 0, bgImg.Width, bgImg.Height), GraphicsUnit.Pixel);
            // The connect-line flag is set just before PaintRoom draws this floor into the output
            // Graphics.
            VALVAFEN.Room.DrawConnectLines.isGetConLineAgain = true;
            PaintRoom(floor, outg, true);
            DrawingFrameChooseRect(outg);

            // One JPEG per system, named by FloorId under temp/Output next to the application; the
            // folder is created when missing.
            string bPath = AppDomain.CurrentDomain.BaseDirectory + "temp/Output/" + floor.FloorId.ToString() + ".jpg";
            string directoryName = Path.GetDirectoryName(bPath);
            if (!Directory.Exists(directoryName))
                Directory.CreateDirectory(directoryName);
            outimg.Save(bPath, System.Drawing.Imaging.ImageFormat.Jpeg);

            //修改框选的位置
            Room.DrawRoomUnit.UpdateFrameChoose(currProject, floor, xChange, yChange, m_undoManager);
        }

        /// <summary>
        /// 报表导出  excel表单导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReportExport_Click(object sender, EventArgs e)
        {
            // Without a project, export stops with message 23032.
            if (currProject == null)
            {
                MessageBox.Show(Localization.GetShonMsg("23032"), Localization.GetShonMsg("2000"));
                return;
            }
            // Every system must pass all checks, and each one that passes is rendered straight
            // away. The first failing system shows its message and stops the export before the
            // floor-choice dialog opens.
            foreach (Room.Floor floor in currProject.AllFloor)
            {
                //如果没有系统，或者系统没有连接点，不能进行出图
                if (currProject.AllFloor.Count == 0 || !isMatch(floor.ViewODUSList[0].OUT_Unit) || !CheckVolidHelper.CheckAllUnitPoint(floor, true, true, true) || !CheckVolidHelper.CheckAllUnitModel(floor, true, true, true))
                {
                    MessageBox.Show(Localization.GetShonMsg("23032"), Localization.GetShonMsg("2000"));
                    return;
                }
                //如果系统附件有错误，不能进行出图
                if (!CheckVolidHelper.CheckAllUnitError(floor, true, true, true, true))
                {
                    MessageBox.Show(Localization.GetShonMsg("23033"), Localization.GetShonMsg("27001"));
                    return;
                }
                //如果主配管长度没有填写，不能进行output
                if (floor.MainPlineCount == null || (floor.MainPlineCount != null && floor.MainPlineCount == string.Empty))
                {
                    // A null or empty MainPlineCount stops the export with message 23036,
                    // whichever button the user presses.
                    MessageBox.Show(Localization.GetShonMsg("23036"), Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                    return;
                }

                // The system's image is written to temp/Output for the report.
                WriteTempImageForExcelExprot(floor);
            }
            // After all systems pass, the user picks systems in FrmChooseFloor, and the output
            // dialog gets the current system, the chosen systems and the project.
            FrmChooseFloor frmChooseFloor = new FrmChooseFloor(currProject);
            if (frmChooseFloor.ShowDialog() == DialogResult.OK)
            {
                GarsaLin.Forms.FrmOutput frm = new GarsaLin.Forms.FrmOutput(currChooseFloor, frmChooseFloor.ChooseFloor, currProject);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 导出清单没有使用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>   
        private void btnDetail_Click(object sender, EventArgs e)
        {
            // The try block is empty, so the catch never runs.
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show("显示清单时有问题.", "提示");
                Logger.Write("FrmMain类中显示清单时出现问题,btnDetail_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 右键保存单个空调区域,没有使用
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public ACSystem.IDACUnit GetIDACUnitModel(ACSystem.IDACUnit unit)
        {
            // Returns the argument unchanged; the three overloads differ only in unit type.
            return unit;
        }


        /// <summary>
        /// 右键保存单个空调区域,没有使用
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public ACSystem.ODACUnit GetIDACUnitModel(ACSystem.ODACUnit unit)
        {
            return unit;
        }

        /// <summary>
        /// 右键保存单个空调区域,没有使用
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public ACSystem.BranchUnit GetIDACUnitModel(ACSystem.BranchUnit unit)
        {
            return unit;
        }

        /// <summary>
        /// 空调选型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ktbSelectCalc_Click(object sender, EventArgs e)
        {
            try
            {
                // Selection needs the work's project list and a current project. A null currWork
                // throws here and is caught below.
                if (currWork.AllProject == null || currProject == null)
                {
                    return;
                }
                // The as-cast leaves CurHomeWork null when currWork is not a HomeWork.
                ModelView.View_Common.CurHomeWork = (currWork as HomeWork);
                GarsaLin.Forms.FrmAdjustType frmAdj = new GarsaLin.Forms.FrmAdjustType(currProject);

                // An accepted selection gives the form a fresh UndoManager, which is not put into
                // dicUndoMan.
                if (frmAdj.ShowDialog() == DialogResult.OK)
                {
                    m_undoManager = new UndoManager();
                }

                // A repaint is requested and the scrollbars refreshed, whether or not the
                // selection was accepted.
                tfNeedPaint = true;
                UpdateTwoScroll();
            }
            catch (Exception ex)
            {
                MessageBox.Show("空调选型过程出错.", "提示");
                Logger.Write("FrmMain类中选型过程出现问题,ktbSelectCalc_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 用户升级功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kcmHelpUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // The update runs only after the user confirms message 1097 with OK.
                DialogResult dr = MessageBox.Show(Localization.GetShonMsg("1097"), Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    // Any failure of the update start is swallowed by the empty catch.
                    AutoUpdate.ThreadAutoUpdate(false);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 关于系统版本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kcmHelpAbout_Click(object sender, EventArgs e)
        {
            // The About dialog is disposed once it closes, because a form shown with ShowDialog is
            // not disposed by closing it.
            FrmAbout frmAbout = new FrmAbout();
            frmAbout.ShowDialog();
            frmAbout.Dispose();
        }

        /// <summary>
        /// 提交问题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kcmHelpSubmitQues_Click(object sender, EventArgs e)
        {
            // The dialog is shown modally; nothing is done with its result.
            FrmQuesBack frmQB = new FrmQuesBack();
            frmQB.ShowDialog();
        }

        /// <summary>
        /// 通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kcmNotices_Click(object sender, EventArgs e)
        {
            // The dialog is shown modally; nothing is done with its result.
            FrmNotices frm = new FrmNotices();
            frm.ShowDialog();
        }

        /// <summary>
        /// 资料清单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kcmBooklist_Click(object sender, EventArgs e)
        {
            // The booklist opens only when NetworkManager.isCheckOK is set; otherwise the user is
            // asked to go online and retry.
            if (NetworkManager.isCheckOK)
            {
                FrmBooklist frmbooklist = new FrmBooklist();
                frmbooklist.ShowDialog();
            }
            else
            {
                MessageBox.Show("请联网后重试！");
            }
        }

        /// <summary>
        /// 帮助文档
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kcmHelpDoc_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the PDF under doc with the shell's default handler; if it cannot be
                // started, the empty catch hides the error.
                System.Diagnostics.Process.Start(Application.StartupPath + "/doc/Help_Zh.pdf");
            }
            catch
            {
            }
        }

        /// <summary>
        /// 价格管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kcmToolPrice_Click(object sender, EventArgs e)
        {
            try
            {
                // Users without CanUsingPrice get message 23027 and never reach the password
                // dialog.
                if (!UserBase.User.Potency.CanUsingPrice)
                {
                    MessageBox.Show(Localization.GetShonMsg("23027"), Localization.GetShonMsg("2000"));
                    return;
                }
                // The password dialog's result is checked, but its OK branch is empty.
                FrmPassword password = new FrmPassword();
                if (DialogResult.OK == password.ShowDialog())
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("价格管理操作出错.", "提示");
                Logger.Write("FrmMain类中价格管理操作出现问题,kcmToolPrice_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 工程分组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kcmtGroups_Click(object sender, EventArgs e)
        {
            try
            {
                // The groups dialog is shown modally; its OK branch is empty.
                FrmGroups frmGroups = new FrmGroups();
                if (DialogResult.OK == frmGroups.ShowDialog())
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("分组管理操作出错.", "提示");
                Logger.Write("FrmMain类中分组管理操作出错,kcmtGroups_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// Opens the order dialog modally; its OK branch is empty.
        /// </summary>
        private void kcmtOrder_Click(object sender, EventArgs e)
        {
            try
            {
                FrmOrder frmGroups = new FrmOrder();
                if (DialogResult.OK == frmGroups.ShowDialog())
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("订单管理操作出错.", "提示");
                Logger.Write("FrmMain类中订单管理操作出错,kcmtOrder_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 系统设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kcmToolOption_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a project, message 23028 is shown and the settings dialog is not opened.
                if (currProject == null)
                {
                    MessageBox.Show(Localization.GetShonMsg("23028"));
                    return;
                }
                FrmProjectSetting frmSetting = new FrmProjectSetting(this, currProject, false);
                if (DialogResult.OK == frmSetting.ShowDialog())
                {
                    if (currProject != null)
                    {
                        // After OK, project information is reloaded from currProject by
                        // ACSysMag.GetProjectInfo.
                        ACSysMag.GetProjectInfo(currProject);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("选项界面显示出错.", "提示");
                Logger.Write("FrmMain类中选项界面显示时出现问题,kcmToolOption_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 辅料管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kcmToolMaterial_Click(object sender, EventArgs e)
        {
            try
            {

                // Uses the same CanUsingPrice permission as price management, but a different
                // message, 23029.
                if (!UserBase.User.Potency.CanUsingPrice)
                {
                    MessageBox.Show(Localization.GetShonMsg("23029"), Localization.GetShonMsg("2000"));
                    return;
                }
                FrmPassword password = new FrmPassword();
                if (DialogResult.OK == password.ShowDialog())
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("辅料管理操作出错.", "提示");
                Logger.Write("FrmMain类中辅料管理操作出现问题,kcmToolMaterial_Click()." + ex.ToString());
            }
        }


        /// <summary>
        /// 没有使用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MateriakBtn_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 用户信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kcmHelpUserInfo_Click(object sender, EventArgs e)
        {
            // The user info dialog is shown modally and its result is not used.
            FrmUserInfo frm = new FrmUserInfo();
            if (DialogResult.OK == frm.ShowDialog())
            {
            }
        }

        /// <summary>
        /// 样板间库按钮，暂时不能用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kBtnTempleKu_Click(object sender, EventArgs e)
        {
            // The try block is empty, so the catch never runs.
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show("点击样板库时有问题.", "提示");
                Logger.Write("FrmMain类中点击工具栏上传样板间按钮时出现问题,picTemplet_Click()." + ex.ToString());
            }
        }

        /// <summary>
        /// 单位配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kcmUnitSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a project, message 23035 is shown instead of the unit settings dialog.
                if (currProject == null)
                {
                    MessageBox.Show(Localization.GetShonMsg("23035"), Localization.GetShonMsg("2000"));
                }
                else
                {
                    FrmUnitSetting frmUnitSetting = new FrmUnitSetting(currProject);
                    if (DialogResult.OK == frmUnitSetting.ShowDialog())
                    {

                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("单位配置操作出错.", "提示");
                Logger.Write("FrmMain类中单位配置操作出错,kcmtOrder_Click()." + ex.ToString());
            }
        }

        #region 主界面移动，没有使用
        private void kryptonPanel3_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Dragging is skipped when the form is exactly the size of the primary screen's
                // working area. formPoint is reset to (0, 0) on every press.
                if (this.Size == Screen.PrimaryScreen.WorkingArea.Size)
                    return;
                //存储鼠标相对主界面的座标  
                formPoint = new Point();
                if (e.Button == MouseButtons.Left)
                {
                    // The stored offset is the negated click point, moved further by the frame
                    // border. A click at (30, 10) with a 4×4 border gives (-34, -14).
                    int x = -e.X - SystemInformation.FrameBorderSize.Width;
                    int y = -e.Y - SystemInformation.FrameBorderSize.Height;
                    formPoint = new Point(x, y);
                    formMove = true;    //允许移动
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("移动主界面时出错.", "提示");
                Logger.Write("FrmMain类中移动主界面时出现错误,kryptonPanel3_MouseDown()." + ex.ToString());
            }
        }

        private void kryptonPanel3_MouseMove(object sender, MouseEventArgs e)
        {
            //允许移动
            if (formMove)
            {
                //获取鼠标在桌面的坐标  
                //将窗口定位到新位置  
                Point newPoint = Control.MousePosition;
                // The new location is the cursor position plus the stored offset. With offset
                // (-34, -14) and the cursor at (500, 300), the form moves to (466, 286).
                newPoint.Offset(formPoint.X, formPoint.Y);
                Location = newPoint;
            }
        }

        private void kryptonPanel3_MouseUp(object sender, MouseEventArgs e)
        {
            // Only releasing the left button ends the drag started in MouseDown.
            if (e.Button == MouseButtons.Left)
            {
                formMove = false;
            }
        }
        #endregion

    }
}
