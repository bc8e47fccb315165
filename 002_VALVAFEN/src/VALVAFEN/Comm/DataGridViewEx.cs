using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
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
