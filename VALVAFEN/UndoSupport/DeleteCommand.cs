/*
 * Records one deleted drawing element (a room, a door or window on a wall, an outdoor unit, an
 * indoor unit with its View_IDUS row, a branch or a mode converter) so that the deletion can be
 * undone and redone. Each constructor sets delflag from 1 to 7 and fills only the fields that kind
 * needs. UndoDeletePerform and RedoDeletePerform switch on that flag. Undo puts the object back
 * into its room, wall or floor list and rebuilds walls or connection lines through DrawRoomUnit
 * and DrawConnectLines. Redo removes it again and clears its related connect points. Both methods
 * read the stored objects through the given command's getters, catch every exception and log it,
 * and pass isMatching by reference to the line helpers.
 */
using System;
using VALVAFEN.Room;
using VALVAFEN.ACSystem;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Common;

namespace VALVAFEN.UndoSupport
{
    /// <summary>
    /// Delete命令
    /// </summary>
    class DeleteCommand : UndoCommand
    {
        /// <summary>
        /// 所删除框的类型flag
        /// </summary>
        private int delflag = 0;

        /// <summary>
        /// 被删房间框类型
        /// </summary>
        private RoomUnit m_beforeRoom = null;

        /// <summary>
        /// 被删门窗的父框
        /// </summary>
        private WallUnit m_fatherWall = null;

        /// <summary>
        /// 被删门类型
        /// </summary>
        private DoorUnit m_beforeDoor = null;

        /// <summary>
        /// 被删窗类型
        /// </summary>
        private WindowUnit m_beforeWin = null;

        /// <summary>
        /// 被删空调的父框
        /// </summary>
        private RoomUnit m_fatherRoom = null;

        /// <summary>
        /// 被删空调对象
        /// </summary>
        private ODACUnit m_beforeODAC = null;

        /// <summary>
        /// 被删内机对象
        /// </summary>
        private IDACUnit m_beforeIDAC = null;

        /// <summary>
        /// 被删内机国标修改框对象
        /// </summary>
        private View_IDUS m_beforeViewIDAC = null;

        /// <summary>
        /// 被删分歧管对象
        /// </summary>
        private BranchUnit m_beforeBranch = null;

        /// <summary>
        /// 被删模式转换器对象
        /// </summary>
        private ModeConvertUnit m_beforeModeConvert = null;
        #region 构造函数重载

        /// <summary>
        /// 构造函数1 参数：A_beforeRoom
        /// </summary>
        public DeleteCommand(RoomUnit room)
        {
            // Flag 1 is a whole room; undo and redo read only GetBeforeRoom for this flag, so
            // every other field stays null. The as casts here and below are to the parameter's own
            // type, so they pass the argument through unchanged, including null.
            this.delflag = 1;
            this.m_beforeRoom = room as RoomUnit;
        }

        /// <summary>
        /// 构造函数2 参数：A_beforeDoor、A_Wall
        /// </summary>
        public DeleteCommand(WallUnit Wall, DoorUnit Door)
        {
            // Flag 2 is a door; the owning wall is kept because undo and redo add the door to, and
            // remove it from, that wall's DoorUnitList directly.
            this.delflag = 2;
            this.m_fatherWall = Wall as WallUnit;
            this.m_beforeDoor = Door as DoorUnit;
        }

        /// <summary>
        /// 构造函数3 参数：A_beforeWin
        /// </summary>
        public DeleteCommand(WallUnit Wall, WindowUnit window)
        {
            // Flag 3 is a window, handled like the door but through the wall's WindowUnitList.
            this.delflag = 3;
            this.m_fatherWall = Wall as WallUnit;
            this.m_beforeWin = window as WindowUnit;
        }

        /// <summary>
        /// 构造函数4 参数：A_beforeODAC
        /// </summary>
        public DeleteCommand(RoomUnit room, ODACUnit ODAC)
        {
            // Flag 4 is an outdoor unit; the room may be null, and then undo and redo use the
            // floor-level ODACUnitList instead of the room's list.
            this.delflag = 4;
            this.m_fatherRoom = room as RoomUnit;
            this.m_beforeODAC = ODAC as ODACUnit;
        }

