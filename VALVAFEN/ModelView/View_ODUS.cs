/*
 * Holds the view state for one outdoor unit during system selection. It wraps an ODACUnit together
 * with its selected model table, image table, branch list, component names, and load, PI,
 * correction and capacity values that other code sets and reads. Behavior lives mainly in the
 * SelectedModelItem setter, which copies the chosen model name into the wrapped unit, and in
 * methods that read the static View_Common project and floor state to list candidate outdoor
 * models or sum indoor capacity. The three-argument constructor writes that static project state,
 * so GetList depends on it or other code having set it first.
 */
using System;
using System.Collections.Generic;
using VALVAFEN.ACSystem;
using AlteVan;

namespace VALVAFEN.ModelView
{
    /// <summary>
    /// Serializing an instance also serializes the referenced ODACUnit, tables and lists, so those
    /// types must be serializable too.
    /// </summary>
    [Serializable]
    public class View_ODUS : ICloneable
    {
        #region 成员

        VALVAFEN.ACSystem.ODACUnit outUnit;

        private double capacityPercent;

        /// <summary>
        /// Starts as an empty table rather than null, but the setter accepts any value, including
        /// null.
        /// </summary>
        db5DataSet.odusDataTable _lstImgItems = new db5DataSet.odusDataTable();

        List<BranchUnit> _lstBranchOfOdus = new List<BranchUnit>();


        #endregion

        #region 构造

        /// <summary>
        /// Leaves OUT_Unit and Components null, so callers must set both before any code that reads
        /// them.
        /// </summary>
        public View_ODUS()
        {
            // no code
        } // end constructor

        public View_ODUS(VALVAFEN.ACSystem.ODACUnit unit)
        {
            OUT_Unit = unit;
            Components = new List<string>();
        }

        public View_ODUS(VALVAFEN.ACSystem.ODACUnit unit, Project.ProjectInfo project, Room.Floor floor)
        {
            OUT_Unit = unit;
            // Replaces the static current project for all code that reads View_Common, not just
            // this instance.
            View_Common.CurProjectInfo = project;
            Components = new List<string>();
            // Dereferences both arguments, so a null unit or floor throws here, after the static
            // project has already been replaced.
            OUT_Unit.FloorId = floor.FloorId;
        }

        #endregion

        #region 属性

        /// <summary>
        /// 获取或设置外机单元信息
        /// </summary>
        public VALVAFEN.ACSystem.ODACUnit OUT_Unit
        {
            get
            {
                return outUnit;
            }
            set
            {
                outUnit = value;
            }
        }

