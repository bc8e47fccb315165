/*
 * Records one move on a floor, stored as a kind flag plus a point offset, so that it can be undone
 * and redone. Each constructor stores the moved object and the point and sets moveflag.
 * UndoMovePerform subtracts the offset from the object's position and RedoMovePerform adds it, so
 * the point is a displacement, not a destination. After changing a position, both methods refresh
 * wall distances, outside walls or pipe connections for that object through the drawing helpers.
 * They read state from the command passed in and log any exception instead of rethrowing it.
 */
using System.Drawing;
using VALVAFEN.Room;
using VALVAFEN.ACSystem;

namespace VALVAFEN.UndoSupport
{
    /// <summary>
    /// Moved objects are held as references, so a replay shifts the live objects on the floor, not
    /// snapshots of them.
    /// </summary>
    class MoveCommand:UndoCommand
    {
        private RoomUnit _room1;
        /// <summary>
        /// Offset of the recorded move. Undo applies its negation and redo applies it as is, so a
        /// matched undo and redo cancel out.
        /// </summary>
        private Point pMove;
        private RoomUnit m_fatherRoom;
        private ODACUnit m_ODAC;
        private IDACUnit m_IDAC;
        private BranchUnit m_Branch;
        private WallUnit _zoomWall;
        /// <summary>
        /// Selects the replay branch: 1 for a room, 4 for an ODACUnit, 5 for an IDACUnit with its
        /// room, 6 for a BranchUnit, 7 for a wall. Cases 2 and 3 are no-ops, and values without a
        /// case change nothing.
        /// </summary>
        private int moveflag = -1;

        #region 构造方法
        //构造--移动图层
        public MoveCommand(Point endPt)
        {
            moveflag = 0;
            pMove = endPt;
        }
        //构造--移动房间
        public MoveCommand(RoomUnit Room, Point pt)
        {
            moveflag = 1;
            _room1 = Room;
            pMove = pt;
        }
        //构造--移动内机
        public MoveCommand(RoomUnit room1, RoomUnit room2)
        {
            moveflag = 1;
            _room1 = room1;
            m_fatherRoom = room2;
        }
        //构造--移动外机
        public MoveCommand(ODACUnit odac, Point pt)
        {
            moveflag = 4;
            m_ODAC = odac;
            pMove = pt;
        }
        //构造--移动内机
        public MoveCommand(IDACUnit idac, RoomUnit froom, Point pt)
        {
            // The room is kept with the IDACUnit because its wall distance is measured against
            // that room on every replay.
            moveflag = 5;
            m_IDAC = idac;
            m_fatherRoom = froom;
            pMove = pt;
        }
        //构造--移动分歧管
        public MoveCommand(BranchUnit branch, Point pt)
        {
            moveflag = 6;
            m_Branch = branch;
            pMove = pt;
        }
        //构造--移动墙
        public MoveCommand(WallUnit wall,Point pt)
        {
            moveflag = 7;
            // For a wall, the offset is applied to the wall's origin, and the room attached to
            // that wall is resized to follow.
            _zoomWall = wall;
            pMove = pt;
        }
        #endregion

        #region 获取实例方法
        //获取当前命令实例
        private int GetMoveFlag()
        {
            return moveflag;
        }
        //获取当前点
        private Point GetMovePoint()
        {
            return pMove;
        }
        //获取请求VRV房间
        private RoomUnit GetRoom()
        {
            return _room1;
        }
        //获取对应外机
        private ODACUnit GetOdac()
        {
            return m_ODAC;
        }
        //获取父房间
        private RoomUnit GetfatherRoom()
        {
            return m_fatherRoom;
        }
        //获取对应内机
        private IDACUnit GetIdac()
        {
            return m_IDAC;
        }
        //获取对应分歧管
        private BranchUnit GetBranch()
        {
            return m_Branch;
        }
        //获取要拉伸的房间的边墙
        private WallUnit GetOutWall()
        {
            return _zoomWall;
        }
        #endregion

