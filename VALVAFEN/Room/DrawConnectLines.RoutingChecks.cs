/*
 * Routes a pipe on a floor and records it as ConnectLine segments in floor.conLineList.
 * DecreaseOrdinate recursively steps a pipe tail down in Y, emits the vertical segment, then hands
 * off to IncreaseAbscissa or DecreaseAbscissa, or closes the route itself with legs pinned at the
 * original tail. Every segment passes through IsConnectLineExited first, which drops zero-length
 * or duplicate lines and may stretch an existing line of the same route instead. The IsInRoom
 * overloads, IsRoomConnected and GetRoomListByWall decide whether points lie in rooms joined
 * through inner walls. The public methods mark a connection point as matched to a unit, or flag
 * connection points near the cursor for highlighting.
 */
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.Draw;
using VALVAFEN.Project;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VALVAFEN.Room
{
    /// <summary>
    /// 根据获取的连接点坐标绘制连接管
    /// </summary>
    public partial class DrawConnectLines
    {
        /// <summary>
        /// 绘制修正纵坐标(减少)连接管
        /// </summary>
        /// <param name="isInRoom">连接点是否在房间内 true 是；false 否</param>
        /// <param name="offset">偏移距离</param>
        /// <param name="point1">连接点 绘制连接管开始头部纵坐标</param>
        /// <param name="point2">连接点 绘制连接管尾部纵坐标</param>
        /// <param name="point">尾部连接单元 连接点 连接管尾部坐标</param>
        /// <param name="primeHeadPoint">起始头部单元 原始头部连接点，记录连接管起始头部坐标</param>
        /// <param name="primeTailPoint">起始头部单元 原始尾部连接点，记录连接管起始尾部坐标</param>
        /// <param name="conUnitTowards">头部单元的连接点朝向</param>
        private static void DecreaseOrdinate(bool isInRoom, int offset, System.Drawing.Point point1, System.Drawing.Point point2, System.Drawing.Point point, System.Drawing.Point primeHeadPoint, System.Drawing.Point primeTailPoint, string conUnitTowards, Floor floor, Guid lineType)
        {
            // Shifts the pipe's tail toward the target Y in steps of offset, recursing until
            // within one step, then emits the segments. Point is a struct, so every adjustment
            // here changes only this call's copies.
            try
            {
                bool isInRoom2 = true;
                // The room test runs at the start of every recursive call, so it checks the
                // position left by the previous call's decrement, not the tail the first caller
                // passed in.
                if (isInRoom)
                {
                    // Only checked when the caller said the endpoints are in connected rooms;
                    // otherwise isInRoom2 stays true and stepping depends on Y alone.
                    isInRoom2 = IsInRoom(point2, floor);
                    if (isInRoom2 == false)
                    {
                        // The step left the room, so the last decrement is undone and the tail is
                        // pushed back by half the outer wall thickness of the room found at the
                        // restored point.
                        point2.Y += offset;

                        RoomUnit r2 = new RoomUnit();
                        // The return value is ignored; only the room written into r2 is used, and
                        // the first room in floor.AllRoomUnit order that claims the point wins.
                        IsInRoom(point2, floor, ref r2);
                        // When no room contains the restored point, r2 stays a fresh RoomUnit and
                        // the wall correction is skipped if it has no outer walls.
                        if (r2.AllOWall.Count > 0)
                        {
                            // Thickness / 2 is integer division, since the sum must go back into
                            // an int Y; a thickness of 9 raises Y by 4. isInRoom2 is now false, so
                            // the recursion stops and this pushed-back tail goes on to the
                            // emission code.
                            point2.Y += (r2.AllOWall[0].Thickness / 2);
                        }
                    }
                }
                // Recursion stops once point2.Y is at or below point.Y or the tail left the room;
                // an offset of zero or less would never reach that bound while the tail stays in a
                // room.
                if (isInRoom2 && point2.Y > point.Y)
                {
                    // Worked case with offset 10: point2.Y 125 and point.Y 100 recurse through 115
                    // and 105 to 95, where the test fails; the gap of 5 is within one step, so the
                    // tail is snapped to 100 below. Each step is one nested call, so the call
                    // depth grows with the gap divided by offset.
                    point2.Y -= offset;
                    // point1 is passed unchanged, so the segment emitted at the end of the chain
                    // spans from the original head to the final tail as one line rather than one
                    // line per step.
                    DecreaseOrdinate(isInRoom, offset, point1, point2, point, primeHeadPoint, primeTailPoint, conUnitTowards, floor, lineType);
                }
                else
                {
                    // Absolute gap between the tail and the target Y, e.g. point.Y 100 and
                    // point2.Y 96 give 4.
                    int intOffSetLen = point.Y - point2.Y;// 偏移量
                    if (intOffSetLen < 0)
                    {
                        intOffSetLen = intOffSetLen * -1;
                    }
                    // Within one step, the tail is snapped onto the target Y so the segment ends
                    // exactly level with the target point.
                    if (intOffSetLen <= offset)
                    {
                        // Only Y was stepped and snapped, so the tail keeps the X it arrived with
                        // and this segment changes only in Y from the tail's side.
                        ConnectLine conLin = new ConnectLine();
                        conLin.primeHeadPoint = primeHeadPoint;
                        conLin.primeTailPoint = primeTailPoint;
                        conLin.headPoint = point1;
                        point2.Y = point.Y;
                        conLin.tailPoint = point2;
                        conLin.LineType = lineType;
                        // A true result also covers the case where IsConnectLineExited stretched
                        // an existing segment of the same route onto this tail, so no new line is
                        // added then.
                        if (!IsConnectLineExited(conLin, floor.conLineList))
                        {
                            // A segment still starting at the unit's original connection point is
                            // pinned so it cannot be moved.
                            if (conLin.headPoint == primeHeadPoint)
                            {
                                conLin.isCanMoved = false;
                            }
                            // 绘制修正连接管
                            floor.conLineList.Add(conLin);
                        }

                        // 绘制横向连接管
                        if (point2.X == point.X)
                        {
                            // conUnitTowards is compared as exact lowercase strings; for "left",
                            // "down" or any other value no middle leg is drawn and only the pinned
                            // leg from point to the original tail follows.
                            if (conUnitTowards == "right")
                            {
                                ConnectLine conLin1 = new ConnectLine();
                                conLin1.primeHeadPoint = primeHeadPoint;
                                conLin1.primeTailPoint = primeTailPoint;
                                // headPoint takes a copy of point before its Y is changed below,
                                // so this leg runs vertically from the target to the original
                                // tail's height.
                                conLin1.headPoint = point;
                                // Sets Y on the local copy only; the later fallback branches use
                                // this adjusted point.
                                point.Y = primeTailPoint.Y;
                                conLin1.tailPoint = point;
                                conLin1.LineType = lineType;
                                if (!IsConnectLineExited(conLin1, floor.conLineList))
                                {
                                    floor.conLineList.Add(conLin1);
                                }
                            }
                            else if (conUnitTowards == "up")
                            {
                                ConnectLine conLin1 = new ConnectLine();
                                conLin1.primeHeadPoint = primeHeadPoint;
                                conLin1.primeTailPoint = primeTailPoint;
                                // headPoint is again copied before the change, so this leg runs
                                // horizontally from the target to the original tail's X.
                                conLin1.headPoint = point;
                                // Same as the right-facing case, but aligns X with the original
                                // tail instead of Y.
                                point.X = primeTailPoint.X;
                                conLin1.tailPoint = point;
                                conLin1.LineType = lineType;
                                if (!IsConnectLineExited(conLin1, floor.conLineList))
                                {
                                    floor.conLineList.Add(conLin1);
                                }
                            }
                            // Last leg into the original tail point is always pinned.
                            ConnectLine conLin2 = new ConnectLine();
                            conLin2.primeHeadPoint = primeHeadPoint;
                            conLin2.primeTailPoint = primeTailPoint;
                            // point may already carry the Y or X set in the branch above, so this
                            // leg starts where the middle leg ended; with neither adjustment it
                            // runs straight from the target.
                            conLin2.headPoint = point;
                            conLin2.tailPoint = primeTailPoint;
                            conLin2.isCanMoved = false;
                            conLin2.LineType = lineType;
                            if (!IsConnectLineExited(conLin2, floor.conLineList))
                            {
                                floor.conLineList.Add(conLin2);
                            }
                        }
                    }
                    else
                    {
                        // 绘制未知结果的连接管
                        ConnectLine conLin11 = new ConnectLine();
                        // Reached when the tail stopped more than one step from the target: it
                        // entered already lower in Y than the target by more than offset, or the
                        // stepping halted at a room boundary and the tail was pushed back, e.g.
                        // target Y 100, restored tail 140 and offset 10 give a gap of 40. The tail
                        // is not snapped and no direction legs are drawn.
                        conLin11.primeHeadPoint = primeHeadPoint;
                        conLin11.primeTailPoint = primeTailPoint;
                        conLin11.headPoint = point1;
                        conLin11.tailPoint = point2;
                        conLin11.LineType = lineType;
                        if (!IsConnectLineExited(conLin11, floor.conLineList))
                        {
                            floor.conLineList.Add(conLin11);
                        }
                    }
                    // 坐标偏差修正
                    if (point2.X < point.X)
                    {
                        // This section runs after either branch above, with point possibly
                        // adjusted by the direction legs; point2 goes in as both head and tail, so
                        // the horizontal correction starts exactly where the vertical leg ended.
                        IncreaseAbscissa(isInRoom, offset, point2, point2, point, primeHeadPoint, primeTailPoint, conUnitTowards, floor, lineType);
                    }
                    else if (point2.X > point.X)
                    {
                        DecreaseAbscissa(isInRoom, offset, point2, point2, point, primeHeadPoint, primeTailPoint, conUnitTowards, floor, lineType);
                    }
                    else if (point2.X == point.X)
                    {
                        // Tail and target share X, so what remains is the route from the tail into
                        // the original tail point, chosen by how the target lines up with it.
                        ConnectLine conLine = new ConnectLine();
                        // Target already in line with the original tail on X, so one pinned leg
                        // finishes the route.
                        if (point.X == primeTailPoint.X)
                        {
                            conLine.primeHeadPoint = primeHeadPoint;
                            conLine.primeTailPoint = primeTailPoint;
                            conLine.headPoint = point2;
                            conLine.tailPoint = primeTailPoint;
                            conLine.isCanMoved = false;
                            conLine.LineType = lineType;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                            {
                                floor.conLineList.Add(conLine);
                            }
                        }
                        else
                        {
                            conLine.primeHeadPoint = primeHeadPoint;
                            conLine.primeTailPoint = primeTailPoint;
                            conLine.headPoint = point2;
                            // When the snap ran and no direction leg changed point, point2 equals
                            // point here, so this leg has equal head and tail and
                            // IsConnectLineExited drops it; it has length only when the unsnapped
                            // branch ran.
                            conLine.tailPoint = point;
                            conLine.LineType = lineType;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                            {
                                floor.conLineList.Add(conLine);
                            }

                            // Target level with the original tail, so a single pinned leg closes
                            // the route.
                            if (point.Y == primeTailPoint.Y)
                            {
                                conLine = new ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point;
                                conLine.tailPoint = primeTailPoint;
                                conLine.isCanMoved = false;
                                conLine.LineType = lineType;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                {
                                    floor.conLineList.Add(conLine);
                                }
                            }
                            else
                            {
                                conLine = new ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point;
                                // Otherwise an elbow is made at the target's Y and the original
                                // tail's X, then a pinned leg to the original tail.
                                point2 = point;
                                point2.X = primeTailPoint.X;
                                conLine.tailPoint = point2;
                                conLine.LineType = lineType;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                {
                                    floor.conLineList.Add(conLine);
                                }

                                conLine = new ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point2;
                                conLine.tailPoint = primeTailPoint;
                                conLine.isCanMoved = false;
                                conLine.LineType = lineType;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                {
                                    floor.conLineList.Add(conLine);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed; segments already added to
                // floor.conLineList before the failure remain, and the caller gets no signal.
                Logger.Write("DrawConnectLines类中，修正纵坐标(减少)有异常;DecreaseOrdinate()." + ex.ToString());
            }
        }

        /// <summary>
        /// 判断连接管是否存在
        /// </summary>
        /// <param name="conLine"></param>
        /// <param name="conLineList"></param>
        /// <returns></returns>
        private static bool IsConnectLineExited(ConnectLine conLine, List<ConnectLine> conLineList)
        {
            // True tells the caller not to add conLine: it has zero length, it was merged into an
            // existing segment of the same route, or an identical segment is already stored. The
            // merge case rewrites lines already in the list, so this call changes state as well as
            // testing it.
            bool isExited = false;
            try
            {
                // 判断是否重复绘图
                if (conLine.headPoint == conLine.tailPoint)
                {
                    // A degenerate segment, e.g. head and tail both (50,100), is reported as
                    // existing, so it is never stored.
                    isExited = true;
                }
                // 判断是否为同一起点绘出的管线
                if (!isExited)
                {
                    foreach (ConnectLine conLin in conLineList)
                    {
                        // Same original head and tail means the same route between the same two
                        // connection points.
                        if (conLin.primeHeadPoint == conLine.primeHeadPoint && conLin.primeTailPoint == conLine.primeTailPoint)
                        {
                            // 判断绘制对象是否在同一竖行/横行
                            if (conLin.headPoint.X == conLine.tailPoint.X)
                            {
                                // Every matching line of the route is updated; the loop does not
                                // stop at the first merge.
                                conLin.tailPoint = new Point(conLin.tailPoint.X, conLine.tailPoint.Y);
                                // Only the existing head's X is compared with the new tail's X;
                                // e.g. an existing (50,0)-(50,40) and a new tail (50,100) become
                                // (50,0)-(50,100). The existing line also takes over the new
                                // line's movability, so a pinned new leg pins the merged line.
                                conLin.isCanMoved = conLine.isCanMoved;
                                isExited = true;
                            }
                            else if (conLin.headPoint.Y == conLine.tailPoint.Y)
                            {
                                conLin.tailPoint = new Point(conLine.tailPoint.X, conLin.tailPoint.Y);
                                // Horizontal counterpart: an existing (0,30)-(40,30) and a new
                                // tail (90,30) become (0,30)-(90,30). The X test is tried first,
                                // so a line matching both keeps its X and takes the new Y.
                                conLin.isCanMoved = conLine.isCanMoved;
                                isExited = true;
                            }
                        }
                    }
                }
                // Exact duplicate check on current endpoints, independent of which route produced
                // them.
                if (!isExited)
                {
                    foreach (ConnectLine conLin in conLineList)
                    {
                        // Direction counts here: a stored segment with head and tail swapped does
                        // not match, so it does not block the new one.
                        if (conLin.headPoint == conLine.headPoint && conLin.tailPoint == conLine.tailPoint)
                        {
                            isExited = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，判断连接线是否已存在;IsConnectLineExited()." + ex.ToString());
                // On an exception, whatever was decided so far is returned; a false result lets
                // the caller add the line.
                return isExited;
            }
            return isExited;
        }

        /// <summary>
        /// 判断是否存在相同连接管
        /// </summary>
        /// <param name="primeHeadPoint"></param>
        /// <param name="primeTailPoint"></param>
        /// <param name="conLineList"></param>
        /// <returns></returns>
        private static bool IsConnectLineExited(Point primeHeadPoint, Point primeTailPoint, List<ConnectLine> conLineList)
        {
            // Route-level test: true when any segment recorded for this pair of original endpoints
            // exists, whatever its current geometry; the loop stops at the first match.
            bool isExited = false;
            try
            {
                foreach (ConnectLine conLin in conLineList)
                {
                    if (conLin.primeHeadPoint == primeHeadPoint && conLin.primeTailPoint == primeTailPoint)
                    {
                        isExited = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，判断连接线是否已存在;IsConnectLineExited()." + ex.ToString());
                return isExited;
            }
            return isExited;
        }

        /// <summary>
        /// 判断需要连接的头部、尾部坐标是否在房间内
        /// </summary>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        /// <param name="floor"></param>
        /// <returns></returns>
        private static bool IsInRoom(System.Drawing.Point point1, System.Drawing.Point point2, Floor floor)
        {
            // True only when both points fall in rooms that have inner walls and those rooms are
            // joined through inner walls; every other outcome, including an exception, is false.
            bool isInRoom = false;
            try
            {
                RoomUnit r1 = new RoomUnit();
                RoomUnit r2 = new RoomUnit();
                bool IsHeadChoose = false;
                bool IsTailChoose = false;

                // Each lookup takes the first room in floor.AllRoomUnit whose drawing parts claim
                // the point, so overlapping rooms resolve in list order.
                IsHeadChoose = IsInRoom(point1, floor, ref r1);
                IsTailChoose = IsInRoom(point2, floor, ref r2);
                // A room without inner walls never counts as connected, even if both points are in
                // the same room.
                if (IsHeadChoose && IsTailChoose && r1.AllIWall.Count > 0 && r2.AllIWall.Count > 0)
                {
                    isInRoom = IsRoomConnected(r1, r2, floor);
                }

            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，判断需要连接的头部、尾部坐标是否在房间内;IsInRoom()." + ex.ToString());
                return false;
            }
            return isInRoom;
        }

        /// <summary>
        /// 判断房间是否能连通
        /// </summary>
        /// <param name="room1"></param>
        /// <param name="room2"></param>
        /// <param name="floor"></param>
        /// <returns></returns>
        private static bool IsRoomConnected(RoomUnit room1, RoomUnit room2, Floor floor)
        {
            // Collects for each room itself plus every room reachable through its inner walls,
            // then reports whether the two collections share a room. Because each collection
            // starts with its own room, two points in the same room count as connected.
            bool IsConnected = false;
            try
            {
                List<RoomUnit> room1IWallRoomList = new List<RoomUnit>();
                List<RoomUnit> room2IWallRoomList = new List<RoomUnit>();

                room1IWallRoomList.Add(room1);
                foreach (WallUnit item in room1.AllIWall)
                {
                    // Walls of zero or negative length are skipped.
                    if (item.Length <= 0)
                    {
                        continue;
                    }
                    // Passing the growing list means rooms already collected, including room1
                    // itself, are skipped by GetRoomListByWall and never added twice.
                    GetRoomListByWall(item, floor, ref room1IWallRoomList);
                }

                room2IWallRoomList.Add(room2);
                foreach (WallUnit item in room2.AllIWall)
                {
                    if (item.Length <= 0)
                    {
                        continue;
                    }
                    GetRoomListByWall(item, floor, ref room2IWallRoomList);
                }

                // Membership uses List.Contains, so sharing is decided by RoomUnit equality; the
                // loop stops at the first shared room.
                foreach (RoomUnit r in room1IWallRoomList)
                {
                    if (room2IWallRoomList.Contains(r))
                    {
                        IsConnected = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，判断房间是否能连通;IsRoomConnected()." + ex.ToString());
                // An exception reports the rooms as not connected.
                return false;
            }
            return IsConnected;
        }

        /// <summary>
        /// 获取内墙所在的房间list
        /// </summary>
        /// <param name="wall"></param>
        /// <param name="floor"></param>
        /// <param name="roomList"></param>
        private static void GetRoomListByWall(WallUnit wall, Floor floor, ref List<RoomUnit> roomList)
        {
            // Depth-first flood: each room not yet collected whose drawing parts claim the wall's
            // origin point is added, and the search then continues through that room's own inner
            // walls. Only the wall's origin is tested, not its full length. Adding a room to
            // roomList before recursing means each room is added at most once, which bounds the
            // recursion.
            try
            {
                foreach (RoomUnit r in floor.AllRoomUnit)
                {
                    if (roomList.Contains(r))
                    {
                        continue;
                    }
                    bool isChoosed = false;
                    foreach (DrawBase item in r.AllDrawBase)
                    {
                        if (item.IsChoose(wall.Origin.X, wall.Origin.Y))
                        {
                            // The outer Contains check already excludes r, so this check always
                            // passes here.
                            if (!roomList.Contains(r))
                            {
                                isChoosed = true;
                                roomList.Add(r);
                            }
                            break;
                        }
                    }
                    // Rooms that do not contain the wall origin are passed over without exploring
                    // their walls.
                    if (!isChoosed)
                    {
                        continue;
                    }

                    foreach (WallUnit item in r.AllIWall)
                    {
                        if (item.Length <= 0)
                        {
                            continue;
                        }
                        GetRoomListByWall(item, floor, ref roomList);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the flood early; rooms collected so far stay in roomList, so
                // IsRoomConnected works with a partial set.
                Logger.Write("DrawConnectLines类中，获取内墙所在的房间list;GetRoomListByWall()." + ex.ToString());
            }
        }

        /// <summary>
        /// 判断连接点是否在房间内
        /// </summary>
        /// <param name="point"></param>
        /// <param name="floor"></param>
        /// <returns></returns>
        private static bool IsInRoom(System.Drawing.Point point, Floor floor, ref RoomUnit room)
        {
            // Returns on the first hit, so room is written only when some room claims the point;
            // otherwise the caller's value is left as it was and false is returned.
            bool IsInRoom = false;
            try
            {
                foreach (RoomUnit r in floor.AllRoomUnit)
                {
                    foreach (DrawBase item in r.AllDrawBase)
                    {
                        if (item.IsChoose(point.X, point.Y))
                        {
                            room = r;
                            IsInRoom = true;
                            return IsInRoom;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，判断连接点是否在房间内;IsInRoom()." + ex.ToString());
                return IsInRoom;
            }
            return IsInRoom;
        }

        /// <summary>
        /// 判断连接点是否在房间内
        /// </summary>
        /// <param name="point"></param>
        /// <param name="floor"></param>
        /// <returns></returns>
        private static bool IsInRoom(System.Drawing.Point point, Floor floor)
        {
            // Same search as the ref overload, without reporting which room matched.
            bool IsInRoom = false;
            try
            {
                foreach (RoomUnit r in floor.AllRoomUnit)
                {
                    foreach (DrawBase item in r.AllDrawBase)
                    {
                        if (item.IsChoose(point.X, point.Y))
                        {
                            IsInRoom = true;
                            return IsInRoom;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，判断连接点是否在房间内;IsInRoom()." + ex.ToString());
                return IsInRoom;
            }
            return IsInRoom;
        }

        /// <summary>
        /// 判断连接管是否可以延伸
        /// </summary>
        /// <param name="point"></param>
        /// <param name="floor"></param>
        /// <returns></returns>
        private static bool IsConnectLineCanExtend(System.Drawing.Point point, Floor floor)
        {
            // Starts true and turns false at the first floor-level BranchUnit or ODACUnit, or any
            // room's outer wall, inner wall, BranchUnit, ODACUnit or IDACUnit whose IsChoose
            // accepts the point; with nothing hit the point is free. If an exception interrupts
            // the scan, the starting true is returned.
            bool IsChoosed = true;
            try
            {
                // 判断是否选中了楼层范围内的子单元
                foreach (BranchUnit item in floor.BranchUnitList)
                {
                    if (item.IsChoose(point.X, point.Y))
                    {
                        IsChoosed = false;
                        return IsChoosed;
                    }
                }
                foreach (ODACUnit item in floor.ODACUnitList)
                {
                    if (item.IsChoose(point.X, point.Y))
                    {
                        IsChoosed = false;
                        return IsChoosed;
                    }
                }
                // Each room is checked completely, outer walls, inner walls, then the units placed
                // in it, before the next room is checked.
                foreach (RoomUnit item in floor.AllRoomUnit)
                {
                    foreach (WallUnit item1 in item.AllOWall)
                    {
                        if (item1.IsChoose(point.X, point.Y))
                        {
                            IsChoosed = false;
                            return IsChoosed;
                        }
                    }
                    foreach (WallUnit item1 in item.AllIWall)
                    {
                        if (item1.IsChoose(point.X, point.Y))
                        {
                            IsChoosed = false;
                            return IsChoosed;
                        }
                    }
                    foreach (BranchUnit item1 in item.BranchUnitList)
                    {
                        if (item1.IsChoose(point.X, point.Y))
                        {
                            IsChoosed = false;
                            return IsChoosed;
                        }
                    }
                    foreach (ODACUnit item1 in item.ODACUnitList)
                    {
                        if (item1.IsChoose(point.X, point.Y))
                        {
                            IsChoosed = false;
                            return IsChoosed;
                        }
                    }
                    foreach (IDACUnit item1 in item.IDACUnitList)
                    {
                        if (item1.IsChoose(point.X, point.Y))
                        {
                            IsChoosed = false;
                            return IsChoosed;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，判断连接管是否可以延伸;IsConnectLineCanExtend()." + ex.ToString());
                return IsChoosed;
            }

            return IsChoosed;
        }

        /// <summary>
        /// 反向设定连接点连接状态
        /// </summary>
        /// <param name="project"></param>
        /// <param name="floor"></param>
        /// <param name="point"></param>
        /// <param name="correspUnit"></param>
        public static void ReverseSetRelatedUnitConnectPoint(ProjectInfo project, Floor floor, System.Drawing.Point point, CorrespondUnit correspUnit)
        {
            // Search order is the floor's BranchUnitList, ModeConvertUnitList and ODACUnitList,
            // then for each room its branch, mode-convert, ODAC and IDAC units; the first
            // headPoint equal to point wins and any later point at the same spot is left
            // unchanged. If no point matches, nothing changes.
            try
            {
                // Only the floor passed in, matched by reference, is searched; other floors are
                // ignored.
                foreach (Floor fl in project.AllFloor)
                {
                    // Casting to object forces a reference comparison, so only the same Floor
                    // instance matches and any == overload on Floor is bypassed; a floor not in
                    // project.AllFloor is never searched.
                    if ((object)floor == (object)fl)
                    {
                        foreach (BranchUnit item in floor.BranchUnitList)
                        {
                            foreach (ConnectPoint item1 in item.connectPointList)
                            {
                                // The first connection point whose head matches is marked as
                                // linked to correspUnit and deselected, and the search stops.
                                // Floor-level units are searched before units inside rooms.
                                if (item1.headPoint == point)
                                {
                                    item1.tailUnit = correspUnit;
                                    item1.isMatch = true;
                                    item1.isSelected = false;
                                    return;
                                }
                            }
                        }
                        foreach (ModeConvertUnit item in floor.ModeConvertUnitList)
                        {
                            foreach (ConnectPoint item1 in item.connectPointList)
                            {
                                if (item1.headPoint == point)
                                {
                                    item1.tailUnit = correspUnit;
                                    item1.isMatch = true;
                                    item1.isSelected = false;
                                    return;
                                }
                            }
                        }
                        foreach (ODACUnit item in floor.ODACUnitList)
                        {
                            foreach (ConnectPoint item1 in item.connectPointList)
                            {
                                if (item1.headPoint == point)
                                {
                                    item1.tailUnit = correspUnit;
                                    item1.isMatch = true;
                                    item1.isSelected = false;
                                    return;
                                }
                            }
                        }
                        foreach (RoomUnit r in floor.AllRoomUnit)
                        {
                            foreach (BranchUnit item in r.BranchUnitList)
                            {
                                foreach (ConnectPoint item1 in item.connectPointList)
                                {
                                    if (item1.headPoint == point)
                                    {
                                        item1.tailUnit = correspUnit;
                                        item1.isMatch = true;
                                        item1.isSelected = false;
                                        return;
                                    }
                                }
                            }
                            foreach (ModeConvertUnit item in r.ModeConvertList)
                            {
                                foreach (ConnectPoint item1 in item.connectPointList)
                                {
                                    if (item1.headPoint == point)
                                    {
                                        item1.tailUnit = correspUnit;
                                        item1.isMatch = true;
                                        item1.isSelected = false;
                                        return;
                                    }
                                }
                            }
                            foreach (ODACUnit item in r.ODACUnitList)
                            {
                                foreach (ConnectPoint item1 in item.connectPointList)
                                {
                                    if (item1.headPoint == point)
                                    {
                                        item1.tailUnit = correspUnit;
                                        item1.isMatch = true;
                                        item1.isSelected = false;
                                        return;
                                    }
                                }
                            }
                            foreach (IDACUnit item in r.IDACUnitList)
                            {
                                foreach (ConnectPoint item1 in item.connectPointList)
                                {
                                    if (item1.headPoint == point)
                                    {
                                        item1.tailUnit = correspUnit;
                                        item1.isMatch = true;
                                        item1.isSelected = false;
                                        return;
                                    }
                                }
                            }
                        }
                        // The floor was found, so later floors are not checked.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller cannot tell whether a point
                // was marked.
                Logger.Write("DrawConnectLines类中，反向设定相关设备连接点;ReverseSetRelatedUnitConnectPoint()." + ex.ToString());
            }
        }

        /// <summary>
        /// 高亮分歧管可选连接点
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        public static void IsHighlightBranchConnectPoint(int X, int Y, BranchUnit unit)
        {
            // Hit box around each connection point, inclusive: left/right points accept X within
            // 13 and Y within 3 of headPoint, up/down points the reverse; e.g. a right-facing head
            // at (100,50) takes X 87..113 and Y 47..53. Every point whose box contains the cursor
            // is flagged, so overlapping boxes highlight several, and other conUnitTowards values
            // are never highlighted.
            try
            {
                foreach (ConnectPoint item in unit.connectPointList)
                {
                    if (item.conUnitTowards == "left" || item.conUnitTowards == "right")
                    {
                        if (X <= item.headPoint.X + 13 && X >= item.headPoint.X - 13 && Y <= item.headPoint.Y + 3 && Y >= item.headPoint.Y - 3)
                        {
                            // Selected points are never highlighted. Highlights are only set here,
                            // never cleared.
                            if (!item.isSelected)
                            {
                                item.isHighlight = true;
                            }
                        }
                    }
                    else if (item.conUnitTowards == "up" || item.conUnitTowards == "down")
                    {
                        if (X <= item.headPoint.X + 3 && X >= item.headPoint.X - 3 && Y <= item.headPoint.Y + 13 && Y >= item.headPoint.Y - 13)
                        {
                            if (!item.isSelected)
                            {
                                item.isHighlight = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Highlights set before an exception stay set.
                Logger.Write("DrawConnectLines类中，高亮分歧管可选连接点;IsHighlightBranchConnectPoint()." + ex.ToString());
            }
        }

        /// <summary>
        /// 高亮外机可选连接点
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        public static void IsHighlightODACConnectPoint(int X, int Y, ODACUnit unit)
        {
            // Same test as for branch units, with a narrower band of 2 across the pipe direction;
            // e.g. an up-facing head at (100,50) accepts X 98..102 and Y 37..63.
            try
            {
                foreach (ConnectPoint item in unit.connectPointList)
                {
                    if (item.conUnitTowards == "left" || item.conUnitTowards == "right")
                    {
                        if (X <= item.headPoint.X + 13 && X >= item.headPoint.X - 13 && Y <= item.headPoint.Y + 2 && Y >= item.headPoint.Y - 2)
                        {
                            if (!item.isSelected)
                            {
                                item.isHighlight = true;
                            }
                        }
                    }
                    else if (item.conUnitTowards == "up" || item.conUnitTowards == "down")
                    {
                        if (X <= item.headPoint.X + 2 && X >= item.headPoint.X - 2 && Y <= item.headPoint.Y + 13 && Y >= item.headPoint.Y - 13)
                        {
                            if (!item.isSelected)
                            {
                                item.isHighlight = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Highlights set before an exception stay set.
                Logger.Write("DrawConnectLines类中，高亮外机可选连接点;IsHighlightODACConnectPoint()." + ex.ToString());
            }
        }
    }
}