        /// <summary>
        /// 外机图标表格
        /// </summary>
        public db5DataSet.odusDataTable ImgItemsList
        {
            get
            {
                return _lstImgItems;
            }
            set
            {
                _lstImgItems = value;
            }
        }
        public List<BranchUnit> BranchsOfOdus
        {
            get
            {
                return _lstBranchOfOdus;
            }
            set
            {
                _lstBranchOfOdus = value;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 克隆本类
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // A shallow copy: the doubles, flags and string are copied, but the clone shares the
            // same ODACUnit, tables and lists with the original, so changing one of those through
            // the clone also changes the original.
            return this.MemberwiseClone();
        }
        private bool _IsHandChoose = false;
        public bool IsHandChoose
        {
            get
            {
                return _IsHandChoose;
            }
            set
            {
                _IsHandChoose = value;
            }
        }

        private bool istrue = false;

        public bool IsTrue
        {
            get { return istrue; }
            set { istrue = value; }
        }


        #endregion
        /// <summary>
        /// 实际负载制冷
        /// </summary>
        double actualBurthen;

        public double ActualBurthen
        {
            get { return actualBurthen; }
            set { actualBurthen = value; }
        }

        /// <summary>
        /// 实际负载制热
        /// </summary>
        double actualBurthenH;

        public double ActualBurthenH
        {
            get { return actualBurthenH; }
            set { actualBurthenH = value; }
        }
        /// <summary>
        /// 实际PI(制热)
        /// </summary>
        double actualPI_H;

        public double ActualPI_H
        {
            get { return actualPI_H; }
            set { actualPI_H = value; }
        }

        /// <summary>
        /// 实际PI
        /// </summary>
        double actualPI;

        public double ActualPI
        {
            get { return actualPI; }
            set { actualPI = value; }
        }



        /// <summary>
        /// 系统DIY名称 
        /// </summary>
        string systemDIYName;

        public string strSystemDIYName
        {
            get { return systemDIYName; }
            set { systemDIYName = value; }
        }

        /// <summary>
        /// Reading this property has no side effect; only assigning it updates OUT_Unit.Model.
        /// </summary>
        db5DataSet.odusDataTable selectedModelItem = new db5DataSet.odusDataTable();

        public db5DataSet.odusDataTable SelectedModelItem
        {
            get
            {
                return selectedModelItem;
            }
            set
            {
                selectedModelItem = value;

                // With zero rows the unit's model name stays as it was. A null table or a null
                // OUT_Unit throws.
                if (this.selectedModelItem.Rows.Count > 0)
                    OUT_Unit.Model = this.selectedModelItem.Rows[0]["NameCustomer"].ToString();
            }
        }

        #region 修正系数
        /// <summary>
        ///  配管修正
        /// </summary>
        double branchLength;

        public double BranchLength
        {
            get { return branchLength; }
            set { branchLength = value; }
        }

        /// <summary>
        /// 压损修正
        /// </summary>
        double pressureModify;

        public double odusPressure
        {
            get { return pressureModify; }
            set { pressureModify = value; }
        }

        /// <summary>
        /// 曲线
        /// </summary>
        int curveNum;

        public int CurveNum
        {
            get { return curveNum; }
            set { curveNum = value; }
        }
        #endregion

        #region 结果计算
        /// <summary>
        /// 结果：负载率
        /// </summary>
        double resultBurthen;

        public double ReusltBurthen
        {
            get { return resultBurthen; }
            set { resultBurthen = value; }
        }

        #endregion
        /// <summary>
        /// 选型界面中使用,时不是根据真实数据计算的
        /// </summary>
        public double CapacityPercent
        {
            get
            {
                return capacityPercent;
            }
            set
            {
                capacityPercent = value;
            }
        }
        /// <summary>
        /// 根据容量匹配获取到的容量百分比－带上系数(只用于制冷)
        /// </summary>
        public double CurCapacityPercent
        {
            get { return curCapacityPercent; }
            set { curCapacityPercent = value; }
        }

        double curCapacityPercent;

        /// <summary>
        /// 根据容量匹配获取到的容量百分比－带上系数(只用于制热)
        /// </summary>
        public double CurCapacityPercent_H
        {
            get { return curCapacityPercentH; }
            set { curCapacityPercentH = value; }
        }

        double curCapacityPercentH;

        #region 获取可选择的外机
        public object GetList()
        {
            short _IsHeatPump = (short)View_Common.CurProjectInfo.IsHeatPump;
            // The frequency text is passed through RemoveNotNumber before conversion, so only its
            // numeric content reaches the helper.
            double frequency = VALVAFEN.Common.Utiltity.ConvertDouble(Common.Utiltity.RemoveNotNumber(View_Common.CurProjectInfo.Frequency));

            // The floor stores an outdoor id, and the helper turns it into the series name that
            // the model lookup expects.
            string odusSeries = AlteVan.OutdoorHelper.GetOdusSeriesByOutdoorId(View_Common.CurrentFloor.OdusSeries);

            return AlteVan.ODUSHelper.GetList(View_Common.CurProjectInfo.IsChina, odusSeries, frequency, _IsHeatPump);
        }

        #endregion

        #region 获取IDU总制冷量
        /// <summary>
        /// 获取当前楼层所有IDU的总容量
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public double GetAllIDUSCapByFloor(View_ODUS odus, Room.Floor floor)
        {
            double _totalCap = 0;
            // A HeatingCool value of 0 selects cooling capacity; any other value selects heating
            // capacity.
            bool _IsCool = View_Common.CurProjectInfo.HeatingCool == 0;
            switch (View_Common.GetUnitContainTypeByFloor(floor))
            {
                // Floors with no units, or with only CAU or HEX units, add nothing and produce 0.
                case IxdaRa.EUnitContainType.None:
                    return 0;
                case IxdaRa.EUnitContainType.IDUS:
                    foreach (Room.RoomUnit roomUnit in floor.AllRoomUnit)
                    {
                        foreach (View_IDUS view_Idus in roomUnit.ListViewIDUS)
                        {
                            db5DataSet.idusRow inDb = view_Idus.GetSelectModelItem();
                            // Indoor units with no selected model are skipped instead of failing.
                            // For example, two selected units with cooling capacities of 2.8 and
                            // 3.6 plus one unselected unit give 6.4 in cooling mode.
                            if (inDb == null) continue;
                            if (_IsCool)
                                _totalCap += inDb.CoolCap;
                            else
                                _totalCap += inDb.HeatCap;
                        }
                    }
                    break;
                case IxdaRa.EUnitContainType.CAU:
                    break;
                case IxdaRa.EUnitContainType.HEX:
                    break;
            }
            return _totalCap;
        }

        #endregion

        #region 获取使用率
        /// <summary>
        /// 获取使用率
        /// </summary>
        /// <param name="odus"></param>
        /// <returns></returns>
        public double GetUsedPercent(View_ODUS odus)
        {
            return 1;
        }
        #endregion

        #region 获取外机缓水槽总体积
        /// <summary>
        /// 获取外机缓水槽总体积
        /// </summary>
        /// <returns></returns>
        public double GetODUSTotalVol(View_ODUS odus)
        {
            return 0;
        }

        #endregion

        #region 判断室内机室外机是否匹配(只要双方列表有一个匹配就返回true)
        /// <summary>
        /// 判断室内机室外机是否匹配(只要双方列表有一个匹配就返回true)
        /// </summary>
        /// <param name="odus"></param>
        /// <returns></returns>
        public bool MatchODUSAndIDUSList(View_ODUS odus)
        {

            return false;
        }
        #endregion

        #region 组件列表

        /// <summary>
        /// Null after the parameterless constructor; the other two constructors start it as an
        /// empty list.
        /// </summary>
        private List<string> components;

        public List<string> Components
        {
            get
            {
                return components;
            }
            set
            {
                components = value;
            }
        }

        #endregion

        #region 取得原机修正
        public static int GetModifySortIdByOdus(string sericsName, string modelName)
        {
            // Static, so it can be called without a View_ODUS instance; it returns whatever sort
            // id the helper finds for the series and model pair.
            return AlteVan.ModityIdHelper.GetSortId(sericsName, modelName);
        }
        #endregion

        #region 取得原机修正（制冷制热）
        internal static double GetModifyCap(int sortId, double inDB, double outDB, double i_prcent, int type)
        {
          // Forwards all five arguments unchanged and returns the helper's capacity; it is
          // internal, so only this assembly can call it.
          return   AlteVan.OdusModifyHelper.GetCapByParam(sortId, inDB, outDB, i_prcent, type);
        } 
        #endregion


        /// <summary>
        /// 恢复到初始状态
        /// </summary>
        /// <param name="delOdac"></param>
        internal static void ResetOdus(VALVAFEN.ACSystem.ODACUnit delOdac)
        {
            // Only the image file name is reset; every other field of the unit keeps its value,
            // and a null unit throws.
            delOdac.ImgFileName = "odus.png";
        }
    }
}
