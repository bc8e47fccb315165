/*
 * Runs air-conditioning equipment selection for one floor, then spreads each room's loads over its
 * indoor units. SelectorCalc reads the first outdoor unit's selected model and works out
 * fall-height and frosting correction coefficients once. It hands them to the per-room indoor
 * adjustment, which either auto-adjusts or returns cooling and heating deltas that are summed. It
 * then recomputes the outdoor unit's capacity percentages, derives match coefficients and adjusts
 * the outdoor unit, re-running the whole selection in automatic mode when the chosen outdoor model
 * changes. Branch units and mode converters are updated next, and CalculatorRoomResultValue runs
 * last for each room so it sees the final indoor models.
 */
using System;
using System.Linq;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Room;

namespace GarsaLin.Common
{
    /// <summary>
    /// 户型冷/热负荷设备选型计算
    /// </summary>
    public partial class FloorCalculator
    {

        /// <summary>
        /// 办公户型空调设备选型计算
        /// </summary>
        /// <param name="currChooseFloor"></param>
        /// <param name="project"></param>
        public static void SelectorCalc(Floor currChooseFloor, ProjectInfo project)
        {
            // Any exception in the selection is logged and swallowed, so callers get no error and
            // the floor may be left partly updated.
            try
            {
                // Only the first outdoor unit is used; First throws on an empty list, and the
                // catch below turns that into a log entry.
                var currOdus = currChooseFloor.ViewODUSList.First();
                // With no selected model table, or an empty one, nothing on the floor is
                // recalculated.
                if (currOdus.SelectedModelItem == null
                    || ((System.Data.DataTable)currOdus.SelectedModelItem).Rows.Count == 0)
                    return;

                var odusRow = currOdus.SelectedModelItem.GetOdusRow();
                if (odusRow == null)
                {
                    // A missing outdoor model row is reported through a localized message on the
                    // first outdoor unit's error list.
                    string msg = Localization.GetShonMsg("24001");
                    currChooseFloor.ODACUnitList.First().ErrorMsg.Add(msg);
                }

                // Kept so that after the outdoor adjustment the method can tell whether a
                // different outdoor model was selected.
                var odusID = odusRow.ID;
                //水系统制冷或制热设计负荷
                double totalCoolInBurthen = 0.0;
                double totalHeatInBurthen = 0.0;

                //制冷系统中：一般对于制冷/制热系统 在设计工况下的冷量(制热量)＞1.0%～1.5%冷负荷(热负荷)
                double modelOdusCoolCap = odusRow.CoolCap;
                double modelOdusHeatCap = odusRow.HeatCap;
                //确定水路修正量
                double fallHeightC = currChooseFloor.MaxFallHeight;
                double totalPipeLengthC = currChooseFloor.TotalPipeLength;
                // The floor's maximum fall height and total pipe length feed both water-path
                // coefficients; a first argument of 1 gives the value stored for cooling and 2 the
                // value stored for heating.
                double fallHCoefficient_C = GetFallHeightCoefficien(1, modelOdusCoolCap, fallHeightC, totalPipeLengthC);
                double fallHCoefficient_H = GetFallHeightCoefficien(2, modelOdusCoolCap, fallHeightC, totalPipeLengthC);


                //户外空调设备冷/ 热量的修正系数计算
                double frostingCoefficient_C = GetFrostingCoefficient(false);
                // Frosting coefficients are taken with false for cooling and true for heating.
                double frostingCoefficient_H = GetFrostingCoefficient(true);
                //连接管长度修正系数从ALLIDUS计算中得到


                //遍历每一个房间空间
                foreach (var unit in currChooseFloor.AllRoomUnit)
                {
                    RoomUnit room = unit;
                    double adjustCoolDelta = 0.0;
                    double adjustHeatDelta = 0.0;
                    // CheckingMethod 1 is automatic matching: indoor units are adjusted only when
                    // AdjustType is 0, and no deltas are collected. Any other method uses
                    // AdjustIdusDt, whose out deltas are summed for AdjustOdusDt.
                    if (project.CheckingMethod == 1)
                    {                           
                        //自动添加IDUS类型时;此场景为自动匹配
                        if (project.AdjustType == 0)
                        {
                            AutoAdjustIdusDt(currChooseFloor, project, room,
                                project.HeatingCool, currOdus, odusRow,
                                fallHCoefficient_C, fallHCoefficient_H,
                                frostingCoefficient_C, frostingCoefficient_H);
                        }

                    }
                    else
                    {
                        AdjustIdusDt(currChooseFloor, project, room, project.HeatingCool, currOdus,
                            odusRow, fallHCoefficient_C, fallHCoefficient_H, frostingCoefficient_C, frostingCoefficient_H,
                            out adjustCoolDelta, out adjustHeatDelta);

                        totalCoolInBurthen += adjustCoolDelta;
                        totalHeatInBurthen += adjustHeatDelta;
                    }
                }

                var odusList = currChooseFloor.ViewODUSList;
                if (odusList != null && odusList.Count > 0)
                {
                    //更新户外机选型结果
                    var tmpAllIduCap_C = currChooseFloor.GetAllIDUSCap(HeatingCool.Cool);
                    var tmpAllIduCap_H = currChooseFloor.GetAllIDUSCap(HeatingCool.Heating);
                    // Percentages are the summed indoor capacity over the outdoor model's rated
                    // capacity, e.g. 28.0 of indoor cooling on a 25.0 model gives 1.12.
                    currOdus.CurCapacityPercent = (double)(tmpAllIduCap_C / modelOdusCoolCap);
                    currOdus.CurCapacityPercent_H = (double)(tmpAllIduCap_H / modelOdusHeatCap);
                    //设计满容量百分比
                    var designCoolCapPercent = currOdus.CurCapacityPercent;
                    var designHeatCapPercent = currOdus.CurCapacityPercent_H;

                    //增加对户外机匹配系数的自动调控：
                    double odusCoolOutDbt = project.OutDBT_C,
                         odusCoolInDbt = project.InDBT_C,
                         odusCoolInWbt = project.InWBT_C,
                         odusCoolInWetBulgeRatio = project.RelativeHumidity_C,
                        odusHeatOutDbt = project.OutDBT_H,
                        odusHeatOutWbt = project.OutWBT_H,
                       odusHeatInDbt = project.InDBT_H,
                       odusHeatInWetBulgeRatio = project.RelativeHumidity_H;

                    // The last argument 1 or 2 produces two pairs of match coefficients. Cooling
                    // calls pass 0.0 in the fourth slot and the indoor wet-bulb temperature in the
                    // fifth. Heating calls pass the outdoor wet-bulb and indoor dry-bulb
                    // temperatures there.
                    double adjustOdusMacCoeff_Cool = GetMatchCoefficientCoefficient(1, designCoolCapPercent, odusCoolOutDbt,
                        0.0, odusCoolInWbt, 1);
                    double adjustOdusMacCoeff_Heat = GetMatchCoefficientCoefficient(2, designHeatCapPercent,
                          odusHeatOutDbt, odusHeatOutWbt, odusHeatInDbt, 1);

                    double adjustOdusMacCoeff_Cool_H = GetMatchCoefficientCoefficient(1, designCoolCapPercent, odusCoolOutDbt,
                        0.0, odusCoolInWbt, 2);
                    double adjustOdusMacCoeff_Heat_H = GetMatchCoefficientCoefficient(2, designHeatCapPercent,
                          odusHeatOutDbt, odusHeatOutWbt, odusHeatInDbt, 2);
                    //现有供选主机详细信息  在前端page中进行更新

                    if (project.CheckingMethod == 1)
                    {
                        // The automatic path passes 0.0 for the two trailing values instead of the
                        // summed deltas, which only the manual path collects.
                        AutoAdjustOdusDt(currChooseFloor, project,
                            project.HeatingCool, adjustOdusMacCoeff_Cool,
                            fallHCoefficient_C, frostingCoefficient_C,
                            adjustOdusMacCoeff_Heat, fallHCoefficient_H,
                            frostingCoefficient_H, adjustOdusMacCoeff_Cool_H, adjustOdusMacCoeff_Heat_H, 0.0, 0.0);
                        //2016-6-24开始，根据DT负载计算，重新上选
                        if (odusID != currChooseFloor.ViewODUSList.First().SelectedModelItem.GetOdusRow().ID)
                        {
                            // When the outdoor adjustment selected a model with a different ID,
                            // the whole selection runs again so the indoor corrections use the new
                            // model's capacities.
                            SelectorCalc(currChooseFloor, project);
                        }
                    }
                    else
                    {
                        AdjustOdusDt(currChooseFloor, project.HeatingCool, totalCoolInBurthen, totalHeatInBurthen,
                            adjustOdusMacCoeff_Cool, fallHCoefficient_C, frostingCoefficient_C,
                            adjustOdusMacCoeff_Heat, fallHCoefficient_H, frostingCoefficient_H,
                            adjustOdusMacCoeff_Cool_H, adjustOdusMacCoeff_Heat_H);
                    }
                }
                
                var aconvacs = currChooseFloor.BranchUnitList;
                if ( aconvacs.Count>0)
                {
                    // Branch units are updated only when the floor has any.
                    SetBranchMakeChoice(currChooseFloor, project.HeatingCool); //更新所有户型分流器的选型结果
                }

                var convacs = currChooseFloor.ModeConvertUnitList;
                if (convacs.Count>0)
                {
                    // In automatic mode each mode converter is checked on its own; otherwise
                    // CheckModeConvert handles the whole floor in one call.
                    if (project.CheckingMethod == 1)
                    {
                        foreach (var convac in currChooseFloor.ModeConvertUnitList)
                        {
                            AutoCheckModeConvert(currChooseFloor, project, convac);
                        }
                    }
                    else
                    {
                        CheckModeConvert(currChooseFloor, project);//GMVCAD各户空调单元,更新模式转换选型价格：只负责空调单元的选型
                         
                    }
                }
                // Runs whether or not the floor has mode converters.
                ValidIdusModeConvert(currChooseFloor, project);//更新户外机和IDU之间的模式转换选型结果就在前段，赋值表格在后端进行添加

                //更新每个IDU的负载分配结果
                foreach (var unit in currChooseFloor.AllRoomUnit)
                {
                    RoomUnit room = unit;
                    // Allocation comes after all equipment updates so it divides loads by the
                    // final indoor model capacities.
                    CalculatorRoomResultValue(room);
                }
            }
            catch (Exception ss)
            {

                Logger.Write("BurthenCalc类中，空调设备选型计算过程有异常;SelectorCalc()."+ss.ToString());
            }
           

        }
        
