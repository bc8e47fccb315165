/*
 * Reads indoor-unit accessory rows through one shared AccessoryTableAdapter. Each method calls
 * GetData, which loads the whole Accessory table again, then filters it in memory with LINQ and
 * returns a new list; an area with no rows gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlteVan
{
    /// <summary>
    /// 室内机附件(线控器、遥控器、集控器)
    /// </summary>
    public class AccessoryHelper
    {
        static readonly db5DataSetTableAdapters.AccessoryTableAdapter adapter = new db5DataSetTableAdapters.AccessoryTableAdapter();

        /// <summary>
        /// 取得区域的所有附件
        /// </summary>
        public static List<db5DataSet.AccessoryRow> GetConctrolByAreaId(int areaId)
        {
            return adapter.GetData().Where(p => p.AreaId == areaId).ToList<db5DataSet.AccessoryRow>();
        }

        /// <summary>
        /// 取得所有附件
        /// </summary>
        public static List<db5DataSet.AccessoryRow> GetConctrolByModel()
        {
            return adapter.GetData().ToList<db5DataSet.AccessoryRow>();
        }

        /// <summary>
        /// 根据区域和是否风管机取得附件  是否风管机 1-是  0-否
        /// </summary>
        public static List<db5DataSet.AccessoryRow> GetConctrolByModel(Int16 AreaId, short IsFan)
        {
            // Reading AreaId or IsFan on a row whose cell is DBNull throws StrongTypingException
            // from the row getter, which aborts the whole query rather than skipping that row.
            return adapter.GetData().Where(p => p.AreaId == AreaId && p.IsFan == IsFan).ToList<db5DataSet.AccessoryRow>();
        }
    }
}
