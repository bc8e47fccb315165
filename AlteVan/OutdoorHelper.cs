/*
 * Reads outdoor-unit records through one shared adapter. It looks up a unit's series name and
 * heat-pump flag by ID, changes a unit's area, and builds a table of the units allowed in an area.
 * GetDataByArealId takes that area's OutDoor_Default text from AreaHelper and uses it as an ID
 * list inside a DataTable filter expression.
 */
using System;
using System.Data;
using System.Linq;

namespace AlteVan
{
    public class OutdoorHelper
    {
        private static readonly db5DataSetTableAdapters.OutdoorTableAdapter adapter = new db5DataSetTableAdapters.OutdoorTableAdapter();

        public static String GetOdusSeriesByOutdoorId(int Outdoor_ID)
        {
            var row = (from p in adapter.GetData()
                       where p.Outdoor_ID == Outdoor_ID
                       select p).FirstOrDefault();
            if (row != null)
                return row.SeriesName;
            else
                return string.Empty;
        }
        public static int GetIsHeatPumpByOutdoorId(int id)
        {
            var row = (from p in adapter.GetData()
                       where p.Outdoor_ID == id
                       select p).FirstOrDefault();
            // The flag's text form is parsed as an integer. The value -1 means no unit has that
            // ID.
            if (row != null)
                return int.Parse(row.IsHeatPump.ToString());
            else
                return -1;
        }
        public static int UpdateOutdoorAreaById(int areaId, int id)
        {
            // Returns the number of rows the adapter changed, so 0 means no unit had that ID.
            return adapter.UpdateOutdoorById(areaId, id);
        }
        public static DataTable GetDataByArealId(int areaId)
        {
            var dt = new DataTable();
            var areaAdapter = new db5DataSetTableAdapters.SeriesTableAdapter();
            // 添加外机范围筛选
            var curAreaInfo = AreaHelper.GetAreaList().Find(p => p.Area_ID == areaId);
            // An unknown area, or one whose OutDoor_Default is "-", returns null rather than an
            // empty table.
            if (curAreaInfo != null && curAreaInfo.OutDoor_Default != "-")
            {
                var outDoorTemp = adapter.GetData();
                if (outDoorTemp != null)
                {
                    // Clone copies only the schema, so dt has the Outdoor columns and no rows
                    // until the imports below.
                    dt = outDoorTemp.Clone();
                    // OutDoor_Default is placed inside an IN list, so it must be comma-separated
                    // IDs. For example, "3,5,8" selects the rows whose Outdoor_ID is 3, 5 or 8.
                    var rowList = outDoorTemp.Select(string.Format("Outdoor_ID in ({0})", curAreaInfo.OutDoor_Default));
                    for (int i = 0; i < rowList.Length; i++)
                    {
                        dt.ImportRow(rowList[i]);
                    }
                }
            }
            else
            {
                return null;
            }
            
            return dt;
        }

        public static db5DataSet.OutdoorDataTable GetList()
        {
            return adapter.GetData();
        }
    }
}
