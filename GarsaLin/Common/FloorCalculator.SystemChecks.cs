/*
 * Checks one floor's air-conditioning layout against design rules and records each failure as a
 * localized message on the object it concerns. The capacity check multiplies an outdoor unit's
 * rated capacity by derating factors and compares the result with the indoor load. The mode
 * converter checks count and total the indoor units behind each outlet, mark offending lines and
 * queue some outlets for RetSetModeConvertPoints. The attachment checks walk the branch graph by
 * matching one unit's tailUnit.tailPoint against another unit's headPoint. The piping checks sum
 * lengths recursively from each outdoor unit through branches, mode converters and indoor units,
 * then compare the totals with fixed limits; several checks append messages without clearing
 * earlier ones.
 */
using VALVAFEN.Room;
using VALVAFEN.Draw;
using VALVAFEN.ACSystem;
using VALVAFEN.Project;
using System;
using System.Collections.Generic;
using System.Linq;
using VALVAFEN.ModelView;
using VALVAFEN.Comm;
using VALVAFEN.Common;

namespace GarsaLin.Common
{
    public partial class FloorCalculator
    {
        /// <summary>
        /// 维度A，衰减占比>1（制热室外-15度-10度、制冷室外35度）
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="heatingCool"></param>
        /// <param name="idusAllCool"></param>
        /// <param name="idusAllHeat"></param>
        /// <param name="dModifyA_C"></param>
        /// <param name="dModifyB_C"></param>
        /// <param name="dModifyC_C"></param>
        /// <param name="dModifyA_H"></param>
        /// <param name="dModifyB_H"></param>
        /// <param name="dModifyC_H"></param>
        /// <param name="dModifyA_C_PI"></param>
        /// <param name="dModifyA_H_PI"></param>
        public static void AdjustOdusDt(Floor currChooseFloor, int heatingCool, double idusAllCool, double idusAllHeat,
            double dModifyA_C, double dModifyB_C, double dModifyC_C, double dModifyA_H, double dModifyB_H, double dModifyC_H, double dModifyA_C_PI, double dModifyA_H_PI)
        {

            // Only the floor's first outdoor view is checked, so ViewODUSList must not be empty or
            // First throws. Its unit's messages are cleared before the new result is written.
            VALVAFEN.ModelView.View_ODUS view = currChooseFloor.ViewODUSList.First();
            view.OUT_Unit.ErrorMsg.Clear();
            // With no model selected there is no capacity to derate, so the method returns right
            // after clearing and leaves ActualBurthen and ActualBurthenH unchanged.
            if (view.SelectedModelItem == null || view.SelectedModelItem.Rows.Count == 0) return;
            AlteVan.db5DataSet.odusRow odus = VALVAFEN.ModelView.View_Common.GetOdusRow(view.SelectedModelItem);
            double dCool = odus.CoolCap;//100%制冷容量
            double dHeat = odus.HeatCap;//100%制热容量
            // heatingCool selects the check: 0 for cooling, 1 for heating, 2 for both. Any other
            // value only clears the messages. The derated capacity is the rated value times three
            // factors; for example 28 × 0.9 × 0.95 × 1.0 = 23.94, which fails against an indoor
            // total of 25.
            if (heatingCool == 0)
            {
                // On failure the message goes to the first unit in ODACUnitList, not to the view,
                // and ActualBurthen keeps whatever value it had before.
                if (dCool * dModifyA_C * dModifyB_C * dModifyC_C < idusAllCool)
                {
                    currChooseFloor.ODACUnitList.First().ErrorMsg.Add(view.OUT_Unit.SystemNum + Localization.GetShonMsg("24004"));
                }
                else
                {
                      // Stored only when the derated value covers the indoor total; an exact match
                      // counts as a pass because the test above uses strict less-than.
                      view.ActualBurthen = dCool
                       * dModifyA_C
                       * dModifyB_C
                       * dModifyC_C
                       ;
                }
            }
            else if (heatingCool == 1)
            {
                // Heating mirrors the cooling case: on failure the message is added to the first
                // unit in ODACUnitList and ActualBurthenH is left as it was.
                if (dHeat * dModifyA_H * dModifyB_H * dModifyC_H < idusAllHeat)
                {
                    currChooseFloor.ODACUnitList.First().ErrorMsg.Add(view.OUT_Unit.SystemNum + Localization.GetShonMsg("24005"));
                }
                else
                {
                    // Heating capacity here is derated with the heating factors (_H), the same
                    // factors that the mode 2 check uses.
                    view.ActualBurthenH = dHeat
                    * dModifyA_H
                    * dModifyB_H
                    * dModifyC_H
                    ;
                }
            }
            else if (heatingCool == 2)
            {
                // Both modes must pass before either value is stored. If only one fails, neither
                // ActualBurthen nor ActualBurthenH is updated and one combined message is added.
                if (dCool * dModifyA_C * dModifyB_C * dModifyC_C >= idusAllCool
                    && dHeat * dModifyA_H * dModifyB_H * dModifyC_H >= idusAllHeat)
                {
                    view.ActualBurthen =
                        dCool
                       * dModifyA_C
                       * dModifyB_C
                       * dModifyC_C
                        ;
                    // The stored heating value uses the _H factors, the same ones the check above
                    // tested heating against.
                    view.ActualBurthenH =
                        dHeat
                       * dModifyA_H
                       * dModifyB_H
                       * dModifyC_H
                        ;
                }
                else
                {
                    currChooseFloor.ODACUnitList.First().ErrorMsg.Add(view.OUT_Unit.SystemNum + Localization.GetShonMsg("24006"));
                }
            }
        }