        #region Move.Undo && Move.Redo
        //撤销Move命令的实现
        public void UndoMovePerform(MoveCommand UndoMove, VALVAFEN.Project.ProjectInfo mproj
            , VALVAFEN.Room.Floor mfloor)
        {
            try
            {
                int moveflag = UndoMove.GetMoveFlag();
                // The point is read once into x and y. Every case below subtracts these values to
                // step back.
                int x = UndoMove.GetMovePoint().X;
                int y = UndoMove.GetMovePoint().Y;
                switch (moveflag)
                {
                    case 1://还原移动房间
                        {
                            RoomUnit curRoom = UndoMove.GetRoom();
                            // Find checks that a room with the same Num is still on the floor. If
                            // none is, the whole method returns and the wall updates are skipped.
                            // The recorded curRoom is the one that gets moved, not the found
                            // mRoom.
                            RoomUnit mRoom = mfloor.AllRoomUnit.Find(delegate(RoomUnit kroom) { return kroom.Num == curRoom.Num;});
                            if (mRoom == null) return;
                            if (!curRoom.isLocked)
                            {
                                // A locked room is not shifted, but its outside walls and the
                                // floor's ODACUnit wall distances are still recomputed.
                                DrawRoomUnit.UpdateDrawBase(mproj, mfloor, curRoom, -x, -y);
                            }
                            DrawRoomUnit.InspectAllRoomOutsideWall(mfloor, curRoom);
                            DrawRoomUnit.AllRoomOutsideWallHang(mproj, mfloor, curRoom);
                            DrawRoomUnit.ChangeWallForBalcony(mfloor);
                            // Every floor-level ODACUnit is refreshed, not only those near the
                            // moved room.
                            foreach (ODACUnit odac in mfloor.ODACUnitList)
                            {
                                DrawACUtil.UpdateDistanceToWallForODAC(odac, mfloor);
                            }
                            break;
                        }
                    case 2://还原移动房间内机--不变
                         break;
                    case 3://还原移动房间内机并改房间--不变
                      break;
                    case 4://还原移动外机
                        {
                            //1.实例
                            ODACUnit odac = UndoMove.GetOdac();
                            // Undo subtracts the stored offset. For example, origin (100, 50) with
                            // offset (30, -10) becomes (70, 60), and redo adds it back to give
                            // (100, 50).
                            odac.Origin = new Point(odac.Origin.X - x, odac.Origin.Y - y);
                            DrawACUtil.UpdateDistanceToWallForODAC(odac, mfloor);
                            //2.连接线变化
                            bool isBck = false;
                            // Each tailUnit with floorNum zero or below has its tailPoint set to a
                            // default Point. The first tailUnit with floorNum above zero stops the
                            // loop and leaves the later points untouched. Only in that case are
                            // the whole connection line removed and isGetConLineAgain set. Points
                            // with no tailUnit are skipped.
                            foreach (ConnectPoint cp in odac.connectPointList)
                            {
                                if (cp.tailUnit == null) continue;
                                if (cp.tailUnit.floorNum > 0)
                                {
                                    isBck = true;
                                    break;
                                }
                                cp.tailUnit.tailPoint = new Point();
                            }
                            if (isBck)
                            {
                                DrawConnectLines.RemoveODACConnectLine(odac, mfloor, mproj);
                                DrawConnectLines.isGetConLineAgain = true;
                            }                        
                            // The direction is recomputed and the height and length set flags are
                            // cleared whether or not the line was removed.
                            DrawConnectLines.IsODACFanDirection(mproj, mfloor, odac);
                            odac.isSetHeight = false;
                            odac.isSetlength = false;
                            break;
                        }
                    case 5://还原移动内机
                        {
                            // Without the recorded room, nothing happens, because the IDACUnit's
                            // wall distance is measured against that room.
                            RoomUnit fRoom = UndoMove.GetfatherRoom();
                            if(fRoom != null)
                            {
                                IDACUnit idac = UndoMove.GetIdac();
                                idac.Origin = new Point(idac.Origin.X - x, idac.Origin.Y - y);
                                DrawACUtil.GetDistanceToWall(idac, fRoom);
                                //2.连接线变化
                                bool isBck = false;
                                foreach (ConnectPoint cp in idac.connectPointList)
                                {
                                    if (cp.tailUnit == null) continue;
                                    if (cp.tailUnit.floorNum > 0)
                                    {
                                        isBck = true;
                                        break;
                                    }
                                    cp.tailUnit.tailPoint = new Point();
                                }
                                if (isBck)
                                {
                                    DrawConnectLines.RemoveIDACConnectLine(idac, mfloor, mproj);
                                    DrawConnectLines.isGetConLineAgain = true;
                                }
                                DrawConnectLines.IsIDACFanDirection(mproj, mfloor, idac);
                                // After the shared tail handling, the max distance and fall of the
                                // IDACUnit's system are reset.
                                DrawConnectLines.ResetSystemMaxDisAndFall(idac.SystemNum, mfloor, mproj);
                            }
                            break;
                        }
                    case 6://还原移动分歧管
                        {
                            //1.实例
                            BranchUnit branch = UndoMove.GetBranch();
                            // A branch move updates no wall distance; its connect points are
                            // relocated after the optional line removal, and then its system's max
                            // distance and fall are reset.
                            branch.Origin = new Point(branch.Origin.X - x, branch.Origin.Y - y);
                            //2.连接线变化
                            bool isBck = false;
                            foreach (ConnectPoint cp in branch.connectPointList)
                            {
                                if (cp.tailUnit == null) continue;
                                if (cp.tailUnit.floorNum > 0)
                                {
                                    isBck = true;
                                    break;
                                }
                                cp.tailUnit.tailPoint = new Point();
                            }
                            if (isBck)
                            {
                                DrawConnectLines.RemoveBranchConnectLine(branch, mfloor, mproj);
                                DrawConnectLines.isGetConLineAgain = true;
                            }
                            DrawConnectLines.RelocationBranchConnectPoints(branch, mfloor, mproj);
                            DrawConnectLines.ResetSystemMaxDisAndFall(branch.SystemNum, mfloor, mproj);
                            break;
                        }
                    case 7:
                        {
                            WallUnit zWall = UndoMove.GetOutWall();
                            // The wall's room is looked up on each replay. If the room is missing
                            // or locked, the method returns with the wall unchanged.
                            RoomUnit zRoom = DrawRoomUnit.GetRoomByOWall(mfloor, zWall);
                            if (zRoom == null) return;
                            if (zRoom.isLocked) return;
                            // The undo target is the wall's current origin minus the offset; for
                            // example, origin (200, 80) with offset (0, 40) gives (200, 40).
                            Point newP = new Point(zWall.Origin.X - x, zWall.Origin.Y - y);
                            DrawRoomUnit.ZoomRoomByWall(mfloor, zWall, newP);
                            // After resizing, only the zoomed room's outside walls are rechecked,
                            // followed by one balcony wall pass for the floor.
                            DrawRoomUnit.InspectAllRoomOutsideWall(mfloor, zRoom,false);
                            DrawRoomUnit.AllRoomOutsideWallHang(mproj, mfloor, zRoom);
                            DrawRoomUnit.ChangeWallForBalcony(mfloor);
                            break;
                        }
                }
            }
            catch (System.Exception ex)
            {
                Common.Logger.Write("撤销重做Move中,撤销命令实现时异常,UndoMovePerform()." + ex.ToString());
            }
        }

