/*
 * Hosts one database connection's workspace as an MDI child. It docks four panels: an explorer
 * tree, an object list, a query history and the tab panel that holds query, start-page and batch
 * pages. ShowDataBase must run first: it creates the DatabaseSchema, wires the explorer events and
 * builds a tree whose category and object nodes fill in lazily on first expansion. The per-user
 * category nodes and their first-expand flags sit in parallel lists indexed by user position.
 * Main-form commands such as save, undo, find and convert go to the selected tab page, and
 * MergeMenu keeps the shared main menu in step with that tab.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using WeifenLuo.WinFormsUI.Docking;
using CalraBex.SQLBrowser.Base;
using CalraBex.SQLBrowser.Common;
using CalraBex.SQLBrowser.TabPages;
using CalraBex.Utility;
using CalraBex.UIControls;
using Sgry.Azuki;

namespace CalraBex.SQLBrowser
{
    /// <summary>
    /// FormDataBase
    /// </summary>
    public class FormDataBase : FormMdiChildBase
    {
        /// <summary>
        /// 新規クエリー
        /// </summary>
        private const string NewQueryName = "新規クエリー";

        /// <summary>
        /// ツリー イメージ DataBase インデックス
        /// </summary>
        private const int DataBaseTreeNodeImageIndex = 0;

        /// <summary>
        /// ツリー イメージ User インデックス
        /// </summary>
        private const int UserTreeNodeImageIndex = 1;

        /// <summary>
        /// ツリー イメージ Table インデックス
        /// </summary>
        private const int TableTreeNodeImageIndex = 2;

        /// <summary>
        /// ツリー イメージ View インデックス
        /// </summary>
        private const int ViewTreeNodeImageIndex = 3;

        /// <summary>
        /// ツリー イメージ Column インデックス
        /// </summary>
        private const int ColumnTreeNodeImageIndex = 4;

        /// <summary>
        /// ツリー イメージ Procedure インデックス
        /// </summary>
        private const int ProcedureTreeNodeImageIndex = 5;

        /// <summary>
        /// ツリー イメージ Package インデックス
        /// </summary>
        private const int PackageTreeNodeImageIndex = 6;

        /// <summary>
        /// ツリー イメージ PackageBody インデックス
        /// </summary>
        private const int PackageBodyTreeNodeImageIndex = 7;

        /// <summary>
        /// FormDataBaseExplorer
        /// </summary>
        private FormDataBaseExplorer _frmDataBaseExplorer = new FormDataBaseExplorer();

        /// <summary>
        /// FormDataBaseList
        /// </summary>
        private FormDataBaseList _frmDataBaseList = new FormDataBaseList();

        /// <summary>
        /// FormDataBaseQueryHistory
        /// </summary>
        private FormDataBaseQueryHistory _frmDataBaseQueryHistory = new FormDataBaseQueryHistory();

        /// <summary>
        /// FormDataBaseTabPanel
        /// </summary>
        private FormDataBaseTabPanel _frmTabPanel = new FormDataBaseTabPanel();

        /// <summary>
        /// クエリーの表示カウンタ
        /// </summary>
        private int _formTabPageQueryShownCount = 0;

        /// <summary>
        /// スキーマ情報クラス
        /// </summary>
        private DatabaseSchema _databaseSchema = null;

        /// <summary>
        /// TreeNodeEx データベース列挙
        /// </summary>
        private TreeNodeEx _treeNodeDataBase = null;

        /// <summary>
        /// TreeNodeEx ユーザー列挙
        /// </summary>
        private List<TreeNodeEx> _treeNodeUsersList = new List<TreeNodeEx>();

        /// <summary>
        /// TreeNodeEx テーブル列挙
        /// </summary>
        private List<TreeNodeEx> _treeNodeTablesList = new List<TreeNodeEx>();

        /// <summary>
        /// TreeNodeEx ビュー列挙
        /// </summary>
        private List<TreeNodeEx> _treeNodeViewsList = new List<TreeNodeEx>();

        /// <summary>
        /// TreeNodeEx プロシージャ列挙
        /// </summary>
        private List<TreeNodeEx> _treeNodeProceduresList = new List<TreeNodeEx>();

        /// <summary>
        /// TreeNodeEx パッケージ列挙
        /// </summary>
        private List<TreeNodeEx> _treeNodePackagesList = new List<TreeNodeEx>();

        /// <summary>
        /// TreeNodeEx パッケージボディ列挙
        /// </summary>
        private List<TreeNodeEx> _treeNodePackageBodiesList = new List<TreeNodeEx>();

        /// <summary>
        /// テーブルの展開状態フラグ
        /// </summary>
        private List<bool> _firstNodeTablesExpandList = new List<bool>();

        /// <summary>
        /// ビューの展開状態フラグ
        /// </summary>
        private List<bool> _firstNodeViewsExpandList = new List<bool>();

        /// <summary>
        /// プロシージャの展開状態フラグ
        /// </summary>
        private List<bool> _firstNodeProceduresExpandList = new List<bool>();

        /// <summary>
        /// パッケージの展開状態フラグ
        /// </summary>
        private List<bool> _firstNodePackagesExpandList = new List<bool>();

        /// <summary>
        /// パッケージボディの展開状態フラグ
        /// </summary>
        private List<bool> _firstNodePackageBodiesExpandList = new List<bool>();

        /// <summary>
        /// TreeNodeEx SelectedNodeのAfterSelectイベントが発生したかフラグ
        /// </summary>
        private bool _treeNodeAfterSelectEventDone = false;

        /// <summary>
        /// Designer-owned container; Dispose releases it together with the two context menus
        /// created against it in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Empty menu that SetContextDummy gives to each new tab page's parent, so a right-click
        /// inside a page does not open the tab close menu.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsContextDummy;
        /// <summary>
        /// Docking host for the four panel forms; its layout is read from XML in FormDataBase_Load
        /// and written back in FormDataBase_FormClosing.
        /// </summary>
        private WeifenLuo.WinFormsUI.Docking.DockPanel pnlDock;
        private System.Windows.Forms.ToolStripMenuItem tsmiContextTabClose;
        private System.Windows.Forms.ToolStripMenuItem tsmiContextTabOtherClose;
        private System.Windows.Forms.ToolStripMenuItem tsmiContextTabAllClose;
        /// <summary>
        /// Tab close menu with the three close items; FormDataBase_Load attaches it to TabForm, and
        /// cmsContextTab_Opening enables or disables the single-close item before it shows.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsContext;
        /// <summary>
        /// Multiselect is on, so OnOpenFile can hand several files at once to OpenFiles, one query
        /// tab per file.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialogQuery;

        /// <summary>
        /// FormDataBase コンストラクタ
        /// </summary>
        public FormDataBase()
        {
            // Parameterless form with no connection index passed to the base.
            this.InitializeComponent();
        }

        /// <summary>
        /// FormDataBase コンストラクタ
        /// </summary>
        public FormDataBase(int connectionIndex)
            : base(connectionIndex)
        {
            // The base keeps the connection index; every tab page this window creates receives it
            // through ConnectionIndex.
            this.InitializeComponent();
        }

        /// <summary>
        /// ToolStripExplorer
        /// </summary>
        private ToolStrip ToolStripExplorer
        {
            get
            {
                // Forwards to the explorer panel's own tool strip, so this form holds no strip of
                // its own.
                return _frmDataBaseExplorer.ToolStripExplorer;
            }
        }

        // ----- フォーム・イベント -----

        /// <summary>
        /// FormDataBase_Loadイベント
        /// </summary>
        private void FormDataBase_Load(object sender, EventArgs e)
        {
            // Starts true and is cleared only by the catch below; when cleared, the four panels
            // are shown directly instead of coming from a saved layout.
            bool isError = true;

            // ドッキング情報ファイルよりドック ウィンドウ状態を読み込む
            try
            {
                // The per-user layout file takes priority; without it the embedded default layout
                // is used, so the panels get a layout on first run too.
                string dockPanelFileName = AppBase.GetUserConfigPath() + AppBase.DockPanelConfigFileName;
                if (File.Exists(dockPanelFileName))
                {//ユーザー設定あり

                    // LoadFromXml calls this delegate with each persisted type name;
                    // GetContentFromPersistString maps it back to the already-constructed panel
                    // instance, so no new panel forms are created.
                    DeserializeDockContent deserializeDockContent = new DeserializeDockContent(GetContentFromPersistString);

                    pnlDock.LoadFromXml(dockPanelFileName, deserializeDockContent);
                }
                else
                {//ユーザー設定無し

                    DeserializeDockContent deserializeDockContent = new DeserializeDockContent(GetContentFromPersistString);

                    // The default layout is a manifest resource of the assembly that contains
                    // FormMain, looked up under the configured resource name.
                    Assembly asm = Assembly.GetAssembly(typeof(FormMain));
                    string resourceFileName = AppBase.DefaultDockPanelConfigFileName;
                    using (Stream s = asm.GetManifestResourceStream(resourceFileName))
                    {
                        pnlDock.LoadFromXml(s, deserializeDockContent);
                        s.Close();
                    }
                }
            }
            catch
            {
                // Any failure in either branch, such as a malformed layout file or a stream that
                // cannot be read, ends up here, and the flag is cleared.
                isError = false;
            }

            // 読み込みに失敗したときは既定のデザインにする
            if (!isError)
            {
                // Fallback layout: each panel is shown in pnlDock with its own default placement,
                // tab panel first.
                _frmTabPanel.Show(this.pnlDock);
                _frmDataBaseExplorer.Show(this.pnlDock);
                _frmDataBaseList.Show(this.pnlDock);
                _frmDataBaseQueryHistory.Show(this.pnlDock);
            }

            ((TabControl)TabForm).SelectedIndexChanged += new EventHandler(this.TabForm_SelectedIndexChanged);

            // These subscriptions run after the layout load on both paths, so tab switching, the
            // tab close menu and file drops work whether the saved layout loaded or not.
            this.TabForm.ContextMenuStrip = cmsContext;
            this.TabForm.DragEnter += new DragEventHandler(this.TabForm_DragEnter);
            this.TabForm.DragDrop += new DragEventHandler(this.TabForm_DragDrop);
        }

        /// <summary>
        /// FormDataBase_FormClosingイベント
        /// </summary>
        private void FormDataBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ドッキング情報ファイルにドック ウィンドウ状態を保存する
            string dockPanelPath = AppBase.GetUserConfigPath();
            // The layout is saved before any of the checks below, so it is written even when the
            // close is cancelled afterwards.
            if (!System.IO.Directory.Exists(dockPanelPath))
            {
                System.IO.Directory.CreateDirectory(dockPanelPath);
            }
            string dockPanelFileName = dockPanelPath + AppBase.DockPanelConfigFileName;
            pnlDock.SaveAsXml(dockPanelFileName);

            // Another handler has already cancelled the close; only the layout save above takes
            // effect.
            if (e.Cancel == true)
            {
                return;
            }

            // 処理中のフォームが存在するときは閉じない
            if (this.DbProcessingForm != null)
            {
                // A busy tab of this window is brought to the front and blocks the close. When the
                // busy form is this window itself, the close is blocked in the same way.
                if (this.DbProcessingForm is FormTabPage)
                {
                    // Only a busy page that belongs to this window is selected and reported; the
                    // return below ends the handler whenever any busy form was found.
                    if (this.TabForm.Contains(this.DbProcessingForm))
                    {
                        this.TabForm.SelectedFormTab = (FormTabPage)this.DbProcessingForm;
                        MessageBox.Show(Messages.W000002, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        e.Cancel = true;
                    }
                }
                else
                {
                    MessageBox.Show(Messages.W000002, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    e.Cancel = true;
                }
                return;
            }

            // Checks run in order: busy form, open transaction, closable pages; the connection is
            // released only when all three let the close go ahead.
            DialogResult dialogResult;

            // トランザクション制御
            if (this.Transaction != null)
            {
                // OK means roll back and close; Cancel keeps the window open with the transaction
                // still pending.
                dialogResult = MessageBox.Show(Messages.Q000006, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                // A rollback that reports failure also keeps the window open, so the connection is
                // not dropped while the transaction state is unclear.
                if (!AppBase.FormMain.TransactionRollback(this))
                {
                    e.Cancel = true;
                    return;
                }
            }

            // A non-null result is the page that refused to close; it is brought to the front and
            // the window stays open.
            FormTabPage frm = TabForm.FormTabPages.CloseAll();
            if (frm != null)
            {
                TabForm.SelectedFormTab = frm;
                e.Cancel = true;
                return;
            }

            // Reached only when every page closed, so the connection is released last.
            AppBase.FormMain.DisConnection(this);
        }

        /// <summary>
        /// FormDataBase_Deactivateイベント
        /// </summary>
        private void FormDataBase_Deactivate(object sender, EventArgs e)
        {
            // Re-merging on both Deactivate and Activated keeps the main menu in step with
            // whichever window and tab are current.
            this.MergeMenu();
        }

        /// <summary>
        /// FormDataBase_Activatedイベント
        /// </summary>
        private void FormDataBase_Activated(object sender, EventArgs e)
        {
            this.MergeMenu();
        }

        // ----- データ エクスプローラー 関連イベント -----

        // - ツリー -

        /// <summary>
        /// TreeViewExplorer_BeforeExpandイベント
        /// </summary>
        private void TreeViewExplorer_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            int index;

            // The first five checks find category nodes whose children have never been loaded; the
            // flag makes each category load once per tree build, and only Refresh rebuilds it.
            index = _treeNodeTablesList.IndexOf((TreeNodeEx)e.Node);
            if (index >= 0 && _firstNodeTablesExpandList[index] == true)
            {
                RefreshTreeNodeTables(index);
                return;
            }

            index = _treeNodeViewsList.IndexOf((TreeNodeEx)e.Node);
            if (index >= 0 && _firstNodeViewsExpandList[index] == true)
            {
                RefreshTreeNodeViews(index);
                return;
            }

            index = _treeNodeProceduresList.IndexOf((TreeNodeEx)e.Node);
            if (index >= 0 && _firstNodeProceduresExpandList[index] == true)
            {
                RefreshTreeNodeProcedures(index);
                return;
            }

            index = _treeNodePackagesList.IndexOf((TreeNodeEx)e.Node);
            if (index >= 0 && _firstNodePackagesExpandList[index] == true)
            {
                RefreshTreeNodePackages(index);
                return;
            }

            index = _treeNodePackageBodiesList.IndexOf((TreeNodeEx)e.Node);
            if (index >= 0 && _firstNodePackageBodiesExpandList[index] == true)
            {
                RefreshTreeNodePackageBodies(index);
                return;
            }
            
            // The last three checks handle object nodes: a table, view or procedure node is a
            // direct child of a category node, so its parent's position gives the user index.
            // These reload on every expansion because there is no flag.
            if (e.Node.Parent != null)
            {
                // Example: expanding table "T1" under the second user's table category gives index
                // 1, and its columns are queried with that user's name.
                index = _treeNodeTablesList.IndexOf((TreeNodeEx)e.Node.Parent);
                if (index >= 0)
                {
                    RefreshTreeNodeTableColumns(index, (TreeNodeEx)e.Node);
                    return;
                }
            }

            if (e.Node.Parent != null)
            {
                index = _treeNodeViewsList.IndexOf((TreeNodeEx)e.Node.Parent);
                if (index >= 0)
                {
                    RefreshTreeNodeViewColumns(index, (TreeNodeEx)e.Node);
                    return;
                }
            }

            if (e.Node.Parent != null)
            {
                index = _treeNodeProceduresList.IndexOf((TreeNodeEx)e.Node.Parent);
                if (index >= 0)
                {
                    RefreshTreeNodeProcedureParameters(index, (TreeNodeEx)e.Node);
                }
            }
        }

        /// <summary>
        /// RefreshTreeNodeTables
        /// </summary>
        private void RefreshTreeNodeTables(int index)
        {
            // The flag is cleared before the early return below, so a schema without a table name
            // column is not queried again on later expansions.
            _firstNodeTablesExpandList[index] = false;

            // Removes the empty placeholder child that SetTreeViewExplorer added to make the
            // category expandable.
            _treeNodeTablesList[index].Nodes.Clear();

            List<TreeNodeEx> tableNamesList = new List<TreeNodeEx>();

            if (this.DatabaseSchema.TableObjectName == string.Empty)
            {
                return;
            }

            // The category lists stay aligned with _treeNodeUsersList, so the same index gives the
            // owning user; the filter keeps only that user's rows.
            string userName = _treeNodeUsersList[index].Text;
            string filter = this.DatabaseSchema.GetTableFilterExpression(userName);

            DataTable dataTable = this.DatabaseSchema.GetSchemaTables();
            if (dataTable != null)
            {
                foreach (DataRow dataRow in dataTable.Select(filter))
                {
                    // Each table node keeps its catalog in DataBaseExplorerExtendValue when the
                    // schema has a catalog column, so RefreshTreeNodeTableColumns can pass
                    // catalog, user and name.
                    TreeNodeEx treeNodeEx = new TreeNodeEx(dataRow[this.DatabaseSchema.TableObjectName].ToString(), TableTreeNodeImageIndex, TableTreeNodeImageIndex);
                    treeNodeEx.DataBaseExplorerId = "TT";
                    treeNodeEx.Name = treeNodeEx.Text;
                    if (this.DatabaseSchema.TableCatalogObjectName != string.Empty)
                    {
                        treeNodeEx.DataBaseExplorerExtendValue = dataRow[this.DatabaseSchema.TableCatalogObjectName].ToString();
                    }
                    // The placeholder makes the table expandable; BeforeExpand then clears it and
                    // loads the columns.
                    treeNodeEx.Nodes.Add(string.Empty);// 列は要求時に取得する
                    tableNamesList.Add(treeNodeEx);
                }

                _treeNodeTablesList[index].Nodes.AddRange(tableNamesList.ToArray());
            }
        }

        /// <summary>
        /// RefreshTreeNodeViews
        /// </summary>
        private void RefreshTreeNodeViews(int index)
        {
            // Same flow as RefreshTreeNodeTables, for views: the flag is cleared first, the
            // placeholder removed, and a filter built from the owning user's name.
            _firstNodeViewsExpandList[index] = false;

            _treeNodeViewsList[index].Nodes.Clear();

            List<TreeNodeEx> viewNamesList = new List<TreeNodeEx>();

            if (this.DatabaseSchema.ViewObjectName == string.Empty)
            {
                return;
            }

            string userName = _treeNodeUsersList[index].Text;
            string filter = this.DatabaseSchema.GetViewFilterExpression(userName);

            DataTable dataTable = this.DatabaseSchema.GetSchemaViews();
            if (dataTable != null)
            {
                foreach (DataRow dataRow in dataTable.Select(filter))
                {
                    TreeNodeEx treeNodeEx = new TreeNodeEx(dataRow[this.DatabaseSchema.ViewObjectName].ToString(), ViewTreeNodeImageIndex, ViewTreeNodeImageIndex);
                    // "VV" marks view objects; TreeViewExplorer_MouseDoubleClick and ShowObject
                    // test this id.
                    treeNodeEx.DataBaseExplorerId = "VV";
                    treeNodeEx.Name = treeNodeEx.Text;
                    if (this.DatabaseSchema.ViewCatalogObjectName != string.Empty)
                    {
                        treeNodeEx.DataBaseExplorerExtendValue = dataRow[this.DatabaseSchema.ViewCatalogObjectName].ToString();
                    }
                    treeNodeEx.Nodes.Add(string.Empty);// 列は要求時に取得する
                    viewNamesList.Add(treeNodeEx);
                }

                _treeNodeViewsList[index].Nodes.AddRange(viewNamesList.ToArray());
            }
        }

        /// <summary>
        /// RefreshTreeNodeProcedures
        /// </summary>
        private void RefreshTreeNodeProcedures(int index)
        {
            // Same flow as the table and view loaders; procedure nodes also get a placeholder so
            // their parameters load on expansion.
            _firstNodeProceduresExpandList[index] = false;

            _treeNodeProceduresList[index].Nodes.Clear();

            List<TreeNodeEx> procedureNamesList = new List<TreeNodeEx>();

            if (this.DatabaseSchema.ProcedureObjectName == string.Empty)
            {
                return;
            }

            string userName = _treeNodeUsersList[index].Text;
            string filter = this.DatabaseSchema.GetProcedureFilterExpression(userName);

            DataTable dataTable = this.DatabaseSchema.GetSchemaProcedures();
            if (dataTable != null)
            {
                foreach (DataRow dataRow in dataTable.Select(filter))
                {
                    TreeNodeEx treeNodeEx = new TreeNodeEx(dataRow[this.DatabaseSchema.ProcedureObjectName].ToString(), ProcedureTreeNodeImageIndex, ProcedureTreeNodeImageIndex);
                    treeNodeEx.DataBaseExplorerId = "SP";
                    treeNodeEx.Name = treeNodeEx.Text;
                    if (this.DatabaseSchema.ProcedureCatalogObjectName != string.Empty)
                    {
                        treeNodeEx.DataBaseExplorerExtendValue = dataRow[this.DatabaseSchema.ProcedureCatalogObjectName].ToString();
                    }
                    treeNodeEx.Nodes.Add(string.Empty);// 引数は要求時に取得する
                    procedureNamesList.Add(treeNodeEx);
                }

                _treeNodeProceduresList[index].Nodes.AddRange(procedureNamesList.ToArray());
            }
        }

        /// <summary>
        /// RefreshTreeNodePackages
        /// </summary>
        private void RefreshTreeNodePackages(int index)
        {
            // Package nodes get no placeholder child, so they show no expander and BeforeExpand
            // loads nothing under them.
            _firstNodePackagesExpandList[index] = false;

            _treeNodePackagesList[index].Nodes.Clear();

            List<TreeNodeEx> packageNamesList = new List<TreeNodeEx>();

            if (this.DatabaseSchema.PackageObjectName == string.Empty)
            {
                return;
            }

            string userName = _treeNodeUsersList[index].Text;
            string filter = this.DatabaseSchema.GetPackageFilterExpression(userName);

            DataTable dataTable = this.DatabaseSchema.GetSchemaPackages();
            if (dataTable != null)
            {
                foreach (DataRow dataRow in dataTable.Select(filter))
                {
                    TreeNodeEx treeNodeEx = new TreeNodeEx(dataRow[this.DatabaseSchema.PackageObjectName].ToString(), PackageTreeNodeImageIndex, PackageTreeNodeImageIndex);
                    treeNodeEx.DataBaseExplorerId = "PP";
                    treeNodeEx.Name = treeNodeEx.Text;
                    if (this.DatabaseSchema.PackageCatalogObjectName != string.Empty)
                    {
                        treeNodeEx.DataBaseExplorerExtendValue = dataRow[this.DatabaseSchema.PackageCatalogObjectName].ToString();
                    }
                    packageNamesList.Add(treeNodeEx);
                }

                _treeNodePackagesList[index].Nodes.AddRange(packageNamesList.ToArray());
            }
        }

        /// <summary>
        /// RefreshTreeNodePackageBodies
        /// </summary>
        private void RefreshTreeNodePackageBodies(int index)
        {
            // Same as RefreshTreeNodePackages for package bodies; the nodes are leaves tagged
            // "BP".
            _firstNodePackageBodiesExpandList[index] = false;

            _treeNodePackageBodiesList[index].Nodes.Clear();

            List<TreeNodeEx> packageBodyNamesList = new List<TreeNodeEx>();

            if (this.DatabaseSchema.PackageBodyObjectName == string.Empty)
            {
                return;
            }

            string userName = _treeNodeUsersList[index].Text;
            string filter = this.DatabaseSchema.GetPackageBodyFilterExpression(userName);

            DataTable dataTable = this.DatabaseSchema.GetSchemaPackageBodies();
            if (dataTable != null)
            {
                foreach (DataRow dataRow in dataTable.Select(filter))
                {
                    TreeNodeEx treeNodeEx = new TreeNodeEx(dataRow[this.DatabaseSchema.PackageBodyObjectName].ToString(), PackageBodyTreeNodeImageIndex, PackageBodyTreeNodeImageIndex);
                    treeNodeEx.DataBaseExplorerId = "BP";
                    treeNodeEx.Name = treeNodeEx.Text;
                    if (this.DatabaseSchema.PackageBodyCatalogObjectName != string.Empty)
                    {
                        treeNodeEx.DataBaseExplorerExtendValue = dataRow[this.DatabaseSchema.PackageBodyCatalogObjectName].ToString();
                    }
                    packageBodyNamesList.Add(treeNodeEx);
                }

                _treeNodePackageBodiesList[index].Nodes.AddRange(packageBodyNamesList.ToArray());
            }
        }

        /// <summary>
        /// RefreshTreeNodeTableColumns
        /// </summary>
        private void RefreshTreeNodeTableColumns(int index, TreeNodeEx node)
        {
            // Clearing on every call means each expansion queries the columns again, so the tree
            // reflects the current schema.
            node.Nodes.Clear();

            List<TreeNodeEx> columnNamesList = new List<TreeNodeEx>();

            // Catalog comes from the table node; it stays at the node's default value when the
            // schema has no catalog column.
            string catalog = node.DataBaseExplorerExtendValue;
            string userName = _treeNodeUsersList[index].Text;
            string objectName = node.Text;

            DataTable dataTable = this.DatabaseSchema.GetSchemaTableColumns(catalog, userName, objectName);
            if (dataTable != null)
            {
                // The check runs after the query; when the schema names no column-name field, the
                // node stays empty.
                if (this.DatabaseSchema.TableColumnObjectName == string.Empty)
                {
                    return;
                }
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    TreeNodeEx treeNodeEx = new TreeNodeEx(dataRow[this.DatabaseSchema.TableColumnObjectName].ToString(), ColumnTreeNodeImageIndex, ColumnTreeNodeImageIndex);
                    // Column nodes are tagged "CC", which lets a double-click insert their name
                    // into the query editor.
                    treeNodeEx.DataBaseExplorerId = "CC";
                    treeNodeEx.Name = treeNodeEx.Text;
                    treeNodeEx.DataBaseExplorerExtendValue = dataRow[this.DatabaseSchema.TableColumnObjectName].ToString();
                    columnNamesList.Add(treeNodeEx);
                }

                node.Nodes.AddRange(columnNamesList.ToArray());
            }
        }

        /// <summary>
        /// RefreshTreeNodeViewColumns
        /// </summary>
        private void RefreshTreeNodeViewColumns(int index, TreeNodeEx node)
        {
            // Mirrors RefreshTreeNodeTableColumns for views; the columns are queried again on
            // every expansion.
            node.Nodes.Clear();

            List<TreeNodeEx> columnNamesList = new List<TreeNodeEx>();

            string catalog = node.DataBaseExplorerExtendValue;
            string userName = _treeNodeUsersList[index].Text;
            string objectName = node.Text;

            DataTable dataTable = this.DatabaseSchema.GetSchemaViewColumns(catalog, userName, objectName);
            if (dataTable != null)
            {
                if (this.DatabaseSchema.ViewColumnObjectName == string.Empty)
                {
                    return;
                }
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    TreeNodeEx treeNodeEx = new TreeNodeEx(dataRow[this.DatabaseSchema.ViewColumnObjectName].ToString(), ColumnTreeNodeImageIndex, ColumnTreeNodeImageIndex);
                    treeNodeEx.DataBaseExplorerId = "CC";
                    treeNodeEx.Name = treeNodeEx.Text;
                    treeNodeEx.DataBaseExplorerExtendValue = dataRow[this.DatabaseSchema.ViewColumnObjectName].ToString();
                    columnNamesList.Add(treeNodeEx);
                }

                node.Nodes.AddRange(columnNamesList.ToArray());
            }
        }

        /// <summary>
        /// RefreshTreeNodeProcedureParameters
        /// </summary>
        private void RefreshTreeNodeProcedureParameters(int index, TreeNodeEx node)
        {
            // Parameters reuse the column icon and the "CC" tag, so a double-click inserts
            // parameter names into the editor just as it does column names.
            node.Nodes.Clear();

            List<TreeNodeEx> parameterNamesList = new List<TreeNodeEx>();

            string catalog = node.DataBaseExplorerExtendValue;
            string userName = _treeNodeUsersList[index].Text;
            string objectName = node.Text;

            DataTable dataTable = this.DatabaseSchema.GetSchemaProcedureParameters(catalog, userName, objectName);
            if (dataTable != null)
            {
                if (this.DatabaseSchema.ProcedureParameterObjectName == string.Empty)
                {
                    return;
                }
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    TreeNodeEx treeNodeEx = new TreeNodeEx(dataRow[this.DatabaseSchema.ProcedureParameterObjectName].ToString(), ColumnTreeNodeImageIndex, ColumnTreeNodeImageIndex);
                    treeNodeEx.DataBaseExplorerId = "CC";
                    treeNodeEx.Name = treeNodeEx.Text;
                    treeNodeEx.DataBaseExplorerExtendValue = dataRow[this.DatabaseSchema.ProcedureParameterObjectName].ToString();
                    parameterNamesList.Add(treeNodeEx);
                }

                node.Nodes.AddRange(parameterNamesList.ToArray());
            }
        }

        /// <summary>
        /// TreeViewExplorer_NodeMouseClickイベント
        /// </summary>
        private void TreeViewExplorer_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // マウスの右ボタンがクリックをされたとき
            if (e.Button == MouseButtons.Right)
            {
                // 選択ツリーの表示をマウスで右ボタンでクリックした位置のツリーにする。
                TreeViewExplorer.SelectedNode = e.Node;
                // A right-click only moves the selection, so ContextMenuStripExplorer_Opening and
                // ShowObject act on the clicked node; it does not refresh the list.
                return;
            }

            // TreeViewExplorer.SelectedNodeを変更しても TreeViewExplorer_AfterSelect イベントが発生しないため
            // このタイミングで選択処理をする
            if (!_treeNodeAfterSelectEventDone)
            {
                // When AfterSelect already handled this click the flag is set and the work is
                // skipped; the flag is then reset, so each click shows the list at most once.
                this.TreeViewExplorerSelected((TreeNodeEx)e.Node);
            }
            _treeNodeAfterSelectEventDone = false;
        }

        /// <summary>
        /// TreeViewExplorer_AfterSelectイベント
        /// </summary>
        private void TreeViewExplorer_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Set before the shared handler so the NodeMouseClick that follows this selection does
            // not repeat it.
            _treeNodeAfterSelectEventDone = true;
            this.TreeViewExplorerSelected((TreeNodeEx)e.Node);
        }

        /// <summary>
        /// TreeViewExplorerSelected
        /// </summary>
        private void TreeViewExplorerSelected(TreeNodeEx node)
        {
            // データベース・リストの表示中のみ以下の処理に入る。

            if (_frmDataBaseList.Visible)
            {
                // TreeViewExplorer.SelectedNode を変更する
                if (TreeViewExplorer.SelectedNode != node)
                {
                    // Changing the selection raises AfterSelect, which calls this method again
                    // with the node now selected and reaches ShowList there; the return avoids a
                    // second refresh.
                    TreeViewExplorer.SelectedNode = node;
                    return;
                }

                _frmDataBaseList.ShowList();
            }
        }

        /// <summary>
        /// TreeViewExplorer_MouseDoubleClickイベント
        /// </summary>
        private void TreeViewExplorer_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Inserting needs a selected tab whose first control is a query page; any other tab,
            // or an empty one, ignores the double-click.
            if (TabForm.SelectedTab == null)
            {
                return;
            }
            if (TabForm.SelectedTab.Controls.Count <= 0)
            {
                return;
            }
            if (TabForm.SelectedTab.Controls[0] is FormTabPageQuery)
            {
                FormTabPageQuery frm = (FormTabPageQuery)TabForm.SelectedTab.Controls[0];

                TreeNodeEx node = (TreeNodeEx)TreeViewExplorer.SelectedNode;
                // Only table, view and column or parameter nodes are inserted; user, category,
                // procedure and package nodes are ignored.
                if (node.DataBaseExplorerId != "TT" && node.DataBaseExplorerId != "VV" && node.DataBaseExplorerId != "CC")
                {
                    return;
                }

                Document document = frm.QueryTextEditor.Document;
                int caretPos = document.CaretIndex;
                string text = TreeViewExplorer.SelectedNode.Text;
                int from = 0;
                int to = 0;
                // With no selection, from and to are equal and Replace inserts at the caret; with
                // a selection, the selected text is replaced by the node name.
                document.GetSelection(out from, out to);
                document.Replace(text, from, to);
                frm.QueryTextEditor.ScrollToCaret();

                // Focus moves from the tree back to the editor so typing can continue straight
                // after the inserted name.
                this.ActiveControl = this.TabForm;
                frm.QueryTextEditor.Focus();
            }
        }

        // ----- リスト 関連イベント -----

        /// <summary>
        /// DataGridViewList_CellDoubleClickイベント
        /// </summary>
        private void DataGridViewList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report an index of -1, so double-clicks on headers are ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (TabForm.SelectedTab == null)
                {
                    return;
                }
                if (TabForm.SelectedTab.Controls.Count <= 0)
                {
                    return;
                }
                if (TabForm.SelectedTab.Controls[0] is FormTabPageQuery)
                {
                    FormTabPageQuery frm = (FormTabPageQuery)TabForm.SelectedTab.Controls[0];
                    Document document = frm.QueryTextEditor.Document;
                    int caretPos = document.CaretIndex;
                    // Same insertion path as the tree double-click: the cell's text replaces the
                    // editor selection, or is inserted at the caret when nothing is selected.
                    string text = DataGridViewList[e.ColumnIndex, e.RowIndex].Value.ToString();;
                    int from = 0;
                    int to = 0;
                    document.GetSelection(out from, out to);
                    document.Replace(text, from, to);
                    frm.QueryTextEditor.ScrollToCaret();

                    this.ActiveControl = this.TabForm;
                    frm.QueryTextEditor.Focus();
                }
            }
        }

        // ----- コンテキストメニュー 関連イベント -----

        /// <summary>
        /// ContextMenuStripExplorer_Openingイベント
        /// </summary>
        private void ContextMenuStripExplorer_Opening(object sender, CancelEventArgs e)
        {
            int index;

            // Without a selection there is nothing to act on, so the menu does not open.
            if (TreeViewExplorer.SelectedNode == null)
            {
                e.Cancel = true;
                return;
            }

            // The menu opens only for nodes whose parent is a table or view category, that is for
            // table or view objects; the root node has no parent, IndexOf finds nothing, and the
            // menu is cancelled.
            index = _treeNodeTablesList.IndexOf((TreeNodeEx)TreeViewExplorer.SelectedNode.Parent);
            if (index >= 0)
            {
                ToolStripMenuItemShow.Text = "テーブル データを表示（全件）(&S)";
                ToolStripMenuItemShowCondition.Text = "テーブル データを表示（条件指定）(&C)";
                return;
            }

            index = _treeNodeViewsList.IndexOf((TreeNodeEx)TreeViewExplorer.SelectedNode.Parent);
            if (index >= 0)
            {
                ToolStripMenuItemShow.Text = "ビューの結果を表示（全件）(&S)";
                ToolStripMenuItemShowCondition.Text = "ビューの結果を表示（条件指定）(&C)";
                return;
            }

            e.Cancel = true;
        }

        /// <summary>
        /// ToolStripMenuItemShowイベント
        /// </summary>
        private void ToolStripMenuItemShow_Click(object sender, EventArgs e)
        {
            // true runs the generated query at once; the conditional item passes false so the page
            // opens without running it.
            ShowObject(true);
        }

        /// <summary>
        /// ToolStripMenuItemShowConditionイベント
        /// </summary>
        private void ToolStripMenuItemShowCondition_Click(object sender, EventArgs e)
        {
            ShowObject(false);
        }

        /// <summary>
        /// ShowObject
        /// </summary>
        private void ShowObject(bool isExecute)
        {
            TreeNodeEx node = (TreeNodeEx)TreeViewExplorer.SelectedNode;
            string catalog = node.DataBaseExplorerExtendValue;
            // The object node sits under its category node, which sits under the user node, so the
            // grandparent's text is the owner.
            string userName = node.Parent.Parent.Text;
            string objectName = node.Text;
            List<string> columnNames = new List<string>();
            DataTable dataTable = null;

            // Column names are gathered for tables and views; if the schema gives no column-name
            // field or no data, the array stays empty and the generated query has no column items.
            if (node.DataBaseExplorerId == "TT")
            {
                dataTable = this.DatabaseSchema.GetSchemaTableColumns(catalog, userName, objectName);
                if (this.DatabaseSchema.TableColumnObjectName != string.Empty)
                {
                    if (dataTable != null)
                    {
                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            columnNames.Add(dataRow[this.DatabaseSchema.TableColumnObjectName].ToString());
                        }
                    }
                }
            }
            
            if (node.DataBaseExplorerId == "VV")
            {
                dataTable = this.DatabaseSchema.GetSchemaViewColumns(catalog, userName, objectName);
                if (this.DatabaseSchema.ViewColumnObjectName != string.Empty)
                {
                    if (dataTable != null)
                    {
                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            columnNames.Add(dataRow[this.DatabaseSchema.ViewColumnObjectName].ToString());
                        }
                    }
                }
            }
            
            // Reached for both kinds; the tab is titled and filled from these values in
            // QueryExecute.
            QueryExecute(userName, objectName, columnNames.ToArray(), isExecute);
        }

        /// <summary>
        /// SetContextDummy
        /// </summary>
        private void SetContextDummy(FormTabPage frm)
        {
            // Needs frm.Parent, so callers run this only after the page was added to TabForm.
            frm.Parent.ContextMenuStrip = cmsContextDummy;
        }

        // ----- コンテキストメニュー・タブ 関連イベント -----

        /// <summary>
        /// cmsContextTab_Openingイベント
        /// </summary>
        private void cmsContextTab_Opening(object sender, CancelEventArgs e)
        {
            // With no selected page the item keeps its previous enabled state.
            if (this.TabForm.SelectedFormTab == null)
            {
                return;
            }

            tsmiContextTabClose.Enabled = this.TabForm.SelectedFormTab.TabCloseEnabled;
        }

        /// <summary>
        /// tsmiContextTabClose_Clickイベント
        /// </summary>
        private void tsmiContextTabClose_Click(object sender, EventArgs e)
        {
            if (TabForm.SelectedFormTab == null)
            {
                return;
            }

            TabForm.FormTabPages.Close(TabForm.SelectedFormTab);
        }

        /// <summary>
        /// tsmiContextTabOtherClose_Clickイベント
        /// </summary>
        private void tsmiContextTabOtherClose_Click(object sender, EventArgs e)
        {
            // The loop runs from the end so that closing a page does not shift the indices still
            // to be visited.
            FormTabPage frm = TabForm.SelectedFormTab;
            for (int i = TabForm.FormTabPages.Count - 1; i >= 0; i--)
            {
                if (TabForm.FormTabPages[i].TabCloseEnabled && TabForm.FormTabPages[i] != frm)
                {
                    // The first page that refuses to close is selected and the loop stops, so
                    // pages before it stay open.
                    if (!TabForm.FormTabPages.Close(TabForm.FormTabPages[i]))
                    {
                        TabForm.SelectedFormTab = TabForm.FormTabPages[i];
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// tsmiContextTabAllClose_Clickイベント
        /// </summary>
        private void tsmiContextTabAllClose_Click(object sender, EventArgs e)
        {
            // Same backward loop as the close-others item, without sparing the selected page;
            // pages with TabCloseEnabled false always stay.
            for (int i = TabForm.FormTabPages.Count - 1; i >= 0; i--)
            {
                if (TabForm.FormTabPages[i].TabCloseEnabled)
                {
                    if (!TabForm.FormTabPages.Close(TabForm.FormTabPages[i]))
                    {
                        TabForm.SelectedFormTab = TabForm.FormTabPages[i];
                        return;
                    }
                }
            }
        }

        // ----- ツールバー 関連イベント -----

        /// <summary>
        /// ToolStripButtonDataBaseList_Clickイベント
        /// </summary>
        private void ToolStripButtonDataBaseList_Click(object sender, EventArgs e)
        {
            // The check state is toggled here and drives whether the list panel is shown or
            // hidden.
            ToolStripButtonDataBaseList.Checked = !ToolStripButtonDataBaseList.Checked;
            if (ToolStripButtonDataBaseList.Checked)
            {
                ShowDataBaseList();
            }
            else
            {
                CloseDataBaseList();
            }
            // Focus returns to the tree, so keyboard navigation continues there after the button
            // click.
            this.ActiveControl = TreeViewExplorer;
        }

        /// <summary>
        /// ToolStripButtonRefresh_Clickイベント
        /// </summary>
        private void ToolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            // A new schema object plus a rebuild discards all loaded children and resets every
            // first-expand flag to true.
            _databaseSchema = new DatabaseSchema(this.ProviderFactory, this.Connection);
            SetTreeViewExplorer();
        }

        // ----- タブ 関連イベント -----

        /// <summary>
        /// TabForm_SelectedIndexChangedイベント
        /// </summary>
        private void TabForm_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.MergeMenu();
        }

        /// <summary>
        /// TabForm_DragDropイベント
        /// </summary>
        private void TabForm_DragDrop(object sender, DragEventArgs e)
        {
            PerformDragDrop(e);
        }

        /// <summary>
        /// TabForm_DragEnterイベント
        /// </summary>
        private void TabForm_DragEnter(object sender, DragEventArgs e)
        {
            PerformDragEnter(e);
        }

        /// <summary>
        /// MergeMenu
        /// </summary>
        private void MergeMenu()
        {
            // Merging is based on the selected tab; with no tab, the menus are only unmerged and
            // the main items reset below.
            FormTabPage frm = TabForm.SelectedFormTab;

            // メニューとツールバーを統合。
            // (Mono の RevertMerge は統合していないメニューに対して ArgumentNullException を投げる)
            try { ToolStripManager.RevertMerge(AppBase.FormMain.MainMenuStripCustom); } catch (ArgumentNullException) { }
            // (Mono は統合していないタブのメニューのショートカットキーも照合するので、統合するメニューだけを有効にする)
            foreach (Form child in AppBase.FormMain.MdiChildren)
            {
                // Every MDI child of the main form is cast to FormDataBase. Drop-downs of all
                // their tab menus are disabled except the selected tab's, so only its shortcuts
                // stay live.
                foreach (FormTabPage tab in ((FormDataBase)child).TabForm.FormTabPages)
                {
                    if (tab.MainMenuStrip != null)
                    {
                        foreach (ToolStripMenuItem item in tab.MainMenuStrip.Items)
                        {
                            item.DropDown.Enabled = (tab == frm);
                        }
                    }
                }
            }
            // Every MenuStrip beside the selected tab's main menu, under the same parent, is
            // merged into the main form's custom menu strip.
            if (frm != null && frm.MainMenuStrip != null)
            {
                foreach (Control ctrl in frm.MainMenuStrip.Parent.Controls)
                {
                    if (ctrl is MenuStrip)
                    {
                        ToolStripManager.Merge((MenuStrip)ctrl, AppBase.FormMain.MainMenuStripCustom);
                    }
                }
            }

            // Everything is first disabled and unchecked so that no state from the previous tab
            // remains; the query-tab branch below then enables what applies.
            AppBase.FormMain.ToolStripMenuItemSave.Enabled = false;
            AppBase.FormMain.ToolStripMenuItemSaveAs.Enabled = false;
            AppBase.FormMain.ToolStripButtonSave.Enabled = false;
            AppBase.FormMain.ToolStripMenuItemEncoding.Enabled = false;
            AppBase.FormMain.ToolStripMenuItemEncodingAuto.Enabled = false;
            AppBase.FormMain.ToolStripMenuItemEncodingShiftJis.Enabled = false;
            AppBase.FormMain.ToolStripMenuItemEncodingEucJp.Enabled = false;
            AppBase.FormMain.ToolStripMenuItemEncodingJis.Enabled = false;
            AppBase.FormMain.ToolStripMenuItemEncodingUtf8.Enabled = false;
            AppBase.FormMain.ToolStripMenuItemEncodingUtf16.Enabled = false;
            AppBase.FormMain.ToolStripMenuItemEncodingUtf16BigEndian.Enabled = false;
            AppBase.FormMain.ToolStripMenuItemEncodingShiftJis.Checked = false;
            AppBase.FormMain.ToolStripMenuItemEncodingEucJp.Checked = false;
            AppBase.FormMain.ToolStripMenuItemEncodingJis.Checked = false;
            AppBase.FormMain.ToolStripMenuItemEncodingUtf8.Checked = false;
            AppBase.FormMain.ToolStripMenuItemEncodingUtf16.Checked = false;
            AppBase.FormMain.ToolStripMenuItemEncodingUtf16BigEndian.Checked = false;
            AppBase.FormMain.ToolStripMenuItemPrint.Enabled = false;
            AppBase.FormMain.ToolStripMenuItemFind.Enabled = false;
            AppBase.FormMain.ToolStripMenuItemFindNext.Enabled = false;
            AppBase.FormMain.ToolStripMenuItemFindPrevious.Enabled = false;
            AppBase.FormMain.ToolStripMenuItemReplace.Enabled = false;
            AppBase.FormMain.ToolStripMenuItemConvert.Enabled = false;

            if (frm is FormTabPageQuery)
            {
                FormTabPageQuery frmQuery = (FormTabPageQuery)frm;

                AppBase.FormMain.ToolStripMenuItemEncoding.Enabled = true;
                // Auto-detection is offered only for a page that has a file to read again.
                if (frmQuery.FileName != string.Empty)
                {
                    AppBase.FormMain.ToolStripMenuItemEncodingAuto.Enabled = true;
                }
                AppBase.FormMain.ToolStripMenuItemEncodingShiftJis.Enabled = true;
                AppBase.FormMain.ToolStripMenuItemEncodingEucJp.Enabled = true;
                AppBase.FormMain.ToolStripMenuItemEncodingJis.Enabled = true;
                AppBase.FormMain.ToolStripMenuItemEncodingUtf8.Enabled = true;
                AppBase.FormMain.ToolStripMenuItemEncodingUtf16.Enabled = true;
                AppBase.FormMain.ToolStripMenuItemEncodingUtf16BigEndian.Enabled = true;
                // At most one encoding item ends up checked, the one matching the page's current
                // file encoding.
                if (frmQuery.QueryFileEncoding == System.Text.Encoding.GetEncoding("shift_jis"))
                {
                    AppBase.FormMain.ToolStripMenuItemEncodingShiftJis.Checked = true;
                }
                if (frmQuery.QueryFileEncoding == System.Text.Encoding.GetEncoding("euc-jp"))
                {
                    AppBase.FormMain.ToolStripMenuItemEncodingEucJp.Checked = true;
                }
                if (frmQuery.QueryFileEncoding == System.Text.Encoding.GetEncoding("iso-2022-jp"))
                {
                    AppBase.FormMain.ToolStripMenuItemEncodingJis.Checked = true;
                }
                if (frmQuery.QueryFileEncoding == System.Text.Encoding.UTF8)
                {
                    AppBase.FormMain.ToolStripMenuItemEncodingUtf8.Checked = true;
                }
                if (frmQuery.QueryFileEncoding == System.Text.Encoding.Unicode)
                {
                    AppBase.FormMain.ToolStripMenuItemEncodingUtf16.Checked = true;
                }
                if (frmQuery.QueryFileEncoding == System.Text.Encoding.BigEndianUnicode)
                {
                    AppBase.FormMain.ToolStripMenuItemEncodingUtf16BigEndian.Checked = true;
                }

                // Read-only pages, such as the ones QueryExecute creates, keep saving, find,
                // replace and convert disabled; printing stays available.
                if (!frmQuery.QueryTextEditor.IsReadOnly)
                {
                    AppBase.FormMain.ToolStripMenuItemSave.Enabled = true;
                    AppBase.FormMain.ToolStripMenuItemSaveAs.Enabled = true;
                    AppBase.FormMain.ToolStripButtonSave.Enabled = true;

                    AppBase.FormMain.ToolStripMenuItemFind.Enabled = true;
                    AppBase.FormMain.ToolStripMenuItemFindNext.Enabled = true;
                    AppBase.FormMain.ToolStripMenuItemFindPrevious.Enabled = true;
                    AppBase.FormMain.ToolStripMenuItemReplace.Enabled = true;

                    AppBase.FormMain.ToolStripMenuItemConvert.Enabled = true;
                }

                AppBase.FormMain.ToolStripMenuItemPrint.Enabled = true;
            }

            // Save All is enabled when at least one query page exists in this window, whichever
            // tab is selected.
            AppBase.FormMain.ToolStripMenuItemSaveAll.Enabled = false;
            AppBase.FormMain.ToolStripButtonSaveAll.Enabled = false;
            foreach(var tabPage in TabForm.FormTabPages)
            {
                if (tabPage is FormTabPageQuery)
                {
                    AppBase.FormMain.ToolStripMenuItemSaveAll.Enabled = true;
                    AppBase.FormMain.ToolStripButtonSaveAll.Enabled = true;
                    break;
                }
            }
        }

        // ----- DockPanel関連 -----

        /// <summary>
        /// GetContentFromPersistString
        /// </summary>
        private IDockContent GetContentFromPersistString(string persistString)
        {
            // Persisted strings are full type names; each maps to the one instance this form built
            // in its field initializers. Any other string gives null.
            if (persistString == typeof(FormDataBaseExplorer).ToString())
            {
                return _frmDataBaseExplorer;
            }
            else if (persistString == typeof(FormDataBaseList).ToString())
            {
                return _frmDataBaseList;
            }
            else if (persistString == typeof(FormDataBaseTabPanel).ToString())
            {
                return _frmTabPanel;
            }
            else if (persistString == typeof(FormDataBaseQueryHistory).ToString())
            {
                return _frmDataBaseQueryHistory;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// QueryExecute
        /// </summary>
        private void QueryExecute(string userName, string objectName, string[] columnNames, bool isExecute)
        {
            // Shares the counter with OnNewFile, so a generated query tab makes the next new
            // query's number skip one.
            _formTabPageQueryShownCount++;

            FormTabPageQuery frm = new FormTabPageQuery(this.ConnectionIndex);
            // Title example: user "U1" and object "T1" give "U1.T1"; an empty user gives just
            // "T1".
            if (userName != string.Empty)
            {
                frm.Text = userName;
                frm.Text += ".";
            }
            frm.Text += objectName;
            frm.QueryTextEditor.IsReadOnly = true;
            // The page is added before the AutoQuery is filled and before SetContextDummy, which
            // needs the page's parent.
            TabForm.FormTabPages.Add(frm);
            
            AutoQuery autoQuery = new AutoQuery();
            autoQuery.UserName = userName;
            autoQuery.ObjectName = objectName;
            frm.AutoQuery = autoQuery;

            foreach (string columnName in columnNames)
            {
                // Each column becomes an item with the flag true, empty strings and -1, one item
                // per column in schema order.
                autoQuery.Items.Add(new AutoQueryItem(columnName, true, string.Empty, -1, string.Empty));
            }
            SetContextDummy(frm);
            frm.QueryExecute(isExecute);
        }

        /// <summary>
        /// SetTreeViewExplorer
        /// </summary>
        private void SetTreeViewExplorer()
        {
            // Full rebuild: the tree and all parallel lists are emptied together so category
            // indexes stay aligned with user indexes.
            TreeViewExplorer.Nodes.Clear();

            _treeNodeUsersList.Clear();
            _treeNodeTablesList.Clear();
            _firstNodeTablesExpandList.Clear();
            _treeNodeViewsList.Clear();
            _firstNodeViewsExpandList.Clear();
            _treeNodeProceduresList.Clear();
            _firstNodeProceduresExpandList.Clear();
            _treeNodePackagesList.Clear();
            _firstNodePackagesExpandList.Clear();
            _treeNodePackageBodiesList.Clear();
            _firstNodePackageBodiesExpandList.Clear();

            List<TreeNodeEx> tableNamesList = new List<TreeNodeEx>();
            List<TreeNodeEx> viewNamesList = new List<TreeNodeEx>();
            List<TreeNodeEx> procedureNamesList = new List<TreeNodeEx>();
            List<TreeNodeEx> packageNamesList = new List<TreeNodeEx>();
            List<TreeNodeEx> packageBodyNamesList = new List<TreeNodeEx>();

            // One user node per schema user name, tagged "UR" and keeping the name in
            // DataBaseExplorerExtendValue.
            for (int i = 0; i < DatabaseSchema.UserNames.Length; i++)
            {
                TreeNodeEx treeNodeEx = new TreeNodeEx(DatabaseSchema.UserNames[i], UserTreeNodeImageIndex, UserTreeNodeImageIndex);
                treeNodeEx.DataBaseExplorerId = "UR";
                treeNodeEx.DataBaseExplorerExtendValue = DatabaseSchema.UserNames[i];
                _treeNodeUsersList.Add(treeNodeEx);
            }

            // With no user names, one node for the connection's user id is added without an
            // explorer id, so the category loop below still has an owner.
            if (_treeNodeUsersList.Count <= 0)
            {
                _treeNodeUsersList.Add(new TreeNodeEx(DatabaseSchema.ConnectionUserId, UserTreeNodeImageIndex, UserTreeNodeImageIndex));
            }

            // For each user, a category node is added for each kind whose schema call returns
            // data. Each gets a placeholder child and a first-expand flag of true, so BeforeExpand
            // loads it on first opening.
            for (int i = 0; i < _treeNodeUsersList.Count; i++)
            {
                tableNamesList.Clear();
                viewNamesList.Clear();
                procedureNamesList.Clear();
                packageNamesList.Clear();
                packageBodyNamesList.Clear();

                if (this.DatabaseSchema.GetSchemaTables() != null)
                {
                    TreeNodeEx treeNodeExTable = new TreeNodeEx("テーブル", TableTreeNodeImageIndex, TableTreeNodeImageIndex);
                    treeNodeExTable.DataBaseExplorerId = "TR";
                    treeNodeExTable.Nodes.Add(string.Empty);// テーブル名は要求時に取得する
                    _treeNodeTablesList.Add(treeNodeExTable);
                    _firstNodeTablesExpandList.Add(true);
                    tableNamesList.Add(treeNodeExTable);
                }

                if (this.DatabaseSchema.GetSchemaViews() != null)
                {
                    TreeNodeEx treeNodeExView = new TreeNodeEx("ビュー", ViewTreeNodeImageIndex, ViewTreeNodeImageIndex);
                    treeNodeExView.DataBaseExplorerId = "VR";
                    treeNodeExView.Nodes.Add(string.Empty);// ビュー名は要求時に取得する
                    _treeNodeViewsList.Add(treeNodeExView);
                    _firstNodeViewsExpandList.Add(true);
                    viewNamesList.Add(treeNodeExView);
                }

                if (this.DatabaseSchema.GetSchemaProcedures() != null)
                {
                    TreeNodeEx treeNodeExProcedure = new TreeNodeEx("プロシージャ", ProcedureTreeNodeImageIndex, ProcedureTreeNodeImageIndex);
                    treeNodeExProcedure.DataBaseExplorerId = "SR";
                    treeNodeExProcedure.Nodes.Add(string.Empty);// プロシージャ名は要求時に取得する
                    _treeNodeProceduresList.Add(treeNodeExProcedure);
                    _firstNodeProceduresExpandList.Add(true);
                    procedureNamesList.Add(treeNodeExProcedure);
                }

                if (this.DatabaseSchema.GetSchemaPackages() != null)
                {
                    TreeNodeEx treeNodeExPackage = new TreeNodeEx("パッケージ", PackageTreeNodeImageIndex, PackageTreeNodeImageIndex);
                    treeNodeExPackage.DataBaseExplorerId = "PR";
                    treeNodeExPackage.Nodes.Add(string.Empty);// パッケージ名は要求時に取得する
                    _treeNodePackagesList.Add(treeNodeExPackage);
                    _firstNodePackagesExpandList.Add(true);
                    packageNamesList.Add(treeNodeExPackage);
                }

                if (this.DatabaseSchema.GetSchemaPackageBodies() != null)
                {
                    TreeNodeEx treeNodeExPackageBody = new TreeNodeEx("パッケージ・ボディ", PackageBodyTreeNodeImageIndex, PackageBodyTreeNodeImageIndex);
                    treeNodeExPackageBody.DataBaseExplorerId = "BR";
                    treeNodeExPackageBody.Nodes.Add(string.Empty);// パッケージ・ボディ名は要求時に取得する
                    _treeNodePackageBodiesList.Add(treeNodeExPackageBody);
                    _firstNodePackageBodiesExpandList.Add(true);
                    packageBodyNamesList.Add(treeNodeExPackageBody);
                }

                // Categories always appear in the same order: tables, views, procedures, packages,
                // package bodies; each local list holds at most one node per pass.
                _treeNodeUsersList[i].Nodes.AddRange(tableNamesList.ToArray());
                _treeNodeUsersList[i].Nodes.AddRange(viewNamesList.ToArray());
                _treeNodeUsersList[i].Nodes.AddRange(procedureNamesList.ToArray());
                _treeNodeUsersList[i].Nodes.AddRange(packageNamesList.ToArray());
                _treeNodeUsersList[i].Nodes.AddRange(packageBodyNamesList.ToArray());
            }

            _treeNodeDataBase = new TreeNodeEx(ConnectionName, DataBaseTreeNodeImageIndex, DataBaseTreeNodeImageIndex);
            _treeNodeDataBase.DataBaseExplorerId = "DB";
            _treeNodeDataBase.Nodes.AddRange(_treeNodeUsersList.ToArray());

            TreeViewExplorer.Nodes.AddRange(new TreeNodeEx[] { _treeNodeDataBase });
            _treeNodeDataBase.Expand();
            // With a single user it is expanded and selected; with several, the one matching the
            // connection user id, compared in upper case, is opened. Selecting raises AfterSelect,
            // which can refresh the object list.
            if (_treeNodeUsersList.Count == 1)
            {
                _treeNodeUsersList[0].Expand();
                TreeViewExplorer.SelectedNode = _treeNodeUsersList[0];
                TreeViewExplorer.TopNode = _treeNodeUsersList[0];
            }
            else
            {
                if (DatabaseSchema.ConnectionUserId != string.Empty)
                {
                    foreach (TreeNodeEx i in _treeNodeUsersList)
                    {
                        if (i.Text.ToUpper() == DatabaseSchema.ConnectionUserId.ToUpper())
                        {
                            i.Expand();
                            TreeViewExplorer.SelectedNode = i;
                            TreeViewExplorer.TopNode = i;
                            break;
                        }
                    }
                }
            }
        }

        // ----- FormMdiChildBase オーバーライド関連メソッド -----

        /// <summary>
        /// OnNewFileオーバーライド
        /// </summary>
        protected override void OnNewFile(FileEventArgs e)
        {
            // Example: the third query page created in this window gets the title "新規クエリー3".
            _formTabPageQueryShownCount++;

            FormTabPageQuery frm = new FormTabPageQuery(this.ConnectionIndex);
            frm.Text = NewQueryName + _formTabPageQueryShownCount.ToString();
            TabForm.FormTabPages.Add(frm);

            // A string parameter becomes the initial query text; other parameter types leave the
            // editor empty.
            if (e != null)
            {
                if (e.Parameter is string)
                {
                    frm.QueryTextEditor.Document.Text = (string)e.Parameter;
                    // テキストを設定するとISDirty状態になるため、新規作成したものはISDirtyをfalseに戻す
                    frm.IsDirty = false;
                }
            }

            // Runs after the Add so that frm.Parent exists.
            SetContextDummy(frm);
        }

        /// <summary>
        /// OnOpenFileオーバーライド
        /// </summary>
        protected override void OnOpenFile(FileEventArgs e)
        {
            // Clearing the name stops the dialog from preselecting the last chosen file; Cancel
            // leaves the tabs as they are.
            openFileDialogQuery.FileName = string.Empty;
            DialogResult dialogResult = openFileDialogQuery.ShowDialog();
            if (dialogResult != DialogResult.OK)
            {
                return;
            }
            OpenFiles(openFileDialogQuery.FileNames);
        }

        /// <summary>
        /// OnSaveFileオーバーライド
        /// </summary>
        protected override void OnSaveFile(FileEventArgs e)
        {
            // Each edit command from the main form goes to the selected page; with no page, the
            // base implementation handles it. Undo, redo, clipboard, find and replace below follow
            // the same pattern.
            if (TabForm.SelectedFormTab == null)
            {
                base.OnSaveFile(e);
                return;
            }

            // The selected page is cast to FormTabPageBase so its Perform methods can be called.
            FormTabPageBase frm = (FormTabPageBase)TabForm.SelectedFormTab;
            frm.PerformSaveFile(e);
        }

        /// <summary>
        /// OnSaveAsFileオーバーライド
        /// </summary>
        protected override void OnSaveAsFile(FileEventArgs e)
        {
            if (TabForm.SelectedFormTab == null)
            {
                base.OnSaveAsFile(e);
                return;
            }

            FormTabPageBase frm = (FormTabPageBase)TabForm.SelectedFormTab;
            frm.PerformSaveAsFile(e);
        }

        /// <summary>
        /// OnSaveAllFileオーバーライド
        /// </summary>
        protected override void OnSaveAllFile(FileEventArgs e)
        {
            // Every page gets a save request, query or not; each page's PerformSaveFile decides
            // what that does.
            foreach (FormTabPage frm in TabForm.FormTabPages)
            {
                frm.PerformSaveFile(e);
            }
        }

        /// <summary>
        /// OnUndoオーバーライド
        /// </summary>
        protected override void OnUndo(EventArgs e)
        {
            if (TabForm.SelectedFormTab == null)
            {
                base.OnUndo(e);
                return;
            }

            FormTabPageBase frm = (FormTabPageBase)TabForm.SelectedFormTab;
            frm.PerformUndo(e);
        }

        /// <summary>
        /// OnRedoオーバーライド
        /// </summary>
        protected override void OnRedo(EventArgs e)
        {
            if (TabForm.SelectedFormTab == null)
            {
                base.OnRedo(e);
                return;
            }

            FormTabPageBase frm = (FormTabPageBase)TabForm.SelectedFormTab;
            frm.PerformRedo(e);
        }

        /// <summary>
        /// OnCutオーバーライド
        /// </summary>
        protected override void OnCut(EventArgs e)
        {
            if (TabForm.SelectedFormTab == null)
            {
                base.OnCut(e);
                return;
            }

            FormTabPageBase frm = (FormTabPageBase)TabForm.SelectedFormTab;
            frm.PerformCut(e);
        }

        /// <summary>
        /// OnCopyオーバーライド
        /// </summary>
        protected override void OnCopy(EventArgs e)
        {
            if (TabForm.SelectedFormTab == null)
            {
                base.OnCopy(e);
                return;
            }

            FormTabPageBase frm = (FormTabPageBase)TabForm.SelectedFormTab;
            frm.PerformCopy(e);
        }

        /// <summary>
        /// OnPasteオーバーライド
        /// </summary>
        protected override void OnPaste(EventArgs e)
        {
            if (TabForm.SelectedFormTab == null)
            {
                base.OnPaste(e);
                return;
            }

            FormTabPageBase frm = (FormTabPageBase)TabForm.SelectedFormTab;
            frm.PerformPaste(e);
        }

        /// <summary>
        /// OnFindオーバーライド
        /// </summary>
        protected override void OnFind(FindEventArgs e)
        {
            if (TabForm.SelectedFormTab == null)
            {
                base.OnFind(e);
                return;
            }

            FormTabPageBase frm = (FormTabPageBase)TabForm.SelectedFormTab;
            frm.PerformFind(e);
        }

        /// <summary>
        /// OnReplaceオーバーライド
        /// </summary>
        protected override void OnReplace(ReplaceEventArgs e)
        {
            if (TabForm.SelectedFormTab == null)
            {
                base.OnReplace(e);
                return;
            }

            FormTabPageBase frm = (FormTabPageBase)TabForm.SelectedFormTab;
            frm.PerformReplace(e);
        }

        /// <summary>
        /// OnDragEnter オーバーライド
        /// </summary>
        protected override void OnDragEnter(DragEventArgs e)
        {
            // The copy effect is granted only when every dropped path is an existing file; one
            // missing path or a folder leaves the drop refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string fileName in fileNames)
                {
                    if (!File.Exists(fileName))
                    {
                        return;
                    }
                }
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// OnDragDrop オーバーライド
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            // Dropped files open like dialog-selected ones, one query tab each.
            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
            OpenFiles(fileNames);
        }

        // ----- public メソッド -----

        /// <summary>
        /// OpenFiles
        /// </summary>
        public bool OpenFiles(string[] fileNames)
        {
            // The result is true only if every file opened; an empty array opens nothing and
            // returns true.
            bool result = true;
            foreach (string fileName in fileNames)
            {
                FormTabPageQuery frm = new FormTabPageQuery(this.ConnectionIndex);
                // A null encoding is passed for a plain open; ReOpenFile passes the encoding the
                // user chose instead.
                if (!frm.OpenDocument(fileName, null))
                {
                    // A page that failed to open is closed and disposed before it is ever added,
                    // and the remaining files are still tried.
                    result = false;
                    frm.Close();
                    frm.Dispose();
                    frm = null;
                    continue;
                }

                // The counter advances only for files that opened, so untitled query numbers skip
                // one per opened file.
                _formTabPageQueryShownCount++;
                
                TabForm.FormTabPages.Add(frm);
                // SetView runs after the page has been added to the tab control.
                frm.SetView();
                SetContextDummy(frm);
            }
            return result;
        }

        /// <summary>
        /// ReOpenFile
        /// </summary>
        public void ReOpenFile(string fileName, Encoding encoding)
        {
            // Only a query page can change encoding; other pages return without doing anything.
            if (!(((TabControl)TabForm).SelectedTab.Controls[0] is FormTabPageQuery))
            {
                return;
            }

            FormTabPageQuery frm = (FormTabPageQuery)((TabControl)TabForm).SelectedTab.Controls[0];
            // Choosing the encoding already in use does nothing, not even a reload.
            if (frm.QueryFileEncoding == encoding)
            {
                return;
            }

            // An unsaved page has no file to reread, so only the encoding used for a later save
            // changes.
            if (fileName == string.Empty)
            {
                frm.QueryFileEncoding = encoding;
            }
            else
            {
                // Rereading the file drops unsaved edits, so the user confirms first; Cancel keeps
                // both the text and the old encoding.
                if (frm.QueryTextEditor.Document.IsDirty)
                {
                    DialogResult ret = MessageBox.Show(Messages.Q000010, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (ret != DialogResult.OK)
                    {
                        return;
                    }
                }
                // If the reload fails, the page is closed and disposed and the menu is not
                // re-merged.
                if (!frm.OpenDocument(fileName, encoding))
                {
                    frm.Close();
                    frm.Dispose();
                    frm = null;
                    return;
                }
                frm.SetView();
            }
            // Re-merge so the encoding check marks show the page's new encoding.
            MergeMenu();
        }

        /// <summary>
        /// Dispose(bool disposing) オーバーライド
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container's components before the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: builds the dock panel skin and theme, the tab close menu items with
        /// their click handlers, the file dialog filter, and the form's Load, FormClosing,
        /// Activated and Deactivate handlers. Drag and drop is allowed on the form itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
            WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient2 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            this.cmsContextDummy = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlDock = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.tsmiContextTabClose = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiContextTabOtherClose = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiContextTabAllClose = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openFileDialogQuery = new System.Windows.Forms.OpenFileDialog();
            this.cmsContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsContextDummy
            // 
            this.cmsContextDummy.Name = "cmsContextDummy";
            this.cmsContextDummy.Size = new System.Drawing.Size(61, 4);
            // 
            // pnlDock
            // 
            this.pnlDock.ActiveAutoHideContent = null;
            this.pnlDock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDock.DockBackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pnlDock.DockBottomPortion = 150D;
            this.pnlDock.DockLeftPortion = 200D;
            this.pnlDock.DockRightPortion = 200D;
            this.pnlDock.DockTopPortion = 150D;
            this.pnlDock.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
            this.pnlDock.Location = new System.Drawing.Point(0, 0);
            this.pnlDock.Name = "pnlDock";
            this.pnlDock.RightToLeftLayout = true;
            this.pnlDock.Size = new System.Drawing.Size(816, 421);
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = System.Drawing.SystemColors.Control;
            tabGradient5.StartColor = System.Drawing.SystemColors.Control;
            tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient6.EndColor = System.Drawing.Color.LightGray;
            tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient6.StartColor = System.Drawing.Color.DarkGray;
            tabGradient6.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = System.Drawing.Color.Transparent;
            tabGradient7.StartColor = System.Drawing.Color.Transparent;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            this.pnlDock.Theme = new PlainDockTheme.PlainTheme(dockPanelSkin1);
            this.pnlDock.TabIndex = 3;
            // 
            // tsmiContextTabClose
            // 
            this.tsmiContextTabClose.Name = "tsmiContextTabClose";
            this.tsmiContextTabClose.Size = new System.Drawing.Size(230, 22);
            this.tsmiContextTabClose.Text = "閉じる(&C)";
            this.tsmiContextTabClose.Click += new System.EventHandler(this.tsmiContextTabClose_Click);
            // 
            // tsmiContextTabOtherClose
            // 
            this.tsmiContextTabOtherClose.Name = "tsmiContextTabOtherClose";
            this.tsmiContextTabOtherClose.Size = new System.Drawing.Size(230, 22);
            this.tsmiContextTabOtherClose.Text = "このウィンドウ以外すべて閉じる(&O)";
            this.tsmiContextTabOtherClose.Click += new System.EventHandler(this.tsmiContextTabOtherClose_Click);
            // 
            // tsmiContextTabAllClose
            // 
            this.tsmiContextTabAllClose.Name = "tsmiContextTabAllClose";
            this.tsmiContextTabAllClose.Size = new System.Drawing.Size(230, 22);
            this.tsmiContextTabAllClose.Text = "すべて閉じる(&A)";
            this.tsmiContextTabAllClose.Click += new System.EventHandler(this.tsmiContextTabAllClose_Click);
            // 
            // cmsContext
            // 
            this.cmsContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiContextTabClose,
            this.tsmiContextTabOtherClose,
            this.tsmiContextTabAllClose});
            this.cmsContext.Name = "cmsContextTab";
            this.cmsContext.Size = new System.Drawing.Size(231, 70);
            this.cmsContext.Opening += new System.ComponentModel.CancelEventHandler(this.cmsContextTab_Opening);
            // 
            // openFileDialogQuery
            // 
            this.openFileDialogQuery.Filter = "SQL ファイル (*.sql)|*.sql|テキストファイル (*.txt)|*.txt|すべてのファイル (*.*)|*.*";
            this.openFileDialogQuery.Multiselect = true;
            // 
            // FormDataBase
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(816, 421);
            this.Controls.Add(this.pnlDock);
            this.Name = "FormDataBase";
            this.Text = "";
            this.Load += new System.EventHandler(this.FormDataBase_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDataBase_FormClosing);
            this.Activated += new System.EventHandler(this.FormDataBase_Activated);
            this.Deactivate += new System.EventHandler(this.FormDataBase_Deactivate);
            this.cmsContext.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        // ----- パブリック・プロパティ -----

        /// <summary>
        /// DataGridViewList
        /// </summary>
        public DataGridView DataGridViewList
        {
            get
            {
                // Forwards to the list panel's grid; ShowDataBase attaches its double-click
                // handler.
                return _frmDataBaseList.DataGridViewList;
            }
        }

        /// <summary>
        /// TreeViewExplorer
        /// </summary>
        public TreeView TreeViewExplorer
        {
            get
            {
                // Forwards to the explorer panel's tree; the tree and the menu and buttons below
                // live on FormDataBaseExplorer.
                return _frmDataBaseExplorer.TreeViewExplorer;
            }
        }

        /// <summary>
        /// ContextMenuStripExplorer
        /// </summary>
        public ContextMenuStrip ContextMenuStripExplorer
        {
            get
            {
                return _frmDataBaseExplorer.ContextMenuStripExplorer;
            }
        }

        /// <summary>
        /// ToolStripMenuItemShow
        /// </summary>
        public ToolStripMenuItem ToolStripMenuItemShow
        {
            get
            {
                return _frmDataBaseExplorer.ToolStripMenuItemShow;
            }
        }

        /// <summary>
        /// ToolStripMenuItemShowCondition
        /// </summary>
        public ToolStripMenuItem ToolStripMenuItemShowCondition
        {
            get
            {
                return _frmDataBaseExplorer.ToolStripMenuItemShowCondition;
            }
        }

        /// <summary>
        /// ToolStripButtonDataBaseList
        /// </summary>
        public ToolStripButton ToolStripButtonDataBaseList
        {
            get
            {
                return _frmDataBaseExplorer.ToolStripButtonDataBaseList;
            }
        }

        /// <summary>
        /// ToolStripButtonRefresh
        /// </summary>
        public ToolStripButton ToolStripButtonRefresh
        {
            get
            {
                return _frmDataBaseExplorer.ToolStripButtonRefresh;
            }
        }

        /// <summary>
        /// TreeNodeEx データベース列挙
        /// </summary>
        public TreeNodeEx TreeNodeDataBase
        {
            get
            {
                // Null until SetTreeViewExplorer first runs.
                return _treeNodeDataBase;
            }
        }

        /// <summary>
        /// TreeNodeEx テーブル列挙
        /// </summary>
        public TreeNodeEx[] TreeNodeTables
        {
            get
            {
                // Returns a new array, so callers cannot change the internal list that
                // BeforeExpand indexes.
                return _treeNodeTablesList.ToArray();
            }
        }

        /// <summary>
        /// TreeNodeEx ビュー列挙
        /// </summary>
        public TreeNodeEx[] TreeNodeViews
        {
            get
            {
                return _treeNodeViewsList.ToArray();
            }
        }

        /// <summary>
        /// TabForm
        /// </summary>
        public TabFormControl TabForm
        {
            get
            {
                // The tab control lives on the tab panel form, not on this window.
                return _frmTabPanel.TabForm;
            }
        }

        /// <summary>
        /// DbProcessingFormプロパティ(オーバーライド)
        /// 処理中のフォームを返します
        /// </summary>
        public override Form DbProcessingForm
        {
            get
            {
                // Scans the main form's shared list in order; the first entry that is this window
                // or one of its pages is returned, otherwise null.
                Form activeForm = null;

                foreach (Form processingForm in AppBase.FormMain.DbProcessingFormList)
                {
                    if (processingForm == this)
                    {
                        // When this window itself is busy, the window is returned rather than a
                        // page.
                        activeForm = processingForm;
                        break;
                    }
                    foreach (FormTabPage childForm in TabForm.FormTabPages)
                    {
                        if (childForm == processingForm)
                        {
                            activeForm = childForm;
                            break;
                        }
                    }
                    if (activeForm != null)
                    {
                        break;
                    }
                }

                return activeForm;
            }
            set
            {
                // A non-null value is handled by the base; null removes this window and every one
                // of its pages from the shared list, so one call clears the whole window's busy
                // state.
                if (value != null)
                {
                    base.DbProcessingForm = value;
                }
                else
                {
                    if (AppBase.FormMain.DbProcessingFormList.Contains(this))
                    {
                        AppBase.FormMain.DbProcessingFormList.Remove(this);
                    }
                    foreach (FormTabPage childForm in TabForm.FormTabPages)
                    {
                        if (AppBase.FormMain.DbProcessingFormList.Contains(childForm))
                        {
                            AppBase.FormMain.DbProcessingFormList.Remove(childForm);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// スキーマ情報
        /// </summary>
        public DatabaseSchema DatabaseSchema
        {
            get
            {
                // Null until ShowDataBase runs with a provider factory or the Refresh button is
                // clicked.
                return _databaseSchema;
            }
        }

        // ----- パブリック・メソッド -----

        /// <summary>
        /// ShowDataBase
        /// </summary>
        public void ShowDataBase()
        {
            // The parameterless form always opens the start page when there is no provider
            // factory.
            ShowDataBase(true);
        }

        /// <summary>
        /// ShowDataBase
        /// </summary>
        public void ShowDataBase(bool isShowStartPage)
        {
            // With no provider factory there is no schema to browse: the list and refresh buttons
            // are disabled, and the tree and its handlers are never set up.
            if (ProviderFactory == null)
            {
                ToolStripButtonDataBaseList.Checked = false;
                ToolStripButtonDataBaseList.Enabled = false;
                ToolStripButtonRefresh.Enabled = false;

                if (isShowStartPage)
                {
                    ShowFormTabPageStartPage();
                }
                if (_frmDataBaseExplorer.Visible)
                {
                    _frmDataBaseExplorer.Show(pnlDock);
                }
            }
            else
            {
                ToolStripButtonDataBaseList.Checked = !_frmDataBaseList.IsHidden;
                ToolStripButtonDataBaseList.Enabled = true;
                ToolStripButtonRefresh.Enabled = true;

                // All explorer event handlers are attached here, so tree expansion, double-clicks
                // and the context menu work only after this branch has run.
                DataGridViewList.CellDoubleClick += new DataGridViewCellEventHandler(DataGridViewList_CellDoubleClick);

                ToolStripButtonDataBaseList.Click += new EventHandler(ToolStripButtonDataBaseList_Click);
                ToolStripButtonRefresh.Click += new EventHandler(ToolStripButtonRefresh_Click);

                ContextMenuStripExplorer.Opening += new CancelEventHandler(ContextMenuStripExplorer_Opening);
                ToolStripMenuItemShow.Click += new EventHandler(this.ToolStripMenuItemShow_Click);
                ToolStripMenuItemShowCondition.Click += new EventHandler(this.ToolStripMenuItemShowCondition_Click);

                TreeViewExplorer.BeforeExpand += new TreeViewCancelEventHandler(TreeViewExplorer_BeforeExpand);
                TreeViewExplorer.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.TreeViewExplorer_NodeMouseClick);
                TreeViewExplorer.AfterSelect += new TreeViewEventHandler(this.TreeViewExplorer_AfterSelect);
                TreeViewExplorer.MouseDoubleClick += new MouseEventHandler(this.TreeViewExplorer_MouseDoubleClick);

                // Images are added in the order of the *TreeNodeImageIndex constants, 0 to 7,
                // which select them by position.
                TreeViewExplorer.ImageList = new ImageList();
                TreeViewExplorer.ImageList.ColorDepth = ColorDepth.Depth24Bit;
                TreeViewExplorer.ImageList.Images.Add("データベース", Properties.Resources.DataBase);
                TreeViewExplorer.ImageList.Images.Add("ユーザー", Properties.Resources.User);
                TreeViewExplorer.ImageList.Images.Add("テーブル", Properties.Resources.Table);
                TreeViewExplorer.ImageList.Images.Add("ビュー", Properties.Resources.View);
                TreeViewExplorer.ImageList.Images.Add("列", Properties.Resources.Column);
                TreeViewExplorer.ImageList.Images.Add("列", Properties.Resources.Procedure);
                TreeViewExplorer.ImageList.Images.Add("列", Properties.Resources.Package);
                TreeViewExplorer.ImageList.Images.Add("列", Properties.Resources.PackageBody);

                // スキーマ情報
                _databaseSchema = new DatabaseSchema(this.ProviderFactory, this.Connection);

                SetTreeViewExplorer();

                if (_frmDataBaseExplorer.Visible)
                {
                    _frmDataBaseExplorer.Show(pnlDock);
                }
            }
        }

        /// <summary>
        /// ShowFormTabPageStartPage
        /// </summary>
        public void ShowFormTabPageStartPage()
        {
            // Keeps a single start page: an existing one is selected, otherwise one is created;
            // the search runs only when a tab is selected.
            bool isExist = false;
            if (TabForm.SelectedTab != null)
            {
                foreach (FormTabPage frm in TabForm.FormTabPages)
                {
                    if (frm is FormTabPageStartPage)
                    {
                        isExist = true;
                        TabForm.SelectedFormTab = (FormTabPageStartPage)frm;
                        break;
                    }
                }
            }
            if (!isExist)
            {
                FormTabPageStartPage frm = new FormTabPageStartPage(this.ConnectionIndex);
                TabForm.FormTabPages.Add(frm);
                SetContextDummy(frm);
            }
        }

        /// <summary>
        /// ShowFormTabPageBatchExecute
        /// </summary>
        public void ShowFormTabPageBatchExecute()
        {
            // Same single-instance rule as the start page, for the batch execution page.
            bool isExist = false;
            if (TabForm.SelectedTab != null)
            {
                foreach (FormTabPage frm in TabForm.FormTabPages)
                {
                    if (frm is FormTabPageBatchExecute)
                    {
                        isExist = true;
                        TabForm.SelectedFormTab = (FormTabPageBatchExecute)frm;
                        break;
                    }
                }
            }
            if (!isExist)
            {
                FormTabPageBatchExecute frm = new FormTabPageBatchExecute(this.ConnectionIndex);
                TabForm.FormTabPages.Add(frm);
                SetContextDummy(frm);
            }
        }

        /// <summary>
        /// SetToolBarDataBaseList
        /// </summary>
        public void SetToolBarDataBaseList()
        {
            // Keeps the toolbar button's check mark in step with the list panel's actual
            // visibility.
            ToolStripButtonDataBaseList.Checked = _frmDataBaseList.Visible;
        }

        /// <summary>
        /// ShowDataBaseExplorer
        /// </summary>
        public void ShowDataBaseExplorer()
        {
            _frmDataBaseExplorer.Show(pnlDock);
        }

        /// <summary>
        /// ShowDataBaseList
        /// </summary>
        public void ShowDataBaseList()
        {
            // Showing the panel then filling it keeps the list current with the tree selection.
            _frmDataBaseList.Show(pnlDock);
            _frmDataBaseList.ShowList();
        }

        /// <summary>
        /// CloseDataBaseList
        /// </summary>
        public void CloseDataBaseList()
        {
            _frmDataBaseList.Hide();
        }

        /// <summary>
        /// ShowDataBaseQueryHistory
        /// </summary>
        public void ShowDataBaseQueryHistory()
        {
            _frmDataBaseQueryHistory.Show(pnlDock);
        }

        /// <summary>
        /// RefreshDataBaseQueryHistory
        /// </summary>
        public void RefreshDataBaseQueryHistory()
        {
            _frmDataBaseQueryHistory.RefreshDataBaseQueryHistory();
        }

        /// <summary>
        /// Regist
        /// </summary>
        public bool Regist()
        {
            // Every query page is asked in tab order; the first refusal selects that page and
            // returns false, and later pages are not asked. With no selected tab, true is
            // returned.
            if (TabForm.SelectedTab != null)
            {
                foreach (FormTabPage frm in TabForm.FormTabPages)
                {
                    if (frm is FormTabPageQuery)
                    {
                        FormTabPageQuery frmQuery = (FormTabPageQuery)frm;
                        if (!frmQuery.Regist())
                        {
                            TabForm.SelectedFormTab = frmQuery;
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// GetObjectNames
        /// </summary>
        public void GetObjectNames(string userName, out string[] objectNames, out Image[] images)
        {
            List<string> objectNamesList = new List<string>();
            List<Image> imagesList = new List<Image>();

            // The outputs start as empty arrays, so the early return below still hands back valid,
            // empty results.
            objectNames = objectNamesList.ToArray();
            images = imagesList.ToArray();

            if (Connection == null)
            {
                return;
            }

            DataTable dataTableTables = this.DatabaseSchema.GetSchemaTables();
            DataTable dataTableViews = this.DatabaseSchema.GetSchemaViews();

            // Tables come first, then views; the two arrays stay parallel, one image per name, and
            // only objects matching the user's filter are included.
            if (dataTableTables != null)
            {
                string filter = this.DatabaseSchema.GetTableFilterExpression(userName);
                foreach (DataRow dataRow in dataTableTables.Select(filter))
                {
                    if (this.DatabaseSchema.TableObjectName != string.Empty)
                    {
                        string objectName = dataRow[this.DatabaseSchema.TableObjectName].ToString();
                        objectNamesList.Add(objectName);
                        imagesList.Add(Properties.Resources.Table);
                    }
                }
            }

            if (dataTableViews != null)
            {
                string filter = this.DatabaseSchema.GetViewFilterExpression(userName);
                foreach (DataRow dataRow in dataTableViews.Select(filter))
                {
                    if (this.DatabaseSchema.ViewObjectName != string.Empty)
                    {
                        string objectName = dataRow[this.DatabaseSchema.ViewObjectName].ToString();
                        objectNamesList.Add(objectName);
                        imagesList.Add(Properties.Resources.View);
                    }
                }
            }

            objectNames = objectNamesList.ToArray();
            images = imagesList.ToArray();
        }

        /// <summary>
        /// GetColumnNames
        /// </summary>
        public void GetColumnNames(string[] userNames, string[] objectNames, out string[] columnNames, out Image[] images)
        {
            List<string> columnNamesList = new List<string>();
            List<Image> imagesList = new List<Image>();

            // Same empty-output start as GetObjectNames; userNames and objectNames are read at the
            // same index, so userNames must be at least as long as objectNames.
            columnNames = columnNamesList.ToArray();
            images = imagesList.ToArray();

            if (Connection == null)
            {
                return;
            }

            DataTable dataTableTables = this.DatabaseSchema.GetSchemaTables();
            DataTable dataTableViews = this.DatabaseSchema.GetSchemaViews();

            for (int i = 0; i < objectNames.Length; i++)
            {
                bool isExist = false;

                if (dataTableTables != null)
                {
                    // Catalog, user and object name are taken from the matching row when the
                    // schema names those columns; otherwise the caller's values are used.
                    string filter = this.DatabaseSchema.GetTableFilterExpression(userNames[i], objectNames[i]);
                    foreach (DataRow dataRow in dataTableTables.Select(filter))
                    {
                        string catalog = string.Empty;
                        if (this.DatabaseSchema.TableCatalogObjectName != string.Empty)
                        {
                            catalog = dataRow[this.DatabaseSchema.TableCatalogObjectName].ToString();
                        }
                        string userName = userNames[i];
                        if (this.DatabaseSchema.TableUserObjectName != string.Empty)
                        {
                            userName = dataRow[this.DatabaseSchema.TableUserObjectName].ToString();
                        }
                        string objectName = objectNames[i];
                        if (this.DatabaseSchema.TableObjectName != string.Empty)
                        {
                            objectName = dataRow[this.DatabaseSchema.TableObjectName].ToString();
                        }

                        DataTable dataTable = this.DatabaseSchema.GetSchemaTableColumns(catalog, userName, objectName);
                        if (dataTable != null)
                        {
                            if (this.DatabaseSchema.TableColumnObjectName == string.Empty)
                            {
                                // Without a column-name field, this table row adds nothing and the
                                // next matching row is tried.
                                continue;
                            }
                            foreach (DataRow dr in dataTable.Rows)
                            {
                                if (!isExist)
                                {
                                    isExist = true;
                                }
                                columnNamesList.Add(dr[this.DatabaseSchema.TableColumnObjectName].ToString());
                                imagesList.Add(Properties.Resources.Column);
                            }
                        }
                    }
                }

                // Views are searched only when no table gave a column, so a name matching both a
                // table with columns and a view returns only the table's. Example: table "T1" with
                // three columns gives three entries and no view lookup.
                if (!isExist)
                {
                    if (dataTableViews != null)
                    {
                        string filter = this.DatabaseSchema.GetViewFilterExpression(userNames[i], objectNames[i]);
                        foreach (DataRow dataRow in dataTableViews.Select(filter))
                        {
                            string catalog = string.Empty;
                            if (this.DatabaseSchema.ViewCatalogObjectName != string.Empty)
                            {
                                catalog = dataRow[this.DatabaseSchema.ViewCatalogObjectName].ToString();
                            }
                            string userName = userNames[i];
                            if (this.DatabaseSchema.ViewUserObjectName != string.Empty)
                            {
                                userName = dataRow[this.DatabaseSchema.ViewUserObjectName].ToString();
                            }
                            string objectName = objectNames[i];
                            if (this.DatabaseSchema.ViewObjectName != string.Empty)
                            {
                                objectName = dataRow[this.DatabaseSchema.ViewObjectName].ToString();
                            }

                            DataTable dataTable = this.DatabaseSchema.GetSchemaViewColumns(catalog, userName, objectName);
                            if (dataTable != null)
                            {
                                if (this.DatabaseSchema.ViewColumnObjectName == string.Empty)
                                {
                                    continue;
                                }
                                foreach (DataRow dr in dataTable.Rows)
                                {
                                    columnNamesList.Add(dr[this.DatabaseSchema.ViewColumnObjectName].ToString());
                                    imagesList.Add(Properties.Resources.Column);
                                }
                            }
                        }
                    }
                }
            }

            columnNames = columnNamesList.ToArray();
            images = imagesList.ToArray();
        }

        /// <summary>
        /// ConvertUpperCase
        /// </summary>
        public void ConvertUpperCase()
        {
            // The case and width conversions below all act only on the selected query page, and
            // read-only pages are left unchanged.
            FormTabPage frm = TabForm.SelectedFormTab;
            if (frm is FormTabPageQuery)
            {
                FormTabPageQuery frmQuery = (FormTabPageQuery)frm;
                if (frmQuery.QueryTextEditor.IsReadOnly)
                {
                    return;
                }

                frmQuery.QueryTextEditor.ConvertUpperCase();
            }
        }

        /// <summary>
        /// ConvertLowerCase
        /// </summary>
        public void ConvertLowerCase()
        {
            FormTabPage frm = TabForm.SelectedFormTab;
            if (frm is FormTabPageQuery)
            {
                FormTabPageQuery frmQuery = (FormTabPageQuery)frm;
                if (frmQuery.QueryTextEditor.IsReadOnly)
                {
                    return;
                }

                frmQuery.QueryTextEditor.ConvertLowerCase();
            }
        }

        /// <summary>
        /// ConvertWide
        /// </summary>
        public void ConvertWide()
        {
            FormTabPage frm = TabForm.SelectedFormTab;
            if (frm is FormTabPageQuery)
            {
                FormTabPageQuery frmQuery = (FormTabPageQuery)frm;
                if (frmQuery.QueryTextEditor.IsReadOnly)
                {
                    return;
                }

                frmQuery.QueryTextEditor.ConvertWide();
            }
        }

        /// <summary>
        /// ConvertNarrow
        /// </summary>
        public void ConvertNarrow()
        {
            FormTabPage frm = TabForm.SelectedFormTab;
            if (frm is FormTabPageQuery)
            {
                FormTabPageQuery frmQuery = (FormTabPageQuery)frm;
                if (frmQuery.QueryTextEditor.IsReadOnly)
                {
                    return;
                }

                frmQuery.QueryTextEditor.ConvertNarrow();
            }
        }

        /// <summary>
        /// ConvertHiragana
        /// </summary>
        public void ConvertHiragana()
        {
            FormTabPage frm = TabForm.SelectedFormTab;
            if (frm is FormTabPageQuery)
            {
                FormTabPageQuery frmQuery = (FormTabPageQuery)frm;
                if (frmQuery.QueryTextEditor.IsReadOnly)
                {
                    return;
                }

                frmQuery.QueryTextEditor.ConvertHiragana();
            }
        }

        /// <summary>
        /// ConvertKatakana
        /// </summary>
        public void ConvertKatakana()
        {
            FormTabPage frm = TabForm.SelectedFormTab;
            if (frm is FormTabPageQuery)
            {
                FormTabPageQuery frmQuery = (FormTabPageQuery)frm;
                if (frmQuery.QueryTextEditor.IsReadOnly)
                {
                    return;
                }

                frmQuery.QueryTextEditor.ConvertKatakana();
            }
        }

        /// <summary>
        /// Print
        /// </summary>
        public void Print()
        {
            FormTabPage frm = TabForm.SelectedFormTab;

            // Printing applies only to query pages; other tabs ignore the request.
            if (frm is FormTabPageQuery)
            {
                FormTabPageQuery frmQuery = (FormTabPageQuery)frm;
                frmQuery.Print();
            }
        }

        /// <summary>
        /// EditCommited
        /// </summary>
        public void EditCommited()
        {
            // Every query page in this window is told about the commit, whichever tab is selected;
            // pages with no controls are skipped.
            foreach (TabPage tab in TabForm.TabPages)
            {
                if (tab.Controls.Count > 0)
                {
                    if (tab.Controls[0] is FormTabPageQuery)
                    {
                        FormTabPageQuery frm = (FormTabPageQuery)tab.Controls[0];
                        frm.EditCommited();
                    }
                }
            }
        }

        /// <summary>
        /// EditRollbacked
        /// </summary>
        public void EditRollbacked()
        {
            // Mirrors EditCommited for a rollback, notifying every query page in this window.
            foreach (TabPage tab in TabForm.TabPages)
            {
                if (tab.Controls.Count > 0)
                {
                    if (tab.Controls[0] is FormTabPageQuery)
                    {
                        FormTabPageQuery frm = (FormTabPageQuery)tab.Controls[0];
                        frm.EditRollbacked();
                    }
                }
            }
        }
    }
}
