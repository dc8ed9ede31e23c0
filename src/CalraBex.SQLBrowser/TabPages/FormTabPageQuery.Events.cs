/*
 * Drives the query tab's toolbar and menu state, its click handlers and the result grid, whose
 * cells are read and written through GridCellManager. SetMenu, SetMoveMenu and SetEditMenu
 * recompute Enabled flags from the connection (ProviderFactory), the form that owns the running
 * database work (DbProcessingForm), whether the last statement was a query (_isQuery), and the
 * cell edit indices. Grid events and ShowList call them again whenever that state changes.
 * ShowList opens the cached results, builds the columns once, sets the grid row count from
 * GridCellManager and appends a summary to the output pane. Row validation and row deletion both
 * call Regist and cancel the grid action when it returns false.
 */
using System;
using System.Windows.Forms;
using CalraBex.SQLBrowser.Base;
using CalraBex.SQLBrowser.Common;

namespace CalraBex.SQLBrowser.TabPages
{
	/// <summary>タブページ のイベント制御クラス </summary>
	public partial class FormTabPageQuery : FormTabPageBase
	{
		#region メニュー

		/// <summary>メニュー 実行する </summary>
		private void SetMenu()
		{
			// データベース接続
			if (ProviderFactory != null) {

				// 他のデータベース処理中ではない、データベース処理中のフォーム
				if ((DbProcessingForm == null) || (DbProcessingForm == this)) {

					// データベース処理中のフォーム
					if (DbProcessingForm == this) {
						// This form owns the running database work, so only cancel and preview
						// stay usable; starting another run, exporting and adding or removing rows
						// are blocked until ShowList clears DbProcessingForm.
						tsbToolBarExecute.Enabled = false;
						tsmiMenuQueryExecute.Enabled = false;

						tsbToolBarExecutePreview.Enabled = true;
						tsmiMenuQueryExecutePreview.Enabled = true;

						tsbToolBarExecuteCancel.Enabled = true;
						tsmiMenuQueryExecuteCancel.Enabled = true;

						tsbToolBarOutputExcel.Enabled = false;
						tsmiMenuQueryOutputExcel.Enabled = false;

						tsbToolBarRecordAdd.Enabled = false;
						tsbToolBarRecordRemove.Enabled = false;

					} else {
						// Idle form with a connection: execution is allowed, and cancel is
						// disabled because nothing is running.
						tsbToolBarExecute.Enabled = true;
						tsmiMenuQueryExecute.Enabled = true;

						tsbToolBarExecutePreview.Enabled = false;
						tsmiMenuQueryExecutePreview.Enabled = false;

						tsbToolBarExecuteCancel.Enabled = false;
						tsmiMenuQueryExecuteCancel.Enabled = false;

						tsbToolBarOutputExcel.Enabled = false;
						tsmiMenuQueryOutputExcel.Enabled = false;

						// Export needs at least one grid row; an empty result leaves both export
						// items disabled.
						if (dgvList.RowCount >= 1) {
							tsbToolBarOutputExcel.Enabled = true;
							tsmiMenuQueryOutputExcel.Enabled = true;
						} else {
							tsbToolBarOutputExcel.Enabled = false;
							tsmiMenuQueryOutputExcel.Enabled = false;
						}

						// データが０～
						if ((dgvList.RowCount >= 0) && (_isQuery) && (!dgvList.ReadOnly)) {
							// RowCount is never negative, so this branch depends only on the last
							// statement being a query and the grid not being read-only.
							tsbToolBarRecordAdd.Enabled = true;
							tsbToolBarRecordRemove.Enabled = true;
						}
						else {
							tsbToolBarRecordAdd.Enabled = false;
							tsbToolBarRecordRemove.Enabled = false;
						}
					}

				} else {
					// Another form is running database work, so every action on this tab is
					// disabled until that work ends.
					tsbToolBarExecute.Enabled = false;
					tsmiMenuQueryExecute.Enabled = false;

					tsbToolBarExecutePreview.Enabled = false;
					tsmiMenuQueryExecutePreview.Enabled = false;

					tsbToolBarExecuteCancel.Enabled = false;
					tsmiMenuQueryExecuteCancel.Enabled = false;

					tsbToolBarOutputExcel.Enabled = false;
					tsmiMenuQueryOutputExcel.Enabled = false;

					tsbToolBarRecordAdd.Enabled = false;
					tsbToolBarRecordRemove.Enabled = false;
				}
				
			} else {
				// No connection: every execute, export and record action is disabled.
				tsbToolBarExecute.Enabled = false;
				tsmiMenuQueryExecute.Enabled = false;

				tsbToolBarExecutePreview.Enabled = false;
				tsmiMenuQueryExecutePreview.Enabled = false;

				tsbToolBarExecuteCancel.Enabled = false;
				tsmiMenuQueryExecuteCancel.Enabled = false;

				tsbToolBarOutputExcel.Enabled = false;
				tsmiMenuQueryOutputExcel.Enabled = false;

				tsbToolBarRecordAdd.Enabled = false;
				tsbToolBarRecordRemove.Enabled = false;
			}

			// Navigation and edit buttons are refreshed after the main buttons, so one SetMenu
			// call brings the whole toolbar up to date.
			SetMoveMenu();
			SetEditMenu();
		}