        /// <summary>
        /// 构造函数5 参数：A_beforeIDAC
        /// </summary>
        public DeleteCommand(RoomUnit room, IDACUnit IDAC, View_IDUS viewIdac)
        {
            // Flag 5 is an indoor unit. Its View_IDUS row is kept too, because undo puts both back
            // into the room and links the row to the unit again.
            this.delflag = 5;
            this.m_fatherRoom = room as RoomUnit;
            this.m_beforeIDAC = IDAC as IDACUnit;
            this.m_beforeViewIDAC = viewIdac;
        }

        /// <summary>
        /// 构造函数6 参数：A_beforeBranch
        /// </summary>
        public DeleteCommand(RoomUnit room, BranchUnit branch)
        {
            // Flag 6 is a branch; as with the outdoor unit, a null room selects the floor's
            // BranchUnitList.
            this.delflag = 6;
            this.m_fatherRoom = room as RoomUnit;
            this.m_beforeBranch = branch as BranchUnit;
        }

        /// <summary>
        /// 构造函数7  参数：模式转换器
        /// </summary>
        public DeleteCommand(RoomUnit room, ModeConvertUnit unit)
        {
            // Flag 7 is a mode converter; a null room selects the floor's ModeConvertUnitList.
            this.delflag = 7;
            this.m_fatherRoom = room as RoomUnit;
            this.m_beforeModeConvert = unit as ModeConvertUnit;
        }

        #endregion
        #region 获取数据属性
        /// <summary>
        /// 获取所删子框类型
        /// </summary>
        private int GetDelFlag()
        {
            // Private, yet undo and redo call it on the delCmd argument; C# allows this because
            // private access is granted per type, not per instance.
            return this.delflag;
        }

        /// <summary>
        /// 获取被删房间框对象
        /// </summary>
        public RoomUnit GetBeforeRoom()
        {
            return this.m_beforeRoom;
        }

        /// <summary>
        /// 获取被删门窗的父框
        /// </summary>
        private WallUnit GetfatherWall()
        {
            return this.m_fatherWall;
        }

        /// <summary>
        /// 获取被删门类型
        /// </summary>
        private DoorUnit GetBeforeDoor()
        {
            return this.m_beforeDoor;
        }

        /// <summary>
        /// 获取被删窗类型
        /// </summary>
        private WindowUnit GetBeforeWin()
        {
            return this.m_beforeWin;
        }

        /// <summary>
        /// 获取被删空调的父框
        /// </summary>
        private RoomUnit GetfatherRoom()
        {
            return this.m_fatherRoom;
        }

        /// <summary>
        /// 获取被删空调对象
        /// </summary>
        private ODACUnit GetBeforeODAC()
        {
            return this.m_beforeODAC;
        }

        /// <summary>
        /// 获取被删内机对象
        /// </summary>
        private IDACUnit GetBeforeIDAC()
        {
            return this.m_beforeIDAC;
        }

        /// <summary>
        /// 获取被删内机国标修改框对象
        /// </summary>
        /// <returns></returns>
        private View_IDUS GetBeforeViewIDAC()
        {
            return this.m_beforeViewIDAC;
        }
        /// <summary>
        /// 获取被删分歧管对象
        /// </summary>
        public BranchUnit GetBeforeBranch()
        {
            return this.m_beforeBranch;
        }

        /// <summary>
        /// 获取模式转换器
        /// </summary>
        /// <returns></returns>
        public ModeConvertUnit GetBeforeModeConvert()
        {
            return m_beforeModeConvert;
        }
        #endregion

