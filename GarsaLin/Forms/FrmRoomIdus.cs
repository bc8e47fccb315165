/*
 * Edits which indoor unit series are recommended for each area and room type. On load it binds the
 * room list, the recommendation grid, the series choices and the area list. Picking a room or an
 * area stores it in the shared fields RoomID and areaid, then calls BindIdu to refill the grid for
 * that pair. OK sends the grid table's pending added, modified and deleted rows through
 * IdusRecommendHelper. Delete removes the ids from dgvOptionIdus.SelectedVales directly, and both
 * rebind afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using AlteVan;
using VALVAFEN.UIUtil;

namespace GarsaLin.Forms
{
    public partial class FrmRoomIdus : BaseForm
    {
        /// <summary>
        /// Turning off AutoGenerateColumns keeps only the designer columns. The empty DataError
        /// handler stops DataGridView's default error dialog, for example when a series cell holds
        /// a value not in the combo list.
        /// </summary>
        public FrmRoomIdus()
        {
            InitializeComponent();
            dgvOptionIdus.AutoGenerateColumns = false;
            dgvRoom.AutoGenerateColumns = false;
            dgvOptionIdus.DataError += new DataGridViewDataErrorEventHandler((object sender, DataGridViewDataErrorEventArgs e) => { });
        }
        /// <summary>
        /// Builds a filter such as "AreaId=2 and RoomId=5" from areaid and RoomID, and copies the
        /// matching rows into an empty clone of the table. ImportRow keeps each row's RowState,
        /// which kbOK_Click later reads through GetChanges.
        /// </summary>
        private void BindIdu()
        {  //数据绑定
            DataTable dtIdusR = IdusRecommendHelper.GetIdusRecommend();
            if (dtIdusR != null)
            {
                DataTable dtDta = dtIdusR.Clone();
                if (dtIdusR != null)
                {
                    foreach (DataRow row in dtIdusR.Select(string.Format("AreaId={0} and RoomId={1}", areaid, VALVAFEN.Common.Utiltity.ConvertInt(RoomID))))
                    {
                        dtDta.ImportRow(row);
                    }
                    // Clearing DataSource first forces a full rebind. dvDta.Table is dtDta itself,
                    // and a bound DataTable is shown through its DefaultView, so the DisPlay sort
                    // shows in the grid.
                    dgvOptionIdus.DataSource = null;
                    DataView dvDta = dtDta.DefaultView;
                    dvDta.Sort = "DisPlay";
                    dtDta = dvDta.Table;
                    dgvOptionIdus.DataSource = dtDta;

                }

            }
        }
        /// <summary>
        /// The room column shows Type_Chinese only for lang-zh; any other language gets
        /// Type_English.
        /// </summary>
        private void BindRoom()
        {
            DataTable dtRoom = RoomHelper.GetRoomDataTable();
            if (dtRoom != null)
            {
                if (VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-zh")
                {
                    room.DataPropertyName = "Type_Chinese";
                }
                else
                {
                    room.DataPropertyName = "Type_English";
                }
                dgvRoom.DataSource = dtRoom;
            }
        }
        /// <summary>
        /// BindIdu first runs with the default areaid of 1. The area selection made in BindArea
        /// then updates areaid through cmbAreaId_SelectedIndexChanged and rebinds the grid.
        /// </summary>
        private void FrmRoomIdus_Load(object sender, EventArgs e)
        {
            BindRoom();
            BindIdu();
            BindIndoorSerialId();
            BindArea();
        }
        /// <summary>
        /// This local member hides the form's field of the same name. The combo column shows the
        /// series name and stores its ID, which must match the grid's IndoorSerialId values.
        /// </summary>
        private void BindIndoorSerialId()
        {
            string member = VALVAFEN.Common.LocalSetting.SettingPar.Language == "lang-en".ToString() ? "SubSerialEN" : "SubSerial";
            IndoorSerialId.DisplayMember = member;
            IndoorSerialId.ValueMember = "ID";
            DataTable dt = IndoorSerialManager.GetIndoorSerial();
            if (dt != null)
            {
                IndoorSerialId.DataSource = null;
                IndoorSerialId.DataSource = dt;
            }
        }
        /// <summary>
        /// The display column comes from the field member, which is Area_English for lang-en and
        /// Area_Chinese otherwise. Values come from Area_ID.
        /// </summary>
        private void BindArea()
        {
            cmbAreaId.DisplayMember = member;
            cmbAreaId.ValueMember = "Area_ID";
            List<db5DataSet.areaRow> lst = AreaHelper.GetAreaList();
            if (lst != null)
            {
                cmbAreaId.DataSource = lst;
            }
            cmbAreaId.SelectedIndex = 0;
        }
        /// <summary>
        /// Takes the room id from the hidden Room_Id column and the room name from the visible
        /// column, then refilters the recommendations.
        /// </summary>
        private void dataGridView2_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvRoom.SelectedCells.Count < 1) return;
            RoomID = dgvRoom.CurrentRow.Cells["Room_Id"].Value.ToString();
            txtRoom.Text = dgvRoom.CurrentRow.Cells["room"].Value.ToString();
            BindIdu();

        }

        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The editing control can be reused between edits, so the handler is removed before it
            // is added again. This keeps it attached only once.
            e.Control.KeyPress -= new KeyPressEventHandler(TextBoxDec_KeyPress);
            e.Control.KeyPress += new KeyPressEventHandler(TextBoxDec_KeyPress);

        }
        private void TextBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Column index 4 is sort, the fifth column after ID_IDU, Area_ID, RoomId and
            // IndoorSerialId. Only digits and backspace (8) are accepted there.
            if (dgvOptionIdus.CurrentCell.ColumnIndex == 4)
            {
                if (e.KeyChar != 8 && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }
        private void cmbAreaId_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbAreaId.SelectedIndex > -1)
            {
                // SelectedValue is the Area_ID of the chosen area.
                areaid = VALVAFEN.Common.Utiltity.ConvertInt(cmbAreaId.SelectedValue.ToString());
                BindIdu();
            }

        }
        private void kbOK_Click(object sender, EventArgs e)
        {
            DataTable dt = dgvOptionIdus.DataSource as DataTable;
            DataTable dtNew = dt.GetChanges();
            if (dtNew != null)
            {
                bool boolean = true;
                foreach (DataRow item in dtNew.Rows)
                {
                    int areaID = VALVAFEN.Common.Utiltity.ConvertInt(areaid); int roomId = VALVAFEN.Common.Utiltity.ConvertInt(RoomID);
                    // A deleted row has no Current version, so its values are read from Original.
                    DataRowVersion version = item.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                    int IndoorSerialId = VALVAFEN.Common.Utiltity.ConvertInt(item["IndoorSerialId", version].ToString());
                    int sort = VALVAFEN.Common.Utiltity.ConvertInt(item["DisPlay", version]);
                    if (item.RowState == DataRowState.Added)
                    {
                        // Added rows take area and room from the current selection, not from the
                        // row's own cells.
                        boolean &= IdusRecommendHelper.Add(areaID, roomId, IndoorSerialId, (short)sort);
                    }
                    else if (item.RowState == DataRowState.Modified)
                    {
                        boolean &= IdusRecommendHelper.Update(item);
                    }
                    else if (item.RowState == DataRowState.Deleted)
                    {
                        // For a deleted row the key is read from its Original version.
                        int id = int.Parse(item["ID", DataRowVersion.Original].ToString());
                        boolean &= IdusRecommendHelper.Delete(id);
                    }
                }
                // The success message is shown only when every changed row was saved.
                if (boolean)
                {
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5003"));
                }
                else
                {
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5004"));
                }
                BindIdu();
            }
        }
        private void kbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        private void btndelete_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1098"),
                        VALVAFEN.Comm.Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            // success is overwritten for each id, so the message reflects only the last id
            // processed. If there are no ids it stays false.
            bool success = false;
            if (result == DialogResult.OK)
            {
                List<string> id = dgvOptionIdus.SelectedVales;
                foreach (string row in id)
                {
                    try
                    {
                        int iduid = Convert.ToInt32(row);
                        if (IdusRecommendHelper.Delete(iduid))
                        {
                            success = true;
                        }
                        else
                        {
                            success = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception is shown, and the loop moves on to the next id.
                        MessageBox.Show(ex.ToString());   
                    }
                }
                if (success)
                {
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1030"));
                }
                else
                {
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1031"));
                }
                BindIdu();
            }
        }
    }
}
