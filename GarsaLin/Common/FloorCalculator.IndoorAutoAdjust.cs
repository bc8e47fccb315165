/*
 * Checks whether the units in a room's ListViewIDUS give enough cooling, heating or both for the
 * room's load, and changes the room when they fall short. Each unit's rated capacity is scaled by
 * a match coefficient from the design conditions and by two correction factors, and the room loads
 * are split evenly across the room's units. If the totals miss the load, units are taken smallest
 * first. Each is moved to a larger catalogue model from idusLst, or copies of it are added and
 * connected on the floor, and then the whole method reruns on the changed room. It returns true
 * once a pass meets the load.
 */
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Room;
using AlteVan;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GarsaLin.Common
{
    /// <summary>
    /// Class FloorCalculator.
    /// </summary>
    public partial class FloorCalculator
    {
        /// <summary>
        /// 计算负荷占比
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="project"></param>
        /// <param name="room"></param>
        /// <param name="heatingCool"></param>
        /// <param name="modifyB_C">制冷负载修正比例  0.5  0.75 1 1.25 1.5</param>
        /// <param name="modifyB_H">制热负载修正比例  0.5  0.75 1 1.25 1.5</param>
        /// <param name="modifyC_C">室温出风温差</param>
        /// <param name="modifyC_H">室温出风温差</param>
        public static bool AutoAdjustIdusDt(Floor currChooseFloor
            , ProjectInfo project
            , RoomUnit room
            , int heatingCool
            , View_ODUS odus
            , db5DataSet.odusRow odusRow
            , double modifyB_C
            , double modifyB_H
            , double modifyC_C
            , double modifyC_H)
        {
            // Result flag. It becomes true only when some pass, either this one or a recursive
            // one, finds the totals meeting the load for the chosen mode. Every other exit leaves
            // it false.
            bool isChange = false;
            
            #region 房间能力
            // A null room skips all work, and the method returns false without touching any unit.
            if (room != null)
            {
                // The room's data row comes from the class's rooms collection, matched on RoomID.
                // It may be absent, in which case no capacity cap applies.
                db5DataSet.RoomRow roomRow = rooms.Find(o => o.RoomID == room.ID);
                #region 判断房间额定能力

                // Room capacity cap. A value of -1 means no cap. The catalogue searches below
                // apply the upper bound (CoolCap or HeatCap <= iRoomValue) only when this is above
                // 0, and the unit counts divide by it only then. A missing row or a non-numeric
                // MaxLoad leaves it at -1, and a numeric zero or negative MaxLoad also disables
                // the cap.
                double iRoomValue = -1;
                if (roomRow != null)
                {
                    if (ObjectExtensions.IsNumber(roomRow.MaxLoad))
                    {
                        iRoomValue = roomRow.MaxLoad.ConvertDouble();
                    }
                }

                #endregion
                #region 1

                // Cooling design conditions: the outdoor dry bulb comes from the project, the
                // indoor values from the room.
                double cOutDBT = project.OutDBT_C;
                double cInDBT = room.InDBT_C;
                double cInWBT = room.InWBT_C;
                double cRelativeHumidity = room.RelativeHumidity_C;

                // Heating design conditions. Here the outdoor values and the relative humidity
                // come from the project, and only the indoor dry bulb comes from the room.
                double hOutDBT = project.OutDBT_H;
                double hOutWBT = project.OutWBT_H;
                double hInDBT = room.InDBT_H;
                double hRelativeHumidity = project.RelativeHumidity_H;

                // Both match coefficients are computed once per call from the design conditions.
                // They are then reused for every unit's effective capacity and for the unit counts
                // in the adjustment branches below.
                double cMatchCoefficient = GetMatchCoefficientCoefficient(1, 1, cOutDBT, 0, cInWBT, 1);
                double hMatchCoefficient = GetMatchCoefficientCoefficient(2, 1, hOutDBT, hOutWBT, hInDBT, 1);
                // Sums of effective capacity over all units in the room. After the loop they are
                // compared with RoomBurthen and RoomBurthenH to decide whether any change is
                // needed.
                double totalCactive = 0;
                double totalHactive = 0;
                
                // Units are visited in ascending rated cooling capacity. The clones built in this
                // order also drive the adjustment loop, so the smallest unit is the first one
                // upgraded or multiplied.
                var idusSorted = room.ListViewIDUS.OrderBy(o => o.IN_Unit.CoolCap).ToList();
                // Holds a clone of each unit, taken after its effective and split loads are set.
                // The adjustment loop reads rated capacities and model names from these clones
                // rather than from the live units it changes, so the search thresholds do not move
                // while the live units are rewritten.
                var idusCopyLst = new List<View_IDUS>();
                foreach (var idusCopy in idusSorted)
                {
                    // Error messages on both the cooling and heating unit are reset on every pass,
                    // so each recursive pass starts every unit with empty lists.
                    if (idusCopy.IN_Unit != null)
                        idusCopy.IN_Unit.ErrorMsg.Clear();
                    if (idusCopy.IN_Unit_H != null)
                        idusCopy.IN_Unit_H.ErrorMsg.Clear();
                    // Effective capacity is rated capacity × match coefficient × modifyB_C ×
                    // modifyC_C (heating uses the _H values). Example: CoolCap 5.6 with
                    // coefficient 0.9 and both factors 1 gives 5.04, which is stored in
                    // ActualBurthen.
                    double cActive = idusCopy.IN_Unit.CoolCap * cMatchCoefficient * modifyB_C * modifyC_C;
                    idusCopy.ActualBurthen = cActive;
                    double hActive = idusCopy.IN_Unit.HeatCap * hMatchCoefficient * modifyB_H * modifyC_H;
                    idusCopy.ActualBurthenH = hActive;

                    // The running totals include every unit in the room, so the test after the
                    // loop compares the room's combined effective capacity with its load.
                    totalCactive += cActive;
                    totalHactive += hActive;

                    #region 计算制冷制热风机盘管负荷


                    // These lists are recreated for every unit of the outer loop. The even split
                    // below is therefore recomputed from the start of room.IDACUnitList each time
                    // and stops at the current unit. The first list holds the shares already given
                    // to units with IsWindIDUS set; the other two hold the cooling and heating
                    // shares given to the remaining units.
                    List<float> lstWindIdusBurthen1 = new List<float>();
                    List<double> lstIdusBurthen1 = new List<double>();
                    List<double> lstIdusBurthenH = new List<double>();
                    // Units with IsWindIDUS set share room.WindBurthen, and all the others share
                    // RoomBurthen and RoomBurthenH. These two counts fix how many ways each load
                    // is divided.
                    int iWindCount = room.IDACUnitList.FindAll(t => t.IsWindIDUS).Count;
                    int iIdusCount = room.IDACUnitList.Count - iWindCount;
                    int iWindIndex = 0;
                    int iIndex = 0;
                    // Walks room.IDACUnitList in its own order, not the sorted order, handing out
                    // shares. Each share is the load still unassigned divided by the number of
                    // units left, and the last unit takes whatever remains. Example: a WindBurthen
                    // of 9 over three wind units gives 3, then (9-3)/2 = 3, then the remainder of
                    // 3.
                    foreach (var idacUnit in room.IDACUnitList)
                    {
                        //先计算风机盘管
                        if (idacUnit.IsWindIDUS)
                        {
                            float idusBurthen = 0;
                            // The index is checked against iWindCount before the division, so the
                            // divisor (iWindCount - iWindIndex) is at least 1.
                            if (iWindIndex < iWindCount)
                            {
                                // Unassigned wind load is the room's WindBurthen minus every share
                                // handed out so far in this walk.
                                var tmpWindBurthen = room.WindBurthen;
                                foreach (var dd in lstWindIdusBurthen1)
                                {
                                    tmpWindBurthen = tmpWindBurthen - dd;
                                }

                                // The last wind unit takes the exact remainder, so the shares add
                                // back up to WindBurthen with no rounding gap.
                                if (iWindIndex + 1 == iWindCount)
                                {
                                    idusBurthen = tmpWindBurthen;
                                    lstWindIdusBurthen1.Add(idusBurthen);
                                }
                                else
                                {
                                    // Even share of what remains. The value passes through its
                                    // string form into a float before it is recorded.
                                    idusBurthen = Convert.ToSingle((tmpWindBurthen / (iWindCount - iWindIndex)).ToString());
                                    lstWindIdusBurthen1.Add(idusBurthen);
                                }

                                // When the walk reaches the unit being processed (same
                                // IDACUnitId), its cooling share is stored and the walk stops.
                                // Units with IsWindIDUS set get no heating share here.
                                if ((idusCopy.IN_Unit.IDACUnitId == idacUnit.IDACUnitId)
                                    )
                                {
                                    idusCopy.ResultBurthenC = idusBurthen.ToInputUnit(UnitCode.CapacityUnit);
                                   
                                    break;
                                }
                                else
                                {
                                    // Only wind units advance this index, so it counts the wind
                                    // units passed, independent of the other units in the list.
                                    iWindIndex++;
                                }
                            }
                        }
                        else
                        {
                            // Units without IsWindIDUS split both the cooling and heating loads
                            // the same way, with iIndex counting only these units.
                            double pdcActive = 0;
                            double phActive = 0;
                            if (iIndex < iIdusCount)
                            {
                                // The room loads are converted with ToOutputUnit before the split,
                                // and each share is converted with ToInputUnit when it is stored
                                // on the unit.
                                var tmpIdusBurthen1 = room.RoomBurthen.ToOutputUnit(UnitCode.CapacityUnit);
                                var tmpIdusBurthen2 = room.RoomBurthenH.ToOutputUnit(UnitCode.CapacityUnit);

                                foreach (var dd1 in lstIdusBurthen1)
                                {
                                    tmpIdusBurthen1 = tmpIdusBurthen1 - dd1;
                                }

                                foreach (var dd2 in lstIdusBurthenH)
                                {
                                    tmpIdusBurthen2 = tmpIdusBurthen2 - dd2;
                                }

                                // The last such unit takes both remainders. Example: a RoomBurthen
                                // of 10 over two units gives 5, then the remaining 5.
                                if (iIndex + 1 == iIdusCount)
                                {
                                    pdcActive = tmpIdusBurthen1;
                                    phActive = tmpIdusBurthen2;

                                    lstIdusBurthen1.Add(pdcActive);
                                    lstIdusBurthenH.Add(phActive);
                                }
                                else
                                {
                                    // Otherwise each share is the remaining load divided by the
                                    // units left, passed through its string form and
                                    // ConvertDouble.
                                    pdcActive =
                                        (tmpIdusBurthen1 / (iIdusCount - iIndex)).ToString().ConvertDouble();
                                    lstIdusBurthen1.Add(pdcActive);


                                    phActive =
                                        (tmpIdusBurthen2 / (iIdusCount - iIndex)).ToString().ConvertDouble();
                                    lstIdusBurthenH.Add(phActive);
                                }

                                // A match on IDACUnitId stores both shares on the current unit and
                                // ends the walk. A non-matching unit moves iIndex on.
                                if ((idusCopy.IN_Unit.IDACUnitId == idacUnit.IDACUnitId))
                                {
                                    idusCopy.ResultBurthenC = pdcActive.ToInputUnit(UnitCode.CapacityUnit);
                                    idusCopy.ResultBurthenH = phActive.ToInputUnit(UnitCode.CapacityUnit);
                                   
                                    break;
                                }
                                else
                                {
                                    iIndex++;
                                }
                            }
                        }
                    }

                    //一定要用复制后的负荷计算 先计算风机盘管 再计算当前的VRV
                    idusCopyLst.Add((View_IDUS)idusCopy.Clone());
            #endregion
                }

                //如果是制冷
                if (heatingCool == (int)Model.HeatingCool.Cool)
                {
                    // Cooling only: if the effective cooling total reaches RoomBurthen, the room
                    // needs no change. The method returns true at once, before any unit is
                    // modified.
                    if (totalCactive >= room.RoomBurthen)
                    {
                        #region 判断是否符合制冷能力要求  end
                        isChange = true;
                        return isChange;
                        #endregion
                    }
                }
                else if (heatingCool == (int)Model.HeatingCool.Heat)
                {
                    // Heating only: the same test, using the heating total against RoomBurthenH.
                    if (totalHactive >= room.RoomBurthenH)
                    {
                        #region 判断是否符合制热能力要求  end
                        isChange = true;
                        return isChange;
                        #endregion
                    }
                }
                else if (heatingCool == (int)Model.HeatingCool.CoolAndHeat)
                {
                    // Both loads must be covered. If either total falls short of its load, the
                    // room goes into adjustment.
                    if (totalCactive >= room.RoomBurthen && totalHactive >= room.RoomBurthenH)
                    {
                        #region 判断是否符合制冷和制热能力要求  end
                        isChange = true;
                        return isChange;
                        #endregion
                    }
                }


                #region 负荷与室内机不匹配
               
                // Reached when capacity is short. The clones are taken in ascending rated cooling
                // capacity. For each one, the matching live unit is changed and the whole method
                // reruns. The loop ends at the first clone whose rerun returns true; otherwise it
                // moves on to the next clone.
                foreach (var idusCopy in idusCopyLst)
                {
                    // The live view and unit are found by model name, which serves as the per-unit
                    // key here. With duplicate names, the first match in each list is used.
                    var idus = room.ListViewIDUS.Find(t => t.IN_Unit.ModelName == idusCopy.IN_Unit.ModelName);
                    var idacUnit = room.IDACUnitList.Find(t => t.ModelName == idusCopy.IN_Unit.ModelName);
                    if (idacUnit != null)
                    {
                        // Points the live view at the unit object held in room.IDACUnitList before
                        // changing it. If no unit matches, the view keeps its current IN_Unit.
                        idus.IN_Unit = idacUnit;
                    }

                    #region 满足最低负荷
                    //当前制冷能力
                    double cActiveBurthen = idusCopy.IN_Unit.CoolCap;
                    // The search threshold is the unit's rated capacity from the clone, not its
                    // effective capacity. So the smallest catalogue model above the current rating
                    // is chosen (at or above picked the current model again and recursed forever).
                    double hActiveBurthen = idusCopy.IN_Unit.HeatCap;
                    // Cooling mode first tries a single-unit upgrade and adds units only when no
                    // larger model exists.
                    if (heatingCool == (int)Model.HeatingCool.Cool)
                    {
                        // Only the cooling branch clears the live unit's errors at this point.
                        idus.IN_Unit.ErrorMsg.Clear();
                        List<db5DataSet.idusRow> idusLstTmp;
                        // Candidate models are catalogue rows whose CoolCap is strictly above the
                        // clone's rated CoolCap, capped by iRoomValue when set, smallest first.
                        // Example: a rating of 5.6, rows of 4.5, 5.6, 7.1 and 9.0, and a cap of 8
                        // leave 7.1 as the pick.
                        if (iRoomValue > 0)
                        {
                            idusLstTmp = idusLst.FindAll(o => o.CoolCap > cActiveBurthen && o.CoolCap <= iRoomValue).OrderBy(o => o.CoolCap).ToList();
                        }
                        else
                        {
                            idusLstTmp = idusLst.FindAll(o => o.CoolCap > cActiveBurthen).OrderBy(o => o.CoolCap).ToList();
                        }

                        // An upgrade copies the picked row's cooling and heating capacities onto
                        // the live unit.
                        if (idusLstTmp.Count > 0)
                        {
                            idus.IN_Unit.CoolCap = idusLstTmp.First().CoolCap;
                            idus.IN_Unit.HeatCap = idusLstTmp.First().HeatCap;


                            // Each selected-model table is emptied and then gets the picked row
                            // through DataTable.ImportRow, so it holds exactly that one row.
                            idus.SelectedModelItem.Rows.Clear();
                            idus.SelectedModelItem.ImportRow(idusLstTmp.First());
                            idus.SelectedModelItem_C.Rows.Clear();
                            idus.SelectedModelItem_C.ImportRow(idusLstTmp.First());
                        }
                        else
                        {
                            #region  满足最大负荷

                            // No larger model fits, so copies of this model are added. The target
                            // count is floor(load ÷ effective capacity of one unit) + 1. Example:
                            // RoomBurthen 20, CoolCap 7.1, coefficient 0.9 and factors of 1 give
                            // 20 ÷ 6.39 ≈ 3.13, so 3 + 1 = 4 units.
                            int iMaxCount = (int)((room.RoomBurthen / (cActiveBurthen * cMatchCoefficient * modifyB_C * modifyC_C))) + 1;
                            if (iRoomValue > 0)
                            {
                                // If the unit's rating is above the room cap, the cap replaces the
                                // rating in the divisor, which can only raise the count. Example:
                                // a cap of 6 in the case above gives 20 ÷ 5.4 ≈ 3.7, so 4 units.
                                if (cActiveBurthen > iRoomValue)
                                {
                                    iMaxCount = (int)((room.RoomBurthen / (iRoomValue * cMatchCoefficient * modifyB_C * modifyC_C))) + 1;
                                }
                            }

                            // The number of copies to add is the target count minus the units
                            // already in the room. If it is zero or less, nothing would change, so
                            // the method returns false instead of checking the same room again.
                            int iCount = iMaxCount - room.IDACUnitList.Count;
                            if (iCount <= 0)
                            {
                                return false;
                            }

                            #region 负荷与室内机师不匹配

                            // These hold the old and new sides of each pair in the chain of copies
                            // built below.
                            IDACUnit idacUnitOld = null;
                            IDACUnit idacUnitNew = null;
                            View_IDUS idusoldTmp = null;
                            View_IDUS idusNewTmp = null;
                            // Each iteration pairs an old unit with a fresh copy from
                            // GetIDACUnitCopy. In the first iteration the old unit is the live
                            // one; in later ones it is the copy made by the iteration before.
                            // Copies are therefore made from one another in a chain.
                            for (int i = 0; i < iCount; i++)
                            {
                                if (i == 0)
                                {
                                    idacUnitOld = idus.IN_Unit;
                                    idusoldTmp = idus;
                                    idacUnitNew = idacUnitOld.GetIDACUnitCopy(room, project, currChooseFloor);
                                    // The view for the copy is looked up in room.ListViewIDUS by
                                    // the copy's model name.
                                    idusNewTmp = room.ListViewIDUS.Find(o => o.IN_Unit.ModelName == idacUnitNew.ModelName);

                                }
                                else
                                {
                                    idacUnitOld = idacUnitNew;
                                    // The previous copy's view is found again by model name to act
                                    // as the old side of this pair.
                                    idusoldTmp = room.ListViewIDUS.Find(o => o.IN_Unit.ModelName == idacUnitOld.ModelName);
                                    idacUnitNew = idacUnitNew.GetIDACUnitCopy(room, project, currChooseFloor);
                                    idusNewTmp = room.ListViewIDUS.Find(o => o.IN_Unit.ModelName == idacUnitNew.ModelName);
                                }

                                // As in the search above, the room maximum applies only when
                                // iRoomValue is above 0.
                                idusLstTmp = idusLst.FindAll(o => o.CoolCap >= cActiveBurthen && (iRoomValue <= 0 || o.CoolCap <= iRoomValue)).OrderBy(o => o.CoolCap).ToList();

                                // This search allows the current rating (>=), so the pick is the
                                // smallest model at or above the clone's rating, within the cap
                                // when set. With no candidate, this pair gets neither a model nor
                                // a connection.
                                if (idusLstTmp.Count > 0)
                                {
                                    // The old and new units get the same model: its capacities
                                    // plus single-row selected-model tables.
                                    idusoldTmp.IN_Unit.CoolCap = idusLstTmp.First().CoolCap;
                                    idusoldTmp.IN_Unit.HeatCap = idusLstTmp.First().HeatCap;


                                    idusoldTmp.SelectedModelItem.Rows.Clear();
                                    idusoldTmp.SelectedModelItem.ImportRow(idusLstTmp.First());
                                    idusoldTmp.SelectedModelItem_C.Rows.Clear();
                                    idusoldTmp.SelectedModelItem_C.ImportRow(idusLstTmp.First());

                                    idusNewTmp.IN_Unit.CoolCap = idusLstTmp.First().CoolCap;
                                    idusNewTmp.IN_Unit.HeatCap = idusLstTmp.First().HeatCap;


                                    idusNewTmp.SelectedModelItem.Rows.Clear();
                                    idusNewTmp.SelectedModelItem.ImportRow(idusLstTmp.First());
                                    idusNewTmp.SelectedModelItem_C.Rows.Clear();
                                    idusNewTmp.SelectedModelItem_C.ImportRow(idusLstTmp.First());

                                    // The copy's view gets fixed values for BranchLength and
                                    // CurveNum.
                                    idusNewTmp.BranchLength = 3;
                                    idusNewTmp.CurveNum = 2;
                                    // The connection depends on what the old unit's first connect
                                    // point leads to. With no tail unit, or a type other than the
                                    // three named, the copy is not connected here.
                                    if (idusoldTmp.IN_Unit.connectPointList[0].tailUnit != null)
                                    {
                                        // For a branch, the floor's branch units are searched for
                                        // a non-entrance connect point whose headPoint equals the
                                        // old unit's tail point. The first match is passed to
                                        // AddNewBranchForIdacUnit, and both loops stop.
                                        if (idusoldTmp.IN_Unit.connectPointList[0].tailUnit.conUnitName == "branch")
                                        {
                                            foreach (var branch in currChooseFloor.BranchUnitList)
                                            {
                                                bool istrue = false;
                                                foreach (var cp in branch.connectPointList)
                                                {
                                                    if (cp.Position != "entrance" && cp.headPoint == idusoldTmp.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                                    {
                                                        AddNewBranchForIdacUnit(currChooseFloor
                                                            , project
                                                                , room
                                                                , idacUnitOld
                                                                , idacUnitNew
                                                                , idusoldTmp
                                                                , idusNewTmp
                                                                , branch
                                                                , cp);
                                                        // istrue carries the inner break out to the outer
                                                        // loop, so at most one connection is made per copy.
                                                        istrue = true;
                                                        break;
                                                    }
                                                }
                                                if (istrue)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        else if (idusoldTmp.IN_Unit.connectPointList[0].tailUnit.conUnitName == "modeconvert")
                                        {
                                            // The same search runs over the mode-convert units,
                                            // again skipping entrance points.
                                            foreach (var mode in currChooseFloor.ModeConvertUnitList)
                                            {
                                                bool istrue = false;
                                                foreach (var cp in mode.connectPointList)
                                                {
                                                    if (cp.Position != "entrance" && cp.headPoint == idusoldTmp.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                                    {
                                                        AddNewBranchForIdacUnit(currChooseFloor
                                                            , project
                                                                , room
                                                                , idacUnitOld
                                                                , idacUnitNew
                                                                , idusoldTmp
                                                                , idusNewTmp
                                                                , mode
                                                                , cp);
                                                        istrue = true;
                                                        break;
                                                    }
                                                }
                                                if (istrue)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        else if (idusoldTmp.IN_Unit.connectPointList[0].tailUnit.conUnitName == "odac")
                                        {
                                            // For an outdoor unit, every connect point is a
                                            // candidate; this search has no entrance filter.
                                            foreach (var odac in currChooseFloor.ODACUnitList)
                                            {
                                                bool istrue = false;
                                                foreach (var cp in odac.connectPointList)
                                                {
                                                    if (cp.headPoint == idusoldTmp.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                                    {
                                                        AddNewBranchForIdacUnit(currChooseFloor
                                                            , project
                                                                , room
                                                                , idacUnitOld
                                                                , idacUnitNew
                                                                , idusoldTmp
                                                                , idusNewTmp
                                                                , odac
                                                                , cp);
                                                        istrue = true;
                                                        break;
                                                    }
                                                }
                                                if (istrue)
                                                {
                                                    break;
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                            #endregion

                            #endregion
                        }
                    }
                    else if (heatingCool == (int)Model.HeatingCool.Heat)
                    {
                        // Heating mode mirrors the cooling branch, using heat capacities and
                        // RoomBurthenH. It does not clear the unit's errors.
                        List<db5DataSet.idusRow> idusLstTmp;
                        if (iRoomValue > 0)
                        {
                            // Rows are filtered on HeatCap but ordered by CoolCap. The pick is
                            // therefore the row with the smallest cooling capacity among those
                            // with more heat capacity than the clone.
                            idusLstTmp = idusLst.FindAll(o => o.HeatCap > hActiveBurthen && o.HeatCap <= iRoomValue).OrderBy(o => o.CoolCap).ToList();
                        }
                        else
                        {
                            idusLstTmp = idusLst.FindAll(o => o.HeatCap > hActiveBurthen).OrderBy(o => o.CoolCap).ToList();
                        }

                        if (idusLstTmp.Count > 0)
                        {
                            idus.IN_Unit.CoolCap = idusLstTmp.First().CoolCap;
                            idus.IN_Unit.HeatCap = idusLstTmp.First().HeatCap;

                            // The heating branch refreshes SelectedModelItem and
                            // SelectedModelItem_H.
                            idus.SelectedModelItem.Rows.Clear();
                            idus.SelectedModelItem.ImportRow(idusLstTmp.First());
                            idus.SelectedModelItem_H.Rows.Clear();
                            idus.SelectedModelItem_H.ImportRow(idusLstTmp.First());
                        }
                        else
                        {
                            #region  满足最大负荷

                            // The target count is computed as in cooling, from RoomBurthenH and
                            // the effective heat capacity. Example: RoomBurthenH 18, HeatCap 8,
                            // coefficient 0.8 and factors of 1 give 18 ÷ 6.4 ≈ 2.8, so 3 units.
                            int iMaxCount = (int)((room.RoomBurthenH / (hActiveBurthen * hMatchCoefficient * modifyB_H * modifyC_H))) + 1;
                            if (iRoomValue > 0)
                            {
                                if (hActiveBurthen > iRoomValue)
                                {
                                    iMaxCount = (int)((room.RoomBurthenH / (iRoomValue * hMatchCoefficient * modifyB_H * modifyC_H))) + 1;
                                }
                            }

                            int iCount = iMaxCount - room.IDACUnitList.Count;
                            if (iCount <= 0)
                            {
                                return false;
                            }

                            #region 负荷与室内机师不匹配

                            IDACUnit idacUnitOld = null;
                            IDACUnit idacUnitNew = null;
                            View_IDUS idusoldTmp = null;
                            View_IDUS idusNewTmp = null;
                            // The chain of copies is built exactly as in the cooling branch, with
                            // each copy made from the one before it.
                            for (int i = 0; i < iCount; i++)
                            {
                                if (i == 0)
                                {
                                    idacUnitOld = idus.IN_Unit;
                                    idusoldTmp = idus;
                                    idacUnitNew = idacUnitOld.GetIDACUnitCopy(room, project, currChooseFloor);
                                    idusNewTmp = room.ListViewIDUS.Find(o => o.IN_Unit.ModelName == idacUnitNew.ModelName);

                                }
                                else
                                {
                                    idacUnitOld = idacUnitNew;
                                    idusoldTmp = room.ListViewIDUS.Find(o => o.IN_Unit.ModelName == idacUnitOld.ModelName);
                                    idacUnitNew = idacUnitNew.GetIDACUnitCopy(room, project, currChooseFloor);
                                    idusNewTmp = room.ListViewIDUS.Find(o => o.IN_Unit.ModelName == idacUnitNew.ModelName);
                                }

                                // Here both the filtering and the ordering use HeatCap: at or
                                // above the clone's rating, and within the cap when set.
                                idusLstTmp = idusLst.FindAll(o => o.HeatCap >= hActiveBurthen && (iRoomValue <= 0 || o.HeatCap <= iRoomValue)).OrderBy(o => o.HeatCap).ToList();

                                if (idusLstTmp.Count > 0)
                                {
                                    idusoldTmp.IN_Unit.CoolCap = idusLstTmp.First().CoolCap;
                                    idusoldTmp.IN_Unit.HeatCap = idusLstTmp.First().HeatCap;


                                    idusoldTmp.SelectedModelItem.Rows.Clear();
                                    idusoldTmp.SelectedModelItem.ImportRow(idusLstTmp.First());
                                    idusoldTmp.SelectedModelItem_H.Rows.Clear();
                                    idusoldTmp.SelectedModelItem_H.ImportRow(idusLstTmp.First());

                                    idusNewTmp.IN_Unit.CoolCap = idusLstTmp.First().CoolCap;
                                    idusNewTmp.IN_Unit.HeatCap = idusLstTmp.First().HeatCap;


                                    idusNewTmp.SelectedModelItem.Rows.Clear();
                                    idusNewTmp.SelectedModelItem.ImportRow(idusLstTmp.First());
                                    idusNewTmp.SelectedModelItem_H.Rows.Clear();
                                    idusNewTmp.SelectedModelItem_H.ImportRow(idusLstTmp.First());

                                    // The copy gets the same fixed BranchLength and CurveNum as in
                                    // cooling, and is then connected through the same three
                                    // searches.
                                    idusNewTmp.BranchLength = 3;
                                    idusNewTmp.CurveNum = 2;
                                    if (idusoldTmp.IN_Unit.connectPointList[0].tailUnit != null)
                                    {
                                        if (idusoldTmp.IN_Unit.connectPointList[0].tailUnit.conUnitName == "branch")
                                        {
                                            foreach (var branch in currChooseFloor.BranchUnitList)
                                            {
                                                bool istrue = false;
                                                foreach (var cp in branch.connectPointList)
                                                {
                                                    if (cp.Position != "entrance" && cp.headPoint == idusoldTmp.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                                    {
                                                        AddNewBranchForIdacUnit(currChooseFloor
                                                            , project
                                                                , room
                                                                , idacUnitOld
                                                                , idacUnitNew
                                                                , idusoldTmp
                                                                , idusNewTmp
                                                                , branch
                                                                , cp);
                                                        istrue = true;
                                                        break;
                                                    }
                                                }
                                                if (istrue)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        else if (idusoldTmp.IN_Unit.connectPointList[0].tailUnit.conUnitName == "modeconvert")
                                        {
                                            foreach (var mode in currChooseFloor.ModeConvertUnitList)
                                            {
                                                bool istrue = false;
                                                foreach (var cp in mode.connectPointList)
                                                {
                                                    if (cp.Position != "entrance" && cp.headPoint == idusoldTmp.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                                    {
                                                        AddNewBranchForIdacUnit(currChooseFloor
                                                            , project
                                                                , room
                                                                , idacUnitOld
                                                                , idacUnitNew
                                                                , idusoldTmp
                                                                , idusNewTmp
                                                                , mode
                                                                , cp);
                                                        istrue = true;
                                                        break;
                                                    }
                                                }
                                                if (istrue)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        else if (idusoldTmp.IN_Unit.connectPointList[0].tailUnit.conUnitName == "odac")
                                        {
                                            foreach (var odac in currChooseFloor.ODACUnitList)
                                            {
                                                bool istrue = false;
                                                foreach (var cp in odac.connectPointList)
                                                {
                                                    if (cp.headPoint == idusoldTmp.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                                    {
                                                        AddNewBranchForIdacUnit(currChooseFloor
                                                            , project
                                                                , room
                                                                , idacUnitOld
                                                                , idacUnitNew
                                                                , idusoldTmp
                                                                , idusNewTmp
                                                                , odac
                                                                , cp);
                                                        istrue = true;
                                                        break;
                                                    }
                                                }
                                                if (istrue)
                                                {
                                                    break;
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                            #endregion

                            #endregion
                        }
                    }
                    else if (heatingCool == (int)Model.HeatingCool.CoolAndHeat)
                    {
                        // Combined mode upgrades by heat capacity. If no upgrade is possible, it
                        // adds enough units for whichever load needs more.
                        List<db5DataSet.idusRow> idusLstTmp;
                        if (iRoomValue > 0)
                        {
                            // Candidates have a strictly larger HeatCap, within the cap when set,
                            // with the smallest HeatCap first.
                            idusLstTmp = idusLst.FindAll(o => o.HeatCap > hActiveBurthen && o.HeatCap <= iRoomValue).OrderBy(o => o.HeatCap).ToList();
                        }
                        else
                        {
                            idusLstTmp = idusLst.FindAll(o => o.HeatCap > hActiveBurthen).OrderBy(o => o.HeatCap).ToList();
                        }

                        if (idusLstTmp.Count > 0)
                        {
                            idus.IN_Unit.CoolCap = idusLstTmp.First().CoolCap;
                            idus.IN_Unit.HeatCap = idusLstTmp.First().HeatCap;


                            // All three selected-model tables are refreshed in this mode.
                            idus.SelectedModelItem.Rows.Clear();
                            idus.SelectedModelItem.ImportRow(idusLstTmp.First());
                            idus.SelectedModelItem_C.Rows.Clear();
                            idus.SelectedModelItem_C.ImportRow(idusLstTmp.First());
                            idus.SelectedModelItem_H.Rows.Clear();
                            idus.SelectedModelItem_H.ImportRow(idusLstTmp.First());
                        }
                        else
                        {
                            #region  满足最大负荷

                            // The cooling target count is computed as in the cooling branch.
                            int iMaxCount1 = (int)((room.RoomBurthen / (cActiveBurthen * cMatchCoefficient * modifyB_C * modifyC_C))) + 1;
                            if (iRoomValue > 0)
                            {
                                if (cActiveBurthen > iRoomValue)
                                {
                                    iMaxCount1 = (int)((room.RoomBurthen / (iRoomValue * cMatchCoefficient * modifyB_C * modifyC_C))) + 1;
                                }
                            }
                            // The heating target count is computed as in the heating branch.
                            int iMaxCount2 = (int)((room.RoomBurthenH / (hActiveBurthen * hMatchCoefficient * modifyB_H * modifyC_H))) + 1;
                            if (iRoomValue > 0)
                            {
                                if (hActiveBurthen > iRoomValue)
                                {
                                    iMaxCount2 = (int)((room.RoomBurthenH / (iRoomValue * hMatchCoefficient * modifyB_H * modifyC_H))) + 1;
                                }
                            }
                            int iMaxCount = 0;
                            // The larger target wins, less the units already in the room. Example:
                            // if cooling needs 4, heating needs 3 and the room has 2, then 2
                            // copies are added.
                            if (iMaxCount1 > iMaxCount2)
                            {
                                iMaxCount = iMaxCount1 - room.IDACUnitList.Count;
                            }
                            else
                            {
                                iMaxCount = iMaxCount2 - room.IDACUnitList.Count;
                            }
                            // A count of zero or less adds nothing, so it returns false.
                            if (iMaxCount <= 0)
                            {
                                return false;
                            }

                            #region 负荷与室内机师不匹配
                            // The same chain-building loop as above runs iCount times.
                            int iCount = iMaxCount;

                            IDACUnit idacUnitOld = null;
                            IDACUnit idacUnitNew = null;
                            View_IDUS idusoldTmp = null;
                            View_IDUS idusNewTmp = null;
                            for (int i = 0; i < iCount; i++)
                            {
                                if (i == 0)
                                {
                                    idacUnitOld = idus.IN_Unit;
                                    idusoldTmp = idus;
                                    idacUnitNew = idacUnitOld.GetIDACUnitCopy(room, project, currChooseFloor);
                                    idusNewTmp = room.ListViewIDUS.Find(o => o.IN_Unit.ModelName == idacUnitNew.ModelName);

                                }
                                else
                                {
                                    idacUnitOld = idacUnitNew;
                                    idusoldTmp = room.ListViewIDUS.Find(o => o.IN_Unit.ModelName == idacUnitOld.ModelName);
                                    idacUnitNew = idacUnitNew.GetIDACUnitCopy(room, project, currChooseFloor);
                                    idusNewTmp = room.ListViewIDUS.Find(o => o.IN_Unit.ModelName == idacUnitNew.ModelName);
                                }


                                // In combined mode, copies are matched by heat capacity only.
                                idusLstTmp = idusLst.FindAll(o => o.HeatCap >= hActiveBurthen && (iRoomValue <= 0 || o.HeatCap <= iRoomValue)).OrderBy(o => o.HeatCap).ToList();

                                if (idusLstTmp.Count > 0)
                                {
                                    idusoldTmp.IN_Unit.CoolCap = idusLstTmp.First().CoolCap;
                                    idusoldTmp.IN_Unit.HeatCap = idusLstTmp.First().HeatCap;


                                    idusoldTmp.SelectedModelItem.Rows.Clear();
                                    idusoldTmp.SelectedModelItem.ImportRow(idusLstTmp.First());
                                    idusoldTmp.SelectedModelItem_C.Rows.Clear();
                                    idusoldTmp.SelectedModelItem_C.ImportRow(idusLstTmp.First());
                                    idusoldTmp.SelectedModelItem_H.Rows.Clear();
                                    idusoldTmp.SelectedModelItem_H.ImportRow(idusLstTmp.First());

                                    idusNewTmp.IN_Unit.CoolCap = idusLstTmp.First().CoolCap;
                                    idusNewTmp.IN_Unit.HeatCap = idusLstTmp.First().HeatCap;


                                    idusNewTmp.SelectedModelItem.Rows.Clear();
                                    idusNewTmp.SelectedModelItem.ImportRow(idusLstTmp.First());
                                    idusNewTmp.SelectedModelItem_C.Rows.Clear();
                                    idusNewTmp.SelectedModelItem_C.ImportRow(idusLstTmp.First());
                                    idusNewTmp.SelectedModelItem_H.Rows.Clear();
                                    idusNewTmp.SelectedModelItem_H.ImportRow(idusLstTmp.First());

                                    idusNewTmp.BranchLength = 3;
                                    idusNewTmp.CurveNum = 2;
                                    // The connection uses the same three searches as in the other
                                    // modes.
                                    if (idusoldTmp.IN_Unit.connectPointList[0].tailUnit != null)
                                    {
                                        if (idusoldTmp.IN_Unit.connectPointList[0].tailUnit.conUnitName == "branch")
                                        {
                                            foreach (var branch in currChooseFloor.BranchUnitList)
                                            {
                                                bool istrue = false;
                                                foreach (var cp in branch.connectPointList)
                                                {
                                                    if (cp.Position != "entrance" && cp.headPoint == idusoldTmp.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                                    {
                                                        AddNewBranchForIdacUnit(currChooseFloor
                                                            , project
                                                                , room
                                                                , idacUnitOld
                                                                , idacUnitNew
                                                                , idusoldTmp
                                                                , idusNewTmp
                                                                , branch
                                                                , cp);
                                                        istrue = true;
                                                        break;
                                                    }
                                                }
                                                if (istrue)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        else if (idusoldTmp.IN_Unit.connectPointList[0].tailUnit.conUnitName == "modeconvert")
                                        {
                                            foreach (var mode in currChooseFloor.ModeConvertUnitList)
                                            {
                                                bool istrue = false;
                                                foreach (var cp in mode.connectPointList)
                                                {
                                                    if (cp.Position != "entrance" && cp.headPoint == idusoldTmp.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                                    {
                                                        AddNewBranchForIdacUnit(currChooseFloor
                                                            , project
                                                                , room
                                                                , idacUnitOld
                                                                , idacUnitNew
                                                                , idusoldTmp
                                                                , idusNewTmp
                                                                , mode
                                                                , cp);
                                                        istrue = true;
                                                        break;
                                                    }
                                                }
                                                if (istrue)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        else if (idusoldTmp.IN_Unit.connectPointList[0].tailUnit.conUnitName == "odac")
                                        {
                                            foreach (var odac in currChooseFloor.ODACUnitList)
                                            {
                                                bool istrue = false;
                                                foreach (var cp in odac.connectPointList)
                                                {
                                                    if (cp.headPoint == idusoldTmp.IN_Unit.connectPointList[0].tailUnit.tailPoint)
                                                    {
                                                        AddNewBranchForIdacUnit(currChooseFloor
                                                            , project
                                                                , room
                                                                , idacUnitOld
                                                                , idacUnitNew
                                                                , idusoldTmp
                                                                , idusNewTmp
                                                                , odac
                                                                , cp);
                                                        istrue = true;
                                                        break;
                                                    }
                                                }
                                                if (istrue)
                                                {
                                                    break;
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                            #endregion

                            #endregion
                        }
                    }
                    #endregion
                    #region 重新计算能力
                    // Reruns the whole method with the same arguments on the changed room, so
                    // loads are recomputed from the live units. Either the room now passes and
                    // true comes back, or the next level makes its own change or returns false. A
                    // true result ends this loop; a false one moves on to the next clone.
                    if (AutoAdjustIdusDt(currChooseFloor
                        , project
                        , room
                        , heatingCool
                        , odus
                        , odusRow
                        , modifyB_C
                        , modifyB_H
                        , modifyC_C
                        , modifyC_H)
                        )
                    {
                        // True is passed up, so each enclosing level stops as well.
                        isChange = true;
                        break;
                    }
                    #endregion
                }
                #endregion
                #endregion
            }
            #endregion
            // For a null room, or when every clone's rerun returned false, the result stays false.
            return isChange;
        }

    }
}
