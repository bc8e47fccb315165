/*
 * Builds and serves two shared tables that describe a project's refrigerant piping.
 * RefleshRelationship walks each floor's connection points and records, for each connected
 * converter, branch and indoor unit, which outdoor unit, branch or mode converter feeds it. It
 * also fills dictRelationShip, which GetDownStreamObjByID and GetUpStreamObjByID use to turn those
 * id strings back into unit objects. RefleshDataSource calls it first, then writes one DataSource
 * row per pipe segment with a Φ size label, converted and raw length, a location label and an
 * elbow count, sizing pipes by outdoor model or by summed kW through two lookup tables cached in
 * dt_Odus and dt_Idus. It also writes joint models back into the project's outdoor views, and
 * since the remaining lookups only read this static state by FLOOR and UNIT text, they return
 * empty results until a refresh has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.ModelView;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using System.Data;

namespace GarsaLin.Common
{
    /// <summary>
    /// 管道配管
    /// </summary>
    public class PipingHelper
    {
        /// <summary>
        /// 长度
        /// </summary>
        public const string strLengthColumnName = "TOTALLENGTH";

        /// <summary>
        /// 液体管
        /// </summary>
        public const string strLiquidColumnName = "LIQUID";

        /// <summary>
        /// 管径标志
        /// </summary>
        public const string strGJ = "Φ";

        /// <summary>
        /// 管径分隔符 ;
        /// </summary>
        public const string strGJSPLITINCH = ";";

        /// <summary>
        /// 管径分隔符 /
        /// </summary>
        public const string strGJSPLIT = "/";

        /// <summary>
        /// 管径Column L
        /// </summary>
        private static string strLColumnName = "LTubeDiameter";

        /// <summary>
        /// 管径Column G
        /// </summary>
        private static string strGColumnName = "GTubeDiameter1";
        /// <summary>
        /// 管径Column G2
        /// </summary>
        private static string strG2ColumnName = "GTubeDiameter2";

        /// <summary>
        /// Shared by every caller: RefleshDataSource rebuilds it, and the lookup methods below read
        /// it. It holds one row per piping segment, keyed by FLOOR and UNIT.
        /// </summary>
        public static DataTable DataSource;
        /// <summary>
        /// Holds one row per connected unit. FLOOR, UNIT and PARENT are all stored as strings, and
        /// PARENT is left empty when no upstream unit is found.
        /// </summary>
        public static DataTable DataRelationship;
        /// <summary>
        /// Maps each unit id string from DataRelationship to its unit object. It is filled only by
        /// RefleshRelationship, so it must be refreshed before the stream lookups are used.
        /// </summary>
        public static Dictionary<string, object> dictRelationShip = new Dictionary<string, object>();

        /// <summary>
        /// Creating an instance only ensures the shared static tables have their columns. It never
        /// clears rows that a refresh has already built.
        /// </summary>
        public PipingHelper()
        {
            // The two checks are independent: if only one shared table exists, the other is still
            // created, and an existing table keeps its rows.
            if (DataSource == null)
            {
                IniDataSource();
            }

            if (DataRelationship == null)
            {
                IniDataRelationship();
            }
        }

        /// <summary>
        /// 初始化管路关系
        /// </summary>
        private static void IniDataRelationship()
        {
            // Columns are added without a type, so they hold strings. The Select filters below
            // quote every value for that reason.
            DataRelationship = new DataTable();

            // The code reads every value by column name, so column order does not matter, but UNIT
            // and PARENT must match the names used in the two stream lookups' filters.
            DataRelationship.Columns.Add("FLOOR");
            DataRelationship.Columns.Add("UNIT");
            // FLOOR is written for every row, but neither stream lookup filters on it, so unit ids
            // are matched across all floors at once.
            DataRelationship.Columns.Add("PARENT");
        }

        /// <summary>
        /// 初始化管路配管
        /// </summary>
        private static void IniDataSource()
        {
            // Every column is untyped and stores text. TOTALLENGTH keeps the raw length, while
            // LENGTH holds the converted, display-ready text.
            DataSource = new DataTable();

           
            // These names are the keys RefleshDataSource writes by string and the public lookups
            // filter on, so renaming one means changing every indexer and filter that uses it.
            DataSource.Columns.Add("FLOOR");
            DataSource.Columns.Add("UNIT");
            // SIZE holds the Φ-marked diameters joined by "/", each passed through the
            // dimension-unit conversion. LOCATION holds either an outdoor SystemNum or a flag_n
            // label naming the feeding outlet.
            DataSource.Columns.Add("SIZE");
            DataSource.Columns.Add("LENGTH");
            DataSource.Columns.Add("LOCATION");          
            // LIQUID and TOTALLENGTH are added through the public constants but written elsewhere
            // with the literals "LIQUID" and "TOTALLENGTH", so each constant must keep the same
            // text as its literal.
            DataSource.Columns.Add(PipingHelper.strLiquidColumnName);
            // GASLOW and GASHIGH hold the first and second gas diameters as raw table text;
            // GASHIGH is empty for pipes with only one gas line.
            DataSource.Columns.Add("GASLOW");
            DataSource.Columns.Add("GASHIGH");
            DataSource.Columns.Add(PipingHelper.strLengthColumnName);
            // NELBOWS is text: CurveNum for outdoor and indoor views, the fixed 1 for
            // combined-unit item and joint rows, and ElbowPipe for converters and branches.
            DataSource.Columns.Add("NELBOWS");
           
           
           
        }

        /// <summary>
        /// 刷新管路关系
        /// Floor-Unit-Parent
        /// </summary>
        /// <param name="project"></param>
        public static void RefleshRelationship(ProjectInfo project)
        {
            // Both the table and the dictionary are emptied before rebuilding. Without this, the
            // second refresh would hit duplicate keys in Add.
            if (DataRelationship == null)
            {
                IniDataRelationship();
            }
            dictRelationShip.Clear();
           
            DataRelationship.Clear();

            // Units are read in this order: outdoor units, mode converters, branches, then indoor
            // units. Each unit's parent is searched for among the floor's branches or mode
            // converters.
            foreach (Floor tmpfloor in project.AllFloor)
            {
               
                
                // Outdoor units are registered only as possible parents. They get a dictionary
                // entry under SystemNum but no relationship row, so GetUpStreamObjByID finds no
                // row for an outdoor unit's SystemNum unless another unit's id has the same text.
                foreach (ODACUnit odac in tmpfloor.ODACUnitList)
                {
                    // Dictionary.Add throws on a duplicate key. SystemNum values must therefore be
                    // unique across all floors, not just within one floor.
                    dictRelationShip.Add(odac.SystemNum, odac);
                }

                // Converters, branches and indoor units follow one pattern: find the entrance,
                // require a tail unit with a non-empty tail point, then pick the parent from the
                // tail unit's conUnitName. Converters handle only odac and branch, so a converter
                // fed by another converter gets no row.
                foreach (ModeConvertUnit modeconvert in tmpfloor.ModeConvertUnitList)
                {
                    // Every mode converter is expected to have an "entrance" point. The connection
                    // it points back through decides the parent.
                    ConnectPoint cpEntrance = modeconvert.connectPointList.Find(
                      delegate(ConnectPoint o)
                      {
                          return o.Position == "entrance";
                      });

                    //未连接单元
                    if (cpEntrance.tailUnit != null)
                    {
                        // A unit whose entrance leads nowhere gets no relationship row and no
                        // dictionary entry. The stream lookups cannot find it.
                        if (cpEntrance.tailUnit.tailPoint.IsEmpty != true)
                        {
                            //连接室外机
                            if (cpEntrance.tailUnit.conUnitName == "odac")
                            {
                                DataRow drTmp = DataRelationship.NewRow();
                                // The unit id is stored as text, so converter id 12 is saved as
                                // "12", and GetUpStreamObjByID must be given that same text to
                                // find this row.
                                drTmp["FLOOR"] = tmpfloor.FloorId.ToString();
                                drTmp["UNIT"] = modeconvert.ModeConvertUnitId.ToString();
                                // The parent is always the first outdoor unit in the floor's list,
                                // not the specific unit at the other end of the pipe.
                                drTmp["PARENT"] = tmpfloor.ODACUnitList[0].SystemNum;
                                DataRelationship.Rows.Add(drTmp);
                            }
                                //连接单元
                            else if (cpEntrance.tailUnit.conUnitName == "branch")
                            {
                                // For a branch-fed converter, the parent is the branch owning a
                                // connection point whose headPoint equals the tailPoint of the
                                // unit at the other end of the entrance. Branches are tried in
                                // floor list order and the first match wins.
                                DataRow drTmp = DataRelationship.NewRow();
                                drTmp["FLOOR"] = tmpfloor.FloorId.ToString();
                                drTmp["UNIT"] = modeconvert.ModeConvertUnitId.ToString();
                                //在分歧管中寻找父单元
                                foreach (BranchUnit tmpBranch in tmpfloor.BranchUnitList)
                                {
                                    ConnectPoint tmpConnectPoint = tmpBranch.connectPointList.Find(
                                        p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                                    if (tmpConnectPoint != null)
                                    {
                                        drTmp["PARENT"] = tmpBranch.BranchUnitId.ToString();
                                        break;
                                    }
                                }

                                // If no branch owns the point, PARENT stays DBNull and reads back
                                // as empty text. The row is still added, so GetUpStreamObjByID
                                // finds it and, unless some unit was registered under empty text,
                                // returns null.
                                DataRelationship.Rows.Add(drTmp);
                            }
                            
                            // The unit is registered for both the odac and branch cases, and also
                            // for any other tail name, even though no row is added for those.
                            dictRelationShip.Add(modeconvert.ModeConvertUnitId.ToString(), modeconvert);
                        }
                    }
                }
              
                // Branches can hang from an outdoor unit, another branch, or a mode converter.
                // Each case searches its own list for the parent.
                foreach(BranchUnit branch in tmpfloor.BranchUnitList)
                {
                        // Branches use the same Position-based entrance lookup as converters. They
                        // also need a tail unit with a non-empty tailPoint before any row or
                        // dictionary entry is written.
                        ConnectPoint cpEntrance = branch.connectPointList.Find(
                       delegate(ConnectPoint o)
                       {
                           return o.Position == "entrance";
                       });

                     //未连接单元
                    if (cpEntrance.tailUnit != null)
                    {
                        if (cpEntrance.tailUnit.tailPoint.IsEmpty != true)
                        {
                            //连接室外机
                            if (cpEntrance.tailUnit.conUnitName == "odac")
                            {
                                DataRow drTmp = DataRelationship.NewRow();
                                drTmp["FLOOR"] = tmpfloor.FloorId.ToString();
                                drTmp["UNIT"] = branch.BranchUnitId.ToString();
                                drTmp["PARENT"] = tmpfloor.ODACUnitList[0].SystemNum;
                                DataRelationship.Rows.Add(drTmp);
                            }
                            else if (cpEntrance.tailUnit.conUnitName == "branch")
                            {
                                // A branch can be parented to another branch. The search covers
                                // the whole branch list, so each branch in a chain names the
                                // branch that owns its feeding point.
                                DataRow drTmp = DataRelationship.NewRow();
                                drTmp["FLOOR"] = tmpfloor.FloorId.ToString();
                                drTmp["UNIT"] = branch.BranchUnitId.ToString();
                                //在分歧管中寻找父单元
                                foreach (BranchUnit tmpBranch in tmpfloor.BranchUnitList)
                                {
                                    ConnectPoint tmpConnectPoint = tmpBranch.connectPointList.Find(
                                        p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                                    if (tmpConnectPoint != null)
                                    {
                                        drTmp["PARENT"] = tmpBranch.BranchUnitId.ToString();
                                        break;
                                    }
                                }
                               
                                DataRelationship.Rows.Add(drTmp);
                            }
                            else if (cpEntrance.tailUnit.conUnitName == "modeconvert")
                            {
                                // For a converter-fed branch, the parent is searched among the
                                // floor's converters with the same headPoint match, and PARENT
                                // holds the converter id text.
                                DataRow drTmp = DataRelationship.NewRow();
                                drTmp["FLOOR"] = tmpfloor.FloorId.ToString();
                                drTmp["UNIT"] = branch.BranchUnitId.ToString();
                                //在分歧管中寻找父单元
                                foreach (ModeConvertUnit tmpModeConvert in tmpfloor.ModeConvertUnitList)
                                {
                                    ConnectPoint tmpConnectPoint = tmpModeConvert.connectPointList.Find(
                                        p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                                    if (tmpConnectPoint != null)
                                    {
                                        drTmp["PARENT"] = tmpModeConvert.ModeConvertUnitId.ToString();
                                        break;
                                    }
                                }

                                DataRelationship.Rows.Add(drTmp);
                            }
                            // Ids from different unit kinds share one dictionary. A branch id that
                            // equals a converter or indoor id would make Add throw.
                            dictRelationShip.Add(branch.BranchUnitId.ToString(), branch);
                        }
                    }
                }

                // Indoor units are reached through the rooms in the floor's AllRoomUnit, so only
                // units inside those rooms are considered.
                foreach (RoomUnit roomunit in tmpfloor.AllRoomUnit)
                {
                    foreach (IDACUnit idac in roomunit.IDACUnitList)
                    {
                        // Indoor units take their first connection point as the entrance, with no
                        // Position check. This differs from the Find used for converters and
                        // branches.
                        if (idac.connectPointList.Count > 0)
                        {
                            ConnectPoint cpEntrance = idac.connectPointList[0];

                            //未连接单元
                            if (cpEntrance.tailUnit != null)
                            {
                                if (cpEntrance.tailUnit.tailPoint.IsEmpty != true)
                                {
                                    //连接室外机
                                    if (cpEntrance.tailUnit.conUnitName == "odac")
                                    {
                                        DataRow drTmp = DataRelationship.NewRow();
                                        drTmp["FLOOR"] = tmpfloor.FloorId.ToString();
                                        drTmp["UNIT"] = idac.IDACUnitId.ToString();
                                        drTmp["PARENT"] = tmpfloor.ODACUnitList[0].SystemNum;
                                        DataRelationship.Rows.Add(drTmp);
                                    }
                                    else if (cpEntrance.tailUnit.conUnitName == "branch")
                                    {
                                        // Branch-fed and converter-fed indoor units use the same
                                        // parent search as branches. GetDownStreamObjByID on a
                                        // branch id therefore returns the indoor units and the
                                        // sub-branches it feeds together.
                                        DataRow drTmp = DataRelationship.NewRow();
                                        drTmp["FLOOR"] = tmpfloor.FloorId.ToString();
                                        drTmp["UNIT"] = idac.IDACUnitId.ToString();
                                        //在分歧管中寻找父单元
                                        foreach (BranchUnit tmpBranch in tmpfloor.BranchUnitList)
                                        {
                                            ConnectPoint tmpConnectPoint = tmpBranch.connectPointList.Find(
                                                p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                                            if (tmpConnectPoint != null)
                                            {
                                                drTmp["PARENT"] = tmpBranch.BranchUnitId.ToString();
                                                break;
                                            }
                                        }

                                        DataRelationship.Rows.Add(drTmp);
                                    }
                                    else if (cpEntrance.tailUnit.conUnitName == "modeconvert")
                                    {
                                        DataRow drTmp = DataRelationship.NewRow();
                                        drTmp["FLOOR"] = tmpfloor.FloorId.ToString();
                                        drTmp["UNIT"] = idac.IDACUnitId.ToString();
                                        //在分歧管中寻找父单元
                                        foreach (ModeConvertUnit tmpModeConvert in tmpfloor.ModeConvertUnitList)
                                        {
                                            ConnectPoint tmpConnectPoint = tmpModeConvert.connectPointList.Find(
                                                p => p.headPoint == cpEntrance.tailUnit.tailPoint);
                                            if (tmpConnectPoint != null)
                                            {
                                                drTmp["PARENT"] = tmpModeConvert.ModeConvertUnitId.ToString();
                                                break;
                                            }
                                        }

                                        DataRelationship.Rows.Add(drTmp);
                                    }
                                    // The indoor unit is registered even when its tail name
                                    // matches none of the three cases, so it gets no relationship
                                    // row.
                                    dictRelationShip.Add(idac.IDACUnitId.ToString(), idac);
                                }
                            }
                        }
                    }
                }

            }
        }


        /// <summary>
        /// 根据UnitId获取下级单元
        /// </summary>
        /// <returns></returns>
        public static List<object> GetDownStreamObjByID(string strUnitId)
        {
            // The list is created first, so callers always get a list. It is empty when the table
            // is missing or no row names strUnitId as PARENT.
            List<object> items = new List<object>();

            if (DataRelationship != null)
            {
                // The id is put inside quotes in a DataTable filter expression, so it is compared
                // as text.
                DataRow[] drTmpRows = DataRelationship.Select(string.Format("[PARENT] = '{0}'", strUnitId));
                foreach (DataRow drTmp in drTmpRows)
                {
                    // A row whose UNIT text has no dictionary entry is skipped, so the list can be
                    // shorter than the matching rows. For example, if branch "7" feeds branch 9
                    // and indoor unit 12, both objects come back, and if branch ids repeat on two
                    // floors, children from both floors are mixed together.
                    if (dictRelationShip.ContainsKey(drTmp["UNIT"].ToString()))
                    {
                        items.Add(dictRelationShip[drTmp["UNIT"].ToString()]);
                    }
                }
            }

            return items;
        }

        /// <summary>
        /// 根据UnitId获取上级单元
        /// </summary>
        /// <returns></returns>
        public static object GetUpStreamObjByID(string strUnitId)
        {
            // Null is returned in three cases: no row has UNIT equal to strUnitId, more than one
            // row does, or the row's PARENT text is not a dictionary key.
            object item = null;

            if (DataRelationship != null)
            {
                // Unlike the downstream filter, UNIT is not bracketed here. Both forms name the
                // same column.
                DataRow[] drTmpRows = DataRelationship.Select(string.Format("UNIT = '{0}'", strUnitId));
                // If one id appears on two floors, there are two rows, and the result is null.
                if (drTmpRows.Length == 1)
                {
                    // PARENT holds either a branch or converter id or an outdoor SystemNum, and
                    // each kind was registered under that same text, so one dictionary lookup
                    // resolves any kind of parent.
                    if (dictRelationShip.ContainsKey(drTmpRows[0]["PARENT"].ToString()))
                    {
                        item = dictRelationShip[drTmpRows[0]["PARENT"].ToString()];
                    }
                }
            }

            return item;
        }

        /// <summary>
        /// These lookup tables are loaded lazily on first use and kept for the life of the process.
        /// They are reloaded only while they still have no rows, so an empty result from the loader
        /// means every call queries again.
        /// </summary>
        static DataTable dt_Odus = new DataTable();
        static DataTable dt_Idus = new DataTable();
        /// <summary>
        /// 获取室外机连管的管径信息(按型号填写)
        /// </summary>
        private static DataRow GetOdusTubeTieRow(string strModel,int i_Type)
        {
            // Scans the rows of the requested Type in table order and returns the first whose
            // trimmed OutdoorModel equals the trimmed strModel, or null. The string comparison is
            // ordinal and case-sensitive, and rows with an empty OutdoorModel are passed over.
            DataRow drRtn = null;
            // The load runs on first use and again whenever the cached table has no rows. The
            // returned table replaces the static reference instead of being merged into it.
            if (dt_Odus.Rows.Count==0)
            {
                dt_Odus = AlteVan.OdusTubeTieHelper.GetOdusTubeTie();
            }
            // Type picks which kind of connection the sizes apply to. The Type values passed in
            // are chosen by the callers below.
            DataRow[] drTmpRows = dt_Odus.Select("Type=" + i_Type.ToString());
            foreach (DataRow drTmp in drTmpRows)
            {
                if (!string.IsNullOrEmpty(drTmp["OutdoorModel"].ToString()))
                {
                    // Trimming both sides lets callers pass untrimmed names, such as the
                    // combined-unit item names, and still match a model stored with padding.
                    if (strModel.Trim() == drTmp["OutdoorModel"].ToString().Trim())
                    {
                        drRtn = drTmp;
                        return drRtn;
                    }
                }
            }
           
            return drRtn;
        }

        //获取idus转换管的信息
        private static DataRow GetIdusBranchTubeTieRowBykW(double d_kW,int i_Type)
        {
            // Scans rows for the current area and Type in table order and returns the first whose
            // range admits d_kW, or null. The area setting is read on each call, so a change of
            // area takes effect without reloading dt_Idus.
            DataRow drRtn = null;

            // The whole table is cached once and filtered per call, so a single load serves every
            // area and Type.
            if (dt_Idus.Rows.Count == 0)
            {
                dt_Idus = AlteVan.IdusBranchTubeTieHelper.GetIdusBranchTubeTie();
            }
            // The area setting is concatenated unquoted into the filter, so it must be a numeric
            // value.
            DataRow[] drTmpRows = dt_Idus.Select("AreaId = " + VALVAFEN.Common.LocalSetting.SettingPar.AREA + " and Type="+i_Type.ToString());

            foreach (DataRow drTmp in drTmpRows)
            {
                bool b_Min = true;
                bool b_Max = true;
                // An empty MinEnergy or MaxEnergy leaves that side unbounded. A row with both
                // empty matches any capacity.
                if (!string.IsNullOrEmpty(drTmp["MinEnergy"].ToString()))
                {
                    // The lower bound is exclusive and the upper bound inclusive. With Min 5.6 and
                    // Max 14, 5.6 is rejected and 14 is accepted, so adjacent ranges sharing a
                    // boundary never both match.
                    if (d_kW > Utiltity.ConvertDouble(drTmp["MinEnergy"].ToString()))
                    {
                     
                    }
                    else
                    {
                        b_Min = false;
                    }
                }
                if (!string.IsNullOrEmpty(drTmp["MaxEnergy"].ToString()))
                {
                    if (d_kW <= Utiltity.ConvertDouble(drTmp["MaxEnergy"].ToString()))
                    {
                    
                    }
                    else
                    {
                        b_Max = false;
                    }
                }

                // With Min 5.6 and Max 14, a capacity of 9.2 leaves both flags true and this row
                // is returned. A capacity of 16 clears b_Max, and the loop moves on to the next
                // row.
                if (b_Min == true && b_Max == true)
                {
                    drRtn = drTmp;
                    return drRtn;
                }
            
            }

            // Null reaches the callers when no row fits. The converter, branch and indoor sections
            // then store an empty SIZE, while a combined-unit joint gets no row at all.
            return drRtn;
        }


        /// <summary>
        /// Builds the label from liquid, gas 1 and, when present, gas 2, each marked with Φ and
        /// joined by "/". For liquid 9.52 and gas 15.9 this gives "Φ9.52/Φ15.9" before unit
        /// conversion.
        /// </summary>
        private static string GetPipingSize(DataRow drTmp)
        {
            string strPipingSize = string.Empty;

            // An empty gas-2 column yields two parts, otherwise three. Each diameter passes
            // through ToDimensionOutputUnit for the project's dimension unit, so SIZE can differ
            // from the raw LIQUID, GASLOW and GASHIGH text that callers store beside it.
            if (string.IsNullOrEmpty(drTmp[strG2ColumnName].ToString()))
            {
                strPipingSize = strGJ + drTmp[strLColumnName].ToDimensionOutputUnit(UnitCode.DimensionUnit) + strGJSPLIT + strGJ + drTmp[strGColumnName].ToDimensionOutputUnit(UnitCode.DimensionUnit); 
            }
            else
            {
                strPipingSize = strGJ + drTmp[strLColumnName].ToDimensionOutputUnit(UnitCode.DimensionUnit) + strGJSPLIT + strGJ + drTmp[strGColumnName].ToDimensionOutputUnit(UnitCode.DimensionUnit) + strGJSPLIT + strGJ + drTmp[strG2ColumnName].ToDimensionOutputUnit(UnitCode.DimensionUnit);
            }

            return strPipingSize;
        }

        /// <summary>
        /// 刷新管路数据
        /// </summary>
        /// <param name="project"></param>
        public static void RefleshDataSource(VALVAFEN.Project.ProjectInfo project)
        {
            //刷新管路关系
            RefleshRelationship(project);

            // RefleshRelationship has already rebuilt the relationship data by this point, so both
            // shared tables describe the same project once this call returns normally.
            if (DataSource == null)
            {
                IniDataSource();
            }
            // Old rows are removed first. Any manual edits stored in DataSource are lost on every
            // refresh.
            DataSource.Rows.Clear();
            // The sections run in this order for each floor: outdoor connecting pipes, the
            // combined outdoor units and their joints, mode converters, branches, then indoor
            // units.
            try
            {
                // Each row written for this floor carries its FloorId text. That is the only thing
                // separating floors in the lookups below, so unit keys may repeat between floors.
                foreach (VALVAFEN.Room.Floor floor in project.AllFloor)
                {
                    #region 室外机连媄IDNUS室内机以及冷暖组合型ODACUnIt
                    //室外机连媄IDNUS室内机
                    foreach (View_ODUS tmpMvOdus in floor.ViewODUSList)
                    {
                        // Outdoor views with no selected model, or whose model has no database
                        // row, produce no row.
                        if (tmpMvOdus.SelectedModelItem != null)
                        {
                            AlteVan.db5DataSet.odusRow odusRow = View_Common.GetOdusRow(tmpMvOdus.SelectedModelItem);
                            if (odusRow == null)
                            {
                                continue;
                            }
                            string strOdusRowModel = string.Empty;
                            // A name of "-" means the row has no usable English name, so the
                            // Chinese name is used as the model key.
                            if (odusRow.Name.Trim() == "-")
                            {
                                strOdusRowModel = odusRow.NameCN.Trim();
                            }
                            else
                            {
                                strOdusRowModel = odusRow.Name.Trim();
                            }
                            // drTmp is always null at the checks below, so the Type depends only
                            // on IsHeatPump and on whether the view has combined-unit items. Under
                            // IsHeatPump 3 it is 3 with items and 1 without; otherwise it is 6
                            // with items and 4 without.
                            DataRow drTmp = null;

                            //如果是制热单冷 还有集合部件 满足
                            if (project.IsHeatPump == 3)
                            {

                                if (drTmp == null)
                                {
                                    // The row count of ImgItemsList alone decides between the two
                                    // Types; the items themselves are handled in the next section.
                                    if (tmpMvOdus.ImgItemsList.Rows.Count > 0)
                                    {
                                        drTmp = GetOdusTubeTieRow(strOdusRowModel, 3);
                                    }
                                    else
                                    {
                                        drTmp = GetOdusTubeTieRow(strOdusRowModel, 1);
                                    }
                                }
                            }
                            else
                            {
                                if (drTmp == null)
                                {
                                    if (tmpMvOdus.ImgItemsList.Rows.Count > 0)
                                    {
                                        drTmp = GetOdusTubeTieRow(strOdusRowModel, 6);
                                    }
                                    else
                                    {
                                        drTmp = GetOdusTubeTieRow(strOdusRowModel, 4);
                                    }
                                }
                            }


                            // A model with no row for the chosen Type adds nothing for this view,
                            // so GetPipingSizeAndLength later returns empty text for its outdoor
                            // unit.
                            if (drTmp != null)
                            {
                                // The length stays 0 when the outdoor unit has no connection
                                // points, its first point has no tail unit, or no downstream
                                // entrance matches. A length of 0 still produces a row, and
                                // because 0 is below 90 it selects the first size of any "a/b"
                                // diameter.
                                double dPipeLength = 0;
                                #region 获取单元的长度
                                // The length is taken from the first downstream unit whose
                                // entrance meets the outdoor pipe's tail point. Converters are
                                // checked first, then branches, then indoor units, and the first
                                // hit wins.
                                if (tmpMvOdus.OUT_Unit.connectPointList != null)
                                {
                                    // Only the outdoor unit's first connection point is followed.
                                    // Its tail unit's tailPoint is the position every candidate
                                    // entrance is compared with.
                                    if (tmpMvOdus.OUT_Unit.connectPointList.Count > 0 && tmpMvOdus.OUT_Unit.connectPointList[0].tailUnit != null)
                                    {
                                        bool bFound = false;
                                        foreach (ModeConvertUnit modeconvert in floor.ModeConvertUnitList)
                                        {
                                            foreach (ConnectPoint cpItem in modeconvert.connectPointList)
                                            {
                                                // Only each converter's first entrance point is
                                                // compared, because the inner loop breaks after it
                                                // whether or not it matched.
                                                if (cpItem.Position == "entrance")
                                                {
                                                    if (cpItem.headPoint == tmpMvOdus.OUT_Unit.connectPointList[0].tailUnit.tailPoint)
                                                    {
                                                        dPipeLength = modeconvert.PipingLength;
                                                        bFound = true;
                                                    }
                                                    break;
                                                }
                                            }
                                            if (bFound)
                                            {
                                                break;
                                            }
                                        }

                                        // Branches are tried only when no converter entrance
                                        // matched, and their PipingLength is taken the same way.
                                        if (!bFound)
                                        {
                                            foreach (BranchUnit branch in floor.BranchUnitList)
                                            {
                                                foreach (ConnectPoint cpItem in branch.connectPointList)
                                                {
                                                    if (cpItem.Position == "entrance")
                                                    {
                                                        if (cpItem.headPoint == tmpMvOdus.OUT_Unit.connectPointList[0].tailUnit.tailPoint)
                                                        {
                                                            dPipeLength = branch.PipingLength;
                                                            bFound = true;
                                                        }
                                                        break;
                                                    }
                                                }
                                                if (bFound)
                                                {
                                                    break;
                                                }
                                            }
                                        }

                                        if (!bFound)
                                        {
                                            foreach (RoomUnit roomunit in floor.AllRoomUnit)
                                            {
                                                foreach (IDACUnit idac in roomunit.IDACUnitList)
                                                {
                                                    // Indoor units are compared through
                                                    // connectPointList[0], which is assumed to exist
                                                    // here. The length comes from the matching indoor
                                                    // view's BranchLength.
                                                    if (idac.connectPointList.Count > 0 && idac.connectPointList[0].headPoint == tmpMvOdus.OUT_Unit.connectPointList[0].tailUnit.tailPoint)
                                                    {
                                                        View_IDUS viewIdus = roomunit.ListViewIDUS.Find(
                                                            o => o.IN_Unit.IDACUnitId == idac.IDACUnitId);

                                                        // BranchLength is read from the indoor view rather
                                                        // than from the unit. The indoor section below uses
                                                        // the same property for its own row.
                                                        dPipeLength = viewIdus.BranchLength;
                                                        bFound = true;
                                                        break;
                                                    }
                                                }
                                                if (bFound)
                                                {
                                                    break;
                                                }
                                            }
                                        }

                                    }
                                }
                                #endregion
                                #region
                                string strLiquid = string.Empty;
                                string strGaslow = string.Empty;
                                string strGashigh = string.Empty;
                                // A table value like "9.52/12.7" holds two sizes. The second is
                                // used when the pipe is 90 or longer in the internal length unit:
                                // length 95 gives "12.7", and 60 gives "9.52". A value without "/"
                                // is used as is.
                                if (drTmp[strLColumnName].ToString().Contains(strGJSPLIT))
                                {
                                    // The threshold is compared against the raw internal length
                                    // before ToOutputUnit, so switching the display unit does not
                                    // shift it.
                                    if (dPipeLength>=90)
                                    {
                                        // Split keeps only parts 0 and 1, so any parts after the
                                        // second are ignored.
                                        strLiquid = drTmp[strLColumnName].ToString().Split(new char[] { '/' })[1];
                                    }
                                    else
                                    {
                                        strLiquid = drTmp[strLColumnName].ToString().Split(new char[] { '/' })[0];
                                    }
                                        
                                }
                                else
                                {
                                    strLiquid = drTmp[strLColumnName].ToString();
                                }

                                if (drTmp[strGColumnName].ToString().Contains(strGJSPLIT))
                                {
                                    if (dPipeLength >= 90)
                                    {
                                        strGaslow = drTmp[strGColumnName].ToString().Split(new char[] { '/' })[1];
                                    }
                                    else
                                    {
                                        strGaslow = drTmp[strGColumnName].ToString().Split(new char[] { '/' })[0];
                                    }
                                }
                                else
                                {
                                    strGaslow = drTmp[strGColumnName].ToString();
                                }

                                // Gas 2 may be empty. It is still split the same way, and an empty
                                // result leaves it out of SIZE below.
                                if (drTmp[strG2ColumnName].ToString().Contains(strGJSPLIT))
                                {
                                    if (dPipeLength >= 90)
                                    {
                                        strGashigh = drTmp[strG2ColumnName].ToString().Split(new char[] { '/' })[1];
                                    }
                                    else
                                    {
                                        strGashigh = drTmp[strG2ColumnName].ToString().Split(new char[] { '/' })[0];
                                    }
                                }
                                else
                                {
                                    strGashigh = drTmp[strG2ColumnName].ToString();
                                }
                                #endregion

                                // SIZE is assembled from the split strings rather than through
                                // GetPipingSize, so a table value "9.52/12.7" shows in SIZE only
                                // as the chosen part, not as both.
                                DataRow drRtn = DataSource.NewRow();
                                drRtn["FLOOR"] = floor.FloorId.ToString();
                                // UNIT here is the outdoor unit's ToString(). Lookups for this row
                                // must use that text, not an id.
                                drRtn["UNIT"] = tmpMvOdus.OUT_Unit.ToString();
                                if (string.IsNullOrEmpty(strGashigh))
                                {
                                    drRtn["SIZE"] = "Φ" + strLiquid.ToDimensionOutputUnit(UnitCode.DimensionUnit) + "/" + "Φ" + strGaslow.ToDimensionOutputUnit(UnitCode.DimensionUnit);
                                }
                                else
                                {
                                    drRtn["SIZE"] = "Φ" + strLiquid.ToDimensionOutputUnit(UnitCode.DimensionUnit) + "/" + "Φ" + strGaslow.ToDimensionOutputUnit(UnitCode.DimensionUnit) + "/" + "Φ" + strGashigh.ToDimensionOutputUnit(UnitCode.DimensionUnit);
                                }
                                // LENGTH is converted to the display unit with two decimals and a
                                // unit symbol. TOTALLENGTH keeps the unconverted number for
                                // calculation.
                                drRtn["LENGTH"] = dPipeLength.ToOutputUnit(UnitCode.LengthUnit).ToString("F2")+
                                    UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);
                                // LOCATION stores this view's own outdoor SystemNum, and
                                // GetPipingInfo returns it for this row.
                                drRtn["LOCATION"] = tmpMvOdus.OUT_Unit.SystemNum;
                                // LIQUID, GASLOW and GASHIGH keep the chosen raw values without Φ
                                // or unit conversion, so they stay plain numeric text.
                                drRtn["LIQUID"] = strLiquid;
                                drRtn["GASLOW"] = strGaslow;
                                drRtn["GASHIGH"] = strGashigh;

                                // TOTALLENGTH uses the double's default ToString, whose decimal
                                // separator follows the current culture.
                                drRtn["TOTALLENGTH"] = dPipeLength.ToString();
                                // The elbow count comes from the view's CurveNum.
                                drRtn["NELBOWS"] = tmpMvOdus.CurveNum.ToString();

                                DataSource.Rows.Add(drRtn);
                            }
                        }
                    }

                    //有冷暖组合型ODACUnIt的情况
                    foreach (View_ODUS tmpMvOdus in floor.ViewODUSList)
                    {
                        // Only views with combined-unit items get this section. It adds one row
                        // per item and a joint row between items.
                        if (tmpMvOdus.ImgItemsList.Rows.Count > 0)
                        {
                            // These internal pipes use a fixed length of 2 and one elbow, not
                            // values drawn from the layout.
                            double dPipeLength = 2;
                            // curenum is written as NELBOWS on every item row and joint row of
                            // this view.
                            int curenum = 1;
                            #region 添加室外机ODAC部分单元

                            // Each item uses table Type 2 under IsHeatPump 3 and Type 5 otherwise.
                            // Items whose model is not in the table add no row.
                            foreach (AlteVan.db5DataSet.odusRow dr in tmpMvOdus.ImgItemsList.Rows)
                            {
                                // Name is not trimmed here, unlike in the outdoor section.
                                // GetOdusTubeTieRow trims before comparing, but the UNIT text
                                // below keeps any surrounding spaces, and lookups must pass it the
                                // same way.
                                string strModel = dr.Name;
                                if (strModel == "-")
                                {
                                    strModel = dr.NameCN;
                                }
                                DataRow drTmp = null;

                                if (project.IsHeatPump == 3)
                                {
                                   
                                    if (drTmp == null)
                                    {
                                        drTmp = GetOdusTubeTieRow(strModel, 2);
                                    }
                                }
                                else
                                {
                                   
                                    if (drTmp == null)
                                    {
                                        drTmp = GetOdusTubeTieRow(strModel, 5);
                                    }

                                }

                                // This section does no split at the 90 threshold, so a raw "a/b"
                                // table value goes into LIQUID, GASLOW, GASHIGH and SIZE whole.
                                if (drTmp != null)
                                {
                                    DataRow drRtn = DataSource.NewRow();
                                    drRtn["FLOOR"] = floor.FloorId.ToString();
                                    // UNIT is the model name. Two identical items on one floor
                                    // give rows with the same FLOOR and UNIT, and the lookups
                                    // below return only the first.
                                    drRtn["UNIT"] = strModel;
                                    if (string.IsNullOrEmpty(drTmp[strG2ColumnName].ToString()))
                                    {
                                        drRtn["SIZE"] = "Φ" + drTmp[strLColumnName].ToDimensionOutputUnit(UnitCode.DimensionUnit) + "/" + "Φ" + drTmp[strGColumnName].ToDimensionOutputUnit(UnitCode.DimensionUnit);
                                    }
                                    else
                                    {
                                        drRtn["SIZE"] = "Φ" + drTmp[strLColumnName].ToDimensionOutputUnit(UnitCode.DimensionUnit) + "/" + "Φ" + drTmp[strGColumnName].ToDimensionOutputUnit(UnitCode.DimensionUnit) + "/" + "Φ" + drTmp[strG2ColumnName].ToDimensionOutputUnit(UnitCode.DimensionUnit);
                                    }
                                    drRtn["LENGTH"] = dPipeLength.ToOutputUnit(UnitCode.LengthUnit).ToString("F2") +
                                        UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);
                                    // Each item row shares the view's outdoor SystemNum as its
                                    // LOCATION.
                                    drRtn["LOCATION"] = tmpMvOdus.OUT_Unit.SystemNum;
                                    drRtn["LIQUID"] = drTmp[strLColumnName].ToString();
                                    drRtn["GASLOW"] = drTmp[strGColumnName].ToString();
                                    drRtn["GASHIGH"] = drTmp[strG2ColumnName].ToString();
                                    drRtn["TOTALLENGTH"] = dPipeLength.ToString();
                                    drRtn["NELBOWS"]= curenum.ToString();


                                    DataSource.Rows.Add(drRtn);
                                }
                            }
                            #endregion
                            #region 添加与室外机ODAC连接
                            // For the joint after item i, the capacity is the sum of every item
                            // after i, not including i itself. With items A, B and C, joint 0
                            // carries B+C and joint 1 carries C.
                            for (int i = 0; i < tmpMvOdus.ImgItemsList.Rows.Count; i++)
                            {
                                AlteVan.db5DataSet.odusRow drBranch = (AlteVan.db5DataSet.odusRow)tmpMvOdus.ImgItemsList.Rows[i];
                                // bIsBranch turns true when the inner loop reaches drBranch, so
                                // only rows after it are summed.
                                bool bIsBranch = false;
                                double dPowerConsump = 0;
                                #region 获取分歧管能量
                                foreach (AlteVan.db5DataSet.odusRow odusRow in tmpMvOdus.ImgItemsList.Rows)
                                {
                                    // DataRow has no value equality, so == compares references,
                                    // and two items of the same model are still told apart by
                                    // position.
                                    if (drBranch == odusRow)
                                    {
                                        bIsBranch = true;
                                    }
                                    else if (bIsBranch)
                                    {
                                        double dTmp = 0;
                                        // In cooling-and-heating mode, the larger of the cooling
                                        // and heating capacity is used, so the pipe suits the
                                        // heavier duty.
                                        if (project.HeatingCool == (int)VALVAFEN.Common.WorkType.COOL)
                                        {
                                            // If HeatingCool matches none of the three modes, dTmp
                                            // stays 0. The sum is then 0, and no joint model is
                                            // written.
                                            dTmp = odusRow.CoolCap;
                                        }
                                        else if (project.HeatingCool == (int)VALVAFEN.Common.WorkType.HEAT)
                                        {
                                            dTmp = odusRow.HeatCap;
                                        }
                                        else if (project.HeatingCool == (int)VALVAFEN.Common.WorkType.COOLANDHEAT)
                                        {
                                            double dTmp1 = odusRow.CoolCap;
                                            double dTmp2 = odusRow.HeatCap;
                                            if (dTmp1 > dTmp2)
                                            {
                                                dTmp = dTmp1;
                                            }
                                            else
                                            {
                                                dTmp = dTmp2;
                                            }
                                        }
                                        dPowerConsump += dTmp;
                                    }

                                }
                                #endregion
                                // The last item has nothing after it, so its sum is 0 and its
                                // joint model is left unchanged.
                                if (dPowerConsump != 0)
                                {
                                    // This writes the joint model back into the view's
                                    // BranchsOfOdus. Running a refresh therefore changes the
                                    // project, not just this table.
                                    if (tmpMvOdus.BranchsOfOdus.Count > i)
                                    {
                                        // An index beyond BranchsOfOdus is skipped, so a list
                                        // shorter than the item count leaves those joints without
                                        // a new model. The first flag passed to GetBranchModel is
                                        // true only under heat recovery.
                                        if (project.IsHeatPump == Convert.ToInt32(FuncType.HeatRecovery))
                                        {
                                            tmpMvOdus.BranchsOfOdus[i].Model = FloorCalculator.GetBranchModel(dPowerConsump, true, true);
                                        }
                                        else
                                        {
                                            tmpMvOdus.BranchsOfOdus[i].Model = FloorCalculator.GetBranchModel(dPowerConsump, false, true);
                                        }
                                    }
                                }
                                
                                // Joint rows are added only while i+2 is below the item count.
                                // With 3 items only joint 0 gets a row, and with 2 items none
                                // does.
                                if((i + 2) < tmpMvOdus.ImgItemsList.Rows.Count)
                                {
                                    // Take items A, B and C with cooling capacities 10, 12 and 14
                                    // in cooling mode. Joint 0 is sized for 26 and joint 1 for 14,
                                    // but only joint 0 gets a row, because 1 + 2 is not below 3.
                                    DataRow drTmp = null;
                                    if (project.IsHeatPump == 3)
                                    {

                                        if (drTmp == null)
                                        {
                                            // The joint size is looked up by the summed capacity,
                                            // with Type 6 under IsHeatPump 3 and Type 7 otherwise.
                                            drTmp = GetIdusBranchTubeTieRowBykW(dPowerConsump,6);
                                        }
                                    }
                                    else
                                    {
                                        if (drTmp == null)
                                        {
                                            drTmp = GetIdusBranchTubeTieRowBykW(dPowerConsump, 7);
                                        }

                                    }


                                    // A sum outside every kW range adds no row for that joint,
                                    // even though the joint model above may already have been
                                    // written.
                                    if (drTmp != null)
                                    {
                                        // The joint is named after the item just before it,
                                        // drBranch, untrimmed, with a "-" name replaced by NameCN
                                        // as elsewhere.
                                        string strOdusRowModel = drBranch.Name;
                                        if (strOdusRowModel == "-")
                                        {
                                            strOdusRowModel = drBranch.NameCN;
                                        }
                                        // Joint rows reuse the fixed length 2 and elbow count 1 of
                                        // the item rows, and the view's SystemNum as LOCATION.
                                        DataRow drRtn = DataSource.NewRow();
                                        drRtn["FLOOR"] = floor.FloorId.ToString();
                                        // The UNIT key is the item's model, then "_BRANCH_", then
                                        // the index, for example "X_BRANCH_0".
                                        drRtn["UNIT"] = strOdusRowModel + "_BRANCH_" + i.ToString();
                                        if (string.IsNullOrEmpty(drTmp[strG2ColumnName].ToString()))
                                        {
                                            drRtn["SIZE"] = "Φ" + drTmp[strLColumnName].ToDimensionOutputUnit(UnitCode.DimensionUnit) + "/" + "Φ" + drTmp[strGColumnName].ToDimensionOutputUnit(UnitCode.DimensionUnit);
                                        }
                                        else
                                        {
                                            drRtn["SIZE"] = "Φ" + drTmp[strLColumnName].ToDimensionOutputUnit(UnitCode.DimensionUnit) + "/" + "Φ" + drTmp[strGColumnName].ToDimensionOutputUnit(UnitCode.DimensionUnit) + "/" + "Φ" + drTmp[strG2ColumnName].ToDimensionOutputUnit(UnitCode.DimensionUnit);
                                        }
                                        drRtn["LENGTH"] = dPipeLength.ToOutputUnit(UnitCode.LengthUnit).ToString("F2") +
                                            UnitConversion.GetUnitSymbol(UnitCode.LengthUnit);
                                        drRtn["LOCATION"] = tmpMvOdus.OUT_Unit.SystemNum;
                                        drRtn["LIQUID"] = drTmp[strLColumnName].ToString();
                                        drRtn["GASLOW"] = drTmp[strGColumnName].ToString();
                                        drRtn["GASHIGH"] = drTmp[strG2ColumnName].ToString();
                                        drRtn["TOTALLENGTH"] = dPipeLength.ToString();
                                        drRtn["NELBOWS"] = curenum.ToString();


                                        DataSource.Rows.Add(drRtn);
                                    }
                                }

                            }
                            #endregion
                        }
                    }
                    #endregion
                    #region 室外机连接换气扇和分歧管IDUS

                    //ModeConvertUnit单元
                    foreach (ModeConvertUnit modeconvert in floor.ModeConvertUnitList)
                    {
                        // Converters fed directly from an outdoor unit are skipped here, because
                        // the outdoor section already covers that pipe.
                        string strTail = string.Empty;
                        //与室外机连接的不添加
                        ConnectPoint cpEntrance = modeconvert.connectPointList.Find(
                          delegate(ConnectPoint c)
                          {
                              return c.Position == "entrance";
                          });

                        // A converter with no entrance point, or with an unconnected one, is not
                        // skipped. strTail stays empty, the row is still sized from its outlets,
                        // and no LOCATION is set.
                        if (cpEntrance != null)
                        {
                            if (cpEntrance.tailUnit != null)
                            {
                                strTail = cpEntrance.tailUnit.conUnitName;
                                if (strTail == "odac")
                                {
                                    continue;
                                }
                            }
                        }

                        // PipingLength is in the internal length unit. It feeds both LENGTH, after
                        // conversion, and TOTALLENGTH, unconverted.
                        double dPipeLength = modeconvert.PipingLength;


                        double dPowerConsump = 0;
                        //统计流向的室内机的KW之和 除了自己本身
                        foreach (ConnectPoint cpTmp in modeconvert.connectPointList)
                        {
                            // Each connected outlet other than the entrance adds its downstream
                            // capacity: indoor units through GetIDACKw, branches through
                            // GetBranchKw, and in combined mode the larger of cooling and heating
                            // per outlet. Outlets feeding 3.6 kW and 5.6 kW under cooling give a
                            // sum of 9.2.
                            if (cpTmp.Position != "entrance")
                            {
                                // An outlet with no tail unit or an empty tail point adds nothing
                                // to the sum.
                                if (cpTmp.tailUnit != null
                                    && cpTmp.tailUnit.tailPoint.IsEmpty == false)
                                {
                                    if (cpTmp.tailUnit.conUnitName == "idac")
                                    {
                                        //如果是末端设备
                                        double dTmp = 0;
                                        if (project.HeatingCool == (int)WorkType.COOL)
                                        {
                                            dTmp = FloorCalculator.GetIDACKw(floor, true, cpTmp);
                                        }
                                        else if (project.HeatingCool == (int)WorkType.HEAT)
                                        {
                                            dTmp = FloorCalculator.GetIDACKw(floor, false, cpTmp);
                                        }
                                        else if (project.HeatingCool == (int)WorkType.COOLANDHEAT)
                                        {
                                            double dTmp1 = FloorCalculator.GetIDACKw(floor, true, cpTmp);
                                            double dTmp2 = FloorCalculator.GetIDACKw(floor, false, cpTmp);
                                            if (dTmp1 > dTmp2)
                                            {
                                                dTmp = dTmp1;
                                            }
                                            else
                                            {
                                                dTmp = dTmp2;
                                            }
                                        }

                                        dPowerConsump += dTmp;

                                    }
                                    else if (cpTmp.tailUnit.conUnitName == "branch")
                                    {
                                        double dTmp = 0;
                                        if (project.HeatingCool == (int)WorkType.COOL)
                                        {
                                            dTmp = FloorCalculator.GetBranchKw(floor, true, cpTmp);
                                        }
                                        else if (project.HeatingCool == (int)WorkType.HEAT)
                                        {
                                            dTmp = FloorCalculator.GetBranchKw(floor, false, cpTmp);
                                        }
                                        else if (project.HeatingCool == (int)WorkType.COOLANDHEAT)
                                        {
                                            double dTmp1 = FloorCalculator.GetBranchKw(floor, true, cpTmp);
                                            double dTmp2 = FloorCalculator.GetBranchKw(floor, false, cpTmp);
                                            if (dTmp1 > dTmp2)
                                            {
                                                dTmp = dTmp1;
                                            }
                                            else
                                            {
                                                dTmp = dTmp2;
                                            }
                                        }

                                        dPowerConsump += dTmp;
                                    }
                                    else if (cpTmp.tailUnit.conUnitName == "modeconvert")
                                    {
                                        //此处不考虑自己与自己的连接
                                    }
                                }
                            }
                        }


                        //插入转换管记录
                        DataRow drTmp = DataSource.NewRow();
                        drTmp["FLOOR"] = floor.FloorId.ToString();
                        // UNIT is the converter id text, the same text RefleshRelationship stores,
                        // so the graphic lookups and the stream lookups take one key.
                        drTmp["UNIT"] = modeconvert.ModeConvertUnitId.ToString();

                        // With zero capacity, SIZE is empty and LIQUID, GAS, TOTALLENGTH and
                        // NELBOWS stay unset. LENGTH and the row are still added, so lookups find
                        // a row with no size.
                        if (dPowerConsump == 0)
                        {
                            drTmp["SIZE"] = "";

                        }
                        else
                        {
                            // Converters always use table Type 1, whatever the system type.
                            DataRow drUIT = GetIdusBranchTubeTieRowBykW(dPowerConsump, 1);

                            if (drUIT != null)
                            {

                                drTmp["SIZE"] = GetPipingSize(drUIT);

                                // LOCATION is set only when the converter is fed by a branch.
                                // Other feeders leave it unset, and GetPipingInfo then returns
                                // empty text.
                                if (strTail == "branch")
                                {
                                    // Branches are tried in floor order, and the outer loop stops
                                    // at the first one that owns the feeding outlet. A branch with
                                    // no matching outlet changes nothing.
                                    foreach (BranchUnit branch in floor.BranchUnitList)
                                    {
                                        bool bInput = false;
                                        int iNum = 1;
                                        // The location label is the upstream branch's flag plus
                                        // the 1-based position of the feeding outlet, counted by
                                        // ascending headPoint.Y with the entrance skipped. If the
                                        // outlets sorted by Y are P1, P2 and P3, and the feed is
                                        // P2, the label is "flag_2".
                                        foreach (ConnectPoint cpBranch in branch.connectPointList.OrderBy(o => o.headPoint.Y))
                                        {
                                            if (cpBranch.Position == "entrance")
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                // iNum counts outlets only, so the lowest-Y outlet
                                                // is 1 even when the entrance sorts before it.
                                                if (cpBranch.headPoint == cpEntrance.tailUnit.tailPoint)
                                                {
                                                    drTmp["LOCATION"] = branch.BranchFlag + "_" + iNum.ToString();
                                                    bInput = true;
                                                    break;
                                                }
                                                iNum++;
                                            }
                                        }
                                        if (bInput)
                                        {
                                            break;
                                        }
                                    }
                                }

                                // These literal names equal strLColumnName, strGColumnName and
                                // strG2ColumnName, and must stay in step with them.
                                drTmp["LIQUID"] = drUIT["LTubeDiameter"].ToString();
                                drTmp["GASLOW"] = drUIT["GTubeDiameter1"].ToString();
                                drTmp["GASHIGH"] = drUIT["GTubeDiameter2"].ToString();                               
                                drTmp["TOTALLENGTH"] = dPipeLength.ToString();
                                drTmp["NELBOWS"] = modeconvert.ElbowPipe.ToString();
                            }
                            else
                            {
                                drTmp["SIZE"] = "";
                            }
                        }

                        // LENGTH is written in every case, including zero capacity or no table
                        // row, so those rows show a length with an empty SIZE.
                        // GetPipingSizeAndLength returns empty text for them because it tests SIZE
                        // first.
                        drTmp["LENGTH"] = dPipeLength.ToOutputUnit(UnitCode.LengthUnit).ToString("F2") +
                            UnitConversion.GetUnitSymbol(UnitCode.LengthUnit); 
                        // The row is added whether or not sizing succeeded, so each converter not
                        // fed by an outdoor unit gets exactly one row.
                        DataSource.Rows.Add(drTmp);
                    }

                    //分歧管BranchUnit
                    foreach (BranchUnit branch in floor.BranchUnitList)
                    {
                        // Branches fed directly from an outdoor unit are skipped, as with
                        // converters.
                        string strTail = string.Empty;
                        //与室外机连接的不添加
                        ConnectPoint cpEntrance = branch.connectPointList.Find(
                          delegate(ConnectPoint c)
                          {
                              return c.Position == "entrance";
                          });

                        // A branch with no entrance point, or with an unconnected one, is still
                        // sized from its outlets but gets no LOCATION.
                        if (cpEntrance != null)
                        {
                            if (cpEntrance.tailUnit != null)
                            {
                                strTail = cpEntrance.tailUnit.conUnitName;
                                if (strTail == "odac")
                                {
                                    continue;
                                }
                            }
                        }

                        double dPipeLength = branch.PipingLength;


                        // Unlike converters, a branch also counts capacity flowing through
                        // downstream mode converters.
                        double dPowerConsump = 0;
                        //统计流向的室内机的KW之和
                        foreach (ConnectPoint cpTmp in branch.connectPointList)
                        {
                            // Outlets feeding a converter add GetModeConvertKw, under the same
                            // cooling, heating and combined rules as the other outlet kinds.
                            if (cpTmp.Position != "entrance")
                            {
                                if (cpTmp.tailUnit != null
                                    && cpTmp.tailUnit.tailPoint.IsEmpty == false)
                                {
                                    if (cpTmp.tailUnit.conUnitName == "idac")
                                    {
                                        //如果是末端设备
                                        double dTmp = 0;
                                        if (project.HeatingCool == (int)WorkType.COOL)
                                        {
                                            dTmp = FloorCalculator.GetIDACKw(floor, true, cpTmp);
                                        }
                                        else if (project.HeatingCool == (int)WorkType.HEAT)
                                        {
                                            dTmp = FloorCalculator.GetIDACKw(floor, false, cpTmp);
                                        }
                                        else if (project.HeatingCool == (int)WorkType.COOLANDHEAT)
                                        {
                                            double dTmp1 = FloorCalculator.GetIDACKw(floor, true, cpTmp);
                                            double dTmp2 = FloorCalculator.GetIDACKw(floor, false, cpTmp);
                                            if (dTmp1 > dTmp2)
                                            {
                                                dTmp = dTmp1;
                                            }
                                            else
                                            {
                                                dTmp = dTmp2;
                                            }
                                        }

                                        dPowerConsump += dTmp;

                                    }
                                    else if (cpTmp.tailUnit.conUnitName == "branch")
                                    {
                                        double dTmp = 0;
                                        if (project.HeatingCool == (int)WorkType.COOL)
                                        {
                                            dTmp = FloorCalculator.GetBranchKw(floor, true, cpTmp);
                                        }
                                        else if (project.HeatingCool == (int)WorkType.HEAT)
                                        {
                                            dTmp = FloorCalculator.GetBranchKw(floor, false, cpTmp);
                                        }
                                        else if (project.HeatingCool == (int)WorkType.COOLANDHEAT)
                                        {
                                            double dTmp1 = FloorCalculator.GetBranchKw(floor, true, cpTmp);
                                            double dTmp2 = FloorCalculator.GetBranchKw(floor, false, cpTmp);
                                            if (dTmp1 > dTmp2)
                                            {
                                                dTmp = dTmp1;
                                            }
                                            else
                                            {
                                                dTmp = dTmp2;
                                            }
                                        }

                                        dPowerConsump += dTmp;
                                    }
                                    else if (cpTmp.tailUnit.conUnitName == "modeconvert")
                                    {
                                        double dTmp = 0;
                                        if (project.HeatingCool == (int)WorkType.COOL)
                                        {
                                            dTmp = FloorCalculator.GetModeConvertKw(floor, true, cpTmp);
                                        }
                                        else if (project.HeatingCool == (int)WorkType.HEAT)
                                        {
                                            dTmp = FloorCalculator.GetModeConvertKw(floor, false, cpTmp);
                                        }
                                        else if (project.HeatingCool == (int)WorkType.COOLANDHEAT)
                                        {
                                            double dTmp1 = FloorCalculator.GetModeConvertKw(floor, true, cpTmp);
                                            double dTmp2 = FloorCalculator.GetModeConvertKw(floor, false, cpTmp);
                                            if (dTmp1 > dTmp2)
                                            {
                                                dTmp = dTmp1;
                                            }
                                            else
                                            {
                                                dTmp = dTmp2;
                                            }
                                        }

                                        dPowerConsump += dTmp;
                                    }

                                }
                            }

                        }

                        //插入转换管记录
                        DataRow drTmp = DataSource.NewRow();
                        drTmp["FLOOR"] = floor.FloorId.ToString();
                        // UNIT is the branch id text, matching DataRelationship's UNIT for the
                        // same branch.
                        drTmp["UNIT"] = branch.BranchUnitId.ToString();

                        if (dPowerConsump == 0)
                        {
                            drTmp["SIZE"] ="";

                        }
                        else
                        {
                            DataRow drUIT = null;

                            // Under heat recovery, Type 2 is used when the branch is found to
                            // involve a mode converter, and Type 1 otherwise. Other systems use
                            // Type 5.
                            if (project.IsHeatPump == Convert.ToInt32(FuncType.HeatRecovery))
                            {
                                if (FloorCalculator.CheckModeConvertOfBranch(floor, branch))
                                {
                                    drUIT = GetIdusBranchTubeTieRowBykW(dPowerConsump, 2);
                                }
                                else
                                {
                                    drUIT = GetIdusBranchTubeTieRowBykW(dPowerConsump, 1);
                                }
                            }
                            else
                            {
                                drUIT = GetIdusBranchTubeTieRowBykW(dPowerConsump, 5);
                            }

                            if (drUIT != null)
                            {
                                drTmp["SIZE"] = GetPipingSize(drUIT);

                                // For a branch fed by another branch, LOCATION is found as in the
                                // converter section: the first branch in list order that owns the
                                // matching outlet, numbered by ascending Y among its outlets.
                                if (strTail == "branch")
                                {
                                    foreach (BranchUnit branch1 in floor.BranchUnitList)
                                    {
                                        bool bInput = false;
                                        int iNum = 1;
                                        // OrderBy is stable, so outlets with equal Y keep their
                                        // list order when numbered.
                                        foreach (ConnectPoint cpBranch in branch1.connectPointList.OrderBy(o => o.headPoint.Y))
                                        {
                                            if (cpBranch.Position == "entrance")
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                if (cpBranch.headPoint == cpEntrance.tailUnit.tailPoint)
                                                {
                                                    drTmp["LOCATION"] = branch1.BranchFlag + "_" + iNum.ToString();
                                                    bInput = true;
                                                    break;
                                                }
                                                iNum++;
                                            }
                                        }
                                        if (bInput)
                                        {
                                            break;
                                        }
                                    }
                                }
                                else if (strTail == "modeconvert")
                                {
                                    // A branch fed by a converter is labelled with the converter's
                                    // flag and the outlet position, ordered by Y the same way.
                                    foreach (ModeConvertUnit modeconvert1 in floor.ModeConvertUnitList)
                                    {
                                        bool bInput = false;
                                        int iNum = 1;
                                        foreach (ConnectPoint cpBranch in modeconvert1.connectPointList.OrderBy(o => o.headPoint.Y))
                                        {
                                            if (cpBranch.Position == "entrance")
                                            {
                                                continue;
                                            }
                                            else
                                            {
                                                if (cpBranch.headPoint == cpEntrance.tailUnit.tailPoint)
                                                {
                                                    drTmp["LOCATION"] = modeconvert1.ModeConvertFlag + "_" + iNum.ToString();
                                                    bInput = true;
                                                    break;
                                                }
                                                iNum++;
                                            }
                                        }
                                        if (bInput)
                                        {
                                            break;
                                        }
                                    }
                                }

                                // Raw diameters, TOTALLENGTH and NELBOWS are set only when a table
                                // row was found.
                                drTmp["LIQUID"] = drUIT["LTubeDiameter"].ToString();
                                drTmp["GASLOW"] = drUIT["GTubeDiameter1"].ToString();
                                drTmp["GASHIGH"] = drUIT["GTubeDiameter2"].ToString();
                                drTmp["TOTALLENGTH"] = dPipeLength.ToString();
                                drTmp["NELBOWS"] = branch.ElbowPipe.ToString();
                            }
                            else
                            {
                                drTmp["SIZE"] ="";
                            }
                        }

                        drTmp["LENGTH"] = dPipeLength.ToOutputUnit(UnitCode.LengthUnit).ToString("F2") +
                            UnitConversion.GetUnitSymbol(UnitCode.LengthUnit); 
                        // As with converters, each branch not fed by an outdoor unit adds exactly
                        // one row, sized or not.
                        DataSource.Rows.Add(drTmp);
                    }

                    #endregion
                    #region 添加室内机数据并重写 目前可以手动修改 记录主管尺寸和主管长度
                    //实现室内机数据添加
                    foreach (RoomUnit roomunit in floor.AllRoomUnit)
                    {
                        foreach (IDACUnit idac in roomunit.IDACUnitList)
                        {
                            // Indoor units are matched by their "entrance" point here, while
                            // RefleshRelationship takes index 0.
                            string strTail = string.Empty;
                            //与室外机连接的不添加
                            ConnectPoint cpEntrance = idac.connectPointList.Find(
                              delegate(ConnectPoint c)
                              {
                                  return c.Position == "entrance";
                              });

                            // A missing or unconnected entrance leaves strTail empty. Under heat
                            // recovery the unit then gets no table row and an empty SIZE;
                            // elsewhere it is sized with Type 4 but gets no LOCATION.
                            if (cpEntrance != null)
                            {
                                if (cpEntrance.tailUnit != null)
                                {
                                    strTail = cpEntrance.tailUnit.conUnitName;
                                    if (strTail == "odac")
                                    {
                                        continue;
                                    }
                                }
                            }

                            // Every indoor unit is expected to have a matching View_IDUS in its
                            // room.
                            View_IDUS viewIDUS = roomunit.ListViewIDUS.Find(
                                               o => o.IN_Unit.IDACUnitId == idac.IDACUnitId);

                            // The indoor pipe length is the view's BranchLength, the same value
                            // the outdoor length search reads.
                            double dPipeLength = viewIDUS.BranchLength;

                            AlteVan.db5DataSet.idusRow idusRow = null;
                            double dPowerConsump = 0;
                            // Capacity stays 0 when no model is selected, which leaves SIZE empty.
                            if (viewIDUS.SelectedModelItem.Rows.Count > 0)
                            {
                                // Only the first selected model row is read.
                                idusRow = (AlteVan.db5DataSet.idusRow)viewIDUS.SelectedModelItem.Rows[0];
                                // This is the unit's own capacity, not a sum. With CoolCap 2.8 and
                                // HeatCap 3.2 in combined mode it is 3.2, and a HeatingCool
                                // outside the three modes leaves 0 and an empty SIZE.
                                if (project.HeatingCool == (int)WorkType.COOL)
                                {
                                    dPowerConsump = idusRow.CoolCap;
                                }
                                else if (project.HeatingCool == (int)WorkType.HEAT)
                                {
                                    dPowerConsump = idusRow.HeatCap;
                                }
                                else if (project.HeatingCool == (int)WorkType.COOLANDHEAT)
                                {
                                    double dTmp1 = idusRow.CoolCap;
                                    double dTmp2 = idusRow.HeatCap;
                                    if (dTmp1 > dTmp2)
                                    {
                                        dPowerConsump = dTmp1;
                                    }
                                    else
                                    {
                                        dPowerConsump = dTmp2;
                                    }
                                }

                            }

                            //插入转换管记录
                            DataRow drTmp = DataSource.NewRow();
                            drTmp["FLOOR"] = floor.FloorId.ToString();
                            // UNIT is the indoor unit id text, so callers look up this row with
                            // the same id.
                            drTmp["UNIT"] = idac.IDACUnitId.ToString();


                            if (dPowerConsump == 0)
                            {
                                drTmp["SIZE"] = "";
                            }
                            else
                            {
                                DataRow drUIT = null;

                                // Under heat recovery, the Type depends on the feeder: 2 for a
                                // converter and 3 for a branch. Any other feeder leaves drUIT
                                // null, so SIZE is empty. Other systems use Type 4.
                                if (project.IsHeatPump == Convert.ToInt32(FuncType.HeatRecovery))
                                {
                                    if (strTail == "modeconvert")
                                    {
                                        drUIT = GetIdusBranchTubeTieRowBykW(dPowerConsump, 2);
                                    }
                                    else if (strTail == "branch")
                                    {
                                        drUIT = GetIdusBranchTubeTieRowBykW(dPowerConsump, 3);
                                    }
                                }
                                else
                                {
                                    drUIT = GetIdusBranchTubeTieRowBykW(dPowerConsump, 4);
                                }

                                if (drUIT != null)
                                {
                                    drTmp["SIZE"] = GetPipingSize(drUIT);

                                    if (strTail == "branch")
                                    {
                                        // An indoor unit fed by a branch is labelled with that
                                        // branch's flag and its outlet number by ascending Y, the
                                        // same as converters and branches fed by a branch.
                                        foreach (BranchUnit branch in floor.BranchUnitList)
                                        {
                                            bool bInput = false;
                                            int iNum = 1;
                                            foreach (ConnectPoint cpBranch in branch.connectPointList.OrderBy(o => o.headPoint.Y))
                                            {
                                                if (cpBranch.Position == "entrance")
                                                {
                                                    continue;
                                                }
                                                else
                                                {
                                                    if (cpBranch.headPoint == cpEntrance.tailUnit.tailPoint)
                                                    {
                                                        drTmp["LOCATION"] = branch.BranchFlag + "_" + iNum.ToString();
                                                        bInput = true;
                                                        break;
                                                    }
                                                    iNum++;
                                                }
                                            }
                                            if (bInput)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    else if (strTail == "modeconvert")
                                    {
                                        foreach (ModeConvertUnit modeconvert in floor.ModeConvertUnitList)
                                        {
                                            bool bInput = false;
                                            int iNum = 1;
                                            // Converter outlets here are counted in list order,
                                            // not sorted by Y as in the branch and converter
                                            // sections above. The same outlet can therefore get a
                                            // different number in a different section.
                                            foreach (ConnectPoint cpBranch in modeconvert.connectPointList)
                                            {
                                                if (cpBranch.Position == "entrance")
                                                {
                                                    continue;
                                                }
                                                else
                                                {
                                                    if (cpBranch.headPoint == cpEntrance.tailUnit.tailPoint)
                                                    {
                                                        drTmp["LOCATION"] = modeconvert.ModeConvertFlag + "_" + iNum.ToString();
                                                        bInput = true;
                                                        break;
                                                    }
                                                    iNum++;
                                                }
                                            }
                                            if (bInput)
                                            {
                                                break;
                                            }
                                        }
                                    }

                                    // As in the other sections, raw diameters, TOTALLENGTH and
                                    // NELBOWS are written only when a table row was found.
                                    // Otherwise the row carries just FLOOR, UNIT, an empty SIZE
                                    // and LENGTH.
                                    drTmp["LIQUID"] = drUIT["LTubeDiameter"].ToString();
                                    drTmp["GASLOW"] = drUIT["GTubeDiameter1"].ToString();
                                    drTmp["GASHIGH"] = drUIT["GTubeDiameter2"].ToString();
                                    drTmp["TOTALLENGTH"] = dPipeLength.ToString();
                                    // NELBOWS comes from the view's CurveNum, as it does for
                                    // outdoor views.
                                    drTmp["NELBOWS"] = viewIDUS.CurveNum.ToString();
                                }
                                else
                                {
                                    drTmp["SIZE"] = "";
                                }
                            }

                            drTmp["LENGTH"] = dPipeLength.ToOutputUnit(UnitCode.LengthUnit).ToString("F2") +
                                UnitConversion.GetUnitSymbol(UnitCode.LengthUnit); 
                            DataSource.Rows.Add(drTmp);
                        }
                    }
                    #endregion
                }
            }

            catch (Exception ex)
            {
                // Any failure aborts the whole refresh and leaves DataSource partly filled.
                throw ex;
            }



        }




        //===========================调用部分


        /// <summary>
        /// 获取管径尺寸+管长用于图形显示
        /// 室外机管径尺寸+管长
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="UnitId"></param>
        /// <returns></returns>
        public static string GetPipingSizeAndLength(VALVAFEN.Room.Floor floor, string UnitId)
        {
            // Returns the first matching row's SIZE, followed by LENGTH in parentheses when LENGTH
            // is not empty. For SIZE "Φ9.52/Φ15.9" and LENGTH "12.00m" the result is
            // "Φ9.52/Φ15.9(12.00m)". Empty text comes back when nothing matches or SIZE is empty.
            string strPipingSizeAndLength = string.Empty;

            // Creating the empty table lets this lookup run before any refresh; it then matches
            // nothing and returns empty text.
            if (DataSource == null)
            {
                IniDataSource();
            }

            // FloorId and UnitId are compared as text. UnitId must match the form each section
            // stored, such as an id, a model name or "model_BRANCH_n".
            DataRow[] drTmps = DataSource.Select(string.Format("FLOOR = '{0}' AND UNIT = '{1}'", floor.FloorId, UnitId));

            if (drTmps.Length > 0)
            {
                if (!string.IsNullOrEmpty(drTmps[0]["SIZE"].ToString()))
                {
                    if (!string.IsNullOrEmpty(drTmps[0]["LENGTH"].ToString()))
                    {
                        strPipingSizeAndLength = drTmps[0]["SIZE"].ToString() + "(" + 
                            drTmps[0]["LENGTH"].ToString() + ")";
                    }
                    else
                    {
                        strPipingSizeAndLength = drTmps[0]["SIZE"].ToString();
                    }
                }
            }

            return strPipingSizeAndLength;
        }

        /// <summary>
        /// 获取管路位置信息信息
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="UnitId"></param>
        /// <returns></returns>
        public static string GetPipingInfo(VALVAFEN.Room.Floor floor, string UnitId)
        {
            // Returns the first matching row's LOCATION text: an outdoor SystemNum for outdoor and
            // combined-unit rows, a flag_n outlet label for units fed by a branch or converter, or
            // empty when none was set.
            string strPipingInfo = string.Empty;

            if (DataSource == null)
            {
                IniDataSource();
            }

            // Uses the same FLOOR and UNIT text filter as the size lookup, so the key forms stored
            // by each section apply here too.
            DataRow[] drTmps = DataSource.Select(string.Format("FLOOR = '{0}' AND UNIT = '{1}'", floor.FloorId, UnitId));

            if (drTmps.Length > 0)
            {
                if (!string.IsNullOrEmpty(drTmps[0]["LOCATION"].ToString()))
                {
                    strPipingInfo = drTmps[0]["LOCATION"].ToString();
                }
            }

            return strPipingInfo;
        }

        /// <summary>
        /// 获取管径尺寸+管长用于配管表显示
        /// </summary>
        /// <param name="floor"></param>
        /// <returns></returns>
        public static DataTable GetPipingSizeAndLength(VALVAFEN.Room.Floor floor)
        {
            DataTable dt = new DataTable();

            string strPipingSizeAndLength = string.Empty;

            if (DataSource == null)
            {
                IniDataSource();
            }

            // Clone copies the columns without rows, and ImportRow copies each matching row's
            // values. Callers can therefore edit the returned table without changing DataSource.
            dt = DataSource.Clone();

            // Only FLOOR is filtered, so every segment of the floor is returned, including rows
            // with an empty SIZE.
            DataRow[] drTmps = DataSource.Select(string.Format("FLOOR = '{0}'", floor.FloorId));

            foreach (DataRow dr in drTmps)
            {
                dt.ImportRow(dr);
            }

            return dt;
        }


        /// <summary>
        /// 获取单元配管信息数据
        /// </summary>
        /// <param name="floor"></param>
        /// <param name="UnitId"></param>
        /// <returns></returns>
        public static DataRow GetPipingDataRowInfo(VALVAFEN.Room.Floor floor, string UnitId)
        {
            // Returns the live DataSource row itself, so a caller's edits change the shared table
            // until the next refresh clears it. Null is returned when nothing matches.
            DataRow drRtn = null;

            if (DataSource == null)
            {
                IniDataSource();
            }

            DataRow[] drTmps = DataSource.Select(string.Format("FLOOR = '{0}' AND UNIT = '{1}'", floor.FloorId, UnitId));

            if (drTmps.Length > 0)
            {
                // When several rows share FLOOR and UNIT, such as identical combined-unit items,
                // only the first is returned.
                drRtn = drTmps[0];
            }

            return drRtn;
        }
    }
}
