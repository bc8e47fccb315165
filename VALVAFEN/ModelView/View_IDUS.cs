/*
 * Wraps one indoor unit (IDACUnit) placed in a room, exposing its identity, the chosen catalogue
 * rows and its load, pipe-run and static-pressure settings. It also carries the recommendation
 * logic that narrows catalogue rows (db5DataSet.idusRow) by capacity, airflow and static pressure.
 * Base rows come from GetListBySerices. GetRecommandList, GetNewWindloadListByWindVol and
 * GetIDACListByStaticPressure each take such a list and return a narrowed one, plus a message and
 * a ReSet flag. They set that flag to true only in branches that add units to the room or remove
 * them, after asking the user in a message box. Every recommendation method reads the static
 * View_Common.CurProjectInfo, which the four-argument constructor sets. Every method that trims a
 * room by index expects the room's IDACUnitList and ListViewIDUS to stay in the same order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using AlteVan;
using VALVAFEN.ACSystem;
using VALVAFEN.Comm;
using VALVAFEN.Project;
using VALVAFEN.Common;
using VALVAFEN.Room;
using IxdaRa;
using System.Drawing;

namespace VALVAFEN.ModelView
{
    public class View_IDUS : ICloneable
    {
        /// <summary>
        /// Indoor series table, loaded by IndoorSerialManager.GetIndoorSerial the first time
        /// GetIDACListByStaticPressure needs a series row. It is then reused for the life of this
        /// instance and shared by its clones.
        /// </summary>
        private AlteVan.db5DataSet.IndoorSerialDataTable _indoorSerialData = null;

        /// <summary>
        /// Static-pressure records, reloaded on each call of GetIDACListByStaticPressure and loaded
        /// again in its empty-result fallback, so the field holds whichever table was loaded last.
        /// </summary>
        private List<db5DataSet.IdusPressureRow> _IdusPressureData = null;
        /// <summary>
        /// Pressure items, loaded only while the field is still null and then kept, so later calls
        /// on this instance work on the same rows.
        /// </summary>
        private List<db5DataSet.IdusPressureItemRow> _IdusPressureItemData = null;

        /// <summary>
        /// 当前室内机单元
        /// </summary>
        private IDACUnit _inUnit;

        /// <summary>
        /// 与之相连的室外机
        /// </summary>
        private IDACUnit _inUnitH;

        /// <summary>
        /// Starts as an empty table; GetSelectModelItem reads only its first row.
        /// </summary>
        private AlteVan.db5DataSet.idusDataTable selectedModelItem = new db5DataSet.idusDataTable();
        private AlteVan.db5DataSet.idusDataTable selectedModelItem_C = new db5DataSet.idusDataTable();
        private AlteVan.db5DataSet.idusDataTable selectedModelItem_H = new db5DataSet.idusDataTable();

        /// <summary>
        /// Plain flag exposed through IsHandChoose; nothing in this class reads it.
        /// </summary>
        private bool _isHandChoose;
        private double _actualBurthen;
        private double _actualBurthenH;
        private double _actualPI;
        private double _actualPIH;
        /// <summary>
        /// Defaults to true until IsCoolBurthen is set.
        /// </summary>
        private bool isCoolBurthen = true;
        /// <summary>
        /// Branch length and curve count start at 5 and 2 until their setters are called.
        /// </summary>
        private double _BranchLength = 5;
        private int _CurveNum = 2;
        private double _fallHeight;
        private string _strSystemDIYName = "";
        /// <summary>
        /// Leaves IN_Unit null. The identity properties then return null or -1 and IsFan returns
        /// false, but every recommendation method dereferences IN_Unit and needs it assigned first.
        /// </summary>
        public View_IDUS()
        {
        }

        /// <summary>
        /// IsNewWind and strSystemDIYName are copied from the unit once, here. Later changes to the
        /// unit's IsWindIDUS or SystemNum do not reach this view unless the properties are set
        /// again.
        /// </summary>
        public View_IDUS(IDACUnit inUnit)
        {
            this.IN_Unit = inUnit;
            this.IsNewWind = inUnit.IsWindIDUS;
            _strSystemDIYName = inUnit.SystemNum;
        }

        /// <summary>
        /// Besides wrapping the unit, this constructor writes the room's id onto the unit. It also
        /// replaces the static project that every View_IDUS instance reads.
        /// </summary>
        public View_IDUS(IDACUnit inUnit, ProjectInfo curProject, VALVAFEN.Room.Floor floor, VALVAFEN.Room.RoomUnit roomUnit)
        {
            // Every recommendation method reads View_Common.CurProjectInfo, so it must hold the
            // right project before any of them runs.
            View_Common.CurProjectInfo = curProject;
            this.IN_Unit = inUnit;
            this.IN_Unit.RoomUnitId = roomUnit.RoomUnitId;
            this.IsNewWind = inUnit.IsWindIDUS;
            this.selectedModelItem_C = new db5DataSet.idusDataTable();
            _strSystemDIYName = inUnit.SystemNum;

        }

        /// <summary>
        /// 室内机单元
        /// </summary>
        public IDACUnit IN_Unit
        {
            get
            {
                return this._inUnit;
            }
            set
            {
                this._inUnit = value;
            }
        }
        /// <summary>
        /// No constructor assigns this; it stays null until the setter is called.
        /// </summary>
        public IDACUnit IN_Unit_H //for H+H
        {
            get
            {
                return this._inUnitH;
            }
            set
            {
                this._inUnitH = value;
            }
        }

        /// <summary>
        /// 室内机单元（同IN_Unit）
        /// </summary>
        public IDACUnit _IDUS
        {
            get { return this._inUnit; }
        }

        /// <summary>
        /// 行名称：室内机的行都是“通风管”，复制粘贴时按它和 iPipeID 找到室内机的行（不是机种名）
        /// </summary>
        public string strIDUName
        {
            get { return this._inUnit == null ? null : "通风管"; }
        }

        /// <summary>
        /// 室内机编号，即连管的编号
        /// </summary>
        public int iPipeID
        {
            // Returns -1 when no unit is attached, so callers can tell an empty view from unit
            // number 0.
            get { return this._inUnit == null ? -1 : this._inUnit.Num; }
        }

        /// <summary>
        /// 室内机型号名称
        /// </summary>
        public string IDU_Name
        {
            get { return this._inUnit == null ? null : this._inUnit.Name; }
        }

        /// <summary>
        /// 室内机编号的字符串形式
        /// </summary>
        public string IN_ModelNum
        {
            get { return this._inUnit == null ? null : this._inUnit.strModelNum; }
        }

        private bool _slave = false;
        /// <summary>
        /// 是否为从属的行
        /// </summary>
        public bool Slave
        {
            get { return this._slave; }
            set { this._slave = value; }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsHandChoose
        {
            get
            {
                return this._isHandChoose;
            }
            set
            {
                this._isHandChoose = value;
            }
        }

        /// <summary>
        /// 选中型号
        /// </summary>
        public db5DataSet.idusDataTable SelectedModelItem
        {
            get
            {
                return selectedModelItem;
            }
            set
            {
                selectedModelItem = value;
            }
        }

        /// <summary>
        /// Returns the first row of SelectedModelItem, or null when the table is empty; any further
        /// rows are ignored.
        /// </summary>
        public db5DataSet.idusRow GetSelectModelItem()
        {
            if (SelectedModelItem.Rows.Count > 0)
            {
                return SelectedModelItem.Rows[0] as db5DataSet.idusRow;
            }
            return null;
        }

        public db5DataSet.idusDataTable SelectedModelItem_C
        {
            get
            {
                return selectedModelItem_C;
            }
            set
            {
                selectedModelItem_C = value;
            }
        }

        public db5DataSet.idusDataTable SelectedModelItem_H
        {
            get
            {
                return selectedModelItem_H;
            }
            set
            {
                selectedModelItem_H = value;
            }
        }

        /// <summary>
        /// 实际负荷
        /// </summary>
        public double ActualBurthen
        {
            get
            {
                return this._actualBurthen;
            }
            set
            {
                this._actualBurthen = value;
            }
        }

        /// <summary>
        /// 实际制热负荷
        /// </summary>
        public double ActualBurthenH
        {
            get
            {
                return this._actualBurthenH;
            }
            set
            {
                this._actualBurthenH = value;
            }
        }

        /// <summary>
        /// 实际PI值
        /// </summary>
        public double ActualPI
        {
            get
            {
                return this._actualPI;
            }
            set
            {
                this._actualPI = value;
            }
        }

        /// <summary>
        /// H+H系统的PI值
        /// </summary>
        public double ActualPI_H
        {
            get
            {
                return this._actualPIH;
            }
            set
            {
                this._actualPIH = value;
            }
        }

        /// <summary>
        /// True when the unit's Serial contains the exact, case-sensitive text "Duct", or when the
        /// view is flagged as new wind. False when no unit is attached.
        /// </summary>
        public bool IsFan
        {
            get
            {
                if (IN_Unit != null)
                {
                    return this.IN_Unit.Serial.Contains("Duct") || this.IsNewWind;
                }
                return false;
            }
        }

        /// <summary>
        /// 是否制冷
        /// </summary>
        public bool IsCoolBurthen
        {
            get
            {
                return isCoolBurthen;
            }
            set
            {
                isCoolBurthen = value;
            }
        }

        /// <summary>
        /// 枝管长度
        /// </summary>
        public double BranchLength
        {
            get
            {
                return _BranchLength;
            }
            set
            {
                _BranchLength = value;
            }
        }

        /// <summary>
        /// 弯头数量
        /// </summary>
        public int CurveNum
        {
            get
            {
                return _CurveNum;
            }
            set
            {
                _CurveNum = value;
            }
        }




        /// <summary>
        /// 落差
        /// </summary>
        public double FallHeight
        {
            get
            {
                return this._fallHeight;
            }
            set
            {
                this._fallHeight = value;
            }
        }

        /// <summary>
        /// Initialised from the unit's SystemNum by the constructors that take a unit; otherwise it
        /// starts as an empty string.
        /// </summary>
        public string strSystemDIYName
        {
            get
            {
                return _strSystemDIYName;
            }
            set
            {
                _strSystemDIYName = value;
            }
        }


        /// <summary>
        /// 结果负荷值 用于按照负荷推荐功能的结果负荷计算
        /// </summary>
        private double _resultBurthenC;
        /// <summary>
        /// Heating counterpart of _resultBurthenC.
        /// </summary>
        private double _resultBurthenH;
        /// <summary>
        /// Air-volume counterpart of _resultBurthenC.
        /// </summary>
        private double _resultBruthenWind;

        public double ResultBurthenC
        {
            get
            {
                return _resultBurthenC;
            }
            set
            {
                _resultBurthenC = value;
            }
        }


        public double ResultBurthenH
        {
            get
            {
                return _resultBurthenH;
            }
            set
            {
                _resultBurthenH = value;
            }
        }

        public double ResultBruthenWind
        {
            get
            {
                return _resultBruthenWind;
            }
            set
            {
                _resultBruthenWind = value;
            }
        }



        /// <summary>
        /// Chooses the branch in CalAreaBurthen and GetIDACListByStaticPressure, and feeds IsFan.
        /// It also selects which pressure table IdusPressureHelper loads.
        /// </summary>
        private bool _isNewWind;
        public bool IsNewWind
        {
            get
            {
                return this._isNewWind;
            }
            set
            {
                this._isNewWind = value;
            }
        }


        /// <summary>
        /// 获取所有推荐的结果列表，控制器及其编号
        /// </summary>
        private List<IdacController> idacControllerList = new List<IdacController>();
        /// <summary>
        /// Returned by reference, so callers that modify the list change this instance's list. A
        /// Clone shares the same list object.
        /// </summary>
        public List<IdacController> IdacControllerList
        {
            get
            {
                return idacControllerList;
            }
            set
            {
                idacControllerList = value;
            }
        }



        #region 选中IDUS推荐处理部分
        /// <summary>
        /// Ignores its argument and returns 1, so GetNewWindloadList works with an uncorrected
        /// airflow requirement.
        /// </summary>
        public double GetEnvironmentTempModify(View_IDUS idus)
        {
            return 1;
        }

        /// <summary>
        /// Returns the capacity correction factor for the room's conditions. Cooling passes the
        /// room's cooling humidity and indoor temperature plus the project's cooling outdoor
        /// temperature to CoolingCoefficientHelper. Heating passes the room's heating indoor
        /// temperature with the project's heating humidity and outdoor temperature to
        /// HeatingCoefficientHelper. The result starts at 1 but is always overwritten by one of the
        /// two helpers.
        /// </summary>
        public double GetEnvironmentTempModify(bool tfCool,VALVAFEN.Room.RoomUnit _RoomUnit)
        {
            double envModify = 1;
            string strInDBT;
            double calHumidity;
            if (tfCool)
            {
                // Builds a lookup key from the indoor temperature converted to an integer; an
                // indoor temperature of 26 gives "InDBT_26".
                strInDBT = "InDBT_" + Convert.ToInt32(_RoomUnit.InDBT_C);
                calHumidity = MathManager.GetPercent(_RoomUnit.RelativeHumidity_C);
                envModify = CoolingCoefficientHelper.GetCoolingCoefficient(calHumidity, Convert.ToInt32(View_Common.CurProjectInfo.OutDBT_C), strInDBT);
            }
            else
            {
                strInDBT = "InDBT_" + Convert.ToInt32(_RoomUnit.InDBT_H);
                // Unlike the cooling branch, humidity here comes from the project, not from the
                // room.
                calHumidity = MathManager.GetPercent(View_Common.CurProjectInfo.RelativeHumidity_H);
                envModify = HeatingCoefficientHelper.GetHeatingCoefficent(calHumidity, Convert.ToInt32(View_Common.CurProjectInfo.OutDBT_H), strInDBT);

            }
            return envModify;
        }

        #region Area Burthen
        /// <summary>
        /// Returns a load for the room from a per-area value d_Value. tfCool does not affect the
        /// result.
        /// </summary>
        public double CalAreaBurthen(VALVAFEN.Room.RoomUnit room, double d_Value, bool tfCool)
        {
            double area_Burthen = 0;
            double burthen = 0;

            if (!IsNewWind)
            {
                // Area-based rooms scale d_Value by 1/1000 before multiplying by area; d_Value 150
                // with Area 20 gives 0.15 × 20 = 3.
                if (room.IsRoomArea) {
                    burthen = d_Value / 1000;
                  }
                else {
                    // Rooms that are not area-based return their stored RoomBurthen, and d_Value
                    // plays no part.
                    return room.RoomBurthen;
                  }
                area_Burthen = burthen * room.Area;
            }
            else {
                // New-wind units skip the 1/1000 scaling and ignore IsRoomArea: d_Value 30 with
                // Area 20 gives 600.
                burthen = d_Value;
                area_Burthen = burthen * room.Area;
                }

            return area_Burthen;
        }

        #endregion

        /// <summary>
        /// 查找所选的室内机组合UNIT内部序列和子序列查询条件在数据库中的条目
        /// </summary>
        /// <param name="idus"></param>
        /// <returns></returns>
        public List<db5DataSet.idusRow> GetListBySerices(View_IDUS idus)
        {
            // The project's frequency is reduced to its numeric text and then parsed as a double
            // for the series query.
            string strVolFrequency = ObjectExtensions.ToNumber(View_Common.CurProjectInfo.Frequency);

            short shIsHeatPump = (short)View_Common.CurProjectInfo.IsHeatPump;
            // Uses the Serial of the unit in the idus argument, not this instance's unit. The
            // other filters (China flag, heat pump, RClass, frequency) come from the current
            // project.
            List<db5DataSet.idusRow> listRowIdus = IDUSHelper.GetIDUSRowByRClassAndSeries(View_Common.CurProjectInfo.IsChina,
                                                                            shIsHeatPump,
                                                                            idus.IN_Unit.Serial,
                                                                            View_Common.CurProjectInfo.RClass,
                                                                            Utiltity.ConvertDouble(strVolFrequency));
            return listRowIdus;
        }


        /// <summary>
        /// 进行负荷处理获得最终推荐列表
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public List<db5DataSet.idusRow> GetRecommandList(Floor floor, List<db5DataSet.idusRow> result, Resolution group
             , db5DataSet.RoomRow row_Room, bool tfCool, VALVAFEN.Room.RoomUnit _RoomUnit, out string strMsg, out bool ReSet)
        {
            // Both outputs are set first so that every return path below leaves them defined.
            ReSet = false;
            strMsg = string.Empty;
            // Nothing to filter; message 28000 is returned with the same, empty list.
            if (result.Count == 0)
            {
                strMsg = Localization.GetShonMsg("28000"); //未推荐出机型
                return result;
            }
            List<db5DataSet.idusRow> resList = null;

            if (row_Room != null)
            {
                // A numeric MaxLoad on the room row caps the capacity of the rows considered. A
                // non-numeric or missing value skips the cap.
                if (ObjectExtensions.IsNumber(row_Room.MaxLoad))//判断如果这个房间有额外设定的最大负荷，则进行多条件不等式条件推荐
                {

                    double dTmp = -1;

                    {
                        dTmp = Utiltity.ConvertDouble(row_Room.MaxLoad);
                    }

                    //*******************制冷和制热使用不同的额外设定的最大负荷区分来进行推荐**********************
                    if (View_Common.CurProjectInfo.HeatingCool == 2)//H+H的情况根据AC系列进行推荐
                    {
                        // HeatingCool 2 (H+H) keeps only rows whose heating and cooling capacities
                        // are both within the cap. Otherwise only the capacity for the current
                        // mode is tested.
                        var acPreferenceRows = result.FindAll(p => p.HeatCap <= dTmp && p.CoolCap <= dTmp);
                        resList = acPreferenceRows;
                    }
                    else
                    {
                        if (tfCool)
                        {
                            var acPreferenceRows = result.FindAll(p => p.CoolCap <= dTmp);
                            resList = acPreferenceRows;
                        }
                        else
                        {
                            var acPreferenceRows = result.FindAll(p => p.HeatCap <= dTmp);
                            resList = acPreferenceRows;
                        }
                    }
                    //**********************************************************************************************************

                }
            }


            //如果未找到符合的额外设定条件的室内机列表，则使用基础推荐列表
            if (resList == null)
            {
                // When no room row was given, or the cap removed every row, filtering goes on with
                // the full list, so the cap never empties the result by itself.
                resList = result;
            }
            else if (resList.Count == 0)
            {
                resList = result;
            }


            // The correction factor scales every catalogue capacity in the comparisons below.
            double e_modify = GetEnvironmentTempModify(tfCool , _RoomUnit);

            double dMax_H = 0;
            double dMax_C = 0;
            // The largest cooling and heating capacities in the list that survived the cap, both
            // starting from 0. They are used to judge whether the room needs more units or fewer.
            resList.ForEach(p =>
            {
                if (p.CoolCap > dMax_C)
                {
                    dMax_C = p.CoolCap;
                }

                if (p.HeatCap > dMax_H)
                {
                    dMax_H = p.HeatCap;
                }
            });

            double dResultBruthenC = 0; //C
            double dResultBruthenH = 0; //H

            // The room's load is split evenly over ListViewIDUS.Count to give the load each unit
            // must carry; area-based rooms use the AreaBurthen figures instead of RoomBurthen.
            if (_RoomUnit.IsRoomArea) { //Area Base
                dResultBruthenC = _RoomUnit.AreaBurthen_C / _RoomUnit.ListViewIDUS.Count;
                dResultBruthenH = _RoomUnit.AreaBurthen_H / _RoomUnit.ListViewIDUS.Count;
              } 
            else {  //Room base
                dResultBruthenC = _RoomUnit.RoomBurthen / _RoomUnit.ListViewIDUS.Count;
                dResultBruthenH = _RoomUnit.RoomBurthenH / _RoomUnit.ListViewIDUS.Count;
              }

            // Keeps rows whose corrected capacity covers the per-unit load. With RoomBurthen 12
            // split over 3 units (4 each) and a factor of 0.9, CoolCap 4.5 gives 4.05 and is kept,
            // while 4.0 gives 3.6 and is dropped.
            if (tfCool)
            {
                resList = resList.FindAll(p => p.CoolCap * e_modify >= dResultBruthenC);
            }
            else
            {
                resList = resList.FindAll(p => p.HeatCap * e_modify >= dResultBruthenH);
            }



            // No row fits. Offering to add units only makes sense when the per-unit load exceeds
            // even the largest corrected capacity. Otherwise the empty list is returned with no
            // message.
            if (resList == null || resList.Count <= 0)
            {
                bool isModify = false;
                if (tfCool)
                {
                    if (dResultBruthenC > dMax_C * e_modify)
                    {
                        isModify = true;
                    }
                }
                else
                {
                    if (dResultBruthenH > dMax_H * e_modify)  
                    {
                        isModify = true;
                    }
                }
                if (isModify)
                {                
                    int tmp = 0;
                    if (tfCool)
                    {
                        // Estimates how many units of the largest model the whole room needs,
                        // using IDACUnitList.Count for the total. The heating figure is 0 when no
                        // heating capacity is listed. The larger of the two estimates, truncated
                        // to an integer, is taken.
                        double tmpC = (dResultBruthenC * _RoomUnit.IDACUnitList.Count) / (dMax_C * e_modify);
                        double tmpH = dMax_H > 0 ? (dResultBruthenH * _RoomUnit.IDACUnitList.Count) / (dMax_H * e_modify) : 0;

                        if (tmpC > tmpH)
                        {
                            tmp = (int)tmpC;
                        }
                        else
                        {
                            tmp = (int)tmpH;
                        }
                    }
                    else
                    {
                         // In heating mode the estimate is made only when HeatingCool is not 2.
                         // Under H+H, tmp stays 0, so the subtraction below leaves nothing to add
                         // when the room already has a unit.
                         if (View_Common.CurProjectInfo.HeatingCool != 2)
                            {
                                double tmpC = (dResultBruthenC * _RoomUnit.IDACUnitList.Count) / (dMax_C * e_modify);
                                double tmpH = (dResultBruthenH * _RoomUnit.IDACUnitList.Count) / (dMax_H * e_modify);

                                if (tmpC > tmpH)
                                {
                                    tmp = (int)tmpC;
                                }
                                else
                                {
                                    tmp = (int)tmpH;
                                }
                            }
                    }
                    // Converts the estimate into the number of units to add. Per-unit load 6 with
                    // 2 units and a largest capacity of 5 (factor 1) gives 12 / 5 = 2.4, truncated
                    // to 2. Then 2 − 2 + 1 = 1 extra unit.
                    tmp = tmp - _RoomUnit.IDACUnitList.Count + 1;
                    if (tmp > 0)
                    {
                        // Units are added only if the user answers Yes to message 28001, which is
                        // formatted with the count.
                        if (DialogResult.Yes == MessageBox.Show(string.Format(Localization.GetShonMsg("28001"), tmp.ToString()),
                          Localization.GetShonMsg("28002"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                        {
                            for (int i = 0; i < tmp; i++)
                            {
                                // Each call tries to place one more virtual unit of the current
                                // SubSerial in the room. ReSet turns true if any call reports
                                // success.
                                if (DrawACUtil.GetIndoorSortVirtual(View_Common.CurProjectInfo, floor, group, IN_Unit.SubSerial, new Point(0, 0), _RoomUnit))
                                {
                                    ReSet = true;
                                }
                            }
                            // The room is redrawn and message 28003 is set only when at least one
                            // unit was added. The returned list stays empty.
                            if (ReSet)
                            {
                                DrawRoomUnit.NewDrawRoom(_RoomUnit, "");
                                strMsg = string.Format(Localization.GetShonMsg("28003"), tmp.ToString());
                            }
                        }
                    }
                    return resList;
                }
                else
                {
                    return resList;
                }
            }
            else
            {
                // Some rows fit. This branch checks whether the room holds more units than the
                // load needs, with HeatingCool 0 testing cooling figures, 1 heating figures and 2
                // both.
                int iSize = _RoomUnit.IDACUnitList.Count;

                //这里使用工具条的制冷暖门负荷规则进行额外过滤
                if (View_Common.CurProjectInfo.HeatingCool == 0)
                {
                    // True when iSize − 1 units of the largest model already cover the total load.
                    // Per-unit load 3 with 3 units gives 9, against 5 × 2 = 10 (factor 1), so the
                    // user is asked whether to remove units.
                    if (dResultBruthenC * iSize < dMax_C * e_modify * (iSize - 1))
                    {
                        if (DialogResult.Yes == MessageBox.Show(Localization.GetShonMsg("28004"),
                          Localization.GetShonMsg("28002"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                        {
                            // Number of units to keep: the total load divided by the largest
                            // corrected capacity, truncated, plus one. From the example above, 9 /
                            // 5 = 1.8 truncates to 1, so 2 units are kept.
                            int tmp = (int)((dResultBruthenC * iSize) / (dMax_C * e_modify)) + 1;
                            int iNowCount = 0;
                            // The first tmp units are skipped. For each later unit, every connect
                            // point is detached from the pipe line that ends at it.
                            foreach (IDACUnit unit in _RoomUnit.IDACUnitList)
                            {
                                IDACUnit idac = unit;
                                if (iNowCount < tmp)
                                {
                                    iNowCount++;
                                    continue;
                                }

                                // A line belongs to the point when its tailPoint is the point's
                                // headPoint. The point's match and selection flags are cleared
                                // before the line is deleted.
                                foreach (ConnectPoint cp in idac.connectPointList)
                                {
                                    ConnectPoint tmpPoint = cp;
                                    foreach (ConnectLine line in floor.conLineList)
                                    {
                                        if (line.tailPoint == tmpPoint.headPoint)
                                        {
                                            tmpPoint.isMatch = false;
                                            tmpPoint.isSelected = false;

                                            DrawConnectLines.DeleteConnectLine(line, floor,
                                                View_Common.CurProjectInfo);
                                            //在删除室内机的时候，把连接线的颜色恢复
                                            DrawConnectLines.DeleteConnectedConLine(line.primeHeadPoint,
                                              line.primeTailPoint, floor, View_Common.CurProjectInfo);
                                            // Only the first matching line per point is handled.
                                            // Enumeration of floor.conLineList stops right after
                                            // the deletion.
                                            break;
                                        }
                                    }
                                }
                                iNowCount++;
                            }
                            // Both lists are trimmed from index tmp, so ListViewIDUS must hold at
                            // least iSize entries in the same order as IDACUnitList.
                            _RoomUnit.IDACUnitList.RemoveRange(tmp, iSize - tmp);
                            _RoomUnit.ListViewIDUS.RemoveRange(tmp, iSize - tmp);
                            strMsg = string.Format(Localization.GetShonMsg("28005"), tmp.ToString());
                            // After removal the list is cleared and ReSet raised; the caller is
                            // expected to recommend again for the smaller room.
                            resList.Clear();
                            ReSet = true;
                        }
                    }
                }
                else if (View_Common.CurProjectInfo.HeatingCool == 1)
                {
                    // Heating-only project: same reduction as the cooling case, using heating load
                    // and capacity.
                    if (dResultBruthenH * iSize < dMax_H * e_modify * (iSize - 1))
                    {
                        if (DialogResult.Yes == MessageBox.Show(Localization.GetShonMsg("28004"),
                          Localization.GetShonMsg("28002"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                        {
                            int tmp = (int)((dResultBruthenH * iSize) / (dMax_H * e_modify)) + 1;
                            int iNowCount = 0;
                            foreach (IDACUnit unit in _RoomUnit.IDACUnitList)
                            {
                                IDACUnit idac = unit;
                                if (iNowCount < tmp)
                                {
                                    iNowCount++;
                                    continue;
                                }

                                foreach (ConnectPoint cp in idac.connectPointList)
                                {
                                    ConnectPoint tmpPoint = cp;
                                    foreach (ConnectLine line in floor.conLineList)
                                    {
                                        if (line.tailPoint == tmpPoint.headPoint)
                                        {
                                            tmpPoint.isMatch = false;
                                            tmpPoint.isSelected = false;

                                            DrawConnectLines.DeleteConnectLine(line, floor,
                                                View_Common.CurProjectInfo);
                                            //在删除室内机的时候，把连接线的颜色恢复
                                            DrawConnectLines.DeleteConnectedConLine(line.primeHeadPoint,
                                              line.primeTailPoint, floor, View_Common.CurProjectInfo);
                                            break;
                                        }
                                    }
                                }
                                iNowCount++;
                            }
                            _RoomUnit.IDACUnitList.RemoveRange(tmp, iSize - tmp);
                            _RoomUnit.ListViewIDUS.RemoveRange(tmp, iSize - tmp);
                            strMsg = string.Format(Localization.GetShonMsg("28005"), tmp.ToString());
                            resList.Clear();
                            ReSet = true;
                        }
                    }
                }
                else if (View_Common.CurProjectInfo.HeatingCool == 2)
                {
                    // Under H+H, units are removed only when both the heating and the cooling
                    // figures show a surplus.
                    if (dResultBruthenH * iSize < dMax_H * e_modify * (iSize - 1) &&
                        dResultBruthenC * iSize < dMax_C * e_modify * (iSize - 1))
                    {
                        if (DialogResult.Yes == MessageBox.Show(Localization.GetShonMsg("28004"),
                          Localization.GetShonMsg("28002"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                        {
                            // Keeps the larger of the two keep-counts, so neither mode ends up
                            // short of capacity.
                            int tmp = (int)((dResultBruthenC * iSize) / (dMax_C * e_modify)) + 1;
                            int tmp1 = (int)((dResultBruthenH * iSize) / (dMax_H * e_modify)) + 1;
                            if (tmp1 > tmp)
                            {
                                tmp = tmp1;
                            }

                            int iNowCount = 0;
                            foreach (IDACUnit unit in _RoomUnit.IDACUnitList)
                            {
                                IDACUnit idac = unit;
                                if (iNowCount < tmp)
                                {
                                    iNowCount++;
                                    continue;
                                }

                                foreach (ConnectPoint cp in idac.connectPointList)
                                {
                                    ConnectPoint tmpPoint = cp;
                                    foreach (ConnectLine line in floor.conLineList)
                                    {
                                        if (line.tailPoint == tmpPoint.headPoint)
                                        {
                                            tmpPoint.isMatch = false;
                                            tmpPoint.isSelected = false;

                                            DrawConnectLines.DeleteConnectLine(line, floor,
                                                View_Common.CurProjectInfo);
                                            //在删除室内机的时候，把连接线的颜色恢复
                                            DrawConnectLines.DeleteConnectedConLine(line.primeHeadPoint,
                                              line.primeTailPoint, floor, View_Common.CurProjectInfo);
                                            break;
                                        }
                                    }
                                }
                                iNowCount++;
                            }
                            _RoomUnit.IDACUnitList.RemoveRange(tmp, iSize - tmp);
                            _RoomUnit.ListViewIDUS.RemoveRange(tmp, iSize - tmp);
                            strMsg = string.Format(Localization.GetShonMsg("28005"), tmp.ToString());
                            resList.Clear();
                            ReSet = true;
                        }
                    }
                }

                // Returns the filtered rows, or an empty list when units were removed.
                return resList;
            }
        }

        /// <summary>
        /// 静压新需求
        /// 如果某个室内机推到最后发现没有静压可以推荐
        /// 如果这个室内机在推荐列表中，自动替换为其他型号
        /// 如果这个室内机被用户从推荐表中删除了 直接退出
        /// 如果仅用于CAS系统的传入參数
        /// </summary>
        /// <param name="lstTarget">基础推荐列表</param>
        /// <param name="defaultMin"></param>
        /// <param name="defaultMax"></param>
        /// <param name="dMin"></param>
        /// <param name="dMax"></param>
        /// <returns></returns>
        public List<db5DataSet.idusRow> GetIDACListByStaticPressure(List<db5DataSet.idusRow> lstTarget
            , double defaultMin, double defaultMax, double dMin, double dMax, Resolution group, VALVAFEN.Room.RoomUnit _RoomUnit, 
            VALVAFEN.Room.Floor _Floor, out string strMsg, out bool ReSet)
        {
            // Both outputs are set before any early return.
            strMsg = string.Empty;
            ReSet = false;


            // A unit with no static pressure set skips pressure filtering and gets the input list
            // back unchanged.
            double pre = IN_Unit.StaticPressure;
            if (pre == 0)
            {
                return lstTarget;
            }

            List<db5DataSet.idusRow> idacListRes = new List<db5DataSet.idusRow>();

            // Works on an array copy of the input, so the caller's list is not enumerated while
            // the room's units change further down.
            db5DataSet.idusRow[] idusRes = new db5DataSet.idusRow[lstTarget.Count];
            lstTarget.CopyTo(idusRes);

            char[] spliter = new char[] { '|' };
            try
            {
                //******************查询本机静压可配下的所用室内机型***********************
                //如果是静压应该从新风计算器的表里查 而不应该从风力机负荷表里查
                _IdusPressureData = IdusPressureHelper.GetIdusPressureDataTable(IsNewWind);
                // Only pressure records for the current unit's series are considered. With none,
                // the input list is returned unchanged.
                var idusPressures = _IdusPressureData.FindAll(o => o.IndoorSerialId == IN_Unit.ID);
                if (idusPressures.Count == 0)
                {
                    return lstTarget;
                }
                //*****************************************************************************
                foreach (var idusP in idusPressures)
                {
                    // Item rows are loaded lazily and cached in the field for later records and
                    // later calls.
                    if (_IdusPressureItemData == null)
                    {
                        _IdusPressureItemData = IdusPressureHelper.GetIdusPressureItemDataTable();
                    }

                    // Per-record tracking. dCoolTmp takes the first row's cooling capacity, and
                    // dTmpMin takes the capacity of the first row that passes. iMinIndex records
                    // how many distinct capacities had been seen when that first pass happened.
                    int iMinIndex = -1;
                    double dTmpMin = 0;
                    double dCoolTmp = 0;

                    List<double> lstCoolCap = new List<double>();
                    var powers = _IdusPressureItemData.FindAll(p => p.IdusPressureId == idusP.ID);

                    foreach (db5DataSet.idusRow row in idusRes)
                    {
                        // dCoolTmp is set only while lstCoolCap is still empty, that is, from the
                        // first row of the array.
                        if (lstCoolCap.Count == 0)
                        {
                            dCoolTmp = row.CoolCap;
                        }
                        if (!lstCoolCap.Contains(row.CoolCap))
                        {
                            lstCoolCap.Add(row.CoolCap);
                        }

                        // A model name of "-" falls back to the row's NameCN before being matched
                        // against the pressure items.
                        string selectIdusName = row.Name.Trim();
                        if (selectIdusName == "-")
                        {
                            selectIdusName = row.NameCN.Trim();
                        }

                        // A bracketed suffix is cut from the last '('; "AB-CD-E(X1)" becomes
                        // "AB-CD-E".
                        if (selectIdusName.Split(new char[] { '(' }).Count() > 1)
                        {
                            int index = selectIdusName.LastIndexOf('(');
                            selectIdusName = selectIdusName.Substring(0, index);
                        }

                        // With two or more '-', the last segment is cut; "AB-CD-E" becomes
                        // "AB-CD". A name with a single '-' is kept as it is.
                        if (selectIdusName.Split(new char[] { '-' }).Count() > 2)
                        {
                            int index = selectIdusName.LastIndexOf('-');
                            selectIdusName = selectIdusName.Substring(0, index);
                        }

                        foreach (var power in powers)
                        {
                            // Compares the item's model with the trimmed, shortened row name
                            // through Utiltity.Matches.
                            if (Utiltity.Matches(power.Model.Trim(), selectIdusName.Trim()))
                            {
                                bool isInsert = false;
                                //以型号为基准
                                double dTmp = power.DefaultPressure - pre;
                                // The row passes when DefaultPressure minus the unit's pressure
                                // lies in [defaultMin, defaultMax]. With pressure 50,
                                // DefaultPressure 70 and the range 0–30, the difference 20 passes.
                                if (dTmp >= defaultMin && dTmp <= defaultMax)
                                {
                                    isInsert = true;
                                }
                                else
                                {
                                    //以库中的取值来决定能否插入
                                    if (power.Pressure_Optional.Contains('~'))
                                    {
                                        // The "low~high" form is tested against the unit's
                                        // pressure itself, not a difference. "30~80" accepts a
                                        // pressure of 50. Any form other than exactly two parts is
                                        // rejected.
                                        string[] tmp = power.Pressure_Optional.Split(new char[] { '~' }, StringSplitOptions.RemoveEmptyEntries);
                                        if (tmp.Length == 2)
                                        {
                                            if (pre >= Utiltity.ConvertDouble(tmp[0]) &&
                                                pre <= Utiltity.ConvertDouble(tmp[1]))
                                            {
                                                isInsert = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The '|' form lists selectable pressures, and any option
                                        // minus the unit's pressure inside [dMin, dMax] passes.
                                        // "50|100" with pressure 50 and the range 0–60 passes on
                                        // the first option.
                                        string[] tmp = power.Pressure_Optional.Split(spliter);
                                        foreach (string iTmp in tmp)
                                        {
                                            double ddTmp = Utiltity.ConvertDouble(iTmp) - pre;
                                            if (ddTmp >= dMin && ddTmp <= dMax)
                                            {
                                                isInsert = true;
                                                break;
                                            }
                                        }
                                    }
                                }

                                if (isInsert)
                                {
                                    // An item with both capacity bounds at 0 has no capacity
                                    // limit, so a pressure match alone adds the row. The break
                                    // stops checking further items for this row.
                                    if (power.CapacityMax == 0 && power.CapacityMin == 0)
                                    {
                                        idacListRes.Add(row);
                                        //找出同系列中最低可配制冷量
                                        if (iMinIndex == -1)
                                        {
                                            // Marks the first row that passes. An iMinIndex above
                                            // 2 means at least two smaller distinct capacities
                                            // came earlier in the list without passing, which
                                            // starts the series replacement below. For example,
                                            // capacities 2.2, 2.8 and 3.6 where only 3.6 passes
                                            // give iMinIndex 3.
                                            iMinIndex = lstCoolCap.Count;
                                            dTmpMin = row.CoolCap;
                                        }
                                        break;
                                    }

                                    // Bounded items compare ten times the cooling capacity; a
                                    // CoolCap of 5.6 is tested as 56 against [CapacityMin,
                                    // CapacityMax].
                                    if (row.CoolCap * 10 <= power.CapacityMax && row.CoolCap * 10 >= power.CapacityMin)
                                    {
                                        idacListRes.Add(row);
                                        //找出同系列中最低可配制冷量
                                        if (iMinIndex == -1)
                                        {
                                            iMinIndex = lstCoolCap.Count;
                                            dTmpMin = row.CoolCap;
                                        }
                                        break;
                                    }


                                }
                            }
                        }
                    }

                    //如果有数据说明之前循环有通过的 一定是靠前的系列型号在新风计算负荷中可推荐 于是大于推荐列表循环数则说明不可配需要从新找个
                    if (iMinIndex > 2)
                    {
                        //如果是静压取库中能配置的静压 如果是新风：用表里面写死的静压
                        //当静压为100的时候，取库中能配置的静压 此时索引为根室内机型号匹配的相就的行，不是单个的型号 因为一个型号可以对应多个相就
                        if (!IsNewWind)
                        {
                            // Set to the id of a replacement series. It stays -1 when no other
                            // series can serve the smaller capacities.
                            int iSubSerialId = -1;
                            //本机型不可配需要从新找个 优先从同品类中选择
                            //获取同设定静压下的系列数据
                            var idusPressureIds = _IdusPressureData.FindAll(o => o.IndoorSerialId != IN_Unit.ID);
                            // Scans pressure records of other series, looking for one that accepts
                            // this pressure at capacities below the first passing row.
                            foreach (var idusPressure in idusPressureIds)
                            {
                                bool bFlag = false;
                                if (_IdusPressureItemData == null)
                                {
                                    _IdusPressureItemData = IdusPressureHelper.GetIdusPressureItemDataTable();
                                }
                                var powerRows = _IdusPressureItemData.FindAll(p => p.IdusPressureId == idusPressure.ID);
                                foreach (var idPower in powerRows)
                                {
                                    // A bounded item is skipped unless ten times dTmpMin or ten
                                    // times dCoolTmp lies within its bounds. Unbounded items go
                                    // straight to the pressure test.
                                    if (idPower.CapacityMax != 0 || idPower.CapacityMin != 0)
                                    {
                                        if (dTmpMin * 10 <= idPower.CapacityMax && dTmpMin * 10 >= idPower.CapacityMin)
                                        { }
                                        else
                                        {
                                            if (dCoolTmp * 10 <= idPower.CapacityMax && dCoolTmp * 10 >= idPower.CapacityMin)
                                            { }
                                            else
                                            {
                                                continue;
                                            }
                                        }
                                    }

                                    // Same three-way pressure test as above: default pressure
                                    // difference, then "low~high" range, then '|' options.
                                    double dTmp = idPower.DefaultPressure - pre;
                                    if (dTmp >= defaultMin && dTmp <= defaultMax)
                                    {
                                        bFlag = true;
                                        break;
                                    }
                                    else
                                    {
                                        //以库中的取值来决定能否插入
                                        if (idPower.Pressure_Optional.Contains('~'))
                                        {
                                            string[] tmp = idPower.Pressure_Optional.Split(new char[] { '~' }, StringSplitOptions.RemoveEmptyEntries);
                                            if (tmp.Length == 2)
                                            {
                                                if (pre >= Utiltity.ConvertDouble(tmp[0]) &&
                                                    pre <= Utiltity.ConvertDouble(tmp[1]))
                                                {
                                                    bFlag = true;
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            string[] tmp = idPower.Pressure_Optional.Split(spliter);
                                            foreach (string iTmp in tmp)
                                            {
                                                double ddTmp = Utiltity.ConvertDouble(iTmp) - pre;
                                                if (ddTmp >= dMin && ddTmp <= dMax)
                                                {
                                                    bFlag = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }

                                if (bFlag)
                                {
                                    if (_indoorSerialData == null)
                                    {
                                        _indoorSerialData = IndoorSerialManager.GetIndoorSerial();
                                    }
                                    // Finds the series row by id through a DataTable filter
                                    // expression, for example "ID = 12".
                                    var indoorSerialRow = _indoorSerialData.Select(string.Format("ID = {0}", idusPressure.IndoorSerialId));
                                    if (indoorSerialRow.Length > 0)
                                    {
                                        string strVolFrequency = ObjectExtensions.ToNumber(View_Common.CurProjectInfo.Frequency);
                                        short shIsHeatPump = (short)View_Common.CurProjectInfo.IsHeatPump;
                                        List<db5DataSet.idusRow> listRowIdus = IDUSHelper.GetIDUSRowByRClassAndSeries(View_Common.CurProjectInfo.IsChina,
                                                                                                        shIsHeatPump,
                                                                                                        indoorSerialRow[0]["Serial"].ToString().Trim(),
                                                                                                        View_Common.CurProjectInfo.RClass,
                                                                                                        Utiltity.ConvertDouble(strVolFrequency));
                                        foreach (db5DataSet.idusRow row in listRowIdus)
                                        {
                                            // The series qualifies when one of its catalogue rows
                                            // has a cooling capacity from the first row's value up
                                            // to, but not including, the first passing capacity.
                                            if (row.CoolCap >= dCoolTmp && dTmpMin > row.CoolCap)
                                            {
                                                iSubSerialId = idusPressure.IndoorSerialId;
                                                break;
                                            }
                                        }
                                    }
                                    // The scan ends at the first pressure-compatible series even
                                    // when none of its rows meets the capacity condition, in which
                                    // case iSubSerialId stays -1.
                                    break;
                                }
                            }

                            if (iSubSerialId > 0)
                            {
                                if (_indoorSerialData == null)
                                {
                                    _indoorSerialData = IndoorSerialManager.GetIndoorSerial();
                                }
                                var indoorSerialRow = _indoorSerialData.Select(string.Format("ID = {0}", iSubSerialId));
                                if (indoorSerialRow.Length > 0)
                                {
                                    //如果室内机型号不变，则不更新内容
                                    if (IN_Unit.SubSerial.Trim() == indoorSerialRow[0]["SubSerial"].ToString().Trim())
                                    {
                                        // Replacing a series with the same SubSerial would change
                                        // nothing. Message 28010 is set and an empty list returned
                                        // at once.
                                        strMsg = Localization.GetShonMsg("28010");
                                        return new List<db5DataSet.idusRow>();
                                    }
                                    // Every unit in the room is removed before one unit of the
                                    // replacement SubSerial is placed; ReSet follows only when
                                    // that placement succeeds.
                                    RemoveRoomIDACUnits(_RoomUnit, _Floor);
                                    if (DrawACUtil.GetIndoorSortVirtual(View_Common.CurProjectInfo, _Floor, group, indoorSerialRow[0]["SubSerial"].ToString().Trim(), new Point(0, 0), _RoomUnit))
                                    {
                                        strMsg = Localization.GetShonMsg("28008");
                                        ReSet = true;
                                    }
                                    DrawRoomUnit.NewDrawRoom(_RoomUnit, "");
                                }
                            }
                        }
                    }
                }

                //*************** 如果推荐到最后 一个也没有显示 给出提示且后续不处理**********************
                if (idacListRes.Count == 0)
                {
                    // No row passed any pressure record, so a replacement is sought without any
                    // capacity condition.
                    strMsg = Localization.GetShonMsg("28006"); //当您选择的室内机最大数量进行静压替换时，将替换为：
                    if (!IsNewWind)
                    {
                        int iSubSerialId = -1;
                        //本机型不可配需要从新找个 优先从配置表中选择
                        _IdusPressureData = IdusPressureHelper.GetIdusPressureDataTable(IsNewWind);
                        // Scans every pressure record, including those for the current series, and
                        // takes the first whose items accept the pressure.
                        foreach (var idusPressure in _IdusPressureData)
                        {
                            bool bFlag = false;
                            if (_IdusPressureItemData == null)
                            {
                                _IdusPressureItemData = IdusPressureHelper.GetIdusPressureItemDataTable();
                            }
                            var powerRows = _IdusPressureItemData.FindAll(p => p.IdusPressureId == idusPressure.ID);
                            foreach (var idPower in powerRows)
                            {
                                double dTmp = idPower.DefaultPressure - pre;
                                if (dTmp >= defaultMin && dTmp <= defaultMax)
                                {
                                    bFlag = true;
                                    break;
                                }

                                //以库中的取值来决定能否插入
                                if (idPower.Pressure_Optional.Contains('~'))
                                {
                                    string[] tmp = idPower.Pressure_Optional.Split(new char[] { '~' }, StringSplitOptions.RemoveEmptyEntries);
                                    if (tmp.Length == 2)
                                    {
                                        if (pre >= Utiltity.ConvertDouble(tmp[0]) &&
                                            pre <= Utiltity.ConvertDouble(tmp[1]))
                                        {
                                            bFlag = true;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    string[] tmp = idPower.Pressure_Optional.Split(spliter);
                                    foreach (string iTmp in tmp)
                                    {
                                        double ddTmp = Utiltity.ConvertDouble(iTmp) - pre;
                                        if (ddTmp >= dMin && ddTmp <= dMax)
                                        {
                                            bFlag = true;
                                            break;
                                        }
                                    }
                                }

                            }

                            if (bFlag)
                            {
                                iSubSerialId = idusPressure.IndoorSerialId;
                                break;
                            }
                        }

                        // As above, the replacement goes ahead only when its SubSerial differs
                        // from the current one. If it does not, message 28010 overwrites the
                        // earlier message and an empty list is returned.
                        if (iSubSerialId > 0)
                        {
                            if (_indoorSerialData == null)
                            {
                                _indoorSerialData = IndoorSerialManager.GetIndoorSerial();
                            }
                            var indoorSerialRow = _indoorSerialData.Select(string.Format("ID = {0}", iSubSerialId));
                            if (indoorSerialRow.Length > 0)
                            {
                                //如果室内机型号不变，则不更新内容
                                if (IN_Unit.SubSerial.Trim() == indoorSerialRow[0]["SubSerial"].ToString().Trim())
                                {
                                    strMsg = Localization.GetShonMsg("28010");
                                    return new List<db5DataSet.idusRow>();
                                }
                                RemoveRoomIDACUnits(_RoomUnit, _Floor);
                                if (DrawACUtil.GetIndoorSortVirtual(View_Common.CurProjectInfo, _Floor, group, indoorSerialRow[0]["SubSerial"].ToString().Trim(), new Point(0, 0), _RoomUnit))
                                {
                                    strMsg = Localization.GetShonMsg("28008");
                                    ReSet = true;
                                }
                                DrawRoomUnit.NewDrawRoom(_RoomUnit, "");
                            }
                        }
                    }
                    else
                    {
                        // New-wind units get no replacement; message 28010 is set and an empty
                        // list returned.
                        strMsg = Localization.GetShonMsg("28010");
                        return new List<db5DataSet.idusRow>();
                    }
                }
            }
            catch (Exception er)
            {
                throw er;
            }

            // Rows that passed, in the order of the input copy. When a replacement already ran,
            // this list still reflects the old series.
            return idacListRes;
        }

        /// <summary>
        /// 去掉房间里的全部室内机，连同各自的连接点和连接管
        /// </summary>
        private static void RemoveRoomIDACUnits(RoomUnit room, Floor floor)
        {
            // Iterates over a copy because both room lists are cleared before the unit's connect
            // points and lines are removed.
            List<IDACUnit> oldUnits = room.IDACUnitList.ToList();
            room.IDACUnitList.Clear();
            room.ListViewIDUS.Clear();
            bool isDel = false;
            foreach (IDACUnit oldUnit in oldUnits)
            {
                // isDel is shared across all calls and its value is not read afterwards.
                DrawConnectLines.DeleteIDACRelatedConnectPoints(View_Common.CurProjectInfo, floor, oldUnit, ref isDel);
                DrawConnectLines.RemoveIDACConnectLine(oldUnit, floor, View_Common.CurProjectInfo);
            }
            // The static flag is set once, after all units have been detached.
            DrawConnectLines.isGetConLineAgain = true;
        }

        /// <summary>
        /// Filters rows by airflow for new-wind units. It then may offer to add units when none is
        /// large enough, or to remove units when fewer would do, asking the user each time.
        /// </summary>
        public List<db5DataSet.idusRow> GetNewWindloadListByWindVol(Floor floor, List<db5DataSet.idusRow> lstTarget
            , Resolution group, VALVAFEN.Room.RoomUnit _RoomUnit,out string strMsg, out bool ReSet)
        {


            ReSet = false;

            List<db5DataSet.idusRow> idacListRes = new List<db5DataSet.idusRow>();

            // Works on an array copy so the input list is not enumerated while the room's units
            // change.
            db5DataSet.idusRow[] idusRes = new db5DataSet.idusRow[lstTarget.Count];
            lstTarget.CopyTo(idusRes);
            //****************************************
            strMsg = string.Empty;
            double wTmp = 0;
            double wTmpRoom = 0;
            // Per-unit airflow need: the room's wind load (area-based or not) divided by
            // ListViewIDUS.Count.
            if (_RoomUnit.IsRoomArea)
            {
                wTmpRoom = _RoomUnit.AreaBurthen_Wind / _RoomUnit.ListViewIDUS.Count;
            }
            else
            {
                wTmpRoom = _RoomUnit.WindBurthen / _RoomUnit.ListViewIDUS.Count;
            }
            // Tracks the largest WindVol and keeps rows within −5% to +15% of the need. A need of
            // 500 accepts volumes from 475 to 575.
            foreach (db5DataSet.idusRow row in idusRes)
            {
                if (Utiltity.ConvertDouble(row.WindVol) > wTmp)
                {
                    wTmp = Utiltity.ConvertDouble(row.WindVol);
                }


                if (wTmpRoom * 0.95 <= Utiltity.ConvertDouble(row.WindVol) && Utiltity.ConvertDouble(row.WindVol) <= wTmpRoom * 1.15)
                {
                    idacListRes.Add(row);
                }
            }
            if (idacListRes.Count == 0)
            {
                // Units are offered only when even the largest airflow falls below the per-unit
                // need.
                if (wTmp < wTmpRoom)
                {
                    int tmp = 0;
                    // A need of 600 per unit over 2 units with a largest volume of 500 gives 1200
                    // / 500 = 2.4, truncated to 2. Then 2 − 2 + 1 = 1 unit to add.
                    double tmpC = (wTmpRoom * _RoomUnit.IDACUnitList.Count) / wTmp;
                    tmp = (int)tmpC;

                    tmp = tmp - _RoomUnit.IDACUnitList.Count + 1;
                    if (tmp > 0)
                    {
                        if (DialogResult.Yes == MessageBox.Show(string.Format(Localization.GetShonMsg("28001"), tmp.ToString()),
                            Localization.GetShonMsg("28002"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                        {
                            for (int i = 0; i < tmp; i++)
                            {
                                if (DrawACUtil.GetIndoorSortVirtual(View_Common.CurProjectInfo, floor, group, IN_Unit.SubSerial, new Point(0, 0), _RoomUnit))
                                {
                                    ReSet = true;
                                }
                            }
                            DrawRoomUnit.NewDrawRoom(_RoomUnit, "");
                        }
                    }
                }
            }

            // Runs whether or not matches were found, and uses the unit count after any additions
            // above.
            int iSize = _RoomUnit.IDACUnitList.Count;
            // True when iSize − 1 units of the largest volume already exceed the total need. The
            // keep-count is the total need divided by the largest volume, truncated, plus one.
            if (wTmpRoom * iSize < wTmp * (iSize - 1))
            {
                if (DialogResult.Yes == MessageBox.Show(Localization.GetShonMsg("28004"),
                  Localization.GetShonMsg("28002"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    int tmp = (int)((wTmpRoom * iSize) / wTmp) + 1;
                    int iNowCount = 0;
                    foreach (IDACUnit unit in _RoomUnit.IDACUnitList)
                    {
                        IDACUnit idac = unit;
                        if (iNowCount < tmp)
                        {
                            iNowCount++;
                            continue;
                        }

                        foreach (ConnectPoint cp in idac.connectPointList)
                        {
                            ConnectPoint tmpPoint = cp;
                            foreach (ConnectLine line in floor.conLineList)
                            {
                                if (line.tailPoint == tmpPoint.headPoint)
                                {
                                    tmpPoint.isMatch = false;
                                    tmpPoint.isSelected = false;

                                    DrawConnectLines.DeleteConnectLine(line, floor,
                                      View_Common.CurProjectInfo);
                                    //在删除室内机的时候，把连接线的颜色恢复
                                    DrawConnectLines.DeleteConnectedConLine(line.primeHeadPoint,
                                      line.primeTailPoint, floor, View_Common.CurProjectInfo);
                                    break;
                                }
                            }
                        }
                        iNowCount++;
                    }
                    // Trims both room lists from index tmp, so ListViewIDUS must have at least
                    // iSize entries in the same order as IDACUnitList.
                    _RoomUnit.IDACUnitList.RemoveRange(tmp, iSize - tmp);
                    _RoomUnit.ListViewIDUS.RemoveRange(tmp, iSize - tmp);
                    strMsg = string.Format(Localization.GetShonMsg("28005"), tmp.ToString());
                    idacListRes.Clear();
                    ReSet = true;
                }
            }
            // Appends message 28010 to any earlier message, so a removal message and the no-result
            // message can appear together.
            if (idacListRes.Count == 0)
            {
                strMsg = strMsg + Localization.GetShonMsg("28010");
            }
            return idacListRes;
        }

        /// <summary>
        /// Filters rows by airflow for the room that holds the given unit. It returns null rather
        /// than an empty list when nothing passes.
        /// </summary>
        public List<db5DataSet.idusRow> GetNewWindloadList(View_IDUS idus, List<db5DataSet.idusRow> result)
        {
            RoomUnit room = View_Common.GetRoomUnitByIdus(idus.IN_Unit);
            //Thermal Modify
            double e_modify = GetEnvironmentTempModify(idus);

            // Required airflow is area times WindBurthen times the correction factor, which is
            // always 1 in this overload.
            double roomNewWind = room.Area * room.WindBurthen * e_modify;

            // Keeps rows whose airflow exceeds the need by less than 10%, with no lower bound. A
            // need of 1000 accepts 1050 and also 500, but rejects 1100.
            var resList = result.FindAll(p => (Utiltity.ConvertDouble(p.WindVol) - roomNewWind) / roomNewWind < 0.1).ToList();


            if (resList == null || resList.Count <= 0)
            {
                // Callers must check for null here, since FindAll itself returns an empty list.
                return null;
            }
            else
            {
                return resList;
            }
        }
        #endregion
        /// <summary>
        /// Returns the first view, in ListViewIDUS order, whose unit reports the point as selected;
        /// null when none does.
        /// </summary>
        public static View_IDUS GetViewIDUSByRoom(RoomUnit unit, Point p)
        {
            foreach (View_IDUS i in unit.ListViewIDUS)
            {
                if (i.IN_Unit.IsChoose(p.X, p.Y))
                    return i;
            }

            return null;
        }
        /// <summary>
        /// Concatenates each room's views in AllRoomUnit order. The list is new, but the views in
        /// it are the rooms' own objects.
        /// </summary>
        public static List<View_IDUS> GetAllIdus(Floor floor)
        {
            List<View_IDUS> result = new List<View_IDUS>();
            List<RoomUnit> roomUnits = floor.AllRoomUnit;
            foreach (RoomUnit _RoomUnit in roomUnits)
            {
                result.AddRange(_RoomUnit.ListViewIDUS);
            }

            return result;
        }
        #region ICloneable 成员

        /// <summary>
        /// Shallow copy: the clone shares the unit, the selected-model tables, the controller list
        /// and the cached tables with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion

        /// <summary>
        /// Built on the first call to HeavyWindUnit and shared by all instances afterwards.
        /// </summary>
        private static Dictionary<string, string[]> dicHeavy = null;
        public static Dictionary<string, string[]> HeavyWindUnit()
        {
            // Each key maps to a two-element array of model names. The same dictionary object is
            // returned every time, so changes made by a caller are visible to all later callers.
            if (dicHeavy == null)
            {
                dicHeavy = new Dictionary<string, string[]>();
                dicHeavy.Add("VALVAFEN-NX280P/A(X3.0)", new string[] { "VALVAFEN-280WM/A", "VALVAFEN-280WM/B" });
                dicHeavy.Add("VALVAFEN-NX450P/A(X4.0)", new string[] { "VALVAFEN-450WM/A", "VALVAFEN-450WM/B" });
                dicHeavy.Add("VALVAFEN-NX560P/A(X5.0)", new string[] { "VALVAFEN-560WM/A", "VALVAFEN-900WM/B" });
                dicHeavy.Add("VALVAFEN-NX560P/A(X6.0)", new string[] { "VALVAFEN-560WM/A", "VALVAFEN-900WM/B" });
            }
            return dicHeavy;
        }

        /// <summary>
        /// Exact, case-sensitive match of the full name against the dictionary keys.
        /// </summary>
        public static bool IsHeavyWindUnit(string unitName)
        {
            if (HeavyWindUnit().ContainsKey(unitName))
            {
                return true;
            }
            return false;
        }
    }
}
