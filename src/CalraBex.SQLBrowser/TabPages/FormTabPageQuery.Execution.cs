/*
 * The execution side of a query tab: per-tab cache file names, the wait handles and flags shared
 * with the bgwQuery worker, and the code that splits editor text into statements and parameters.
 * QueryExecute marks this tab as DbProcessingForm and passes the statements to the worker.
 * QueryExecutePreview and QueryExecuteCancel reach the running worker through flags and events.
 * Grid edits held in GridCellManager are written by Regist and dropped by EditRollbacked. Copy and
 * paste move tab-separated text between the grid and the clipboard.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Sgry.Azuki;
using CalraBex.UIControls;
using CalraBex.Sql;
using CalraBex.SQLBrowser.Base;
using CalraBex.SQLBrowser.Common;
using CalraBex.SQLBrowser.Properties;

using Application = System.Windows.Forms.Application;

namespace CalraBex.SQLBrowser.TabPages
{
    public partial class FormTabPageQuery : FormTabPageBase
    {
        #region メンバ変数

        /// <summary>問い合わせファイル名（ファイルが無ければ空）</summary>
        private string _queryFileName = string.Empty;

        /// <summary>問い合わせファイルのエンコーディング</summary>
        private Encoding _queryFileEncoding = Encoding.Default;

        /// <summary>データキャッシュファイル名（末尾に番号が付く）</summary>
        private string _dataCacheFileName = string.Empty;

        /// <summary>データキャッシュ情報ファイル名（末尾に番号が付く）</summary>
        private string _dataCacheInfoFileName = string.Empty;

        /// <summary>書込み中のキャッシュファイルの番号</summary>
        private int _cacheFileIndex = -1;

        /// <summary>書込み中のキャッシュ情報ファイルの番号</summary>
        private int _cacheInfoFileIndex = -1;

        /// <summary>キャッシュファイルを開く間の排他</summary>
        private ManualResetEvent _cachefileOpenEvent = new ManualResetEvent(true);

        /// <summary>キャッシュファイルのフラッシュ完了</summary>
        private ManualResetEvent _cachefileFlushEvent = new ManualResetEvent(true);

        /// <summary>問い合わせ開始の同期</summary>
        private ManualResetEvent _beginEvent = new ManualResetEvent(false);

        /// <summary>問い合わせ終了の同期</summary>
        private ManualResetEvent _endEvent = new ManualResetEvent(false);

        /// <summary>実行中のコマンド</summary>
        private string _currentCommandText = string.Empty;

        /// <summary>問い合わせ開始日時</summary>
        private DateTime _dtQueryBegin = DateTime.Now;

        /// <summary>グリッドの元の設定</summary>
        private bool _originalListAllowUserToDeleteRows;
        private bool _originalListReadOnly;
        private Color _originalListBackColor;

        /// <summary>印刷する文字列</summary>
        private string _printingText = string.Empty;

        /// <summary>編集中のセル（編集していなければ -1）</summary>
        private int _cellEditRowIndex = -1;
        private int _cellEditColumnIndex = -1;

        /// <summary>このタブの結果セル</summary>
        private GridCellManager _gridCellManager = new GridCellManager();

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connectionIndex">コネクションのインデックス</param>
        public FormTabPageQuery(int connectionIndex)
            : base(connectionIndex)
        {
            // This must run first, because every line below sets up controls that it creates.
            InitializeComponent();

            // キャッシュファイルはタブごとに別の名前にする
            string cacheFileName = Path.Combine(CacheFileManager.FilePath, Guid.NewGuid().ToString("N"));
            // A new GUID in "N" form (32 hex digits, no hyphens) gives each tab its own base name
            // in the shared cache folder. The data and info files differ only by extension, and a
            // running number is appended to them later.
            _dataCacheFileName = cacheFileName + AppBase.DataCacheFileExtention;
            _dataCacheInfoFileName = cacheFileName + AppBase.DataCacheInfoFileExtention;

            // オプションの反映
            Settings settings = Settings.Default;
            // Editor and grid options are copied from Settings.Default when the tab is built.
            this.edtQuery.Font = new Font(settings.EditorFontName, settings.EditorFontSize);
            this.edtQuery.TabWidth = settings.TabWidth;
            this.edtQuery.UsesTabForIndent = !settings.TabToSpace;
            this.edtQuery.AutoIndentHook = settings.AutoIndent ? AutoIndentHooks.GenericHook : null;
            this.edtQuery.DrawsEofMark = settings.DrawsEof;
            this.edtQuery.DrawsEolCode = settings.DrawsEol;
            this.edtQuery.DrawsFullWidthSpace = settings.DrawsFullWidthSpace;
            this.edtQuery.DrawsSpace = settings.DrawsSpace;
            this.edtQuery.DrawsTab = settings.DrawsTab;
            this.edtQuery.HighlightsCurrentLine = settings.HighlightCurrentLine;
            this.edtQuery.ShowsHRuler = settings.ShowsHRuler;
            this.edtQuery.ShowsLineNumber = settings.ShowsLineNumber;
            this.dgvList.DefaultCellStyle.Font = new Font(settings.DataFontName, settings.DataFontSize);
            // 行はデータのフォントの文字（日本語を含む）が収まる高さにする（Mono は行に収まらない文字を描かず、表示前の行の高さも合わせない）
            this.dgvList.RowTemplate.Height = Math.Max(this.dgvList.RowTemplate.Height, TextRenderer.MeasureText("あ", this.dgvList.DefaultCellStyle.Font).Height + 4);

            // Mono の DataGridView は結び付けた一覧の新規行で空の行を増やし、行がずれて落ちるので、パラメータの一覧に新規行を出さない
            if (Type.GetType("Mono.Runtime") != null)
            {
                this.parametersBindingSource.AllowNew = false;
            }

            // 入力サジェスト
            this.edtQuery.SuggestParentForm = this;
            // With suggestions off, the BeginSuggest handler is detached from this tab's editor
            // only.
            if (!settings.QuerySuggest)
            {
                this.edtQuery.BeginSuggest -= new TextEditor.BeginSuggestEventHandler(this.edtQuery_BeginSuggest);
            }

            // SQL キーワードの色分け
            this.edtQuery.Highlighter = new SQLKeywordHighlighter(AppBase.FormMain.SqlKeywords);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose deletes the cache files and closes the four wait handles.
            // When disposing is false, the call goes straight to the base.
            if (disposing)
            {
                // キャッシュファイルを閉じて削除する
                this.DisposeDataCache();
                if (components != null)
                {
                    components.Dispose();
                }
                _cachefileOpenEvent.Close();
                _cachefileFlushEvent.Close();
                _beginEvent.Close();
                _endEvent.Close();
            }
            base.Dispose(disposing);
        }

        #region プロパティ

        /// <summary>このタブの結果セル</summary>
        public GridCellManager GridCellManager
        {
            get { return _gridCellManager; }
        }

        /// <summary>キャッシュファイルの管理（アプリケーション共通）</summary>
        public CacheFileManager CacheFileManager
        {
            // One manager held by FormMain is shared by all tabs; only the cache file names are
            // per tab.
            get { return AppBase.FormMain.CacheFileManager; }
        }

        /// <summary>問い合わせのエディタ</summary>
        public TextEditor QueryTextEditor
        {
            get { return this.edtQuery; }
        }

        /// <summary>問い合わせファイルのエンコーディング</summary>
        public Encoding QueryFileEncoding
        {
            get { return _queryFileEncoding; }
            set { _queryFileEncoding = value; }
        }

        /// <summary>問い合わせファイル名（ファイルが無ければ空）</summary>
        public string FileName
        {
            get { return _queryFileName; }
        }

        /// <summary>自動問い合わせ（設定すると条件指定の画面を表示する）</summary>
        public AutoQuery AutoQuery
        {
            get { return _autoQuery; }
            set
            {
                _autoQuery = value;
                this.SetView();
            }
        }

        /// <summary>問い合わせが変更されているか</summary>
        public bool IsDirty
        {
            get { return this.edtQuery.Document.IsDirty; }
            set
            {
                this.edtQuery.Document.IsDirty = value;
                // タイトルの変更マークを合わせる
                this.edtQuery_TextChanged(this.edtQuery, EventArgs.Empty);
            }
        }

        #endregion

        #region 問い合わせ実行

        /// <summary>
        /// エディタの問い合わせを実行する
        /// </summary>
        public void QueryExecute()
        {
            // 同じ接続で他の処理が実行中
            if (this.DbProcessingForm != null)
            {
                MessageBox.Show(Messages.I000024, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // GetQueryList sets this to false when every statement is blank; then nothing runs and
            // the tab stays free.
            bool isStatement = true;
            string[] queries = this.GetQueryList(ref isStatement);
            if (!isStatement)
            {
                return;
            }

            // The tab is marked busy before SetMenu and before the worker starts, so a second call
            // meanwhile is refused by the check above. The worker gets the statement array as its
            // argument.
            this.DbProcessingForm = this;
            this.SetMenu();
            this.bgwQuery.RunWorkerAsync(queries);
        }

        /// <summary>
        /// 自動問い合わせの SQL を作り、isExecute が true なら実行する
        /// </summary>
        public void QueryExecute(bool isExecute)
        {
            // Plain query tabs have no auto query, so for them the call does nothing.
            if (_autoQuery == null)
            {
                return;
            }
            // 条件指定の一覧を自動問い合わせの項目で埋めてから SQL を作る
            this.SetView();
            this.SetAutoQueryText();
            if (isExecute)
            {
                // QueryExecute goes through GetQueryList, which builds the auto query text once
                // more from the same grid before splitting it.
                this.QueryExecute();
            }
        }

        /// <summary>
        /// 実行を中止する
        /// </summary>
        public void QueryExecuteCancel()
        {
            // This only raises the flag and returns at once; it does not wait for the query to
            // stop.
            _isQueryCancel = true;
        }

        /// <summary>
        /// 実行途中の結果を表示する
        /// </summary>
        public void QueryExecutePreview()
        {
            // 実行中の処理がキャッシュファイルをフラッシュするのを待ち、それまでに読んだ行を表示してから処理を続けさせる
            _cachefileFlushEvent.Reset();
            // The flag requests the preview. The loop then waits in 100 ms steps, pumping messages
            // with DoEvents so the window keeps painting, until the flush event is set or
            // _isPreview is cleared.
            _isPreview = true;
            while (_isPreview && !_cachefileFlushEvent.WaitOne(100))
            {
                Application.DoEvents();
            }
            // The query may finish during the wait, so the list is shown only while this tab is
            // still the one running.
            if (this.DbProcessingForm == this)
            {
                this.ShowList(false);
            }
            // This is set even when nothing was shown, so a worker waiting on it is always
            // released.
            _beginEvent.Set();
        }

        /// <summary>
        /// 条件指定の内容から自動問い合わせの SQL をエディタに設定する
        /// </summary>
        private void SetAutoQueryText()
        {
            // 編集中のセルの値も一覧に反映してから読む
            this.dgvAutoQuery.EndEdit();
            // Only the whole condition is trimmed; per-column conditions are kept as typed.
            _autoQuery.Condition = this.txtCondition.Text.Trim();
            // The items are rebuilt from scratch on each call, so they always match the grid rows
            // in their current order.
            _autoQuery.Items.Clear();
            foreach (DataSetAutoQuery.QueryRow row in this.dataSetAutoQuery.Query)
            {
                int sortNumber;
                // A blank or non-numeric sort number becomes -1: "2" gives 2, while "" or "a"
                // gives -1.
                if (!int.TryParse(row.SortNumber, out sortNumber))
                {
                    sortNumber = -1;
                }
                _autoQuery.Items.Add(new AutoQueryItem(row.ColumnName, row.Output, row.Condition, sortNumber, row.SortOrder));
            }
            this.edtQuery.Document.Text = _autoQuery.Query;
            // The generated SQL counts as unchanged, so closing the tab does not ask to save it.
            // The setter also refreshes the title mark.
            this.IsDirty = false;
        }

        /// <summary>
        /// エディタの SQL を文に分ける（選択範囲があればその範囲）。パラメータの一覧も更新する。
        /// </summary>
        /// <param name="isStatement">実行する文があるか</param>
        /// <returns>文の一覧</returns>
        private string[] GetQueryList(ref bool isStatement)
        {
            if (_autoQuery != null)
            {
                // Auto query tabs regenerate the editor text first, so the statements split below
                // follow the condition grid, not earlier edits in the editor.
                this.SetAutoQueryText();
            }

            Document doc = this.edtQuery.Document;
            int begin, end;
            doc.GetSelection(out begin, out end);
            // With a selection, only the selected text runs. When begin equals end nothing is
            // selected, and the whole document runs.
            string text = (begin != end) ? doc.GetTextInRange(begin, end) : doc.Text;

            string parameterMaker = AppBase.GetParameterMakerString(this.Connection, this.ParameterMaker);
            string[] parameterNames;
            // Besides the statements, SplitSql returns the parameter names it finds, which are
            // joined back to the marker below.
            string[] queries = AppBase.SplitSql(text, parameterMaker, out parameterNames);

            // 文に現れるパラメータを一覧に加える（入力済みの行は残す）
            List<string> names = new List<string>();
            // Rows already in the list are never removed here, so values typed earlier survive and
            // names gone from the SQL stay listed.
            foreach (DataSetParameters.ParametersRow row in this.dataSetParameters.Parameters)
            {
                names.Add(row.Name);
            }
            foreach (string parameterName in parameterNames)
            {
                // With the positional marker "?", each occurrence adds its own row named "?". With
                // a named marker, a name already listed is skipped: with "@" and @id used twice,
                // one row @id is added.
                string name = parameterMaker == "?" ? parameterMaker : parameterMaker + parameterName;
                if (parameterMaker == "?" || !names.Contains(name))
                {
                    this.dataSetParameters.Parameters.AddParametersRow(true, name, "Unicode可変文字列[String]", string.Empty);
                    names.Add(name);
                }
            }

            // A statement counts only if it holds non-whitespace text; an array of blank strings
            // leaves this false.
            isStatement = false;
            foreach (string query in queries)
            {
                if (query.Trim() != string.Empty)
                {
                    isStatement = true;
                    break;
                }
            }
            // Blank entries stay in the returned array; the caller checks only isStatement.
            return queries;
        }

        #endregion

        #region 編集の反映

        /// <summary>
        /// グリッドで編集した内容をデータベースに書き込む
        /// </summary>
        /// <returns>成功したか</returns>
        public bool Regist()
        {
            // When there is nothing to write (a non-query run, or a result without columns), the
            // call still reports success.
            if (!_isQuery || this.GridCellManager.ColumnNames.Count == 0)
            {
                return true;
            }

            try
            {
                string resultText;
                // Writes go through this tab's connection and Transaction. EditCommited or
                // EditRollbacked brings the grid in line afterwards.
                this.GridCellManager.Regist(this.ProviderFactory, this.Connection, this.Transaction,
                    this.GetTableName(), this.ParameterMaker, out resultText);
                if (resultText != string.Empty)
                {
                    // Messages are appended, so earlier output in the pane is kept.
                    this.edtOutput.Text += resultText;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, whatever its type, is shown with E000013 and its message and
                // turned into false.
                MessageBox.Show(AppBase.FormMain, Messages.E000013 + "\n" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// 編集を書き込む表の名前（自動問い合わせの表、または SELECT 文の FROM の後の名前）
        /// </summary>
        private string GetTableName()
        {
            if (_autoQuery != null)
            {
                // The owner prefix is added only when set: user U and object T give U.T, and an
                // empty user gives T.
                return (_autoQuery.UserName != string.Empty ? _autoQuery.UserName + "." : string.Empty) + _autoQuery.ObjectName;
            }

            // Otherwise the last executed statement is parsed, and the first name token after a
            // FROM keyword is taken.
            SqlFormatter.SqlTokenCollection tokens = new SqlFormatter.SqlParser().Parse(_currentCommandText);
            bool isFrom = false;
            for (int i = 0; i < tokens.Count; i++)
            {
                SqlFormatter.SqlToken token = tokens[i];
                if (token.Type == SqlFormatter.SqlTokenType.Keyword)
                {
                    // Every keyword resets the flag. For SELECT a FROM b, the token a is skipped
                    // because it comes before FROM, and b is returned.
                    isFrom = token.Text.ToUpper() == "FROM";
                }
                else if (isFrom && token.Type == SqlFormatter.SqlTokenType.Name)
                {
                    return token.Text;
                }
            }
            // The result is empty when no FROM is followed by a name, as in an UPDATE statement.
            return string.Empty;
        }

        /// <summary>
        /// コミットした後：反映済みの編集をそのまま表示する
        /// </summary>
        public void EditCommited()
        {
            // This is a repaint only; GridCellManager keeps the values, unlike after a rollback.
            this.dgvList.Invalidate();
        }

        /// <summary>
        /// ロールバックした後：反映した編集を捨て、取得したときの値に戻す
        /// </summary>
        public void EditRollbacked()
        {
            this.GridCellManager.Clear();
            if (_isQuery && this.dgvList.Columns.Count > 0)
            {
                // With the new-row line off, RowCount counts only data rows, so it can be set to
                // exactly the rows GridCellManager holds after Clear.
                this.dgvList.AllowUserToAddRows = false;
                this.dgvList.RowCount = this.GridCellManager.RowCount;
            }
            this.dgvList.Invalidate();
            this.SetEditMenu();
        }

        #endregion

        #region セルの表示

        /// <summary>NULL のセルの表示</summary>
        private void SetCellForItemsStateNull(int columnIndex, int rowIndex)
        {
            // Gray text marks NULL without locking the cell, so it can still be edited.
            this.dgvList.Rows[rowIndex].Cells[columnIndex].Style.ForeColor = SystemColors.GrayText;
        }

        /// <summary>対応していない型のセルの表示</summary>
        private void SetCellForItemsStateNotSupported(int columnIndex, int rowIndex)
        {
            this.dgvList.Rows[rowIndex].Cells[columnIndex].Style.ForeColor = SystemColors.GrayText;
            // Locking the cell also makes paste skip it.
            this.dgvList.Rows[rowIndex].Cells[columnIndex].ReadOnly = true;
        }

        /// <summary>通常のセルの表示</summary>
        private void SetCellForItemsStateNormal(int columnIndex, int rowIndex)
        {
            // Color.Empty removes the cell's own color, so it falls back to the grid's default.
            this.dgvList.Rows[rowIndex].Cells[columnIndex].Style.ForeColor = Color.Empty;
        }

        #endregion

        #region イベント

        private void FormTabPageQuery_Load(object sender, EventArgs e)
        {
            // パラメータのボタンが押されるまでパラメータの一覧は隠す
            if (!this.tsbToolBarParameter.Checked)
            {
                this.sptParameters.SplitterDistance = this.sptParameters.Size.Width;
            }
            this.SetView();
            this.ActiveControl = this.edtQuery;
        }

        private void FormTabPageQuery_Activated(object sender, EventArgs e)
        {
            this.SetMenu();
        }

        private void FormTabPageQuery_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 実行中は閉じない
            if (this.DbProcessingForm == this)
            {
                MessageBox.Show(Messages.W000002, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
                return;
            }

            // 変更された問い合わせは保存するか尋ねる
            if (!this.edtQuery.IsReadOnly && this.IsDirty)
            {
                // The dirty mark is cut from the end of the title before the title is used in the
                // question.
                string title = _showDocumentDirtyMark ? this.Text.Substring(0, this.Text.Length - DocumentDirtyMark.Length) : this.Text;
                DialogResult result = MessageBox.Show(Messages.Q000002Format(title), Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Cancel, or Yes followed by a failed save, keeps the tab open; No closes it
                // without saving.
                if (result == DialogResult.Cancel || (result == DialogResult.Yes && !this.SaveDocument()))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>選択したセルを表の形（タブ区切り）でクリップボードへ</summary>
        private void dgvList_Copy(object sender, EventArgs e)
        {
            if (this.dgvList.SelectedCells.Count == 0)
            {
                return;
            }

            // The sorted sets give the rows and columns the selection spans, in grid order
            // whatever the order of selection.
            SortedSet<int> rows = new SortedSet<int>();
            SortedSet<int> columns = new SortedSet<int>();
            foreach (DataGridViewCell cell in this.dgvList.SelectedCells)
            {
                rows.Add(cell.RowIndex);
                columns.Add(cell.ColumnIndex);
            }

            StringBuilder text = new StringBuilder();
            foreach (int row in rows)
            {
                bool first = true;
                foreach (int column in columns)
                {
                    if (!first)
                    {
                        text.Append('\t');
                    }
                    first = false;
                    DataGridViewCell cell = this.dgvList[column, row];
                    // Unselected cells inside that span, and null values, become empty fields, so
                    // every line has the same tab count. Selecting x at row 0, column 0 and y at
                    // row 1, column 1 copies "x\t\r\n\ty\r\n".
                    if (cell.Selected && cell.Value != null)
                    {
                        text.Append(cell.Value.ToString());
                    }
                }
                text.Append("\r\n");
            }
            Clipboard.SetText(text.ToString());
        }

        /// <summary>クリップボードの表を現在のセルから貼り付ける</summary>
        private void dgvList_Paste(object sender, EventArgs e)
        {
            // Nothing is pasted into a read-only grid or when there is no current cell.
            if (this.dgvList.ReadOnly || this.dgvList.CurrentCell == null)
            {
                return;
            }

            int startRow = this.dgvList.CurrentCell.RowIndex;
            int startColumn = this.dgvList.CurrentCell.ColumnIndex;
            List<string[]> values = AppBase.GetClipboardValues();
            // Clipboard rows and columns past the grid's edge are dropped and no rows are added:
            // three lines pasted at the last row write only the first.
            for (int i = 0; i < values.Count && startRow + i < this.dgvList.RowCount; i++)
            {
                for (int j = 0; j < values[i].Length && startColumn + j < this.dgvList.ColumnCount; j++)
                {
                    if (this.dgvList[startColumn + j, startRow + i].ReadOnly)
                    {
                        continue;
                    }
                    // NULL のセルは (Null) の文字でコピーされるので、NULL に戻す
                    object value = values[i][j] == GridCellManager.ItemStateNullText ? (object)DBNull.Value : values[i][j];
                    // The value goes into GridCellManager first; UpdateCellValue then has the grid
                    // refresh that one cell.
                    this.GridCellManager.SetValue(startColumn + j, startRow + i, value);
                    this.dgvList.UpdateCellValue(startColumn + j, startRow + i);
                }
            }
            // The edit menus are refreshed once, after the whole block is pasted.
            this.SetEditMenu();
        }

        /// <summary>行を削除した後</summary>
        private void dgvList_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            this.SetListCount();
            this.SetMenu();
        }

        #endregion
    }
}