        /// <summary>
        /// 模式转换器系统自动检查
        /// </summary>
        /// <param name="currChooseFloor">当前层</param>
        /// <param name="currProject">当前项目</param>
        /// <param name="unit">当前机器</param>
        public static string AutoCheckModeConvert(Floor currChooseFloor, ProjectInfo currProject, ModeConvertUnit unit)
        {
            // Every message added below is appended here by plain concatenation with no separator.
            // The text is returned to the caller and is also added to unit.ErrorMsg.
            string errors = string.Empty;
            // Outlets that qualify for reconfiguration are collected here and handled only after
            // every outlet has been checked, branch outlets first and main outlets second.
            List<ConnectPoint> branchs = new List<ConnectPoint>();
            List<ConnectPoint> mains = new List<ConnectPoint>();
            //清除错误
            foreach (ConnectLine conn in currChooseFloor.conLineList.FindAll(l => l.isError))
            {
                // Every error-flagged line on the whole floor is reset, not only this unit's
                // lines, before the checks below mark lines red again.
                conn.isError = false;
            }
            foreach (ConnectPoint cp in unit.connectPointList)
            {
                // The entrance is the converter's inlet, so only the outlets carry indoor units to
                // count and total.
                if (cp.Position != "entrance")
                {
                    //1）连接室内机台数
                    int nIndoorCount = GetQuantityOfIndoorUnitForModeConvertorSelf(currChooseFloor, cp);
                    // More than 8 units is an error. The capacity check below still runs, so one
                    // outlet can report both problems.
                    if (nIndoorCount > 8)
                    {
                        // The label is the part of Position after the first underscore, so every
                        // non-entrance Position must contain one or Split(...)[1] throws. In
                        // Chinese mode the label is passed through GetNumbCNByEn.
                        string error = cp.Position.Split('_')[1];
                        if (LocalSetting.SettingPar.Language == "lang-zh")
                        {
                            error = VALVAFEN.Room.DrawConnectLines.GetNumbCNByEn(error);
                        }
                        errors += error + Localization.GetShonMsg("24015");//模式转换器子机室内机连接台数大于8台。
                        unit.ErrorMsg.Add(error + Localization.GetShonMsg("24015"));
                        //将控制器的相关线和模式转换器的相关线设为红色
                        VALVAFEN.Room.DrawConnectLines.ErrorConnectLineByConnectPoint(currChooseFloor, currProject, cp);
                    }

                    //2)连接室内机能力
                    double nAllCapacity = GetEachBranchOfModeConvertKw(currChooseFloor, cp, true);
                    // With exactly one indoor unit the outcome depends on the model. Any other
                    // count, including 0, is held only to the 14 limit in the else branch.
                    if (nIndoorCount == 1)//当连接左右都仅连接一台室内机，且这两个室内机的总能力<=14KW时，当做分歧管处理。
                    {
                        // For this one model a single unit gets the same 14 limit as several
                        // units, and the outlet is never queued for reconfiguration.
                        if (unit.Model == "NCHS1B")//当连接1台室内机时，且这个室内机的能力<=14KW时，当做分支管处理。
                        {
                            if (nAllCapacity > 14)
                            {
                                double maxcapacity = 14;
                                string error = cp.Position.Split('_')[1];
                                if (LocalSetting.SettingPar.Language == "lang-zh")
                                {
                                    error = VALVAFEN.Room.DrawConnectLines.GetNumbCNByEn(error);
                                }
                                // The limit is formatted through ToOutputUnit with the capacity
                                // unit code before it is placed into the localized message.
                                string str = error + string.Format(Localization.GetShonMsg("24016"), maxcapacity.ToOutputUnit(UnitCode.CapacityUnit));//模式转换器分支管室内机总容量超过 {2}。
                                errors += str;
                                unit.ErrorMsg.Add(str);
                                //将控制器的相关线和模式转换器的相关线设为红色
                                VALVAFEN.Room.DrawConnectLines.ErrorConnectLineByConnectPoint(currChooseFloor, currProject, cp);
                            }
                        }
                        else
                        {
                            // For other models a single-unit outlet is sorted by capacity. Up to
                            // 14 it is queued as a main outlet only if it is a UnionPoint; above
                            // 14 and up to 28 it is queued as a branch outlet only if it is not;
                            // above 28 it is an error. For example, 20 on a UnionPoint lands in
                            // neither list and reports nothing.
                            if (nAllCapacity <= 14)
                            {
                                //当模式转换器的连接线连接在主管时（子管是“水平的”，主管时“垂直的”）的那个站点能接入
                                if (cp.UnionPoint)
                                {
                                    mains.Add(cp);
                                }
                            }
                            else if (nAllCapacity <= 28)
                            {
                                //当模式转换器的连接线只连接在子管时（子管是“水平的”，主管时“垂直的”）的那个站点能接入
                                if (!cp.UnionPoint)
                                {
                                    branchs.Add(cp);
                                }
                            }
                            else if (nAllCapacity > 28)
                            {
                                // Above 28 the error is reported whether or not the point is a
                                // UnionPoint.
                                double maxcapacity = 28;
                                string error = cp.Position.Split('_')[1];
                                if (LocalSetting.SettingPar.Language == "lang-zh")
                                {
                                    error = VALVAFEN.Room.DrawConnectLines.GetNumbCNByEn(error);
                                }
                                string str = error + string.Format(Localization.GetShonMsg("24017"), maxcapacity.ToOutputUnit(UnitCode.CapacityUnit));//模式转换器单台室内机总容量超过 {2}。
                                errors += str;
                                unit.ErrorMsg.Add(str);
                                //将控制器的相关线和模式转换器的相关线设为红色
                                VALVAFEN.Room.DrawConnectLines.ErrorConnectLineByConnectPoint(currChooseFloor, currProject, cp);
                            }
                        }

                    }
                    else
                    {
                        // Several units, or none, on one outlet share the single 14 limit; none of
                        // these outlets is queued.
                        if (nAllCapacity > 14)
                        {
                            double maxcapacity = 14;
                            string error = cp.Position.Split('_')[1];
                            if (LocalSetting.SettingPar.Language == "lang-zh")
                            {
                                error = VALVAFEN.Room.DrawConnectLines.GetNumbCNByEn(error);
                            }
                            string str = error + string.Format(Localization.GetShonMsg("24016"), maxcapacity.ToOutputUnit(UnitCode.CapacityUnit));//模式转换器分支管室内机总容量超过 {2}。
                            errors += str;
                            unit.ErrorMsg.Add(str);
                            //将控制器的相关线和模式转换器的相关线设为红色
                            VALVAFEN.Room.DrawConnectLines.ErrorConnectLineByConnectPoint(currChooseFloor, currProject, cp);
                        }
                    }

                }
            }
            //遍历“分支管”
            foreach (ConnectPoint cp in branchs)
            {
                // Branch outlets are passed with true. unit is passed by ref, so the callee can
                // replace the caller's reference.
                VALVAFEN.Room.DrawConnectLines.RetSetModeConvertPoints(currChooseFloor, currProject, ref unit, cp, true);
            }
            //遍历“主管”
            foreach (ConnectPoint cp in mains)
            {
                // Main outlets are processed with false, after every branch outlet.
                VALVAFEN.Room.DrawConnectLines.RetSetModeConvertPoints(currChooseFloor, currProject, ref unit, cp, false);
            }

            // An empty string means no outlet failed.
            return errors;
        }

