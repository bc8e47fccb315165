/*
 * Holds the static "current" project, home work and floor, and answers lookups and totals against
 * them. Helpers walk the project's floors, their room units and the indoor-unit views in each
 * room. They find containing rooms or floors, count wind and non-wind units, and sum cooling or
 * heating capacity, breaker values and loads from the selected model rows. GetACAttibute builds a
 * two-column Name/Value table for an indoor or outdoor model. It uses IsMetric and GetSplitValue
 * to choose localized names and converted values. Most members dereference CurProjectInfo
 * directly, so it must be set before they are called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VALVAFEN.Common;
using GarsaLin.Common;

namespace VALVAFEN.ModelView
{
    /// <summary>
    /// A plain serializable data holder for a controller entry; it has no behaviour beyond its
    /// auto-properties.
    /// </summary>
    [Serializable()]
    public class IdacController
    {
        public IdacController() { }
        /// <summary>
        /// 控制器名称
        /// </summary>
        public string ControllerName { get; set; }

        /// <summary>
        /// 控制器数量
        /// </summary>
        public int Quantity { get; set; }

        /// <summary>
        /// 控制器类型
        /// </summary>
        public int ControllerType { get; set; }

        /// <summary>
        /// 是否使标准控制器
        /// </summary>
        public bool IsStandard { get; set; }
    }

    /// <summary>
    /// All members are static; the instance constructor adds nothing, and the static properties are
    /// the state shared by every method below.
    /// </summary>
    public class View_Common
    {
        public View_Common() { }

        /// <summary>
        /// 当前工作
        /// </summary>
        public static VALVAFEN.Project.HomeWork CurHomeWork { get; set; }

        /// <summary>
        /// 当前工程
        /// </summary>
        public static VALVAFEN.Project.ProjectInfo CurProjectInfo { get; set; }

        /// <summary>
        /// 当前显示的楼层
        /// </summary>
        public static VALVAFEN.Room.Floor CurrentFloor { get; set; }

        /// <summary>
        /// 获取当前项目的所有楼层
        /// </summary>
        /// <returns></returns>
        public static List<VALVAFEN.Room.Floor> GetAllFloor()
        {
            // Only this method checks CurProjectInfo for null; the others throw
            // NullReferenceException when it is unset.
            if (CurProjectInfo != null)
                return CurProjectInfo.AllFloor;
            return null;
        }

        /// <summary>
        /// 根据内机的ID查找其存在的房间
        /// </summary>
        /// <param name="roomUnitId"></param>
        /// <returns></returns>
        public static VALVAFEN.Room.RoomUnit GetRoomUnit(VALVAFEN.Room.Floor f, Guid roomUnitId)
        {
            // First() throws InvalidOperationException when no room unit on floor f has this id,
            // so the caller must pass the right floor.
            return f.AllRoomUnit.Where(o => o.RoomUnitId == roomUnitId).First();
        }


        /// <summary>
        /// 根据内机查找其存在的的Room
        /// </summary>
        /// <returns></returns>
        public static VALVAFEN.Room.RoomUnit GetRoomUnitByIdus(ACSystem.IDACUnit unit)
        {
            // Floors are scanned in list order and the first room unit whose RoomUnitId matches
            // unit.RoomUnitId wins; null means no floor holds it.
            if (CurProjectInfo.AllFloor != null)
            {
                foreach (var item in CurProjectInfo.AllFloor)
                {
                    if (item.AllRoomUnit.Count > 0)
                    {
                        var list = item.AllRoomUnit.Where(o => o.RoomUnitId == unit.RoomUnitId).ToList();
                        if (list != null && list.Count > 0)
                        {
                            // This repeats the filter just run and returns the first element of
                            // the same match.
                            return item.AllRoomUnit.Where(o => o.RoomUnitId == unit.RoomUnitId).First();
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 根据室内机unit得到其所以来的floor
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static VALVAFEN.Room.Floor GetFloorUnitByRoom(VALVAFEN.Room.RoomUnit unit)
        {
            if (CurProjectInfo.AllFloor != null)
            {
                // It throws if unit is null or if no floor has unit.FloorId; it returns null only
                // when AllFloor itself is null.
                return CurProjectInfo.AllFloor.Where(o => o.FloorId == unit.FloorId).ToList().First();
            }
            return null;
        }

        /// <summary>
        /// 根据Idus的Unit获取其所在的floor
        /// </summary>
        /// <param name="idus"></param>
        /// <returns></returns>
        public static VALVAFEN.Room.Floor GetFloorByIdus(VALVAFEN.ACSystem.IDACUnit idus)
        {
            // The indoor unit must sit in some room, because a null room from GetRoomUnitByIdus is
            // passed straight on and dereferenced.
            return GetFloorUnitByRoom(GetRoomUnitByIdus(idus));
        }

        /// <summary>
        /// 根据Odus的Unit获取其所在的floor
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static VALVAFEN.Room.Floor GetFloorByIdus(ACSystem.ODACUnit unit)
        {
            // Outdoor units carry their own FloorId, so no room lookup is needed; First() throws
            // when no floor matches.
            if (CurProjectInfo.AllFloor != null)
            {
                return CurProjectInfo.AllFloor.Where(o => o.FloorId == unit.FloorId).First();
            }
            return null;
        }
        /// <summary>
        /// 根据IDacUnit得到空调视图
        /// </summary>
        /// <param name="room"></param>
        /// <param name="idacUnit"></param>
        /// <returns></returns>
        public static View_IDUS GetIdusViewByIDACUnit(Room.RoomUnit room, ACSystem.IDACUnit idacUnit)
        {
            // This returns the first view in the room whose IN_Unit compares equal to idacUnit, or
            // null if there is none.
            List<View_IDUS> list = room.ListViewIDUS.Where(o => o.IN_Unit == idacUnit).ToList();
            return (list.Count > 0) ? list[0] : null;
        }

        /// <summary>
        /// 得到idus范型
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static AlteVan.db5DataSet.idusRow GetIdusRow(AlteVan.db5DataSet.idusDataTable dt)
        {
            // This returns the first row of a model table, or null when the table is null or
            // empty, or when the row is not an idusRow.
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                    return dt.Rows[0] as AlteVan.db5DataSet.idusRow;
            }
            return null;
        }

        /// <summary>
        /// 得到Odus的范型类型
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static AlteVan.db5DataSet.odusRow GetOdusRow(AlteVan.db5DataSet.odusDataTable dt)
        {
            // Same as GetIdusRow but for outdoor-model tables.
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                    return dt.Rows[0] as AlteVan.db5DataSet.odusRow;
            }
            return null;
        }

        /// <summary>
        /// This flattens every room's ListViewIDUS on the floor into one list, keeping room order
        /// then view order.
        /// </summary>
        public static List<View_IDUS> GetAllIDACUintByFloor(VALVAFEN.Room.Floor floor)
        {
            List<View_IDUS> list = new List<View_IDUS>();
            foreach (VALVAFEN.Room.RoomUnit item in floor.AllRoomUnit)
            {
                foreach (View_IDUS item1 in item.ListViewIDUS)
                {
                    list.Add(item1);
                }
            }
            return list;
        }

        /// <summary>
        /// Unlike the View_IDUS helpers, this collects the IDACUnit objects from each room's
        /// IDACUnitList.
        /// </summary>
        public static List<ACSystem.IDACUnit> GetIDACUintByFloor(VALVAFEN.Room.Floor floor)
        {
            List<ACSystem.IDACUnit> list = new List<ACSystem.IDACUnit>();
            foreach (VALVAFEN.Room.RoomUnit item in floor.AllRoomUnit)
            {
                foreach (ACSystem.IDACUnit item1 in item.IDACUnitList)
                {
                    list.Add(item1);
                }
            }
            return list;
        }

        /// <summary>
        /// This returns the same list as GetAllIDACUintByFloor.
        /// </summary>
        public static List<View_IDUS> GetAllViewIDUSByFloor(VALVAFEN.Room.Floor floor)
        {
            List<View_IDUS> list = new List<View_IDUS>();
            foreach (VALVAFEN.Room.RoomUnit item in floor.AllRoomUnit)
            {
                foreach (View_IDUS item1 in item.ListViewIDUS)
                {
                    list.Add(item1);
                }
            }
            return list;
        }

        /// <summary>
        /// For example, with 3 units of which 3 are wind it returns WindIDUSOnlyExist; with 3 units
        /// and 1 wind it returns WindAndNoWindIDUSExist. With 3 units and 0 wind it returns
        /// NoWindIDUSOnlyExist, and an empty floor gives None.
        /// </summary>
        public static IxdaRa.EUnitContainType GetUnitContainTypeByFloor(VALVAFEN.Room.Floor floor)
        {
            var allIDACUintByFloor = GetAllIDACUintByFloor(floor);

            var windIdusList = allIDACUintByFloor.Where(p => p.IN_Unit.IsWindIDUS).ToList();

            if (windIdusList.Count == allIDACUintByFloor.Count && allIDACUintByFloor.Count != 0)
            {
                return IxdaRa.EUnitContainType.WindIDUSOnlyExist;
            }
            else if (windIdusList.Count != 0 && allIDACUintByFloor.Count != windIdusList.Count)
            {
                return IxdaRa.EUnitContainType.WindAndNoWindIDUSExist;
            }
            else if (windIdusList.Count == 0 && allIDACUintByFloor.Count != 0)
            {
                return IxdaRa.EUnitContainType.NoWindIDUSOnlyExist;
            }
            else
            {
                return IxdaRa.EUnitContainType.None;
            }
        }

        /// <summary>
        /// 根据选型类型得到楼层下室内机的合计
        /// </summary>
        /// <param name="heatingCool"></param>
        /// <returns></returns>
        public static double GetAllIDUSCap(VALVAFEN.Room.Floor floor, VALVAFEN.Common.HeatingCool heatingCool)
        {
            // The heatingCool argument decides the sum: Cool adds CoolCap from each unit's
            // SelectedModelItem_C row, and anything else adds HeatCap from SelectedModelItem_H.
            // Null views or empty model tables add nothing, so two units at 2.8 and 3.6 cooling
            // give 6.4.
            var list = GetAllIDACUintByFloor(floor);
            double totalCap = 0;
            list.ForEach(p =>
                {
                    if (p != null)
                    {
                        if (heatingCool == VALVAFEN.Common.HeatingCool.Cool)
                        {
                            var idus = View_Common.GetIdusRow(p.SelectedModelItem_C);
                            if (idus != null)
                            {
                                totalCap += idus.CoolCap;
                            }
                        }
                        else
                        {
                            var idus = View_Common.GetIdusRow(p.SelectedModelItem_H);
                            if (idus != null)
                            {
                                totalCap += idus.HeatCap;
                            }
                        }
                    }
                });
            return totalCap;
        }

        /// <summary>
        /// 得到所有的室内机（含风型和非风型）的制冷总和
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="heatingCool"></param>
        /// <returns></returns>
        public static double GetAllIDUSCoolCap(VALVAFEN.Room.Floor floor, VALVAFEN.Common.HeatingCool heatingCool)
        {
            // The body matches GetAllIDUSCap(floor, heatingCool), so heatingCool, not the method
            // name, picks cooling or heating.
            var list = GetAllIDACUintByFloor(floor);
            double totalCap = 0;
            list.ForEach(p =>
            {
                if (p != null)
                {
                    if (heatingCool == VALVAFEN.Common.HeatingCool.Cool)
                    {
                        var idus = View_Common.GetIdusRow(p.SelectedModelItem_C);
                        if (idus != null)
                        {
                            totalCap += idus.CoolCap;
                        }
                    }
                    else
                    {
                        var idus = View_Common.GetIdusRow(p.SelectedModelItem_H);
                        if (idus != null)
                        {
                            totalCap += idus.HeatCap;
                        }
                    }
                }
            });
            return totalCap;
        }

        /// <summary>
        /// 得到所有的室内机（含风型和非风型）的制制热之和
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="heatingCool"></param>
        /// <returns></returns>
        public static double GetAllIDUSHeatCap(VALVAFEN.Room.Floor floor, VALVAFEN.Common.HeatingCool heatingCool)
        {
            // The body also matches GetAllIDUSCap(floor, heatingCool), so passing Cool here
            // returns a cooling total.
            var list = GetAllIDACUintByFloor(floor);
            double totalCap = 0;
            list.ForEach(p =>
            {
                if (p != null)
                {
                    if (heatingCool == VALVAFEN.Common.HeatingCool.Cool)
                    {
                        var idus = View_Common.GetIdusRow(p.SelectedModelItem_C);
                        if (idus != null)
                        {
                            totalCap += idus.CoolCap;
                        }
                    }
                    else
                    {
                        var idus = View_Common.GetIdusRow(p.SelectedModelItem_H);
                        if (idus != null)
                        {
                            totalCap += idus.HeatCap;
                        }
                    }
                }
            });
            return totalCap;
        }

        /// <summary>
        /// 得到总的室内机总的断路器总和
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public static int GetAllIDUSCap(VALVAFEN.Room.Floor floor)
        {
            // This sums Breaker from each view's cooling model row (SelectedModelItem_C),
            // converted with Convert.ToInt32; views with no selected cooling model are skipped.
            var list = GetAllIDACUintByFloor(floor);
            int totalCap = 0;
            foreach (var r in floor.AllRoomUnit)
            {
                foreach (var idus in r.ListViewIDUS)
                {
                    var idusRow = GetIdusRow(idus.SelectedModelItem_C);
                    if (idusRow != null)
                        totalCap += Convert.ToInt32(idusRow.Breaker);
                }
            }
            return totalCap;
        }

        /// <summary>
        /// 得到楼层指定类别的内机的制冷制热总和
        /// </summary>
        /// <param name="floor">楼层</param>
        /// <param name="isWind">是否是风型内机</param>
        /// <returns></returns>
        public static double GetAllIDUSCapByType(VALVAFEN.Room.Floor floor, VALVAFEN.Common.HeatingCool heatingCool, bool isWind)
        {
            // Only units whose IsWindIDUS equals isWind and that have a selected model are
            // counted, and only one accumulator ever grows. For example, with isWind false and
            // Cool, non-wind units at 2.2 and 4.5 give 6.7 and wind units are ignored.
            var list = GetAllIDACUintByFloor(floor);
            double totalCap = 0, totalCapFalse = 0;
            list.ForEach(p =>
            {
                var idus = p.GetSelectModelItem();
                if (idus != null && p.IN_Unit.IsWindIDUS == isWind)
                {
                    if (heatingCool == VALVAFEN.Common.HeatingCool.Cool)
                    {
                        if (isWind)
                        {
                            totalCap += idus.CoolCap;
                        }
                        else
                        {
                            totalCapFalse += idus.CoolCap;
                        }

                    }
                    else
                    {
                        if (isWind)
                        {
                            totalCap += idus.HeatCap;
                        }
                        else
                        {
                            totalCapFalse += idus.HeatCap;
                        }
                    }
                }
            });
            if (isWind)
            {
                return totalCap;
            }
            else
            {
                return totalCapFalse;
            }
        }

        /// <summary>
        /// 得到楼层下室内机的合计
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public static double GetAllIDUSAreaBurthen(VALVAFEN.Room.Floor floor)
        {
            // This sums the cooling result load ResultBurthenC over every indoor-unit view on the
            // floor.
            double value = 0;
            foreach (var r in floor.AllRoomUnit)
            {
                foreach (var idus in r.ListViewIDUS)
                {
                    value += idus.ResultBurthenC;
                }
            }
            return value;
        }

        /// <summary>
        /// 初始化内机
        /// </summary>
        /// <param name="roomUnit"></param>
        public static void InitUnitRoom(VALVAFEN.Room.RoomUnit roomUnit)
        {
            // Only the first room returned by RoomHelper.GetRoomList is used. An empty list leaves
            // CoolBurthen unchanged, and an unparsable CoolLoad sets it to 0 because TryParse
            // writes 0 on failure.
            var list = AlteVan.RoomHelper.GetRoomList();
            if (list.Count > 0)
            {
                var room = list[0];
                float coolLoad = 0;
                float.TryParse(room.CoolLoad, out coolLoad);
                roomUnit.CoolBurthen = coolLoad;
            }
        }

        /// <summary>
        /// 判断一个楼层的单元判断单个单元是否属于超重的
        /// </summary>
        /// <returns></returns>
        public static bool IsHeavyUnit(VALVAFEN.Room.Floor floor)
        {
            // This returns true as soon as any indoor unit's IN_Unit.Name is a key of
            // HeavyWindUnit(); the dictionary is fetched again for each unit.
            var list = GetAllIDACUintByFloor(floor);
            foreach (var unit in list)
            {
                if (View_IDUS.HeavyWindUnit().ContainsKey(unit.IN_Unit.Name))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 得到外机的的冷量
        /// </summary>
        /// <param name="_type">外机所带内机类型</param>
        /// <returns></returns>
        public static double GetODUSCap(View_ODUS odus, IxdaRa.EUnitContainType _type)
        {
            // The floor is resolved from the outdoor unit's own FloorId and throws if none
            // matches.
            var floor = View_Common.GetFloorByIdus(odus.OUT_Unit);
            double totalCap = 0;
            switch (_type)
            {
                case IxdaRa.EUnitContainType.NoWindIDUSOnlyExist:

                    double totalBurden = GetAllIDUSAreaBurthen(floor);
                    break;
                case IxdaRa.EUnitContainType.WindIDUSOnlyExist:
                    break;
                case IxdaRa.EUnitContainType.WindAndNoWindIDUSExist:
                    break;
                case IxdaRa.EUnitContainType.None:
                    break;
                default:
                    break;
            }

            return totalCap;
        }

        /// <summary>
        /// 得到连接外机的管长
        /// </summary>
        /// <param name="odus"></param>
        /// <returns></returns>
        public static double GetConnectedLength(VALVAFEN.ModelView.View_ODUS odus)
        {
            // Only the first connection point is measured, from its headPoint to its tail unit's
            // tailPoint; an outdoor unit with no connections gives 0.
            if (odus.OUT_Unit.connectPointList.Count > 0)
            {
                var connectPoint = odus.OUT_Unit.connectPointList[0];
                var length = VALVAFEN.Room.DrawConnectLines.CalPipeLength(connectPoint.headPoint, connectPoint.tailUnit.tailPoint);
                return length;
            }
            return 0;
        }

        /// <summary>
        /// This finds the first indoor unit on the floor whose model name is in either size
        /// dictionary. If one exists, it returns a message saying that unit's model is already
        /// present and selectedName cannot be chosen; otherwise it returns an empty string.
        /// </summary>
        public static string CheckIsCanPass(VALVAFEN.Room.Floor floor, string selectedName)
        {
            bool isBig = false;
            bool has = false;
            KeyValuePair<int, string> kv = new KeyValuePair<int, string>();
            foreach (var r in floor.AllRoomUnit)
            {
                foreach (var idus in r.IDACUnitList)
                {
                    kv = IsInTheIdusDic(idus.Name, ref isBig);
                    if (kv.Key != 0)
                    {
                        // A non-zero key means a match, so both loops stop at the first listed
                        // unit; a dictionary entry with key 0 can never block a selection.
                        break;
                    }
                }
                if (kv.Key != 0)
                {
                    break;
                }
            }
            if (kv.Key == 0)
            {
                return string.Empty;
            }
            string str = "已经存在内机" + kv.Value + "，不能再选择" + selectedName + "!";
            return str;
        }

        /// <summary>
        /// This searches the small-model dictionary first and the large-model one second, setting
        /// isBig to the one that matched. A miss returns default(KeyValuePair), whose key 0 callers
        /// read as "not found".
        /// </summary>
        private static KeyValuePair<int, string> IsInTheIdusDic(string modelName, ref bool isBig)
        {
            KeyValuePair<int, string> item;
            //小机长宽高
            foreach (var l in AlteVan.IDUSHelper.GetLDic())
            {
                item = l;
                if (item.Value == modelName)
                {
                    isBig = false;
                    return item;
                }
            }
            //大机长宽高
            foreach (var b in AlteVan.IDUSHelper.GetBDic())
            {
                item = b;
                if (item.Value == modelName)
                {
                    isBig = true;
                    return item;
                }
            }
            return new KeyValuePair<int, string>();
        }

        /// <summary>
        /// 返回特定单位是否是公制单位（false是英制）
        /// </summary>
        /// <param name="unitCode">当前转换单位值</param>
        /// <returns></returns>
        public static bool IsMetric(int unitCode)
        {
            // The project-wide IsMetric is the fallback; a known unit code replaces it with that
            // quantity's own setting. For example, codes 6 and 2 both read m_bLengthM, 5 and 8
            // both read m_bCapacityKw, and an unknown code such as 0 keeps
            // CurProjectInfo.IsMetric.
            bool bTransType = CurProjectInfo.IsMetric;
            switch (unitCode)
            {
                case 6:
                    bTransType = GarsaLin.Common.UnitConversion.m_bLengthM; break;// 长度
                case 5:
                    bTransType = GarsaLin.Common.UnitConversion.m_bCapacityKw; break;//能力
                case 3:
                    bTransType = GarsaLin.Common.UnitConversion.m_bDimensionsMm; break; //尺寸
                case 2:
                    bTransType = GarsaLin.Common.UnitConversion.m_bLengthM; break; //管长
                case 7:
                    bTransType = GarsaLin.Common.UnitConversion.m_bPressurePa; break; //压力
                case 1:
                    bTransType = GarsaLin.Common.UnitConversion.m_bTemperatureC; break; //温度
                case 4:
                    bTransType = GarsaLin.Common.UnitConversion.m_bWeightKg; break; //重量
                case 8:
                    bTransType = GarsaLin.Common.UnitConversion.m_bCapacityKw; break; //能源消耗量
                default:
                    break;
            }

            return bTransType;
        }


        /// <summary>
        ///GetACAttibute 从表格中取值并且把实际值覆盖到其中去
        /// </summary>
        /// <param name="acType">外机或者内机</param>
        /// <param name="acDataRow">可以为空，由表名来标识是外机还是室内机</param>
        /// <returns></returns>
        public static DataTable GetACAttibute(int acType, DataRow acDataRow)
        {
            // A null acDataRow still yields one row per attribute, with only Name filled, because
            // viewDataRow stays null.
            DataRow viewDataRow = null;
            double frequency = VALVAFEN.Common.Utiltity.ConvertDouble(CurProjectInfo.Frequency);
            double isHeatPump = VALVAFEN.Common.Utiltity.ConvertDouble(CurProjectInfo.IsHeatPump);


            if (acDataRow != null)
            {

                // The model is looked up by its Chinese or English name according to
                // CurProjectInfo.IsChina.
                var name = CurProjectInfo.IsChina ? acDataRow["NameCN"].ToString() : acDataRow["Name"].ToString();
                if (acType == (int)IxdaRa.EUnitType.IDUS)
                {
                    // When RClass is "U" and the project is not metric, the idus_imHelper table is
                    // queried with string arguments; otherwise IDUSHelper is queried with the
                    // numeric heat-pump and frequency values.
                    viewDataRow = (CurProjectInfo.RClass == "U" && !CurProjectInfo.IsMetric) ? AlteVan.idus_imHelper.getidusByName(name, isHeatPump.ToString(), frequency.ToString()) : AlteVan.IDUSHelper.GetIDUSByName(name, isHeatPump, frequency);
                }
                if (acType == (int)IxdaRa.EUnitType.ODUS)
                {
                    viewDataRow = (CurProjectInfo.RClass == "U" && !CurProjectInfo.IsMetric) ? AlteVan.odus_imHelper.getoudsByName(name) : AlteVan.ODUSHelper.GetODUSByName(name, isHeatPump, frequency);
                }
            }
            DataTable dtAttribute = AlteVan.AttibuteSetingHelper.GetData();
            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("Name"));
            dt.Columns.Add(new DataColumn("Value"));

            // The metric rows set which attributes appear and their order (SortNumber); the row
            // matching the current unit system is fetched below for the label.
            DataRow[] drs = dtAttribute.Select(string.Format("Type = {0} and IsMetric='true' ", acType), "SortNumber");//获取对应所有属性
            foreach (var item in drs)
            {
                string currAttributeName = item["AttributeName"].ToString();
                string transTypeStr = item["TransType"].ToString();
                // TransType is a unit code; IsMetric turns it into whether this attribute is shown
                // in metric units.
                bool transType = IsMetric(VALVAFEN.Common.Utiltity.ConvertInt(transTypeStr));

                DataRow row = dt.NewRow();
                DataRow[] attributeDrs = dtAttribute.Select(string.Format("Type = {0} and IsMetric='{1}' and AttributeName='{2}'",
                              acType, transType, currAttributeName));
                // The label column is AttributeZH for the "lang-zh" language setting and
                // AttributeEN otherwise.
                string transName = VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-zh" ? "AttributeZH" : "AttributeEN";
                if (attributeDrs.Length > 0)
                {
                    row["Name"] = attributeDrs[0][transName];
                    if (viewDataRow != null)
                    {

                        // For RClass "U" with non-metric units, the stored value is used without
                        // conversion.
                        if (CurProjectInfo.RClass == "U" && !transType)
                        {
                            row["Value"] = viewDataRow[currAttributeName].ToString();
                        }
                        else
                        {
                            // Non-metric display with a positive unit code converts the value
                            // through GetSplitValue, using the attribute's SplitString and
                            // TransType parsed as a UnitCode; Enum.Parse throws if that text is
                            // not a UnitCode.
                            if (!transType && VALVAFEN.Common.Utiltity.ConvertInt(transTypeStr) > 0)
                            {
                                var splitStr = item["SplitString"].ToString();
                                var code = (GarsaLin.Common.UnitCode)Enum.Parse(typeof(GarsaLin.Common.UnitCode), transTypeStr);
                                row["Value"] = GetSplitValue(code, viewDataRow[currAttributeName].ToString(), splitStr);
                            }
                            else
                            {
                                row["Value"] = viewDataRow[currAttributeName].ToString();
                            }
                        }
                    }
                }
                // Every attribute adds a row even when no label row matched, so the table length
                // always equals the number of metric attribute rows.
                dt.Rows.Add(row);
            }


            return dt;
        }

        /// <summary>
        /// 处理第二个属性得到带单位的第二个值
        /// </summary>
        /// <param name="_UnitCode"></param>
        /// <param name="oldString"></param>
        /// <param name="splitStr"></param>
        /// <returns></returns>
        public static string GetSplitValue(GarsaLin.Common.UnitCode _UnitCode, string oldString, string splitStr)
        {
            // With a blank splitStr, the whole string is converted as one number by ToOutputUnit.
            if (!string.IsNullOrWhiteSpace(splitStr))
            {
                string[] oldValues = null;
                var splitStrs = splitStr.Split(new char[] { ' ', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // Only non-numeric strings are split and converted piece by piece; a plain number
                // leaves oldValues null and is returned unchanged on this branch.
                if (!oldString.IsNumber())
                {
                    // For example, "2.8/(3.2)" splits into "2.8" and "3.2", and "10/(8~12)" splits
                    // into "10", "8" and "12"; each part is converted to the output unit.
                    var splitValues = oldString.Split(new char[] { '/', '(', ')', '～', '~' }, StringSplitOptions.RemoveEmptyEntries);
                    oldValues = new string[splitValues.Length];
                    for (int i = 0; i < oldValues.Length; i++)
                    {
                        oldValues[i] = splitValues[i].ToOutputUnit(_UnitCode).ToString();
                    }
                }
                string reurnString = oldString;
                if (oldValues != null && oldValues.Length > 0)
                {
                    // One, two or three parts are rebuilt as "a", "a/(b)" or "a/(b-c)"; any other
                    // count returns oldString unchanged.
                    if (oldValues.Length == 1)
                    {
                        reurnString = "{0}".FormatWith(oldValues[0]);
                    }
                    if (oldValues.Length == 2)
                    {
                        reurnString = "{0}/({1})".FormatWith(oldValues[0], oldValues[1]);
                    }
                    if (oldValues.Length == 3)
                    {
                        reurnString = "{0}/({1}-{2})".FormatWith(oldValues[0], oldValues[1], oldValues[2]);
                    }
                }
                return reurnString;
            }
            else
                return oldString.ToOutputUnit(_UnitCode).ToString();
        }
    }

}
