/*
 * Picks a branch-pipe model for each branch on a floor and checks the floor's piping against
 * length limits. The piping is a set of units joined by ConnectPoints: outdoor units (ODAC),
 * branches, mode converters and indoor units (idac). The unit behind an outlet is found by
 * matching one of its connect points' headPoint to the outlet's tailUnit.tailPoint, and the walks
 * recurse from there through branches and converters. Capacity sums feed a lookup in a cached
 * load-range table, and the length walks feed three pass/fail conditions. Many results are also
 * written onto the Floor, and some checks read those stored values back, so the getters must run
 * before the comparisons that depend on them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALVAFEN.Room;
using VALVAFEN.ACSystem;
using VALVAFEN.Draw;
using AlteVan;
using VALVAFEN.Common;
using VALVAFEN.ModelView;

namespace GarsaLin.Common
{
    public partial class FloorCalculator
    {
        /// <summary>
        /// 获取某个楼层的单个IDU的最大水头差
        /// </summary>
        /// <param name="currChooseFloor">当前楼层</param>
        /// <returns>数值存于currChooseFloor.MaxFallHeight</returns>
        public static double GetMaxFallHeight(Floor currChooseFloor)
        {
            // Double.MinValue is the start so any real height wins. A floor with no indoor units
            // keeps this value and stores it as MaxFallHeight.
            double MaxFallHeight = Double.MinValue;
            // Holds the height of the unit being compared. It is overwritten for every unit and
            // has no meaning after the loops.
            double fallHeightTemp = 0;

            // Every indoor unit in every room is scanned. Room order does not affect the result.
            foreach (RoomUnit roomUnit in currChooseFloor.AllRoomUnit)
            {
                // Every entry in the room's ListViewIDUS counts, with no check of whether the unit
                // is connected to any piping.
                foreach (View_IDUS idus in roomUnit.ListViewIDUS)
                {
                    fallHeightTemp = idus.FallHeight;
                    // The comparison is strict, so a later unit with the same height leaves the
                    // maximum as it is. Only the value is kept, so this makes no difference to the
                    // result.
                    if (fallHeightTemp > MaxFallHeight)
                    {
                        MaxFallHeight = fallHeightTemp;
                    }
                }
            }
            //当前楼层的最大高度
            currChooseFloor.MaxFallHeight = MaxFallHeight;
            // The value is both stored on the floor and returned. Code that reads the floor
            // property later sees the result of the most recent call only.
            return MaxFallHeight;
        }

        /// <summary>
        /// 获取某个楼层的单个IDU的最小水头差
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <returns></returns>
        public static double GetMinFallHeight(Floor currChooseFloor)
        {
            // A floor with no indoor units returns Double.MaxValue and stores it as MinFallHeight.
            double MinFallHeight = Double.MaxValue;
            double fallHeightTemp = 0;
            // For finite heights, seeding with the first unit gives the same minimum as comparing
            // every unit against the Double.MaxValue start.
            bool tfFirstIDU = true;

            // Rooms and units are visited in the same order as in GetMaxFallHeight. Order does not
            // change the minimum.
            foreach (RoomUnit roomUnit in currChooseFloor.AllRoomUnit)
            {
                foreach (View_IDUS idus in roomUnit.ListViewIDUS)
                {
                    // The first unit seeds the minimum. Every unit after it is compared against
                    // the running value.
                    if (tfFirstIDU)
                    {
                        MinFallHeight = idus.FallHeight;
                        tfFirstIDU = false;
                    }
                    else
                    {
                        fallHeightTemp = idus.FallHeight;
                        if (fallHeightTemp < MinFallHeight)
                        {
                            MinFallHeight = fallHeightTemp;
                        }
                    }
                }
            }
            //当前楼层的最小高度
            currChooseFloor.MinFallHeight = MinFallHeight;
            // Like the maximum, the minimum is kept on the floor until the next call overwrites
            // it.
            return MinFallHeight;
        }

        /// <summary>
        /// 获取某个楼层的所有IDU的最大水头差
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <returns></returns>
        public static double GetidusFallHeight(Floor currChooseFloor)
        {
            // Example: units with fall heights 3.0, -1.5 and 2.0 give a maximum of 3.0 and a
            // minimum of -1.5, so the spread returned is 4.5.
            double idusFallHeight = 0.0;

            // Both helpers also write MaxFallHeight and MinFallHeight onto the floor as a side
            // effect.
            double maxFallHeight = GetMaxFallHeight(currChooseFloor);
            double minFallHeight = GetMinFallHeight(currChooseFloor);
            // On a floor with no indoor units the two values are Double.MinValue and
            // Double.MaxValue. Subtracting them overflows to negative infinity.
            idusFallHeight = maxFallHeight - minFallHeight;

            // With at least one indoor unit the spread is never negative, and a floor with a
            // single unit gives 0.
            return idusFallHeight;
        }

        /// <summary>
        /// 根据数据库获取分歧管模式
        /// </summary>
        /// <param name="dkW"></param>
        /// <param name="tfThreePiping"></param>
        /// <param name="tfOdu"></param>
        /// <returns></returns>
        public static string GetBranchModel(double dkW,bool tfThreePiping, bool tfOdu = false)
        {
            // str stays empty when no row fits, for example a load above every closed range with
            // no open-ended row. SetBranchMakeChoice then stores that empty value as the branch's
            // Model.
            string str = string.Empty;
            // The table is loaded once, for the area setting in force at that moment, and cached
            // in the static branchModel. Later changes to the area are not re-read here.
            if (branchModel == null)
            {
                // The table is fetched by the area setting converted to a double. Every later call
                // reuses the same list until branchModel is set back to null.
                branchModel = AlteVan.BranchModelHelper.GetBranchModelByArea(Convert.ToDouble(VALVAFEN.Common.LocalSetting.SettingPar.AREA));
            }

            List<db5DataSet.BranchModelRow> branchtemp;
            db5DataSet.BranchModelRow branch;
            // For the outdoor-unit side the load is ignored. The first row of type "3"
            // (three-pipe) or "2" (two-pipe) is taken as the table orders it.
            if (tfOdu)
            {
                branchtemp = null;
                if (tfThreePiping)
                {
                    branchtemp = branchModel.FindAll(p => p.Type == "3");
                }
                else
                {
                    branchtemp = branchModel.FindAll(p => p.Type == "2");
                }
                // An empty match list skips the indexing below, so str stays empty and nothing is
                // read from an empty list.
                if (branchtemp.Count() > 0)
                {
                    // Only the first row is used, so table order decides the outdoor-side model
                    // when several rows share a type.
                    branch = branchtemp[0];
                    str = branch.BranchModel;
                }
            }
            else
            {
                // For indoor branches, type "1" rows serve three-pipe and type "0" rows serve
                // two-pipe.
                branchtemp = null;
                if (tfThreePiping)
                {
                    branchtemp = branchModel.FindAll(p => p.Type == "1");
                }
                else
                {
                    branchtemp = branchModel.FindAll(p => p.Type == "0");
                }
                //按负荷范围选型
                foreach (db5DataSet.BranchModelRow item in branchtemp)
                {
                    branch = item;
                    // "-" marks an open end of the range. A row with both ends open is skipped.
                    if (branch.LoadMin == "-")
                    {
                        // A row's bounds are stored as text and parsed only when they are
                        // compared, so the "-" test has to happen before any conversion.
                        if (branch.LoadMax == "-")
                        {
                            continue;
                        }
                        else
                        {
                            // With only an upper bound, the row matches any load at or below that
                            // bound.
                            if (dkW <= Utiltity.ConvertDouble(branch.LoadMax))
                            {
                                str = branch.BranchModel;
                                // The break stops the scan at the first matching row. Later rows
                                // are not looked at even if they also fit.
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (branch.LoadMax == "-")
                        {
                            // With only a lower bound, the row matches any load strictly above it.
                            if (Utiltity.ConvertDouble(branch.LoadMin) < dkW)
                            {
                                // Example: a row with LoadMin 45 and no upper bound matches 45.1
                                // kW and above, but not exactly 45.
                                str = branch.BranchModel;
                                break;
                            }
                        }
                        else
                        {
                            // The lower bound is exclusive and the upper bound inclusive. With
                            // bounds 16.8 and 22.4, a load of 22.4 matches this row and 16.8 does
                            // not.
                            if (Utiltity.ConvertDouble(branch.LoadMin) < dkW && dkW <= Utiltity.ConvertDouble(branch.LoadMax))
                            {
                                str = branch.BranchModel;
                                break;
                            }
                        }
                    }
                }
            }
            // The same cached table serves both the outdoor and indoor lookups. Only the Type
            // filter and the tfOdu path differ.
            return str;
        }

        /// <summary>
        /// 选择分支选型
        /// </summary>
        public static void SetBranchMakeChoice(Floor currChooseFloor, int heatingCool)
        {
            // Holds the capacity of the branch currently being sized. It is recomputed for each
            // branch from its own downstream units.
            double currbranch_kW = 0;
            // Each branch is sized only from what lies below it, so the order of BranchUnitList
            // does not change any branch's Model. The first call also fills the cached table.
            foreach (BranchUnit unitBranch in currChooseFloor.BranchUnitList)
            {
                // heatingCool picks cooling capacity, heating capacity, or in Auto the larger one
                // for each item directly below the branch.
                currbranch_kW = GetBranchUnitkW(currChooseFloor, heatingCool, unitBranch);

                // Only heat-recovery projects can get a three-pipe branch. In every other project
                // the branch is always two-pipe.
                if (View_Common.CurProjectInfo.IsHeatPump == Convert.ToInt32(FuncType.HeatRecovery))
                {
                    // When CheckModeConvertOfBranch is true the two-pipe model is used, otherwise
                    // the three-pipe one.
                    if (CheckModeConvertOfBranch(currChooseFloor, unitBranch))
                    {
                        // tfOdu keeps its default of false here, so branches are always sized from
                        // the indoor-side rows, type "0" for two-pipe or "1" for three-pipe.
                        unitBranch.Model = GetBranchModel(currbranch_kW, false);
                    }
                    else
                    {
                        unitBranch.Model = GetBranchModel(currbranch_kW, true);
                    }
                }
                else
                {
                    // Outside heat recovery the mode-converter check is not called at all.
                    unitBranch.Model = GetBranchModel(currbranch_kW, false);
                }
            }
           
        }

        /// <summary>
        /// Sums the capacity served by one branch. Any heatingCool value other than Cool, Heat or
        /// Auto gives 0.
        /// </summary>
        private static double GetBranchUnitkW(Floor currChooseFloor, int heatingCool, BranchUnit unitBranch)
        {
            // Starts at 0 and only grows, so a branch with nothing connected below it is sized as
            // a 0 kW load.
            double currbranch_kW = 0;
            bool tfFirstPoint = true;
            double cool_kw, hot_kw;
            foreach (ConnectPoint cpValue in unitBranch.connectPointList)
            {
                // The first connect point is never summed, only the ones after it. The inlet must
                // stay at index 0, or a load is dropped or wrongly counted.
                if (tfFirstPoint)
                {
                    tfFirstPoint = false;
                    continue;
                }

                // Points with no tail unit, or an empty tail point, are unconnected and add
                // nothing.
                if (cpValue.tailUnit != null && !cpValue.tailUnit.tailPoint.IsEmpty)
                {
                    // conUnitName decides how the item below is measured. An indoor unit gives its
                    // own rated capacity, while a branch or mode converter gives the sum of
                    // everything under it.
                    if (cpValue.tailUnit.conUnitName == "idac")
                    {
                        if (heatingCool == Convert.ToInt32(CoolHeat.Cool))
                        {
                            // Example: in Cool mode, outlets that feed indoor units of 2.8 and 3.6
                            // kW cooling give 6.4 kW for this branch.
                            currbranch_kW = currbranch_kW + GetIDACKw(currChooseFloor, true, cpValue);
                        }
                        else if (heatingCool == Convert.ToInt32(CoolHeat.Heat))
                        {
                            currbranch_kW = currbranch_kW + GetIDACKw(currChooseFloor, false, cpValue);
                        }
                        else if (heatingCool == Convert.ToInt32(CoolHeat.Auto))
                        {
                            // In auto mode the larger of cooling and heating is taken for each
                            // downstream item separately, not for the branch as a whole. For
                            // example, items of 5/6 and 7/4 kW add 6 + 7 = 13.
                            cool_kw = GetIDACKw(currChooseFloor, true, cpValue);
                            hot_kw = GetIDACKw(currChooseFloor, false, cpValue);
                            if (cool_kw > hot_kw)
                            {
                                currbranch_kW = currbranch_kW + cool_kw;
                            }
                            else
                            {
                                currbranch_kW = currbranch_kW + hot_kw;
                            }
                        }
                    }
                    else if (cpValue.tailUnit.conUnitName == "branch")
                    {
                        // A nested branch is measured by GetBranchKw, which recurses in turn. The
                        // total here therefore includes every unit under the nested branch, not
                        // just its direct outlets.
                        if (heatingCool == Convert.ToInt32(CoolHeat.Cool))
                        {
                            currbranch_kW = currbranch_kW + GetBranchKw(currChooseFloor, true, cpValue);
                        }
                        else if (heatingCool == Convert.ToInt32(CoolHeat.Heat))
                        {
                            currbranch_kW = currbranch_kW + GetBranchKw(currChooseFloor, false, cpValue);
                        }
                        else if (heatingCool == Convert.ToInt32(CoolHeat.Auto))
                        {
                            // For a nested branch, Auto compares the whole subtree's cooling total
                            // with its heating total. Items of 5/6 and 7/4 kW under it give cool
                            // 12 and heat 10, so 12 is added, not the 13 that the per-item rule
                            // would give.
                            cool_kw = GetBranchKw(currChooseFloor, true, cpValue);
                            hot_kw = GetBranchKw(currChooseFloor, false, cpValue);
                            if (cool_kw > hot_kw)
                            {
                                currbranch_kW = currbranch_kW + cool_kw;
                            }
                            else
                            {
                                currbranch_kW = currbranch_kW + hot_kw;
                            }
                        }
                    }
                    else if (cpValue.tailUnit.conUnitName == "modeconvert")
                    {
                        // A mode converter is measured like a nested branch: the sum of the indoor
                        // units and branches that hang under it.
                        if (heatingCool == Convert.ToInt32(CoolHeat.Cool))
                        {
                            currbranch_kW = currbranch_kW + GetModeConvertKw(currChooseFloor, true, cpValue);
                        }
                        else if (heatingCool == Convert.ToInt32(CoolHeat.Heat))
                        {
                            currbranch_kW = currbranch_kW + GetModeConvertKw(currChooseFloor, false, cpValue);
                        }
                        else if (heatingCool == Convert.ToInt32(CoolHeat.Auto))
                        {
                            // As for nested branches, Auto compares the converter's whole cooling
                            // and heating totals, not each unit under it.
                            cool_kw = GetModeConvertKw(currChooseFloor, true, cpValue);
                            hot_kw = GetModeConvertKw(currChooseFloor, false, cpValue);
                            if (cool_kw > hot_kw)
                            {
                                currbranch_kW = currbranch_kW + cool_kw;
                            }
                            else
                            {
                                currbranch_kW = currbranch_kW + hot_kw;
                            }
                        }
                    }
                }
            }

            // Tail units with any name other than idac, branch or modeconvert add nothing to the
            // total.
            return currbranch_kW;
        }

        /// <summary>
        /// 获取IDAC的容量
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="tfCool"></param>
        /// <param name="cpValue"></param>
        /// <returns></returns>
        public static double GetIDACKw(Floor currChooseFloor, bool tfCool, ConnectPoint cpValue)
        {
            double kW = 0;
            db5DataSet.idusRow selectModel;
            // tfFind is reset for each room, so it only says whether the current room holds the
            // tail point.
            bool tfFind = false;
            foreach (RoomUnit roomUnit in currChooseFloor.AllRoomUnit)
            {
                tfFind = false;
                // Every drawn item of the room is asked through IsChoose with the tail point's
                // coordinates. One hit is enough to pick the room.
                foreach (DrawBase drawBase in roomUnit.AllDrawBase)
                {
                    if (drawBase.IsChoose(cpValue.tailUnit.tailPoint.X, cpValue.tailUnit.tailPoint.Y))
                    {
                        tfFind = true;
                        break;
                    }
                }

                // Only the first room whose drawing contains the point is searched. If none of its
                // units hit, the result is 0 and no other room is tried.
                if (tfFind)
                {
                    // The room's indoor units are then tested the same way through their IN_Unit,
                    // in ListViewIDUS order, and the first unit that is hit decides the result.
                    foreach (View_IDUS idus in roomUnit.ListViewIDUS)
                    {
                        if (idus.IN_Unit.IsChoose(cpValue.tailUnit.tailPoint.X, cpValue.tailUnit.tailPoint.Y))
                        {
                            selectModel = idus.GetSelectModelItem();
                            // A unit with no selected model contributes 0 kW but still ends the
                            // search.
                            if (selectModel != null)
                            {
                                if (tfCool)
                                {
                                    // The capacity is read from the unit's selected model row:
                                    // CoolCap when tfCool is true, HeatCap otherwise.
                                    kW = selectModel.CoolCap;
                                }
                                else
                                {
                                    kW = selectModel.HeatCap;
                                }
                            }
                            break;
                        }
                    }
                    // This break leaves the room loop even when no unit in the chosen room was
                    // hit, so the result is then 0.
                    break;
                }
            }
            // Returns 0 when the tail point lies in no room, when no unit is hit, or when the hit
            // unit has no selected model.
            return kW;
        }

        /// <summary>
        /// Same lookup, and it also returns the unit's BranchLength through d_length. The length is
        /// set even when the unit has no selected model, and stays 0 when no unit is hit.
        /// </summary>
        public static double GetIDACKw(Floor currChooseFloor, bool tfCool, ConnectPoint cpValue, out double d_length)
        {
            double kW = 0;
            // The out value starts at 0 so that it is assigned on every path, including the paths
            // where no room or no unit matches.
            d_length = 0d;
            db5DataSet.idusRow selectModel;
            bool tfFind = false;
            foreach (RoomUnit roomUnit in currChooseFloor.AllRoomUnit)
            {
                tfFind = false;
                foreach (DrawBase drawBase in roomUnit.AllDrawBase)
                {
                    if (drawBase.IsChoose(cpValue.tailUnit.tailPoint.X, cpValue.tailUnit.tailPoint.Y))
                    {
                        tfFind = true;
                        break;
                    }
                }

                // The room is picked in the same way as in the overload without d_length: the
                // first room whose drawing holds the tail point.
                if (tfFind)
                {
                    foreach (View_IDUS idus in roomUnit.ListViewIDUS)
                    {
                        // The model is fetched for every unit tried, not only for the one that is
                        // hit.
                        selectModel = idus.GetSelectModelItem();
                        // Hit testing uses the same IN_Unit check and order as the other overload,
                        // so both overloads resolve a point to the same unit.
                        if (idus.IN_Unit.IsChoose(cpValue.tailUnit.tailPoint.X, cpValue.tailUnit.tailPoint.Y))
                        {
                            if (selectModel != null)
                            {
                                if (tfCool)
                                {
                                    kW = selectModel.CoolCap;
                                }
                                else
                                {
                                    kW = selectModel.HeatCap;
                                }
                            }
                            d_length = idus.BranchLength;
                            break;
                        }
                    }
                    break;
                }
            }
            // kW and d_length come from the same unit, so a caller can pair the capacity with that
            // unit's branch length.
            return kW;
        }

        /// <summary>
        /// 获取分歧管的容量
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="tfCool"></param>
        /// <param name="cpValue"></param>
        /// <returns></returns>
        public static double GetBranchKw(Floor currChooseFloor, bool tfCool, ConnectPoint cpValue)
        {
            double kW = 0;
            bool tfFind = false;
            ConnectPoint cpTemp;
            foreach (BranchUnit branchUnit in currChooseFloor.BranchUnitList)
            {
                // tfFind is reset for each branch, so it only records whether the branch under
                // test has an inlet at the tail point.
                tfFind = false;
                foreach (ConnectPoint cpItem in branchUnit.connectPointList)
                {
                    cpTemp = cpItem;
                    // Points are compared by exact coordinates, so an inlet drawn even slightly
                    // off the tail point is not found and the result is 0.
                    if (cpTemp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        tfFind = true;
                        break;
                    }
                }

                if (tfFind)
                {
                    // The second pass walks the same list again. tfFind only says that the branch
                    // was found, not which point is the inlet, so the inlet is picked out again by
                    // coordinates.
                    foreach (ConnectPoint cpItem in branchUnit.connectPointList)
                    {
                        cpTemp = cpItem;
                        // The inlet itself is skipped. Every other connected point is added up.
                        if (cpTemp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (cpTemp.tailUnit != null && !cpTemp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cpTemp.tailUnit.conUnitName == "idac")
                                {
                                    // tfCool is passed down unchanged, so the whole subtree is
                                    // summed in one mode. Auto mode is resolved only at the top,
                                    // by the caller.
                                    double temp = GetIDACKw(currChooseFloor, tfCool, cpTemp);
                                    kW = kW + temp;
                                }
                                else if (cpTemp.tailUnit.conUnitName == "branch")
                                {
                                    // Recursion stops only at indoor units and unconnected points,
                                    // so the connections must not lead back to a branch above this
                                    // one. Each nested call searches BranchUnitList again from its
                                    // start.
                                    double temp = GetBranchKw(currChooseFloor, tfCool, cpTemp);
                                    kW = kW + temp;
                                }
                                else if (cpTemp.tailUnit.conUnitName == "modeconvert")
                                {
                                    double temp = GetModeConvertKw(currChooseFloor, tfCool, cpTemp);
                                    kW = kW + temp;
                                }
                            }
                        }
                    }
                    // Only the first branch with a matching inlet is used.
                    break;
                }
            }
            // Returns 0 when no branch has an inlet at the tail point, which also happens when the
            // inlet coordinates differ even slightly.
            return kW;
        }

        /// <summary>
        /// Same sum, and d_length returns only this branch's own PipingLength, not the lengths
        /// downstream of it.
        /// </summary>
        public static double GetBranchKw(Floor currChooseFloor, bool tfCool, ConnectPoint cpValue, out double d_length)
        {
            double kW = 0;
            // d_length is 0 unless a branch with a matching inlet is found.
            d_length = 0d;
            bool tfFind = false;
            ConnectPoint cpTemp;
            foreach (BranchUnit branchUnit in currChooseFloor.BranchUnitList)
            {
                tfFind = false;
                foreach (ConnectPoint cpItem in branchUnit.connectPointList)
                {
                    cpTemp = cpItem;
                    if (cpTemp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        tfFind = true;
                        break;
                    }
                }

                if (tfFind)
                {
                    // The length is taken as soon as the branch is found, before its outlets are
                    // walked.
                    d_length = branchUnit.PipingLength;
                    foreach (ConnectPoint cpItem in branchUnit.connectPointList)
                    {
                        cpTemp = cpItem;
                        if (cpTemp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (cpTemp.tailUnit != null && !cpTemp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cpTemp.tailUnit.conUnitName == "idac")
                                {
                                    double temp = GetIDACKw(currChooseFloor, tfCool, cpTemp);
                                    kW = kW + temp;
                                }
                                else if (cpTemp.tailUnit.conUnitName == "branch")
                                {
                                    // The nested call uses the overload without out parameters.
                                    // This is why d_length holds only this branch's own length and
                                    // nothing from below it.
                                    double temp = GetBranchKw(currChooseFloor, tfCool, cpTemp);
                                    kW = kW + temp;
                                }
                                else if (cpTemp.tailUnit.conUnitName == "modeconvert")
                                {
                                    double temp = GetModeConvertKw(currChooseFloor, tfCool, cpTemp);
                                    kW = kW + temp;
                                }
                            }
                        }
                    }
                    break;
                }
            }
            // The capacity returned is the same as the plain overload gives for the same point and
            // mode.
            return kW;
        }

        /// <summary>
        /// Same as above, and it also reports through tfHaveModeConvert whether a mode converter
        /// sits anywhere below this branch.
        /// </summary>
        public static double GetBranchKw(Floor currChooseFloor, bool tfCool, ConnectPoint cpValue, out double d_length, out bool tfHaveModeConvert)
        {
            double kW = 0;
            d_length = 0d;
            // The flag starts false and is only ever raised, never cleared, while the outlets are
            // walked.
            tfHaveModeConvert = false;
            bool tfFind = false;
            ConnectPoint cpTemp;
            foreach (BranchUnit branchUnit in currChooseFloor.BranchUnitList)
            {
                tfFind = false;
                foreach (ConnectPoint cpItem in branchUnit.connectPointList)
                {
                    cpTemp = cpItem;
                    if (cpTemp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        tfFind = true;
                        break;
                    }
                }

                if (tfFind)
                {
                    // As in the overload above, d_length is this branch's own PipingLength only.
                    d_length = branchUnit.PipingLength;
                    foreach (ConnectPoint cpItem in branchUnit.connectPointList)
                    {
                        cpTemp = cpItem;
                        if (cpTemp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (cpTemp.tailUnit != null && !cpTemp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cpTemp.tailUnit.conUnitName == "idac")
                                {
                                    double temp = GetIDACKw(currChooseFloor, tfCool, cpTemp);
                                    kW = kW + temp;
                                }
                                else if (cpTemp.tailUnit.conUnitName == "branch")
                                {
                                    double tempLength = 0;
                                    bool tempTemp = false;
                                    // tempLength is not used further. Only the capacity and the
                                    // converter flag are taken from the nested call.
                                    double temp = GetBranchKw(currChooseFloor, tfCool, cpTemp, out tempLength, out tempTemp);
                                    // A flag raised in a nested branch propagates up to the
                                    // caller.
                                    if (tempTemp)
                                    {
                                        tfHaveModeConvert = true;
                                    }
                                    kW = kW + temp;
                                }
                                else if (cpTemp.tailUnit.conUnitName == "modeconvert")
                                {
                                    // A converter on an outlet raises the flag even if it adds 0
                                    // kW.
                                    tfHaveModeConvert = true;
                                    double temp = GetModeConvertKw(currChooseFloor, tfCool, cpTemp);
                                    kW = kW + temp;
                                }
                            }
                        }
                    }
                    break;
                }
            }
            // Both the capacity and the flag cover the whole subtree, because the flag is passed
            // up from every nested branch.
            return kW;
        }

        /// <summary>
        /// 获取换算器的容量
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="tfCool"></param>
        /// <param name="cpValue"></param>
        /// <returns></returns>
        public static double GetModeConvertKw(Floor currChooseFloor, bool tfCool, ConnectPoint cpValue)
        {
            double kW = 0;
            bool tfFind = false;
            ConnectPoint cpTemp;
            foreach (ModeConvertUnit modeConvertUnit in currChooseFloor.ModeConvertUnitList)
            {
                // tfFind is reset for each converter, and the inlet is matched by exact
                // coordinates as for branches.
                tfFind = false;
                foreach (ConnectPoint cpItem in modeConvertUnit.connectPointList)
                {
                    cpTemp = cpItem;
                    if (cpTemp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        tfFind = true;
                        break;
                    }
                }

                if (tfFind)
                {
                    // The same list is walked twice. The inlet is skipped again by comparing
                    // coordinates, not by position in the list.
                    foreach (ConnectPoint cpItem in modeConvertUnit.connectPointList)
                    {
                        cpTemp = cpItem;
                        if (cpTemp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (cpTemp.tailUnit != null && !cpTemp.tailUnit.tailPoint.IsEmpty)
                            {
                                // Below a converter only indoor units and branches are summed. A
                                // converter fed straight from another converter's outlet adds
                                // nothing here.
                                if (cpTemp.tailUnit.conUnitName == "idac")
                                {
                                    double temp = GetIDACKw(currChooseFloor, tfCool, cpTemp);
                                    kW = kW + temp;
                                }
                                else if (cpTemp.tailUnit.conUnitName == "branch")
                                {
                                    // Branches under a converter are summed in full by
                                    // GetBranchKw, including any converters that GetBranchKw finds
                                    // under them.
                                    double temp = GetBranchKw(currChooseFloor, tfCool, cpTemp);
                                    kW = kW + temp;
                                }
                            }
                        }
                    }
                    break;
                }
            }
            // Returns 0 when no converter has an inlet at the tail point.
            return kW;
        }

        /// <summary>
        /// Same sum, and d_length returns only the converter's own PipingLength.
        /// </summary>
        public static double GetModeConvertKw(Floor currChooseFloor, bool tfCool, ConnectPoint cpValue, out double d_length)
        {
            double kW = 0;
            // d_length is 0 unless a converter with a matching inlet is found.
            d_length = 0d;
            bool tfFind = false;
            ConnectPoint cpTemp;
            foreach (ModeConvertUnit modeConvertUnit in currChooseFloor.ModeConvertUnitList)
            {
                tfFind = false;
                foreach (ConnectPoint cpItem in modeConvertUnit.connectPointList)
                {
                    cpTemp = cpItem;
                    if (cpTemp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        tfFind = true;
                        break;
                    }
                }

                if (tfFind)
                {
                    // The converter's own PipingLength is taken once. Lengths below it are not
                    // added.
                    d_length = modeConvertUnit.PipingLength;
                    foreach (ConnectPoint cpItem in modeConvertUnit.connectPointList)
                    {
                        cpTemp = cpItem;
                        if (cpTemp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (cpTemp.tailUnit != null && !cpTemp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cpTemp.tailUnit.conUnitName == "idac")
                                {
                                    double temp = GetIDACKw(currChooseFloor, tfCool, cpTemp);
                                    kW = kW + temp;
                                }
                                else if (cpTemp.tailUnit.conUnitName == "branch")
                                {
                                    // As in the plain overload, only idac and branch outlets add
                                    // capacity.
                                    double temp = GetBranchKw(currChooseFloor, tfCool, cpTemp);
                                    kW = kW + temp;
                                }
                            }
                        }
                    }
                    break;
                }
            }
            // The capacity matches the plain overload for the same point and mode.
            return kW;
        }

        #region 检查分歧管选型结果是否合格
        /// <summary>
        /// 判断是否全部合格
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <returns></returns>
        public static bool IsSatisfied(Floor currChooseFloor)
        {
            // All three conditions must hold. The && chain stops at the first failure, so later
            // conditions, and the floor values they store, are skipped when an earlier one fails.
            bool tfSuccess = false;   
            // The third check is made on equivalent length (false), which includes the elbow and
            // fitting allowances.
            if (FirstCondition(currChooseFloor) && SecondCondition(currChooseFloor) && ThirdCondition(currChooseFloor,false))
            {
                tfSuccess = true;
            }
            // The first condition uses actual length, the third uses equivalent length, and the
            // second uses the indoor units' BranchLength values directly.
            return tfSuccess;    
        }

        /// <summary>
        /// 获取第一主管长度
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <returns></returns>
        public static double GetFirstLength(Floor currChooseFloor)
        {
            // Outdoor units are tried in list order, and within each unit its connect points in
            // order. The first connected point ends the search, so only one first pipe is measured
            // per floor.
            foreach (ODACUnit odacUnit in currChooseFloor.ODACUnitList)
            {
                foreach (ConnectPoint cp in odacUnit.connectPointList)
                {
                    if (cp.tailUnit != null && !cp.tailUnit.tailPoint.IsEmpty)
                    {
                        if (cp.tailUnit.conUnitName == "branch")
                        {
                            // A branch as the first unit yields only that branch's own
                            // PipingLength, nothing below it.
                            return GetTheBranchPipingLength(currChooseFloor, cp);
                        }
                        else if (cp.tailUnit.conUnitName == "idac")
                        {
                            // An indoor unit fed directly is measured on actual length (true).
                            return GetIDACPipingLength(currChooseFloor, cp, true);
                        }
                        else if (cp.tailUnit.conUnitName == "modeconvert")
                        {
                            // A mode converter as the first unit is measured by
                            // GetTheModeConvertPipingLength.
                            return GetTheModeConvertPipingLength(currChooseFloor, cp);
                        }
                    }
                }
            }
            // Returns 0 when no outdoor unit has a connected point.
            return 0;
        }

        /// <summary>
        /// 获取第一主管的弯头数量
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <returns></returns>
        public static int GetCurveNum(Floor currChooseFloor)
        {
            // The search order is the same as in GetFirstLength, so both describe the same first
            // pipe as long as the layout does not change between the calls.
            foreach (ODACUnit odacUnit in currChooseFloor.ODACUnitList)
            {
                foreach (ConnectPoint cp in odacUnit.connectPointList)
                {
                    if (cp.tailUnit != null && !cp.tailUnit.tailPoint.IsEmpty)
                    {
                        if (cp.tailUnit.conUnitName == "branch")
                        {
                            return GetTheBranchElbowPipe(currChooseFloor, cp);
                        }
                        else if (cp.tailUnit.conUnitName == "idac")
                        {
                            return GetIDACCurveNum(currChooseFloor, cp);
                        }
                        else if (cp.tailUnit.conUnitName == "modeconvert")
                        {
                            return GetTheModeConvertElbowPipe(currChooseFloor, cp);
                        }
                    }
                }
            }
            // Returns 0 when no outdoor unit has a connected point.
            return 0;
        }

        /// <summary>
        /// 判断第一个条件(实际总管长)
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <returns></returns>
        private static bool FirstCondition(Floor currChooseFloor)
        {
            bool tfFirst = false;
            // A null floor fails the check instead of being measured.
            if (currChooseFloor != null)
            {
                // The actual length is used, with no elbow or converter allowances. The call also
                // stores the result in TotalPipeActualLength.
                double totalLength = GetTotalPipeLength(currChooseFloor,true);
                // The limit is inclusive: a total of exactly 1000.0 passes, 1000.1 fails.
                if (totalLength <= 1000.0)
                {
                    tfFirst = true;
                }
            }
            return tfFirst;
        }

        /// <summary>
        /// 获取实际总管长
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <returns></returns>
        public static double GetTotalPipeLength(Floor currChooseFloor, bool tfActualLength)
        {
            double totalLength = 0;
            // Every branch on the floor counts, connected or not. The total is a plain sum over
            // the floor's lists, not a walk from the outdoor unit.
            foreach (BranchUnit item in currChooseFloor.BranchUnitList)
            {
                totalLength = totalLength + item.PipingLength;
                if (!tfActualLength)
                {
                    // For example, a 10 m branch run with 3 elbows counts as 10 + 0.5 * 3 = 11.5.
                    totalLength += 0.5 * item.ElbowPipe;
                }
            }

            double dlength;
            foreach (ModeConvertUnit item in currChooseFloor.ModeConvertUnitList)
            {
                totalLength = totalLength + item.PipingLength;
                if (!tfActualLength)
                {
                    // dlength is reset for each converter, so its allowances cover only that
                    // converter's own points.
                    dlength = 0;
                    foreach (ConnectPoint cp in item.connectPointList)
                    {
                        // The entrance point gets no allowance. Each other point adds 1.2 when it
                        // is a union point, or dModeConvertLength otherwise.
                        if (cp.Position != "entrance")
                        {
                            if (cp.UnionPoint)
                            {
                                dlength += 1.2;
                            }
                            else
                            {
                                dlength += dModeConvertLength;
                            }
                        }
                    }
                    // Example: a converter with PipingLength 4, an entrance, two ordinary outlets,
                    // one union outlet and 2 elbows adds 4 + 2 × dModeConvertLength + 1.2 + 1.0 in
                    // equivalent mode.
                    totalLength += dlength + 0.5 * item.ElbowPipe;
                }
            }

            // Indoor units are summed from the room lists, not from the piping graph. A unit with
            // no connection still adds its BranchLength.
            foreach (RoomUnit roomUnit in currChooseFloor.AllRoomUnit)
            {
                foreach (View_IDUS item in roomUnit.ListViewIDUS)
                {
                    // Each indoor unit's own BranchLength is added, with 0.5 per curve in
                    // equivalent mode.
                    totalLength = totalLength + item.BranchLength;
                    if (!tfActualLength)
                    {
                        totalLength += 0.5 * item.CurveNum;
                    }
                }
            }

            // Each mode writes its own floor property, so the actual and equivalent totals can
            // both be kept on the floor.
            if (tfActualLength)
            {
                currChooseFloor.TotalPipeActualLength = totalLength;
            }
            else
            {
                currChooseFloor.TotalPipeLength = totalLength;
            }

            // Example: in actual mode, branches of 10 and 6, a converter of 4 and indoor units of
            // 3 and 5 give 28.
            return totalLength;
        }

        /// <summary>
        /// 实际总管长(分歧管)  
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="cpValue"></param>
        /// <returns></returns>
        private static double GetTotalBranchPipingLength(Floor currChooseFloor, ConnectPoint cpValue, bool tfActualLength)
        {
            // Sums all piping under one branch: its own length, plus allowances in equivalent
            // mode, plus the totals under every connected outlet.
            double allBranchPipingLength = 0;
            bool tfFind = false;
            ConnectPoint cpTemp;
            foreach (BranchUnit branchUnit in currChooseFloor.BranchUnitList)
            {
                // tfFind is reset for each branch. The length is added at the moment the inlet
                // matches, so it is counted once per call.
                tfFind = false;
                foreach (ConnectPoint cpItem in branchUnit.connectPointList)
                {
                    cpTemp = cpItem;
                    if (cpTemp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        allBranchPipingLength += branchUnit.PipingLength;
                        if (!tfActualLength)
                        {
                            // In equivalent mode each branch adds a fixed 0.5 on top of 0.5 per
                            // elbow.
                            allBranchPipingLength = allBranchPipingLength + 0.5 + 0.5 * branchUnit.ElbowPipe;
                        }
                        tfFind = true;
                        break;
                    }
                }

                if (tfFind)
                {
                    // MaxPipingLength collects the sum over all outlets; no maximum is taken here.
                    double MaxPipingLength = 0;
                    foreach (ConnectPoint cpItem in branchUnit.connectPointList)
                    {
                        cpTemp = cpItem;
                        if (cpTemp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (cpTemp.tailUnit != null && !cpTemp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cpTemp.tailUnit.conUnitName == "idac")
                                {
                                    // Indoor units under the branch add the length that
                                    // GetIDACPipingLength gives for the same tfActualLength.
                                    MaxPipingLength += GetIDACPipingLength(currChooseFloor, cpTemp, tfActualLength);
                                }
                                else if (cpTemp.tailUnit.conUnitName == "branch")
                                {
                                    // Nested branches recurse with the same mode, so the result
                                    // covers the whole subtree below this branch.
                                    MaxPipingLength = MaxPipingLength + GetTotalBranchPipingLength(currChooseFloor, cpTemp,tfActualLength);
                                }
                                else if (cpTemp.tailUnit.conUnitName == "modeconvert")
                                {
                                    MaxPipingLength += GetTotalModeConvertPipingLength(currChooseFloor, cpTemp, tfActualLength);
                                }
                            }
                        }
                    }
                    // The outlet sum is added once after the loop. Only the first branch whose
                    // inlet matches is measured.
                    allBranchPipingLength += MaxPipingLength;
                    break;
                }
            }
            // Returns 0 when no branch has an inlet at the tail point.
            return allBranchPipingLength;
        }

        /// <summary>
        /// 实际总管长(换算器)  
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="cpValue"></param>
        /// <returns></returns>
        private static double GetTotalModeConvertPipingLength(Floor currChooseFloor, ConnectPoint cpValue, bool tfActualLength)
        {
            // Sums all piping under one converter: its own length, plus allowances in equivalent
            // mode, plus the totals under its indoor-unit and branch outlets.
            double allModeConvertPipingLength = 0;
            bool tfFind = false;
            ConnectPoint cpTemp;
            foreach (ModeConvertUnit modeConvertUnit in currChooseFloor.ModeConvertUnitList)
            {
                tfFind = false;
                foreach (ConnectPoint cpItem in modeConvertUnit.connectPointList)
                {
                    cpTemp = cpItem;
                    if (cpTemp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        allModeConvertPipingLength += modeConvertUnit.PipingLength;
                        if (!tfActualLength)
                        {
                            // The allowance loop walks all points of the converter, including the
                            // one just matched as the inlet. Only Position decides which point
                            // counts as the entrance.
                            foreach (ConnectPoint cpItem2 in modeConvertUnit.connectPointList)
                            {
                                if (cpItem2.Position != "entrance")
                                {
                                    // Union outlets here add dModeConvertLength + 0.5, which is a
                                    // different allowance from the 1.2 that GetTotalPipeLength
                                    // uses.
                                    if (cpItem2.UnionPoint)
                                    {
                                        allModeConvertPipingLength = allModeConvertPipingLength + dModeConvertLength + 0.5;
                                    }
                                    else
                                    {
                                        allModeConvertPipingLength += dModeConvertLength;
                                    }
                                }
                            }
                            // Example: PipingLength 4, one union outlet, one ordinary outlet and 2
                            // elbows give 4 + (dModeConvertLength + 0.5) + dModeConvertLength +
                            // 1.0.
                            allModeConvertPipingLength += 0.5 * modeConvertUnit.ElbowPipe;
                        }
                        tfFind = true;
                        break;
                    }
                }

                if (tfFind)
                {
                    // A running sum over the converter's outlets, added to the converter's own
                    // length after the loop.
                    double MaxPipingLength = 0;
                    foreach (ConnectPoint cpItem in modeConvertUnit.connectPointList)
                    {
                        cpTemp = cpItem;
                        if (cpTemp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (cpTemp.tailUnit != null && !cpTemp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cpTemp.tailUnit.conUnitName == "idac")
                                {
                                    MaxPipingLength += GetIDACPipingLength(currChooseFloor, cpTemp, tfActualLength);
                                }
                                else if (cpTemp.tailUnit.conUnitName == "branch")
                                {
                                    // A converter fed straight from this converter's outlet is not
                                    // followed, which matches GetModeConvertKw.
                                    MaxPipingLength = MaxPipingLength + GetTotalBranchPipingLength(currChooseFloor, cpTemp, tfActualLength);
                                }
                            }
                        }
                    }
                    allModeConvertPipingLength = allModeConvertPipingLength + MaxPipingLength;
                    break;
                }
            }
            // Returns 0 when no converter has an inlet at the tail point.
            return allModeConvertPipingLength;
        }

        /// <summary>
        /// 判断第二个条件(IDU与N分歧管长度)
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <returns></returns>
        private static bool SecondCondition(Floor currChooseFloor)
        {
            bool tfFirst = false;
            // The value checked is the largest BranchLength among the connected indoor units.
            double lengthBtIDUAndNBranch = GetLengthBtIDUAndNBranch(currChooseFloor);
            // The limit is inclusive: a longest indoor branch of exactly 40.0 passes.
            if (lengthBtIDUAndNBranch <= 40.0)
            {
                tfFirst = true;
            }
            return tfFirst;
        }

        /// <summary>
        /// 获取IDU与N分歧管长度
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <returns></returns>
        private static double GetLengthBtIDUAndNBranch( Floor currChooseFloor)
        {
            // Starts at 0, so a floor with no connected indoor units returns 0 and passes the
            // second condition.
            double lengthBtIDUAndNBranch = 0;
            foreach (RoomUnit roomUnit in currChooseFloor.AllRoomUnit)
            {
                foreach (View_IDUS item in roomUnit.ListViewIDUS)
                {
                    // A unit counts only when its IN_Unit has a first connect point whose tail
                    // unit has a name. For any other unit the BranchLength is ignored.
                    if (item.IN_Unit != null)
                    {
                        if (item.IN_Unit.connectPointList.Count > 0)
                        {
                            if (item.IN_Unit.connectPointList[0].tailUnit != null)
                            {
                                if(item.IN_Unit.connectPointList[0].tailUnit.conUnitName != null)
                                {
                                    // The comparison is strict, so ties keep the earlier value.
                                    // Negative lengths can never replace the starting 0.
                                    if (item.BranchLength > lengthBtIDUAndNBranch)
                                    {
                                        lengthBtIDUAndNBranch = item.BranchLength;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Only the largest value is returned, and nothing is written onto the floor.
            return lengthBtIDUAndNBranch;
        }

        /// <summary>
        /// 获取IDU与N分歧管长度 最长长度
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <returns></returns>
        public static double GetMaxLengthBtIDUAndNBranch(Floor currChooseFloor)
        {
            // Uses the same filter and gives the same result as GetLengthBtIDUAndNBranch, but as a
            // public method. SecondCondition calls the private one.
            double lengthBtIDUAndNBranch = 0;
            foreach (RoomUnit roomUnit in currChooseFloor.AllRoomUnit)
            {
                foreach (View_IDUS item in roomUnit.ListViewIDUS)
                {
                    if (item.IN_Unit != null)
                    {
                        if (item.IN_Unit.connectPointList.Count > 0)
                        {
                            if (item.IN_Unit.connectPointList[0].tailUnit != null)
                            {
                                if (item.IN_Unit.connectPointList[0].tailUnit.conUnitName != null)
                                {
                                    if (item.BranchLength > lengthBtIDUAndNBranch)
                                    {
                                        lengthBtIDUAndNBranch = item.BranchLength;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Returns 0 when no indoor unit on the floor is connected.
            return lengthBtIDUAndNBranch;
        }

        /// <summary>
        /// 判断第三个条件
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <returns></returns>
        private static bool ThirdCondition(Floor currChooseFloor, bool tfActualLength, bool tfNewCal=true)
        {
            // tfThird is raised only when the stored spread is within the limit.
            bool tfThird = false;
            // These calls write the min and max lengths onto the floor, and the comparison below
            // reads them from there. With tfNewCal false, values stored by an earlier run are
            // compared instead.
            if (tfNewCal)
            {
                double dPipingMax = GetMaxTotalPipingLength(currChooseFloor, tfActualLength);
                // GetMinTotalPipingLength writes PipingMinActualLength when tfActualLength is true
                // and PipingMinLength otherwise, which are the properties compared below.
                double dPipingMin = GetMinTotalPipingLength(currChooseFloor, tfActualLength);
            }

            if (tfActualLength)
            {
                // Example: a longest path of 62 and a shortest of 25 differ by 37 and pass, while
                // 70 and 25 differ by 45 and fail.
                if (currChooseFloor.PipingMaxActualLength - currChooseFloor.PipingMinActualLength <= 40.0)
                {
                    tfThird = true;
                }
            }
            else
            {
                // Equivalent lengths include the elbow, branch and converter allowances, so the
                // same layout can pass in actual mode and fail here.
                if (currChooseFloor.PipingMaxLength - currChooseFloor.PipingMinLength <= 40.0)
                {
                    tfThird = true;
                }
            }
            return tfThird;
        }

        /// <summary>
        /// 获取最小配管长
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <returns></returns>
        public static double GetMinTotalPipingLength(Floor currChooseFloor, bool tfActualLength)
        {
            // MinPipingLength starts at 0, which also serves as the not-set marker for the first
            // outlet found.
            double MinPipingLength = 0.0;
            if (currChooseFloor != null)
            {
                // Every connected outlet of every outdoor unit is a starting point, and the
                // smallest result over all of them is kept.
                foreach (ODACUnit odacUnit in currChooseFloor.ODACUnitList)
                {
                    double d_temp;
                    foreach (ConnectPoint cp in odacUnit.connectPointList)
                    {
                        // Only outlets leading to a branch or a mode converter start a path. An
                        // indoor unit fed straight from an outdoor unit is not considered here.
                        if (cp.tailUnit != null && !cp.tailUnit.tailPoint.IsEmpty)
                        {
                            if (cp.tailUnit.conUnitName == "branch")
                            {
                                // 0 stands for "not set yet". A real result of 0 is therefore
                                // replaced by the next outlet's value.
                                if (MinPipingLength == 0)
                                {
                                    // The first measured path seeds the minimum. Each later one
                                    // replaces it only if it is strictly shorter.
                                    MinPipingLength = GetMinBranchPipingLength(currChooseFloor, cp, tfActualLength);
                                }
                                else
                                {
                                    d_temp = GetMinBranchPipingLength(currChooseFloor, cp, tfActualLength);
                                    if (d_temp < MinPipingLength)
                                    {
                                        MinPipingLength = d_temp;
                                    }
                                }
                            }
                            else if (cp.tailUnit.conUnitName == "modeconvert")
                            {
                                if (MinPipingLength == 0)
                                {
                                    MinPipingLength = GetMinModeConvertPipingLength(currChooseFloor, cp, tfActualLength);
                                }
                                else
                                {
                                    d_temp = GetMinModeConvertPipingLength(currChooseFloor, cp, tfActualLength);
                                    if (d_temp < MinPipingLength)
                                    {
                                        MinPipingLength = d_temp;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The result goes to the actual or the equivalent property, matching the mode that
            // ThirdCondition later compares.
            if (tfActualLength)
            {
                currChooseFloor.PipingMinActualLength=MinPipingLength;
            }
            else
            {
                currChooseFloor.PipingMinLength=MinPipingLength;
            }

            // Returns 0 when no outdoor outlet leads to a branch or converter.
            return MinPipingLength;
        }

        /// <summary>
        /// 获取最小分歧管配管长
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="cpValue"></param>
        /// <returns></returns>
        public static double GetMinBranchPipingLength(Floor currChooseFloor, ConnectPoint cpValue, bool tfActualLength)
        {
            // Builds the shortest path from this branch's inlet down to an end unit: the branch's
            // own length plus the smallest result among its outlets.
            double MinBranchPipingLength = 0;
            bool tfFind = false;
            ConnectPoint cpTemp;
            foreach (BranchUnit branchUnit in currChooseFloor.BranchUnitList)
            {
                tfFind = false;
                foreach (ConnectPoint cpItem in branchUnit.connectPointList)
                {
                    cpTemp = cpItem;
                    if (cpTemp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        MinBranchPipingLength += branchUnit.PipingLength;
                        if (!tfActualLength)
                        {
                            // Example: PipingLength 6 with 2 elbows gives 6 + 0.5 + 1.0 = 7.5 in
                            // equivalent mode.
                            MinBranchPipingLength = MinBranchPipingLength + 0.5 + 0.5 * branchUnit.ElbowPipe;
                        }
                        tfFind = true;
                        break;
                    }
                }

                if (tfFind)
                {
                    // -1 marks "no outlet seen". A branch with nothing connected downstream
                    // therefore adds -1 to the path.
                    double MinPipingLength = -1;
                    foreach (ConnectPoint cpItem in branchUnit.connectPointList)
                    {
                        cpTemp = cpItem;
                        if (cpTemp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (cpTemp.tailUnit != null && !cpTemp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cpTemp.tailUnit.conUnitName == "idac")
                                {
                                    // Indoor units end the path with the length from
                                    // GetIDACPipingLength for the same mode.
                                    double d_temp = GetIDACPipingLength(currChooseFloor, cpTemp, tfActualLength);
                                    if (MinPipingLength < 0)
                                    {
                                        MinPipingLength = d_temp;
                                    }
                                    else
                                    {
                                        if (d_temp < MinPipingLength)
                                        {
                                            MinPipingLength = d_temp;
                                        }
                                    }
                                }
                                else if (cpTemp.tailUnit.conUnitName == "branch")
                                {
                                    // Nested branches recurse, so each outlet reports its own
                                    // shortest path to an end unit.
                                    double d_temp = GetMinBranchPipingLength(currChooseFloor, cpTemp, tfActualLength);
                                    if (MinPipingLength < 0)
                                    {
                                        MinPipingLength = d_temp;
                                    }
                                    else
                                    {
                                        if (d_temp < MinPipingLength)
                                        {
                                            MinPipingLength = d_temp;
                                        }
                                    }
                                }
                                else if (cpTemp.tailUnit.conUnitName == "modeconvert")
                                {
                                    // A converter on an outlet is measured by its own shortest
                                    // path, including its allowances in equivalent mode.
                                    double d_temp = GetMinModeConvertPipingLength(currChooseFloor, cpTemp, tfActualLength);
                                    if (MinPipingLength < 0)
                                    {
                                        MinPipingLength = d_temp;
                                    }
                                    else
                                    {
                                        if (d_temp < MinPipingLength)
                                        {
                                            MinPipingLength = d_temp;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Example: a branch of 7.5 with outlets measuring 3 and 5 returns 7.5 + 3 =
                    // 10.5.
                    MinBranchPipingLength += MinPipingLength;
                    break;
                }
            }
            // Returns 0 when no branch has an inlet at the tail point.
            return MinBranchPipingLength;
        }

        /// <summary>
        /// 获取最小换算配管长
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="cpValue"></param>
        /// <returns></returns>
        private static double GetMinModeConvertPipingLength(Floor currChooseFloor, ConnectPoint cpValue, bool tfActualLength)
        {
            // MaxPipingLength holds the shortest path through this converter: its own length with
            // allowances, plus the smallest outlet result.
            double MaxPipingLength = 0;
            bool tfFind = false;
            ConnectPoint cpTemp;
            foreach (ModeConvertUnit modeConvertUnit in currChooseFloor.ModeConvertUnitList)
            {
                tfFind = false;
                foreach (ConnectPoint cpItem in modeConvertUnit.connectPointList)
                {
                    cpTemp = cpItem;
                    if (cpTemp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        MaxPipingLength += modeConvertUnit.PipingLength;
                        if (!tfActualLength)
                        {
                            // The allowances match GetTotalModeConvertPipingLength: union outlets
                            // add dModeConvertLength + 0.5, and other non-entrance points add
                            // dModeConvertLength.
                            foreach (ConnectPoint cpItem2 in modeConvertUnit.connectPointList)
                            {
                                if (cpItem2.Position != "entrance")
                                {
                                    if (cpItem2.UnionPoint)
                                    {
                                        MaxPipingLength = MaxPipingLength + dModeConvertLength + 0.5;
                                    }
                                    else
                                    {
                                        MaxPipingLength += dModeConvertLength;
                                    }
                                }
                            }
                            // Elbows add 0.5 each, as in the other equivalent-length sums.
                            MaxPipingLength += 0.5 * modeConvertUnit.ElbowPipe;
                        }
                        tfFind = true;
                        break;
                    }
                }

                if (tfFind)
                {
                    // Only indoor units and branches below the converter are compared. The -1 rule
                    // is the same as for branches.
                    double MinPipingLength = -1;
                    foreach (ConnectPoint cpItem in modeConvertUnit.connectPointList)
                    {
                        cpTemp = cpItem;
                        if (cpTemp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (cpTemp.tailUnit != null && !cpTemp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cpTemp.tailUnit.conUnitName == "idac")
                                {
                                    double d_temp = GetIDACPipingLength(currChooseFloor, cpTemp, tfActualLength);
                                    if (MinPipingLength < 0)
                                    {
                                        MinPipingLength = d_temp;
                                    }
                                    else
                                    {
                                        if (d_temp < MinPipingLength)
                                        {
                                            MinPipingLength = d_temp;
                                        }
                                    }
                                }
                                else if (cpTemp.tailUnit.conUnitName == "branch")
                                {
                                    // A branch under the converter reports its shortest path
                                    // through GetMinBranchPipingLength, with the same mode.
                                    double d_temp = GetMinBranchPipingLength(currChooseFloor, cpTemp, tfActualLength);
                                    if (MinPipingLength < 0)
                                    {
                                        MinPipingLength = d_temp;
                                    }
                                    else
                                    {
                                        if (d_temp < MinPipingLength)
                                        {
                                            MinPipingLength = d_temp;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The smallest outlet path is added once, and only the first converter whose
                    // inlet matches is measured.
                    MaxPipingLength += MinPipingLength;
                    break;
                }
            }
            // Returns 0 when no converter has an inlet at the tail point.
            return MaxPipingLength;
        }

        /// <summary>
        /// 获取最近一个分歧管的长度
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="cpValue"></param>
        /// <returns></returns>
        public static double GetTheBranchPipingLength(Floor currChooseFloor, ConnectPoint cpValue)
        {
            // Only the first branch whose inlet matches is measured, and only its own
            // PipingLength. GetFirstLength relies on this to measure the first pipe.
            double MaxBranchPipingLength = 0;
            bool tfFind = false;
            foreach (BranchUnit branchUnit in currChooseFloor.BranchUnitList)
            {
                tfFind = false;
                foreach (ConnectPoint cpItem in branchUnit.connectPointList)
                {
                    // Matched by exact coordinates, as in the other lookups in this class.
                    if (cpItem.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        tfFind = true;
                        break;
                    }
                }

                if (tfFind)
                {
                    MaxBranchPipingLength = branchUnit.PipingLength;
                    break;
                }
            }
            // Returns 0 when no branch has an inlet at the tail point.
            return MaxBranchPipingLength;
        }
        #endregion
    }
}