        /// <summary>
        /// 模式转换器子机的系统检查
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="project"></param>
        /// <param name="unit"></param>
        /// <param name="cpMode"></param>
        public static void CheckModeConvertPoint(Floor currChooseFloor, ProjectInfo project, ModeConvertUnit unit, ConnectPoint cpMode)
        {
            // Applies the same rules as AutoCheckModeConvert to the single outlet cpMode. Messages
            // go only to unit.ErrorMsg, which is not cleared here, and nothing is returned.
            List<ConnectPoint> branchs = new List<ConnectPoint>();
            List<ConnectPoint> mains = new List<ConnectPoint>();
            //清除错误
            foreach (ConnectLine conn in currChooseFloor.conLineList.FindAll(l => l.isError))
            {
                // As in AutoCheckModeConvert, every flagged line on the floor is reset before this
                // outlet is checked.
                conn.isError = false;
            }
            // If cpMode is the entrance, every check is skipped, both lists stay empty and nothing
            // is reconfigured.
            if (cpMode.Position != "entrance")
            {
                //1）连接室内机台数
                int nIndoorCount = GetQuantityOfIndoorUnitForModeConvertorSelf(currChooseFloor, cpMode);
                if (nIndoorCount > 8)
                {
                    // The label is taken from the text after the first underscore in Position, so
                    // Position must contain one.
                    string error = cpMode.Position.Split('_')[1];
                    if (LocalSetting.SettingPar.Language == "lang-zh")
                    {
                        error = VALVAFEN.Room.DrawConnectLines.GetNumbCNByEn(error);
                    }
                    unit.ErrorMsg.Add(error + Localization.GetShonMsg("24015"));
                    //将控制器的相关线和模式转换器的相关线设为红色
                    VALVAFEN.Room.DrawConnectLines.ErrorConnectLineByConnectPoint(currChooseFloor, project, cpMode);
                }
                //2)连接室内机能力
                double nAllCapacity = GetEachBranchOfModeConvertKw(currChooseFloor, cpMode, true);
                // One unit uses the model test and the 14/28 bands; any other count uses only the
                // 14 limit.
                if (nIndoorCount == 1)//当连接左右都仅连接一台室内机，且这两个室内机的总能力<=14KW时，当做分歧管处理。
                {
                    if (unit.Model == "NCHS1B")
                    {
                        if (nAllCapacity > 14)
                        {
                            double maxcapacity = 14;
                            string error = cpMode.Position.Split('_')[1];
                            if (LocalSetting.SettingPar.Language == "lang-zh")
                            {
                                error = VALVAFEN.Room.DrawConnectLines.GetNumbCNByEn(error);
                            }
                            string str = error + string.Format(Localization.GetShonMsg("24016"), maxcapacity.ToOutputUnit(UnitCode.CapacityUnit));//模式转换器分支管室内机总容量超过 {2}。
                            unit.ErrorMsg.Add(str);
                            //将控制器的相关线和模式转换器的相关线设为红色
                            VALVAFEN.Room.DrawConnectLines.ErrorConnectLineByConnectPoint(currChooseFloor, project, cpMode);
                        }
                    }
                    else
                    {
                        // The same capacity bands and UnionPoint test decide queuing here, so
                        // cpMode ends up in at most one of the two lists.
                        if (nAllCapacity <= 14)
                        {
                            //当模式转换器的连接线连接在主管时（子管是“水平的”，主管时“垂直的”）的那个站点能接入
                            if (cpMode.UnionPoint)
                            {
                                mains.Add(cpMode);
                            }
                        }
                        else if (nAllCapacity <= 28)
                        {
                            //当模式转换器的连接线只连接在子管时（子管是“水平的”，主管时“垂直的”）的那个站点能接入
                            if (!cpMode.UnionPoint)
                            {
                                branchs.Add(cpMode);
                            }
                        }
                        else if (nAllCapacity > 28)
                        {
                            // Above 28 is an error regardless of UnionPoint, and cpMode is not
                            // queued.
                            double maxcapacity = 28;
                            string error = cpMode.Position.Split('_')[1];
                            if (LocalSetting.SettingPar.Language == "lang-zh")
                            {
                                error = VALVAFEN.Room.DrawConnectLines.GetNumbCNByEn(error);
                            }
                            string str = error + string.Format(Localization.GetShonMsg("24017"), maxcapacity.ToOutputUnit(UnitCode.CapacityUnit));//模式转换器单台室内机总容量超过 {2}。
                            unit.ErrorMsg.Add(str);
                            //将控制器的相关线和模式转换器的相关线设为红色
                            VALVAFEN.Room.DrawConnectLines.ErrorConnectLineByConnectPoint(currChooseFloor, project, cpMode);
                        }

                    }
                }
                else
                {
                    // With zero units the total is normally 0, so nothing is reported.
                    if (nAllCapacity > 14)
                    {
                        double maxcapacity = 14;
                        string error = cpMode.Position.Split('_')[1];
                        if (LocalSetting.SettingPar.Language == "lang-zh")
                        {
                            error = VALVAFEN.Room.DrawConnectLines.GetNumbCNByEn(error);
                        }
                        string str = error + string.Format(Localization.GetShonMsg("24016"), maxcapacity.ToOutputUnit(UnitCode.CapacityUnit));//模式转换器分支管室内机总容量超过 {2}。
                        unit.ErrorMsg.Add(str);
                        //将控制器的相关线和模式转换器的相关线设为红色
                        VALVAFEN.Room.DrawConnectLines.ErrorConnectLineByConnectPoint(currChooseFloor, project, cpMode);
                    }
                }
            }
            //遍历“分支管”
            foreach (ConnectPoint cp in branchs)
            {
                // Each list holds at most cpMode, so at most one of these two calls runs.
                VALVAFEN.Room.DrawConnectLines.RetSetModeConvertPoints(currChooseFloor, project, ref unit, cp, true);
            }
            //遍历“主管”
            foreach (ConnectPoint cp in mains)
            {
                VALVAFEN.Room.DrawConnectLines.RetSetModeConvertPoints(currChooseFloor, project, ref unit, cp, false);
            }
        }

