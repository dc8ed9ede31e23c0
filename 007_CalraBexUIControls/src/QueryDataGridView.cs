using System;
using System.Windows.Forms;

namespace CalraBex.UIControls {
    /// <summary>
    /// クエリー結果のグリッド。コピーと貼り付けのキーは自前で処理せず、イベントで知らせる。
    /// </summary>
    public class QueryDataGridView : DataGridView {
        /// <summary>コピーのキー（Ctrl+C、Ctrl+Insert）が押された</summary>
        public event EventHandler Copy;

        /// <summary>貼り付けのキー（Ctrl+V、Shift+Insert）が押された</summary>
        public event EventHandler Paste;

        protected override void OnRowLeave(DataGridViewCellEventArgs e) {
            // Mono の DataGridView は RowValidating を発生させないので、行を離れるときに発生させる
            if (Type.GetType("Mono.Runtime") != null) {
                this.OnRowValidating(new DataGridViewCellCancelEventArgs(e.ColumnIndex, e.RowIndex));
            }
            base.OnRowLeave(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // 編集中のセルではテキストボックスの既定の動作に任せる
            if (!this.IsCurrentCellInEditMode) {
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