        #region 撤销Delete 
        /// <summary>
        /// 撤销Delete命令
        /// </summary>
        /// <param name="delCmd">Delete命令</param>
        /// <param name="mproj">当前项目</param>
        public void UndoDeletePerform(DeleteCommand delCmd,ProjectInfo mproj, ref bool isMatching)
        {
            // Any exception below, such as a null wall for flags 2 or 3 or a null room for flag 5,
            // is caught and logged, so the method never throws. List changes made before the
            // failure are not rolled back.
            try
            {
                //补录数据到当前楼层
                Floor curFloor = null;
                // Flag values 1 to 7 come from the seven constructors; the switch has no default
                // case.
                switch (delCmd.GetDelFlag())
                {
                    case 1:
                        RoomUnit curRoom = delCmd.GetBeforeRoom() as RoomUnit;
                        if (curRoom == null)
                            return;

                        // The room's floor is matched by FloorId. If the room is null or no floor
                        // matches, the method returns without changing anything.
                        curFloor = mproj.AllFloor.Find(o => o.FloorId == curRoom.FloorId);
                        if (curFloor == null)
                            return;
                          // The room goes back into the floor first, so the wall and line helpers
                          // below see it as part of the floor.
                          curFloor.AllRoomUnit.Add(curRoom);
                          //在墙数据中找到与之相关的墙连接
                          DrawRoomUnit.InspectAllRoomOutsideWall(curFloor, curRoom, true);//恢复被删得外墙操作
                          // After the outside walls are checked, the outside wall hanging, the
                          // balcony walls and the branch lines of the restored room are recomputed
                          // in turn.
                          DrawRoomUnit.AllRoomOutsideWallHang(mproj, curFloor, curRoom);
                          DrawRoomUnit.ChangeWallForBalcony(curFloor);
                          // Clears the room's AC branch lines (this call can change isMatching),
                          // then ResetACBranchLine builds them again for the restored room.
                          DrawConnectLines.ClearACBranchConLine(curRoom, curFloor, mproj,ref isMatching);
                          DrawConnectLines.ResetACBranchLine(curRoom, curFloor, mproj);
                        break;

                    case 2:
                        WallUnit fatherWall = delCmd.GetfatherWall() as WallUnit;
                        // The door goes back into its wall's list with no null check. The same
                        // door object added twice would appear twice in the list.
                        fatherWall.DoorUnitList.Add(delCmd.GetBeforeDoor() as DoorUnit);
                        break;

                    case 3:
                        WallUnit fatherWall1 = delCmd.GetfatherWall() as WallUnit;
                        fatherWall1.WindowUnitList.Add(delCmd.GetBeforeWin() as WindowUnit);
                        break;

                    case 4:
                        // The parent room may be null; that case is handled further down when the
                        // unit is re-added.
                        RoomUnit odacFRoom = delCmd.GetfatherRoom() as RoomUnit;
                        ODACUnit curOdac = delCmd.GetBeforeODAC() as ODACUnit;
                        if ( curOdac == null)
                            return;

                        // The floor is found by the unit's own FloorId, not the room's, so a
                        // floor-level unit with no room can still be restored.
                        curFloor = mproj.AllFloor.Find(o => o.FloorId == curOdac.FloorId);
                        if (curFloor == null)
                            return;

                        // The unit goes back to the list it was deleted from: the room's list when
                        // a room was recorded, otherwise the floor's.
                        if (odacFRoom != null)
                        {
                            odacFRoom.ODACUnitList.Add(curOdac);
                        }
                        else
                        {
                            curFloor.ODACUnitList.Add(curOdac);
                        }
                      
                        // Removes the unit's own line, then each line ending at one of its connect
                        // points. A point is skipped when it has no tailUnit or its tailPoint is
                        // empty.
                        DrawConnectLines.RemoveODACConnectLine(curOdac, curFloor, mproj);
                        foreach (ConnectPoint cp in curOdac.connectPointList)//删除管线
                        {
                            if (cp.tailUnit != null)//删除关联管线
                            {
                                if (!cp.tailUnit.tailPoint.IsEmpty)
                                {
                                    DrawConnectLines.RemoveConnectLine(cp.tailUnit.tailPoint, curFloor, mproj);
                                }
                            }
                        }
                        // The shared DrawConnectLines flag is raised once the old lines are gone.
                        DrawConnectLines.isGetConLineAgain = true;
                        // The fan direction is then worked out again for the restored unit; null
                        // is passed as the last argument.
                        DrawConnectLines.IsODACFanDirection(mproj, curFloor, curOdac, null);
                        // The height and length flags are cleared on the restored unit before its
                        // related points are closed.
                        curOdac.isSetHeight = false;
                        curOdac.isSetlength = false;
                        DrawConnectLines.CloseODACRelatedPoint(curOdac, curFloor, mproj);
                       
                        break;
                    case 5:
                        // No null check on room, unit or view here; a null room throws on the next
                        // Add and is caught and logged.
                        RoomUnit room = delCmd.GetfatherRoom() as RoomUnit;
                        IDACUnit unit = delCmd.GetBeforeIDAC() as IDACUnit;
                        View_IDUS viewIdac = delCmd.GetBeforeViewIDAC() as View_IDUS;
                        // The unit and its view row are re-added before the floor lookup. If no
                        // floor matches, both stay in the room but no line is rebuilt.
                        room.IDACUnitList.Add(unit);
                        // Points the restored view row at the restored unit, so the redo lookup by
                        // IN_Unit.IDACUnitId can find this row again.
                        viewIdac.IN_Unit = unit;
                        room.ListViewIDUS.Add(viewIdac);

                        // The floor is found by the room's FloorId rather than the unit's.
                        curFloor = mproj.AllFloor.Find(o => o.FloorId == room.FloorId);
                        if (curFloor == null)
                            return;

                        // Same line cleanup as for the outdoor unit: the unit's own line, then
                        // every line ending at a non-empty tailPoint of its connect points.
                        DrawConnectLines.RemoveIDACConnectLine(unit, curFloor, mproj);
                        foreach (ConnectPoint cp in unit.connectPointList)//删除管线
                        {
                            if (cp.tailUnit != null)//删除关联管线
                            {
                                if (!cp.tailUnit.tailPoint.IsEmpty)
                                {
                                    DrawConnectLines.RemoveConnectLine(cp.tailUnit.tailPoint, curFloor, mproj);
                                }
                            }
                        }
                        DrawConnectLines.isGetConLineAgain = true;
                        // The fan direction and the related points are recomputed, then the
                        // maximum distance and fall of the unit's SystemNum are reset on this
                        // floor.
                        DrawConnectLines.IsIDACFanDirection(mproj, curFloor, unit);
                        DrawConnectLines.CloseIDACRelatedPoint(unit, curFloor);
                        DrawConnectLines.ResetSystemMaxDisAndFall(unit.SystemNum, curFloor, mproj);
                        break;
                    case 6:
                        RoomUnit branchRoom = delCmd.GetfatherRoom() as RoomUnit;
                        BranchUnit bprantitem = delCmd.GetBeforeBranch() as BranchUnit;
                        if ( bprantitem == null)
                                return;

                        // Branches and mode converters find their floor by Num, not FloorId. For
                        // example, a branch with floorNum 3 is restored onto the floor whose Num
                        // is 3.
                        curFloor = mproj.AllFloor.Find(o => o.Num == bprantitem.floorNum);
                        if (curFloor == null)
                            return;

                        // A recorded room receives the branch; otherwise the floor-level
                        // BranchUnitList does.
                        if (branchRoom != null)
                        {
                                branchRoom.BranchUnitList.Add(bprantitem);
                        }
                        else
                        {
                                curFloor.BranchUnitList.Add(bprantitem);
                        }
                        // Removes the branch's own line and every line ending at one of its
                        // non-empty tailPoints.
                        DrawConnectLines.RemoveBranchConnectLine(bprantitem, curFloor, mproj);
                        foreach (ConnectPoint cp in bprantitem.connectPointList)//删除管线
                        {
                            if (cp.tailUnit != null)//删除关联管线
                            {
                                if (!cp.tailUnit.tailPoint.IsEmpty)
                                {
                                    DrawConnectLines.RemoveConnectLine(cp.tailUnit.tailPoint, curFloor, mproj);
                                }
                            }
                        }
                        DrawConnectLines.isGetConLineAgain = true;
                        // The branch's connect points are relocated before its related points are
                        // closed and the system's maximum distance and fall are reset.
                        DrawConnectLines.RelocationBranchConnectPoints(bprantitem, curFloor, mproj);
                        DrawConnectLines.CloseBranchRelatedPoint(bprantitem, curFloor, mproj);
                        DrawConnectLines.ResetSystemMaxDisAndFall(bprantitem.SystemNum, curFloor, mproj);
                        break;
                    case 7:
                        RoomUnit modeConvertRoom = delCmd.GetfatherRoom() as RoomUnit;
                        ModeConvertUnit m_beforeModeConvert = delCmd.GetBeforeModeConvert() as ModeConvertUnit;
                        // A null mode converter ends undo with no change. The room may be null and
                        // only selects which list receives the unit.
                        if ( m_beforeModeConvert == null)
                            return;

                        // As for branches, the floor is matched by Num against the unit's
                        // floorNum.
                        curFloor = mproj.AllFloor.Find(o => o.Num == m_beforeModeConvert.floorNum);
                        if (curFloor == null)
                            return;

                        // Restores into the room's ModeConvertList when a room is known, otherwise
                        // into the floor's ModeConvertUnitList.
                        if (modeConvertRoom != null)
                        {
                                modeConvertRoom.ModeConvertList.Add(m_beforeModeConvert);
                        }
                        else
                        {
                                curFloor.ModeConvertUnitList.Add(m_beforeModeConvert);
                        }
                        
                        // The same order as for branches: line cleanup, then connect point
                        // relocation, closing related points and the system reset.
                        DrawConnectLines.RemoveModeConvertConnectLine(m_beforeModeConvert, curFloor, mproj);
                        foreach (ConnectPoint cp in m_beforeModeConvert.connectPointList)//删除管线
                        {
                            if (cp.tailUnit != null)//删除关联管线
                            {
                                if (!cp.tailUnit.tailPoint.IsEmpty)
                                {
                                    DrawConnectLines.RemoveConnectLine(cp.tailUnit.tailPoint, curFloor, mproj);
                                }
                            }
                        }
                        DrawConnectLines.isGetConLineAgain = true;
                        DrawConnectLines.RelocationModeConvertConnectPoints(m_beforeModeConvert, curFloor, mproj);
                        DrawConnectLines.CloseModeConvertRelatedPoint(m_beforeModeConvert, curFloor, mproj);
                        DrawConnectLines.ResetSystemMaxDisAndFall(m_beforeModeConvert.SystemNum, curFloor, mproj);
                        break;
                }
            }
            catch (Exception err)
            {
                // Failures are only logged; the caller is not told that the undo did not finish.
                Logger.Write("撤销重做Delete撤销命令行实现时异常,UndoDeletePerform()." + err.ToString());
            }
        }
        #endregion

