/*
 * Counts how many indoor and outdoor units in the current project use each model, and exports
 * parameter tables for the models the user picks. On load, InitData counts models across all
 * floors through idus and odus and binds the counts to the two grids. On export, GetUnitData reads
 * the picked model names from one grid. It looks up each model's data row at the project's
 * frequency and heat-pump setting and turns it into an attribute table tagged with the model name.
 * The outdoor and indoor table lists then go to the spreadsheet exporter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VALVAFEN.Room;
using VALVAFEN.ACSystem;
using VALVAFEN.UIUtil;
using GarsaLin.Common;
using VALVAFEN.ModelView;
using AlteVan;

namespace VALVAFEN.Forms
{
    public partial class FrmParameterTable : MyForm
    {
        /// <summary>
        /// Fetched once when the form is constructed; each later call of idus and odus walks this
        /// same reference.
        /// </summary>
        List<Floor> AllFloor = View_Common.GetAllFloor();
        public FrmParameterTable()
        {
            InitializeComponent();
        }

        private void InitData()
        {
            // Both tables get the same three columns. The grid columns bind Model (both the hidden
            // key column and the visible model column) and Num, so no grid column reads ModelTemp.
            DataTable idusDt = new DataTable();
            Dictionary<string, int> idusSub = idus();
            idusDt.Columns.Add(new DataColumn("Model"));
            idusDt.Columns.Add(new DataColumn("ModelTemp"));
            idusDt.Columns.Add(new DataColumn("Num"));

            // One row per distinct model, e.g. {A: 2, B: 1} gives rows (A, A, 2) and (B, B, 1); an
            // empty dictionary binds a table with no rows.
            foreach (KeyValuePair<string, int> kp in idusSub)
            {
                var kvp = kp;
                var dr = idusDt.NewRow();
                dr["Model"] = kvp.Key;
                dr["ModelTemp"] = kvp.Key;
                dr["Num"] = kvp.Value;
                idusDt.Rows.Add(dr);
            }

            this.dvgIDUSModel.DataSource = idusDt;


            DataTable odusDT = new DataTable();
            Dictionary<string, int> odusSub = odus();
            odusDT.Columns.Add(new DataColumn("Model"));
            odusDT.Columns.Add(new DataColumn("ModelTemp"));
            odusDT.Columns.Add(new DataColumn("Num"));

            foreach (KeyValuePair<string, int> kp in odusSub)
            {
                var kvp = kp;
                var dr = odusDT.NewRow();
                dr["Model"] = kvp.Key;
                dr["ModelTemp"] = kvp.Key;
                dr["Num"] = kvp.Value;
                odusDT.Rows.Add(dr);
            }

            this.dvgODUSModel.DataSource = odusDT;
          
        }

        /// <summary>
        /// Type 0 selects the indoor grid and the indoor lookup; any other value selects the
        /// outdoor ones. Returns one attribute table per selected model name, in the order
        /// SelectedVales lists them, or an empty list when none are selected.
        /// </summary>
        private List<DataTable> GetUnitData(int Type)
        {
            List<DataTable> dt = new List<DataTable>();
            List<string> str = Type == 0 ? dvgIDUSModel.SelectedVales : dvgODUSModel.SelectedVales;
            // The project's frequency and heat-pump flag are converted once and passed to every
            // model lookup in the loop.
            double HZ = Common.Utiltity.ConvertDouble(View_Common.CurProjectInfo.Frequency);
            double IsHeatpump = Common.Utiltity.ConvertDouble(View_Common.CurProjectInfo.IsHeatPump);
            foreach (string name in str)
            {
                DataTable dt1 = new DataTable();
                DataRow row;
                if (Type == 0)
                    row = IDUSHelper.GetIDUSByName(name, IsHeatpump, HZ);
                else
                    row = ODUSHelper.GetODUSByName(name, IsHeatpump, HZ);
                dt1 = View_Common.GetACAttibute(Type, row);
                // Each attribute row gets the name of the model it came from, so every table
                // carries its model name alongside the attributes.
                dt1.Columns.Add(new DataColumn("ModelName", typeof(string)));
                foreach (DataRow r in dt1.Rows)
                {
                    r["ModelName"] = name;
                }
                dt.Add(dt1);
            }
            return dt;
        }

        /// <summary>
        /// Counts indoor units per model across every room on every floor. Units with no
        /// SelectedModelItem, or whose GetSelectModelItem returns null, are skipped. When the
        /// model's Name is "-", its NameCN is used as the key instead.
        /// </summary>
        private Dictionary<string, int> idus()
        {
            Dictionary<string, int> idusSub = new Dictionary<string, int>();

            foreach (var item in AllFloor)
            {
                foreach (RoomUnit room in item.AllRoomUnit)
                {
                    foreach (View_IDUS view_idus in room.ListViewIDUS)
                    {
                        if (view_idus.SelectedModelItem == null)
                        {
                            continue;
                        }
                        var selectModel = view_idus.GetSelectModelItem();
                        if (selectModel == null)
                        {
                            continue;
                        }
                        var model = string.Empty;
                        if (selectModel.Name == "-")
                        {
                            model = selectModel.NameCN;
                        }
                        else
                        {
                            model = selectModel.Name;
                        }
                        // Three units selecting A, A and B give {A: 2, B: 1}.
                        if (idusSub.Keys.Contains(model))
                        {
                            idusSub[model] = idusSub[model] + 1;
                        }
                        else
                            idusSub.Add(model, 1);
                    }
                }
            }
            return idusSub;
        }

        /// <summary>
        /// Counts outdoor units per Model string across all floors. Units with a null or empty
        /// Model are skipped, and keys differ by case because the dictionary uses the default
        /// ordinal string comparer.
        /// </summary>
        private Dictionary<string, int> odus()
        {
            Dictionary<string, int> odusSub = new Dictionary<string, int>();
            foreach (var item in AllFloor)
            {
                foreach (ODACUnit Odac in item.ODACUnitList)
                {
                    if (string.IsNullOrEmpty(Odac.Model))
                        continue;
                    if (odusSub.Keys.Contains(Odac.Model))
                    {
                        odusSub[Odac.Model] = odusSub[Odac.Model] + 1;
                    }
                    else
                        odusSub.Add(Odac.Model, 1);
                }
            }
            return odusSub;
        }

        private void cmb_model_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitData();
        }

        /// <summary>
        /// Opening the form fills both grids; the grids are empty until this runs.
        /// </summary>
        private void FrmParameterTable_Load(object sender, EventArgs e)
        {
            InitData();
        }

        /// <summary>
        /// The outdoor list is built first and passed as the first argument, the indoor list as the
        /// second; unselected models contribute no table.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            var dtodus = GetUnitData(1);
            var dtidus = GetUnitData(0);
            NPOIHelper.ExprotParameterTable(dtodus, dtidus);

        }

    }
}
