/*
 * Keeps the recorded ends of connection lines consistent across every floor of a project when a
 * unit is moved or removed. When an ODACUnit or IDACUnit moves, its first connect point's head
 * position and direction label are recomputed from its origin, size and Corner. The partner point
 * that refers back to it is then found by hit-testing and comparing positions, and the partner's
 * recorded tail is set to the new head. The branch-unit search does the same partner update for a
 * connect point the caller has already placed. On removal, each linked point of the unit has its
 * line taken out of the floor's conLineList, may have the partner record's system number cleared,
 * and then the partner's matching point is reset to an unlinked state. The class's shared
 * correspUnit follows a selected head point on relocation and is replaced when a removed unit
 * contains its tail; each search stops at its first match, and each method logs and swallows its
 * own exceptions.
 */
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.Project;
using System.Drawing;

namespace VALVAFEN.Room
{
    /// <summary>
    /// 绘制连接器
    /// </summary>
    public partial class DrawConnectLines
    {
        #region 重新定位分歧管相关连接点坐标

        /// <summary>
        /// 重新定位分歧管相关连接点坐标
        /// ps:在重新定位分歧管相关连接点坐标的时候，如果目标对象具有分歧管、机组、大规模机组、室内机的任一连接点时，
        ///    则，对目标对象的连接点进行更新（无需进行尾部连接器的坐标更新）
        /// ps:是否为需要更新的对象通过找到当前点的元素判断
        /// </summary>
        public static void RelocationBranchRelatedConnectPoints(BranchUnit unit, ConnectPoint connectPoint, Floor floor, ProjectInfo project)
        {
            // Finds the one connect point elsewhere in the project that is wired to connectPoint
            // and rewrites that partner's record of the far end, so it holds connectPoint's
            // current headPoint and direction. The partner is located through
            // connectPoint.tailUnit.tailPoint, which must equal the partner's own head position.
            // The partner has not moved, so nothing on connectPoint's side needs rewriting. The
            // caller must already have set connectPoint.headPoint to the new position before
            // calling.
            try
            {
                // Point.IsEmpty is true only when X and Y are both zero, so a point with no tail
                // unit, or with a tail at (0,0), counts as unlinked and the method ends with
                // nothing changed.
                if (connectPoint.tailUnit == null || connectPoint.tailUnit.tailPoint.IsEmpty)
                {
                    return;
                }

                #region 初始化变量

                // The floor number is read from the caller's floor before the loop below reuses
                // the floor parameter as its iteration variable; every later match is filtered
                // against this original number.
                int floorNum = floor.Num;                    // 楼层号

                #endregion 初始化变量

                #region 遍历所有楼层 更新尾部所引用的连接点及坐标

                // Floors are visited in project.AllFloor order. Within a floor, the floor-level
                // lists come before the room-level ones. The first qualifying partner anywhere
                // ends the whole method, so at most one partner is updated per call.
                foreach (Floor tFloor in project.AllFloor)
                {
                    // Assigning to the parameter changes only this method's local reference, not
                    // the caller's variable; the original floor number already lives in floorNum.
                    floor = tFloor;
                    #region 更新ModeConvertUnitList

                    foreach (ModeConvertUnit modeConvertUnit in floor.ModeConvertUnitList)
                    {
                        // An item is examined only if it has connect points and its IsChoose
                        // accepts the partner's head position, so point comparisons run only on
                        // units at that spot.
                        var item = modeConvertUnit;

                        //检查是否有连接点
                        if (item.connectPointList.Count == 0 || !item.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y))
                        {
                            continue;
                        }
                        foreach (ConnectPoint point in item.connectPointList)
                        {
                            // Points without a tail unit cannot be a partner, and the floor test
                            // below reads point.tailUnit, so they are passed over first.
                            if (point.tailUnit == null)
                            {
                                continue;
                            }
                            // A candidate qualifies when its head equals the looked-up position
                            // exactly (Point == compares X and Y) and either its owning item or
                            // its tail unit is on the original floor. Example: moved unit on floor
                            // 2, candidate item on floor 3 whose tail unit records floor 2: this
                            // still matches. A candidate on floor 3 whose tail unit also records
                            // floor 3 is skipped even if its coordinates coincide.
                            if (point.headPoint == connectPoint.tailUnit.tailPoint && (item.floorNum == floorNum || point.tailUnit.floorNum == floorNum))
                            {
                                //因为无法直接修改BranchUnit返回的对象引用对应的连接点不会同步，所以需要找到修改之
                                point.tailUnit.tailPoint = connectPoint.headPoint;
                                // The partner also takes the moved point's direction label, the
                                // same kind of string that the ODAC and IDAC relocation methods
                                // set from Corner, such as "right" or "down".
                                point.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                                // Returning, rather than breaking out of the inner loop, also
                                // skips every remaining list and floor.
                                return;
                            }
                        }
                    }

                    #endregion 更新ModeConvertUnitList

                    #region 更新分歧管引用的连接点及坐标

                    // Branch lists skip unit itself, so the moved branch unit's own points, which
                    // may sit at the looked-up position, are never treated as its partner.
                    foreach (BranchUnit branch in floor.BranchUnitList)
                    {
                        var item = branch;

                        // 如果是同一对象或者没有连接点，则直接跳过
                        if (item == unit || item.connectPointList.Count == 0 || !item.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y))
                        {
                            continue;
                        }
                        foreach (ConnectPoint point in item.connectPointList)
                        {
                            if (point.tailUnit == null)
                            {
                                continue;
                            }
                            if (point.headPoint == connectPoint.tailUnit.tailPoint && (item.floorNum == floorNum || point.tailUnit.floorNum == floorNum))
                            {
                                //因为无法直接修改BranchUnit返回的对象引用对应的连接点不会同步，所以需要找到修改之
                                point.tailUnit.tailPoint = connectPoint.headPoint;
                                point.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                                return;
                            }
                        }
                    }

                    #endregion 更新分歧管引用的连接点及坐标

                    #region 更新ODACUnit引用的连接点及坐标

                    // Floor-level ODACUnit entries follow the same hit-test, floor rule and
                    // first-match return as the lists above.
                    foreach (ODACUnit odacUnit in floor.ODACUnitList)
                    {
                        var item = odacUnit;

                        //检查是否有连接点
                        if (item.connectPointList.Count == 0 || !item.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y))
                        {
                            continue;
                        }
                        foreach (ConnectPoint point in item.connectPointList)
                        {
                            if (point.tailUnit == null)
                            {
                                continue;
                            }
                            if (point.headPoint == connectPoint.tailUnit.tailPoint && (item.floorNum == floorNum || point.tailUnit.floorNum == floorNum))
                            {
                                //因为无法直接修改BranchUnit返回的对象引用对应的连接点不会同步，所以需要找到修改之
                                point.tailUnit.tailPoint = connectPoint.headPoint;
                                point.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                                return;
                            }
                        }
                    }