        //重做Move命令的实现
        public void RedoMovePerform(MoveCommand RedoMove,VALVAFEN.Project.ProjectInfo mproj
            ,VALVAFEN.Room.Floor mfloor)
        {
            try
            {
                int moveflag = RedoMove.GetMoveFlag();
                int x = RedoMove.GetMovePoint().X;
                int y = RedoMove.GetMovePoint().Y;
                // Redo uses the same cases as undo with the offset added. Because both read the
                // same point, alternating them returns each object to where it started.
                switch (moveflag)
                {
                    case 1://重做移动房间
                        {
                            RoomUnit curRoom = RedoMove.GetRoom();
                            RoomUnit mRoom = mfloor.AllRoomUnit.Find(delegate(RoomUnit kroom) { return kroom.Num == curRoom.Num; });
                            if (mRoom == null) return;
                            if (!curRoom.isLocked)
                            {
                                // Positive offset here, matching the negated offset that undo
                                // applies.
                                DrawRoomUnit.UpdateDrawBase(mproj, mfloor, curRoom, x, y);
                            }
                            DrawRoomUnit.InspectAllRoomOutsideWall(mfloor, curRoom);
                            DrawRoomUnit.AllRoomOutsideWallHang(mproj, mfloor, curRoom);
                            DrawRoomUnit.ChangeWallForBalcony(mfloor);
                            foreach (ODACUnit odac in mfloor.ODACUnitList)
                            {
                                DrawACUtil.UpdateDistanceToWallForODAC(odac, mfloor);
                            }
                            break;
                        }
                    case 2://重做移动房间内机--不变
                          break;
                    case 3://重做移动房间内机并改房间--不变
                            break;
                    case 4://重做移动外机
                        {
                            //1.实例
                            ODACUnit odac = RedoMove.GetOdac();
                            // Redo adds the offset; for example, origin (70, 60) with offset (30,
                            // -10) returns to (100, 50).
                            odac.Origin = new Point(odac.Origin.X + x, odac.Origin.Y + y);
                            DrawACUtil.UpdateDistanceToWallForODAC(odac, mfloor);
                            //2.连接线变化
                            bool isBck = false;
                            foreach (ConnectPoint cp in odac.connectPointList)
                            {
                                if (cp.tailUnit == null) continue;
                                if (cp.tailUnit.floorNum > 0)
                                {
                                    isBck = true;
                                    break;
                                }
                                // Same tail handling as undo: default tail points up to the first
                                // tailUnit with floorNum above zero, and a full line removal only
                                // after such a tailUnit is found.
                                cp.tailUnit.tailPoint = new Point();
                            }
                            if (isBck)
                            {
                                DrawConnectLines.RemoveODACConnectLine(odac, mfloor, mproj);
                                DrawConnectLines.isGetConLineAgain = true;
                            }
                            DrawConnectLines.IsODACFanDirection(mproj, mfloor, odac);
                            odac.isSetHeight = false;
                            odac.isSetlength = false;
                            break;
                        }
                    case 5://重做移动内机
                        { 
                            RoomUnit fRoom = RedoMove.GetfatherRoom();
                            if (fRoom != null)
                            {
                                IDACUnit idac = RedoMove.GetIdac();
                                // The IDACUnit is moved by the offset and then measured against
                                // its recorded room, as in undo.
                                idac.Origin = new Point(idac.Origin.X + x, idac.Origin.Y + y);
                                DrawACUtil.GetDistanceToWall(idac, fRoom);
                                //2.连接线变化
                                bool isBck = false;
                                foreach (ConnectPoint cp in idac.connectPointList)
                                {
                                    if (cp.tailUnit == null) continue;
                                    if (cp.tailUnit.floorNum > 0)
                                    {
                                        isBck = true;
                                        break;
                                    }
                                    cp.tailUnit.tailPoint = new Point();
                                }
                                if (isBck)
                                {
                                    DrawConnectLines.RemoveIDACConnectLine(idac, mfloor, mproj);
                                    DrawConnectLines.isGetConLineAgain = true;
                                }
                                DrawConnectLines.IsIDACFanDirection(mproj, mfloor, idac);
                                DrawConnectLines.ResetSystemMaxDisAndFall(idac.SystemNum, mfloor, mproj);
                            }
                            break;
                        }
                    case 6://重做移动分歧管
                        {
                            //1.实例
                            BranchUnit branch = RedoMove.GetBranch();
                            // The branch moves by the offset, and its connect points are relocated
                            // after any line removal.
                            branch.Origin = new Point(branch.Origin.X + x, branch.Origin.Y + y);
                            //2.连接线变化
                            bool isBck = false;
                            foreach (ConnectPoint cp in branch.connectPointList)
                            {
                                if (cp.tailUnit == null) continue;
                                if (cp.tailUnit.floorNum > 0)
                                {
                                    isBck = true;
                                    break;
                                }
                                cp.tailUnit.tailPoint = new Point();
                            }
                            if (isBck)
                            {
                                DrawConnectLines.RemoveBranchConnectLine(branch, mfloor, mproj);
                                DrawConnectLines.isGetConLineAgain = true;
                            }
                            DrawConnectLines.RelocationBranchConnectPoints(branch, mfloor, mproj);
                            DrawConnectLines.ResetSystemMaxDisAndFall(branch.SystemNum, mfloor, mproj);
                            break;
                        }
                    case 7:
                        {
                            WallUnit zWall = RedoMove.GetOutWall();
                            RoomUnit zRoom = DrawRoomUnit.GetRoomByOWall(mfloor, zWall);
                            // Same guard as undo: a locked or missing room leaves the wall where
                            // it is.
                            if (zRoom == null) return;
                            if (zRoom.isLocked) return;
                            // The target point is the wall's current origin plus the recorded
                            // offset. ZoomRoomByWall moves the wall there and resizes its room.
                            Point newP = new Point(zWall.Origin.X + x, zWall.Origin.Y + y);
                            DrawRoomUnit.ZoomRoomByWall(mfloor, zWall, newP);
                            DrawRoomUnit.InspectAllRoomOutsideWall(mfloor, zRoom, false);
                            DrawRoomUnit.AllRoomOutsideWallHang(mproj, mfloor, zRoom);
                            DrawRoomUnit.ChangeWallForBalcony(mfloor);
                            break;
                        }

                }
            }
            catch (System.Exception ex)
            {
                Common.Logger.Write("撤销重做Move中,重做命令实现时异常,RedoMovePerform()." + ex.ToString());
            }
        }
        #endregion
    }
}