		/// <summary>メニュー 移動する </summary>
		private void SetMoveMenu()
		{
			// データベース接続
			if (ProviderFactory != null) {

				// 他のデータベース処理中ではない、データベース処理中のフォーム
				if ((DbProcessingForm == null) || (DbProcessingForm == this)) {

					// 行
					int rowIndex = -1;
					// rowIndex stays -1 unless the current cell is also selected. With -1, First
					// and Previous remain enabled, and Next and Last are disabled only when
					// RowCount is 0.
					if (dgvList.CurrentCell != null) {
						if (dgvList.CurrentCell.Selected) {
							rowIndex = dgvList.CurrentCell.RowIndex;
						}
					}
					
					// データベース処理中のフォーム
					if (DbProcessingForm == this) {
						
						// データが０～
						if ((dgvList.RowCount >= 0) && (_isQuery)) {

							// 先頭
							if (rowIndex == 0) {
								// Both branches of the DbProcessingForm test apply the same rules.
								// On row 0, First and Previous are disabled.
								tsbToolBarRecordMoveFirst.Enabled = false;
								tsbToolBarRecordMovePrevious.Enabled = false;
							} else {
								tsbToolBarRecordMoveFirst.Enabled = true;
								tsbToolBarRecordMovePrevious.Enabled = true;
							}

							// 最終
							if (dgvList.RowCount == (rowIndex+1)) {
								// Last-row test: with RowCount 5 and rowIndex 4, 5 == 4+1, so Next
								// and Last are disabled.
								tsbToolBarRecordMoveNext.Enabled = false;
								tsbToolBarRecordMoveLast.Enabled = false;
							} else {
								tsbToolBarRecordMoveNext.Enabled = true;
								tsbToolBarRecordMoveLast.Enabled = true;
							}
						}
						else {
							tsbToolBarRecordMoveFirst.Enabled = false;
							tsbToolBarRecordMovePrevious.Enabled = false;
							tsbToolBarRecordMoveNext.Enabled = false;
							tsbToolBarRecordMoveLast.Enabled = false;
						}

					} else {
						
						// データが０～
						if ((dgvList.RowCount >= 0) && (_isQuery)) {

							// 先頭
							if (rowIndex == 0) {
								tsbToolBarRecordMoveFirst.Enabled = false;
								tsbToolBarRecordMovePrevious.Enabled = false;
							} else {
								tsbToolBarRecordMoveFirst.Enabled = true;
								tsbToolBarRecordMovePrevious.Enabled = true;
							}

							// 最終
							if (dgvList.RowCount == (rowIndex+1)) {
								tsbToolBarRecordMoveNext.Enabled = false;
								tsbToolBarRecordMoveLast.Enabled = false;
							} else {
								tsbToolBarRecordMoveNext.Enabled = true;
								tsbToolBarRecordMoveLast.Enabled = true;
							}
						}
						else {
							tsbToolBarRecordMoveFirst.Enabled = false;
							tsbToolBarRecordMovePrevious.Enabled = false;
							tsbToolBarRecordMoveNext.Enabled = false;
							tsbToolBarRecordMoveLast.Enabled = false;
						}
					}

				} else {
					// Another form is processing, so navigation is disabled whatever the
					// selection.
					tsbToolBarRecordMoveFirst.Enabled = false;
					tsbToolBarRecordMovePrevious.Enabled = false;
					tsbToolBarRecordMoveNext.Enabled = false;
					tsbToolBarRecordMoveLast.Enabled = false;
				}
				
			} else {
				tsbToolBarRecordMoveFirst.Enabled = false;
				tsbToolBarRecordMovePrevious.Enabled = false;
				tsbToolBarRecordMoveNext.Enabled = false;
				tsbToolBarRecordMoveLast.Enabled = false;
			}
		}