                    #endregion 更新ODACUnit引用的连接点及坐标

                    #region 更新IDAC对象引用的连接点及坐标

                    // Units placed inside rooms are held in each RoomUnit's own lists, separate
                    // from the floor-level ones, so each room on the floor is searched as well,
                    // through its branch, mode convert, ODAC and IDAC lists in that order.
                    foreach (RoomUnit unitItem in floor.AllRoomUnit)
                    {
                        #region 更新BranchUnitList

                        // Room-level branch units also exclude unit, as at floor level.
                        foreach (BranchUnit branch in unitItem.BranchUnitList)
                        {
                            var item = branch;

                            // 如果是同一对象或者没有连接点，则直接跳过
                            if (item == unit || item.connectPointList.Count == 0 || !item.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y))
                            {
                                continue;
                            }
                            foreach (ConnectPoint point in item.connectPointList)
                            {
                                if (point.tailUnit == null)
                                {
                                    continue;
                                }
                                if (point.headPoint == connectPoint.tailUnit.tailPoint && (item.floorNum == floorNum || point.tailUnit.floorNum == floorNum))
                                {
                                    //因为无法直接修改BranchUnit返回的对象引用对应的连接点不会同步，所以需要找到修改之
                                    point.tailUnit.tailPoint = connectPoint.headPoint;
                                    point.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                                    return;
                                }
                            }
                        }

                        #endregion 更新BranchUnitList

                        #region 更新ModeConvertUnitList

                        // Rooms expose their mode convert units as ModeConvertList, a different
                        // member from the floor's ModeConvertUnitList.
                        foreach (ModeConvertUnit modeConvertUnit in unitItem.ModeConvertList)
                        {
                            var item = modeConvertUnit;

                            //检查是否有连接点
                            if (item.connectPointList.Count == 0 || !item.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y))
                            {
                                continue;
                            }
                            foreach (ConnectPoint point in item.connectPointList)
                            {
                                if (point.tailUnit == null)
                                {
                                    continue;
                                }
                                if (point.headPoint == connectPoint.tailUnit.tailPoint && (item.floorNum == floorNum || point.tailUnit.floorNum == floorNum))
                                {
                                    //因为无法直接修改BranchUnit返回的对象引用对应的连接点不会同步，所以需要找到修改之
                                    point.tailUnit.tailPoint = connectPoint.headPoint;
                                    point.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                                    return;
                                }
                            }
                        }

                        #endregion 更新ModeConvertUnitList

                        #region 更新ODACUnit引用的连接点及坐标

