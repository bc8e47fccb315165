/*
 * Recomputes stored columns in four tables: each method loads a whole table, fills NameCustomer
 * from Name or NameCN row by row, and writes all changes back with one Update. The two methods
 * using column-name access also rewrite Components separators. Every method returns false whatever
 * happens.
 */
namespace AlteVan
{
    using System.Data;
    using AlteVan.db5DataSetTableAdapters;

    public static class InintHelper
    {
        /// <summary>
        /// Only the idus_im and odus_im passes run here, idus_im first.
        /// </summary>
        public static void initData()
        {
            UpdateIdus_IMAll();
            UpdateOdus_IMAll();
        }

        public static bool UpdateIdusAll()
        {
            idusTableAdapter tableAdapter = new idusTableAdapter();
            db5DataSet.idusDataTable data = tableAdapter.GetData();
            foreach (db5DataSet.idusRow row in data.Rows)
            {
                string name = row.Name.ToString();
                string nameCN = row.NameCN.ToString();
                // Name "-" with NameCN "X" gives "X"; Name empty and NameCN empty gives empty.
                name = string.IsNullOrEmpty(name) || (name == "-") ? nameCN : name;
                // When both names are empty, the row's existing NameCustomer is left as it was.
                if (name != string.Empty)
                {
                    row.NameCustomer = name;
                }
            }
            // The adapter writes back only the rows changed in the loop.
            tableAdapter.Update(data);
            return false;
        }

        public static bool UpdateIdus_IMAll()
        {
            idus_imTableAdapter tableAdapter = new idus_imTableAdapter();
            db5DataSet.idus_imDataTable data = tableAdapter.GetData();
            foreach (db5DataSet.idus_imRow row in data.Rows)
            {
                string name = row.Name.ToString();
                string nameCN = row.NameCN.ToString();
                name = string.IsNullOrEmpty(name) || (name == "-") ? nameCN : name;
                if (name != string.Empty)
                {
                    row.NameCustomer = name;
                }
            }
            tableAdapter.Update(data);
            return false;
        }

        public static bool UpdateOdusAll()
        {
            ODUSHelper hp = new ODUSHelper();
            odusTableAdapter adapter = new odusTableAdapter();
            db5DataSet.odusDataTable dt = adapter.GetData();
            foreach (DataRow dr in dt.Rows)
            {
                // A DBNull value turns into an empty string here, so a missing Name falls back to
                // NameCN.
                string name = dr["Name"].ToString();
                string nameCN = dr["NameCN"].ToString();
                name = string.IsNullOrEmpty(name) || (name == "-") ? nameCN : name;
                if (name != string.Empty)
                {
                    dr["NameCustomer"] = name;
                }
                // The full-width comma is replaced first, then the plus sign, so "A+B，C" becomes
                // "A,B,C".
                dr["Components"] = dr["Components"].ToString().Replace("，", ",");
                dr["Components"] = dr["Components"].ToString().Replace("+", ",");
            }
            adapter.Update(dt);
            return false;
        }

        /// <summary>
        /// Same steps as UpdateOdusAll, applied to the odus_im table.
        /// </summary>
        public static bool UpdateOdus_IMAll()
        {
            odus_imHelper hp = new odus_imHelper();
            odus_imTableAdapter adapter = new odus_imTableAdapter();
            db5DataSet.odus_imDataTable dt = adapter.GetData();
            foreach (DataRow dr in dt.Rows)
            {
                string name = dr["Name"].ToString();
                string nameCN = dr["NameCN"].ToString();
                name = string.IsNullOrEmpty(name) || (name == "-") ? nameCN : name;
                if (name != string.Empty)
                {
                    dr["NameCustomer"] = name;
                }
                dr["Components"] = dr["Components"].ToString().Replace("，", ",");
                dr["Components"] = dr["Components"].ToString().Replace("+", ",");
            }
            adapter.Update(dt);
            return false;
        }
    }
}