		/// <summary>メニュー 編集する </summary>
		private void SetEditMenu()
		{
			// All three edit buttons start disabled, so any early return below leaves them off.
			tsbToolBarRecordEditBegin.Enabled = false;
			tsbToolBarRecordEditCancel.Enabled = false;
			tsbToolBarRecordEditNull.Enabled = false;

			if (dgvList.CurrentCell == null) {
				return;
			}

			if (!dgvList.CurrentCell.Selected) {
				return;
			}

			// 編集していない
			if ((_cellEditRowIndex < 0) && (!dgvList.ReadOnly) && (!dgvList.CurrentCell.ReadOnly)) {
				// Begin and Null are offered only when no cell is being edited (_cellEditRowIndex
				// is -1) and neither the grid nor the cell is read-only.
				tsbToolBarRecordEditBegin.Enabled = true;
				tsbToolBarRecordEditNull.Enabled = true;
			} else {
				tsbToolBarRecordEditBegin.Enabled = false;
			}

			// 編集している
			if (_cellEditRowIndex >= 0) {
				// Cancel is offered only while a cell edit is in progress, as set by CellBeginEdit
				// and cleared by CellEndEdit.
				tsbToolBarRecordEditCancel.Enabled = true;
			}
		}

		#endregion

		#region ツールメニュー クリック

		/// <summary>ツールメニュー 実行する クリック </summary>
		private void tsmiMenuQueryExecute_Click(object sender, EventArgs e)
		{
			// The menu and toolbar handlers share one implementation each, so both entry points
			// behave identically.
			QueryExecute();
		}

		/// <summary>ツールメニュー 実行を中止 クリック </summary>
		private void tsmiMenuQueryExecuteCancel_Click(object sender, EventArgs e)
		{
			QueryExecuteCancel();
		}

		/// <summary>ツールメニュー 実行計画を表示する クリック </summary>
		private void tsmiMenuQueryExecutePreview_Click(object sender, EventArgs e)
		{
			QueryExecutePreview();
		}

		/// <summary>ツールメニュー Excelファイルに出力する クリック </summary>
		private void tsbToolBarOutputExcel_Click(object sender, EventArgs e)
		{
			OutputExcel();
		}

		#endregion

		#region ツールバー クリック

		/// <summary>ツールバー 実行する クリック </summary>
		private void tsbToolBarExecute_Click(object sender, EventArgs e)
		{
			QueryExecute();
		}

		/// <summary>ツールバー 実行を中止 クリック </summary>
		private void tsbToolBarExecuteCancel_Click(object sender, EventArgs e)
		{
			QueryExecuteCancel();
		}

		/// <summary>ツールバー 実行計画を表示する クリック </summary>
		private void tsbToolBarExecutePreview_Click(object sender, EventArgs e)
		{
			QueryExecutePreview();
		}

		#endregion

		#region メニュー クリック

		/// <summary>メニュー Excelファイルに出力する クリック </summary>
		private void tsmiMenuQueryOutputExcel_Click(object sender, EventArgs e)
		{
			OutputExcel();
		}

		#endregion

		#region その他 クリック

		/// <summary>書式を整える クリック </summary>
		private void tsmiMenuQueryFormat_Click(object sender, EventArgs e)
		{
			// SQL文 読み込み専用はスキップ
			if (edtQuery.IsReadOnly) {
				return;
			}

			// SQLルールを更新
			if (edtQuery.Document.EolCode == "\r\n") {
				// The shared SQL rule takes the editor's current line ending, so formatted text
				// keeps the document's EOL style. Any other EolCode leaves the previous setting in
				// place.
				AppBase.FormMain.SqlRule.EndOfLineCode = CalraBex.Sql.EndOfLineCode.CrLf;
			}
			if (edtQuery.Document.EolCode == "\r") {
				AppBase.FormMain.SqlRule.EndOfLineCode = CalraBex.Sql.EndOfLineCode.Cr;
			}
			if (edtQuery.Document.EolCode == "\n") {
				AppBase.FormMain.SqlRule.EndOfLineCode = CalraBex.Sql.EndOfLineCode.Lf;
			}
			// Comma placement, keyword conversion and indentation come from user settings on every
			// click, so settings changed since the last format take effect.
			AppBase.FormMain.SqlRule.CommaEndOfLineType = Properties.Settings.Default.CommaEndOfLineType;
			AppBase.FormMain.SqlRule.KeywordConversion = Properties.Settings.Default.KeywordConversion;
			if (Properties.Settings.Default.TabToSpace) {
				// When TabToSpace is set, the indent is TabWidth spaces; a width of 4 gives "
				// ".
				AppBase.FormMain.SqlRule.IndentString = new string(' ', Properties.Settings.Default.TabWidth);
			} else {
				AppBase.FormMain.SqlRule.IndentString = "\t";
			}

			// 書式を整える
			CalraBex.Sql.SqlFormatter formatter = new CalraBex.Sql.SqlFormatter(AppBase.FormMain.SqlRule);
			string result = string.Empty;
			// If the formatter throws, the method returns and the editor text is left as it was.
			try {
				result = formatter.Format(edtQuery.Text);
			} catch {
				return;
			}

			// 結果を貼り付け
			edtQuery.Text = result;
		}

