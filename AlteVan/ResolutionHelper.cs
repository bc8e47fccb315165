/*
 * Assembles the selectable component catalogue for one area and outdoor series as Resolution
 * objects. It reads each database table fresh on every call. GetResolutions takes the first
 * Resolution row and fills it with indoor series from GetIndoorSerial and branch sorts from
 * GetBranch. For series 3 only, it also adds mode converter sorts from GetModeConvert. Callers get
 * the instance from GetInstance, a lazily created singleton that keeps no data between calls.
 */
using System;
using System.Collections.Generic;
using IxdaRa;
using AlteVan.db5DataSetTableAdapters;
using System.Data;

namespace AlteVan
{
    //这个似乎是整个项目中最古怪的一个类，还是数据库直接取，另外实时取因为方案选择面板也涉及
    public class ResolutionHelper
    {
        /// <summary>
        /// 清单所包含级别
        /// </summary>
        /// <returns></returns>
        private List<int> _getGenerations()
        {
            // Always returns a one-element list that holds 1.
            List<int> li = new List<int>();
            li.Add(1);
            return li;

        }
        /// <summary>
        /// 得到所有的级别，子类别
        /// </summary> 
        /// <returns></returns>
        public List<Resolution> GetResolutions(int areaId, int Series)
        {
            // The result holds at most one Resolution, because only the first row of the
            // Resolution table is used. An empty table gives an empty list.
            List<Resolution> li = new List<Resolution>();
            string Level = "1";
            AlteVan.db5DataSetTableAdapters.OutdoorTableAdapter outdoorAdapter = new AlteVan.db5DataSetTableAdapters.OutdoorTableAdapter();
            db5DataSet.OutdoorDataTable outdoorDataTable = outdoorAdapter.GetData();
            AlteVan.db5DataSetTableAdapters.ResolutionTableAdapter ra = new ResolutionTableAdapter();
            db5DataSet.ResolutionDataTable areaDataTable = ra.GetData();
            if (areaDataTable.Rows.Count > 0)
            {
                DataRow dr = areaDataTable.Rows[0];
                Resolution ro = new Resolution();
                // The ID and Level are read as text, and the ID is parsed with int.Parse. A
                // non-numeric Id would throw here.
                ro.ID = int.Parse(dr["Id"].ToString());
                ro.Level = dr["Level"].ToString();
                ro.IndoorSorts = GetIndoorSerial(areaId, Series);
                ro.BranchSorts = GetBranch(Level);
                // Only series 3 gets mode converter sorts. For any other series, ModeConvertSorts
                // keeps whatever value a new Resolution starts with.
                if (Series == 3)
                    ro.ModeConvertSorts = GetModeConvert();
                li.Add(ro);
            }
            return li;
        }
        /// <summary>
        /// 室内机类型
        /// </summary>
        /// <param name="areaId"></param>
        /// <param name="Series"></param>
        /// <returns></returns>
        public List<IndoorSerial> GetIndoorSerial(int areaId, int Series)
        {
            // 室内机字段信息
            DataRow[] rows = null;
            List<IndoorSerial> li = new List<IndoorSerial>();
            AlteVan.db5DataSetTableAdapters.InSerialViewTableAdapter dt = new InSerialViewTableAdapter();
            db5DataSet.InSerialViewDataTable inSerialViewTable = dt.GetData();
            // Area 2 limits the indoor series to nine fixed Serial names, and the series filter
            // still applies on top of that.
            if (areaId == 2)
            {
                const string strQueryInspire = "(Serial='UpperConsole' or Serial='UpperHighPresDuct' or Serial='UpperLowPresDuct' or Serial='UpperTwoWayCassette' or Serial='UpperFourWayCassette' or Serial='UpperCeilingStanding' or Serial='WallMounted' or Serial='NewWind' or Serial='UpperWallMounted') ";
                // The series number is formatted into a LIKE pattern on OutdoorId. For example,
                // Series 3 gives OutdoorId like '%[3]%'.
                rows = inSerialViewTable.Select(strQueryInspire + " and " + string.Format("OutdoorId like '%[{0}]%'", Series));
            }
            else
                rows = inSerialViewTable.Select(string.Format("OutdoorId like '%[{0}]%'", Series));
            foreach (DataRow dr in rows)
            {
                IndoorSerial inSerial = new IndoorSerial();
                inSerial.ID = int.Parse(dr["ID"].ToString());
                inSerial.ImgName = dr["ImageName"].ToString();
                inSerial.Level = dr["Level"].ToString();
                inSerial.Serial = dr["Serial"].ToString();
                inSerial.SubSerial = dr["SubSerial"].ToString();
                inSerial.SubSerialEN = dr["SubSerialEN"].ToString();
                inSerial.Remark = dr["Remark"].ToString();
                // DisplayOrder goes through its text form. A DBNull prints as an empty string,
                // which makes Convert.ToInt32 throw.
                inSerial.DisplayOrder = Convert.ToInt32(dr["DisplayOrder"].ToString());
                li.Add(inSerial);
            }
            return li;
        }

