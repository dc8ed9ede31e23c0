/*
 * Fills a dockable grid with a listing for whichever node is selected in the explorer tree of the
 * active database MDI child. The private properties each look up the main form's active MDI child
 * and read its tree, nodes or schema, returning null when that child is missing or is not a
 * FormDataBase. The public ShowList reads the selected node's id and fetches the matching schema
 * table. It then builds an empty DataTable whose first column is the object-name column, followed
 * by the schema's other columns, and hands both tables to the private ShowList overload. That
 * overload binds the grid, renames and sizes the headers, then copies the filtered schema rows
 * into the bound table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalraBex.SQLBrowser.Common;
using CalraBex.SQLBrowser.Base;
using CalraBex.SQLBrowser.Properties;
namespace CalraBex.SQLBrowser
{
    public partial class FormDataBaseList : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Node whose listing is currently shown, compared by reference in ShowList to skip
        /// rebuilding; null after the grid was cleared with no database window active.
        /// </summary>
        private TreeNodeEx _selectedNode = null;
        public FormDataBaseList()
        {
            InitializeComponent();            
        }
        /// <summary>
        /// オブジェクト リスト
        /// </summary>
        public DataGridView DataGridViewList
        {
            get
            {
                // Returned as the base DataGridView type, so callers reach only the standard grid
                // members.
                return this.dgvList;
            }
        }

        #region 内部用、操作と情報用
        /// <summary>
        /// Explorer（DataBaseフォームより取得）
        /// </summary>
        private TreeView TreeViewExplorer
        {
            get
            {
                // Each accessor re-reads the active MDI child on every call, so its result follows
                // whichever window is active right now.
                if (AppBase.FormMain.ActiveMdiChild == null) return null;
                if (!(AppBase.FormMain.ActiveMdiChild is FormDataBase)) return null;

                FormDataBase f = (FormDataBase)AppBase.FormMain.ActiveMdiChild;
                return f.TreeViewExplorer;
            }
        }
        /// <summary>
        /// Explorer ノード「データベース」（DataBaseフォームより取得）
        /// </summary>
        private TreeNodeEx TreeNodeDataBase
        {
            get
            {
                if (AppBase.FormMain.ActiveMdiChild == null) return null;
                if (!(AppBase.FormMain.ActiveMdiChild is FormDataBase)) return null;

                FormDataBase f = (FormDataBase)AppBase.FormMain.ActiveMdiChild;
                return f.TreeNodeDataBase;
            }
        }
        /// <summary>
        /// Explorer ノード「テーブル」（DataBaseフォームより取得）
        /// </summary>
        private TreeNodeEx[] TreeNodeTables
        {
            get
            {
                if (AppBase.FormMain.ActiveMdiChild == null) return null;
                if (!(AppBase.FormMain.ActiveMdiChild is FormDataBase)) return null;

                FormDataBase f = (FormDataBase)AppBase.FormMain.ActiveMdiChild;
                return f.TreeNodeTables;
            }
        }

        /// <summary>
        /// Explorer ノード「ビュー」（DataBaseフォームより取得）
        /// </summary>
        private TreeNodeEx[] TreeNodeViews
        {
            get
            {
                if (AppBase.FormMain.ActiveMdiChild == null) return null;
                if (!(AppBase.FormMain.ActiveMdiChild is FormDataBase)) return null;

                FormDataBase f = (FormDataBase)AppBase.FormMain.ActiveMdiChild;
                return f.TreeNodeViews;
            }
        }
        /// <summary>
        /// データベース定義（DataBaseフォームより取得）
        /// </summary>
        private DatabaseSchema DatabaseSchema
        {
            get
            {
                // ShowList uses this without its own null test; it relies on TreeViewExplorer
                // having been non-null just before, since both pass the same active-child checks.
                if (AppBase.FormMain.ActiveMdiChild == null) return null;
                if (!(AppBase.FormMain.ActiveMdiChild is FormDataBase)) return null;

                FormDataBase f = (FormDataBase)AppBase.FormMain.ActiveMdiChild;
                return f.DatabaseSchema;
            }
        }
        #endregion
        #region リスト表示
        /// <summary>
        /// オブジェクト リスト表示
        /// </summary>
        public void ShowList()
        {
            // Re-selecting the node already listed is a no-op, so filters and column widths the
            // user set stay in place. When no database window is active the grid is always cleared
            // instead, and the listed node is forgotten.
            if (TreeViewExplorer != null && _selectedNode == TreeViewExplorer.SelectedNode) return;
            // The filter and the binding are dropped before Rows.Clear, because a data-bound
            // DataGridView does not allow its rows collection to be cleared.
            this.dgvList.RemoveFilter();
            this.dgvList.DataSource = null;
            this.dgvList.Rows.Clear();
            this.dgvList.Columns.Clear();
            this.dgvList.Visible = false;
            // Reset before the null check, so that once a database window becomes active again the
            // next call rebuilds instead of matching a stale node.
            _selectedNode = null;
            if (TreeViewExplorer == null) return;
            // The cast expects every explorer node to be a TreeNodeEx, and the id test below
            // expects a node to be selected.
            _selectedNode = (TreeNodeEx)TreeViewExplorer.SelectedNode;
            // Ids not matched by any branch leave the grid cleared and hidden. In the group-level
            // branches, a filter expression built from the owner limits the schema rows.
            if (_selectedNode.DataBaseExplorerId == "TR")
            {
                DataTable schema = DatabaseSchema.GetSchemaTables();
                if (schema != null)
                {
                    // The owner is the text of the parent node, one level above this group node.
                    string owner = _selectedNode.Parent.Text;
                    string filterExpression = DatabaseSchema.GetTableFilterExpression(owner);
                    // The name column goes first, so it lands right after the image column; the
                    // loop then appends the other schema columns in schema order. For example,
                    // schema columns OWNER, NAME, TYPE with NAME as the object name give NAME,
                    // OWNER, TYPE.
                    DataTable dtDataSource = new DataTable();
                    dtDataSource.Columns.Add(DatabaseSchema.TableObjectName);
                    foreach (DataColumn column in schema.Columns)
                    {
                        if (column.ColumnName != DatabaseSchema.TableObjectName)
                            dtDataSource.Columns.Add(column.ColumnName);
                    }
                    // Only the shaped, empty table is passed; the overload adds rows after binding
                    // the grid.
                    this.ShowList(dtDataSource, schema, Resources.Table, DatabaseSchema.TableObjectName, filterExpression);
                }
            }
            else if (_selectedNode.DataBaseExplorerId == "VR")
            {
                // Same shaping as the table branch, using the view schema, view filter and view
                // name column.
                DataTable schema = DatabaseSchema.GetSchemaViews();
                if (schema != null)
                {
                    string owner = _selectedNode.Parent.Text;
                    string filterExpression = DatabaseSchema.GetViewFilterExpression(owner);
                    DataTable dtDataSource = new DataTable();
                    dtDataSource.Columns.Add(DatabaseSchema.ViewObjectName);
                    foreach (DataColumn column in schema.Columns)
                    {
                        if (column.ColumnName != DatabaseSchema.ViewObjectName)
                            dtDataSource.Columns.Add(column.ColumnName);
                    }
                    this.ShowList(dtDataSource, schema, Resources.View, DatabaseSchema.ViewObjectName, filterExpression);
                }
            }
            else if (_selectedNode.DataBaseExplorerId == "SR")
            {
                DataTable schema = DatabaseSchema.GetSchemaProcedures();
                if (schema != null)
                {
                    string owner = _selectedNode.Parent.Text;
                    string filterExpression = DatabaseSchema.GetProcedureFilterExpression(owner);
                    DataTable dtDataSource = new DataTable();
                    dtDataSource.Columns.Add(DatabaseSchema.ProcedureObjectName);
                    foreach (DataColumn column in schema.Columns)
                    {
                        if (column.ColumnName != DatabaseSchema.ProcedureObjectName)
                            dtDataSource.Columns.Add(column.ColumnName);
                    }
                    this.ShowList(dtDataSource, schema, Resources.Procedure, DatabaseSchema.ProcedureObjectName, filterExpression);
                }
            }
            else if (_selectedNode.DataBaseExplorerId == "PR")
            {
                DataTable schema = DatabaseSchema.GetSchemaPackages();
                if (schema != null)
                {
                    string owner = _selectedNode.Parent.Text;
                    string filterExpression = DatabaseSchema.GetPackageFilterExpression(owner);
                    DataTable dtDataSource = new DataTable();
                    dtDataSource.Columns.Add(DatabaseSchema.PackageObjectName);
                    foreach (DataColumn column in schema.Columns)
                    {
                        if (column.ColumnName != DatabaseSchema.PackageObjectName)
                            dtDataSource.Columns.Add(column.ColumnName);
                    }
                    this.ShowList(dtDataSource, schema, Resources.Package, DatabaseSchema.PackageObjectName, filterExpression);
                }
            }
            else if (_selectedNode.DataBaseExplorerId == "BR")
            {
                DataTable schema = DatabaseSchema.GetSchemaPackageBodies();
                if (schema != null)
                {
                    string owner = _selectedNode.Parent.Text;
                    string filterExpression = DatabaseSchema.GetPackageBodyFilterExpression(owner);
                    DataTable dtDataSource = new DataTable();
                    dtDataSource.Columns.Add(DatabaseSchema.PackageBodyObjectName);
                    foreach (DataColumn column in schema.Columns)
                    {
                        if (column.ColumnName != DatabaseSchema.PackageBodyObjectName)
                            dtDataSource.Columns.Add(column.ColumnName);
                    }
                    this.ShowList(dtDataSource, schema, Resources.PackageBody, DatabaseSchema.PackageBodyObjectName, filterExpression);
                }
            }
            else if (_selectedNode.DataBaseExplorerId == "TT")
            {
                // Member-level nodes sit one level deeper, so the owner is the grandparent's text
                // and the node's own text names the object. The extend value is passed to the
                // schema call unchanged.
                string owner = _selectedNode.Parent.Parent.Text;
                string dataBaseExplorerExtendValue = _selectedNode.DataBaseExplorerExtendValue;
                string tableName = _selectedNode.Text;

                // The query is already scoped to this one object, so String.Empty is passed below
                // as the filter and every returned row is listed.
                DataTable schema = DatabaseSchema.GetSchemaTableColumns(dataBaseExplorerExtendValue, owner, tableName);
                if (schema != null)
                {
                    DataTable dtDataSource = new DataTable();
                    dtDataSource.Columns.Add(DatabaseSchema.TableColumnObjectName);
                    foreach (DataColumn column in schema.Columns)
                    {
                        if (column.ColumnName != DatabaseSchema.TableColumnObjectName)
                            dtDataSource.Columns.Add(column.ColumnName);
                    }
                    this.ShowList(dtDataSource, schema, Resources.Column, DatabaseSchema.TableColumnObjectName, String.Empty);
                }
            }
            else if (_selectedNode.DataBaseExplorerId == "VV")
            {
                string owner = _selectedNode.Parent.Parent.Text;
                string dataBaseExplorerExtendValue = _selectedNode.DataBaseExplorerExtendValue;
                string viewName = _selectedNode.Text;

                DataTable schema = DatabaseSchema.GetSchemaViewColumns(dataBaseExplorerExtendValue, owner, viewName);
                if (schema != null)
                {
                    DataTable dtDataSource = new DataTable();
                    dtDataSource.Columns.Add(DatabaseSchema.ViewColumnObjectName);
                    foreach (DataColumn column in schema.Columns)
                    {
                        if (column.ColumnName != DatabaseSchema.ViewColumnObjectName)
                            dtDataSource.Columns.Add(column.ColumnName);
                    }
                    this.ShowList(dtDataSource, schema, Resources.Column, DatabaseSchema.ViewColumnObjectName, String.Empty);
                }
            }
            else if (_selectedNode.DataBaseExplorerId == "SP")
            {
                string owner = _selectedNode.Parent.Parent.Text;
                string dataBaseExplorerExtendValue = _selectedNode.DataBaseExplorerExtendValue;
                string procedureName = _selectedNode.Text;

                DataTable schema = DatabaseSchema.GetSchemaProcedureParameters(dataBaseExplorerExtendValue, owner, procedureName);
                if (schema != null)
                {
                    DataTable dtDataSource = new DataTable();
                    dtDataSource.Columns.Add(DatabaseSchema.ProcedureParameterObjectName);
                    foreach (DataColumn column in schema.Columns)
                    {
                        if (column.ColumnName != DatabaseSchema.ProcedureParameterObjectName)
                            dtDataSource.Columns.Add(column.ColumnName);
                    }
                    // Parameters use the Column image, the same icon as table and view columns.
                    this.ShowList(dtDataSource, schema, Resources.Column, DatabaseSchema.ProcedureParameterObjectName, String.Empty);
                }
            }
        }
        /// <summary>
        /// データグリッド表示
        /// </summary>
        /// <param name="dtDataSource"></param>
        /// <param name="dtSchema"></param>
        private void ShowList(DataTable dtDataSource, DataTable dtSchema, Image image, string objectName, string filterExpression)
        {
            // Starts from a blank grid whatever state the caller left; the public ShowList has
            // already unbound the grid, which Rows.Clear needs.
            this.dgvList.Rows.Clear();
            this.dgvList.Columns.Clear();
            this.dgvList.Visible = false;
            // The grid stays hidden when no database window is active or no object-name column was
            // given.
            if (TreeViewExplorer == null) return;
            if (objectName == String.Empty) return;

            // Added before binding, so the image column stays at index 0 and the generated data
            // columns follow from index 1; every row shows the same icon.
            DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
            imageColumn.HeaderText = String.Empty;
            imageColumn.Image = image;
            this.dgvList.Columns.Add(imageColumn);
            this.dgvList.Visible = true;
            // Binding to the still-empty table generates one grid column per table column, in the
            // order the caller shaped.
            BindingSource bindingSource = new BindingSource(dtDataSource, null);
            this.dgvList.DataSource = bindingSource;
            foreach (DataGridViewColumn column in this.dgvList.Columns)
            {
                //マッピング処理
                if (AppBase.FormMain.SchemaColumnMappings.Count > 0)
                {
                    //大文字に変換
                    column.HeaderText = column.HeaderText.ToUpper();
                    // Headers are upper-cased first, and only when mappings exist. Each pair then
                    // replaces its key as a substring, in order, so keys must be upper case to
                    // match and a later pair can rewrite an earlier result. For example, header
                    // table_name becomes TABLE_NAME, and a pair TABLE_NAME→Name then yields Name.
                    foreach (KeyValuePair<string, string> keyValuePair in AppBase.FormMain.SchemaColumnMappings)
                    {
                        column.HeaderText = column.HeaderText.Replace(keyValuePair.Key, keyValuePair.Value);
                    }
                }
                //最初のイメージは固定幅
                if (column.Index == 0)
                {
                    // Index 0 is the image column; 21 equals the row height set on the grid.
                    column.Width = 21;
                }
                else
                {
                    System.Drawing.Size textSize = TextRenderer.MeasureText(column.HeaderText, dgvList.Font);
                    // Other columns get their header text width plus 40 pixels; a header measuring
                    // 60 pixels gives a width of 100.
                    column.Width = textSize.Width + 40;
                }
            }
            // Rows are filled only after binding, so they reach the grid through the
            // BindingSource; clearing first keeps any earlier rows from staying.
            dtDataSource.Rows.Clear();
            // DataTable.Select applies the owner filter; with String.Empty it returns every row.
            DataRow[] dataRows = dtSchema.Select(filterExpression);
            foreach (DataRow dataRow in dataRows)
            {
                // A row added with one value fills only the first column, the object name. The
                // rest are copied by name from the same schema row, which relies on the caller
                // having created a column for each schema column.
                dtDataSource.Rows.Add(dataRow[objectName]);
                foreach (DataColumn column in dtSchema.Columns)
                {
                    if (column.ColumnName != objectName)
                        dtDataSource.Rows[dtDataSource.Rows.Count - 1][column.ColumnName] = dataRow[column.ColumnName];
                }
            }
            // Column 1 is the object-name column, widened to fit its longest cell; the other
            // columns keep their header-based widths.
            this.dgvList.AutoResizeColumn(1, DataGridViewAutoSizeColumnMode.AllCells);
        }
        #endregion
    }
}