		#endregion

		#region メニュー

		/// <summary>メニュー レコードを追加する クリック </summary>
		private void tsbToolBarRecordAdd_Click(object sender, EventArgs e)
		{
			// The flag makes dgvList_CurrentCellChanged return early while the current cell moves
			// to the new row; otherwise that handler would refresh menus mid-move.
			_isRecordAddEvent = true;
			base.ActiveControl = dgvList;
			// Allowing additions appends the grid's new-row placeholder, so RowCount-1 now points
			// at it. With 10 data rows, RowCount becomes 11 and row 10 is the new row.
			dgvList.AllowUserToAddRows = true;
			dgvList.CurrentCell = dgvList.Rows[dgvList.RowCount-1].Cells[0];
			dgvList.CurrentCell.Selected = true;
			// The flag is cleared only after the move, so later current-cell changes run the
			// normal handler again.
			_isRecordAddEvent = false;
			SetListCount();
		}

		/// <summary>メニュー レコードを削除する クリック </summary>
		private void tsbToolBarRecordRemove_Click(object sender, EventArgs e)
		{
			base.ActiveControl = dgvList;
			// If the user selected cells rather than whole rows, every row holding a selected cell
			// is selected so that the delete acts on full rows.
			if (!dgvList.CurrentRow.Selected) {
				for(int i = 0; i < dgvList.SelectedCells.Count; i++) {
					dgvList.Rows[dgvList.SelectedCells[i].RowIndex].Selected = true;
				}
			}
			// The current row can still be unselected, for example when no cells were selected;
			// the user is told and nothing is deleted.
			if (!dgvList.CurrentRow.Selected) {
				MessageBox.Show(Messages.I000019, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			    return;
			}
			// Delete goes to the grid as a keystroke so the grid's own delete path runs and raises
			// UserDeletingRow, where the row is removed from GridCellManager and saved.
			// (Mono の SendKeys はグリッドではなくメイン ウィンドウの子にキーを送るので、グリッドの削除を直接呼ぶ)
			if (Type.GetType("Mono.Runtime") != null) {
				// Under Mono the grid is asked directly to delete the selected rows, following the
				// note above.
				dgvList.DeleteSelectedRows();
				return;
			}
			// The keystroke goes to the active control, which is why dgvList was made active
			// first.
			System.Windows.Forms.SendKeys.Send("{DELETE}");
		}

		/// <summary>メニュー 先頭に遷移する クリック </summary>
		private void tsbToolBarRecordMoveFirst_Click(object sender, EventArgs e)
		{
			if (dgvList.CurrentCell == null) {
				return;
			}
			if (dgvList.CurrentCell.RowIndex <= 0) {
				return;
			}
			// Each move keeps the current column and changes only the row; the guard above makes
			// this a no-op when already on row 0.
			int next = 0;
			int current = dgvList.CurrentCell.ColumnIndex;
			dgvList.CurrentCell = dgvList.Rows[next].Cells[current];
			dgvList.CurrentCell.Selected = true;
		}

		/// <summary>メニュー 前のレコードに遷移する クリック </summary>
		private void tsbToolBarRecordMovePrevious_Click(object sender, EventArgs e)
		{
			if (dgvList.CurrentCell == null) {
				return;
			}
			if (dgvList.CurrentCell.RowIndex <= 0) {
				return;
			}
			// Previous steps back one row; the guard ensures RowIndex is at least 1, so the target
			// is never negative.
			int next = dgvList.CurrentCell.RowIndex - 1;
			int current = dgvList.CurrentCell.ColumnIndex;
			dgvList.CurrentCell = dgvList.Rows[next].Cells[current];
			dgvList.CurrentCell.Selected = true;
		}

		/// <summary>メニュー 次のレコードに遷移する クリック </summary>
		private void tsbToolBarRecordMoveNext_Click(object sender, EventArgs e)
		{
			if (dgvList.CurrentCell == null) {
				return;
			}
			// Next and Last do nothing on the final row (RowCount-1), which keeps the target index
			// within the grid.
			if (dgvList.CurrentCell.RowIndex >= (dgvList.RowCount-1)) {
				return;
			}
			int next = dgvList.CurrentCell.RowIndex + 1;
			int current = dgvList.CurrentCell.ColumnIndex;
			dgvList.CurrentCell = dgvList.Rows[next].Cells[current];
			dgvList.CurrentCell.Selected = true;
		}

		/// <summary>メニュー 最後に遷移する クリック </summary>
		private void tsbToolBarRecordMoveLast_Click(object sender, EventArgs e)
		{
			if (dgvList.CurrentCell == null) {
				return;
			}
			if (dgvList.CurrentCell.RowIndex >= (dgvList.RowCount-1)) {
				return;
			}
			int next = dgvList.RowCount - 1;
			int current = dgvList.CurrentCell.ColumnIndex;
			dgvList.CurrentCell = dgvList.Rows[next].Cells[current];
			dgvList.CurrentCell.Selected = true;
		}

		/// <summary>メニュー 編集を開始する クリック </summary>
		private void tsbToolBarRecordEditBegin_Click(object sender, EventArgs e)
		{
			// false tells BeginEdit not to select all of the cell text, leaving the caret where
			// the editing control places it.
			dgvList.BeginEdit(false);
		}

		/// <summary>メニュー 編集を取り消す クリック </summary>
		private void tsbToolBarRecordEditCancel_Click(object sender, EventArgs e)
		{
			// The edit is committed first so that CurrentRowEditCancel works on a row that is no
			// longer in edit mode.
			dgvList.EndEdit();
			CurrentRowEditCancel();
		}

		/// <summary>メニュー セルを Nullにする クリック </summary>
		private void tsbToolBarRecordEditNull_Click(object sender, EventArgs e)
		{
			// Shift+Delete in dgvList_KeyDown calls the same method.
			CurrentCellEditNull();
		}

		#endregion

		#region グリッド

		//========================
		// 抽出結果表示
		//========================

		/// <summary>抽出結果をグリッドに表示する </summary>
		private void SetColumns()
		{
			// 列
			if (dgvList.Columns.Count > 0) {
				// Columns are built only once; ShowList calls this after every batch, and later
				// calls return here.
				return;
			}
			// ColumnNames and DbParameters are indexed in parallel, so column i takes its
			// alignment from parameter i.
			for(int i = 0; i < GridCellManager.ColumnNames.Count; i++) {
				dgvList.Columns.Add(GridCellManager.ColumnNames[i], GridCellManager.ColumnNames[i]);
				// Numeric database types are right-aligned; every other type uses the grid's
				// default alignment.
				if (GridCellManager.IsDbTypeNumeric(GridCellManager.DbParameters[i].DbType)) {
					dgvList.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				} else {
					dgvList.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.NotSet;
				}
				// Sorting is turned off, so the grid keeps the order in which GridCellManager
				// supplies the rows.
				dgvList.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
		}

		/// <summary>グリッドを表示する </summary>
		private void ShowList(bool isCompleted)
		{
			// The result tab is shown first; the error and command branches below switch to the
			// message tab instead.
			tabQuery.SelectedIndex = 0;
			base.ActiveControl = dgvList;

			// 抽出エラーではない
			if (_queryException == null) {

				// データ抽出
				if (_isQuery) {

					// 表示前
					int preCount = dgvList.RowCount;

					// キャッシュファイル 開く
					BeginCacheFileOpen();

					// キャッシュファイル情報 開く
					OpenCacheInfoFile();

					// キャッシュファイル 開く
					OpenCacheFile();

					// キャッシュファイル 開く終了
					EndCacheFileOpen();

					// グリッドの列制御解除
					if (isCompleted) {
						// Once the run is complete, the delete, read-only and back-colour settings
						// saved in _original* fields are put back on the grid.
						dgvList.AllowUserToDeleteRows = _originalListAllowUserToDeleteRows;
						dgvList.ReadOnly = _originalListReadOnly;
						dgvList.DefaultCellStyle.BackColor = _originalListBackColor;
					}

					// グリッドを列を設定
					SetColumns();

					// 抽出結果はある(データ制御イベントを実行)
					dgvList.Tag = true;

					// グリッドの行を設定
					dgvList.RowCount = GridCellManager.RowCount;

					// １件以上抽出した場合 完了
					if (isCompleted) {
						// By this point Tag has been set to true, which enables the validating
						// handlers, and RowCount has been set from GridCellManager. The progress
						// bar is cleared only when the run is complete.
						StatusProgressBar.Visible = false;
						StatusLabel.Text = string.Empty;
					}

					// グリッドの現在の行が存在しない
					if (preCount == 0) {

						// データがある
						if (GridCellManager.RowCount > 0) {
							// preCount 0 means this is the first batch shown, so the current cell
							// starts at the top-left cell; later batches keep the user's position.
							dgvList.CurrentCell = dgvList[0, 0];
							// ReadOnly ではない グリッドで、１行もデータが無い
						}
						else if ((!dgvList.ReadOnly) && (dgvList.RowCount == 0)) {
							// 舵あわせ 
							dgvList.AllowUserToAddRows = true;
							// An editable grid with no rows shows only the new-row placeholder, so
							// columns are sized from their headers and widened to at least
							// ListColumnMinWidth.
							dgvList.AutoResizeColumns();
							foreach(DataGridViewColumn column in dgvList.Columns) {
								if (column.Width <= ListColumnMinWidth) {
									column.Width = ListColumnMinWidth;
								}
							}
						}
					}

					// 抽出を中止した場合
					if (_isQueryCancel) {
						// A cancelled run still reports how many rows were loaded; the lines below
						// add the count and elapsed time.
						edtOutput.Text += Messages.I000007 + "\n";	// "------------------"
						edtOutput.Text += Messages.I000006 + "\n";	// "       処理を中止しました"
					}

					// 抽出途中
					if (!isCompleted) {
						// A partial batch is marked as in progress before the running count is
						// written.
						edtOutput.Text += Messages.I000007 + "\n";	// "------------------"
						edtOutput.Text += Messages.I000008 + "\n";	// "抽出途中です"
					}

					// 抽出し終わった
					edtOutput.Text += Messages.I000007 + "\n";					// "------------------"
					// The elapsed time runs from _dtQueryBegin, so each batch reports the total
					// time since execution started.
					edtOutput.Text += Messages.I000003Format(GridCellManager.RowCount) + "\n";// "{0}件抽出しました"
					edtOutput.Text += Messages.I000004Format((DateTime.Now - _dtQueryBegin).ToString()) + "\n";// "所要時間　　　{0}" 
					edtOutput.Text += "\n";
					// The caret and selection are moved to the end so the newest summary stays
					// visible.
					edtOutput.ScrollToCaret();
					edtOutput.SetSelection(edtOutput.Text.Length, edtOutput.Text.Length);

					// 行数表示
					SetListCount();

					// 行の表示幅を自動調整
					dgvList.AutoResizeRows(DataGridViewAutoSizeRowsMode.DisplayedCells);

					// 最終セルへ移動するとスクロールしてしまうので、最後にアクティブにする
					base.ActiveControl = dgvList;

					// メニュー
					SetMoveMenu();
					// Navigation and edit buttons are refreshed on every batch; the main buttons
					// wait for SetMenu when the run completes.
					SetEditMenu();
				}
				// コマンド実行
				else
				{
					// 抽出し終わった
					edtOutput.Text += Messages.I000007 + "\n";					// "------------------"
					// For non-query commands GridCellManager.RowCount holds the count reported as
					// updated rows, and the message tab is shown instead of the grid.
					edtOutput.Text += Messages.I000009Format(GridCellManager.RowCount) + "\n";// "{0}件更新しました"
					edtOutput.Text += Messages.I000004Format((DateTime.Now - _dtQueryBegin).ToString()) + "\n";// "所要時間　　　{0}" 
					edtOutput.Text += "\n";
					edtOutput.ScrollToCaret();
					edtOutput.SetSelection(edtOutput.Text.Length, edtOutput.Text.Length);

					// タブページ メッセージを表示
					tabQuery.SelectedIndex = 1;
					base.ActiveControl = edtOutput;
				}
			}
			// 抽出エラー
			else
			{
				// On error only the exception message is written, and the message tab takes focus.
				edtOutput.Text += Messages.I000007 + "\n";					// "------------------"
				edtOutput.Text += Messages.E000006Format(_queryException.Message) + "\n";// "{0}"
				edtOutput.Text += "\n";
				edtOutput.ScrollToCaret();
				edtOutput.SetSelection(edtOutput.Text.Length, edtOutput.Text.Length);

				// タブページ メッセージを表示
				tabQuery.SelectedIndex = 1;
				base.ActiveControl = edtOutput;
			}

			// メインメニューから実行していない場合 区切りを中心にします
			if (_autoQuery == null) {
				// The splitter is centred unless the run came from _autoQuery.
				sptBase.SplitterDistance = sptBase.Size.Height / 2;
			}
			
			// 抽出が完了した場合 完了
			if (isCompleted) {
				// Clearing DbProcessingForm releases the lock that disables actions on other
				// forms; SetMenu then re-enables this form's buttons.
				DbProcessingForm = null;

				// メニュー
				SetMenu();

				// サイズが最大に到達した
				if (_isAllFileMaxByteLength) {
					// The writer lock makes the max-size warning appear once across forms: the
					// first completion to see AlreadyMaxLength false sets it and shows the
					// message.
					CacheFileManager.AcquireWriterLockAlreadyMaxLength();
					if (!CacheFileManager.AlreadyMaxLength) {
						CacheFileManager.AlreadyMaxLength = true;
						MessageBox.Show(AppBase.FormMain, Messages.W000003, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					CacheFileManager.ReleaseWriterLockAlreadyMaxLength();
				}
			}
		}

		/// <summary>選択が変わる </summary>
		private void dgvList_SelectionChanged(object sender, EventArgs e)
		{
			// (Mono はクリックしたセルを現在のセルにしてから選択するので、選択が変わったときもメニューを合わせる)
			SetEditMenu();
		}

		/// <summary>カレント行が変わる </summary>
		private void dgvList_CurrentCellChanged(object sender, EventArgs e)
		{
			if (_isRecordAddEvent) {
				return;
			}

			if ((dgvList.CurrentRow != null) && (!dgvList.CurrentRow.IsNewRow)) {
				dgvList.AllowUserToAddRows = false;
			}

			// メニュー
			SetMoveMenu();
			SetEditMenu();

			// 行数表示
			SetListCount();
		}

		/// <summary>セルを取得する </summary>
		private void dgvList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			// The grid asks for each visible cell; the value and its state (normal, null or not
			// supported) come from GridCellManager.
			bool isCell = false;
			object value = string.Empty;
			byte valueState = GridCellManager.ItemStateNormal;
			GridCellManager.GetValue(e.ColumnIndex, e.RowIndex, out value, out valueState);

			// 編集する行だけどうして・・・
			if ((_cellEditColumnIndex == e.ColumnIndex) && (_cellEditRowIndex == e.RowIndex)) {
				// While this exact cell is being edited, a null or not-supported marker is shown
				// as an empty string so the editor does not start with placeholder text.
				isCell = true;
				if (valueState != GridCellManager.ItemStateNormal) {
					value = string.Empty;
				}
			}

			e.Value = value;

			// 編集する行以外
			if ((!isCell) && (valueState == GridCellManager.ItemStateNull)) {
				// The cell style follows the value state, except for the cell being edited, which
				// always gets the normal style.
				SetCellForItemsStateNull(e.ColumnIndex, e.RowIndex);
			} else if ((!isCell) && (valueState == GridCellManager.ItemStateNotSupported)) {
				SetCellForItemsStateNotSupported(e.ColumnIndex, e.RowIndex);
			} else {
				SetCellForItemsStateNormal(e.ColumnIndex, e.RowIndex);
			}

			// 列の幅を調整する(1度だけ実行)
			if (!_isResizeColumns) {
				// _resizeColumnsRowIndex holds the previously requested row. When a lower row is
				// requested (rows 0 to 20, then 0 again) or the grid has at most one row, the
				// first pass over the visible rows is taken as done.
				if ((_resizeColumnsRowIndex > e.RowIndex) || (dgvList.RowCount <= 1)) {
					_isResizeColumns = true;
					// (Mono の AutoResizeColumns は表示中でない行まで測るので、表示中の行を測る自動サイズを一度だけ掛ける)
					dgvList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
					// Switching to DisplayedCells sizes the columns once from the visible rows;
					// setting None straight after stops further automatic resizing, so the user
					// can change widths.
					dgvList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
					foreach(DataGridViewColumn column in dgvList.Columns) {
						if (column.Width <= ListColumnMinWidth) {
							column.Width = ListColumnMinWidth;
						}
					}
				}
			}
			// Updated on every call so the next call can detect the jump back to a lower row.
			_resizeColumnsRowIndex = e.RowIndex;
		}

		/// <summary>セルを設定する </summary>
		private void dgvList_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			// Edited values go straight to GridCellManager; Regist later saves them when the row
			// is validated.
			GridCellManager.SetValue(e.ColumnIndex, e.RowIndex, e.Value);
		}

		/// <summary>行の編集を開始 </summary>
		private void dgvList_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// These indices mark the cell in edit mode for CellValueNeeded, KeyPress,
			// CellValidating and SetEditMenu; -1 means no edit.
			_cellEditRowIndex = e.RowIndex;
			_cellEditColumnIndex = e.ColumnIndex;
			if (dgvList.CurrentCell != null) {
				// The value before editing is kept so CellEndEdit can tell whether it changed.
				_cellEditValue = dgvList.CurrentCell.Value;
			}

			// 編集効果
			SetCellForItemsStateNormal(e.ColumnIndex, e.RowIndex);
			SetEditMenu();
		}

		/// <summary>行の編集を終了 </summary>
		private void dgvList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Indices are reset before the comparison, so SetEditMenu sees the no-edit state.
			_cellEditRowIndex = -1;
			_cellEditColumnIndex = -1;

			if ((dgvList.CurrentCell != null) && (_cellEditValue != null)) {
				// The menu is refreshed only when the text is unchanged or when there is no
				// original value to compare with.
				if (_cellEditValue.ToString() == dgvList.CurrentCell.Value.ToString()) {
					SetEditMenu();
				}
			} else {
				SetEditMenu();
			}

			_cellEditValue = null;
		}

