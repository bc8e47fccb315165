/*
 * Shows the room-type table in a grid for editing, imports a spreadsheet of rooms that replaces
 * the stored ones, and deletes selected rooms. BindData runs when the form is shown. It reads the
 * table from RoomHelper, keeps a snapshot in dt_tmp and binds the live table, dt_Source, to
 * dgvRooms. SaveData compares the edited dt_Source with that snapshot to decide whether each
 * changed row is added or updated, so BindData must have run before any save. Import and delete
 * call RoomHelper directly and then call BindData again to reload both tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.UIUtil;
using AlteVan;

using GarsaLin.Common;

namespace VALVAFEN.Forms
{
    public partial class FrmRoomEdit : BaseForm
    {
        /// <summary>
        /// Snapshot of the rows as they were when last loaded; SaveData treats a changed row whose
        /// ID is missing here as a new room.
        /// </summary>
        private DataTable dt_tmp = null;
        /// <summary>
        /// Table bound to dgvRooms; user edits land here and are tracked through each row's
        /// RowState.
        /// </summary>
        private DataTable dt_Source = null;
        public FrmRoomEdit()
        {
            InitializeComponent();
            // Loading is left until Shown, so the grid and its columns already exist when BindData
            // sets column visibility.
            this.Shown += new EventHandler(FrmRoomEdit_Shown);
            // With auto-generation off, the grid shows only the designer columns, matched to table
            // columns by DataPropertyName; the SELECT column added in BindData gets no column of
            // its own.
            this.dgvRooms.AutoGenerateColumns = false;
        }

        void FrmRoomEdit_Shown(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// Reloads rooms from RoomHelper, marks every row selected, snapshots the table and binds
        /// it, then hides the columns for the other language.
        /// </summary>
        private void BindData()
        {
            try
            {
                dt_Source = RoomHelper.GetRoomDataTable();
                DataView view = dt_Source.DefaultView;
                // view.Table is the same table, not a sorted copy, so row order inside dt_Source
                // is unchanged; the grid binds through DefaultView and so shows rows ordered by
                // SortNumber.
                view.Sort = "SortNumber";
                dt_Source = view.Table;
                dt_Source.Columns.Add("SELECT", typeof(bool));
                foreach (DataRow dr in dt_Source.Rows)
                {
                    dr["SELECT"] = true;
                }
                // The copy is taken after SELECT is added, so the snapshot has the same columns as
                // the bound table.
                dt_tmp = dt_Source.Copy();
                dgvRooms.DataSource = dt_Source;
                // Accepting changes makes every row Unchanged, so setting SELECT above does not
                // count as an edit in SaveData's GetChanges.
                dt_Source.AcceptChanges();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            // English hides the Chinese type and both remark columns; any other language hides the
            // English type and English remark, while the Chinese remark column stays hidden from
            // the designer setting.
            if (LocalSetting.SettingPar.Language == ("lang-en").ToString())
            {
                dgvRooms.Columns["dcColRoomTypeCN"].Visible = false;
                dgvRooms.Columns["dcColReMarkCN"].Visible = false;
                dgvRooms.Columns["dcColReMarkEN"].Visible = false;
            }
            else
            {
                dgvRooms.Columns["dcColRoomTypeEN"].Visible = false;
                dgvRooms.Columns["dcColReMarkEN"].Visible = false;
            }
        }

        private bool Excelimport(string path)
        {
            return false;
        }

        /// <summary>
        /// Returns true only if validation passed and no AddRoom or UpdateRoom call failed. With
        /// tfDelete false, every changed existing row is updated; with it true, an existing row is
        /// updated only when its SELECT value's text equals "0".
        /// </summary>
        private bool SaveData(bool tfDelete)
        {
            bool reValue = true;
            // EndEdit pushes the cell that is still being edited into the bound row, so its
            // value is included in the checks and in GetChanges.
            dgvRooms.EndEdit();
            // This commits the edit held by the binding manager on the current row, which EndEdit
            // on the grid alone may leave pending.
            dgvRooms.BindingContext[dgvRooms.DataSource].EndCurrentEdit();

            bool blnJudge = true;

            // The cast requires dt_Source to hold typed db5DataSet.RoomRow rows. Every row is
            // checked, not only changed ones.
            foreach (db5DataSet.RoomRow rr in dt_Source.Rows)
            {
                int i = 0;
                // Loads must parse as whole numbers: "12" passes, while "12.5", "" or "-" fail and
                // block the whole save.
                if (!int.TryParse(rr.CoolLoad, out i))
                {
                    blnJudge = false;
                }
                if (!int.TryParse(rr.HeatLoad, out i))
                {
                    blnJudge = false;
                }
                if (!int.TryParse(rr.WindLoad, out i))
                {
                    blnJudge = false;
                }
            }

            if (blnJudge)
            {
                DataTable changedDt = dt_Source.GetChanges();
                List<DataRow> changedRows = new List<DataRow>();
                List<DataRow> failedRows = new List<DataRow>();
                // changedRows is built in table order, the same order GetChanges copies rows in,
                // so position k in changedDt matches changedRows[k]; the failure handling below
                // depends on that match.
                foreach (DataRow sr in dt_Source.Rows)
                {
                    if (sr.RowState != DataRowState.Unchanged)
                    {
                        changedRows.Add(sr);
                    }
                }
                // GetChanges returns null when nothing was edited, and then nothing is sent.
                if (changedDt != null)
                {
                    foreach (DataRow dr in changedDt.Rows)
                    {
                        // The ID is matched as text against the snapshot; no match means the row
                        // was not in the table when it was loaded.
                        DataRow[] drr = dt_tmp.Select(string.Format("ID = '{0}'", dr["ID"].ToString().Trim()));
                        if (drr.Length == 0)
                        {
                            int room_id = Utiltity.ConvertInt(dr["RoomId"]);
                            bool result = RoomHelper.AddRoom(dr["Type_Chinese"].ToString().Trim(), dr["CoolLoad"].ToString().Trim(), dr["WindLoad"].ToString().Trim(), dr["HeatLoad"].ToString().Trim(), dr["Comment_Chinese"].ToString().Trim(), room_id, Utiltity.ConvertInt(dr["SortNumber"]));
                            if (!result)
                            {
                                MessageBox.Show(Localization.GetShonMsg("18000"));
                                reValue = false;
                                // The failing row is mapped back to its dt_Source row by position,
                                // so that row keeps its changed state.
                                failedRows.Add(changedRows[changedDt.Rows.IndexOf(dr)]);
                            }
                        }
                        else
                        {
                            if (tfDelete)
                            {
                                if (dr["SELECT"].ToString() == "0")
                                {
                                    bool result = RoomHelper.UpdateRoom(dr);
                                    if (!result)
                                    {
                                        MessageBox.Show(Localization.GetShonMsg("18000"));
                                        reValue = false;
                                        failedRows.Add(changedRows[changedDt.Rows.IndexOf(dr)]);
                                    }
                                }
                            }
                            else
                            {
                                bool result = RoomHelper.UpdateRoom(dr);
                                if (!result)
                                {
                                    MessageBox.Show(Localization.GetShonMsg("18000"));
                                    reValue = false;
                                    failedRows.Add(changedRows[changedDt.Rows.IndexOf(dr)]);
                                }
                            }
                        }
                    }
                }
                // Only rows whose AddRoom or UpdateRoom call did not fail are accepted, so rows
                // that failed are sent again on the next save.
                foreach (DataRow sr in changedRows)
                {
                    if (!failedRows.Contains(sr))
                    {
                        sr.AcceptChanges();
                    }
                }
            }
            else
            {
                // Validation failure saves nothing and leaves every edit pending.
                MessageBox.Show(Localization.GetShonMsg("18001"));
                reValue = false;
            }
            return reValue;
        }

        private void dgvRooms_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The editing control can be reused between cells, so the handler is removed before it
            // is added to keep one subscription per control.
            e.Control.KeyPress -= new KeyPressEventHandler(TextBoxDec_KeyPress);
            e.Control.KeyPress += new KeyPressEventHandler(TextBoxDec_KeyPress);
        }

        void TextBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Indexes 3, 4 and 5 are the cool, heat and wind load columns in designer order;
            // ColumnIndex follows the collection, not the display order, so user column reordering
            // does not shift them.
            if (dgvRooms.CurrentCell.ColumnIndex == 3 || dgvRooms.CurrentCell.ColumnIndex == 4 || dgvRooms.CurrentCell.ColumnIndex == 5)
            {
                // Only digits and backspace (8) pass; the decimal point and minus sign are
                // blocked, matching the integer check in SaveData.
                if (e.KeyChar != 8 && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }


        /// <summary>
        /// Copies the first eight columns of a sheet, by position, into a table with fixed room
        /// column names; a sheet with fewer columns throws, which is reported with message 1095 and
        /// gives null.
        /// </summary>
        private DataTable GetData(DataTable dt)
        {
            string str = dt.Columns[0].ColumnName;
            string[] column = new string[0];
            column = str.Split('、');
            int num = 1;
            DataTable dtnew = new DataTable();
            dtnew.Columns.Add(new DataColumn("Type_Chinese"));
            dtnew.Columns.Add(new DataColumn("Type_English"));
            dtnew.Columns.Add(new DataColumn("CoolLoad"));
            dtnew.Columns.Add(new DataColumn("HeatLoad"));
            dtnew.Columns.Add(new DataColumn("WindLoad"));
            dtnew.Columns.Add(new DataColumn("Comment_Chinese"));
            dtnew.Columns.Add(new DataColumn("Comment_English"));
            dtnew.Columns.Add(new DataColumn("MaxLoad"));
            try
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dtnew.NewRow();
                    dr["Type_Chinese"] = dt.Rows[i][0];
                    dr["Type_English"] = dt.Rows[i][1];
                    dr["CoolLoad"] = dt.Rows[i][2];
                    dr["HeatLoad"] = dt.Rows[i][3];
                    dr["WindLoad"] = dt.Rows[i][4];
                    dr["Comment_Chinese"] = dt.Rows[i][5];
                    dr["Comment_English"] = dt.Rows[i][6];
                    dr["MaxLoad"] = dt.Rows[i][7];
                    dtnew.Rows.Add(dr);
                }
                return dtnew;
            }
            catch (Exception)
            {
                MessageBox.Show(Localization.GetShonMsg("1095"));
                return null;
            }
        }

        /// <summary>
        /// Replaces all stored rooms with the rows of dt. An empty table returns false before
        /// anything is deleted; exceptions are rethrown to the caller.
        /// </summary>
        private bool ImportToDB(DataTable dt)
        {

            try
            {

                bool result = true;
                if (dt.Rows.Count == 0)
                {
                    return false;
                }
                try
                {
                    for (int i = 0; i < dt.Rows.Count - 1; i++)
                    {
                        if (dt.Rows[i]["RoomId"].ToString() == string.Empty)
                        {
                        }
                        else
                        {
                            int room_id = Utiltity.ConvertInt(dt.Rows[i]["RoomId"]);
                            string type_cn = dt.Rows[i]["Type_Chinese"].ToString();
                            string type_en = dt.Rows[i]["Type_English"].ToString();
                            string coolLoad = dt.Rows[i]["CoolLoad"].ToString();
                            string heatLoad = dt.Rows[i]["HeatLoad"].ToString();
                            string windLoad = dt.Rows[i]["WindLoad"].ToString();
                            string maxLoad = dt.Rows[i]["MaxLoad"].ToString();
                            int sortNum = Utiltity.ConvertInt(dt.Rows[i]["SortNumber"]);
                        }

                    }
                    // Every stored room is removed before the import loop, so rows skipped or
                    // failing below leave those rooms gone.
                    RoomHelper.DeleteAll();

                }
                catch (System.Exception)
                {

                    throw;
                }

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Rows with an empty RoomId are skipped.
                    if (dt.Rows[i]["RoomId"].ToString() == string.Empty)
                    {
                    }
                    else
                    {
                        int room_id = Utiltity.ConvertInt(dt.Rows[i]["RoomId"]);
                        string type_cn = dt.Rows[i]["Type_Chinese"].ToString();
                        string type_en = dt.Rows[i]["Type_English"].ToString();
                        string coolLoad = dt.Rows[i]["CoolLoad"].ToString();
                        string heatLoad = dt.Rows[i]["HeatLoad"].ToString();
                        string windLoad = dt.Rows[i]["WindLoad"].ToString();
                        // Imported rooms get "-" for both remarks; sheet remark columns are not
                        // read.
                        string remarkCN = "-";
                        string remarkEN = "-";
                        string maxLoad = dt.Rows[i]["MaxLoad"].ToString();
                        int sortNum = Utiltity.ConvertInt(dt.Rows[i]["SortNumber"]);
                        // A failure marks the result false but the loop goes on with the remaining
                        // rows.
                        if (!RoomHelper.ImportRoom(type_cn, type_en, coolLoad, windLoad, heatLoad, remarkCN, remarkEN, maxLoad, room_id, sortNum))
                        {
                            result = false;
                        }
                    }
                }
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #region 界面相关操
        private void bntFind_Click(object sender, EventArgs e)
        {

            OpenFileDialog ofd = new OpenFileDialog();
            // Several files can be picked, but only FileName, the first one, is kept.
            ofd.Multiselect = true;
            ofd.Title = Localization.GetShonMsg("18004");
            ofd.Filter = Localization.GetShonMsg("18005");
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string strName = ofd.FileName;
                // txt_path is read-only, so this dialog is the only way to set the import path.
                txt_path.Text = ofd.FileName;
            }
        }

        private void btnimport_Click(object sender, EventArgs e)
        {
            if (txt_path.Text == "")
            {
                MessageBox.Show(Localization.GetShonMsg("18002"));

            }
            else
            {
                DataTable dtOld = new DataTable();
                DataTable dtNew = new DataTable();
                string path = txt_path.Text;
                try
                {
                    // A null table ends the import silently, before any rooms are deleted.
                    dtOld = NPOIHelper.Import(path);
                    if (dtOld == null) { return; }
                    // The grid is reloaded after the import; the success message is shown only
                    // when every row imported successfully.
                    bool imported = ImportToDB(dtOld);
                    BindData();
                    if (imported)
                    {
                        MessageBox.Show(Localization.GetShonMsg("18003"));
                    }

                }
                catch (Exception)
                {
                    MessageBox.Show(Localization.GetShonMsg("1095"));

                }
            }
        }

        private void btndelete_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user confirms with OK.
            DialogResult dr = MessageBox.Show(Localization.GetShonMsg("1098"), Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            bool result = false;
            if (dr == DialogResult.OK)
            {
                try
                {
                    List<string> selectedRoomIDs = dgvRooms.SelectedVales;

                    foreach (string roomID in selectedRoomIDs)
                    {
                        // A value that is not a number throws here, which skips the message and
                        // the reload and shows the exception text.
                        int id = Convert.ToInt32(roomID);
                        // result is overwritten on each pass, so the message below reflects only
                        // the last deletion; with no selected values it stays false and the
                        // failure message is shown.
                        result = RoomHelper.DeleteByID(id);
                    }

                    if (result)
                    {
                        MessageBox.Show(Localization.GetShonMsg("1030"));
                    }
                    else
                    {
                        MessageBox.Show(Localization.GetShonMsg("1031"));
                    }
                    BindData();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }



        }
        #endregion
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // SaveData(false) updates every changed existing row regardless of SELECT; on
                // failure the form stays open with the edits still pending.
                if (SaveData(false))
                {
                    BindData();

                    // Setting DialogResult closes the form when it was opened with ShowDialog.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            // Edits are kept only in dt_Source until OK, so cancelling sends nothing to
            // RoomHelper.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