        /// <summary>
        /// 中继器自动检查
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="project"></param>
        public static void CheckModeConvertWhenConnect(Floor currChooseFloor, ProjectInfo project)
        {
            // Runs only for a heat-recovery project; a null project or any other mode does
            // nothing. Each unit's messages are cleared before its check, and the text returned by
            // AutoCheckModeConvert is discarded.
            if (project != null && project.IsHeatPump == (int)HeaterSystemMode.HeatPumpHeatRecovery)
            {
                foreach (ModeConvertUnit unit in currChooseFloor.ModeConvertUnitList)
                {
                    unit.ErrorMsg.Clear();
                    AutoCheckModeConvert(currChooseFloor, project, unit);
                }
            }
        }

        /// <summary>
        /// 模式转换器检查
        /// </summary>
        /// <param name="currChooseFloor">当前层</param>
        /// <param name="currProject">当前项目</param>
        public static void CheckModeConvert(Floor currChooseFloor, ProjectInfo currProject)
        {
            // Unlike AutoCheckModeConvert, this variant neither clears unit messages nor resets
            // line flags, and it queues nothing. It only appends messages and marks lines red.
            foreach (ModeConvertUnit unit in currChooseFloor.ModeConvertUnitList)
            {
                foreach (ConnectPoint cp in unit.connectPointList)
                {
                    if (cp.Position != "entrance")
                    {
                        //1）连接室内机台数
                        int nIndoorCount = GetQuantityOfIndoorUnitForModeConvertorSelf(currChooseFloor, cp);
                        if (nIndoorCount > 8)
                        {
                            string error = cp.Position.Split('_')[1];
                            if (LocalSetting.SettingPar.Language == "lang-zh")
                            {
                                error = VALVAFEN.Room.DrawConnectLines.GetNumbCNByEn(error);
                            }
                            unit.ErrorMsg.Add(error + Localization.GetShonMsg("24015"));
                            //将控制器的相关线和模式转换器的相关线设为红色
                            VALVAFEN.Room.DrawConnectLines.ErrorConnectLineByConnectPoint(currChooseFloor, currProject, cp);
                        }

                        //2)连接室内机能力
                        double nAllCapacity = GetEachBranchOfModeConvertKw(currChooseFloor, cp, true);
                        // The limit depends only on UnionPoint, not on the unit count or the
                        // model. A UnionPoint outlet may carry up to 28 and any other outlet up to
                        // 14; for example, 20 passes on a UnionPoint and fails elsewhere.
                        double maxcapacity = 14;
                        if (cp.UnionPoint)//此模式转换器的定义
                        {
                            if (nAllCapacity > 28)
                            {
                                maxcapacity = 28;
                                string error = cp.Position.Split('_')[1];
                                if (LocalSetting.SettingPar.Language == "lang-zh")
                                {
                                    error = VALVAFEN.Room.DrawConnectLines.GetNumbCNByEn(error);
                                }
                                string str = error + string.Format(Localization.GetShonMsg("24017"), maxcapacity.ToOutputUnit(UnitCode.CapacityUnit));//模式转换器单台室内机总容量超过 {2}。
                                unit.ErrorMsg.Add(str);
                                //将控制器的相关线和模式转换器的相关线设为红色
                                VALVAFEN.Room.DrawConnectLines.ErrorConnectLineByConnectPoint(currChooseFloor, currProject, cp);
                            }
                        }
                        else
                        {
                            if (nAllCapacity > 14)
                            {
                                string error = cp.Position.Split('_')[1];
                                if (LocalSetting.SettingPar.Language == "lang-zh")
                                {
                                    error = VALVAFEN.Room.DrawConnectLines.GetNumbCNByEn(error);
                                }
                                // maxcapacity still holds 14 here, because only the UnionPoint
                                // branch changes it.
                                unit.ErrorMsg.Add(error + string.Format(Localization.GetShonMsg("24016"), maxcapacity.ToOutputUnit(UnitCode.CapacityUnit)));//模式转换器分支管室内机总容量超过 {2}。
                                //将控制器的相关线和模式转换器的相关线设为红色
                                VALVAFEN.Room.DrawConnectLines.ErrorConnectLineByConnectPoint(currChooseFloor, currProject, cp);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 共同模块，单独接入时，检查室内机是否挂载了模式转换器，
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="currProject"></param>
        /// <returns></returns>
        public static bool ValidIdusModeConvert(Floor currChooseFloor, ProjectInfo currProject)
        {
            // Stays true unless an indoor unit without a mode converter is found. For projects
            // that are not heat recovery it returns true without touching any message.
            bool retVal = true;

            //热回收需要选模式转换器
            if (currProject.IsHeatPump == (int)HeaterSystemMode.HeatPumpHeatRecovery)
            {
                foreach (RoomUnit oRoom in currChooseFloor.AllRoomUnit)
                {
                    foreach (IDACUnit idus in oRoom.IDACUnitList)
                    {
                        //清空上次错误
                        string errStr = idus.SystemNum + ":" + Localization.GetShonMsg("24018");
                        // The message is built from the unit's SystemNum. Removing that exact text
                        // first keeps repeated calls from piling up copies; Remove drops only one
                        // occurrence.
                        if (idus.ErrorMsg.Contains(errStr))
                        {
                            idus.ErrorMsg.Remove(errStr);
                        }
                        //验证是否挂载
                        if (!CheckModeConvertOfIdus(currChooseFloor, idus))
                        {
                            //加入报错
                            idus.ErrorMsg.Add(errStr);
                            // The loop keeps going after a failure, so every unattached indoor
                            // unit gets its own message.
                            retVal = false;
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// 判断当前室内机是否挂载了模式转换器
        /// </summary>
        /// <param name="unit">室内机</param>
        /// <returns>挂载（true）未挂载（false）</returns>
        private static bool CheckModeConvertOfIdus(Floor currChooseFloor, IDACUnit unit)
        {
            // Only the indoor unit's first connect point is examined, so connectPointList needs at
            // least one entry. A missing tail, an empty tail point, a null name or any name other
            // than "branch" or "modeconvert" gives false.
            bool retVal = false;
            if (unit.connectPointList[0].tailUnit != null)
            {
                if (!unit.connectPointList[0].tailUnit.tailPoint.IsEmpty)
                {
                    if (unit.connectPointList[0].tailUnit.conUnitName != null)
                    {
                        if (unit.connectPointList[0].tailUnit.conUnitName == "branch")
                        {
                            // For a branch the search continues upstream through the branch
                            // network.
                            retVal = CheckModeConvertOfBranch(currChooseFloor, unit.connectPointList[0]);
                        }
                        else if (unit.connectPointList[0].tailUnit.conUnitName == "modeconvert")
                        {
                            //挂载
                            retVal = true;
                        }
                        else if (unit.connectPointList[0].tailUnit.conUnitName == "odac")
                        {
                            //不会出现
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// 检查分歧管是否挂载模式转换器
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="cpValue">连接到室内机的分歧管管口</param>
        /// <returns>true:挂载模式转换器</returns>
        private static bool CheckModeConvertOfBranch(Floor currChooseFloor, ConnectPoint cpValue)
        {
            // Finds the branch whose outlet headPoint equals the point that cpValue's tail leads
            // to, that is, the branch feeding this connection. Only the first match in
            // BranchUnitList is followed, and false is returned when none matches.
            bool retVal = false;

            foreach (BranchUnit branch in currChooseFloor.BranchUnitList)
            {
                bool isFind = false;
                foreach (ConnectPoint cp in branch.connectPointList)
                {
                    if (cp.Position != "entrance")
                    {
                        if (cp.headPoint == cpValue.tailUnit.tailPoint)
                        {
                            isFind = true;
                            break;
                        }
                    }
                }
                if (isFind)
                {
                    // Hands off to the BranchUnit overload, which looks at that branch's entrance.
                    // The two overloads call each other in turn until a mode converter or a
                    // non-branch end is reached.
                    return CheckModeConvertOfBranch(currChooseFloor, branch);
                }
            }

            return retVal;
        }

        /// <summary>
        /// 检查分歧管下游是否挂载模式转换器
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="cpValue">连接到分歧管下游管口</param>
        /// <returns>true:挂载模式转换器</returns>
        private static bool CheckModeConvertOfBranchDownStream(Floor currChooseFloor, ConnectPoint cpValue)
        {
            // Works like CheckModeConvertOfBranch, but it matches a branch's entrance rather than
            // an outlet, so the walk moves away from the outdoor unit.
            bool retVal = false;

            foreach (BranchUnit branch in currChooseFloor.BranchUnitList)
            {
                bool isFind = false;
                foreach (ConnectPoint cp in branch.connectPointList)
                {
                    if (cp.Position == "entrance")
                    {
                        if (cp.headPoint == cpValue.tailUnit.tailPoint)
                        {
                            isFind = true;
                            break;
                        }
                    }
                }
                if (isFind)
                {
                    // Continues in the BranchUnit overload of the downstream check, which inspects
                    // that branch's outlets.
                    return CheckModeConvertOfBranchDownStream(currChooseFloor, branch);
                }
            }

            return retVal;
        }

        /// <summary>
        /// 检查分歧管是否挂载模式转换器
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="branch">分歧管</param>
        /// <returns>true:挂载模式转换器</returns>
        public static bool CheckModeConvertOfBranch(Floor currChooseFloor, BranchUnit branch)
        {
            // Inspects only the entrance. A chain of branches leading upstream to a mode converter
            // gives true. For example, indoor unit → branch A → branch B → converter: A's entrance
            // leads to B, and B's entrance leads to the converter.
            bool retVal = false;

            foreach (ConnectPoint cp in branch.connectPointList)
            {
                if (cp.Position == "entrance")
                {
                    if (cp.tailUnit != null)
                    {
                        if (!cp.tailUnit.tailPoint.IsEmpty)
                        {
                            if (cp.tailUnit.conUnitName != null)
                            {
                                if (cp.tailUnit.conUnitName == "branch")
                                {
                                    // A branch found upstream is checked recursively; a negative
                                    // result falls through so that any further entrance points are
                                    // still inspected.
                                    if (CheckModeConvertOfBranch(currChooseFloor, cp))
                                    {
                                        return true;
                                    }
                                }
                                else if (cp.tailUnit.conUnitName == "modeconvert")
                                {
                                    //挂载
                                    return true;
                                }
                                else if (cp.tailUnit.conUnitName == "odac")
                                {
                                    //不会出现
                                }
                            }
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// 检查分歧管下游是否挂载模式转换器
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="branch">分歧管</param>
        /// <returns>true:挂载模式转换器</returns>
        public static bool CheckModeConvertOfBranchDownStream(Floor currChooseFloor, BranchUnit branch)
        {
            // Checks every outlet and returns true at the first one that leads to a mode
            // converter, either directly or through further branches.
            bool retVal = false;

            foreach (ConnectPoint cp in branch.connectPointList)
            {
                if (cp.Position != "entrance")
                {
                    if (cp.tailUnit != null)
                    {
                        if (!cp.tailUnit.tailPoint.IsEmpty)
                        {
                            if (cp.tailUnit.conUnitName != null)
                            {
                                if (cp.tailUnit.conUnitName == "branch")
                                {
                                    // A branch below an outlet is searched recursively; if it
                                    // finds nothing, the loop goes on with the remaining outlets.
                                    if (CheckModeConvertOfBranchDownStream(currChooseFloor, cp))
                                    {
                                        return true;
                                    }
                                }
                                else if (cp.tailUnit.conUnitName == "modeconvert")
                                {
                                    //挂载
                                    return true;
                                }
                                else if (cp.tailUnit.conUnitName == "odac")
                                {
                                    //不会出现
                                }
                            }
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// 系统检查
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="project"></param>
        public static void SysCheck(Floor currChooseFloor, ProjectInfo project)
        {
            // Totals are computed for both actual length (true) and equivalent length (false)
            // before any rule is tested.
            GetTotalPipeLength(currChooseFloor, true);
            GetTotalPipeLength(currChooseFloor, false);
            //第一条件
            bool FirstTF = FirstCondition(currChooseFloor);
            if (FirstTF == false)
            {
                // Each failed rule formats its limit through ToOutputUnit with the length unit
                // code, appends the unit symbol, and adds the same text to AllSelectorError and
                // the floor's ErrorMsg. Neither list is cleared here, so each repeated call
                // appends the messages again.
                int counnectlength = 1000;
                string error = string.Format(Localization.GetShonMsg("24019"),
                    counnectlength.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                AllSelectorError.Add(error);
                currChooseFloor.ErrorMsg.Add(error);
            }
            //Dmax	配管长度    最大值  最大配管长度（实际管长） 165
            double LengthDmaxActualLine = GetMaxTotalPipingLength(currChooseFloor, true);
            // GetMaxTotalPipingLength also stores its result on the floor: PipingMaxActualLength
            // for this call and PipingMaxLength for the equivalent call below.
            if (LengthDmaxActualLine > 165)
            {
                int counnectlength = 165;
                string error = string.Format(Localization.GetShonMsg("24020"),
                    counnectlength.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                AllSelectorError.Add(error);
                currChooseFloor.ErrorMsg.Add(error);
            }
            //Dmax	配管长度    最大值  最大配管长度（等效管长） 190
            double LengthDmaxEquivalentLine = GetMaxTotalPipingLength(currChooseFloor, false);
            // The equivalent length includes the elbow and fitting allowances, so it has its own,
            // higher limit.
            if (LengthDmaxEquivalentLine > 190)
            {
                int counnectlength = 190;
                string error = string.Format(Localization.GetShonMsg("24021"),
                    counnectlength.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                AllSelectorError.Add(error);
                currChooseFloor.ErrorMsg.Add(error);
            }
            //端口
            //第三条件
            bool thirdTF = ThirdCondition(currChooseFloor, true, true);
            // ThirdCondition decides this rule on its own; its message uses a limit of 40.
            if (thirdTF == false)
            {
                int counnectlength = 40;
                string error = string.Format(Localization.GetShonMsg("24022"),
                    counnectlength.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                AllSelectorError.Add(error);
                currChooseFloor.ErrorMsg.Add(error);
            }
            //私が作成した再检查
            double FirstLengthAll = GetFirstLength(currChooseFloor);
            // The equivalent maximum minus GetFirstLength must not exceed 40. For example, 180 −
            // 150 = 30 passes, while 200 − 150 = 50 fails here and also fails the 190 limit above.
            if (LengthDmaxEquivalentLine - FirstLengthAll > 40)
            {
                int counnectlength = 40;
                string error = string.Format(Localization.GetShonMsg("24023"),
                    counnectlength.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                AllSelectorError.Add(error);
                currChooseFloor.ErrorMsg.Add(error);
            }
            //最大落差（室外机高于室内机）
            double FallingHeight = GetMaxFallHeight(currChooseFloor);
            //最大落差（室外机低于室内机）
            double RisingHeight = GetMinFallHeight(currChooseFloor);
            // The sign of FallingHeight picks the rule. A value of 0 or more is checked against
            // 50; a negative value switches to checking the absolute value of RisingHeight against
            // 40.
            if (FallingHeight >= 0)
            {
                if (FallingHeight > 50)
                {
                    int Falling = 50;
                    string error = string.Format(Localization.GetShonMsg("24024"),
                    Falling.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                    AllSelectorError.Add(error);
                    currChooseFloor.ErrorMsg.Add(error);
                }
            }
            else
            {
                if (Math.Abs(RisingHeight) > 40)
                {
                    int Falling = 40;
                    string error = string.Format(Localization.GetShonMsg("24025"),
                    Falling.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                    AllSelectorError.Add(error);
                    currChooseFloor.ErrorMsg.Add(error);
                }
            }
            //室内机间最大高度差
            if (FallingHeight - RisingHeight > 30)
            {
                // Reached when FallingHeight − RisingHeight exceeds 30; for example, 20 − (−15) =
                // 35.
                int Falling = 30;
                string error = string.Format(Localization.GetShonMsg("24026"),
                Falling.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                AllSelectorError.Add(error);
                currChooseFloor.ErrorMsg.Add(error);
            }
            //最初の分支管から，全ての制御器までの距離
            if (FirstLengthAll > 90)
            {
                // Reached when GetFirstLength returned more than 90.
                int Falling = 90;
                string error = string.Format(Localization.GetShonMsg("24027"),
                Falling.ToOutputUnit(UnitCode.LengthUnit) + UnitConversion.GetUnitSymbol(UnitCode.LengthUnit));
                AllSelectorError.Add(error);
                currChooseFloor.ErrorMsg.Add(error);
            }
        }

        /// <summary>
        /// IDU管长10m以下内检查 
        /// </summary>
        /// <param name="floor"></param>
        /// <returns>false:10m以上，发送警示-M</returns>
        public static bool IDULengthVolid(Floor floor)
        {
            // Returns false at the first indoor view on the floor whose BranchLength exceeds 10.
            // Exactly 10 passes, and a floor with no views returns true.
            foreach (RoomUnit oRoom in floor.AllRoomUnit)
            {
                foreach (View_IDUS oView in oRoom.ListViewIDUS)
                {
                    if (oView.BranchLength > 10)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        #region 获取最大的配管长度
        /// <summary>
        /// 计算整个机组最大配管长度
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="tfActualLength">实际管长 true 实际管长，false 等效管长</param>
        /// <returns>所有的配管长度</returns>
        public static double GetMaxTotalPipingLength(Floor currChooseFloor, bool tfActualLength)
        {
            // The result is the longest single path. For each outdoor unit it takes the largest
            // length among its connect points, then the largest over all outdoor units; lengths
            // from different outlets are never added together.
            double maxLength = 0.0000;
            if (currChooseFloor != null)
            {
                foreach (ODACUnit tempUnit in currChooseFloor.ODACUnitList)
                {
                    double tempMaxLength = 0.0000;
                    foreach (ConnectPoint cp in tempUnit.connectPointList)
                    {
                        double subLength = 0.0000;
                        // Points with no tail, an empty tail point or an unrecognized conUnitName
                        // contribute 0.
                        if (cp.tailUnit != null && !cp.tailUnit.tailPoint.IsEmpty)
                        {
                            if (cp.tailUnit.conUnitName == "branch")
                            {
                                subLength = GetBranchPipingLength(currChooseFloor, cp, tfActualLength);
                            }
                            else if (cp.tailUnit.conUnitName == "idac")
                            {
                                subLength = GetIDACPipingLength(currChooseFloor, cp, tfActualLength);
                            }
                            else if (cp.tailUnit.conUnitName == "modeconvert")
                            {
                                subLength = GetModeConvertPipingLength(currChooseFloor, cp, tfActualLength);
                            }
                        }
                        if (subLength > tempMaxLength)
                        {
                            tempMaxLength = subLength;
                        }
                    }
                    if (tempMaxLength > maxLength)
                    {
                        maxLength = tempMaxLength;
                    }
                }
            }
            // The result is cached on the floor in the field that matches the mode, so later
            // readers see the last computed value.
            if (tfActualLength)
            {
                currChooseFloor.PipingMaxActualLength = maxLength;
            }
            else
            {
                currChooseFloor.PipingMaxLength = maxLength;
            }
            return maxLength;
        }

        /// <summary>
        /// 计算分歧管配管长度
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="cpValue">分歧管点</param>
        /// <param name="tfActualLength">实际管长 true 实际管长，false 等效管长</param>
        /// <returns>分歧管配管长度</returns>
        private static double GetBranchPipingLength(Floor currChooseFloor, ConnectPoint cpValue, bool tfActualLength)
        {
            // Finds the branch that has any point, entrance included, whose headPoint equals
            // cpValue's tail point. It then adds that branch's own length and the longest path
            // below it.
            double retVal = 0.0000;
            bool isFind = false;
            foreach (BranchUnit branchTemp in currChooseFloor.BranchUnitList)
            {
                isFind = false;
                foreach (ConnectPoint cp in branchTemp.connectPointList)
                {                   
                    if (cp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        retVal += branchTemp.PipingLength;
                        if (!tfActualLength)
                        {
                            // Equivalent length adds 0.5 for the branch plus 0.5 per elbow:
                            // PipingLength 5 with 2 elbows gives 5 + 0.5 + 1 = 6.5.
                            retVal = retVal + 0.5 + branchTemp.ElbowPipe * 0.5;//分支管增加折点
                        }
                        isFind = true;
                        break;
                    }
                }
                if (isFind)
                {
                    double subLength = 0.0000;
                    foreach (ConnectPoint cp in branchTemp.connectPointList)
                    {
                        // Every other point of the branch counts as downstream, and only the
                        // longest of them is added. For example, outlets of 3 and 7 add 7, giving
                        // 13.5 in the example above.
                        if (cp.headPoint != cpValue.tailUnit.tailPoint)
                        {
                            if (cp.tailUnit != null && !cp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cp.tailUnit.conUnitName == "idac")
                                {
                                    double tempLength = GetIDACPipingLength(currChooseFloor, cp, tfActualLength);
                                    if (tempLength > subLength)
                                    {
                                        subLength = tempLength;
                                    }
                                }
                                else if (cp.tailUnit.conUnitName == "branch")
                                {
                                    // Nested branches recurse, so the path length grows by each
                                    // branch's own length along the way.
                                    double tempLength = GetBranchPipingLength(currChooseFloor, cp, tfActualLength);
                                    if (tempLength > subLength)
                                    {
                                        subLength = tempLength;
                                    }
                                }
                                else if (cp.tailUnit.conUnitName == "modeconvert")
                                {
                                    double tempLength = GetModeConvertPipingLength(currChooseFloor, cp, tfActualLength);
                                    if (tempLength > subLength)
                                    {
                                        subLength = tempLength;
                                    }
                                }

                            }
                        }
                    }
                    retVal += subLength;
                    // Only the first matching branch is used.
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// 计算室内机配管长度
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="tfActualLength">实际管长 true 实际管长，false 等效管长</param>
        /// <returns>室内机配管长度</returns>
        private static double GetIDACPipingLength(Floor currChooseFloor, ConnectPoint cpValue, bool tfActualLength)
        {
            // Finds the indoor unit by hit-testing the tail point: first the room with any drawing
            // object under that point, then the view in that room whose IN_Unit lies under it.
            // Returns 0 when nothing matches.
            double retVal = 0.0000;
            bool isFind = false;
            foreach (RoomUnit oRoom in currChooseFloor.AllRoomUnit)
            {
                isFind = false;
                foreach (DrawBase drawTemp in oRoom.AllDrawBase)
                {
                    if (drawTemp.IsChoose(cpValue.tailUnit.tailPoint.X, cpValue.tailUnit.tailPoint.Y))
                    {
                        isFind = true;
                        break;
                    }
                }
                if (isFind)
                {
                    foreach (View_IDUS oView in oRoom.ListViewIDUS)
                    {
                        if (oView.IN_Unit.IsChoose(cpValue.tailUnit.tailPoint.X, cpValue.tailUnit.tailPoint.Y))
                        {
                            retVal = oView.BranchLength;
                            if (!tfActualLength)
                            {
                                // Equivalent length adds 0.5 per bend: BranchLength 4 with
                                // CurveNum 3 gives 5.5.
                                retVal += oView.CurveNum * 0.5;
                            }
                            break;
                        }
                    }
                    // The search stops at the first room hit, even if no view in it matches, so
                    // overlapping rooms resolve to the first one in AllRoomUnit.
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// 计算室内机弯头数量
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="cpValue"></param>
        /// <returns>室内机弯头数量</returns>
        private static int GetIDACCurveNum(Floor currChooseFloor, ConnectPoint cpValue)
        {
            // Uses the same two-step hit test as GetIDACPipingLength but returns the view's
            // CurveNum, or 0 when nothing is found.
            int retVal = 0;
            bool isFind = false;

            foreach (RoomUnit oRoom in currChooseFloor.AllRoomUnit)
            {
                isFind = false;
                foreach (DrawBase drawTemp in oRoom.AllDrawBase)
                {
                    if (drawTemp.IsChoose(cpValue.tailUnit.tailPoint.X, cpValue.tailUnit.tailPoint.Y))
                    {
                        isFind = true;
                        break;
                    }
                }
                if (isFind)
                {
                    foreach (View_IDUS oView in oRoom.ListViewIDUS)
                    {
                        if (oView.IN_Unit.IsChoose(cpValue.tailUnit.tailPoint.X, cpValue.tailUnit.tailPoint.Y))
                        {
                            retVal = oView.CurveNum;
                            break;
                        }
                    }
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// 计算子机配管长度
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="tfActualLength">实际管长 true 实际管长，false 等效管长</param>
        /// <returns>室内机配管长度</returns>
        private static double GetModeConvertPipingLength(Floor currChooseFloor, ConnectPoint cpValue, bool tfActualLength)
        {
            // Follows the pattern of GetBranchPipingLength for a mode converter: the converter's
            // own length plus the longest path below it, using only the first converter that
            // matches.
            double retVal = 0.0000;
            bool isFind = false;

            foreach (ModeConvertUnit modeConvertTemp in currChooseFloor.ModeConvertUnitList)
            {
                isFind = false;
                foreach (ConnectPoint cp in modeConvertTemp.connectPointList)
                {
                    if (cp.headPoint == cpValue.tailUnit.tailPoint)
                    {
                        retVal += modeConvertTemp.PipingLength;
                        if (!tfActualLength)
                        {
                            //等效管长增加连接的支管，主管数量*0.5
                            foreach (ConnectPoint cp1 in modeConvertTemp.connectPointList)
                            {
                                // Each outlet adds dModeConvertLength to the equivalent length,
                                // and a UnionPoint outlet adds 0.5 more. For example, PipingLength
                                // 3 with two outlets, one of them a UnionPoint, and 2 elbows gives
                                // 3 + 2 × dModeConvertLength + 0.5 + 1.
                                if (cp1.Position != "entrance")
                                {
                                    if (cp1.UnionPoint)
                                    {
                                        retVal = retVal + dModeConvertLength + 0.5;
                                    }
                                    else
                                    {
                                        retVal = retVal + dModeConvertLength;
                                    }
                                }
                            }
                            retVal = retVal + modeConvertTemp.ElbowPipe * 0.5;//模式转换器增加折点
                        }
                        isFind = true;
                        break;
                    }
                }
                if (isFind)
                {
                    double subLength = 0.0000;
                    foreach (ConnectPoint cp in modeConvertTemp.connectPointList)
                    {
                        // Paths to indoor units and branches are followed; a mode converter behind
                        // this one adds nothing.
                        if (cp.headPoint != cpValue.tailUnit.tailPoint)//非主管即支管
                        {
                            if (cp.tailUnit != null && !cp.tailUnit.tailPoint.IsEmpty)
                            {
                                if (cp.tailUnit.conUnitName == "idac")
                                {
                                    double tempLength = GetIDACPipingLength(currChooseFloor, cp, tfActualLength);
                                    if (tempLength > subLength)
                                    {
                                        subLength = tempLength;
                                    }
                                }
                                else if (cp.tailUnit.conUnitName == "branch")
                                {
                                    double tempLength = GetBranchPipingLength(currChooseFloor, cp, tfActualLength);
                                    if (tempLength > subLength)
                                    {
                                        subLength = tempLength;
                                    }
                                }
                                else if (cp.tailUnit.conUnitName == "modeconvert")
                                {
                                    //不会存在
                                }
                            }
                        }
                    }
                    // Only the longest downstream path is added, as in GetBranchPipingLength.
                    retVal += subLength;
                    break;
                }
            }
            return retVal;
        }

        #endregion
    }
}