		/// <summary>編集コントロールが表示される</summary>
		private void dgvList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			DataGridViewTextBoxEditingControl c = (DataGridViewTextBoxEditingControl)e.Control;
			// The editing control is reused between cells, so the handler is removed before it is
			// added to keep exactly one subscription.
			c.KeyPress -= new KeyPressEventHandler(DataGridViewTextBoxEditingControl_KeyPress);
			c.KeyPress += new KeyPressEventHandler(DataGridViewTextBoxEditingControl_KeyPress);
		}

		/// <summary> DataGridViewTextBoxEditingControl 処理 </summary>
		private void DataGridViewTextBoxEditingControl_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 編集を開始していない
			if (_cellEditColumnIndex < 0) {
				// A KeyPress outside an edit started by CellBeginEdit is left to the control.
				return;
			}

			// 数値型
			if (GridCellManager.IsDbTypeNumeric(GridCellManager.DbParameters[_cellEditColumnIndex].DbType)) {

				// The listed control characters pass through so that select-all, copy, paste, cut,
				// undo and backspace work in numeric cells.
				int keyChar = Convert.ToInt32(e.KeyChar);
				switch(keyChar) {
					case 0x1:	// CTRL + A
					case 0x3:	// CTRL + C
					case 0x8:	// BACKSPACE
					case 0x16:	// CTRL + V
					case 0x18:	// CTRL + X
					case 0x1A:	// CTRL + Z
					// なにもしない 
					return;
				}

				// Digits and the signs '-', '+' and '.' are accepted; any other character is
				// suppressed by setting Handled. Their placement is checked later by
				// CellValidating.
				if ((e.KeyChar < '0') || (e.KeyChar > '9')) {
					if ((e.KeyChar != '-') && (e.KeyChar != '+') && (e.KeyChar != '.')) {
						e.Handled = true;
					}
				}
			}
		}

		/// <summary>検証</summary>
		private void dgvList_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
		{
			// Tag is false until ShowList has loaded results, so validation and saving are skipped
			// before then.
			if (!(bool)dgvList.Tag) {
				return;
			}

			// Regist saves the row; if it fails, cancelling keeps the user on the row.
			if (!Regist()) {
				e.Cancel = true;
			}
		}

		/// <summary>検証</summary>
		private void dgvList_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (!(bool)dgvList.Tag) {
				return;
			}

			// 編集していない
			if (_cellEditRowIndex < 0) {
				// Only values typed during an edit are checked.
				return;
			}

			// 空白
			if (e.FormattedValue.ToString() == string.Empty) {
				// An empty entry is accepted without a number check.
				return;
			}

			// 数値
			if (GridCellManager.IsDbTypeNumeric(GridCellManager.DbParameters[e.ColumnIndex].DbType)) {
				decimal d = 0;
				// Numeric cells must parse as decimal: "12.5" passes, "1-2" fails, and the user
				// stays in the cell after the error message.
				if (!decimal.TryParse(e.FormattedValue.ToString(), out d)) {
					e.Cancel = true;
					MessageBox.Show(AppBase.FormMain, Messages.E000010Format(dgvList.Columns[e.ColumnIndex].HeaderText), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>キーが押下される</summary>
		private void dgvList_KeyDown(object sender, KeyEventArgs e)
		{
			// Shift+Delete sets the current cell to null and is handled before the modifier checks
			// below.
			if ((e.Shift) && (e.KeyCode == Keys.Delete)) {
				CurrentCellEditNull();
				return;
			}

			// Other combinations with Alt, Shift or Control are left to the grid.
			if ((e.Alt) || (e.Shift)) {
				return;
			}

			if (e.Control) {
				return;
			}

			switch(e.KeyCode) {
				// Escape cancels edits to the current row.
				case Keys.Escape:
					CurrentRowEditCancel();
					break;
				case Keys.Down:
					if (dgvList.CurrentRow != null) {
						if (dgvList.ReadOnly) {
							return;
						}
						// Pressing Down on the last row of an editable grid turns on the new-row
						// placeholder so the arrow moves into it; dgvList_CurrentCellChanged turns
						// it off again once the current row is not the new row.
						if (dgvList.CurrentRow.Index == dgvList.RowCount-1) {
							dgvList.AllowUserToAddRows = true;
						}
					}
					break;
			}
		}

		/// <summary> ユーザーがデータベースのレコードを削除する 確定後</summary>
		/// <remarks>
		/// 可読専用、行追加の有無は設定してもここに到達する
		/// 優先させるのは可読専用
		/// </remarks>
		private void dgvList_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			// The row is removed from GridCellManager before saving; IsNewRow tells it whether the
			// row was only the placeholder.
			GridCellManager.RemoveRow(e.Row.Index, e.Row.IsNewRow);
			// If saving fails, the grid keeps the row.
			if (!Regist()) {
				e.Cancel = true;
			}
		}

		#endregion
	}
}
