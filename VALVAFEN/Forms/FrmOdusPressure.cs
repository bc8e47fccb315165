/*
 * Loads the outdoor-unit static-pressure rows through OdusPressureHelper.AllData and binds them to
 * dgv_Show when the form is shown. On OK, Save walks the bound table's pending changes, sending
 * modified rows to OdusPressureHelper.update and added rows to AddData, and the table is reloaded
 * on success. Deletion is separate: after a confirmation, each selected ID is deleted at once
 * through OdusPressureHelper.Delete, and then the grid is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using AlteVan;
namespace VALVAFEN.Forms
{
    /// <summary>
    /// Grid editor for the outdoor-unit static-pressure table. Edits are kept in the bound
    /// DataTable until OK is pressed.
    /// </summary>
    public class FrmOdusPressure : MyForm
    {
        private System.ComponentModel.IContainer components = null;
        DataTable dt_tmp = new DataTable();

        /// <summary>
        /// btnDelete_Click takes the IDs to delete from this grid's SelectedVales list, and Save
        /// reads the bound table back through its DataSource.
        /// </summary>
        private VALVAFEN.Comm.DataGridViewEx dgv_Show;
        public System.Windows.Forms.Button btnDelete;
        private DataGridViewTextBoxColumn dcColID;
        private DataGridViewTextBoxColumn dcColOutdoor_ID;
        private DataGridViewTextBoxColumn dcColSeriousId;
        private DataGridViewTextBoxColumn dcColPressure_max;
        private DataGridViewTextBoxColumn dcColPress;
        private DataGridViewCheckBoxColumn dcColIsRecommend;
        private DataGridViewTextBoxColumn dcColReMark;
        /// <summary>
        /// Table last loaded by BindData and bound to the grid. Edits made in the grid land in this
        /// table as pending row changes.
        /// </summary>
        private db5DataSet.OdusPressureDataTable dt_OdusSP;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        /// <summary>
        /// Designer layout. The ID and Outdoor_ID columns are hidden and read-only, so only series,
        /// model, pressure range, recommend flag and description are edited. Each column maps to a
        /// table field through DataPropertyName.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgv_Show = new VALVAFEN.Comm.DataGridViewEx();
            this.btnDelete = new System.Windows.Forms.Button();
            this.dcColID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColOutdoor_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColSeriousId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColPressure_max = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColPress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcColIsRecommend = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcColReMark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Show)).BeginInit();
            this.SuspendLayout();
            // 
            // jq
            // 
            this.jq.FlatAppearance.BorderSize = 0;
            this.jq.Location = new System.Drawing.Point(634, 428);
            this.jq.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // kbOK
            // 
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.Location = new System.Drawing.Point(529, 428);
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // dgv_Show
            // 
            this.dgv_Show.AllowUserToOrderColumns = true;
            this.dgv_Show.AllowUserToResizeRows = false;
            this.dgv_Show.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Show.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgv_Show.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Show.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dcColID,
            this.dcColOutdoor_ID,
            this.dcColSeriousId,
            this.dcColPressure_max,
            this.dcColPress,
            this.dcColIsRecommend,
            this.dcColReMark});
            this.dgv_Show.FileName = null;
            this.dgv_Show.KeyFieldName = "dcColID";
            this.dgv_Show.Langeuage = "lang-zh";
            this.dgv_Show.Location = new System.Drawing.Point(12, 47);
            this.dgv_Show.Name = "dgv_Show";
            this.dgv_Show.PagerSize = 0;
            this.dgv_Show.RowHeadersVisible = false;
            this.dgv_Show.RowTemplate.Height = 23;
            this.dgv_Show.ShowCheckBox = true;
            this.dgv_Show.ShowRowPost = true;
            this.dgv_Show.Size = new System.Drawing.Size(716, 375);
            this.dgv_Show.TabIndex = 12;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::GarsaLin.Properties.Resources.button;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(424, 426);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 42);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // dcColID
            // 
            this.dcColID.DataPropertyName = "ID";
            this.dcColID.HeaderText = "ID";
            this.dcColID.Name = "dcColID";
            this.dcColID.ReadOnly = true;
            this.dcColID.Visible = false;
            this.dcColID.Width = 60;
            // 
            // dcColOutdoor_ID
            // 
            this.dcColOutdoor_ID.DataPropertyName = "Outdoor_ID";
            this.dcColOutdoor_ID.HeaderText = "Outdoor_ID";
            this.dcColOutdoor_ID.Name = "dcColOutdoor_ID";
            this.dcColOutdoor_ID.ReadOnly = true;
            this.dcColOutdoor_ID.Visible = false;
            // 
            // dcColSeriousId
            // 
            this.dcColSeriousId.DataPropertyName = "Series";
            this.dcColSeriousId.HeaderText = "系列";
            this.dcColSeriousId.Name = "dcColSeriousId";
            // 
            // dcColPressure_max
            // 
            this.dcColPressure_max.DataPropertyName = "OdusModel";
            this.dcColPressure_max.HeaderText = "外机型号";
            this.dcColPressure_max.Name = "dcColPressure_max";
            this.dcColPressure_max.Width = 120;
            // 
            // dcColPress
            // 
            this.dcColPress.DataPropertyName = "Pressure_Optional";
            this.dcColPress.HeaderText = "静压范围(Pa)";
            this.dcColPress.Name = "dcColPress";
            this.dcColPress.Width = 120;
            // 
            // dcColIsRecommend
            // 
            this.dcColIsRecommend.DataPropertyName = "IsRecommend";
            this.dcColIsRecommend.HeaderText = "是否优先推荐";
            this.dcColIsRecommend.Name = "dcColIsRecommend";
            this.dcColIsRecommend.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dcColIsRecommend.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dcColIsRecommend.Width = 110;
            // 
            // dcColReMark
            // 
            this.dcColReMark.DataPropertyName = "Description";
            this.dcColReMark.HeaderText = "备注";
            this.dcColReMark.Name = "dcColReMark";
            this.dcColReMark.Width = 160;
            // 
            // FrmOdusPressure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 480);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.dgv_Show);
            this.Name = "FrmOdusPressure";
            this.Text = "Form1";
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.jq, 0);
            this.Controls.SetChildIndex(this.dgv_Show, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Show)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        public FrmOdusPressure()
        {
            InitializeComponent();
            this.Shown+=new EventHandler(FrmSeriesPressure_Shown);
            // Columns come only from the designer, each mapped by its DataPropertyName.
            dgv_Show.AutoGenerateColumns = false;
        }
        #region 事件

        void FrmSeriesPressure_Shown(object sender, EventArgs e)
        {
            BindData();
        }
        #endregion
        //绑定数据
        private void BindData()
        {
            // Assigns a fresh load from OdusPressureHelper.AllData each time it runs. Shown, a
            // successful save and every confirmed delete call it.
            dt_OdusSP= OdusPressureHelper.AllData();
            // If AllData returns null, the grid keeps its previous DataSource.
            if (dt_OdusSP != null)
                dgv_Show.DataSource = dt_OdusSP;
                
        }
        //修改保存
        private bool Save()
        {
            // This is the table BindData bound, so reading it from the grid picks up the user's
            // edits.
            DataTable dt = dgv_Show.DataSource as DataTable;
            // GetChanges returns null when nothing was edited, and Save then reports success.
            DataTable ch = dt.GetChanges();
            // Counts rows actually written, whether through update or through AddData.
            int count = 0;    //成功改动的记录数
            try
            {
                if (ch != null)
                {
                    foreach (DataRow row in ch.Rows)
                    {
                        // Rows deleted in the grid are not written here; deletion goes through
                        // btnDelete_Click.
                        if (row.RowState == DataRowState.Deleted) continue;
                        // s is not used further on.
                        string s = row["ID"].ToString().Trim();
                        bool flag = false;
                        if (row.RowState == DataRowState.Modified)
                        {
                            // Only a successful update increments count, through flag.
                            flag = OdusPressureHelper.update(row);
                        }
                        if (flag) count++;
                        // An added row leaves flag false, so the check above does not count it. It
                        // is counted only if AddData succeeds.
                        if (row.RowState == DataRowState.Added)
                        {
                            // ID is passed as 0 for new rows.
                            int ID=0;
                            // All fields are passed as text; only the IsRecommend cell is
                            // converted, to bool.
                            string iSeriesID = row["Series"].ToString();
                            string iModelName = row["OdusModel"].ToString();
                            string iPress = row["Pressure_Optional"].ToString();

                            // ToString never returns null, so iReMark is always the cell text. A
                            // DBNull cell gives an empty string.
                            string iReMark = (row["Description"].ToString()) != null ? row["Description"].ToString() : string.Empty;
                            bool IsRecomnd = Common.Utiltity.ConvertBool(row["IsRecommend"]);                                                
                            if (OdusPressureHelper.AddData(ID, iSeriesID, iModelName, iPress, iReMark, IsRecomnd))
                            {
                                count++;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception makes the whole save report failure, even if some rows were
                // already written.
                return false;
            }
            if (ch != null)
            {
                // If any changes existed, at least one must have been saved. One success among
                // several failures still returns true.
                if (count == 0) { return false; } //count不等于0，只要保存了那个修改的记录（外机型号、静压范围、推荐与否、备注等）    ch.Rows.Count只是修改了的记录行数
            }
            return true;
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            // Save never calls AcceptChanges. After a failure there is no reload, and every
            // pending row, including any already written, is sent again on the next OK.
            if (Save())
            {
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5003"));
                // Rebinding reloads from the database, which discards the grid's pending-change
                // state.
                BindData();
            }
            else
                MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("5004"));
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {

            // Closes without saving, so unsaved grid edits are dropped with the form.
            this.Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Only OK in the confirmation box deletes anything. Cancelling does nothing, not even
            // a reload.
            DialogResult dr = MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1098"), VALVAFEN.Comm.Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            bool flage = false;
            if (dr == DialogResult.OK)
            {
                try
                {
                    // The IDs arrive as strings from the grid's selection.
                    List<string> lst_id = dgv_Show.SelectedVales;
                    foreach (var id in lst_id)
                    {
                        try
                        {
                            // Convert.ToInt32 throws on text that is not a whole number, and the
                            // inner catch reports it.
                            int iID = Convert.ToInt32(id);
                            if (OdusPressureHelper.Delete(iID))
                            {
                                // flage holds only the result of the last id. An earlier failure
                                // followed by a success still reports success.
                                flage = true;
                            }
                            else
                            {
                                flage = false;
                            }
                        }
                        catch (Exception ex)
                        {

                            // An id that fails conversion or deletion shows its own message box,
                            // and the loop continues with the remaining ids.
                            MessageBox.Show(ex.ToString());
                        }
                    }
                    // With nothing selected the loop never runs, so flage stays false and the
                    // failure message is shown.
                    if (flage)
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1030"));
                    }
                    else
                    {
                        MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("1031"));
                    }
                    // The grid is reloaded whether or not the deletes succeeded.
                    BindData();
                }
                catch (Exception ex)
                {

                    // Errors outside the per-id loop, such as reading the selection, show only the
                    // message text.
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
