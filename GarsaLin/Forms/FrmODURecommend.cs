/*
 * Shows two kinds of outdoor-unit recommendation records for one area on two tabs, and saves or
 * deletes them through helper classes. Load fills the area combo, both grids and the function-type
 * choices of the ODU grid's combo column. After that, changing the area or switching tabs rebinds
 * only the grid on the visible tab. The shared areaId field drives the AreaId filter in both bind
 * methods and the area passed to the helpers on save. Saving walks the bound table's pending
 * changes and then rebinds from storage, while the delete button removes the selected rows' ids
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using VALVAFEN.Comm;
using AlteVan;
using VALVAFEN.Common;

namespace GarsaLin.Forms
{
    public partial class FrmODURecommend : BaseForm
    {
        public FrmODURecommend()
        {
            InitializeComponent();
            // Only the designer columns are shown, matched to table columns by DataPropertyName;
            // any other columns in the bound tables stay hidden.
            this.dgvNewWind.AutoGenerateColumns = false;
            this.dgvODU.AutoGenerateColumns = false;
            // With an empty handler attached, the grid does not show its default error dialog, for
            // example when a FuncType value has no matching item in the combo column's list.
            dgvODU.DataError += new DataGridViewDataErrorEventHandler(delegate { });
        }
        /// <summary>
        /// Starts at 1 and is replaced by the combo's selected Area_ID whenever the selection
        /// changes.
        /// </summary>
        private int areaId = 1;
        DataTable dt_O = new DataTable();
        private void FrmOIDURecommend_Load(object sender, EventArgs e)
        {
            BindComBox();
            BindODUR();
            BindNewWind();
            BindFuncTpye();
        }

        /// <summary>
        /// Loads every series recommendation and adds a BuildingType text column for display. It
        /// then copies only the current area's rows into a cloned table, which keeps the added
        /// column, and binds the grid to that copy.
        /// </summary>
        void BindODUR()
        {
            string strArea = VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-en" ? "Area_English" : "Area_Chinese";
            dt_O = OdusSeriesRecommendHelper.GetAllOdusSeriesRecommend();
            dt_O.Columns.Add("BuildingType", typeof(string));
            DataTable dtNew = dt_O.Clone();
            DataTable dtB = null;
            if (dt_O != null)
            {
                foreach (DataRow dr in dt_O.Select(string.Format("AreaId={0}", areaId)))
                {
                    string buildType = dr["BuildingTypeID"].ToString();
                    // Splitting on commas and semicolons and dropping empty parts turns "2;5" into
                    // the ids 2 and 5, and ",,5;" into just 5. An empty field yields no names.
                    string[] aryBuilding = buildType.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                    dtB = BuildingTypeHelper.GetBuilding();
                    foreach (string s in aryBuilding)
                    {
                        // For each id, the names of matching building rows are appended with a
                        // trailing comma, so ids 2 and 5 give "name2,name5,".
                        foreach (DataRow dr1 in dtB.Select(string.Format("BuildingType_ID={0}", Utiltity.ConvertInt(s))))
                        {
                            // The Chinese name is used only when the language is exactly
                            // "lang-zh"; any other setting takes the English column.
                            if (LocalSetting.SettingPar.Language == "lang-zh")
                                dr["BuildingType"] = dr["BuildingType"] + dr1["BuildingType_Ch"].ToString() + ",";
                            else
                                dr["BuildingType"] = dr["BuildingType"] + dr1["BuildingType_En"].ToString() + ",";
                        }
                    }
                    dtNew.ImportRow(dr);
                }
                // Clearing the source first makes the grid drop the old table before it binds to
                // the new one.
                dgvODU.DataSource = null;
                dgvODU.DataSource = dtNew;
            }
        }

        /// <summary>
        /// Loads all indoor-to-outdoor pairings, keeps only rows whose AreaId matches areaId, and
        /// binds the filtered copy to the grid.
        /// </summary>
        void BindNewWind()
        {
            string strArea = VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-en" ? "Area_English" : "Area_Chinese";
            DataTable dt = OdusRecommendHelper.GetOdusByIdus();
            DataTable dtNew = dt.Clone();
            if (dt != null)
            {
                foreach (DataRow dr in dt.Select(string.Format("AreaId={0}", areaId)))
                {
                    dtNew.ImportRow(dr);
                }
                dgvNewWind.DataSource = dtNew;
            }
        }

        /// <summary>
        /// The display column depends on the language: "lang-en" shows Area_English, and any other
        /// value shows Area_Chinese. The selected value is always Area_ID. Setting SelectedIndex
        /// can raise SelectedIndexChanged, which rebinds the visible grid before Load's own bind
        /// calls run.
        /// </summary>
        void BindComBox()
        {
            string strArea = VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-en" ? "Area_English" : "Area_Chinese";
            cmbAreaId.DisplayMember = strArea;
            cmbAreaId.ValueMember = "Area_ID";
            List<AlteVan.db5DataSet.areaRow> listAreaId = AreaHelper.GetAreaList();
            if (listAreaId != null && listAreaId.Count > 0)
            {
                cmbAreaId.DataSource = listAreaId;
            }
            cmbAreaId.SelectedIndex = 0;
        }

        /// <summary>
        /// Saves only the visible tab's pending changes. Each row in GetChanges is sent as an add,
        /// update or delete, and bAdd is ANDed with each result so the loop continues after a
        /// failure. For example, results true, false, true give false and the failure message. Both
        /// grids are reloaded afterwards, so edits that were not saved disappear from view.
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedTab.Equals(pageNewwind))
                {
                    DataTable dt;
                    dt = (DataTable)dgvNewWind.DataSource;
                    DataTable dtChanged = dt.GetChanges();
                    if (null != dtChanged)
                    {
                        bool bAdd = true;
                        foreach (DataRow dr in dtChanged.Rows)
                        {
                            // A deleted row's Current values cannot be read, so a deleted row is
                            // read through its Original version.
                            DataRowVersion version = dr.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                            // New and deleted rows use the area currently chosen in the combo, not
                            // the row's own AreaId column.
                            int areaids = Utiltity.ConvertInt(areaId);
                            string _idname = dr["IdusName", version].ToString();
                            string _oduname = dr["OdusName", version].ToString();
                            bool _isrecommend = Utiltity.ConvertBool(dr["IsRecommend", version]);
                            if (dr.RowState == DataRowState.Added)
                            {
                                bAdd &= OdusRecommendHelper.Add(areaids,_idname,_oduname,_isrecommend);
                            }
                            else if (dr.RowState == DataRowState.Modified)
                            {
                                bAdd &= OdusRecommendHelper.Update(dr);
                            }
                            else if (dr.RowState == DataRowState.Deleted)
                            {
                                // The key of a deleted row is only available in its Original
                                // version.
                                int id = int.Parse(dr["ID", DataRowVersion.Original].ToString());
                                bAdd &= OdusRecommendHelper.Delete(id, areaids, _idname, _oduname,_isrecommend);
                            }
                        }
                        // The success message is shown only when every changed row was saved.
                        if (bAdd)
                            MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5003"));
                        else
                            MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5004"));
                    }
                }
                else
                {
                    // When nothing is bound or nothing has changed, the method returns straight
                    // away and skips both the messages and the rebind at the end.
                    DataTable dt = dgvODU.DataSource as DataTable;
                    if (dt == null)
                        return;
                    DataTable dtChanged = dt.GetChanges();
                    if (dtChanged == null) return;
                    if (null != dtChanged)
                    {
                        bool bAdd = true;
                        foreach (DataRow dr in dtChanged.Rows)
                        {
                            DataRowVersion version = dr.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                            string buildTypeId = dr["BuildingTypeID", version].ToString(); ;
                            // Rows on this tab take their area from the area chosen in the combo.
                            int areaids = Utiltity.ConvertInt(areaId);
                            // The unboxing cast requires FuncType to hold an int. A DBNull value
                            // throws here and ends in the catch block.
                            int funType = (int)dr["FuncType", version];
                            String _model = dr["Model", version].ToString();
                            bool _isrecommend = Utiltity.ConvertBool(dr["IsRecommend", version]);
                            if (dr.RowState == DataRowState.Added)
                            {
                                bAdd &= OdusSeriesRecommendHelper.Add(buildTypeId, funType, areaids, _model, _isrecommend);
                            }
                            else if (dr.RowState == DataRowState.Modified)
                            {
                                bAdd &= OdusSeriesRecommendHelper.Update(dr);
                            }
                            else if (dr.RowState == DataRowState.Deleted)
                            {
                                int id = int.Parse(dr["ID", DataRowVersion.Original].ToString());
                                bAdd &= OdusSeriesRecommendHelper.Delete(id);
                            }
                        }
                        // As above, success is shown only when every changed row was saved.
                        if (bAdd)
                            MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5003"));
                        else
                            MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5004"));
                    }
                }
            }
            catch (Exception er)
            {
                // An exception stops the remaining rows from being sent, while rows already sent
                // stay as they were sent. The rebind below still runs.
                MessageBox.Show(Localization.GetShonMsg("1032"));
            }
            if (tabControl1.SelectedTab.Equals(pageNewwind))
            {
                BindNewWind();
            }
            else
            {
                BindODUR();
            }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.Cancel;
        }
        private void cmbAC_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and then areaId keeps its previous
            // value.
            if (cmbAreaId.SelectedIndex > -1)
            {
                areaId = Utiltity.ConvertInt(cmbAreaId.SelectedValue);
                if (tabControl1.SelectedTab.Equals(pageNewwind))
                {
                    BindNewWind();
                }
                else
                {
                    BindODUR();
                }
            }
        }

        /// <summary>
        /// Runs only after the user confirms with OK. Each selected id is deleted on its own, and
        /// bDelete keeps only the result of the last id. For example, with ids 4 and 7, where 4
        /// succeeds and 7 fails, the failure message is shown. With no selection, bDelete stays
        /// false and the failure message also appears.
        /// </summary>
        private void btndelete_Click(object sender, EventArgs e)
        {
            DialogResult yesno = MessageBox.Show(Localization.GetShonMsg("1098"), Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            bool bDelete = false;
            if (yesno == DialogResult.OK)
                if (tabControl1.SelectedTab.Equals(pageNewwind))
                {
                    // Each entry is parsed as an int id. A parse or delete exception shows its
                    // text and leaves bDelete at its previous value before the loop moves on to
                    // the next id.
                    List<string> conditions = dgvNewWind.SelectedVales;
                    foreach (string condition in conditions)
                    {
                        string temp = condition;
                        try
                        {
                            int id = Convert.ToInt32(temp);
                            if (OdusRecommendHelper.Delete(id))
                            {
                                bDelete = true;
                            }
                            else
                                bDelete = false;
                        }
                        catch (Exception e1)
                        {

                            MessageBox.Show(e1.ToString());
                        }
                    }
                    if (bDelete)
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1030"));
                    else
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1031"));
                    BindNewWind();
                }
                else if(tabControl1.SelectedTab.Equals(pageODU))
                {
                    List<string> conditions = dgvODU.SelectedVales;
                    foreach (string condition in conditions)
                    {
                        string temp = condition;
                        try
                        {
                            int id = Convert.ToInt32(temp);
                            if (OdusSeriesRecommendHelper.Delete(id))
                            {
                                bDelete = true;
                            }
                            else
                                bDelete = false;
                        }
                        catch (Exception e1)
                        {

                            MessageBox.Show(e1.ToString());
                        }
                    }
                    if (bDelete)
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1030"));
                    else
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1031"));
                    BindODUR();
                }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab.Equals(pageNewwind))
            {
                BindNewWind();
            }
            else
            {
                BindODUR();
            }
        }
        
        /// <summary>
        /// Builds the FuncType combo column's list: the codes 1, 3 and 4 are stored in the cell,
        /// and their FunType values are displayed. A row whose FuncType is outside these codes has
        /// no matching item.
        /// </summary>
        void BindFuncTpye()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Type",typeof(int));
            dt.Columns.Add("Typevalue");

            DataRow dr = dt.NewRow();
            dr["Type"] = 1;
            dr["Typevalue"] =FunType.HeatPump;
            dt.Rows.Add(dr);
            DataRow dr1 = dt.NewRow();
            dr1["Type"] = 3;
            dr1["Typevalue"] = FunType.HeatRecovery;
            dt.Rows.Add(dr1);
            DataRow dr2 = dt.NewRow();
            dr2["Type"] = 4;
            dr2["Typevalue"] =FunType.VRFWaterHeater;
            dt.Rows.Add(dr2);

            // The source is cleared before the members change so the new ValueMember and
            // DisplayMember apply to the table bound afterwards.
            FuncType.DataSource = null;
            FuncType.ValueMember = "Type";
            FuncType.DisplayMember = "Typevalue";
            FuncType.DataSource = dt;
        }

        /// <summary>
        /// A double-click on a BuildingType cell opens the building picker with the row's current
        /// ids. On OK, the chosen names go into the clicked cell and the ids go into the hidden
        /// BuildingTypeID cell, and kbOK later reads those ids.
        /// </summary>
        private void dgvODU1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvODU.SelectedCells.Count > 0)
            {
                if (dgvODU.SelectedCells[0].OwningColumn.Name.Equals("BuildingType"))
                {
                    string buildingId = Convert.ToString(dgvODU.CurrentRow.Cells["BuildingTypeID"].Value);
                    FrmBuildingType buildForm = new FrmBuildingType(buildingId);
                    if (System.Windows.Forms.DialogResult.OK == buildForm.ShowDialog())
                    {
                        string strBuildId = buildForm.Building_Id;
                        string strBuildName = buildForm.Building_Name;
                        dgvODU.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = strBuildName;
                        dgvODU.CurrentRow.Cells["BuildingTypeID"].Value = strBuildId;
                    }
                }
            }
        }

        private void dgvODU_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            
        }
    }
}