        /// <summary>
        /// 分歧管,先只选择级别为1
        /// </summary>
        /// <param name="Level"></param>
        /// <returns></returns>
        public List<BranchSort> GetBranch(string Level)
        {
            List<BranchSort> li = new List<BranchSort>();
            AlteVan.db5DataSetTableAdapters.BranchSortTableAdapter branchSortAdapter = new AlteVan.db5DataSetTableAdapters.BranchSortTableAdapter();
            db5DataSet.BranchSortDataTable branchSortTable = (db5DataSet.BranchSortDataTable)branchSortAdapter.GetData();
            // Each BranchSort row becomes one entry, and no row is filtered out here.
            foreach (DataRow dr in branchSortTable.Rows)
            {
                BranchSort branchSort = new BranchSort();
                branchSort.ID = int.Parse(dr["ID"].ToString());
                branchSort.Level = dr["Level"].ToString();
                branchSort.SortCN = dr["SortCN"].ToString();
                branchSort.Sort = (dr["Sort"].ToString());
                branchSort.SortEN = (dr["SortEN"].ToString());
                branchSort.ImgName = (dr["ImageName"].ToString());
                // Generation is fixed at 1 and is not read from the table.
                branchSort.Generation = 1;
                branchSort.DisplayOrder = Convert.ToInt32(dr["DisplayOrder"].ToString());
                li.Add(branchSort);
            }
            return li;
        }
        /// <summary>
        /// ModeConvert
        /// </summary>
        /// <returns></returns>
        public List<ModeConvertSort> GetModeConvert()
        {
            List<ModeConvertSort> li = new List<ModeConvertSort>();
            AlteVan.db5DataSetTableAdapters.ModeConverterSortTableAdapter modeConvertAdapter = new AlteVan.db5DataSetTableAdapters.ModeConverterSortTableAdapter();
            db5DataSet.ModeConverterSortDataTable modeConvertSortDataTable = modeConvertAdapter.GetData();
            foreach (DataRow dr in modeConvertSortDataTable.Rows)
            {
                ModeConvertSort modeConvertSort = new ModeConvertSort();
                modeConvertSort.ID = int.Parse(dr["ID"].ToString());
                modeConvertSort.Level = dr["Level"].ToString();
                modeConvertSort.Sort = (dr["Sort"].ToString());
                modeConvertSort.SortEN = (dr["SortEN"].ToString());
                modeConvertSort.ImgName = (dr["ImageName"].ToString());
                // SplitCount is parsed from text, so an empty or non-numeric value throws.
                modeConvertSort.SplitCount = int.Parse(dr["SplitCount"].ToString());
                modeConvertSort.Generation = 1;
                modeConvertSort.DisplayOrder = Convert.ToInt32(dr["DisplayOrder"].ToString());
                li.Add(modeConvertSort);
            }
            return li;
        }

        /// <summary>
        /// 单例模式中的静态实例
        /// </summary>
        private static ResolutionHelper _instance;

        /// <summary>
        /// The first call creates the instance, and every later call returns that same object.
        /// </summary>
        public static ResolutionHelper GetInstance()
        {
            if (_instance == null)
                _instance = new ResolutionHelper();
            return _instance;
        }

        /// <summary>
        /// 创造一个单例
        /// </summary>
        private ResolutionHelper()
        { 
 
        }

    }
}
