/*
 * Shows the imperial unit table in an editable grid and saves it back through ImperialUnitHelper.
 * Rows can arrive by typing in the grid, by importing an .xls sheet read with NPOIHelper, or be
 * removed by checkbox selection. Import and delete write to the database at once. Grid edits are
 * held in the bound DataTable until Save replays its pending changes. Every path ends by calling
 * InitData, which reloads the table from the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using AlteVan;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.UIUtil;
namespace GarsaLin.Forms
{
    public partial class FrmImperialUnit : BaseForm
    {
        public FrmImperialUnit()
        {
            InitializeComponent();
            InitData();
        }
        private void InitData()
        {
            AlteVan.db5DataSet.ImperialUnitDataTable dt = AlteVan.ImperialUnitHelper.GetData();
            // Clearing the source first makes the grid rebind fully to the freshly loaded table.
            dvgdataimport.DataSource = null;
            dvgdataimport.DataSource = dt;
        }
        private void bntFind_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // With several files picked, FileName holds only the first, so only that one is
            // imported.
            dialog.Multiselect = true;
            dialog.Title = "请选择文件";
            dialog.Filter = "所有文件(*xls)|*.xls";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = dialog.FileName;
                bntImport.Enabled = true;
            }
        }
        private void bntImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception while reading the sheet or adding rows ends up in the format
                // message below.
                DataTable dt = GarsaLin.Common.NPOIHelper.Import(txtPath.Text);
                if (AddToDB(dt))
                {
                    MessageBox.Show(Localization.GetShonMsg("5003"));
                    InitData();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Excel格式不正确！");
            }
        }
        /// <summary>
        /// Returns false with no message when the sheet is null or has no rows. Rows are added one
        /// by one, so earlier rows stay stored even when a later one fails. For example, with 5
        /// rows of which 1 fails, n is 1, message 5004 is shown, false is returned and the grid is
        /// not reloaded.
        /// </summary>
        private bool AddToDB(DataTable dt)
        {
            int n = 0;
            if (dt == null || dt.Rows.Count == 0)
            {
                return false;
            }
            foreach (DataRow dr in dt.Rows)
            {
                double metric = Utiltity.ConvertDouble( dr["metric"].ToString());
                string incth = dr["imperial"].ToString();
                // Imported rows always get type 1 and area 0, whatever the sheet holds.
                int type =1;
                int areaId = 0;
                var r = ImperialUnitHelper.add(metric, incth, type, areaId);
                if (!r)
                {
                    n = n + 1;
                }
            }
            if (n > 0)
            {
                MessageBox.Show(Localization.GetShonMsg("5004"));
                return false;
            }
            return true;
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            DataTable table = dvgdataimport.DataSource as DataTable;
            // GetChanges returns only the added, modified and deleted rows, or null when nothing
            // changed.
            DataTable changes = table.GetChanges();
            int n = 0;
            int failed = 0;
            bool result = false;
            try
            {
                if (changes != null)
                {
                    foreach (DataRow row in changes.Rows)
                    {
                        // A deleted row throws on its Current values, so its fields are read from
                        // the Original version.
                        DataRowVersion version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                        double metric = Utiltity.ConvertDouble(row["metric", version].ToString());
                        string imperial = row["imperial", version].ToString();
                        int type =1;
                        int areaId = 0;
                        int id = int.Parse(row["ID", version].ToString());
                        if (row.RowState == DataRowState.Added)
                        {
                            result = ImperialUnitHelper.add(metric, imperial, type, areaId);
                        }
                        else if (row.RowState == DataRowState.Modified)
                        {
                            // Modified rows are passed whole, so the helper reads the changed
                            // fields itself.
                            result = ImperialUnitHelper.updata(row);
                        }
                        else if (row.RowState == DataRowState.Deleted)
                        {
                            result = ImperialUnitHelper.delete(id);
                        }
                        if (result)
                        {
                            n++;
                        }
                        else
                        {
                            failed++;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            // Any failure shows 5004 even when other rows were saved. Success 5003 appears only if
            // at least one row was written.
            if (failed > 0)
            {
                MessageBox.Show(Localization.GetShonMsg("5004"));
            }
            else if (n > 0)
            {
                MessageBox.Show(Localization.GetShonMsg("5003"));
            }
            // Reloading drops any pending grid edits, including ones that failed to save.
            InitData();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void bntDelete_Click(object sender, EventArgs e)
        {
            int n = 0;
            List< string> ids =new List<string>();
            // These are the checked rows' ids as strings. Each is parsed with int.Parse and
            // deleted straight away, not deferred to Save.
            ids = dvgdataimport.SelectedVales;
            if (ids.Count == 0)
            {
                MessageBox.Show(Localization.GetShonMsg("1099"));
                return;
            }
            foreach (string id in ids)
            {
                int ii = int.Parse(id);
               var r= ImperialUnitHelper.delete(ii);
                    if (!r)
                    {
                        n = n + 1;
                    
                    }
                
            }
            // Message 1030 means every delete succeeded. Message 1031 means at least one failed.
            if (n == 0)
            {
                MessageBox.Show(Localization.GetShonMsg("1030"));
            }
            else 
            {
                MessageBox.Show(Localization.GetShonMsg("1031"));
            }
            InitData();
        }

        private void dvgdataimport_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The editing control is reused across cells, so detaching first keeps the handler
            // from being attached twice.
            e.Control.KeyPress -= TextBoxDec_KeyPress;
            e.Control.KeyPress += TextBoxDec_KeyPress;
        }
        private void TextBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Indexes 3 and 4 are the Type and Area columns in collection order. User reordering
            // changes display order only, not ColumnIndex.
            if (this.dvgdataimport.CurrentCell.ColumnIndex == 3 || this.dvgdataimport.CurrentCell.ColumnIndex == 4)
            {

                // Backspace is let through, and any other non-digit key is swallowed.
                if (e.KeyChar != (char)8)
                {
                    if (!Char.IsDigit(e.KeyChar))
                        e.Handled = true;
                }
            }
        }
    }
}
