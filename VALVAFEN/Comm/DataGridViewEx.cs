using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VALVAFEN.Comm
{
    /// <summary>
    /// 扩展的DataGridView：可显示勾选列（表头勾选框全选/全不选）和行号。
    /// SelectedVales gives the KeyFieldName cell of every checked row. The check column is added
    /// after the designer's columns and only shown first, so the designer's column indexes stay
    /// as they are.
    /// </summary>
    public class DataGridViewEx : DataGridView
    {
        /// <summary>
        /// 勾选列
        /// </summary>
        private DataGridViewCheckBoxColumn checkColumn;

        /// <summary>
        /// 在 Mono 下运行（Mono 自己的 DataGridView 需要下面几处变通）
        /// </summary>
        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// 文件名（设计器设置）
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 主键列名：SelectedVales 取勾选行这一列的值
        /// </summary>
        public string KeyFieldName { get; set; }

        /// <summary>
        /// 语言（设计器设置）
        /// </summary>
        public string Langeuage { get; set; }

        /// <summary>
        /// 每页行数，0 为不分页
        /// </summary>
        public int PagerSize { get; set; }

        /// <summary>
        /// 行头显示行号
        /// </summary>
        public bool ShowRowPost { get; set; }

        /// <summary>
        /// 显示勾选列
        /// </summary>
        public bool ShowCheckBox
        {
            get { return checkColumn != null; }
            set
            {
                if (value && checkColumn == null)
                {
                    DataGridViewCheckBoxHeaderCell headerCell = new DataGridViewCheckBoxHeaderCell();
                    headerCell.OnCheckBoxClicked += HeaderCell_OnCheckBoxClicked;

                    checkColumn = new DataGridViewCheckBoxColumn();
                    checkColumn.Name = "colCheckBox";
                    checkColumn.HeaderCell = headerCell;
                    checkColumn.Width = 30;
                    // Toggled in OnCellClick, so a click counts at once and works in read-only grids.
                    checkColumn.ReadOnly = true;
                    checkColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    this.Columns.Add(checkColumn);
                    checkColumn.DisplayIndex = 0;
                }
                else if (!value && checkColumn != null)
                {
                    this.Columns.Remove(checkColumn);
                    checkColumn = null;
                }
            }
        }

        /// <summary>
        /// 勾选行的主键值
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> SelectedVales
        {
            get
            {
                List<string> values = new List<string>();
                if (checkColumn == null)
                {
                    return values;
                }
                foreach (DataGridViewRow row in this.Rows)
                {
                    if (!row.IsNewRow && Convert.ToBoolean(row.Cells[checkColumn.Index].Value))
                    {
                        values.Add(Convert.ToString(row.Cells[KeyFieldName].Value));
                    }
                }
                return values;
            }
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            if (checkColumn != null && e.ColumnIndex == checkColumn.Index && e.RowIndex >= 0)
            {
                DataGridViewCell cell = this.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (!cell.OwningRow.IsNewRow)
                {
                    cell.Value = !Convert.ToBoolean(cell.Value);
                }
            }
            base.OnCellClick(e);
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (checkColumn != null && e.ColumnIndex == checkColumn.Index)
            {
                ((DataGridViewCheckBoxHeaderCell)checkColumn.HeaderCell).Toggle();
            }
            base.OnColumnHeaderMouseClick(e);
        }

        private void HeaderCell_OnCheckBoxClicked(object sender, DataGridViewCheckBoxHeaderCellEventArgs e)
        {
            // 表头勾选：全选/全不选
            foreach (DataGridViewRow row in this.Rows)
            {
                if (!row.IsNewRow)
                {
                    row.Cells[checkColumn.Index].Value = e.Checked;
                }
            }
        }

        /// <summary>
        /// Mono：进入空行时在表中添加一行。
        /// Mono's own handling adds a pending row to the data source as soon as the empty line is
        /// entered and then loses track of it: ending the edit in that row threw, moving through the
        /// line added further rows. For a DataTable the row is added to the table at once instead and
        /// the current cell put on it (a sorted view may place it elsewhere); it is dropped again by
        /// DropEmptyRows if left empty.
        /// </summary>
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            DataTable table = this.DataSource as DataTable;
            if (!IsMono || table == null)
            {
                base.OnUserAddedRow(e);
                return;
            }
            DataRow row = table.Rows.Add();
            this.CurrentCell = this[this.CurrentCellAddress.X, table.DefaultView.Cast<DataRowView>().ToList().FindIndex(v => v.Row == row)];
        }

        /// <summary>
        /// Mono：离开一行后删去仍为空的新行。
        /// Deferred: the rows can't change while the grid is still moving its current cell.
        /// </summary>
        protected override void OnRowLeave(DataGridViewCellEventArgs e)
        {
            base.OnRowLeave(e);
            if (IsMono && this.IsHandleCreated)
            {
                this.BeginInvoke(new MethodInvoker(() => DropEmptyRows(false)));
            }
        }

        /// <summary>
        /// Mono：离开表格时（如按“确定”）连当前行一起删去仍为空的新行
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (IsMono)
            {
                DropEmptyRows(true);
            }
        }

        /// <summary>
        /// 删去仍为空（各列仍是默认值）的新增行；current 为 false 时不删当前行。
        /// When the current row goes, the current cell is cleared first: moved on to the empty line,
        /// it would add a row again.
        /// </summary>
        private void DropEmptyRows(bool current)
        {
            DataTable table = this.DataSource as DataTable;
            if (table == null)
            {
                return;
            }
            DataRow currentRow = (this.CurrentRow?.DataBoundItem as DataRowView)?.Row;
            foreach (DataRow row in table.Select("", "", DataViewRowState.Added))
            {
                if ((current || row != currentRow) && table.Columns.Cast<DataColumn>().All(c => c.AutoIncrement || row[c].Equals(c.DefaultValue)))
                {
                    if (row == currentRow)
                    {
                        this.CurrentCell = null;
                    }
                    row.Delete();
                }
            }
        }

        /// <summary>
        /// Mono：绑定数据源的下拉列显示 DisplayMember 而不是存的值。
        /// Mono's DataGridViewComboBoxCell paints the stored value; the item whose ValueMember equals
        /// it gives the text, as on Windows.
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            DataGridViewComboBoxColumn combo = this.Columns[e.ColumnIndex] as DataGridViewComboBoxColumn;
            if (IsMono && combo != null && combo.DataSource != null && !string.IsNullOrEmpty(combo.ValueMember) && !string.IsNullOrEmpty(combo.DisplayMember))
            {
                PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(combo.DataSource);
                foreach (object option in (IEnumerable)ListBindingHelper.GetList(combo.DataSource))
                {
                    if (Equals(properties[combo.ValueMember].GetValue(option), e.Value))
                    {
                        e.Value = properties[combo.DisplayMember].GetValue(option);
                        e.FormattingApplied = true;
                    }
                }
            }
        }

        /// <summary>
        /// Mono：下拉列的编辑框按列的数据源列出名称，并选中单元格自己的项。
        /// Mono gives the editing combo box only the cell's own DataSource, which the cells of a
        /// column bound after they were made don't have; from a DataSource it selects the list's
        /// current item rather than the cell's, which leaving the cell would then store.
        /// </summary>
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            DataGridViewComboBoxColumn combo = this.CurrentCell.OwningColumn as DataGridViewComboBoxColumn;
            ComboBox box = e.Control as ComboBox;
            if (IsMono && box != null && combo != null && combo.DataSource != null)
            {
                if (box.DataSource == null)
                {
                    box.DataSource = combo.DataSource;
                    box.ValueMember = combo.ValueMember;
                    box.DisplayMember = combo.DisplayMember;
                }
                box.Text = Convert.ToString(this.CurrentCell.FormattedValue);
            }
        }

        /// <summary>
        /// Mono：结束编辑后，各列仍是原值的行恢复为未修改。
        /// Mono commits every edit, a combo list opened and left without a pick too, and setting a
        /// field marks its row modified even to the same value; Windows commits no unchanged cell.
        /// </summary>
        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            DataRow row = (this.Rows[e.RowIndex].DataBoundItem as DataRowView)?.Row;
            if (IsMono && row != null && row.RowState == DataRowState.Modified && row.Table.Columns.Cast<DataColumn>().All(c => Equals(row[c, DataRowVersion.Original], row[c])))
            {
                row.RejectChanges();
            }
            base.OnCellEndEdit(e);
        }

        /// <summary>
        /// Mono：提交下拉列的编辑时存入选定项的值。
        /// Mono parses the chosen name as the cell's value, which fails for a field that takes no
        /// text; the value of the chosen item is stored instead and the edit ended.
        /// </summary>
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            ComboBox box = this.EditingControl as ComboBox;
            object value = box == null ? null : box.SelectedValue;
            if (IsMono && value != null && (e.Context & DataGridViewDataErrorContexts.Commit) != 0 && this.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                this.CancelEdit();
                this.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = value;
                return;
            }
            base.OnDataError(displayErrorDialogIfNoHandler, e);
        }

        /// <summary>
        /// Mono：下拉列绑定文本字段时，同样存入选定项的值。
        /// A text field takes the chosen name as it is, with no data error; the committed name is
        /// replaced by the value of the chosen item.
        /// </summary>
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            ComboBox box = this.EditingControl as ComboBox;
            DataGridViewComboBoxColumn combo = this.CurrentCell == null ? null : this.CurrentCell.OwningColumn as DataGridViewComboBoxColumn;
            if (IsMono && box != null && box.SelectedValue != null && combo != null && !string.IsNullOrEmpty(combo.ValueMember) && this.CurrentCellAddress == new Point(e.ColumnIndex, e.RowIndex)
                && Equals(this.CurrentCell.Value, box.Text) && Convert.ToString(box.SelectedValue) != box.Text)
            {
                this.CurrentCell.Value = box.SelectedValue;
                return;
            }
            base.OnCellValueChanged(e);
        }

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
            if (ShowRowPost && this.RowHeadersVisible)
            {
                // 行号
                Rectangle rect = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, this.RowHeadersWidth, e.RowBounds.Height);
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), this.RowHeadersDefaultCellStyle.Font ?? this.Font,
                    rect, this.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
            }
        }

        /// <summary>
        /// 带勾选框的列头
        /// </summary>
        private class DataGridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
        {
            private const int BoxSize = 13;

            private bool isChecked = false;

            public event EventHandler<DataGridViewCheckBoxHeaderCellEventArgs> OnCheckBoxClicked;

            /// <summary>
            /// 勾选/取消勾选，并通知表格
            /// </summary>
            public void Toggle()
            {
                isChecked = !isChecked;
                if (OnCheckBoxClicked != null)
                {
                    OnCheckBoxClicked(this, new DataGridViewCheckBoxHeaderCellEventArgs(isChecked));
                }
                this.DataGridView.InvalidateCell(this);
            }

            protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
                DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText,
                DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                // The header shows the check box only, no text.
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue,
                    errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
                Rectangle box = new Rectangle(cellBounds.X + (cellBounds.Width - BoxSize) / 2, cellBounds.Y + (cellBounds.Height - BoxSize) / 2, BoxSize, BoxSize);
                ControlPaint.DrawCheckBox(graphics, box, isChecked ? ButtonState.Checked : ButtonState.Normal);
            }
        }
    }
}