                        // Room-level ODACUnit entries are searched with the same rule.
                        foreach (ODACUnit odacUnit in unitItem.ODACUnitList)
                        {
                            var item = odacUnit;

                            //检查是否有连接点
                            if (item.connectPointList.Count == 0 || !item.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y))
                            {
                                continue;
                            }
                            foreach (ConnectPoint point in item.connectPointList)
                            {
                                if (point.tailUnit == null)
                                {
                                    continue;
                                }
                                if (point.headPoint == connectPoint.tailUnit.tailPoint && (item.floorNum == floorNum || point.tailUnit.floorNum == floorNum))
                                {
                                    //因为无法直接修改BranchUnit返回的对象引用对应的连接点不会同步，所以需要找到修改之
                                    point.tailUnit.tailPoint = connectPoint.headPoint;
                                    point.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                                    return;
                                }
                            }
                        }

                        #endregion 更新ODACUnit引用的连接点及坐标

                        #region 更新IDACUnit引用的连接点及坐标

                        // IDACUnit entries inside the room are the last place searched on each
                        // floor before moving to the next floor.
                        foreach (IDACUnit idacUnit in unitItem.IDACUnitList)
                        {
                            var item = idacUnit;

                            //检查是否有连接点
                            if (item.connectPointList.Count == 0 || !item.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y))
                            {
                                continue;
                            }
                            foreach (ConnectPoint point in item.connectPointList)
                            {
                                if (point.tailUnit == null)
                                {
                                    continue;
                                }
                                if (point.headPoint == connectPoint.tailUnit.tailPoint && (item.floorNum == floorNum || point.tailUnit.floorNum == floorNum))
                                {
                                    //因为无法直接修改BranchUnit返回的对象引用对应的连接点不会同步，所以需要找到修改之
                                    point.tailUnit.tailPoint = connectPoint.headPoint;
                                    point.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                                    return;
                                }
                            }
                        }

                        #endregion 更新IDACUnit引用的连接点及坐标
                    }

                    #endregion 更新IDAC对象引用的连接点及坐标
                }

                #endregion 遍历所有楼层 更新尾部所引用的连接点及坐标
            }
            catch (System.Exception ex)
            {
                // The exception text is logged and not rethrown, so the caller gets no indication
                // of whether a partner was updated.
                Logger.Write("DrawConnectLines类中，重新定位分歧管相关连接点坐标有异常;RelocationBranchRelatedConnectPoints()." + ex.ToString());
                return;
            }
        }

        #endregion 重新定位分歧管相关连接点,坐标

        #region 重新定位ODAC连接点坐标

        /// <summary>
        /// 重新定位ODAC连接点坐标及坐标
        /// ps:在重新定位ODAC连接点坐标的时候，如果目标对象具有ODAC机组、分歧管、机组、大规模机组、室内机的任一连接点时，
        ///    则，对目标对象的连接点进行更新（无需进行尾部连接器的坐标更新）
        /// </summary>
        public static void RelocationODACConnectPoints(ODACUnit unit, Floor floor, ProjectInfo project)
        {
            // Recomputes the head of the unit's first connect point from its Origin, Width, Length
            // and Corner. It keeps correspUnit in step with that head, then passes the point to
            // RelocationODACRelatedConnectPoints so the partner follows. The unit must already
            // carry its new Origin and Corner, and connectPointList[0] must exist; any failure in
            // these steps lands in the handler below.
            try
            {
                #region 初始化变量

                #region 得到头部连接点的坐标

                // Point is a struct, so copying Origin into headPoint and adjusting it leaves the
                // unit's own Origin unchanged; the new Point() is overwritten at once.
                Point headPoint = new Point();                     // 变动后的坐标
                headPoint = unit.Origin;
                // Each of the four rotations adds a fixed offset and sets the direction label. At
                // 0, X grows with Width and Y with Length; at 90 and 270 the axes swap; at 180 the
                // offset does not depend on size. Example at 0 with Origin (100,200), Width 40,
                // Length 30: (100+40-10, 200+30-12) = (130,218), label "right".
                if (unit.Corner == 0)
                {
                    headPoint.X = headPoint.X + unit.Width - 10;
                    headPoint.Y = headPoint.Y + unit.Length - 12;
                    unit.connectPointList[0].conUnitTowards = "right";
                }
                // Same unit at 90: (100+15, 200+40-8) = (115,232), label "down".
                if (unit.Corner == 90)
                {
                    headPoint.X = headPoint.X + 15;
                    headPoint.Y = headPoint.Y + unit.Width - 8;
                    unit.connectPointList[0].conUnitTowards = "down";
                }
                // Same unit at 180: (100+8, 200+8) = (108,208), label "left", whatever the size.
                if (unit.Corner == 180)
                {
                    headPoint.X = headPoint.X + 8;
                    headPoint.Y = headPoint.Y + 8;
                    unit.connectPointList[0].conUnitTowards = "left";
                }
                // Same unit at 270: (100+30-15, 200+1) = (115,201), label "up". The four tests are
                // separate ifs over distinct values, so at most one applies; any other Corner
                // leaves headPoint at Origin and the label unchanged.
                if (unit.Corner == 270)
                {
                    headPoint.X = headPoint.X + unit.Length - 15;
                    headPoint.Y = headPoint.Y + 1;
                    unit.connectPointList[0].conUnitTowards = "up";
                }
                // The stored head is overwritten even when Corner matched none of the four cases,
                // in which case it becomes Origin.
                unit.connectPointList[0].headPoint = headPoint;
                //如果目标对象一直处于被选中的状态，则将头部连接点的坐标数据同步到选中对象对应的尾部坐标
                if (unit.connectPointList[0].isSelected)
                {
                    // Once the tail is copied, the test below succeeds unless headPoint is (0,0),
                    // so a selected point's direction label also reaches correspUnit.
                    correspUnit.tailPoint = headPoint;
                }
                // Whether or not the point is selected, a correspUnit whose tail already sits
                // exactly on the new head takes the head's direction. An empty tail is excluded so
                // that an unset correspUnit is never matched against a head at (0,0).
                if (correspUnit != null && !correspUnit.tailPoint.IsEmpty && unit.connectPointList[0].headPoint == correspUnit.tailPoint)
                {
                    correspUnit.conUnitTowards = unit.connectPointList[0].conUnitTowards;
                }

                #endregion 得到头部连接点的坐标

                #endregion 初始化变量

                #region 更新尾部所引用的连接点及坐标

                // Only the first connect point is propagated. The partner lookup relies on
                // connectPointList[0].tailUnit still holding the partner's head position, which
                // this method does not alter.
                RelocationODACRelatedConnectPoints(unit, unit.connectPointList[0], floor, project);

                #endregion 更新尾部所引用的连接点及坐标
            }
            catch (System.Exception ex)
            {
                // When the head computation fails, the partner update below the failure point is
                // never reached.
                Logger.Write("DrawConnectLines类中，重新定位分歧管相关连接点坐标有异常;RelocationODACConnectPoints()." + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 重新定位ODAC相关连接点坐标
        /// </summary>
        public static void RelocationODACRelatedConnectPoints(ODACUnit unit, ConnectPoint connectPoint, Floor floor, ProjectInfo projecct)
        {
            // Same partner search and match rule as RelocationBranchRelatedConnectPoints, over
            // these lists only: the floor's BranchUnitList and ModeConvertUnitList, then each
            // room's BranchUnitList and IDACUnitList. No list here excludes unit.
            try
            {
                // A point with no tail unit or a tail at (0,0) has no partner, so the call ends
                // immediately.
                if (connectPoint.tailUnit == null || connectPoint.tailUnit.tailPoint.IsEmpty)
                {
                    return;
                }

                #region 初始化变量

                // Captured before the floor parameter is reused as the loop variable, so matches
                // are compared with the caller's floor.
                int floorNum = floor.Num;                    // 楼层号

                #endregion 初始化变量

                #region 遍历所有楼层 更新尾部所引用的连接点及坐标

                // Floors are visited in projecct.AllFloor order; the first qualifying partner ends
                // the method.
                foreach (Floor tFloor in projecct.AllFloor)
                {
                    floor = tFloor;

                    #region 更新分歧管引用的连接点及坐标

                    // Floor-level branch units come first; the hit test narrows the search to
                    // those drawn at the partner's head position.
                    foreach (BranchUnit branch in floor.BranchUnitList)
                    {
                        var item = branch;

                        //检查是否有连接点
                        if (item.connectPointList.Count == 0 || !item.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y))
                        {
                            continue;
                        }

                        //比较修改
                        foreach (ConnectPoint point in item.connectPointList)
                        {
                            if (point.tailUnit == null)
                            {
                                continue;
                            }
                            // Exact head position plus one side on the original floor, as in the
                            // branch search.
                            if (point.headPoint == connectPoint.tailUnit.tailPoint && (item.floorNum == floorNum || point.tailUnit.floorNum == floorNum))
                            {
                                //因为无法直接修改BranchUnit返回的对象引用对应的连接点不会同步，所以需要找到修改之
                                point.tailUnit.tailPoint = connectPoint.headPoint;
                                point.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                                return;
                            }
                        }
                    }

                    #endregion 更新分歧管引用的连接点及坐标

                    #region 更新ModeConvertUnit引用的连接点及坐标

                    // Floor-level mode convert units are checked next with the same hit test and
                    // match rule.
                    foreach (ModeConvertUnit modeCOnvertUnit in floor.ModeConvertUnitList)
                    {
                        var item = modeCOnvertUnit;

                        //检查是否有连接点
                        if (item.connectPointList.Count == 0 || !item.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y))
                        {
                            continue;
                        }

                        //比较修改
                        foreach (ConnectPoint point in item.connectPointList)
                        {
                            if (point.tailUnit == null)
                            {
                                continue;
                            }
                            if (point.headPoint == connectPoint.tailUnit.tailPoint && (item.floorNum == floorNum || point.tailUnit.floorNum == floorNum))
                            {
                                //因为无法直接修改BranchUnit返回的对象引用对应的连接点不会同步，所以需要找到修改之
                                point.tailUnit.tailPoint = connectPoint.headPoint;
                                point.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                                return;
                            }
                        }
                    }

                    #endregion 更新ModeConvertUnit引用的连接点及坐标

                    #region 更新IDAC对象引用的连接点及坐标

                    // Inside rooms this method checks only branch units and IDAC units.
                    foreach (RoomUnit unitItem in floor.AllRoomUnit)
                    {
                        #region 更新BranchUnitList

                        foreach (BranchUnit branch in unitItem.BranchUnitList)
                        {
                            var item = branch;

                            //检查是否有连接点
                            if (item.connectPointList.Count == 0 || !item.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y))
                            {
                                continue;
                            }

                            //比较修改
                            foreach (ConnectPoint point in item.connectPointList)
                            {
                                if (point.tailUnit == null)
                                {
                                    continue;
                                }
                                if (point.headPoint == connectPoint.tailUnit.tailPoint && (item.floorNum == floorNum || point.tailUnit.floorNum == floorNum))
                                {
                                    //因为无法直接修改BranchUnit返回的对象引用对应的连接点不会同步，所以需要找到修改之
                                    point.tailUnit.tailPoint = connectPoint.headPoint;
                                    point.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                                    return;
                                }
                            }
                        }

                        #endregion 更新BranchUnitList

                        #region 更新IDAC引用的连接点及坐标

                        // Room IDAC units are the last list searched per floor.
                        foreach (IDACUnit idacUnit in unitItem.IDACUnitList)
                        {
                            var item = idacUnit;

                            //检查是否有连接点
                            if (item.connectPointList.Count == 0 || !item.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y))
                            {
                                continue;
                            }

                            //比较修改
                            foreach (ConnectPoint point in item.connectPointList)
                            {
                                if (point.tailUnit == null)
                                {
                                    continue;
                                }
                                if (point.headPoint == connectPoint.tailUnit.tailPoint && (item.floorNum == floorNum || point.tailUnit.floorNum == floorNum))
                                {
                                    //因为无法直接修改BranchUnit返回的对象引用对应的连接点不会同步，所以需要找到修改之
                                    point.tailUnit.tailPoint = connectPoint.headPoint;
                                    point.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                                    return;
                                }
                            }
                        }

                        #endregion 更新IDAC引用的连接点及坐标
                    }

                    #endregion 更新IDAC对象引用的连接点及坐标
                }

                #endregion 遍历所有楼层 更新尾部所引用的连接点及坐标
            }
            catch (System.Exception ex)
            {
                // The exception is logged with this method's name and swallowed.
                Logger.Write("DrawConnectLines类中，重新定位外机相关连接点坐标有异常;RelocationODACRelatedConnectPoints()." + ex.ToString());
                return;
            }
        }

        #endregion 重新定位ODAC连接点坐标

        #region 重新定位IDAC连接点坐标

        /// <summary>
        /// 重新定位IDAC连接点坐标及坐标
        /// ps:在重新定位IDAC连接点坐标的时候，如果目标对象具有分歧管、机组、大规模机组、室内机的任一连接点时，
        ///    则，对目标对象的连接点进行更新（无需进行尾部连接器的坐标更新）
        /// </summary>
        public static void RelocationIDACConnectPoints(IDACUnit unit, Floor floor, ProjectInfo project)
        {
            // Mirrors RelocationODACConnectPoints with different offsets. The first point's head
            // is recomputed from Origin, Length, Width and Corner, correspUnit is kept in step,
            // and then RelocationIDACRelatedConnectPoints updates the partner's record.
            try
            {
                #region 初始化变量

                #region 得到头部连接点的坐标

                // headPoint is a copy of the Origin struct, so the adjustments below never move
                // the unit itself.
                Point headPoint = new Point();                     // 变动后的坐标
                headPoint = unit.Origin;
                // The sums are stored in int coordinates, so the halving is integer division.
                // Example at 0 with Origin (100,200), Length 51: Y = 200 + 25 - 2 = 223, X stays
                // 100, label "left".
                if (unit.Corner == 0)
                {
                    headPoint.Y = headPoint.Y + unit.Length / 2 - 2;
                    unit.connectPointList[0].conUnitTowards = "left";
                }
                // At 90 with Origin (100,200), Length 50: X = 100 + 25 + 1 = 126, Y stays 200,
                // label "up".
                if (unit.Corner == 90)
                {
                    headPoint.X = headPoint.X + unit.Length / 2 + 1;
                    unit.connectPointList[0].conUnitTowards = "up";
                }
                // At 180 with Length 50, Width 20: (100+50, 200+10+1) = (150,211), label "right".
                if (unit.Corner == 180)
                {
                    headPoint.X = headPoint.X + unit.Length;
                    headPoint.Y = headPoint.Y + unit.Width / 2 + 1;
                    unit.connectPointList[0].conUnitTowards = "right";
                }
                // At 270 with the same sizes: (100+25-2, 200+20) = (123,220), label "down". Any
                // other Corner leaves the head at Origin with the previous label.
                if (unit.Corner == 270)
                {
                    headPoint.X = headPoint.X + unit.Length / 2 - 2;
                    headPoint.Y = headPoint.Y + unit.Width;
                    unit.connectPointList[0].conUnitTowards = "down";
                }
                // Written back even when no rotation matched.
                unit.connectPointList[0].headPoint = headPoint;
                //如果目标对象一直处于被选中的状态，则将头部连接点的坐标数据同步到选中对象对应的尾部坐标
                if (unit.connectPointList[0].isSelected)
                {
                    // Copying the head into correspUnit's tail makes the next check pass unless
                    // the head is (0,0), so the direction is carried over as well.
                    correspUnit.tailPoint = headPoint;
                }
                // An unselected point still hands its direction to a correspUnit already ending
                // exactly at the new head.
                if (correspUnit != null && !correspUnit.tailPoint.IsEmpty && unit.connectPointList[0].headPoint == correspUnit.tailPoint)
                {
                    correspUnit.conUnitTowards = unit.connectPointList[0].conUnitTowards;
                }

                #endregion 得到头部连接点的坐标

                #endregion 初始化变量

                #region 更新尾部所引用的连接点及坐标

                // Only connectPointList[0] is passed on, and its tailUnit must still hold the
                // partner's head position for the lookup to succeed.
                RelocationIDACRelatedConnectPoints(unit, unit.connectPointList[0], floor, project);

                #endregion 更新尾部所引用的连接点及坐标
            }
            catch (System.Exception ex)
            {
                // Logged and swallowed; the partner update is skipped if the failure happened
                // before it.
                Logger.Write("DrawConnectLines类中，重新定位内机连接点坐标有异常;RelocationIDACConnectPoints()." + ex.ToString());
                return;
            }
        }

        #endregion 重新定位IDAC连接点坐标

        #region 重新定位IDAC相关连接点坐标

        /// <summary>
        /// 重新定位IDAC相关连接点坐标,[提取出尾坐标及尾部连接单元]
        /// </summary>
        public static void RelocationIDACRelatedConnectPoints(IDACUnit unit, ConnectPoint connectPoint, Floor floor, ProjectInfo project)
        {
            // Same partner search and match rule as the other related-point methods, over these
            // lists only: the floor's BranchUnitList, ODACUnitList and ModeConvertUnitList, then
            // each room's BranchUnitList and ODACUnitList. No list here excludes unit.
            try
            {
                // An unlinked point, with no tail unit or a tail at (0,0), ends the call with
                // nothing changed.
                if (connectPoint.tailUnit == null || connectPoint.tailUnit.tailPoint.IsEmpty)
                {
                    return;
                }

                #region 初始化变量

                // Taken from the caller's floor before the loop reassigns floor.
                int floorNum = floor.Num;                    // 楼层号

                #endregion 初始化变量

                #region 遍历所有楼层 更新尾部所引用的连接点及坐标

                // The first qualifying partner on any floor ends the method.
                foreach (Floor tFloor in project.AllFloor)
                {
                    floor = tFloor;

                    #region 更新分歧管引用的连接点及坐标

                    // Floor-level branch units are checked first, narrowed by IsChoose at the
                    // partner's head position.
                    foreach (BranchUnit branch in floor.BranchUnitList)
                    {
                        var item = branch;

                        //检查是否有连接点
                        if (item.connectPointList.Count == 0 || !item.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y))
                        {
                            continue;
                        }
                        //比较修改
                        foreach (ConnectPoint point in item.connectPointList)
                        {
                            if (point.tailUnit == null)
                            {
                                continue;
                            }
                            if (point.headPoint == connectPoint.tailUnit.tailPoint && (item.floorNum == floorNum || point.tailUnit.floorNum == floorNum))
                            {
                                //因为无法直接修改BranchUnit返回的对象引用对应的连接点不会同步，所以需要找到修改之
                                point.tailUnit.tailPoint = connectPoint.headPoint;
                                point.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                                return;
                            }
                        }
                    }

                    #endregion 更新分歧管引用的连接点及坐标

                    #region 更新ODACUnit引用的连接点及坐标

                    // Floor-level ODAC units come second in this method's order.
                    foreach (ODACUnit odacUnit in floor.ODACUnitList)
                    {
                        var item = odacUnit;

                        //检查是否有连接点
                        if (item.connectPointList.Count == 0 || !item.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y))
                        {
                            continue;
                        }
                        //比较修改
                        foreach (ConnectPoint point in item.connectPointList)
                        {
                            if (point.tailUnit == null)
                            {
                                continue;
                            }
                            if (point.headPoint == connectPoint.tailUnit.tailPoint && (item.floorNum == floorNum || point.tailUnit.floorNum == floorNum))
                            {
                                //因为无法直接修改BranchUnit返回的对象引用对应的连接点不会同步，所以需要找到修改之
                                point.tailUnit.tailPoint = connectPoint.headPoint;
                                point.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                                return;
                            }
                        }
                    }

                    #endregion 更新ODACUnit引用的连接点及坐标

                    #region 更新ModeConvertUnit引用的连接点及坐标

                    // Floor-level mode convert units come third.
                    foreach (ModeConvertUnit modeConvertUnit in floor.ModeConvertUnitList)
                    {
                        var item = modeConvertUnit;

                        //检查是否有连接点
                        if (item.connectPointList.Count == 0 || !item.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y))
                        {
                            continue;
                        }
                        //比较修改
                        foreach (ConnectPoint point in item.connectPointList)
                        {
                            if (point.tailUnit == null)
                            {
                                continue;
                            }
                            if (point.headPoint == connectPoint.tailUnit.tailPoint && (item.floorNum == floorNum || point.tailUnit.floorNum == floorNum))
                            {
                                //因为无法直接修改BranchUnit返回的对象引用对应的连接点不会同步，所以需要找到修改之
                                point.tailUnit.tailPoint = connectPoint.headPoint;
                                point.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                                return;
                            }
                        }
                    }

                    #endregion 更新ModeConvertUnit引用的连接点及坐标

                    #region 更新IDAC对象引用的连接点

                    // Inside rooms only branch and ODAC units are searched here.
                    foreach (RoomUnit unitItem in floor.AllRoomUnit)
                    {
                        #region 更新BranchUnitList

                        foreach (BranchUnit branch in unitItem.BranchUnitList)
                        {
                            var item = branch;

                            //检查是否有连接点
                            if (item.connectPointList.Count == 0 || !item.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y))
                            {
                                continue;
                            }
                            //比较修改
                            foreach (ConnectPoint point in item.connectPointList)
                            {
                                if (point.tailUnit == null)
                                {
                                    continue;
                                }
                                if (point.headPoint == connectPoint.tailUnit.tailPoint && (item.floorNum == floorNum || point.tailUnit.floorNum == floorNum))
                                {
                                    //因为无法直接修改BranchUnit返回的对象引用对应的连接点不会同步，所以需要找到修改之
                                    point.tailUnit.tailPoint = connectPoint.headPoint;
                                    point.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                                    return;
                                }
                            }
                        }

                        #endregion 更新BranchUnitList

                        #region 更新ODACunit引用的连接点

                        // Room ODAC units are the final list examined per floor.
                        foreach (ODACUnit odacUnit in unitItem.ODACUnitList)
                        {
                            var item = odacUnit;

                            //检查是否有连接点
                            if (item.connectPointList.Count == 0 || !item.IsChoose(connectPoint.tailUnit.tailPoint.X, connectPoint.tailUnit.tailPoint.Y))
                            {
                                continue;
                            }
                            //比较修改
                            foreach (ConnectPoint point in item.connectPointList)
                            {
                                if (point.tailUnit == null)
                                {
                                    continue;
                                }
                                if (point.headPoint == connectPoint.tailUnit.tailPoint && (item.floorNum == floorNum || point.tailUnit.floorNum == floorNum))
                                {
                                    //因为无法直接修改BranchUnit返回的对象引用对应的连接点不会同步，所以需要找到修改之
                                    point.tailUnit.tailPoint = connectPoint.headPoint;
                                    point.tailUnit.conUnitTowards = connectPoint.conUnitTowards;
                                    return;
                                }
                            }
                        }

                        #endregion 更新ODACunit引用的连接点
                    }

                    #endregion 更新IDAC对象引用的连接点
                }

                #endregion 遍历所有楼层 更新尾部所引用的连接点及坐标
            }
            catch (System.Exception ex)
            {
                // The exception is logged and not rethrown.
                Logger.Write("DrawConnectLines类中，重新定位内机相关连接点坐标有异常;RelocationIDACRelatedConnectPoints()." + ex.ToString());
                return;
            }
        }

        #endregion 重新定位IDAC相关连接点坐标

        #region 删除连接点

        /// <summary>
        /// 删除分歧管相关连接点
        /// </summary>
        public static void DeleteBranchRelatedConnectPoint(ProjectInfo project, Floor floor, BranchUnit unit, ref bool isMatching)
        {
            // Detaches a branch unit from everything wired to it. A correspUnit that targets this
            // unit is dropped, and any selected point clears isMatching. For each linked point,
            // the connection line is removed from the given floor, the system number is cleared
            // unless the point is an entrance, and DeleteRelatedConnectPoints resets the partner's
            // matching point.
            try
            {
                // A correspUnit whose tail lies inside this unit refers to a unit being detached.
                // It is replaced by a new CorrespondUnit instead of null, so later code that
                // dereferences correspUnit keeps working.
                if (correspUnit != null && !correspUnit.tailPoint.IsEmpty && unit.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                {
                    correspUnit = new CorrespondUnit();     //初始化对应单元
                }

                #region 遍历连接点

                foreach (ConnectPoint point in unit.connectPointList)
                {
                    // Any selected point clears the caller's isMatching through the ref parameter;
                    // the point's own isSelected flag is left as it is here.
                    if (point.isSelected)
                    {
                        isMatching = false;
                    }

                    // The steps below need both a tail unit and a non-empty tail;
                    // RemoveConnectedConLine then receives the two end positions and the passed
                    // floor's conLineList only.
                    if (point.tailUnit == null || point.tailUnit.tailPoint.IsEmpty)
                    {
                        continue;
                    }

                    //移除已连接的连接线
                    RemoveConnectedConLine(point.headPoint, point.tailUnit.tailPoint, floor.conLineList);
                    // For points whose Position is "entrance", the partner record's SystemNum is
                    // kept. For any other point it is set to null, and ResetRelatedUnitsSystemNum
                    // is called with the same record.
                    if (point.Position != "entrance")
                    {
                        point.tailUnit.SystemNum = null;
                        //清空对应单元下所连接的对象的系统号
                        ResetRelatedUnitsSystemNum(project, floor, point.tailUnit);
                    }
                    // Runs for every linked point, entrance or not, so the partner point that
                    // refers back to this unit is always reset.
                    DeleteRelatedConnectPoints(project, floor, point.tailUnit);
                }

                #endregion 遍历连接点
            }
            catch (System.Exception ex)
            {
                // Logged and swallowed; points processed before the failure stay detached.
                Logger.Write("DrawConnectLines类中，删除分歧管相关连接点有异常;DeleteBranchRelatedConnectPoint()." + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 删除模式转换单元相关连接点
        /// </summary>
        public static void DeleteModeConvertRelatedConnectPoint(ProjectInfo project, Floor floor, ModeConvertUnit unit, ref bool isMatching)
        {
            // Same steps as DeleteBranchRelatedConnectPoint, applied to a mode convert unit,
            // including the "entrance" rule for system numbers.
            try
            {
                if (correspUnit != null && !correspUnit.tailPoint.IsEmpty && unit.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                {
                    correspUnit = new CorrespondUnit();     //初始化对应单元
                }

                #region 遍历连接点

                foreach (ConnectPoint point in unit.connectPointList)
                {
                    if (point.isSelected)
                    {
                        isMatching = false;
                    }

                    if (point.tailUnit == null || point.tailUnit.tailPoint.IsEmpty)
                    {
                        continue;
                    }

                    //移除已连接的连接线
                    RemoveConnectedConLine(point.headPoint, point.tailUnit.tailPoint, floor.conLineList);
                    if (point.Position != "entrance")
                    {
                        point.tailUnit.SystemNum = null;
                        //清空对应单元下所连接的对象的系统号
                        ResetRelatedUnitsSystemNum(project, floor, point.tailUnit);
                    }
                    DeleteRelatedConnectPoints(project, floor, point.tailUnit);
                }

                #endregion 遍历连接点
            }
            catch (System.Exception ex)
            {
                Logger.Write("DrawConnectLines类中，删除分歧管相关连接点有异常;DeleteBranchRelatedConnectPoint()." + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 除去ODAC机组相关连接属性
        /// </summary>
        public static void DeleteODACRelatedConnectPoints(ProjectInfo project, Floor floor, ODACUnit unit, ref bool isMatching)
        {
            // Same steps as the branch deletion, except that there is no entrance test on system
            // numbers.
            try
            {
                if (correspUnit != null && !correspUnit.tailPoint.IsEmpty && unit.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                {
                    correspUnit = new CorrespondUnit();     //初始化对应单元
                }

                #region 遍历连接点

                foreach (ConnectPoint point in unit.connectPointList)
                {
                    if (point.isSelected)
                    {
                        isMatching = false;
                    }

                    if (point.tailUnit == null || point.tailUnit.tailPoint.IsEmpty)
                    {
                        continue;
                    }

                    //移除已连接的连接线
                    RemoveConnectedConLine(point.headPoint, point.tailUnit.tailPoint, floor.conLineList);
                    // Applies to every linked point here, in contrast to the "entrance" check used
                    // for branch and mode convert units.
                    point.tailUnit.SystemNum = null;
                    //清空对应单元下所连接的对象的系统号
                    ResetRelatedUnitsSystemNum(project, floor, point.tailUnit);
                    DeleteRelatedConnectPoints(project, floor, point.tailUnit);
                }

                #endregion 遍历连接点
            }
            catch (System.Exception ex)
            {
                // Logged and swallowed with this method's name.
                Logger.Write("DrawConnectLines类中，删除外机相关连接点有异常;DeleteODACRelatedConnectPoints()." + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 除去内机相关连接属性
        /// </summary>
        public static void DeleteIDACRelatedConnectPoints(ProjectInfo project, Floor floor, IDACUnit unit, ref bool isMatching)
        {
            // Detaches an IDAC unit. Its lines are removed and its partners reset, but no system
            // number is changed, and selected points are deselected as well as clearing
            // isMatching.
            try
            {
                if (correspUnit != null && !correspUnit.tailPoint.IsEmpty && unit.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                {
                    correspUnit = new CorrespondUnit();     //初始化对应单元
                }

                #region 遍历连接点

                foreach (ConnectPoint point in unit.connectPointList)
                {
                    if (point.isSelected)
                    {
                        isMatching = false;
                        // Only this delete method clears the unit's own selection flag.
                        point.isSelected = false;
                    }

                    if (point.tailUnit == null || point.tailUnit.tailPoint.IsEmpty)
                    {
                        continue;
                    }

                    //移除已连接的连接线
                    RemoveConnectedConLine(point.headPoint, point.tailUnit.tailPoint, floor.conLineList);
                    // Resets the partner point whose head sits at this point's recorded tail.
                    DeleteRelatedConnectPoints(project, floor, point.tailUnit);
                }

                #endregion 遍历连接点
            }
            catch (System.Exception ex)
            {
                // The exception is logged and not rethrown.
                Logger.Write("DrawConnectLines类中，删除内机相关连接点有异常;DeleteIDACRelatedConnectPoints()." + ex.ToString());
                return;
            }
        }

        /// <summary>
        /// 删除相关连接点
        /// </summary>
        private static void DeleteRelatedConnectPoints(ProjectInfo project, Floor floor, CorrespondUnit correspUnit)
        {
            // The correspUnit parameter hides the class field of the same name, so every use in
            // this method refers to the record passed in, not the shared one. Its tailPoint is the
            // partner's head position. The first point in the project sitting exactly there, under
            // the same floor rule as the relocation searches, is reset, and the method returns.
            try
            {
                #region 初始化变量

                // Read before the loop reassigns floor, so matches are judged against the caller's
                // floor.
                int floorNum = floor.Num;                    // 楼层号

                #endregion 初始化变量

                #region 遍历项目 清空对应对象进行的连接点的各类属性

                // The order on each floor is BranchUnitList, ModeConvertUnitList and ODACUnitList,
                // then in each room BranchUnitList, ODACUnitList and IDACUnitList; room mode
                // convert lists are not examined.
                foreach (Floor tFloor in project.AllFloor)
                {
                    floor = tFloor;


                    #region 比较分歧管的连接点“是否选中，是否对比，对应的尾坐标”

                    // Items are not filtered on an empty connectPointList here; an empty list
                    // simply yields no points to compare.
                    foreach (BranchUnit branchUnit in floor.BranchUnitList)
                    {
                        var item = branchUnit;
                        if (item.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                        {
                            foreach (ConnectPoint point in branchUnit.connectPointList)
                            {
                                // The floor test short-circuits, so point.tailUnit.floorNum is
                                // read only when the item is on another floor.
                                if (point.headPoint == correspUnit.tailPoint && (item.floorNum == floorNum || point.tailUnit.floorNum == floorNum))
                                {
                                    // The partner point returns to a fresh state: not matched, not
                                    // selected, and both tube diameters zero.
                                    point.isMatch = false;
                                    point.isSelected = false;
                                    point.LiquidTubeDiameter = 0;
                                    point.GasTubeDiameter = 0;
                                    // new Point() is (0,0), which IsEmpty reports, so the
                                    // relocation and delete methods treat this point as unlinked
                                    // from then on.
                                    point.tailUnit.tailPoint = new Point();
                                    // Only one partner point is reset per call.
                                    return;
                                }
                            }
                        }
                    }
                    #endregion 比较分歧管的连接点“是否选中，是否对比，对应的尾坐标”

                    #region：比较ModeConvertUnit的连接点“是否选中，是否对比，对应的尾坐标”

                    // Mode convert units on the floor are reset the same way if one sits at the
                    // tail position.
                    foreach (ModeConvertUnit modeConvertUnit in floor.ModeConvertUnitList)
                    {
                        var item = modeConvertUnit;
                        if (item.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                        {
                            foreach (ConnectPoint point in modeConvertUnit.connectPointList)
                            {
                                if (point.headPoint == correspUnit.tailPoint && (item.floorNum == floorNum || point.tailUnit.floorNum == floorNum))
                                {
                                    point.isMatch = false;
                                    point.isSelected = false;
                                    point.LiquidTubeDiameter = 0;
                                    point.GasTubeDiameter = 0;
                                    point.tailUnit.tailPoint = new Point();
                                    return;
                                }
                            }
                        }
                    }
                    #endregion 比较ModeConvertUnit的连接点“是否选中，是否对比，对应的尾坐标”

                    #region 比较ODACUnit的连接点“是否选中，是否对比，对应的尾坐标”

                    // Floor-level ODAC units are checked last at floor level.
                    foreach (ODACUnit odacUnit in floor.ODACUnitList)
                    {
                        var item = odacUnit;
                        if (item.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                        {
                            foreach (ConnectPoint point in item.connectPointList)
                            {
                                if (point.headPoint == correspUnit.tailPoint && (item.floorNum == floorNum || point.tailUnit.floorNum == floorNum))
                                {
                                    point.isMatch = false;
                                    point.isSelected = false;
                                    point.LiquidTubeDiameter = 0;
                                    point.GasTubeDiameter = 0;
                                    point.tailUnit.tailPoint = new Point();
                                    return;
                                }
                            }
                        }
                    }

                    #endregion 比较ODACUnit的连接点“是否选中，是否对比，对应的尾坐标”

                    #region 比较IDAC对象 相关连接点“是否选中，是否对比，对应的尾坐标”

                    // The loop variable unit here is a RoomUnit; this method has no parameter of
                    // that name.
                    foreach (RoomUnit unit in floor.AllRoomUnit)
                    {
                        #region 比较BranchUnitList的连接点“是否选中，是否对比，对应的尾坐标”

                        foreach (BranchUnit branchUnit in unit.BranchUnitList)
                        {
                            var item = branchUnit;
                            if (item.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                            {
                                foreach (ConnectPoint point in item.connectPointList)
                                {
                                    if (point.headPoint == correspUnit.tailPoint && (item.floorNum == floorNum || point.tailUnit.floorNum == floorNum))
                                    {
                                        point.isMatch = false;
                                        point.isSelected = false;
                                        point.LiquidTubeDiameter = 0;
                                        point.GasTubeDiameter = 0;
                                        point.tailUnit.tailPoint = new Point();
                                        return;
                                    }
                                }
                            }
                        }
                        #endregion 比较BranchUnitList的连接点“是否选中，是否对比，对应的尾坐标”

                        #region 比较ODACUnit的连接点“是否选中，是否对比，对应的尾坐标”

                        // Room ODAC units follow the room's branch units.
                        foreach (ODACUnit odacUnit in unit.ODACUnitList)
                        {
                            var item = odacUnit;
                            if (item.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                            {
                                foreach (ConnectPoint point in item.connectPointList)
                                {
                                    if (point.headPoint == correspUnit.tailPoint && (item.floorNum == floorNum || point.tailUnit.floorNum == floorNum))
                                    {
                                        point.isMatch = false;
                                        point.isSelected = false;
                                        point.LiquidTubeDiameter = 0;
                                        point.GasTubeDiameter = 0;
                                        point.tailUnit.tailPoint = new Point();
                                        return;
                                    }
                                }
                            }
                        }

                        #endregion 比较ODACUnit的连接点“是否选中，是否对比，对应的尾坐标”

                        #region 比较IDACUnit的连接点“是否选中，是否对比，对应的尾坐标”

                        // Room IDAC units are the final list searched before the next floor.
                        foreach (IDACUnit idacUnit in unit.IDACUnitList)
                        {
                            var item = idacUnit;
                            if (item.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                            {
                                foreach (ConnectPoint point in item.connectPointList)
                                {
                                    if (point.headPoint == correspUnit.tailPoint && (item.floorNum == floorNum || point.tailUnit.floorNum == floorNum))
                                    {
                                        point.isMatch = false;
                                        point.isSelected = false;
                                        point.LiquidTubeDiameter = 0;
                                        point.GasTubeDiameter = 0;
                                        point.tailUnit.tailPoint = new Point();
                                        return;
                                    }
                                }
                            }
                        }

                        #endregion 比较IDACUnit的连接点“是否选中，是否对比，对应的尾坐标”
                    }

                    #endregion 比较IDAC对象 相关连接点“是否选中，是否对比，对应的尾坐标”
                }

                #endregion 遍历项目 清空对应对象进行的连接点的各类属性
            }
            catch (System.Exception ex)
            {
                // The exception is logged and swallowed; a point reset before the failure stays
                // reset.
                Logger.Write("DrawConnectLines类中，删除相关连接点有异常;DeleteRelatedConnectPoints()." + ex.ToString());
                return;
            }
        }

        #endregion 删除连接点
    }
}
