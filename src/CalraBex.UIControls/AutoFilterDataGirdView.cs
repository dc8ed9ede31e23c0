/*
 * A DataGridView that, once a data source is set, wraps every column's header cell in a
 * DataGridViewAutoFilterColumnHeaderCell and passes header presses (under Mono) and Alt+Up/Down to
 * that cell so it can open its list of values. OnMouseDown stores in _droppedDown whether the
 * press opened the list, and the OnColumnHeaderMouseClick that follows the same press reads and
 * clears it. This order of calls is what keeps the click that opens the list from also sorting the
 * column.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CalraBex.UIControls {
    [ToolboxBitmap( typeof (AutoFilterDataGirdView), "AutoFilterDataGirdView.AutoFilterDataGirdView.bmp" )]
    [ToolboxItem( true )]
    public class AutoFilterDataGirdView : DataGridView {
        /// <summary>
        /// 파괴자 구현.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Only managed resources are released when disposing is true; components is the
            // container made in InitializeComponent.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 컴포넌트 디자이너에서 생성한 코드입니다.
        /// <summary>
        /// InitializeComponent 메서드
        /// </summary>
        /// <remarks>
        /// 주의 : 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </remarks>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        private System.ComponentModel.IContainer components = null;

        public AutoFilterDataGirdView() {
            InitializeComponent();
        }

        /// <summary>
        /// The work is done by a static helper on the header cell class, and any exception it
        /// throws is caught and dropped, so this method never throws.
        /// </summary>
        public void RemoveFilter() {
            try {
                DataGridViewAutoFilterColumnHeaderCell.RemoveFilter(this);
            } catch {
            }
        }

        protected override void OnDataSourceChanged(EventArgs e) {
            base.OnDataSourceChanged( e );

            // Add the drop-down list to each column in the list.
            if( this.DataSource == null ) {
                // Do nothing if the data source is not yet set.
                return;
            }
            // Only the columns present at this moment are wrapped, and each one's old header cell
            // is passed to the new cell's constructor.
            foreach (DataGridViewColumn col in this.Columns) {
                col.HeaderCell = new DataGridViewAutoFilterColumnHeaderCell( col.HeaderCell );
            }
        }

        protected override void OnMouseDown( MouseEventArgs e ) {
            base.OnMouseDown( e );
            // (Mono の DataGridView は列見出しでのマウス押下を見出しのセルに渡さないので、ここで渡す)
            HitTestInfo hit = this.HitTest( e.X, e.Y );
            // cell stays null unless the press hit a column header whose cell is an auto-filter
            // header cell.
            DataGridViewAutoFilterColumnHeaderCell cell = hit.Type == DataGridViewHitTestType.ColumnHeader ? this.Columns[hit.ColumnIndex].HeaderCell as DataGridViewAutoFilterColumnHeaderCell : null;
            // Type.GetType("Mono.Runtime") returns non-null only when running on Mono, so
            // elsewhere the grid's own header routing is left alone.
            if( Type.GetType( "Mono.Runtime" ) != null && cell != null ) {
                // Row index -1 gives the header cell's rectangle, and subtracting its origin makes
                // the point relative to the cell: a press at X=130 on a header starting at X=100
                // is passed as 30.
                Rectangle header = this.GetCellDisplayRectangle( hit.ColumnIndex, -1, false );
                _droppedDown = cell.PerformMouseDown( new DataGridViewCellMouseEventArgs( hit.ColumnIndex, -1, e.X - header.X, e.Y - header.Y, e ) );
            }
        }

        /// <summary>見出しのボタンで値の一覧を開いた（そのクリックでは並べ替えない）</summary>
        private bool _droppedDown;

        protected override void OnColumnHeaderMouseClick( DataGridViewCellMouseEventArgs e ) {
            // The flag is cleared and the base handler skipped, so this one click raises no
            // ColumnHeaderMouseClick and does not sort; the next click behaves normally.
            if( _droppedDown ) {
                _droppedDown = false;
                return;
            }
            base.OnColumnHeaderMouseClick( e );
        }

        /// <summary>
        /// Override method
        /// </summary>
        protected override void OnKeyDown( KeyEventArgs e ) {
            // Alt+Down or Alt+Up opens the value list of the current cell's column, but only when
            // that column's header is an auto-filter cell.
            if( e.Alt == true && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && this.CurrentCell != null ) {
                DataGridViewAutoFilterColumnHeaderCell headerCell = this.CurrentCell.OwningColumn.HeaderCell as DataGridViewAutoFilterColumnHeaderCell;
                if( headerCell != null ) {
                    headerCell.ShowDropDownList();
                    e.Handled = true;
                }
            }
            // The base handler runs in every case, with Handled already set when the list was
            // shown.
            base.OnKeyDown(e);
        }
    }
}
