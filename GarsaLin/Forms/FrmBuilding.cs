/*
 * Dialog for editing the building-type list. On load it fills the grid from
 * BuildingTypeHelper.GetBuilding, and grid edits change that DataTable in place. OK walks the
 * table's pending changes, adds new rows and updates modified ones through BuildingTypeHelper,
 * then shows one overall message and rebinds the grid. Delete asks for confirmation, removes each
 * selected value parsed as an integer id, and rebinds too. A key filter on the editing control
 * limits the BuildingType_ID column to digits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VALVAFEN.Comm;
using AlteVan;

namespace GarsaLin.Forms
{
    public class FrmBuilding : VALVAFEN.UIUtil.BaseForm
    {
        private VALVAFEN.Comm.DataGridViewEx dgvBuiding;
        public System.Windows.Forms.Button kbOK;
        protected System.Windows.Forms.Button kbCancel;
        public System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuildingType_Ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuildingType_En;
        private System.Windows.Forms.DataGridViewTextBoxColumn Display_Order;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuildingType_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.ComponentModel.IContainer components = null;

        public FrmBuilding()
        {
            InitializeComponent();
            // The columns are declared in InitializeComponent and bound through DataPropertyName;
            // without this line the grid would also add columns generated from the DataTable.
            dgvBuiding.AutoGenerateColumns = false;
        }

        private void FrmBuilding_Load(object sender, EventArgs e)
        {

            BindBuiding();
        }

        private void BindBuiding()
        {
            DataTable dt = BuildingTypeHelper.GetBuilding();
            // A null table leaves the current DataSource as it is, so the grid keeps showing
            // whatever it had.
            if (dt!=null)
	        {
                dgvBuiding.DataSource = dt;
            }
            
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(Localization.GetShonMsg("1098"), Localization.GetShonMsg("2000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            bool isSuccess = false;
            if (result == DialogResult.OK)
            {
                List<string> vales = dgvBuiding.SelectedVales;
                // A value that fails Convert.ToInt32, or a Delete that throws, shows the exception
                // text, and the loop goes on to the next item.
                foreach (var item in vales)
                {
                    try
                    {
                        int id = Convert.ToInt32(item);
                        // isSuccess is overwritten for each item, so the final message reflects
                        // only the last item processed; with no selection it stays false and the
                        // failure message is shown.
                        if (BuildingTypeHelper.Delete(id))
                        {
                            isSuccess = true;
                        }
                        else
                        {
                            isSuccess = false;
                        }
                    }
                    catch (Exception ex)
                    {

                        MessageBox.Show(ex.ToString());
                    }
                }

                if (isSuccess)
                {
                    MessageBox.Show(Localization.GetShonMsg("1030"));
                }
                else
                {
                    MessageBox.Show(Localization.GetShonMsg("1031"));
                }

                BindBuiding();
            }
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            
            try
            {
                DataTable dt = dgvBuiding.DataSource as DataTable;
                // GetChanges returns null when no row was added, modified or deleted; nothing is
                // then saved and no message appears. If DataSource is not a DataTable, dt is null
                // and the exception falls to the catch below.
                DataTable changes = dt.GetChanges();
                if (changes!=null)
                {
                    bool isOk = true;
                    foreach (DataRow item in changes.Rows)
                    {
                        // Reading columns of a Deleted row through the indexer throws, so those
                        // rows are skipped and not saved here.
                        if (item.RowState == DataRowState.Deleted) continue;
                        string buildingName = item["BuildingType_Ch"].ToString();
                        string remark = item["Remark"].ToString();
                        string nameEn = item["BuildingType_En"].ToString();
                        int id = VALVAFEN.Common.Utiltity.ConvertInt(item["BuildingType_ID"].ToString());
                        int display = VALVAFEN.Common.Utiltity.ConvertInt(item["BuildingType_ID"].ToString());
                        if (item.RowState == DataRowState.Added)
                        {
                            // Compound &= evaluates its right side every time, so every remaining
                            // row is still saved after one failure.
                            isOk &= BuildingTypeHelper.AddBuildingType(buildingName, remark,nameEn, id, display);
                        }
                        else if (item.RowState == DataRowState.Modified)
                        {
                            
                            isOk &= BuildingTypeHelper.Update(item);
                        }

                    }
                    // The success message is shown only when every changed row was saved.
                    if (isOk)
                    {
                        MessageBox.Show(Localization.GetShonMsg("5003"));
                    }
                    else
                    {
                        MessageBox.Show(Localization.GetShonMsg("5004"));
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Localization.GetShonMsg("1032"));
            }

            // The grid is rebound whether the save succeeded, failed or threw.
            BindBuiding();
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it was opened with ShowDialog.
            this.DialogResult = DialogResult.Cancel;
        }

        private void dgvBuiding_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses one editing control across cells, so unsubscribing first keeps
            // exactly one handler attached.
            e.Control.KeyPress -= new KeyPressEventHandler(TextBoxDec_KeyPress);
            e.Control.KeyPress += new KeyPressEventHandler(TextBoxDec_KeyPress);
        }

        private void TextBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
                 
            // Index 4 is BuildingType_ID in the Columns order from InitializeComponent;
            // ColumnIndex ignores user reordering, so the filter stays on that column and other
            // columns accept any key.
            if (dgvBuiding.CurrentCell.ColumnIndex == 4)
            {
                // Character 8 is backspace, let through so that digits can still be erased.
                if (e.KeyChar != 8)
                {
                    if (!char.IsDigit(e.KeyChar))//输入数字
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvBuiding = new VALVAFEN.Comm.DataGridViewEx();
            this.kbOK = new System.Windows.Forms.Button();
            this.kbCancel = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuildingType_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuildingType_En = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Display_Order = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BuildingType_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBuiding)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvBuiding
            // 
            this.dgvBuiding.AllowUserToOrderColumns = true;
            this.dgvBuiding.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dgvBuiding.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvBuiding.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBuiding.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.BuildingType_Ch,
            this.BuildingType_En,
            this.Display_Order,
            this.BuildingType_ID,
            this.Remark});
            this.dgvBuiding.FileName = null;
            this.dgvBuiding.KeyFieldName = "ID";
            this.dgvBuiding.Langeuage = "lang-zh";
            this.dgvBuiding.Location = new System.Drawing.Point(12, 50);
            this.dgvBuiding.Name = "dgvBuiding";
            this.dgvBuiding.PagerSize = 0;
            this.dgvBuiding.ShowCheckBox = true;
            this.dgvBuiding.ShowRowPost = true;
            this.dgvBuiding.Size = new System.Drawing.Size(591, 351);
            this.dgvBuiding.TabIndex = 9;
            this.dgvBuiding.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvBuiding_EditingControlShowing);
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(399, 407);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(99, 42);
            this.kbOK.TabIndex = 14;
            this.kbOK.Text = "确定";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // kbCancel
            // 
            this.kbCancel.BackColor = System.Drawing.Color.Transparent;
            this.kbCancel.BackgroundImage = GarsaLin.Properties.Resources.button;
            this.kbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbCancel.ForeColor = System.Drawing.Color.White;
            this.kbCancel.Location = new System.Drawing.Point(504, 407);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.Size = new System.Drawing.Size(94, 42);
            this.kbCancel.TabIndex = 13;
            this.kbCancel.Text = "取消";
            this.kbCancel.UseVisualStyleBackColor = false;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = GarsaLin.Properties.Resources.button;
            this.btnDelete.Enabled = false;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(294, 407);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(99, 42);
            this.btnDelete.TabIndex = 15;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // BuildingType_Ch
            // 
            this.BuildingType_Ch.DataPropertyName = "BuildingType_Ch";
            this.BuildingType_Ch.HeaderText = "BuildingType (Chinese)";
            this.BuildingType_Ch.Name = "BuildingType_Ch";
            this.BuildingType_Ch.Width = 140;
            // 
            // BuildingType_En
            // 
            this.BuildingType_En.DataPropertyName = "BuildingType_En";
            this.BuildingType_En.HeaderText = "BuildingType(English)";
            this.BuildingType_En.Name = "BuildingType_En";
            this.BuildingType_En.Width = 130;
            // 
            // Display_Order
            // 
            this.Display_Order.DataPropertyName = "Display_Order";
            this.Display_Order.HeaderText = "Sort";
            this.Display_Order.Name = "Display_Order";
            this.Display_Order.Visible = false;
            // 
            // BuildingType_ID
            // 
            this.BuildingType_ID.DataPropertyName = "BuildingType_ID";
            this.BuildingType_ID.HeaderText = "BuildingType_ID";
            this.BuildingType_ID.Name = "BuildingType_ID";
            // 
            // Remark
            // 
            this.Remark.DataPropertyName = "Remark";
            this.Remark.HeaderText = "Remark";
            this.Remark.Name = "Remark";
            // 
            // FrmBuilding
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(615, 480);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.kbOK);
            this.Controls.Add(this.kbCancel);
            this.Controls.Add(this.dgvBuiding);
            this.Name = "FrmBuilding";
            this.Text = "FrmBuilding";
            this.Load += new System.EventHandler(this.FrmBuilding_Load);
            this.Controls.SetChildIndex(this.dgvBuiding, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBuiding)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
