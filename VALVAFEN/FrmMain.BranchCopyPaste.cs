/*
 * Copies a branch unit together with everything reachable downstream of it on the same floor, and
 * also holds a few menu and mouse handlers. The copy menu item only records the chosen branch and
 * sets flags. The paste handler clears the three copy lists and collects branches, mode-convert
 * units and rooms by walking connect points: AddCopyCache matches each tail point against head
 * points on the floor and recurses through the other connect points of each unit it finds. The
 * paste then copies each collected unit through FileMag, shifts the copies below the floor's
 * existing drawing, renumbers them and gives their connect points new GUIDs recorded in a map. A
 * second pass rewrites each copied tail reference through that map, then the layout, data source
 * and scroll bars are refreshed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using VALVAFEN.Project;
using VALVAFEN.Forms;
using VALVAFEN.Room;
using GarsaLin.Common;
using GarsaLin.Forms;
using static VALVAFEN.Room.DrawConnectLines;

namespace VALVAFEN
{
    public partial class FrmMain : Form, UndoSupport.IUndoHandler
    {
        private void ParameterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the parameter import dialog modally; nothing in this form reads its result.
            FrmParameterImport f = new FrmParameterImport();
            if (DialogResult.OK == f.ShowDialog())
            {
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Shows the outdoor unit recommendation dialog modally.
            FrmODURecommend f = new FrmODURecommend();
            if (DialogResult.OK == f.ShowDialog())
            {
            }
        }


        #region 连接线相关函数

        //以下部分完成连接线的相交部分的功能

        private void 快速连接竖线ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Quick-linking needs both an open project and a selected floor; otherwise the click
            // does nothing.
            if (currProject != null && currChooseFloor != null)
            {
                // Any connect point that is partway through matching is released first, through
                // the shared isMatching flag passed by ref, before the floor's vertical lines are
                // linked.
                ReleaseMactchingConnectPoint(currProject, ref isMatching);
                LocationHelper.QuickLinkLine(currChooseFloor);
            }
        }

        private void tsmiFrmOptions_Click(object sender, EventArgs e)
        {
            // Opens the options dialog modally; nothing here acts on its result.
            FrmOptions f = new FrmOptions();
            if (DialogResult.OK == f.ShowDialog())
            {
            }
        }

        #endregion

        private void panel1_MouseClick(object sender, MouseEventArgs e)
        {
            // Gives the drawing panel keyboard focus when it is clicked, so that key input goes to
            // it rather than to another control.
            panel1.Focus();
        }

        #region 复制粘贴支路以及换热器操作

        //主支换热器复制粘贴，只能在同一楼层粘贴

        //响应菜单项复制支路
        private void branchCopyMenu_Click(object sender, EventArgs e)
        {
            // Only records what to copy; nothing is copied until paste, so later edits to the
            // branch before pasting are included. The other copy flags are cleared so only one
            // kind of copy is pending at a time.
            if (currChooseBranchUnit != null)
            {
                isNeedBranchForCopy = true;
                currNeedCopyBranch = currChooseBranchUnit;
                isNeedModeConvertForCopy = false;
                isNeedRoomForCopy = false;
            }
        }

        private void ClearCopyCache()
        {
            // Each paste rebuilds these three lists from scratch; they also serve as visited sets
            // for the recursive walk in AddCopyBranch and AddCopyModeConvert.
            lstCopyMode.Clear();
            lstCopyBranch.Clear();
            lstCopyRoom.Clear();
        }

        //在不同的楼层不能进行复制相关操作
        private void branchPaste_Click(object sender, EventArgs e)
        {
            if (currProject == null)
            {
                return;
            }
            // The lists are cleared before any check, so a paste that is refused below still
            // leaves the cache empty.
            ClearCopyCache();

            if (isNeedBranchForCopy && currNeedCopyBranch != null && currChooseFloor != null)
            {
                // A branch copied on another floor is refused, and the pending copy is dropped, so
                // the user must copy again on this floor.
                if (currNeedCopyBranch.floorNum != currChooseFloor.Num)
                {
                    isNeedBranchForCopy = false;
                    return;//不能跨楼层复制粘贴
                }
                DrawConnectLines.ReleaseMactchingConnectPoint(currProject, ref isMatching);
                // The chosen branch is added first, so it is the root of the walk and the later
                // Contains checks stop it from being collected twice.
                lstCopyBranch.Add(currNeedCopyBranch);
                
                foreach (ACSystem.ConnectPoint cp in currNeedCopyBranch.connectPointList)
                {
                    // The entrance point is not followed, so the walk only goes outward through
                    // the branch's other points.
                    if (cp.Position != "entrance")
                    {
                        AddCopyCache(cp);
                    }
                }
                
                //粘贴之前先将垂直滚动条设置到最下边
                vScrollBar1.Value = vScrollBar1.Maximum;

                // iProjLowY becomes the smallest Origin.Y among the units to copy, and iProjHighY
                // becomes the largest bottom edge (Origin.Y plus Length, or lengthA for rooms)
                // among all units on the floor.
                int iProjLowY = int.MaxValue, iProjHighY = int.MinValue;
                foreach (ACSystem.ModeConvertUnit mc in lstCopyMode)
                {
                    if (mc.Origin.Y < iProjLowY)
                    {
                        iProjLowY = mc.Origin.Y;
                    }
                }
                foreach (ACSystem.BranchUnit mb in lstCopyBranch)
                {
                    if (mb.Origin.Y < iProjLowY)
                    {
                        iProjLowY = mb.Origin.Y;
                    }
                }
                foreach (Room.RoomUnit rind in lstCopyRoom)
                {
                    if (rind.Origin.Y < iProjLowY)
                    {
                        iProjLowY = rind.Origin.Y;
                    }
                }
                foreach (ACSystem.ODACUnit oInC in currChooseFloor.ODACUnitList)
                {
                    if (oInC.Origin.Y + oInC.Length > iProjHighY)
                    {
                        iProjHighY = oInC.Origin.Y + oInC.Length;
                    }
                }
                foreach (ACSystem.ModeConvertUnit mc in currChooseFloor.ModeConvertUnitList)
                {
                    if (mc.Origin.Y + mc.Length > iProjHighY)
                    {
                        iProjHighY = mc.Origin.Y + mc.Length;
                    }
                }
                foreach (ACSystem.BranchUnit mb in currChooseFloor.BranchUnitList)
                {
                    if (mb.Origin.Y + mb.Length > iProjHighY)
                    {
                        iProjHighY = mb.Origin.Y + mb.Length;
                    }
                }
                foreach (Room.RoomUnit rInC in currChooseFloor.AllRoomUnit)
                {
                    if (rInC.Origin.Y + rInC.lengthA > iProjHighY)
                    {
                        iProjHighY = rInC.Origin.Y + rInC.lengthA;
                    }
                }
                // The offset moves the top of the copied group just below the floor's lowest edge,
                // plus iMoveCopyY as a gap. Example: group top 100, floor bottom 800, iMoveCopyY
                // 20 gives 720, so the group's top lands at 820.
                int moveYValue = iProjHighY - iProjLowY + iMoveCopyY;

                // Maps each old connect point GUID to its new one; the relink pass later uses it
                // to point copied tail references at the copied units rather than at the
                // originals.
                Dictionary<Guid, Guid> dict = new Dictionary<Guid, Guid>();
                List<Room.RoomUnit> lstNewRoom = new List<Room.RoomUnit>();
                List<ACSystem.BranchUnit> lstNewBranch = new List<ACSystem.BranchUnit>();
                List<ACSystem.ModeConvertUnit> lstNewMode = new List<ACSystem.ModeConvertUnit>();

                #region 创建新的房间单元并添加到Unit集合
                foreach (Room.RoomUnit room in lstCopyRoom)
                {
                    //复制底层房间
                    Room.RoomUnit drr1 = FileMag.CopyRoom(room);

                    //让该房间属于这一楼层
                    currChooseFloor.RoomNum++;
                    // The floor's room counter is raised before use, so each pasted room takes the
                    // next number and its name uses that same number, for example Room_4 after the
                    // counter was 3.
                    drr1.Num = currChooseFloor.RoomNum;
                    drr1.strRoomDIYName = currChooseFloor.FloorName + "_Room_" 
                        + (currChooseFloor == null ? 1 : currChooseFloor.RoomNum);

                    // Room, IDU, head and tail points all get the same Y offset, so the lines
                    // between copied units keep their shape.
                    drr1.Origin = new Point(drr1.Origin.X, drr1.Origin.Y + moveYValue);
                    //处理该房间中所包含的IDU以及ConnectPoint相关参数
                    foreach (ACSystem.IDACUnit idccInC in drr1.IDACUnitList)
                    {
                        idccInC.Origin = new Point(idccInC.Origin.X, idccInC.Origin.Y + moveYValue);
                        foreach (ACSystem.ConnectPoint cp in idccInC.connectPointList)
                        {
                            Guid idv = Guid.NewGuid();
                            // A GUID is only replaced the first time it is seen; if a point with
                            // the same ID was already handled in this paste, it keeps its old ID.
                            if (!dict.ContainsKey(cp.ConnectPointID)){
                                dict.Add(cp.ConnectPointID, idv);
                                cp.ConnectPointID = idv;
                            }

                            cp.headPoint = new Point(cp.headPoint.X, cp.headPoint.Y + moveYValue);
                            if (cp.tailUnit != null)
                            {
                                // An empty tail point means the point is not connected, so there
                                // is nothing to move.
                                if (!cp.tailUnit.tailPoint.IsEmpty)
                                {
                                    cp.tailUnit.tailPoint = new Point(cp.tailUnit.tailPoint.X, cp.tailUnit.tailPoint.Y + moveYValue);
                                }
                            }
                            else
                            {
                                // An IDU point with no tail gets a fresh, unmatched, unselected
                                // CorrespondUnit, so every copied IDU point has a non-null tail
                                // afterwards.
                                cp.tailUnit = new ACSystem.CorrespondUnit();
                                cp.isSelected = false;
                                cp.isMatch = false;
                            }
                        }
                        // The system name is built from the new room name and the IDU's own Num,
                        // so it follows the renamed room.
                        idccInC.SystemNum = drr1.strRoomDIYName + "_IDU_" + idccInC.Num;
                        idccInC.RoomUnitId = drr1.RoomUnitId;
                        // Finds the room's view row for this IDU by the name literal and by
                        // iPipeID equal to the IDU's Num; only IDUs with such a row get a new
                        // IDACUnitId and are linked back into the view.
                        ModelView.View_IDUS vidus = drr1.ListViewIDUS.Find(vid => vid.strIDUName == "通风管" && vid.iPipeID == idccInC.Num);
                        if (vidus != null)
                        {
                            idccInC.IDACUnitId = Guid.NewGuid();
                            //视图关联
                            vidus.strSystemDIYName = idccInC.SystemNum;
                            vidus.IN_Unit = idccInC;
                        }
                    }
                    //房间成员中的绘图对象赋值
                    foreach (Draw.DrawBase d in drr1.AllDrawBase)
                    {
                        // Every drawing object in the room is given the new room number so that it
                        // belongs to the pasted room.
                        d.RoomNum = drr1.Num;
                    }
                    // Pasted rooms always start unlocked, whatever state the source room had.
                    drr1.isLocked = false;
                    currChooseFloor.AllRoomUnit.Add(drr1);
                    lstNewRoom.Add(drr1);
                }
                
                foreach (ACSystem.BranchUnit branch in lstCopyBranch)
                {
                    //复制选中的支路单元
                    ACSystem.BranchUnit branchCopy = FileMag.CopyBranch(branch);
                    // Only the root branch has its entrance cut loose; its fresh CorrespondUnit
                    // means the copy is not linked to whatever fed the original. Downstream
                    // branches keep their entrance tails, which the relink pass points at the
                    // copies.
                    if (branch.BranchUnitId == currNeedCopyBranch.BranchUnitId)
                    {//处理主支路的复制对应单元
                        foreach (ACSystem.ConnectPoint cp in branchCopy.connectPointList)
                        {
                            if (cp.Position == "entrance")
                            {
                                cp.tailUnit = new ACSystem.CorrespondUnit();
                                cp.isSelected = false;
                                cp.isMatch = false;
                            }
                        }
                    }

                    branchCopy.Origin = new Point(branchCopy.Origin.X, branchCopy.Origin.Y + moveYValue);

                    //将复制得到的支路添加到指定的楼层中，需要处理的包括编号、名称、Origin、绑定对象的GUID、连接点位置等
                    //自动生成编号
                    if (currChooseFloor.BranchUnitList.Count == 0)
                    {//如果当前楼层还没有支路
                        // Numbering takes the floor's highest Num plus one, or 1 on an empty list.
                        // With existing 1, 2 and 5 the copy gets 6, and since each copy is added
                        // to the list before the next, a second copy gets 7.
                        branchCopy.Num = 1;
                    }
                    else
                    {//首先查找当前楼层已有的支路最大编号，然后让新复制的支路编号为这个编号+1
                        int curMax = 0;
                        foreach (ACSystem.BranchUnit bInC in currChooseFloor.BranchUnitList)
                        {
                            if (curMax < bInC.Num)
                            {
                                curMax = bInC.Num;
                            }
                        }
                        branchCopy.Num = curMax + 1;
                    }
                    //自动生成名称
                    branchCopy.BranchFlag = currChooseFloor.FloorName + "_Branch" + branchCopy.Num.ToString();
                    branchCopy.SystemNum = currChooseFloor.FloorName + "_1";

                    // Unlike IDU points, branch points with a null tail are left null here.
                    foreach (ACSystem.ConnectPoint cp in branchCopy.connectPointList)
                    {
                        Guid idv = Guid.NewGuid();
                        if (!dict.ContainsKey(cp.ConnectPointID))
                        {
                            dict.Add(cp.ConnectPointID, idv);
                            cp.ConnectPointID = idv;
                        }
                        cp.headPoint = new Point(cp.headPoint.X, cp.headPoint.Y + moveYValue);
                        if (cp.tailUnit != null)
                        {
                            if (!cp.tailUnit.tailPoint.IsEmpty)
                            {
                                cp.tailUnit.tailPoint = new Point(cp.tailUnit.tailPoint.X, cp.tailUnit.tailPoint.Y + moveYValue);
                            }
                        }
                    }
                    currChooseFloor.BranchUnitList.Add(branchCopy);
                    lstNewBranch.Add(branchCopy);
                }
                
                foreach (ACSystem.ModeConvertUnit mode in lstCopyMode)
                {
                    //然后复制换热器操作
                    ACSystem.ModeConvertUnit modeCopy = FileMag.CopyModeConvert(mode);
                    modeCopy.Origin = new Point(modeCopy.Origin.X, modeCopy.Origin.Y + moveYValue);

                    if (currChooseFloor.ModeConvertUnitList.Count == 0)
                    {
                        // Mode-convert units are numbered the same way as branches: highest Num on
                        // the floor plus one, or 1 on an empty floor.
                        modeCopy.Num = 1;
                    }
                    else
                    {
                        int curMax = 0;
                        foreach (ACSystem.ModeConvertUnit ind in currChooseFloor.ModeConvertUnitList)
                        {
                            if (curMax < ind.Num)
                            {
                                curMax = ind.Num;
                            }
                        }
                        modeCopy.Num = curMax + 1;
                    }
                    //自动生成名称
                    modeCopy.ModeConvertFlag = currChooseFloor.FloorName + "_Mode"
                        + modeCopy.Num.ToString();

                    // Connect points are re-identified and shifted exactly as for branches.
                    foreach (ACSystem.ConnectPoint cp in modeCopy.connectPointList)
                    {
                        Guid idv = Guid.NewGuid();
                        if (!dict.ContainsKey(cp.ConnectPointID))
                        {
                            dict.Add(cp.ConnectPointID, idv);
                            cp.ConnectPointID = idv;
                        }
                        cp.headPoint = new Point(cp.headPoint.X, cp.headPoint.Y + moveYValue);
                        if (cp.tailUnit != null)
                        {
                            if (!cp.tailUnit.tailPoint.IsEmpty)
                            {
                                cp.tailUnit.tailPoint = new Point(cp.tailUnit.tailPoint.X, cp.tailUnit.tailPoint.Y + moveYValue);
                            }
                        }
                    }
                    currChooseFloor.ModeConvertUnitList.Add(modeCopy);
                    lstNewMode.Add(modeCopy);
                }
                #endregion

                #region 更新TailUnit相关的對應點GUID
                //这一部分更新所有对应GUID
                //首先更新房间内部连接点的引用
                foreach (Room.RoomUnit room in lstNewRoom)
                {
                    foreach (ACSystem.IDACUnit idcc in room.IDACUnitList)
                    {
                        foreach(ACSystem.ConnectPoint cp in idcc.connectPointList)
                        {
                            if (cp.tailUnit != null)
                            {
                                // Only tails whose target GUID was re-identified in this paste are
                                // rewritten; a tail pointing at a unit outside the copied group
                                // keeps its old GUID.
                                if (dict.ContainsKey(cp.tailUnit.conUnitGUID))
                                {
                                    cp.tailUnit.conUnitGUID = dict[cp.tailUnit.conUnitGUID];
                                }
                            }
                        }
                        // The view row is linked to the pasted IDU again once its connect points
                        // have been relinked.
                        ModelView.View_IDUS vidus = room.ListViewIDUS.Find(vid => vid.strIDUName == "通风管" && vid.iPipeID == idcc.Num);
                        if (vidus != null)
                        {
                            //视图关联
                            vidus.IN_Unit = idcc;
                        }
                    }
                }
                //更新支路的连接点
                foreach (ACSystem.BranchUnit branch in lstNewBranch)
                {
                    foreach (ACSystem.ConnectPoint cp in branch.connectPointList)
                    {
                        if (cp.tailUnit != null)
                        {
                            if (dict.ContainsKey(cp.tailUnit.conUnitGUID))
                            {
                                cp.tailUnit.conUnitGUID = dict[cp.tailUnit.conUnitGUID];
                            }
                        }
                    }
                }
                //更新换热器的连接点
                foreach (ACSystem.ModeConvertUnit mode in lstNewMode)
                {
                    foreach (ACSystem.ConnectPoint cp in mode.connectPointList)
                    {
                        if (cp.tailUnit != null)
                        {
                            if (dict.ContainsKey(cp.tailUnit.conUnitGUID))
                            {
                                cp.tailUnit.conUnitGUID = dict[cp.tailUnit.conUnitGUID];
                            }
                        }
                    }
                }
                #endregion

                // The pending copy is used up, so pasting again requires a new copy.
                isNeedBranchForCopy = false;
                currNeedCopyBranch = null;

                // Runs only after a successful paste; refused or empty pastes skip it.
                RefleshAfterPaste();
            }
        }

        private void RefleshAfterPaste()
        {
            // Lays the floor out again, refreshes piping data, updates both scroll bars and sets a
            // flag so connection lines are rebuilt on the next pass.
            LocationHelper.RefleshLayout(currProject, currChooseFloor);
            PipingHelper.RefleshDataSource(currProject);
            UpdateTwoScroll();
            DrawConnectLines.isGetConLineAgain = true;
        }

        //作为 Branch 单元的右键菜单项进行复制粘贴，需要处理的有：
        //编号、名称、Origin、GUID
        //和连接相关的点：
        //支路的连接点、换热器的连接点、房间的连接点
        #endregion

        #region 调试需要编写的新的复制、拷贝算法

        private void AddCopyCache(ACSystem.ConnectPoint cpValue)
        {
            // Points without a tail or with an empty tail point are unconnected and end this
            // branch of the walk.
            if (cpValue.tailUnit == null)
            {
                return;
            }
            if (cpValue.tailUnit.tailPoint.IsEmpty)
            {
                return;
            }
            // The unit type is chosen by the trimmed tail name; any name other than the three
            // handled here is ignored.
            switch (cpValue.tailUnit.conUnitName.Trim())
            {
                case "branch"://找到这个支路
                    // The walk finds the target by position: the unit owning a connect point whose
                    // headPoint equals this tail point.
                    AddCopyBranch(cpValue.tailUnit.tailPoint);
                    break;
                case "modeconvert":
                    AddCopyModeConvert(cpValue.tailUnit.tailPoint);
                    break;
                case "idac":
                    AddCopyIdac(cpValue.tailUnit.tailPoint);
                    break;
                default:
                    break;
            }
        }

        private void AddCopyBranch(Point thePoint)
        {
            if (currChooseFloor == null)
            {
                return;
            }
            foreach (ACSystem.BranchUnit bind in currChooseFloor.BranchUnitList)
            {
                // The first branch on the floor with a head point at this position is taken, and
                // the search stops there even when that branch was already collected.
                ACSystem.ConnectPoint cpValue = bind.connectPointList.Find(
                    cp=>cp.headPoint == thePoint
                    );
                if (cpValue != null)
                {
                    // The Contains check stops both duplicates and endless recursion when
                    // connections form a loop.
                    if (!lstCopyBranch.Contains(bind))
                    {
                        lstCopyBranch.Add(bind);
                        foreach (ACSystem.ConnectPoint cpInner in bind.connectPointList)
                        {
                            // The new branch's other points are followed in turn, so everything
                            // downstream of it is collected depth first.
                            if (cpInner.Position != "entrance")
                            {
                                AddCopyCache(cpInner);
                            }
                        }
                    }
                    return;
                }
            }
        }

        private void AddCopyModeConvert(Point thePoint)
        {
            if (currChooseFloor == null)
            {
                return;
            }
            foreach (ACSystem.ModeConvertUnit mind in currChooseFloor.ModeConvertUnitList)
            {
                // Mode-convert units are searched and followed the same way as branches, each
                // collected once.
                ACSystem.ConnectPoint cpValue = mind.connectPointList.Find(
                    cp => cp.headPoint == thePoint
                    );
                if (cpValue != null)
                {
                    if (!lstCopyMode.Contains(mind))
                    {
                        lstCopyMode.Add(mind);
                        foreach (ACSystem.ConnectPoint cpInner in mind.connectPointList)
                        {
                            if (cpInner.Position != "entrance")
                            {
                                AddCopyCache(cpInner);
                            }
                        }
                    }
                    return ;
                }
            }
        }

        private void AddCopyIdac(Point thePoint)
        {
            if (currChooseFloor == null)
            {
                return;
            }
            // The match is by head point on any IDU in any room on the floor; the whole room is
            // collected, and the walk does not go on from it.
            foreach (Room.RoomUnit rind in currChooseFloor.AllRoomUnit)
            {
                foreach (ACSystem.IDACUnit iInd in rind.IDACUnitList)
                {
                    ACSystem.ConnectPoint cpValue = iInd.connectPointList.Find(
                                        cp => cp.headPoint == thePoint
                                        );
                    if (cpValue != null)
                    {
                        // Several IDUs in one room may be reached, but the room is listed once.
                        if (!lstCopyRoom.Contains(rind))
                        {
                            lstCopyRoom.Add(rind);
                        }
                        return;
                    }
                }
            }
        }

        private void tsmiCopyModeConverter_Click(object sender, EventArgs e)
        {
            // Records the selected mode-convert unit and clears the branch and room flags, so a
            // later branch paste finds isNeedBranchForCopy false and does nothing.
            if (currChooseModeConvertUnit != null)
            {
                isNeedModeConvertForCopy = true;
                currNeedCopyModeConvert = currChooseModeConvertUnit;
                isNeedBranchForCopy = false;
                isNeedRoomForCopy = false;
            }
        }

        #endregion
    }
}