        #region 重做DELETE
        /// <summary>
        /// 重做Delete命令
        /// </summary>
        /// <param name="delCmd">Delete命令</param>
        /// <param name="currProject">当前项目</param>
        public void RedoDeletePerform(DeleteCommand delCmd,ProjectInfo currProject, ref bool isMatching)
        {
            // Redo mirrors undo but matches most objects by id. Exceptions are caught and logged
            // in the same way.
            try
            {
                Floor b = null;
                switch (delCmd.GetDelFlag())
                {
                    case 1:
                        RoomUnit curRoom = delCmd.GetBeforeRoom() as RoomUnit;
                        if (curRoom == null)
                            return;

                        // The floor is found by the recorded room's FloorId; no floor means no
                        // change.
                        b = currProject.AllFloor.Find(o => o.FloorId == curRoom.FloorId);
                        if (b == null)
                            return;

                        // The room is matched by RoomUnitId rather than by reference, so whichever
                        // room in the floor has that id is removed. If none has it, nothing is
                        // removed and no walls are recomputed.
                        RoomUnit nowRoom = b.AllRoomUnit.Find(o => o.RoomUnitId == curRoom.RoomUnitId);
                        if (nowRoom != null)
                        {
                            // After removal the outside walls are checked with the removed room.
                            b.AllRoomUnit.Remove(nowRoom);
                            DrawRoomUnit.InspectAllRoomOutsideWall(b, nowRoom, true);

                            if (b.AllRoomUnit != null)
                            {
                                // For each remaining room, the check runs again with the removed
                                // room, and then that remaining room's outside wall hanging is
                                // recomputed.
                                foreach (RoomUnit item in b.AllRoomUnit)
                                {
                                    DrawRoomUnit.InspectAllRoomOutsideWall(b, nowRoom, true);
                                    DrawRoomUnit.AllRoomOutsideWallHang(currProject, b, item);
                                }

                                DrawRoomUnit.ChangeWallForBalcony(b);
                            }

                            // The removed room's branch lines are cleared last; this call can
                            // change isMatching.
                            DrawConnectLines.ClearACBranchConLine(nowRoom, b, currProject, ref isMatching);
                        }
                        break;

                    case 2:
                        WallUnit fatherWall = delCmd.GetfatherWall() as WallUnit;
                        // List.Remove does nothing when the door is no longer in the wall. A null
                        // wall throws and the exception is logged.
                        fatherWall.DoorUnitList.Remove(delCmd.GetBeforeDoor() as DoorUnit);

                        break;
                    case 3:
                        WallUnit f = delCmd.GetfatherWall() as WallUnit;
                        f.WindowUnitList.Remove(delCmd.GetBeforeWin() as WindowUnit);
                        break;

                    case 4:
                        RoomUnit r = delCmd.GetfatherRoom() as RoomUnit;
                        ODACUnit curOdac = delCmd.GetBeforeODAC() as ODACUnit;
                        if (curOdac == null)
                            return;

                        // The floor is found by the outdoor unit's FloorId. A null unit or no
                        // floor means no change.
                        b = currProject.AllFloor.Find(o => o.FloorId == curOdac.FloorId);
                        if (b == null)
                            return;

                        // Removal is by reference from the same list that undo added to: the
                        // room's list, or the floor's when no room was recorded.
                        if (r != null)
                        {
                            r.ODACUnitList.Remove(curOdac);
                        }
                        else
                        {
                            b.ODACUnitList.Remove(delCmd.GetBeforeODAC() as ODACUnit);
                        }

                        // The related connect points are deleted first (this can change
                        // isMatching), then the unit's own line is removed and the shared flag is
                        // raised.
                        DrawConnectLines.DeleteODACRelatedConnectPoints(currProject, b, curOdac, ref isMatching);
                        DrawConnectLines.RemoveODACConnectLine(curOdac, b, currProject);
                        DrawConnectLines.isGetConLineAgain = true;

                        break;

                    case 5:
                        RoomUnit room = delCmd.GetfatherRoom() as RoomUnit;
                        IDACUnit curIdac = delCmd.GetBeforeIDAC() as IDACUnit;
                        // Only the room is null-checked here; a null indoor unit throws in the
                        // lookups below and the exception is logged.
                        if (room == null)
                            return;

                        b = currProject.AllFloor.Find(o => o.FloorId == room.FloorId);
                        if (b == null)
                            return;

                        // The room is looked up again by RoomUnitId on the floor, so the removal
                        // acts on the instance the floor holds now.
                        RoomUnit curRoomUnit = b.AllRoomUnit.Find(o=>o.RoomUnitId == room.RoomUnitId);
                        if (curRoomUnit != null)
                        {
                            // Both lookups use the unit id. For example, with IDACUnitId 17 the
                            // unit with id 17 and the view row whose IN_Unit has id 17 are found.
                            // Both must exist or nothing is removed.
                            IDACUnit idacitem = curRoomUnit.IDACUnitList.Find(o => o.IDACUnitId == curIdac.IDACUnitId);
                            View_IDUS viewIdac = curRoomUnit.ListViewIDUS.Find(o => o.IN_Unit.IDACUnitId == curIdac.IDACUnitId);
                            if (idacitem != null && viewIdac != null)
                            {
                                // The view row and the unit are removed together, and only then
                                // are the unit's connect points and line cleared.
                                curRoomUnit.ListViewIDUS.Remove(viewIdac);
                                curRoomUnit.IDACUnitList.Remove(idacitem);
                                DrawConnectLines.DeleteIDACRelatedConnectPoints(currProject, b, curIdac, ref  isMatching);
                                DrawConnectLines.RemoveIDACConnectLine(curIdac, b, currProject);
                                DrawConnectLines.isGetConLineAgain = true;
                            }
                        }
                        break;
                    case 6:
                        RoomUnit branchRoom = delCmd.GetfatherRoom() as RoomUnit;
                        BranchUnit bransh = delCmd.GetBeforeBranch() as BranchUnit;
                        if (bransh == null)
                            return;

                        // The floor is matched by Num against the branch's floorNum, as in undo.
                        b = currProject.AllFloor.Find(o => o.Num == bransh.floorNum);
                        if (b == null)
                            return;

                        BranchUnit foundBranch = null;
                        if (branchRoom != null)
                        {
                            // The branch is matched by BranchUnitId in the same list undo added it
                            // to. If it is not there, redo returns without touching any lines.
                            foundBranch = branchRoom.BranchUnitList.Find(o => o.BranchUnitId == bransh.BranchUnitId);
                            if (foundBranch != null)
                            {
                                branchRoom.BranchUnitList.Remove(foundBranch);
                                // The found instance is stored in this command's field and then
                                // read back from delCmd. When delCmd is this same command, bransh
                                // becomes the instance that was just removed, and the cleanup
                                // calls below act on it.
                                m_beforeBranch = foundBranch;
                                bransh = delCmd.GetBeforeBranch() as BranchUnit;
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            // Floor-level branches follow the same id lookup, store and reread
                            // steps as room-level ones.
                            foundBranch = b.BranchUnitList.Find(o => o.BranchUnitId == bransh.BranchUnitId);
                            if (foundBranch != null)
                            {
                                b.BranchUnitList.Remove(foundBranch);
                                m_beforeBranch = foundBranch;
                                bransh = delCmd.GetBeforeBranch() as BranchUnit;
                            }
                            else
                            {
                                return;
                            }
                        }

                        // The branch's related connect point is deleted (this can change
                        // isMatching), then its line is removed and the shared flag is raised.
                        DrawConnectLines.DeleteBranchRelatedConnectPoint(currProject, b, bransh, ref  isMatching);
                        DrawConnectLines.RemoveBranchConnectLine(bransh, b, currProject);
                        DrawConnectLines.isGetConLineAgain = true;

                        break;
                    case 7:
                        RoomUnit modeConverRoom = delCmd.GetfatherRoom() as RoomUnit;
                        ModeConvertUnit modeConvert = delCmd.GetBeforeModeConvert() as ModeConvertUnit;
                        if (modeConvert == null)
                            return;

                        // The mode converter's floor is found by Num, as in undo; a null unit or
                        // no floor ends redo unchanged.
                        b = currProject.AllFloor.Find(o => o.Num == modeConvert.floorNum);
                        if (b == null)
                            return;

                        ModeConvertUnit foundModeConvert = null;
                        if (modeConverRoom != null)
                        {
                            // Matched by ModeConvertUnitId in the room's list. If it is missing,
                            // redo stops before any line cleanup.
                            foundModeConvert = modeConverRoom.ModeConvertList.Find(o => o.ModeConvertUnitId == modeConvert.ModeConvertUnitId);
                            if (foundModeConvert != null)
                            {
                                modeConverRoom.ModeConvertList.Remove(foundModeConvert);
                                // As with branches, the found instance replaces this command's
                                // field, and modeConvert is reread from delCmd.
                                m_beforeModeConvert = foundModeConvert;
                                modeConvert = delCmd.GetBeforeModeConvert() as ModeConvertUnit;
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            // With no room, the floor's ModeConvertUnitList is searched by id in
                            // the same way.
                            foundModeConvert = b.ModeConvertUnitList.Find(o => o.ModeConvertUnitId == modeConvert.ModeConvertUnitId);
                            if (foundModeConvert != null)
                            {
                                b.ModeConvertUnitList.Remove(foundModeConvert);
                                m_beforeModeConvert = foundModeConvert;
                                modeConvert = delCmd.GetBeforeModeConvert() as ModeConvertUnit;
                            }
                            else
                            {
                                return;
                            }
                        }

                        // Clears the related connect point and the line of the removed converter,
                        // then raises the shared flag.
                        DrawConnectLines.DeleteModeConvertRelatedConnectPoint(currProject, b, modeConvert, ref  isMatching);
                        DrawConnectLines.RemoveModeConvertConnectLine(modeConvert, b, currProject);
                        DrawConnectLines.isGetConLineAgain = true;

                        break;
                }
            }
            catch (Exception err)
            {
                // As in undo, a failure is only written to the log.
                Logger.Write("撤销重做Delete重做命令行实现时异常,RedoDeletePerform()." + err.ToString());
            }
        }
        #endregion
    }
}
