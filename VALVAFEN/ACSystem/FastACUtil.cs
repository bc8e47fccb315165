/*
 * Supports quick selection: it builds indoor, outdoor and branch units straight from a package
 * (Resolution), and hands load-system and link-building work to ACSysMag and DrawConnectLines. Its
 * room and package lists are ACSysMag's static lists, so a change made through either class is
 * seen by both. Each Fast*Sort method finds one entry in the package by name, builds a unit, gives
 * it connection points and a number, and adds it to the room or floor. Each returns true on
 * success, and false when the list is null, no name matches, or an exception is logged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using IxdaRa;
using VALVAFEN.Room;
using VALVAFEN.Project;
using VALVAFEN.Common;
using VALVAFEN.ModelView;

namespace VALVAFEN.ACSystem
{
    /// <summary>
    /// 快速选型：按房间清单自动生成室内机、室外机和分歧管（不经过画图拖放），
    /// 负荷系统的整理与图形化选型共用ACSysMag
    /// </summary>
    public class FastACUtil
    {
        /// <summary>
        /// 负荷房间列表（与ACSysMag共用）
        /// </summary>
        public static List<BurthenRoom> acRoomList
        {
            // Has no backing field: the getter returns ACSysMag's list reference, so adding or
            // removing rooms here changes ACSysMag's data.
            get { return ACSysMag.acRoomList; }
        }

        /// <summary>
        /// 套餐列表（与ACSysMag共用）
        /// </summary>
        public static List<Resolution> acGroupList
        {
            get { return ACSysMag.acGroupList; }
            // Assigning here replaces ACSysMag.acGroupList for all callers of either class.
            set { ACSysMag.acGroupList = value; }
        }

        /// <summary>
        /// 根据系统编号设置工程的负荷系统
        /// </summary>
        public static List<BurthenSystem> SetBurthenSystem(ProjectInfo project)
        {
            return ACSysMag.SetBurthenSystem(project);
        }

        /// <summary>
        /// 获取系统的落差
        /// </summary>
        public static void GetLinkSystemRelatedFall(ProjectInfo project, string systemNum, LinkSystem linkSystem)
        {
            ACSysMag.GetLinkSystemRelatedFall(project, systemNum, linkSystem);
        }

        /// <summary>
        /// 构建整个系统的连接结构（室外机-分歧管-室内机）
        /// </summary>
        public static void FastBuildWholeLinkSystem(ProjectInfo project, ModelSystem system, ref LinkSystem linkSystem)
        {
            // Whatever BuildWholeLinkSystem stores in this local pipeSystem is not returned;
            // results reach the caller through linkSystem and the objects passed in.
            PipeSystem pipeSystem = new PipeSystem();
            DrawConnectLines.BuildWholeLinkSystem(project, system, ref linkSystem, ref pipeSystem);
        }

        /// <summary>
        /// 在房间中加入指定子系列的室内机
        /// </summary>
        /// <param name="group">套餐</param>
        /// <param name="subSerial">内机子系列名称</param>
        /// <param name="systemNum">系统编号</param>
        public static bool FastGetIndoorSort(Resolution group, string subSerial, string systemNum, ProjectInfo project, Floor floor, RoomUnit room)
        {
            try
            {
                // Vertical spacing between stacked indoor units, and between the room's top edge
                // and the first unit.
                int gapY = 12;
                if (group.IndoorSorts != null)
                {
                    foreach (IndoorSerial indoorSort in group.IndoorSorts)
                    {
                        // Only the first matching sub-series is used, and the method returns true
                        // after it even when sCount is 0.
                        if (indoorSort.SubSerial == subSerial)
                        {
                            int sCount = FastRoomUtil.FastGetACCount(project, room, indoorSort);
                            for (int i = 0; i < sCount; i++)
                            {
                                IDACUnit unit = new IDACUnit();
                                unit.IDACUnitId = Guid.NewGuid();
                                unit.ID = indoorSort.ID;
                                unit.Serial = indoorSort.Serial;
                                unit.SubSerial = indoorSort.SubSerial;
                                unit.SubSerialEN = indoorSort.SubSerialEN;
                                unit.ImgName = indoorSort.ImgName;
                                unit.Generation = indoorSort.Generation;
                                unit.Level = group.Level;
                                //依次排在房间中
                                unit.Origin = new Point(room.Origin.X + 7, room.Origin.Y + gapY + (unit.Length + gapY) * room.IDACUnitList.Count);
                                // IDACUnitList.Count is read before the Add below, so each unit's
                                // slot equals its index. For example, with gapY 12 and a unit
                                // Length of 60, the third unit (Count 2) sits 12 + 72*2 = 156
                                // below the room origin, and the room length becomes 12 + 72*3 =
                                // 228.
                                room.lengthA = gapY + (unit.Length + gapY) * (room.IDACUnitList.Count + 1); //房间的动态长度
                                // True only when the serial is exactly "NewWind" (the comparison
                                // is case-sensitive).
                                unit.IsWindIDUS = indoorSort.Serial == "NewWind" ? true : false;
                                unit.floorNum = room.FloorNum;
                                // Called after Origin is set, so it sees the unit's final position
                                // in the room.
                                DrawConnectLines.GetIDACConnectPoints(ref unit, room); //获得出管的端点
                                // Numbers start at 1 within each room: the count before the Add
                                // plus one, so the first unit is 1.
                                unit.Num = room.IDACUnitList.Count + 1;
                                unit.SystemNum = systemNum; //系统编号
                                room.IDACUnitList.Add(unit);

                                // Each unit also gets a view object in the room's ListViewIDUS,
                                // kept alongside IDACUnitList.
                                View_IDUS viewIDU = new View_IDUS(unit, project, floor, room);
                                room.ListViewIDUS.Add(viewIDU);
                            }
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure, any units already added during this call stay in the room, and the
                // method returns false.
                Logger.Write("快速选型FastACUtil中,创建室内机有问题,FastGetIndoorSort()." + ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// 为系统加入指定系列的室外机
        /// </summary>
        /// <param name="group">套餐</param>
        /// <param name="serial">系列名称</param>
        /// <param name="systemNum">系统编号</param>
        public static bool FastGetOutdoorSort(Resolution group, string serial, string systemNum, Floor floor)
        {
            try
            {
                // A null OutdoorSorts list and an unmatched serial both return false without
                // logging anything.
                if (group.OutdoorSorts != null)
                {
                    foreach (OutdoorSerial outdoorSort in group.OutdoorSorts)
                    {
                        if (outdoorSort.Serial == serial)
                        {
                            ODACUnit unit = new ODACUnit();
                            unit.ID = outdoorSort.ID;
                            unit.Serial = outdoorSort.Serial;
                            unit.SubSerial = outdoorSort.SubSerial;
                            unit.ImgName = outdoorSort.ImgName;
                            unit.Generation = outdoorSort.Generation;
                            unit.Level = group.Level;
                            // Fixed position: every new outdoor unit is placed at (100,100).
                            unit.Origin = new Point(100, 100);
                            // 编号取最大编号加1
                            int maxNum = 0;
                            // Using the maximum plus one keeps numbers unique among this floor's
                            // outdoor units, whatever their system. With units numbered 1 and 3,
                            // the new unit gets 4; an empty list gives 1.
                            foreach (ODACUnit item in floor.ODACUnitList)
                            {
                                if (maxNum < item.Num)
                                {
                                    maxNum = item.Num;
                                }
                            }
                            unit.Num = maxNum + 1;
                            unit.SystemNum = systemNum;
                            unit.floorNum = floor.Num;
                            unit.FloorId = floor.FloorId;
                            DrawConnectLines.GetODACConnectPoints(ref unit);
                            unit.IsOnTheInside = false;
                            floor.ODACUnitList.Add(unit);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("快速选型FastACUtil中,创建室外机有问题,FastGetOutdoorSort()." + ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// 为系统加入指定类型的分歧管
        /// </summary>
        /// <param name="group">套餐</param>
        /// <param name="sort">分歧管类型</param>
        /// <param name="systemNum">系统编号</param>
        public static bool FastGetBranchSort(Resolution group, string sort, string systemNum, Floor floor)
        {
            try
            {
                if (group.BranchSorts != null)
                {
                    foreach (BranchSort branchSort in group.BranchSorts)
                    {
                        if (branchSort.Sort == sort)
                        {
                            BranchUnit unit = new BranchUnit();
                            unit.ID = branchSort.ID;
                            unit.Sort = branchSort.Sort;
                            // Unlike the indoor and outdoor methods, Generation comes from the
                            // package, not from the matched entry.
                            unit.Generation = group.Generation;
                            unit.Level = group.Level;
                            unit.ImageName = branchSort.ImgName;
                            // Placed at (480,100), to the right of new outdoor units at (100,100).
                            unit.Origin = new Point(480, 100);
                            unit.floorNum = floor.Num;
                            // Passes null as the second argument, where the indoor case passes the
                            // room.
                            DrawConnectLines.GetBranchConnectPoints(ref unit, null);
                            unit.IsOnTheInside = false;
                            // 编号取最大编号加1
                            int maxNum = 0;
                            // Uses the same maximum-plus-one numbering across all branches on the
                            // floor, regardless of system.
                            foreach (BranchUnit item in floor.BranchUnitList)
                            {
                                if (maxNum < item.Num)
                                {
                                    maxNum = item.Num;
                                }
                            }
                            unit.Num = maxNum + 1;
                            // For example, FloorName "F1" and Num 3 give "F1_Branch3".
                            unit.BranchFlag = floor.FloorName + "_Branch" + unit.Num.ToString();
                            unit.SystemNum = systemNum;
                            floor.BranchUnitList.Add(unit);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("快速选型FastACUtil中,创建分歧管有问题,FastGetBranchSort()." + ex.ToString());
            }
            return false;
        }
    }
}
