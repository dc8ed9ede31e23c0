/*
 * Runs the MDI main window of a SQL browsing tool: it opens database connections, hosts one data
 * window per connection, and passes menu, toolbar and shortcut commands on to the active child
 * window. Connection state sits in lists indexed by a connection index, and children read it back
 * through the Get methods. Four of these lists grow together for each real connection, while the
 * name list can hold one extra start-page entry, which ShowFormDataBase drops when that window
 * takes over a new connection. The constructor runs its steps in a fixed order: window settings,
 * resolved folders, mapping and keyword files, cache cleanup, then saved connections. The first
 * child opens in Shown, and closing is refused while DbProcessingFormList has entries; otherwise
 * connections are closed and the window and toolbar settings are saved.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CalraBex.SQLBrowser;
using CalraBex.SQLBrowser.Base;
using CalraBex.SQLBrowser.Common;
using CalraBex.SQLBrowser.Dialog;
using CalraBex.SQLBrowser.Properties;
using CalraBex.SQLBrowser.TabPages;
using CalraBex.Sql;
using CalraBex.UIControls;
using CalraBex.Utility;

namespace CalraBex.SQLBrowser
{
    /// <summary>
    /// メインフォームクラス
    /// </summary>
    public class FormMain : FormBase
    {
        /// <summary>
        /// 接続無し構成名
        /// </summary>
        private readonly string NotConnectionName = "スタート ページ";

        #region フィールド

        /// <summary>
        /// Db処理中フォーム
        /// </summary>
        private List<Form> _dbProcessingFormList = new List<Form>();
        
        /// <summary>
        /// DbProviderFactoryプロパティ(データベース接続情報)の保管配列
        /// </summary>
        private List<DbProviderFactory> _providerFactoryList = new List<DbProviderFactory>();
        
        /// <summary>
        /// DbConnectionプロパティ(データベース接続情報)の保管配列
        /// </summary>
        private List<DbConnection> _connectionList = new List<DbConnection>();

        /// <summary>
        /// トランザクション情報の保管配列
        /// </summary>
        private List<DbTransaction> _transactionList = new List<DbTransaction>();
        
        /// <summary>
        /// 画面構成名の保管配列
        /// </summary>
        private List<string> _connectionNameList = new List<string>();

        /// <summary>
        /// パラメータマーカーの保管配列
        /// </summary>
        private List<ParameterMaker> _parameterMakerList = new List<ParameterMaker>();

        /// <summary>
        /// [ウィンドウ]メニューの保管用リスト
        /// </summary>
        private List<ToolStripItem> _tsiWindowList = new List<ToolStripItem>();

        /// <summary>
        /// [最近使ったファイル]メニューの保管用リスト
        /// </summary>
        private List<ToolStripItem> _tsiFileHistoryList = new List<ToolStripItem>();

        /// <summary>
        /// 接続情報
        /// </summary>
        private DataSetConnection _dtConnection = new DataSetConnection();

        /// <summary>
        /// クエリー実行履歴ファイルのパス情報
        /// </summary>
        private string _queryHistoryFilePath = string.Empty;

        /// <summary>
        /// マッピング定義ファイルのパス情報
        /// </summary>
        private string _mappingFilePath = string.Empty;

        /// <summary>
        /// キーワード定義ファイルのパス情報
        /// </summary>
        private string _keywordFilePath = string.Empty;

        /// <summary>
        /// 一時ファイル管理クラスのオブジェクト
        /// </summary>
        private CacheFileManager _cacheFileManager = new CacheFileManager();

        /// <summary>
        /// 検索方向(true:次を検索/false:前を検索)
        /// </summary>
        private bool _findNext = true;

        /// <summary>
        /// 検索文字列
        /// </summary>
        private string _findText = string.Empty;

        /// <summary>
        /// 大文字小文字の区別のフラグ
        /// </summary>
        private bool _findMatchCase;

        /// <summary>
        /// 置換文字列
        /// </summary>
        private string _replaceText = string.Empty;

        /// <summary>
        /// スキーマーにおけるテーブル、カラムのマッピング定義
        /// </summary>
        private Dictionary<string, string> _schemaColumnMappings = new Dictionary<string,string>();

        /// <summary>
        /// SQLキーワードの定義
        /// </summary>
        private List<string> _sqlKeywords = new List<string>();

        /// <summary>
        /// SQLルールのオブジェクト
        /// </summary>
        private SqlRule _sqlRule = new SqlRule();

        /// <summary>
        /// 起動時ファイル名一覧
        /// </summary>
        private List<string> _startupFileNames = new List<string>();

        /// <summary>
        /// ウィンドウの状態
        /// </summary>
        private FormWindowState _previousWindowState;

        /// <summary>
        /// 接続数
        /// </summary>
        private int _connectionCount;

        /// <summary>
        /// フォームのクローズ処理中フラグ
        /// </summary>
        private bool _formClosing;

        #endregion

        #region プロパティ

        /// <summary>
        /// Db処理中フォームのリスト
        /// </summary>
        public List<Form> DbProcessingFormList
        {
            get { return _dbProcessingFormList; }
            // Replacing the list swaps the object that ConfirmClosing counts, so forms still held
            // in the old list no longer block closing the main window.
            set { _dbProcessingFormList = value; }
        }

        /// <summary>
        /// 一時ファイル管理クラスのオブジェクト
        /// </summary>
        public CacheFileManager CacheFileManager
        {
            // After the constructor has run SetFilePath, FilePath ends with a directory separator
            // and the folder exists, so callers can append a bare file name to it.
            get { return _cacheFileManager; }
        }

        /// <summary>
        /// クエリー実行履歴ファイルのパス情報
        /// </summary>
        public string QueryHistoryFilePath
        {
            // The value ends with a directory separator and names a folder that SetFilePath
            // created if it was missing. OutputQueryHistory appends file names straight onto it.
            get { return _queryHistoryFilePath; }
        }

        /// <summary>
        /// ウィンドウの状態
        /// </summary>
        public FormWindowState PreviousWindowState
        {
            // Holds the last Normal or Maximized state seen by FormMain_SizeChanged. It is never
            // Minimized, because that handler returns early. Before the first size change it is
            // the enum default, Normal.
            get { return _previousWindowState; }
        }

        /// <summary>
        /// コネクション情報を読み込む
        /// </summary>
        public void LoadConnectionConfigFile()
        {
            // ShowFormConnection calls this method as well as the constructor. Each time the
            // connection dialog opens, the table is therefore refilled from the file, and
            // in-memory changes that were never saved are lost.
            try
            {
                // The list is cleared before reading. A read or decrypt failure therefore leaves
                // it empty or partly filled, and the error is shown.
                this.DataSetConnection.Connection.Clear();

                // The folder and file name are joined by plain concatenation; no separator is
                // inserted here.
                string path = AppBase.GetUserConfigPath() + AppBase.ConnectionConfigFileName;
                // A missing file is not an error: the table stays empty and no message is shown.
                if (File.Exists(path))
                {
                    // Rows are decrypted in a separate data set and only then copied. The shared
                    // table therefore holds plain connection strings in memory.
                    DataSetConnection ds = new DataSetConnection();
                    // Reading the file requires it to match the schema of the typed data set.
                    ds.Connection.ReadXml(path);
                    // All rows are decrypted in the temporary table before any is copied. If one
                    // row fails, the catch runs before the second loop, and the shared table stays
                    // empty.
                    foreach (DataSetConnection.ConnectionRow row in ds.Connection)
                    {
                        row.ConnectionString = Crypto.DecryptString(row.ConnectionString, "YOUR_CONNECTION_CONFIG_KEY");
                    }
                    foreach (DataSetConnection.ConnectionRow row in ds.Connection)
                    {
                        // ItemArray copies values by column position, so both typed tables must
                        // share column order. New rows are added because a DataRow cannot belong
                        // to two tables at once.
                        this.DataSetConnection.Connection.Rows.Add(row.ItemArray);
                    }
                }
            }
            catch (Exception ex)
            {
                // The dialog is owned by this form, which is why the constructor sets
                // AppBase.FormMain and loads this file only after InitializeComponent.
                MessageBox.Show(this, Messages.E000005Format(ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// コネクション情報を保存する
        /// </summary>
        public void SaveConnectionConfigFile()
        {
            try
            {
                // Uses the same path expression as LoadConnectionConfigFile, so a save followed by
                // a load round-trips through one file.
                string path = AppBase.GetUserConfigPath() + AppBase.ConnectionConfigFileName;
                // Rows are copied before encryption so that the in-memory table keeps plain
                // connection strings. Only the copy written to disk is encrypted.
                DataSetConnection ds = new DataSetConnection();
                foreach (DataSetConnection.ConnectionRow row in this.DataSetConnection.Connection)
                {
                    // Each ItemArray produces an independent row in the copy, so changing
                    // ConnectionString in the next loop leaves the rows that the dialogs display
                    // untouched.
                    ds.Connection.Rows.Add(row.ItemArray);
                }
                foreach (DataSetConnection.ConnectionRow row in ds.Connection)
                {
                    row.ConnectionString = Crypto.EncryptString(row.ConnectionString, "YOUR_CONNECTION_CONFIG_KEY");
                }
                // Any write failure is swallowed, so settings can silently fail to persist.
                Directory.CreateDirectory(AppBase.GetUserConfigPath());
                // WriteXml on the single table matches the ReadXml call on the same table when
                // loading. An existing file is overwritten in full.
                ds.Connection.WriteXml(path);
            }
            catch
            {
            }
        }

        /// <summary>
        /// コネクションのデータセット
        /// </summary>
        public DataSetConnection DataSetConnection
        {
            // The same instance lives for the whole life of the form. Loading clears and refills
            // it in place, so anyone holding the reference sees the reloaded rows.
            get { return _dtConnection; }
        }

        /// <summary>
        /// MDIフォームのステータス表示バーの進捗ステータスのコントロール取得
        /// </summary>
        public ToolStripProgressBar StatusProgressBar
        {
            // These getters hand out the designer's own controls, so code in child windows changes
            // the real status bar, menus and buttons rather than copies.
            get { return this.pgbStatus; }
        }

        /// <summary>
        /// MDIフォームのステータス表示バーのラベルのコントロール取得
        /// </summary>
        public ToolStripLabel StatusLabel
        {
            get { return this.lblStatus; }
        }

        /// <summary>
        /// MDIフォームの独自メニューのコントロール取得
        /// </summary>
        public MenuStrip MainMenuStripCustom
        {
            get { return this.mspMenu; }
        }

        /// <summary>
        /// [ファイル]メニューの[クエリーを保存]メニューのコントロール取得
        /// </summary>
        public ToolStripMenuItem ToolStripMenuItemSave
        {
            // SetEnabledMenuToolBar never enables this item; it only disables it when no child is
            // active. Enabling it is therefore left to whoever uses this getter.
            get { return this.tsmiMenuSave; }
        }

        /// <summary>
        /// [ファイル]メニューの[名前を付けてクエリーを保存]メニューのコントロール取得
        /// </summary>
        public ToolStripMenuItem ToolStripMenuItemSaveAs
        {
            get { return this.tsmiMenuSaveAs; }
        }

        /// <summary>
        /// [ファイル]メニューの[すべてのクエリーを保存]メニューのコントロール取得
        /// </summary>
        public ToolStripMenuItem ToolStripMenuItemSaveAll
        {
            get { return this.tsmiMenuSaveAll; }
        }

        /// <summary>
        /// [ファイル]メニューの[エンコードの種類]メニューのコントロール取得
        /// </summary>
        public ToolStripMenuItem ToolStripMenuItemEncoding
        {
            // Nothing in this form changes the state of the encoding menu after design time. Its
            // clicks all go through ReOpenFile.
            get { return this.tsmiMenuEncoding; }
        }

        /// <summary>
        /// [ファイル]メニューの[自動判別で読み込み直す]メニューのコントロール取得
        /// </summary>
        public ToolStripMenuItem ToolStripMenuItemEncodingAuto
        {
            get { return this.tsmiMenuEncodingAuto; }
        }

        /// <summary>
        /// [ファイル]メニューの[Shift-JIS]メニューのコントロール取得
        /// </summary>
        public ToolStripMenuItem ToolStripMenuItemEncodingShiftJis
        {
            get { return this.tsmiMenuEncodingShiftJis; }
        }

        /// <summary>
        /// [ファイル]メニューの[EUC-JP]メニューのコントロール取得
        /// </summary>
        public ToolStripMenuItem ToolStripMenuItemEncodingEucJp
        {
            get { return this.tsmiMenuEncodingEucJp; }
        }

        /// <summary>
        /// [ファイル]メニューの[ISO-2022-JP(JIS)]メニューのコントロール取得
        /// </summary>
        public ToolStripMenuItem ToolStripMenuItemEncodingJis
        {
            get { return this.tsmiMenuEncodingJis; }
        }

        /// <summary>
        /// [ファイル]メニューの[UTF-8]メニューのコントロール取得
        /// </summary>
        public ToolStripMenuItem ToolStripMenuItemEncodingUtf8
        {
            get { return this.tsmiMenuEncodingUtf8; }
        }

        /// <summary>
        /// [ファイル]メニューの[UTF-16]メニューのコントロール取得
        /// </summary>
        public ToolStripMenuItem ToolStripMenuItemEncodingUtf16
        {
            get { return this.tsmiMenuEncodingUtf16; }
        }

        /// <summary>
        /// [ファイル]メニューの[UTF-16BigEndian]メニューのコントロール取得
        /// </summary>
        public ToolStripMenuItem ToolStripMenuItemEncodingUtf16BigEndian
        {
            get { return this.tsmiMenuEncodingUtf16BigEndian; }
        }

        /// <summary>
        /// [ファイル]メニューの[印刷]メニューのコントロール取得
        /// </summary>
        public ToolStripMenuItem ToolStripMenuItemPrint
        {
            // SetEnabledMenuToolBar disables printing when no child is active but never sets it
            // back to true, so enabling it depends on code that holds this getter.
            get { return this.tsmiMenuPrint; }
        }

        /// <summary>
        /// [編集]メニューの[検索]メニューのコントロール取得
        /// </summary>
        public ToolStripMenuItem ToolStripMenuItemFind
        {
            // The find, find-next, find-previous, replace and convert items follow the same
            // pattern as print: they are disabled with no active child and are enabled only from
            // outside this form.
            get { return this.tsmiMenuFind; }
        }

        /// <summary>
        /// [編集]メニューの[次を検索]メニューのコントロール取得
        /// </summary>
        public ToolStripMenuItem ToolStripMenuItemFindNext
        {
            get { return this.tsmiMenuFindNext; }
        }

        /// <summary>
        /// [編集]メニューの[前を検索]メニューのコントロール取得
        /// </summary>
        public ToolStripMenuItem ToolStripMenuItemFindPrevious
        {
            get { return this.tsmiMenuFindPrevious; }
        }

        /// <summary>
        /// [編集]メニューの[置換]メニューのコントロール取得
        /// </summary>
        public ToolStripMenuItem ToolStripMenuItemReplace
        {
            get { return this.tsmiMenuReplace; }
        }

        /// <summary>
        /// [編集]メニューの[変換]メニューのコントロール取得
        /// </summary>
        public ToolStripMenuItem ToolStripMenuItemConvert
        {
            get { return this.tsmiMenuConvert; }
        }

        /// <summary>
        /// [標準]ツールバーの[クエリーを保存]ツールバーのコントロール取得
        /// </summary>
        public ToolStripButton ToolStripButtonSave
        {
            // SetEnabledMenuToolBar copies tsmiMenuSave.Enabled onto this button, which overwrites
            // any state set through this getter.
            get { return this.tsbToolBarSave; }
        }

        /// <summary>
        /// [標準]ツールバーの[すべてのクエリーを保存]ツールバーのコントロール取得
        /// </summary>
        public ToolStripButton ToolStripButtonSaveAll
        {
            // SetEnabledMenuToolBar copies tsmiMenuSaveAll.Enabled onto this button, so the menu
            // item's state decides the button after that call.
            get { return this.tsbToolBarSaveAll; }
        }

        /// <summary>
        /// スキーマーのテーブル、カラムに関するマッピング定義
        /// </summary>
        public Dictionary<string, string> SchemaColumnMappings
        {
            // LoadMappingFile fills this once in the constructor. Keys are unique because
            // Dictionary.Add throws on a second equal key.
            get { return _schemaColumnMappings; }
        }

        /// <summary>
        /// SQLキーワードの定義
        /// </summary>
        public List<string> SqlKeywords
        {
            // LoadKeywordFile fills this once, in document order. Duplicates are kept, since
            // List.Add does no checking.
            get { return _sqlKeywords; }
        }

        /// <summary>
        /// SQLルールのオブジェクト
        /// </summary>
        public SqlRule SqlRule
        {
            // Created together with the form and never replaced here, so holders of the reference
            // always share this one instance.
            get { return _sqlRule; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コネクション名を取得する
        /// </summary>
        /// <param name="connectionIndex">コネクションのインデックス</param>
        /// <returns></returns>
        public string GetConnectionName(int connectionIndex)
        {
            // An index past the end returns null instead of throwing. A negative index still
            // throws.
            if (_connectionNameList.Count <= connectionIndex)
            {
                return null;
            }
            // A start-page window's index can point at NotConnectionName here, even though the
            // provider, connection and marker lists have no slot at that index.
            return (string)_connectionNameList[connectionIndex];
        }

        /// <summary>
        /// コネクションを取得する
        /// </summary>
        /// <param name="connectionIndex">コネクションのインデックス</param>
        /// <returns></returns>
        public DbConnection GetConnection(int connectionIndex)
        {
            // DisConnection and ConfirmClosing set slots to null without removing them. A null
            // result can therefore mean either past the end or already disconnected.
            if (_connectionList.Count <= connectionIndex)
            {
                return null;
            }
            return (DbConnection)_connectionList[connectionIndex];
        }

        /// <summary>
        /// トランザクションを取得する
        /// </summary>
        /// <param name="connectionIndex">コネクションのインデックス</param>
        /// <returns></returns>
        public DbTransaction GetTransaction(int connectionIndex)
        {
            // A slot is appended as null by Connection, filled by TransactionBegin, and set back
            // to null after commit, rollback or disconnect. Null therefore means no open
            // transaction.
            if (_transactionList.Count <= connectionIndex)
            {
                return null;
            }
            return (DbTransaction)_transactionList[connectionIndex];
        }

        /// <summary>
        ///  プロバイダを取得する
        /// </summary>
        /// <param name="connectionIndex">コネクションのインデックス</param>
        /// <returns></returns>
        public DbProviderFactory GetProviderFactory(int connectionIndex)
        {
            // DisConnection and ConfirmClosing clear this slot, so null is returned for a
            // disconnected index as well as for one past the end.
            if (_providerFactoryList.Count <= connectionIndex)
            {
                return null;
            }
            return (DbProviderFactory)_providerFactoryList[connectionIndex];
        }

        /// <summary>
        /// パラメータマーカーを取得する
        /// </summary>
        /// <param name="connectionIndex">コネクションのインデックス</param>
        /// <returns></returns>
        public ParameterMaker GetParameterMaker(int connectionIndex)
        {
            // An index past the end returns UnKnown rather than a default marker.
            if (_parameterMakerList.Count <= connectionIndex)
            {
                return ParameterMaker.Auto;
            }
            // Unlike the connection, transaction and provider slots, marker slots are never
            // cleared on disconnect, so the stored marker stays readable afterwards.
            return (ParameterMaker)_parameterMakerList[connectionIndex];
        }

        /// <summary>
        /// フォームを作成する
        /// </summary>
        /// <param name="t">フォーム</param>
        /// <param name="connectionIndex">コネクションのインデックス</param>
        /// <returns>フォーム</returns>
        public FormMdiChildBase ShowFormChild(Type t, int connectionIndex)
        {
            // The child type must have a constructor that takes an int connection index.
            FormMdiChildBase frm = (FormMdiChildBase)Activator.CreateInstance(t, connectionIndex);
            // Setting MdiParent before Show makes the form an MDI child. It then appears in
            // MdiChildren, which SetMenuWindowList, DisConnection and ShowFormConnection iterate.
            frm.MdiParent = this;
            // The name list must already contain connectionIndex. Otherwise the indexer throws.
            frm.Text = (string)_connectionNameList[connectionIndex];
            // Maximizing before Show means the child never appears at its designer size first.
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
            // DoEvents lets the maximized child finish painting before the caller continues with
            // it.
            Application.DoEvents();
            return frm;
        }

        /// <summary>
        /// 処理対象からコネクションを絞り込んで切断する
        /// </summary>
        /// <param name="frm"></param>
        public void DisConnection(FormMdiChildBase frm)
        {
            // Disconnects by index, so every child holding the same index is disposed, including
            // frm itself. The menus are refreshed afterwards.
            DisConnection(frm.ConnectionIndex);
        }

        /// <summary>
        /// トランザクションを開始する
        /// </summary>
        /// <param name="frm">対象フォーム</param>
        /// <returns>true:正常終了/false:異常終了</returns>
        public bool TransactionBegin(FormMdiChildBase frm)
        {
            try
            {
                // The new transaction replaces the slot for this connection. That slot must exist,
                // which is true only for a real connection.
                DbTransaction tran = _connectionList[frm.ConnectionIndex].BeginTransaction();
                // Only this method writes a non-null transaction. The menu states below then
                // disable Begin until Commit or Rollback clears the slot again.
                _transactionList[frm.ConnectionIndex] = tran;
            }
            catch (Exception ex)
            {
                // On failure, neither the slot nor the menu and toolbar states are touched, and
                // false tells the caller nothing changed.
                MessageBox.Show(AppBase.FormMain, Messages.E000003Format(ex.Message)
                    , Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The buttons copy the menu state so that the menu and the toolbar always agree.
            this.tsmiMenuTransactionBegin.Enabled = false;
            // These states belong to the main window as a whole, not to frm. Activating another
            // child does not switch them back here.
            this.tsmiMenuTransactionCommit.Enabled = true;
            this.tsmiMenuTransactionRollback.Enabled = true;
            this.tsbToolBarTransactionBegin.Enabled = this.tsmiMenuTransactionBegin.Enabled;
            this.tsbToolBarTransactionCommit.Enabled = this.tsmiMenuTransactionCommit.Enabled;
            this.tsbToolBarTransactionRollback.Enabled = this.tsmiMenuTransactionRollback.Enabled;
            return true;
        }

        /// <summary>
        /// トランザクションをコミットする
        /// </summary>
        /// <param name="frm">対象フォーム</param>
        /// <returns>true:正常終了/false:異常終了</returns>
        public bool TransactionCommit(FormMdiChildBase frm)
        {
            try
            {
                // A null slot means no open transaction. In that case only the button states are
                // reset.
                if (_transactionList[frm.ConnectionIndex] != null)
                {
                    // If Commit throws, the code jumps to the catch before Dispose and the null
                    // assignment, so the transaction stays in its slot and the buttons stay in the
                    // open-transaction state.
                    _transactionList[frm.ConnectionIndex].Commit();
                    // The slot is disposed and then cleared, so later Commit or Rollback calls see
                    // no transaction.
                    _transactionList[frm.ConnectionIndex].Dispose();
                    _transactionList[frm.ConnectionIndex] = null;

                    if (frm is FormDataBase)
                    {
                        // Only data windows are told about the commit. Other FormMdiChildBase
                        // types just see the slot cleared.
                        FormDataBase formDb = (FormDataBase)frm;
                        // The child is told about the commit only after the database commit
                        // succeeds.
                        formDb.EditCommited();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(AppBase.FormMain, Messages.E000004Format(ex.Message)
                    , Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // This is also reached when the slot was already null, so Commit with no open
            // transaction still puts the buttons into the no-transaction state and returns true.
            this.tsmiMenuTransactionBegin.Enabled = true;
            this.tsmiMenuTransactionCommit.Enabled = false;
            this.tsmiMenuTransactionRollback.Enabled = false;
            this.tsbToolBarTransactionBegin.Enabled = this.tsmiMenuTransactionBegin.Enabled;
            this.tsbToolBarTransactionCommit.Enabled = this.tsmiMenuTransactionCommit.Enabled;
            this.tsbToolBarTransactionRollback.Enabled = this.tsmiMenuTransactionRollback.Enabled;
            return true;
        }

        /// <summary>
        /// トランザクションをロールバックする
        /// </summary>
        /// <param name="frm">対象フォーム</param>
        /// <returns>true:正常終了/false:異常終了</returns>
        public bool TransactionRollback(FormMdiChildBase frm)
        {
            try
            {
                if (_transactionList[frm.ConnectionIndex] != null)
                {
                    // As with commit, a throwing Rollback skips the Dispose and the null
                    // assignment, so the transaction stays available for another attempt.
                    _transactionList[frm.ConnectionIndex].Rollback();
                    _transactionList[frm.ConnectionIndex].Dispose();
                    _transactionList[frm.ConnectionIndex] = null;

                    if (frm is FormDataBase)
                    {
                        FormDataBase formDb = (FormDataBase)frm;
                        // The data window is notified only after the database rollback has
                        // succeeded.
                        formDb.EditRollbacked();
                    }
                }
            }
            catch (Exception ex)
            {
                // A rollback failure reuses the commit failure message, so both errors look alike
                // to the user.
                MessageBox.Show(AppBase.FormMain, Messages.E000004Format(ex.Message)
                    , Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Reached also when there was nothing to roll back, which resets the buttons and
            // returns true.
            this.tsmiMenuTransactionBegin.Enabled = true;
            this.tsmiMenuTransactionCommit.Enabled = false;
            this.tsmiMenuTransactionRollback.Enabled = false;
            this.tsbToolBarTransactionBegin.Enabled = this.tsmiMenuTransactionBegin.Enabled;
            this.tsbToolBarTransactionCommit.Enabled = this.tsmiMenuTransactionCommit.Enabled;
            this.tsbToolBarTransactionRollback.Enabled = this.tsmiMenuTransactionRollback.Enabled;
            return true;
        }

        /// <summary>
        /// 閉じる際の確認を行う
        /// </summary>
        /// <param name="e">フォームのクローズのイベント</param>
        public void ConfirmClosing(FormClosingEventArgs e)
        {
            // Another handler may already have cancelled the close; in that case nothing is
            // touched.
            if (e.Cancel)
            {
                return;
            }

            // While any child is still running a database operation, closing is refused.
            if (DbProcessingFormList.Count > 0)
            {
                // The message has no owner and the close is cancelled before any connection is
                // touched, so database work in progress keeps its connection.
                MessageBox.Show(Messages.W000002, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }

            this._formClosing = true;
            // An exception on one connection ends the loop early, but e.Cancel stays false, so the
            // window still closes.
            try
            {
                // Only indices below _connectionCount exist in these lists. Start-page entries
                // have no slot.
                for (int i = 0; i < this._connectionCount; i++)
                {
                    // Slots already cleared by DisConnection are skipped, because their connection
                    // was disposed there.
                    if (this._connectionList[i] != null)
                    {
                        // Connections are closed without rolling back open transactions first.
                        this._connectionList[i].Close();
                        this._connectionList[i].Dispose();
                        this._connectionList[i] = null;
                    }
                    // Only provider and connection slots are cleared. Names, markers and
                    // transaction slots stay as they were while the form closes.
                    this._providerFactoryList[i] = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// クエリー実行履歴ファイルの保存
        /// </summary>
        /// <param name="commandText">実行したクエリー情報</param>
        public void OutputQueryHistory(string commandText)
        {
            // The history folder is expected to end with a directory separator, because the file
            // name is appended directly. SetFilePath guarantees that separator.
            DirectoryInfo di = new DirectoryInfo(this.QueryHistoryFilePath);
            // Only files matching *.log are counted and considered for deletion. Other files in
            // the folder never affect the limit.
            FileInfo[] fis = di.GetFiles("*.log");
            // path stays empty while the count is under the limit, which skips the delete below.
            string path = string.Empty;
            // dt starts at the current time, but the empty-path test lets the first file seed the
            // search anyway.
            DateTime dt = DateTime.Now;
            // At or above the limit, only the single file with the oldest creation time is
            // deleted. So the count stays at the limit only when it was exactly at it before this
            // call.
            if(fis.Length >= Settings.Default.QueryHistoryFileMaxCount)
            {
                // Example: files created at 10:00, 09:00 and 11:00 with a limit of 3. The first
                // seeds 10:00; 09:00 is not later, so it replaces the seed; 11:00 is later and is
                // skipped. The 09:00 file is deleted.
                foreach(FileInfo fi in fis)
                {
                    // The first file seeds the search, and later files with an equal or older
                    // creation time replace it. As a result, among equal times the last one listed
                    // wins.
                    if(path == string.Empty || dt >= fi.CreationTime)
                    {
                        path = fi.FullName;
                        dt = fi.CreationTime;
                    }
                }
            }
            if(path != string.Empty)
            {
                // The delete happens before the new file is written, so with the count at the
                // limit the folder never holds more than the limit at once.
                File.Delete(path);
            }
            // The name is the current time down to six fractional-second digits. Sorting by name
            // therefore follows the order of execution. Example: 14 digits of date and time plus 6
            // digits, then ".log".
            string fileName = DateTime.Now.ToString("yyyyMMddHHmmssffffff") + AppBase.QueryHistoryFileExtention;
            // File.WriteAllText writes UTF-8 without a byte order mark and replaces any file of
            // the same name.
            File.WriteAllText(this.QueryHistoryFilePath + fileName, commandText);
        }

        /// <summary>
        /// [ファイル]メニューの[クエリーを新規作成]メニューのイベント
        /// </summary>
        /// <param name="e">ファイルのイベント情報</param>
        public override void PerformNewFile(FileEventArgs e)
        {
            // The override on FormBase forwards new-file requests to the active child; with no
            // child the request is dropped silently.
            if (this.ActiveMdiChild == null)
            {
                return ;
            }
            FormMdiChildBase frm = (FormMdiChildBase)this.ActiveMdiChild;
            frm.PerformNewFile(e);
        }

        /// <summary>
        /// ファイルの履歴を記録する
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public void AddFileHistory(string fileName)
        {
            // A settings entry that was never saved comes back null, so the collection is created
            // on first use.
            if (Settings.Default.FileHistory == null)
            {
                Settings.Default.FileHistory = new StringCollection();
            }
            // Removing an existing entry first makes a reopened file move to the top instead of
            // appearing twice.
            if (Settings.Default.FileHistory.Contains(fileName))
            {
                Settings.Default.FileHistory.Remove(fileName);
            }
            // The list keeps at most 8 paths, newest first. Example: with 8 entries, the last one
            // is dropped and the new path goes to index 0.
            if (Settings.Default.FileHistory.Count >= AppBase.FileHistoryMaxCount)
            {
                Settings.Default.FileHistory.RemoveAt(Settings.Default.FileHistory.Count - 1);
            }
            // Inserting at 0 keeps the newest path first. The change lives in Settings.Default and
            // reaches disk when SaveSettings calls Save.
            Settings.Default.FileHistory.Insert(0, fileName);
        }

        /// <summary>
        /// 接続情報のフォームを作成する
        /// </summary>
        public void ShowFormConnection()
        {
            // 初期値を設定
            DataSetFactoryClass.FactoryClassRow row = null; // プロバイダーのクラス情報
            // The dialog variables are declared outside both loops so the finally block can
            // dispose the last instance of each.
            FormConnectionDialog frmConnectionDialog = null; // プロバイダー一覧
            FormConnectionPropertyDialog frmConnectionPropertyDialog = null; // 情報編集
            FormConnectionDataSourceDialog frmConnectionDataSourceDialog = null; // 参照
            int index = 0; // 一覧の選択行
            string provider = string.Empty; // プロバイダーの名称
            string connectionString = string.Empty; // コネクションの文字列
            string connectionName = string.Empty; // コネクションの名称
            // Auto stays in use when the connection table has no row to read a marker from.
            ParameterMaker parameterMaker = ParameterMaker.Auto;
            // Passed to each new list dialog; it becomes true after the first accepted add or
            // edit.
            bool reopened = false; // 追加・編集の後に開き直すフラグ

            try
            {
                // 前回保存内容を読み込み
                this.LoadConnectionConfigFile();
                // The provider list dialog repeats as long as it is closed with Retry. That result
                // is how edits return the user to the list.
                do
                {
                    // プロバイダー一覧を表示
                    frmConnectionDialog = new FormConnectionDialog(reopened);
                    // The list selection is carried across repetitions, so the user returns to the
                    // same row.
                    frmConnectionDialog.SelectedRowIndex = index;
                    // Passing this as owner keeps the list dialog modal over the main window.
                    frmConnectionDialog.ShowDialog(this);

                    //プロバイダーの情報を退避
                    index = frmConnectionDialog.SelectedRowIndex;
                    // The selected row is read through DefaultView, so the index follows the
                    // view's sort order, not the table's row order.
                    if (this.DataSetConnection.Connection.Count > 0)
                    {
                        // The row is read even after Cancel, so provider, string, name and marker
                        // always reflect the row that was selected when the list closed.
                        DataSetConnection.ConnectionRow current
                            = (DataSetConnection.ConnectionRow)this.DataSetConnection.Connection.DefaultView[index].Row;
                        provider = current.ProviderName;
                        connectionString = current.ConnectionString;
                        connectionName = current.ConnectionName;
                        // The parameter marker is stored as an enum name string. It must parse
                        // back to a ParameterMaker value.
                        parameterMaker = (ParameterMaker)Enum.Parse
                            (typeof(ParameterMaker), current.ParameterMaker);
                    }

                    // A cancelled list skips the provider lookup, so row keeps its value from the
                    // previous pass, or null on the first pass.
                    if (frmConnectionDialog.DialogResult != DialogResult.Cancel)
                    {
                        // プロバイダーの集合を取得
                        DataSetFactoryClass.FactoryClassDataTable dt = AppBase.GetDbProviderFactoryClasses();
                        // With no installed providers at all, the dialog is forced to Cancel and
                        // the loop ends.
                        if (dt.Count <= 0)
                        {
                            // プロバイダーが存在しない場合はエラータイトルを表示して処理を中断する
                            MessageBox.Show(Messages.E000002
                                , Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Forcing Cancel both ends the outer loop and keeps the later OK check
                            // from opening a data window.
                            frmConnectionDialog.DialogResult = DialogResult.Cancel;
                            break;
                        }

                        // プロバイダーを設定
                        row = null;
                        foreach (DataSetFactoryClass.FactoryClassRow item in dt)
                        {
                            // The saved provider is matched by exact, case-sensitive comparison
                            // with each invariant name, and the first match wins.
                            if (provider == item.Invariant)
                            {
                                row = item;
                                break;
                            }
                        }
                        // 規定のプロバイダー情報を設定
                        if (row == null)
                        {
                            // Without a match the first installed provider is used. Example: on an
                            // empty table, provider is still empty, nothing matches, and dt[0]
                            // becomes the default for a new entry.
                            row = dt[0];
                        }
                    }

                    // 新規又は修正の場合は、プロバイダー情報を表示
                    if (frmConnectionDialog.DialogResultDetail == DialogResultDetail.ShowFormConnectionPropertyAdd
                        || frmConnectionDialog.DialogResultDetail == DialogResultDetail.ShowFormConnectionPropertyEdit)
                    {
                        // The property dialog repeats while it returns Retry. This is how the
                        // Refer dialog feeds a new data source back into it.
                        do
                        {
                            // プロバイダー情報を生成
                            frmConnectionPropertyDialog = new FormConnectionPropertyDialog
                                (frmConnectionDialog.DialogResultDetail);
                            // The property dialog starts from the provider row chosen above, or
                            // from the one the Refer dialog returned on the previous pass.
                            frmConnectionPropertyDialog.DataSource = row;
                            // パラメーターマーカーをプロバイダー情報から初期化
                            frmConnectionPropertyDialog.ParameterMaker = parameterMaker;
                            // Only the edit case pre-fills the name and connection string. A new
                            // entry starts blank apart from the provider and the marker.
                            if (frmConnectionDialog.DialogResultDetail == DialogResultDetail.ShowFormConnectionPropertyEdit)
                            {
                                // プロバイダー名称をコネクション情報から初期化
                                frmConnectionPropertyDialog.ConnectionName = connectionName;
                                // コネクション文字列をコネクション情報から初期化
                                frmConnectionPropertyDialog.ConnectionString = connectionString;
                            }
                            // プロバイダー情報を表示
                            frmConnectionPropertyDialog.ShowDialog();
                            // Any result but Cancel, Retry included, copies the dialog values
                            // back. On a Retry pass in edit mode, the typed name and string are
                            // shown again; in add mode they are not prefilled.
                            if (frmConnectionPropertyDialog.DialogResult != DialogResult.Cancel)
                            {
                                // プロバイダーを接続情報にセット
                                row = frmConnectionPropertyDialog.DataSource;
                                connectionName = frmConnectionPropertyDialog.ConnectionName;
                                connectionString = frmConnectionPropertyDialog.ConnectionString;
                                parameterMaker = frmConnectionPropertyDialog.ParameterMaker;
                            }

                            // 参照フォームの表示を判断
                            if (frmConnectionPropertyDialog.DialogResultDetail == DialogResultDetail.ShowFormConnectionDataSource)
                            {
                                // 参照フォームのクラスを生成
                                frmConnectionDataSourceDialog = new FormConnectionDataSourceDialog();
                                // The Refer dialog gets the current provider row so it can offer
                                // data sources for that provider.
                                frmConnectionDataSourceDialog.DataSource = row;
                                // 参照フォームを表示
                                frmConnectionDataSourceDialog.ShowDialog();
                                // Only OK adopts the chosen data source; any other result keeps
                                // row and connectionString as they were.
                                if (frmConnectionDataSourceDialog.DialogResult == DialogResult.OK)
                                {
                                    // 参照で取得したコネクションを接続情報にセット
                                    row = frmConnectionDataSourceDialog.DataSource;
                                    // A data source picked through Refer discards the typed
                                    // connection string.
                                    connectionString = string.Empty;
                                }
                            }
                        } while (frmConnectionPropertyDialog.DialogResult == DialogResult.Retry);

                        //接続情報フォームで実行が押下された場合
                        if (frmConnectionPropertyDialog.DialogResult == DialogResult.OK)
                        {
                            // After the first accepted edit, the list dialog reopens in its
                            // repeated-visit mode.
                            if (frmConnectionDialog.DialogResult != DialogResult.Cancel)
                            {
                                // Set only after the property dialog returned OK, so a list dialog
                                // that was merely re-shown keeps its first-visit mode.
                                reopened = true;
                            }

                            // 修正時は、一覧を更新
                            if (frmConnectionDialog.DialogResultDetail == DialogResultDetail.ShowFormConnectionPropertyEdit)
                            {
                                // index is still the view position read when the list closed, so
                                // the edit writes back to the row the user picked.
                                DataSetConnection.ConnectionRow current
                                    = (DataSetConnection.ConnectionRow)this.DataSetConnection.Connection.DefaultView[index].Row;
                                // The provider is stored by invariant name and the marker as its
                                // enum name, which is the form that the Enum.Parse call above
                                // reads back.
                                current.ProviderName = row.Invariant;
                                current.ConnectionString = connectionString;
                                current.ConnectionName = connectionName;
                                current.ParameterMaker = parameterMaker.ToString();
                            }
                            // 新規時は、一覧に情報を追加
                            if (frmConnectionDialog.DialogResultDetail == DialogResultDetail.ShowFormConnectionPropertyAdd)
                            {
                                // The argument order is name, provider, string, marker. The new
                                // row is in memory only until SaveConnectionConfigFile runs on a
                                // final OK.
                                this.DataSetConnection.Connection.AddConnectionRow(connectionName,
                                    row.Invariant, connectionString, parameterMaker.ToString());
                                // A newly added row is selected when the list reappears. This is
                                // the table index and may differ from the view position.
                                index = this.DataSetConnection.Connection.Count - 1;
                            }
                        }
                    }

                } while (frmConnectionDialog.DialogResult == DialogResult.Retry);
                
                // OKキーで画面を閉じた場合のみ、画面を表示する
                if (frmConnectionDialog.DialogResult == DialogResult.OK)
                {
                    // Provider, string, name and marker come from the row that was selected when
                    // the list closed.
                    this.ShowFormDataBase(this._connectionCount, provider, connectionString, connectionName, parameterMaker);
                    // 最終的な接続情報を保存
                    this.SaveConnectionConfigFile();
                }

                // スタートページの接続一覧を更新する
                FormDataBase dataBaseForm;
                // Start pages are refreshed whatever the dialog result. If the list closed other
                // than with OK, changes stay in memory but are not written to the file, and the
                // next LoadConnectionConfigFile discards them.
                FormTabPageStartPage tabPageStartPage;
                // Every MDI child is cast to FormDataBase here, so any other child type would
                // throw.
                foreach (Form childForm in this.MdiChildren)
                {
                    dataBaseForm = (FormDataBase)childForm;
                    // Every tab of every data window is checked, because a start page can sit in
                    // any window.
                    foreach (TabPage tabPage in dataBaseForm.TabForm.TabPages)
                    {
                        // A start page is recognized by the type of the tab's first control; an
                        // empty tab is skipped by the count test.
                        if (tabPage.Controls.Count > 0 && tabPage.Controls[0] is FormTabPageStartPage)
                        {
                            tabPageStartPage = (FormTabPageStartPage)tabPage.Controls[0];
                            // SetConnectionList is called on each start page found, so all of them
                            // list the same connection table.
                            tabPageStartPage.SetConnectionList();
                        }
                    }
                }
            }
            finally
            {
                // フォームの破棄
                if (frmConnectionDialog != null)
                {
                    // Each dialog is disposed in the finally block even when an exception left the
                    // loops early.
                    frmConnectionDialog.Dispose();
                    frmConnectionDialog = null;
                }
                if (frmConnectionPropertyDialog != null)
                {
                    frmConnectionPropertyDialog.Dispose();
                    frmConnectionPropertyDialog = null;
                }
                if (frmConnectionDataSourceDialog != null)
                {
                    frmConnectionDataSourceDialog.Dispose();
                    frmConnectionDataSourceDialog = null;
                }
            }
        }

        /// <summary>
        /// MDIの子フォームを表示する
        /// </summary>
        /// <param name="providerName">プロバイダー名</param>
        /// <param name="connectionString">コネクション情報を表示する</param>
        /// <param name="connectionName">コネクション名</param>
        /// <param name="parameterMaker">パラメータマーカー</param>
        public void ShowFormDataBase(string providerName, string connectionString, string connectionName, ParameterMaker parameterMaker)
        {
            // _connectionCount is the position where Connection appends on success, so it becomes
            // the new window's index. The returned window is discarded.
            this.ShowFormDataBase(this._connectionCount, providerName, connectionString, connectionName, parameterMaker);
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// 子フォームのサイズを自動的に再設定する
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void mspDummy_SizeChanged(Object sender, EventArgs e)
        {
            // mspMenu is kept 60 pixels narrower than mspDummy and follows its resizes. mspDummy
            // is the form's MainMenuStrip.
            mspMenu.Size = new Size(mspDummy.Size.Width - 60, mspDummy.Size.Height);
        }

        /// <summary>
        /// [ファイル]メニューの[終了]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, where ConfirmClosing can still cancel the exit.
            this.Close();
        }

        /// <summary>
        /// [ファイル]メニューの[クエリーを新規作成]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuNew_Click(object sender, EventArgs e)
        {
            // Goes through PerformNewFile, which ignores the request when no child is active.
            this.PerformNewFile(FileEventArgs.Empty);
        }

        /// <summary>
        /// [ファイル]メニューの[クエリーを開く]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuOpen_Click(object sender, EventArgs e)
        {
            // Casting a null ActiveMdiChild succeeds, so the null check afterwards is enough; only
            // a non-null child of another type would make the cast throw.
            FormMdiChildBase frm = (FormMdiChildBase)this.ActiveMdiChild;
            if (frm == null)
            {
                return;
            }
            frm.PerformOpenFile(FileEventArgs.Empty);
        }

        /// <summary>
        /// [ファイル]メニューの[クエリーを保存]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuSave_Click(object sender, EventArgs e)
        {
            FormMdiChildBase frm = (FormMdiChildBase)this.ActiveMdiChild;
            if (frm == null)
            {
                return;
            }
            frm.PerformSaveFile(FileEventArgs.Empty);
        }

        /// <summary>
        /// [ファイル]メニューの[名前を付けてクエリーを保存]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuSaveAs_Click(object sender, EventArgs e)
        {
            FormMdiChildBase frm = (FormMdiChildBase)this.ActiveMdiChild;
            if (frm == null)
            {
                return;
            }
            frm.PerformSaveAsFile(FileEventArgs.Empty);
        }

        /// <summary>
        /// [ファイル]メニューの[すべてのクエリーを保存]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuSaveAll_Click(object sender, EventArgs e)
        {
            FormMdiChildBase frm = (FormMdiChildBase)this.ActiveMdiChild;
            if (frm == null)
            {
                return;
            }
            // Only the active child receives save-all; its PerformSaveAllFile decides which
            // documents that covers.
            frm.PerformSaveAllFile(FileEventArgs.Empty);
        }

        /// <summary>
        /// [ファイル]メニューの[自動判別で読み込み直す]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuEncodingAuto_Click(object sender, EventArgs e)
        {
            // A null encoding asks the child to detect the encoding itself.
            ReOpenFile(null);
        }

        /// <summary>
        /// [ファイル]メニューの[Shift_JIS]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuEncodingShiftJis_Click(object sender, EventArgs e)
        {
            // The encoding is looked up by name on each click; an unknown name makes
            // Encoding.GetEncoding throw.
            ReOpenFile(Encoding.GetEncoding("shift_jis"));
        }

        /// <summary>
        /// [ファイル]メニューの[EUC-JP]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuEncodingEucJp_Click(object sender, EventArgs e)
        {
            ReOpenFile(Encoding.GetEncoding("euc-jp"));
        }

        /// <summary>
        /// [ファイル]メニューの[ISO-2022-JP]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuEncodingJis_Click(object sender, EventArgs e)
        {
            ReOpenFile(Encoding.GetEncoding("iso-2022-jp"));
        }

        /// <summary>
        /// [ファイル]メニューの[UTF-8]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuEncodingUtf8_Click(object sender, EventArgs e)
        {
            // Built-in encodings need no lookup by name, so these handlers cannot fail on the
            // name.
            ReOpenFile(Encoding.UTF8);
        }

        /// <summary>
        /// [ファイル]メニューの[UTF-16]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuEncodingUtf16_Click(object sender, EventArgs e)
        {
            // Encoding.Unicode is little-endian UTF-16, which is why the big-endian item passes
            // BigEndianUnicode separately.
            ReOpenFile(Encoding.Unicode);
        }

        /// <summary>
        /// [ファイル]メニューの[UTF-16(BigEndian)]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuEncodingUtf16BigEndian_Click(object sender, EventArgs e)
        {
            ReOpenFile(Encoding.BigEndianUnicode);
        }

        /// <summary>
        /// [ファイル]メニューの[印刷]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuPrint_Click(object sender, EventArgs e)
        {
            // データベース画面のみ印刷を有効化する
            if (!(this.ActiveMdiChild is FormDataBase))
            {
                return;
            }
            FormDataBase frm = (FormDataBase)this.ActiveMdiChild;
            // Printing is delegated entirely to the data window; other child types are ignored
            // above.
            frm.Print();
        }

        /// <summary>
        /// [データベース]メニューの[データベースへの接続]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuConnection_Click(object sender, EventArgs e)
        {
            // The same dialog flow serves the menu item and the toolbar button, which shares this
            // handler.
            this.ShowFormConnection();
        }

        /// <summary>
        /// [データベース]メニューの[データベースから切断]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuDisConnection_Click(object sender, EventArgs e)
        {
            FormMdiChildBase frm = (FormMdiChildBase)this.ActiveMdiChild;
            if (frm == null)
            {
                return;
            }
            // For a start-page window the index is past every list except names, so the guards in
            // DisConnection skip the database steps and only the window is closed and the menus
            // refreshed.
            this.DisConnection(frm.ConnectionIndex);
        }

        /// <summary>
        /// [データベース]メニューの[データベースの情報]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuDataBaseInformation_Click(object sender, EventArgs e)
        {
            FormMdiChildBase frm = (FormMdiChildBase)this.ActiveMdiChild;
            if (frm == null)
            {
                return;
            }
            // データベース画面のみデータベースの情報ダイアログを表示する
            if (!(frm is FormDataBase))
            {
                return ;
            }
            // The dialog is created before the try and disposed after the catch, so it is released
            // whether the schema query succeeds or fails.
            FormDataBaseInformationDialog dlg = new FormDataBaseInformationDialog();
            FormDataBase frmDb = (FormDataBase)frm;
            try
            {
                // The first row of the DataSourceInformation schema supplies the product name and
                // version.
                DataTable tblServer = frmDb.Connection.GetSchema("DataSourceInformation");
                dlg.ProductName = tblServer.Rows[0]["DataSourceProductName"].ToString();
                dlg.Version = tblServer.Rows[0]["DataSourceProductVersion"].ToString();
                // The marker text comes from AppBase using both the live connection and the
                // window's stored marker.
                dlg.ParameterMaker = AppBase.GetParameterMakerString(frmDb.Connection, frmDb.ParameterMaker);
                // The dialog is shown only when all three values were read; a failure in any read
                // goes straight to the message box.
                dlg.ShowDialog();
            }
            catch (Exception ex)
            {
                // The error is shown with a fixed caption instead of the product name.
                MessageBox.Show(ex.Message, "データベースの情報"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            dlg.Dispose();
        }

        /// <summary>
        /// [データベース]メニューの[トランザクションの開始]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuTransactionBegin_Click(object sender, EventArgs e)
        {
            FormMdiChildBase frm = (FormMdiChildBase)this.ActiveMdiChild;
            if (frm == null)
            {
                return;
            }
            // The result is ignored; TransactionBegin already reports its own failures to the
            // user.
            this.TransactionBegin(frm);
        }

        /// <summary>
        /// [データベース]メニューの[トランザクションのコミット]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuTransactionCommit_Click(object sender, EventArgs e)
        {
            FormMdiChildBase frm = (FormMdiChildBase)this.ActiveMdiChild;
            if (frm == null)
            {
                return;
            }
            if (frm is FormDataBase)
            {
                // Non-data windows go straight to commit without registering anything.
                FormDataBase frmDb = (FormDataBase)frm;
                // Pending edits are registered before the commit. When registration fails, the
                // transaction stays open.
                if (!frmDb.Regist())
                {
                    return;
                }
            }
            // Reached only when registration succeeded or the window is not a data window.
            this.TransactionCommit(frm);
        }

        /// <summary>
        /// [データベース]メニューの[トランザクションのロールバック]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuTransactionRollback_Click(object sender, EventArgs e)
        {
            FormMdiChildBase frm = (FormMdiChildBase)this.ActiveMdiChild;
            if (frm == null)
            {
                return;
            }
            // Rollback has no registration step; pending edits are handled by EditRollbacked after
            // the database rollback.
            this.TransactionRollback(frm);
        }

        /// <summary>
        /// [データベース]メニューの[クエリーファイルの一括実行]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuQueryBatchExecute_Click(object sender, EventArgs e)
        {
            FormMdiChildBase frm = (FormMdiChildBase)this.ActiveMdiChild;
            if (frm == null)
            {
                return;
            }
            // データベース画面のみ一括実行画面を表示する
            if (!(frm is FormDataBase))
            {
                return;
            }
            FormDataBase frmDb = (FormDataBase)frm;
            // The batch tab opens in the active data window only; other child types return above.
            frmDb.ShowFormTabPageBatchExecute();
        }

        /// <summary>
        /// [ウィンドウ]メニューの[並べて表示]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuWindowLayoutArrangeIcons_Click(object sender, EventArgs e)
        {
            // this.LayoutMdi resolves to the private method of the same signature below, which
            // restores the active child to Normal before calling the base version.
            this.LayoutMdi(MdiLayout.ArrangeIcons);
        }

        /// <summary>
        /// [ウィンドウ]メニューの[左右に並べて表示]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuWindowLayoutTileVertical_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileVertical);
        }

        /// <summary>
        /// [ウィンドウ]メニューの[上下に並べて表示]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuWindowLayoutTileHorizontal_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }

        /// <summary>
        /// [ウィンドウ]メニューの[重ねて表示]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuWindowLayoutCascade_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.Cascade);
        }

        /// <summary>
        /// [ヘルプ]メニューの[ヘルプ]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuHelpMain_Click(object sender, EventArgs e)
        {
            // Process.Start hands the address to the shell, which opens it with the default
            // handler.
            System.Diagnostics.Process.Start("http://help.example/onlinehelp/");
        }

        /// <summary>
        /// [ヘルプ]メニューの[SQL Browser のバージョン情報]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuHelpVersion_Click(object sender, EventArgs e)
        {
            FormVersionDialog dlg = new FormVersionDialog();
            // Shown modally without an owner argument.
            dlg.ShowDialog();
        }

        /// <summary>
        /// [表示]メニューの[データベース エクスプローラ]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuDisplayDataBaseExplorer_Click(object sender, EventArgs e)
        {
            // データベース画面のみ表示する
            if (!(this.ActiveMdiChild is FormDataBase))
            {
                return;
            }
            FormDataBase frm = (FormDataBase)this.ActiveMdiChild;
            // The explorer, object list and query history views all open inside the active data
            // window, never in a new one.
            frm.ShowDataBaseExplorer();
        }

        /// <summary>
        /// [表示]メニューの[オブジェクト リスト]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuDisplayDataBaseList_Click(object sender, EventArgs e)
        {
            // データベース画面のみ表示する
            if (!(this.ActiveMdiChild is FormDataBase))
            {
                return;
            }
            FormDataBase frm = (FormDataBase)this.ActiveMdiChild;
            frm.ShowDataBaseList();
        }

        /// <summary>
        /// [表示]メニューの[クエリー実行履歴]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuDisplayDataBaseQueryHistory_Click(object sender, EventArgs e)
        {
            // データベース画面のみ表示する
            if (!(this.ActiveMdiChild is FormDataBase))
            {
                return;
            }
            FormDataBase frm = (FormDataBase)this.ActiveMdiChild;
            frm.ShowDataBaseQueryHistory();
        }

        /// <summary>
        /// [表示]メニューの[スタート ページ]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuDisplayStartPage_Click(object sender, EventArgs e)
        {
            // With no child at all, the empty provider name makes Connection record only the
            // start-page name, and a new window opens at index _connectionCount.
            if (this.ActiveMdiChild != null)
            {
                // With a child already open, the start page is added as a tab in that child.
                if (this.ActiveMdiChild is FormDataBase)
                {
                    FormDataBase frm = (FormDataBase)this.ActiveMdiChild;
                    // The start page is added as a tab of the existing data window; other child
                    // types get nothing.
                    frm.ShowFormTabPageStartPage();
                }
            }
            else
            {
                // 画面展開→スタートページ展開
                this.ShowFormDataBase(this._connectionCount, string.Empty, string.Empty, string.Empty, ParameterMaker.Auto);
            }
        }

        /// <summary>
        /// [表示]メニューの[ツールバー]メニューの[ツールバー]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuToolBar_DropDownOpened(object sender, EventArgs e)
        {
            // The check marks are refreshed on every open, because toolbars can also be hidden
            // from the context menu.
            tsmiMenuToolBarStandard.Checked = tspToolBarStandard.Visible;
            // These lines keep the check marks in step with visibility that may have changed
            // through the context menu.
            tsmiMenuToolBarEdit.Checked = tspToolBarEdit.Visible;
            tsmiMenuToolBarDataBase.Checked = tspToolBarDataBase.Visible;
        }

        /// <summary>
        /// [表示]メニューの[ツールバー]メニューの[標準]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuToolBarStandard_Click(object sender, EventArgs e)
        {
            // Checked was synced to Visible when the menu opened, so inverting it toggles the
            // toolbar.
            tspToolBarStandard.Visible = !tsmiMenuToolBarStandard.Checked;
        }

        /// <summary>
        /// [表示]メニューの[ツールバー]メニューの[編集]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuToolBarEdit_Click(object sender, EventArgs e)
        {
            // Works like the standard toolbar item: it inverts the check state that was synced
            // when the menu opened.
            tspToolBarEdit.Visible = !tsmiMenuToolBarEdit.Checked;
        }

        /// <summary>
        /// [表示]メニューの[ツールバー]メニューの[データベース]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuToolBarDataBase_Click(object sender, EventArgs e)
        {
            tspToolBarDataBase.Visible = !tsmiMenuToolBarDataBase.Checked;
        }

        /// <summary>
        /// [表示]メニューの[ツールバー]メニューの[ツールバーのリセット]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuToolBarReset_Click(object sender, EventArgs e)
        {
            // The saved layout is reset first, then reapplied so the change shows at once.
            SettingsToolBar.Default.Reset();
            // The strips are joined again at the reset locations, so the reset takes effect
            // without a restart.
            LoadSettingsToolBar();
        }

        /// <summary>
        /// [編集]メニューの[元に戻す]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuUndo_Click(object sender, EventArgs e)
        {
            if (this.ActiveMdiChild == null)
            {
                return;
            }
            FormMdiChildBase frm = (FormMdiChildBase)this.ActiveMdiChild;
            // Undo and the following edit commands are sent to the active child as a
            // FormMdiChildBase; the only guard is having some child active.
            frm.PerformUndo(EventArgs.Empty);
        }

        /// <summary>
        /// [編集]メニューの[やり直し]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuRedo_Click(object sender, EventArgs e)
        {
            if (this.ActiveMdiChild == null)
            {
                return;
            }
            FormMdiChildBase frm = (FormMdiChildBase)this.ActiveMdiChild;
            frm.PerformRedo(EventArgs.Empty);
        }

        /// <summary>
        /// [編集]メニューの[切り取り]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuCut_Click(object sender, EventArgs e)
        {
            if (this.ActiveMdiChild == null)
            {
                return;
            }
            FormMdiChildBase frm = (FormMdiChildBase)this.ActiveMdiChild;
            frm.PerformCut(EventArgs.Empty);
        }

        /// <summary>
        /// [編集]メニューの[コピー]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuCopy_Click(object sender, EventArgs e)
        {
            if (this.ActiveMdiChild == null)
            {
                return;
            }
            FormMdiChildBase frm = (FormMdiChildBase)this.ActiveMdiChild;
            frm.PerformCopy(EventArgs.Empty);
        }

        /// <summary>
        /// [編集]メニューの[貼り付け]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuPaste_Click(object sender, EventArgs e)
        {
            if (this.ActiveMdiChild == null)
            {
                return;
            }
            FormMdiChildBase frm = (FormMdiChildBase)this.ActiveMdiChild;
            frm.PerformPaste(EventArgs.Empty);
        }

        /// <summary>
        /// [編集]メニューの[検索]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuFind_Click(object sender, EventArgs e)
        {
            if (this.ActiveMdiChild == null)
            {
                return;
            }
            // The dialog is seeded with the previous search, so repeated finds keep the user's
            // input.
            using (FormFindDialog frm = new FormFindDialog(_findNext, _findText, _findMatchCase))
            {
                // The dialog is shown without an owner. A result other than OK leaves the
                // remembered search unchanged and searches nothing.
                DialogResult result = frm.ShowDialog();
                if (result != DialogResult.OK)
                {
                    return;
                }
                // All three values are stored, so find-next and find-previous repeat this search
                // later.
                this._findNext = frm.FindNext;
                this._findText = frm.FindText;
                this._findMatchCase = frm.FindMatchCase;
            }

            FormMdiChildBase f = (FormMdiChildBase)this.ActiveMdiChild;
            // The active child is read after the dialog closes, since the modal dialog leaves it
            // unchanged.
            f.PerformFind(new FindEventArgs(this._findNext, this._findText, this._findMatchCase));
        }

        /// <summary>
        /// [編集]メニューの[次を検索]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuFindNext_Click(object sender, EventArgs e)
        {
            if (this.ActiveMdiChild == null)
            {
                return;
            }
            FormMdiChildBase f = (FormMdiChildBase)this.ActiveMdiChild;
            // Find-next and find-previous reuse the last text and case setting, and only change
            // the direction.
            _findNext = true;
            // _findNext is stored, so the next Find dialog opens with the direction used here.
            f.PerformFind(new FindEventArgs(this._findNext, this._findText, this._findMatchCase));
        }

        /// <summary>
        /// [編集]メニューの[前を検索]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuFindPrevious_Click(object sender, EventArgs e)
        {
            if (this.ActiveMdiChild == null)
            {
                return;
            }
            FormMdiChildBase f = (FormMdiChildBase)this.ActiveMdiChild;
            // Backward search is requested by setting the direction flag to false; text and case
            // come from the last Find or Replace.
            _findNext = false;
            f.PerformFind(new FindEventArgs(this._findNext, this._findText, this._findMatchCase));
        }

        /// <summary>
        /// [編集]メニューの[置換]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuReplace_Click(object sender, EventArgs e)
        {
            if (this.ActiveMdiChild == null)
            {
                return;
            }
            bool allReplace = false; // すべて置換
            bool findProgress = false; // 検索続行
            DialogResult result;
            // The dialog starts from the remembered direction, search text, replacement and case
            // flag.
            using (FormReplaceDialog frm = new FormReplaceDialog(_findNext, _findText, _replaceText, _findMatchCase))
            {
                result = frm.ShowDialog();
                // Yes means "replace all", OK means a single replace. Any other result leaves the
                // saved search state unchanged.
                switch (result)
                {
                    case DialogResult.OK:
                    case DialogResult.Yes:
                        _findNext = frm.FindNext;
                        // Worked cases: backward with OK gives findProgress false and allReplace
                        // false; backward with Yes gives findProgress true and allReplace true;
                        // forward with OK gives true and false.
                        findProgress = _findNext;
                        if (result == DialogResult.Yes)
                        {
                            allReplace = true;
                            // Replace-all always runs in the forward direction, whatever direction
                            // was chosen.
                            findProgress = true;
                        }
                        // Text, replacement and case are saved only on OK or Yes, so a cancelled
                        // dialog keeps the previous values for the next Replace.
                        _findText = frm.FindText;
                        _replaceText = frm.ReplaceText;
                        _findMatchCase = frm.FindMatchCase;
                        break;
                    default:
                        break;
                }
            }

            // The result is checked again after the using block, so the dialog is already disposed
            // when the child performs the replacement.
            if (result == DialogResult.OK || result == DialogResult.Yes)
            {
                FormMdiChildBase f = (FormMdiChildBase)this.ActiveMdiChild;
                f.PerformReplace(new ReplaceEventArgs(findProgress, allReplace, _findText, _replaceText, _findMatchCase));
            }
        }

        /// <summary>
        /// [編集]メニューの[変換]メニューの[大文字に変換]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuConvertUpperCase_Click(object sender, EventArgs e)
        {
            // データベース画面のみ大文字に変換を有効化する
            if (!(this.ActiveMdiChild is FormDataBase))
            {
                return;
            }
            FormDataBase frm = (FormDataBase)this.ActiveMdiChild;
            // The conversion handlers all act on the active data window and do nothing for other
            // child types.
            frm.ConvertUpperCase();
        }

        /// <summary>
        /// [編集]メニューの[変換]メニューの[小文字に変換]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuConvertLowerCase_Click(object sender, EventArgs e)
        {
            // データベース画面のみ小文字に変換を有効化する
            if (!(this.ActiveMdiChild is FormDataBase))
            {
                return;
            }
            FormDataBase frm = (FormDataBase)this.ActiveMdiChild;
            frm.ConvertLowerCase();
        }

        /// <summary>
        /// [編集]メニューの[変換]メニューの[全角に変換]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuConvertWide_Click(object sender, EventArgs e)
        {
            // データベース画面のみ全角に変換を有効化する
            if (!(this.ActiveMdiChild is FormDataBase))
            {
                return;
            }
            FormDataBase frm = (FormDataBase)this.ActiveMdiChild;
            frm.ConvertWide();
        }

        /// <summary>
        /// [編集]メニューの[変換]メニューの[半角に変換]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuConvertNarrow_Click(object sender, EventArgs e)
        {
            // データベース画面のみ半角に変換を有効化する
            if (!(this.ActiveMdiChild is FormDataBase))
            {
                return;
            }
            FormDataBase frm = (FormDataBase)this.ActiveMdiChild;
            frm.ConvertNarrow();
        }

        /// <summary>
        /// [編集]メニューの[変換]メニューの[ひらがなをカタカナに変換]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuConvertKatakana_Click(object sender, EventArgs e)
        {
            // データベース画面のみ変換を有効化する
            if (!(this.ActiveMdiChild is FormDataBase))
            {
                return;
            }
            FormDataBase frm = (FormDataBase)this.ActiveMdiChild;
            frm.ConvertKatakana();
        }

        /// <summary>
        /// [編集]メニューの[変換]メニューの[カタカナをひらがなに変換]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuConvertHiragana_Click(object sender, EventArgs e)
        {
            // データベース画面のみ変換を有効化する
            if (!(this.ActiveMdiChild is FormDataBase))
            {
                return;
            }
            FormDataBase frm = (FormDataBase)this.ActiveMdiChild;
            frm.ConvertHiragana();
        }

        /// <summary>
        /// [ツール]メニューの[設定の保存と復元]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuToolSettings_Click(object sender, EventArgs e)
        {
            // Slots set to null by DisConnection or ConfirmClosing are skipped. Any state other
            // than Closed blocks the dialog.
            foreach (DbConnection cnn in this._connectionList)
            {
                // Settings can only be saved or restored when every connection is closed.
                if (cnn != null && cnn.State != ConnectionState.Closed)
                {
                    MessageBox.Show(Messages.I000028
                        , Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return ;
                }
            }
            // Current settings are written first, so the dialog works with the latest values.
            this.SaveSettings();
            // Toolbar settings are saved next to the window settings, so the dialog sees both
            // files up to date.
            this.SaveSettingsToolBar();
            // 設定の保存と復元ダイアログを表示する
            FormSettingsDialog frm = new FormSettingsDialog();
            // The dialog is shown without an owner, and nothing here reloads settings after it
            // closes.
            frm.ShowDialog();
        }

        /// <summary>
        /// [ツール]メニューの[オプション]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuToolOption_Click(object sender, EventArgs e)
        {
            // オプションダイアログを表示する
            FormOptionDialog frm = new FormOptionDialog();
            DialogResult result = frm.ShowDialog();
            // キャンセルが押された場合、何も実施しない
            if (result != DialogResult.OK)
            {
                return;
            }
        }

        /// <summary>
        /// ウィンドウメニューの表示の際のイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuWindow_DropDownOpening(object sender, EventArgs e)
        {
            // Windowsメニューの構成
            this.SetMenuWindowList();
            // Windowsメニューのチェック対象の設定
            this.SetCheckMenuWindow(this.tsmiMenuWindow);
        }

        /// <summary>
        /// ウィンドウメニューのチェックOFF
        /// </summary>
        /// <param name="tsmItem">メニュー</param>
        private void SetCheckMenuWindow(ToolStripMenuItem tsmItem)
        {
            ToolStripMenuItem tsmiItem;
            object[] itemArg;
            // Walks the direct drop-down items; the recursive call below handles the tab sub-items
            // of each window item.
            foreach (ToolStripItem item in tsmItem.DropDownItems)
            {
                if (item is ToolStripMenuItem)
                {
                    tsmiItem = (ToolStripMenuItem)item;
                    // Only items built by SetMenuWindowList carry an object[] Tag. Fixed layout
                    // items are skipped.
                    if (tsmiItem.Tag is object[])
                    {
                        tsmiItem.Checked = false;
                        // The check state is applied recursively, so tab-page sub-items are
                        // checked as well.
                        this.SetCheckMenuWindow(tsmiItem);
                        itemArg = (object[])tsmiItem.Tag;
                        // The Form test guards the cast below; a Tag of another shape leaves the
                        // item unchecked.
                        if (itemArg.Length > 0 && itemArg[0] is Form)
                        {
                            Form frmChild = (Form)itemArg[0];
                            // Only the active child's items can be checked. Example: an active
                            // window with tabs A and B, B selected, gets its parent item checked,
                            // B checked and A unchecked.
                            if (this.ActiveMdiChild == frmChild && frmChild is FormDataBase)
                            {
                                FormDataBase frmDataBase = (FormDataBase)frmChild;
                                // The Tag is [form] for a window without tabs and [form, tab] for
                                // a tab item. A tab item is checked only if it is the selected
                                // tab.
                                if (itemArg.Length > 1)
                                {
                                    // 選択中のタブページの場合はチェックを付ける
                                    if (frmDataBase.TabForm.SelectedTab == (TabPage)itemArg[1])
                                    {
                                        tsmiItem.Checked = true;
                                    }
                                }
                                else
                                {
                                    tsmiItem.Checked = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ファイルメニューの表示の際のイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiMenuFile_DropDownOpening(object sender, EventArgs e)
        {
            // ファイルメニューの構成
            this.SetFileHistory();
        }

        /// <summary>
        /// Windowsメニュー項目クリック処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">System.EventArgs イベント情報</param>
        private void MenuWindowList_Click(object sender, EventArgs e)
        {
            // 子画面を展開する
            ToolStripItem tsi = (ToolStripItem)sender;
            // The Tag layout is the same as in SetMenuWindowList: [form] or [form, tab].
            object[] itemArg = (object[])tsi.Tag;
            Form childForm = (Form)itemArg[0];
            // The window is activated before a tab is selected, so the tab change happens on the
            // window now in front.
            childForm.Activate();
            if (childForm is FormDataBase)
            {
                FormDataBase childFormDb = (FormDataBase)childForm;
                // A window item without tabs carries a one-element Tag, so no tab is selected.
                if (itemArg.Length > 1)
                {
                    // 選択したタブページを表示する
                    childFormDb.TabForm.SelectedTab = (TabPage)itemArg[1];
                }
            }
        }

        /// <summary>
        /// ファイルメニュー項目クリック処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">System.EventArgs イベント情報</param>
        private void MenuFileHistory_Click(object sender, EventArgs e)
        {
            if (this.ActiveMdiChild == null)
            {
                return;
            }
            // データベース画面のみ開くを有効化する
            if (!(this.ActiveMdiChild is FormDataBase))
            {
                return;
            }
            FormDataBase frm = (FormDataBase)this.ActiveMdiChild;
            ToolStripItem tsi = (ToolStripItem)sender;
            // The Tag holds the full path set in SetFileHistory, not the shortened menu text.
            string fileName = tsi.Tag.ToString();
            // The file is opened in the active database window, not in a new one.
            if (!frm.OpenFiles(new string[] { fileName }))
            {
                // The prompt appears only when OpenFiles reports failure; a successful open leaves
                // the history alone.
                DialogResult result = MessageBox.Show(Messages.E000008Format(fileName), Application.ProductName
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // A file that cannot be opened is removed from the history only when the user
                    // confirms.
                    Settings.Default.FileHistory.Remove(fileName);
                }
            }
        }

        /// <summary>
        /// Windowsメニューの構成
        /// </summary>
        private void SetMenuWindowList()
        {
            // Windowsメニューのクリア
            foreach (ToolStripItem item in this._tsiWindowList)
            {
                // Only the items this method added earlier are removed; the fixed layout items
                // stay.
                this.tsmiMenuWindow.DropDownItems.Remove(item);
            }
            // Clearing the tracking list after the removals lets the next call rebuild it from
            // scratch.
            this._tsiWindowList.Clear();

            // Windowsメニューに、MDIの子フォームの一覧を追加する

            // 子画面配下にあるタブページも一覧に加える
            bool exec;
            ToolStripMenuItem tsmiParent;
            FormDataBase frm;
            ToolStripMenuItem tsi;
            foreach (Form childForm in this.MdiChildren)
            {
                exec = false;
                // The caption is read each time the menu opens, so a renamed window shows its new
                // text.
                tsmiParent = new ToolStripMenuItem(childForm.Text);
                tsmiParent.Tag = new object[] { childForm };
                // Every window item is recorded so the next opening can remove exactly these
                // items.
                this._tsiWindowList.Add(tsmiParent);
                if (childForm is FormDataBase)
                {
                    frm = (FormDataBase)childForm;
                    // A data window with no tab pages falls through to the window-level click
                    // handler below.
                    if (frm.TabForm.TabPages.Count > 0)
                    {
                        exec = true;
                        foreach (TabPage tabPage in frm.TabForm.TabPages)
                        {
                            // TrimEnd with an empty array trims trailing white space from the tab
                            // caption.
                            tsi = new ToolStripMenuItem(tabPage.Text.TrimEnd(new char[] { }));
                            tsi.Tag = new object[] {childForm, tabPage};
                            // Tab sub-items get the click handler, so clicking one activates the
                            // window and selects that tab.
                            tsi.Click += new EventHandler(MenuWindowList_Click);
                            tsmiParent.DropDownItems.Add(tsi);
                        }
                    }
                }
                // A window with tab pages gets its click handlers on the tab sub-items instead of
                // on itself.
                if (!exec)
                {
                    tsmiParent.Click += new EventHandler(MenuWindowList_Click);
                }
            }

            // Windowsメニューにセパレータを追加
            if (_tsiWindowList.Count > 0)
            {
                // With no child windows no separator is added, and the menu shows only the fixed
                // layout items.
                ToolStripSeparator tssItem = new ToolStripSeparator();
                // The separator goes first, between the fixed layout items and the window list,
                // and only when there is at least one window.
                this._tsiWindowList.Insert(0, tssItem);
            }

            // Windowsメニューの構成
            foreach (ToolStripItem item in this._tsiWindowList)
            {
                // Items are appended after the four fixed layout items declared at design time.
                tsmiMenuWindow.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// ファイルメニューの構成
        /// </summary>
        private void SetFileHistory()
        {
            // ファイルメニューのクリア
            tsmiMenuFileHistory.DropDownItems.Clear();

            // The list is rebuilt each time the File menu opens, so removals made in
            // MenuFileHistory_Click show up on the next opening.
            if (Settings.Default.FileHistory != null)
            {
                // 履歴メニューの構成
                foreach (string filePath in Settings.Default.FileHistory)
                {
                    // The menu text is shortened to 60 bytes, while the Tag keeps the full path that
                    // is actually opened.
                    string text = AppBase.GetPathRangeLength(filePath, 60);
                    ToolStripMenuItem tsmiParent = new ToolStripMenuItem(text);
                    tsmiParent.Tag = filePath;
                    // Each history item uses one shared handler and is told apart only by its Tag.
                    tsmiParent.Click += new EventHandler(MenuFileHistory_Click);
                    tsmiMenuFileHistory.DropDownItems.Add(tsmiParent);
                }
            }
        }

        /// <summary>
        /// エンコードを変更し、ファイルを開きなおす
        /// </summary>
        /// <param name="encoding">文字コード</param>
        private void ReOpenFile(Encoding encoding)
        {
            // Reopening applies only to data windows; other child types return here.
            if (!(this.ActiveMdiChild is FormDataBase))
            {
                return;
            }
            FormDataBase frm = (FormDataBase)this.ActiveMdiChild;
            // Only query tabs can be reopened. The selected tab must have a child control at index
            // 0.
            if (!(frm.TabForm.SelectedTab.Controls[0] is FormTabPageQuery))
            {
                return;
            }
            // The cast is safe because the type test above has just succeeded on the same control.
            FormTabPageQuery tabPage = (FormTabPageQuery)frm.TabForm.SelectedTab.Controls[0];
            // The current file name of the tab is reopened with the chosen encoding.
            frm.ReOpenFile(tabPage.FileName, encoding);
        }

        /// <summary>
        /// [ツール]バーメニューの表示の際のイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void cmsContextToolBar_Opened(object sender, EventArgs e)
        {
            // Same sync as the View > Toolbar menu. Each menu keeps its own check marks, so both
            // are refreshed when they open.
            tsmiContextToolBarStandard.Checked = tspToolBarStandard.Visible;
            tsmiContextToolBarEdit.Checked = tspToolBarEdit.Visible;
            tsmiContextToolBarDataBase.Checked = tspToolBarDataBase.Visible;
        }

        /// <summary>
        /// ツールバーのコンテキストメニューの[標準]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiContextToolBarStandard_Click(object sender, EventArgs e)
        {
            // Inverts the check state synced in cmsContextToolBar_Opened, which toggles the
            // standard toolbar.
            tspToolBarStandard.Visible = !tsmiContextToolBarStandard.Checked;
        }

        /// <summary>
        /// ツールバーのコンテキストメニューの[編集]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiContextToolBarEdit_Click(object sender, EventArgs e)
        {
            tspToolBarEdit.Visible = !tsmiContextToolBarEdit.Checked;
        }

        /// <summary>
        /// ツールバーのコンテキストメニューの[データベース]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiContextToolBarDataBase_Click(object sender, EventArgs e)
        {
            tspToolBarDataBase.Visible = !tsmiContextToolBarDataBase.Checked;
        }

        /// <summary>
        /// ツールバーのコンテキストメニューの[ツールバーのリセット]メニューのイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void tsmiContextToolBarReset_Click(object sender, EventArgs e)
        {
            // The context menu reset does the same as the View menu reset.
            SettingsToolBar.Default.Reset();
            LoadSettingsToolBar();
        }

        /// <summary>
        /// MDIフォームの初期化
        /// </summary>
        public FormMain()
            : this(new string[0])
        {
        }

        /// <summary>
        /// MDIフォーム実処理の初期化
        /// </summary>
        /// <param name="fileNames">ファイル情報</param>
        public FormMain(string[] fileNames)
        {
            // The controls must exist before any of the steps below touch menus, toolbars or the
            // window bounds.
            InitializeComponent();

            if (!this.DesignMode)
            {
                // The handlers are not attached at design time, so the designer is never
                // terminated.
                Application.ThreadException += new ThreadExceptionEventHandler(this.ThreadException);
                // The handler is attached to the whole application domain, so exceptions on any
                // thread reach it.
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(this.UnhandledException);
            }

            // Set before settings and connections are read, so code reached from the steps below
            // can already use AppBase.FormMain.
            AppBase.FormMain = this;
            // ToolStripManager.Renderer is process-wide, so every strip that uses
            // ManagerRenderMode, sspStatus included, draws with this color table.
            ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new CustomProfessionalColorTable());

            // With no child yet, this disables the child-dependent commands before the window is
            // first shown.
            this.SetEnabledMenuToolBar();
            // Window bounds are applied here, before the form is shown, so it opens at the saved
            // place.
            this.LoadSettings();
            this.LoadSettingsToolBar();
            // Paths must be resolved before the mapping, keyword and cleanup steps below, because
            // each of them reads those paths.
            this.SetFilePath();
            // Runs after SetFilePath, which may have blanked the folder; a blank folder makes this
            // a no-op.
            this.LoadMappingFile();
            this.LoadKeywordFile();
            // The whole cache folder is deleted and recreated at startup, so cache files never
            // survive between runs.
            this.CleanUp();
            // Connection settings are also loaded here so that the start page can list them before
            // any dialog is opened.
            this.LoadConnectionConfigFile();

            // An empty array leaves the list empty, which later makes FormMain_Shown show the
            // start page.
            if (fileNames.Length > 0)
            {
                // Startup files are only stored here. They are opened in FormMain_Shown, once the
                // first child window exists.
                this._startupFileNames.AddRange(fileNames);
            }
        }

        /// <summary>
        /// フォームのロードイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Runs once at load so that the menu width matches before the first resize event.
            this.mspDummy_SizeChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// フォームが完全に表示された
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">System.EventArgs イベント情報</param>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            bool isShowStartPage = true;
            // Any file given at startup suppresses the start page in the first window.
            if (_startupFileNames.Count > 0)
            {
                isShowStartPage = false;
            }
            // The first child always opens without a connection. The start page is shown only when
            // no files were given on the command line.
            FormDataBase frm = this.ShowFormDataBase(this._connectionCount, string.Empty, string.Empty, string.Empty, ParameterMaker.Auto, isShowStartPage);
            // An empty provider name always makes Connection return true, so frm is not null here,
            // and an empty file array is passed on unchanged.
            frm.OpenFiles(_startupFileNames.ToArray());
        }

        /// <summary>
        /// フォームのクローズイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 閉じる際の確認
            this.ConfirmClosing(e);
        }

        /// <summary>
        /// フォームクローズイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">System.EventArgs イベント情報</param>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // ユーザ画面情報の保存
            this.SaveSettings();
            // ツールバー情報の保存
            this.SaveSettingsToolBar();
        }

        /// <summary>
        /// サイズ変更アベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void FormMain_SizeChanged(object sender, EventArgs e)
        {
            // 最小化は除外
            if (this.WindowState == FormWindowState.Minimized)
            {
                // Returning early keeps _previousWindowState from ever holding Minimized.
                return;
            }
            // The last non-minimized state is remembered, so a minimized window can be restored to
            // it.
            this._previousWindowState = this.WindowState;
        }

        /// <summary>
        /// Mdiの配置の設定
        /// </summary>
        /// <param name="value">画面配置</param>
        private void LayoutMdi(MdiLayout value)
        {
            if (this.ActiveMdiChild == null)
            {
                // With no active child there is nothing to un-maximize, so the layout request is
                // dropped.
                return;
            }
            // The active child is restored to Normal first, because maximized children are not
            // rearranged by LayoutMdi.
            this.ActiveMdiChild.WindowState = FormWindowState.Normal;
            // base.LayoutMdi calls the Form method directly, so this method does not call itself.
            base.LayoutMdi(value);
        }

        /// <summary>
        /// メニューコントロールの有効無効化を切り替える
        /// </summary>
        private void SetEnabledMenuToolBar()
        {
            // The cast yields null when there is no active child, which selects the disabled
            // branch below.
            FormMdiChildBase form = (FormMdiChildBase)this.ActiveMdiChild;
            if (form != null)
            {
                // Find, replace, convert, save, save-as and print are not set in this branch, so
                // they keep whatever state they had.
                this.tsmiMenuNew.Enabled = true;
                this.tsmiMenuOpen.Enabled = true;
                this.tsmiMenuFileHistory.Enabled = true;
                this.tsmiMenuUndo.Enabled = true;
                this.tsmiMenuRedo.Enabled = true;
                this.tsmiMenuCut.Enabled = true;
                this.tsmiMenuPaste.Enabled = true;
                this.tsmiMenuCopy.Enabled = true;
                
                // データベース画面の場合は、コネクションポインタが取得されているため
                // 切断を有効化し、また取得されていない場合は切断用のメニューを無効化する
                if (form.ProviderFactory != null)
                {
                    // A set provider factory on the child counts as connected for the database
                    // commands.
                    this.tsmiMenuDataBaseInformation.Enabled = true;
                    this.tsmiMenuDisConnection.Enabled = true;
                    this.tsmiMenuTransactionBegin.Enabled = true;
                    this.tsmiMenuQueryBatchExecute.Enabled = true;
                    this.tsmiMenuDisplayDataBaseExplorer.Enabled = true;
                }
                else
                {
                    this.tsmiMenuDisConnection.Enabled = false;
                    this.tsmiMenuDataBaseInformation.Enabled = false;
                    this.tsmiMenuTransactionBegin.Enabled = false;
                    this.tsmiMenuQueryBatchExecute.Enabled = false;
                    this.tsmiMenuDisplayDataBaseExplorer.Enabled = true;
                }
            }
            else
            {
                this.tsmiMenuUndo.Enabled = false;
                this.tsmiMenuRedo.Enabled = false;
                this.tsmiMenuCut.Enabled = false;
                this.tsmiMenuPaste.Enabled = false;
                this.tsmiMenuCopy.Enabled = false;
                this.tsmiMenuFind.Enabled = false;
                this.tsmiMenuFindNext.Enabled = false;
                this.tsmiMenuFindPrevious.Enabled = false;
                this.tsmiMenuReplace.Enabled = false;
                this.tsmiMenuConvert.Enabled = false;
                this.tsmiMenuNew.Enabled = false;
                this.tsmiMenuOpen.Enabled = false;
                this.tsmiMenuSave.Enabled = false;
                this.tsmiMenuSaveAs.Enabled = false;
                this.tsmiMenuPrint.Enabled = false;
                this.tsmiMenuFileHistory.Enabled = false;
                this.tsmiMenuPrint.Enabled = false;
                this.tsmiMenuDisConnection.Enabled = false;
                this.tsmiMenuDataBaseInformation.Enabled = false;
                this.tsmiMenuTransactionBegin.Enabled = false;
                this.tsmiMenuTransactionCommit.Enabled = false;
                this.tsmiMenuTransactionRollback.Enabled = false;
                this.tsmiMenuQueryBatchExecute.Enabled = false;
                this.tsmiMenuDisplayDataBaseExplorer.Enabled = false;
            }

            // ツールバーコントロールの有効無効化を切り替える
            this.tsbToolBarNew.Enabled = this.tsmiMenuNew.Enabled;
            // Each toolbar button mirrors its menu item, so the menu item is the one place these
            // states are decided.
            this.tsbToolBarOpen.Enabled = this.tsmiMenuOpen.Enabled;
            this.tsbToolBarSave.Enabled = this.tsmiMenuSave.Enabled;
            this.tsbToolBarSaveAll.Enabled = this.tsmiMenuSaveAll.Enabled;
            this.tsbToolBarUndo.Enabled = this.tsmiMenuUndo.Enabled;
            this.tsbToolBarRedo.Enabled = this.tsmiMenuRedo.Enabled;
            this.tsbToolBarCut.Enabled = this.tsmiMenuCut.Enabled;
            this.tsbToolBarPaste.Enabled = this.tsmiMenuPaste.Enabled;
            this.tsbToolBarCopy.Enabled = this.tsmiMenuCopy.Enabled;
            this.tsbToolBarDisConnection.Enabled = this.tsmiMenuDisConnection.Enabled;
            this.tsbToolBarTransactionBegin.Enabled = this.tsmiMenuTransactionBegin.Enabled;
            this.tsbToolBarTransactionCommit.Enabled = this.tsmiMenuTransactionCommit.Enabled;
            this.tsbToolBarTransactionRollback.Enabled = this.tsmiMenuTransactionRollback.Enabled;
        }

        /// <summary>
        /// データベースに接続する
        /// </summary>
        /// <param name="providerName">プロバイダー名</param>
        /// <param name="connectionString">コネクション情報</param>
        /// <param name="connectionName">コネクション名</param>
        /// <param name="parameterMaker">パラメータマーカー</param>
        /// <returns>true:正常終了/false:異常終了</returns>
        private bool Connection(string providerName, string connectionString, string connectionName, ParameterMaker parameterMaker)
        {
            // 接続文字列が存在しない場合は、スタートページ表示となる
            if (providerName != string.Empty)
            {
                // Both references start null so the finally block can tell how far creation got.
                DbProviderFactory pf = null;
                DbConnection cnn = null;
                try
                {
                    // プロバイダーファクトリの取得
                    pf = DbProviderFactories.GetFactory(providerName);
                    // ODBCは別途問い合わせ処理を実行する
                    if (pf.GetType().Namespace == "System.Data.Odbc")
                    {
                        // The ODBC helper fills both values from the connection string and the
                        // provider factory.
                        string userName = string.Empty;
                        string password = string.Empty;
                        AppBase.GetOdbcConnectionInformation(pf, connectionString, out userName, out password);
                        // If either value is missing, the login prompt is shown; if both are
                        // present, the prompt is skipped.
                        if (userName == string.Empty || password == string.Empty)
                        {
                            // Values found in the connection string pre-fill the login dialog.
                            LoginDialog frm = new LoginDialog(userName, password);
                            // The login dialog is shown without an owner and is not disposed here.
                            DialogResult result = frm.ShowDialog();
                            if (result != DialogResult.OK)
                            {
                                // Cancelling the login returns false before any list is touched.
                                return false;
                            }
                            // The typed user name and password are written back into
                            // connectionString by reference, so the connection opened below uses
                            // them.
                            AppBase.SetOdbcConnectionInformation(pf, frm.UserName, frm.Password
                                , ref connectionString);
                        }
                    }
                    // コネクションの作成
                    cnn = pf.CreateConnection();
                    // The string may already carry the credentials written back from the login
                    // prompt.
                    cnn.ConnectionString = connectionString;
                    // データベースの接続
                    cnn.Open();
                }
                catch (Exception ex)
                {
                    // Any failure, from GetFactory through Open, shows the provider's message and
                    // returns false before the lists are touched.
                    MessageBox.Show(ex.Message, Application.ProductName
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                finally
                {
                    // A connection that was created but failed to open is closed and disposed
                    // here. The provider factory is dropped with it, so a failed attempt leaves
                    // nothing behind.
                    if (cnn != null && cnn.State != ConnectionState.Open)
                    {
                        // Runs also after a successful Open that was followed by no exception, but
                        // then State is Open and this block is skipped.
                        cnn.Close();
                        cnn.Dispose();
                        cnn = null;
                    }
                    // After a failed open, both references are null, so nothing partial is kept.
                    if (cnn == null && pf != null)
                    {
                        pf = null;
                    }
                }

                // These five lists are parallel and indexed by connection index. Every successful
                // real connection appends exactly one item to each, keeping the counts equal.
                _providerFactoryList.Add(pf);
                // cnn is the open connection that survived the finally block; it is stored for
                // later use by the children.
                _connectionList.Add(cnn);
                _connectionNameList.Add(connectionName);
                _parameterMakerList.Add(parameterMaker);
                // The transaction slot starts empty and is filled only by TransactionBegin.
                _transactionList.Add(null);
                // The count grows only for real connections. It is the index the next connection
                // will receive, which is why callers pass _connectionCount as connectionIndex.
                this._connectionCount++;
            }
            else
            {
                // A start page records only a name, not a provider, connection, marker or
                // transaction. This is the mismatch that ShowFormDataBase detects.
                _connectionNameList.Add(NotConnectionName);
            }

            // True for both a real connection and a start-page entry; only failures above return
            // false.
            return true;
        }

        /// <summary>
        /// 処理対象からコネクションを絞り込んで切断する
        /// </summary>
        /// <param name="connectionIndex">コネクションのインデックス</param>
        private void DisConnection(int connectionIndex)
        {
            // トランザクションを中断する
            try
            {
                // Each step has its own try block, so a failed rollback still lets the connection
                // be closed and the provider cleared.
                if (_transactionList.Count > connectionIndex && _transactionList[connectionIndex] != null)
                {
                    // Rolling back first means changes in an open transaction are discarded rather
                    // than left pending when the connection closes.
                    _transactionList[connectionIndex].Rollback();
                    _transactionList[connectionIndex].Dispose();
                    _transactionList[connectionIndex] = null;
                }
            }
            catch
            {
            }

            // コネクションを破棄する
            try
            {
                if (_connectionList.Count > connectionIndex && _connectionList[connectionIndex] != null)
                {
                    // A connection that is not Open is only disposed, without calling Close.
                    if (_connectionList[connectionIndex].State == ConnectionState.Open)
                    {
                        _connectionList[connectionIndex].Close();
                    }
                    _connectionList[connectionIndex].Dispose();
                    // Entries are set to null rather than removed. This keeps the indices of the
                    // remaining connections stable for the child forms that hold them.
                    _connectionList[connectionIndex] = null;
                }
            }
            catch
            {
            }

            // プロバイダーを削除する
            if (_providerFactoryList.Count > connectionIndex)
            {
                // The provider slot is cleared without a try block, since assigning null cannot
                // fail.
                _providerFactoryList[connectionIndex] = null;
            }

            // 指定したコネクションインデックスにおける画面を削除する
            foreach (Form child in this.MdiChildren)
            {
                // Every child that shares this connection index is disposed, not only the active
                // one.
                if (((FormMdiChildBase)child).ConnectionIndex == connectionIndex)
                {
                    // MdiChildren returns a new array on each read, so disposing children during
                    // the loop does not disturb the iteration.
                    child.Dispose();
                }
            }

            // メニューの再設定
            SetEnabledMenuToolBar();
        }
        /// <summary>
        /// ファイルパスの設定
        /// </summary>
        private void SetFilePath()
        {
            // キャッシュファイルのパス取得
            this._cacheFileManager.FilePath = Settings.Default.CacheFilePath;
            // An empty setting means the folder beside the executable.
            if (this._cacheFileManager.FilePath == string.Empty)
            {
                // The executable's directory comes back without a trailing separator; it is added
                // further down.
                this._cacheFileManager.FilePath = Path.GetDirectoryName(Application.ExecutablePath);
            }
            else
            {
                // A path without the volume separator, such as "History", is treated as relative
                // to the executable's folder. Example: "History" becomes the executable folder
                // plus "\History\".
                if (!this._cacheFileManager.FilePath.Contains(Path.VolumeSeparatorChar.ToString()))
                {
                    // Example: executable folder C:\App and setting Cache give C:\App\Cache, and
                    // the step below adds the final separator.
                    this._cacheFileManager.FilePath = Path.GetDirectoryName(Application.ExecutablePath);
                    if (!this._cacheFileManager.FilePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        this._cacheFileManager.FilePath += Path.DirectorySeparatorChar;
                    }
                    // The setting is appended as it stands, so a value with subfolders such as a\b
                    // nests below the executable folder.
                    this._cacheFileManager.FilePath += Settings.Default.CacheFilePath;
                }
            }
            // パスの最後に「\」を付ける
            if (!this._cacheFileManager.FilePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                // From here on, every user of this path can append a file name directly.
                this._cacheFileManager.FilePath += Path.DirectorySeparatorChar;
            }
            // キャッシュファイルのパスが未作成であれば作成する
            if (!Directory.Exists(this._cacheFileManager.FilePath))
            {
                // The cache and history folders are created when missing. The mapping and keyword
                // folders are not created; they are blanked instead, and blank later means "skip
                // loading".
                Directory.CreateDirectory(this._cacheFileManager.FilePath);
            }

            // クエリー実行履歴ファイルのパス取得
            this._queryHistoryFilePath = Settings.Default.QueryHistoryFilePath;
            if (this._queryHistoryFilePath == string.Empty)
            {
                // As for the cache folder, an empty setting means the executable's own folder.
                this._queryHistoryFilePath = Path.GetDirectoryName(Application.ExecutablePath);
            }
            else
            {
                if (!this._queryHistoryFilePath.Contains(Path.VolumeSeparatorChar.ToString()))
                {
                    this._queryHistoryFilePath = Path.GetDirectoryName(Application.ExecutablePath);
                    if (!this._queryHistoryFilePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        this._queryHistoryFilePath += Path.DirectorySeparatorChar;
                    }
                    this._queryHistoryFilePath += Settings.Default.QueryHistoryFilePath;
                }
            }
            // パスの最後に「\」を付ける
            if (!this._queryHistoryFilePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                this._queryHistoryFilePath += Path.DirectorySeparatorChar;
            }
            // クエリー実行履歴ファイルのパスが未作成であれば作成する
            if (!Directory.Exists(this._queryHistoryFilePath))
            {
                // Created when missing, so OutputQueryHistory can list and write files without
                // checking first.
                Directory.CreateDirectory(this._queryHistoryFilePath);
            }

            // マッピング定義ファイルのパス取得
            this._mappingFilePath = Settings.Default.MappingFilePath;
            if (this._mappingFilePath == string.Empty)
            {
                // The mapping folder is resolved by the same rules as the cache and history
                // folders.
                this._mappingFilePath = Path.GetDirectoryName(Application.ExecutablePath);
            }
            else
            {
                if (!this._mappingFilePath.Contains(Path.VolumeSeparatorChar.ToString()))
                {
                    this._mappingFilePath = Path.GetDirectoryName(Application.ExecutablePath);
                    if (!this._mappingFilePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        this._mappingFilePath += Path.DirectorySeparatorChar;
                    }
                    this._mappingFilePath += Settings.Default.MappingFilePath;
                }
            }
            // パスの最後に「\」を付ける
            if (!this._mappingFilePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                // The separator is added before the existence check, so the test runs on the final
                // form of the path.
                this._mappingFilePath += Path.DirectorySeparatorChar;
            }
            // マッピング定義ファイルのパスが未作成であれば空にする
            if (!Directory.Exists(this._mappingFilePath))
            {
                // An empty path makes LoadMappingFile return without reading anything.
                this._mappingFilePath = string.Empty;
            }

            // キーワード定義ファイルのパス取得
            this._keywordFilePath = Settings.Default.KeywordFilePath;
            if (this._keywordFilePath == string.Empty)
            {
                // The keyword folder follows the same resolution rules as the other three folders.
                this._keywordFilePath = Path.GetDirectoryName(Application.ExecutablePath);
            }
            else
            {
                if (!this._keywordFilePath.Contains(Path.VolumeSeparatorChar.ToString()))
                {
                    this._keywordFilePath = Path.GetDirectoryName(Application.ExecutablePath);
                    if (!this._keywordFilePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        this._keywordFilePath += Path.DirectorySeparatorChar;
                    }
                    this._keywordFilePath += Settings.Default.KeywordFilePath;
                }
            }
            // パスの最後に「\」を付ける
            if (!this._keywordFilePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                // After this, a non-empty value always ends with a separator and names an existing
                // folder.
                this._keywordFilePath += Path.DirectorySeparatorChar;
            }
            // キーワード定義ファイルのパスが未作成であれば空にする
            if (!Directory.Exists(this._keywordFilePath))
            {
                // An empty path makes LoadKeywordFile return without reading anything.
                this._keywordFilePath = string.Empty;
            }
        }

        /// <summary>
        /// ユーザー設定情報の反映
        /// </summary>
        private void LoadSettings()
        {
            // ユーザ位置・画面情報の反映
            this.Location = Settings.Default.LocationFormMain;
            // The state is set before the size. A saved maximized state keeps its normal bounds
            // for when it is restored.
            this.WindowState = Settings.Default.WindowStateFormMain;
            // The size is applied last, after location and state.
            this.Size = Settings.Default.SizeFormMain;
        }

        /// <summary>
        /// ツールバー情報の反映
        /// </summary>
        private void LoadSettingsToolBar()
        {
            // ツールバーの表示の反映
            this.tspToolBarStandard.Visible = SettingsToolBar.Default.VisibleToolBarStandard;
            // Visibility is applied before the Join calls, so hidden strips are still placed at
            // their saved locations.
            this.tspToolBarEdit.Visible = SettingsToolBar.Default.VisibleToolBarEdit;
            this.tspToolBarDataBase.Visible = SettingsToolBar.Default.VisibleToolBarDataBase;
            // ツールバーの位置の反映
            this.tspBase.Join(tspToolBarStandard, SettingsToolBar.Default.LocationToolBarStandard);
            // Each Join places a strip into tspBase at its saved point.
            this.tspBase.Join(tspToolBarEdit, SettingsToolBar.Default.LocationToolBarEdit);
            this.tspBase.Join(tspToolBarDataBase, SettingsToolBar.Default.LocationToolBarDataBase);
        }

        /// <summary>
        /// ユーザー設定情報の保存
        /// </summary>
        private void SaveSettings()
        {
            // A minimized state is never saved, so the next start does not open minimized.
            if (this.WindowState != FormWindowState.Minimized)
            {
                // Restored by LoadSettings at the next start.
                Settings.Default.WindowStateFormMain = this.WindowState;
            }
            // Size and location are saved only in Normal state, so that maximizing does not
            // overwrite the restored bounds.
            if (this.WindowState == FormWindowState.Normal)
            {
                // Saved only in Normal state, so a maximized or minimized window never overwrites
                // the restored bounds.
                Settings.Default.SizeFormMain = this.Size;
                Settings.Default.LocationFormMain = this.Location;
            }
            // ユーザ画面の保存
            Settings.Default.Save();
        }

        /// <summary>
        /// ツールバー情報の保存
        /// </summary>
        private void SaveSettingsToolBar()
        {
            // ツールバーの反映
            SettingsToolBar.Default.VisibleToolBarStandard = this.tspToolBarStandard.Visible;
            // Visibility and location are read even from hidden strips, so a hidden strip keeps
            // its place for when it is shown again.
            SettingsToolBar.Default.VisibleToolBarEdit = this.tspToolBarEdit.Visible;
            SettingsToolBar.Default.VisibleToolBarDataBase = this.tspToolBarDataBase.Visible;
            SettingsToolBar.Default.LocationToolBarStandard = this.tspToolBarStandard.Location;
            SettingsToolBar.Default.LocationToolBarEdit = this.tspToolBarEdit.Location;
            SettingsToolBar.Default.LocationToolBarDataBase = this.tspToolBarDataBase.Location;
            // Saved separately from Settings.Default, which is why the reset handlers reset only
            // this settings object.
            SettingsToolBar.Default.Save();
        }

        /// <summary>
        /// マッピング定義XMLファイルの読み込み
        /// </summary>
        private void LoadMappingFile()
        {
            // マッピング定義ファイルのパスが未作成であればファイルの読み込みは行わない
            if (this._mappingFilePath == string.Empty)
            {
                // A blank folder means SetFilePath found no such directory, so the mapping table
                // stays empty.
                return;
            }
            try
            {
                // スキーマーカラムのマッピングファイルの読み込み
                if (File.Exists(_mappingFilePath + AppBase.SchemaColumnMappingFileName))
                {
                    XmlDocument doc = new XmlDocument();
                    // With no XML resolver, external entities and DTDs in the file are not
                    // fetched.
                    doc.XmlResolver = null;
                    // The file name from AppBase is appended to the folder, which ends with a
                    // separator.
                    doc.Load(_mappingFilePath + AppBase.SchemaColumnMappingFileName);

                    // The XPath matches only mapping elements directly under a root element named
                    // mappings.
                    XmlNodeList nodes = doc.SelectNodes("/mappings/mapping");
                    if (nodes != null)
                    {
                        string key;
                        string value;
                        foreach (XmlNode item in nodes)
                        {
                            // A mapping without a key attribute, or with a duplicate key, throws.
                            // The catch then stops reading, keeping the mappings read so far.
                            key = item.Attributes["key"].Value;
                            // Example: a mapping element with key T.C and text Customer adds the
                            // pair T.C to Customer.
                            value = string.Empty;
                            if(item.ChildNodes.Count > 0)
                            {
                                // The value is the first child node, so an empty element maps to
                                // an empty string.
                                value = item.ChildNodes[0].Value;
                            }
                            // An empty key attribute is skipped instead of being added.
                            if (key != string.Empty)
                            {
                                _schemaColumnMappings.Add(key, value);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// キーワード定義XMLファイルの読み込み
        /// </summary>
        private void LoadKeywordFile()
        {
            // キーワード定義ファイルのパスが未作成であればファイルの読み込みは行わない
            if (this._keywordFilePath == string.Empty)
            {
                // A blank folder leaves the keyword list empty.
                return;
            }
            try
            {
                // 予約語キーワードの読み込み
                if (File.Exists(_keywordFilePath + AppBase.SQLKeywordFileName))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(_keywordFilePath + AppBase.SQLKeywordFileName);

                    // The XPath matches only keyword elements directly under a root element named
                    // keywords.
                    XmlNodeList nodes = doc.SelectNodes("/keywords/keyword");
                    if (nodes != null)
                    {
                        string value;
                        foreach (XmlNode item in nodes)
                        {
                            value = string.Empty;
                            if (item.ChildNodes.Count > 0)
                            {
                                // Example: a keyword element containing SELECT adds SELECT, while
                                // an empty keyword element adds nothing.
                                value = item.ChildNodes[0].Value;
                            }
                            // Keyword elements without text are skipped.
                            if (value != string.Empty)
                            {
                                _sqlKeywords.Add(value);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 一時ファイルのクリア
        /// </summary>
        private void CleanUp()
        {
            // When the folder does not exist, nothing is done; SetFilePath has already created it
            // earlier in the constructor.
            if (Directory.Exists(this._cacheFileManager.FilePath))
            {
                try
                {
                    // A failure to delete, for example a locked file, is ignored. The folder may
                    // then be left missing or partly emptied.
                    Directory.Delete(this._cacheFileManager.FilePath, true);
                    // Recreating the folder right after the recursive delete leaves an empty cache
                    // folder at the same path.
                    Directory.CreateDirectory(this._cacheFileManager.FilePath);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// MDIの子フォームを表示する
        /// </summary>
        /// <param name="connectionIndex">コネクションのインデックス</param>
        /// <param name="providerName">プロバイダー名</param>
        /// <param name="connectionString">コネクション情報を表示する</param>
        /// <param name="connectionName">コネクション名</param>
        /// <param name="parameterMaker">パラメータマーカー</param>
        private FormDataBase ShowFormDataBase(int connectionIndex, string providerName, string connectionString, string connectionName, ParameterMaker parameterMaker)
        {
            // The short overload always asks for the start page.
            return ShowFormDataBase(connectionIndex, providerName, connectionString, connectionName, parameterMaker, true);

        }

        /// <summary>
        /// MDIの子フォームを表示する
        /// </summary>
        /// <param name="connectionIndex">コネクションのインデックス</param>
        /// <param name="providerName">プロバイダー名</param>
        /// <param name="connectionString">コネクション情報を表示する</param>
        /// <param name="connectionName">コネクション名</param>
        /// <param name="parameterMaker">パラメータマーカー</param>
        /// <param name="isShowStartPage">true:スタートページを表示する/false:スタートページを表示しない</param>
        private FormDataBase ShowFormDataBase(int connectionIndex, string providerName, string connectionString, string connectionName, ParameterMaker parameterMaker, bool isShowStartPage)
        {
            try
            {
                // The wait cursor covers the connection attempt, which can block while the
                // database responds.
                this.Cursor = Cursors.WaitCursor;

                bool noNameConnection = false;
                // The name list can hold one more entry than the provider list. That extra entry
                // is the start-page name that Connection adds without a provider. Here the index
                // of that trailing entry is captured before Connection appends anything.
                int connectionCount = _connectionNameList.Count - 1;
                // A count mismatch means the last name belongs to a start-page-only window. That
                // window is then reused for the new connection instead of opening a second child.
                // Example: names ["スタート ページ"], providers [] gives noNameConnection = true.
                if (_connectionNameList.Count != _providerFactoryList.Count)
                {
                    noNameConnection = true;
                }
                // When Connection returns false, nothing has been added to the lists, so the
                // start-page name is kept and no window is shown.
                if (!this.Connection(providerName, connectionString, connectionName, parameterMaker))
                {
                    // The finally block below still resets the cursor on this early return.
                    return null;
                }
                // Removing the old start-page name realigns names with providers. Example: after a
                // successful connect, names are ["スタート ページ","db1"] and providers are [pf].
                // Removing index 0 leaves ["db1"], so name index 0 again matches provider index 0.
                if (noNameConnection)
                {
                    _connectionNameList.RemoveAt(connectionCount);
                }

                // No Name接続は、当該画面にスタートページを表示する
                FormDataBase frm = null;
                // The active child was created for the start page. It takes over the new
                // connection and is only renamed, so no extra MDI window appears.
                if (noNameConnection && this.ActiveMdiChild != null)
                {
                    frm = (FormDataBase)this.ActiveMdiChild;
                    // The reused window was created with this same index, because a start-page
                    // window opens at _connectionCount and that count has not changed since.
                    frm.Text = (string)_connectionNameList[connectionIndex];
                }
                else
                {
                    // No start-page entry to reuse, or no active child, so a new maximized child
                    // is created at connectionIndex.
                    frm = (FormDataBase)this.ShowFormChild(typeof(FormDataBase), connectionIndex);
                }

                // isShowStartPage decides whether the window opens with a start-page tab.
                frm.ShowDataBase(isShowStartPage);

                // 新規のデータベース画面の展開に連動してメニューを使用可能に
                SetEnabledMenuToolBar();

                // The caller gets the window that now owns the connection, whether it was reused
                // or newly created.
                return frm;

            }
            finally
            {
                // Runs on success, on the early null return and on exceptions, so the cursor never
                // stays in the wait state.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// スレッド例外が発生した場合に呼び出されるメソッド
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">System.Threading.ThreadExceptionEventArgs イベント情報</param>
        protected void ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                // Environment.Exit skips FormClosing and FormClosed, so ConfirmClosing does not
                // close connections and settings are not saved.
                Exception exception = e.Exception;
                // 予期しないエラー用のダイアログを表示する
                SystemErrorBox.Show(ProductName, exception.Message + "\n" + exception.StackTrace);
                // 十分に例外を処理できないので、アプリケーションを終了する
                Environment.Exit(0);
            }
            catch
            {
                // 十分に例外を処理できないので、アプリケーションを終了する
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// 例外処理できない全ての例外が発生した場合に呼び出されるメソッド
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">System.UnhandledException イベント情報</param>
        protected void UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // A non-Exception object gives null here. The message line then throws, and the
                // catch still exits.
                Exception exception = e.ExceptionObject as Exception;
                // 予期しないエラー用のダイアログを表示する
                SystemErrorBox.Show(ProductName, exception.Message + "\n" + exception.StackTrace);
                // 十分に例外を処理できないので、アプリケーションを終了する
                Environment.Exit(0);
            }
            catch
            {
                // 十分に例外を処理できないので、アプリケーションを終了する
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// メニューアイテムのショートカットキーが押下された後に実行される
        /// </summary>
        /// <param name="msg">ウィンドウ・メッセージ</param>
        /// <param name="keyData">キーコード</param>
        /// <returns>true:処理終了 false:他のコンポーネントで処理を実行すること</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only the exact Ctrl+Tab combination matches. Ctrl+Shift+Tab has a different keyData
            // value and goes to the base class.
            switch (keyData)
            {
                // Ctrl+Tab is always consumed, even when the list dialog has nothing to show, so
                // child controls never receive it.
                case Keys.Control | Keys.Tab:
                    FormWindowListDialog frm = new FormWindowListDialog();
                    if (frm.InitializeList())
                    {
                        frm.ShowDialog();
                        if (frm.SelectedForm != null)
                        {
                            // The guard skips activation when the dialog closed without a choice.
                            frm.SelectedForm.Activate();
                        }
                        // The selected tab is applied after activating its window, so the right
                        // page is visible.
                        if (frm.SelectedForm is FormDataBase && frm.SelectedTab != null)
                        {
                            FormDataBase formDataBase = (FormDataBase)frm.SelectedForm;
                            // Selecting the tab after activation brings the chosen page forward in
                            // the window now in front.
                            formDataBase.TabForm.SelectedTab = frm.SelectedTab;
                        }
                    }
                    return true;
            }
            // Every other key goes through normal processing, including the menu shortcuts.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components holds only the context menu, the one control created with
                // this.components; base.Dispose releases the rest through the control tree.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ToolStripSeparator tsmiMenuFileSeparator1;
            ToolStripSeparator tsmiMenuFileSeparator2;
            ToolStripSeparator tsmiMenuFileSeparator3;
            ToolStripSeparator tsmiMenuFileSeparator4;
            ToolStripSeparator toolStripSeparator1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.sspStatus = new StatusStrip();
            this.pgbStatus = new ToolStripProgressBar();
            this.lblStatus = new ToolStripStatusLabel();
            this.mspMenu = new MenuStrip();
            this.tsmiMenuFile = new ToolStripMenuItem();
            this.tsmiMenuNew = new ToolStripMenuItem();
            this.tsmiMenuOpen = new ToolStripMenuItem();
            this.tsmiMenuSave = new ToolStripMenuItem();
            this.tsmiMenuSaveAs = new ToolStripMenuItem();
            this.tsmiMenuSaveAll = new ToolStripMenuItem();
            this.tsmiMenuEncoding = new ToolStripMenuItem();
            this.tsmiMenuEncodingAuto = new ToolStripMenuItem();
            this.tsmiMenuEncodingShiftJis = new ToolStripMenuItem();
            this.tsmiMenuEncodingEucJp = new ToolStripMenuItem();
            this.tsmiMenuEncodingJis = new ToolStripMenuItem();
            this.tsmiMenuEncodingUtf8 = new ToolStripMenuItem();
            this.tsmiMenuEncodingUtf16 = new ToolStripMenuItem();
            this.tsmiMenuEncodingUtf16BigEndian = new ToolStripMenuItem();
            this.tsmiMenuPrint = new ToolStripMenuItem();
            this.tsmiMenuFileHistory = new ToolStripMenuItem();
            this.tsmiMenuExit = new ToolStripMenuItem();
            this.tsmiMenuEdit = new ToolStripMenuItem();
            this.tsmiMenuUndo = new ToolStripMenuItem();
            this.tsmiMenuRedo = new ToolStripMenuItem();
            this.tsmiMenuEditSeparator1 = new ToolStripSeparator();
            this.tsmiMenuCut = new ToolStripMenuItem();
            this.tsmiMenuCopy = new ToolStripMenuItem();
            this.tsmiMenuPaste = new ToolStripMenuItem();
            this.tsmiMenuEditSeparator2 = new ToolStripSeparator();
            this.tsmiMenuFind = new ToolStripMenuItem();
            this.tsmiMenuFindNext = new ToolStripMenuItem();
            this.tsmiMenuFindPrevious = new ToolStripMenuItem();
            this.tsmiMenuReplace = new ToolStripMenuItem();
            this.tsmiMenuEditSeparator3 = new ToolStripSeparator();
            this.tsmiMenuConvert = new ToolStripMenuItem();
            this.tsmiMenuConvertUpperCase = new ToolStripMenuItem();
            this.tsmiMenuConvertLowerCase = new ToolStripMenuItem();
            this.tsmiMenuConvertWide = new ToolStripMenuItem();
            this.tsmiMenuConvertNarrow = new ToolStripMenuItem();
            this.tsmiMenuConvertKatakana = new ToolStripMenuItem();
            this.tsmiMenuConvertHiragana = new ToolStripMenuItem();
            this.tsmiMenuDataBase = new ToolStripMenuItem();
            this.tsmiMenuConnection = new ToolStripMenuItem();
            this.tsmiMenuDisConnection = new ToolStripMenuItem();
            this.tsmiMenuDataBaseSeparator3 = new ToolStripSeparator();
            this.tsmiMenuDataBaseInformation = new ToolStripMenuItem();
            this.tsmiMenuDataBaseSeparator1 = new ToolStripSeparator();
            this.tsmiMenuTransactionBegin = new ToolStripMenuItem();
            this.tsmiMenuTransactionCommit = new ToolStripMenuItem();
            this.tsmiMenuTransactionRollback = new ToolStripMenuItem();
            this.tsmiMenuDataBaseSeparator2 = new ToolStripSeparator();
            this.tsmiMenuQueryBatchExecute = new ToolStripMenuItem();
            this.tsmiMenuDisplay = new ToolStripMenuItem();
            this.tsmiMenuDisplayDataBaseExplorer = new ToolStripMenuItem();
            this.tsmiMenuDisplayDataBaseList = new ToolStripMenuItem();
            this.tsmiMenuDisplayDataBaseQueryHistory = new ToolStripMenuItem();
            this.tsmiMenuDisplaySeparator2 = new ToolStripSeparator();
            this.tsmiMenuDisplayStartPage = new ToolStripMenuItem();
            this.tsmiMenuDisplaySeparator1 = new ToolStripSeparator();
            this.tsmiMenuToolBar = new ToolStripMenuItem();
            this.tsmiMenuToolBarStandard = new ToolStripMenuItem();
            this.tsmiMenuToolBarEdit = new ToolStripMenuItem();
            this.tsmiMenuToolBarDataBase = new ToolStripMenuItem();
            this.tsmiMenuToolBarSeparator1 = new ToolStripSeparator();
            this.tsmiMenuToolBarReset = new ToolStripMenuItem();
            this.tsmiMenuTool = new ToolStripMenuItem();
            this.tsmiMenuToolSettings = new ToolStripMenuItem();
            this.tsmiMenuToolOption = new ToolStripMenuItem();
            this.tsmiMenuWindow = new ToolStripMenuItem();
            this.tsmiMenuWindowLayoutArrangeIcons = new ToolStripMenuItem();
            this.tsmiMenuWindowLayoutTileHorizontal = new ToolStripMenuItem();
            this.tsmiMenuWindowLayoutTileVertical = new ToolStripMenuItem();
            this.tsmiMenuWindowLayoutCascade = new ToolStripMenuItem();
            this.tsmiMenuHelp = new ToolStripMenuItem();
            this.tsmiMenuHelpMain = new ToolStripMenuItem();
            this.tsmiMenuHelpVersion = new ToolStripMenuItem();
            this.tspBase = new ToolStripPanel();
            this.cmsContextToolBar = new ContextMenuStrip(this.components);
            this.tsmiContextToolBarStandard = new ToolStripMenuItem();
            this.tsmiContextToolBarEdit = new ToolStripMenuItem();
            this.tsmiContextToolBarDataBase = new ToolStripMenuItem();
            this.tsmiContextToolBarSeparator1 = new ToolStripSeparator();
            this.tsmiContextToolBarReset = new ToolStripMenuItem();
            this.tspToolBarStandard = new ToolStrip();
            this.tsbToolBarNew = new ToolStripButton();
            this.tsbToolBarOpen = new ToolStripButton();
            this.tsbToolBarSave = new ToolStripButton();
            this.tsbToolBarSaveAll = new ToolStripButton();
            this.tspToolBarEdit = new ToolStrip();
            this.tsbToolBarUndo = new ToolStripButton();
            this.tsbToolBarRedo = new ToolStripButton();
            this.tsbSeparator1 = new ToolStripSeparator();
            this.tsbToolBarCut = new ToolStripButton();
            this.tsbToolBarCopy = new ToolStripButton();
            this.tsbToolBarPaste = new ToolStripButton();
            this.tspToolBarDataBase = new ToolStrip();
            this.tsbToolBarConnection = new ToolStripButton();
            this.tsbToolBarDisConnection = new ToolStripButton();
            this.tsbSeparator2 = new ToolStripSeparator();
            this.tsbToolBarTransactionBegin = new ToolStripButton();
            this.tsbToolBarTransactionCommit = new ToolStripButton();
            this.tsbToolBarTransactionRollback = new ToolStripButton();
            this.mspDummy = new MenuStrip();
            tsmiMenuFileSeparator1 = new ToolStripSeparator();
            tsmiMenuFileSeparator2 = new ToolStripSeparator();
            tsmiMenuFileSeparator3 = new ToolStripSeparator();
            tsmiMenuFileSeparator4 = new ToolStripSeparator();
            toolStripSeparator1 = new ToolStripSeparator();
            this.sspStatus.SuspendLayout();
            this.mspMenu.SuspendLayout();
            this.tspBase.SuspendLayout();
            this.cmsContextToolBar.SuspendLayout();
            this.tspToolBarStandard.SuspendLayout();
            this.tspToolBarEdit.SuspendLayout();
            this.tspToolBarDataBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsmiMenuFileSeparator1
            // 
            tsmiMenuFileSeparator1.Name = "tsmiMenuFileSeparator1";
            tsmiMenuFileSeparator1.Size = new Size(254, 6);
            // 
            // tsmiMenuFileSeparator2
            // 
            tsmiMenuFileSeparator2.Name = "tsmiMenuFileSeparator2";
            tsmiMenuFileSeparator2.Size = new Size(254, 6);
            // 
            // tsmiMenuFileSeparator3
            // 
            tsmiMenuFileSeparator3.Name = "tsmiMenuFileSeparator3";
            tsmiMenuFileSeparator3.Size = new Size(254, 6);
            // 
            // tsmiMenuFileSeparator4
            // 
            tsmiMenuFileSeparator4.Name = "tsmiMenuFileSeparator4";
            tsmiMenuFileSeparator4.Size = new Size(254, 6);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(215, 6);
            // 
            // sspStatus
            // 
            this.sspStatus.Items.AddRange(new ToolStripItem[] {
            this.pgbStatus,
            this.lblStatus});
            this.sspStatus.Location = new Point(0, 447);
            this.sspStatus.Name = "sspStatus";
            this.sspStatus.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            this.sspStatus.Size = new Size(901, 22);
            this.sspStatus.TabIndex = 2;
            // 
            // pgbStatus
            // 
            this.pgbStatus.Maximum = 2000;
            this.pgbStatus.Name = "pgbStatus";
            this.pgbStatus.Size = new Size(100, 16);
            this.pgbStatus.Step = 1;
            this.pgbStatus.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(0, 17);
            // 
            // mspMenu
            // 
            this.mspMenu.AutoSize = false;
            this.mspMenu.Dock = DockStyle.None;
            this.mspMenu.Items.AddRange(new ToolStripItem[] {
            this.tsmiMenuFile,
            this.tsmiMenuEdit,
            this.tsmiMenuDataBase,
            this.tsmiMenuDisplay,
            this.tsmiMenuTool,
            this.tsmiMenuWindow,
            this.tsmiMenuHelp});
            this.mspMenu.Location = new Point(0, 0);
            this.mspMenu.Name = "mspMenu";
            this.mspMenu.Size = new Size(581, 24);
            this.mspMenu.Stretch = false;
            this.mspMenu.TabIndex = 1;
            // 
            // tsmiMenuFile
            // 
            this.tsmiMenuFile.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiMenuNew,
            this.tsmiMenuOpen,
            this.tsmiMenuSave,
            this.tsmiMenuSaveAs,
            this.tsmiMenuSaveAll,
            tsmiMenuFileSeparator4,
            this.tsmiMenuEncoding,
            tsmiMenuFileSeparator1,
            this.tsmiMenuPrint,
            tsmiMenuFileSeparator3,
            this.tsmiMenuFileHistory,
            tsmiMenuFileSeparator2,
            this.tsmiMenuExit});
            this.tsmiMenuFile.Name = "tsmiMenuFile";
            this.tsmiMenuFile.Size = new Size(66, 20);
            this.tsmiMenuFile.Text = "ファイル(&F)";
            this.tsmiMenuFile.DropDownOpening += new EventHandler(this.tsmiMenuFile_DropDownOpening);
            // 
            // tsmiMenuNew
            // 
            this.tsmiMenuNew.Image = Resources.New;
            this.tsmiMenuNew.Name = "tsmiMenuNew";
            this.tsmiMenuNew.ShortcutKeys = Keys.Control | Keys.N;
            this.tsmiMenuNew.Size = new Size(257, 22);
            this.tsmiMenuNew.Text = "クエリーを新規作成(&N)";
            this.tsmiMenuNew.Click += new EventHandler(this.tsmiMenuNew_Click);
            // 
            // tsmiMenuOpen
            // 
            this.tsmiMenuOpen.Image = Resources.Open;
            this.tsmiMenuOpen.Name = "tsmiMenuOpen";
            this.tsmiMenuOpen.ShortcutKeys = Keys.Control | Keys.O;
            this.tsmiMenuOpen.Size = new Size(257, 22);
            this.tsmiMenuOpen.Text = "クエリーを開く(&O)";
            this.tsmiMenuOpen.Click += new EventHandler(this.tsmiMenuOpen_Click);
            // 
            // tsmiMenuSave
            // 
            this.tsmiMenuSave.Image = Resources.Save;
            this.tsmiMenuSave.Name = "tsmiMenuSave";
            this.tsmiMenuSave.ShortcutKeys = Keys.Control | Keys.S;
            this.tsmiMenuSave.Size = new Size(257, 22);
            this.tsmiMenuSave.Text = "クエリーを保存(&S)";
            this.tsmiMenuSave.Click += new EventHandler(this.tsmiMenuSave_Click);
            // 
            // tsmiMenuSaveAs
            // 
            this.tsmiMenuSaveAs.Name = "tsmiMenuSaveAs";
            this.tsmiMenuSaveAs.Size = new Size(257, 22);
            this.tsmiMenuSaveAs.Text = "名前を付けてクエリーを保存(&A)";
            this.tsmiMenuSaveAs.Click += new EventHandler(this.tsmiMenuSaveAs_Click);
            // 
            // tsmiMenuSaveAll
            // 
            this.tsmiMenuSaveAll.Image = Resources.SaveAll;
            this.tsmiMenuSaveAll.Name = "tsmiMenuSaveAll";
            this.tsmiMenuSaveAll.ShortcutKeys = Keys.Control | Keys.Shift | Keys.S;
            this.tsmiMenuSaveAll.Size = new Size(257, 22);
            this.tsmiMenuSaveAll.Text = "すべてのクエリーを保存(&L)";
            this.tsmiMenuSaveAll.Click += new EventHandler(this.tsmiMenuSaveAll_Click);
            // 
            // tsmiMenuEncoding
            // 
            this.tsmiMenuEncoding.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiMenuEncodingAuto,
            toolStripSeparator1,
            this.tsmiMenuEncodingShiftJis,
            this.tsmiMenuEncodingEucJp,
            this.tsmiMenuEncodingJis,
            this.tsmiMenuEncodingUtf8,
            this.tsmiMenuEncodingUtf16,
            this.tsmiMenuEncodingUtf16BigEndian});
            this.tsmiMenuEncoding.Name = "tsmiMenuEncoding";
            this.tsmiMenuEncoding.Size = new Size(257, 22);
            this.tsmiMenuEncoding.Text = "エンコードの種類(&D)";
            // 
            // tsmiMenuEncodingAuto
            // 
            this.tsmiMenuEncodingAuto.Name = "tsmiMenuEncodingAuto";
            this.tsmiMenuEncodingAuto.Size = new Size(218, 22);
            this.tsmiMenuEncodingAuto.Text = "自動判別で読み込み直す(&A)";
            this.tsmiMenuEncodingAuto.Click += new EventHandler(this.tsmiMenuEncodingAuto_Click);
            // 
            // tsmiMenuEncodingShiftJis
            // 
            this.tsmiMenuEncodingShiftJis.Name = "tsmiMenuEncodingShiftJis";
            this.tsmiMenuEncodingShiftJis.Size = new Size(218, 22);
            this.tsmiMenuEncodingShiftJis.Text = "&Shift_JIS";
            this.tsmiMenuEncodingShiftJis.Click += new EventHandler(this.tsmiMenuEncodingShiftJis_Click);
            // 
            // tsmiMenuEncodingEucJp
            // 
            this.tsmiMenuEncodingEucJp.Name = "tsmiMenuEncodingEucJp";
            this.tsmiMenuEncodingEucJp.Size = new Size(218, 22);
            this.tsmiMenuEncodingEucJp.Text = "&EUC-JP";
            this.tsmiMenuEncodingEucJp.Click += new EventHandler(this.tsmiMenuEncodingEucJp_Click);
            // 
            // tsmiMenuEncodingJis
            // 
            this.tsmiMenuEncodingJis.Name = "tsmiMenuEncodingJis";
            this.tsmiMenuEncodingJis.Size = new Size(218, 22);
            this.tsmiMenuEncodingJis.Text = "ISO-2022-JP(&JIS)";
            this.tsmiMenuEncodingJis.Click += new EventHandler(this.tsmiMenuEncodingJis_Click);
            // 
            // tsmiMenuEncodingUtf8
            // 
            this.tsmiMenuEncodingUtf8.Name = "tsmiMenuEncodingUtf8";
            this.tsmiMenuEncodingUtf8.Size = new Size(218, 22);
            this.tsmiMenuEncodingUtf8.Text = "UniCode(UTF-&8)";
            this.tsmiMenuEncodingUtf8.Click += new EventHandler(this.tsmiMenuEncodingUtf8_Click);
            // 
            // tsmiMenuEncodingUtf16
            // 
            this.tsmiMenuEncodingUtf16.Name = "tsmiMenuEncodingUtf16";
            this.tsmiMenuEncodingUtf16.Size = new Size(218, 22);
            this.tsmiMenuEncodingUtf16.Text = "&UniCode(UTF-16)";
            this.tsmiMenuEncodingUtf16.Click += new EventHandler(this.tsmiMenuEncodingUtf16_Click);
            // 
            // tsmiMenuEncodingUtf16BigEndian
            // 
            this.tsmiMenuEncodingUtf16BigEndian.Name = "tsmiMenuEncodingUtf16BigEndian";
            this.tsmiMenuEncodingUtf16BigEndian.Size = new Size(218, 22);
            this.tsmiMenuEncodingUtf16BigEndian.Text = "UniCode(UTF-16, &BigEndian)";
            this.tsmiMenuEncodingUtf16BigEndian.Click += new EventHandler(this.tsmiMenuEncodingUtf16BigEndian_Click);
            // 
            // tsmiMenuPrint
            // 
            this.tsmiMenuPrint.Image = Resources.Print;
            this.tsmiMenuPrint.Name = "tsmiMenuPrint";
            this.tsmiMenuPrint.ShortcutKeys = Keys.Control | Keys.P;
            this.tsmiMenuPrint.Size = new Size(257, 22);
            this.tsmiMenuPrint.Text = "印刷(&P)";
            this.tsmiMenuPrint.Click += new EventHandler(this.tsmiMenuPrint_Click);
            // 
            // tsmiMenuFileHistory
            // 
            this.tsmiMenuFileHistory.Name = "tsmiMenuFileHistory";
            this.tsmiMenuFileHistory.Size = new Size(257, 22);
            this.tsmiMenuFileHistory.Text = "最近使ったファイル(&F)";
            // 
            // tsmiMenuExit
            // 
            this.tsmiMenuExit.Name = "tsmiMenuExit";
            this.tsmiMenuExit.Size = new Size(257, 22);
            this.tsmiMenuExit.Text = "終了(&X)";
            this.tsmiMenuExit.Click += new EventHandler(this.tsmiMenuExit_Click);
            // 
            // tsmiMenuEdit
            // 
            this.tsmiMenuEdit.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiMenuUndo,
            this.tsmiMenuRedo,
            this.tsmiMenuEditSeparator1,
            this.tsmiMenuCut,
            this.tsmiMenuCopy,
            this.tsmiMenuPaste,
            this.tsmiMenuEditSeparator2,
            this.tsmiMenuFind,
            this.tsmiMenuFindNext,
            this.tsmiMenuFindPrevious,
            this.tsmiMenuReplace,
            this.tsmiMenuEditSeparator3,
            this.tsmiMenuConvert});
            this.tsmiMenuEdit.Name = "tsmiMenuEdit";
            this.tsmiMenuEdit.Size = new Size(56, 20);
            this.tsmiMenuEdit.Text = "編集(&E)";
            // 
            // tsmiMenuUndo
            // 
            this.tsmiMenuUndo.Image = (Image)resources.GetObject("tsmiMenuUndo.Image");
            this.tsmiMenuUndo.Name = "tsmiMenuUndo";
            this.tsmiMenuUndo.ShortcutKeys = Keys.Control | Keys.Z;
            this.tsmiMenuUndo.Size = new Size(178, 22);
            this.tsmiMenuUndo.Text = "元に戻す(&U)";
            this.tsmiMenuUndo.Click += new EventHandler(this.tsmiMenuUndo_Click);
            // 
            // tsmiMenuRedo
            // 
            this.tsmiMenuRedo.Image = (Image)resources.GetObject("tsmiMenuRedo.Image");
            this.tsmiMenuRedo.ImageTransparentColor = Color.Black;
            this.tsmiMenuRedo.Name = "tsmiMenuRedo";
            this.tsmiMenuRedo.ShortcutKeys = Keys.Control | Keys.Y;
            this.tsmiMenuRedo.Size = new Size(178, 22);
            this.tsmiMenuRedo.Text = "やり直し(&R)";
            this.tsmiMenuRedo.Click += new EventHandler(this.tsmiMenuRedo_Click);
            // 
            // tsmiMenuEditSeparator1
            // 
            this.tsmiMenuEditSeparator1.Name = "tsmiMenuEditSeparator1";
            this.tsmiMenuEditSeparator1.Size = new Size(175, 6);
            // 
            // tsmiMenuCut
            // 
            this.tsmiMenuCut.Image = (Image)resources.GetObject("tsmiMenuCut.Image");
            this.tsmiMenuCut.ImageTransparentColor = Color.Black;
            this.tsmiMenuCut.Name = "tsmiMenuCut";
            this.tsmiMenuCut.ShortcutKeys = Keys.Control | Keys.X;
            this.tsmiMenuCut.Size = new Size(178, 22);
            this.tsmiMenuCut.Text = "切り取り(&T)";
            this.tsmiMenuCut.Click += new EventHandler(this.tsmiMenuCut_Click);
            // 
            // tsmiMenuCopy
            // 
            this.tsmiMenuCopy.Image = (Image)resources.GetObject("tsmiMenuCopy.Image");
            this.tsmiMenuCopy.ImageTransparentColor = Color.Black;
            this.tsmiMenuCopy.Name = "tsmiMenuCopy";
            this.tsmiMenuCopy.ShortcutKeys = Keys.Control | Keys.C;
            this.tsmiMenuCopy.Size = new Size(178, 22);
            this.tsmiMenuCopy.Text = "コピー(&C)";
            this.tsmiMenuCopy.Click += new EventHandler(this.tsmiMenuCopy_Click);
            // 
            // tsmiMenuPaste
            // 
            this.tsmiMenuPaste.Image = (Image)resources.GetObject("tsmiMenuPaste.Image");
            this.tsmiMenuPaste.ImageTransparentColor = Color.Black;
            this.tsmiMenuPaste.Name = "tsmiMenuPaste";
            this.tsmiMenuPaste.ShortcutKeys = Keys.Control | Keys.V;
            this.tsmiMenuPaste.Size = new Size(178, 22);
            this.tsmiMenuPaste.Text = "貼り付け(&P)";
            this.tsmiMenuPaste.Click += new EventHandler(this.tsmiMenuPaste_Click);
            // 
            // tsmiMenuEditSeparator2
            // 
            this.tsmiMenuEditSeparator2.Name = "tsmiMenuEditSeparator2";
            this.tsmiMenuEditSeparator2.Size = new Size(175, 6);
            // 
            // tsmiMenuFind
            // 
            this.tsmiMenuFind.Image = Resources.Search;
            this.tsmiMenuFind.ImageTransparentColor = Color.Magenta;
            this.tsmiMenuFind.Name = "tsmiMenuFind";
            this.tsmiMenuFind.ShortcutKeys = Keys.Control | Keys.F;
            this.tsmiMenuFind.Size = new Size(178, 22);
            this.tsmiMenuFind.Text = "検索(&F)";
            this.tsmiMenuFind.Click += new EventHandler(this.tsmiMenuFind_Click);
            // 
            // tsmiMenuFindNext
            // 
            this.tsmiMenuFindNext.Name = "tsmiMenuFindNext";
            this.tsmiMenuFindNext.ShortcutKeys = Keys.F3;
            this.tsmiMenuFindNext.Size = new Size(178, 22);
            this.tsmiMenuFindNext.Text = "次を検索(&N)";
            this.tsmiMenuFindNext.Click += new EventHandler(this.tsmiMenuFindNext_Click);
            // 
            // tsmiMenuFindPrevious
            // 
            this.tsmiMenuFindPrevious.Name = "tsmiMenuFindPrevious";
            this.tsmiMenuFindPrevious.ShortcutKeys = Keys.Shift | Keys.F3;
            this.tsmiMenuFindPrevious.Size = new Size(178, 22);
            this.tsmiMenuFindPrevious.Text = "前を検索(&P)";
            this.tsmiMenuFindPrevious.Click += new EventHandler(this.tsmiMenuFindPrevious_Click);
            // 
            // tsmiMenuReplace
            // 
            this.tsmiMenuReplace.Image = Resources.Replace;
            this.tsmiMenuReplace.ImageTransparentColor = Color.White;
            this.tsmiMenuReplace.Name = "tsmiMenuReplace";
            this.tsmiMenuReplace.ShortcutKeys = Keys.Control | Keys.R;
            this.tsmiMenuReplace.Size = new Size(178, 22);
            this.tsmiMenuReplace.Text = "置換(&R)";
            this.tsmiMenuReplace.Click += new EventHandler(this.tsmiMenuReplace_Click);
            // 
            // tsmiMenuEditSeparator3
            // 
            this.tsmiMenuEditSeparator3.Name = "tsmiMenuEditSeparator3";
            this.tsmiMenuEditSeparator3.Size = new Size(175, 6);
            // 
            // tsmiMenuConvert
            // 
            this.tsmiMenuConvert.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiMenuConvertUpperCase,
            this.tsmiMenuConvertLowerCase,
            this.tsmiMenuConvertWide,
            this.tsmiMenuConvertNarrow,
            this.tsmiMenuConvertKatakana,
            this.tsmiMenuConvertHiragana});
            this.tsmiMenuConvert.Name = "tsmiMenuConvert";
            this.tsmiMenuConvert.Size = new Size(178, 22);
            this.tsmiMenuConvert.Text = "変換(&V)";
            // 
            // tsmiMenuConvertUpperCase
            // 
            this.tsmiMenuConvertUpperCase.Name = "tsmiMenuConvertUpperCase";
            this.tsmiMenuConvertUpperCase.Size = new Size(202, 22);
            this.tsmiMenuConvertUpperCase.Text = "大文字に変換(&U)";
            this.tsmiMenuConvertUpperCase.Click += new EventHandler(this.tsmiMenuConvertUpperCase_Click);
            // 
            // tsmiMenuConvertLowerCase
            // 
            this.tsmiMenuConvertLowerCase.Name = "tsmiMenuConvertLowerCase";
            this.tsmiMenuConvertLowerCase.Size = new Size(202, 22);
            this.tsmiMenuConvertLowerCase.Text = "小文字に変換(&L)";
            this.tsmiMenuConvertLowerCase.Click += new EventHandler(this.tsmiMenuConvertLowerCase_Click);
            // 
            // tsmiMenuConvertWide
            // 
            this.tsmiMenuConvertWide.Name = "tsmiMenuConvertWide";
            this.tsmiMenuConvertWide.Size = new Size(202, 22);
            this.tsmiMenuConvertWide.Text = "全角に変換(&W)";
            this.tsmiMenuConvertWide.Click += new EventHandler(this.tsmiMenuConvertWide_Click);
            // 
            // tsmiMenuConvertNarrow
            // 
            this.tsmiMenuConvertNarrow.Name = "tsmiMenuConvertNarrow";
            this.tsmiMenuConvertNarrow.Size = new Size(202, 22);
            this.tsmiMenuConvertNarrow.Text = "半角に変換(&N)";
            this.tsmiMenuConvertNarrow.Click += new EventHandler(this.tsmiMenuConvertNarrow_Click);
            // 
            // tsmiMenuConvertKatakana
            // 
            this.tsmiMenuConvertKatakana.Name = "tsmiMenuConvertKatakana";
            this.tsmiMenuConvertKatakana.Size = new Size(202, 22);
            this.tsmiMenuConvertKatakana.Text = "ひらがなをカタカナに変換(&K)";
            this.tsmiMenuConvertKatakana.Click += new EventHandler(this.tsmiMenuConvertKatakana_Click);
            // 
            // tsmiMenuConvertHiragana
            // 
            this.tsmiMenuConvertHiragana.Name = "tsmiMenuConvertHiragana";
            this.tsmiMenuConvertHiragana.Size = new Size(202, 22);
            this.tsmiMenuConvertHiragana.Text = "カタカナをひらがなに変換(&H)";
            this.tsmiMenuConvertHiragana.Click += new EventHandler(this.tsmiMenuConvertHiragana_Click);
            // 
            // tsmiMenuDataBase
            // 
            this.tsmiMenuDataBase.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiMenuConnection,
            this.tsmiMenuDisConnection,
            this.tsmiMenuDataBaseSeparator3,
            this.tsmiMenuDataBaseInformation,
            this.tsmiMenuDataBaseSeparator1,
            this.tsmiMenuTransactionBegin,
            this.tsmiMenuTransactionCommit,
            this.tsmiMenuTransactionRollback,
            this.tsmiMenuDataBaseSeparator2,
            this.tsmiMenuQueryBatchExecute});
            this.tsmiMenuDataBase.Name = "tsmiMenuDataBase";
            this.tsmiMenuDataBase.Size = new Size(90, 20);
            this.tsmiMenuDataBase.Text = "データベース(&D)";
            // 
            // tsmiMenuConnection
            // 
            this.tsmiMenuConnection.Image = Resources.Connection;
            this.tsmiMenuConnection.ImageTransparentColor = Color.White;
            this.tsmiMenuConnection.Name = "tsmiMenuConnection";
            this.tsmiMenuConnection.Size = new Size(282, 22);
            this.tsmiMenuConnection.Text = "データベースへの接続(&S)";
            this.tsmiMenuConnection.Click += new EventHandler(this.tsmiMenuConnection_Click);
            // 
            // tsmiMenuDisConnection
            // 
            this.tsmiMenuDisConnection.Image = Resources.DisConnection;
            this.tsmiMenuDisConnection.ImageTransparentColor = Color.White;
            this.tsmiMenuDisConnection.Name = "tsmiMenuDisConnection";
            this.tsmiMenuDisConnection.Size = new Size(282, 22);
            this.tsmiMenuDisConnection.Text = "データベースから切断(&T)";
            this.tsmiMenuDisConnection.Click += new EventHandler(this.tsmiMenuDisConnection_Click);
            // 
            // tsmiMenuDataBaseSeparator3
            // 
            this.tsmiMenuDataBaseSeparator3.Name = "tsmiMenuDataBaseSeparator3";
            this.tsmiMenuDataBaseSeparator3.Size = new Size(279, 6);
            // 
            // tsmiMenuDataBaseInformation
            // 
            this.tsmiMenuDataBaseInformation.Name = "tsmiMenuDataBaseInformation";
            this.tsmiMenuDataBaseInformation.Size = new Size(282, 22);
            this.tsmiMenuDataBaseInformation.Text = "データベースの情報(&I)";
            this.tsmiMenuDataBaseInformation.Click += new EventHandler(this.tsmiMenuDataBaseInformation_Click);
            // 
            // tsmiMenuDataBaseSeparator1
            // 
            this.tsmiMenuDataBaseSeparator1.Name = "tsmiMenuDataBaseSeparator1";
            this.tsmiMenuDataBaseSeparator1.Size = new Size(279, 6);
            // 
            // tsmiMenuTransactionBegin
            // 
            this.tsmiMenuTransactionBegin.Image = Resources.TransactionBegin;
            this.tsmiMenuTransactionBegin.ImageTransparentColor = Color.White;
            this.tsmiMenuTransactionBegin.Name = "tsmiMenuTransactionBegin";
            this.tsmiMenuTransactionBegin.ShortcutKeys = Keys.Alt | Keys.Shift | Keys.T;
            this.tsmiMenuTransactionBegin.Size = new Size(282, 22);
            this.tsmiMenuTransactionBegin.Text = "トランザクションの開始(&N)";
            this.tsmiMenuTransactionBegin.Click += new EventHandler(this.tsmiMenuTransactionBegin_Click);
            // 
            // tsmiMenuTransactionCommit
            // 
            this.tsmiMenuTransactionCommit.Image = Resources.TransactionCommit;
            this.tsmiMenuTransactionCommit.ImageTransparentColor = Color.White;
            this.tsmiMenuTransactionCommit.Name = "tsmiMenuTransactionCommit";
            this.tsmiMenuTransactionCommit.ShortcutKeys = Keys.Alt | Keys.Shift | Keys.C;
            this.tsmiMenuTransactionCommit.Size = new Size(282, 22);
            this.tsmiMenuTransactionCommit.Text = "トランザクションのコミット(&C)";
            this.tsmiMenuTransactionCommit.Click += new EventHandler(this.tsmiMenuTransactionCommit_Click);
            // 
            // tsmiMenuTransactionRollback
            // 
            this.tsmiMenuTransactionRollback.Image = Resources.TransactionRollback;
            this.tsmiMenuTransactionRollback.ImageTransparentColor = Color.White;
            this.tsmiMenuTransactionRollback.Name = "tsmiMenuTransactionRollback";
            this.tsmiMenuTransactionRollback.ShortcutKeys = Keys.Alt | Keys.Shift | Keys.R;
            this.tsmiMenuTransactionRollback.Size = new Size(282, 22);
            this.tsmiMenuTransactionRollback.Text = "トランザクションのロールバック(&R)";
            this.tsmiMenuTransactionRollback.Click += new EventHandler(this.tsmiMenuTransactionRollback_Click);
            // 
            // tsmiMenuDataBaseSeparator2
            // 
            this.tsmiMenuDataBaseSeparator2.Name = "tsmiMenuDataBaseSeparator2";
            this.tsmiMenuDataBaseSeparator2.Size = new Size(279, 6);
            // 
            // tsmiMenuQueryBatchExecute
            // 
            this.tsmiMenuQueryBatchExecute.Name = "tsmiMenuQueryBatchExecute";
            this.tsmiMenuQueryBatchExecute.Size = new Size(282, 22);
            this.tsmiMenuQueryBatchExecute.Text = "クエリーファイルの一括実行(&B)";
            this.tsmiMenuQueryBatchExecute.Click += new EventHandler(this.tsmiMenuQueryBatchExecute_Click);
            // 
            // tsmiMenuDisplay
            // 
            this.tsmiMenuDisplay.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiMenuDisplayDataBaseExplorer,
            this.tsmiMenuDisplayDataBaseList,
            this.tsmiMenuDisplayDataBaseQueryHistory,
            this.tsmiMenuDisplaySeparator2,
            this.tsmiMenuDisplayStartPage,
            this.tsmiMenuDisplaySeparator1,
            this.tsmiMenuToolBar});
            this.tsmiMenuDisplay.Name = "tsmiMenuDisplay";
            this.tsmiMenuDisplay.Size = new Size(57, 20);
            this.tsmiMenuDisplay.Text = "表示(&V)";
            // 
            // tsmiMenuDisplayDataBaseExplorer
            // 
            this.tsmiMenuDisplayDataBaseExplorer.Image = Resources.DataBase;
            this.tsmiMenuDisplayDataBaseExplorer.ImageTransparentColor = Color.White;
            this.tsmiMenuDisplayDataBaseExplorer.Name = "tsmiMenuDisplayDataBaseExplorer";
            this.tsmiMenuDisplayDataBaseExplorer.Size = new Size(209, 22);
            this.tsmiMenuDisplayDataBaseExplorer.Text = "データベース エクスプローラ(&D)";
            this.tsmiMenuDisplayDataBaseExplorer.Click += new EventHandler(this.tsmiMenuDisplayDataBaseExplorer_Click);
            // 
            // tsmiMenuDisplayDataBaseList
            // 
            this.tsmiMenuDisplayDataBaseList.Image = Resources.DataBaseList;
            this.tsmiMenuDisplayDataBaseList.Name = "tsmiMenuDisplayDataBaseList";
            this.tsmiMenuDisplayDataBaseList.Size = new Size(209, 22);
            this.tsmiMenuDisplayDataBaseList.Text = "オブジェクト リスト(&L)";
            this.tsmiMenuDisplayDataBaseList.Click += new EventHandler(this.tsmiMenuDisplayDataBaseList_Click);
            // 
            // tsmiMenuDisplayDataBaseQueryHistory
            // 
            this.tsmiMenuDisplayDataBaseQueryHistory.Image = Resources.History;
            this.tsmiMenuDisplayDataBaseQueryHistory.Name = "tsmiMenuDisplayDataBaseQueryHistory";
            this.tsmiMenuDisplayDataBaseQueryHistory.Size = new Size(209, 22);
            this.tsmiMenuDisplayDataBaseQueryHistory.Text = "クエリー実行履歴(&H)";
            this.tsmiMenuDisplayDataBaseQueryHistory.Click += new EventHandler(this.tsmiMenuDisplayDataBaseQueryHistory_Click);
            // 
            // tsmiMenuDisplaySeparator2
            // 
            this.tsmiMenuDisplaySeparator2.Name = "tsmiMenuDisplaySeparator2";
            this.tsmiMenuDisplaySeparator2.Size = new Size(206, 6);
            // 
            // tsmiMenuDisplayStartPage
            // 
            this.tsmiMenuDisplayStartPage.Name = "tsmiMenuDisplayStartPage";
            this.tsmiMenuDisplayStartPage.Size = new Size(209, 22);
            this.tsmiMenuDisplayStartPage.Text = "スタート ページ(&G)";
            this.tsmiMenuDisplayStartPage.Click += new EventHandler(this.tsmiMenuDisplayStartPage_Click);
            // 
            // tsmiMenuDisplaySeparator1
            // 
            this.tsmiMenuDisplaySeparator1.Name = "tsmiMenuDisplaySeparator1";
            this.tsmiMenuDisplaySeparator1.Size = new Size(206, 6);
            // 
            // tsmiMenuToolBar
            // 
            this.tsmiMenuToolBar.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiMenuToolBarStandard,
            this.tsmiMenuToolBarEdit,
            this.tsmiMenuToolBarDataBase,
            this.tsmiMenuToolBarSeparator1,
            this.tsmiMenuToolBarReset});
            this.tsmiMenuToolBar.Name = "tsmiMenuToolBar";
            this.tsmiMenuToolBar.Size = new Size(209, 22);
            this.tsmiMenuToolBar.Text = "ツールバー(&T)";
            this.tsmiMenuToolBar.DropDownOpened += new EventHandler(this.tsmiMenuToolBar_DropDownOpened);
            // 
            // tsmiMenuToolBarStandard
            // 
            this.tsmiMenuToolBarStandard.Name = "tsmiMenuToolBarStandard";
            this.tsmiMenuToolBarStandard.Size = new Size(176, 22);
            this.tsmiMenuToolBarStandard.Text = "標準";
            this.tsmiMenuToolBarStandard.Click += new EventHandler(this.tsmiMenuToolBarStandard_Click);
            // 
            // tsmiMenuToolBarEdit
            // 
            this.tsmiMenuToolBarEdit.Name = "tsmiMenuToolBarEdit";
            this.tsmiMenuToolBarEdit.Size = new Size(176, 22);
            this.tsmiMenuToolBarEdit.Text = "編集";
            this.tsmiMenuToolBarEdit.Click += new EventHandler(this.tsmiMenuToolBarEdit_Click);
            // 
            // tsmiMenuToolBarDataBase
            // 
            this.tsmiMenuToolBarDataBase.Name = "tsmiMenuToolBarDataBase";
            this.tsmiMenuToolBarDataBase.Size = new Size(176, 22);
            this.tsmiMenuToolBarDataBase.Text = "データベース";
            this.tsmiMenuToolBarDataBase.Click += new EventHandler(this.tsmiMenuToolBarDataBase_Click);
            // 
            // tsmiMenuToolBarSeparator1
            // 
            this.tsmiMenuToolBarSeparator1.Name = "tsmiMenuToolBarSeparator1";
            this.tsmiMenuToolBarSeparator1.Size = new Size(173, 6);
            // 
            // tsmiMenuToolBarReset
            // 
            this.tsmiMenuToolBarReset.Name = "tsmiMenuToolBarReset";
            this.tsmiMenuToolBarReset.Size = new Size(176, 22);
            this.tsmiMenuToolBarReset.Text = "ツールバーのリセット(&E)";
            this.tsmiMenuToolBarReset.Click += new EventHandler(this.tsmiMenuToolBarReset_Click);
            // 
            // tsmiMenuTool
            // 
            this.tsmiMenuTool.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiMenuToolSettings,
            this.tsmiMenuToolOption});
            this.tsmiMenuTool.Name = "tsmiMenuTool";
            this.tsmiMenuTool.Size = new Size(61, 20);
            this.tsmiMenuTool.Text = "ツール(&T)";
            // 
            // tsmiMenuToolSettings
            // 
            this.tsmiMenuToolSettings.Name = "tsmiMenuToolSettings";
            this.tsmiMenuToolSettings.Size = new Size(171, 22);
            this.tsmiMenuToolSettings.Text = "設定の保存と復元(&I)";
            this.tsmiMenuToolSettings.Click += new EventHandler(this.tsmiMenuToolSettings_Click);
            // 
            // tsmiMenuToolOption
            // 
            this.tsmiMenuToolOption.Name = "tsmiMenuToolOption";
            this.tsmiMenuToolOption.Size = new Size(171, 22);
            this.tsmiMenuToolOption.Text = "オプション(&O)";
            this.tsmiMenuToolOption.Click += new EventHandler(this.tsmiMenuToolOption_Click);
            // 
            // tsmiMenuWindow
            // 
            this.tsmiMenuWindow.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiMenuWindowLayoutArrangeIcons,
            this.tsmiMenuWindowLayoutTileHorizontal,
            this.tsmiMenuWindowLayoutTileVertical,
            this.tsmiMenuWindowLayoutCascade});
            this.tsmiMenuWindow.Name = "tsmiMenuWindow";
            this.tsmiMenuWindow.Size = new Size(77, 20);
            this.tsmiMenuWindow.Text = "ウィンドウ(&W)";
            this.tsmiMenuWindow.DropDownOpening += new EventHandler(this.tsmiMenuWindow_DropDownOpening);
            // 
            // tsmiMenuWindowLayoutArrangeIcons
            // 
            this.tsmiMenuWindowLayoutArrangeIcons.Name = "tsmiMenuWindowLayoutArrangeIcons";
            this.tsmiMenuWindowLayoutArrangeIcons.Size = new Size(174, 22);
            this.tsmiMenuWindowLayoutArrangeIcons.Text = "並べて表示(&T)";
            this.tsmiMenuWindowLayoutArrangeIcons.Click += new EventHandler(this.tsmiMenuWindowLayoutArrangeIcons_Click);
            // 
            // tsmiMenuWindowLayoutTileHorizontal
            // 
            this.tsmiMenuWindowLayoutTileHorizontal.Name = "tsmiMenuWindowLayoutTileHorizontal";
            this.tsmiMenuWindowLayoutTileHorizontal.Size = new Size(174, 22);
            this.tsmiMenuWindowLayoutTileHorizontal.Text = "上下に並べて表示(&V)";
            this.tsmiMenuWindowLayoutTileHorizontal.Click += new EventHandler(this.tsmiMenuWindowLayoutTileHorizontal_Click);
            // 
            // tsmiMenuWindowLayoutTileVertical
            // 
            this.tsmiMenuWindowLayoutTileVertical.Name = "tsmiMenuWindowLayoutTileVertical";
            this.tsmiMenuWindowLayoutTileVertical.Size = new Size(174, 22);
            this.tsmiMenuWindowLayoutTileVertical.Text = "左右に並べて表示(&O)";
            this.tsmiMenuWindowLayoutTileVertical.Click += new EventHandler(this.tsmiMenuWindowLayoutTileVertical_Click);
            // 
            // tsmiMenuWindowLayoutCascade
            // 
            this.tsmiMenuWindowLayoutCascade.Name = "tsmiMenuWindowLayoutCascade";
            this.tsmiMenuWindowLayoutCascade.Size = new Size(174, 22);
            this.tsmiMenuWindowLayoutCascade.Text = "重ねて表示(&C)";
            this.tsmiMenuWindowLayoutCascade.Click += new EventHandler(this.tsmiMenuWindowLayoutCascade_Click);
            // 
            // tsmiMenuHelp
            // 
            this.tsmiMenuHelp.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiMenuHelpMain,
            this.tsmiMenuHelpVersion});
            this.tsmiMenuHelp.Name = "tsmiMenuHelp";
            this.tsmiMenuHelp.Size = new Size(62, 20);
            this.tsmiMenuHelp.Text = "ヘルプ(&H)";
            // 
            // tsmiMenuHelpMain
            // 
            this.tsmiMenuHelpMain.Image = Resources.Help;
            this.tsmiMenuHelpMain.ImageTransparentColor = Color.White;
            this.tsmiMenuHelpMain.Name = "tsmiMenuHelpMain";
            this.tsmiMenuHelpMain.ShortcutKeys = Keys.F1;
            this.tsmiMenuHelpMain.Size = new Size(236, 22);
            this.tsmiMenuHelpMain.Text = "ヘルプ(&H)";
            this.tsmiMenuHelpMain.Click += new EventHandler(this.tsmiMenuHelpMain_Click);
            // 
            // tsmiMenuHelpVersion
            // 
            this.tsmiMenuHelpVersion.Name = "tsmiMenuHelpVersion";
            this.tsmiMenuHelpVersion.Size = new Size(236, 22);
            this.tsmiMenuHelpVersion.Text = "SQL Browser のバージョン情報(&A)";
            this.tsmiMenuHelpVersion.Click += new EventHandler(this.tsmiMenuHelpVersion_Click);
            // 
            // tspBase
            // 
            this.tspBase.ContextMenuStrip = this.cmsContextToolBar;
            this.tspBase.Controls.Add(this.tspToolBarStandard);
            this.tspBase.Controls.Add(this.tspToolBarEdit);
            this.tspBase.Controls.Add(this.tspToolBarDataBase);
            this.tspBase.Dock = DockStyle.Top;
            this.tspBase.Location = new Point(0, 24);
            this.tspBase.Name = "tspBase";
            this.tspBase.Orientation = Orientation.Horizontal;
            this.tspBase.RowMargin = new Padding(3, 0, 0, 0);
            this.tspBase.Size = new Size(901, 25);
            // 
            // cmsContextToolBar
            // 
            this.cmsContextToolBar.Items.AddRange(new ToolStripItem[] {
            this.tsmiContextToolBarStandard,
            this.tsmiContextToolBarEdit,
            this.tsmiContextToolBarDataBase,
            this.tsmiContextToolBarSeparator1,
            this.tsmiContextToolBarReset});
            this.cmsContextToolBar.Name = "contextMenuStrip1";
            this.cmsContextToolBar.Size = new Size(177, 98);
            this.cmsContextToolBar.Opened += new EventHandler(this.cmsContextToolBar_Opened);
            // 
            // tsmiContextToolBarStandard
            // 
            this.tsmiContextToolBarStandard.Name = "tsmiContextToolBarStandard";
            this.tsmiContextToolBarStandard.Size = new Size(176, 22);
            this.tsmiContextToolBarStandard.Text = "標準";
            this.tsmiContextToolBarStandard.Click += new EventHandler(this.tsmiContextToolBarStandard_Click);
            // 
            // tsmiContextToolBarEdit
            // 
            this.tsmiContextToolBarEdit.Name = "tsmiContextToolBarEdit";
            this.tsmiContextToolBarEdit.Size = new Size(176, 22);
            this.tsmiContextToolBarEdit.Text = "編集";
            this.tsmiContextToolBarEdit.Click += new EventHandler(this.tsmiContextToolBarEdit_Click);
            // 
            // tsmiContextToolBarDataBase
            // 
            this.tsmiContextToolBarDataBase.Name = "tsmiContextToolBarDataBase";
            this.tsmiContextToolBarDataBase.Size = new Size(176, 22);
            this.tsmiContextToolBarDataBase.Text = "データベース";
            this.tsmiContextToolBarDataBase.Click += new EventHandler(this.tsmiContextToolBarDataBase_Click);
            // 
            // tsmiContextToolBarSeparator1
            // 
            this.tsmiContextToolBarSeparator1.Name = "tsmiContextToolBarSeparator1";
            this.tsmiContextToolBarSeparator1.Size = new Size(173, 6);
            // 
            // tsmiContextToolBarReset
            // 
            this.tsmiContextToolBarReset.Name = "tsmiContextToolBarReset";
            this.tsmiContextToolBarReset.Size = new Size(176, 22);
            this.tsmiContextToolBarReset.Text = "ツールバーのリセット(&E)";
            this.tsmiContextToolBarReset.Click += new EventHandler(this.tsmiContextToolBarReset_Click);
            // 
            // tspToolBarStandard
            // 
            this.tspToolBarStandard.ContextMenuStrip = this.cmsContextToolBar;
            this.tspToolBarStandard.Dock = DockStyle.None;
            this.tspToolBarStandard.Items.AddRange(new ToolStripItem[] {
            this.tsbToolBarNew,
            this.tsbToolBarOpen,
            this.tsbToolBarSave,
            this.tsbToolBarSaveAll});
            this.tspToolBarStandard.Location = new Point(3, 0);
            this.tspToolBarStandard.Name = "tspToolBarStandard";
            this.tspToolBarStandard.Size = new Size(104, 25);
            this.tspToolBarStandard.TabIndex = 2;
            // 
            // tsbToolBarNew
            // 
            this.tsbToolBarNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbToolBarNew.Image = Resources.New;
            this.tsbToolBarNew.ImageTransparentColor = Color.Magenta;
            this.tsbToolBarNew.Name = "tsbToolBarNew";
            this.tsbToolBarNew.Size = new Size(23, 22);
            this.tsbToolBarNew.Text = "クエリーを新規作成";
            this.tsbToolBarNew.Click += new EventHandler(this.tsmiMenuNew_Click);
            // 
            // tsbToolBarOpen
            // 
            this.tsbToolBarOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbToolBarOpen.Image = Resources.Open;
            this.tsbToolBarOpen.ImageTransparentColor = Color.Magenta;
            this.tsbToolBarOpen.Name = "tsbToolBarOpen";
            this.tsbToolBarOpen.Size = new Size(23, 22);
            this.tsbToolBarOpen.Text = "クエリーを開く";
            this.tsbToolBarOpen.Click += new EventHandler(this.tsmiMenuOpen_Click);
            // 
            // tsbToolBarSave
            // 
            this.tsbToolBarSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbToolBarSave.Image = Resources.Save;
            this.tsbToolBarSave.ImageTransparentColor = Color.Magenta;
            this.tsbToolBarSave.Name = "tsbToolBarSave";
            this.tsbToolBarSave.Size = new Size(23, 22);
            this.tsbToolBarSave.Text = "クエリーを保存";
            this.tsbToolBarSave.Click += new EventHandler(this.tsmiMenuSave_Click);
            // 
            // tsbToolBarSaveAll
            // 
            this.tsbToolBarSaveAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbToolBarSaveAll.Image = Resources.SaveAll;
            this.tsbToolBarSaveAll.ImageTransparentColor = Color.Magenta;
            this.tsbToolBarSaveAll.Name = "tsbToolBarSaveAll";
            this.tsbToolBarSaveAll.Size = new Size(23, 22);
            this.tsbToolBarSaveAll.Text = "すべてのクエリーを保存";
            this.tsbToolBarSaveAll.Click += new EventHandler(this.tsmiMenuSaveAll_Click);
            // 
            // tspToolBarEdit
            // 
            this.tspToolBarEdit.ContextMenuStrip = this.cmsContextToolBar;
            this.tspToolBarEdit.Dock = DockStyle.None;
            this.tspToolBarEdit.Items.AddRange(new ToolStripItem[] {
            this.tsbToolBarUndo,
            this.tsbToolBarRedo,
            this.tsbSeparator1,
            this.tsbToolBarCut,
            this.tsbToolBarCopy,
            this.tsbToolBarPaste});
            this.tspToolBarEdit.Location = new Point(107, 0);
            this.tspToolBarEdit.Name = "tspToolBarEdit";
            this.tspToolBarEdit.Size = new Size(133, 25);
            this.tspToolBarEdit.TabIndex = 1;
            // 
            // tsbToolBarUndo
            // 
            this.tsbToolBarUndo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbToolBarUndo.Image = (Image)resources.GetObject("tsbToolBarUndo.Image");
            this.tsbToolBarUndo.ImageTransparentColor = Color.Magenta;
            this.tsbToolBarUndo.Name = "tsbToolBarUndo";
            this.tsbToolBarUndo.Size = new Size(23, 22);
            this.tsbToolBarUndo.Text = "元に戻す";
            this.tsbToolBarUndo.Click += new EventHandler(this.tsmiMenuUndo_Click);
            // 
            // tsbToolBarRedo
            // 
            this.tsbToolBarRedo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbToolBarRedo.Image = (Image)resources.GetObject("tsbToolBarRedo.Image");
            this.tsbToolBarRedo.ImageTransparentColor = Color.Magenta;
            this.tsbToolBarRedo.Name = "tsbToolBarRedo";
            this.tsbToolBarRedo.Size = new Size(23, 22);
            this.tsbToolBarRedo.Text = "やり直し";
            this.tsbToolBarRedo.Click += new EventHandler(this.tsmiMenuRedo_Click);
            // 
            // tsbSeparator1
            // 
            this.tsbSeparator1.Name = "tsbSeparator1";
            this.tsbSeparator1.Size = new Size(6, 25);
            // 
            // tsbToolBarCut
            // 
            this.tsbToolBarCut.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbToolBarCut.Image = (Image)resources.GetObject("tsbToolBarCut.Image");
            this.tsbToolBarCut.ImageTransparentColor = Color.Magenta;
            this.tsbToolBarCut.Name = "tsbToolBarCut";
            this.tsbToolBarCut.Size = new Size(23, 22);
            this.tsbToolBarCut.Text = "切り取り";
            this.tsbToolBarCut.Click += new EventHandler(this.tsmiMenuCut_Click);
            // 
            // tsbToolBarCopy
            // 
            this.tsbToolBarCopy.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbToolBarCopy.Image = (Image)resources.GetObject("tsbToolBarCopy.Image");
            this.tsbToolBarCopy.ImageTransparentColor = Color.Magenta;
            this.tsbToolBarCopy.Name = "tsbToolBarCopy";
            this.tsbToolBarCopy.Size = new Size(23, 22);
            this.tsbToolBarCopy.Text = "コピー";
            this.tsbToolBarCopy.Click += new EventHandler(this.tsmiMenuCopy_Click);
            // 
            // tsbToolBarPaste
            // 
            this.tsbToolBarPaste.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbToolBarPaste.Image = (Image)resources.GetObject("tsbToolBarPaste.Image");
            this.tsbToolBarPaste.ImageTransparentColor = Color.Magenta;
            this.tsbToolBarPaste.Name = "tsbToolBarPaste";
            this.tsbToolBarPaste.Size = new Size(23, 22);
            this.tsbToolBarPaste.Text = "貼り付け";
            this.tsbToolBarPaste.Click += new EventHandler(this.tsmiMenuPaste_Click);
            // 
            // tspToolBarDataBase
            // 
            this.tspToolBarDataBase.ContextMenuStrip = this.cmsContextToolBar;
            this.tspToolBarDataBase.Dock = DockStyle.None;
            this.tspToolBarDataBase.Items.AddRange(new ToolStripItem[] {
            this.tsbToolBarConnection,
            this.tsbToolBarDisConnection,
            this.tsbSeparator2,
            this.tsbToolBarTransactionBegin,
            this.tsbToolBarTransactionCommit,
            this.tsbToolBarTransactionRollback});
            this.tspToolBarDataBase.Location = new Point(240, 0);
            this.tspToolBarDataBase.Name = "tspToolBarDataBase";
            this.tspToolBarDataBase.Size = new Size(133, 25);
            this.tspToolBarDataBase.TabIndex = 0;
            // 
            // tsbToolBarConnection
            // 
            this.tsbToolBarConnection.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbToolBarConnection.Image = Resources.Connection;
            this.tsbToolBarConnection.ImageTransparentColor = Color.White;
            this.tsbToolBarConnection.Name = "tsbToolBarConnection";
            this.tsbToolBarConnection.Size = new Size(23, 22);
            this.tsbToolBarConnection.Text = "データベースへの接続";
            this.tsbToolBarConnection.Click += new EventHandler(this.tsmiMenuConnection_Click);
            // 
            // tsbToolBarDisConnection
            // 
            this.tsbToolBarDisConnection.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbToolBarDisConnection.Image = Resources.DisConnection;
            this.tsbToolBarDisConnection.ImageTransparentColor = Color.White;
            this.tsbToolBarDisConnection.Name = "tsbToolBarDisConnection";
            this.tsbToolBarDisConnection.Size = new Size(23, 22);
            this.tsbToolBarDisConnection.Text = "データベースから切断";
            this.tsbToolBarDisConnection.Click += new EventHandler(this.tsmiMenuDisConnection_Click);
            // 
            // tsbSeparator2
            // 
            this.tsbSeparator2.Name = "tsbSeparator2";
            this.tsbSeparator2.Size = new Size(6, 25);
            // 
            // tsbToolBarTransactionBegin
            // 
            this.tsbToolBarTransactionBegin.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbToolBarTransactionBegin.Image = (Image)resources.GetObject("tsbToolBarTransactionBegin.Image");
            this.tsbToolBarTransactionBegin.ImageTransparentColor = Color.Magenta;
            this.tsbToolBarTransactionBegin.Name = "tsbToolBarTransactionBegin";
            this.tsbToolBarTransactionBegin.Size = new Size(23, 22);
            this.tsbToolBarTransactionBegin.Text = "トランザクションの開始";
            this.tsbToolBarTransactionBegin.Click += new EventHandler(this.tsmiMenuTransactionBegin_Click);
            // 
            // tsbToolBarTransactionCommit
            // 
            this.tsbToolBarTransactionCommit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbToolBarTransactionCommit.Image = (Image)resources.GetObject("tsbToolBarTransactionCommit.Image");
            this.tsbToolBarTransactionCommit.ImageTransparentColor = Color.Magenta;
            this.tsbToolBarTransactionCommit.Name = "tsbToolBarTransactionCommit";
            this.tsbToolBarTransactionCommit.Size = new Size(23, 22);
            this.tsbToolBarTransactionCommit.Text = "トランザクションのコミット";
            this.tsbToolBarTransactionCommit.Click += new EventHandler(this.tsmiMenuTransactionCommit_Click);
            // 
            // tsbToolBarTransactionRollback
            // 
            this.tsbToolBarTransactionRollback.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbToolBarTransactionRollback.Image = (Image)resources.GetObject("tsbToolBarTransactionRollback.Image");
            this.tsbToolBarTransactionRollback.ImageTransparentColor = Color.White;
            this.tsbToolBarTransactionRollback.Name = "tsbToolBarTransactionRollback";
            this.tsbToolBarTransactionRollback.Size = new Size(23, 22);
            this.tsbToolBarTransactionRollback.Text = "トランザクションのロールバック";
            this.tsbToolBarTransactionRollback.Click += new EventHandler(this.tsmiMenuTransactionRollback_Click);
            // 
            // mspDummy
            // 
            this.mspDummy.Location = new Point(0, 0);
            this.mspDummy.Name = "mspDummy";
            this.mspDummy.Size = new Size(901, 24);
            this.mspDummy.TabIndex = 4;
            this.mspDummy.SizeChanged += new EventHandler(this.mspDummy_SizeChanged);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(901, 469);
            this.Controls.Add(this.mspMenu);
            this.Controls.Add(this.tspBase);
            this.Controls.Add(this.sspStatus);
            this.Controls.Add(this.mspDummy);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mspDummy;
            this.Name = "FormMain";
            this.Text = "SQL Browser";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new EventHandler(this.FormMain_Load);
            this.FormClosing += new FormClosingEventHandler(this.FormMain_FormClosing);
            this.Shown += new EventHandler(this.FormMain_Shown);
            this.SizeChanged += new EventHandler(this.FormMain_SizeChanged);
            this.sspStatus.ResumeLayout(false);
            this.sspStatus.PerformLayout();
            this.mspMenu.ResumeLayout(false);
            this.mspMenu.PerformLayout();
            this.tspBase.ResumeLayout(false);
            this.tspBase.PerformLayout();
            this.cmsContextToolBar.ResumeLayout(false);
            this.tspToolBarStandard.ResumeLayout(false);
            this.tspToolBarStandard.PerformLayout();
            this.tspToolBarEdit.ResumeLayout(false);
            this.tspToolBarEdit.PerformLayout();
            this.tspToolBarDataBase.ResumeLayout(false);
            this.tspToolBarDataBase.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Shows pgbStatus and lblStatus, both exposed through properties for other windows.
        /// </summary>
        private StatusStrip sspStatus;
        private ToolStripMenuItem tsmiMenuFile;
        private ToolStripMenuItem tsmiMenuExit;
        private ToolStripMenuItem tsmiMenuDataBase;
        private ToolStripMenuItem tsmiMenuConnection;
        private ToolStripMenuItem tsmiMenuDisConnection;
        /// <summary>
        /// Its drop-down holds four fixed layout items, plus window items that SetMenuWindowList
        /// appends on each opening.
        /// </summary>
        private ToolStripMenuItem tsmiMenuWindow;
        private ToolStripMenuItem tsmiMenuWindowLayoutArrangeIcons;
        private ToolStripMenuItem tsmiMenuWindowLayoutTileHorizontal;
        private ToolStripMenuItem tsmiMenuWindowLayoutTileVertical;
        private ToolStripMenuItem tsmiMenuWindowLayoutCascade;
        private ToolStripMenuItem tsmiMenuHelp;
        private ToolStripMenuItem tsmiMenuHelpMain;
        private ToolStripMenuItem tsmiMenuHelpVersion;
        /// <summary>
        /// Holds the three tool strips; LoadSettingsToolBar joins them at saved locations and
        /// SaveSettingsToolBar reads them back.
        /// </summary>
        private ToolStripPanel tspBase;
        private ToolStrip tspToolBarDataBase;
        /// <summary>
        /// SetEnabledMenuToolBar never touches this button, so connecting stays available with or
        /// without a child.
        /// </summary>
        private ToolStripButton tsbToolBarConnection;
        private ToolStripButton tsbToolBarDisConnection;
        private ToolStrip tspToolBarEdit;
        private ToolStripButton tsbToolBarUndo;
        private ToolStripButton tsbToolBarRedo;
        private ToolStripButton tsbToolBarCut;
        /// <summary>
        /// Shared by tspBase and all three strips, so a right-click on any of them opens the same
        /// menu.
        /// </summary>
        private ContextMenuStrip cmsContextToolBar;
        private ToolStripMenuItem tsmiContextToolBarDataBase;
        private ToolStripMenuItem tsmiContextToolBarEdit;
        private ToolStripMenuItem tsmiMenuDisplay;
        private ToolStripMenuItem tsmiMenuToolBar;
        private ToolStripMenuItem tsmiMenuToolBarDataBase;
        private ToolStripMenuItem tsmiMenuToolBarEdit;
        private ToolStripMenuItem tsmiMenuEdit;
        private ToolStripMenuItem tsmiMenuUndo;
        private ToolStripMenuItem tsmiMenuRedo;
        private ToolStripSeparator tsmiMenuEditSeparator1;
        private ToolStripMenuItem tsmiMenuCut;
        private ToolStripMenuItem tsmiMenuCopy;
        private ToolStripMenuItem tsmiMenuPaste;
        private ToolStripSeparator tsbSeparator1;
        private ToolStripButton tsbToolBarCopy;
        private ToolStripButton tsbToolBarPaste;
        private ToolStripMenuItem tsmiMenuNew;
        private ToolStripMenuItem tsmiMenuOpen;
        private ToolStripMenuItem tsmiMenuSave;
        private ToolStripMenuItem tsmiMenuSaveAs;
        private ToolStripMenuItem tsmiMenuPrint;
        private ToolStrip tspToolBarStandard;
        private ToolStripMenuItem tsmiMenuToolBarStandard;
        private ToolStripMenuItem tsmiContextToolBarStandard;
        /// <summary>
        /// Uses the same Click handler as tsmiMenuNew, so the button and the menu item behave
        /// alike.
        /// </summary>
        private ToolStripButton tsbToolBarNew;
        private ToolStripButton tsbToolBarOpen;
        private ToolStripButton tsbToolBarSave;
        private ToolStripButton tsbToolBarSaveAll;
        private ToolStripSeparator tsmiMenuToolBarSeparator1;
        private ToolStripMenuItem tsmiMenuToolBarReset;
        private ToolStripSeparator tsmiContextToolBarSeparator1;
        private ToolStripMenuItem tsmiContextToolBarReset;
        /// <summary>
        /// Hidden at design time, with Maximum 2000 and Step 1; StatusProgressBar lets other
        /// windows drive it.
        /// </summary>
        private ToolStripProgressBar pgbStatus;
        /// <summary>
        /// Exposed through StatusLabel as a ToolStripLabel.
        /// </summary>
        private ToolStripStatusLabel lblStatus;
        /// <summary>
        /// Assigned as MainMenuStrip; its size changes drive the width of mspMenu.
        /// </summary>
        private MenuStrip mspDummy;
        /// <summary>
        /// Neither docked nor auto-sized. It sits at the same origin as mspDummy and is kept 60
        /// pixels narrower by mspDummy_SizeChanged.
        /// </summary>
        private MenuStrip mspMenu;
        private ToolStripMenuItem tsmiMenuDisplayDataBaseExplorer;
        private ToolStripSeparator tsmiMenuDisplaySeparator1;
        private ToolStripSeparator tsmiMenuEditSeparator2;
        private ToolStripMenuItem tsmiMenuFind;
        /// <summary>
        /// F3 repeats the last search forward through tsmiMenuFindNext_Click.
        /// </summary>
        private ToolStripMenuItem tsmiMenuFindNext;
        /// <summary>
        /// Shift+F3 repeats the last search backward.
        /// </summary>
        private ToolStripMenuItem tsmiMenuFindPrevious;
        private ToolStripSeparator tsmiMenuDataBaseSeparator1;
        /// <summary>
        /// Its Enabled state is copied to tsbToolBarTransactionBegin wherever it changes.
        /// </summary>
        private ToolStripMenuItem tsmiMenuTransactionBegin;
        private ToolStripMenuItem tsmiMenuTransactionCommit;
        private ToolStripMenuItem tsmiMenuTransactionRollback;
        private ToolStripSeparator tsbSeparator2;
        /// <summary>
        /// These three buttons are enabled or disabled only by copying the matching menu items.
        /// </summary>
        private ToolStripButton tsbToolBarTransactionBegin;
        private ToolStripButton tsbToolBarTransactionCommit;
        private ToolStripButton tsbToolBarTransactionRollback;
        private ToolStripMenuItem tsmiMenuTool;
        private ToolStripMenuItem tsmiMenuToolOption;
        /// <summary>
        /// Its drop-down is emptied and refilled from the settings history each time the File menu
        /// opens.
        /// </summary>
        private ToolStripMenuItem tsmiMenuFileHistory;
        private ToolStripMenuItem tsmiMenuDisplayStartPage;
        private ToolStripMenuItem tsmiMenuReplace;
        private ToolStripMenuItem tsmiMenuDisplayDataBaseList;
        private ToolStripMenuItem tsmiMenuDisplayDataBaseQueryHistory;
        private ToolStripSeparator tsmiMenuDisplaySeparator2;
        private ToolStripSeparator tsmiMenuDataBaseSeparator2;
        private ToolStripMenuItem tsmiMenuQueryBatchExecute;
        private ToolStripSeparator tsmiMenuDataBaseSeparator3;
        private ToolStripMenuItem tsmiMenuDataBaseInformation;
        private ToolStripSeparator tsmiMenuEditSeparator3;
        private ToolStripMenuItem tsmiMenuConvert;
        private ToolStripMenuItem tsmiMenuConvertUpperCase;
        private ToolStripMenuItem tsmiMenuConvertLowerCase;
        private ToolStripMenuItem tsmiMenuConvertWide;
        private ToolStripMenuItem tsmiMenuConvertNarrow;
        private ToolStripMenuItem tsmiMenuConvertKatakana;
        private ToolStripMenuItem tsmiMenuConvertHiragana;
        private ToolStripMenuItem tsmiMenuSaveAll;
        private ToolStripMenuItem tsmiMenuToolSettings;
        /// <summary>
        /// Each item under this menu reopens the selected query tab through ReOpenFile with its own
        /// encoding.
        /// </summary>
        private ToolStripMenuItem tsmiMenuEncoding;
        private ToolStripMenuItem tsmiMenuEncodingAuto;
        private ToolStripMenuItem tsmiMenuEncodingShiftJis;
        private ToolStripMenuItem tsmiMenuEncodingEucJp;
        private ToolStripMenuItem tsmiMenuEncodingJis;
        private ToolStripMenuItem tsmiMenuEncodingUtf8;
        private ToolStripMenuItem tsmiMenuEncodingUtf16;
        private ToolStripMenuItem tsmiMenuEncodingUtf16BigEndian;

        #endregion

    }
}
