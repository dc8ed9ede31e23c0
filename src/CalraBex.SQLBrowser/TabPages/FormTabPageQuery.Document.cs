/*
 * Handles a query tab's progress reports from its query worker and the editor commands of its
 * query document. Report code 0 resets the output pane, grid, grid cell cache indexes, flags and
 * status bar, then sets the begin event. Code 1 throttles the row-count status as rows arrive.
 * Code 9 refreshes the parent's query history, hides the progress bar, shows the list and sets the
 * end event. The save, edit, find and replace overrides act on the Azuki query editor when it
 * applies and otherwise pass the command to the base class.
 */
using System;
using System.Data.Common;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;

using Sgry.Azuki;

using CalraBex.UIControls;
using CalraBex.Sql;
using CalraBex.Excel;
using CalraBex.SQLBrowser.Common;
using CalraBex.SQLBrowser.Base;

using Application = System.Windows.Forms.Application;

namespace CalraBex.SQLBrowser.TabPages
{
    public partial class FormTabPageQuery : FormTabPageBase
    {
        #region クエリ実行系

        /// <summary>
        /// The progress value selects the phase: 0 for start, 1 per row and 9 for end, and any
        /// other value is ignored. Cases 0, 1 and default return early, so only case 9 reaches the
        /// final _endEvent.Set.
        /// </summary>
        private void bgwQuery_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int status;
            bool isUpdate = false;

            switch (e.ProgressPercentage)
            {
                case 0:
                    // UserState must be a boxed int here or the cast throws. A status of 0 clears
                    // the output pane before the start messages are appended, so any other status
                    // keeps earlier output.
                    status = (int)e.UserState;
                    if (status == 0)
                    {
                        this.edtOutput.Text = string.Empty;
                    }
                    this.edtOutput.Text += Messages.I000012 + "\n";
                    this.edtOutput.Text += Messages.I000014Format(_currentCommandText) + "\n";
                    // The cache file open and flush events are set both at start and at end of a
                    // query, so a waiter on either is released in both phases.
                    _cachefileOpenEvent.Set();
                    _cachefileFlushEvent.Set();
                    this.SetView();
                    this.dgvList.AllowUserToDeleteRows = true;
                    this.dgvList.ReadOnly = false;
                    this.dgvList.DefaultCellStyle.BackColor = SystemColors.Window;
                    // The originals are captured after the grid is made editable, so the saved
                    // values are always delete-allowed, editable and window-colored as of query
                    // start.
                    _originalListAllowUserToDeleteRows = this.dgvList.AllowUserToDeleteRows;
                    _originalListReadOnly = this.dgvList.ReadOnly;
                    _originalListBackColor = this.dgvList.DefaultCellStyle.BackColor;
                    this.StatusLabel.Text = Messages.I000005Format(0);
                    this.StatusProgressBar.Value = 0;
                    this.StatusProgressBar.Visible = true;
                    this.StatusProgressBar.PerformStep();
                    _cacheFileIndex = -1;
                    _cacheInfoFileIndex = -1;
                    GridCellManager.RowCount = 0;
                    GridCellManager.Clear();
                    GridCellManager.ColumnNames.Clear();
                    this.dgvList.Tag = false;
                    this.dgvList.Rows.Clear();
                    this.dgvList.Columns.Clear();
                    this.dgvList.AllowUserToAddRows = false;

                    _dtQueryBegin = DateTime.Now;

                    _isQueryCancel = false;

                    _isPreview = false;
                    _queryException = null;
                    _isResizeColumns = false;

                    // The begin event is set only after every grid, cache index and flag has been
                    // reset, so code waiting on it sees the cleared state.
                    _beginEvent.Set();

                    return;

                case 1:
                    // Status updates thin out as rows grow: every row up to 100, every 10th up to
                    // 10000, every 100th up to 100000, then every 500th. For example, 250 rows
                    // updates, 255 does not, and 150000 updates because it divides by 500.
                    if (GridCellManager.RowCount <= 100)
                    {
                        isUpdate = true;
                    }
                    else if (GridCellManager.RowCount <= 10000)
                    {
                        if (GridCellManager.RowCount % 10 == 0)
                        {
                            isUpdate = true;
                        }
                    }
                    else if (GridCellManager.RowCount <= 100000)
                    {
                        if (GridCellManager.RowCount % 100 == 0)
                        {
                            isUpdate = true;
                        }
                    }
                    else if (GridCellManager.RowCount % 500 == 0)
                    {
                        isUpdate = true;
                    }

                    if (!isUpdate)
                    {
                        return;
                    }

                    this.StatusLabel.Text = Messages.I000005Format(GridCellManager.RowCount);
                    this.StatusProgressBar.PerformStep();

                    return;

                case 9:

                    // The history refresh needs the grandparent form to be a FormDataBase;
                    // otherwise it is skipped and the rest of the end phase still runs.
                    FormDataBase parentFormDataBase = this.ParentForm.ParentForm as FormDataBase;
                    if (parentFormDataBase != null)
                    {
                        parentFormDataBase.RefreshDataBaseQueryHistory();
                    }

                    this.edtOutput.Text += Messages.I000013 + "\n";
                    StatusProgressBar.Visible = false;
                    this.StatusLabel.Text = string.Empty;
                    _cachefileOpenEvent.Set();
                    _cachefileFlushEvent.Set();
                    ShowList(true);

                    break;

                default:
                    return;
            }

