/*
 * Runs SQL for one query tab: the user edits statements in a text editor, opens and saves that
 * text with a detected or chosen encoding and BOM, and a parameter grid can bind values to each
 * command. A background worker runs the statements one at a time. For each statement it reports
 * progress and waits on _beginEvent and _endEvent, so the worker and the UI thread take turns.
 * SELECT results go cell by cell into numbered data cache files, with offset index files beside
 * them. GridCellManager holds the shared lists and row and column counters for those files, and
 * CacheFileManager holds a byte total that is guarded by locks and shared across caches. Cancel
 * and preview requests reach the reader loop through flags that it checks once per row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Microsoft.VisualBasic.FileIO;
using CalraBex.SQLBrowser.Base;
using CalraBex.SQLBrowser.Common;
using CalraBex.SQLBrowser.Properties;
using CalraBex.UIControls;
using CalraBex.Utility;

namespace CalraBex.SQLBrowser.TabPages
{
	/// <summary>
	/// 問い合わせタブページフォームクラス
	/// </summary>
	public partial class FormTabPageQuery : FormTabPageBase
	{
		/// <summary>
		/// ドキュメントダーティマーク
		/// </summary>
		private const string DocumentDirtyMark = "*";

		/// <summary>
		/// レポート進捗（開始）
		/// </summary>
		private const int ReportProgressBegin = 0;

		/// <summary>
		/// レポート進捗（実行中）
		/// </summary>
		private const int ReportProgressProcessing = 1;

		/// <summary>
		/// レポート進捗（終了）
		/// </summary>
		private const int ReportProgressEnd = 9;

		/// <summary>
		/// リスト列最小幅
		/// </summary>
		private const int ListColumnMinWidth = 120;

		/// <summary>
		/// Controls and components created by the form designer; the methods below use only some of
		/// them.
		/// </summary>
		private IContainer components;
		private SplitContainer sptBase;
		private TextEditor edtQuery;
		private QueryDataGridView dgvList;
		private BackgroundWorker bgwQuery;
		private ToolStripContainer tscQuery;
		private ToolStrip tspToolBarQuery;
		private MenuStrip mspMenuQuery;
		private ToolStripMenuItem tsmiMenuQuery;
		private ToolStripMenuItem tsmiMenuQueryExecute;
		private DraggableTabControl tabQuery;
		private TabPage tpgOutput;
		private TabPage tpgResult;
		private TextEditor edtOutput;
		private ToolStripButton tsbToolBarExecute;
		private ToolStripMenuItem tsmiMenuQueryExecuteCancel;
		private ToolStripButton tsbToolBarExecuteCancel;
		private ToolStripButton tsbToolBarExecutePreview;
		private ToolStripSeparator tsbSeparator1;
		private ToolStripMenuItem tsmiMenuQueryExecutePreview;
		private ToolStripSeparator tsmiMenuQuerySeparator1;
		private SaveFileDialog saveFileDialogQuery;
		private ToolStripMenuItem tsmiMenuQueryFormat;
		private ToolStripSeparator tsbSeparator2;
		private ToolStripButton tsbToolBarOutputExcel;
		private SaveFileDialog saveFileDialogExcel;
		private ToolStripSeparator tsmiMenuQuerySeparator2;
		private ToolStripMenuItem tsmiMenuQueryOutputExcel;
		private ToolStripPanel tspRecord;
		private ToolStripContainer tscList;
		private ToolStrip tspToolBarList;
		private ToolStripLabel tslListCount;
		private ToolStripButton tsbToolBarRecordAdd;
		private ToolStripButton tsbToolBarRecordRemove;
		private ToolStripSeparator tsbSeparator3;
		private ToolStripLabel tslListCountHeader;
		private SplitContainer sptQuery;
		private DataGridView dgvAutoQuery;
		private BindingSource queryBindingSource;
		private DataSetAutoQuery dataSetAutoQuery;
		private TextBox txtCondition;
		private Label lblCondition;
		private SplitContainer sptCondition;
		private SplitContainer sptConditionFree;
		private DataGridViewTextBoxColumn columnNameDataGridViewTextBoxColumn;
		private DataGridViewCheckBoxColumn Output;
		private DataGridViewTextBoxColumn conditionDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn sortNumberDataGridViewTextBoxColumn;
		private DataGridViewComboBoxColumn sortOrderDataGridViewTextBoxColumn;
		private ToolStripButton tsbToolBarRecordMoveFirst;
		private ToolStripButton tsbToolBarRecordEditCancel;
		private ToolStripButton tsbToolBarRecordMovePrevious;
		private ToolStripButton tsbToolBarRecordMoveNext;
		private ToolStripButton tsbToolBarRecordMoveLast;
		private ToolStripSeparator tsbSeparator4;
		private ToolStripSeparator tsbSeparator5;
		private ToolStripButton tsbToolBarRecordEditBegin;
		private PrintDialog printDialogQuery;
		private System.Drawing.Printing.PrintDocument printDocumentQuery;
		private SplitContainer sptParameters;
		private ToolStripContainer tscParameters;
		private DataGridView dgvParameters;
		private ToolStrip tspParameters;
		private ToolStripButton tsbToolBarParameterAdd;
		private ToolStripButton tsbToolBarParameterRemove;
		private ToolStripSeparator tsbSeparator6;
		/// <summary>
		/// The Checked state of this button does two jobs: it shows or hides the parameter pane,
		/// and it decides in bgwQuery_DoWork whether the parameter rows are added to each command
		/// at all.
		/// </summary>
		private ToolStripButton tsbToolBarParameter;
		private BindingSource parametersBindingSource;
		/// <summary>
		/// Typed table behind the parameter grid; bgwQuery_DoWork reads its Enabled, Name, DataType
		/// and Value columns when it builds command parameters.
		/// </summary>
		private DataSetParameters dataSetParameters;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
		private DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
		private DataGridViewCheckBoxColumn enabledDataGridViewCheckBoxColumn;
		private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
		private DataGridViewComboBoxColumn DataType;
		private DataGridViewTextBoxColumn valueDataGridViewTextBoxColumn;
		private ToolStripButton tsbToolBarParameterRefresh;
		private ToolStripSeparator tsbSeparator7;
		private ToolStripButton tsbToolBarRecordEditNull;

		/// <summary>
		/// キャッシュファイル全体の最大長超過フラグ
		/// </summary>
		private bool _isAllFileMaxByteLength;

		/// <summary>
		/// 問い合わせ中止フラグ
		/// </summary>
		private bool _isQueryCancel;

		/// <summary>
		/// プレビュー中フラグ
		/// </summary>
		private bool _isPreview;

		/// <summary>
		/// ドキュメント変更済マーク表示フラグ
		/// </summary>
		private bool _showDocumentDirtyMark;

		/// <summary>
		/// 問い合わせファイルBOM有無
		/// </summary>
		private bool _queryFileWithBom;

		/// <summary>
		/// 全キャッシュファイル書込み済みバイト長
		/// </summary>
		private long _allFileByteLength;

		/// <summary>
		/// 問い合わせフラグ
		/// </summary>
		private bool _isQuery;

		/// <summary>
		/// 問い合わせ例外
		/// </summary>
		private Exception _queryException;

		/// <summary>
		/// セル編集値
		/// </summary>
		private object _cellEditValue;

		/// <summary>
		/// レコード追加イベントフラグ
		/// </summary>
		private bool _isRecordAddEvent;

		/// <summary>
		/// 列幅調整行インデックス
		/// </summary>
		private int _resizeColumnsRowIndex;

		/// <summary>
		/// 列幅調整フラグ
		/// </summary>
		private bool _isResizeColumns;

		/// <summary>
		/// 自動問い合わせ
		/// </summary>
		private AutoQuery _autoQuery;

		/// <summary>
		/// 印刷位置
		/// </summary>
		private int _printingPosition;

		/// <summary>
		/// 印刷フォント
		/// </summary>
		private Font _printFont;

		#region  -- 問い合わせメニュー --

		/// <summary>
		/// {問い合わせメニュー｝ツールバー［パラメータ] 押下
		/// </summary>
		/// <param name="sender">this</param>
		/// <param name="e"></param>
		private void tsbToolBarParameterRefresh_Click(object sender, EventArgs e)
		{
			// 問い合わせ編集コントロールへ移動
			this.ActiveControl = this.edtQuery;

            // GetQueryList takes this flag by reference and may change it; the value is not read
            // again here. Focus goes to the editor first and to the parameter grid afterwards.
            bool isStatement = true;
            
			// 問い合わせリスト取得
			GetQueryList(ref isStatement);

			// パラメータリストへ移動
			this.ActiveControl = this.dgvParameters;
		}

        /// <summary>
        /// 「問い合わせメニュー」ツールバー[パラメータ]クリック
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e"></param>
        private void tsbToolBarParameter_Click(object sender, EventArgs e)
        {
            // Flipping Checked here also changes whether the next execution binds parameters,
            // because bgwQuery_DoWork tests the same property.
            this.tsbToolBarParameter.Checked = !this.tsbToolBarParameter.Checked;
            if (this.tsbToolBarParameter.Checked)
            {
                // Half the container width shows the parameter pane beside the editor, e.g. a
                // width of 800 puts the splitter at 400.
                this.sptParameters.SplitterDistance = this.sptParameters.Size.Width / 2;
            }
            else
            {
                // A splitter at the full width leaves the second panel no room, which hides the
                // parameter pane without removing its data.
                this.sptParameters.SplitterDistance = this.sptParameters.Size.Width;
            }
        }
        #endregion

        #region  -- パラメータメニュー --

        /// <summary>
        /// 「パラメータメニュー」ツールバー［追加］押下
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e"></param>
        private void tsbToolBarParameterAdd_Click(object sender, EventArgs e)
		{
			// 新規行を出さない一覧（Mono）では、パラメータの行を加えてその行を現在の行にする
			if (!this.parametersBindingSource.AllowNew)
			{
				// The data type text must keep a DbType name between '[' and the final character,
				// because bgwQuery_DoWork cuts out that part and passes it to Enum.Parse. Here
				// "String" is taken out.
				this.dataSetParameters.Parameters.AddParametersRow(true, string.Empty, "Unicode可変文字列[String]", string.Empty);
				// The row just added is the last one, so RowCount - 1 addresses it.
				this.dgvParameters.CurrentCell = this.dgvParameters.Rows[this.dgvParameters.RowCount - 1].Cells[0];
				this.dgvParameters.CurrentCell.Selected = true;
				return;
			}

			// With no current row there is no position from which to move to the new-row
			// placeholder.
			if (this.dgvParameters.CurrentRow == null)
			{
				return;
			}
			
			// The caret is already on the placeholder row, so nothing needs to change.
			if (this.dgvParameters.CurrentRow.IsNewRow)
			{
				return;
			}

			// 新規行の編集を有効にする
			this.dgvParameters.AllowUserToAddRows = true;

			// 新規行を現在の行にする
			this.dgvParameters.CurrentCell = this.dgvParameters.Rows[this.dgvParameters.RowCount - 1].Cells[0];

			// 新規行のセルを選択状態にする
			this.dgvParameters.CurrentCell.Selected = true;
		}

		/// <summary>
		/// 「パラメータメニュー」ツールバー［削除］押下
		/// </summary>
		/// <param name="sender">this</param>
		/// <param name="e"></param>
		private void tsbToolBarParameterRemove_Click(object sender, EventArgs e)
		{
			// 新規行を出さない一覧（Mono）は、行がなければ現在の行もない
			if (this.dgvParameters.CurrentRow == null)
			{
				// With no current row there is nothing to delete.
				return;
			}

			// Leaving the placeholder row hides it, because turning off AllowUserToAddRows removes
			// that row from the grid. The current cell then moves to the real last row, if one
			// exists.
			if (this.dgvParameters.CurrentRow.IsNewRow)
			{
				// 新規行の編集を無効にする
				this.dgvParameters.AllowUserToAddRows = false;

				// 新規行のほかに行がなければ、削除するものはない
				if (this.dgvParameters.RowCount == 0)
				{
					return;
				}

				// 最終行の最初のセルを現在の行にする
				this.dgvParameters.CurrentCell = this.dgvParameters.Rows[this.dgvParameters.RowCount - 1].Cells[0];
			}
			
			// 現在の行が行選択になっていない場合
			if (!this.dgvParameters.CurrentRow.Selected)
			{
				// 選択しているセルがある行のすべてを選択する
				for (int i = 0; i < this.dgvParameters.SelectedCells.Count; i++)
				{
					// Every row that holds a selected cell becomes fully selected, so the delete
					// that follows removes whole rows. A row that appears several times in
					// SelectedCells is simply set again.
					this.dgvParameters.Rows[this.dgvParameters.SelectedCells[i].RowIndex].Selected = true;
				}
			}

			// 現在のアクティブコントロールを入力リストへ移動
            this.ActiveControl = this.dgvParameters;

			// Mono の SendKeys はグリッドにキーを送らないので、選択した行を一覧から直接削除する
			if (Type.GetType("Mono.Runtime") != null)
			{
				// The bound items are copied out first, because removing them while enumerating
				// SelectedRows would change that collection during the loop.
				List<object> items = new List<object>();
				foreach (DataGridViewRow row in this.dgvParameters.SelectedRows)
				{
					items.Add(row.DataBoundItem);
				}
				foreach (object item in items)
				{
					this.parametersBindingSource.Remove(item);
				}
				return;
			}

			// 削除キーを送信する
			SendKeys.Send("{DELETE}");
		}

        /// <summary>
        /// [入力リスト] 現在セル変更
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e"></param>
        private void dgvParameters_CurrentCellChanged(object sender, EventArgs e)
        {
            // The placeholder row is shown only on demand (the Add button, or Down on the last
            // row), and moving to any real row hides it again. A current row that is missing, or
            // that is the placeholder itself, leaves the setting unchanged.
            if (this.dgvParameters.CurrentRow == null)
            {
                return;
            }
            if (this.dgvParameters.CurrentRow.IsNewRow)
            {
                return;
            }

            // 新規行の編集を無効にする
            this.dgvParameters.AllowUserToAddRows = false;
        }

        /// <summary>
        /// 「入力リスト」行キー押下
        /// </summary>
        /// <param name="sender">this</param>
        /// <param name="e"></param>
        private void dgvParameters_KeyDown(object sender, KeyEventArgs e)
		{
			// Down pressed with Alt, Shift or Control held is ignored, so extending a selection
			// with Shift+Down does not reveal the new row.
			if (e.Alt || e.Shift)
			{
				return;
			}

			if (e.Control)
			{
				return;
			}

			// 押下したキーの判別
			switch (e.KeyCode)
			{
				// Down on the last real row shows the placeholder row so that the arrow key can
				// move into it; a read-only grid never gets it.
				case Keys.Down:
					// 現在の行が存在する場合
					if (this.dgvParameters.CurrentRow != null)
					{
						if (this.dgvParameters.ReadOnly)
						{
							// 読み取り専用の場合は処理しない
							return;
						}

						// 最終行の場合
						if (this.dgvParameters.CurrentRow.Index == this.dgvParameters.RowCount - 1)
						{
							// 新規追加行を有効にする
							this.dgvParameters.AllowUserToAddRows = true;
						}
					}
					// Keys other than Down fall through here and keep the grid's default handling.
					break;
			}
		}

		/// <summary>
		/// 「入力リスト」行削除時
		/// </summary>
		/// <param name="sender">this</param>
		/// <param name="e"></param>
		private void dgvParameters_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			// Once every row is removed, adding is turned back on so that the empty grid still
			// offers a row to type into.
			if (this.dgvParameters.RowCount <= 0)
			{
				// 新規行の編集を有効にする
				this.dgvParameters.AllowUserToAddRows = true;
			}
		}
        #endregion

        #region  -- 文書メソッド --

		/// <summary>
		/// ドキュメントオープン
		/// </summary>
		/// <param name="fileName">ファイル名</param>
		/// <param name="encoding">ファイルエンコーディング</param>
		/// <returns>処理結果</returns>
		public bool OpenDocument(string fileName, Encoding encoding)
		{
			// The editor's document is replaced in place rather than swapped, so the editor
			// control stays bound to the same document object.
			TextEditor control = (TextEditor)this.edtQuery;

			// The same document object is cleared in the catch block, so a failed load leaves the
			// editor empty rather than partly filled.
			Sgry.Azuki.Document doc = control.Document;

			// Every failure here, including the missing-file case thrown on purpose, lands in the
			// catch block, which clears the name and text and returns false.
			try
			{
				// ファイルが存在しない場合
				if (!File.Exists(fileName))
				{
					// 例外発生
					throw new Exception();
				}

				// The name is stored before encoding analysis, so the catch block can reset it if
				// the analysis or the read throws.
				_queryFileName = fileName;

				// ファイルエンコーディング解析
				AppBase.AnalyzeEncoding(_queryFileName, out this._queryFileEncoding, out this._queryFileWithBom);

				// An encoding passed by the caller overrides the detected one, but the BOM flag
				// from the analysis is kept and is used again by SaveDocument.
				if (encoding != null)
				{
					this._queryFileEncoding = encoding;
				}

				// Files under 1 MiB are read in one chunk sized to their byte length. Larger files
				// are read in chunks of about a tenth of that length, e.g. 5,000,000 bytes gives
				// (5,000,000 + 10) / 10 = 500,001 chars per read. Document capacity is preset to
				// half the byte length.
				char[] buffer = null;
				int length = 0;
				using (StreamReader sr = new StreamReader(_queryFileName, this._queryFileEncoding))
				{
					// 初期化
					doc.Replace(string.Empty, 0, doc.Length);

					// ドキュメント容量設定
					doc.Capacity = (int)(sr.BaseStream.Length / 2);

					// ファイル長が1M未満の場合
					if (sr.BaseStream.Length < 1 * 1024 * 1024)
					{
						// 指定ファイル全部を取得
						buffer = new char[sr.BaseStream.Length];
					}
					else
					{
						// 指定ファイルの10分の1を取得
						buffer = new char[(sr.BaseStream.Length + 10) / 10];
					}
					// Each chunk is appended at the current end of the document, so the text keeps
					// the file's order.
					while (!sr.EndOfStream)
					{
						// ストリームの位置からバッファ分読み込む
						length = sr.Read(buffer, 0, buffer.Length);
						// ストリームの文字列をドキュメントに追加
						doc.Replace(new string(buffer, 0, length), doc.Length, doc.Length);
					}
				}
			}
			catch
			{
				// 変数初期化
				_queryFileName = string.Empty;
				// Clearing the text removes whatever chunks were already appended before the
				// failure.
				doc.Text = string.Empty;

				return false;
			}

			// 保存済みに設定
			doc.IsDirty = false;
			// History is cleared so that undo cannot step back to the text from before the load.
			doc.ClearHistory();

			// ドキュメント変更済マーシ表示ＯＦＦ
			this._showDocumentDirtyMark = false;

			// ウィンドウタイトルにはパスではなく
			// ファイル名のみを設定する
            this.Text = Path.GetFileName(_queryFileName);

            // The recent-file history is updated only after a successful load.
            AppBase.FormMain.AddFileHistory(_queryFileName);

			return true;
		}

		/// <summary>
		/// ドキュメント保存
		/// </summary>
		/// <returns>処理結果</returns>
		private bool SaveDocument()
		{
			// ファイル名が設定されていない場合
			if (this._queryFileName == string.Empty)
			{
				// With no file name, SaveAsDocument asks for one and then calls back into this
				// method. That recursion ends because the name is no longer empty, and a cancelled
				// dialog returns false instead.
				return SaveAsDocument();
			}

			Sgry.Azuki.Document doc = ((TextEditor)this.edtQuery).Document;

			// A missing target folder is created, so saving to a path whose folder was removed
			// still works.
			string folderName = Path.GetDirectoryName(this._queryFileName);
			if (!Directory.Exists(folderName))
			{
				// フォルダが存在しない場合は作成
                Directory.CreateDirectory(folderName);
			}

			// Stays empty unless a BOM is wanted and the encoding is one of the three below.
			byte[] bom = new byte[0];
			
			// GetBytes emits no preamble, which is why the BOM is built and written separately.
			byte[] content = this._queryFileEncoding.GetBytes(doc.Text);

			if (this._queryFileWithBom)
			{
				// The encodings are compared by reference to the static instances. Encoding U+FEFF
				// gives EF BB BF for UTF-8, FF FE for Unicode and FE FF for BigEndianUnicode.
				if (
					this._queryFileEncoding == Encoding.BigEndianUnicode
					|| this._queryFileEncoding == Encoding.Unicode
					|| this._queryFileEncoding == Encoding.UTF8)
				{
					bom = this._queryFileEncoding.GetBytes("\uFEFF");
				}
			}

			// ファイルを開き、内容を置き換える
			using (Stream stream = File.Open(
				this._queryFileName,
				FileMode.OpenOrCreate,
				FileAccess.ReadWrite,
				FileShare.ReadWrite))
			{
				// OpenOrCreate keeps existing contents, so the stream is truncated first;
				// otherwise a shorter text would leave old bytes at the end of the file.
				stream.SetLength(0);
				stream.Write(bom, 0, bom.Length);
				stream.Write(content, 0, content.Length);
			}

			// 保存済みに設定
			doc.IsDirty = false;

			// ドキュメント変更済マーシ表示ＯＦＦ
			this._showDocumentDirtyMark = false;

            // ウィンドウタイトルにはパスではなく
            // ファイル名のみを設定する
            this.Text = Path.GetFileName(_queryFileName);

			// As after opening, the saved path is added to the main form's file history.
			AppBase.FormMain.AddFileHistory(this._queryFileName);

			return true;
		}

		/// <summary>
		/// ドキュメント名を付けて保存
		/// </summary>
		/// <returns>処理結果</returns>
		private bool SaveAsDocument()
		{
			// The dialog starts from the current path; for a document never saved, it starts from
			// the window title instead.
			this.saveFileDialogQuery.FileName = this._queryFileName;
			if (this.saveFileDialogQuery.FileName == string.Empty)
			{
				// The title ends with the "*" dirty mark while _showDocumentDirtyMark is set, so
				// the mark is cut off first, e.g. "Query1*" becomes "Query1".
				string text = this.Text;
				if (this._showDocumentDirtyMark)
				{
					text = text.Substring(0, text.Length - DocumentDirtyMark.Length);
				}
				this.saveFileDialogQuery.FileName = text;
			}

			// A result other than OK leaves _queryFileName unchanged and reports that nothing was
			// saved.
			DialogResult result = this.saveFileDialogQuery.ShowDialog();
			if (result != DialogResult.OK)
			{
				// キャンセルされた場合はスルー
				return false;
			}

			// The chosen path becomes the document's file name before writing, so later saves skip
			// the dialog.
			this._queryFileName = this.saveFileDialogQuery.FileName;

			// 書込み処理
			return SaveDocument();
		}
		#endregion

		#region  -- キャッシュデータ --

		#region ファイル生成処理

		/// <summary>
		/// データベースデータキャッシュファイル生成
		/// </summary>
		/// <returns>ファイルストリーム</returns>
		private FileStream CreateDataCacheFile()
		{
			// 初期化
			this.GridCellManager.LastRowDataCacheList.Add(0);
			// 初期化
			this.GridCellManager.LastColumnDataCacheList.Add(0);

			// キャッシュファイル生成
			return new FileStream(
				this._dataCacheFileName + (this.GridCellManager.LastRowDataCacheList.Count - 1).ToString(),
				FileMode.Create,
				FileAccess.Write,
				FileShare.Read);
		}

        /// <summary>
        /// データベースデータキャッシュ情報ファイル生成
        /// </summary>
        /// <param name="bit">ビット長(16, 32, 64)</param>
        /// <returns>ファイルストリーム</returns>
        private FileStream CreateDataCacheInfoFile(int bit)
		{
			// 初期化
			this.GridCellManager.LastRowDataCacheInfoList.Add(0);
			// 初期化
			this.GridCellManager.LastColumnDataCacheInfoList.Add(0);
			// Each info file records the offset width it uses, 16, 32 or 64 bits, so that its 2, 4
			// or 8 byte entries can be read back. The suffix is the new list position, e.g. the
			// third info file gets suffix 2, which equals _cacheInfoFileIndex after its increment
			// in ExecuteReader.
			this.GridCellManager.BitDataCacheInfoList.Add(bit);

			// キャッシュ情報ファイル生成
			return new FileStream(
				this._dataCacheInfoFileName + (this.GridCellManager.LastRowDataCacheInfoList.Count - 1).ToString(),
				FileMode.Create,
				FileAccess.Write,
				FileShare.Read);
		}

		/// <summary>
		/// WaitOne followed by Reset lets one caller pass and closes the gate behind it. Every call
		/// must be paired with EndCacheFileOpen, or the next caller blocks for good.
		/// </summary>
		private void BeginCacheFileOpen()
		{
			this._cachefileOpenEvent.WaitOne();
			this._cachefileOpenEvent.Reset();
		}

		/// <summary>
		/// Reopens the gate that BeginCacheFileOpen closed.
		/// </summary>
		private void EndCacheFileOpen()
		{
			this._cachefileOpenEvent.Set();
		}
		#endregion

		#region ファイルオープン
		/// <summary>
		/// キャッシュファイルオープン
		/// </summary>
		private void OpenCacheFile()
		{
			// プレビューで開いたファイルは書込み途中の内容を読み込んでいるので、閉じて開き直す
			foreach (FileStream fileData in this.GridCellManager.FileDataCacheList)
			{
				// Streams opened during a preview saw only partly written files, so they are
				// closed and replaced by fresh handles.
				fileData.Close();
			}
			this.GridCellManager.FileDataCacheList.Clear();
			// Files 0 through _cacheFileIndex inclusive are opened; an index of -1 opens none.
			// Read access with ReadWrite sharing allows a writer handle to still be open, and
			// RandomAccess suits reading cells at stored offsets.
			for (int i = 0; i <= this._cacheFileIndex; i++)
			{
				FileStream fileData = new FileStream(this._dataCacheFileName + i.ToString(),
					FileMode.Open,
					FileAccess.Read,
					FileShare.ReadWrite,
					1024,
					FileOptions.RandomAccess);
				// The list position matches the file suffix, so index i in FileDataCacheList is
				// file name + i.
				this.GridCellManager.FileDataCacheList.Add(fileData);
			}
		}

		/// <summary>
		/// キャッシュ情報ファイルオープン
		/// </summary>
		private void OpenCacheInfoFile()
		{
			// Same reopen step as OpenCacheFile, for the offset index files.
			foreach (FileStream fileInfo in this.GridCellManager.FileDataCacheInfoList)
			{
				fileInfo.Close();
			}
			this.GridCellManager.FileDataCacheInfoList.Clear();
			// Bounded by _cacheInfoFileIndex, which can differ from _cacheFileIndex because a new
			// info file also starts when the offset width changes.
			for (int i = 0; i <= this._cacheInfoFileIndex; i++)
			{
				FileStream fileInfo = new FileStream(this._dataCacheInfoFileName + i.ToString(),
					FileMode.Open,
					FileAccess.Read,
					FileShare.ReadWrite,
					1024,
					FileOptions.RandomAccess);
				// List position equals the info file suffix, the same as for the data files.
				this.GridCellManager.FileDataCacheInfoList.Add(fileInfo);
			}
		}

		#endregion

		/// <summary>
		/// Closes, disposes and deletes every data cache file. Each step has its own try, so a
		/// failure in one step still lets the delete and the null assignment run.
		/// </summary>
		private void CloseCacheFile()
		{
			for (int i = 0; i < this.GridCellManager.FileDataCacheList.Count; i++)
			{
				if (this.GridCellManager.FileDataCacheList[i] != null)
				{
					// The path is captured while the stream is still open so that the file can be
					// deleted after closing.
					string fileName = string.Empty;
					try
					{
						fileName = this.GridCellManager.FileDataCacheList[i].Name;
						// ファイルを閉じる
						this.GridCellManager.FileDataCacheList[i].Close();
					}
					catch
					{
						// エラーは気にしない
					}

					try
					{
						// リソースを解放する
						this.GridCellManager.FileDataCacheList[i].Dispose();
					}
					catch
					{
						// エラーは気にしない
					}

					try
					{
						// Deletion needs the stream closed first, which is why it comes after
						// Close and Dispose.
						AppBase.DeleteFile(fileName);
					}
					catch
					{
						// エラーは気にしない
					}
					// The slot is set to null before the final Clear empties the list.
					this.GridCellManager.FileDataCacheList[i] = null;
				}
			}

			// 全部クリア
			this.GridCellManager.FileDataCacheList.Clear();
		}

		/// <summary>
		/// Same close, dispose and delete sequence as CloseCacheFile, applied to the offset index
		/// files.
		/// </summary>
		private void CloseCacheInfoFile()
		{
			for (int i = 0; i < this.GridCellManager.FileDataCacheInfoList.Count; i++)
			{
				if (this.GridCellManager.FileDataCacheInfoList[i] != null)
				{
					string fileName = string.Empty;
					try
					{
						fileName = this.GridCellManager.FileDataCacheInfoList[i].Name;
						// ファイルを閉じる
						this.GridCellManager.FileDataCacheInfoList[i].Close();
					}
					catch
					{
						// エラーは気にしない
					}

					try
					{
						// リソースを解放する
						this.GridCellManager.FileDataCacheInfoList[i].Dispose();
					}
					catch
					{
						// エラーは気にしない
					}

					try
					{
						AppBase.DeleteFile(fileName);
					}
					catch
					{
						// エラーは気にしない
					}
					this.GridCellManager.FileDataCacheInfoList[i] = null;
				}
			}

			// 全部クリア
			this.GridCellManager.FileDataCacheInfoList.Clear();
		}

		/// <summary>
		/// Releases this tab's share of the cache budget and removes its cache files.
		/// _allFileByteLength counts what this tab added to the shared CacheFileManager.Length, so
		/// subtracting it under the writer lock returns that space to the other caches.
		/// </summary>
		private void DisposeDataCache()
		{
			try
			{
                // When nothing was written the lock is skipped, and resetting to 0 stops the same
                // bytes from being subtracted twice.
                if (this._allFileByteLength != 0)
                {
                    this.CacheFileManager.AcquireWriterLockLength();
                    this.CacheFileManager.Length -= this._allFileByteLength;
                    this._allFileByteLength = 0;
                    this.CacheFileManager.ReleaseWriterLockLength();
                }
			}
			catch
			{
				// 例外発生した場合は無視
			}

			// The boundary and bit-width lists are cleared together with their files, so list
			// positions keep matching file suffixes when new files are created.
			this.GridCellManager.LastRowDataCacheInfoList.Clear();
			this.GridCellManager.LastColumnDataCacheInfoList.Clear();
			this.GridCellManager.BitDataCacheInfoList.Clear();
			this.CloseCacheInfoFile();

			// The data files are handled after the info files, clearing the lists first and then
			// closing and deleting.
			this.GridCellManager.LastRowDataCacheList.Clear();
			this.GridCellManager.LastColumnDataCacheList.Clear();
			this.CloseCacheFile();
		}
		#endregion

		/// <summary>
		/// 問い合わせ処理実行（別スレッド）
		/// </summary>
		/// <param name="sender">this</param>
		/// <param name="e">BackgroundWorkerイベント</param>
		private void bgwQuery_DoWork(object sender, DoWorkEventArgs e)
		{
            // The argument is the array of statement texts to run in order.
            string[] commandTexts = (string[])e.Argument;

			// Each statement runs a full cycle: report Begin and wait for _beginEvent, drop the
			// previous cache, execute, report End and wait for _endEvent. Cells are written only
			// after that wait.
			for (int i = 0; i < commandTexts.Length; i++)
			{
				// 実行コマンドトリム
				this._currentCommandText = commandTexts[i].Trim();

				// 初期化
				this._beginEvent.Reset();

				// 実行中
				this.bgwQuery.ReportProgress(ReportProgressBegin, i);

				// スレッド同期
				this._beginEvent.WaitOne();

				// すべてのデータをキャッシュ処理体から破棄
				this.DisposeDataCache();

				// Declared outside the try so that the catch and finally blocks can also dispose
				// it.
				DbCommand cmd = null;

				// Any exception from building or running the command is kept in _queryException
				// rather than thrown, so the End handshake below still happens.
				try
				{
                    // 問い合わせコマンド生成
					using (cmd = this.ProviderFactory.CreateCommand())
					{
                        // 問い合わせコマンドの接続設定
                        cmd.Connection = this.Connection;
                        // 問い合わせコマンド文の変更
						cmd.CommandText = this._currentCommandText;
						// トランザクションがある場合は設定する
						if (this.Transaction != null)
						{
							// Commands run inside the tab's open transaction when there is one.
							cmd.Transaction = this.Transaction;
						}

                        // 問い合わせコマンドタイプ取得
						Type type = cmd.GetType();

                        // BindByName プロパティ取得
						PropertyInfo propertyInfo = type.GetProperty("BindByName");
						// Only providers whose command type exposes BindByName get it set to true;
						// for other providers the lookup returns null and nothing changes.
						if (propertyInfo != null)
						{
							propertyInfo.SetValue(cmd, true, null);
						}

						// パラメータタブが表示されている場合
						if (this.tsbToolBarParameter.Checked)
						{
							// Only rows marked Enabled become parameters, and only while the
							// parameter pane is toggled on.
							for (int index = 0; index < this.dataSetParameters.Parameters.Count; index++)
							{
								// パラメータが有効の場合
								if (this.dataSetParameters.Parameters[index].Enabled)
								{
									// パラメータ生成
									DbParameter parameter = this.ProviderFactory.CreateParameter();

									// パラメータを設定
									parameter.ParameterName = this.dataSetParameters.Parameters[index].Name;
									// The type text is sliced to the bracketed name, e.g.
									// "Unicode可変文字列[String]" becomes "String]" after the '[' and
									// "String" after dropping the last character, which gives
									// DbType.String. An unknown name makes Enum.Parse throw, and
									// the outer catch records that failure.
									string dbType = this.dataSetParameters.Parameters[index].DataType;
									// [] 内を取る
									dbType = dbType.Substring(dbType.IndexOf('[') + 1);
									dbType = dbType.Substring(0, dbType.Length - 1);
									parameter.DbType = (DbType)Enum.Parse(typeof(DbType), dbType);
									// An empty value is sent as DBNull.Value.
									if (this.dataSetParameters.Parameters[index].Value != string.Empty)
									{
										// Date-like types are parsed with DateTime.Parse; text
										// that does not parse throws and ends the batch through
										// the catch.
										if (GridCellManager.IsDbTypeDate(parameter.DbType))
										{
											// 日付に変換したものをパラメータに設定する。
                                            parameter.Value = DateTime.Parse(this.dataSetParameters.Parameters[index].Value);
										}
										else
                                        {
                                            // Other types are passed as the raw string, so any
                                            // conversion is left to the provider.
                                            parameter.Value = this.dataSetParameters.Parameters[index].Value;
                                        }
									}
									else
									{
										parameter.Value = DBNull.Value;
									}

									// パラメータをコレクションに追加する
									cmd.Parameters.Add(parameter);
								}
							}
						}

						// 問い合わせの場合
						if (this._currentCommandText.Length >= "SELECT".Length
							&& this._currentCommandText.Substring(0, "SELECT".Length).ToUpper() == "SELECT")
						{
							// A trimmed statement whose first six characters equal SELECT in any
							// case goes through the reader, e.g. "select * from t". Everything
							// else, including a statement that starts with WITH, runs as a
							// non-query.
							this._isQuery = true;

							// 読み込み実行
							this.ExecuteReader(cmd);
						}
						else
						{
							// For non-queries, ExecuteNonQuery stores the affected-row count in
							// GridCellManager.RowCount.
							this._isQuery = false;

							// 非問い合わせ実行
							this.ExecuteNonQuery(cmd);
						}

                        // Clearing parameters and disposing here lets the same cleanup in catch
                        // and finally see null and skip it.
                        if (cmd != null)
                        {
                            try
                            {
                                // Errors while clearing parameters are ignored so that Dispose
                                // still runs.
                                cmd.Parameters.Clear();
                            }
                            catch
                            {
                                // エラーは気にしない
                            }
                            cmd.Dispose();
                            cmd = null;
                        }
					}
				}
				catch (Exception ex)
				{
                    // Reached only if the command failed before the normal cleanup above ran.
                    if (cmd != null)
                    {
                        try
                        {
                            cmd.Parameters.Clear();
                        }
                        catch
                        {
                            // エラーは気にしない
                        }
                        cmd.Dispose();
                        cmd = null;
                    }

					// 例外内容を保持しておく
					this._queryException = ex;
				}
                finally
                {
                    // Covers exits where neither block above cleared cmd.
                    if (cmd != null)
                    {
                        try
                        {
                            cmd.Parameters.Clear();
                        }
                        catch
                        {
                            // エラーは気にしない
                        }
                        cmd.Dispose();
                        cmd = null;
                    }
                }

				// 例外が発生していない場合
				if (this._queryException == null)
				{
					// 問い合わせ履歴出力
					if (this._autoQuery == null)
					{
						// 自動問い合わせ画面では履歴は出力しない
						AppBase.FormMain.OutputQueryHistory(this._currentCommandText);
					}
				}

				// 初期化
				this._endEvent.Reset();

				// 終了
				this.bgwQuery.ReportProgress(ReportProgressEnd);

				// スレッド同期
				this._endEvent.WaitOne();

				// 例外が発生した場合は担当ループ終了
				if (this._queryException != null)
				{
					// The first failing statement stops the batch, so the statements after it
					// never run. The history entry was written above only when no exception was
					// recorded, and never for an auto-query tab.
					break;
				}
            }
		}

		/// <summary>
		/// 読み取り
		/// </summary>
		/// <param name="cmd">問合せ</param>
		private void ExecuteReader(DbCommand cmd)
		{
			// 読み込み
			using (DbDataReader dr = cmd.ExecuteReader())
			{
				// カラム取得
				for (int i = 0; i < dr.FieldCount; i++)
				{
					// One name is added per result column, in reader order.
					this.GridCellManager.ColumnNames.Add(dr.GetName(i));
				}

				// These are the write handles for this run only, and they are indexed by
				// _cacheFileIndex and _cacheInfoFileIndex. Both indexes must be -1 when a run
				// starts, so that each increment lands on the position just added by Add.
				List<FileStream> fiDataCacheInfoList = new List<FileStream>();
				List<FileStream> fiDataCacheList = new List<FileStream>();

				// 書込み済みバイトカウント
				long writedByteLength = 0;
				// 情報ファイル用書込み済みバイトカウント
				long writedByteInfoLength = 0;
				// 情報ファイルのビット数
				int bit = 0;

				// 新規ファイル
				bool isNewFile = true;
				// 新規情報ファイル
				bool isNewInfoFile = true;

				// The finally block closes every write handle, including after the early returns
				// taken when the size limit is reached.
				try
				{
					// 初期化
					this._isAllFileMaxByteLength = false;
					// 初期化
					this.CacheFileManager.AcquireWriterLockAlreadyMaxLength();
                    // Clears the shared already-at-maximum state under its writer lock before
                    // writing starts.
                    this.CacheFileManager.AlreadyMaxLength = false;
					this.CacheFileManager.ReleaseWriterLockAlreadyMaxLength();

					// DBパラメータ設定
					if (writedByteLength == 0)
					{
						// クリア
						this.GridCellManager.DbParameters.Clear();
						// Both parameter lists are rebuilt from this reader's columns; the second
						// set uses names prefixed with "ORG_".
						this.GridCellManager.OriginalDbParameters.Clear();

						// 設定
						this.GridCellManager.DbParameters.AddRange(this.CreateDbParameters(dr, string.Empty));
						// Each list receives its own CreateDbParameters call, so the two sets are
						// built from separate calls.
						this.GridCellManager.OriginalDbParameters.AddRange(this.CreateDbParameters(dr, "ORG_"));
					}

					// 次のデータが存在する間ループ処理
					while (dr.Read())
					{
						// 実行が中止されていた場合
						if (_isQueryCancel)
						{
							// Cancelling stops before the next row; rows already written remain in
							// the cache files.
							break;
						}

						// プレビュー中の場合
						if (this._isPreview)
						{
							// フラッシュし、すべての状態をハードディスクへ強制書き込み
							for (int index = 0; index <= this._cacheFileIndex; index++)
							{
								// Flushing pushes the written bytes to disk so that the read
								// handles opened for the preview can see every row so far.
								fiDataCacheList[index].Flush();
							}
							for (int index = 0; index <= this._cacheInfoFileIndex; index++)
							{
								fiDataCacheInfoList[index].Flush();
							}

							// フラッシュ終了（画面がここまでの行を表示し終わるまで次の行を書き込まない）
							this._beginEvent.Reset();
							// _beginEvent is reset before the flush is signalled, so a Set that
							// comes in response to the signal is not wiped out afterwards.
							// _isPreview is cleared so that later rows flush only when a new
							// preview asks for it.
							this._cachefileFlushEvent.Set();
							this._isPreview = false;
							this._beginEvent.WaitOne();
						}

						// カラム数繰り返し
						for (int i = 0; i < dr.FieldCount; i++)
						{
							// テキストデータ
							byte[] dataText = null;
							// カラム値種別（通常）
							byte typeColumnValue = GridCellManager.ItemStateNormal;
							// サポート外タイプの場合
							if (!GridCellManager.IsDbTypeSupported(this.GridCellManager.DbParameters[i].DbType))
							{
								// Columns whose type is not supported are cached as empty text,
								// and the state byte marks them as unsupported.
								dataText = Encoding.Unicode.GetBytes(string.Empty);
								typeColumnValue = GridCellManager.ItemStateNotSupported;
							}
							// dbNull
							else if (ReferenceEquals(dr[i], System.DBNull.Value))
							{
								// Nulls are also stored as empty text; only the state byte tells
								// them apart from an empty string.
								dataText = Encoding.Unicode.GetBytes(string.Empty);
								typeColumnValue = GridCellManager.ItemStateNull;
							}
							// 通常情報
							else
							{
								// Values are stored as UTF-16 text, e.g. "abc" is 6 bytes, and
								// with the state byte the cell takes 7.
								dataText = Encoding.Unicode.GetBytes(dr[i].ToString());
							}

							// CacheFileManager.Length is the byte total shared across the cache, so
							// it is read under its reader lock. Reaching the configured
							// CacheFileMaxByteLength ends the read early with
							// _isAllFileMaxByteLength set, and the rows already cached stay
							// readable.
							this.CacheFileManager.AcquireReaderLockLength();
							// 設定で定義している値以上の場合
							if (this.CacheFileManager.Length + (dataText.Length + 1) >= Settings.Default.CacheFileMaxByteLength)
							{
								// The lock is released before returning; no further cells are
								// written in this run.
								this.CacheFileManager.ReleaseReaderLockLength();

								// 最大長を超える
								this._isAllFileMaxByteLength = true;

								// Leaving here skips RowCount++ for the current row, and the
								// finally block closes the streams.
								return;
							}
							this.CacheFileManager.ReleaseReaderLockLength();

							// 1ファイルの最大長を超える場合
							if (writedByteLength + (dataText.Length + 1) > 100 * 1024 * 1024)
							{
								// 新規ファイル作成して最大長を超えないようにする
								isNewFile = true;
							}

							// 新規ファイル作成
							if (isNewFile)
							{
								// 書込み済みバイトをクリア
								writedByteLength = 0;
								// 書込み済みバイトをクリア
								writedByteInfoLength = 0;

								// ビット数をクリアし、新規情報ファイルを作成させる
								bit = 0;
								
								// ファイルのインデックス番号
								if (this._cacheFileIndex >= 0)
								{
									// 作成しているファイルを強制的にディスクに書き込む
									fiDataCacheList[this._cacheFileIndex].Flush();
								}
								// カレントファイルのインデックス番号を+１する
								this._cacheFileIndex++;
								// キャッシュデータ
								fiDataCacheList.Add(this.CreateDataCacheFile());
								// isNewFile starts true, so the first cell opens file 0. After
								// that it is set only when a cell would push the current file past
								// 104,857,600 bytes, e.g. 104,857,590 written plus an 11-byte
								// cell. Resetting bit to 0 forces a new info file as well, because
								// offsets restart at 0 in each data file.
								isNewFile = false;
							}

							// 終端記録
							this.GridCellManager.LastRowDataCacheList[this._cacheFileIndex] = this.GridCellManager.RowCount;
							// 終端記録
							this.GridCellManager.LastColumnDataCacheList[this._cacheFileIndex] = i;

							// 書込み
							fiDataCacheList[this._cacheFileIndex].WriteByte(typeColumnValue);
                            // A cell is one state byte followed by its text bytes, with no length
                            // or separator, so the offsets in the info files are what delimit
                            // cells.
                            fiDataCacheList[this._cacheFileIndex].Write(dataText, 0, dataText.Length);

							// スワップファイル書込み済み
							writedByteLength += dataText.Length + 1;
							// Three counters grow together: bytes in this data file, bytes this
							// tab added to the cache, and the total shared across all caches.
							this._allFileByteLength += dataText.Length + 1;
							this.CacheFileManager.AcquireWriterLockLength();
							this.CacheFileManager.Length += dataText.Length + 1;
							this.CacheFileManager.ReleaseWriterLockLength();

							// The entry is the cell's starting offset within its data file, stored
							// in the narrowest width that fits. Offsets up to 32,767 use 2 bytes,
							// and the first larger offset switches to 4 bytes. Each switch starts
							// a new info file, because each file holds one width only.
							byte[] infoData = null;
							// 16bit で表現できる場合
							if (writedByteInfoLength <= short.MaxValue)
							{
								// バイト値の記録を切り替えた場合は新ファイルを作成する。
								if (bit != 16)
								{
									isNewInfoFile = true;
									// Matches the 16 that CreateDataCacheInfoFile records for this
									// file.
									bit = 16;
								}
								// インフォメーションデータ設定
								infoData = BitConverter.GetBytes(Convert.ToInt16(writedByteInfoLength));
							}
							// 32bit で表現できる場合
							else if (writedByteInfoLength <= int.MaxValue)
							{
								if (bit != 32)
								{
									isNewInfoFile = true;
									// Offsets above 32,767 but within int.MaxValue use 4-byte
									// entries.
									bit = 32;
								}
								// インフォメーションデータ設定
								infoData = BitConverter.GetBytes(Convert.ToInt32(writedByteInfoLength));
							}
							// それ以外（64bit）の場合
							else
							{
								if (bit != 64)
								{
									isNewInfoFile = true;
									// Offsets beyond int.MaxValue use 8-byte entries.
									bit = 64;
								}
								// インフォメーションデータ設定
								infoData = BitConverter.GetBytes(writedByteInfoLength);
							}

							// スワップファイル最大値以上の場合は終了
							this.CacheFileManager.AcquireReaderLockLength();
							// The index entry is checked against the shared limit too, after the
							// cell's own bytes have already been counted.
							if (this.CacheFileManager.Length + infoData.Length >= Settings.Default.CacheFileMaxByteLength)
							{
								this.CacheFileManager.ReleaseReaderLockLength();

								// 最大長を超える
								this._isAllFileMaxByteLength = true;

								return;
							}
							this.CacheFileManager.ReleaseReaderLockLength();

							// 新規ファイル作成
							if (isNewInfoFile)
							{
								// ファイルのインデックス番号
								if (this._cacheInfoFileIndex >= 0)
								{
									// 作成しているInfoファイルを強制的にディスクに書き込む
									fiDataCacheInfoList[this._cacheInfoFileIndex].Flush();
								}
								// カレントファイルのインデックス番号を+１する
								this._cacheInfoFileIndex++;
								// キャッシュ情報ファイル
								fiDataCacheInfoList.Add(this.CreateDataCacheInfoFile(bit));
								// A new info file is created only when the width changes or a new
								// data file starts.
								isNewInfoFile = false;
							}

							// 書込み
							fiDataCacheInfoList[this._cacheInfoFileIndex].Write(infoData, 0, infoData.Length);

							// スワップファイル書込み済み
							this._allFileByteLength += infoData.Length;
							// Index bytes count toward the shared total in the same way as cell
							// bytes.
							this.CacheFileManager.AcquireWriterLockLength();
							this.CacheFileManager.Length += infoData.Length;
							this.CacheFileManager.ReleaseWriterLockLength();

							// 終端記録
							this.GridCellManager.LastRowDataCacheInfoList[this._cacheInfoFileIndex] = this.GridCellManager.RowCount;
							// 終端記録
							this.GridCellManager.LastColumnDataCacheInfoList[this._cacheInfoFileIndex] = i;

							// 次のデータ位置を加算
							writedByteInfoLength += dataText.Length + 1;
						}

						// カウント＋１
						this.GridCellManager.RowCount++;

						// One progress report is sent per cached row; the row counter is raised
						// just before it.
						bgwQuery.ReportProgress(ReportProgressProcessing);
					}
				}
				finally
				{
					// These write handles are separate from the read handles opened by
					// OpenCacheFile and OpenCacheInfoFile, so closing them here leaves the files
					// on disk for reading.
					for (int index = 0; index < fiDataCacheInfoList.Count; index++)
					{
						fiDataCacheInfoList[index].Close();
						fiDataCacheInfoList[index].Dispose();
						fiDataCacheInfoList[index] = null;
					}
					fiDataCacheInfoList.Clear();
					fiDataCacheInfoList = null;

					// Data file handles are closed after the info handles, and both lists are
					// emptied and dropped.
					for (int index = 0; index < fiDataCacheList.Count; index++)
					{
						fiDataCacheList[index].Close();
						fiDataCacheList[index].Dispose();
						fiDataCacheList[index] = null;
					}
					fiDataCacheList.Clear();
					fiDataCacheList = null;
				}
			}
		}

		/// <summary>
		/// 非問い合わせ実行
		/// </summary>
		/// <param name="cmd">問合せ</param>
		private void ExecuteNonQuery(DbCommand cmd)
		{
			// 非問い合わせ
			this.GridCellManager.RowCount = cmd.ExecuteNonQuery();
		}

		/// <summary>
		/// 問い合わせ処理終了（バックグラウンドタスク）
		/// </summary>
		/// <param name="sender">this</param>
		/// <param name="e">BackgroundWorkerイベント</param>
		private void bgwQuery_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}
	}
}
