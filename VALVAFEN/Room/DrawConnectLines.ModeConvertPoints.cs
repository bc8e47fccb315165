/*
 * Manages the connection points of mode-converter units and the pipe lines tied to them, and also
 * deletes or renumbers every unit on a floor. GetModeConvertPoints builds a converter's entrance
 * and evenly spaced exits. RetSetModeConvertPoints merges two paired exits into one or splits a
 * merged exit back into two, then deletes all of the converter's lines, raises the shared
 * isGetConLineAgain flag and calls RelocationModeConvertConnectPoints to lay the exits out again
 * in numEn order. Points and lines are linked by comparing a point's headPoint with a line's
 * headPoint and with a CorrespondUnit's tailPoint, so moving a port also means moving the far
 * unit's tailPoint. Where a try block is present, errors are either written to Logger and
 * swallowed or rethrown as a new Exception that carries the original message.
 */
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.Project;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VALVAFEN.Room
{
    /// <summary>
    /// 绘制连管功能类。
    /// </summary>
    public partial class DrawConnectLines
    {
        /// <summary>
        /// Returns true when a line must be drawn again. This happens when its current head or tail
        /// still equals its original (prime) end, or when head, tail and prime tail share one X. It
        /// also happens when a line in conLineList with the same prime ends has collapsed to one
        /// point, with head equal to tail. For example, head (10,5), tail (10,40) and prime tail
        /// (10,80) all have X 10, so the result is true. Any exception is logged and counts as no
        /// redraw.
        /// </summary>
        private static bool IsNeedRedraw(ConnectLine conLine, List<ConnectLine> conLineList)
        {
            try
            {
                //如果重复绘制已选连管信息，则返回true,以重新绘制

                if (conLine.headPoint == conLine.primeHeadPoint ||
                    conLine.tailPoint == conLine.primeTailPoint ||
                    (conLine.headPoint.X == conLine.tailPoint.X && conLine.tailPoint.X == conLine.primeTailPoint.X))
                {
                    return true;
                }
                foreach (ConnectLine item in conLineList)
                {
                    // Point comparisons are by value, so a list entry matches only if both of its
                    // prime ends coincide exactly with those of conLine.
                    if (item.primeHeadPoint == conLine.primeHeadPoint &&
                        item.primeTailPoint == conLine.primeTailPoint &&
                        item.headPoint == item.tailPoint)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Logger.Write("DrawConnectLines类中，判断是否需重新绘制连接管有异常;IsNeedRedraw()." + ex.ToString());
                return false;
            }

        }



        #region 删除连接线

        /// <summary>
        /// 删除已选系统内的所有空调和其连接线
        /// </summary>
        /// <param name="project"></param>
        /// <param name="floor"></param>
        /// <param name="isMatching"></param>
        public static void DeleteFloorAllAC(ProjectInfo project, Floor floor, ref bool isMatching)
        {
            try
            {
                // Deletion order is floor-level outdoor units, branch units and mode converters
                // first, then, for each room, its indoor units, branch units and outdoor units.
                // isMatching is passed by reference through every related-point delete call, so
                // each call sees the value left by the one before.
                if (floor.ODACUnitList != null)
                {
                    // Each unit is removed before its connection points and lines are deleted.
                    // Removing the item at i and then stepping i back means every pass takes index
                    // 0 again, so the loop empties the list without skipping entries that shift
                    // down.
                    for (int i = 0; i < floor.ODACUnitList.Count; i++)
                    {
                        ODACUnit ou = floor.ODACUnitList[i];
                        floor.ODACUnitList.Remove(ou);
                        DeleteODACRelatedConnectPoints(project, floor, ou, ref isMatching);
                        RemoveODACConnectLine(ou, floor, project);
                        isGetConLineAgain = true;

                        i--;
                    }
                }

                if (floor.BranchUnitList != null)
                {
                    for (int i = 0; i < floor.BranchUnitList.Count; i++)
                    {
                        BranchUnit bu = floor.BranchUnitList[i];
                        floor.BranchUnitList.Remove(bu);
                        DeleteBranchRelatedConnectPoint(project, floor, bu, ref isMatching);
                        RemoveBranchConnectLine(bu, floor, project);
                        isGetConLineAgain = true;

                        i--;
                    }
                }

                if (floor.ModeConvertUnitList != null)
                {
                    for (int i = 0; i < floor.ModeConvertUnitList.Count; i++)
                    {
                        ModeConvertUnit mu = floor.ModeConvertUnitList[i];
                        floor.ModeConvertUnitList.Remove(mu);
                        DeleteModeConvertRelatedConnectPoint(project, floor, mu, ref isMatching);
                        RemoveModeConvertConnectLine(mu, floor, project);
                        isGetConLineAgain = true;

                        i--;
                    }
                }

                if (floor.AllRoomUnit != null)
                {
                    foreach (RoomUnit item in floor.AllRoomUnit)
                    {
                        if (item.IDACUnitList != null)
                        {
                            for (int i = 0; i < item.IDACUnitList.Count; i++)
                            {
                                IDACUnit ACunit = item.IDACUnitList[i];
                                item.IDACUnitList.Remove(ACunit);
                                // The view list and the unit list are kept in step, as in the
                                // single delete, so the unit's view goes too.
                                item.ListViewIDUS.RemoveAll(p => p.IN_Unit.IDACUnitId == ACunit.IDACUnitId);
                                DeleteIDACRelatedConnectPoints(project, floor, ACunit, ref isMatching);
                                RemoveIDACConnectLine(ACunit, floor, project);
                                isGetConLineAgain = true;

                                i--;
                            }
                        }

                        if (item.BranchUnitList != null)
                        {
                            for (int i = 0; i < item.BranchUnitList.Count; i++)
                            {
                                BranchUnit bu = item.BranchUnitList[i];
                                item.BranchUnitList.Remove(bu);
                                DeleteBranchRelatedConnectPoint(project, floor, bu, ref isMatching);
                                RemoveBranchConnectLine(bu, floor, project);
                                isGetConLineAgain = true;

                                i--;
                            }
                        }

                        if (item.ODACUnitList != null)
                        {
                            for (int i = 0; i < item.ODACUnitList.Count; i++)
                            {
                                ODACUnit ou = item.ODACUnitList[i];
                                item.ODACUnitList.Remove(ou);
                                DeleteODACRelatedConnectPoints(project, floor, ou, ref isMatching);
                                RemoveODACConnectLine(ou, floor, project);
                                isGetConLineAgain = true;

                                i--;
                            }
                        }
                    }//foreach (RoomUnit item in floor.AllRoomUnit)

                }//if (floor.AllRoomUnit != null)
            }//try
            catch (System.Exception ex)
            {
                // An exception ends the deletion part way; units already removed stay removed, and
                // the rest are left in their lists.
                Logger.Write("DrawConnectLines类中，删除所选系统内的所有空调与分歧管、连管有异常;DeleteFloorAllAC()." + ex.ToString());
            }
        }

        #endregion


        #region 重新设置对象的系统编号中的楼层名称

        /// <summary>
        /// 重新设置该样板间内照对象系统编号中的楼层名称
        /// </summary>
        /// <param name="floor"></param>
        public static void ResetFloorNumForUnits(Floor floor)
        {
            //为所有空调设备设置楼层编号
            try
            {
                // A null floor returns at once. Each unit below takes floor.Num, and so does the
                // tailUnit of each of its connection points, through ResetCorrespondUnitFloorNum.
                if (floor == null) return;

                if (floor.ODACUnitList != null)
                {
                    foreach (ODACUnit odu in floor.ODACUnitList)
                    {
                        odu.floorNum = floor.Num;

                        ResetCorrespondUnitFloorNum(odu.connectPointList, floor.Num);

                        //重新设置systemNum
                        if (odu.SystemNum != null)
                        {
                            // A null or empty SystemNum is left as it is. Otherwise, the part
                            // before its last underscore is replaced by the floor name (see
                            // GetNewSysNum).
                            if (odu.SystemNum.Length > 0) 
                                odu.SystemNum = GetNewSysNum(odu.SystemNum, floor.FloorName);
                        }
                    }
                }

                if (floor.BranchUnitList != null)
                {
                    foreach (BranchUnit bu in floor.BranchUnitList)
                    {
                        bu.floorNum = floor.Num;

                        ResetCorrespondUnitFloorNum(bu.connectPointList, floor.Num);

                        //重新设置systemNum
                        if (bu.SystemNum != null)
                        {
                            if (bu.SystemNum.Length > 0)
                                bu.SystemNum = GetNewSysNum(bu.SystemNum, floor.FloorName);
                        }
                    }
                }

                if (floor.AllRoomUnit != null)
                {
                    foreach (RoomUnit item in floor.AllRoomUnit)
                    {
                        // The room itself takes floor.Num, then its outdoor units and indoor units
                        // in turn.
                        item.FloorNum = floor.Num;

                        if (item.ODACUnitList != null)
                        {
                            foreach (ODACUnit odu in item.ODACUnitList)
                            {
                                odu.floorNum = floor.Num;
                                ResetCorrespondUnitFloorNum(odu.connectPointList, floor.Num);

                                //重新设置systemNum
                                if (odu.SystemNum != null)
                                {
                                    if (odu.SystemNum.Length > 0)
                                        odu.SystemNum = GetNewSysNum(odu.SystemNum, floor.FloorName);
                                }
                            }
                        }

                        if (item.IDACUnitList != null)
                        {
                            foreach (IDACUnit idu in item.IDACUnitList)
                            {
                                idu.floorNum = floor.Num;
                                ResetCorrespondUnitFloorNum(idu.connectPointList, floor.Num);

                                //重新设置systemNum
                                if (idu.SystemNum != null)
                                {
                                    if (idu.SystemNum.Length > 0)
                                        idu.SystemNum = GetNewSysNum(idu.SystemNum, floor.FloorName);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Units updated before an exception keep their new values; the exception is only
                // logged.
                Logger.Write("DrawConnectLines类中，重新设置样板间中对象系统编号时有异常;ResetFloorNumForUnits()." + ex.ToString());
            }
        }

        /// <summary>
        /// 重新设置连接点中部件系统编号
        /// </summary>
        /// <param name="pointList"></param>
        /// <param name="floorNum"></param>
        private static void ResetCorrespondUnitFloorNum(List<ConnectPoint> pointList, int floorNum)
        {
            try
            {
                // Only the far-end CorrespondUnit of each point is renumbered. Points with no
                // tailUnit are skipped, and a null list does nothing.
                if (pointList != null)
                {
                    foreach (ConnectPoint point in pointList)
                    {
                        if (point.tailUnit != null)
                        {
                            point.tailUnit.floorNum = floorNum;
                        }
                    }
                }
            }
            catch (System.Exception ex) 
            {
                Logger.Write("DrawConnectLines类中，重新设置连接点中部件系统编号有异常;ResetCorrespondUnitFloorNum()." + ex.ToString());
            }
        }

        //获取新系统编号
        private static string GetNewSysNum(string oldSysNum,string floorName)
        {
            try
            {
                // A null or whitespace system number or floor name returns the old value
                // unchanged.
                if (string.IsNullOrWhiteSpace(oldSysNum) || string.IsNullOrWhiteSpace(floorName))
                    return oldSysNum;

                string str = oldSysNum;

                // Keeps the text after the last underscore and puts the floor name in front. For
                // "1F_05" with floor name "3F", indexDL is 2, Substring(3, 2) gives "05", and the
                // result is "3F_05". With no underscore, indexDL is -1, so the whole old value is
                // kept: "A7" becomes "3F_A7".
                int indexDL = oldSysNum.LastIndexOf("_");
                string EndNum = oldSysNum.Substring(indexDL + 1, oldSysNum.Length - 1 - indexDL);
                str = floorName + "_" + EndNum;//New 系统编号

                return str;
            }
            catch (System.Exception ex)
            {
                // On failure the old number is returned unchanged after logging.
                Logger.Write("DrawConnectLines类中，重新设置样板间中对象系统编号时有异常;ResetFloorNumForUnits()." + ex.ToString());
                return oldSysNum;
            }
        }


        #endregion


        #region 任务书专用

        /// <summary>
        /// 获取用于任务书的制冷剂管连接点的数字描述
        /// </summary>
        /// <param name="strEn"></param>
        /// <returns></returns>
        public static string GetNumbCNByEn(string strEn)
        {
            // Searches numEn linearly for an exact match and returns the numEnCN entry at the same
            // index, so the code relies on the two arrays being index-aligned. With no match, the
            // empty string is returned.
            string str = string.Empty;
            int index = 0;
            foreach (string item in numEn)
            {
                if (item == strEn)
                {
                    str = numEnCN[index];
                    break;
                }
                ++index;
            }

            return str;
        }

        #endregion

        #region 生成模式切换器的连接点

        /// <summary>
        /// 生成模式切换器的连接点
        /// </summary>
        /// <param name="unit">需要生成连接点的模式切换器</param>
        public static void GetModeConvertPoints(
                    ref ModeConvertUnit unit,
                    RoomUnit currChooseRoom
                    )
        {
            // Appends one entrance and SplitCount exits to unit.connectPointList without clearing
            // it. Any points already there stay ahead of the new ones, so the entrance lands at
            // index 0 only when the list starts empty. roomNum is copied onto each point only when
            // a room is given.
            try
            {
                List<ConnectPoint> conPointList = new List<ConnectPoint>(unit.SplitCount + 1);
                List<CorrespondUnit> corUnitList = new List<CorrespondUnit>(unit.SplitCount + 1);

                Point originTemp = new Point(unit.Origin.X, unit.Origin.Y);

                //生成入口点
                ConnectPoint cp = new ConnectPoint();
                // Every point gets a CorrespondUnit object of its own as tailUnit, so later code
                // can write tailUnit.tailPoint for one port without touching another.
                CorrespondUnit cu = new CorrespondUnit();
                cp.Position = "entrance";//连接点在部件对象中的描述
                cp.conUnitName = "modeconvert";//部件名称
                cp.conUnitTowards = "left";//部件朝向
                if (currChooseRoom != null)
                {
                    cp.roomNum = currChooseRoom.Num;
                }
                // The entrance sits on the left edge at half the height. With Origin (100,200) and
                // Length 160, it is at (100,280).
                originTemp.Y += unit.Length / 2;//连接点坐标
                cp.headPoint = originTemp;
                cp.tailUnit = cu;
                unit.connectPointList.Add(cp);

                //生成出口点
                for (int i = 0; i < unit.SplitCount; i++)
                {
                    // Exits sit on the right edge (Origin.X + Width), each centred in one of
                    // SplitCount equal slices of Length. With Length 160 and SplitCount 4, the
                    // slice is 40 and the exits fall at Origin.Y + 20, 60, 100 and 140. Length
                    // must be integral to add to Point.Y, so the divisions truncate. A SplitCount
                    // of zero or less makes no exits, and numEn needs at least SplitCount entries.
                    cp = new ConnectPoint();
                    cu = new CorrespondUnit();
                    // An exit's name is "exit_" plus the numEn entry at its index. Merge, split
                    // and relocation all find exits by these names.
                    cp.Position = "exit_" + numEn[i];//连接点在部件对象中的描述
                    cp.conUnitName = "modeconvert";//部件名称
                    cp.conUnitTowards = "right";//部件朝向
                    if (currChooseRoom != null)
                    {
                        cp.roomNum = currChooseRoom.Num;
                    }
                    originTemp = new Point(unit.Origin.X, unit.Origin.Y);
                    originTemp.X += unit.Width;
                    originTemp.Y += unit.Length / unit.SplitCount * (i + 1) - unit.Length / unit.SplitCount / 2;//连接点坐标
                    cp.headPoint = originTemp;
                    cp.tailUnit = cu;
                    unit.connectPointList.Add(cp);
                }
            }
            catch (System.Exception ex)
            {
                // Any failure is rethrown as a new Exception; only the original message is carried
                // over into its text.
                throw new System.Exception("获取模式转换器的连接点的时候出错了！" + ex.Message);
            }
        }

        /// <summary>
        /// 生成模式切换器的连接点
        /// </summary>
        /// <param name="unit">需要生成连接点的模式切换器</param>
        /// <param name="SplitCount">支管的个数</param>
        public static void GetModeConvertPoints(ref ModeConvertUnit unit, int SplitCount)
        {
            // Rebuilds from scratch. The list is cleared and SplitCount is overwritten before any
            // point is built, so the entrance is at index 0 and the count matches the exits made.
            // Unlike the other overload, no roomNum is set.
            try
            {
                //先清除连接点列表的内容
                unit.connectPointList.Clear();
                unit.SplitCount = SplitCount;
                List<ConnectPoint> conPointList = new List<ConnectPoint>(SplitCount + 1);
                List<CorrespondUnit> corUnitList = new List<CorrespondUnit>(SplitCount + 1);

                Point originTemp = new Point(unit.Origin.X, unit.Origin.Y);

                //生成入口点
                ConnectPoint cp = new ConnectPoint();
                CorrespondUnit cu = new CorrespondUnit();
                cp.Position = "entrance";//连接点在部件对象中的描述
                cp.conUnitName = "modeconvert";//部件名称
                cp.conUnitTowards = "left";//部件朝向

                // Uses the same geometry as the overload above: the entrance is at the left edge's
                // mid-height, and the exits are centred in SplitCount equal slices on the right
                // edge.
                originTemp.Y += unit.Length / 2;//连接点坐标
                cp.headPoint = originTemp;
                cp.tailUnit = cu;
                unit.connectPointList.Add(cp);

                //生成出口点
                for (int i = 0; i < SplitCount; i++)
                {
                    cp = new ConnectPoint();
                    cu = new CorrespondUnit();
                    cp.Position = "exit_" + numEn[i];//连接点在部件对象中的描述
                    cp.conUnitName = "modeconvert";//部件名称
                    cp.conUnitTowards = "right";//部件朝向

                    originTemp = new Point(unit.Origin.X, unit.Origin.Y);
                    originTemp.X += unit.Width;
                    originTemp.Y += unit.Length / SplitCount * (i + 1) - unit.Length / SplitCount / 2;//连接点坐标
                    cp.headPoint = originTemp;
                    cp.tailUnit = cu;
                    unit.connectPointList.Add(cp);
                }
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("获取模式转换器的连接点的时候出错了！" + ex.Message);
            }
        }

        /// <summary>
        /// 在工程信息中，删除一条连接管
        /// </summary>
        /// <param name="currChooseFloor">选中的样板间</param>
        /// <param name="currProject">当前的工程信息</param>
        /// <param name="cp_Value">传入的连接点，方便找到唯一的连接管</param>
        public static void DeleteConnectLineByConnectPoint(Floor currChooseFloor, ProjectInfo currProject, ConnectPoint cp_Value
            )
        {
            // Takes the first line on the floor whose headPoint equals the point's headPoint and
            // deletes it. It then deletes the lines joined to that line's prime ends, and break
            // stops after this first match. A line that meets the point only at its tail is not
            // found.
            foreach (var line in currChooseFloor.conLineList)
            {
                if (line.headPoint == cp_Value.headPoint)
                {
                    DeleteConnectLine(line, currChooseFloor, currProject);
                    DeleteConnectedConLine(line.primeHeadPoint, line.primeTailPoint, currChooseFloor, currProject);
                    break;
                }
            }
        }

        /// <summary>
        /// 在工程信息中，标记一条连接管异常
        /// </summary>
        /// <param name="currChooseFloor">选中的样板间</param>
        /// <param name="currProject">当前的工程信息</param>
        /// <param name="cp_Value">传入的连接点，方便找到唯一的连接管</param>
        public static void ErrorConnectLineByConnectPoint(Floor currChooseFloor, ProjectInfo currProject, ConnectPoint cp_Value)
        {
            // Takes the first line whose headPoint equals the point's headPoint. It then sets
            // isError on every line of the floor that shares that line's prime head and prime
            // tail, the line itself included. Nothing changes when no line starts at the point.
            foreach (var line in currChooseFloor.conLineList)
            {
                if (line.headPoint == cp_Value.headPoint)
                {
                    currChooseFloor.conLineList.FindAll(delegate(ConnectLine tline)
                    {
                        return tline.primeHeadPoint == line.primeHeadPoint && tline.primeTailPoint == line.primeTailPoint;
                    }).ForEach(p => p.isError = true);
                    break;
                }
            }
        }

        /// <summary>
        ///  设置模式转换器连接点的关联部件
        /// </summary>
        /// <param name="currChooseFloor">选中的样板间</param>
        /// <param name="cUnit">连接点的当前关联部件</param>
        /// <param name="newPoint">连接点的当前坐标</param>
        public static void RetSetModeConvertConnUnit
            (Floor currChooseFloor, CorrespondUnit cUnit, Point newPoint)
        {
            #region branch
            // Moves the far end's record of a connection. On the unit kind named by
            // cUnit.conUnitName, the connection point whose headPoint equals cUnit.tailPoint gets
            // its own tailUnit.tailPoint set to newPoint, so both ends agree on the converter
            // port's new place. Any other conUnitName does nothing.
            if (cUnit.conUnitName == "branch")
            {
                foreach (BranchUnit bUnit in currChooseFloor.BranchUnitList)
                {
                    bool tfTrue = false;
                    foreach (ConnectPoint cp in bUnit.connectPointList)
                    {
                        // For branch units only entrance points are compared, and the search ends
                        // at the first match across all branch units.
                        if (cp.Position == "entrance")
                        {

                            if (cp.headPoint == cUnit.tailPoint)
                            {
                                cp.tailUnit.tailPoint = newPoint;
                                tfTrue = true;
                                break;
                            }
                        }
                    }
                    if (tfTrue)
                    {
                        break;
                    }
                }
            }
            #endregion

            #region idac
            else if (cUnit.conUnitName == "idac")
            {
                foreach (RoomUnit roomUnit in currChooseFloor.AllRoomUnit)
                {
                    bool tfTrue = false;
                    // For indoor units every point is compared. The inner break leaves only that
                    // unit's points, so the room's other indoor units are still checked before
                    // tfTrue ends the room loop.
                    foreach (IDACUnit iUnit in roomUnit.IDACUnitList)
                    {
                        foreach (ConnectPoint cp in iUnit.connectPointList)
                        {
                            if (cp.headPoint == cUnit.tailPoint)
                            {
                                cp.tailUnit.tailPoint = newPoint;
                                tfTrue = true;
                                break;
                            }
                        }
                    }
                    if (tfTrue)
                    {
                        break;
                    }
                }
            }
            #endregion
        }


        /// <summary>
        /// 对模式转换器分支合并/拆分后的操作
        /// </summary>
        /// <param name="currChooseFloor">选中的样板间</param>
        /// <param name="unit">需要重新定位的模式切换器</param>
        /// <param name="cp_Value">双击选中的连接点</param>
        /// <param name="tfUnion">是否为合并动作</param>
        public static void RetSetModeConvertPoints(
                    Floor currChooseFloor,
                    ProjectInfo currProject,
                    ref ModeConvertUnit unit,
                    ConnectPoint cp_Value,
                    bool tfUnion
                    )
        {
            // Merges (tfUnion) or splits exits of one converter, then clears and relocates all of
            // its points. str is kept outside the try block, but only the code inside it uses it.
            string str = null;
            try
            {
                List<ConnectPoint> cpList;
                ConnectPoint newCP = null;
                ConnectPoint tcp = null;//原来的一个连接点
                ConnectPoint tcp1 = null;//原来的另一个连接点
                CorrespondUnit newCU = new CorrespondUnit();
                Point newPoint;
                if (tfUnion)//合并
                {
                    //cp必须为支管集合中的连接点
                    if (unit.connectPointList.Contains(cp_Value))
                    {
                        // str is the text after the first '_': "x" for "exit_x" and "x|y" for a
                        // merged "exit_x|y". The entrance name has no '_', so index [1] throws,
                        // and that ends in the rethrown exception below.
                        str = cp_Value.Position.Split('_')[1];
                        #region str为单数
                        int iOdd = 0;
                        // numEnOdd and numEnEven are read as index-aligned pairs. The exit named
                        // by numEnOdd[k] merges with the one named by numEnEven[k], whichever of
                        // the two is clicked.
                        foreach (string item in numEnOdd)
                        {
                            if (item == str)
                            {
                                cpList = unit.connectPointList.FindAll(delegate(ConnectPoint tcp_Value)
                                {
                                    return tcp_Value == cp_Value || tcp_Value.Position == "exit_" + numEnEven[iOdd];
                                });
                                // The partner is matched by exact Position. If the partner already
                                // belongs to a merged point, it is not found, Count stays 1, and
                                // nothing is merged.
                                if (cpList.Count == 2)//两个连接点
                                {
                                    tcp = cpList.Find(delegate(ConnectPoint tcp_Value)
                                    {
                                        return tcp_Value == cp_Value;
                                    });
                                    tcp1 = cpList.Find(delegate(ConnectPoint tcp_Value)
                                    {
                                        return tcp_Value.Position == "exit_" + numEnEven[iOdd];
                                    });

                                    newCP = new ConnectPoint();
                                    newCU = new CorrespondUnit();
                                    // The merged point reuses the clicked point's CorrespondUnit
                                    // object. The clicked exit's connection carries over, and the
                                    // partner's is dropped.
                                    newCU = tcp.tailUnit;//新连接点的相关部件不变

                                    // The merged name always puts the odd half first, as
                                    // "exit_odd|even", whichever half was clicked. Splitting reads
                                    // the halves back in that order.
                                    newCP.Position = "exit_" + str
                                        + "|" + numEnEven[iOdd];
                                    newCP.conUnitName = "modeconvert";
                                    newCP.conUnitTowards = "right";

                                    newCP.UnionPoint = true;


                                    // The new Y is the midpoint between the odd exit and its even
                                    // partner. Exits at 20 and 60 give 20 + (60 - 20) / 2 = 40.
                                    // Relocation at the end recomputes this when unit.Sort is set.
                                    newPoint = tcp.headPoint;
                                    newPoint.Y += (tcp1.headPoint.Y - tcp.headPoint.Y) / 2;//位置变化  

                                    newCP.headPoint = newPoint;
                                    newCP.tailUnit = newCU;
                                    // Runs once newPoint is known. It writes the position into the
                                    // far unit's matching point, so that unit's tailPoint equals
                                    // the merged port's headPoint.
                                    RetSetModeConvertConnUnit(currChooseFloor, newCU, newPoint);//模式切换器连接端口的相关对象的坐标变化

                                    newCP.isMatch = true;
                                    newCP.isSelected = false;

                                    unit.connectPointList.Add(newCP);//新增

                                    ConnectPoint cpToDelete;
                                    // Both old exits leave the list, and their lines are deleted
                                    // by looking up each old point's headPoint, which removal does
                                    // not change.
                                    foreach (ConnectPoint item1 in cpList)
                                    {
                                        cpToDelete = item1;
                                        unit.connectPointList.Remove(cpToDelete);//在选中的模式切换器中，删除这两个连接点
                                        DeleteConnectLineByConnectPoint(currChooseFloor, currProject, cpToDelete);//删除连接管
                                    }

                                    unit.SplitCount -= 1;
                                }
                                // break ends the odd search at the first name that matches,
                                // whether or not the merge took place.
                                break;
                            }
                            ++iOdd;
                        }
                        #endregion

                        #region str为双数
                        // Handles a clicked even-named exit. Here tcp is the odd partner and tcp1
                        // the clicked point, so the name and the midpoint come out the same as in
                        // the odd case.
                        int iEven = 0;
                        foreach (string item in numEnEven)
                        {
                            if (item == str)
                            {
                                cpList = unit.connectPointList.FindAll(delegate(ConnectPoint tcp_Value)
                                {
                                    return tcp_Value == cp_Value || tcp_Value.Position == "exit_" + numEnOdd[iEven];
                                });
                                if (cpList.Count == 2)//两个连接点
                                {
                                    tcp = cpList.Find(delegate(ConnectPoint tcp_Value)
                                    {
                                        return tcp_Value.Position == "exit_" + numEnOdd[iEven];
                                    });
                                    tcp1 = cpList.Find(delegate(ConnectPoint tcp_Value)
                                    {
                                        return tcp_Value == cp_Value;
                                    });

                                    newCP = new ConnectPoint();
                                    newCU = new CorrespondUnit();
                                    // Again the clicked point's CorrespondUnit object carries over
                                    // to the merged point.
                                    newCU = tcp1.tailUnit;//新连接点的相关部件不变

                                    newCP.Position = "exit_" + numEnOdd[iEven]
                                        + "|" + str;
                                    newCP.conUnitName = "modeconvert";
                                    newCP.conUnitTowards = "right";

                                    newCP.UnionPoint = true;


                                    newPoint = tcp.headPoint;
                                    newPoint.Y += (tcp1.headPoint.Y - tcp.headPoint.Y) / 2;//位置变化

                                    newCP.headPoint = newPoint;
                                    newCP.tailUnit = newCU;
                                    RetSetModeConvertConnUnit(currChooseFloor, newCU, newPoint);//模式切换器连接端口的相关对象的坐标变化

                                    newCP.isMatch = true;
                                    newCP.isSelected = false;

                                    unit.connectPointList.Add(newCP);//新增

                                    ConnectPoint cpToDelete;
                                    foreach (ConnectPoint item1 in cpList)
                                    {
                                        cpToDelete = item1;
                                        unit.connectPointList.Remove(cpToDelete);//在选中的模式切换器中，删除这两个连接点
                                        DeleteConnectLineByConnectPoint(currChooseFloor, currProject, cpToDelete);//删除连接管

                                    }

                                    unit.SplitCount -= 1;
                                }

                                break;
                            }
                            ++iEven;
                        }

                        #endregion
                    }
                }

                else//拆分
                {
                    // Split works only on a name containing '|'. For any other name, return exits
                    // at once and skips the line clearing and relocation at the end of the method.
                    if (unit.connectPointList.Contains(cp_Value))
                    {
                        str = cp_Value.Position.Split('_')[1];

                        if (!str.Contains("|"))
                        {
                            return;
                        }

                        // For "exit_a|b", leftStr is "exit_a" and rightStr is "exit_b".
                        string[] strArr = str.Split('|');
                        string leftStr = "exit_" + strArr[0];
                        string rightStr = "exit_" + strArr[1];

                        newCP = new ConnectPoint();
                        newCU = new CorrespondUnit();
                        // The left half keeps the merged point's CorrespondUnit and so its
                        // connection, and the far unit's tailPoint is moved to the left half's
                        // position. The right half gets a fresh CorrespondUnit.
                        newCU = cp_Value.tailUnit;//新连接点的相关部件不变

                        newCP.Position = leftStr;
                        newCP.conUnitName = "modeconvert";
                        newCP.conUnitTowards = "right";

                        newCP.UnionPoint = false;

                        newPoint = cp_Value.headPoint;
                        // The halves move up and down from the merged point by half a slot:
                        // Length/16 for NCHS8B and Length/8 for NCHS4B. With Length 160 on NCHS8B,
                        // a merged point at 40 splits into 30 and 50. Other models leave both
                        // halves at the merged position.
                        if (unit.Model == "NCHS8B")
                        {
                            newPoint.Y -= unit.Length / 16;
                        }
                        else if (unit.Model == "NCHS4B")
                        {
                            newPoint.Y -= unit.Length / 8;
                        }

                        newCP.headPoint = newPoint;
                        newCP.tailUnit = newCU;
                        RetSetModeConvertConnUnit(currChooseFloor, newCU, newPoint);//模式切换器连接端口的相关对象的坐标变化

                        newCP.isMatch = true;
                        newCP.isSelected = false;

                        unit.connectPointList.Add(newCP);//新增



                        tcp1 = new ConnectPoint();
                        CorrespondUnit cu = new CorrespondUnit();
                        tcp1.Position = rightStr;
                        tcp1.conUnitName = "modeconvert";
                        tcp1.conUnitTowards = "right";

                        tcp1.UnionPoint = false;

                        Point tp1 = cp_Value.headPoint;
                        if (unit.Model == "NCHS8B")
                        {
                            tp1.Y += unit.Length / 16;
                        }
                        else if (unit.Model == "NCHS4B")
                        {
                            tp1.Y += unit.Length / 8;
                        }


                        tcp1.headPoint = tp1;
                        tcp1.tailUnit = cu;

                        unit.connectPointList.Add(tcp1);//新增

                        // The merged point leaves the list and its line is deleted by its
                        // headPoint; the converter gains one exit.
                        unit.connectPointList.Remove(cp_Value);//在选中的模式切换器中，删除这个原来的连接点
                        DeleteConnectLineByConnectPoint(currChooseFloor, currProject, cp_Value);//删除连接管

                        unit.SplitCount += 1;

                    }
                }

                //重新排列这个模式切换器余下的连接点

                RemoveModeConvertConnectLine(unit, currChooseFloor, currProject);//删除该模式转换器关联的所有连接管

                // Runs after a merge or split, and also when cp_Value was not in the list or no
                // pair matched. Every line on the converter is deleted, the flag is raised, every
                // point is placed again, and ResetSystemMaxDisAndFall is called for the
                // converter's system. Lines go first because RemoveModeConvertConnectLine finds
                // them by the points' headPoint values, which relocation then changes.
                isGetConLineAgain = true;

                RelocationModeConvertConnectPoints(unit, currChooseFloor, currProject);

                ResetSystemMaxDisAndFall(unit.SystemNum, currChooseFloor, currProject);
            }
            catch (System.Exception ex)
            {
                // As in GetModeConvertPoints, only the original message is carried into the new
                // exception.
                throw new System.Exception("获取模式转换器的连接点的时候出错了！" + ex.Message);
            }
        }

        /// <summary>
        /// 分支合并后的再次转化
        /// </summary>
        /// <param name="currChooseFloor">鼠标双击的连接点所在的样板间</param>
        /// <param name="currProject">当前的工程信息</param>
        /// <param name="unit">鼠标双击的连接点所在的模式转换器对象</param>
        /// <param name="cp_Value">鼠标双击的连接点</param>
        public static void DeleteModeConvertUnionPoint(
                    Floor currChooseFloor,
                    ProjectInfo currProject,
                    ModeConvertUnit unit,
                    ConnectPoint cp_Value
                    )
        {
            // Splits a merged exit back into two, as the split branch of RetSetModeConvertPoints
            // does. Here both halves get fresh CorrespondUnit objects, the far unit's tailPoint is
            // not moved, and no relocation or line clearing follows. Points without UnionPoint, or
            // not in the unit's list, are ignored.
            if (cp_Value.UnionPoint)
            {
                if (unit.connectPointList.Contains(cp_Value))
                {
                    string str = cp_Value.Position.Split('_')[1];
                    if (!str.Contains("|"))
                    {
                        return;
                    }

                    string[] strArr = str.Split('|');
                    string leftStr = "exit_" + strArr[0];
                    string rightStr = "exit_" + strArr[1];

                    ConnectPoint newCP = new ConnectPoint();
                    CorrespondUnit newCU = new CorrespondUnit();

                    newCP.Position = leftStr;
                    newCP.conUnitName = "modeconvert";
                    newCP.conUnitTowards = "right";
                    newCP.UnionPoint = false;


                    Point newPoint = cp_Value.headPoint;
                    // Offsets match the split branch above: half a slot up and down, Length/16 for
                    // NCHS8B and Length/8 for NCHS4B.
                    if (unit.Model == "NCHS8B")
                    {
                        newPoint.Y -= unit.Length / 16;
                    }
                    else if (unit.Model == "NCHS4B")
                    {
                        newPoint.Y -= unit.Length / 8;
                    }
                    newCP.headPoint = newPoint;
                    newCP.tailUnit = newCU;
                    unit.connectPointList.Add(newCP);//新增


                    ConnectPoint tcp1 = new ConnectPoint();
                    CorrespondUnit cu = new CorrespondUnit();
                    tcp1.Position = rightStr;
                    tcp1.conUnitName = "modeconvert";
                    tcp1.conUnitTowards = "right";
                    tcp1.UnionPoint = false;


                    Point tp1 = cp_Value.headPoint;
                    if (unit.Model == "NCHS8B")
                    {
                        tp1.Y += unit.Length / 16;
                    }
                    else if (unit.Model == "NCHS4B")
                    {
                        tp1.Y += unit.Length / 8;
                    }
                    tcp1.headPoint = tp1;
                    tcp1.tailUnit = cu;

                    unit.connectPointList.Add(tcp1);//新增

                    unit.connectPointList.Remove(cp_Value);//在选中的模式切换器中，删除这个原来的连接点
                    DeleteConnectLineByConnectPoint(currChooseFloor, currProject, cp_Value);//删除连接管

                    // The converter gains one exit, since one merged point became two.
                    unit.SplitCount += 1;
                }
            }
        }



        /// <summary>
        /// 删除所选模式转换器关联的所有的连接管
        /// </summary>
        /// <param name="mcu"></param>
        /// <param name="floor"></param>
        /// <param name="project"></param>
        public static void RemoveModeConvertConnectLine(ModeConvertUnit mcu, Floor floor, ProjectInfo project)
        {
            try
            {
                foreach (var conPoint in mcu.connectPointList)
                {
                    // Points with no tailUnit, or whose tailUnit.tailPoint is Point.Empty (X and Y
                    // both zero), count as unconnected and are skipped. A far end that really sits
                    // at (0,0) is skipped as well.
                    if (conPoint.tailUnit == null || conPoint.tailUnit.tailPoint.IsEmpty) continue;
                    // Lines are matched from the port's current headPoint to the far end's
                    // tailPoint, so this must run before the points move.
                    DeleteConnectedConLine(conPoint.headPoint, conPoint.tailUnit.tailPoint, floor, project);
                }
            }
            catch (System.Exception ex)
            {
                Logger.Write("DrawConnectLines类中，删除分歧管相连连接管有异常;RemoveBranchConnectLine()." + ex.ToString());
            }
        }


        /// <summary>
        /// 重新定位模式转换器的所有连接点位置（生成或删除点之后）
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="floor"></param>
        /// <param name="project"></param>
        public static void RelocationModeConvertConnectPoints(ModeConvertUnit unit, Floor floor, ProjectInfo project)
        {
            // Does nothing when unit.Sort is null or empty. Index 0 is taken as the entrance,
            // which holds because the entrance is built first and merge and split only add or
            // remove exits.
            if (string.IsNullOrEmpty(unit.Sort)) return;
            //设置模式切换器在当前的原点
            Point roundCenter = new Point(unit.Origin.X, unit.Origin.Y);//入口点
            // The entrance is placed by Corner. At 0 it is at (X, Y+Length/2) facing left; at 90,
            // (X+Width/2, Y+Length) facing up; at 180, (X+Width, Y+Length/2) facing right; at 270,
            // (X+Width/2, Y) facing down. With Origin (100,200), Width 40 and Length 160, these
            // are (100,280), (120,360), (140,280) and (120,200). Any other Corner leaves the
            // entrance at Origin with its facing unchanged.
            if (unit.Corner == 0)
            {
                roundCenter.Y += unit.Length / 2;
                unit.connectPointList[0].conUnitTowards = "left";
            }
            else if (unit.Corner == 90)
            {
                roundCenter.X += unit.Width / 2;
                roundCenter.Y += unit.Length;
                unit.connectPointList[0].conUnitTowards = "up";
            }
            else if (unit.Corner == 180)
            {
                roundCenter.X += unit.Width;
                roundCenter.Y += unit.Length / 2;
                unit.connectPointList[0].conUnitTowards = "right";
            }
            else if (unit.Corner == 270)
            {
                roundCenter.X += unit.Width / 2;
                unit.connectPointList[0].conUnitTowards = "down";
            }

            unit.connectPointList[0].headPoint = roundCenter;

            //对已选相关联对象进行操作
            if (unit.connectPointList[0].isSelected)
            {
                // When the entrance is the selected point, the shared correspUnit's tailPoint
                // follows it.
                correspUnit.tailPoint = roundCenter;
            }

            //所有关联的连接管进行更改
            RelocationModeConvertRelatedConnectPoints(unit, unit.connectPointList[0], floor, project);


            // index counts the merged exits placed so far and index1 the unmerged ones. A merged
            // exit takes two slots and an unmerged one takes one, so the next free slot is index1
            // + 2*index.
            int index = 0;//单或双中的个数
            int index1 = 0;//点的index
            ConnectPoint tconPoint;

            // Walks numEn in order rather than the list, so exits are laid out by name even though
            // merge and split append new points at the list's end.
            for (int i = 0; i < numEn.Length; i++)
            {
                // Exits get Origin.X + Width for every Corner value; only Y depends on the slot.
                roundCenter = unit.Origin;//出口点
                roundCenter.X += unit.Width;

                tconPoint = unit.connectPointList.Find(delegate(ConnectPoint tcp_Value)
                {
                    // Contains matches by substring, so a merged name such as "exit_x|y" is found
                    // under either half. This only works while no numEn entry is a substring of
                    // another; entry 0 is "", which every name contains, so the entrance is left
                    // out and entry 0 finds the first exit, "exit_".
                    return tcp_Value.Position != "entrance" && tcp_Value.Position.Contains(numEn[i]);
                });
                // A numEn entry with no matching exit is skipped and uses no slot.
                if (tconPoint != null)
                {
                    // A merged exit is centred on the boundary between its two slots. For NCHS8B
                    // with Length 160 (slot 20), with no exits before it, (0+1)*2+0 = 2 gives 20*2
                    // - 20 = 20. After two unmerged exits, 2+2 = 4 gives 60. NCHS4B works the same
                    // way with slot Length/4, and other models put every exit at mid-height.
                    if (tconPoint.UnionPoint)//识别合并后生成的点
                    {
                        if (unit.Model == "NCHS8B")
                        {
                            roundCenter.Y += unit.Length / 8 * ((index + 1) * 2 + index1) - unit.Length / 8;
                        }
                        else if (unit.Model == "NCHS4B")
                        {
                            roundCenter.Y += unit.Length / 4 * ((index + 1) * 2 + index1) - unit.Length / 4;
                        }
                        else
                        {
                            roundCenter.Y += unit.Length / 2;
                        }

                        ++index;
                        // The extra ++i skips the next numEn entry, treating it as the other half
                        // that this merged point already covers.
                        ++i;
                    }
                    else
                    {
                        // An unmerged exit is centred in the next free slot n = index1 + 2*index.
                        // For NCHS8B with Length 160 this gives 20*(n+1) - 10, so slots 0, 1 and 2
                        // give 10, 30 and 50.
                        if (unit.Model == "NCHS8B")
                        {
                            roundCenter.Y += unit.Length / 8 * (index1 + 1 + 2 * index) - unit.Length / 16;
                        }
                        else if (unit.Model == "NCHS4B")
                        {
                            roundCenter.Y += unit.Length / 4 * (index1 + 1 + 2 * index) - unit.Length / 8;
                        }
                        else
                        {
                            roundCenter.Y += unit.Length / 2;
                        }

                        ++index1;
                    }
                    // headPoint is set before the selected check and the line update, so both use
                    // the new position.
                    tconPoint.headPoint = roundCenter;

                    //对已选相关联对象进行操作
                    if (tconPoint.isSelected)
                    {
                        // As with the entrance, the shared correspUnit's tailPoint follows a
                        // selected exit.
                        correspUnit.tailPoint = roundCenter;
                    }
                    //所有关联的连接管进行更改
                    RelocationModeConvertRelatedConnectPoints(unit, tconPoint, floor, project);
                }
            }
        }

        #endregion
    }
}
