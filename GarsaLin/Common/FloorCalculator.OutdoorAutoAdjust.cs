/*
 * Checks whether the outdoor unit selected for a floor can carry the floor's corrected indoor load
 * and, when it cannot, steps it up to a larger model. AutoAdjustOdusDt first writes each indoor
 * unit's ActualBurthen and ActualBurthenH. Each value is the unit's capacity times a per-room
 * coefficient and the caller's B and C factors, and these are summed into floor totals. The totals
 * are compared with the outdoor capacity, corrected by the caller's A, B and C factors, for the
 * mode in heatingCool (0 cooling, 1 heating, 2 both). On a fit it records actual capacity and
 * power, and after a Yes/No prompt it may switch to the smallest odusLst model in a 1.5× window.
 * Otherwise it takes the smallest model in a 1.7× window, rebuilds component rows and branch
 * units, and calls itself so the check reruns on the new model read back from
 * ODUS.SelectedModelItem.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VALVAFEN.Room;
using VALVAFEN.ModelView;
using VALVAFEN.ACSystem;
using System.Windows.Forms;

namespace GarsaLin.Common
{
    /// <summary>
    /// 楼层计算类
    /// </summary>
    public partial class FloorCalculator
    {
        #region   Calc By Floor

        /// <summary>
        /// 自动调整室外机的容量
        /// </summary>
        public static bool AutoAdjustOdusDt(VALVAFEN.Room.Floor currChooseFloor, VALVAFEN.Project.ProjectInfo project, int heatingCool, double dModifyA_C, double dModifyB_C, double dModifyC_C, double dModifyA_H, double dModifyB_H, double dModifyC_H, double dModifyA_C_PI, double dModifyA_H_PI, double idusAllCool = 0, double idusAllHeat = 0)
        {
            // Set only just before a return; every return reached in modes 0, 1 and 2 yields true,
            // so callers learn the outcome from the selected model and ErrorMsg rather than from
            // this flag.
            bool blnModify = false;

            // Only the first outdoor view and the first ODACUnit of the floor are adjusted;
            // First() throws InvalidOperationException on an empty list, so the floor must hold at
            // least one of each.
            View_ODUS ODUS = currChooseFloor.ViewODUSList.First();
            ODACUnit odacUnit = currChooseFloor.ODACUnitList.First();
            // Errors are cleared at the start of every pass, recursive ones included, so only
            // messages raised by the final pass survive.
            ODUS.OUT_Unit.ErrorMsg.Clear();
            odacUnit.ErrorMsg.Clear();

            // With no selected model there is nothing to compare against, so the method returns
            // true before any indoor ActualBurthen is written.
            if (ODUS.SelectedModelItem == null || ODUS.SelectedModelItem.Rows.Count == 0)
            {
                return true;
            }

            // The outdoor row is read back from SelectedModelItem on each call, which is why the
            // step-up paths replace that table's rows before recursing.
            AlteVan.db5DataSet.odusRow odusRow = View_Common.GetOdusRow(ODUS.SelectedModelItem);

            // Nominal capacities; they are scaled by the caller's factors for the fit test and
            // also set the bounds of the 1.5× and 1.7× search windows.
            double odusCoolCap = odusRow.CoolCap;
            double odusHeatCap = odusRow.HeatCap;

            // Rated powers become ActualPI and ActualPI_H after scaling by the A_PI factors, but
            // only when the unit fits.
            double odusCoolPi = odusRow.RatedCoPower;
            double odusHeatPi = odusRow.RatedHtPower;

            // Part-load percentages of the current outdoor selection, passed into the per-room
            // coefficient calls with the outdoor temperatures.
            double CurCapacityPercent = ODUS.CurCapacityPercent;
            double CurCapacityPercent_H = ODUS.CurCapacityPercent_H;

            // Outdoor design conditions come from the project, so every room on the floor shares
            // them; only the indoor inputs vary by room.
            double OutIndrybulbLeavingTemperatureT3 = project.OutDBT_C;
            double OutIndrybulbLeavingTemperatureT3_H = project.OutDBT_H;
            double OutWetbulbLeavingTemperatureT4 = project.OutWBT_H;
            double OutRelativeHumidity = project.RelativeHumidity_H;

            double H_Gradient = currChooseFloor.MaxFallHeight;
            double L_Length = currChooseFloor.TotalPipeLength;

            // Floor totals start at zero on every call, so a recursive pass recomputes them from
            // scratch instead of adding onto the previous pass.
            double totalFloorBurthenCooling = 0.0;
            double totalFloorBurthenHeating = 0.0;
            foreach (RoomUnit roomUnit in currChooseFloor.AllRoomUnit)
            {
                double InDBT_C = roomUnit.InDBT_C;
                double InWBT_C = roomUnit.InWBT_C;
                double IndrybulbLeavingTemperatureW = roomUnit.RelativeHumidity_C;

                double InDBT_H = roomUnit.InDBT_H;

                // Recomputed per room because the indoor inputs differ: the cooling call passes 1
                // with the room's indoor wet bulb, the heating call passes 2 with outdoor wet bulb
                // and indoor dry bulb. Indoor units use these room values, while the outdoor unit
                // uses the caller's dModifyA_C and dModifyA_H.
                double ModifyA_C = GetMatchCoefficientCoefficient(1, CurCapacityPercent, OutIndrybulbLeavingTemperatureT3, 0, InWBT_C, 1);
                double ModifyA_H = GetMatchCoefficientCoefficient(2, CurCapacityPercent_H, OutIndrybulbLeavingTemperatureT3_H, OutWetbulbLeavingTemperatureT4, InDBT_H, 1);

                double RoomBuerthenC = (double)roomUnit.RoomBurthen;
                double RoomBuerthenH = (double)roomUnit.RoomBurthenH;

                // Per-room sums, reset for each room and then rolled into the floor totals.
                double LunitBuerthenC = 0;
                double LunitBuerthenH = 0;

                //排序，制冷接容量比小的开始计算
                var idusLst = roomUnit.ListViewIDUS.OrderBy(o => o.IN_Unit.CoolCap).ToList();
                // The ascending CoolCap order only changes the order in which units are written
                // and summed; the totals are the same apart from floating-point rounding.
                foreach (View_IDUS viewIdus in idusLst)
                {
                    //先把两个table的错误标记清除
                    if (viewIdus.IN_Unit != null)
                        viewIdus.IN_Unit.ErrorMsg.Clear();
                    if (viewIdus.IN_Unit_H != null)
                        viewIdus.IN_Unit_H.ErrorMsg.Clear();

                    double ICool = viewIdus.IN_Unit.CoolCap;
                    double IHeat = viewIdus.IN_Unit.HeatCap;

                    // Example: ICool 5.6, ModifyA_C 0.9, dModifyB_C 1.0, dModifyC_C 0.95 gives 5.6
                    // × 0.9 × 1.0 × 0.95 = 4.788, stored on the unit and added to the room sum.
                    double buerthenC = ICool * ModifyA_C * dModifyB_C * dModifyC_C;
                    viewIdus.ActualBurthen = buerthenC;
                    // Both cooling and heating values are written whatever heatingCool is, so
                    // ActualBurthenH is refreshed even in cooling mode.
                    double buerthenH = IHeat * ModifyA_H * dModifyB_H * dModifyC_H;
                    viewIdus.ActualBurthenH = buerthenH;

                    LunitBuerthenC = LunitBuerthenC + buerthenC;
                    LunitBuerthenH = LunitBuerthenH + buerthenH;

                }

                // These totals are what the corrected outdoor capacity must cover below.
                totalFloorBurthenCooling = totalFloorBurthenCooling + LunitBuerthenC;
                totalFloorBurthenHeating = totalFloorBurthenHeating + LunitBuerthenH;
            }
            //判断室外机计算
            if (heatingCool == 0) //制冷
            {
                // Fit test: corrected outdoor capacity must be at least the floor total. Example:
                // 28 × 0.95 × 1.0 × 0.98 = 26.068 covers a total of 25 but not 27; equality counts
                // as a fit.
                if (odusCoolCap * dModifyA_C * dModifyB_C * dModifyC_C >= totalFloorBurthenCooling)
                {
                    // Actual capacity and power are stored before the prompt, so they describe the
                    // model selected at this moment even if the user then accepts a swap.
                    ODUS.ActualBurthen = odusCoolCap * dModifyA_C * dModifyB_C * dModifyC_C;
                    ODUS.ActualPI = odusCoolPi * dModifyA_C_PI;

                    // Candidates from the class-level odusLst have nominal CoolCap above the
                    // corrected capacity and at most 1.5 × the current nominal; with the numbers
                    // above the window is (26.068, 42]. Ascending order makes First() the
                    // smallest.
                    var odusMinErr = odusLst.FindAll(o => o.CoolCap > ODUS.ActualBurthen && o.CoolCap <= odusCoolCap * 1.5).OrderBy(o => o.CoolCap).ToList();
                
                    if (odusMinErr.Count> 0)
                    {
                        // The swap happens only on Yes; on No the current model stays and the
                        // method still returns true. The prompt is modal, so the adjustment waits
                        // for the answer.
                        if (DialogResult.Yes == MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("24028"), VALVAFEN.Comm.Localization.GetShonMsg("2000"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                       {
                            // Clearing before ImportRow leaves exactly one row in the selection,
                            // the chosen candidate, so later reads of the selection see only it.
                            ODUS.SelectedModelItem.Rows.Clear();
                            var sel_odusRow = odusMinErr.First();
                            ODUS.SelectedModelItem.ImportRow(sel_odusRow);

                            #region Add Set InfoMation-Model/Pic_name
                            // When Name is "-", NameCN is used as the model label instead.
                            if (sel_odusRow.Name.Equals("-"))
                            {
                                odacUnit.Model = sel_odusRow.NameCN;
                            }
                            else
                            {
                                odacUnit.Model = sel_odusRow.Name;
                            }
                            // The image name is taken from the chosen row, replacing the previous
                            // model's image.
                            odacUnit.ImgFileName = sel_odusRow.Pic_Name; 
                            #endregion

                            #region GetNewODUSItems From DAL

                            // Rows and branches of the previous model are dropped first; if the
                            // new model lists no usable components both stay empty.
                            ODUS.ImgItemsList.Rows.Clear();
                            ODUS.BranchsOfOdus.Clear();

                            // Components holds comma-separated names; "-" or an empty value skips
                            // the rebuild entirely.
                            if (sel_odusRow.Components != "-" && !string.IsNullOrEmpty(sel_odusRow.Components))
                            {
                                string[] itemComs = sel_odusRow.Components.Split(',');

                                // Component names are resolved against the rows returned by
                                // ODUS.GetList().
                                List<AlteVan.db5DataSet.odusRow> lstBufferCom = ODUS.GetList() as List<AlteVan.db5DataSet.odusRow>;

                                int i = 0; //非分歧的行数
                                // j walks every listed name while i counts only matches, so i ends
                                // as the number of component rows actually added.
                                for (int j = 0; j < itemComs.Length; j++)
                                {
                                    string strCom = itemComs[j];

                                    // Find returns the first row whose Name matches exactly; Split
                                    // does not trim, so a name written with a space after the
                                    // comma matches only a row whose Name has the same space.
                                    var itemRowBuffer = lstBufferCom.Find(o => o.Name == strCom);

                                    if (itemRowBuffer != null)
                                    {

                                        AlteVan.db5DataSet.odusRow rowBuffer = ODUS.ImgItemsList.NewodusRow();
                                        // The matched row's values are copied into a new
                                        // ImgItemsList row, then ID is overwritten with the
                                        // running count so IDs run 0, 1, 2… with no gaps for
                                        // skipped names.
                                        rowBuffer.ItemArray = (itemRowBuffer).ItemArray;
                                        rowBuffer.ID = i;
                                        ODUS.ImgItemsList.Rows.Add(rowBuffer);
                                        i++;
                                        // One BranchUnit per matched component; the extra last one
                                        // is removed after the loop.
                                        ODUS.BranchsOfOdus.Add(new BranchUnit());
                                    }

                                }

                                // One branch fewer than matched components is kept. Example:
                                // "A,B,C" all found gives rows 0–2 and two branches; only B found
                                // gives one row and no branch; none found skips this step.
                                if (i > 0)
                                {
                                    ODUS.BranchsOfOdus.RemoveAt(i - 1); 
                                }
                            }
                            #endregion


                            // Branch models are assigned after the rebuild; the second argument to
                            // GetBranchModel is true only when the project's IsHeatPump equals
                            // FuncType.HeatRecovery.
                            foreach (BranchUnit b in ODUS.BranchsOfOdus)
                            {
                                BranchUnit bu = b as BranchUnit;
                                if (project.IsHeatPump == Convert.ToInt32(FuncType.HeatRecovery)) //热回收
                                    bu.Model = GetBranchModel(0, true, true);
                                else
                                    bu.Model = GetBranchModel(0, false, true);
                            }
                        }
                    }
                    // A fit ends the adjustment with no recursion, whether or not a swap was
                    // accepted.
                    blnModify = true;
                    return blnModify;
                }
            }
            else if (heatingCool == 1) //制热
            {
                // Heating mirrors the cooling path, using HeatCap, the heating factors and the
                // heating rated power.
                if (odusHeatCap * dModifyA_H * dModifyB_H * dModifyC_H >= totalFloorBurthenHeating)
                {
                    ODUS.ActualBurthenH = odusHeatCap * dModifyA_H * dModifyB_H * dModifyC_H;
                    ODUS.ActualPI_H = odusHeatPi * dModifyA_H_PI;

                    // Heating window: nominal HeatCap above the corrected heating capacity and at
                    // most 1.5 × the current HeatCap, smallest first.
                    var odusMinErr = odusLst.FindAll(o => o.HeatCap > ODUS.ActualBurthenH && o.HeatCap <= odusHeatCap * 1.5).OrderBy(o => o.HeatCap).ToList();

                    if (odusMinErr.Count > 0)
                    {
                        if (DialogResult.Yes == MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("24028"), VALVAFEN.Comm.Localization.GetShonMsg("2000"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                        {
                            // As in cooling, the selection is reduced to the single chosen row
                            // before its label, image, components and branches are rebuilt.
                            ODUS.SelectedModelItem.Rows.Clear();
                            var sel_odusRow = odusMinErr.First();
                            ODUS.SelectedModelItem.ImportRow(sel_odusRow);


                            #region Add Set InfoMation-Model/Pic_name
                            if (sel_odusRow.Name.Equals("-"))
                            {
                                odacUnit.Model = sel_odusRow.NameCN;
                            }
                            else
                            {
                                odacUnit.Model = sel_odusRow.Name;
                            }
                            odacUnit.ImgFileName = sel_odusRow.Pic_Name;
                            #endregion

                            #region GetNewODUSItems From DAL

                            ODUS.ImgItemsList.Rows.Clear();
                            ODUS.BranchsOfOdus.Clear();

                            if (sel_odusRow.Components != "-" && !string.IsNullOrEmpty(sel_odusRow.Components))
                            {
                                string[] itemComs = sel_odusRow.Components.Split(',');

                                List<AlteVan.db5DataSet.odusRow> lstBufferCom = ODUS.GetList() as List<AlteVan.db5DataSet.odusRow>;

                                int i = 0; //非分歧的行数
                                for (int j = 0; j < itemComs.Length; j++)
                                {
                                    string strCom = itemComs[j];

                                    var itemRowBuffer = lstBufferCom.Find(o => o.Name == strCom);

                                    if (itemRowBuffer != null)
                                    {

                                        AlteVan.db5DataSet.odusRow rowBuffer = ODUS.ImgItemsList.NewodusRow();
                                        rowBuffer.ItemArray = (itemRowBuffer).ItemArray;
                                        rowBuffer.ID = i;
                                        ODUS.ImgItemsList.Rows.Add(rowBuffer);
                                        i++;
                                        ODUS.BranchsOfOdus.Add(new BranchUnit());
                                    }

                                }

                                if (i > 0)
                                {
                                    // Same trim as in cooling: one branch fewer than matched
                                    // component rows.
                                    ODUS.BranchsOfOdus.RemoveAt(i - 1);
                                }
                            }
                            #endregion
                            

                            foreach (BranchUnit b in ODUS.BranchsOfOdus)
                            {
                                BranchUnit bu = b as BranchUnit;
                                if (project.IsHeatPump == Convert.ToInt32(FuncType.HeatRecovery)) //热回收
                                    bu.Model = GetBranchModel(0, true, true);
                                else
                                    bu.Model = GetBranchModel(0, false, true);
                            }
                        }
                    }
                    
                    
                    blnModify = true;
                    // Returns here on a heating fit without recursing.
                    return blnModify;
                }
            }
            else if (heatingCool == 2) //制冷+制热
            {
                // Combined mode needs both corrected capacities to cover their totals; if either
                // falls short, the step-up path runs instead.
                if (odusCoolCap * dModifyA_C * dModifyB_C * dModifyC_C >= totalFloorBurthenCooling
                    && odusHeatCap * dModifyA_H * dModifyB_H * dModifyC_H >= totalFloorBurthenHeating)
                {
                    ODUS.ActualBurthen = odusCoolCap * dModifyA_C * dModifyB_C * dModifyC_C;
                    ODUS.ActualBurthenH = odusHeatCap * dModifyA_H * dModifyB_H * dModifyC_H;
                    ODUS.ActualPI = odusCoolPi * dModifyA_C_PI;
                    ODUS.ActualPI_H = odusHeatPi * dModifyA_H_PI;
                    // A candidate qualifies when either its HeatCap or its CoolCap lies in the
                    // matching 1.5× window; the other capacity is not checked, and the list is
                    // ordered by CoolCap.
                    var odusMinErr = odusLst.FindAll(o => (o.HeatCap > ODUS.ActualBurthenH && o.HeatCap <= odusHeatCap * 1.5) || (o.CoolCap > ODUS.ActualBurthen && o.CoolCap <= odusCoolCap * 1.5)).OrderBy(o => o.CoolCap).ToList();

                    if (odusMinErr.Count > 0)
                    {
                        if (DialogResult.Yes == MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("24028"), VALVAFEN.Comm.Localization.GetShonMsg("2000"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                        {
                            ODUS.SelectedModelItem.Rows.Clear();
                            var sel_odusRow = odusMinErr.First();
                            // The smallest-CoolCap candidate becomes the only selected row.
                            ODUS.SelectedModelItem.ImportRow(sel_odusRow);


                            #region Add Set InfoMation-Model/Pic_name
                            if (sel_odusRow.Name.Equals("-"))
                            {
                                odacUnit.Model = sel_odusRow.NameCN;
                            }
                            else
                            {
                                odacUnit.Model = sel_odusRow.Name;
                            }
                            odacUnit.ImgFileName = sel_odusRow.Pic_Name;
                            #endregion

                            #region GetNewODUSItems From DAL
                            
                            ODUS.ImgItemsList.Rows.Clear();
                            ODUS.BranchsOfOdus.Clear();

                            if (sel_odusRow.Components != "-" && !string.IsNullOrEmpty(sel_odusRow.Components))
                            {
                                string[] itemComs = sel_odusRow.Components.Split(',');

                                List<AlteVan.db5DataSet.odusRow> lstBufferCom = ODUS.GetList() as List<AlteVan.db5DataSet.odusRow>;

                                int i = 0; //非分歧的行数
                                for (int j = 0; j < itemComs.Length; j++)
                                {
                                    string strCom = itemComs[j];

                                    var itemRowBuffer = lstBufferCom.Find(o => o.Name == strCom);

                                    if (itemRowBuffer != null)
                                    {

                                        AlteVan.db5DataSet.odusRow rowBuffer = ODUS.ImgItemsList.NewodusRow();
                                        rowBuffer.ItemArray = (itemRowBuffer).ItemArray;
                                        rowBuffer.ID = i;
                                        ODUS.ImgItemsList.Rows.Add(rowBuffer);
                                        i++;
                                        ODUS.BranchsOfOdus.Add(new BranchUnit());
                                    }

                                }

                                if (i > 0)
                                {
                                    ODUS.BranchsOfOdus.RemoveAt(i - 1);
                                }
                            }
                            #endregion


                            foreach (BranchUnit b in ODUS.BranchsOfOdus)
                            {
                                BranchUnit bu = b as BranchUnit;
                                if (project.IsHeatPump == Convert.ToInt32(FuncType.HeatRecovery)) //热回收
                                    bu.Model = GetBranchModel(0, true, true);
                                else
                                    bu.Model = GetBranchModel(0, false, true);
                            }
                        }
                    }
                    blnModify = true;
                    // Both fits met: values for both modes were stored above and the method stops
                    // here.
                    return blnModify;
                }

            }

            // Reached only when the fit test for the mode failed; the current model is replaced by
            // a larger one and the whole check repeats.
            if (heatingCool == 0) //制冷
            {
                // Step-up window: CoolCap strictly above the current nominal and at most 1.7 × it.
                // Example: current 28 gives (28, 47.6], and the smallest model in it is taken.
                var odusMinErr = odusLst.FindAll(o => o.CoolCap > odusCoolCap && o.CoolCap <= odusCoolCap * 1.7).OrderBy(o => o.CoolCap).ToList();

                // With no larger model in range, the message for key 24007 is added to odacUnit
                // and the method returns true, leaving the selection unchanged and ending the
                // recursion.
                if (odusMinErr.Count == 0)
                {
                    string strTmp = VALVAFEN.Comm.Localization.GetShonMsg("24007");
                    odacUnit.ErrorMsg.Add(strTmp);
                    return true;
                }

                // Replacing the selection is what lets the recursive call see the new model, since
                // GetOdusRow reads SelectedModelItem.
                ODUS.SelectedModelItem.Rows.Clear();
                var sel_odusRow = odusMinErr.First();
                ODUS.SelectedModelItem.ImportRow(sel_odusRow);

                // Label and image come from the chosen row, falling back to NameCN when Name is
                // "-".
                if (odusMinErr.First().Name.Equals("-"))
                {
                    odacUnit.Model = odusMinErr.First().NameCN;
                }
                else
                {
                    odacUnit.Model = odusMinErr.First().Name;
                }
                odacUnit.ImgFileName = odusMinErr.First().Pic_Name;

                #region GetNewODUSItems From DAL

                // Components and branches are rebuilt for the new model by the same steps as in
                // the fit path.
                ODUS.ImgItemsList.Rows.Clear();
                ODUS.BranchsOfOdus.Clear();

                if (sel_odusRow.Components != "-" && !string.IsNullOrEmpty(sel_odusRow.Components))
                {
                    string[] itemComs = sel_odusRow.Components.Split(',');

                    List<AlteVan.db5DataSet.odusRow> lstBufferCom = ODUS.GetList() as List<AlteVan.db5DataSet.odusRow>;

                    int i = 0; //非分歧的行数
                    for (int j = 0; j < itemComs.Length; j++)
                    {
                        string strCom = itemComs[j];

                        var itemRowBuffer = lstBufferCom.Find(o => o.Name == strCom);

                        if (itemRowBuffer != null)
                        {

                            AlteVan.db5DataSet.odusRow rowBuffer = ODUS.ImgItemsList.NewodusRow();
                            rowBuffer.ItemArray = (itemRowBuffer).ItemArray;
                            rowBuffer.ID = i;
                            ODUS.ImgItemsList.Rows.Add(rowBuffer);
                            i++;
                            ODUS.BranchsOfOdus.Add(new BranchUnit());
                        }

                    }

                    if (i > 0)
                    {
                        ODUS.BranchsOfOdus.RemoveAt(i - 1);
                    }
                }
                #endregion

                // Runs after the rebuild so every new BranchUnit receives a model.
                foreach (BranchUnit b in ODUS.BranchsOfOdus)
                {
                    BranchUnit bu = b as BranchUnit;
                    if (project.IsHeatPump == Convert.ToInt32(FuncType.HeatRecovery)) //热回收
                        bu.Model = GetBranchModel(0, true, true);
                    else
                        bu.Model = GetBranchModel(0, false, true);
                }

                // The adjusted ODACUnit is attached as the view's OUT_Unit, so the next pass
                // clears errors on this object at its start.
                ODUS.OUT_Unit = odacUnit;
            }
            else if (heatingCool == 1) //制热
            {
                // Heating step-up: HeatCap in (current, 1.7 × current], smallest first; an empty
                // result records key 24008.
                var odusMinErr = odusLst.FindAll(o => o.HeatCap > odusHeatCap && o.HeatCap <= odusHeatCap * 1.7).OrderBy(o => o.HeatCap).ToList();

                if (odusMinErr.Count == 0)
                {
                    string strTmp = VALVAFEN.Comm.Localization.GetShonMsg("24008");
                    odacUnit.ErrorMsg.Add(strTmp);
                    return true;
                }

                // sel_odusRow and odusMinErr.First() are the same row; it becomes the only
                // selected row.
                ODUS.SelectedModelItem.Rows.Clear();
                var sel_odusRow = odusMinErr.First();
                ODUS.SelectedModelItem.ImportRow(odusMinErr.First());
                if (odusMinErr.First().Name.Equals("-"))
                {
                    odacUnit.Model = odusMinErr.First().NameCN;
                }
                else
                {
                    odacUnit.Model = odusMinErr.First().Name;
                }
                odacUnit.ImgFileName = odusMinErr.First().Pic_Name;

                #region GetNewODUSItems From DAL

                ODUS.ImgItemsList.Rows.Clear();
                ODUS.BranchsOfOdus.Clear();

                // Same component rebuild as in the cooling step-up, driven by the chosen heating
                // row.
                if (sel_odusRow.Components != "-" && !string.IsNullOrEmpty(sel_odusRow.Components))
                {
                    string[] itemComs = sel_odusRow.Components.Split(',');

                    List<AlteVan.db5DataSet.odusRow> lstBufferCom = ODUS.GetList() as List<AlteVan.db5DataSet.odusRow>;

                    int i = 0; //非分歧的行数
                    for (int j = 0; j < itemComs.Length; j++)
                    {
                        string strCom = itemComs[j];

                        var itemRowBuffer = lstBufferCom.Find(o => o.Name == strCom);

                        if (itemRowBuffer != null)
                        {

                            AlteVan.db5DataSet.odusRow rowBuffer = ODUS.ImgItemsList.NewodusRow();
                            rowBuffer.ItemArray = (itemRowBuffer).ItemArray;
                            rowBuffer.ID = i;
                            ODUS.ImgItemsList.Rows.Add(rowBuffer);
                            i++;
                            ODUS.BranchsOfOdus.Add(new BranchUnit());
                        }

                    }

                    if (i > 0)
                    {
                        ODUS.BranchsOfOdus.RemoveAt(i - 1);
                    }
                }
                #endregion

                foreach (BranchUnit b in ODUS.BranchsOfOdus)
                {
                    BranchUnit bu = b as BranchUnit;
                    if (project.IsHeatPump == Convert.ToInt32(FuncType.HeatRecovery)) //热回收
                        bu.Model = GetBranchModel(0, true, true);
                    else
                        bu.Model = GetBranchModel(0, false, true);
                }

                // OUT_Unit is set before the recursive call, as in the cooling step-up.
                ODUS.OUT_Unit = odacUnit;
            }
            else if (heatingCool == 2) //制冷+制热
            {
                // In combined mode, either capacity being in its 1.7 window qualifies, as long as
                // the other capacity does not drop. The list is
                // ordered by heating capacity, and the heating message is used when nothing is
                // found.
                var odusMinErr = odusLst.FindAll(o => (o.HeatCap > odusHeatCap && o.HeatCap <= odusHeatCap * 1.7 && o.CoolCap >= odusCoolCap) ||
                    (o.CoolCap > odusCoolCap && o.CoolCap <= odusCoolCap * 1.7 && o.HeatCap >= odusHeatCap)).OrderBy(o => o.HeatCap).ToList();

                // Combined mode reports with the heating key 24008 when neither capacity can be
                // raised.
                if (odusMinErr.Count == 0)
                {
                    string strTmp = VALVAFEN.Comm.Localization.GetShonMsg("24008");
                    odacUnit.ErrorMsg.Add(strTmp);
                    return true;
                }

                // The smallest-HeatCap qualifying model becomes the only selected row.
                ODUS.SelectedModelItem.Rows.Clear();
                var sel_odusRow = odusMinErr.First();
                ODUS.SelectedModelItem.ImportRow(odusMinErr.First());
                if (odusMinErr.First().Name.Equals("-"))
                {
                    odacUnit.Model = odusMinErr.First().NameCN;
                }
                else
                {
                    odacUnit.Model = odusMinErr.First().Name;
                }
                odacUnit.ImgFileName = odusMinErr.First().Pic_Name;

                #region GetNewODUSItems From DAL

                ODUS.ImgItemsList.Rows.Clear();
                ODUS.BranchsOfOdus.Clear();

                // Components and branches follow the same rebuild rules as the other paths.
                if (sel_odusRow.Components != "-" && !string.IsNullOrEmpty(sel_odusRow.Components))
                {
                    string[] itemComs = sel_odusRow.Components.Split(',');

                    List<AlteVan.db5DataSet.odusRow> lstBufferCom = ODUS.GetList() as List<AlteVan.db5DataSet.odusRow>;

                    int i = 0; //非分歧的行数
                    for (int j = 0; j < itemComs.Length; j++)
                    {
                        string strCom = itemComs[j];

                        var itemRowBuffer = lstBufferCom.Find(o => o.Name == strCom);

                        if (itemRowBuffer != null)
                        {

                            AlteVan.db5DataSet.odusRow rowBuffer = ODUS.ImgItemsList.NewodusRow();
                            rowBuffer.ItemArray = (itemRowBuffer).ItemArray;
                            rowBuffer.ID = i;
                            ODUS.ImgItemsList.Rows.Add(rowBuffer);
                            i++;
                            ODUS.BranchsOfOdus.Add(new BranchUnit());
                        }

                    }

                    if (i > 0)
                    {
                        ODUS.BranchsOfOdus.RemoveAt(i - 1);
                    }
                }
                #endregion

                foreach (BranchUnit b in ODUS.BranchsOfOdus)
                {
                    BranchUnit bu = b as BranchUnit;
                    if (project.IsHeatPump == Convert.ToInt32(FuncType.HeatRecovery)) //热回收
                        bu.Model = GetBranchModel(0, true, true);
                    else
                        bu.Model = GetBranchModel(0, false, true);
                }

                // OUT_Unit is set before recursion, as in the single-mode step-ups.
                ODUS.OUT_Unit = odacUnit;
            }

            // Recursion reruns the whole check, indoor loads included, on the new model. Each step
            // picks a model whose capacity in the mode rises strictly (in combined mode one rises
            // and the other does not fall), so no model repeats and the chain ends at a fit or at
            // the no-candidate error.
            if (AutoAdjustOdusDt(currChooseFloor, project,heatingCool, dModifyA_C, dModifyB_C, dModifyC_C, dModifyA_H, dModifyB_H, dModifyC_H, dModifyA_C_PI, dModifyA_H_PI, idusAllCool, idusAllHeat))
            {
                blnModify = true;
            }

            // Holds the result of the recursive call; every return reached in modes 0 to 2 yields
            // true.
            return blnModify;
        }
        #endregion



    }

}
