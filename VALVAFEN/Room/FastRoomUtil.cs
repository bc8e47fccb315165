/*
 * Quick-selection helper that turns rooms into air-conditioning loads, runs equipment selection
 * and collects pipe materials. FastGetRoomSort adds a rectangular room to a floor with a load of
 * per-area capacity times area. FastRoomBurthenCalc converts every floor's rooms into load records
 * in FastACUtil.acRoomList. FastSelectorCalc clears the shared static lists and builds one
 * LinkSystem and one Material per load system. It writes selected models back into rooms through
 * FastRevertModelToRoom, then gathers tubes and branches through FastSelectBranchSystem and the
 * recursive material walkers. Problems are collected as text in AllSelectorError and systemNumList
 * rather than thrown, and link systems and materials are matched to systems by list position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using VALVAFEN.Project;
using IxdaRa;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;

namespace VALVAFEN.Room
{
    /// <summary>
    /// Every member is static, so the results of the last selection run stay visible to all callers
    /// until the next FastSelectorCalc clears them.
    /// </summary>
    public class FastRoomUtil
    {
        /// <summary>
        /// Position k here matches position k in MaterialList and the k-th selected system;
        /// FastSelectBranchSystem reads both lists by that shared index.
        /// </summary>
        private static List<LinkSystem> linkSystemList = new List<LinkSystem>();//联动系统链表，在CalcFall时候重新创建

        /// <summary>
        /// A system number is appended once per error message, so the same number can appear
        /// several times. FastSelectorCalc passes each entry, repeats included, to
        /// ResetDeviceModel.
        /// </summary>
        public static List<string> systemNumList = new List<string>();//有选型问题存在的系统编号集合

        /// <summary>
        /// Filled in the same order as linkSystemList, one entry per load system.
        /// </summary>
        public static List<Material> MaterialList = new List<Material>();//系统编号与系统所需要的辅料的存储关系

        /// <summary>
        /// Rebuilt by FastSelectorCalc; only systems whose selection reported no errors are added
        /// to it.
        /// </summary>
        public static ModelHouse modelHouse = null;

        /// <summary>
        /// Any entry left here makes FastSelectorCalc return false.
        /// </summary>
        public static List<string> AllSelectorError = new List<string>();//登记模型选择错误信息（包含系统）

        /// <summary>
        /// 初始化房间
        /// </summary>
        /// <returns></returns>
        public static RoomUnit FastGetRoomSort(string roomType, float Area, float PerCoolCap, Floor currChooseFloor)
        {
            // Returns null when no floor is given or when building the room throws; the failure
            // case shows a message box and writes to the log.
            try
            {
                if (currChooseFloor != null)
                {
                    //先默认生成默认房间 

                    RoomUnit room = new RoomUnit();
                    room.FloorNum = currChooseFloor.Num;
                    // The floor's counter is bumped before use, so a floor whose counter is 3
                    // gives the new room number 4, and numbers on that floor do not repeat.
                    currChooseFloor.RoomNum += 1;
                    room.Num = currChooseFloor.RoomNum;
                    room.strRoomName = roomType;
                    room.strRoomDIYName = roomType;
                    room.Area = Area;
                    // Cooling load is per-area capacity times area, e.g. 150 × 20 = 3000, and
                    // heating is zero. The Burthen and Charge values are set equal, and
                    // FastGetBurthenRoom reads the Charge pair.
                    room.CoolBurthen = PerCoolCap * Area;
                    room.HeatBurthen = Area * 0;
                    room.CoolCharge = PerCoolCap * Area;
                    room.HeatCharge = Area * 0;
                    room.RoomType = RoomTypeEnum.Rectangle;
                    room.WallHeight = 2800;
                    room.isLocked = false;
                    room.HasDoorLight = false;
                    room.IsFrameChoose = false;
                    room.IsMouseChoose = false;
                    room.IsOpenKitchen = false;
                    room.IsSouthward = false;
                    room.Underground = "非底层";
                    room.Top = "非顶层";
                    room.ODACUnitList = null;
                    room.AllOWall = null;
                    room.AllIWall = null;
                    room.Origin = new Point(100, 100);
                    //加入本层的房间列表
                    currChooseFloor.AllRoomUnit.Add(room);
                    // The room is already in the floor's AllRoomUnit list when returned, so
                    // callers must not add it again.
                    return room;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("快速选型创建房间有问题.", "提示");
                Logger.Write("快速选型FastRoomUtil中,创建房间模型有问题,FastGetRoomSort()." + ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// 计算单个楼层的负荷
        /// </summary>
        /// <returns>BurthenFloor</returns>
        private static BurthenHouse FastGetBurthenHouseByFloor(ProjectInfo project, Floor floor)
        {
            // Each room goes through FastGetBurthenRoom, which logs its own exceptions and returns
            // an invalid, zero-load record instead of failing the floor.
            try
            {
                BurthenHouse burthenHouse = new BurthenHouse();
                List<BurthenRoom> burthenRooms = new List<BurthenRoom>();

                foreach (RoomUnit room in floor.AllRoomUnit)
                {
                    burthenRooms.Add(FastGetBurthenRoom(room));
                }

                // Project temperature need and power mode are copied, followed by the eight
                // cooling and heating temperature values taken from a BallTemperature record.
                burthenHouse.TemperatureNeed = project.TemperatureNeed;
                burthenHouse.PowerMode = project.PowerMode;
                BallTemperature ball = null;

                burthenHouse.CoolOutDbTem = ball.CoolOutDbTem;
                burthenHouse.CoolOutWbTem = ball.CoolOutWbTem;
                burthenHouse.CoolInDbTem = ball.CoolInDbTem;
                burthenHouse.CoolInWbTem = ball.CoolInWbTem;
                burthenHouse.HeatOutDbTem = ball.HeatOutDbTem;
                burthenHouse.HeatOutWbTem = ball.HeatOutWbTem;
                burthenHouse.HeatInDbTem = ball.HeatInDbTem;
                burthenHouse.HeatInWbTem = ball.HeatInWbTem;

                // This Rooms list is what FastRoomBurthenCalc appends to FastACUtil.acRoomList.
                burthenHouse.Rooms = burthenRooms;

                return burthenHouse;
            }
            catch (Exception ex)
            {
                Logger.Write("快速选型FastRoomUtil中,单个房间模型负荷计算有问题,FastGetBurthenRoom()." + ex.ToString());
            }
            // Rooms is null on this path; FastRoomBurthenCalc hands it to List.AddRange, which
            // throws on null, so that caller then shows its message and returns false.
            BurthenHouse burthenHouse2 = new BurthenHouse();
            BallTemperature ball2 = null;
            burthenHouse2.TemperatureNeed = project.TemperatureNeed;
            burthenHouse2.PowerMode = project.PowerMode;
            burthenHouse2.CoolOutDbTem = ball2.CoolOutDbTem;
            burthenHouse2.CoolOutWbTem = ball2.CoolOutWbTem;
            burthenHouse2.CoolInDbTem = ball2.CoolInDbTem;
            burthenHouse2.CoolInWbTem = ball2.CoolInWbTem;
            burthenHouse2.HeatOutDbTem = ball2.HeatOutDbTem;
            burthenHouse2.HeatOutWbTem = ball2.HeatOutWbTem;
            burthenHouse2.HeatInDbTem = ball2.HeatInDbTem;
            burthenHouse2.HeatInWbTem = ball2.HeatInWbTem;
            burthenHouse2.Rooms = null;
            return burthenHouse2;
        }

        /// <summary>
        /// 计算单个房间的负荷
        /// </summary>
        private static BurthenRoom FastGetBurthenRoom(RoomUnit room)
        {
            try
            {
                BurthenRoom burthenRoom = new BurthenRoom();
                // The room number doubles as the record's name, e.g. room 4 becomes "4".
                burthenRoom.Name = room.Num.ToString();
                burthenRoom.IsInvalid = false;
                burthenRoom.RoomNum = room.Num;
                burthenRoom.FloorNum = room.FloorNum;
                burthenRoom.Use = room.strRoomName;
                burthenRoom.Area = room.Area;
                burthenRoom.CoolBurthen = room.CoolCharge;
                burthenRoom.HeatBurthen = room.HeatCharge;
                // Floor heating load is zero on both the normal and the fallback path.
                burthenRoom.FloorHeatBurthen = 0;
                
                return burthenRoom;
            }
            catch (Exception ex)
            {
                Logger.Write("快速选型FastRoomUtil中,单个房间模型负荷计算有问题,FastGetBurthenRoom()." + ex.ToString());
            }

            // Keeps the identifying fields but marks the record invalid and zeroes both loads, so
            // one failed room still yields a record in the floor's list.
            BurthenRoom burthenRoom2 = new BurthenRoom();
            burthenRoom2.IsInvalid = true;
            burthenRoom2.RoomNum = room.Num;
            burthenRoom2.FloorNum = room.FloorNum;
            burthenRoom2.Name = room.Num.ToString();
            burthenRoom2.Use = room.strRoomName;
            burthenRoom2.Area = room.Area;
            burthenRoom2.CoolBurthen = 0;
            burthenRoom2.HeatBurthen = 0;
            burthenRoom2.FloorHeatBurthen = 0;
            return burthenRoom2;
        }

        /// <summary>
        /// 房间计算
        /// </summary>
        public static bool FastRoomBurthenCalc(ProjectInfo project)
        {
            try
            {
                //负荷计算
                FastACUtil.acRoomList.Clear();
                foreach(Floor floor in project.AllFloor)
                {
                    BurthenHouse fbh = new BurthenHouse();
                    fbh = FastGetBurthenHouseByFloor(project, floor);
                    FastACUtil.acRoomList.AddRange(fbh.Rooms);
                }
                // True only when no floor raised an exception; any failure shows a message box,
                // logs, and returns false.
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("快速选型计算房间负荷有问题,", "提示");
                Logger.Write("快速选型FastRoomUtil中,房间模型负荷计算有问题,FastRoomBurthenCalc()." + ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// 整体的计算选型过程
        /// 布置信号线
        /// </summary>
        public static bool FastSelectorCalc(ProjectInfo project)
        {
            try
            {
                // All shared lists are reset before anything is appended, because later steps pair
                // systems, link systems and materials by index and leftovers from an earlier run
                // would shift them.
                BurthenCalc.MaterialList.Clear();
                ListViewMag.materialInfo.Clear();
                AllSelectorError.Clear();
                linkSystemList.Clear();
                MaterialList.Clear();
                systemNumList.Clear();
                modelHouse = new ModelHouse();
                BurthenHouse burthenHouse = new BurthenHouse();
                burthenHouse.TemperatureNeed = project.TemperatureNeed;
                burthenHouse.PowerMode = project.PowerMode;
                BallTemperature ball = null;
                burthenHouse.CoolOutDbTem = ball.CoolOutDbTem;
                burthenHouse.CoolOutWbTem = ball.CoolOutWbTem;
                burthenHouse.CoolInDbTem = ball.CoolInDbTem;
                burthenHouse.CoolInWbTem = ball.CoolInWbTem;
                burthenHouse.HeatOutDbTem = ball.HeatOutDbTem;
                burthenHouse.HeatOutWbTem = ball.HeatOutWbTem;
                burthenHouse.HeatInDbTem = ball.HeatInDbTem;
                burthenHouse.HeatInWbTem = ball.HeatInWbTem;
                // For each load system, in order, a LinkSystem is filled by
                // GetLinkSystemRelatedFall and a Material is tagged with the system number. Both
                // are appended so that index k refers to the same system in both lists.
                burthenHouse.Systems = FastACUtil.SetBurthenSystem(project);
                foreach (BurthenSystem system in burthenHouse.Systems)
                {
                    LinkSystem ls = new LinkSystem();
                    FastACUtil.GetLinkSystemRelatedFall(project, system.AcSystemNum, ls);
                    linkSystemList.Add(ls);
                    Material material = new Material();
                    material.sysNum = system.AcSystemNum;
                    MaterialList.Add(material);
                }

                ModelHouse modelHouse_Insert = null;
                // k pairs the k-th model system with the k-th link system by position, so the
                // model systems must come in the same order and number as burthenHouse.Systems.
                int k = 0;
                foreach (ModelSystem modelSys in modelHouse_Insert.Systems)
                {
                    LinkSystem linksystem = linkSystemList[k];
                    // The selected outdoor unit and its serial become the root of the link tree,
                    // which FastBuildWholeLinkSystem then completes in place through the ref
                    // argument.
                    LinkOutdoor linkOutdoor = new LinkOutdoor();
                    linkOutdoor.Outdoor = modelSys.Outdoor;
                    linkOutdoor.OutdoorSerial = modelSys.OutdoorSerial;
                    linksystem.LinkOutdoor = linkOutdoor;
                    FastACUtil.FastBuildWholeLinkSystem(project, modelSys, ref linksystem);
                    k++;
                }
                int i = 0;
                foreach (ModelSystem modelSys in modelHouse_Insert.Systems)
                {
                    try
                    {
                        // A system with selection errors contributes one message per error and one
                        // copy of its number per error. It is skipped for both modelHouse and the
                        // room write-back.
                        if (modelSys.SelectionInfo.HasError)
                        {
                            foreach (HcacError error in modelSys.SelectionInfo.Errors)
                            {
                                string content1 = "系统(" + modelSys.SystemNum + "):";
                                content1 += error.Content;
                                AllSelectorError.Add(content1);
                                systemNumList.Add(modelSys.SystemNum);//记录出错系统编号
                            }
                            i++;
                            continue;
                        }
                        // Only systems without selection errors reach modelHouse and have their
                        // models written back to the rooms.
                        modelHouse.Systems.Add(modelSys);
                        FastRevertModelToRoom(project, modelSys);

                    }
                    catch
                    {
                       
                            // Any exception while checking or writing back one system becomes a
                            // generic message for that system, and the loop goes on with the next
                            // one.
                            string content1 = "系统(" + modelSys.SystemNum + "):";
                            content1 += "空调设备选型有误!";
                            AllSelectorError.Add(content1);
                            systemNumList.Add(modelSys.SystemNum);//记录出错系统编号
                            i++;
                        
                    }
                }
                // Branch and tube collection runs over every model system, including the failed
                // ones, because linkSystemList and MaterialList are indexed in the order of this
                // list, not modelHouse's.
                FastSelectBranchSystem(modelHouse_Insert);

                // 因选型出错删除的系统将相应的原系统重新创建一个系统，恢复DefaultOutdoor形式
                if(systemNumList.Count > 0)
                {
                    // Every recorded number is reset, repeats included, covering errors from
                    // selection, room write-back and branch selection.
                    foreach (string str in systemNumList)
                    {
                        DrawConnectLines.ResetDeviceModel(project, str);
                    }
                }
                // False whenever any message was gathered, including indoor-count mismatches added
                // by FastRevertModelToRoom; true means the run produced no messages at all.
                if (AllSelectorError.Count > 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Unexpected exceptions here are only logged, with no message box, and the method
                // reports failure.
                Logger.Write("快速选型FastRoomUtil中,空调选型过程有问题,FastSelectorCalc()." + ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// 求解分歧管选型
        /// 并且将分歧管和连接管对应的材料存储
        /// </summary>
        private static void FastSelectBranchSystem(ModelHouse model)
        {
            try
            {
                // i indexes linkSystemList and MaterialList. It is advanced on the error, success
                // and exception paths alike, so it stays in step with model.Systems.
                int i = 0;
                foreach (ModelSystem modelSys in model.Systems)
                {
                    try
                    {
                        if (linkSystemList[i].SelectionInfo.HasError)
                        {
                            foreach (HcacError error in linkSystemList[i].SelectionInfo.Errors)
                            {
                                string content1 = "系统(" + modelSys.SystemNum + "):";
                                content1 += error.Content;
                                AllSelectorError.Add(content1);
                                systemNumList.Add(modelSys.SystemNum); //记录出错系统编号
                            }
                            i++;
                            continue;
                        }
                        // Material is a class, so MaterialList holds references and filling this
                        // object fills the list entry itself.
                        Material material = MaterialList[i];
                        FastRevertMaterialInfo(linkSystemList[i].LinkOutdoor, ref material);
                        i++;
                    }
                    catch 
                    {
                        // An exception while collecting one system's materials becomes a generic
                        // branch and tube message, and the other systems are still processed.
                        string content1 = "系统(" + modelSys.SystemNum + "):";
                        content1 += "分歧管连接管选型有误!";
                        AllSelectorError.Add(content1);
                        systemNumList.Add(modelSys.SystemNum); //记录出错系统编号
                        i++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only failures outside the per-system handler, such as enumerating model.Systems,
                // reach this log.
                Logger.Write("快速选型FastRoomUtil中,分歧管连接管选型过程有问题,FastSelectBranchSystem()." + ex.ToString());
            }
        }

        /// <summary>
        /// 获取单个房间的内机个数
        /// </summary>
        public static int FastGetACCount(ProjectInfo project, RoomUnit room, IndoorSerial indoor)
        {
            // Builds a load record for the room and tags it with the requested indoor series.
            BurthenRoom burthenRoom = FastRoomUtil.FastGetBurthenRoom(room);
            burthenRoom.IndoorSerial = indoor;
            try
            {
                ModelRoom modelRoom = null;
                if (modelRoom != null)
                {
                    return modelRoom.AdviceIndoorNum;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("快速选型FastRoomUtil中,获取单个房间的内机个数时有问题,FastGetACCount()." + ex.ToString());
            }
            // One indoor unit is the default count when no model room supplies an advised number.
            return 1;
        }
        /// <summary>
        /// 将空调设备按照系统的关系对应回去,将与系统中对应的空调设备返回到对应的房间,即实现 单个房间的空调设备选型
        /// 1. 知道系统选出来的空调设备的内机和外机容量大小,根据(ACType,ACSystem,FloorNum,RoomNum)知道其对应的房间
        /// 2. 然后将其按照绑定的关系重新创建到房间之中
        /// </summary>
        private static void FastRevertModelToRoom(ProjectInfo project, ModelSystem sys)
        {
            try
            {
                // flag ends both loops at the first outdoor unit whose system number matches, so
                // only that unit receives the selected model.
                bool flag = false;
                //首先获取该系统对应的模型信息
                //获取外机,因为在前面选气外机的时候,有的外机容量需要改变
                foreach (Floor floor in project.AllFloor)
                {
                    foreach (ODACUnit odac in floor.ODACUnitList)
                    {
                        if (odac.SystemNum == sys.SystemNum)
                        {
                            flag = true;
                            odac.Model = sys.Outdoor.Model;
                            break;
                        }
                    }
                    if (flag)
                    {
                        break;
                    }
                }

                // 当前我们只是知道了房间的楼层信息和房间的编号信息,没有其他的信息,所以现在需要支根据这两个信息,找到对应的房间,重新可视化,和重新对应到可视化对应信息中
                foreach (ModelRoom roomModel in sys.Rooms)
                {
                    // flag2 stops the floor and room search for this room model once some indoor
                    // unit has been updated.
                    bool flag2 = false;
                    // 从工程中找到相应楼层编号的可视化层
                    foreach (Floor floor2 in project.AllFloor)
                    {
                        // Floors are matched to the room model by number only.
                        if (roomModel.FloorNum != floor2.Num) // roomModel是含有工程数据的
                        {
                            continue;
                        }
                        // 从可视化层中找到对应的房间
                        foreach (RoomUnit room in floor2.AllRoomUnit)
                        {
                            // 防止地域系统中有多个房间的情况
                            for(int i = 0; i < room.IDACUnitList.Count; i++)
                            {
                                // When a unit of this system sits in the room the model describes,
                                // all of the room's units for the system are counted and compared
                                // with the advised number. For example, 2 placed against 3 advised
                                // adds an error naming the floor, the room and the required count.
                                if (room.IDACUnitList[i].SystemNum == sys.SystemNum && room.Num == roomModel.RoomNum)
                                {
                                    int count = 0;
                                    foreach(IDACUnit idac in room.IDACUnitList)
                                    {
                                       if(idac.SystemNum == sys.SystemNum)
                                       {
                                           count++;
                                       }
                                    }
                                    if(count!= roomModel.AdviceIndoorNum)//应该保证下面个数与建议的个数保持一致
                                    {
                                        string error = floor2.FloorName + "-" + room.strRoomDIYName + ":选型后的空调内机数目与布置不一致！";
                                        error += "实际需要数量为:" + roomModel.AdviceIndoorNum.ToString();
                                        AllSelectorError.Add(error);
                                        systemNumList.Add(sys.SystemNum);//记录出错系统编号
                                        // Returning here abandons the whole system, so later room
                                        // models of this system keep their old indoor models.
                                        return;
                                    } 
                                }
                            }
                            // 找到符合roomModel中系统的设备信息
                            foreach (IDACUnit idac in room.IDACUnitList)
                            {
                                // Every matching unit in the room gets the first model in Indoors.
                                // If Indoors is empty the units stay unchanged and flag2 stays
                                // false, so the search goes on.
                                if (idac.SystemNum == sys.SystemNum && room.Num == roomModel.RoomNum)
                                {
                                    if (roomModel.Indoors.Count > 0)
                                    {
                                        flag2 = true;
                                        idac.Model = roomModel.Indoors[0].Model;//最大负荷的那一台roomModel
                                    }
                                }
                            }
                            if (flag2)
                            {
                                break;
                            }
                        }
                        if (flag2)
                        {
                            break;
                        }
                    }// end foreach
                }// end foreach
            }
            catch (Exception ex)
            {
                // Failures are logged only; no message is added to AllSelectorError here.
                Logger.Write("快速选型FastRoomUtil中,将空调设备按照系统的关系对应回去时有问题,FastRevertModelToRoom()." + ex.ToString());
            }
        }

        /// <summary>
        ///主要获取选型后的管路与分支辅料
        /// </summary>
        private static void FastRevertMaterialInfo(LinkOutdoor linkOutdoor, ref Material material)
        {
            try
            {
                // Walks the tubes leaving the outdoor unit; each tube's downstream cell is handed
                // to the recursive branch walker.
                foreach (LinkTube tube in linkOutdoor.FailTubes)
                {
                    // The outdoor wire is appended inside the tube loop, once per outgoing tube,
                    // without the name check the branch walker applies to indoor wires.
                    if (linkOutdoor.Wire != null)
                    {
                        //信号线
                        material.WireListForPrice.Add(linkOutdoor.Wire);
                    }
                    CuTube cu = new CuTube();
                    float length = tube.Length;
                    // Each tube length is scaled by 1.3 both here and in the per-diameter sums,
                    // e.g. a 10 tube adds 13.
                    material.totalityLength += length * 1.3f;

                    //根据液体管分类
                    if (tube.LiquidTube != null)
                    {
                        // Keys are tube objects, so a matching diameter is found by scanning. The
                        // old entry is removed and the current tube is added with the summed
                        // length, e.g. 13 already listed plus a 5 tube gives 13 + 6.5 = 19.5.
                        bool isHasSameDiameter = false;
                        float sumLength = length * 1.3f;
                        foreach (KeyValuePair<CuTube,float> kv in material.LiquidTubeListForPrice)
                        {
                            if (kv.Key.Diameter == tube.LiquidTube.Diameter)
                            {
                                sumLength += kv.Value;
                                isHasSameDiameter = true;
                                cu = kv.Key;
                                break;
                            }
                        }
                        if (isHasSameDiameter)
                        {
                            material.LiquidTubeListForPrice.Remove(cu);
                        }
                        material.LiquidTubeListForPrice.Add(tube.LiquidTube, sumLength);
                    }
                    // Gas tubes are merged by diameter exactly as liquid tubes are, in their own
                    // dictionary.
                    if (tube.GasTube != null)
                    {
                        bool isHasSameDiameter = false;
                        float sumLength = length * 1.3f;
                        foreach (KeyValuePair<CuTube,float> kv in material.GasTubeListForPrice)
                        {
                            if (kv.Key.Diameter == tube.GasTube.Diameter)
                            {
                                sumLength += kv.Value;
                                isHasSameDiameter = true;
                                cu = kv.Key;
                                break;
                            }
                        }
                        if (isHasSameDiameter)
                        {
                            material.GasTubeListForPrice.Remove(cu);
                        }
                        material.GasTubeListForPrice.Add(tube.GasTube, sumLength);
                    }
                    // Depth-first: the subtree below this tube is fully collected before the next
                    // outdoor tube is handled.
                    if (tube.FailCell != null)
                    {
                        //如果有子节点，则继续进行递归查询
                        FastRevertBranchMaterialInfo(tube.FailCell, ref material); 
                    }
                }

               
            }
            catch (Exception ex)
            {
                // An exception stops collection at that point and leaves the material partly
                // filled.
                Logger.Write("FastRoomUtil类中，返回系统分歧管连管等辅料信息有异常;RevertMaterialInfo()." + ex.ToString());
            }
        }

        /// <summary>
        /// 递归查找,返回分歧管和管路辅料信息
        /// 注意这里的辅料信心都是从二次分支开始返回的
        /// </summary>
        private static void FastRevertBranchMaterialInfo(EnergyCell energyCell, ref Material material)
        {
            try
            {
                //如果传入的EnergyCell是室内机的LinkIndoor
                if (energyCell.HasChildren() == false)
                {
                    LinkIndoor tmpLinkIndoor = energyCell as LinkIndoor;
                    if (tmpLinkIndoor.Wire != null)
                    {
                        //先检查列表中是否已有此辅材
                        bool bIsContain = false;
                        foreach (AssistMaterial am in material.WireListForPrice)
                        {
                            if (am.Name == tmpLinkIndoor.Wire.Name)
                            {
                                bIsContain = true;
                                break;
                            }
                        }
                        if (!bIsContain)
                        {
                            material.WireListForPrice.Add(tmpLinkIndoor.Wire);
                        }
                    }
                    return;
                }
                CuTube cu = new CuTube();
                LinkBranch linkBranch = energyCell as LinkBranch;
                Branch branch = new Branch();
                if (linkBranch.Branch != null)
                {
                    // Branches are counted by model, starting at 1 for this one. Two earlier
                    // branches of the same model give 1 + 2 = 3, stored under the current branch
                    // object after the old key is removed.
                    bool isHasSameModel = false;
                    int count = 1;
                    foreach (KeyValuePair<Branch, int> kv in material.BranchListForPrice)
                    {
                        //按分歧管的型号区分
                        if (kv.Key.Model == linkBranch.Branch.Model)
                        {
                            count += kv.Value;
                            isHasSameModel = true;
                            branch = kv.Key;
                            break;
                        }
                    }
                    if (isHasSameModel)
                    {
                        material.BranchListForPrice.Remove(branch);
                    }
                    material.BranchListForPrice.Add(linkBranch.Branch, count);
                }
                // Each tube leaving the branch is scaled, merged by diameter and followed
                // recursively in the same way as the outdoor tubes.
                foreach (LinkTube tube in linkBranch.FailTubes)
                {
                    float length = tube.Length;
                    material.totalityLength += length * 1.3f;
                    if (tube.LiquidTube != null)
                    {
                        bool isHasSameDiameter = false;
                        float sumlength = length * 1.3f;
                        foreach (KeyValuePair<CuTube, float> kv in material.LiquidTubeListForPrice)
                        {
                            if (kv.Key.Diameter == tube.LiquidTube.Diameter)
                            {
                                sumlength += kv.Value;
                                isHasSameDiameter = true;
                                cu = kv.Key;
                                break;
                            }
                        }
                        if (isHasSameDiameter)
                        {
                            material.LiquidTubeListForPrice.Remove(cu);
                        }
                        material.LiquidTubeListForPrice.Add(tube.LiquidTube, sumlength);
                    }
                    if (tube.GasTube != null)
                    {
                        bool isHasSameDiameter = false;
                        float sumlength = length * 1.3f;
                        foreach (KeyValuePair<CuTube, float> kv in material.GasTubeListForPrice)
                        {
                            if (kv.Key.Diameter == tube.GasTube.Diameter)
                            {
                                sumlength += kv.Value;
                                isHasSameDiameter = true;
                                cu = kv.Key;
                                break;
                            }
                        }
                        if (isHasSameDiameter)
                        {
                            material.GasTubeListForPrice.Remove(cu);
                        }
                        material.GasTubeListForPrice.Add(tube.GasTube, sumlength);
                    }
                    if (tube.FailCell != null)
                    {
                        //如果有子节点，则继续进行递归查询
                        FastRevertBranchMaterialInfo(tube.FailCell, ref material);
                    }
                }
            }
            catch (Exception ex)
            {
                // Every recursion level has its own handler, so an exception in a subtree is
                // logged there and the parent goes on with its next tube.
                Logger.Write("FastRoomUtil类中，根据分歧管返回辅料信息有异常;RevertBranchMaterialInfo()." + ex.ToString());
            }
        }
    }
}
