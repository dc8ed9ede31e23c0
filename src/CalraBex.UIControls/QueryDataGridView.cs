/*
 * A DataGridView that reports copy and paste keystrokes through its Copy and Paste events instead
 * of acting on them. It also adjusts row validation, key-up handling and Delete-key row removal
 * when it runs on Mono, which it detects by looking up the Mono.Runtime type. Copy and paste are
 * caught only while no cell is in edit mode. DeleteSelectedRows is public, so callers can run the
 * same deletion path that the Delete key uses.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalraBex.UIControls {
    /// <summary>
    /// クエリー結果のグリッド。コピーと貼り付けのキーは自前で処理せず、イベントで知らせる。
    /// </summary>
    public class QueryDataGridView : DataGridView {
        private const int WM_KEYUP = 0x0101;

        /// <summary>コピーのキー（Ctrl+C、Ctrl+Insert）が押された</summary>
        public event EventHandler Copy;

        /// <summary>貼り付けのキー（Ctrl+V、Shift+Insert）が押された</summary>
        public event EventHandler Paste;

        protected override void OnRowLeave(DataGridViewCellEventArgs e) {
            // Mono の DataGridView は RowValidating を発生させないので、行を離れるときに発生させる
            if (Type.GetType("Mono.Runtime") != null) {
                // This is raised before base.OnRowLeave, so RowValidating handlers run before
                // RowLeave handlers for the same row.
                this.OnRowValidating(new DataGridViewCellCancelEventArgs(e.ColumnIndex, e.RowIndex));
            }
            base.OnRowLeave(e);
        }

        protected override bool ProcessKeyEventArgs(ref Message m) {
            // Mono の DataGridView はキーを離したとき（Ctrl+C の C など）にもセルの編集を始めるので、編集中でなければ渡さない
            if (Type.GetType("Mono.Runtime") != null && m.Msg == WM_KEYUP && !this.IsCurrentCellInEditMode) {
                // Returning false reports the key as unprocessed, so the grid does nothing with
                // the key-up.
                return false;
            }
            return base.ProcessKeyEventArgs(ref m);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e) {
            // Mono の DataGridView は Delete で選択行を消すとき UserDeletingRow を発生させないので、ここで消す
            if (Type.GetType("Mono.Runtime") != null && e.KeyData == Keys.Delete && this.AllowUserToDeleteRows) {
                // This applies only when user deletion is allowed; otherwise Delete goes to the
                // base handling. The returned value tells the key pipeline whether the key was
                // consumed.
                return this.DeleteSelectedRows();
            }
            return base.ProcessDataGridViewKey(e);
        }

        /// <summary>
        /// 選択している行を Delete キーと同じく UserDeletingRow、UserDeletedRow を発生させて消す
        /// </summary>
        /// <returns>消そうとした行があったか</returns>
        public bool DeleteSelectedRows() {
            // The new-row placeholder is left out, so it is never offered for deletion.
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in this.SelectedRows) {
                if (!row.IsNewRow) {
                    rows.Add(row);
                }
            }
            // 後ろの行から消す
            rows.Sort((x, y) => y.Index.CompareTo(x.Index));
            // Removing higher indices first keeps the Index of the rows not yet visited unchanged.
            // For example, with rows 2 and 5 selected, row 5 goes first, so row 2 is still at
            // index 2.
            foreach (DataGridViewRow row in rows) {
                DataGridViewRowCancelEventArgs args = new DataGridViewRowCancelEventArgs(row);
                this.OnUserDeletingRow(args);
                // A handler that sets Cancel keeps only that row; the remaining rows are still
                // processed.
                if (!args.Cancel) {
                    this.Rows.Remove(row);
                    this.OnUserDeletedRow(new DataGridViewRowEventArgs(row));
                }
            }
            // This is true even when every deletion was cancelled, because it counts rows
            // attempted, not rows removed.
            return rows.Count > 0;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // 編集中のセルではテキストボックスの既定の動作に任せる
            if (!this.IsCurrentCellInEditMode) {
                // Returning true after raising the event stops the base grid's own clipboard
                // handling, even when nothing is subscribed.
                if (keyData == (Keys.Control | Keys.C) || keyData == (Keys.Control | Keys.Insert)) {
                    if (Copy != null) {
                        Copy(this, EventArgs.Empty);
                    }
                    return true;
                }
                if (keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert)) {
                    if (Paste != null) {
                        Paste(this, EventArgs.Empty);
                    }
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
