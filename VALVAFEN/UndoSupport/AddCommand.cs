/*
 * Records one add operation so it can be undone and redone in a floor-plan project. Each
 * constructor stores the added object and its parent wall or room, and sets numflag to a kind code
 * from 1 to 7. The object can be a room, door, window, outdoor unit, indoor unit with its view,
 * branch pipe or mode convert unit. undoAddPerform reads that code from the command it is given
 * and finds the floor in ProjectInfo.AllFloor. It then removes the object from its room, wall or
 * floor list and lets DrawRoomUnit or DrawConnectLines repair walls and connect lines.
 * redoAddPerform puts the stored instance back and rebuilds the related lines, directions and
 * system limits.
 */
using System;
using VALVAFEN.Project;
using VALVAFEN.ModelView;
using VALVAFEN.Room;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;

namespace VALVAFEN.UndoSupport
{
    /// <summary>
    /// Each instance fills only the fields for one kind of added object; numflag says which, and
    /// the getters for the other kinds return null.
    /// </summary>
    class AddCommand : UndoCommand
    {
        /// <summary>
        /// add room 状态存储
        /// </summary>
        RoomUnit m_beforeRoom;
        /// <summary>
        /// add door 基类墙状态存储
        /// </summary>
        WallUnit m_fatherWall;
        /// <summary>
        /// add door 状态存储
        /// </summary>
        DoorUnit m_beforeDoor;
        /// <summary>
        /// add window状态存储
        /// </summary>
        WindowUnit m_beforeWin;
        /// <summary>
        /// add 室外机 状态存储
        /// </summary>
        ODACUnit m_beforeODAC;
        /// <summary>
        /// Parent room of an outdoor or indoor unit; null means the unit belongs to the floor's own
        /// list. It is assigned only in the outdoor and indoor unit constructors and in the indoor
        /// unit undo, so the branch and mode convert constructors leave it null.
        /// </summary>
        RoomUnit m_fatherRoom;
        /// <summary>
        /// add 分歧管状态存储
        /// </summary>
        BranchUnit m_beforeBranch;
        /// <summary>
        /// add 室内机状态存储
        /// </summary>
        IDACUnit m_beforeIDAC;
        /// <summary>
        /// add mode convert 状态存储
        /// </summary>
        ModeConvertUnit m_beforeModeConvert;
        /// <summary>
        /// add 状态
        /// </summary>
        int numflag = 0;
        /// <summary>
        /// View entry that pairs with m_beforeIDAC in the room's ListViewIDUS; undo removes both
        /// together and redo adds both back, so they must stay in step.
        /// </summary>
        View_IDUS m_beforeViewIDAC;

        /// <summary>
        /// 撤销重做之新增AddRoom
        /// </summary>
        /// <param name="room"></param>
        public AddCommand(RoomUnit room)
        {
            // Kind codes set by the constructors: 1 room, 2 door, 3 window, 4 outdoor unit, 5
            // indoor unit, 6 branch, 7 mode convert. The field's default 0 matches no case in
            // either perform method, so such a command does nothing.
            numflag = 1;
            m_beforeRoom = room;
        }

        /// <summary>
        /// 撤销重做之新增Door
        /// </summary>
        /// <param name="Wall">父墙体</param>
        /// <param name="door">生成的door</param>
        public AddCommand(WallUnit Wall, DoorUnit door)
        {
            // The wall is kept because door undo and redo work on the wall's DoorUnitList, not on
            // a floor or room list.
            numflag = 2;
            m_fatherWall = Wall;
            m_beforeDoor = door;
        }

        /// <summary>
        /// 撤销重做之新增Window
        /// </summary>
        /// <param name="Wall"></param>
        /// <param name="Window"></param>
        public AddCommand(WallUnit Wall, WindowUnit Window)
        {
            numflag = 3;
            m_fatherWall = Wall;
            m_beforeWin = Window;
        }

