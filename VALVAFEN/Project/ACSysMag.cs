/*
 * Builds the list of air-conditioning systems for a project from its floors, rooms and placed
 * outdoor, indoor and branch units, and works out each system's longest pipe run and largest
 * height difference. SetBurthenSystem drives the process. It groups units by system number and
 * gets distance and fall figures from AddSystem, which calls GetSysMaxLength (with its recursive
 * CaculateMaxLength walk) and GetSysMaxFall (with its floor-height sums). It then drops incomplete
 * systems. The static acGroupList and acRoomList must be filled before that call, and rooms taken
 * from acRoomList are changed in place. Most methods log exceptions through Common.Logger.Write
 * instead of throwing, and return null, false or -1, or leave a ref value untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using VALVAFEN.Room;
using IxdaRa;
using VALVAFEN.ACSystem;
using System.Windows.Forms;
using ReserveInfo;

namespace VALVAFEN.Project
{
    /// <summary>
    /// Holds only static members, so all callers in the process share acGroupList and acRoomList
    /// and the results written through them.
    /// </summary>
    public class ACSysMag
    {
        /// <summary>
        /// Selection results searched by GetOutdoorSerial and GetIndoorSerial. The first
        /// OutdoorSorts or IndoorSorts entry whose ID, Serial and SubSerial all equal the unit's is
        /// used, so the order across resolutions matters. If the list is empty, every lookup
        /// returns null, and SetBurthenSystem then drops every system for lacking an outdoor kind.
        /// </summary>
        public static List<Resolution> acGroupList = new List<Resolution>();
        /// <summary>
        /// Rooms that are matched to indoor units by RoomNum and FloorNum. SetBurthenSystem writes
        /// IndoorSerial and rawIndoorNum onto these objects and puts the same instances into each
        /// system's Rooms, so a room missing here never joins a system.
        /// </summary>
        public static List<BurthenRoom> acRoomList = new List<BurthenRoom>();

        /// <summary>
        ///  根据输入的系统编号列表与选型列表,设置工程空调系统的相关参数。
        /// </summary>
        /// <param name="project">ProjectInfo 项目类</param>
        public static List<BurthenSystem> SetBurthenSystem(ProjectInfo project)
        {
            try
            {
                List<BurthenSystem> systems = new List<BurthenSystem>();
                BurthenSystem system = null;
                ODACUnit tmpODAC = null;
                foreach (Floor tmpFloor in project.AllFloor)//循环楼层
                {
                    // Cleared at the start of each floor. IsExistSystemInList overwrites it on
                    // every lookup anyway, so this only drops the previous floor's system.
                    system = null;
                    foreach (ODACUnit ODAC in tmpFloor.ODACUnitList)
                    {
                        tmpODAC = ODAC;
                        // An outdoor unit whose system already exists refreshes its kind,
                        // generation, length and fall; the last unit found decides them.
                        if (IsExistSystemInList(tmpODAC.SystemNum, systems, ref system))
                        {
                            system.OutdoorKind = GetOutdoorSerial(tmpODAC);
                            system.Generation = tmpODAC.Generation.ToString();
                            // AddSystem is called here only to compute distance and fall for this
                            // unit; the system it builds is discarded. Its side effect of storing
                            // computed values on the unit still happens. If it fails it returns
                            // null, and the existing distance and fall are kept.
                            BurthenSystem odacSystem = AddSystem(tmpODAC, project, tmpODAC.Generation.ToString());
                            if (odacSystem != null)
                            {
                                system.MaxDistance = odacSystem.MaxDistance;
                                system.MaxFall = odacSystem.MaxFall;
                            }
                        }
                        else
                        {
                            // A new system takes its number, outdoor kind, generation, distance
                            // and fall from this first outdoor unit.
                            system = AddSystem(tmpODAC, project,tmpODAC.Generation.ToString());
                            systems.Add(system);
                        }
                    }

                    // Rooms are handled after the floor-level outdoor units of the same floor. An
                    // outdoor unit in a room whose system number is already known only refreshes
                    // that system, in the same way as the block above.
                    foreach (RoomUnit room in tmpFloor.AllRoomUnit)//循环功能房间
                    {
                        //外机
                        foreach (ODACUnit ODAC in room.ODACUnitList)
                        {
                            tmpODAC = ODAC;
                            if (IsExistSystemInList(tmpODAC.SystemNum, systems, ref system))
                            {
                                system.OutdoorKind = GetOutdoorSerial(tmpODAC);
                                system.Generation = tmpODAC.Generation.ToString();
                                BurthenSystem odacSystem = AddSystem(tmpODAC, project, tmpODAC.Generation.ToString());
                                if (odacSystem != null)
                                {
                                    system.MaxDistance = odacSystem.MaxDistance;
                                    system.MaxFall = odacSystem.MaxFall;
                                }
                            }
                            else
                            {
                                system = AddSystem(tmpODAC, project,tmpODAC.Generation.ToString());
                                systems.Add(system);
                            }
                        }
                        //内机
                        for (int i = 0; i < room.IDACUnitList.Count; i++)
                        {
                            // Indoor units without a system number never join any system, and they
                            // are not counted below.
                            if (room.IDACUnitList[i].SystemNum == null)//未选系统跳出
                            {
                                continue;
                            }

                            // The existing system may have been created by an outdoor unit or by
                            // an earlier indoor unit; either way this room is attached to it.
                            if (IsExistSystemInList(room.IDACUnitList[i].SystemNum, systems, ref system))
                            {
                                // Counts the units in this room that carry the system's number.
                                // For example, with three units in a room, two of them on system
                                // A, the count is 2 for each of those two.
                                int indoorsnum = 0;
                                foreach (IDACUnit tmp in room.IDACUnitList)
                                {
                                    if (tmp.SystemNum == system.AcSystemNum)
                                    {
                                        indoorsnum++;
                                    }
                                }
                                foreach (BurthenRoom tmpRoom in acRoomList)
                                {
                                    if (tmpRoom.RoomNum == room.Num && tmpRoom.FloorNum == room.FloorNum)
                                    {
                                        // Every indoor unit in the room that has a system number
                                        // writes both fields on the same shared room object. The
                                        // last such unit in IDACUnitList therefore decides
                                        // IndoorSerial and rawIndoorNum, whatever its system. A
                                        // failed serial lookup stores null.
                                        tmpRoom.IndoorSerial = GetIndoorSerial(room.IDACUnitList[i]);
                                        tmpRoom.rawIndoorNum = indoorsnum;
                                        if (system.Rooms == null)
                                        {
                                            system.Rooms = new List<BurthenRoom>();
                                        }
                                        // Several units of one system in the same room would
                                        // otherwise add the same room object more than once.
                                        if (!system.Rooms.Contains(tmpRoom))
                                        {
                                            system.Rooms.Add(tmpRoom);
                                        }
                                        // Only the first room in acRoomList with a matching number
                                        // and floor is used.
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // A system first seen through an indoor unit has no OutdoorKind
                                // yet. A matching outdoor unit met later in the walk fills it in;
                                // if none is met, the cleanup below drops the system without any
                                // message.
                                system = new BurthenSystem();
                                system.AcSystemNum = room.IDACUnitList[i].SystemNum;

                                int indoorsnum = 0;
                                foreach (IDACUnit tmp in room.IDACUnitList)
                                {
                                    if (tmp.SystemNum == system.AcSystemNum)
                                    {
                                        indoorsnum++;
                                    }
                                }

                                foreach (BurthenRoom tmpRoom in acRoomList)
                                {
                                    if (tmpRoom.RoomNum == room.Num && tmpRoom.FloorNum == room.FloorNum)
                                    {
                                        tmpRoom.IndoorSerial = GetIndoorSerial(room.IDACUnitList[i]);
                                        tmpRoom.rawIndoorNum = indoorsnum;
                                        if (system.Rooms == null)
                                        {
                                            system.Rooms = new List<BurthenRoom>();
                                        }
                                        // A freshly created system has no rooms yet, so no
                                        // duplicate check is needed.
                                        system.Rooms.Add(tmpRoom);
                                        break;
                                    }
                                }


                                // The system is added even when no room in acRoomList matched,
                                // which leaves Rooms null for the cleanup to report.
                                systems.Add(system);
                            }
                        }
                    }
                }

                // Cleanup pass. i is stepped back after each RemoveAt so that the element sliding
                // into slot i is checked as well. Systems without an outdoor kind are removed
                // silently. Systems without rooms, or with any room whose Use is blank, are
                // recorded in BurthenCalc.AllSelectorError and BurthenCalc.systemNumList before
                // removal.
                for (int i = 0; i < systems.Count; i++)
                {
                    // OutdoorKind is null either when no outdoor unit carried the number or when
                    // GetOutdoorSerial found no match in acGroupList.
                    if (systems[i].OutdoorKind == null)
                    {
                        systems.RemoveAt(i);
                        i--;
                    }
                    else if (systems[i].Rooms == null)
                    {
                        string error = "系统(" + systems[i].AcSystemNum + "):没有指明系统包括哪些房间";
                        BurthenCalc.AllSelectorError.Add(error);
                        BurthenCalc.systemNumList.Add(systems[i].AcSystemNum);
                        systems.RemoveAt(i);
                        i--;
                    }
                    else
                    {
                        // The break right after RemoveAt leaves this foreach at once, so the
                        // removed system's room list is not enumerated any further.
                        foreach (BurthenRoom tmpRoom in systems[i].Rooms)
                        {
                            if (String.IsNullOrWhiteSpace(tmpRoom.Use))
                            {
                                string error = "系统(" + systems[i].AcSystemNum + "):没有指明系统全部房间的类型";
                                BurthenCalc.AllSelectorError.Add(error);
                                BurthenCalc.systemNumList.Add(systems[i].AcSystemNum);
                                systems.RemoveAt(i);
                                i--;
                                break;
                            }
                        }
                    }
                }


                return systems;
            }
            catch (Exception ex)
            {
                Common.Logger.Write("ACSysMag设置系统空调负荷时出现问题,SetBurthenSystem()." + ex.ToString());
                // Any exception anywhere in the walk yields null rather than a partial list.
                return null;
            }
        }

        /// <summary>
        /// 判断系统是否在已有列表中
        /// </summary>
        /// <param name="AcSystemNum">系统号</param>
        /// <param name="AllSystem">已有系统列表</param>
        /// <param name="system">空调系统</param>
        /// <returns>存在返回true,反之返回false</returns>
        private static bool IsExistSystemInList(string AcSystemNum, List<BurthenSystem> AllSystem, ref BurthenSystem system)
        {
            try
            {
                // Cleared first so a miss never leaves the caller holding the previous system. The
                // first system with an equal number is returned, and a null number matches a
                // system whose number is also null.
                system = null;
                foreach (BurthenSystem tmpSys in AllSystem)
                {
                    if (tmpSys.AcSystemNum == AcSystemNum)
                    {
                        system = tmpSys;
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Common.Logger.Write("ACSysMag判断系统是否在已有列表中时出现问题,IsExistSystemInList()." + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 当没有发现相同系统时,增添一个系统
        /// </summary>
        /// <param name="ODAC"></param>
        /// <returns></returns>
        private static BurthenSystem AddSystem(ODACUnit ODAC, ProjectInfo project,string strGeneration)
        {
            try
            {
                // Builds a system for one outdoor unit. When isSetHeight or isSetlength is false,
                // the computed fall or length is written back onto the unit, and the system then
                // copies its figures from the unit. Values set by the user are kept unchanged.
                BurthenSystem system = new BurthenSystem();
                system.OutdoorKind = GetOutdoorSerial(ODAC);
                system.AcSystemNum = ODAC.SystemNum;
                if (!ODAC.isSetHeight)
                {
                    // Starts at 0. That value is stored if the calculation fails, because the
                    // callee logs the error and leaves the ref untouched.
                    float tmpMaxFall = 0;
                    GetSysMaxFall(ODAC, project, ref tmpMaxFall);
                    ODAC.HighToIDAC = tmpMaxFall;
                }
                if (!ODAC.isSetlength)
                {
                    // Same pattern as the fall: 0 remains when GetSysMaxLength fails or finds no
                    // valid outlet.
                    float tmpMaxLength = 0;
                    GetSysMaxLength(ODAC, project, ref tmpMaxLength);
                    ODAC.LengthToFarIDAC = tmpMaxLength;
                }
                system.MaxDistance = ODAC.LengthToFarIDAC;
                system.MaxFall = ODAC.HighToIDAC;
                system.Generation = strGeneration;
                return system;
            }
            catch (Exception ex)
            {
                Common.Logger.Write("ACSysMag增添空调系统时出现问题,AddSystem()." + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 从选型结果列表中得到外机系列
        /// </summary>
        /// <param name="ODAC">一个系统下的一个室外机元件</param>
        /// <returns></returns>
        private static OutdoorSerial GetOutdoorSerial(ODACUnit ODAC)
        {
            // Returns the first match across all resolutions in list order, or null when there is
            // no match or the list is null.
            if (acGroupList != null)
            {
                foreach (IxdaRa.Resolution resol in acGroupList)
                {
                    foreach (OutdoorSerial odacResult in resol.OutdoorSorts)
                    {
                        if (odacResult.ID == ODAC.ID && odacResult.Serial == ODAC.Serial && odacResult.SubSerial == ODAC.SubSerial)
                        {
                            return odacResult;
                        }
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// 得到内机系列
        /// </summary>
        /// <param name="IDAC">一个系统下的一个室内机元件</param>
        /// <returns></returns>
        private static IndoorSerial GetIndoorSerial(IDACUnit IDAC)
        {
            // Same search as GetOutdoorSerial, but over IndoorSorts and matched against the indoor
            // unit.
            if (acGroupList != null)
            {
                foreach (IxdaRa.Resolution resol in acGroupList)
                {
                    foreach (IndoorSerial idacResult in resol.IndoorSorts)
                    {
                        if (idacResult.ID == IDAC.ID && idacResult.Serial == IDAC.Serial && idacResult.SubSerial == IDAC.SubSerial)
                        {
                            return idacResult;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 根据当前系统,获取当前系统的最大管长
        /// </summary>
        /// <param name="odac">当前系统的室外机</param>
        /// <param name="project">项目类</param>
        /// <param name="MaxDistance">获取到的最大管长(米)</param>
        public static void GetSysMaxLength(ODACUnit odac, ProjectInfo project, ref float MaxDistance)
        {
            try
            {
                string systemNum = odac.SystemNum;
                int floorNum = odac.floorNum;

                //获取当前系统涉及的所有楼层列表
                List<int> floorNumList = new List<int>();
                // The list starts with the outdoor unit's own floor, and GetInFloorNum appends the
                // system's other floors. CaculateMaxLength receives the list unchanged.
                floorNumList.Add(floorNum);
                GetInFloorNum(project, systemNum, ref floorNumList);

                // Longest run found so far, in plan units. It stays 0 when the outdoor unit has no
                // usable connection point.
                int curTotalLength = 0;
                int tmplen = 0;
                int tmpWidth = 0;
                int tmpHeight = 0;
                Point headPoint = new Point();
                Point tailPoint = new Point();
                //比较最长管长
                foreach (ConnectPoint conPoint in odac.connectPointList)
                {
                    // Only matched connection points with both ends placed count. Each segment's
                    // length is its horizontal plus its vertical offset: head (10,20) and tail
                    // (40,5) give 30 + 15 = 45 plan units.
                    if (conPoint.isMatch && !conPoint.headPoint.IsEmpty && conPoint.tailUnit != null && !conPoint.tailUnit.tailPoint.IsEmpty)
                    {
                        headPoint = conPoint.headPoint;
                        tailPoint = conPoint.tailUnit.tailPoint;

                        tmpWidth = headPoint.X - tailPoint.X;
                        if (tmpWidth < 0)
                        {
                            tmpWidth *= -1;
                        }

                        tmpHeight = headPoint.Y - tailPoint.Y;
                        if (tmpHeight < 0)
                        {
                            tmpHeight *= -1;
                        }

                        tmplen = tmpWidth + tmpHeight;

                        // CaculateMaxLength extends tmplen by the longest downstream path from
                        // this pipe's tail, so tmplen becomes the full run from the outdoor unit
                        // through this outlet.
                        CaculateMaxLength(ref tmplen, conPoint, conPoint.tailUnit, project, systemNum, floorNum, floorNumList);

                        // Keeps the longest of the runs through all the outdoor unit's outlets.
                        if (curTotalLength < tmplen)
                        {
                            curTotalLength = tmplen;
                        }
                    }
                }

                //设置最长管长
                MaxDistance = CalcUtil.ConversionPlainToM(curTotalLength);
            }
            catch (Exception ex)
            {
                // On failure MaxDistance keeps the value the caller passed in.
                Common.Logger.Write("ACSysMag获取系统最大管长时出现问题,GetSysMaxLength()." + ex.ToString());
            }
        }

        /// <summary>
        /// 递归计算最大管长
        /// </summary>
        /// <param name="curLength">当前系统的最大管长</param>
        /// <param name="conPoint">当前相对应的单元</param>
        /// <param name="project">项目类</param>
        /// <param name="systemNum">当前系统</param>
        private static void CaculateMaxLength(ref int curLength, ConnectPoint conPoint, CorrespondUnit correspUnit, ProjectInfo project, string systemNum, int floorNum, List<int> floorNumList)
        {
            try
            {
                // curLength enters as the path length up to correspUnit's tail point and leaves
                // raised to the longest path found beyond it. A null point or unit ends the path
                // with curLength unchanged.
                if (conPoint == null || correspUnit == null)
                {
                    return;
                }
                // Longest outlet total at this level of the walk. It is shared by the floor-level
                // and room-level branch scans below.
                int curTotalLength = 0;
                int tmplen = 0;
                int tmpWidth = 0;
                int tmpHeight = 0;
                Point headPoint = new Point();
                Point tailPoint = new Point();

                foreach (Floor tmpfloor in project.AllFloor)
                {
                    // Only the floor passed in, which is the outdoor unit's floor, is searched.
                    // Branches are looked for only when the unit just reached also lies on that
                    // floor.
                    if (tmpfloor.Num != floorNum)
                    {
                        continue;
                    }


                    // Becomes true when any branch continues the path or when an indoor unit of
                    // the system is found on the floor.
                    bool isExist = false;

                    //分支器
                    if (tmpfloor.Num == correspUnit.floorNum)
                    {
                        foreach (BranchUnit branchUnit in tmpfloor.BranchUnitList)
                        {
                            // A branch continues the path when it carries this system and IsChoose
                            // accepts the tail point of the pipe just followed.
                            if (branchUnit.SystemNum == null || branchUnit.SystemNum != systemNum || !branchUnit.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                            {
                                continue;
                            }

                            foreach (ConnectPoint tmpConPoint in branchUnit.connectPointList)
                            {
                                // Skips the point at the same Position as the incoming unit, so
                                // the walk does not go back up the pipe it arrived on. Also skips
                                // any point without a placed, matched pipe.
                                if (tmpConPoint.Position == correspUnit.Position || !tmpConPoint.isMatch || tmpConPoint.headPoint.IsEmpty || tmpConPoint.tailUnit == null || tmpConPoint.tailUnit.tailPoint.IsEmpty)
                                {
                                    continue;
                                }
                                isExist = true;

                                headPoint = tmpConPoint.headPoint;
                                tailPoint = tmpConPoint.tailUnit.tailPoint;

                                tmpWidth = headPoint.X - tailPoint.X;
                                if (tmpWidth < 0)
                                {
                                    tmpWidth *= -1;
                                }

                                tmpHeight = headPoint.Y - tailPoint.Y;
                                if (tmpHeight < 0)
                                {
                                    tmpHeight *= -1;
                                }

                                tmplen = tmpWidth + tmpHeight;
                                // The length to this outlet's tail is the segment's horizontal
                                // plus vertical offset added to the length so far. For example,
                                // 120 so far plus a segment 40 across and 25 down gives 185.
                                tmplen += curLength;

                                // Recursion follows the pipe to the next branch. A path ends only
                                // where a tail lands on no further branch of the system, so the
                                // pipe layout must not loop back on itself.
                                CaculateMaxLength(ref tmplen, tmpConPoint, tmpConPoint.tailUnit, project, systemNum, floorNum, floorNumList);

                                if (curTotalLength < tmplen)
                                {
                                    curTotalLength = tmplen;
                                }

                                if (branchUnit.floorNum != floorNum)
                                {
                                    if (branchUnit.floorNum > floorNum)
                                    {
                                        tmplen += GetConnectedFloorHeight(branchUnit.floorNum, floorNum, project);
                                    }
                                    else if (branchUnit.floorNum < floorNum)
                                    {
                                        tmplen += GetConnectedFloorHeight(floorNum, branchUnit.floorNum, project);
                                    }
                                }

                            }
                        }

                        //设置最长管长
                        if (curLength < curTotalLength)
                        {
                            // curLength is raised before the room-level branches are scanned, so
                            // their paths start from the longest floor-level path rather than from
                            // the incoming length.
                            curLength = curTotalLength;
                        }
                        //功能房间
                        foreach (RoomUnit room in tmpfloor.AllRoomUnit)
                        {
                            // Room-level branches are handled the same way as floor-level ones.
                            // curTotalLength carries over, so the maximum covers both kinds.
                            foreach (BranchUnit branchUnit in room.BranchUnitList)
                            {
                                if (branchUnit.SystemNum == null || branchUnit.SystemNum != systemNum || !branchUnit.IsChoose(correspUnit.tailPoint.X, correspUnit.tailPoint.Y))
                                {
                                    continue;
                                }

                                foreach (ConnectPoint tmpConPoint in branchUnit.connectPointList)
                                {
                                    if (tmpConPoint.Position == correspUnit.Position || !tmpConPoint.isMatch || tmpConPoint.headPoint.IsEmpty || tmpConPoint.tailUnit == null || tmpConPoint.tailUnit.tailPoint.IsEmpty)
                                    {
                                        continue;
                                    }
                                    isExist = true;

                                    headPoint = tmpConPoint.headPoint;
                                    tailPoint = tmpConPoint.tailUnit.tailPoint;

                                    tmpWidth = headPoint.X - tailPoint.X;
                                    if (tmpWidth < 0)
                                    {
                                        tmpWidth *= -1;
                                    }

                                    tmpHeight = headPoint.Y - tailPoint.Y;
                                    if (tmpHeight < 0)
                                    {
                                        tmpHeight *= -1;
                                    }

                                    tmplen = tmpWidth + tmpHeight;
                                    tmplen += curLength;

                                    CaculateMaxLength(ref tmplen, tmpConPoint, tmpConPoint.tailUnit, project, systemNum, floorNum, floorNumList);

                                    if (curTotalLength < tmplen)
                                    {
                                        curTotalLength = tmplen;
                                    }

                                    if (branchUnit.floorNum != floorNum)
                                    {
                                        if (branchUnit.floorNum > floorNum)
                                        {
                                            tmplen += GetConnectedFloorHeight(branchUnit.floorNum, floorNum, project);
                                        }
                                        else if (branchUnit.floorNum < floorNum)
                                        {
                                            tmplen += GetConnectedFloorHeight(floorNum, branchUnit.floorNum, project);
                                        }
                                    }
                                }

                                //设置最长管长

                                if (curLength < curTotalLength)
                                {
                                    curLength = curTotalLength;
                                }
                            }
                        }
                    }

                    //遍历到内机单元的时候,找到系统为该系统,结束
                    if (!isExist)
                    {
                        //功能房间
                        foreach (RoomUnit room in tmpfloor.AllRoomUnit)
                        {
                            // A path whose last pipe meets no branch ends here. The scan only
                            // checks whether an indoor unit of the system sits on this floor.
                            foreach (IDACUnit idac in room.IDACUnitList)
                            {
                                if (idac.SystemNum == null)
                                {
                                    continue;
                                }
                                if (idac.SystemNum == systemNum)
                                {
                                    isExist = true;
                                    break;
                                }
                            }
                            if (isExist)
                            {
                                //软件暂时假设最大处于该层
                                if (tmpfloor.Num != floorNum)
                                {
                                    curLength = curLength + CalcUtil.ConversionMMToPlain(Convert.ToInt32(tmpfloor.floorHeight));
                                }
                                break;
                            }
                        }
                    }
                }
            }
            catch (StackOverflowException ex)
            {
                // The message, shown to the user as well as logged, says that connecting pipes
                // must not have zero length.
                MessageBox.Show("请注意: 连接管的长度不能为0.");
                Common.Logger.Write("ACSysMag计算最大管长时内存溢出,CaculateMaxLength()." + ex.ToString());
            }
            catch (Exception ex)
            {
                Common.Logger.Write("ACSysMag计算最大管长时出现问题,CaculateMaxLength()." + ex.ToString());
            }
        }

        /// <summary>
        ///  计算两层之间的高度
        /// </summary>
        /// <param name="floorNum1">当前楼层号</param>
        /// <param name="floorNum2">与之相连的楼层号 1在2前面</param>
        /// <param name="project">工程类</param>
        /// <returns></returns>
        private static int GetConnectedFloorHeight(int floorNum1, int floorNum2, ProjectInfo project)
        {
            try
            {
                float high = 0;
                foreach (Floor tmpFloor in project.AllFloor)
                {
                    // Sums the floors numbered from floorNum2 up to, but not including, floorNum1,
                    // so floorNum1 must be the higher number. Floors 1, 2 and 3 of 3000, 3200 and
                    // 3000 with (3, 1) give 6200 before ConversionMMToPlain. Reversed arguments
                    // give 0.
                    if (tmpFloor.Num < floorNum1 && tmpFloor.Num >= floorNum2)
                    {
                        high += tmpFloor.floorHeight;
                    }
                }
                // Convert.ToInt32 rounds the float sum to the nearest integer, with halves going
                // to the even value.
                return CalcUtil.ConversionMMToPlain(Convert.ToInt32(high));
            }
            catch (Exception ex)
            {
                Common.Logger.Write("ACSysMag获取系统间高度时出现问题,GetConnectedFloorHeight()." + ex.ToString());
                // -1 on failure, which a caller adding the result treats as a length.
                return -1;
            }
        }

        /// <summary>
        /// 根据当前系统,获取当前系统的最大高差
        /// </summary>
        /// <param name="odac">当前系统的室外机</param>
        /// <param name="project">项目类</param>
        /// <param name="MaxFall">获取到的最大高差(米)</param>
        public static void GetSysMaxFall(ODACUnit odac, ProjectInfo project, ref float MaxFall)
        {
            try
            {
                string systemNum = odac.SystemNum;//系统编号
                int floorNum = odac.floorNum;//当前楼层

                // The CaculateFloorsHeight call below first overwrites every floor's floorHeight
                // in the project with its tallest room wall. This changes the project for later
                // readers as well as for these sums.
                float curTotalFall = 0;//当前系统高差

                //计算每层高度
                CaculateFloorsHeight(project);

                List<int> floorNumList = new List<int>();//所在层数的集合
                floorNumList.Add(floorNum);//添加当前层数
                // The floor list is the outdoor floor plus every floor GetInFloorNum finds for the
                // system.
                GetInFloorNum(project, systemNum, ref floorNumList);

                // upFall sums floors from the outdoor floor up to the highest system floor, both
                // included. downFall sums only the floors strictly between the lowest system floor
                // and the outdoor floor. Both come back as plain sums; neither is negated.
                float upFall = GetSysMaxFall(true, floorNum, floorNumList, project);//向上为正
                float downFall = GetSysMaxFall(false, floorNum, floorNumList, project);//向下为负

                bool isExisted = false;//用来判断内机单元是否在当前层
                // isExisted starts false and is set only when an indoor unit of the system sits on
                // the outdoor floor.
                IsIDACInFloor(project, floorNum, systemNum, ref isExisted);
                // If the outdoor floor is the lowest system floor, upFall is used. If it lies
                // strictly between, or shares its floor with an indoor unit, the larger sum is
                // used; otherwise downFall. Example: floors 1 to 4 of 3000 each, outdoor on 2,
                // system floors {2, 4, 1} give upFall 9000, downFall 0, the middle case, and
                // MaxFall 9.
                if (floorNum == floorNumList.Min() && floorNum <= floorNumList.Max())//如果系统最低层为外机层
                {
                    curTotalFall = upFall;
                }
                else if ((floorNum > floorNumList.Min() && floorNum < floorNumList.Max()) || isExisted)
                {
                    //如果系统内机与外机呈Z字形，且外机在中间
                    if (upFall >= downFall)
                    {
                        curTotalFall = upFall;
                    }
                    else
                    {
                        curTotalFall = downFall;
                    }
                }
                else//如果外机层为系统最高层
                {
                    curTotalFall = downFall;
                }

                //设置最大高差
                MaxFall = curTotalFall / 1000;
            }
            catch (Exception ex)
            {
                Common.Logger.Write("ACSysMag获取最大系统高度时出现问题,GetSysMaxFall()." + ex.ToString());
            }
        }

        /// <summary>
        /// 判断内机单元在不在当前层中
        /// </summary>
        /// <param name="project"></param>
        /// <param name="floorNum"></param>
        /// <param name="systemNum"></param>
        /// <param name="isExited"></param>
        private static void IsIDACInFloor(ProjectInfo project, int floorNum, string systemNum, ref bool isExited)
        {
            try
            {
                // Never sets isExited to false, so the caller must start it false. Returns at the
                // first indoor unit of the system found on the given floor.
                foreach (Floor floor in project.AllFloor)
                {
                    if (floor.Num != floorNum)
                    {
                        continue;
                    }
                    else
                    {
                        foreach (RoomUnit roomUnit in floor.AllRoomUnit)
                        {
                            foreach (IDACUnit idac in roomUnit.IDACUnitList)
                            {
                                if (idac.SystemNum == systemNum)
                                {
                                    isExited = true;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Logger.Write("ACSysMag判断内机是否在系统对象中出现问题,IsIDACInFloor()." + ex.ToString());
            }
        }

        /// <summary>
        /// 当前层高
        /// </summary>
        /// <param name="project"></param>
        /// <param name="systemNum"></param>
        /// <returns></returns>
        public static float GetCurrFloorFall(ProjectInfo project, string systemNum, int floorNum)
        {
            try
            {
                // Returns the tallest WallHeight among rooms on floorNum that hold a branch,
                // outdoor or indoor unit of the system. Each room is tested in that order and
                // stops at its first hit.
                float high = 0;
                float tmpHigh = 0;
                foreach (Floor floor in project.AllFloor)
                {
                    if (floor.Num != floorNum)
                    {
                        continue;
                    }
                    else
                    {
                        bool isExist = false;
                        foreach (RoomUnit roomUnit in floor.AllRoomUnit)
                        {
                            isExist = false;

                            foreach (BranchUnit branchUnit in roomUnit.BranchUnitList)
                            {
                                if (branchUnit.SystemNum == systemNum)
                                {
                                    isExist = true;
                                    break;
                                }
                            }
                            if (!isExist)
                            {
                                foreach (ODACUnit odacUnit in roomUnit.ODACUnitList)
                                {
                                    if (odacUnit.SystemNum == systemNum)
                                    {
                                        isExist = true;
                                        break;
                                    }
                                }
                            }
                            if (!isExist)
                            {
                                foreach (IDACUnit idacUnit in roomUnit.IDACUnitList)
                                {
                                    if (idacUnit.SystemNum == systemNum)
                                    {
                                        isExist = true;
                                        break;
                                    }
                                }
                            }

                            if (isExist)
                            {
                                // A room counts once it has any unit of the system, whatever its
                                // kind.
                                tmpHigh = roomUnit.WallHeight;
                                if (high < tmpHigh)
                                {
                                    high = tmpHigh;
                                }
                            }
                        }
                    }
                }

                //防止内外机不在系统对象里面
                if (high == 0 && project.AllFloor.Count > 0)
                {
                    // Used when nothing matched or every match had zero wall height. It takes the
                    // first floor in AllFloor order; with no floors the result stays 0.
                    high = project.AllFloor[0].floorHeight;
                }

                return high;
            }
            catch (Exception ex)
            {
                Common.Logger.Write("ACSysMag获取当前系统层高时出现问题,GetCurrFloorFall()." + ex.ToString());
                // -1 on failure.
                return -1;
            }
        }


        /// <summary>
        /// 取得系统中一层中的最低点高度,最低功能房间与层高的差距
        /// </summary>
        /// <param name="project"></param>
        /// <param name="systemNum"></param>
        /// <returns></returns>
        private static float GetSysMinRoomFall(ProjectInfo project, string systemNum, Floor floor)
        {
            try
            {
                // Starts from the floor height and lowers it to the smallest WallHeight of any
                // room touching the system. A floor with no such room returns its own floorHeight.
                // The result is a height, not a difference; GetMaxIndoorsFall does the
                // subtraction.
                float curheight = floor.floorHeight;
                float high = 0;//功能房间高度
                bool isExist = false;
                foreach (RoomUnit roomUnit in floor.AllRoomUnit)
                {
                    isExist = false;

                    foreach (BranchUnit branchUnit in roomUnit.BranchUnitList)
                    {
                        if (branchUnit.SystemNum == systemNum)
                        {
                            isExist = true;
                            break;
                        }
                    }
                    if (!isExist)
                    {
                        foreach (ODACUnit odacUnit in roomUnit.ODACUnitList)
                        {
                            if (odacUnit.SystemNum == systemNum)
                            {
                                isExist = true;
                                break;
                            }
                        }
                    }
                    if (!isExist)
                    {
                        foreach (IDACUnit idacUnit in roomUnit.IDACUnitList)
                        {
                            if (idacUnit.SystemNum == systemNum)
                            {
                                isExist = true;
                                break;
                            }
                        }
                    }

                    if (isExist)
                    {
                        high = roomUnit.WallHeight;
                        // With walls of 2800 and 3000 on a 3200 floor, the result is 2800.
                        if (curheight > high)
                        {
                            curheight = high;
                        }
                    }
                }

                return curheight;
            }
            catch (Exception ex)
            {
                Common.Logger.Write("ACSysMag获取最矮房间高度时出现问题,GetSysMinRoomFall()." + ex.ToString());
                return -1;
            }
        }

        /// <summary>
        /// 计算从低层到项目高层,每层最高层高
        /// </summary>
        /// <param name="project"></param>
        private static void CaculateFloorsHeight(ProjectInfo project)
        {
            try
            {
                float height = 0;//最高层高
                float tmpHeight = 0;//比较值
                foreach (Floor floor in project.AllFloor)
                {
                    height = 0;
                    tmpHeight = 0;
                    foreach (RoomUnit room in floor.AllRoomUnit)
                    {
                        tmpHeight = room.WallHeight;
                        if (height < tmpHeight)
                        {
                            height = tmpHeight;
                        }
                    }

                    // A floor whose rooms all report zero wall height, or which has no rooms,
                    // keeps its old floorHeight. Otherwise the tallest wall replaces the old value
                    // even when it is lower.
                    if (height != 0)
                    {
                        floor.floorHeight = height;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Logger.Write("ACSysMag计算系统高度时出现问题,CaculateFloorsHeight()." + ex.ToString());
            }
        }

        /// <summary>
        /// 根据系统号获取该系统中所有涉及的楼层(包括部分楼层); 存在输出参数里
        /// </summary>
        /// <param name="project">工程类</param>
        /// <param name="systemNum">当前系统号</param>
        public static void GetInFloorNum(ProjectInfo project, string systemNum, ref List<int> floorNumList)
        {
            try
            {
                bool isExist = false;
                foreach (Floor floor in project.AllFloor)
                {
                    isExist = false;
                    //循环该层的分支器单元
                    foreach (BranchUnit branchUnit in floor.BranchUnitList)
                    {
                        // Floor numbers come from the unit's own floorNum, not floor.Num. A
                        // floor-level branch of the system skips the rooms of that floor entirely.
                        if (branchUnit.SystemNum == systemNum)
                        {
                            // Contains keeps the list free of duplicates, including the outdoor
                            // floor the caller added first.
                            if (!floorNumList.Contains(branchUnit.floorNum))
                            {
                                floorNumList.Add(branchUnit.floorNum);
                            }
                            isExist = true;
                            break;
                        }
                    }

                    if (isExist)//如果系统包括这层的分支器,再查下一层
                    {
                        continue;
                    }

                    //循环该层的功能房间
                    foreach (RoomUnit room in floor.AllRoomUnit)
                    {
                        //循环功能房间的分支器单元
                        foreach (BranchUnit branchUnit in room.BranchUnitList)
                        {
                            // Per room, one branch of the system is enough. Only rooms without one
                            // are searched for indoor units, and the first matching indoor unit
                            // adds its floor.
                            if (branchUnit.SystemNum == systemNum)
                            {
                                if (!floorNumList.Contains(branchUnit.floorNum))
                                {
                                    floorNumList.Add(branchUnit.floorNum);
                                }
                                isExist = true;
                                break;
                            }
                        }

                        if (isExist)//如果系统包括这个功能房间的分支器,查下个功能房间
                        {
                            continue;
                        }
                        else
                        {
                            //循环功能房间内的内机
                            foreach (IDACUnit IDAC in room.IDACUnitList)
                            {
                                if (IDAC.SystemNum == systemNum)
                                {
                                    if (!floorNumList.Contains(IDAC.floorNum))
                                    {
                                        floorNumList.Add(IDAC.floorNum);
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Logger.Write("ACSysMag获取系统编号时出现问题,GetInFloorNum()." + ex.ToString());
            }
        }

        /// <summary>
        /// 获取系统最大高差(向上为正)
        /// </summary>
        /// <param name="isUp"> isUp == false 向下的max fall isUp == true 向上的max fall</param>
        /// <returns></returns>
        private static float GetSysMaxFall(bool isUp, int floorNum, List<int> floorNumList, ProjectInfo project)
        {
            try
            {
                float fallHigh = 0;//当前系统高差

                if (floorNumList.Count == 0)//防止出现异常
                {
                    return fallHigh;
                }

                if (isUp)//计算向上层高总和
                {
                    foreach (Floor floor in project.AllFloor)
                    {
                        // The upward range includes both the outdoor floor and the top system
                        // floor: outdoor on 2 and top 4 gives floors 2, 3 and 4.
                        if (floor.Num >= floorNum && floor.Num <= floorNumList.Max())
                        {
                            fallHigh += floor.floorHeight;
                        }
                    }
                }
                else//计算向下层高总和
                {
                    foreach (Floor floor in project.AllFloor)
                    {
                        // The downward range excludes both the outdoor floor and the lowest system
                        // floor: outdoor on 4 and lowest 1 gives floors 2 and 3.
                        if (floor.Num < floorNum && floor.Num > floorNumList.Min())
                        {
                            fallHigh += floor.floorHeight;
                        }
                    }
                }

                return fallHigh;
            }
            catch (Exception ex)
            {
                Common.Logger.Write("ACSysMag获取系统累加系统高度时出现问题,GetSysMaxFall()." + ex.ToString());
                // -1 on failure; callers divide it by 1000 like any other result.
                return -1;
            }
        }

        /// <summary>
        /// 获取系统内部空调内机单元的高差之和
        /// </summary>
        /// <returns></returns>
        private static float GetMaxIndoorsFall(ProjectInfo project, string systemNum, List<int> floorNumList)
        {
            try
            {
                float fallHigh = 0;//当前系统高差

                if (floorNumList.Count == 0)//防止出现异常
                {
                    return fallHigh;
                }

                foreach (Floor floor in project.AllFloor)
                {
                    // Adds every floor from the lowest to the highest system floor inclusive. On
                    // the lowest floor it then subtracts that floor's lowest system room height,
                    // taken from GetSysMinRoomFall. Example: floors 1 to 3 of 3000 each, system
                    // floors {1, 3} and a lowest wall of 2800 on floor 1 give 9000 minus 2800,
                    // which is 6200.
                    if (floor.Num >= floorNumList.Min() && floor.Num <= floorNumList.Max())
                    {
                        fallHigh += floor.floorHeight;
                    }

                    if (floor.Num == floorNumList.Min())
                    {
                        fallHigh -= GetSysMinRoomFall(project, systemNum, floor);//计算内机离最低层高的高度
                    }
                }

                return fallHigh;
            }
            catch (Exception ex)
            {
                Common.Logger.Write("ACSysMag获取内机间高度差时出现问题,GetMaxIndoorsFall()." + ex.ToString());
                return -1;
            }
        }

        /// <summary>
        /// 获取空调系统用的参数
        /// </summary>
        /// <param name="project"></param>
        public static void GetLinkSystemRelatedFall(ProjectInfo project, string systemNum, LinkSystem linkSystem)
        {
            try
            {

                int floorNum = 1;//外机所在层
                // GetSystemNumInFloor falls back to 1 when no outdoor unit carries the number, and
                // gives -1 on failure; either value then seeds the floor list.
                floorNum = GetSystemNumInFloor(project, systemNum);

                List<int> floorNumList = new List<int>();
                floorNumList.Add(floorNum);//添加所在层数
                // This path does not run CaculateFloorsHeight, so it reads floorHeight as last
                // stored. Its figures depend on whether GetSysMaxFall for an outdoor unit already
                // rewrote the heights. All three results below are divided by 1000, as MaxFall is.
                GetInFloorNum(project, systemNum, ref floorNumList);

                //向上最大层高
                linkSystem.UpMaxFall = GetSysMaxFall(true, floorNum, floorNumList, project) / 1000;
                //向下最大层高
                linkSystem.DownMaxFall = GetSysMaxFall(false, floorNum, floorNumList, project) / 1000;
                //内机间最大高差
                linkSystem.MaxIndoorsFall = GetMaxIndoorsFall(project, systemNum, floorNumList) / 1000;
            }
            catch (Exception ex)
            {
                Common.Logger.Write("ACSysMag获取空调系统相关的高度参数时出现问题,GetLinkSystemRelatedFall()." + ex.ToString());
            }
        }

        /// <summary>
        /// 获取系统外机所在的楼层
        /// </summary>
        /// <param name="project"></param>
        /// <param name="systemNum"></param>
        /// <returns></returns>
        private static int GetSystemNumInFloor(ProjectInfo project, string systemNum)
        {
            try
            {
                int floorNum = 1;//外机所在层
                bool isExist = false;
                // Floors are searched in AllFloor order. On each floor, the floor-level outdoor
                // units are checked before those in rooms, and the first floor holding one gives
                // the answer.
                foreach (Floor floor in project.AllFloor)
                {
                    foreach (ODACUnit oDAC in floor.ODACUnitList)
                    {
                        if (oDAC.SystemNum == systemNum)
                        {
                            isExist = true;
                            break;
                        }
                    }

                    if (isExist)
                    {
                        floorNum = floor.Num;
                        break;
                    }

                    foreach (RoomUnit room in floor.AllRoomUnit)
                    {
                        foreach (ODACUnit oDAC in room.ODACUnitList)
                        {
                            if (oDAC.SystemNum == systemNum)
                            {
                                isExist = true;
                                break;
                            }
                        }
                    }

                    if (isExist)
                    {
                        floorNum = floor.Num;
                        break;
                    }
                }

                // Stays 1 when no outdoor unit of the system exists, which cannot be told apart
                // from a real first floor.
                return floorNum;
            }
            catch (Exception ex)
            {
                Common.Logger.Write("ACSysMag获取系统系统编号时出现问题,GetSystemNumInFloor()." + ex.ToString());
                return -1;
            }
        }

        /// <summary>
        /// 获取项目的类型
        /// </summary>
        /// <param name="project"></param>
        public static void GetProjectInfo(ProjectInfo project)
        {
            try
            {
                //设置工程配置信息。
                project.PowerMode = EPowerType.PowerNormal;
                // PowerMode is always set to normal; only TemperatureNeed comes from
                // ConfigInfoManager.
                project.TemperatureNeed = ConfigInfoManager.GetTempNeed();
            }
            catch (Exception ex)
            {
                Common.Logger.Write("ACSysMag获取项目配置信息时出现问题,GetProjectInfo()." + ex.ToString());
            }
        }
    }
}