            _endEvent.Set();
        }

        #endregion

        #region ドキュメント系の操作

        /// <summary>
        /// ファイル上書き保存処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSaveFile(FileEventArgs e)
        {
            // A read-only query editor turns save into a no-op, and OnSaveAsFile below applies the
            // same guard.
            if (this.edtQuery.IsReadOnly)
            {
                return;
            }

            this.SaveDocument();
        }

        /// <summary>
        /// ファイル別名保存処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSaveAsFile(FileEventArgs e)
        {
            if (this.edtQuery.IsReadOnly)
            {
                return;
            }

            this.SaveAsDocument();
        }

        /// <summary>
        /// Undo, Redo, Cut, Copy and Paste reach the editor only while it has focus. A focused but
        /// read-only editor swallows the command without passing it to the base class, and this
        /// also blocks Copy.
        /// </summary>
        protected override void OnUndo(EventArgs e)
        {
            if (this.edtQuery.Focused)
            {
                if (this.edtQuery.IsReadOnly)
                {
                    return;
                }

                this.edtQuery.Undo();
                return;
            }
            
            base.OnUndo(e);
        }

        protected override void OnRedo(EventArgs e)
        {
            if (this.edtQuery.Focused)
            {
                if (this.edtQuery.IsReadOnly)
                {
                    return;
                }

                this.edtQuery.Redo();
                return;
            }

            base.OnRedo(e);
        }

        protected override void OnCut(EventArgs e)
        {
            if (this.edtQuery.Focused)
            {
                if (this.edtQuery.IsReadOnly)
                {
                    return;
                }

                this.edtQuery.Cut();
                return;
            }

            base.OnCut(e);
        }

        protected override void OnCopy(EventArgs e)
        {
            if (this.edtQuery.Focused)
            {
                if (this.edtQuery.IsReadOnly)
                {
                    return;
                }

                this.edtQuery.Copy();
                return;
            }

            base.OnCopy(e);
        }

        protected override void OnPaste(EventArgs e)
        {
            if (this.edtQuery.Focused)
            {
                if (this.edtQuery.IsReadOnly)
                {
                    return;
                }

                this.edtQuery.Paste();
                return;
            }

            base.OnPaste(e);
        }

