/*
 * Holds part of the query tab page's behaviour: shortcut and tab handling, export of the result
 * grid to Excel, SQL input suggestions, parameter creation from a data reader, the row counter,
 * view layout, row edit cancel and printing of the query text. Excel export writes the grid to a
 * temporary SYLK file, opens it in Excel, copies it into a new workbook and sets each column's
 * format from GridCellManager's parameter types before saving. Suggestions tokenize the editor
 * text, collect schema, object and alias triples, pick the name typed before the caret and fill
 * the event's item and image lists in parallel. Print resets the shared printing fields before
 * printDocumentQuery_PrintPage consumes the text page by page.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;
using CalraBex.Excel;
using CalraBex.UIControls;
using CalraBex.Utility;
using static CalraBex.Sql.SqlFormatter;

using CalraBex.SQLBrowser.Base;
using CalraBex.SQLBrowser.Common;

using Application = System.Windows.Forms.Application;

namespace CalraBex.SQLBrowser.TabPages
{
    public partial class FormTabPageQuery : FormTabPageBase
    {
        #region メニュー処理
        /// <summary>
        /// Ctrl+E mirrors the toolbar Execute button, so the query runs only while that button is
        /// enabled.
        /// </summary>
        private void FormTabPageQuery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.E:
                        if (this.tsbToolBarExecute.Enabled)
                        {
                            this.QueryExecute();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Moves focus to the control on the newly shown tab: the result grid for index 0, the
        /// output editor for index 1; any other index leaves focus where it is.
        /// </summary>
        private void tabQuery_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.tabQuery.SelectedIndex)
            {
                case 0:
                    this.ActiveControl = this.dgvList;
                    break;
                case 1:
                     this.ActiveControl = this.edtOutput;
                    break;
            }
        }

        /// <summary>
        /// Export uses two Excel sessions: the first only reads how many rows a worksheet holds,
        /// the second turns the temporary SYLK file into a formatted workbook saved under the
        /// chosen name.
        /// </summary>
        private void OutputExcel()
        {
            var result = this.saveFileDialogExcel.ShowDialog();

            if (result != DialogResult.OK)
            {
                return;
            }

            var fileName = this.saveFileDialogExcel.FileName;
            // The temporary SYLK file sits beside the target, named by appending .slk to the full
            // chosen name, so result.xlsx is staged as result.xlsx.slk.
            var sylkFileName = fileName + ".slk";

            try
            {
                // Declared outside the inner try so the finally block can close whichever workbook
                // was opened, even when a later step throws.
                Workbook workBook = null;
                Workbook sylkWorkBook = null;
                // Next SYLK row to write; after the loops it equals the header row plus the data
                // rows, which is also the last 1-based Excel row to copy.
                int excelRow = 0;
                int maxRow = 0;
                int editingCount = this.dgvList.RowCount;

                // 行追加中の場合、空のフィールドになるので行追加中のデータは除く
                if (this.dgvList.AllowUserToAddRows)
                {
                    // RowCount includes the trailing new-row placeholder, which holds no data and
                    // must not be exported.
                    editingCount--;
                }

                try
                {
                    // This session only measures the worksheet row limit; the blank workbook is
                    // closed without saving.
                    using (Excel.Application excelApplication = new Excel.Application())
                    {
                        // 上書き時のメッセージを表示しない
                        excelApplication.DisplayAlerts = false;

                        using (Excel.Workbook newWorkbook = excelApplication.Workbooks.Add())
                        {
                            using (Excel.Worksheet worksheet = newWorkbook.Worksheets.Item[1])
                            {
                                worksheet.Activate();

                                // 行数を調べる
                                maxRow = worksheet.Rows.Count;
                            }

                            newWorkbook.Close();
                        }
                    }

                    // エクセルの行数より大きい場合エラー
                    if (editingCount + 1 > maxRow)
                    {
                        MessageBox.Show(Messages.W000004Format(maxRow), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // SYLK形式で一時保存
                    using (SylkWriter sylkWriter = new SylkWriter(sylkFileName))
                    {
                        // ヘッダを書き込む
                        for (int dgvCol = 0; dgvCol < this.dgvList.Columns.Count; dgvCol++)
                        {
                            // SYLK row 0 holds the grid column headers; the writer is indexed by
                            // row, then column.
                            sylkWriter[0, dgvCol] = this.dgvList.Columns[dgvCol].HeaderText;
                        }

                        excelRow++;

                        // 行を書き込む
                        for (int dgvRow = 0; dgvRow < editingCount; dgvRow++)
                        {
                            for (int dgvCol = 0; dgvCol < this.dgvList.Columns.Count; dgvCol++)
                            {
                                object value = string.Empty;
                                byte byteEconding = GridCellManager.ItemStateNormal;

                                // 結果セットのデータを得る
                                this.GridCellManager.GetValue(dgvCol, dgvRow, out value, out byteEconding);

                                // 暗号化されたデータの場合は表示しないように
                                if (byteEconding != GridCellManager.ItemStateNormal || value == null)
                                {
                                    value = string.Empty;
                                }

                                // Every cell is written as text; column types come back later
                                // through the number formats set on the copy.
                                sylkWriter[excelRow, dgvCol] = value.ToString();
                            }

                            excelRow++;
                        }
                    }

                    // 今回はクエリの結果をそのままSYLK出力すると、ヘッダ部分のセルに文字が入らないので
                    // Excelで一度開いてから新規ブックに値を張り付けて、そこに書式設定して保存する
                    using (Excel.Application excelApplication = new Excel.Application())
                    {
                        // 上書き時のメッセージを表示しない
                        excelApplication.DisplayAlerts = false;

                        // SYLKを開く
                        sylkWorkBook = excelApplication.Workbooks.Open(sylkFileName);
                        // Sheet 1 of the opened SYLK workbook is the source of the copy.
                        Worksheet worksheet = sylkWorkBook.Worksheets.Item[1];
                        worksheet.Activate();

                        // 新規ブック作成
                        workBook = excelApplication.Workbooks.Add();

                        // セルの書式を設定
                        Worksheet newWorksheet = workBook.Worksheets.Item[1];
                        newWorksheet.Activate();

                        string range;

                        // コピーして張り付け
                        range = "1:" + excelRow.ToString();
                        worksheet.Range[range].Copy();
                        range = "A1";
                        newWorksheet.Range[range].Select();
                        newWorksheet.Paste();

                        // The first and last column letters bound the later re-entry and AutoFit
                        // ranges to the exported columns, for example A and C for three columns.
                        string columnStart = string.Empty, columnEnd = string.Empty;

                        // The column count comes from GridCellManager.ColumnNames, and
                        // DbParameters is indexed in step with it, so both have to describe the
                        // same result set as the grid.
                        for (int index = 0; index < this.GridCellManager.ColumnNames.Count; index++)
                        {
                            // The returned name is used as a column reference, building
                            // whole-column ranges in the A:A style; index 0 sets the start column.
                            string columnName = Excel.Utility.GetColumnName(index);

                            // 書式設定（列文字列をそのままいれる）
                            if (index == 0) columnStart = columnName;
                            columnEnd = columnName;

                            columnName = columnName + ":" + columnName;
                            // Numeric types get an integer format, string types the text format @
                            // so Excel keeps their values as text, and every other type the
                            // locale's general format.
                            if (GridCellManager.IsDbTypeNumeric(this.GridCellManager.DbParameters[index].DbType))
                            {
                                newWorksheet.Range[columnName].NumberFormatLocal = "0_ ";
                            }
                            else if (GridCellManager.IsDbTypeString(this.GridCellManager.DbParameters[index].DbType))
                            {
                                newWorksheet.Range[columnName].NumberFormatLocal = "@";
                            }
                            else
                            {
                                newWorksheet.Range[columnName].NumberFormatLocal = "G/標準";
                            }
                        }

                        // 書式設定の通り変換するため、あえて書式と同じ値を格納する
                        newWorksheet.Range[columnStart + ":" + columnEnd].FormulaR1C1 = newWorksheet.Range[columnStart + ":" + columnEnd].FormulaR1C1;
                        // 列幅の自動調整
                        newWorksheet.Range[columnStart + ":" + columnEnd].EntireColumn.AutoFit();
                        newWorksheet.Range["A1"].Select();
                        // 保存
                        workBook.SaveAs(fileName);
                    }

                    // The temporary file is deleted after a successful save and again in finally;
                    // errors here are ignored because the workbook has already been saved.
                    try
                    {
                        if (System.IO.File.Exists(sylkFileName))
                        {
                            System.IO.File.Delete(sylkFileName);
                        }
                    }
                    catch
                    {
                    }

                    MessageBox.Show(Messages.I000015Format(fileName), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    // ブックが開かれていたら閉じます。
                    try
                    {
                        // Each cleanup step has its own try, so a failure closing one workbook
                        // does not stop the other from being closed or the temporary file from
                        // being deleted.
                        if (sylkWorkBook != null)
                        {
                            sylkWorkBook.Close();
                            sylkWorkBook.Dispose();
                            sylkWorkBook = null;
                            GC.Collect();

                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (workBook != null)
                        {
                            workBook.Close();
                            workBook.Dispose();
                            workBook = null;
                            GC.Collect();
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (System.IO.File.Exists(sylkFileName))
                        {
                            System.IO.File.Delete(sylkFileName);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures in Excel automation or in writing the files end up here as an error
                // message box and are not rethrown.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// _showDocumentDirtyMark records whether the title currently ends in the asterisk, so the
        /// mark is appended once when the document turns dirty and exactly one character is
        /// stripped when it is clean again.
        /// </summary>
        private void edtQuery_TextChanged(object sender, EventArgs e)
        {
            // タイトルに＊が付いているかどうか判断する
            if (this.edtQuery.Document.IsDirty)
            {
                if (_showDocumentDirtyMark == false)
                {
                    _showDocumentDirtyMark = true;
                    this.Text += "*";
                }
            }
            else
            {
                if (_showDocumentDirtyMark)
                {
                    this.Text = this.Text.Substring(0, this.Text.Length - "*".Length);
                    _showDocumentDirtyMark = false;
                }
            }
        }
        #endregion

        #region 入力サジェスト

        /// <summary>
        /// Fills e.SuggestItems and e.SuggestImages as parallel lists, index for index. A schema
        /// name before the caret lists that schema's objects; a table or alias name lists its
        /// columns, following aliases when the direct lookup finds none; when nothing matches,
        /// schemas, tables and views are offered.
        /// </summary>
        private void edtQuery_BeginSuggest(object sender, BeginSuggestEventArgs e)
        {
            if (this.Connection == null)
            {
                return;
            }

            // With suggestions turned off in settings, typing a period no longer starts a lookup,
            // while other triggers still proceed.
            if (Properties.Settings.Default.QuerySuggest == false && e.IsPeriod)
            {
                return;
            }

            // Schema data comes from the form hosting this tab, reached through
            // TabParentForm.ParentForm; the cast requires that host to be a FormDataBase.
            var parentForm = (FormDataBase)this.TabParentForm.ParentForm;

            var currentUserName = parentForm.DatabaseSchema.CurrentUserName.ToUpper();
            var userNames = parentForm.DatabaseSchema.UserNames;

            // Each entry holds three strings: schema (empty when the SQL names none), object name
            // and alias, all upper-cased with double quotes trimmed.
            var tableAlias = new List<StringCollection>();

            var targets = new List<string>();

            try
            {
                // Errors during parsing are swallowed; aliases and targets collected up to that
                // point are still used below.
                SqlParser sqlParser = new SqlParser();

                SqlTokenCollection sqlTokens = sqlParser.Parse(this.edtQuery.Text);

                // Single pass over the tokens: each position is tested against every alias
                // pattern, and the suggestion target is fixed once, at the first qualifying token.
                for (int i = 0; i < sqlTokens.Count; i++)
                {
                    SqlToken nowToken = sqlTokens[i];

                    // Neighbours up to two tokens away on each side; they are null near either
                    // end, so each pattern below checks them before use.
                    SqlToken prevToken = null;
                    if (i >= 1)
                    {
                        prevToken = sqlTokens[i - 1];
                    }

                    SqlToken nextToken = null;
                    if (i < sqlTokens.Count - 1)
                    {
                        nextToken = sqlTokens[i + 1];
                    }

                    SqlToken doublePrevToken = null;
                    if (i >= 2)
                    {
                        doublePrevToken = sqlTokens[i - 2];
                    }

                    SqlToken doubleNextToken = null;
                    if (i < sqlTokens.Count - 2)
                    {
                        doubleNextToken = sqlTokens[i + 2];
                    }

                    // テーブル別名
                    if (doublePrevToken != null &&
                        doubleNextToken != null &&
                        nowToken.Type == SqlTokenType.Keyword &&
                        nowToken.Text.ToUpper() == "AS" &&
                        doublePrevToken.Type == SqlTokenType.Name &&
                        doubleNextToken.Type == SqlTokenType.Name)
                    {
                        var element = new StringCollection();
                        // For example SCOTT.EMP AS E yields {SCOTT, EMP, E} and EMP AS E yields
                        // {"", EMP, E}; names with more than two dotted parts are not recorded.
                        string[] objectNames = doublePrevToken.Text.Split(new Char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);

                        if (objectNames.Length >= 1 && objectNames.Length <= 2)
                        {
                            // スキーマ名があるかないか
                            if (objectNames.Length == 1)
                            {
                                element.Add(string.Empty);
                                element.Add(objectNames[0].Trim('\"').ToUpper());
                            }
                            else
                            {
                                element.Add(objectNames[0].Trim('\"').ToUpper());
                                element.Add(objectNames[1].Trim('\"').ToUpper());
                            }
                            element.Add(doubleNextToken.Text.Trim('\"').ToUpper());

                            tableAlias.Add(element);
                        }
                    }

                    if (prevToken != null && nextToken != null)
                    {
                        // テーブル別名
                        if (prevToken.Type == SqlTokenType.Name &&
                            nowToken.Type == SqlTokenType.Space &&
                            nextToken.Type == SqlTokenType.Name)
                        {
                            var element = new StringCollection();
                            string[] objectNames = prevToken.Text.Split(new Char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);

                            if (objectNames.Length >= 1 && objectNames.Length <= 2)
                            {
                                // スキーマ名があるかないか
                                if (objectNames.Length == 1)
                                {
                                    element.Add(string.Empty);
                                    element.Add(objectNames[0].Trim('\"').ToUpper());
                                }
                                else
                                {
                                    element.Add(objectNames[0].Trim('\"').ToUpper());
                                    element.Add(objectNames[1].Trim('\"').ToUpper());
                                }
                                element.Add(nextToken.Text.Trim('\"').ToUpper());

                                tableAlias.Add(element);
                            }
                        }

                        // サブクエリ別名
                        if (prevToken.Type == SqlTokenType.Symbol &&
                            prevToken.Text == ")" &&
                            nowToken.Type == SqlTokenType.Name &&
                            tableAlias.Count > 0)
                        {
                            var element = new StringCollection();
                            element.Add(string.Empty);
                            element.Add(tableAlias[tableAlias.Count - 1][2]);
                            element.Add(nowToken.Text.Trim('\"').ToUpper());

                            tableAlias.Add(element);
                        }
                    }

                    if (prevToken != null && nextToken != null)
                    {
                        // テーブル名
                        if (prevToken.Type == SqlTokenType.Keyword)
                        {
                            // FROM, or any keyword containing JOIN, followed by a name records the
                            // table as its own alias, so FROM EMP gives {"", EMP, EMP} and
                            // unaliased names resolve through the same alias lookup.
                            if (prevToken.Text.ToUpper() == "FROM" || prevToken.Text.ToUpper().Contains("JOIN"))
                            {
                                if (nowToken.Type == SqlTokenType.Space &&
                                    nextToken.Type == SqlTokenType.Name)
                                {
                                    var element = new StringCollection();
                                    string[] objectNames = nextToken.Text.Split(new Char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);

                                    if (objectNames.Length >= 1 && objectNames.Length <= 2)
                                    {
                                        // スキーマ名があるかないか
                                        if (objectNames.Length == 1)
                                        {
                                            element.Add(string.Empty);
                                            element.Add(objectNames[0].Trim('\"').ToUpper());
                                            element.Add(objectNames[0].Trim('\"').ToUpper());
                                        }
                                        else
                                        {
                                            element.Add(objectNames[0].Trim('\"').ToUpper());
                                            element.Add(objectNames[1].Trim('\"').ToUpper());
                                            element.Add(objectNames[1].Trim('\"').ToUpper());
                                        }

                                        tableAlias.Add(element);
                                    }
                                }
                            }
                        }
                    }

                    // ターゲットを決める
                    if (prevToken != null &&
                        targets.Count == 0 &&
                        (nowToken.Position >= this.edtQuery.Document.CaretIndex - 1 ||
                            i == sqlTokens.Count - 1))
                    {
                        string[] objectNames = null;

                        if (nowToken.Position >= this.edtQuery.Document.CaretIndex - 1)
                        {
                            objectNames = prevToken.Text.Split(new Char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                        }
                        else
                        {
                            objectNames = nowToken.Text.Split(new Char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                        }

                        if (objectNames.Length > 0)
                        {
                            // The first dotted part is the schema or table name; a second part is
                            // added only when there is one and nowToken.Position plus the first
                            // part's length is still before the caret.
                            targets.Add(objectNames[0].Trim('\"').ToUpper());

                            if (objectNames.Length > 1 && nowToken.Position + objectNames[0].Length < this.edtQuery.Document.CaretIndex - 1)
                            {
                                targets.Add(objectNames[1].Trim('\"').ToUpper());
                            }
                        }
                    }
                }
            }
            catch
            {
            }


            // サジェストを表示
            if (targets.Count > 0)
            {
                // A single target equal to a schema name, compared case-insensitively, lists that
                // schema's objects instead of columns.
                if (targets.Count == 1 && Array.Exists(userNames, delegate(String s) { return s.ToUpper() == targets[0]; }))
                {
                    string[] objects = null;
                    Image[] images = null;
                    parentForm.GetObjectNames(targets[0], out objects, out images);

                    // objects and images are read by the same index, so GetObjectNames has to
                    // return arrays of equal length.
                    for (int i = 0; i < objects.Length; i++)
                    {
                        e.SuggestItems.Add(objects[i]);
                        e.SuggestImages.Add(images[i]);
                    }
                }
                else
                {
                    var userNameList = new List<string>();
                    var objectNameList = new List<string>();

                    // One target is treated as an object in the current user's schema; two targets
                    // are schema and object.
                    if (targets.Count == 1)
                    {
                        userNameList.Add(currentUserName);
                        objectNameList.Add(targets[0]);
                    }
                    else
                    {
                        userNameList.Add(targets[0]);
                        objectNameList.Add(targets[1]);
                    }

                    string[] columns = null;
                    Image[] images = null;
                    parentForm.GetColumnNames(userNameList.ToArray(), objectNameList.ToArray(), out columns, out images);

                    for (int i = 0; i < columns.Length; i++)
                    {
                        e.SuggestItems.Add(columns[i]);
                        e.SuggestImages.Add(images[i]);
                    }

                    // 別名から元のテーブルを辿る
                    for (int depth = 0; depth < 99 && e.SuggestItems.Count == 0; depth++)
                    {
                        // For SELECT E. FROM SCOTT.EMP E, target E matches {SCOTT, EMP, E}, so
                        // this round asks for columns of SCOTT.EMP, and EMP becomes the name for
                        // any further round.
                        string aliasName = objectNameList[0];

                        userNameList.Clear();
                        objectNameList.Clear();

                        foreach (var element in tableAlias)
                        {
                            if (element[2] == aliasName)
                            {
                                // An empty schema in the triple means the SQL named none, so the
                                // current user's schema is assumed.
                                if (element[0] == string.Empty)
                                {
                                    userNameList.Add(currentUserName);
                                }
                                else
                                {
                                    userNameList.Add(element[0]);
                                }

                                objectNameList.Add(element[1]);
                            }
                        }

                        if (objectNameList.Count == 0)
                        {
                            break;
                        }

                        parentForm.GetColumnNames(userNameList.ToArray(), objectNameList.ToArray(), out columns, out images);

                        for (int i = 0; i < columns.Length; i++)
                        {
                            e.SuggestItems.Add(columns[i]);
                            e.SuggestImages.Add(images[i]);
                        }
                    }
                }
            }

            // Fallback when nothing matched: schemas first, then the current user's tables and
            // views, all added to the same parallel lists.
            if (e.SuggestItems.Count == 0)
            {
                for (int i = 0; i < userNames.Length; i++)
                {
                    if (userNames[i] != string.Empty)
                    {
                        e.SuggestItems.Add(userNames[i]);
                        e.SuggestImages.Add(Properties.Resources.User);

                        // Preselects the current user's schema; the comparison is exact against
                        // the upper-cased currentUserName.
                        if (userNames[i] == currentUserName)
                        {
                            e.Index = e.SuggestItems.Count - 1;
                        }
                    }
                }

                DataTable tables = parentForm.DatabaseSchema.GetSchemaTables();

                if (tables != null)
                {
                    // The returned string is used as a DataTable.Select filter expression built
                    // for the current user.
                    string filterExp = parentForm.DatabaseSchema.GetTableFilterExpression(currentUserName);

                    foreach (var dr in tables.Select(filterExp))
                    {
                        // Rows are added only when TableObjectName names a column to read; an
                        // empty value skips every row.
                        if (parentForm.DatabaseSchema.TableObjectName != string.Empty)
                        {
                            string tableName = dr[parentForm.DatabaseSchema.TableObjectName].ToString();
                            e.SuggestItems.Add(tableName);
                            e.SuggestImages.Add(Properties.Resources.Table);
                        }
                    }
                }

                DataTable views = parentForm.DatabaseSchema.GetSchemaViews();

                if (views != null)
                {
                    string filterExp = parentForm.DatabaseSchema.GetViewFilterExpression(currentUserName);

                    foreach (var dr in views.Select(filterExp))
                    {
                        if (parentForm.DatabaseSchema.ViewObjectName != string.Empty)
                        {
                            string viewName = dr[parentForm.DatabaseSchema.ViewObjectName].ToString();
                            e.SuggestItems.Add(viewName);
                            e.SuggestImages.Add(Properties.Resources.View);
                        }
                    }
                }
            }
        }
        #endregion

        #region サイズ調整

        private void edtOutput_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the output editor's view width equal to its visible client width whenever it
            // is resized.
            this.edtOutput.ViewWidth = this.edtOutput.ClientSize.Width;
        }
        #endregion

        #region ユーティリティ
        /// <summary>
        /// Builds one input parameter per reader column, named prefix plus the column name, typed
        /// from a provider-specific enum when the reader's data type name parses into one.
        /// </summary>
        private DbParameter[] CreateDbParameters(DbDataReader dr, string prefix)
        {
            var parameters = new List<DbParameter>();

            for (int i = 0; i < dr.FieldCount; i++)
            {
                DbParameter parameter = this.ProviderFactory.CreateParameter();

                Type type = parameter.GetType();

                object dbType = null;
                System.Reflection.PropertyInfo propertyInfo = null;

                // Probing order for each property: a provider-specific name ending in DbType such
                // as SqlDbType, then DbType itself, then any longer name ending in Type;
                // Enum.Parse throws for unknown names or non-enum properties, and the catch moves
                // on to the next property.
                foreach (System.Reflection.PropertyInfo pi in type.GetProperties())
                {
                    if (pi.Name.EndsWith("DbType") && pi.Name.Length != "DbType".Length)
                    {
                        try
                        {
                            dbType = Enum.Parse(pi.PropertyType, dr.GetDataTypeName(i));
                            propertyInfo = pi;
                        }
                        catch
                        {
                            continue;
                        }

                        // Only a match on a provider-specific DbType property ends the search at
                        // once.
                        break;
                    }

                    // The fallback checks run only while no type has been found yet.
                    if (dbType == null)
                    {
                        try
                        {
                            if (pi.Name.EndsWith("DbType") && pi.Name.Length == "DbType".Length)
                            {
                                dbType = Enum.Parse(pi.PropertyType, dr.GetDataTypeName(i));
                                propertyInfo = pi;
                            }
                        }
                        catch
                        {
                            continue;
                        }
                    }

                    if (dbType == null)
                    {
                        try
                        {
                            if (pi.Name.EndsWith("Type") && pi.Name.Length != "Type".Length)
                            {
                                dbType = Enum.Parse(pi.PropertyType, dr.GetDataTypeName(i));
                                propertyInfo = pi;
                            }
                        }
                        catch
                        {
                            continue;
                        }
                    }
                }

                // Without an enum match the generic DbType is derived from the column's CLR type;
                // if that conversion throws, the parameter keeps its provider default.
                if (dbType != null)
                {
                    propertyInfo.SetValue(parameter, dbType, null);
                }
                else
                {
                    try
                    {
                        parameter.DbType = TypeDbTypeConvertor.ToDbType(dr.GetFieldType(i));
                    }
                    catch
                    {
                    }
                }

                // The prefix is prepended as given, so @ and EMPNO give @EMPNO.
                parameter.ParameterName = prefix + dr.GetName(i);
                parameter.Direction = ParameterDirection.Input;

                parameters.Add(parameter);
            }

            return parameters.ToArray();
        }

        /// <summary>
        /// Shows current row over total rows in the status label with thousands separators; nothing
        /// changes while there is no current row.
        /// </summary>
        private void SetListCount()
        {
            if (this.dgvList.CurrentRow == null)
            {
                return;
            }

            var count = this.dgvList.RowCount;

            // On the new-row placeholder the position is masked with asterisks shaped like the
            // total: for 1234 rows the digit count is 4, the loop builds *,*** and the label reads
            // *,*** / 1,234.
            if (this.dgvList.CurrentRow.IsNewRow)
            {
                var appendString = string.Empty;

                for (int i = 0; i < count.ToString().Length; i++)
                {
                    if (i != 0 && i % 3 == 0)
                    {
                        appendString = "," + appendString;
                    }

                    appendString = "*" + appendString;
                }

                this.tslListCount.Text = string.Format(appendString + " / {0:N0}", count);
            }
            else
            {
                // The row index is zero-based, so the first row is shown as 1.
                this.tslListCount.Text = string.Format("{0:N0} / {1:N0}", this.dgvList.CurrentRow.Index + 1, count);
            }

        }
        #endregion
        #region ビュー操作
        public void SetView()
        {
            this.SetMenu();

            // A plain query pushes both splitters to their full height and fixes sptQuery's second
            // panel; an auto query splits sptBase in half, collapses sptQuery's first panel to 0
            // and takes the editor out of the tab order.
            if (_autoQuery == null)
            {
                // 通常クエリの場合
                this.sptBase.SplitterDistance = this.sptBase.Size.Height;
                this.sptQuery.SplitterDistance = this.sptQuery.Size.Height;
                this.sptQuery.FixedPanel = FixedPanel.Panel2;
            }
            else
            {
                // 自動クエリの場合
                this.sptBase.SplitterDistance = this.sptBase.Size.Height / 2;
                this.sptQuery.SplitterDistance = 0;
                this.sptQuery.FixedPanel = FixedPanel.Panel1;
                this.edtQuery.TabStop = false;

                // Condition rows are seeded from the auto query's items only while the table is
                // empty, so calling SetView again does not duplicate them; each row starts with
                // the column name, true and three empty strings.
                if (this.dataSetAutoQuery.Query.Count <= 0)
                {
                    foreach (AutoQueryItem item in _autoQuery.Items)
                    {
                        this.dataSetAutoQuery.Query.AddQueryRow(item.ColumnName, true, string.Empty, string.Empty, string.Empty);
                    }
                }
            }

        }

        /// <summary>
        /// カレント行の編集をキャンセルします
        /// </summary>
        private void CurrentRowEditCancel()
        {
            // When RecoverRow returns true the row is dropped from the grid: the new-row slot by
            // disabling AllowUserToAddRows, any other row by reducing RowCount by one.
            if (this.GridCellManager.RecoverRow(this.dgvList.CurrentRow.Index))
            {
                if (this.dgvList.CurrentRow.IsNewRow)
                {
                    this.dgvList.AllowUserToAddRows = false;
                }
                else
                {
                    this.dgvList.RowCount--;
                }
            }

            // Redraws every cell of the current row so the grid shows the values GridCellManager
            // now holds.
            for (int index = 0; index < this.dgvList.ColumnCount; index++)
            {
                this.dgvList.UpdateCellValue(index, this.dgvList.CurrentRow.Index);
            }

            // Edit menu state is refreshed last, after the grid reflects the cancellation.
            this.SetEditMenu();
        }

        private void CurrentCellEditNull()
        {
            if (this.dgvList.CurrentCell != null)
            {
                // DBNull is stored in GridCellManager rather than in the grid cell, then that cell
                // is redrawn; the cancel button is enabled so the edit can be reverted.
                this.GridCellManager.SetValue(this.dgvList.CurrentCell.ColumnIndex, this.dgvList.CurrentCell.RowIndex, DBNull.Value);
                this.dgvList.UpdateCellValue(this.dgvList.CurrentCell.ColumnIndex, this.dgvList.CurrentCell.RowIndex);
                this.tsbToolBarRecordEditCancel.Enabled = true;
            }
        }
        #endregion

        #region 印刷
        public void Print()
        {
            // 余白を設定
            printDocumentQuery.PrinterSettings.DefaultPageSettings.Margins.Top = 39;
            printDocumentQuery.PrinterSettings.DefaultPageSettings.Margins.Bottom = 39;
            printDocumentQuery.PrinterSettings.DefaultPageSettings.Margins.Left = 39;
            printDocumentQuery.PrinterSettings.DefaultPageSettings.Margins.Right = 39;

            var result = printDialogQuery.ShowDialog();

            if (result != DialogResult.OK)
            {
                return;
            }

            printDocumentQuery.DefaultPageSettings = printDialogQuery.PrinterSettings.DefaultPageSettings;
            printDocumentQuery.PrinterSettings = printDialogQuery.PrinterSettings;

            // Printing state is reset here; PrintPage advances _printingPosition across pages and
            // sets it back to 0 after the last page.
            _printingPosition = 0;
            _printFont = new Font(Properties.Settings.Default.PrintFontName, (float)Properties.Settings.Default.PrintFontSize, FontStyle.Regular);
            printDocumentQuery.DocumentName = this.Text;

            // タイトルの＊を除く
            if (_showDocumentDirtyMark)
            {
                printDocumentQuery.DocumentName = printDocumentQuery.DocumentName.Substring(0, printDocumentQuery.DocumentName.Length - "*".Length);
            }

            // The editor text is captured before printing, so the pages show the query as it was
            // when Print was chosen.
            _printingText = this.edtQuery.Text;
            // Print raises printDocumentQuery_PrintPage once per page until HasMorePages is false.
            printDocumentQuery.Print();
        }

        private void printDocumentQuery_PrintPage(object sender, PrintPageEventArgs e)
        {
            int x = e.MarginBounds.Left;
            int y = e.MarginBounds.Top;

            // A line is printed only while y stays below the bottom margin minus two line heights
            // and text remains; with a bottom of 1000 and a font height of 20, the last line
            // starts below 960.
            while (e.MarginBounds.Bottom - _printFont.Height > y + _printFont.Height && _printingPosition < _printingText.Length)
            {
                string output = "";
                while (true)
                {
                    // A newline or the end of the text ends the line; the newline is consumed so
                    // the next line starts after it.
                    if (_printingPosition >= _printingText.Length || _printingText[_printingPosition] == '\n')
                    {
                        _printingPosition++;
                        break;
                    }

                    output += _printingText[_printingPosition];

                    // When the line grows wider than the margins, the last character is dropped
                    // without being consumed, so it begins the next printed line.
                    if (e.Graphics.MeasureString(output, _printFont).Width > e.MarginBounds.Width)
                    {
                        output = output.Substring(0, output.Length - 1);
                        break;
                    }

                    _printingPosition++;
                }

                e.Graphics.DrawString(output, _printFont, Brushes.Black, x, y);
                // Advances by the font height measured for this Graphics, while the fit test above
                // uses Font.Height.
                y += (int)_printFont.GetHeight(e.Graphics);
            }

            // Another page is requested while text remains; after the last page the position
            // returns to 0.
            if (_printingPosition >= _printingText.Length)
            {
                e.HasMorePages = false;
                _printingPosition = 0;
            }
            else
            {
                e.HasMorePages = true;
            }
        }
        #endregion
    }
}
