/*
 * A column header cell that draws a combo button and, when the button is pressed, lists the
 * column's distinct values from the DataTable behind the grid's BindingSource. Choosing a value
 * stores this cell's condition in _filter. Then the conditions of every auto-filter header cell in
 * the grid are joined with AND into BindingSource.Filter, so filters on several columns combine.
 * One ListBox is created per cell and reused; it is added to the grid's controls while shown and
 * removed when hidden. PerformMouseDown lets a host forward header clicks where the grid does not
 * deliver them to the cell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CalraBex.UIControls {
    /// <summary>
    /// 列見出しにドロップダウン ボタンを持ち、選んだ値でグリッドの BindingSource を絞り込む見出しセル。
    /// </summary>
    public class DataGridViewAutoFilterColumnHeaderCell : DataGridViewColumnHeaderCell {
        /// <summary>すべての値を表示する項目</summary>
        private const string ALL = "(すべて)";

        /// <summary>ドロップダウン ボタンの幅</summary>
        private const int BUTTON_WIDTH = 16;

        /// <summary>この列の絞り込み条件（なければ空）</summary>
        private string _filter = string.Empty;

        /// <summary>値の一覧</summary>
        private ListBox _dropDownList;

        /// <summary>
        /// Copies the old cell's settings so that swapping this cell in keeps its menu, tooltip,
        /// text and style. Style is copied only when HasStyle is true, because reading Style
        /// otherwise creates a new style object.
        /// </summary>
        public DataGridViewAutoFilterColumnHeaderCell(DataGridViewColumnHeaderCell oldHeaderCell) {
            this.ContextMenuStrip = oldHeaderCell.ContextMenuStrip;
            this.ErrorText = oldHeaderCell.ErrorText;
            this.Tag = oldHeaderCell.Tag;
            this.ToolTipText = oldHeaderCell.ToolTipText;
            this.Value = oldHeaderCell.Value;
            this.ValueType = oldHeaderCell.ValueType;
            if (oldHeaderCell.HasStyle) {
                this.Style = oldHeaderCell.Style;
            }
        }

        /// <summary>
        /// グリッドのすべての列の絞り込みを解除する
        /// </summary>
        public static void RemoveFilter(DataGridView dataGridView) {
            foreach (DataGridViewColumn column in dataGridView.Columns) {
                // Headers of other types are skipped and keep whatever they show.
                DataGridViewAutoFilterColumnHeaderCell cell = column.HeaderCell as DataGridViewAutoFilterColumnHeaderCell;
                if (cell != null) {
                    cell._filter = string.Empty;
                }
            }
            // A grid that is not bound through a BindingSource has no source filter to clear.
            BindingSource source = dataGridView.DataSource as BindingSource;
            if (source != null) {
                source.RemoveFilter();
            }
        }

        /// <summary>
        /// 列の値の一覧を表示する
        /// </summary>
        public void ShowDropDownList() {
            DataGridView grid = this.DataGridView;
            BindingSource source = grid == null ? null : grid.DataSource as BindingSource;
            DataTable table = source == null ? null : DataTableOf(source);
            // Nothing opens when the grid, the BindingSource or the table is missing, or when the
            // column is not in the table, as with an unbound column.
            if (table == null || !table.Columns.Contains(this.OwningColumn.DataPropertyName)) {
                return;
            }

            // 重複を除いた値（並べ替えて表示）
            SortedSet<string> values = new SortedSet<string>(StringComparer.CurrentCulture);
            foreach (DataRow row in table.Rows) {
                // Deleted rows are skipped because reading their current values throws.
                // Convert.ToString turns DBNull into an empty string, so null and empty values
                // merge into one entry.
                if (row.RowState != DataRowState.Deleted) {
                    values.Add(Convert.ToString(row[this.OwningColumn.DataPropertyName]));
                }
            }

            // Handlers are attached only when the list is created, so reusing it does not attach
            // them twice.
            if (_dropDownList == null) {
                _dropDownList = new ListBox();
                _dropDownList.IntegralHeight = false;
                _dropDownList.Click += new EventHandler(DropDownList_Click);
                _dropDownList.KeyDown += new KeyEventHandler(DropDownList_KeyDown);
                _dropDownList.LostFocus += new EventHandler(DropDownList_LostFocus);
            }
            _dropDownList.Items.Clear();
            // The ALL entry sits at index 0, which ApplySelectedValue treats as clearing this
            // column's condition.
            _dropDownList.Items.Add(ALL);
            foreach (string value in values) {
                _dropDownList.Items.Add(value);
            }

            Rectangle header = grid.GetCellDisplayRectangle(this.ColumnIndex, -1, false);
            _dropDownList.Font = grid.Font;
            _dropDownList.Width = Math.Max(header.Width, 100);
            // The height allows one spare row beyond the items, is capped by the space below the
            // header, and that space is never taken as less than 40. With ItemHeight 12 and 5
            // items it is 72, when the grid leaves 180 below the header.
            _dropDownList.Height = Math.Min(_dropDownList.ItemHeight * (_dropDownList.Items.Count + 1), Math.Max(grid.ClientSize.Height - header.Bottom, 40));
            // The list is shifted left so it stays inside the grid, but never past 0. With the
            // header at 350, grid width 400 and list width 100, it lands at 300.
            _dropDownList.Location = new Point(Math.Max(0, Math.Min(header.Left, grid.ClientSize.Width - _dropDownList.Width)), header.Bottom);
            grid.Controls.Add(_dropDownList);
            _dropDownList.Visible = true;
            // Focus is needed so LostFocus closes the list when the user clicks elsewhere.
            _dropDownList.Focus();
        }

        /// <summary>BindingSource の元の表</summary>
        private static DataTable DataTableOf(BindingSource source) {
            // BindingSource.List is a DataView when bound to a table or view; otherwise DataSource
            // is tried as a DataTable.
            DataView view = source.List as DataView;
            return view == null ? source.DataSource as DataTable : view.Table;
        }

        /// <summary>選んだ値で絞り込む</summary>
        private void ApplySelectedValue() {
            if (_dropDownList.SelectedIndex < 0) {
                return;
            }
            // Escaping ']' lets any column name sit inside brackets in the filter expression.
            string column = this.OwningColumn.DataPropertyName.Replace("]", "\\]");
            if (_dropDownList.SelectedIndex == 0) {
                _filter = string.Empty;
            }
            else {
                string value = _dropDownList.SelectedItem.ToString();
                // The empty entry stands for both null and empty values, so it matches either one.
                // That condition is parenthesised so its OR does not mix with the AND joins. Other
                // values are compared as strings with quotes doubled, so O'Neil becomes 'O''Neil'.
                _filter = value.Length == 0
                    ? string.Format("([{0}] IS NULL OR Convert([{0}], 'System.String') = '')", column)
                    : string.Format("Convert([{0}], 'System.String') = '{1}'", column, value.Replace("'", "''"));
            }

            // すべての列の条件をつなげる
            List<string> filters = new List<string>();
            // Two filtered columns A and B give "Convert([A], 'System.String') = 'x' AND
            // Convert([B], 'System.String') = 'y'".
            foreach (DataGridViewColumn col in this.DataGridView.Columns) {
                DataGridViewAutoFilterColumnHeaderCell cell = col.HeaderCell as DataGridViewAutoFilterColumnHeaderCell;
                if (cell != null && cell._filter.Length > 0) {
                    filters.Add(cell._filter);
                }
            }
            // The cast relies on ShowDropDownList having opened the list only for a grid bound to
            // a BindingSource.
            BindingSource source = (BindingSource)this.DataGridView.DataSource;
            if (filters.Count == 0) {
                source.RemoveFilter();
            }
            else {
                source.Filter = string.Join(" AND ", filters.ToArray());
            }
        }

        private void HideDropDownList() {
            // The visibility check makes repeated calls harmless, as when a click hides the list
            // and the loss of focus follows.
            if (_dropDownList != null && _dropDownList.Visible) {
                _dropDownList.Visible = false;
                if (_dropDownList.Parent != null) {
                    _dropDownList.Parent.Controls.Remove(_dropDownList);
                }
            }
        }

        /// <summary>
        /// A click applies the choice and closes the list. Enter does the same, and Escape closes
        /// it without changing the filter.
        /// </summary>
        private void DropDownList_Click(object sender, EventArgs e) {
            ApplySelectedValue();
            HideDropDownList();
        }

        private void DropDownList_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                ApplySelectedValue();
                HideDropDownList();
            }
            else if (e.KeyCode == Keys.Escape) {
                HideDropDownList();
            }
        }

        /// <summary>
        /// Losing focus closes the list without applying the selection.
        /// </summary>
        private void DropDownList_LostFocus(object sender, EventArgs e) {
            HideDropDownList();
        }

        /// <summary>ドロップダウン ボタンの位置</summary>
        private Rectangle ButtonBounds(Rectangle cellBounds) {
            // The button is a 16-pixel square, 2 pixels from the right edge and centred
            // vertically. A cell at 0,0 of size 100×24 gives x 82, y 4.
            return new Rectangle(cellBounds.Right - BUTTON_WIDTH - 2, cellBounds.Top + (cellBounds.Height - BUTTON_WIDTH) / 2, BUTTON_WIDTH, BUTTON_WIDTH);
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts) {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            // The Checked state marks a column that currently has a condition.
            if ((paintParts & DataGridViewPaintParts.ContentBackground) != 0) {
                ControlPaint.DrawComboButton(graphics, ButtonBounds(cellBounds), _filter.Length > 0 ? ButtonState.Checked : ButtonState.Normal);
            }
        }

        /// <summary>見出しでのマウス押下を渡す（見出しのセルに渡さない Mono の DataGridView 用）</summary>
        /// <returns>値の一覧を開いたか</returns>
        internal bool PerformMouseDown(DataGridViewCellMouseEventArgs e) {
            // The return value tells the caller whether the click opened the list.
            OnMouseDown(e);
            return _dropDownList != null && _dropDownList.Visible;
        }

        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e) {
            // e.Location is relative to the cell, so the button is computed from a rectangle at
            // the origin with the cell's size.
            Rectangle cellBounds = this.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, -1, false);
            Rectangle button = ButtonBounds(new Rectangle(0, 0, cellBounds.Width, cellBounds.Height));
            if (button.Contains(e.Location)) {
                ShowDropDownList();
                return;
            }
            // Clicks outside the button keep the default header behaviour.
            base.OnMouseDown(e);
        }
    }
}