        //按各内机容量比例分配房间冷/热/风负荷
        public static void CalculatorRoomResultValue(RoomUnit room)
        {
            double roomCoolburthen = 0.0;
            double roomHeatburthen = 0.0;
            double roomBruthen = 0.0;

            // Area-based rooms take their cooling, heating and air loads from the area load
            // fields; other rooms use the room load fields.
            if (room.IsRoomArea)
            {
                roomCoolburthen = room.AreaBurthen_C;
                roomHeatburthen = room.AreaBurthen_H;
                roomBruthen = room.AreaBurthen_Wind;
            }
            else
            {
                roomCoolburthen = room.RoomBurthen;
                roomHeatburthen = room.RoomBurthenH;
                roomBruthen = room.WindBurthen;
            }

            double roomSumCoolCap = 0;
            double roomSumHeatCap = 0;
            var count = room.ListViewIDUS.Count;

            bool isExistNullRow = false;
            foreach (View_IDUS item in room.ListViewIDUS)
            {
                var view_Idus = item;

                // If any indoor unit has no selected model row, summing stops and the loads are
                // split equally instead.
                if ((view_Idus.SelectedModelItem as System.Data.DataTable).Rows.Count > 0)
                {
                    var iduRow = (AlteVan.db5DataSet.idusRow)(view_Idus.SelectedModelItem as System.Data.DataTable).Rows[0];
                    roomSumCoolCap += iduRow.CoolCap;
                    roomSumHeatCap += iduRow.HeatCap;
                }
                else
                {
                    isExistNullRow = true;
                    break;
                }
            }
            if (isExistNullRow)
            {
                foreach (View_IDUS item in room.ListViewIDUS)
                {
                    var view_Idus = item;
                    // Equal split, e.g. a cooling load of 9.0 over three units gives 3.0 each.
                    view_Idus.ResultBurthenC = (double)(roomCoolburthen / count);
                    view_Idus.ResultBurthenH = (double)(roomHeatburthen / count);
                    view_Idus.ResultBruthenWind = (double)(roomBruthen / count);                    
                }
            }
            else
            {
                foreach (View_IDUS item in room.ListViewIDUS)
                {
                    var view_Idus = item;
                    var iduRow = (AlteVan.db5DataSet.idusRow)(view_Idus.SelectedModelItem as System.Data.DataTable).Rows[0];
                    // Each unit gets a share in proportion to its model capacity, e.g. a 6.0
                    // cooling load over units rated 2.8 and 5.6 (sum 8.4) gives 2.0 and 4.0. The
                    // air load is split by the cooling capacity share as well.
                    view_Idus.ResultBurthenC = (double)(roomCoolburthen * iduRow.CoolCap / roomSumCoolCap);
                    view_Idus.ResultBurthenH = (double)(roomHeatburthen * iduRow.HeatCap / roomSumHeatCap);
                    view_Idus.ResultBruthenWind = (double)(roomBruthen * iduRow.CoolCap / roomSumCoolCap);
                }
            }
        }
    }
}
