/*
 * Removes connecting pipe lines on a floor plan, hit-tests clicks against them, and builds the
 * linked tube structure for one air-conditioning system. ReleaseMactchingConnectPoint cancels a
 * half-finished match by clearing the first selected connect point it finds and resetting the
 * static correspUnit. IsChooseConnectLine picks a horizontal or vertical line under the cursor
 * within a three-pixel tolerance. DeleteConnectLine puts the connect points at both ends of a line
 * back into an unmatched state, while the Remove*ConnectLine and Remove*SpecialConLine methods
 * walk a unit's connect points and drop matching lines from the floor's conLineList through
 * RemoveConnectedConLine. BuildWholeLinkSystem walks the outdoor units of one system, numbers each
 * outgoing tube, fills linkSystem, and hands the tube-number and branch dictionaries to
 * pipeSystem. Each public method logs any exception through Logger instead of throwing.
 */
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.Project;
using System.Collections.Generic;
using System.Drawing;
using IxdaRa;


namespace VALVAFEN.Room
{
    /// <summary>
    /// 画连接管
    /// </summary>
    public partial class DrawConnectLines
    {
        /// <summary>
        /// 释放正在匹配的连接点
        /// </summary>
        /// <param name="project"></param>
        public static void ReleaseMactchingConnectPoint(ProjectInfo project, ref bool isMatching)
        {
            // The search is wrapped so that an exception, such as a null list on a floor, is
            // logged and swallowed; isMatching then keeps whatever value it had before the call.
            try
            {
                // A null project has nothing to release, so the method returns and leaves
                // isMatching unchanged.
                if (project == null)
                {
                    return;
                }

                // Floors are searched in AllFloor order. Within a floor the order is fixed: floor
                // branch units, mode converters, floor outdoor units, then for each room its
                // branch, outdoor and indoor units. Only the first selected point met in that
                // order is released.
                foreach (Floor floor in project.AllFloor)
                {
                    #region 分歧管连接点
                    foreach (BranchUnit branch in floor.BranchUnitList)
                    {
                        foreach (ConnectPoint conPoint in branch.connectPointList)
                        {
                            // A selected point means a match is in progress. The flag is cleared,
                            // the point is deselected, and correspUnit is replaced by a fresh
                            // CorrespondUnit so the next pick starts from an empty pairing.
                            if (conPoint.isSelected == true)
                            {
                                isMatching = false;
                                conPoint.isSelected = false;
                                correspUnit = new CorrespondUnit();

                                // Returning here ends the whole search. If several points were
                                // selected, only this first one is cleared and the rest stay
                                // selected.
                                return;
                            }
                        }
                    }
                    #endregion

                    #region 模式转换器接点
                    // Mode converter points follow the same release-and-return rule as branch unit
                    // points.
                    foreach (ModeConvertUnit modec in floor.ModeConvertUnitList)
                    {
                        foreach (ConnectPoint conPoint in modec.connectPointList)
                        {
                            if (conPoint.isSelected == true)
                            {
                                isMatching = false;
                                conPoint.isSelected = false;
                                correspUnit = new CorrespondUnit();
                                return;
                            }
                        }
                    }
                    #endregion

                    #region 接口方式一的外机的连接点
                    // Outdoor units placed directly on the floor are checked next, with the same
                    // rule.
                    foreach (ODACUnit odac in floor.ODACUnitList)
                    {
                        foreach (ConnectPoint conPoint in odac.connectPointList)
                        {
                            if (conPoint.isSelected == true)
                            {
                                isMatching = false;
                                conPoint.isSelected = false;
                                correspUnit = new CorrespondUnit();
                                return;
                            }
                        }
                    }
                    #endregion

                    #region 接口方式二的内外机的连接点
                    // Each room unit keeps its own branch, outdoor and indoor lists. All three are
                    // checked in that order with the same first-selected-wins rule.
                    foreach (RoomUnit roomUnit in floor.AllRoomUnit)
                    {
                        foreach (BranchUnit branch in roomUnit.BranchUnitList)
                        {
                            foreach (ConnectPoint conPoint in branch.connectPointList)
                            {
                                if (conPoint.isSelected == true)
                                {
                                    isMatching = false;
                                    conPoint.isSelected = false;
                                    correspUnit = new CorrespondUnit();
                                    return;
                                }
                            }
                        }

                        foreach (ODACUnit odac in roomUnit.ODACUnitList)
                        {
                            foreach (ConnectPoint conPoint in odac.connectPointList)
                            {
                                if (conPoint.isSelected == true)
                                {
                                    isMatching = false;
                                    conPoint.isSelected = false;
                                    correspUnit = new CorrespondUnit();
                                    return;
                                }
                            }
                        }

                        foreach (IDACUnit idac in roomUnit.IDACUnitList)
                        {
                            foreach (ConnectPoint conPoint in idac.connectPointList)
                            {
                                if (conPoint.isSelected == true)
                                {
                                    isMatching = false;
                                    conPoint.isSelected = false;
                                    correspUnit = new CorrespondUnit();
                                    return;
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (System.Exception ex)
            {
                // The error is only logged. The caller gets no signal that the release did not
                // happen.
                Logger.Write("DrawConnectLines类中，释放正在匹配的连接点有异常;"+
                    "ReleaseMactchingConnectPoint()." + ex.ToString()); 
            }
        }
        /// <summary>
        /// 选中的是否是连接管
        /// </summary>
        /// <param name="conLineList"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="isChoose"></param>
        public static void IsChooseConnectLine(List<ConnectLine> conLineList, int X, int Y, ref bool isChoose, ref ConnectLine currConnectLine)
        {
            // Any exception while scanning is logged. isChoose and currConnectLine keep the values
            // they had when it was thrown.
            try
            {
                // The tolerance applies only across the line. Along the line, the click must fall
                // between the two endpoints inclusive, with no extra margin.
                int range = 3;
                Point p1;
                Point p2;
                foreach (ConnectLine c in conLineList)
                {
                    // Only axis-aligned lines can be hit. A line whose endpoints differ in both X
                    // and Y matches neither branch and is never chosen.
                    if (c.headPoint.Y == c.tailPoint.Y)
                    {
                        // The endpoints are ordered so that p1 has the smaller X. One range test
                        // then covers lines drawn left-to-right and right-to-left.
                        p1 = c.headPoint;
                        p2 = c.tailPoint;
                        if (c.headPoint.X > c.tailPoint.X)
                        {
                            p1 = c.tailPoint;
                            p2 = c.headPoint;
                        }

                        // Example: for a line from (100,50) to (10,50), p1 becomes (10,50). A
                        // click at (40,52) passes because 10<=40<=100 and 47<=52<=53; a click at
                        // (40,54) fails.
                        if (p1.X <= X && p2.X >= X && p1.Y - range <= Y
                            && p1.Y + range >= Y)  // 误差范围设定为三个像素
                        {
                            // The first matching line in list order wins and the loop stops. A
                            // miss never resets isChoose or currConnectLine, and lines selected
                            // earlier stay selected, so the caller must initialise both ref
                            // arguments.
                            isChoose = true;
                            c.isSelected = true;
                            currConnectLine = c;
                            break;
                        }
                    }
                    else if (c.headPoint.X == c.tailPoint.X)
                    {
                        // The vertical case mirrors the horizontal one with the axes swapped. p1
                        // is the end with the smaller Y, and X must lie within three pixels of the
                        // line's X.
                        p1 = c.headPoint;
                        p2 = c.tailPoint;
                        if (c.headPoint.Y > c.tailPoint.Y)
                        {
                            p1 = c.tailPoint;
                            p2 = c.headPoint;
                        }

                        // Example: for a line from (20,80) to (20,10), a click at (22,30) passes
                        // because 10<=30<=80 and 17<=22<=23.
                        if (p1.Y <= Y && p2.Y >= Y && p1.X - range <= X && p1.X + range >= X)
                        {
                            isChoose = true;
                            c.isSelected = true;
                            currConnectLine = c;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Failures are logged and swallowed, so a caller sees only the unchanged ref
                // values.
                Logger.Write("DrawConnectLines类中，判断是否选中连接管有异常;"+
                    "IsChooseConnectLine()." + ex.ToString()); 
            }
        }
        /// <summary>
        /// 删除选中连接管
        /// </summary>
        public static void DeleteConnectLine(ConnectLine conLine, Floor floor, ProjectInfo project)
        {
            // Only the connect points at the line's ends are reset here. The ConnectLine itself is
            // not removed from any conLineList; RemoveConnectedConLine does that.
            try
            {
                // The floor number is captured before the loop because the floor parameter is
                // overwritten on each pass. The captured value decides which points may be
                // cleared.
                int floorNum = floor.Num;
                // Every floor is scanned because a line can join units on different floors. A
                // point is cleared only when its owning unit or its tail unit is on the original
                // floor.
                foreach (Floor f in project.AllFloor)
                {
                    // Reassigning the parameter means each ResetRelatedUnitsSystemNum call
                    // receives the floor currently being scanned, not the floor that was passed
                    // in.
                    floor = f;

                    #region 分歧管
                    foreach (BranchUnit branch in floor.BranchUnitList)
                    {
                        // The unit is first hit-tested with the line's prime head point. Then the
                        // connect point whose headPoint equals that point exactly is looked up.
                        if (branch.IsChoose(conLine.primeHeadPoint.X, conLine.primeHeadPoint.Y))
                        {
                            foreach (ConnectPoint conPoint in branch.connectPointList)
                            {
                                if (conPoint.headPoint == conLine.primeHeadPoint
                                    && (branch.floorNum == floorNum || conPoint.tailUnit.floorNum == floorNum))
                                {
                                    // Unmatching clears the match and selection flags and sets
                                    // both tube diameters to 0, so the point reads as unconnected.
                                    conPoint.isMatch = false;
                                    conPoint.isSelected = false;
                                    conPoint.LiquidTubeDiameter = 0;
                                    conPoint.GasTubeDiameter = 0;
                                    // For a point that is not an "entrance", the tail unit's
                                    // SystemNum is set to null only for the duration of
                                    // ResetRelatedUnitsSystemNum, then restored. The call sees the
                                    // tail unit as unassigned, yet the tail unit keeps its own
                                    // number afterwards.
                                    if (conPoint.Position != "entrance")
                                    {
                                        string systemNum = conPoint.tailUnit.SystemNum;
                                        conPoint.tailUnit.SystemNum = null;
                                        ResetRelatedUnitsSystemNum(project, floor, conPoint.tailUnit);
                                        conPoint.tailUnit.SystemNum = systemNum;
                                    }
                                    // Point.Empty is the marker that the Remove* methods and
                                    // BuildWholeLinkSystem test with IsEmpty to skip unconnected
                                    // points.
                                    conPoint.tailUnit.tailPoint = Point.Empty;
                                    // Only the first matching point per unit per end is reset.
                                    break;
                                }
                            }
                        }
                        // The tail end is checked independently of the head end. A line whose two
                        // ends lie on the same unit therefore resets two points on it.
                        if (branch.IsChoose(conLine.primeTailPoint.X, conLine.primeTailPoint.Y))
                        {
                            foreach (ConnectPoint conPoint in branch.connectPointList)
                            {
                                if (conPoint.headPoint == conLine.primeTailPoint
                                    && (branch.floorNum == floorNum || conPoint.tailUnit.floorNum == floorNum))
                                {
                                    conPoint.isMatch = false;
                                    conPoint.isSelected = false;
                                    conPoint.LiquidTubeDiameter = 0;
                                    conPoint.GasTubeDiameter = 0;
                                    if (conPoint.Position != "entrance")
                                    {
                                        string systemNum = conPoint.tailUnit.SystemNum;
                                        conPoint.tailUnit.SystemNum = null;
                                        ResetRelatedUnitsSystemNum(project, floor, conPoint.tailUnit);
                                        conPoint.tailUnit.SystemNum = systemNum;
                                    }
                                    conPoint.tailUnit.tailPoint = Point.Empty;
                                    break;
                                }
                            }
                        }
                    }
                    #endregion

                    #region 模式转换器
                    // Mode converters use the same rules as branch units, including keeping the
                    // tail unit's SystemNum when the point is not an entrance.
                    foreach (ModeConvertUnit modec in floor.ModeConvertUnitList)
                    {
                        if (modec.IsChoose(conLine.primeHeadPoint.X, conLine.primeHeadPoint.Y))
                        {
                            foreach (ConnectPoint conPoint in modec.connectPointList)
                            {
                                if (conPoint.headPoint == conLine.primeHeadPoint
                                     && (modec.floorNum == floorNum || conPoint.tailUnit.floorNum == floorNum))
                                {
                                    conPoint.isMatch = false;
                                    conPoint.isSelected = false;
                                    conPoint.LiquidTubeDiameter = 0;
                                    conPoint.GasTubeDiameter = 0;
                                    if (conPoint.Position != "entrance")
                                    {
                                        string systemNum = conPoint.tailUnit.SystemNum;
                                        conPoint.tailUnit.SystemNum = null;
                                        ResetRelatedUnitsSystemNum(project, floor, conPoint.tailUnit);
                                        conPoint.tailUnit.SystemNum = systemNum;
                                    }
                                    conPoint.tailUnit.tailPoint = Point.Empty;
                                    break;
                                }
                            }
                        }

                        if (modec.IsChoose(conLine.primeTailPoint.X, conLine.primeTailPoint.Y))
                        {
                            foreach (ConnectPoint conPoint in modec.connectPointList)
                            {
                                if (conPoint.headPoint == conLine.primeTailPoint
                                    && (modec.floorNum == floorNum || conPoint.tailUnit.floorNum == floorNum))
                                {
                                    conPoint.isMatch = false;
                                    conPoint.isSelected = false;
                                    conPoint.LiquidTubeDiameter = 0;
                                    conPoint.GasTubeDiameter = 0;
                                    if (conPoint.Position != "entrance")
                                    {
                                        string systemNum = conPoint.tailUnit.SystemNum;
                                        conPoint.tailUnit.SystemNum = null;
                                        ResetRelatedUnitsSystemNum(project, floor, conPoint.tailUnit);
                                        conPoint.tailUnit.SystemNum = systemNum;
                                    }
                                    conPoint.tailUnit.tailPoint = Point.Empty;
                                    break;
                                }
                            }
                        }
                    }
                    #endregion

                    #region 外机
                    // For outdoor units there is no "entrance" exception. The tail unit's
                    // SystemNum is set to null before ResetRelatedUnitsSystemNum and is not
                    // restored.
                    foreach (ODACUnit odac in floor.ODACUnitList)
                    {
                        if (odac.IsChoose(conLine.primeHeadPoint.X, conLine.primeHeadPoint.Y))
                        {
                            foreach (ConnectPoint conPoint in odac.connectPointList)
                            {
                                if (conPoint.headPoint == conLine.primeHeadPoint
                                    && (odac.floorNum == floorNum || conPoint.tailUnit.floorNum == floorNum))
                                {
                                    conPoint.isMatch = false;
                                    conPoint.isSelected = false;
                                    conPoint.LiquidTubeDiameter = 0;
                                    conPoint.GasTubeDiameter = 0;
                                    // The tail unit leaves the system permanently here, unlike the
                                    // temporary null used for branch units and mode converters.
                                    conPoint.tailUnit.SystemNum = null;
                                    ResetRelatedUnitsSystemNum(project, floor, conPoint.tailUnit);
                                    conPoint.tailUnit.tailPoint = Point.Empty;
                                    break;
                                }
                            }

                        }
                        if (odac.IsChoose(conLine.primeTailPoint.X, conLine.primeTailPoint.Y))
                        {
                            foreach (ConnectPoint conPoint in odac.connectPointList)
                            {
                                if (conPoint.headPoint == conLine.primeTailPoint
                                    && (odac.floorNum == floorNum || conPoint.tailUnit.floorNum == floorNum))
                                {
                                    conPoint.isMatch = false;
                                    conPoint.isSelected = false;
                                    conPoint.LiquidTubeDiameter = 0;
                                    conPoint.GasTubeDiameter = 0;
                                    conPoint.tailUnit.SystemNum = null;
                                    ResetRelatedUnitsSystemNum(project, floor, conPoint.tailUnit);
                                    conPoint.tailUnit.tailPoint = Point.Empty;
                                    break;
                                }
                            }
                        }
                    }
                    #endregion

                    #region 内外机
                    // Room-level units repeat the floor-level rules by type: branch units keep the
                    // tail SystemNum for non-entrance points, and outdoor units clear it.
                    foreach (RoomUnit roomUnit in floor.AllRoomUnit)
                    {
                        foreach (BranchUnit branch in roomUnit.BranchUnitList)
                        {
                            if (branch.IsChoose(conLine.primeHeadPoint.X, conLine.primeHeadPoint.Y))
                            {
                                foreach (ConnectPoint conPoint in branch.connectPointList)
                                {
                                    if (conPoint.headPoint == conLine.primeHeadPoint
                                        && (branch.floorNum == floorNum || conPoint.tailUnit.floorNum == floorNum))
                                    {
                                        conPoint.isMatch = false;
                                        conPoint.isSelected = false;
                                        conPoint.LiquidTubeDiameter = 0;
                                        conPoint.GasTubeDiameter = 0;
                                        if (conPoint.Position != "entrance")
                                        {
                                            string systemNum = conPoint.tailUnit.SystemNum;
                                            conPoint.tailUnit.SystemNum = null;
                                            ResetRelatedUnitsSystemNum(project, floor, conPoint.tailUnit);
                                            conPoint.tailUnit.SystemNum = systemNum;
                                        }
                                        conPoint.tailUnit.tailPoint = Point.Empty;
                                        break;
                                    }
                                }
                            }
                            if (branch.IsChoose(conLine.primeTailPoint.X, conLine.primeTailPoint.Y))
                            {
                                foreach (ConnectPoint conPoint in branch.connectPointList)
                                {
                                    if (conPoint.headPoint == conLine.primeTailPoint
                                        && (branch.floorNum == floorNum || conPoint.tailUnit.floorNum == floorNum))
                                    {
                                        conPoint.isMatch = false;
                                        conPoint.isSelected = false;
                                        conPoint.LiquidTubeDiameter = 0;
                                        conPoint.GasTubeDiameter = 0;
                                        if (conPoint.Position != "entrance")
                                        {
                                            string systemNum = conPoint.tailUnit.SystemNum;
                                            conPoint.tailUnit.SystemNum = null;
                                            ResetRelatedUnitsSystemNum(project, floor, conPoint.tailUnit);
                                            conPoint.tailUnit.SystemNum = systemNum;
                                        }
                                        conPoint.tailUnit.tailPoint = Point.Empty;
                                        break;
                                    }
                                }
                            }
                        }

                        foreach (ODACUnit odac in roomUnit.ODACUnitList)
                        {
                            if (odac.IsChoose(conLine.primeHeadPoint.X, conLine.primeHeadPoint.Y))
                            {
                                foreach (ConnectPoint conPoint in odac.connectPointList)
                                {
                                    if (conPoint.headPoint == conLine.primeHeadPoint
                                        && (odac.floorNum == floorNum || conPoint.tailUnit.floorNum == floorNum))
                                    {
                                        conPoint.isMatch = false;
                                        conPoint.isSelected = false;
                                        conPoint.LiquidTubeDiameter = 0;
                                        conPoint.GasTubeDiameter = 0;
                                        conPoint.tailUnit.SystemNum = null;
                                        ResetRelatedUnitsSystemNum(project, floor, conPoint.tailUnit);
                                        conPoint.tailUnit.tailPoint = Point.Empty;
                                        break;
                                    }
                                }

                            }
                            if (odac.IsChoose(conLine.primeTailPoint.X, conLine.primeTailPoint.Y))
                            {
                                foreach (ConnectPoint conPoint in odac.connectPointList)
                                {
                                    if (conPoint.headPoint == conLine.primeTailPoint
                                        && (odac.floorNum == floorNum || conPoint.tailUnit.floorNum == floorNum))
                                    {
                                        conPoint.isMatch = false;
                                        conPoint.isSelected = false;
                                        conPoint.LiquidTubeDiameter = 0;
                                        conPoint.GasTubeDiameter = 0;
                                        conPoint.tailUnit.SystemNum = null;
                                        ResetRelatedUnitsSystemNum(project, floor, conPoint.tailUnit);
                                        conPoint.tailUnit.tailPoint = Point.Empty;
                                        break;
                                    }
                                }
                            }
                        }

                        // For indoor units no SystemNum is changed and ResetRelatedUnitsSystemNum
                        // is not called. Only the match state, the diameters and the tail unit's
                        // tail point are reset.
                        foreach (IDACUnit idac in roomUnit.IDACUnitList)
                        {
                            if (idac.IsChoose(conLine.primeHeadPoint.X, conLine.primeHeadPoint.Y))
                            {
                                foreach (ConnectPoint conPoint in idac.connectPointList)
                                {
                                    if (conPoint.headPoint == conLine.primeHeadPoint
                                        && (idac.floorNum == floorNum || conPoint.tailUnit.floorNum == floorNum))
                                    {
                                        conPoint.isMatch = false;
                                        conPoint.isSelected = false;
                                        conPoint.LiquidTubeDiameter = 0;
                                        conPoint.GasTubeDiameter = 0;
                                        conPoint.tailUnit.tailPoint = Point.Empty;
                                        break;
                                    }
                                }

                            }
                            if (idac.IsChoose(conLine.primeTailPoint.X, conLine.primeTailPoint.Y))
                            {
                                foreach (ConnectPoint conPoint in idac.connectPointList)
                                {
                                    if (conPoint.headPoint == conLine.primeTailPoint
                                        && (idac.floorNum == floorNum || conPoint.tailUnit.floorNum == floorNum))
                                    {
                                        conPoint.isMatch = false;
                                        conPoint.isSelected = false;
                                        conPoint.LiquidTubeDiameter = 0;
                                        conPoint.GasTubeDiameter = 0;
                                        conPoint.tailUnit.tailPoint = Point.Empty;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (System.Exception ex)
            {
                // Any exception, such as a tail unit that is null on a matching point, stops the
                // scan part-way. Points already reset stay reset.
                Logger.Write("DrawConnectLines类中，判断是否选中连接管有异常;"+
                    "DeleteConnectLine()." + ex.ToString()); 
            }
        }
        /// <summary>
        /// 删除链接的连接管，即删除与选定的冷媒分歧管连接的冷媒连接管
        /// </summary>
        public static void DeleteConnectedConLine(Point primeHeadPoint, Point primeTailPoint,
            Floor floor, ProjectInfo project)
        {
            try
            {
                // This method only forwards the call: every line in this floor's conLineList whose
                // ends match the pair, in either order, is removed.
                RemoveConnectedConLine(primeHeadPoint, primeTailPoint, floor.conLineList);
            }
            catch (System.Exception ex)
            {
                // Failures are logged and swallowed.
                Logger.Write("DrawConnectLines类中，删除相连连接管有异常;"+
                    "DeleteConnectedConLine()." + ex.ToString()); 
            }
        }
        /// <summary>
        /// Removes every line whose prime endpoints equal the given pair in either direction, so
        /// duplicates are all dropped. Connect point state is left alone.
        /// </summary>
        public static void RemoveConnectedConLine(Point primeHeadPoint, Point primeTailPoint,
            List<ConnectLine> conLineList)
        {
            try
            {
                // The loop is index-based because the list is modified while it runs.
                for (int k = 0; k < conLineList.Count; k++)
                {
                    // Example: with primeHeadPoint (0,0) and primeTailPoint (5,0), lines stored as
                    // (0,0)->(5,0) and (5,0)->(0,0) both match, but (0,0)->(5,1) does not.
                    if ((conLineList[k].primeHeadPoint == primeHeadPoint
                        && conLineList[k].primeTailPoint == primeTailPoint)
                        || (conLineList[k].primeHeadPoint == primeTailPoint
                        && conLineList[k].primeTailPoint == primeHeadPoint))
                    {
                        conLineList.Remove(conLineList[k]);
                        // Stepping k back keeps the index on the element that shifted into slot k.
                        // Without it, a matching line right after a removed one would be skipped.
                        k--;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An exception ends the removal part-way. Lines already removed stay removed.
                Logger.Write("DrawConnectLines类中，删除相连连接管有异常;" +
                    "RemoveConnectedConLine()." + ex.ToString());
            }
        }
        /// <summary>
        /// 去掉该分歧管的特定连接管（用于移动分歧管时）
        /// </summary>
        /// <param name="branch"></param>
        /// <param name="floor"></param>
        public static void RemoveBranchSpecialConLine(BranchUnit branch, Floor floor)
        {
            try
            {
                // Each connect point of the branch that is joined to something names one line by
                // its own head point and its tail unit's tail point. That line is removed from the
                // given floor only.
                foreach (ConnectPoint conPoint in branch.connectPointList)
                {
                    // Unconnected points, meaning those with a null tail unit or an Empty tail
                    // point, name no line and are skipped.
                    if (conPoint.tailUnit == null || conPoint.tailUnit.tailPoint.IsEmpty)
                    {
                        continue;
                    }
                    RemoveConnectedConLine(conPoint.headPoint, conPoint.tailUnit.tailPoint, floor.conLineList);
                    // The flag is raised for each connected point, whether or not a matching line
                    // was actually found in the list.
                    isGetConLineAgain = true;
                }
            }
            catch (System.Exception ex)
            {
                Logger.Write("DrawConnectLines类中，删除分歧管特定连接管;(用于移动分歧管时)有异常;"+
                    "RemoveBranchSpecialConLine()." + ex.ToString()); 
            }
        }
        /// <summary>
        /// 去掉该外机特定连接管
        /// </summary>
        /// <param name="odac"></param>
        /// <param name="floor"></param>
        public static void RemoveODACSpecialConLine(ODACUnit odac, Floor floor)
        {
            try
            {
                // Same procedure as for branch units, applied to the outdoor unit's connect
                // points.
                foreach (ConnectPoint conPoint in odac.connectPointList)
                {
                    if (conPoint.tailUnit == null || conPoint.tailUnit.tailPoint.IsEmpty)
                    {
                        continue;
                    }
                    RemoveConnectedConLine(conPoint.headPoint, conPoint.tailUnit.tailPoint, floor.conLineList);
                    // As with branch units, isGetConLineAgain is set once any connected point is
                    // processed.
                    isGetConLineAgain = true;
                }
            }
            catch (System.Exception ex)
            {
                Logger.Write("DrawConnectLines类中，删除外机特定连接管;(用于移动外机时)有异常;"+
                    "RemoveODACSpecialConLine()." + ex.ToString()); 
            }
        }
        /// <summary>
        /// 去掉该内机的特定连接管
        /// </summary>
        /// <param name="idac"></param>
        /// <param name="floor"></param>
        public static void RemoveIDACSpecialConLine(IDACUnit idac, Floor floor)
        {
            try
            {
                // Same procedure again for the indoor unit's connect points.
                foreach (ConnectPoint conPoint in idac.connectPointList)
                {
                    if (conPoint.tailUnit == null || conPoint.tailUnit.tailPoint.IsEmpty)
                    {
                        continue;
                    }
                    RemoveConnectedConLine(conPoint.headPoint, conPoint.tailUnit.tailPoint, floor.conLineList);
                    // As with the other unit types, isGetConLineAgain is set once any connected
                    // point is processed.
                    isGetConLineAgain = true;
                }
            }
            catch (System.Exception ex)
            { 
                // Failures are logged and swallowed.
                Logger.Write("DrawConnectLines类中，删除内机特定连接管;(用于移动内机时)有异常;"+
                    "RemoveIDACSpecialConLine()." + ex.ToString()); 
            }
        }
        /// <summary>
        /// 删除与分歧管连接管有联系的连接管 用于移动分歧管是调用此方法
        /// </summary>
        public static void RemoveBranchConnectLine(BranchUnit branch, Floor floor, ProjectInfo project)
        {
            // Like RemoveBranchSpecialConLine, but each removal goes through
            // DeleteConnectedConLine, and isGetConLineAgain is not set.
            try
            {
                foreach (ConnectPoint conPoint in branch.connectPointList)
                {
                    // Points without a connected tail unit have no line to remove.
                    if (conPoint.tailUnit == null || conPoint.tailUnit.tailPoint.IsEmpty)
                    {
                        continue;
                    }
                    // Only the floor that was passed in is searched, so a line stored in another
                    // floor's conLineList is not touched.
                    DeleteConnectedConLine(conPoint.headPoint, conPoint.tailUnit.tailPoint, floor, project);
                }
            }
            catch (System.Exception ex)
            {
                Logger.Write("DrawConnectLines类中，删除分歧管相连连接管有异常;"+
                    "RemoveBranchConnectLine()." + ex.ToString()); 
            }
        }
        /// <summary>
        /// 删除与外机相连的连接管 用于移动外机机时调用
        /// </summary>
        /// <param name="odac"></param>
        /// <param name="floor"></param>
        /// <param name="project"></param>
        public static void RemoveODACConnectLine(ODACUnit odac, Floor floor, ProjectInfo project)
        {
            try
            {
                // Each connected outdoor unit point removes the line between its head point and
                // its tail unit's tail point.
                foreach (ConnectPoint conPoint in odac.connectPointList)
                {
                    if (conPoint.tailUnit == null || conPoint.tailUnit.tailPoint.IsEmpty)
                    {
                        continue;
                    }
                    // Removal goes through DeleteConnectedConLine, so only the given floor's list
                    // is affected and no flag is set.
                    DeleteConnectedConLine(conPoint.headPoint, conPoint.tailUnit.tailPoint, floor, project);
                }
            }
            catch (System.Exception ex)
            {
                Logger.Write("DrawConnectLines类中，删除外机机相连连接管有异常;"+
                    "RemoveODACConnectLine()." + ex.ToString()); 
            }
        }
        /// <summary>
        /// 删除与内机相连的连接管 用于移动内机时调用
        /// </summary>
        /// <param name="idac"></param>
        /// <param name="floor"></param>
        /// <param name="project"></param>
        public static void RemoveIDACConnectLine(IDACUnit idac, Floor floor, ProjectInfo project)
        {
            try
            {
                // Each connected indoor unit point removes its line from the given floor in the
                // same way.
                foreach (ConnectPoint conPoint in idac.connectPointList)
                {
                    if (conPoint.tailUnit == null || conPoint.tailUnit.tailPoint.IsEmpty)
                    {
                        continue;
                    }
                    // Removal goes through DeleteConnectedConLine, so only the given floor's list
                    // is affected and no flag is set.
                    DeleteConnectedConLine(conPoint.headPoint, conPoint.tailUnit.tailPoint, floor, project);
                }
            }
            catch (System.Exception ex)
            { 
                Logger.Write("DrawConnectLines类中，删除内机相连连接管有异常;"+
                    "RemoveIDACConnectLine()." + ex.ToString()); 
            }
        }

        /// <summary>
        /// 构建用于预设计以实时调用PipeDLL库的数据结构
        /// </summary>
        /// <param name="project"></param>
        /// <param name="system"></param>
        public static void BuildWholeLinkSystem(ProjectInfo project, ModelSystem system, ref LinkSystem linkSystem, 
            ref PipeSystem pipeSystem)
        {
            // Exceptions are logged. linkSystem may then hold some tubes while pipeSystem keeps
            // its earlier dictionaries.
            try
            {
                // conPointDic maps each tube number to the connect point at its upstream end. It
                // and branchDic are passed by ref to BuildLinkSystem, which can add entries
                // further down the tree.
                Dictionary<int, ConnectPoint> conPointDic = new Dictionary<int, ConnectPoint>();
                Dictionary<int, BranchUnit> branchDic = new Dictionary<int, BranchUnit>();

                // This instance is only a placeholder; a new LinkTube is made for each tube found.
                LinkTube tube = new LinkTube();

                // Tube numbers come from the dictionary size. They run 1, 2, 3 in visit order
                // across all outdoor units and include the entries BuildLinkSystem adds.
                int tubeNum = 0;
                // The list is reused. For each outdoor unit it is reset to that unit's floor plus
                // the floors that GetInFloorNum adds for its system.
                List<int> floorNums = new List<int>();
                foreach (Floor floor in project.AllFloor)
                {
                    #region 外机
                    foreach (ODACUnit odac in floor.ODACUnitList)
                    {
                        // Only outdoor units that belong to the requested system contribute tubes.
                        if (odac.SystemNum != system.SystemNum)
                        {
                            continue;
                        }

                        floorNums.Clear();
                        floorNums.Add(floor.Num);
                        ACSysMag.GetInFloorNum(project, odac.SystemNum, ref floorNums);

                        foreach (ConnectPoint conPoint in odac.connectPointList)
                        {
                            // A tube is built only from a point whose Position contains "exit" (a
                            // substring test) and whose tail unit is an "entrance" with a set tail
                            // point.
                            if (!conPoint.Position.Contains("exit") || conPoint.tailUnit == null
                                || conPoint.tailUnit.Position != "entrance" || conPoint.tailUnit.tailPoint.IsEmpty)
                            {
                                continue;
                            }

                            // Example: if three entries are already stored, counting those from
                            // earlier BuildLinkSystem calls, this tube becomes number 4.
                            tubeNum = conPointDic.Count + 1;
                            tube = new LinkTube();
                            tube.Num = tubeNum;
                            // Removing an existing key first stops Add from throwing if that
                            // number is already taken, for example after a removal inside
                            // BuildLinkSystem.
                            if (conPointDic.ContainsKey(tubeNum))
                            {
                                conPointDic.Remove(tubeNum);
                            }
                            conPointDic.Add(tubeNum, conPoint);

                            // The tail unit's conUnitName decides the tube's far end. "branch"
                            // descends through BuildLinkSystem, and "idac" ends at an indoor unit.
                            // Any other name adds no tube, but the conPointDic entry remains.
                            if (conPoint.tailUnit.conUnitName == "branch")
                            {
                                tube.Length = CalPipeLength(conPoint.headPoint, conPoint.tailUnit.tailPoint);
                                LinkBranch linkBranch = new LinkBranch();
                                BuildLinkSystem(project, system, conPoint.tailUnit, floorNums,
                                    ref linkBranch, ref conPointDic, ref branchDic);
                                // A branch with fewer than two FailTubes ends the whole build at
                                // once. linkSystem keeps the tubes added so far, and pipeSystem's
                                // dictionaries are not assigned.
                                if (linkBranch.FailTubes.Count < 2)
                                {
                                    return;
                                }
                                // The branch subtree is attached only after it has passed the
                                // two-tube check.
                                tube.FailCell = linkBranch;
                                linkSystem.LinkOutdoor.FailTubes.Add(tube);
                            }
                            else if (conPoint.tailUnit.conUnitName == "idac")
                            {
                                tube.Length = CalPipeLength(conPoint.headPoint, conPoint.tailUnit.tailPoint);
                                LinkIndoor linkIndoor = new LinkIndoor();
                                Indoor indoor = new Indoor();
                                // The Indoor comes from the first model room whose number matches
                                // a room unit on this floor that has an indoor unit at the tail
                                // point. The room's first Indoor is used. If nothing matches, a
                                // default-constructed Indoor is attached.
                                foreach (ModelRoom room in system.Rooms)
                                {
                                    if (floorNums.Count == 0 || !floorNums.Contains(room.FloorNum))
                                    {
                                        break;
                                    }
                                    bool isFound = false;
                                    foreach (RoomUnit roomUnit in floor.AllRoomUnit)
                                    {
                                        if (room.RoomNum == roomUnit.Num && room.Indoors.Count > 0
                                            && RoomHasIDACAt(roomUnit, conPoint.tailUnit.tailPoint))
                                        {
                                            indoor = room.Indoors[0];
                                            isFound = true;
                                            break;
                                        }
                                    }
                                    if (isFound)
                                    {
                                        break;
                                    }
                                }
                                linkIndoor.Indoor = indoor;
                                tube.FailCell = linkIndoor;
                                linkSystem.LinkOutdoor.FailTubes.Add(tube);
                            }

                        }
                    }
                    #endregion

                    #region 内外机
                    // Outdoor units inside rooms are processed with the same numbering, filtering
                    // and branch handling as floor-level ones.
                    foreach (RoomUnit roomUnit in floor.AllRoomUnit)
                    {
                        foreach (ODACUnit odac in roomUnit.ODACUnitList)
                        {
                            if (odac.SystemNum != system.SystemNum)
                            {
                                continue;
                            }

                            floorNums.Clear();
                            floorNums.Add(floor.Num);
                            ACSysMag.GetInFloorNum(project, odac.SystemNum, ref floorNums);

                            foreach (ConnectPoint conPoint in odac.connectPointList)
                            {
                                if (!conPoint.Position.Contains("exit") || conPoint.tailUnit == null
                                    || conPoint.tailUnit.Position != "entrance" || conPoint.tailUnit.tailPoint.IsEmpty)
                                {
                                    continue;
                                }

                                // This shares the numbering with floor-level tubes because
                                // conPointDic is the same dictionary.
                                tubeNum = conPointDic.Count + 1;
                                tube = new LinkTube();
                                tube.Num = tubeNum;
                                if (conPointDic.ContainsKey(tubeNum))
                                {
                                    conPointDic.Remove(tubeNum);
                                }
                                conPointDic.Add(tubeNum, conPoint);

                                #region 分歧管
                                if (conPoint.tailUnit.conUnitName == "branch")
                                {
                                    tube.Length = CalPipeLength(conPoint.headPoint, conPoint.tailUnit.tailPoint);
                                    LinkBranch linkBranch = new LinkBranch();
                                    BuildLinkSystem(project, system, conPoint.tailUnit, floorNums,
                                        ref linkBranch, ref conPointDic, ref branchDic);
                                    
                                    // The same early exit applies: one branch with fewer than two
                                    // tubes stops the build for the whole system.
                                    if (linkBranch.FailTubes.Count < 2)
                                    {
                                        return;
                                    }
                                    tube.FailCell = linkBranch;
                                    linkSystem.LinkOutdoor.FailTubes.Add(tube);
                                }
                                #endregion

                                #region 内机
                                else if (conPoint.tailUnit.conUnitName == "idac")
                                {
                                    tube.Length = CalPipeLength(conPoint.headPoint, conPoint.tailUnit.tailPoint);
                                    LinkIndoor linkIndoor = new LinkIndoor();
                                    Indoor indoor = new Indoor();
                                    // Here the model room is matched only by the number of the
                                    // room unit that owns the outdoor unit, with no check of the
                                    // indoor unit's position. The first Indoor of that room is
                                    // used.
                                    foreach (ModelRoom room in system.Rooms)
                                    {
                                        if (floorNums.Count == 0 || !floorNums.Contains(room.FloorNum))
                                        {
                                            break;
                                        }
                                        if (room.RoomNum == roomUnit.Num && room.Indoors.Count > 0)
                                        {
                                            indoor = room.Indoors[0];
                                            break;
                                        }
                                    }
                                    linkIndoor.Indoor = indoor;
                                    tube.FailCell = linkIndoor;
                                    linkSystem.LinkOutdoor.FailTubes.Add(tube);
                                }
                                #endregion
                            }
                        }
                    }
                    #endregion
                }
                //将连接点及分歧管类对象引用赋值给pipeSystem
                pipeSystem.conPointDic = conPointDic;
                // Reached only when no branch ended the build early and nothing threw. Otherwise
                // pipeSystem keeps the dictionaries it held before.
                pipeSystem.branchtUnitDic = branchDic;
            }
            catch (System.Exception ex)
            {
                // The error is logged and linkSystem may be left partly filled.
                Logger.Write("DrawConnectLines类中，删除内机相连连接管有异常;" +
                   "BuildWholeLinkSystem()." + ex.ToString());
            }
        }

        /// <summary>
        /// Returns true when any indoor unit of the room reports the point as inside it through
        /// IsChoose. A room with no indoor units gives false.
        /// </summary>
        private static bool RoomHasIDACAt(RoomUnit roomUnit, Point point)
        {
            foreach (IDACUnit idac in roomUnit.IDACUnitList)
            {
                if (idac.IsChoose(point.X, point.Y))
                {
                    return true;
                }
            }
            return false;
        }
      
    }
}
