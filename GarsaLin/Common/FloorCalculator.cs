/*
 * Re-runs model selection over every floor of every project in the current homework and reports
 * which outdoor units, branch pipes and indoor units ended up with a different model. SelectorCalc
 * first loads the shared lookup lists and coefficient tables. Then, for each floor, it records
 * each unit's current model in a change table, runs the floor check and selection, and compares
 * the resulting models against those records. Errors gathered from units and rooms fill
 * AllSelectorError, which decides between the error dialog and the success message with the change
 * list. The private coefficient helpers read axis values through GetXML, which needs the _xDoc
 * that SelectorCalc loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlteVan;


using System.Xml.Linq;
using System.Data;
using VALVAFEN.Common;
using VALVAFEN.ACSystem;
using VALVAFEN.ModelView;
using VALVAFEN.Room;
using System.Windows.Forms;
using VALVAFEN.Project;
using static AlteVan.db5DataSet;

namespace GarsaLin.Common
{
    public partial class FloorCalculator
    {
        #region 静态参数
        private const double dBranchLength = 0.5;
        private const double dElbowPipeLength = 0.5;
        private const double dModeConvertLength = 0.7;

        /// <summary>
        /// Static caches shared by every call: SelectorCalc fills each one only while it is null,
        /// so later runs reuse the lists loaded by the first run.
        /// </summary>
        public static List<idusRow> idusLst;
        public static List<odusRow> odusLst;
        public static List<RoomRow> rooms;
        #endregion

        /// <summary>
        /// Builds the change table with eight untyped columns: floor id and name, unit type in
        /// Chinese and English, unit id and name, and the model before and after selection.
        /// </summary>
        private static void IniDataModelChanged()
        {
            m_dtModelChanged = new DataTable();
            m_dtModelChanged.Columns.Add("FLOORID");
            m_dtModelChanged.Columns.Add("FLOORNAME");
            m_dtModelChanged.Columns.Add("TYPECN");
            m_dtModelChanged.Columns.Add("TYPEEN");
            m_dtModelChanged.Columns.Add("UNITID");
            m_dtModelChanged.Columns.Add("UNITNAME");
            m_dtModelChanged.Columns.Add("MODELOLD");
            m_dtModelChanged.Columns.Add("MODELNEW");
        }

        /// <summary>
        /// Appends one row to the change table and does nothing until IniDataModelChanged has
        /// created it. Pass an empty new model when recording the model before selection, and an
        /// empty old model for a unit that had no recorded model.
        /// </summary>
        private static void AddDataModelRow(string strFloorId, string strFloorName, UnitType type, string strUnitId, string strUnitName, string strModelOld, string strModelNew)
        {
            if (m_dtModelChanged == null)
                return;

            DataRow dr = m_dtModelChanged.NewRow();

            dr["FLOORID"] = strFloorId;
            dr["FLOORNAME"] = strFloorName;

            // Only ODUS and BRANCH are named here; every other UnitType, IDUS included, is
            // labelled as an indoor unit.
            switch(type)
            {
                case UnitType.ODUS:
                    dr["TYPECN"] = "外机";
                    dr["TYPEEN"] = "ODU";
                    break;
                case UnitType.BRANCH:
                    dr["TYPECN"] = "分歧管";
                    dr["TYPEEN"] = "BRANCH";
                    break;
                default:
                    dr["TYPECN"] = "内机";
                    dr["TYPEEN"] = "IDU";
                    break;
            }

            dr["UNITID"] = strUnitId;
            dr["UNITNAME"] = strUnitName;

            dr["MODELOLD"] = strModelOld;
            dr["MODELNEW"] = strModelNew;

            m_dtModelChanged.Rows.Add(dr);
        }

        /// <summary>
        /// Reflects the error list gathered by the most recent SelectorCalc run, since that run
        /// clears the list at its start.
        /// </summary>
        public static bool IsSuccess
        {
            get { return AllSelectorError.Count == 0; }
        }

        public static void SelectorCalc()
        {
            List<idusRow> allIdusLst = IDUSHelper.GetAllIdus(View_Common.CurProjectInfo.IsChina, View_Common.CurProjectInfo.RClass);

            // Errors from the previous run are dropped here; the XML holding the coefficient axis
            // values is loaded only once and then kept.
            AllSelectorError.Clear();
            if (_xDoc == null)
                _xDoc = XDocument.Load(path);

            int odusSeries = View_Common.CurrentFloor.OdusSeries;

            double frequency = Utiltity.ConvertDouble(View_Common.CurProjectInfo.Frequency);
            short isHeat = (short)View_Common.CurProjectInfo.IsHeatPump;

            if (rooms == null)
                rooms = RoomHelper.GetRoomList();

            if (idusLst == null)
                idusLst = IDUSHelper.GetIdusList(View_Common.CurProjectInfo.IsChina, isHeat, View_Common.CurProjectInfo.RClass, frequency);

            // The series code comes from the current floor's outdoor series and is used only when
            // odusLst is first filled.
            string odusSeriesC = OutdoorHelper.GetOdusSeriesByOutdoorId(View_Common.CurrentFloor.OdusSeries);

            if (odusLst == null)
                odusLst = ODUSHelper.GetList(View_Common.CurProjectInfo.IsChina, odusSeriesC, frequency, isHeat);

            // Unlike the lists above, the five coefficient tables are reloaded on every run.
            HeatingMatchCoefficientDt = HeatingMatchCoefficientHelper.GetHeatingMatchCoefficient();
            CollingMatchCoefficientDt = CoolingMatchCoefficientHelper.GetCoolingMatchCoefficient();
            HeatingFallHeightCoefficienDt = HeatingFallHeightCoefficienHelper.GetData();
            CoolingFallHeightCoefficienDt = CoolingFallHeightCoefficienHelper.GetData();
            FrostingCoefficientDt = FrostingCoefficientHelper.GetFrostingCoefficient();

            if (m_dtModelChanged == null)
                IniDataModelChanged();

            // Clear keeps the columns and drops rows left from the previous run, so the change
            // dialog shows only this run's differences.
            m_dtModelChanged.Clear();

            //1 遍历房间，并检查每个房间中已选中的机器，添加到数据 
            foreach (ProjectInfo ProjectInfo in View_Common.CurHomeWork.AllProject.Values)
            {
                // All floors of this project have their error lists emptied before any of its
                // floors is checked, so messages from earlier runs don't reach AllSelectorError.
                ClearErrorMsg(ProjectInfo);

                foreach (Floor floor in ProjectInfo.AllFloor)
                {
                    foreach (View_ODUS vTmp in floor.ViewODUSList)
                    {
                        if (vTmp.SelectedModelItem != null)
                        {
                            // SelectedModelItem can be non-null yet empty; only the first row's
                            // customer name is recorded as the old model.
                            if(vTmp.SelectedModelItem.Rows.Count > 0)
                                AddDataModelRow(floor.FloorId.ToString(), floor.FloorName, UnitType.ODUS, vTmp.OUT_Unit.ToString(), vTmp.OUT_Unit.SystemNum, vTmp.SelectedModelItem[0].NameCustomer, "");
                        }
                    }

                    foreach (BranchUnit vTmp in floor.BranchUnitList)
                    {
                        // Every branch gets a before-selection row, even when its Model is empty.
                        AddDataModelRow(floor.FloorId.ToString(), floor.FloorName, UnitType.BRANCH, vTmp.BranchUnitId.ToString(), vTmp.BranchFlag, vTmp.Model, "");
                    }

                    foreach (RoomUnit rmu in floor.AllRoomUnit)
                    {
                        foreach (View_IDUS idus in rmu.ListViewIDUS)
                        {
                            View_IDUS v = idus;
                            // Indoor units whose GetSelectModelItem returns null get no
                            // before-selection row.
                            idusRow r = v.GetSelectModelItem();
                            if (r != null)
                            {
                                AddDataModelRow(floor.FloorId.ToString(), floor.FloorName, UnitType.IDUS, v.IN_Unit.IDACUnitId.ToString(), v.IN_Unit.SystemNum, r.NameCustomer, "");
                            }
                        }
                    }

                    // The floor check and the per-floor selection overload sit between the
                    // before-selection pass and the comparison passes, which read the models as
                    // they stand after these calls.
                    SysCheck(floor, ProjectInfo);

                    SelectorCalc(floor, ProjectInfo);

                    foreach (View_ODUS vTmp in floor.ViewODUSList)
                    {
                        AllSelectorError.AddRange(vTmp.OUT_Unit.ErrorMsg);
                        if (vTmp.SelectedModelItem != null)
                        {
                            if (vTmp.SelectedModelItem.Rows.Count > 0)
                            {
                                // Rows are matched by floor id and unit id only. Exactly one match
                                // means a before-selection row exists: an unchanged model removes
                                // it, otherwise MODELNEW is filled. For example, old A and new B
                                // stays as A→B, while A and A disappears.
                                DataRow[] drResArr = m_dtModelChanged.Select(string.Format("FLOORID = '{0}' AND UNITID = '{1}'", floor.FloorId.ToString(), vTmp.OUT_Unit.ToString()));
                                if (drResArr.Count() == 1)
                                {
                                    //外机已更改过
                                    string strModelNew = vTmp.SelectedModelItem[0].NameCustomer;
                                    if (drResArr[0]["MODELOLD"].ToString() == strModelNew)
                                        m_dtModelChanged.Rows.Remove(drResArr[0]);
                                    else
                                        drResArr[0]["MODELNEW"] = strModelNew;
                                }
                                else
                                {
                                    //外机未更改
                                    AddDataModelRow(floor.FloorId.ToString(), floor.FloorName, UnitType.ODUS, vTmp.OUT_Unit.ToString(), vTmp.OUT_Unit.SystemNum, "", vTmp.SelectedModelItem[0].NameCustomer);
                                    // Reached when zero or several rows matched: one row with an
                                    // empty old model is added and every matched row is removed,
                                    // so a unit with no recorded model appears as ''→new.
                                    foreach (DataRow drTmp in drResArr)
                                    {
                                        m_dtModelChanged.Rows.Remove(drTmp);
                                    }
                                }
                            }
                          }
                    }
                    // Branches use the same compare rule as outdoor units; a model that is
                    // unchanged, including one that stays empty, removes the row.
                    foreach (BranchUnit item in floor.BranchUnitList)
                    {
                        AllSelectorError.AddRange(item.ErrorMsg);
                        DataRow[] drResArr = m_dtModelChanged.Select(string.Format("FLOORID = '{0}' AND UNITID = '{1}'", floor.FloorId.ToString(), item.BranchUnitId.ToString()));
                        if (drResArr.Count() == 1)
                        {
                            //分歧管已更改过
                            if (drResArr[0]["MODELOLD"].ToString() == item.Model)
                                m_dtModelChanged.Rows.Remove(drResArr[0]);
                            else
                                drResArr[0]["MODELNEW"] = item.Model;
                        }
                        else
                        {
                            //分歧管未更改
                            AddDataModelRow(floor.FloorId.ToString(), floor.FloorName, UnitType.BRANCH, item.BranchUnitId.ToString(), item.BranchFlag, "", item.Model);
                            foreach (DataRow drTmp in drResArr)
                            {
                                m_dtModelChanged.Rows.Remove(drTmp);
                            }
                        }
                    }
                    // Mode converters have no model row; only their errors are collected.
                    foreach (ModeConvertUnit modeItem in floor.ModeConvertUnitList)
                    {
                        AllSelectorError.AddRange(modeItem.ErrorMsg);
                    }

                    foreach (RoomUnit rmu in floor.AllRoomUnit)
                    {
                        // Room errors are collected before the room's indoor units are compared.
                        AllSelectorError.AddRange(rmu.ErrorMsg);

                        foreach (View_IDUS idus in rmu.ListViewIDUS)
                        {
                            View_IDUS v = idus;
                            idusRow r = v.GetSelectModelItem();
                            if (r != null)
                            {
                                // The key is IDACUnitId, the same value used when the
                                // before-selection row was added.
                                DataRow[] drResArr = m_dtModelChanged.Select(string.Format("FLOORID = '{0}' AND UNITID = '{1}'", floor.FloorId.ToString(), v.IN_Unit.IDACUnitId.ToString()));
                                if (drResArr.Count() == 1)
                                {
                                    //内机已更改过
                                    if (drResArr[0]["MODELOLD"].ToString() == r.NameCustomer)
                                        m_dtModelChanged.Rows.Remove(drResArr[0]);
                                    else
                                        drResArr[0]["MODELNEW"] = r.NameCustomer;
                                }
                                else
                                {
                                    //内机未更改
                                    AddDataModelRow(floor.FloorId.ToString(), floor.FloorName, UnitType.IDUS, v.IN_Unit.IDACUnitId.ToString(), v.IN_Unit.SystemNum, "", r.NameCustomer);

                                    // Only indoor units without a single matching before-selection
                                    // row get their controller list set here; units already
                                    // recorded, changed or not, skip this call.
                                    GarsaLin.ACSystem.ControllerHelper.SetIdacControllerList(v);

                                    foreach (DataRow drTmp in drResArr)
                                    {
                                        m_dtModelChanged.Rows.Remove(drTmp);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // With any error, the error dialog is shown and its result is ignored. The success
            // message and the change dialog appear only when no collected list held an error, and
            // the change dialog only if some row survived the comparison.
            if (AllSelectorError.Count > 0)
            {
                Forms.FrmError childDlg = new Forms.FrmError();
                if (System.Windows.Forms.DialogResult.OK == childDlg.ShowDialog())
                {
                }
            }
            else
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("24000"));
                
                if (m_dtModelChanged.Rows.Count > 0)
                {
                    Forms.FrmModelChanged childDlg = new Forms.FrmModelChanged(m_dtModelChanged);
                    childDlg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Returns the text of Root/Node/NodeC, or null when the document has no Root element. Both
        /// child elements must exist, because Element returns null for a missing one and reading
        /// Value from it throws.
        /// </summary>
        private static string GetXML(string Node, string NodeC)
        {
            XElement root = _xDoc.Element("Root");
            string strXmlValue = null;
            if (root != null)
            {
                strXmlValue = root.Element(Node).Element(NodeC).Value;
            }

            return strXmlValue;
        }

        /// <summary>
        /// 获取套管系统匹配性修正系数
        /// </summary>
        /// <param name="type">1：制冷,2：制热</param>
        /// <param name="CurCapacityPercent">机器应有能力占总能力百分比%</param>
        /// <param name="Odoor_DBT">(制冷)室外机当前环境参数干球温度或Odoor_WBT(制热)室外机当前环境参数湿球温度 </param>
        /// <param name="InWBT">室内机当前环境参数干球温度（制热时）</param>
        /// <returns></returns>
        private static double GetMatchCoefficientCoefficient(int type, double CurCapacityPercent, double Odoor_DBT, double Odoor_WBT, double InWBT, int flag)
        {
            // 1 is the neutral default, returned when type is neither 1 nor 2 or when no table row
            // matches.
            double TC = 1;
            // Axis tables are built once from the split XML text and cached. Both the cooling and
            // the heating axes are loaded on the first call, whatever the type.
            if (DistributionRate_C == null)
                DistributionRate_C = VALVAFEN.Common.Utiltity.ArrayConvertToDatatable(GetXML("Cool", "DistributionRate").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));

            if (Odoor_DBT_C == null)
                Odoor_DBT_C = VALVAFEN.Common.Utiltity.ArrayConvertToDatatable(GetXML("Cool", "Odoor_DBT").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));

            if (InWBT_C == null)
                InWBT_C = VALVAFEN.Common.Utiltity.ArrayConvertToDatatable(GetXML("Cool", "InWBT").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));

            // For cooling, the three inputs are passed through GetValue against their cached axis
            // tables. The queries below compare with ==, so only a result equal to a table key
            // finds a row.
            if (type == 1)
            {
                CurCapacityPercent = VALVAFEN.Common.Utiltity.GetValue(DistributionRate_C, CurCapacityPercent, 1);
                Odoor_DBT = VALVAFEN.Common.Utiltity.GetValue(Odoor_DBT_C, Odoor_DBT, 1);
                InWBT = VALVAFEN.Common.Utiltity.GetValue(InWBT_C, InWBT, 1);
            }

            if (DistributionRate_H == null)
                DistributionRate_H = VALVAFEN.Common.Utiltity.ArrayConvertToDatatable(GetXML("Heat", "DistributionRate").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));

            if (Odoor_DBT_H == null)
                Odoor_DBT_H = VALVAFEN.Common.Utiltity.ArrayConvertToDatatable(GetXML("Heat", "Odoor_DBT").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));

            if (Odoor_WBT_H == null)
                Odoor_WBT_H = VALVAFEN.Common.Utiltity.ArrayConvertToDatatable(GetXML("Heat", "Odoor_WBT").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));

            if (InDBT_H == null)
                InDBT_H = VALVAFEN.Common.Utiltity.ArrayConvertToDatatable(GetXML("Heat", "InDBT").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));

            // For heating, the indoor temperature is mapped against the heating indoor dry-bulb
            // axis but still stored in InWBT, which the heating query compares with INTEMP.
            if (type == 2)
            {
                CurCapacityPercent = VALVAFEN.Common.Utiltity.GetValue(DistributionRate_H, CurCapacityPercent, 1);
                Odoor_DBT = VALVAFEN.Common.Utiltity.GetValue(Odoor_DBT_H, Odoor_DBT, 1);
                Odoor_WBT = VALVAFEN.Common.Utiltity.GetValue(Odoor_WBT_H, Odoor_WBT, 1);
                InWBT = VALVAFEN.Common.Utiltity.GetValue(InDBT_H, InWBT, 1);
            }

            if (type == 1)
            {
                List<CoolingMatchCoefficientRow> dr = CollingMatchCoefficientDt
                    .Where(p => p.RATION == CurCapacityPercent
                        && p.TOUT == Odoor_DBT
                        && p.TIN == InWBT).ToList();
                if (dr.Count > 0)
                {
                    TC = dr.First().TC;
                    // flag 2 returns the PI column of the same row instead of TC.
                    if (flag == 2)
                        TC = dr.First().PI;
                }
            }
            else if (type == 2)
            {
                List<HeatingMatchCoefficientRow> dr = HeatingMatchCoefficientDt
                    .Where(p => p.RATION == CurCapacityPercent
                        && p.DBT == Odoor_DBT
                        && p.WBT == Odoor_WBT
                        && p.INTEMP == InWBT).ToList();
                if (dr.Count > 0)
                {
                    TC = dr.First().TC;
                    if (flag == 2)
                        TC = dr.First().PI;
                }
            }

            return TC;
        }
        /// <summary>
        /// 获取落差修正系数
        /// </summary>
        /// <param name="type">1：制冷,2：制热</param>
        /// <param name="capacity">能力</param>
        /// <param name="fallHeight">落差</param>
        /// <param name="pipeLength">配管长度</param>
        /// <returns></returns>
        private static double GetFallHeightCoefficien(int type, double capacity, double fallHeight, double pipeLength)
        {
            double Coefficien = 1;
            if (FallHeight == null)
                FallHeight = VALVAFEN.Common.Utiltity.ArrayConvertToDatatable(GetXML("Drop", "FallHeight").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));

            if (PipeLength == null)
                PipeLength = VALVAFEN.Common.Utiltity.ArrayConvertToDatatable(GetXML("Drop", "PipeLength").Split(split_Char, StringSplitOptions.RemoveEmptyEntries));

            // The capacity is scaled by ten before it is compared with CAPACITY, so 2.8 is looked
            // up as 28. Unlike fall height and pipe length, it is not passed through GetValue, so
            // it must equal a table value exactly.
            capacity = capacity * 10;

            fallHeight = VALVAFEN.Common.Utiltity.GetValue(FallHeight, fallHeight, 1);
            pipeLength = VALVAFEN.Common.Utiltity.GetValue(PipeLength, pipeLength, 1);

            // Any type other than 1 or 2, or no matching row, returns 1.
            if (type == 1)
            {
                List<CoolingFallHeightCoefficienRow> dr = CoolingFallHeightCoefficienDt
                    .Where(p => p.CAPACITY == capacity
                        && p.FALLING_HEIGHT == fallHeight
                        && p.PIPE_LENGTH == pipeLength).ToList();
                if (dr.Count > 0)
                    Coefficien = dr.First().Coefficien;
            }
            else if (type == 2)
            {
                List<HeatingFallHeightCoefficienRow> dr = HeatingFallHeightCoefficienDt
                    .Where(p => p.CAPACITY == capacity
                        && p.FALLING_HEIGHT == fallHeight
                        && p.PIPE_LENGTH == pipeLength).ToList();
                if (dr.Count > 0)
                    Coefficien = dr.First().Coefficien;
            }
            return Coefficien;
        }

        /// <summary>
        /// 获取结霜修正系数
        /// </summary>
        /// <param name="isHeat">是否制热</param>
        /// <returns></returns>
        private static double GetFrostingCoefficient(bool isHeat)
        {
            double Coefficient = 1;

            ProjectInfo curProject = View_Common.CurProjectInfo;
            // Frosting correction applies only to heating; a missing project also gives 1.
            if (curProject == null || isHeat == false)
                return Coefficient;

            // Only humidity above 85 with an outdoor heating dry-bulb from -11 to 7 inclusive
            // reaches the table. For example, 90% at 0 looks up OutDBT 0, while 85% or -12 returns
            // 1.
            if (curProject.RelativeHumidity_H <= 85 || curProject.OutDBT_H < -11 || curProject.OutDBT_H > 7)
                return Coefficient;

            // The first row whose OutDBT equals the converted temperature is used; no match keeps
            // 1.
            var resuleToList = FrostingCoefficientDt
                .Where(p => p.OutDBT == Utiltity.ConvertDouble(curProject.OutDBT_H, 0)).ToList();
            if (resuleToList.Count() > 0)
                Coefficient = resuleToList[0].Coefficient;
            return Coefficient;
        }

        /// <summary>
        /// Empties the error lists of every outdoor unit, room, indoor unit, branch, mode converter
        /// and the floor itself across all floors of the project. SelectorCalc calls it before each
        /// project's checks.
        /// </summary>
        public static void ClearErrorMsg(ProjectInfo ProjectInfo)
        {
            foreach (Floor floor in ProjectInfo.AllFloor)
            {
                foreach (ODACUnit vTmp in floor.ODACUnitList)
                {
                    vTmp.ErrorMsg.Clear();
                }
                foreach (RoomUnit rmu in floor.AllRoomUnit)
                {
                    rmu.ErrorMsg.Clear();
                    foreach (IDACUnit item in rmu.IDACUnitList)
                    {
                        item.ErrorMsg.Clear();
                    }
                }
                foreach (BranchUnit item in floor.BranchUnitList)
                {
                    item.ErrorMsg.Clear();
                }
                foreach (ModeConvertUnit modeItem in floor.ModeConvertUnitList)
                {
                    modeItem.ErrorMsg.Clear();
                }
                floor.ErrorMsg.Clear();
            }
        }
    }
}
