/*
 * Drives the SQL browser's main window end to end against a temporary SQLite database.
 * BrowserFixture builds the database with plain ADO.NET and opens FormMain with a database window
 * on it. It gives the tests helpers: RunQuery opens a query tab and waits for its run, Execute
 * checks results through a separate connection, and Member reads designer fields by reflection so
 * that buttons and menu items can be clicked. xUnit creates one fixture for the class, so all
 * tests share the same window and database file; the tests that delete or paste rows make tables
 * of their own.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalraBex.SQLBrowser.Base;
using CalraBex.SQLBrowser.Common;
using CalraBex.SQLBrowser.TabPages;
using CalraBex.UIControls;
using Xunit;

namespace CalraBex.SQLBrowser.Tests
{
    /// <summary>The main window, connected to a small SQLite database, as the program opens it.</summary>
    public class BrowserFixture : IDisposable
    {
        /// <summary>
        /// The same invariant name is used to get the ADO.NET factory in Execute and to open the
        /// browser's connection.
        /// </summary>
        public const string Provider = "Mono.Data.Sqlite";
        /// <summary>
        /// The GUID gives each fixture its own database file in the temp folder; SQLite creates the
        /// file on the first Execute.
        /// </summary>
        public readonly string DatabaseFile = Path.Combine(Path.GetTempPath(), "sqlbrowser_" + Guid.NewGuid().ToString("N") + ".db");
        public readonly FormMain Main;
        public readonly FormDataBase DataBase;

        public BrowserFixture()
        {
            // The schema and rows exist before any window opens. The third item has a NULL price,
            // and the view gives the explorer a node in its view category.
            Execute("CREATE TABLE items (id INTEGER PRIMARY KEY, name TEXT, price REAL);"
                + "INSERT INTO items VALUES (1, 'りんご', 120.5); INSERT INTO items VALUES (2, 'みかん', 80); INSERT INTO items VALUES (3, 'ぶどう', NULL);"
                + "CREATE VIEW v_items AS SELECT name FROM items;");
            Main = new FormMain();
            Main.Show();
            // The window opened here becomes the active MDI child, which is what the cast on the
            // next line reads.
            Main.ShowFormDataBase(Provider, ConnectionString, "test", ParameterMaker.Auto);
            DataBase = (FormDataBase)Main.ActiveMdiChild;
        }

        public string ConnectionString
        {
            get { return "Data Source=" + DatabaseFile; }
        }

        public object Execute(string sql)
        {
            // Each call opens and disposes its own connection, so the checks see what the browser
            // has committed, not what its grid shows.
            using (DbConnection connection = DbProviderFactories.GetFactory(Provider).CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    // ExecuteScalar returns the first column of the first row. With no row it
                    // gives null, which tests use to show a row is gone, while a NULL value comes
                    // back as DBNull.Value.
                    return command.ExecuteScalar();
                }
            }
        }

        /// <summary>Opens a new query tab with the SQL and runs it as the 実行 button does.</summary>
        public FormTabPageQuery RunQuery(string sql, Action<FormTabPageQuery> prepare = null)
        {
            // The new tab is taken to be the last query tab in the collection.
            DataBase.PerformNewFile(null);
            FormTabPageQuery tab = DataBase.TabForm.FormTabPages.OfType<FormTabPageQuery>().Last();
            tab.QueryTextEditor.Document.Text = sql;
            if (prepare != null)
            {
                prepare(tab);
            }
            // Results are read only after Wait, which treats the run as finished once
            // DbProcessingForm is null.
            tab.QueryExecute();
            return Wait(tab);
        }

        /// <summary>Waits until the tab's run has ended.</summary>
        public static FormTabPageQuery Wait(FormTabPageQuery tab)
        {
            // Polls for up to 30 seconds, pumping messages with DoEvents so the window can finish
            // the run. If time runs out, Assert.Null fails the test instead of letting it read a
            // half-filled grid.
            DateTime limit = DateTime.Now.AddSeconds(30);
            while (tab.DbProcessingForm != null && DateTime.Now < limit)
            {
                Application.DoEvents();
            }
            Assert.Null(tab.DbProcessingForm);
            return tab;
        }

        /// <summary>The explorer's node of a table or view, with its category expanded.</summary>
        public TreeNode ExplorerNode(string category, string name)
        {
            TreeView tree = DataBase.TreeViewExplorer;
            // Looks through the nodes Find returns for an empty key at any depth, then the
            // top-level nodes, and takes the first whose text is the category. It is expanded
            // before its children are searched for exactly one node with the name.
            TreeNode node = tree.Nodes.Find(string.Empty, true).Concat(tree.Nodes.Cast<TreeNode>()).First(n => n.Text == category);
            node.Expand();
            return node.Nodes.Cast<TreeNode>().Single(n => n.Text == name);
        }

        /// <summary>A private member of a form, as its designer wired it.</summary>
        public static T Member<T>(object form, string name)
        {
            // GetField returns null when the name is not a private instance field declared on that
            // type, so a wrong name ends in a NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public void Dispose()
        {
            Main.Dispose();
            File.Delete(DatabaseFile);
        }
    }

    /// <summary>
    /// The collection keeps these tests serial. IClassFixture gives all of them one BrowserFixture,
    /// created before the first test and disposed after the last.
    /// </summary>
    [Collection("Browser")]
    public class SQLBrowserTests : IClassFixture<BrowserFixture>
    {
        private readonly BrowserFixture _browser;

        public SQLBrowserTests(BrowserFixture browser)
        {
            _browser = browser;
        }

        [Fact]
        public void ConnectionSettingsRoundTripWithEncryptedString()
        {
            // Replaces all saved connections with one row whose parameter style is stored as the
            // enum's name.
            DataSetConnection.ConnectionDataTable connections = _browser.Main.DataSetConnection.Connection;
            connections.Clear();
            connections.AddConnectionRow("test", BrowserFixture.Provider, _browser.ConnectionString, ParameterMaker.ColonAndColumnName.ToString());
            _browser.Main.SaveConnectionConfigFile();

            // The file name is appended directly, so the config path is expected to end with a
            // separator.
            string file = File.ReadAllText(AppBase.GetUserConfigPath() + "user.connection.config");
            Assert.Contains("<ConnectionName>test</ConnectionName>", file);
            // The connection name is written as plain XML, but the database path must not appear,
            // so the connection string is not stored as plain text.
            Assert.DoesNotContain(_browser.DatabaseFile, file);

            connections.Clear();
            // Loading after Clear must rebuild exactly one row with the original connection
            // string, provider and parameter style.
            _browser.Main.LoadConnectionConfigFile();
            DataSetConnection.ConnectionRow row = Assert.Single(connections);
            Assert.Equal(_browser.ConnectionString, row.ConnectionString);
            Assert.Equal(BrowserFixture.Provider, row.ProviderName);
            Assert.Equal(ParameterMaker.ColonAndColumnName, (ParameterMaker)Enum.Parse(typeof(ParameterMaker), row.ParameterMaker));
        }

        [Fact]
        public void QueryFillsTheGridThroughGridCellManager()
        {
            FormTabPageQuery tab = _browser.RunQuery("SELECT id, name, price FROM items ORDER BY id");

            // Three rows in id order; GetValue takes the row and then the column, both counted
            // from zero.
            Assert.Equal(3, tab.GridCellManager.RowCount);
            Assert.Equal(new[] { "id", "name", "price" }, tab.GridCellManager.ColumnNames);
            object value;
            byte state;
            tab.GridCellManager.GetValue(1, 1, out value, out state);
            Assert.Equal("みかん", value);
            Assert.Equal(GridCellManager.ItemStateNormal, state);
            // Row 2, column 2 is the price of the third item, which is NULL, so the state is
            // ItemStateNull rather than a value.
            tab.GridCellManager.GetValue(2, 2, out value, out state);
            Assert.Equal(GridCellManager.ItemStateNull, state);
        }

        [Fact]
        public void EditedCellIsWrittenBackByRegist()
        {
            FormTabPageQuery tab = _browser.RunQuery("SELECT id, name FROM items WHERE id = 2");

            // Column 1 of the single row is name. Regist returns true once the change is written,
            // and the separate connection then reads it back.
            tab.GridCellManager.SetValue(1, 0, "バナナ");
            Assert.True(tab.Regist());

            Assert.Equal("バナナ", _browser.Execute("SELECT name FROM items WHERE id = 2"));
        }

        [Fact]
        public void ClosingEveryTabTakesTheLastTabsMenuOutOfTheMainMenu()
        {
            // A second database window is used so that closing its tabs leaves the fixture's own
            // window as it was; the finally block closes it even when an assertion fails.
            _browser.Main.ShowFormDataBase(BrowserFixture.Provider, _browser.ConnectionString, "closing", ParameterMaker.Auto);
            FormDataBase dataBase = (FormDataBase)_browser.Main.ActiveMdiChild;
            try
            {
                dataBase.PerformNewFile(null);
                // The new tab's query menu, read from its designer field, is in the main menu
                // while the tab exists.
                ToolStripMenuItem query = BrowserFixture.Member<ToolStripMenuItem>(dataBase.TabForm.FormTabPages.OfType<FormTabPageQuery>().Last(), "tsmiMenuQuery");
                Assert.Contains(query, _browser.Main.MainMenuStripCustom.Items.Cast<ToolStripItem>());

                BrowserFixture.Member<ToolStripMenuItem>(dataBase, "tsmiContextTabAllClose").PerformClick();

                Assert.Empty(dataBase.TabForm.FormTabPages);
                Assert.DoesNotContain(query, _browser.Main.MainMenuStripCustom.Items.Cast<ToolStripItem>());
                // Closing all tabs through the context menu removes them, takes that menu out of
                // the main menu and disables the encoding item.
                Assert.False(_browser.Main.ToolStripMenuItemEncoding.Enabled);
            }
            finally
            {
                dataBase.Close();
            }
        }

        [Fact]
        public void ClosingTheSelectedFirstTabShowsTheNextTabWithItsMenu()
        {
            _browser.Main.ShowFormDataBase(BrowserFixture.Provider, _browser.ConnectionString, "first", ParameterMaker.Auto);
            FormDataBase dataBase = (FormDataBase)_browser.Main.ActiveMdiChild;
            try
            {
                // Tabs are cleared first so the window holds exactly the two new ones; the second
                // is remembered before the first is selected and closed.
                BrowserFixture.Member<ToolStripMenuItem>(dataBase, "tsmiContextTabAllClose").PerformClick();
                dataBase.PerformNewFile(null);
                dataBase.PerformNewFile(null);
                FormTabPageQuery next = dataBase.TabForm.FormTabPages.OfType<FormTabPageQuery>().Last();
                dataBase.TabForm.SelectedIndex = 0;

                BrowserFixture.Member<ToolStripMenuItem>(dataBase, "tsmiContextTabClose").PerformClick();

                // After the selected first tab closes, the remaining tab is selected and visible,
                // and its query menu is in the main menu.
                Assert.Same(next, dataBase.TabForm.SelectedFormTab);
                Assert.True(next.Visible);
                Assert.Contains(BrowserFixture.Member<ToolStripMenuItem>(next, "tsmiMenuQuery"), _browser.Main.MainMenuStripCustom.Items.Cast<ToolStripItem>());
            }
            finally
            {
                dataBase.Close();
            }
        }

        [Fact]
        public void SplitSqlSplitsOnSemicolonsOutsideStringsAndCollectsMarkers()
        {
            string[] names;
            // The semicolon inside 'a;b' does not split, the trailing semicolon leaves no empty
            // statement and the CRLF between statements is trimmed. Names are collected without
            // the marker, in the order they appear.
            string[] statements = AppBase.SplitSql("SELECT * FROM items WHERE id = :id;\r\nUPDATE items SET name = 'a;b' WHERE price > :price;", ":", out names);

            Assert.Equal(new[] { "SELECT * FROM items WHERE id = :id", "UPDATE items SET name = 'a;b' WHERE price > :price" }, statements);
            Assert.Equal(new[] { "id", "price" }, names);

            // '@' は名前の一部として読まれるので、記号の後ろが名前になる
            AppBase.SplitSql("SELECT * FROM items WHERE id = @id AND name <> '@x' AND price > @price", "@", out names);
            // A marker inside quotes, as in '@x', is not collected.
            Assert.Equal(new[] { "id", "price" }, names);
        }

        [Fact]
        public void ParameterPaneListsEachMarkerOnceAndRunsWithItsValue()
        {
            // The lambda runs after the SQL is set and before QueryExecute, so the parameter pane
            // works on this text.
            FormTabPageQuery tab = _browser.RunQuery("SELECT name FROM items WHERE id = @id OR id = @id", t =>
            {
                BrowserFixture.Member<ToolStripButton>(t, "tsbToolBarParameter").PerformClick();
                // Refresh pressed twice still leaves one row, @id written twice is listed once,
                // and the name keeps its marker.
                BrowserFixture.Member<ToolStripButton>(t, "tsbToolBarParameterRefresh").PerformClick();
                BrowserFixture.Member<ToolStripButton>(t, "tsbToolBarParameterRefresh").PerformClick();
                DataSetParameters.ParametersRow row = Assert.Single(BrowserFixture.Member<DataSetParameters>(t, "dataSetParameters").Parameters);
                Assert.Equal("@id", row.Name);
                DataGridView parameters = BrowserFixture.Member<DataGridView>(t, "dgvParameters");
                Assert.Equal(1, parameters.RowCount);
                // Column 1 of the pane's grid shows the name. The value set on the data row is
                // what the run binds, so id = 2 returns one row.
                Assert.Equal("@id", parameters[1, 0].Value);
                row.Value = "2";
            });

            Assert.Equal(1, tab.GridCellManager.RowCount);
            object value;
            byte state;
            tab.GridCellManager.GetValue(0, 0, out value, out state);
            Assert.Equal("みかん", value);
        }

        [Fact]
        public void ParameterPaneAddButtonGivesARowTheRunUsesAndRemoveButtonDeletesIt()
        {
            // Declared outside the lambda so the same grid can be used after the run.
            DataGridView parameters = null;
            FormTabPageQuery tab = _browser.RunQuery("SELECT name FROM items WHERE id = @id", t =>
            {
                BrowserFixture.Member<ToolStripButton>(t, "tsbToolBarParameter").PerformClick();
                parameters = BrowserFixture.Member<DataGridView>(t, "dgvParameters");
                // Add gives one empty row, where column 1 takes the name and column 3 the value.
                // EndEdit commits the typed cells to the data before the run reads them.
                BrowserFixture.Member<ToolStripButton>(t, "tsbToolBarParameterAdd").PerformClick();
                Assert.Equal(1, parameters.RowCount);
                parameters[1, 0].Value = "@id";
                parameters[3, 0].Value = "3";
                parameters.EndEdit();
            });

            object value;
            byte state;
            tab.GridCellManager.GetValue(0, 0, out value, out state);
            // id 3 is the item with the NULL price, so getting its name shows that the added row
            // was bound.
            Assert.Equal("ぶどう", value);

            // With the current cell on that row, Remove deletes its row from the parameter data
            // set.
            parameters.CurrentCell = parameters[1, 0];
            BrowserFixture.Member<ToolStripButton>(tab, "tsbToolBarParameterRemove").PerformClick();
            Assert.Empty(BrowserFixture.Member<DataSetParameters>(tab, "dataSetParameters").Parameters);
        }

        [Fact]
        public void RemovingASelectedResultRowDeletesItFromTheTable()
        {
            // A table of its own keeps these deletes away from items, which other tests read.
            _browser.Execute("CREATE TABLE removal (id INTEGER PRIMARY KEY, name TEXT); INSERT INTO removal VALUES (1, 'a'); INSERT INTO removal VALUES (2, 'b'); INSERT INTO removal VALUES (3, 'c');");
            FormTabPageQuery tab = _browser.RunQuery("SELECT id, name FROM removal ORDER BY id");
            QueryDataGridView grid = BrowserFixture.Member<QueryDataGridView>(tab, "dgvList");
            // Row index 1 holds id 2; it is made both current and selected before the remove
            // button is pressed.
            grid.CurrentCell = grid[1, 1];
            grid.Rows[1].Selected = true;

            BrowserFixture.Member<ToolStripButton>(tab, "tsbToolBarRecordRemove").PerformClick();

            // The delete is written at once: two rows remain, id 2 is gone, and the grid's second
            // row now shows c.
            Assert.Equal(2L, _browser.Execute("SELECT COUNT(*) FROM removal"));
            Assert.Null(_browser.Execute("SELECT name FROM removal WHERE id = 2"));
            Assert.Equal(2, grid.RowCount);
            Assert.Equal("c", grid[1, 1].Value);

            // 書き込む前の新しい行を削除すると、何も書き込まれず、その値は次の新しい行に残らない
            tab.GridCellManager.SetValue(1, 2, "d");
            // Index 2 is the slot just past the two remaining rows, where d was set. Regist is
            // then called directly with the tab's factory, connection and transaction and the
            // table name.
            tab.GridCellManager.RemoveRow(2, false);
            string resultText;
            tab.GridCellManager.Regist(tab.ProviderFactory, tab.Connection, tab.Transaction, "removal", ParameterMaker.Auto, out resultText);
            object value;
            byte state;
            tab.GridCellManager.GetValue(1, 2, out value, out state);
            // The row count, read through a separate connection, confirms that nothing was
            // inserted.
            Assert.Null(value);
            Assert.Equal(2L, _browser.Execute("SELECT COUNT(*) FROM removal"));
        }

        [Fact]
        public void CopiedNullCellPastesAsNullAndTouchesNoOtherRow()
        {
            _browser.Execute("CREATE TABLE clip (id INTEGER PRIMARY KEY, note TEXT); INSERT INTO clip VALUES (1, NULL); INSERT INTO clip VALUES (2, 'x'); INSERT INTO clip VALUES (3, 'y');");
            FormTabPageQuery tab = _browser.RunQuery("SELECT id, note FROM clip ORDER BY id");
            QueryDataGridView grid = BrowserFixture.Member<QueryDataGridView>(tab, "dgvList");
            // ProcessCmdKey is protected, so it is called by reflection with a blank Message to
            // act as the Ctrl+C and Ctrl+V shortcuts without a keyboard.
            MethodInfo processCmdKey = typeof(QueryDataGridView).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);

            // Copies the NULL note of id 1 and pastes it onto id 2.
            grid.CurrentCell = grid[1, 0];
            processCmdKey.Invoke(grid, new object[] { new Message(), Keys.Control | Keys.C });
            grid.CurrentCell = grid[1, 1];
            processCmdKey.Invoke(grid, new object[] { new Message(), Keys.Control | Keys.V });
            Assert.True(tab.Regist());

            // The pasted NULL reaches the database as DBNull, and id 3 keeps y, so the paste
            // touched one cell only.
            Assert.Equal(DBNull.Value, _browser.Execute("SELECT note FROM clip WHERE id = 2"));
            Assert.Equal("y", _browser.Execute("SELECT note FROM clip WHERE id = 3"));
        }

        [Fact]
        public void ReplaceAllReplacesEachMatchOnceWhenTheReplacementHoldsTheSearchText()
        {
            _browser.DataBase.PerformNewFile(null);
            FormTabPageQuery tab = _browser.DataBase.TabForm.FormTabPages.OfType<FormTabPageQuery>().Last();
            // The uppercase ID must match as well, and id2 must not be matched again inside its
            // own replacement.
            tab.QueryTextEditor.Document.Text = "select id from t where ID = 1";

            tab.PerformReplace(new ReplaceEventArgs(true, true, "id", "id2", false));

            // Both matches become lowercase id2, including the one written as ID.
            Assert.Equal("select id2 from t where id2 = 1", tab.QueryTextEditor.Document.Text);
        }

        [Fact]
        public void FormatLaysOutAShortSelectInTheQueryTab()
        {
            // キーワード ファイルはテストの実行ファイルの隣にないので、色分けするキーワードをここで足す
            _browser.Main.SqlKeywords.AddRange(new[] { "SELECT", "FROM" }.Except(_browser.Main.SqlKeywords).ToList());
            _browser.DataBase.PerformNewFile(null);
            FormTabPageQuery tab = _browser.DataBase.TabForm.FormTabPages.OfType<FormTabPageQuery>().Last();
            tab.QueryTextEditor.Document.Text = "SELECT * FROM emp";

            // The format menu item puts each token on a line of its own; lines are trimmed so that
            // indentation is not compared.
            BrowserFixture.Member<ToolStripMenuItem>(tab, "tsmiMenuQueryFormat").PerformClick();

            Assert.Equal(new[] { "SELECT", "*", "FROM", "emp" }, tab.QueryTextEditor.Document.Text.Split(new[] { "\r\n" }, StringSplitOptions.None).Select(line => line.Trim()));
        }

        [Fact]
        public void RightPressOnAnExplorerNodeBuildsTheMenuForThatNode()
        {
            // The table node is selected first, so the right press has to move the selection to
            // the view.
            TreeView tree = _browser.DataBase.TreeViewExplorer;
            TreeNode table = _browser.ExplorerNode("テーブル", "items");
            TreeNode view = _browser.ExplorerNode("ビュー", "v_items");
            tree.SelectedNode = table;
            // DoEvents lets the selection be processed before the mouse event.
            Application.DoEvents();

            Rectangle bounds = view.Bounds;
            // OnMouseDown and OnOpening are protected, so both are invoked by reflection. The
            // first gets a right press two pixels inside the view node's bounds, and the second
            // gets the opening event the context menu would receive.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Right, 1, bounds.X + 2, bounds.Y + 2, 0) });
            CancelEventArgs opening = new CancelEventArgs();
            typeof(ToolStripDropDown).GetMethod("OnOpening", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(_browser.DataBase.ContextMenuStripExplorer, new object[] { opening });

            // The press selects the view, the opening is not cancelled, and the show item is
            // worded for a view.
            Assert.Same(view, tree.SelectedNode);
            Assert.False(opening.Cancel);
            Assert.Equal("ビューの結果を表示（全件）(&S)", _browser.DataBase.ToolStripMenuItemShow.Text);
        }

        [Fact]
        public void AutoQueryRunUsesTheConditionCellBeingEdited()
        {
            // Selecting the table and choosing the condition item opens a query tab whose
            // condition grid lists the table's columns, id first.
            _browser.DataBase.TreeViewExplorer.SelectedNode = _browser.ExplorerNode("テーブル", "items");
            _browser.DataBase.ToolStripMenuItemShowCondition.PerformClick();
            FormTabPageQuery tab = _browser.DataBase.TabForm.FormTabPages.OfType<FormTabPageQuery>().Last();
            DataGridView conditions = BrowserFixture.Member<DataGridView>(tab, "dgvAutoQuery");
            Assert.Equal("id", conditions[0, 0].Value);

            // Column 2 of the id row stays in edit mode, so QueryExecute has to take the text from
            // the editing control to produce (id = 2) and one row.
            conditions.CurrentCell = conditions[2, 0];
            conditions.BeginEdit(true);
            conditions.EditingControl.Text = "2";
            tab.QueryExecute();
            BrowserFixture.Wait(tab);

            Assert.Contains("(id = 2)", tab.QueryTextEditor.Document.Text);
            Assert.Equal(1, tab.GridCellManager.RowCount);
        }

        [Fact]
        public void QueryHistoryPaneListsWhatWasRun()
        {
            // The history is read by a new FormDataBaseQueryHistory, so the run must be stored
            // where that form loads it. The first list item is the query just run, and its second
            // column holds the SQL.
            _browser.RunQuery("SELECT COUNT(*) FROM items WHERE price > 100");

            using (FormDataBaseQueryHistory history = new FormDataBaseQueryHistory())
            {
                history.RefreshDataBaseQueryHistory();
                ListView list = history.Controls.OfType<ListView>().Single();
                Assert.Equal("SELECT COUNT(*) FROM items WHERE price > 100", list.Items[0].SubItems[1].Text);
            }
        }
    }
}
