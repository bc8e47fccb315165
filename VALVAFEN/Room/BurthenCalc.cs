/*
 * Computes room cooling and heating loads floor by floor, copies them onto each RoomUnit, and
 * keeps ACSysMag.acRoomList in step. It also maps equipment-selection results back into the
 * project: outdoor and indoor models, pipe diameters, branch models and priced material totals.
 * Static fields hold state shared between calls; AllSelectorError and systemNumList collect
 * selection errors, and SelectorCalc shows FrmError whenever any error is present. RoomBurthenCalc
 * has to run before ReSetACBurthenRoomList, because the latter edits the BurthenRoom entries the
 * former put into acRoomList. The pipe and material walkers recurse through LinkTube.FailCell
 * trees and use each tube's Num as the key into pipeSystem.conPointDic.
 */
using System;
using System.Collections.Generic;


using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.Project;
using IxdaRa;
using GarsaLin.Forms;

namespace VALVAFEN.Room
{
    /// <summary>
    /// Every member is static, so all callers share the same error lists, system-number list and
    /// room list.
    /// </summary>
    public class BurthenCalc
    {
        static List<LinkSystem> linkSystemList = new List<LinkSystem>();
        static List<PipeSystem> pipeSystemList = new List<PipeSystem>();
        /// <summary>
        /// Holds the system numbers of systems whose indoor-unit count failed the check in
        /// RevertModelToRoom. This class only ever appends to it, and SelectorCalc does not clear
        /// it, so entries remain from one run to the next.
        /// </summary>
        public static List<string> systemNumList = new List<string>();
        public static List<Material> MaterialList = new List<Material>();
        /// <summary>
        /// Holds the messages shown by FrmError after selection. SelectorCalc empties it at the
        /// start of each run, and RevertModelToRoom adds one message for each room whose indoor
        /// count does not match.
        /// </summary>
        public static List<string> AllSelectorError = new List<string>();
        public static ModelHouse modelHouse = null;

        /// <summary>
        /// Returns false only when the per-floor inner catch fires, after showing a message box. An
        /// exception caught by the outer handler is logged and the method still returns true; if
        /// the throw came before the assignment, project.Area keeps its old value.
        /// </summary>
        public static bool RoomBurthenCalc(ProjectInfo project)
        {
            try
            {
                // Cleared first so that acRoomList holds only this run's rooms. Later steps and
                // ReSetACBurthenRoomList work on this same list.
                ACSysMag.acRoomList.Clear();

                double projectArea = 0;
                BurthenHouse house;
                foreach (Floor floor in project.AllFloor)
                {
                    // A fresh house is created for each floor, so BurthenRoom entries never carry
                    // over from one floor to the next.
                    house = new BurthenHouse { Rooms = new List<BurthenRoom>() };

                    try
                    {
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("计算房间负荷时出错.", "提示");
                        return false;
                    }

                    // Added before matching, so acRoomList keeps every computed room, including
                    // rooms that have no RoomUnit counterpart.
                    ACSysMag.acRoomList.AddRange(house.Rooms);

                    foreach (RoomUnit room in floor.AllRoomUnit)
                    {
                        // A room matches only when both RoomNum and FloorNum are equal. If several
                        // entries match, the last one's loads stay on the RoomUnit. A room with no
                        // match keeps its previous CoolBurthen and HeatBurthen.
                        foreach (BurthenRoom br in house.Rooms)
                        {
                            if (br.RoomNum == room.Num && br.FloorNum == room.FloorNum)
                            {
                                room.CoolBurthen = br.CoolBurthen;
                                room.HeatBurthen = br.HeatBurthen;
                            }
                        }
                       // Every room's area is summed, whether or not it matched. For example,
                       // rooms of 20 and 15.5 on one floor and 30 on another give project.Area
                       // 65.5.
                       projectArea += room.Area;
                    }
                }

                project.Area = projectArea;
            }
            catch (Exception ex)
            {
                Logger.Write("BurthenCalc类中，工程负荷计算过程有异常;RoomBurthenCalc()." + ex.ToString());
            }

            return true;
        }

