/*
 * Gives static access to the idus table of indoor unit models: lookups load the whole table
 * through one shared adapter and filter it in memory with LINQ, by Name or NameCN, Class, series,
 * frequency and capacity or air volume, mostly returning rows sorted by CoolCap. Writes go through
 * the same adapter and report success as an affected row count above zero. Two small model-name
 * dictionaries are built lazily on first request and then kept in static fields for the life of
 * the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALVAFENDbMode;
using IxdaRa;
using System.Data;


namespace AlteVan
{
    /// <summary>
    /// 室内机连接类
    /// </summary>
    public class IDUSHelper
    {
        static readonly db5DataSetTableAdapters.idusTableAdapter adapter = new db5DataSetTableAdapters.idusTableAdapter();

        static readonly db5DataSetTableAdapters.IdusSpecNewWindTableAdapter adapterNewWind = new db5DataSetTableAdapters.IdusSpecNewWindTableAdapter();
        /// <summary>
        /// Stay null until GetLDic or GetBDic first runs; each then fills its dictionary once and
        /// returns that same instance on every later call.
        /// </summary>
        static Dictionary<int, string> LDic = null;
        static Dictionary<int, string> BDic = null;

        public static db5DataSet.idusDataTable GetAllIdus()
        {
            return adapter.GetData();
        }

        public static int DelIdus(int id)
        {
            // Returns the adapter's count unchanged rather than a bool like the other writes.
            return adapter.DeleteQueryByID(id);
        }

        /// <summary>
        /// 机型选型,根据品番的额定容量从小到大排序
        /// </summary>
        /// <param name="IsChina"></param>
        /// <param name="rclass"></param>
        /// <returns></returns>
        public static List<db5DataSet.idusRow> GetAllIdus(bool IsChina, string rclass)
        {
            List<db5DataSet.idusRow> idusRows = null;
            if (IsChina)
            {
                // The "-" check is against NameCN here and against Name in the else branch, so a
                // row hidden in one language can still appear in the other; OrderBy keeps rows
                // with equal CoolCap in table order.
                idusRows = adapter.GetData().Where(p => p.NameCN != "-" && p.Class == rclass).OrderBy(o => o.CoolCap).ToList<db5DataSet.idusRow>();
            }
            else
            {
                idusRows = adapter.GetData().Where(p => p.Name != "-" && p.Class == rclass).OrderBy(o => o.CoolCap).ToList<db5DataSet.idusRow>();
            }
            return idusRows;
        }

        public static List<db5DataSet.idusRow> GetIdusList(bool IsChina, int FuncType, string rclass, double frequency)
        {
            List<db5DataSet.idusRow> idusRows = null;
            if (IsChina)
            {
                // Freq is compared with exact double equality, so frequency must equal the stored
                // value exactly, for example 50 matches 50.0 but not 49.999.
                idusRows = adapter.GetData().Where(p => p.NameCN != "-" && p.Freq == frequency && p.Class == rclass).OrderBy(o => o.CoolCap).ToList<db5DataSet.idusRow>();
            }
            else
            {
                idusRows = adapter.GetData().Where(p => p.Name != "-" && p.Freq == frequency && p.Class == rclass).OrderBy(o => o.CoolCap).ToList<db5DataSet.idusRow>();
            }

            return idusRows;
        }


        
        /// <summary>
        /// 通过Id取得一行
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ModelIDUS GetIDUSById(int id)
        {
            // FirstOrDefault gives null for an unknown ID, which is passed on as a null ModelIDUS
            // instead of throwing; only ID, CoolCap and WindVol are copied, WindVol converted with
            // Utiltity.ConvertDouble before becoming WindLoad.
            db5DataSet.idusRow row = adapter.GetData().Where(p => p.ID == id).FirstOrDefault();
            if (row == null)
                return null;
            else
                return new ModelIDUS() { ID = row.ID, CoolLoad = row.CoolCap, WindLoad = Utiltity.ConvertDouble(row.WindVol) };
        }

        public static db5DataSet.idusRow GetFirstRow()
        {
            // First throws InvalidOperationException when the table is empty, and with no ordering
            // the row returned is simply the first in table order.
            return adapter.GetData().First();
        }


        /// <summary>
        /// 通过Id取得一行
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static db5DataSet.idusRow GetIDUSRowById(int id)
        {
            db5DataSet.idusRow row = adapter.GetData().Where(p => p.ID == id).FirstOrDefault();
            return row;
        }

        /// <summary>
        /// 根据区分和额定容量确定一个机型
        /// </summary>
        /// <param name="rclass"></param>
        /// <param name="calLoad"></param>
        /// <returns></returns>
        public static List<db5DataSet.idusRow> GetIDUSRowByRClassAndCalLoad(int FuncType, string series, string rclass, double calLoad, int coolOrHeat)
        {
            List<db5DataSet.idusRow> idusRows = null;
            // coolOrHeat 1 compares CoolCap and any other value compares HeatCap; every row at or
            // above calLoad is kept, unsorted, e.g. calLoad 5.6 with capacities 4.5, 5.6 and 7.1
            // returns the 5.6 and 7.1 rows.
            if (coolOrHeat == 1)
                idusRows = adapter.GetData().Where(p => p.SeriesName == series && p.CoolCap >= calLoad && p.Class == rclass).ToList<db5DataSet.idusRow>();
            else
                idusRows = adapter.GetData().Where(p => p.SeriesName == series && p.HeatCap >= calLoad && p.Class == rclass).ToList<db5DataSet.idusRow>();
            return idusRows;
        }

        /// <summary>
        /// 根据区分和风量确定一个机型
        /// </summary>
        /// <param name="rclass"></param>
        /// <param name="windLoad"></param>
        /// <returns></returns>
        public static List<db5DataSet.idusRow> GetIDUSRowByRClassAndWindLoad(int FuncType, string series, string rclass, double windLoad)
        {
            List<db5DataSet.idusRow> idusRows = null;
            // WindVol is converted per row inside the filter, so the threshold test is numeric:
            // windLoad 600 keeps rows whose converted WindVol is 600 or more. Unlike the
            // name-based lookups, the result is not sorted and no "-" name check is applied.
            idusRows = adapter.GetData().Where(p => p.SeriesName == series && Utiltity.ConvertDouble(p.WindVol) >= windLoad && p.Class == rclass).ToList<db5DataSet.idusRow>();
            return idusRows;
        }

        /// <summary>
        /// 获得室内机列型
        /// </summary>
        /// <param name="FuncType"></param>
        /// <param name="series"></param>
        /// <param name="rclass"></param>
        /// <returns></returns>
        public static List<db5DataSet.idusRow> GetIDUSRowByRClassAndSeries(bool IsChina, int FuncType, string series, string rclass, double frequency)
        {
            List<db5DataSet.idusRow> idusRows = null;
            // Same filters as GetIdusList plus an exact SeriesName match.
            if (IsChina)
                idusRows = adapter.GetData().Where(p => p.SeriesName == series && p.NameCN != "-" && p.Freq == frequency && p.Class == rclass).OrderBy(p => p.CoolCap).ToList<db5DataSet.idusRow>();
            else
                idusRows = adapter.GetData().Where(p => p.SeriesName == series && p.Name != "-" && p.Freq == frequency && p.Class == rclass).OrderBy(p=>p.CoolCap).ToList<db5DataSet.idusRow>();
            return idusRows;
        }

        public static db5DataSet.idusRow GetIDUSByName(string name, double FuncType, double Frequency)
        {
            // A row matches when any of Name, NameCN or NameCustomer equals name and Freq is
            // exactly Frequency; the first match in table order wins and null means none.
            return adapter.GetData().Where(p => (p.Name == name || p.NameCN == name || p.NameCustomer == name) && p.Freq == Frequency).FirstOrDefault();
        }

        public static bool Update(System.Data.DataRow dr)
        {
            // Writes only NameCustomer back, keyed by the row's id column; the id is parsed from
            // its string form, so a DBNull or non-integer id makes Convert.ToInt32 throw
            // FormatException.
            return adapter.UpdateByID(dr["NameCustomer"].ToString(), Convert.ToInt32(dr["id"].ToString())) > 0;
        }

        public static Dictionary<int, string> GetBDic()
        {
            if (BDic == null)
            {
                BDic = new Dictionary<int, string>();
                // The dictionary holds exactly four entries, keyed 1 to 4.
                BDic.Add(1, "VALVAFEN-NX280P/A(X3.0)");
                BDic.Add(2, "VALVAFEN-NX450P/A(X4.0)");
                BDic.Add(3, "VALVAFEN-NX560P/A(X5.0)");
                BDic.Add(4, "VALVAFEN-NX560P/A(X6.0)");
            }
            return BDic;
        }

        public static Dictionary<int, string> GetLDic()
        {
            if (LDic == null)
            {
                LDic = new Dictionary<int, string>();
                // Same 1 to 4 key range as BDic, with different model names.
                LDic.Add(1, "VALVAFEN-NX140P/A(X1.2)");
                LDic.Add(2, "VALVAFEN-NX224P/A(X2.0)");
                LDic.Add(3, "VALVAFEN-NX280P/A(X2.5)");
                LDic.Add(4, "VALVAFEN-NX280P/A(X2.5)");
            }
            return LDic;
        }

        /// <summary>
        /// 删除名称、系列、区分和频率都匹配的机型
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="seriesName"></param>
        /// <param name="FuncType"></param>
        /// <param name="AreaClass"></param>
        /// <param name="Freq"></param>
        /// <returns></returns>
        public static bool UpdataIdus(string Name, string seriesName, double FuncType, string AreaClass, double Freq)
        {
            // Name may match either Name or NameCN, but not NameCustomer as in GetIDUSByName;
            // SeriesName, Class and Freq must match exactly.
            List<db5DataSet.idusRow> NameDs = adapter.GetData().Where(p => (p.Name == Name || p.NameCN == Name) && p.SeriesName == seriesName && p.Class == AreaClass && p.Freq == Freq).ToList<db5DataSet.idusRow>();
            // No matching row counts as success, so deleting an absent model returns true.
            if (NameDs == null || NameDs.Count == 0) return true;

            int i = 0;
            foreach (db5DataSet.idusRow dr in NameDs)
            {
                // A delete that affects no row is counted in i but does not stop the loop, so the
                // other matches are still removed and a single failure makes the result false.
                if (adapter.DeleteQueryByID(dr.ID) > 0)
                { }
                else
                {
                    i++;
                }
            }
            if (i > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// 增加一个室内机机型;数值列经ConvertDouble转换,其余按字符串保存
        /// </summary>
        public static bool AddToDB(string Class, string SeriesName, string Refrigerant, string Name, string NameCN,
            string NameCustomer, string FuncType, string Comment, string PDF_Name, string CoolCap, string HeatCap,
            string AiHeatPower, string AiHeat_Curr, string Fan_Power, string Fan_Curr, string WindVol, string WindVol_M,
            string WindVol_L, string StaSurPres, string AdjSurPres, string GPipe_Unit, string HighPressure,
            string GasPipeDia, string LiPipeDia, string DPipe_Unit, string DrPipeThickness, string DrPipeODia,
            string Length, string Width, string Height, string Weight, string Volt, string Freq, string Phases,
            string PLineDia, string PLineCount, string Breaker, string Noise, string Static_Pressure, string ConMethod,
            string _Anti_electric_shock_protect_type, string Drain_pipeDia, string Drain_pipeThic, string PacDim_W,
            string PacDim_D, string PacDim_H,string  AddRefrigerant)
        {
            // Arguments are positional, so the order here must stay aligned with the adapter's
            // Insert parameters; success means at least one row was inserted.
            return adapter.Insert(Class, SeriesName, Refrigerant, Name, NameCN, NameCustomer, Utiltity.ConvertDouble(FuncType), Comment, PDF_Name,
                Utiltity.ConvertDouble(CoolCap), Utiltity.ConvertDouble(HeatCap), AiHeatPower, AiHeat_Curr, Fan_Power, Fan_Curr, WindVol, WindVol_M,
                WindVol_L, StaSurPres, AdjSurPres, GPipe_Unit, HighPressure, GasPipeDia, LiPipeDia, DPipe_Unit, DrPipeThickness, DrPipeODia,
                Length, Width, Height, Weight, Volt, Utiltity.ConvertDouble(Freq), Utiltity.ConvertDouble(Phases), Utiltity.ConvertDouble(PLineDia),
                Utiltity.ConvertDouble(PLineCount), Breaker, Noise, Static_Pressure, ConMethod, _Anti_electric_shock_protect_type, Drain_pipeDia,
                Drain_pipeThic, PacDim_W, PacDim_D, PacDim_H, AddRefrigerant) > 0;
        }

    }
}
