/*
 * Records either one room lock toggle or one room merge so that it can be undone and redone. One
 * of two constructors stores either the room or a three-room list, and sets a kind flag.
 * undoMixPerform and redoMixPerform read that flag from the command passed to them and replay the
 * change on the given floor and project. Replaying a merge rebuilds the floor's room list and
 * rechecks the outside walls of every room. It then tears down the pipe connections of the rooms
 * that left and rebuilds those of the rooms that came back, using the private helpers. Any
 * exception in a step is written to the log and not rethrown.
 */
using System.Collections.Generic;
using VALVAFEN.Room;
using VALVAFEN.ACSystem;
namespace VALVAFEN.UndoSupport
{
    /// <summary>
    /// The recorded rooms are held as the objects themselves, not copies, so a replay acts on the
    /// live RoomUnit instances on the floor, including any later edits made to them.
    /// </summary>
    class MixCommand : UndoCommand
    {
        private RoomUnit _lockRoom;
        private List<RoomUnit> _uniteRoom;
        /// <summary>
        /// Kind of recorded change: 1 for a lock toggle, 2 for a merge. Both constructors replace
        /// the initial -1, and any value without a case in the replay switches leaves the floor
        /// unchanged.
        /// </summary>
        private int _mixflag = -1;

        #region 构造
        //锁房间
        public MixCommand(RoomUnit room)
        {
            _mixflag = 1;
            // Only the room reference is kept; the lock state itself is not saved, because replays
            // flip it instead of restoring a stored value.
            _lockRoom = room;
        }
        //合并房间
        public MixCommand(List<RoomUnit> listRoom)
        {
            _mixflag = 2;
            // The list is stored as given, not copied. Replays expect exactly three entries: the
            // two source rooms at index 0 and 1, and the merged room at index 2.
            _uniteRoom = listRoom;
        }
      #endregion
      #region 实例方法
        //获取当前命令类型
        private int GetMixFlag()
      {
          // Both replay methods switch on this value to choose between the lock branch and the
          // merge branch.
          return _mixflag;
      }
        //获取房间
        private RoomUnit GetLockRoom()
        {
            return _lockRoom;
        }
        //获取房间列表
        private List<RoomUnit> GetUniteRoom()
        {
            return _uniteRoom;
        }
      #endregion

