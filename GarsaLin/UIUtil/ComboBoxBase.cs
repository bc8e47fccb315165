/*
 * Keeps one shared in-memory DataSet of saved entries, loaded lazily from an XML file under the
 * application base directory and written back after every save. The first read of DataSet_All
 * loads the data. If the file is absent, it starts an empty table with TYPE, VALUE, COUNT and
 * contact columns. Save either bumps the COUNT of an existing TYPE/VALUE row and overwrites its
 * details, or appends a new row with COUNT 1, then persists the whole set. GetInfoByName returns
 * the first row matching the same TYPE/VALUE filter, or null.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;

using VALVAFEN.Common;

namespace GarsaLin.UIUtil
{
    /// <summary>
    /// 基础的ComboBox操作
    /// </summary>
    public class ComboBoxBase
    {
        /// <summary>
        /// xml保存路径
        /// </summary>
        static string str_FileName = AppDomain.CurrentDomain.BaseDirectory + @"Xml\ComboBoxData.xml";

        /// <summary>
        /// Shared cache for the whole process. Null means not loaded, so assigning null through the
        /// setter makes the next read reload from disk.
        /// </summary>
        private static DataSet ds_All;

        public static DataSet DataSet_All
        {
            get
            {
                // Loading happens only while the field is null, so the XML file is read once per
                // load cycle.
                if (ds_All == null)
                {
                    LoadDataSetByXML();
                }
                return ds_All;
            }
            set
            {
                ds_All = value;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private static void LoadDataSetByXML()
        {
            // With an existing file, tables and columns come from whatever the XML holds; only the
            // else branch defines the columns explicitly.
            if (File.Exists(str_FileName))
            {
                ds_All = new DataSet();
                ds_All.ReadXml(str_FileName);
            }
            else
            {
                ds_All = new DataSet();
                ds_All.DataSetName = "ComboBox";

                // Every other method reaches this as Tables[0], so it must stay the first table in
                // the set.
                DataTable dt_Whole = new DataTable();
                dt_Whole.Columns.Add("TYPE", typeof(string));
                dt_Whole.Columns.Add("VALUE", typeof(string));
                dt_Whole.Columns.Add("COUNT", typeof(int));
                dt_Whole.Columns.Add("POSITION", typeof(string));
                dt_Whole.Columns.Add("COMPANY", typeof(string));
                dt_Whole.Columns.Add("ADDRESS", typeof(string));
                dt_Whole.Columns.Add("TEL", typeof(string));
                dt_Whole.Columns.Add("FAX", typeof(string));

                ds_All.Tables.Add(dt_Whole);
            }

        }

        /// <summary>
        /// 将DataSet对象写入本地的XML
        /// </summary>
        public static void WriteDataSetToXML()
        {
            // Nothing is written if the data was never loaded or was reset to null.
            if (ds_All != null)
            {
                ds_All.WriteXml(str_FileName);
            }
        }

        /// <summary>
        /// 通过ComboBoxType、Value保存内容至DataSet
        /// </summary>
        /// <param name="ComboBoxType"></param>
        /// <param name="strName"></param>
        public static void Save(EComboBoxType ComboBoxType, string strName, string strPosition, string strCompany, string strAddress, string strTel, string strFax)
        {
            // Matches on the enum name and the trimmed value; single quotes are doubled for the
            // filter's string literal, so a'b is searched as a''b.
            DataRow[] dr = DataSet_All.Tables[0].Select(string.Format("TYPE = '{0}' AND VALUE = '{1}'", ComboBoxType.ToString(), strName.Trim().Replace("'", "''")));
            if (dr.Count() > 0)
            {
                // COUNT is parsed through its string form, so the increment works whether the
                // column holds an int or text read back from the XML.
                dr[0]["COUNT"] = Convert.ToInt32(dr[0]["COUNT"].ToString()) + 1;
                dr[0]["POSITION"] = strPosition;
                dr[0]["COMPANY"] = strCompany;
                dr[0]["ADDRESS"] = strAddress;
                dr[0]["TEL"] = strTel;
                dr[0]["FAX"] = strFax;
            }
            else
            {
                DataRow dr_New = DataSet_All.Tables[0].NewRow();
                dr_New["TYPE"] = ComboBoxType.ToString();
                // Stored trimmed so later lookups, which trim too, match it.
                dr_New["VALUE"] = strName.Trim();
                dr_New["COUNT"] = 1;
                dr_New["POSITION"] = strPosition;
                dr_New["COMPANY"] = strCompany;
                dr_New["ADDRESS"] = strAddress;
                dr_New["TEL"] = strTel;
                dr_New["FAX"] = strFax;

                DataSet_All.Tables[0].Rows.Add(dr_New);
            }

            // Every save rewrites the whole file at once.
            WriteDataSetToXML();
        }

        /// <summary>
        /// 通过ComboBoxType、Value获取相关联的Position
        /// </summary>
        /// <param name="ComboBoxType"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static DataRow GetInfoByName(EComboBoxType ComboBoxType, string strName)
        {
            // Same filter as Save; if several rows match, only the first is returned.
            DataRow[] dr = DataSet_All.Tables[0].Select(string.Format("TYPE = '{0}' AND VALUE = '{1}'", ComboBoxType.ToString(), strName.Trim().Replace("'", "''")));

            if (dr.Count() > 0)
            {
                return dr[0];
            }
            else
                return null;
        }
    }
}