        protected override void OnFind(FindEventArgs e)
        {
            // A read-only editor or empty search text makes Find do nothing, with no message.
            if (this.edtQuery.IsReadOnly)
            {
                return;
            }

            if (e.FindText == String.Empty)
            {
                return;
            }

            SearchResult sr = null;
            Document doc = this.edtQuery.Document;

            int begin = 0;
            int end = 0;
            doc.GetSelection(out begin, out end);

            // With a non-empty selection the start moves one character forward, so a selected
            // match is not found again. For example, with "abc" selected at 5 to 8, the search
            // starts at 6 and finds the next occurrence.
            if (e.FindNext)
            {
                // 次を検索
                if ((begin != end) && (begin < doc.Text.Length))
                {
                    begin = begin + 1;
                }
                sr = doc.FindNext(e.FindText, begin, e.FindMatchCase);
            }
            else
            {
                // 前を検索
                if ((begin != end) && (begin > 0))
                {
                    // Backward search likewise steps back one character when text is selected, as
                    // long as the start is not already 0.
                    begin = begin - 1;
                }
                sr = doc.FindPrev(e.FindText, begin, e.FindMatchCase);
            }

            if (sr == null)
            {
                // When nothing matches, the selection collapses to its end for a forward search or
                // to its start for a backward one, and then a not-found message is shown.
                doc.GetSelection(out begin, out end);

                if (e.FindNext)
                {
                    // 次を検索
                    doc.SetSelection(end, end);
                }
                else
                {
                    // 前を検索
                    doc.SetSelection(begin, begin);
                }

                MessageBox.Show(Messages.I000011, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The editor is activated before the match is selected and scrolled to, so the found
            // text becomes the visible, focused selection.
            this.ActiveControl = this.edtQuery;

            doc.SetSelection(sr.Begin, sr.End);

            this.edtQuery.ScrollToCaret();
        }

        protected override void OnReplace(ReplaceEventArgs e)
        {
            // The guards are the same as in Find: a read-only editor or empty search text means
            // nothing is replaced.
            if (this.edtQuery.IsReadOnly)
            {
                return;
            }

            if (e.FindText == String.Empty)
            {
                return;
            }

            SearchResult sr = null;
            Document doc = this.edtQuery.Document;

            int begin = 0;
            int end = 0;
            int count = 0;

            // With FindAll, begin and end are not read back from the selection. They start at 0
            // and each pass continues after the text it has just inserted, until nothing matches.
            do
            {
                // Without FindAll the loop runs once and starts from the current selection. With
                // FindAll it keeps the positions carried from the previous pass.
                if (!e.FindAll)
                {
                    doc.GetSelection(out begin, out end);
                }

                if (e.FindNext)
                {
                    // 次を検索
                    if ((begin != end) && (begin < doc.Text.Length))
                    {
                        begin = begin + 1;
                    }

                    sr = doc.FindNext(e.FindText, begin, e.FindMatchCase);
                }
                else
                {
                    // 前を検索
                    if ((begin != end) && (begin > 0))
                    {
                        begin = begin - 1;
                    }

                    sr = doc.FindPrev(e.FindText, begin, e.FindMatchCase);
                }

                if (sr != null)
                {
                    count = count + 1;

                    doc.Replace(e.ReplaceText, sr.Begin, sr.End);
                    doc.SetSelection(sr.Begin + e.ReplaceText.Length, sr.Begin + e.ReplaceText.Length);
                    // A forward search continues after the inserted text, so a replacement that
                    // contains the search text is not matched again. For example, replacing "a" at
                    // 3 to 4 with "bb" leaves begin and end at 5. Since begin equals end, the next
                    // pass does not add the one-character step. A backward search restarts at the
                    // match start.
                    begin = end = e.FindNext ? sr.Begin + e.ReplaceText.Length : sr.Begin;
                }
                else if (!e.FindAll)
                {
                    // Only a single replace that misses collapses the selection. In a FindAll run,
                    // the last pass misses without touching the selection, so the caret stays
                    // after the last replacement.
                    doc.GetSelection(out begin, out end);

                    if (e.FindNext)
                    {
                        // 次を検索
                        doc.SetSelection(end, end);
                    }
                    else
                    {
                        // 前を検索
                        doc.SetSelection(begin, begin);
                    }
                }
            } while (e.FindAll && (sr != null));

            // A not-found message appears only when no replacement was made. Otherwise the editor
            // is focused and scrolled to the caret.
            if (count != 0)
            {
                this.ActiveControl = this.edtQuery;
                this.edtQuery.ScrollToCaret();
            }
            else
            {
                MessageBox.Show(Messages.I000011, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);            
            }        
        }

        #endregion
    }
}