      #region Mix.Undo && Mix.Redo
      //撤销Mix命令的实现
        public void undoMixPerform(MixCommand undoCmd,VALVAFEN.Project.ProjectInfo mproj
            ,VALVAFEN.Room.Floor mfloor,ref bool isMatching)
      {
          try
          {
              // The flag is read from undoCmd, not from this instance, so the method replays
              // whichever command the caller passes in.
              int mflag = undoCmd.GetMixFlag();
              switch (mflag)
              {
                  case 1://还原房间锁定           
                      {
                          RoomUnit curRoom = undoCmd.GetLockRoom();
                          //若房间为null，不进行撤销重做
                          if (curRoom != null)
                          {
                              // Flipping instead of assigning lets undo and redo share one
                              // operation. A room that the recorded action locked becomes unlocked
                              // here and is locked again by redo. A null room skips the step
                              // without logging.
                              curRoom.isLocked = !curRoom.isLocked;
                          }
                          break;
                      }
                  case 2://还原房间合并
                      {
                          List<RoomUnit> lstRoom = undoCmd.GetUniteRoom();
                          // A list that is null or does not hold exactly three rooms is skipped
                          // without logging; for example, a two-room list leaves the floor
                          // untouched.
                          if (lstRoom != null && lstRoom.Count == 3)
                          {
                              RoomUnit sRoom1 = lstRoom[0];
                              RoomUnit sRoom2 = lstRoom[1];
                              // Both source rooms are reinitialised before they go back into the
                              // floor's list, so the wall checks below run on their reset state.
                              sRoom1.Init();
                              sRoom2.Init();
                              // The merged room is swapped out for the two source rooms before the
                              // wall loop, so the checks see the floor as it is after the undo.
                              // Doing the swap later would check the merged room's walls instead.
                              mfloor.AllRoomUnit.Remove(lstRoom[2]);
                              mfloor.AllRoomUnit.Add(sRoom1);
                              mfloor.AllRoomUnit.Add(sRoom2);
                              // Every room on the floor is rechecked, not only the two restored
                              // ones. The balcony wall change runs once, after all rooms are done.
                              foreach (RoomUnit room in mfloor.AllRoomUnit)
                              {
                                  DrawRoomUnit.InspectAllRoomOutsideWall(mfloor, room);
                                  DrawRoomUnit.AllRoomOutsideWallHang(mproj, mfloor, room);
                              }
                              DrawRoomUnit.ChangeWallForBalcony(mfloor);
                              // Pipe work comes after the room swap. The merged room's connections
                              // are deleted first, with isMatching passed by ref so that the
                              // connect-point deletions can update it. Then the units of each
                              // restored room get their lines rebuilt.
                              ClearACBranchConLine(lstRoom[2], mfloor, mproj, ref isMatching);
                              ResetACBranchLine(sRoom1, mfloor, mproj);
                              ResetACBranchLine(sRoom2, mfloor, mproj);                            
                          }
                          break;
                      }
              }
          }
          catch (System.Exception ex)
          {
              Common.Logger.Write("撤销重做Mix中,撤销命令实现时出现异常,undoMixPerform()." + ex.ToString());
          }
      }
        //重做Mix命令的实现
        public void redoMixPerform(MixCommand redoCmd,VALVAFEN.Project.ProjectInfo mproj
            ,VALVAFEN.Room.Floor mfloor,ref bool isMatching)
      {
          try
          {
              // Same dispatch as undo, also read from the passed command and not from this
              // instance.
              int mflag = redoCmd.GetMixFlag();
              switch (mflag)
              {
                  case 1://重做房间锁定            
                      {
                          RoomUnit curRoom = redoCmd.GetLockRoom();
                          if (curRoom != null)
                          {
                              // Redoing a lock toggle flips the flag again, which brings back the
                              // state the recorded action produced.
                              curRoom.isLocked = !curRoom.isLocked;
                          }
                          break;
                      }
                  case 2://重做房间合并
                      {
                          List<RoomUnit> lstRoom = redoCmd.GetUniteRoom();
                          if (lstRoom != null && lstRoom.Count == 3)
                          {
                              RoomUnit sRoom1 = lstRoom[0];
                              RoomUnit sRoom2 = lstRoom[1];
                              RoomUnit mRoom = lstRoom[2];
                              // Redo mirrors undo. Both source rooms leave the list, only the
                              // merged room is reinitialised, and it is added back before the wall
                              // loop so the checks see the merged layout.
                              mfloor.AllRoomUnit.Remove(sRoom1);
                              mfloor.AllRoomUnit.Remove(sRoom2);
                              mRoom.Init();
                              mfloor.AllRoomUnit.Add(mRoom);
                              foreach (RoomUnit room in mfloor.AllRoomUnit)
                              {
                                  DrawRoomUnit.InspectAllRoomOutsideWall(mfloor, room);
                                  DrawRoomUnit.AllRoomOutsideWallHang(mproj, mfloor, room);
                              }
                              DrawRoomUnit.ChangeWallForBalcony(mfloor);
                              // Clearing comes before rebuilding, as in undo: both source rooms
                              // lose their connections before the merged room's units are
                              // reconnected.
                              ClearACBranchConLine(sRoom1, mfloor, mproj, ref isMatching);
                              ClearACBranchConLine(sRoom2, mfloor, mproj, ref isMatching);
                              ResetACBranchLine(mRoom, mfloor, mproj);
                          }
                          break;
                      }
              }
          }
          catch (System.Exception ex)
          {
              Common.Logger.Write("撤销重做Mix中,重做命令实现时出现异常,redoMixPerform()." + ex.ToString());
          }
      }
      #region 辅助方法
        //撤销/重做时清除房间所有室内机的连接管
        private void ClearACBranchConLine(RoomUnit curRoom, Floor mfloor,
            VALVAFEN.Project.ProjectInfo mproj, ref bool isMatching)
        {
            try
            {
                // isBck records whether the room held any BranchUnit, ODACUnit or IDACUnit. Only
                // in that case is the shared static DrawConnectLines.isGetConLineAgain flag
                // raised, so an empty room leaves the flag as it was.
                bool isBck = false;
                if (curRoom.BranchUnitList.Count > 0 || curRoom.ODACUnitList.Count > 0 ||
                    curRoom.IDACUnitList.Count > 0)
                {
                    isBck = true;
                }
                // For each unit, its related connect points are deleted before its connection line
                // is removed. isMatching is passed by ref to every deletion, so it reflects the
                // last one to change it.
                foreach (BranchUnit branch in curRoom.BranchUnitList)
                {
                    DrawConnectLines.DeleteBranchRelatedConnectPoint(mproj, mfloor, branch, ref isMatching);
                    DrawConnectLines.RemoveBranchConnectLine(branch, mfloor, mproj);
                }
                ODACUnit odac;
                foreach (ODACUnit o in curRoom.ODACUnitList)
                {
                    odac = o;
                    DrawConnectLines.DeleteODACRelatedConnectPoints(mproj, mfloor, odac, ref isMatching);
                    DrawConnectLines.RemoveODACConnectLine(odac, mfloor, mproj);
                }
                foreach (IDACUnit idac in curRoom.IDACUnitList)
                {
                    DrawConnectLines.DeleteIDACRelatedConnectPoints(mproj, mfloor, idac, ref isMatching);
                    DrawConnectLines.RemoveIDACConnectLine(idac, mfloor, mproj);
                }
                if (isBck)
                {
                    DrawConnectLines.isGetConLineAgain = true;
                }
                // After the room's lines are gone, every ODACUnit in the floor-level list gets its
                // wall distance updated; a null floor list skips this step. The room's own three
                // lists are read without null checks, so a null list there ends the method through
                // the catch.
                if (mfloor.ODACUnitList != null)
                {
                    foreach (ODACUnit o in mfloor.ODACUnitList)
                    {
                        odac = o;
                        DrawACUtil.UpdateDistanceToWallForODAC(odac, mfloor);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Common.Logger.Write("撤销重做Mix中,删除所有连接管时出现异常,ClearACBranchConLine()." + ex.ToString());
            }
        }
        //撤销/重做时重置房间的室内机的连接管
        private void ResetACBranchLine(RoomUnit curRoom, Floor mfloor,
            VALVAFEN.Project.ProjectInfo mproj)
        {
            try
            {
                // Units are reconnected in the order IDACUnit, ODACUnit, BranchUnit. For each one,
                // its old line is removed, the rebuild flag is set, its direction or connect
                // points are recomputed, and the matching Close helper marks the neighbouring
                // connect points. Null lists are skipped.
                if (curRoom.IDACUnitList != null)
                {
                    foreach (IDACUnit idac in curRoom.IDACUnitList)
                    {
                        DrawConnectLines.RemoveIDACConnectLine(idac, mfloor, mproj);
                        DrawConnectLines.isGetConLineAgain = true;
                        DrawConnectLines.IsIDACFanDirection(mproj, mfloor, idac);
                        // The IDACUnit's related points are closed after its direction update and
                        // before its SystemNum gets the max distance and fall reset.
                        CloseIDACRelatedPoint(idac, mfloor);
                        DrawConnectLines.ResetSystemMaxDisAndFall(idac.SystemNum, mfloor, mproj);
                    }
                }
                if (curRoom.ODACUnitList != null)
                {
                    foreach (ODACUnit odac in curRoom.ODACUnitList)
                    {
                        DrawConnectLines.RemoveODACConnectLine(odac, mfloor, mproj);
                        DrawConnectLines.isGetConLineAgain = true;
                        DrawConnectLines.IsODACFanDirection(mproj, mfloor, odac);
                        // Only ODACUnits have their height and length set flags cleared here. This
                        // happens before their related points are closed, and no system reset
                        // follows for them.
                        odac.isSetHeight = false;
                        odac.isSetlength = false;
                        CloseODACRelatedPoint(odac, mfloor, mproj);
                    }
                }
                if (curRoom.BranchUnitList != null)
                {
                    foreach (BranchUnit branch in curRoom.BranchUnitList)
                    {
                        DrawConnectLines.RemoveBranchConnectLine(branch, mfloor, mproj);
                        DrawConnectLines.isGetConLineAgain = true;
                        // Connect points are relocated before CloseBranchRelatedPoint runs, so the
                        // matching compares against the branch's new head points.
                        DrawConnectLines.RelocationBranchConnectPoints(branch, mfloor, mproj);
                        CloseBranchRelatedPoint(branch, mfloor, mproj);
                        DrawConnectLines.ResetSystemMaxDisAndFall(branch.SystemNum, mfloor, mproj);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Common.Logger.Write("撤销重做Mix中,重建连接管时出现异常,ResetACBranchLine()." + ex.ToString());
            }
        }
        //删除内机后，重置该内机的相关系统匹配点及其相连的空调是否已经构成配管
        private void CloseIDACRelatedPoint(IDACUnit idac, Floor mfloor)
        {
          
            try
            {
                // isMatting is reset for each connect point of the IDACUnit. A connect point on
                // another unit counts as a match when its tailUnit's tailPoint equals
                // cp.headPoint; every match gets isMatch set to true. The search runs in tiers:
                // floor BranchUnits first, then floor-level ODACUnits only if no branch matched,
                // then ODACUnits inside rooms only if there is still no match. No tier stops at
                // its first hit, so a point matched by two branches marks both and skips both
                // ODACUnit tiers.
                bool isMatting;
                foreach (ConnectPoint cp in idac.connectPointList)
                {
                    isMatting = false;
                    if (mfloor.BranchUnitList.Count > 0)
                    {
                        foreach (BranchUnit branch in mfloor.BranchUnitList)
                        {
                            foreach (ConnectPoint c in branch.connectPointList)
                            {
                                // A connect point with no tailUnit is skipped before its tailPoint
                                // would be read.
                                if (c.tailUnit == null) continue;
                                if (cp.headPoint == c.tailUnit.tailPoint)
                                {
                                    c.isMatch = true;
                                    isMatting = true;
                                }
                            }
                        }
                    }
                    if (isMatting == false && mfloor.ODACUnitList.Count > 0)
                    {
                        ODACUnit odac;
                        ConnectPoint pCp;
                        foreach (ODACUnit o in mfloor.ODACUnitList)
                        {
                            odac = o;
                            foreach (ConnectPoint c in odac.connectPointList)
                            {
                                pCp = c;
                                if (pCp.tailUnit == null) continue;
                                if (cp.headPoint == pCp.tailUnit.tailPoint)
                                {
                                    pCp.isMatch = true;
                                    isMatting = true;
                                }
                            }
                        }
                    }
                    // This last tier walks every room on the floor, not only the IDACUnit's own
                    // room.
                    if (isMatting == false && mfloor.AllRoomUnit.Count > 0)
                    {
                        ODACUnit odac;
                        ConnectPoint pCp;
                        foreach (RoomUnit room in mfloor.AllRoomUnit)
                        {
                            if (room.ODACUnitList.Count > 0)
                            {
                                foreach (ODACUnit o in room.ODACUnitList)
                                {
                                    odac = o;
                                    foreach (ConnectPoint c in odac.connectPointList)
                                    {
                                        pCp = c;
                                        if (pCp.tailUnit == null) continue;
                                        if (cp.headPoint == pCp.tailUnit.tailPoint)
                                        {
                                            pCp.isMatch = true;
                                            isMatting = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Common.Logger.Write("撤销重做Mix中删除内机后,重置系统匹配点时出现异常,CloseIDACRelatedPoint()."
                    + ex.ToString());
            }
        }
        //删除外机后，重置该外机的相关系统匹配点及其相连的设备的系统号与其一致
        private void CloseODACRelatedPoint(ODACUnit odac, Floor mfloor,
   VALVAFEN.Project.ProjectInfo project)
        {
            try
            {
                // For each connect point that has a tailUnit, the tail unit first takes the
                // ODACUnit's SystemNum, and ResetRelatedUnitsSystemNum spreads the change from
                // there. Only then are matches searched.
                bool isMatting;
                foreach (ConnectPoint cp in odac.connectPointList)
                {
                    if (cp.tailUnit == null) continue;
                    cp.tailUnit.SystemNum = odac.SystemNum;//系统号修改
                    DrawConnectLines.ResetRelatedUnitsSystemNum(project, mfloor, cp.tailUnit);//系统匹配点重置
                    isMatting = false;
                    // Matching checks floor BranchUnits first and, if none matched, the IDACUnits
                    // inside the floor's rooms. ODACUnits are not searched here, and a point
                    // without a tailUnit gets neither the renumbering nor the matching.
                    if (mfloor.BranchUnitList.Count > 0)
                    {
                        foreach (BranchUnit branch in mfloor.BranchUnitList)
                        {
                            foreach (ConnectPoint c in branch.connectPointList)
                            {
                                if (c.tailUnit == null) continue;
                                if (cp.headPoint == c.tailUnit.tailPoint)
                                {
                                    c.isMatch = true;
                                    isMatting = true;
                                }
                            }
                        }
                    }
                    if (isMatting == false && mfloor.AllRoomUnit.Count > 0)
                    {
                        foreach (RoomUnit room in mfloor.AllRoomUnit)
                        {
                            if (room.IDACUnitList.Count > 0)
                            {
                                foreach (IDACUnit idac in room.IDACUnitList)
                                {
                                    foreach (ConnectPoint c in idac.connectPointList)
                                    {
                                        if (c.tailUnit == null) continue;
                                        if (cp.headPoint == c.tailUnit.tailPoint)
                                        {
                                            c.isMatch = true;
                                            isMatting = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Common.Logger.Write("撤销重做Mix中删除外机后,重置系统匹配点时出现异常,CloseODACRelatedPoint()."
                    + ex.ToString());
                
            }
        }
        //删除分歧管后，重置分歧管相关系统匹配点及其相连的设备的系统号与其一致
        private void CloseBranchRelatedPoint(BranchUnit branch,
            Floor mfloor, VALVAFEN.Project.ProjectInfo project)
        {
            try
            {
                // Same renumbering as for an ODACUnit, with the branch's SystemNum pushed to each
                // connected tail unit before matching starts.
                bool isMatting;
                foreach (ConnectPoint cp in branch.connectPointList)
                {
                    if (cp.tailUnit == null) continue;
                    cp.tailUnit.SystemNum = branch.SystemNum;//系统号修改
                    DrawConnectLines.ResetRelatedUnitsSystemNum(project, mfloor, cp.tailUnit);//系统匹配点重置        
                    isMatting = false;
                    foreach (BranchUnit b in mfloor.BranchUnitList)
                    {
                        // Skipping the branch itself keeps its own connect points out of the
                        // search.
                        if (b == branch) continue;
                        foreach (ConnectPoint c in b.connectPointList)
                        {
                            if (c.tailUnit == null) continue;
                            if (cp.headPoint == c.tailUnit.tailPoint)
                            {
                                c.isMatch = true;
                                isMatting = true;
                            }
                        }
                    }
                    // Unlike the other two Close helpers, this floor-level ODACUnit step is not
                    // gated by isMatting, so it runs even after another branch matched.
                    if (mfloor.ODACUnitList.Count > 0)
                    {
                        foreach (ODACUnit odac in mfloor.ODACUnitList)
                        {
                            foreach (ConnectPoint c in odac.connectPointList)
                            {
                                if (c.tailUnit == null) continue;
                                if (cp.headPoint == c.tailUnit.tailPoint)
                                {
                                    c.isMatch = true;
                                    isMatting = true;
                                }
                            }
                        }
                    }
                    // Only when neither earlier step matched are the IDACUnits and ODACUnits
                    // inside each room searched, both within the same room pass.
                    if (isMatting == false && mfloor.AllRoomUnit.Count > 0)
                    {
                        foreach (RoomUnit room in mfloor.AllRoomUnit)
                        {
                            if (room.IDACUnitList.Count > 0)
                            {
                                foreach (IDACUnit idac in room.IDACUnitList)
                                {
                                    foreach (ConnectPoint c in idac.connectPointList)
                                    {
                                        if (c.tailUnit == null) continue;
                                        if (cp.headPoint == c.tailUnit.tailPoint)
                                        {
                                            c.isMatch = true;
                                            isMatting = true;
                                        }
                                    }
                                }
                            }
                            if (room.ODACUnitList.Count > 0)
                            {
                                foreach (ODACUnit odac in room.ODACUnitList)
                                {
                                    foreach (ConnectPoint c in odac.connectPointList)
                                    {
                                        if (c.tailUnit == null) continue;
                                        if (cp.headPoint == c.tailUnit.tailPoint)
                                        {
                                            c.isMatch = true;
                                            isMatting = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Common.Logger.Write("撤销重做Mix中删除分歧管后,重置系统匹配点时出现异常,CloseODACRelatedPoint()." + ex.ToString());
            }
        }
        #endregion
      #endregion
    }
}