        /// <summary>
        /// Both perform methods switch on this value from the command passed in as a parameter, not
        /// on the instance the method is called on.
        /// </summary>
        public int GetFlagNum()
        {
            return numflag;
        }

        public new WallUnit GetfatherWall()
        {
            return m_fatherWall;
        }

        public new RoomUnit GetBeforeRoom()
        {
            return m_beforeRoom;
        }

        public new DoorUnit GetBeforeDoor()
        {
            return m_beforeDoor;
        }

        public new WindowUnit GetBeforeWin()
        {
            return m_beforeWin;
        }
        /// <summary>
        /// 增加室外机的情况
        /// </summary>
        /// <param name="father"></param>
        /// <param name="Object"></param>
        public AddCommand(RoomUnit father, ODACUnit Object)
        {
            numflag = 4;
            m_fatherRoom = father;
            m_beforeODAC = Object;
        }
        /// <summary>
        /// 增加室内机的情况
        /// </summary>
        /// <param name="father"></param>
        /// <param name="Object"></param>
        public AddCommand(RoomUnit father, IDACUnit Object, View_IDUS viewIdac)
        {
            numflag = 5;
            m_fatherRoom = father;
            m_beforeIDAC = Object;
            m_beforeViewIDAC = viewIdac;
        }

        /// <summary>
        /// 增加分歧管的情况
        /// </summary>
        /// <param name="Object">新增的分歧管</param>
        public AddCommand(BranchUnit Object)
        {
            numflag = 6;
            m_beforeBranch = Object;
        }

        /// <summary>
        /// 增加mode convert unit
        /// </summary>
        /// <param name="unit"></param>
        public AddCommand(ModeConvertUnit unit)
        {
            numflag = 7;
            m_beforeModeConvert = unit;
        }

        public new RoomUnit GetfatherRoom()
        {
            return m_fatherRoom;
        }

        public new ODACUnit GetBeforeODAC()
        {
            return m_beforeODAC;
        }

        public new IDACUnit GetBeforeIDAC()
        {
            return m_beforeIDAC;
        }


        public new BranchUnit GetBeforeBranch()
        {
            return m_beforeBranch;
        }

        public new ModeConvertUnit GetBeforeModeConvert()
        {
            return m_beforeModeConvert;
        }

        /// <summary>
        /// Private, but redoAddPerform still reads it from its RedoCmd argument, because C# allows
        /// private access across instances of the same class.
        /// </summary>
        private View_IDUS GetBeforeViewIDAC()
        {
            return m_beforeViewIDAC;
        }


