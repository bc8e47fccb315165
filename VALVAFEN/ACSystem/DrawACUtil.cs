/*
 * Creates air-conditioning drawing units (branch pipes, outdoor units, indoor units and
 * mode-convert modules) from a series catalog and places them into a floor or room model. Each
 * placement method scans one catalog list on the Resolution for a matching ID or name, copies the
 * catalog fields into a new unit, positions it, asks DrawConnectLines for its pipe end points,
 * numbers it and appends it to the owning floor or room list. Indoor placement stacks units down
 * the room, grows the room's lengthA, then resizes the room by its bottom wall and reflows the
 * floor layout. The wall helpers compute offsets from the nearest or bounding wall, using a ref
 * distance and wall pair that the caller seeds and the helper narrows. Most methods catch
 * exceptions, log them with Logger.Write and return false or leave the model as far as it got.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALVAFEN.Room;
using VALVAFEN.Common;
using System.Drawing;
using IxdaRa;
using System.Windows.Forms;
using VALVAFEN.Project;
using VALVAFEN.Draw;
using VALVAFEN.ModelView;

namespace VALVAFEN.ACSystem
{
    /// <summary>
    /// Holds only static helpers and no state of its own; every change lands in the Floor, RoomUnit
    /// or unit objects passed in.
    /// </summary>
    public class DrawACUtil
    {
        /// <summary>
        /// 获得空调分歧管
        /// </summary>
        /// <param name="group">系列</param>
        /// <param name="id">模块ID</param>
        public static bool GetBranchSort(Resolution group, int id, Point e, Floor currChooseFloor, RoomUnit currChooseRoom = null)
        {
            try
            {
                // Returns true only when an entry with the given ID is found and a unit is added
                // to the floor; a null catalog list or no match returns false with nothing
                // changed.
                List<BranchSort> branchSorts = group.BranchSorts;
                if (branchSorts != null)
                {
                    foreach (BranchSort branchSort in branchSorts)
                    {
                        if (branchSort.ID == id)
                        {
                            BranchUnit unit = new BranchUnit();
                            unit.ID = branchSort.ID;
                            unit.Sort = branchSort.Sort;
                            unit.Generation = group.Generation;
                            unit.Level = group.Level;
                            unit.ImageName = branchSort.ImgName;
                            // When the floor has outdoor units and the click lies left of the
                            // first one, X is snapped to a shared column. For example, with the
                            // outdoor unit at X 600, a click at X 300 and branches at (200,50) and
                            // (250,10), ordering by Y picks (250,10), so X becomes 250. If there
                            // are no branches yet, the fixed X 480 is used. Y always stays as
                            // clicked, and clicks at or right of the outdoor unit keep their X.
                            if (currChooseFloor.ODACUnitList.Count > 0)
                            {
                                if (e.X < currChooseFloor.ODACUnitList[0].Origin.X)
                                {
                                    if (currChooseFloor.BranchUnitList.Count > 0)
                                    {
                                        BranchUnit abrtemp = currChooseFloor.BranchUnitList.OrderBy(o => o.Origin.Y).First();
                                        if (abrtemp != null)
                                        {
                                            // Point is a struct passed by value, so this changes
                                            // only the local copy that becomes the unit origin,
                                            // not the caller's point.
                                            e.X = abrtemp.Origin.X;
                                        }
                                    }
                                    else
                                    {
                                        e.X = 480;
                                    }
                                }
                            }
                            unit.Origin = e;
                            unit.floorNum = currChooseFloor.Num;
                            // Connect points are derived from Origin, so this call must come after
                            // the origin is set.
                            DrawConnectLines.GetBranchConnectPoints(ref unit, currChooseRoom);
                            unit.IsOnTheInside = false;
                            // Num is one past the highest existing Num, not count + 1, so gaps are
                            // not refilled; Nums 1, 2 and 5 give 6.
                            if (currChooseFloor.BranchUnitList.Count == 0)
                            {
                                unit.Num = 1;
                            }
                            else
                            {
                                int maxNum = 0;
                                foreach (BranchUnit item in currChooseFloor.BranchUnitList)
                                {
                                    if (maxNum < item.Num)
                                    {
                                        maxNum = item.Num;
                                    }
                                }
                                unit.Num = maxNum + 1;
                            }
                            // The flag joins floor name and Num, so floor "F1" with Num 6 gives
                            // "F1_Branch6"; it is unique on the floor as long as Num is.
                            unit.BranchFlag = currChooseFloor.FloorName + "_Branch" + unit.Num.ToString();
                            currChooseFloor.BranchUnitList.Add(unit);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception before the Add leaves the floor list unchanged and the method
                // returns false.
                Logger.Write("图形化选型DrawACUtil中,创建获取分歧管模型有问题,GetBranchSort()." + ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// 获得空调室外机
        /// </summary>
        /// <param name="group">系列</param>
        /// <param name="name">机型名称</param>
        public static bool GetOutdoorSort(Resolution group, string name, Point e, ProjectInfo project, Floor currChooseFloor, RoomUnit balcony = null)
        {
            try
            {
                // Numbers are gathered from units on the floor and from units inside every room,
                // so the new number avoids both groups.
                List<int> NumList = new List<int>();
                foreach (ODACUnit item in currChooseFloor.ODACUnitList)
                {
                    NumList.Add(item.Num);
                }
                foreach (RoomUnit roomItem in currChooseFloor.AllRoomUnit)
                {
                    foreach (ODACUnit item in roomItem.ODACUnitList)
                    {
                        NumList.Add(item.Num);
                    }
                }
                int Num = 1;
                // The candidate is floor count + 1, which ignores units held by rooms; the next
                // step resolves a clash with those.
                Num = currChooseFloor.ODACUnitList.Count + 1;
                // When the candidate is taken, the smallest free number from 1 upward is used. Max
                // + 1 is never in the list, so the scan always ends with a value. Example: floor
                // Nums {1,2,3} plus a balcony unit 4 gives candidate 4, which is taken, so the
                // scan returns 5; floor Nums {2,3} give candidate 3, taken, so the scan returns 1.
                if (NumList.Count > 0 && NumList.Contains(Num))
                {
                    for (int i = 1; i <= NumList.Max() + 1; i++)
                    {
                        if (!NumList.Contains(i))
                        {
                            Num = i;
                            break;
                        }
                    }
                }
                List<OutdoorSerial> outdoorSorts = group.OutdoorSorts;
                if (outdoorSorts != null)
                {
                    foreach (OutdoorSerial outdoorSort in outdoorSorts)
                    {
                        // The first catalog entry whose SubSerial equals name wins; the number was
                        // chosen before this match, so no match changes nothing.
                        if (outdoorSort.SubSerial == name)
                        {
                            ODACUnit unit = new ODACUnit();
                            unit.ID = outdoorSort.ID;
                            unit.Serial = outdoorSort.Serial;
                            unit.SubSerial = outdoorSort.SubSerial;
                            unit.ImgName = outdoorSort.ImgName;
                            unit.Generation = outdoorSort.Generation;
                            unit.Level = group.Level;
                            unit.Origin = e;
                            unit.Num = Num;
                            // SystemNum is the floor name, an underscore and Num, for example
                            // "F1_3".
                            unit.SystemNum = currChooseFloor.FloorName + "_" + unit.Num.ToString();
                            unit.floorNum = currChooseFloor.Num;
                            DrawConnectLines.GetODACConnectPoints(ref unit);
                            // A unit placed on a balcony is stored in that room and remembers
                            // RoomNum, which UpdateDistanceToWallForODAC later uses to find the
                            // room again for distance updates.
                            if (balcony != null)
                            {
                                unit.IsOnTheInside = true;
                                unit.RoomNum = balcony.Num;
                                GetDistanceToWallForODAC(unit, balcony, e);
                                balcony.ODACUnitList.Add(unit);
                            }
                            else
                            {
                                unit.IsOnTheInside = false;
                                // The distance starts at 65535 so the first qualifying wall is
                                // taken; only outer walls of all rooms are searched, and a closer
                                // wall replaces the current one.
                                int dist = 65535;
                                WallUnit wall = null;
                                foreach (RoomUnit roomItem in currChooseFloor.AllRoomUnit)
                                {
                                    foreach (WallUnit wallItem in roomItem.AllOWall)
                                    {
                                        GetMixDistanceODACToWall(wallItem, e, ref dist, ref wall);//计算与外机最近的墙
                                    }
                                }
                                if (wall != null)
                                {
                                    unit.MixDistanceOWall = wall;
                                    // Offsets are measured from the unit to the found wall. Top:
                                    // wall Y 500, unit Y 400 and Length 40 give LengthY 60.
                                    // Bottom: wall Y 100 and unit Y 150 give LengthY -50. Left
                                    // subtracts the unit Width from the X gap, and Right takes the
                                    // plain X gap. When no wall qualifies, MixDistanceOWall and
                                    // both offsets keep the defaults of the new unit.
                                    if (wall.WallForm == DirectionEnum.Top)
                                    {
                                        unit.WidthX = 0;
                                        unit.LengthY = wall.Origin.Y - e.Y - unit.Length;
                                    }
                                    else if (wall.WallForm == DirectionEnum.Bottom)
                                    {
                                        unit.WidthX = 0;
                                        unit.LengthY = wall.Origin.Y - e.Y;
                                    }
                                    else if (wall.WallForm == DirectionEnum.Left)
                                    {
                                        unit.WidthX = wall.Origin.X - e.X - unit.Width;
                                        unit.LengthY = 0;
                                    }
                                    else if (wall.WallForm == DirectionEnum.Right)
                                    {
                                        unit.WidthX = wall.Origin.X - e.X;
                                        unit.LengthY = 0;
                                    }
                                    else
                                    {
                                    }
                                }
                                // Units outside any balcony belong to the floor list, which the
                                // branch and mode-convert placement methods read for their column
                                // snapping.
                                currChooseFloor.ODACUnitList.Add(unit);
                            }
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("图形化选型DrawACUtil中,创建获取室外机模型有问题,GetOutdoorSort()." + ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// 获得空调室内机
        /// </summary>
        /// <param name="group">系列ID</param>
        /// <param name="id">机型ID</param>
        public static bool GetIndoorSort(ProjectInfo project, Floor floor, Resolution group, int id, Point e, RoomUnit currChooseRoom)
        {
            try
            {
                // gapY is the space above the first unit and between stacked units; with the unit
                // Length it fixes each slot and the room height.
                int gapY = 12;
                List<IndoorSerial> indoorSorts = group.IndoorSorts;
                if (indoorSorts != null)
                {
                    foreach (IndoorSerial indoorSort in indoorSorts)
                    {
                        if (indoorSort.ID == id)
                        {
                            // A room holds units of one catalog ID only; a mismatch shows a
                            // message and returns true as handled, with nothing added.
                            if (currChooseRoom.IDACUnitList.Count > 0)
                            {
                                if (currChooseRoom.IDACUnitList[0].ID != indoorSort.ID)
                                {
                                    MessageBox.Show("不同系列内机不能在同一房间进行选型！", "提示");
                                    return true;
                                }
                            }
                            int sCount = BurthenCalc.GetACCount(project, currChooseRoom, indoorSort);//计算选型窗口中所填写的制冷量或制热量换算成单位数量
                            // A zero count resets lengthA to 32 and returns at once, without
                            // removing units or redrawing the room.
                            if (sCount == 0)
                            {
                                currChooseRoom.lengthA = 32;
                                return true;
                            }
                            else if (sCount > currChooseRoom.IDACUnitList.Count)
                            {
                                int n = sCount - currChooseRoom.IDACUnitList.Count;
                                for (int i = 0; i < n; i++)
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
                                    // The stacking index is the current unit count, so new units
                                    // go below the ones already in the room. With gapY 12 and a
                                    // unit length of 40, slot 0 sits 12 below the room origin and
                                    // slot 1 sits 64 below it.
                                    unit.Origin = new Point(currChooseRoom.Origin.X + 7, currChooseRoom.Origin.Y + gapY + (unit.Length + gapY) * currChooseRoom.IDACUnitList.Count);
                                    // After the last pass, lengthA is the height of the whole
                                    // stack. For example, 3 units of length 40 give 12 + 52 × 3 =
                                    // 168.
                                    currChooseRoom.lengthA = gapY + (unit.Length + gapY) * (currChooseRoom.IDACUnitList.Count + 1); //房间的动态长度
                                    // IsWindIDUS is true only when Serial exactly equals
                                    // "NewWind".
                                    unit.IsWindIDUS = indoorSort.Serial == "NewWind" ? true : false;
                                    // This reads the unit origin and, for the 壁挂机 serial, may move
                                    // it onto the nearest wall, so it must follow the origin
                                    // assignment.
                                    GetDistanceToWall(unit, currChooseRoom);
                                    unit.floorNum = currChooseRoom.FloorNum;
                                    // Pipe end points are taken after the possible wall snap, so
                                    // they match the final origin.
                                    DrawConnectLines.GetIDACConnectPoints(ref unit, currChooseRoom); //获得出管的端点
                                    // Num is taken before the Add, so units are numbered 1..n in
                                    // insertion order; room name "Bed" with Num 2 gives
                                    // "Bed_IDU_2".
                                    unit.Num = currChooseRoom.IDACUnitList.Count + 1;
                                    unit.SystemNum = currChooseRoom.strRoomDIYName + "_IDU_" + unit.Num; //系统编号

                                    currChooseRoom.IDACUnitList.Add(unit);
                                    // One view object is added per unit, keeping ListViewIDUS in
                                    // step with IDACUnitList.
                                    View_IDUS viewIDU = new View_IDUS(unit, project, floor, currChooseRoom);
                                    currChooseRoom.ListViewIDUS.Add(viewIDU);
                                }
                            }
                            else
                            {
                                IDACUnit unit = new IDACUnit();
                                unit.IDACUnitId = Guid.NewGuid();
                                unit.ID = indoorSort.ID;
                                unit.Serial = indoorSort.Serial;
                                unit.SubSerialEN = indoorSort.SubSerialEN;
                                unit.SubSerial = indoorSort.SubSerial;
                                unit.ImgName = indoorSort.ImgName;
                                unit.Generation = indoorSort.Generation;
                                unit.Level = group.Level;
                                unit.Origin = new Point(currChooseRoom.Origin.X + 7, currChooseRoom.Origin.Y + gapY + (unit.Length + gapY) * currChooseRoom.IDACUnitList.Count);//内机的坐标修改
                                currChooseRoom.lengthA = gapY + (unit.Length + gapY) * (currChooseRoom.IDACUnitList.Count + 1); //房间的动态长度
                                unit.IsWindIDUS = indoorSort.Serial == "NewWind" ? true : false;
                                GetDistanceToWall(unit, currChooseRoom);
                                unit.floorNum = currChooseRoom.FloorNum;
                                DrawConnectLines.GetIDACConnectPoints(ref unit, currChooseRoom); //获得出管的端点
                                unit.Num = currChooseRoom.IDACUnitList.Count + 1;
                                unit.SystemNum = currChooseRoom.strRoomDIYName + "_IDU_" + unit.Num; //系统编号

                                currChooseRoom.IDACUnitList.Add(unit);
                                View_IDUS viewIDU = new View_IDUS(unit, project, floor, currChooseRoom);
                                currChooseRoom.ListViewIDUS.Add(viewIDU);
                            }

                            //尺寸标注重新定位
                            for (int i = 0; i < currChooseRoom.IDACUnitList.Count; i++)
                            {
                                // Offsets run 1, 6, 11, … by index, so each unit's dimension mark
                                // is drawn at a different spacing.
                                currChooseRoom.IDACUnitList[i].PointOffSet = i * 5 + 1;
                            }
                            DrawRoomUnit.NewDrawRoom(currChooseRoom, "");
                            // The bottom wall is sought among inner walls first and then outer
                            // walls; if neither has one, null is passed on.
                            WallUnit wall = (from p in currChooseRoom.AllIWall where p.WallForm == DirectionEnum.Bottom
                                                 select p).FirstOrDefault();
                            if (wall == null)
                            {
                                wall = (from p in currChooseRoom.AllOWall
                                        where p.WallForm == DirectionEnum.Bottom
                                        select p).FirstOrDefault();
                            }

                            // The new bottom edge sits lengthA below the room origin, for example
                            // origin Y 100 and lengthA 168 give 268, so the room follows the stack
                            // height.
                            DrawRoomUnit.ZoomRoomByWall(floor, wall, new Point(currChooseRoom.Origin.X, currChooseRoom.Origin.Y + currChooseRoom.lengthA));

                            // The floor layout is reflowed last, after the room has been resized.
                            GarsaLin.Common.LocationHelper.RefleshLayout(project, floor);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Units added before an exception stay in the room while the method returns false.
                Logger.Write("图形化选型DrawACUtil中,创建获取室内机模型有问题,GetIndoorSort()." + ex.ToString());
            }
            return false;
        }


        /// <summary>
        /// 获得空调室内机-虚拟
        /// </summary>
        /// <param name="group">系列ID</param>
        /// <param name="id">机型ID</param>
        public static bool GetIndoorSortVirtual(ProjectInfo project, Floor floor, Resolution group, string name, Point e, RoomUnit currChooseRoom)
        {
            try
            {
                int gapY = 12;
                List<IndoorSerial> indoorSorts = group.IndoorSorts;
                // These values come from the room's first existing unit and view so that every
                // unit added later shares them; a room with no units uses zeros.
                double staticPressure = 0; //静压
                double branchLength = 0; //选型添加第一个内机的 初始配管长度
                int curveNum = 0;    //选型添加第一个内机的 初始弯头数量
                double fallHeight = 0;   //选型添加第一个内机的 初始高度差

                if (indoorSorts != null)
                {
                    foreach (IndoorSerial indoorSort in indoorSorts)
                    {
                        if (indoorSort.SubSerial == name)
                        {
                            // Static pressure is read before the ID check, but a mismatch returns
                            // before it is used.
                            if (currChooseRoom.IDACUnitList.Count > 0)
                            {
                                staticPressure = currChooseRoom.IDACUnitList[0].StaticPressure;

                                if (currChooseRoom.IDACUnitList[0].ID != indoorSort.ID)
                                {
                                    MessageBox.Show("不同系列内机不能在同一房间进行选型！", "提示");
                                    return true;
                                }
                            }

                            // Pipe values come from the first view object, which may be present
                            // even when its list and the unit list differ in length.
                            if (currChooseRoom.ListViewIDUS.Count > 0)
                            {
                                branchLength = currChooseRoom.ListViewIDUS[0].BranchLength;
                                curveNum = currChooseRoom.ListViewIDUS[0].CurveNum;
                                fallHeight = currChooseRoom.ListViewIDUS[0].FallHeight;
                            }

                            int sCount = BurthenCalc.GetACCount(project, currChooseRoom, indoorSort);//计算选型窗口中所填写的制冷量或制热量换算成单位数量
                            // As in GetIndoorSort, zero resets lengthA to 32 and returns true with
                            // nothing added.
                            if (sCount == 0)
                            {
                                currChooseRoom.lengthA = 32;
                                return true;
                            }
                            else if (sCount > currChooseRoom.IDACUnitList.Count)
                            {
                                // Each added unit is stacked and numbered the same way as in
                                // GetIndoorSort and also inherits the shared pressure and pipe
                                // values.
                                int n = sCount - currChooseRoom.IDACUnitList.Count;
                                for (int i = 0; i < n; i++)
                                {
                                    IDACUnit unit = new IDACUnit();
                                    unit.StaticPressure = staticPressure;
                                    unit.IDACUnitId = Guid.NewGuid();
                                    unit.ID = indoorSort.ID;
                                    unit.Serial = indoorSort.Serial;
                                    unit.SubSerial = indoorSort.SubSerial;
                                    unit.SubSerialEN = indoorSort.SubSerialEN;
                                    unit.ImgName = indoorSort.ImgName;
                                    unit.Generation = indoorSort.Generation;
                                    unit.Level = group.Level;
                                    unit.Origin = new Point(currChooseRoom.Origin.X + 7, currChooseRoom.Origin.Y + gapY + (unit.Length + gapY) * currChooseRoom.IDACUnitList.Count);
                                    currChooseRoom.lengthA = gapY + (unit.Length + gapY) * (currChooseRoom.IDACUnitList.Count + 1); //房间的动态长度
                                    unit.IsWindIDUS = indoorSort.Serial == "NewWind" ? true : false;
                                    GetDistanceToWall(unit, currChooseRoom);
                                    unit.floorNum = currChooseRoom.FloorNum;
                                    DrawConnectLines.GetIDACConnectPoints(ref unit, currChooseRoom); //获得出管的端点
                                    unit.Num = currChooseRoom.IDACUnitList.Count + 1;
                                    unit.SystemNum = currChooseRoom.strRoomDIYName + "_IDU_" + unit.Num; //系统编号

                                    currChooseRoom.IDACUnitList.Add(unit);

                                    View_IDUS viewIDU = new View_IDUS(unit, project, floor, currChooseRoom);
                                    viewIDU.BranchLength = branchLength;
                                    viewIDU.CurveNum = curveNum;
                                    viewIDU.FallHeight = fallHeight;
                                    // The view's system name starts as the unit's SystemNum, for
                                    // example "Bed_IDU_3".
                                    viewIDU.strSystemDIYName = unit.SystemNum;//系统编号
                                    currChooseRoom.ListViewIDUS.Add(viewIDU);
                                }
                            }
                            else
                            {
                                IDACUnit unit = new IDACUnit();
                                unit.StaticPressure = staticPressure;
                                unit.IDACUnitId = Guid.NewGuid();
                                unit.ID = indoorSort.ID;
                                unit.Serial = indoorSort.Serial;
                                unit.SubSerial = indoorSort.SubSerial;
                                unit.SubSerialEN = indoorSort.SubSerialEN;
                                unit.ImgName = indoorSort.ImgName;
                                unit.Generation = indoorSort.Generation;
                                unit.Level = group.Level;
                                unit.Origin = new Point(currChooseRoom.Origin.X + 7, currChooseRoom.Origin.Y + gapY + (unit.Length + gapY) * currChooseRoom.IDACUnitList.Count);
                                currChooseRoom.lengthA = gapY + (unit.Length + gapY) * (currChooseRoom.IDACUnitList.Count + 1);
                                unit.IsWindIDUS = indoorSort.Serial == "NewWind" ? true : false;
                                GetDistanceToWall(unit, currChooseRoom);
                                unit.floorNum = currChooseRoom.FloorNum;
                                DrawConnectLines.GetIDACConnectPoints(ref unit, currChooseRoom); //获得出管的端点
                                unit.Num = currChooseRoom.IDACUnitList.Count + 1;
                                unit.SystemNum = currChooseRoom.strRoomDIYName + "_IDU_" + unit.Num; //系统编号

                                currChooseRoom.IDACUnitList.Add(unit);

                                View_IDUS viewIDU = new View_IDUS(unit, project, floor, currChooseRoom);
                                viewIDU.BranchLength = branchLength; 
                                viewIDU.CurveNum = curveNum; 
                                viewIDU.FallHeight = fallHeight; 
                                viewIDU.strSystemDIYName = unit.SystemNum;//系统编号
                                currChooseRoom.ListViewIDUS.Add(viewIDU);
                            }
                            // Unlike GetIndoorSort, this returns without annotation offsets, room
                            // redraw, resize or floor reflow, so callers that need them must do so
                            // themselves.
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("图形化选型DrawACUtil中,创建获取室内机模型有问题,GetIndoorSort()." + ex.ToString());
            }
            return false;
        }
       
        /// <summary>
        /// 分歧管复制获得分歧管
        /// </summary>
        public static BranchUnit GetBranchUnitCopy(Floor floor, BranchUnit unit, Point p)
        {
            // The copy takes the source's catalog fields and floorNum, which is not the floor
            // argument's Num, and is placed at p.
            BranchUnit unitCopy = new BranchUnit();
            unitCopy.ID = unit.ID;
            unitCopy.Sort = unit.Sort;
            unitCopy.Generation = unit.Generation;
            unitCopy.Level = unit.Level;
            unitCopy.Origin = p;
            unitCopy.ImageName = unit.ImageName;
            unitCopy.floorNum = unit.floorNum;
            // A null room is passed, so the end points are computed without room context.
            DrawConnectLines.GetBranchConnectPoints(ref unitCopy, null);
            unitCopy.IsOnTheInside = false;
            // Num is one past the floor's highest branch Num, as in GetBranchSort.
            if (floor.BranchUnitList.Count == 0)
            {
                unitCopy.Num = 1;
            }
            else
            {
                int maxNum = 0;
                foreach (BranchUnit item in floor.BranchUnitList)
                {
                    if (maxNum < item.Num)
                    {
                        maxNum = item.Num;
                    }
                }
                unitCopy.Num = maxNum + 1;
            }

            // The first branch on a floor gets piping length 20 and 10 elbows, and every later one
            // gets 5 and 2.
            if (unitCopy.Num == 1)
            {
                unitCopy.PipingLength = 20; //配管长度
                unitCopy.ElbowPipe = 10; //弯头数量
            }
            else
            {
                //配管长度
                unitCopy.PipingLength = 5;
                unitCopy.ElbowPipe = 2;
            }

            // There is no try/catch here, so exceptions reach the caller; on success the returned
            // unit is already in the floor list.
            unitCopy.BranchFlag = floor.FloorName + "_Branch" + unitCopy.Num.ToString();
            floor.BranchUnitList.Add(unitCopy);

            return unitCopy;
        }

        /// <summary>
        /// 室内机复制获得室内机
        /// </summary>
        /// <param name="idacUnit">室内机</param>
        /// <param name="roomUnit">房间</param>
        /// <param name="project">项目</param>
        /// <param name="floor">楼层</param>
        public static IDACUnit GetIDACUnitCopy(IDACUnit idacUnit, RoomUnit roomUnit, ProjectInfo project, Floor floor)
        {
            //原来的值（主要传递过去用的）
            double branchLength = 0; //初始配管长度
            int curveNum = 0;    //初始弯头数量
            double fallHeight = 0;   //初始高度差

            // Looks up the source unit's view by IDACUnitId to carry its pipe values; if none is
            // found, the copy's view gets zeros.
            View_IDUS viewIDUOld = roomUnit.ListViewIDUS.Find((p) => p.IN_Unit.IDACUnitId == idacUnit.IDACUnitId);
            if (viewIDUOld != null)
            {
                branchLength = viewIDUOld.BranchLength;    //初始配管长度
                curveNum = viewIDUOld.CurveNum;    //初始弯头数量
                fallHeight = viewIDUOld.FallHeight;  //初始高度差          
            }

            IDACUnit unitCopy = new IDACUnit();
            unitCopy.IDACUnitId = Guid.NewGuid();
            unitCopy.ID = idacUnit.ID;
            unitCopy.Serial = idacUnit.Serial;
            unitCopy.SubSerial = idacUnit.SubSerial;
            unitCopy.SubSerialEN = idacUnit.SubSerialEN;
            unitCopy.ImgName = idacUnit.ImgName;
            unitCopy.Generation = idacUnit.Generation;
            unitCopy.Level = idacUnit.Level;
            // The copy starts 1 below the source origin, so it overlaps the source until moved.
            unitCopy.Origin = new Point(idacUnit.Origin.X, idacUnit.Origin.Y + 1);
            // lengthA here uses a spacing of 6; Length 40 with 2 existing units gives 6 + 46 × 3 =
            // 144.
            roomUnit.lengthA = 6 + (unitCopy.Length + 6) * (roomUnit.IDACUnitList.Count + 1);
            unitCopy.IsWindIDUS = idacUnit.IsWindIDUS;
            // The distance and possible wall snap run after the origin is set and before the pipe
            // end points are taken.
            GetDistanceToWall(unitCopy, roomUnit);
            unitCopy.floorNum = idacUnit.floorNum;
            VALVAFEN.Room.DrawConnectLines.GetIDACConnectPoints(ref unitCopy, roomUnit); //获得出管的端点
            // Num is count + 1 before the Add, so it can repeat a number already in use if units
            // were numbered differently.
            unitCopy.Num = roomUnit.IDACUnitList.Count + 1;
            unitCopy.SystemNum = roomUnit.strRoomDIYName + "_IDU_" + unitCopy.Num; //系统编号
            unitCopy.StaticPressure = idacUnit.StaticPressure; //静压
            roomUnit.IDACUnitList.Add(unitCopy);

            View_IDUS viewIDU = new View_IDUS(unitCopy, project, floor, roomUnit);

            viewIDU.BranchLength = branchLength;
            viewIDU.CurveNum = curveNum;
            viewIDU.FallHeight = fallHeight;
            viewIDU.strSystemDIYName = unitCopy.SystemNum; //系统编号
            roomUnit.ListViewIDUS.Add(viewIDU);

            //尺寸标注重新定位
            WallUnit wall = (from p in roomUnit.AllIWall
                             where p.WallForm == DirectionEnum.Bottom
                             select p).FirstOrDefault();
            // Inner walls are searched first and outer walls second; a room without a bottom wall
            // passes null on.
            if (wall == null)
            {
                wall = (from p in roomUnit.AllOWall
                        where p.WallForm == DirectionEnum.Bottom
                        select p).FirstOrDefault();
            }

            // Resizes the room to its new lengthA, for example origin Y 100 and lengthA 144 give a
            // bottom at 244.
            DrawRoomUnit.ZoomRoomByWall(floor, wall, new Point(roomUnit.Origin.X, roomUnit.Origin.Y + roomUnit.lengthA));

            GarsaLin.Common.LocationHelper.RefleshLayout(project, floor);

            return unitCopy;
        }

        /// <summary>
        /// 获得空调室内机与左边、下边墙的距离
        /// </summary>
        public static void GetDistanceToWall(IDACUnit unit, RoomUnit room)
        {
            try
            {
                // Both offsets start at 0, so a unit with no wall spanning it reports 0.
                unit.WidthX = 0;
                unit.LengthY = 0;
                //外墙
                foreach (WallUnit item in room.AllOWall)
                {
                    // An outer Left wall counts only when the unit Y lies strictly inside its
                    // span; then WidthX is unit X minus wall X. Unit (120,200) with a wall at X
                    // 100 spanning Y 50 to 350 gives 20. Later matching walls overwrite earlier
                    // ones, and Bottom walls work the same way on X for LengthY.
                    if (item.WallForm == DirectionEnum.Left)
                    {
                        if (unit.Origin.Y <= item.Origin.Y || unit.Origin.Y >= item.Origin.Y + item.Length)
                        {
                            continue;
                        }
                        unit.WidthX = unit.Origin.X - item.Origin.X;
                    }
                    if (item.WallForm == DirectionEnum.Bottom)
                    {
                        if (unit.Origin.X <= item.Origin.X || unit.Origin.X >= item.Origin.X + item.Length)
                        {
                            continue;
                        }
                        unit.LengthY = item.Origin.Y - unit.Origin.Y;
                    }
                }
                //内墙
                foreach (WallUnit item in room.AllIWall)
                {
                    if (item.WallForm == DirectionEnum.Left)
                    {
                        if (unit.Origin.Y <= item.Origin.Y || unit.Origin.Y >= item.Origin.Y + item.Length)
                        {
                            continue;
                        }
                        // Inner walls fill an offset only while it is 0 or negative, so any
                        // positive value found from outer walls takes priority.
                        if (unit.WidthX <= 0)
                        {
                            unit.WidthX = unit.Origin.X - item.Origin.X;
                        }
                    }
                    if (item.WallForm == DirectionEnum.Bottom)
                    {
                        if (unit.Origin.X <= item.Origin.X || unit.Origin.X >= item.Origin.X + item.Length)
                        {
                            continue;
                        }
                        if (unit.LengthY <= 0)
                        {
                            unit.LengthY = item.Origin.Y - unit.Origin.Y;
                        }
                    }
                }
                // Only the 壁挂机 serial is moved onto its nearest wall, which can change Origin and
                // zero one offset.
                if (unit.Serial == "壁挂机")
                {
                    GetWallByMixDistance(unit, room);
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                Logger.Write("图形化选型DrawACUtil中,获取内机与左边、下边墙的距离有问题,GetDistanceToWall()." + ex.ToString());
            }
        }

        //获得最近的墙（只为壁挂机用）
        private static void GetWallByMixDistance(IDACUnit unit, RoomUnit room)
        {
            try
            {
                // The 65535 start lets the first qualifying wall win; outer walls are scanned
                // before inner ones, and a tie keeps the earlier wall.
                int dist = 65535;
                WallUnit wall = null;
                Point e = unit.Origin; //空调内机的原点
                foreach (WallUnit item in room.AllOWall)
                {
                    GetMixDistanceIDACToWall(item, e, ref dist, ref wall);
                }
                foreach (WallUnit item in room.AllIWall)
                {
                    GetMixDistanceIDACToWall(item, e, ref dist, ref wall);
                }
                if (wall != null)
                {
                    // The origin is moved to the wall face using half the thickness with integer
                    // division. Bottom: wall Y 400, Thickness 24 and Width 30 give Y 400 − 12 − 30
                    // = 358. Only the snapped axis offset is zeroed; the other keeps the value
                    // computed from the origin before the move. With no qualifying wall, the
                    // origin stays as it was.
                    if (wall.WallForm == DirectionEnum.Top)
                    {
                        unit.Origin = new System.Drawing.Point(e.X, wall.Origin.Y + wall.Thickness / 2);
                        unit.LengthY = 0;
                    }
                    else if (wall.WallForm == DirectionEnum.Bottom)
                    {
                        unit.Origin = new System.Drawing.Point(e.X, wall.Origin.Y - wall.Thickness / 2 - unit.Width);
                        unit.LengthY = 0;
                    }
                    else if (wall.WallForm == DirectionEnum.Left)
                    {
                        unit.Origin = new System.Drawing.Point(wall.Origin.X + wall.Thickness / 2, e.Y);
                        unit.WidthX = 0;
                    }
                    else if (wall.WallForm == DirectionEnum.Right)
                    {
                        unit.Origin = new System.Drawing.Point(wall.Origin.X - wall.Thickness / 2 - unit.Length, e.Y);
                        unit.WidthX = 0;
                    }
                    else
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("图形化选型DrawACUtil中,获取最近的墙（内墙、外墙都能放置壁挂机）,GetWallByMixDistance()." + ex.ToString());
            }
        }

        /// <summary>
        /// 获得空调室内机与墙的最近距离
        /// </summary>
        public static void GetMixDistanceIDACToWall(WallUnit wall, Point e, ref int mixDist, ref WallUnit mixWall)
        {
            // A wall qualifies only if the point lies strictly within its span and on the room
            // side of it: Top walls above, Bottom below, Left to the left and Right to the right.
            // Its gap then replaces mixDist only if strictly smaller. Point (150,200) with a Top
            // wall at Y 100 gives 100, and a Left wall at X 120 gives 30, which wins. The caller
            // must seed mixDist and mixWall.
            try
            {
                //查找该端点垂直方向最近的墙
                if (wall.WallForm == DirectionEnum.Top && e.X > wall.Origin.X && e.X < wall.Origin.X + wall.Length && e.Y > wall.Origin.Y)
                {
                    if (mixDist > e.Y - wall.Origin.Y)
                    {
                        mixDist = e.Y - wall.Origin.Y;
                        mixWall = wall;
                    }
                }
                else if (wall.WallForm == DirectionEnum.Bottom && e.X > wall.Origin.X && e.X < wall.Origin.X + wall.Length && e.Y < wall.Origin.Y)
                {
                    if (mixDist > wall.Origin.Y - e.Y)
                    {
                        mixDist = wall.Origin.Y - e.Y;
                        mixWall = wall;
                    }
                }
                else if (wall.WallForm == DirectionEnum.Left && e.Y > wall.Origin.Y && e.Y < wall.Origin.Y + wall.Length && e.X > wall.Origin.X)
                {
                    if (mixDist > e.X - wall.Origin.X)
                    {
                        mixDist = e.X - wall.Origin.X;
                        mixWall = wall;
                    }
                }
                else if (wall.WallForm == DirectionEnum.Right && e.Y > wall.Origin.Y && e.Y < wall.Origin.Y + wall.Length && e.X < wall.Origin.X)
                {
                    if (mixDist > wall.Origin.X - e.X)
                    {
                        mixDist = wall.Origin.X - e.X;
                        mixWall = wall;
                    }
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                Logger.Write("图形化选型DrawACUtil中,查找最近的墙,GetMixDistanceIDACToWall()." + ex.ToString());
            }
        }

        /// <summary>
        /// 获得空调室外机与墙的最近距离
        /// </summary>
        public static void GetMixDistanceODACToWall(WallUnit wall, Point e, ref int mixDist, ref WallUnit mixWall)
        {
            // This mirrors the indoor search with sides reversed, so only walls the point is
            // outside of qualify: a Top wall must lie below the point, a Left wall to its right,
            // and so on. Point (150,80) with a Top wall at Y 100 spanning X 50 to 300 gives 20.
            try
            {
                //查找该端点垂直方向最近的墙
                if (wall.WallForm == DirectionEnum.Top && e.X > wall.Origin.X && e.X < wall.Origin.X + wall.Length && e.Y < wall.Origin.Y)
                {
                    if (mixDist > wall.Origin.Y - e.Y)
                    {
                        mixDist = wall.Origin.Y - e.Y;
                        mixWall = wall;
                    }
                }
                else if (wall.WallForm == DirectionEnum.Bottom && e.X > wall.Origin.X && e.X < wall.Origin.X + wall.Length && e.Y > wall.Origin.Y)
                {
                    if (mixDist > e.Y - wall.Origin.Y)
                    {
                        mixDist = e.Y - wall.Origin.Y;
                        mixWall = wall;
                    }
                }
                else if (wall.WallForm == DirectionEnum.Left && e.Y > wall.Origin.Y && e.Y < wall.Origin.Y + wall.Length && e.X < wall.Origin.X)
                {
                    if (mixDist > wall.Origin.X - e.X)
                    {
                        mixDist = wall.Origin.X - e.X;
                        mixWall = wall;
                    }
                }
                else if (wall.WallForm == DirectionEnum.Right && e.Y > wall.Origin.Y && e.Y < wall.Origin.Y + wall.Length && e.X > wall.Origin.X)
                {
                    if (mixDist > e.X - wall.Origin.X)
                    {
                        mixDist = e.X - wall.Origin.X;
                        mixWall = wall;
                    }
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                Logger.Write("图形化选型DrawACUtil中,查找最近的墙,GetMixDistanceODACToWall()." + ex.ToString());
            }
        }

        //获得阳台上外机与左边、下边墙的距离
        private static void GetDistanceToWallForODAC(ODACUnit unit, RoomUnit room, Point e)
        {
            try
            {
                // Same rules as GetDistanceToWall but measured from e rather than the unit origin,
                // and without wall snapping.
                unit.WidthX = 0;
                unit.LengthY = 0;
                //外墙
                foreach (WallUnit item in room.AllOWall)
                {
                    if (item.WallForm == DirectionEnum.Left)
                    {
                        if (e.Y <= item.Origin.Y || e.Y >= item.Origin.Y + item.Length)
                        {
                            continue;
                        }
                        unit.WidthX = e.X - item.Origin.X;
                    }
                    if (item.WallForm == DirectionEnum.Bottom)
                    {
                        if (e.X <= item.Origin.X || e.X >= item.Origin.X + item.Length)
                        {
                            continue;
                        }
                        unit.LengthY = item.Origin.Y - e.Y;
                    }
                }
                //内墙
                foreach (WallUnit item in room.AllIWall)
                {
                    if (item.WallForm == DirectionEnum.Left)
                    {
                        if (e.Y <= item.Origin.Y || e.Y >= item.Origin.Y + item.Length)
                        {
                            continue;
                        }
                        if (unit.WidthX <= 0)
                        {
                            unit.WidthX = e.X - item.Origin.X;
                        }
                    }
                    if (item.WallForm == DirectionEnum.Bottom)
                    {
                        if (e.X <= item.Origin.X || e.X >= item.Origin.X + item.Length)
                        {
                            continue;
                        }
                        if (unit.LengthY <= 0)
                        {
                            unit.LengthY = item.Origin.Y - e.Y;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("图形化选型DrawACUtil中,获取阳台上外机与左边、下边墙的距离,GetDistanceToWallForODAC()." + ex.ToString());
            }
        }

        /// <summary>
        /// 更新外机距离墙的值
        /// </summary>
        public static void UpdateDistanceToWallForODAC(ODACUnit unit, Floor floor)
        {
            try
            {
                // Balcony units are measured against their room, found by the first room whose Num
                // equals RoomNum; if no room matches, the offsets are left unchanged.
                if (unit.IsOnTheInside)
                {
                    //在阳台内的外机
                    foreach (RoomUnit item in floor.AllRoomUnit)
                    {
                        if (item.Num == unit.RoomNum)
                        {
                            GetDistanceToWallForODAC(unit, item, unit.Origin);
                            break;
                        }
                    }
                }
                else
                {
                    //在阳台外的外机
                    int dist = 65535;
                    WallUnit wall = null;
                    foreach (RoomUnit roomItem in floor.AllRoomUnit)
                    {
                        foreach (WallUnit wallItem in roomItem.AllOWall)
                        {
                            GetMixDistanceODACToWall(wallItem, unit.Origin, ref dist, ref wall);//计算与外机最近的墙
                        }
                    }
                    if (wall != null)
                    {
                        unit.MixDistanceOWall = wall;
                        if (wall.WallForm == DirectionEnum.Top)
                        {
                            unit.WidthX = 0;
                            unit.LengthY = wall.Origin.Y - unit.Origin.Y - unit.Length;
                        }
                        else if (wall.WallForm == DirectionEnum.Bottom)
                        {
                            unit.WidthX = 0;
                            unit.LengthY = wall.Origin.Y - unit.Origin.Y;
                        }
                        else if (wall.WallForm == DirectionEnum.Left)
                        {
                            unit.WidthX = wall.Origin.X - unit.Origin.X - unit.Width;
                            unit.LengthY = 0;
                        }
                        else if (wall.WallForm == DirectionEnum.Right)
                        {
                            unit.WidthX = wall.Origin.X - unit.Origin.X;
                            unit.LengthY = 0;
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                        //corner 情况
                        unit.WidthX = 0;
                        unit.LengthY = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("图形化选型DrawACUtil中,更新外机距离墙的值,UpdateDistanceToWallForODAC()." + ex.ToString());
            }
        }

        //房间内的设备不能出房间，修正原点（需考虑设备的尺寸）
        public static Point SetEquipmentMustInRoom(RoomUnit room, Point point, Point pEqui, Size sEqui)
        {
            // The equipment rectangle's four corners are tested, for example pEqui (100,100) with
            // size 40×30 checks (100,100), (140,100), (100,130) and (140,130). If any corner is
            // outside, point is returned instead of pEqui.
            Point p = pEqui;
            try
            {
                bool isInRoom = true;
                IsInRoom(room, p, ref isInRoom);
                IsInRoom(room, new Point(p.X + sEqui.Width, p.Y), ref isInRoom);
                IsInRoom(room, new Point(p.X, p.Y + sEqui.Height), ref isInRoom);
                IsInRoom(room, new Point(p.X + sEqui.Width, p.Y + sEqui.Height), ref isInRoom);
                if (!isInRoom)
                {
                    p = point;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("图形化选型DrawACUtil中,房间内的设备不能出房间，修正原点（需考虑设备的尺寸）,SetEquipmentMustInRoom()." + ex.ToString());
            }
            return p;
        }

        private static void IsInRoom(RoomUnit room, Point point, ref bool isInRoom)
        {
            try
            {
                // The flag is shared across the four corner checks; once one corner fails, the
                // remaining checks return at once and it stays false.
                if (!isInRoom)
                {
                    return;
                }
                // A point counts as inside if any drawing element of the room reports it chosen; a
                // room with no elements makes it false.
                Boolean alIn = false;
                foreach (DrawBase item in room.AllDrawBase)
                {
                    if (item.IsChoose(point.X, point.Y))
                    {
                        alIn = true;
                        break;
                    }
                }
                isInRoom = alIn;
            }
            catch (Exception ex)
            {
                Logger.Write("图形化选型DrawACUtil中,判断设备是否在房间内,IsInRoom()." + ex.ToString());
            }
        }

        //得到空调的代数
        private static int GetGenerationLevel(string levelname)
        {
            try
            {
                // Every listed name returns 1 except 二代多联机, which returns 2, and any other name
                // also returns 1.
                switch (levelname)
                {
                    case "全能一体机":
                        return 1;
                    case "一代多联机":
                        return 1;
                    case "二代多联机":
                        return 2;
                    case "Free系列":
                        return 1;
                    case "风管机":
                        return 1;
                }
                return 1;
            }
            catch (Exception ex)
            {
                Logger.Write("图形化选型DrawACUtil中,获取空调代数值时出错,GetGenerationLevel()." + ex.ToString());
            }
            return 1;
        }

        /// <summary>
        /// 分歧管、联动模块放置
        /// </summary>
        /// <param name="group">系列</param>
        /// <param name="id">模块ID</param>
        public static bool GetModeConvertSort(Resolution group, int id, Point e, Floor currChooseFloor, RoomUnit currChooseRoom = null)
        {
            List<ModeConvertSort> convertSorts = group.ModeConvertSorts;
            if (convertSorts != null)
            {
                foreach (ModeConvertSort convertSort in convertSorts)
                {
                    if (convertSort.ID == id)
                    {
                        ModeConvertUnit unit = new ModeConvertUnit();
                        unit.SplitCount = convertSort.SplitCount;

                        // Split counts 1, 4 and 8 map to fixed model strings; any other count gets
                        // "UNKNOW".
                        switch (unit.SplitCount)
                        {
                            case 1:
                                unit.Model = "NCHS1B";
                                break;
                            case 4:
                                unit.Model = "NCHS4B";
                                break;
                            case 8:
                                unit.Model = "NCHS8B";
                                break;
                            default:
                                unit.Model = "UNKNOW";
                                break;
                        }


                        // Length is set only for NCHS1B and NCHS8B; other models keep the Length a
                        // new ModeConvertUnit starts with.
                        if (unit.Model == "NCHS1B")
                        {
                            unit.Length = 44; //机器模型
                        }
                        else if (unit.Model == "NCHS8B")
                        {
                            unit.Length = 120;  //机器模型                    
                        }

                        unit.ID = convertSort.ID;
                        unit.Sort = convertSort.Sort;
                        unit.SortEN = convertSort.SortEN;
                        unit.Generation = group.Generation;
                        unit.Level = group.Level;


                        // X is snapped the same way as for branches, to the topmost existing
                        // module, or to the fixed X 350 when none exists.
                        if (currChooseFloor.ODACUnitList.Count > 0)
                        {
                            if (e.X < currChooseFloor.ODACUnitList[0].Origin.X)
                            {
                                if (currChooseFloor.ModeConvertUnitList.Count > 0)
                                {
                                    ModeConvertUnit temp = currChooseFloor.ModeConvertUnitList.OrderBy(o => o.Origin.Y).First();
                                    if (temp != null)
                                    {
                                        e.X = temp.Origin.X;
                                    }
                                }
                                else
                                {
                                    e.X = 350;
                                }

                            }
                        }

                        unit.Origin = e;
                        unit.floorNum = currChooseFloor.Num;
                        unit.PipingLength = 3; //配管长度，2米为有弯头的计算要求
                        unit.ElbowPipe = 2; //弯头数量,以满足有弯头计算的条件

                        // End points are computed after the origin is set, but before Num and
                        // ImageName are assigned.
                        DrawConnectLines.GetModeConvertPoints(ref unit, currChooseRoom);
                        unit.IsOnTheInside = false;

                        // Num is one past the highest existing module Num, so "F1" with module
                        // Nums 1 and 3 gives Num 4 and flag "F1_Mode4".
                        if (currChooseFloor.ModeConvertUnitList.Count == 0)
                        {
                            unit.Num = 1;
                        }
                        else
                        {
                            int maxNum = 0;
                            foreach (ModeConvertUnit item in currChooseFloor.ModeConvertUnitList)
                            {
                                if (maxNum < item.Num)
                                {
                                    maxNum = item.Num;
                                }
                            }
                            unit.Num = maxNum + 1;
                        }

                        unit.ImageName = convertSort.ImgName;
                        unit.ModeConvertFlag = currChooseFloor.FloorName + "_Mode" + unit.Num.ToString();
                        currChooseFloor.ModeConvertUnitList.Add(unit);
                        return true;
                    }
                }
            }

            // Without try/catch, exceptions reach the caller; a null catalog list or no matching
            // ID returns false.
            return false;
        }

    }
}
