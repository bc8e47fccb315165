/*
 * Handles the main form's right-click menu commands for a floor plan. It deletes outdoor units,
 * branch pipes, mode converters, windows, doors, indoor units and connection lines, and shows
 * details for several of them. It also edits walls, sets the project's corner angle and manages
 * saved template files. Most handlers read FrmMain selection fields (currChooseFloor,
 * currChooseRoom, the currChoose... unit fields, currConnectLine, currChooseTemplet) that must be
 * set before the click, and return early when the one they need is null. A single deletion removes
 * the unit from its room or floor list and records a DeleteCommand in m_undoManager. It then
 * clears related connect points and lines through DrawConnectLines. A frame-selected bulk deletion
 * instead replaces the undo manager. Most handlers catch exceptions, show a message box and write
 * the exception text with Logger.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using VALVAFEN.ACSystem;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.Forms;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.UndoSupport;
using IxdaRa;
using GarsaLin.Common;
namespace VALVAFEN
{
    /// <summary>
    /// 页面类,用于布局.
    /// </summary>
    public partial class FrmMain : Form, IUndoHandler
    {
        #region 外机的右键菜单及互动==========ODAC...(...)===========

        /// <summary>
        /// Opens FrmODAC for the chosen outdoor-unit view, but only after isMatch finds at least
        /// one matched connect point on that view's unit; otherwise a localized message is shown
        /// and nothing opens. The dialog result is ignored.
        /// </summary>
        void ODACDetailMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (currChooseODACUnit == null)
                    return;

                // Uses the floor's outdoor-unit view for the unit that was right-clicked, else the
                // floor's first view (a unit from the toolbox, or one reopened from a file, has no
                // view of its own). An empty list throws here, and the catch below reports it.
                View_ODUS data = currChooseFloor.ViewODUSList.FirstOrDefault(p => p.OUT_Unit == currChooseODACUnit)
                    ?? currChooseFloor.ViewODUSList[0];

                // The check runs on data.OUT_Unit. When the fallback view is used, it is that
                // first view's unit, not currChooseODACUnit, that must have a matched point.
                if (!isMatch(data.OUT_Unit))
                {
                    MessageBox.Show(Localization.GetShonMsg("22021"));
                    return;
                }

                // 显示要选择的外机.
                FrmODAC dlg = new FrmODAC(currChooseFloor, data);

                if (DialogResult.OK == dlg.ShowDialog())
                {
                }
            }
            catch (Exception E)
            {
                // Any failure ends here, including an empty ViewODUSList: the user sees a generic
                // message and the full exception text is logged.
                MessageBox.Show("显示外机详情有问题.", "提示");
                Logger.Write("FrmMain类中显示外机详情时出现问题,ODACDetailMenu_Click()."+E.ToString());
            }
        }


        /// <summary>
        /// 判断外机是否有已匹配的连接点.
        /// </summary>
        /// <param name="oUnit"></param>
        bool isMatch(ODACUnit oUnit)
        {
            // A null unit counts as unmatched. The loop returns at the first connect point whose
            // isMatch is set, so an empty connectPointList also gives false. For example, points
            // [false, true, false] return true at the second point.
            if (oUnit == null)
                return false;

            for (int i = 0;  i < oUnit.connectPointList.Count; i++)
            {
                if (oUnit.connectPointList[i].isMatch)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Deletes the selected outdoor unit after confirmation. The unit is held either in a
        /// room's ODACUnitList (IsOnTheInside) or in the floor's own list. It is removed from that
        /// list, and the room, or null for the floor, is passed as the DeleteCommand's first
        /// argument. Connect points and lines referring to the unit are cleared afterwards even if
        /// no room matched.
        /// </summary>
        void ODACDeleteMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (currChooseODACUnit == null)
                    return;

                if (IsEnsureDelete())
                {
                    if (currChooseODACUnit.IsOnTheInside)
                    {
                        foreach (RoomUnit r in currChooseFloor.AllRoomUnit)
                        {
                            // Rooms are matched by Num against the unit's RoomNum. Only the first
                            // match is used, and if none matches nothing is removed or recorded
                            // for undo.
                            if (r.Num == currChooseODACUnit.RoomNum)
                            {
                                r.ODACUnitList.Remove(currChooseODACUnit);

                                DeleteCommand command = new DeleteCommand(r, currChooseODACUnit);
                                m_undoManager.AddUndoCommand(command, this);
                                break;
                            }
                        }
                    }
                    else
                    {
                        // With no chosen floor, removal and the undo record are skipped, though
                        // the DrawConnectLines calls below still run.
                        if (currChooseFloor != null)
                        {
                            currChooseFloor.ODACUnitList.Remove(currChooseODACUnit);
                            DeleteCommand command = new DeleteCommand(null, currChooseODACUnit);
                            m_undoManager.AddUndoCommand(command, this);
                        }
                    }

                    // isMatching is passed by reference, so DeleteODACRelatedConnectPoints can
                    // change the form's field directly.
                    DrawConnectLines.DeleteODACRelatedConnectPoints(currProject, currChooseFloor, currChooseODACUnit, ref isMatching);
                    DrawConnectLines.RemoveODACConnectLine(currChooseODACUnit, currChooseFloor, currProject);

                    // The static DrawConnectLines.isGetConLineAgain flag is raised, as the branch,
                    // mode converter and indoor unit deletions below also do. UpdateToolStates
                    // then refreshes the tool state.
                    DrawConnectLines.isGetConLineAgain = true;
                    UpdateToolStates();
                }
            }
            catch (Exception E)
            {
                MessageBox.Show("删除外机时有问题.", "提示");
                Logger.Write("FrmMain类中删除外机时出现问题,ODACDeleteMenu_Click()."+E.ToString());
            }
        }


        #endregion

        #region 分歧管的右键菜单及互动  ====== branch   ==========================

        /// <summary>
        /// 处理分歧管.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void branchDetailMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (currChooseBranchUnit == null)
                    return;

                // FrmBRANCH receives the branch together with its floor and project; the dialog
                // result is ignored.
                FrmBRANCH dlg = new FrmBRANCH(currChooseBranchUnit, currChooseFloor,currProject);

                if (DialogResult.OK == dlg.ShowDialog())
                {
                }
            }
            catch (Exception E)
            {
                MessageBox.Show("显示分歧管详情有问题.", "提示");
                Logger.Write("FrmMain类中显示分歧管详情时出现问题,branchDetailMenu_Click()."+E.ToString());
            }
        }

        /// <summary>
        /// 删除分歧管.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void branchDeleteMenu_Click(object sender, EventArgs e)
        {
            // Works in two modes. If the right-clicked branch is part of a frame selection, every
            // frame-chosen branch in the floor's list is deleted. Otherwise only that branch is
            // removed from its room or floor list, with an undo record. tfNeedPaint is set after
            // the confirmation block, so it is raised even when the user declines.
            try
            {
                if (currChooseBranchUnit == null)
                    return;

                if (IsEnsureDelete())
                {
                    // Frame-chosen deletion scans only currChooseFloor.BranchUnitList; branches
                    // held in rooms' lists are not visited in this mode.
                    if (currChooseBranchUnit.IsFrameChoose)
                    {
                        List<BranchUnit> branchUnitList = currChooseFloor.BranchUnitList;

                        for (int index = 0; index < branchUnitList.Count; index++)
                        {
                            BranchUnit b = branchUnitList[index];

                            if (b.IsFrameChoose)
                            {
                                branchUnitList.Remove(b);
                                // Remove shifts later items down by one, so index steps back to
                                // revisit the same slot. Example: [A*, B*, C] with A and B chosen.
                                // At index 0, A is removed and index becomes -1, then 0. B, now at
                                // 0, is checked and removed. Without the step back, B would be
                                // skipped.
                                index--;

                                // If the branch held as the copy source is deleted (matched by
                                // BranchUnitId), the copy source and its flag are cleared, so the
                                // form keeps no copy reference to a removed branch.
                                if (isNeedBranchForCopy)
                                {
                                    if (currNeedCopyBranch != null)
                                    {
                                        if (currNeedCopyBranch.BranchUnitId == b.BranchUnitId)
                                        {
                                            currNeedCopyBranch = null;
                                            isNeedBranchForCopy = false;
                                        }
                                    }
                                }

                                // Each removed branch has its connect points and lines cleared
                                // right away, inside the loop, with isMatching passed by
                                // reference.
                                DrawConnectLines.DeleteBranchRelatedConnectPoint(currProject, currChooseFloor, b, ref isMatching);
                                DrawConnectLines.RemoveBranchConnectLine(b, currChooseFloor, currProject);

                                DrawConnectLines.isGetConLineAgain = true;
                            }
                        }

                        // 清空撤消记录表.
                        m_undoManager = new UndoManager();
                        // The bulk removal records no DeleteCommand. The undo manager was replaced
                        // with a new one just above, which drops all earlier undo history, and
                        // UpdateUndoType then refreshes the undo-related state.
                        UpdateUndoType();
                        UpdateToolStates();
                    }
                    else
                    {
                        if (currChooseBranchUnit.IsOnTheInside)
                        {
                            foreach (RoomUnit r in currChooseFloor.AllRoomUnit)
                            {
                                // Same room lookup as for outdoor units: the first room whose Num
                                // equals the branch's RoomNum, or none.
                                if (r.Num == currChooseBranchUnit.RoomNum)
                                {
                                    r.BranchUnitList.Remove(currChooseBranchUnit);

                                    DeleteCommand command = new DeleteCommand(r, currChooseBranchUnit);
                                    m_undoManager.AddUndoCommand(command, this);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (currChooseFloor != null)
                            {
                                currChooseFloor.BranchUnitList.Remove(currChooseBranchUnit);
                                DeleteCommand command = new DeleteCommand(null, currChooseBranchUnit);
                                m_undoManager.AddUndoCommand(command, this);
                            }
                        }

                        if (isNeedBranchForCopy)
                        {
                            if (currNeedCopyBranch != null)
                            {
                                // The copy source is compared by BranchUnitId, not by reference.
                                if (currNeedCopyBranch.BranchUnitId == currChooseBranchUnit.BranchUnitId)
                                {
                                    currNeedCopyBranch = null;
                                    isNeedBranchForCopy = false;
                                }
                            }
                        }

                        DrawConnectLines.DeleteBranchRelatedConnectPoint(currProject, currChooseFloor, currChooseBranchUnit, ref isMatching);
                        DrawConnectLines.RemoveBranchConnectLine(currChooseBranchUnit, currChooseFloor, currProject);

                        DrawConnectLines.isGetConLineAgain = true;
                        UpdateToolStates();
                    }
                }
                tfNeedPaint = true;
            }
            catch (Exception E)
            {
                MessageBox.Show("删除分歧管有问题.", "提示");
                Logger.Write("FrmMain类中删除分歧管时出现问题,branchDeleteMenu_Click()."+E.ToString());
            }
        }
        #endregion

        #region 模式转换器的右键菜单及互动    ==========================

        #region 删除 ===========================deleteModeConverter=============
        /// <summary>
        /// 删除模式转换器.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void deleteModeConverter(object sender, EventArgs e)
        {
            // Mirrors the branch deletion for mode converters. A frame selection deletes every
            // frame-chosen converter in the floor's list and resets undo history. A single
            // converter is removed from its room's ModeConvertList or the floor list, with a
            // DeleteCommand. Unlike the branch handler, tfNeedPaint is set only when deletion is
            // confirmed.
            try
            {
                if (currChooseModeConvertUnit == null)
                    return;

                if (IsEnsureDelete())
                {
                    if (currChooseModeConvertUnit.IsFrameChoose)
                    {
                        List<ModeConvertUnit> modeConvertUnitList = currChooseFloor.ModeConvertUnitList;

                        for (int index = 0; index < modeConvertUnitList.Count; index++)
                        {
                            ModeConvertUnit m = modeConvertUnitList[index];

                            if (m.IsFrameChoose)
                            {
                                // Here the copy source is checked before the converter is removed,
                                // the reverse of the branch loop. The outcome is the same because
                                // only the Id is compared.
                                if (isNeedModeConvertForCopy)
                                {
                                    if (currNeedCopyModeConvert != null)
                                    {
                                        if (currNeedCopyModeConvert.ModeConvertUnitId == m.ModeConvertUnitId)
                                        {
                                            currNeedCopyModeConvert = null;
                                            isNeedModeConvertForCopy = false;
                                        }
                                    }
                                }

                                modeConvertUnitList.Remove(m);
                                // Step back after Remove so the element that shifted into this
                                // slot is not skipped.
                                index--;

                                DrawConnectLines.DeleteModeConvertRelatedConnectPoint(currProject, currChooseFloor, m, ref isMatching);
                                DrawConnectLines.RemoveModeConvertConnectLine(m, currChooseFloor, currProject);

                                DrawConnectLines.isGetConLineAgain = true;
                            }
                        }

                        // As with branches, the bulk removal records no command and starts a fresh
                        // UndoManager, discarding earlier undo history.
                        m_undoManager = new UndoManager();
                        UpdateUndoType();
                        UpdateToolStates();
                    }
                    else
                    {
                        if (currChooseModeConvertUnit.IsOnTheInside)
                        {
                            foreach (RoomUnit r in currChooseFloor.AllRoomUnit)
                            {
                                // The first room whose Num equals the converter's RoomNum is the
                                // one it is removed from; with no match, nothing is removed or
                                // recorded.
                                if (r.Num == currChooseModeConvertUnit.RoomNum)
                                {
                                    r.ModeConvertList.Remove(currChooseModeConvertUnit);
                                    DeleteCommand command = new DeleteCommand(r, currChooseModeConvertUnit);
                                    m_undoManager.AddUndoCommand(command, this);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (currChooseFloor != null)
                            {
                                currChooseFloor.ModeConvertUnitList.Remove(currChooseModeConvertUnit);
                                DeleteCommand command = new DeleteCommand(null, currChooseModeConvertUnit);
                                m_undoManager.AddUndoCommand(command, this);
                            }
                        }

                        if (isNeedModeConvertForCopy)
                        {
                            if (currNeedCopyModeConvert != null)
                            {
                                if (currNeedCopyModeConvert.ModeConvertUnitId == currChooseModeConvertUnit.ModeConvertUnitId)
                                {
                                    currNeedCopyModeConvert = null;
                                    isNeedModeConvertForCopy = false;
                                }
                            }
                        }

                        DrawConnectLines.DeleteModeConvertRelatedConnectPoint(currProject, currChooseFloor, currChooseModeConvertUnit, ref isMatching);
                        DrawConnectLines.RemoveModeConvertConnectLine(currChooseModeConvertUnit, currChooseFloor, currProject);

                        DrawConnectLines.isGetConLineAgain = true;
                        UpdateToolStates();
                    }
                    tfNeedPaint = true;
                }
            }
            catch (Exception E)
            {
                MessageBox.Show("删除模式转换器有问题.", "提示");
                Logger.Write("FrmMain类中删除模式转换器有问题,deleteModeConverter()."+E.ToString());
            }
        }
        #endregion

        #endregion

        #region 窗户的右键菜单及互动   ==========windows==================

        /// <summary>
        /// 删除窗户.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void windowDeleteMenu_Click(object sender, EventArgs e)
        {
            // Needs both the outer wall and the window. It removes the window from that wall's
            // WindowUnitList and records a DeleteCommand with the wall as its first argument. No
            // connect-line cleanup or repaint flag is involved.
            try
            {
                if (currChooseOutWall == null || currChooseWindowUnit == null)
                    return;

                if (IsEnsureDelete())
                {
                    currChooseOutWall.WindowUnitList.Remove(currChooseWindowUnit);

                    DeleteCommand command = new DeleteCommand(currChooseOutWall, currChooseWindowUnit);
                    m_undoManager.AddUndoCommand(command, this);
                }
            }
            catch (Exception E)
            {
                MessageBox.Show("删除窗户时有问题.", "提示");
                Logger.Write("FrmMain类中删除窗户时出现问题,windowDeleteMenu_Click()."+E.ToString());
            }
        }

        /// <summary>
        /// 窗户详情.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void windowDetailMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (currChooseOutWall == null || currChooseWindowUnit == null)
                    return;

                // FrmWindow receives the owning wall as well as the window; the dialog result is
                // ignored.
                FrmWindow frm = new FrmWindow(currChooseOutWall, currChooseWindowUnit);

                if (DialogResult.OK == frm.ShowDialog())
                {
                }
            }
            catch (Exception E)
            {
                MessageBox.Show("显示窗户详情有问题.", "提示");
                Logger.Write("FrmMain类中显示窗户详情时出现问题,windowDetailMenu_Click()."+E.ToString());
            }
        }

        #endregion

        #region 门的右键菜单及互动  ========doors===============================

        /// <summary>
        /// 门设置方向.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void doorResetDirMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Flips the door to the opposite direction: Top and Bottom swap, and Right and
                // Left swap. Any other DirectionEnum value is left unchanged, and nothing happens
                // without a selected door.
                if (currChooseDoorUnit != null)
                {
                    if (currChooseDoorUnit.MyDoorForm == DirectionEnum.Top)
                    {
                        currChooseDoorUnit.MyDoorForm = DirectionEnum.Bottom;
                    }
                    else if (currChooseDoorUnit.MyDoorForm == DirectionEnum.Right)
                    {
                        currChooseDoorUnit.MyDoorForm = DirectionEnum.Left;
                    }
                    else if (currChooseDoorUnit.MyDoorForm == DirectionEnum.Bottom)
                    {
                        currChooseDoorUnit.MyDoorForm = DirectionEnum.Top;
                    }
                    else if (currChooseDoorUnit.MyDoorForm == DirectionEnum.Left)
                    {
                        currChooseDoorUnit.MyDoorForm = DirectionEnum.Right;
                    }
                }
            }
            catch (Exception E)
            {
                MessageBox.Show("切换门方向有问题.", "提示");
                Logger.Write("FrmMain类中切换门方向时出现问题,doorResetDirMenu_Click()."+E.ToString());
            }
        }

        /// <summary>
        /// 删除门.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void doorDeleteMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // The outer wall is checked first, so when both currChooseOutWall and
                // currChooseIndoorWall are set, the door is removed from the outer wall's
                // DoorUnitList. The DeleteCommand records the wall the door was removed from.
                if (currChooseOutWall != null)
                {
                    if (IsEnsureDelete())
                    {
                        currChooseOutWall.DoorUnitList.Remove(currChooseDoorUnit);

                        DeleteCommand command = new DeleteCommand(currChooseOutWall, currChooseDoorUnit);
                        m_undoManager.AddUndoCommand(command, this);
                    }
                }
                else if (currChooseIndoorWall != null)
                {
                    if (IsEnsureDelete())
                    {
                        currChooseIndoorWall.DoorUnitList.Remove(currChooseDoorUnit);

                        DeleteCommand command = new DeleteCommand(currChooseIndoorWall, currChooseDoorUnit);
                        m_undoManager.AddUndoCommand(command, this);
                    }
                }
            }
            catch (Exception E)
            {
                MessageBox.Show("删除门时有问题.", "提示");
                Logger.Write("FrmMain类中删除门时出现问题,doorDeleteMenu_Click()."+E.ToString());
            }
        }

        #endregion

        #region 样板间的右键菜单及互动 ==========templet  ==========************

        /// <summary>
        /// 删除样板间.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void deleteTempletMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Templates are identified by the name in currChooseTemplet; a blank or whitespace
                // name does nothing.
                if (string.IsNullOrWhiteSpace(currChooseTemplet))
                    return;

                // Uses its own Yes/No prompt naming the template instead of IsEnsureDelete. After
                // the file is deleted, ToolBox_LoadRoom is called to reload the toolbox.
                if (MessageBox.Show("是否确认删除" + currChooseTemplet + "?【是】:删除,【否】:取消.", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    FileMag.DeleteTempletFile(currChooseTemplet);
                    ToolBox_LoadRoom();
                }
            }
            catch (Exception E)
            {
                MessageBox.Show("删除样板间有问题.", "提示");
                Logger.Write("FrmMain类中删除样板间时出现问题,deleteTempletMenu_Click()."+E.ToString());
            }
        }


        /// <summary>
        /// 保存样板间.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void savaTempletMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves the current floor as a template named ProjectName + FloorName. The floor's
                // name is changed for the save and the thumbnail, then put back at the end, so the
                // floor in the project keeps its own name.
                if (currProject == null || currChooseFloor == null)
                    return;

                bool canChoose = true;
                List<string> fileNameList = FileMag.GetTempletFiles();
                string lastUsedFloorName = currChooseFloor.FloorName;
                string newFloorname = currProject.ProjectName + currChooseFloor.FloorName;

                // A clash is found by comparing the candidate name plus ".ghst" with each name
                // from GetTempletFiles. For example, project "P1" and floor "F2" give "P1F2",
                // which clashes with an existing "P1F2.ghst".
                foreach (string filename in fileNameList)
                {
                    if (newFloorname + ".ghst" == filename)
                    {
                        canChoose = false;
                        break;
                    }
                }

                // The floor carries the combined name from here on, so the rename dialog and the
                // save below both see it.
                currChooseFloor.FloorName = newFloorname;

                if (!canChoose)
                {
                    MessageBox.Show("当前名称的样板间已存在,请重新命名!", "提示");

                    // FrmReNameTemplet gets the floor and the existing file names. Only an OK
                    // result allows the save; otherwise nothing is written and the name is
                    // restored below.
                    FrmReNameTemplet frm = new FrmReNameTemplet(currChooseFloor, fileNameList);

                    if (DialogResult.OK == frm.ShowDialog())
                    {
                        canChoose = true;
                    }
                }

                if (canChoose)
                {
                    // 保存样板间.
                    FileMag.SaveTemplet(currChooseFloor);

                    // 保存样板间图片,根据当前窗体中的图片比例.
                    Bitmap bmp = new Bitmap(panel1.Width, panel1.Height);
                    // The thumbnail is taken from what panel1 currently draws, then shrunk to a
                    // tenth in each dimension. An 800 x 600 panel gives an 80 x 60 image, saved as
                    // a .jpg named after the floor's current name in the template folder.
                    panel1.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, panel1.Width, panel1.Height));

                    Image img = ImgUtil.ReduceImage(bmp, (int)(panel1.Width * .1), (int)(panel1.Height * .1));
                    // 缩略图.

                    img.Save(FileMag.GetTempletPath() + currChooseFloor.FloorName + ".jpg");
                    // The reduced image is disposed once it is saved.
                    img.Dispose();
                    img = null;

                    ToolBox_LoadRoom();
                }

                // Restores the floor's original name whether or not the template was saved; the
                // template file and picture keep the template name.
                currChooseFloor.FloorName = lastUsedFloorName;
                fileNameList.Clear();
            }
            catch (Exception E)
            {
                MessageBox.Show("保存样板间有问题.", "提示");
                Logger.Write("FrmMain类中保存样板间时出现问题,savaTempletMenu_Click()."+E.ToString());
            }
        }

        /// <summary>
        /// 重命名样板间.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RenameTempletMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Renames a template without touching the open project. Its .ghst file is loaded
                // into a separate Floor, and FrmReNameTemplet may change that floor. The floor is
                // then saved, its picture copied under the new name and the old template deleted.
                // A null result from OpenTemplet ends the handler quietly.
                if (string.IsNullOrWhiteSpace(currChooseTemplet))
                    return;

                Floor floor = FileMag.OpenTemplet(currChooseTemplet + ".ghst");

                if (floor == null)
                    return;

                // The old name is kept to find the old picture and delete the old template after
                // the new one is saved.
                string oldFileName = currChooseTemplet;
                List<string> fileNameList = FileMag.GetTempletFiles();
                FrmReNameTemplet frm = new FrmReNameTemplet(floor, fileNameList);

                if (DialogResult.OK == frm.ShowDialog())
                {
                    // 保存样板间.
                    FileMag.SaveTemplet(floor);

                    // A Bitmap loaded from a file keeps that file locked until disposed. So the
                    // old picture is copied at its own size through ReduceImage, and the source is
                    // disposed before DeleteTempletFile removes the old template.
                    Bitmap bmp = new Bitmap(FileMag.GetTempletPath() + oldFileName + ".jpg");

                    Image img = ImgUtil.ReduceImage(bmp, bmp.Width, bmp.Height);// 缩略图.
                    bmp.Dispose();

                    img.Save(FileMag.GetTempletPath() + floor.FloorName + ".jpg");
                    img.Dispose();
                    img = null;

                    // The old template is deleted only after the new one and its picture are
                    // written. An exception earlier jumps to the catch and leaves the old files in
                    // place.
                    FileMag.DeleteTempletFile(oldFileName);
                    ToolBox_LoadRoom();
                }

                floor = null;
                fileNameList.Clear();
            }
            catch (Exception E)
            {
                MessageBox.Show("重新命名样板间有问题.", "提示");
                Logger.Write("FrmMain中重新命名样板间时出现问题,RenameTempletMenu_Click()."+E.ToString());
            }
        }


        /// <summary>
        /// 上传样板间到服务器.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void sentTempletMenu_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception E)
            {
                MessageBox.Show("上传样板间至服务器有问题.", "提示");
                Logger.Write("FrmMain中上传样板间至服务器时出现问题,sentTempletMenu_Click()."+E.ToString());
            }
        }


        /// <summary>
        /// 下载样板间到本地.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void LoadTempletMenu_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception E)
            {
                MessageBox.Show("下载样板间至本地电脑有问题.", "提示");
                Logger.Write("FrmMain中下载样板间至本地电脑时出现问题,LoadTempletMenu_Click()."+E.ToString());
            }
        }


        /// <summary>
        /// 审核样板间通过.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CheckTempleOkMenu_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (EndpointNotFoundException E)
            {
                // A failure to reach the service endpoint gets this network-specific message; any
                // other exception falls through to the general catch below.
                MessageBox.Show("提交结果至服务器失败,请检查网络连接.", "提示");
                Logger.Write("FrmMain类审核样板间通过连接服务器异常:"+E.ToString());
            }
            catch (Exception E)
            {
                MessageBox.Show("审核样板间通过有问题.", "提示");
                Logger.Write("FrmMain中审核样板间通过时出现问题,LoadTempletMenu_Click()."+E.ToString());
            }
        }

        /// <summary>
        /// 审核样板间不通过.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CheckTempleNoMenu_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (EndpointNotFoundException E)
            {
                MessageBox.Show("提交结果至服务器失败,请检查网络连接.", "提示");
                Logger.Write("FrmMain类审核样板间不通过连接服务器异常:"+E.ToString());
            }
            catch (Exception E)
            {
                MessageBox.Show("审核样板间不通过有问题.", "提示");
                Logger.Write("FrmMain中审核样板间不通过时出现问题,CheckTempleNoMenu_Click()."+E.ToString());
            }
        }
        #endregion

        #region 连管的右键菜单及互动 ==========connectLine==============

        /// <summary>
        /// 删除连管.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void connectLineDeleteMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletes the selected connection line and the lines joined to it. First, the
                // floor's mode converters are searched for a connect point whose headPoint equals
                // the line's primeHeadPoint; the result decides whether converters are re-checked
                // afterwards.
                if (currConnectLine != null)
                {
                    if (IsEnsureDelete())
                    {
                        // 需要判断删除的是不是模式转换器的连管.
                        bool isDel = false;
                        foreach (ModeConvertUnit m in currChooseFloor.ModeConvertUnitList)
                        {
                            // Only the first converter with such a point is handled, because both
                            // outcomes below break out of the loop.
                            ConnectPoint cp = m.connectPointList.Find((p) => { return p.headPoint == currConnectLine.primeHeadPoint; });
                            if (cp != null)
                            {
                                // A union point is deleted through DeleteModeConvertUnionPoint and
                                // isDel stays false, so no re-check follows. A plain point sets
                                // isDel instead.
                                if (cp.UnionPoint)
                                {
                                    //删除联合点.
                                     DrawConnectLines.DeleteModeConvertUnionPoint(currChooseFloor, currProject, m, cp);
                                     break;
                                }
                                isDel = true;
                                break;
                            }
                        }
                        // 删除当前连管及相关连管.
                        DrawConnectLines.DeleteConnectLine(currConnectLine, currChooseFloor, currProject);
                        // DeleteConnectedConLine gets the line's prime head and tail points to
                        // remove the lines joined at either end.
                        DrawConnectLines.DeleteConnectedConLine(currConnectLine.primeHeadPoint,currConnectLine.primeTailPoint,currChooseFloor, currProject);

                        if (isDel)
                        {
                            // Runs only when the line ended at an ordinary mode converter point,
                            // re-checking the floor's converters against the remaining
                            // connections.
                            FloorCalculator.CheckModeConvertWhenConnect(currChooseFloor, currProject);
                        }
                    }
                }
                // UpdateToolStates and the repaint flag run even when no line was selected or
                // deletion was declined.
                UpdateToolStates();
                tfNeedPaint = true;
            }
            catch (Exception E)
            {
                MessageBox.Show("删除连管时出现问题,请向开发者反馈.", "提示");
                Logger.Write("FrmMain类中删除连管时出现问题,connectLineDeleteMenu_Click()."+E.ToString());
            }
        }

        /// <summary>
        /// Each of these eight handlers sets currProject.Corner to the angle in its name, covering
        /// 0 to 315 in steps of 45, and does nothing without an open project. None records an undo
        /// command or sets tfNeedPaint.
        /// </summary>
        void cmNSPoint0_Click(object sender, EventArgs e)
        {
            if (currProject != null)
            {
                currProject.Corner = 0;
            }
        }
        void cmNSPoint90_Click(object sender, EventArgs e)
        {
            if (currProject != null)
            {
                currProject.Corner = 90;
            }
        }
        void cmNSPoint180_Click(object sender, EventArgs e)
        {
            if (currProject != null)
            {
                currProject.Corner = 180;
            }
        }
        void cmNSPoint270_Click(object sender, EventArgs e)
        {
            if (currProject != null)
            {
                currProject.Corner = 270;
            }
        }
        void cmNSPoint45_Click(object sender, EventArgs e)
        {
            if (currProject != null)
            {
                currProject.Corner = 45;
            }
        }
        void cmNSPoint135_Click(object sender, EventArgs e)
        {
            if (currProject != null)
            {
                currProject.Corner = 135;
            }
        }
        void cmNSPoint225_Click(object sender, EventArgs e)
        {
            if (currProject != null)
            {
                currProject.Corner = 225;
            }
        }
        void cmNSPoint315_Click(object sender, EventArgs e)
        {
            if (currProject != null)
            {
                currProject.Corner = 315;
            }
        }
        #endregion

        #region 根据内墙对房间进行删除,并合并后进行布局和内机数量校验
        /// <summary>
        /// 删除内墙,合并房间.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void delIndoorWall_Click(object sender, EventArgs e)
        {
            // Merges rooms by deleting the inner wall they share. The rooms collected are those
            // whose AllIWall holds a wall with the selected wall's Num. Fewer than two means the
            // wall is not shared, and nothing happens.
            try
            {
                List<RoomUnit> listRoom = new List<RoomUnit>();

                foreach (RoomUnit r in currChooseFloor.AllRoomUnit)
                {
                    RoomUnit room = r;

                    foreach (WallUnit w in room.AllIWall)
                    {
                        if (w.Num == currChooseIndoorWall.Num)
                        {
                            listRoom.Add(room);
                        }
                    }
                }

                // For example, a wall with Num 5 listed in rooms 1 and 2 gives two entries and the
                // merge proceeds; a wall found only in room 1 returns here.
                if (listRoom.Count < 2)
                {
                    return;
                }

                if (currChooseFloor != null && currChooseIndoorWall != null)
                {
                    // DelIndoorWall is called with isMatching by reference, followed by
                    // ChangeWallForBalcony on the same floor.
                    DrawRoomUnit.DelIndoorWall(currProject, currChooseFloor, currChooseIndoorWall, ref isMatching);
                    DrawRoomUnit.ChangeWallForBalcony(currChooseFloor);
                }

                // After the wall is removed, the room whose Num equals currChooseFloor.RoomNum is
                // appended. The list passed to MixCommand therefore holds the rooms found before
                // the merge, followed by that room.
                foreach (RoomUnit r in currChooseFloor.AllRoomUnit)
                {
                    RoomUnit room = r;

                    if (room.Num == currChooseFloor.RoomNum)
                    {
                        listRoom.Add(room);
                    }
                }

                // The MixCommand is added to m_undoManager with this form as handler.
                MixCommand command = new MixCommand(listRoom);

                m_undoManager.AddUndoCommand(command, this);
            }
            catch (Exception E)
            {
                MessageBox.Show("合并房间时有问题.", "提示");
                Logger.Write("FrmMain类中合并房间时出现问题,delIndoorWall_Click()."+E.ToString());
            }
        }
        #endregion

        #region 虚拟分区

        #region 外墙转内墙.
        /// <summary>
        /// 外墙转内墙.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiOWalltoIWall_Click(object sender, EventArgs e)
        {
            // Turns the selected outer wall into an inner wall of the room that GetRoomByOWall
            // finds for it. The wall's type becomes IW and its Num becomes the floor's IWallNum +
            // 1 (for example, 8 when IWallNum is 7). It is then added to that room's AllIWall, and
            // UpdateOutWall is run on the room. Returns early without a floor, wall or owning
            // room.
            try
            {
                if (currChooseFloor == null)
                    return;

                if (currChooseOutWall == null)
                    return;

                RoomUnit listRoom = DrawRoomUnit.GetRoomByOWall(currChooseFloor, currChooseOutWall);

                if (listRoom == null)
                    return;

                currChooseOutWall.WallType = WallTypeEnum.IW;
                int num = currChooseFloor.IWallNum;
                currChooseOutWall.Num = num + 1;
                listRoom.AllIWall.Add(currChooseOutWall);

                DrawRoomUnit.UpdateOutWall(listRoom);

            }
            catch (Exception E)
            {
                MessageBox.Show("外墙变内墙有问题.", "提示");
                Logger.Write("FrmMain类中外墙变内墙时出现问题,tsmiOWalltoIWall_Click()."+E.ToString());
            }
        }
        #endregion

        #region 内墙变虚拟分区.
        /// <summary>
        /// 内墙变虚拟分区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void changeIndoorWall_Click(object sender, EventArgs e)
        {
            // Marks the selected inner wall as dashed. Walls are matched by Num, so every room
            // whose AllIWall lists that number has its entry flagged. The wall stays in the room
            // lists; only IsDashed changes.
            try
            {
                if (currChooseFloor == null)
                    return;

                if (currChooseIndoorWall == null)
                    return;

                // 内墙变虚拟分区之后,该内墙以虚线绘制.
                foreach (RoomUnit r in currChooseFloor.AllRoomUnit)
                {
                    RoomUnit room = r;

                    foreach (WallUnit w in room.AllIWall)
                    {
                        if (w.Num == currChooseIndoorWall.Num)
                        {
                            w.IsDashed = true;
                        }
                    }
                }
            }
            catch (Exception E)
            {
                MessageBox.Show("合并房间后虚拟分区有问题.", "提示");
                Logger.Write("FrmMain类中合并房间时出现问题,apartUniteRoom_Click()."+E.ToString());
            }
        }
        #endregion

        #endregion

        #region 右键,查看局部图片

        private void ACPicMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (currChooseIDACUnit == null)
                    return;

                // The part image dialog opens only when the current user's Potency.CanSeePartImage
                // is true; otherwise a message reports the missing permission.
                if (DranoRen.ServiceFacade.UserBase.User.Potency.CanSeePartImage)
                {
                    // FrmPartImage receives the indoor-unit label and the unit's Model and
                    // SubSerial, and opens modally, centred on the main form.
                    new FrmPartImage("室内机", currChooseIDACUnit.Model, currChooseIDACUnit.SubSerial)
                    {
                        StartPosition = FormStartPosition.CenterParent
                    }.ShowDialog();

                }
                else
                {
                    MessageBox.Show("您没有查看局部效果图的权限.", "提示");
                    return;
                }
            }
            catch (Exception E)
            {
                MessageBox.Show("显示内机局部效果图有问题.", "提示");
                Logger.Write("FrmMain类中显示内机局部效果图时出现问题,ACPicMenu_Click()."+E.ToString());
            }
        }
        #endregion
        #region 右键删除内机

        /// <summary>
        /// 删除内机.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ACDeleteMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Both the room and the indoor unit must be selected.
                if (currChooseRoom == null || currChooseIDACUnit == null)
                    return;

                if (IsEnsureDelete())
                {
                    // 删除房间内机列表里面对应内机,然后删除对应连管.
                    View_IDUS iDACUnit = currChooseRoom.ListViewIDUS.Find(p => p.IN_Unit.IDACUnitId == currChooseIDACUnit.IDACUnitId);

                    // The view row is found by IDACUnitId. If none matches, Find returns null and
                    // removing null from the list changes nothing. Both the view row and the unit
                    // are removed from the room.
                    currChooseRoom.ListViewIDUS.Remove(iDACUnit);
                    currChooseRoom.IDACUnitList.Remove(currChooseIDACUnit);

                    // Connect points are cleared before the unit's connection lines, with
                    // isMatching passed by reference.
                    DrawConnectLines.DeleteIDACRelatedConnectPoints(currProject, currChooseFloor, currChooseIDACUnit, ref isMatching);
                    DrawConnectLines.RemoveIDACConnectLine(currChooseIDACUnit, currChooseFloor, currProject);

                    DrawConnectLines.isGetConLineAgain = true;

                    // 需要重新刷新布局.
                    LocationHelper.RefleshLayout(currProject, currChooseFloor);

                    // Layout is refreshed before the DeleteCommand is recorded. The command keeps
                    // the room, the unit and its view row.
                    DeleteCommand command = new DeleteCommand(currChooseRoom, currChooseIDACUnit,iDACUnit);
                    m_undoManager.AddUndoCommand(command, this);

                    UpdateToolStates();
                }

                // Repaint is flagged even when deletion was declined.
                tfNeedPaint = true;
            }
            catch (Exception E)
            {
                MessageBox.Show("删除内机时有问题.", "提示");
                Logger.Write("FrmMain类中删除内机时出现问题,ACDeleteMenu_Click()."+E.ToString());
            }
        }
        #endregion
        #region 右键内机详情

        /// <summary>
        /// 显示室内机详情.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ACDetailMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (currChooseIDACUnit == null)
                    return;

                // Opens FrmIDAC once for each Resolution in acGroupList whose Level equals
                // strCurrChooseACGroup, and only when a room is selected; if no group matches,
                // nothing opens.
                foreach (Resolution acGroup in acGroupList)
                {
                    if (acGroup.Level == strCurrChooseACGroup)
                    {
                        if (currChooseRoom != null)
                        {
                            View_IDUS data = View_Common.GetIdusViewByIDACUnit(currChooseRoom, currChooseIDACUnit);

                            FrmIDAC dlg = new FrmIDAC(currChooseFloor, currChooseRoom, currChooseIDACUnit, acGroup, currProject);

                            if (DialogResult.OK == dlg.ShowDialog())
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception E)
            {
                MessageBox.Show("显示内机详情有问题.", "提示");
                Logger.Write("FrmMain类中显示内机详情时出现问题,ACDetailMenu_Click()."+E.ToString());
            }
        }
        #endregion
    }
}