        /// <summary>
        /// 撤销Add命令
        /// </summary>
        /// <param name="UndoCmd"></param>
        /// <param name="mproj"></param>
        public void undoAddPerform(AddCommand UndoCmd, ProjectInfo mproj,ref bool isMatching)
        {
            // Any exception in either branch is caught below and only logged. Steps already done,
            // such as a list removal, stay in place and are not rolled back.
            try
            {
                Floor curFloor = null;

                // Selects the removal path from the stored kind code; a code outside 1 to 7 leaves
                // the project untouched.
                int num = UndoCmd.GetFlagNum();
                switch (num)
                {
                    case 1://新增房间
                    {
                        RoomUnit curRoom = UndoCmd.GetBeforeRoom();
                        // Rooms, outdoor units and indoor units find their floor by FloorId;
                        // branches and mode convert units below match Floor.Num against floorNum
                        // instead. If no floor matches, the method returns without any change.
                        curFloor = mproj.AllFloor.Find(o => o.FloorId == curRoom.FloorId);
                        if (curFloor == null)
                        {
                            return;
                        }
                        // The room is looked up by RoomUnitId in the live list, so the instance
                        // actually held by the floor is removed, even if the stored reference is a
                        // different object with the same id.
                        RoomUnit curroom= curFloor.AllRoomUnit.Find(o => o.RoomUnitId == curRoom.RoomUnitId);
                        if (curroom != null)
                        {
                            curFloor.AllRoomUnit.Remove(curroom);
                            // Stores the removed instance in this command's own field, so when
                            // UndoCmd is this same command a later redo re-adds exactly the object
                            // that was taken out.
                            m_beforeRoom = curroom;

                            if (curFloor.AllRoomUnit != null)
                            {
                                // For every room still on the floor, outside walls are re-checked
                                // against the removed room and the wall hanging is rebuilt for
                                // that room. With no rooms left the loop is skipped, but the
                                // balcony wall fix still runs.
                                foreach (RoomUnit each in curFloor.AllRoomUnit)
                                {
                                    //重新检查墙体是否属于外墙，重新设置墙体挂载关系
                                    DrawRoomUnit.InspectAllRoomOutsideWall(curFloor, curroom, true);
                                    //重新设置挂载关系
                                    DrawRoomUnit.AllRoomOutsideWallHang(mproj, curFloor, each);
                                }
                                //修正移动之后的墙体
                                DrawRoomUnit.ChangeWallForBalcony(curFloor);
                            }

                            //当删除一个Room时，查看本Room上游冷媒管是否有冷媒落在本Room之上，有的话就重绘他关联的冷媒管
                            DrawConnectLines.ClearACBranchConLine(curroom, curFloor, mproj, ref isMatching);
                        }
                        break;
                    }
                    case 2://新增门，撤销删除门
                        {
                            WallUnit backLag = UndoCmd.GetfatherWall();
                            // Door undo only removes the stored door from the parent wall's list;
                            // no connect lines are touched. A missing wall or list simply skips
                            // it.
                            if (backLag != null && backLag.DoorUnitList != null)
                            {                             
                                backLag.DoorUnitList.Remove(UndoCmd.GetBeforeDoor());            
                            }
                            break;
                        }                      
                    case 3://新增窗，撤销删除窗
                        {
                            WallUnit backLag = UndoCmd.GetfatherWall();
                            if (backLag != null && backLag.WindowUnitList != null)
                            {                                
                                backLag.WindowUnitList.Remove(UndoCmd.GetBeforeWin());              
                            }
                            break;
                        }

                    case 4://增加可开关室外机
                        {
                            RoomUnit fatherRoom = UndoCmd.GetfatherRoom();
                            ODACUnit curODAC = UndoCmd.GetBeforeODAC();
                            // Without a stored outdoor unit there is nothing to remove and nothing
                            // to look up a floor for.
                            if (curODAC == null)
                            {
                                return;
                            }
                            curFloor = mproj.AllFloor.Find(o => o.FloorId == curODAC.FloorId);
                            if (curFloor == null)
                            {
                                return;
                            }
                            // An inside unit is removed from its father room's list and an outside
                            // unit from the floor's list. If a father room is set but the unit is
                            // not marked inside, neither list is changed, but the connect point
                            // handling below still runs.
                            if ((fatherRoom != null) && (curODAC != null) && (curODAC.IsOnTheInside))
                            {
                                fatherRoom.ODACUnitList.Remove(curODAC);
                            }
                            else if ((fatherRoom == null) && (curODAC != null) && (!curODAC.IsOnTheInside))
                            {
                                curFloor.ODACUnitList.Remove(curODAC);
                            }
                            
                             // Scans the unit's connect points in order. For example, with points
                             // whose tail units have floorNum 0, 0 and 2, the first two get their
                             // tailPoint reset and the scan stops at the third, so any later
                             // points are left unchanged.
                             bool connectToFloor = false;
                             foreach (ConnectPoint connectPoint in curODAC.connectPointList)
                             {
                                 if (connectPoint.tailUnit != null)
                                 {
                                     if (connectPoint.tailUnit.floorNum > 0)
                                     {
                                         connectToFloor = true;
                                         break;
                                     }
                                     else
                                     {
                                         // A new Point is (0,0), which equals Point.Empty.
                                         // redoAddPerform skips tail points equal to Point.Empty,
                                         // so these cleared points get no line removal on redo.
                                         connectPoint.tailUnit.tailPoint = new System.Drawing.Point();
                                     }
                                 }
                             }
                             // Line cleanup runs only when some tail unit has a positive floorNum;
                             // otherwise the unit leaves the list but its related connect points
                             // and lines are kept.
                             if (connectToFloor)
                             {                                
                                 // isMatching is passed by ref to the DrawConnectLines helpers,
                                 // and only they can change it; this method never assigns it.
                                 DrawConnectLines.DeleteODACRelatedConnectPoints(mproj, curFloor, curODAC,ref isMatching);
                                 DrawConnectLines.RemoveODACConnectLine(curODAC, curFloor, mproj);
                                 // isGetConLineAgain is a static flag on DrawConnectLines, so
                                 // setting it here affects shared state seen by all code that uses
                                 // that class, not just this command.
                                 DrawConnectLines.isGetConLineAgain = true;                                 
                             }
                           
                            break;
                        }
                    case 5://增加可开关室内机
                        {
                            RoomUnit room = UndoCmd.GetfatherRoom();
                            IDACUnit curIdac= UndoCmd.GetBeforeIDAC();
                            // The floor is found from the father room's FloorId, and the room is
                            // then looked up again by id on that floor so the live room instance
                            // is the one edited.
                            curFloor = mproj.AllFloor.Find(o => o.FloorId == room.FloorId);
                            if (curFloor == null)
                            {
                                return;
                            }
                            RoomUnit curroom = curFloor.AllRoomUnit.Find(o => o.RoomUnitId == room.RoomUnitId);                          
                            if (curroom != null)
                            {
                                // Both the indoor unit and its view are matched by IDACUnitId, the
                                // view through its IN_Unit. They are removed only when both are
                                // found, which keeps the two lists in step.
                                IDACUnit objSystem = curroom.IDACUnitList.Find(o => o.IDACUnitId == curIdac.IDACUnitId);
                                View_IDUS objViewIdac = curroom.ListViewIDUS.Find(o => o.IN_Unit.IDACUnitId == curIdac.IDACUnitId);
                                if (objSystem != null && objViewIdac != null)
                                {
                                    curroom.ListViewIDUS.Remove(objViewIdac);
                                    curroom.IDACUnitList.Remove(objSystem);
                                    // The removed instances and their live room are stored in this
                                    // command's own fields, so a redo on this same command
                                    // restores those exact objects.
                                    m_beforeIDAC = objSystem;
                                    m_beforeViewIDAC = objViewIdac;
                                    m_fatherRoom = curroom;
                                    // Connect points and lines of the unit are deleted only after
                                    // it has left the room lists.
                                    DrawConnectLines.DeleteIDACRelatedConnectPoints(mproj, curFloor, objSystem,ref isMatching);
                                    DrawConnectLines.RemoveIDACConnectLine(objSystem, curFloor, mproj);
                                    DrawConnectLines.isGetConLineAgain = true;
                                   
                                }
                            }

                            break;
                        }
                    case 6://撤销重做之增加分歧管
                        {
                            RoomUnit fatherRoom = UndoCmd.GetfatherRoom();
                            BranchUnit curbransh = UndoCmd.GetBeforeBranch();
                            // The floor is matched by Num against the branch's floorNum rather
                            // than by a FloorId.
                            curFloor = mproj.AllFloor.Find(o => o.Num == curbransh.floorNum);
                            if (curFloor == null)
                            {
                                return;
                            }
                            if (curbransh == null)
                            {
                                return;
                            }
                            // A command built only through the BranchUnit constructor has no
                            // father room, so it takes the floor-list path below.
                            if (fatherRoom != null)
                            {
                                // The branch is looked up by BranchUnitId in the live list. If it
                                // is not there, the method returns before any connect line is
                                // touched.
                                BranchUnit bbransh = fatherRoom.BranchUnitList.Find(o => o.BranchUnitId == curbransh.BranchUnitId);
                                if (bbransh != null)
                                {
                                    fatherRoom.BranchUnitList.Remove(bbransh);
                                    // After storing the removed instance, curbransh is re-read
                                    // from UndoCmd. It becomes the removed instance only when
                                    // UndoCmd is this same command; otherwise it stays the stored
                                    // one.
                                    m_beforeBranch = bbransh;
                                    curbransh = UndoCmd.GetBeforeBranch();
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                BranchUnit bbransh = curFloor.BranchUnitList.Find(o => o.BranchUnitId == curbransh.BranchUnitId);
                                if (bbransh != null)
                                {
                                    curFloor.BranchUnitList.Remove(bbransh);
                                    m_beforeBranch = bbransh;
                                    curbransh = UndoCmd.GetBeforeBranch();
                                }
                                else
                                {
                                    return;
                                }
                            }
                        
                            // The connect points and lines of the branch are cleared last, and the
                            // shared static rebuild flag is then raised.
                            DrawConnectLines.DeleteBranchRelatedConnectPoint(mproj, curFloor, curbransh,ref isMatching);
                            DrawConnectLines.RemoveBranchConnectLine(curbransh, curFloor, mproj);
                            DrawConnectLines.isGetConLineAgain = true;                        
                            break;
                        }
                    case 7://增加mode convert unit
                        {
                            RoomUnit fatherRoom = UndoCmd.GetfatherRoom();
                            ModeConvertUnit modeConvert = UndoCmd.GetBeforeModeConvert();
                            // Mode convert units follow the branch pattern: floor by Num against
                            // floorNum, then the father room's ModeConvertList or the floor's
                            // ModeConvertUnitList, matched by ModeConvertUnitId.
                            curFloor = mproj.AllFloor.Find(o => o.Num == modeConvert.floorNum);
                            if (curFloor == null)
                            {
                                return;
                            }
                            if (modeConvert == null)
                            {
                                return;
                            }
                            // As with branches, the ModeConvertUnit constructor sets no father
                            // room, so a command built only through it searches the floor's list.
                            if (fatherRoom != null)
                            {
                                ModeConvertUnit bbransh = fatherRoom.ModeConvertList.Find(o => o.ModeConvertUnitId == modeConvert.ModeConvertUnitId);
                                if (bbransh != null)
                                {
                                    fatherRoom.ModeConvertList.Remove(bbransh);
                                    m_beforeModeConvert = bbransh;
                                    modeConvert = UndoCmd.GetBeforeModeConvert();
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                ModeConvertUnit bbransh = curFloor.ModeConvertUnitList.Find(o => o.ModeConvertUnitId == modeConvert.ModeConvertUnitId);
                                if (bbransh != null)
                                {
                                    curFloor.ModeConvertUnitList.Remove(bbransh);
                                    m_beforeModeConvert = bbransh;
                                    modeConvert = UndoCmd.GetBeforeModeConvert();
                                }
                                else
                                {
                                    return;
                                }
                            }

                            // Related connect points and lines are removed only after the unit has
                            // been found and taken out; a missing unit returns earlier with no
                            // line changes.
                            DrawConnectLines.DeleteModeConvertRelatedConnectPoint(mproj, curFloor, modeConvert,ref isMatching);
                            DrawConnectLines.RemoveModeConvertConnectLine(modeConvert, curFloor, mproj);
                            DrawConnectLines.isGetConLineAgain = true;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // The full exception text is written to the log and the error goes no further, so
                // the caller gets no sign of failure apart from whatever isMatching holds.
                Logger.Write("撤销重做Add撤销命令过程出现问题,undoAddPerform()." + ex.ToString());
            }
        }

        /// <summary>
        /// 重做Add命令
        /// </summary>
        /// <param name="RedoCmd"></param>
        public void redoAddPerform(AddCommand RedoCmd, ProjectInfo mproj,ref bool isMatching)
        {
            try
            {
                Floor curFloor = null;

                // Redo adds back the same instance stored by the constructor or by a previous
                // undo, chosen by the command's kind code.
                int num = RedoCmd.GetFlagNum();
                switch (num)
                {
                    case 1:
                        // This case has no braces, so curRoom is declared in the scope of the
                        // whole switch. The room's FloorId picks the floor.
                        RoomUnit curRoom = RedoCmd.GetBeforeRoom();
                        curFloor = mproj.AllFloor.Find(o => o.FloorId == curRoom.FloorId);
                        if (curFloor == null)
                        {
                            return;
                        }
                        // Unlike undo, the outside wall check and wall hanging run only for the
                        // re-added room, not for every room on the floor.
                        curFloor.AllRoomUnit.Add(curRoom);

                        //重新检查墙体是否属于外墙，重新设置墙体挂载关系
                        DrawRoomUnit.InspectAllRoomOutsideWall(curFloor, curRoom, true);
                        //重新设置挂载关系
                        DrawRoomUnit.AllRoomOutsideWallHang(mproj, curFloor, curRoom);

                        //修正移动之后的墙体
                        DrawRoomUnit.ChangeWallForBalcony(curFloor);

                        //当删除一个Room时，查看本Room上游冷媒管是否有冷媒落在本Room之上，有的话就重绘他关联的冷媒管
                        DrawConnectLines.ClearACBranchConLine(curRoom, curFloor, mproj,ref isMatching);

                        // The room's AC branch lines are cleared first and then reset, so lines
                        // are rebuilt from a clean state for the re-added room.
                        DrawConnectLines.ResetACBranchLine(curRoom, curFloor, mproj);
                        break;
                    case 2://墙体操作，已确定为非挂载模式，默认Door已新建好
                        {
                            WallUnit backLag = RedoCmd.GetfatherWall();
                            if (backLag != null)
                            {
                                // Adds the stored door back to the same wall it was removed from;
                                // only the wall reference is checked for null.
                                backLag.DoorUnitList.Add(RedoCmd.GetBeforeDoor());
                            }
                            break;
                        }

                    case 3://墙体操作，已确定为非挂载模式，假窗已新建好
                        {
                            WallUnit backLag = RedoCmd.GetfatherWall();
                            if (backLag != null)
                            {
                                backLag.WindowUnitList.Add(RedoCmd.GetBeforeWin());
                            }
                            break;
                        }

                    case 4://新增室外机
                        {
                            RoomUnit fatherRoom = RedoCmd.GetfatherRoom();
                            ODACUnit objODAC = RedoCmd.GetBeforeODAC();
                            curFloor = mproj.AllFloor.Find(o => o.FloorId == objODAC.FloorId);
                            if (curFloor == null)
                            {
                                return;
                            }
                            // Unlike undo, the target list depends only on whether a father room
                            // was stored, not on IsOnTheInside.
                            if (fatherRoom != null)
                            {
                                fatherRoom.ODACUnitList.Add(objODAC);
                            }
                            else
                            {
                                curFloor.ODACUnitList.Add(objODAC);
                            }
                            // Old lines of the unit are removed before the per-point loop, so the
                            // rebuild starts without stale lines.
                            DrawConnectLines.RemoveODACConnectLine(objODAC, curFloor, mproj);
                            // For each connect point with a tail unit whose tailPoint is not
                            // Point.Empty, the line at that point is removed. Points cleared by
                            // the outdoor unit undo equal Point.Empty and are skipped here.
                            foreach (ConnectPoint connectPointIDAC in objODAC.connectPointList)
                            {
                                ConnectPoint connectPiont = connectPointIDAC;
                                if (connectPiont.tailUnit != null)
                                {
                                    if (connectPiont.tailUnit.tailPoint != System.Drawing.Point.Empty)
                                        DrawConnectLines.RemoveConnectLine(connectPiont.tailUnit.tailPoint, curFloor, mproj);
                                }
                            }
                            // The shared static flag is raised before the direction and open or
                            // closed state are recalculated.
                            DrawConnectLines.isGetConLineAgain = true;
                            //室外机的方向由于存在连线，所以方向调节为有连线的情况
                            DrawConnectLines.IsODACFanDirection(mproj, curFloor, objODAC, null);
                            //长度和高度重置为需要设置的情况
                            objODAC.isSetHeight = false;
                            // Clearing both flags marks height and length as needing to be set
                            // again for the re-added unit.
                            objODAC.isSetlength = false;
                            //将室外机根据室内机的情况启闭
                            DrawConnectLines.CloseODACRelatedPoint(objODAC, curFloor, mproj);
                            break;
                        }
                    case 5://增加室内机，可开关的室内机
                        {
                            RoomUnit room = RedoCmd.GetfatherRoom();
                            // Without a father room there is no room to re-add the indoor unit to,
                            // so redo returns with no change.
                            if (room == null)
                            {
                                return;
                            }
                            curFloor = mproj.AllFloor.Find(o => o.FloorId == room.FloorId);
                            if (curFloor == null)
                            {
                                return;
                            }
                            RoomUnit curroom = curFloor.AllRoomUnit.Find(o => o.RoomUnitId == room.RoomUnitId);
                            if (curroom != null)
                            {
                                IDACUnit idac = RedoCmd.GetBeforeIDAC();
                                View_IDUS viewIdac = RedoCmd.GetBeforeViewIDAC();
                                // The unit and its view are added back as a pair, matching the
                                // pair that the undo removed.
                                curroom.IDACUnitList.Add(idac);
                                // The view is re-linked to the re-added unit, so a later undo,
                                // which finds the view by IN_Unit.IDACUnitId, matches the same
                                // unit.
                                viewIdac.IN_Unit = idac;
                                curroom.ListViewIDUS.Add(viewIdac);                               
                                //根据分歧管或者Y型头的数量增加连线
                                DrawConnectLines.RemoveIDACConnectLine(idac, curFloor, mproj);
                                // Same rule as for outdoor units: only tail points different from
                                // Point.Empty have their lines removed.
                                foreach (ConnectPoint connectPointIDAC in idac.connectPointList)
                                {
                                    ConnectPoint connectPiont = connectPointIDAC;
                                    if (connectPiont.tailUnit != null)
                                    {
                                        if (connectPiont.tailUnit.tailPoint != System.Drawing.Point.Empty)
                                            DrawConnectLines.RemoveConnectLine(connectPiont.tailUnit.tailPoint, curFloor, mproj);
                                    }
                                }
                                // After lines are cleared, the fan direction and related points
                                // are recalculated, and the maximum distance and fall are reset
                                // for the unit's SystemNum.
                                DrawConnectLines.isGetConLineAgain = true;
                                //室内机的方向由于存在连线，所以方向调节为有连线的情况
                                DrawConnectLines.IsIDACFanDirection(mproj, curFloor, idac);
                                //将室外机根据室内机的情况启闭
                                DrawConnectLines.CloseIDACRelatedPoint(idac, curFloor);
                                //检查子系统是否存在，重设最大距离和落差
                                DrawConnectLines.ResetSystemMaxDisAndFall(idac.SystemNum, curFloor, mproj);
                            }
                            break;
                        }
                    case 6://增加分歧管
                        {
                            RoomUnit fatherRoom = RedoCmd.GetfatherRoom();
                            BranchUnit bransh = RedoCmd.GetBeforeBranch();
                            if (bransh == null)
                            {
                                return;
                            }
                            // The floor is matched by Num against the branch's floorNum; the null
                            // check on the branch comes first, so an empty command returns before
                            // the lookup.
                            curFloor = mproj.AllFloor.Find(o => o.Num == bransh.floorNum);
                            if (curFloor == null)
                            {
                                return;
                            }
                            // The stored branch goes back to the father room's list when one is
                            // stored, otherwise to the floor's BranchUnitList.
                            if (fatherRoom != null)
                            {
                                fatherRoom.BranchUnitList.Add(bransh);
                            }
                            else
                            {
                                curFloor.BranchUnitList.Add(bransh);
                            }
                            DrawConnectLines.RemoveBranchConnectLine(bransh, curFloor, mproj);
                            foreach (ConnectPoint connectPointIDAC in bransh.connectPointList)
                            {
                                ConnectPoint connectPiont = connectPointIDAC;
                                if (connectPiont.tailUnit != null)
                                {
                                    if (connectPiont.tailUnit.tailPoint != System.Drawing.Point.Empty)
                                        DrawConnectLines.RemoveConnectLine(connectPiont.tailUnit.tailPoint, curFloor, mproj);
                                }
                            }
                            DrawConnectLines.isGetConLineAgain = true;
                            // Connect points of the branch are relocated only after its old lines
                            // and the lines at its tail points have been removed.
                            DrawConnectLines.RelocationBranchConnectPoints(bransh, curFloor, mproj);
                            //将室外机根据室内机的情况启闭
                            DrawConnectLines.CloseBranchRelatedPoint(bransh, curFloor, mproj);
                            //检查子系统是否存在，重设最大距离和落差
                            DrawConnectLines.ResetSystemMaxDisAndFall(bransh.SystemNum, curFloor, mproj);
                        }
                        break;
                    case 7://增加mode convert unit
                        {
                            RoomUnit fatherRoom = RedoCmd.GetfatherRoom();
                            ModeConvertUnit modeConvert = RedoCmd.GetBeforeModeConvert();
                            if (modeConvert == null)
                            {
                                return;
                            }
                            // As for branches, the mode convert unit is checked for null before
                            // its floorNum is used to find the floor.
                            curFloor = mproj.AllFloor.Find(o => o.Num == modeConvert.floorNum);
                            if (curFloor == null)
                            {
                                return;
                            }
                            if (fatherRoom != null)
                            {
                                fatherRoom.ModeConvertList.Add(modeConvert);
                            }
                            else
                            {
                                curFloor.ModeConvertUnitList.Add(modeConvert);
                            }
                            DrawConnectLines.RemoveModeConvertConnectLine(modeConvert, curFloor, mproj);
                            foreach (ConnectPoint connectPointIDAC in modeConvert.connectPointList)
                            {
                                ConnectPoint connectPiont = connectPointIDAC;
                                if (connectPiont.tailUnit != null)
                                {
                                    if (connectPiont.tailUnit.tailPoint != System.Drawing.Point.Empty)
                                        DrawConnectLines.RemoveConnectLine(connectPiont.tailUnit.tailPoint, curFloor, mproj);
                                }
                            }
                            DrawConnectLines.isGetConLineAgain = true;
                            // The same order as for branches: remove lines, raise the flag,
                            // relocate connect points, set the related open or closed state, then
                            // reset the system limits for the unit's SystemNum.
                            DrawConnectLines.RelocationModeConvertConnectPoints(modeConvert, curFloor, mproj);
                            //将室外机根据室内机的情况启闭
                            DrawConnectLines.CloseModeConvertRelatedPoint(modeConvert, curFloor, mproj);
                            //检查子系统是否存在，重设最大距离和落差
                            DrawConnectLines.ResetSystemMaxDisAndFall(modeConvert.SystemNum, curFloor, mproj);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Redo failures are logged the same way as undo failures, and anything already
                // re-added stays in the lists.
                Logger.Write("撤销重做Add重做命令过程出现问题,redoAddPerform()." + ex.ToString());
            }
        }

    }

}
