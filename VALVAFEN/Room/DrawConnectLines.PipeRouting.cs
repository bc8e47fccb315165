/*
 * Builds the same-floor connecting pipe between a connection point's head point and a
 * corresponding unit's tail point as a chain of horizontal and vertical ConnectLine segments in
 * floor.conLineList. GetConnectLines orders the two points left to right and builds the straight,
 * L-shaped and short detour cases directly. Otherwise it lays an immovable stub out of the first
 * point and hands off to a walker. IncreaseAbscissa, DecreaseAbscissa and IncreaseOrdinate each
 * move a point in offset-sized steps along one axis toward an approach point in front of the
 * target. They pull back when IsInRoom rejects a step and call one another to switch axes until
 * the approach point is reached and a last immovable segment closes on the target. Every segment
 * of one route carries the same LineType and the route's ends as primeHeadPoint and
 * primeTailPoint, and is added only when IsConnectLineExited returns false.
 */
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using System;
using System.Drawing;

namespace VALVAFEN.Room
{
    public partial class DrawConnectLines
    {
        //获取连接点连线(用以绘制同层连接管)
        private static void GetConnectLines(int offset, ConnectPoint conPoint, CorrespondUnit correspUnit, Floor floor)
        {
            try
            {              
                // When the shared isGetConLineAgain flag is false, no segment is generated at all.
                if (isGetConLineAgain == false)
                    return;
                // One new Guid per call becomes the LineType of every segment of this route,
                // including those added by the walkers it calls, so all pieces of this pipe share
                // one value.
                Guid lineTypeId = Guid.NewGuid();
                bool isOuter = true;
                Point tempPoint = new Point();
                Point point1 = new Point();
                Point point2 = new Point();
                Point pointMid = new Point();
                point1 = conPoint.headPoint;
                point2 = correspUnit.tailPoint;
                // Points are ordered so that point1 has the smaller X, and isOuter becomes false
                // when they are swapped. The general branch below uses isOuter to read point1's
                // direction from correspUnit and point2's from conPoint. Example: head (300,50)
                // and tail (100,80) become point1 (100,80) and point2 (300,50) with isOuter false.
                if (point1.X > point2.X)
                {
                    point1 = correspUnit.tailPoint;
                    point2 = conPoint.headPoint;
                    isOuter = false;
                }

                // Point is a struct, so pointMid is an independent copy of point2; the branches
                // below move it into an intermediate or approach point without changing point2.
                pointMid = point2;  //保存从无风口的单元--查找末端单元伸出的连接管--的点
                // If IsConnectLineExited returns true for this pair of endpoints, the route is not
                // built again.
                if (IsConnectLineExited(point1, point2, floor.conLineList))
                    return;
                if (point1.X == point2.X || point1.Y == point2.Y)     //如果连接点直线可达
                {
                    // conLine is a static member of the class and is assigned a new ConnectLine
                    // before every segment is added.
                    conLine = new ConnectLine();
                    // primeHeadPoint and primeTailPoint hold the route's ordered endpoints on
                    // every segment, while headPoint and tailPoint give the segment itself.
                    conLine.primeHeadPoint = point1;
                    conLine.primeTailPoint = point2;           
                    conLine.headPoint = point1;
                    conLine.tailPoint = point2;
                    conLine.LineType = lineTypeId;
                    if (!IsConnectLineExited(conLine,floor.conLineList))
                        floor.conLineList.Add(conLine);
                }
                else if (conPoint.conUnitTowards == "left" && correspUnit.conUnitTowards == "left"     //不需要风口和面积的情况--连接点和末端单元连接点在同一侧
                        && Math.Abs(point2.X - point1.X) == offset)
                {
                    // Both connectors face left and are exactly offset apart horizontally, giving
                    // two segments: vertically along point1's X to point2's Y, then across.
                    // Example: offset 30, point1 (100,50) and point2 (130,80) give
                    // (100,50)->(100,80)->(130,80). These three special cases test conPoint and
                    // correspUnit directly, whether or not the points were swapped.
                    conLine = new ConnectLine();
                    conLine.primeHeadPoint = point1;
                    conLine.primeTailPoint = point2;
                    conLine.headPoint = point1;
                    pointMid = point1;
                    pointMid.Y = point2.Y;
                    conLine.tailPoint = pointMid;
                    conLine.LineType = lineTypeId;
                    if (!IsConnectLineExited(conLine, floor.conLineList))
                        floor.conLineList.Add(conLine);
                    conLine = new ConnectLine();
                    conLine.primeHeadPoint = point1;
                    conLine.primeTailPoint = point2;
                    conLine.headPoint = pointMid;
                    conLine.tailPoint = point2;
                    conLine.LineType = lineTypeId;
                    if (!IsConnectLineExited(conLine, floor.conLineList))
                        floor.conLineList.Add(conLine);
                }
                else if ((conPoint.conUnitTowards == "up" || conPoint.conUnitTowards == "down")  //需要扩大面积的情况
                            && correspUnit.conUnitTowards == "left"
                            && Math.Abs(point2.X - point1.X) < offset)
                {
                    // conPoint faces up or down, correspUnit faces left, and the points are closer
                    // than offset horizontally. The route goes offset left of point1, runs
                    // vertically to point2's Y, then across, for three segments. Example: offset
                    // 30, point1 (100,50) and point2 (110,90) give
                    // (100,50)->(70,50)->(70,90)->(110,90).
                    conLine = new ConnectLine();
                    conLine.primeHeadPoint = point1;
                    conLine.primeTailPoint = point2;
                    conLine.headPoint = point1;
                    pointMid = point1;
                    pointMid.X = pointMid.X - offset;
                    conLine.tailPoint = pointMid;
                    conLine.LineType = lineTypeId;
                    if (!IsConnectLineExited(conLine, floor.conLineList))
                        floor.conLineList.Add(conLine);
                    conLine = new ConnectLine();
                    conLine.primeHeadPoint = point1;
                    conLine.primeTailPoint = point2;
                    conLine.headPoint = pointMid;
                    // Only Y changes here, so the middle segment is vertical at point1.X - offset.
                    pointMid.Y = point2.Y;
                    conLine.tailPoint = pointMid;
                    conLine.LineType = lineTypeId;
                    if (!IsConnectLineExited(conLine, floor.conLineList))
                        floor.conLineList.Add(conLine);
                    conLine = new ConnectLine();
                    conLine.primeHeadPoint = point1;
                    conLine.primeTailPoint = point2;
                    conLine.headPoint = pointMid;
                    conLine.tailPoint = point2;
                    conLine.LineType = lineTypeId;
                    if (!IsConnectLineExited(conLine, floor.conLineList))
                        floor.conLineList.Add(conLine);
                }
                else if ((conPoint.conUnitTowards == "right" || conPoint.conUnitTowards == "up")     //不需要风口和面积的情况--连接点和末端单元的连接点在同一侧
                        && (correspUnit.conUnitTowards == "right" || correspUnit.conUnitTowards == "up")
                        && Math.Abs(point2.X - point1.X) < offset * 2)
                {
                    // Both connectors face right or up and are less than twice offset apart
                    // horizontally. The route runs across along point1's Y to point2's X, then
                    // vertically to point2. Example: offset 30, point1 (100,50) and point2
                    // (140,90) give (100,50)->(140,50)->(140,90).
                    conLine = new ConnectLine();
                    conLine.primeHeadPoint = point1;
                    conLine.primeTailPoint = point2;
                    conLine.headPoint = point1;
                    pointMid = point1;
                    pointMid.X = point2.X;
                    conLine.tailPoint = pointMid;
                    conLine.LineType = lineTypeId;
                    if (!IsConnectLineExited(conLine, floor.conLineList))
                        floor.conLineList.Add(conLine);
                    conLine = new ConnectLine();
                    conLine.primeHeadPoint = point1;
                    conLine.primeTailPoint = point2;
                    conLine.headPoint = pointMid;
                    conLine.tailPoint = point2;
                    conLine.LineType = lineTypeId;
                    if (!IsConnectLineExited(conLine, floor.conLineList))
                        floor.conLineList.Add(conLine);
                }
                else
                {                    
                    // isInRoom is computed once per route and passed to every walker; only when it
                    // is true does each step get checked with IsInRoom(point, floor) and pulled
                    // back when that check fails.
                    bool isInRoom = IsInRoom(point1, point2, floor);        //判断两点之间有没有设备间边界
                    // From here on in this branch, this local conLine hides the class member of
                    // the same name.
                    ConnectLine conLine;
                    // The outer test reads point1's own direction (from conPoint when not swapped,
                    // from correspUnit when swapped) and chooses the walker: right uses
                    // IncreaseAbscissa, down IncreaseOrdinate, left DecreaseAbscissa and up
                    // DecreaseOrdinate. The inner test reads point2's direction and moves pointMid
                    // offset out in front of point2 as the walkers' approach point. If no
                    // direction string matches, nothing is added.
                    if ((isOuter && conPoint.conUnitTowards == "right") || (!isOuter && correspUnit.conUnitTowards == "right"))
                    {
                        if ((isOuter && correspUnit.conUnitTowards == "left") || (!isOuter && conPoint.conUnitTowards == "left"))
                        {
                            // Target faces left, so the approach point is offset to the left of
                            // point2; for example, offset 30 and point2 (300,50) give pointMid
                            // (270,50).
                            pointMid.X = pointMid.X - offset;
                            // When point1 faces right there is no stub, so point1 is both the
                            // segment start and the moving point. The direction string passed last
                            // is read by the walker only when it builds the closing segments.
                            IncreaseAbscissa(isInRoom, offset, point1, point1, pointMid, point1, point2, "left", floor, lineTypeId);
                        }
                        else if ((isOuter && correspUnit.conUnitTowards == "up") || (!isOuter && conPoint.conUnitTowards == "up"))
                        {
                            // When point1 lies lower than point2 (larger Y), the approach point is
                            // moved 20 further left, in addition to being offset above point2.
                            if (point1.Y > point2.Y)
                            {
                                pointMid.X = pointMid.X - 20;
                            }
                            pointMid.Y = pointMid.Y - offset;
                            IncreaseAbscissa(isInRoom, offset, point1, point1, pointMid, point1, point2, "up", floor, lineTypeId);
                        }
                        else if ((isOuter && correspUnit.conUnitTowards == "right") || (!isOuter && conPoint.conUnitTowards == "right"))
                        {
                            // Target faces right, so the approach point lies offset to the right
                            // of point2, past the target; for example, offset 30 and point2
                            // (300,50) give (330,50).
                            pointMid.X = pointMid.X + offset;
                            IncreaseAbscissa(isInRoom, offset, point1, point1, pointMid, point1, point2, "up", floor, lineTypeId);
                        }
                        else if ((isOuter && correspUnit.conUnitTowards == "down") || (!isOuter && conPoint.conUnitTowards == "down"))
                        {
                            // When point1 lies higher than point2 (smaller Y), pointMid moves 20
                            // further left, and the approach point is placed offset below point2.
                            if (point1.Y < point2.Y)
                            {
                                pointMid.X = pointMid.X - 20;
                            }
                            pointMid.Y = pointMid.Y + offset;
                            IncreaseAbscissa(isInRoom, offset, point1, point1, pointMid, point1, point2, "up", floor, lineTypeId);
                        }
                    }
                    else if ((isOuter && conPoint.conUnitTowards == "down") || (!isOuter && correspUnit.conUnitTowards == "down"))
                    {
                        if ((isOuter && correspUnit.conUnitTowards == "left") || (!isOuter && conPoint.conUnitTowards == "left"))
                        {
                            pointMid.X = pointMid.X - offset;
                            conLine = new ConnectLine();
                            conLine.primeHeadPoint = point1;
                            conLine.primeTailPoint = point2;
                            conLine.headPoint = point1;
                            // tempPoint, a copy of point1 moved offset down, ends a stub laid
                            // straight down out of point1. Example: offset 30 and point1 (100,50)
                            // give the stub (100,50)->(100,80).
                            tempPoint = point1;
                            tempPoint.Y = tempPoint.Y + offset;
                            conLine.tailPoint = tempPoint;
                            conLine.isCanMoved = false;  //此连接管不能调整
                            conLine.LineType = lineTypeId;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine); 
                            // IncreaseOrdinate gets tempPoint as both the segment start and the
                            // moving point, so the walk begins at the stub's end while point1
                            // stays the route's primeHeadPoint.
                            IncreaseOrdinate(isInRoom, offset, point1, tempPoint, pointMid, point1, point2, "left", floor, lineTypeId);
                        }
                        else if ((isOuter && correspUnit.conUnitTowards == "up") || (!isOuter && conPoint.conUnitTowards == "up"))
                        {
                            // As in the right branch, a point1 lower than point2 moves the
                            // approach point 20 further left.
                            if (point1.Y > point2.Y)
                            {
                                pointMid.X = pointMid.X - 20;
                            }
                            pointMid.Y = pointMid.Y - offset;
                            conLine = new ConnectLine();
                            conLine.primeHeadPoint = point1;
                            conLine.primeTailPoint = point2;
                            conLine.headPoint = point1;
                            tempPoint = point1;
                            tempPoint.Y = tempPoint.Y + offset;
                            conLine.tailPoint = tempPoint;
                            conLine.isCanMoved = false;  //此连接管不能调整
                            conLine.LineType = lineTypeId;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);
                            IncreaseOrdinate(isInRoom, offset, point1, tempPoint, pointMid, point1, point2, "up", floor, lineTypeId);
                        }
                        else if ((isOuter && correspUnit.conUnitTowards == "right") || (!isOuter && conPoint.conUnitTowards == "right"))
                        {
                            pointMid.X = pointMid.X + offset;
                            // For a target facing right, the approach point is also nudged 20
                            // vertically toward point1: up when point1 is higher, down when lower,
                            // unchanged when level. Example: offset 30, point2 (300,90) and point1
                            // at Y 50 give pointMid (330,70).
                            if (point1.Y < point2.Y)
                            {
                                pointMid.Y = pointMid.Y - 20;
                            }
                            else if (point1.Y > point2.Y)
                            {
                                pointMid.Y = pointMid.Y + 20;
                            }
                            conLine = new ConnectLine();
                            conLine.primeHeadPoint = point1;
                            conLine.primeTailPoint = point2;
                            conLine.headPoint = point1;
                            tempPoint = point1;
                            tempPoint.Y = tempPoint.Y + offset;
                            conLine.tailPoint = tempPoint;
                            conLine.isCanMoved = false;  //此连接管不能调整
                            conLine.LineType = lineTypeId;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);
                            IncreaseOrdinate(isInRoom, offset, point1, tempPoint, pointMid, point1, point2, "right", floor, lineTypeId);
                        }
                        else if ((isOuter && correspUnit.conUnitTowards == "down") || (!isOuter && conPoint.conUnitTowards == "down"))
                        {
                            // Target faces down, so the approach point is offset below point2.
                            pointMid.Y = pointMid.Y + offset;
                            conLine = new ConnectLine();
                            conLine.primeHeadPoint = point1;
                            conLine.primeTailPoint = point2;
                            conLine.headPoint = point1;
                            tempPoint = point1;
                            tempPoint.Y = tempPoint.Y + offset;
                            conLine.tailPoint = tempPoint;
                            conLine.isCanMoved = false;    //此连接管不能调整
                            conLine.LineType = lineTypeId;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);
                            IncreaseOrdinate(isInRoom, offset, point1, tempPoint, pointMid, point1, point2, "down", floor, lineTypeId);
                        }
                    }
                    else if ((isOuter && conPoint.conUnitTowards == "left") || (!isOuter && correspUnit.conUnitTowards == "left"))
                    {
                        if ((isOuter && correspUnit.conUnitTowards == "left") || (!isOuter && conPoint.conUnitTowards == "left"))
                        {
                            pointMid.X = pointMid.X - offset;
                            conLine = new ConnectLine();
                            conLine.primeHeadPoint = point1;
                            conLine.primeTailPoint = point2;
                            conLine.headPoint = point1;
                            // point1 faces left, so its stub runs offset to the left and
                            // DecreaseAbscissa continues from its end. Example: offset 30 and
                            // point1 (100,80) give the stub (100,80)->(70,80).
                            tempPoint = point1;
                            tempPoint.X = tempPoint.X - offset;
                            conLine.tailPoint = tempPoint;
                            conLine.isCanMoved = false;  //此连接管不能调整
                            conLine.LineType = lineTypeId;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);  
                            DecreaseAbscissa(isInRoom, offset, point1, tempPoint, pointMid, point1, point2, "left", floor, lineTypeId);
                        }
                        else if ((isOuter && correspUnit.conUnitTowards == "up") || (!isOuter && conPoint.conUnitTowards == "up"))
                        {
                            pointMid.Y = pointMid.Y - offset;
                            conLine = new ConnectLine();
                            conLine.primeHeadPoint = point1;
                            conLine.primeTailPoint = point2;
                            conLine.headPoint = point1;
                            tempPoint = point1;
                            tempPoint.X = tempPoint.X - offset;
                            conLine.tailPoint = tempPoint;
                            conLine.isCanMoved = false;  //此连接管不能调整
                            conLine.LineType = lineTypeId;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine); 
                            DecreaseAbscissa(isInRoom, offset, point1, tempPoint, pointMid, point1, point2, "up", floor, lineTypeId);
                        }
                        else if ((isOuter && correspUnit.conUnitTowards == "right") || (!isOuter && conPoint.conUnitTowards == "right"))
                        {
                            pointMid.X = pointMid.X + offset;
                            // Same 20 vertical nudge toward point1 as in the down branch.
                            if (point1.Y < point2.Y)
                            {
                                pointMid.Y = pointMid.Y - 20;
                            }
                            else if (point1.Y > point2.Y)
                            {
                                pointMid.Y = pointMid.Y + 20;
                            }
                            conLine = new ConnectLine();
                            conLine.primeHeadPoint = point1;
                            conLine.primeTailPoint = point2;
                            conLine.headPoint = point1;
                            tempPoint = point1;
                            tempPoint.X = tempPoint.X - offset;
                            conLine.tailPoint = tempPoint;
                            conLine.isCanMoved = false;  //此连接管不能调整
                            conLine.LineType = lineTypeId;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);  
                            DecreaseAbscissa(isInRoom, offset, point1, tempPoint, pointMid, point1, point2, "right", floor, lineTypeId);
                        }
                        else if ((isOuter && correspUnit.conUnitTowards == "down") || (!isOuter && conPoint.conUnitTowards == "down"))
                        {
                            pointMid.Y = pointMid.Y + offset;
                            conLine = new ConnectLine();
                            conLine.primeHeadPoint = point1;
                            conLine.primeTailPoint = point2;
                            conLine.headPoint = point1;
                            tempPoint = point1;
                            tempPoint.X = tempPoint.X - offset;
                            conLine.tailPoint = tempPoint;
                            conLine.isCanMoved = false;  //此连接管不能调整
                            conLine.LineType = lineTypeId;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);  
                            DecreaseAbscissa(isInRoom, offset, point1, tempPoint, pointMid, point1, point2, "down", floor, lineTypeId);
                        }
                    }
                    else if ((isOuter && conPoint.conUnitTowards == "up") || (!isOuter && correspUnit.conUnitTowards == "up"))
                    {
                        if ((isOuter && correspUnit.conUnitTowards == "left") || (!isOuter && conPoint.conUnitTowards == "left"))
                        {
                            pointMid.X = pointMid.X - offset;
                            conLine = new ConnectLine();
                            conLine.primeHeadPoint = point1;
                            conLine.primeTailPoint = point2;
                            conLine.headPoint = point1;
                            // point1 faces up, so its stub runs offset upward (smaller Y) and
                            // DecreaseOrdinate continues from its end.
                            tempPoint = point1;
                            tempPoint.Y = tempPoint.Y - offset;
                            conLine.tailPoint = tempPoint;
                            conLine.isCanMoved = false;  //此连接管不能调整
                            conLine.LineType = lineTypeId;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);   
                            DecreaseOrdinate(isInRoom, offset, point1, tempPoint, pointMid, point1, point2, "left", floor, lineTypeId);
                        }
                        else if ((isOuter && correspUnit.conUnitTowards == "up") || (!isOuter && conPoint.conUnitTowards == "up"))
                        {
                            pointMid.Y = pointMid.Y - offset;
                            conLine = new ConnectLine();
                            conLine.primeHeadPoint = point1;
                            conLine.primeTailPoint = point2;
                            conLine.headPoint = point1;
                            tempPoint = point1;
                            tempPoint.Y = tempPoint.Y - offset;
                            conLine.tailPoint = tempPoint;
                            conLine.isCanMoved = false;    //此连接管不能调整
                            conLine.LineType = lineTypeId;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);  
                            DecreaseOrdinate(isInRoom, offset, point1, tempPoint, pointMid, point1, point2, "up", floor, lineTypeId);
                        }
                        else if ((isOuter && correspUnit.conUnitTowards == "right") || (!isOuter && conPoint.conUnitTowards == "right"))
                        {
                            pointMid.X = pointMid.X + offset;
                            if (point1.Y < point2.Y)
                            {
                                pointMid.Y = pointMid.Y - 20;
                            }
                            else if (point1.Y > point2.Y)
                            {
                                pointMid.Y = pointMid.Y + 20;
                            }
                            conLine = new ConnectLine();
                            conLine.primeHeadPoint = point1;
                            conLine.primeTailPoint = point2;
                            conLine.headPoint = point1;
                            tempPoint = point1;
                            tempPoint.Y = tempPoint.Y - offset;
                            conLine.tailPoint = tempPoint;
                            conLine.isCanMoved = false;  //此连接管不能调整
                            conLine.LineType = lineTypeId;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);  
                            DecreaseOrdinate(isInRoom, offset, point1, tempPoint, pointMid, point1, point2, "right", floor, lineTypeId);
                        }
                        else if ((isOuter && correspUnit.conUnitTowards == "down") || (!isOuter && conPoint.conUnitTowards == "down"))
                        {
                            // For a target facing down, a point1 higher than point2 moves the
                            // approach point 20 further left before it is placed offset below
                            // point2.
                            if (point1.Y < point2.Y)
                            {
                                pointMid.X = pointMid.X - 20;
                            }
                            pointMid.Y = pointMid.Y + offset;
                            conLine = new ConnectLine();
                            conLine.primeHeadPoint = point1;
                            conLine.primeTailPoint = point2;
                            conLine.headPoint = point1;
                            tempPoint = point1;
                            tempPoint.Y = tempPoint.Y - offset;
                            conLine.tailPoint = tempPoint;
                            conLine.isCanMoved = false;    //此连接管不能调整
                            conLine.LineType = lineTypeId;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);  
                            DecreaseOrdinate(isInRoom, offset, point1, tempPoint, pointMid, point1, point2, "down", floor, lineTypeId);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
              // An exception ends route building for this pair with only a log entry; segments
              // already added stay in conLineList.
              Logger.Write("DrawConnectLines类中，获取连接点连线(用以绘制同层连接管)有异常;GetConnectLines()."+ex.ToString());
            }
        }

        //修正横坐标(增加)
        private static void IncreaseAbscissa(bool isInRoom, int offset, Point point1, Point point2, Point point, Point primeHeadPoint, Point primeTailPoint, 
                                            string unitTowards, Floor floor, Guid lineType)
        {
            // point1 is the start of the segment being built, point2 the end that moves right in
            // offset steps, and point the approach point to reach. primeHeadPoint and
            // primeTailPoint are the route's ends, copied onto every segment.
            try
            {
                bool innerCheck = true;
                if (isInRoom == true)
                {
                    innerCheck = IsInRoom(point2, floor);
                    if (innerCheck == false)
                    {
                        // A step rejected by IsInRoom is taken back by offset and then by half the
                        // Thickness of the first wall in room's AllOWall, when IsInRoom(point2,
                        // floor, ref room) leaves any walls there; innerCheck stays false, so
                        // walking stops.
                        point2.X = point2.X - offset;
                        RoomUnit room = new RoomUnit();
                        IsInRoom(point2, floor, ref room);
                        if (room.AllOWall.Count > 0)
                        {
                            point2.X = point2.X - room.AllOWall[0].Thickness / 2;
                        }
                    }
                }
                // While the point is still accepted and short of point.X, move one offset right
                // and recurse; each call holds its own copy of point2. Example: point2.X 100,
                // point.X 170 and offset 30 go 130, 160, 190, stopping at 190.
                if (innerCheck == true && point2.X < point.X)
                {
                    point2.X = point2.X + offset;
                    IncreaseAbscissa(isInRoom, offset, point1, point2, point, primeHeadPoint, primeTailPoint, unitTowards, floor, lineType);
                }
                else
                {
                    ConnectLine conLine;
                    // The span to point.X decides whether the end snaps onto the approach point's
                    // X. In the example, |190 - 170| = 20 is at most 30, so the segment ends at X
                    // 170. A larger span, for example after a pull-back, leaves the end where the
                    // walk stopped.
                    int abscissaSpan = (point2.X) - (point.X);
                    if (abscissaSpan < 0)
                    {
                        abscissaSpan = abscissaSpan * (-1);
                    }
                    if (abscissaSpan <= offset)
                    {
                        conLine = new ConnectLine();
                        conLine.primeHeadPoint = primeHeadPoint;
                        conLine.primeTailPoint = primeTailPoint;
                        conLine.headPoint = point1;
                        point2.X = point.X;
                        conLine.tailPoint = point2;
                        conLine.LineType = lineType;
                        if (!IsConnectLineExited(conLine, floor.conLineList))
                        {
                            // A segment that starts at the route's original head is marked
                            // immovable, like the stubs in GetConnectLines.
                            if (conLine.headPoint == primeHeadPoint)
                            {
                                conLine.isCanMoved = false;
                            }
                            floor.conLineList.Add(conLine);
                        }
                        // If the end also matches point.Y, the approach point has been reached.
                        // For unitTowards "right", a vertical piece first runs from point to
                        // primeTailPoint's Y; then an immovable last segment joins point to
                        // primeTailPoint.
                        if (point2.Y == point.Y)
                        {
                            if (unitTowards == "right")
                            {
                                conLine = new ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point;
                                // point is changed here, so the segment below and the Y comparison
                                // after this block use the moved point.
                                point.Y = primeTailPoint.Y;
                                conLine.tailPoint = point;
                                conLine.LineType = lineType;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                    floor.conLineList.Add(conLine);
                            }
                            conLine = new ConnectLine();
                            conLine.primeHeadPoint = primeHeadPoint;
                            conLine.primeTailPoint = primeTailPoint;
                            conLine.headPoint = point;
                            conLine.tailPoint = primeTailPoint;
                            conLine.isCanMoved = false;
                            conLine.LineType = lineType;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);
                        }
                    }
                    else
                    {
                        // Too far from point.X to snap, so the segment ends at point2 as it is.
                        conLine = new ConnectLine();
                        conLine.primeHeadPoint = primeHeadPoint;
                        conLine.primeTailPoint = primeTailPoint;
                        conLine.headPoint = point1;
                        conLine.tailPoint = point2;
                        conLine.LineType = lineType;
                        if (!IsConnectLineExited(conLine, floor.conLineList))
                            floor.conLineList.Add(conLine);
                    }
                    // This runs after either branch. The walk switches axes from point2, going
                    // down with IncreaseOrdinate when point is lower (larger Y) and up with
                    // DecreaseOrdinate when it is higher.
                    if (point2.Y < point.Y)
                    {
                        IncreaseOrdinate(isInRoom, offset, point2, point2, point, primeHeadPoint, primeTailPoint, unitTowards, floor, lineType);
                    }
                    else if (point2.Y > point.Y)
                    {
                        DecreaseOrdinate(isInRoom, offset, point2, point2, point, primeHeadPoint, primeTailPoint, unitTowards, floor, lineType);
                    }
                    else if (point2.Y == point.Y)
                    {
                        // On point's row the route closes toward primeTailPoint. It goes directly
                        // when they share a Y, through point when point is in primeTailPoint's
                        // column, and otherwise through the corner (primeTailPoint.X, point2.Y).
                        // The last segment is always marked immovable.
                        conLine = new ConnectLine();
                        if (point.Y == primeTailPoint.Y)
                        {
                            conLine.primeHeadPoint = primeHeadPoint;
                            conLine.primeTailPoint = primeTailPoint;
                            conLine.headPoint = point2;
                            conLine.tailPoint = primeTailPoint;
                            conLine.isCanMoved = false;
                            conLine.LineType = lineType;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);
                        }
                        else
                        {
                            if (point.X == primeTailPoint.X)
                            {
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point2;
                                conLine.tailPoint = point;
                                conLine.LineType = lineType;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                    floor.conLineList.Add(conLine);
                                conLine = new ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point;
                                conLine.tailPoint = primeTailPoint;
                                conLine.isCanMoved = false;
                                conLine.LineType = lineType;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                    floor.conLineList.Add(conLine);
                            }
                            else
                            {
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point2;
                                point2.X = primeTailPoint.X;
                                conLine.tailPoint = point2;
                                conLine.LineType = lineType;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                    floor.conLineList.Add(conLine); 
                                conLine = new ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point2;
                                conLine.tailPoint = primeTailPoint;
                                conLine.isCanMoved = false;
                                conLine.LineType = lineType;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                    floor.conLineList.Add(conLine); 
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops this walker and the calls it would have made; the caller
                // carries on without seeing it.
                Logger.Write("DrawConnectLines类中，修正横坐标(增加)有异常;IncreaseAbscissa()."+ex.ToString());
            }
        }

        //修正横坐标(减少)
        private static void DecreaseAbscissa(bool isInRoom, int offset, Point point1, Point point2, Point point, Point primeHeadPoint, Point primeTailPoint, 
                                                string unitTowards, Floor floor, Guid lineTypeId)
        {
            // Mirror of IncreaseAbscissa moving left. point2 steps left by offset while it is
            // accepted and right of point.X. A step rejected by IsInRoom is taken back to the
            // right by offset plus half the first wall's Thickness.
            try
            {
                bool innerCheck = true;
                if (isInRoom == true)
                {
                    innerCheck = IsInRoom(point2, floor);
                    if (innerCheck == false)
                    {
                        point2.X = point2.X + offset;
                        RoomUnit room = new RoomUnit();
                        IsInRoom(point2, floor, ref room);
                        if (room.AllOWall.Count > 0)
                        {
                            point2.X = point2.X + room.AllOWall[0].Thickness / 2;
                        }
                    }
                }
                // Example: point2.X 200, point.X 130 and offset 30 go 170, 140, 110 and stop at
                // 110. Unlike IncreaseAbscissa there is no snapping, so the segment ends at X 110
                // and the overshoot is handled below.
                if (innerCheck == true && point2.X > point.X)
                {
                    point2.X = point2.X - offset;
                    DecreaseAbscissa(isInRoom, offset, point1, point2, point, primeHeadPoint, primeTailPoint, unitTowards, floor, lineTypeId);
                }
                else
                {
                    ConnectLine conLine = new ConnectLine();
                    conLine.primeHeadPoint = primeHeadPoint;
                    conLine.primeTailPoint = primeTailPoint;
                    conLine.headPoint = point1;
                    conLine.tailPoint = point2;
                    conLine.LineType = lineTypeId;
                    // A zero-length segment, left when no step was taken, is not added.
                    if (point1 != point2 && !IsConnectLineExited(conLine, floor.conLineList))
                        floor.conLineList.Add(conLine);
                    // Same axis switch as in IncreaseAbscissa, starting a new segment at point2.
                    if (point2.Y < point.Y)
                    {
                        IncreaseOrdinate(isInRoom, offset, point2, point2, point, primeHeadPoint, primeTailPoint, unitTowards, floor, lineTypeId);
                    }
                    else if (point2.Y > point.Y)
                    {
                        DecreaseOrdinate(isInRoom, offset, point2, point2, point, primeHeadPoint, primeTailPoint, unitTowards, floor, lineTypeId);
                    }
                    else
                    {
                        // Level with point, an overshoot to the left is walked back right by
                        // IncreaseAbscissa. In the example it moves 110 to 140 and snaps to 130,
                        // since the span of 10 is within offset. If point2 stays right of point.X,
                        // nothing more is added here.
                        if (point2.X < point.X)
                        {
                            IncreaseAbscissa(isInRoom, offset, point2, point2, point, primeHeadPoint, primeTailPoint, unitTowards, floor, lineTypeId);
                        }
                        else if (point2.X == point.X)
                        {
                            // Once point is reached, a corner is needed only when point shares
                            // neither X nor Y with primeTailPoint. For up or down the corner takes
                            // primeTailPoint.X, otherwise primeTailPoint.Y, and a segment joins
                            // point to it. The last segment, from the corner (point itself when
                            // aligned) to primeTailPoint, is immovable.
                            Point corner = point;
                            if (point.X != primeTailPoint.X && point.Y != primeTailPoint.Y)
                            {
                                if (unitTowards == "up" || unitTowards == "down")
                                    corner.X = primeTailPoint.X;
                                else
                                    corner.Y = primeTailPoint.Y;
                                conLine = new ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point;
                                conLine.tailPoint = corner;
                                conLine.LineType = lineTypeId;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                    floor.conLineList.Add(conLine);
                            }
                            conLine = new ConnectLine();
                            conLine.primeHeadPoint = primeHeadPoint;
                            conLine.primeTailPoint = primeTailPoint;
                            conLine.headPoint = corner;
                            conLine.tailPoint = primeTailPoint;
                            conLine.isCanMoved = false;
                            conLine.LineType = lineTypeId;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，修正横坐标(减少)有异常;DecreaseAbscissa()."+ex.ToString());
            }
        }

        //修正纵坐标(增加)
        private static void IncreaseOrdinate(bool isInRoom, int offset, Point point1, Point point2, Point point, Point primeHeadPoint, Point primeTailPoint, 
                                            string unitTowards, Floor floor, Guid lineType)
        {
            // Vertical counterpart of IncreaseAbscissa. point2 moves down (larger Y) in offset
            // steps toward point.Y, and a step rejected by IsInRoom is taken back up by offset
            // plus half the first wall's Thickness. The end snaps to point.Y when it is within
            // offset of it.
            try
            {
                bool innerCheck = true;
                if (isInRoom == true)
                {                
                    innerCheck = IsInRoom(point2, floor);
                    if (innerCheck == false)
                    {
                        point2.Y = point2.Y - offset;
                        RoomUnit room = new RoomUnit();
                        IsInRoom(point2, floor, ref room);
                        if (room.AllOWall.Count > 0)
                        {
                            point2.Y = point2.Y - room.AllOWall[0].Thickness / 2;
                        }
                    } 
                }
                // Example: point2.Y 80, point.Y 150 and offset 30 go 110, 140, 170. Since |170 -
                // 150| = 20 is at most 30, the segment ends at Y 150.
                if (innerCheck == true && point2.Y < point.Y)
                {
                    point2.Y = point2.Y + offset;
                    IncreaseOrdinate(isInRoom, offset, point1, point2, point, primeHeadPoint, primeTailPoint, unitTowards, floor, lineType);
                }
                else
                {
                    ConnectLine conLine;
                    int ordinateSpan = (point2.Y) - (point.Y);
                    if (ordinateSpan < 0)
                    {
                        ordinateSpan = ordinateSpan * (-1);
                    }
                    if (ordinateSpan <= offset)
                    {
                        conLine = new ConnectLine();
                        conLine.primeHeadPoint = primeHeadPoint;
                        conLine.primeTailPoint = primeTailPoint;
                        conLine.headPoint = point1;
                        point2.Y = point.Y;
                        conLine.tailPoint = point2;
                        conLine.LineType = lineType;
                        if (!IsConnectLineExited(conLine, floor.conLineList))
                        {
                            if (conLine.headPoint == primeHeadPoint)
                            {
                                conLine.isCanMoved = false;
                            }
                            floor.conLineList.Add(conLine);
                        }
                        // Once point is reached, for "right" a piece runs vertically to
                        // primeTailPoint's Y, and for "up" or "down" horizontally to its X, both
                        // moving point. An immovable segment then joins point to primeTailPoint.
                        if (point2.X == point.X)
                        {
                            if (unitTowards == "right")
                            {
                                conLine = new ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point;
                                point.Y = primeTailPoint.Y; 
                                conLine.tailPoint = point;
                                conLine.LineType = lineType;
                                if (!IsConnectLineExited(conLine, floor.conLineList))  
                                    floor.conLineList.Add(conLine);
                            }
                            else if (unitTowards == "up" || unitTowards == "down")
                            {
                                conLine = new ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point;
                                point.X = primeTailPoint.X;
                                conLine.tailPoint = point;
                                conLine.LineType = lineType;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                    floor.conLineList.Add(conLine);
                            }
                            conLine = new ConnectLine();
                            conLine.primeHeadPoint = primeHeadPoint;
                            conLine.primeTailPoint = primeTailPoint;
                            conLine.headPoint = point;
                            conLine.tailPoint = primeTailPoint;
                            conLine.isCanMoved = false;
                            conLine.LineType = lineType;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine); 
                        }
                    }
                    else
                    {
                        // Not snapped, so the segment ends where the walk stopped.
                        conLine = new ConnectLine();
                        conLine.primeHeadPoint = primeHeadPoint;
                        conLine.primeTailPoint = primeTailPoint;
                        conLine.headPoint = point1;
                        conLine.tailPoint = point2;
                        conLine.LineType = lineType;
                        if (!IsConnectLineExited(conLine, floor.conLineList))
                            floor.conLineList.Add(conLine);
                    }
                    // The walk switches axes from point2, going right with IncreaseAbscissa when
                    // point lies further right and left with DecreaseAbscissa when it lies further
                    // left.
                    if (point2.X < point.X)
                    {
                        IncreaseAbscissa(isInRoom, offset, point2, point2, point, primeHeadPoint, primeTailPoint, unitTowards, floor, lineType);
                    }
                    else if (point2.X > point.X)
                    {
                        DecreaseAbscissa(isInRoom, offset, point2, point2, point, primeHeadPoint, primeTailPoint, unitTowards, floor, lineType);
                    }
                    else if (point2.X == point.X)
                    {
                        // In point's column the route closes. It goes directly when point shares
                        // primeTailPoint's X; otherwise it goes through point and then either
                        // straight to primeTailPoint when they share a Y, or via
                        // (primeTailPoint.X, point.Y). The last segment is immovable.
                        conLine = new ConnectLine();
                        if (point.X == primeTailPoint.X)
                        {
                            conLine.primeHeadPoint = primeHeadPoint;
                            conLine.primeTailPoint = primeTailPoint;
                            conLine.headPoint = point2;
                            conLine.tailPoint = primeTailPoint;
                            conLine.isCanMoved = false;
                            conLine.LineType = lineType;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);
                        }
                        else
                        {
                            conLine.primeHeadPoint = primeHeadPoint;
                            conLine.primeTailPoint = primeTailPoint;
                            conLine.headPoint = point2;
                            conLine.tailPoint = point;
                            conLine.LineType = lineType;
                            if (!IsConnectLineExited(conLine, floor.conLineList))
                                floor.conLineList.Add(conLine);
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
                                    floor.conLineList.Add(conLine);
                            }
                            else
                            {
                                conLine = new ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point;
                                // point2 is reused as the corner: a copy of point with
                                // primeTailPoint's X.
                                point2 = point;
                                point2.X = primeTailPoint.X;
                                conLine.tailPoint = point2;
                                conLine.LineType = lineType;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                    floor.conLineList.Add(conLine); 
                                conLine = new ConnectLine();
                                conLine.primeHeadPoint = primeHeadPoint;
                                conLine.primeTailPoint = primeTailPoint;
                                conLine.headPoint = point2;
                                conLine.tailPoint = primeTailPoint;
                                conLine.isCanMoved = false;
                                conLine.LineType = lineType;
                                if (!IsConnectLineExited(conLine, floor.conLineList))
                                    floor.conLineList.Add(conLine); 
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，修正纵坐标(增加)有异常;IncreaseOrdinate()."+ex.ToString());
            }
        }
    }
}