        public static void SelectorCalc(ProjectInfo project)
        {
            // Cleared before the check so that messages from an earlier run are not shown again.
            AllSelectorError.Clear();
            try
            {
                #region 自动选型结束后及人工输入后的系统校验

                SysCheck(project);

                #endregion

                // The dialog is shown modally only when at least one message was collected, and
                // its result is not acted on.
                if (AllSelectorError.Count > 0)
                {
                    FrmError frmError = new FrmError();
                    if (System.Windows.Forms.DialogResult.OK == frmError.ShowDialog())
                    { }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("BurthenCalc类中，空调设备选型计算过程有异常;SelectorCalc()." + ex.ToString());
            }
        }

        public static void SysCheck(ProjectInfo project)
        {
        }

        /// <summary>
        /// 将空调设备按照系统的关系对应回去
        /// </summary>
        /// <param name="project"></param>
        /// <param name="sys"></param>
        private static void RevertModelToRoom(ProjectInfo project, ModelSystem sys)
        {
            try
            {
                // isFind is set once the outdoor model has been written. It stops the search at
                // the first ODACUnit carrying the system's number, going floor by floor and
                // checking each floor's own ODACUnitList before the ODACUnitLists of that floor's
                // rooms.
                bool isFind = false;
                Floor tempFloor;
                ODACUnit tempODACUnit;

                foreach (Floor floor in project.AllFloor)
                {
                    tempFloor = floor;
                    foreach (ODACUnit TempODACUnit in tempFloor.ODACUnitList)
                    {
                        tempODACUnit = TempODACUnit;
                        if (tempODACUnit.SystemNum == sys.SystemNum)
                        {
                            isFind = true;
                            tempODACUnit.Model = sys.Outdoor.Model;
                            break;
                        }
                    }
                    if (isFind)
                    {
                        break;
                    }

                    // This search is reached only when the floor-level list had no match, so a
                    // floor-level unit takes precedence over a room-level unit on the same floor.
                    foreach (RoomUnit TempRoom in tempFloor.AllRoomUnit)
                    {
                        RoomUnit TempRoomUnit = TempRoom;
                        foreach (ODACUnit TempODACUnit in TempRoomUnit.ODACUnitList)
                        {
                            tempODACUnit = TempODACUnit;
                            if (tempODACUnit.SystemNum == sys.SystemNum)
                            {
                                isFind = true;
                                tempODACUnit.Model = sys.Outdoor.Model;
                                break;
                            }
                        }
                        if (isFind)
                        {
                            break;
                        }
                    }
                    if (isFind)
                    {
                        break;
                    }
                }

                // Each ModelRoom is resolved on its own: first its floor, by FloorNum against
                // Floor.Num, then the room whose Num equals RoomNum.
                foreach (ModelRoom modelRoom in sys.Rooms)
                {
                    bool isFindRoom = false;
                    foreach (Floor floor in project.AllFloor)
                    {
                        tempFloor = floor;
                        if (modelRoom.FloorNum != tempFloor.Num)
                            continue;

                        foreach (RoomUnit TempRoom in tempFloor.AllRoomUnit)
                        {
                            RoomUnit TempRoomUnit = TempRoom;
                            for (int i = 0; i < TempRoomUnit.IDACUnitList.Count; i++)
                            {
                                // The count below runs when the room has any indoor unit of this
                                // system, and it counts all of them. For a room with units in
                                // systems S, S and T, checked for system S, indorCount is 2 and
                                // must equal AdviceIndoorNum.
                                if (TempRoomUnit.IDACUnitList[i].SystemNum == sys.SystemNum && TempRoomUnit.Num == modelRoom.RoomNum)
                                {
                                    #region 依据系统号及房间号判定一下数量是否匹配
                                    int indorCount = 0;
                                    foreach (IDACUnit TempIDACUnit in TempRoomUnit.IDACUnitList)
                                    {
                                        if (TempIDACUnit.SystemNum == sys.SystemNum)
                                        {
                                            indorCount++;
                                        }
                                    }

                                    if (indorCount != modelRoom.AdviceIndoorNum)
                                    {
                                        string strErrorMsg = tempFloor.FloorName + "-" + TempRoomUnit.strRoomDIYName + ":选型后的空调内机数目与布置不一致！";
                                        strErrorMsg += "实际需要数量为:" + modelRoom.AdviceIndoorNum.ToString();
                                        BurthenCalc.AllSelectorError.Add(strErrorMsg);
                                        systemNumList.Add(sys.SystemNum);
                                        // This return ends the whole mapping for the system, so
                                        // once one room fails the count, the later ModelRooms get
                                        // no indoor model.
                                        return;
                                    }
                                    #endregion
                                }
                            }

                            // Every matching indoor unit in the room gets the first advised indoor
                            // model. When modelRoom.Indoors is empty nothing is assigned,
                            // isFindRoom stays false, and the search continues through the
                            // remaining rooms and floors.
                            foreach (IDACUnit TempIDACUnit in TempRoomUnit.IDACUnitList)
                            {
                                if (TempIDACUnit.SystemNum == sys.SystemNum && TempRoomUnit.Num == modelRoom.RoomNum)
                                {
                                    if (modelRoom.Indoors.Count > 0)
                                    {
                                        isFindRoom = true;
                                        TempIDACUnit.Model = modelRoom.Indoors[0].Model;
                                    }
                                }
                            }
                            if (isFindRoom)
                            {
                                break;
                            }
                        }
                        if (isFindRoom)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write("BurthenCalc类中，将空调设备按照系统的关系对应回去有异常;RevertModelToRoom()." + e.ToString());
            }
        }

        /// <summary>
        /// 获取室内机的数目
        /// </summary>
        /// <param name="project"></param>
        /// <param name="room"></param>
        /// <param name="indoor"></param>
        /// <returns></returns>
        public static int GetACCount(ProjectInfo project, RoomUnit room, IndoorSerial indoor)
        {
            // Always returns 1; none of the arguments is read.
            return 1;
        }

        /// <summary>
        /// 返回系统连接管的具体信息
        /// </summary>
        private static void RevertSystemPipeInfo(LinkOutdoor linkOutdoor, ref PipeSystem pipeSystem)
        {
            try
            {
                // Shared branch counter, passed by ref through every recursive
                // RevertBranchCellInfo call. Branches are therefore numbered in depth-first order
                // across all outdoor tubes, starting at 1.
                int i = 0;
                foreach (LinkTube tempLinkTube in linkOutdoor.FailTubes)
                {
                    // The tube's Num is the key into conPointDic. An exception from this lookup is
                    // caught below and ends processing of the remaining tubes.
                    int pointNum = tempLinkTube.Num;

                    if (tempLinkTube.LiquidTube != null)
                    {
                        pipeSystem.conPointDic[pointNum].LiquidTubeDiameter = tempLinkTube.LiquidTube.Diameter;
                    }
                    if (tempLinkTube.GasTube != null)
                    {
                        pipeSystem.conPointDic[pointNum].GasTubeDiameter = tempLinkTube.GasTube.Diameter;
                    }

                    if (tempLinkTube.FailCell != null)
                    {
                        RevertBranchCellInfo(tempLinkTube.FailCell, ref i, ref pipeSystem);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write("BurthenCalc类中，返回系统连接管信息有异常;RevertSystemPipeInfo()." + e.ToString());
            }
        }

        /// <summary>
        /// 根据分歧管返回连接管信息
        /// </summary>
        private static void RevertBranchCellInfo(EnergyCell energyCell, ref int branchNum, ref PipeSystem pipeSystem)
        {
            try
            {
                // Cells without children return before the counter moves, so only branch cells
                // receive numbers.
                if (!energyCell.HasChildren())
                    return;

                LinkBranch linkBranch = energyCell as LinkBranch;
                // Incremented before this branch's own tubes are walked, which gives pre-order
                // numbers. Example: outdoor tube to branch A gives 1, A's first tube to branch B
                // gives 2, A's second tube to branch C gives 3.
                branchNum++;
                // A number with no entry in branchtUnitDic is skipped, but the counter has still
                // advanced, so later numbers stay tied to their position in the tree.
                if (pipeSystem.branchtUnitDic.ContainsKey(branchNum))
                {
                    pipeSystem.branchtUnitDic[branchNum].Model = linkBranch.Branch.Model;
                }

                foreach (LinkTube tempLinkTube in linkBranch.FailTubes)
                {
                    int pointNum = tempLinkTube.Num;

                    if (tempLinkTube.LiquidTube != null)
                    {
                        pipeSystem.conPointDic[pointNum].LiquidTubeDiameter = tempLinkTube.LiquidTube.Diameter;
                    }
                    if (tempLinkTube.GasTube != null)
                    {
                        pipeSystem.conPointDic[pointNum].GasTubeDiameter = tempLinkTube.GasTube.Diameter;
                    }

                    if (tempLinkTube.FailCell != null)
                    {
                        // Each recursive call has its own try, so a failure inside one subtree is
                        // logged there and the caller carries on with its next tube.
                        RevertBranchCellInfo(tempLinkTube.FailCell, ref branchNum, ref pipeSystem);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write("BurthenCalc类中，根据分歧管返回连接管信息有异常;RevertBranchCellInfo()." + e.ToString());
            }
        }

        /// <summary>
        /// 返回系统辅料信息
        /// </summary>
        private static void RevertMaterialInfo(LinkOutdoor linkOutdoor, PipeSystem pipeSystem, ref Material material)
        {
            try
            {
                foreach (LinkTube tempLinkTube in linkOutdoor.FailTubes)
                {
                    // The outdoor wire is appended on every pass of the tube loop, without the
                    // name check used for indoor wires.
                    if (linkOutdoor.Wire != null)
                    {
                        material.WireListForPrice.Add(linkOutdoor.Wire);
                    }
                    CuTube tempCuTube = new CuTube();
                    int pointNum = tempLinkTube.Num;
                    // Y holds the horizontal distance and U the vertical distance between the
                    // tube's head point and its tail unit's tail point; their sum is a right-angle
                    // run. For example, head (100, 40) and tail (40, 100) give 60 + 60 = 120
                    // before conversion.
                    int Y = pipeSystem.conPointDic[pointNum].headPoint.X - pipeSystem.conPointDic[pointNum].tailUnit.tailPoint.X;
                    if (Y < 0)
                    {
                        Y = Y * -1;
                    }
                    int U = pipeSystem.conPointDic[pointNum].headPoint.Y - pipeSystem.conPointDic[pointNum].tailUnit.tailPoint.Y;
                    if (U < 0)
                    {
                        U = U * -1;
                    }

                    float AllLength = CalcUtil.ConversionPlainToM((Y + U));
                    // Every converted length is scaled by 1.5, both in totalityLength and in the
                    // per-diameter entries below, so a converted run of 4 adds 6.
                    material.totalityLength += AllLength * 1.5F;

                    if (tempLinkTube.LiquidTube != null)
                    {
                        bool AddLiquidTube = false;
                        float tempValue = AllLength * 1.5F;
                        // Entries are merged by Diameter, not by CuTube instance. A match is
                        // removed and re-added under the current tube with the summed length: 3.0
                        // already stored for a diameter plus a new 1.5 gives a single entry of
                        // 4.5. The map therefore holds one entry per diameter, keyed by the latest
                        // tube.
                        foreach (KeyValuePair<CuTube, float> kvp in material.LiquidTubeListForPrice)
                        {
                            if (kvp.Key.Diameter == tempLinkTube.LiquidTube.Diameter)
                            {
                                tempValue += kvp.Value;
                                AddLiquidTube = true;
                                tempCuTube = kvp.Key;
                                break;
                            }
                        }
                        if (AddLiquidTube)
                            material.LiquidTubeListForPrice.Remove(tempCuTube);

                        material.LiquidTubeListForPrice.Add(tempLinkTube.LiquidTube, tempValue);
                    }
                    // Gas tubes are merged by diameter into GasTubeListForPrice the same way,
                    // using the same 1.5-scaled length.
                    if (tempLinkTube.GasTube != null)
                    {
                        bool AddLiquidTube = false;
                        float tempValue = AllLength * 1.5F;
                        foreach (KeyValuePair<CuTube, float> kvp in material.GasTubeListForPrice)
                        {
                            if (kvp.Key.Diameter == tempLinkTube.GasTube.Diameter)
                            {
                                tempValue += kvp.Value;
                                AddLiquidTube = true;
                                tempCuTube = kvp.Key;
                                break;
                            }
                        }
                        if (AddLiquidTube)
                            material.GasTubeListForPrice.Remove(tempCuTube);

                        material.GasTubeListForPrice.Add(tempLinkTube.GasTube, tempValue);
                    }
                    // Branches below this tube are walked by RevertBranchMaterialInfo, which adds
                    // their tubes, branch counts and indoor wires to the same material.
                    if (tempLinkTube.FailCell != null)
                    {
                        RevertBranchMaterialInfo(tempLinkTube.FailCell, pipeSystem, ref material);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write("BurthenCalc类中，返回系统辅料信息有异常;RevertMaterialInfo()." + e.ToString());
            }
        }

        /// <summary>
        /// 根据分歧管返回辅料信息
        /// </summary>
        private static void RevertBranchMaterialInfo(EnergyCell energyCell, PipeSystem pipeSystem, ref Material material)
        {
            try
            {
                // A cell without children is treated as an indoor end. Only its wire is recorded,
                // at most once per wire Name, and no tube length is added.
                if (!energyCell.HasChildren())
                {
                    LinkIndoor tempLink = energyCell as LinkIndoor;
                    if (tempLink.Wire != null)
                    {
                        bool isHave = false;
                        foreach (AssistMaterial tempAss in material.WireListForPrice)
                        {

                            if (tempAss.Name == tempLink.Wire.Name)
                            {
                                isHave = true;
                                break;
                            }
                        }

                        if (!isHave) material.WireListForPrice.Add(tempLink.Wire);
                    }
                    return;
                }

                CuTube tempCuTube = new CuTube();
                LinkBranch tempLink2 = energyCell as LinkBranch;
                Branch tempBranch = new Branch();
                if (tempLink2.Branch != null)
                {
                    bool AddLiquidTube = false;
                    // Branch counts are merged by Model. The count starts at 1 for this branch and
                    // absorbs any stored count for the same model, which is then re-keyed to this
                    // Branch object; two branches of one model give a count of 2.
                    int tempValue = 1;
                    foreach (KeyValuePair<Branch, int> kvp in material.BranchListForPrice)
                    {
                        if (kvp.Key.Model == tempLink2.Branch.Model)
                        {
                            tempValue += kvp.Value;
                            AddLiquidTube = true;
                            tempBranch = kvp.Key;
                            break;
                        }
                    }
                    if (AddLiquidTube)
                        material.BranchListForPrice.Remove(tempBranch);

                    material.BranchListForPrice.Add(tempLink2.Branch, tempValue);
                }
                // Repeats RevertMaterialInfo's length and diameter merge for the tubes leaving
                // this branch, then recurses into deeper cells.
                foreach (LinkTube tempLinkTube in tempLink2.FailTubes)
                {
                    int pointNum = tempLinkTube.Num;
                    int Y = pipeSystem.conPointDic[pointNum].headPoint.X - pipeSystem.conPointDic[pointNum].tailUnit.tailPoint.X;
                    if (Y < 0)
                    {
                        Y = Y * -1;
                    }
                    int U = pipeSystem.conPointDic[pointNum].headPoint.Y - pipeSystem.conPointDic[pointNum].tailUnit.tailPoint.Y;
                    if (U < 0)
                    {
                        U = U * -1;
                    }

                    float AllLength = CalcUtil.ConversionPlainToM((Y + U));
                    material.totalityLength += AllLength * 1.5F;

                    if (tempLinkTube.LiquidTube != null)
                    {
                        bool AddLiquidTube = false;
                        float tempValue = AllLength * 1.5F;
                        foreach (KeyValuePair<CuTube, float> kvp in material.LiquidTubeListForPrice)
                        {
                            if (kvp.Key.Diameter == tempLinkTube.LiquidTube.Diameter)
                            {
                                tempValue += kvp.Value;
                                AddLiquidTube = true;
                                tempCuTube = kvp.Key;
                                break;
                            }
                        }
                        if (AddLiquidTube)
                            material.LiquidTubeListForPrice.Remove(tempCuTube);

                        material.LiquidTubeListForPrice.Add(tempLinkTube.LiquidTube, tempValue);
                    }
                    if (tempLinkTube.GasTube != null)
                    {
                        bool AddLiquidTube = false;
                        float tempValue = AllLength * 1.5F;
                        foreach (KeyValuePair<CuTube, float> kvp in material.GasTubeListForPrice)
                        {
                            if (kvp.Key.Diameter == tempLinkTube.GasTube.Diameter)
                            {
                                tempValue += kvp.Value;
                                AddLiquidTube = true;
                                tempCuTube = kvp.Key;
                                break;
                            }
                        }
                        if (AddLiquidTube)
                            material.GasTubeListForPrice.Remove(tempCuTube);

                        material.GasTubeListForPrice.Add(tempLinkTube.GasTube, tempValue);
                    }
                    if (tempLinkTube.FailCell != null)
                    {
                        RevertBranchMaterialInfo(tempLinkTube.FailCell, pipeSystem, ref material);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write("BurthenCalc类中，根据分歧管返回辅料信息有异常;RevertBranchMaterialInfo()." + e.ToString());
            }
        }

        /// <summary>
        /// 汇总气管及液管
        /// </summary>
        private static void SumCuTubeOfGasLiquid(ref Material material)
        {
            try
            {
                if (material != null)
                {
                    if (material.GasTubeListForPrice != null)
                    {
                        // Gas entries are copied in as they are, without the diameter merge that
                        // is applied to the liquid entries next.
                        foreach (KeyValuePair<CuTube, float> kvp in material.GasTubeListForPrice)
                        {
                            material.CuTubeListForPrice.Add(kvp.Key, kvp.Value);
                        }
                    }

                    CuTube tempCuTube;
                    bool AddLiquidTube;
                    float tempValue;

                    // Each liquid entry is merged by diameter into the combined map. For example,
                    // gas {15.88: 6} and liquid {15.88: 3, 6.35: 4} give {15.88: 9, 6.35: 4}, with
                    // the shared diameter re-keyed to the liquid tube.
                    foreach (KeyValuePair<CuTube, float> kvp in material.LiquidTubeListForPrice)
                    {
                        tempCuTube = new CuTube();
                        AddLiquidTube = false;
                        tempValue = kvp.Value;
                        foreach (KeyValuePair<CuTube, float> kvp2 in material.CuTubeListForPrice)
                        {
                            if (kvp.Key.Diameter == kvp2.Key.Diameter)
                            {
                                tempValue += kvp2.Value;
                                AddLiquidTube = true;
                                tempCuTube = kvp2.Key;
                                break;
                            }
                        }
                        if (AddLiquidTube)
                            material.CuTubeListForPrice.Remove(tempCuTube);

                        material.CuTubeListForPrice.Add(kvp.Key, tempValue);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write("BurthenCalc类中，返回系统辅料信息有异常;RevertMaterialInfo()." + e.ToString());
            }
        }

        /// <summary>
        /// 刷新GMV.Project.ACSysMag.acRoomList to save
        /// </summary>
        /// <param name="project"></param>
        public static void ReSetACBurthenRoomList(ProjectInfo project)
        {
            try
            {
                // This local refers to the same list object as ACSysMag.acRoomList, so the edits
                // below change the shared list in place.
                List<BurthenRoom> acRoomList = VALVAFEN.Project.ACSysMag.acRoomList;//保存临时数据

                foreach (Floor floor in project.AllFloor)
                {
                    foreach (RoomUnit room in floor.AllRoomUnit)
                    {
                        // Copies the room's CoolCharge and HeatCharge, not CoolBurthen and
                        // HeatBurthen, onto every BurthenRoom with the same room and floor number.
                        // Entries with no matching room keep their values.
                        foreach (BurthenRoom br in acRoomList)  //修改后的设备负荷对应为房间负荷
                        {
                            if (br.RoomNum == room.Num && br.FloorNum == room.FloorNum)
                            {
                                br.CoolBurthen = room.CoolCharge;
                                br.HeatBurthen = room.HeatCharge;
                            }
                        }
                    }
                }
            }

            catch (Exception e)
            {
                Logger.Write("BurthenCalc类中，将修改房间负荷后的值赋给空调负荷系统,再去进行选型;ReSetACBurthenRoomList()." + e.ToString());
            }
        }


        /// <summary>
        /// 计算标准负荷　＊面积
        /// </summary>
        /// <param name="roomTypeId">房间类型</param>
        /// <param name="area">面积</param>
        /// <param name="HeatingCool">heating 制热  cool 制冷</param>
        /// <param name="IsNewWind">NewWind 新风</param>
        /// <param name="calType">0:房间面积计算     1: 新风面积计算</param> 
        /// <returns></returns>
        public static double CalAreaBurthen(int roomTypeId, double area, int HeatingCool, bool IsNewWind, int calType = 0)
        {
            double result = 0.0;
            // Rows come from the room type whose Id equals roomTypeId, and only the first row is
            // read. If no row is found, the result is 0 whatever calType is.
            List<System.Data.DataRow> dr = AlteVan.RoomHelper.GetRoomList(string.Format("Id={0}", roomTypeId));
            if (dr.Count > 0)
            {
                // A calType other than 0 returns area unchanged. calType 0 multiplies area by the
                // per-type load divided by 1000.
                if (calType == 0)
                {
                    // HeatingCool 0 selects cooling and any other value selects heating. IsNewWind
                    // picks the WindLoad column in both modes. Example: CoolLoad 150 and area 20
                    // give 20 × 0.15 = 3.0.
                    if (HeatingCool == 0)
                    {
                        if (!IsNewWind)
                            result = area * (VALVAFEN.Common.Utiltity.ConvertDouble(dr[0]["CoolLoad"].ToString()) / 1000);
                        else
                            result = area * (VALVAFEN.Common.Utiltity.ConvertDouble(dr[0]["WindLoad"].ToString()) / 1000);
                    }
                    else
                    {
                        if (!IsNewWind)
                            result = area * (VALVAFEN.Common.Utiltity.ConvertDouble(dr[0]["HeatLoad"].ToString()) / 1000);
                        else
                            result = area * (VALVAFEN.Common.Utiltity.ConvertDouble(dr[0]["WindLoad"].ToString()) / 1000);
                    }
                }
                else
                {
                    result = area;
                }
            }
            return result;
        }
    }
}
