/*
 * Tests the reusable UI controls on their own, apart from the browser window. TextEditor is
 * checked for case and width conversion, undo and redo of a paste, and bracket pairing with
 * SQLKeywordHighlighter. TabFormControl is checked for selecting and closing form pages, and
 * AutoFilterDataGirdView for header-cell filters on a bound DataTable. Most tests place the
 * control on a shown Form and call protected handlers by reflection to act as clicks.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalraBex.UIControls;
using Xunit;

// WinForms under Mono runs one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalraBex.SQLBrowser.Tests
{
    public class UIControlsTests
    {
        [Fact]
        public void TextEditorConvertsOnlyTheSelection()
        {
            using (var editor = new TextEditor())
            {
                editor.Document.Text = "select ｱｲｳ from テーブル";
                // SetSelection takes a start and an exclusive end. Here 0 to 6 covers select, 7 to
                // 10 the three half-width katakana, and 16 to 20 the four characters of the last
                // word.
                editor.Document.SetSelection(0, 6);
                editor.ConvertUpperCase();
                Assert.Equal("SELECT ｱｲｳ from テーブル", editor.Document.Text);

                editor.Document.SetSelection(7, 10);
                editor.ConvertWide();
                Assert.Equal("SELECT アイウ from テーブル", editor.Document.Text);

                editor.Document.SetSelection(16, 20);
                editor.ConvertHiragana();
                // The long vowel mark stays as it is while the katakana become hiragana.
                Assert.Equal("SELECT アイウ from てーぶる", editor.Document.Text);

                // 選択がなければ全体を変換する
                editor.Document.SetSelection(0, 0);
                editor.ConvertLowerCase();
                Assert.Equal("select アイウ from てーぶる", editor.Document.Text);
            }
        }

        [Fact]
        public void UndoTakesBackExactlyThePaste()
        {
            using (var form = new Form())
            {
                var editor = new TextEditor();
                form.Controls.Add(editor);
                form.Show();
                editor.Document.Text = "SELECT abc\r\nFROM t";
                // ClearHistory leaves the paste as the only step to undo; caret 10 is the end of
                // the first line.
                editor.Document.ClearHistory();
                editor.Document.SetSelection(10, 10);
                Clipboard.SetText("xyz");

                editor.Paste();
                Assert.Equal("SELECT abcxyz\r\nFROM t", editor.Document.Text);
                editor.Undo();
                Assert.Equal("SELECT abc\r\nFROM t", editor.Document.Text);
                editor.Redo();
                Assert.Equal("SELECT abcxyz\r\nFROM t", editor.Document.Text);

                // 戻した文字列の終わりが前の文字列の終わりと同じでも、キャレットは変更のあった場所に立つ
                editor.Document.Text = "abc ";
                editor.Document.ClearHistory();
                editor.Document.SetSelection(4, 4);
                Clipboard.SetText("name ");
                editor.Paste();
                editor.Undo();
                // Undo puts the caret at 4, where the paste began, and Redo puts it at 9, which is
                // 4 plus the five pasted characters.
                Assert.Equal(4, editor.Document.CaretIndex);
                editor.Redo();
                Assert.Equal(9, editor.Document.CaretIndex);
                form.Close();
            }
        }

        [Fact]
        public void TabFormControlSelectsAndClosesPages()
        {
            using (var form = new Form())
            {
                var tabs = new TabFormControl();
                form.Controls.Add(tabs);
                form.Show();
                var first = new FormTabPage { Text = "Query1" };
                var second = new FormTabPage { Text = "Query2" };
                tabs.FormTabPages.Add(first);
                tabs.FormTabPages.Add(second);
                // Each added FormTabPage gets a TabPage of its own.
                Assert.Equal(2, tabs.TabPages.Count);

                tabs.SelectedFormTab = first;
                Assert.Same(first, tabs.SelectedFormTab);

                // FormClosed のハンドラーはまだ破棄されていないページを見る
                bool disposedWhenClosed = true;
                first.FormClosed += (s, e) => disposedWhenClosed = first.IsDisposed;
                // Close returns true, and the other page becomes selected.
                Assert.True(tabs.FormTabPages.Close(first));
                Assert.False(disposedWhenClosed);
                Assert.Single(tabs.TabPages.Cast<TabPage>());
                Assert.Same(second, tabs.SelectedFormTab);

                // フォームのないタブがあっても、ページの名前はそのタブに移る
                tabs.TabPages.Insert(0, new TabPage("空"));
                second.Text = "Query2b";
                // Renaming the form renames its own tab even though the formless tab moved it to
                // index 1; StartsWith allows text after the name.
                Assert.StartsWith("Query2b", tabs.TabPages[1].Text);
                form.Close();
            }
        }

        [Fact]
        public void ClosingTheSelectedRightmostTabLeavesTheOthersSelectable()
        {
            using (var form = new Form())
            {
                var tabs = new TabFormControl();
                form.Controls.Add(tabs);
                form.Show();
                var pages = new[] { new FormTabPage { Text = "Query1" }, new FormTabPage { Text = "Query2" }, new FormTabPage { Text = "Query3" } };
                foreach (FormTabPage page in pages)
                {
                    tabs.FormTabPages.Add(page);
                }
                // Adding pages selects the last one added, and a focused TextBox is put inside it
                // before it is closed.
                Assert.Same(pages[2], tabs.SelectedFormTab);
                var editor = new TextBox();
                pages[2].Controls.Add(editor);
                editor.Focus();

                Assert.True(tabs.FormTabPages.Close(pages[2]));
                // DoEvents lets the close finish before the remaining tabs are checked.
                Application.DoEvents();

                Assert.Equal(2, tabs.TabPages.Count);
                Assert.Contains(tabs.SelectedFormTab, new[] { pages[0], pages[1] });

                // 閉じるのを取り消したページで止まり、その前の閉じたページはコレクションからも外れる
                FormClosingEventHandler keep = (s, e) => e.Cancel = true;
                pages[1].FormClosing += keep;
                // CloseAll returns the page that refused to close, and null once every page has
                // closed.
                Assert.Same(pages[1], tabs.FormTabPages.CloseAll());
                Assert.Equal(new[] { pages[1] }, tabs.FormTabPages);
                Assert.Single(tabs.TabPages.Cast<TabPage>());
                pages[1].FormClosing -= keep;
                Assert.Null(tabs.FormTabPages.CloseAll());
                Application.DoEvents();
                Assert.Empty(tabs.TabPages.Cast<TabPage>());
                form.Close();
            }
        }

        [Fact]
        public void AutoFilterHeaderCellFiltersTheBindingSource()
        {
            var table = new DataTable();
            // Three rows give the TYPE column two distinct values, with TABLE appearing twice.
            table.Columns.Add("NAME");
            table.Columns.Add("TYPE");
            table.Rows.Add("A", "TABLE");
            table.Rows.Add("B", "VIEW");
            table.Rows.Add("C", "TABLE");
            using (var form = new Form())
            {
                var grid = new AutoFilterDataGirdView();
                form.Controls.Add(grid);
                form.Show();
                var source = new BindingSource(table, null);
                grid.DataSource = source;

                var cell = (DataGridViewAutoFilterColumnHeaderCell)grid.Columns["TYPE"].HeaderCell;
                cell.ShowDropDownList();
                var list = grid.Controls.OfType<ListBox>().Single();
                // The list opens with (すべて) and then each distinct value once.
                Assert.Equal(new[] { "(すべて)", "TABLE", "VIEW" }, list.Items.Cast<string>());
                // This list is taken out of the grid before Choose opens one again, so Single
                // there finds only one.
                grid.Controls.Remove(list);
                Choose(cell, grid, "VIEW");
                Assert.Single(source);
                Assert.Equal("B", ((DataRowView)source[0])["NAME"]);

                // 列ごとの条件は AND でつながり、(すべて) はその列の条件だけを外す
                Choose(cell, grid, "TABLE");
                var nameCell = (DataGridViewAutoFilterColumnHeaderCell)grid.Columns["NAME"].HeaderCell;
                Choose(nameCell, grid, "C");
                Assert.Single(source);
                Choose(cell, grid, "(すべて)");
                Assert.Equal("C", ((DataRowView)Assert.Single(source.Cast<object>()))["NAME"]);

                // RemoveFilter drops all the column filters, bringing back all three rows.
                grid.RemoveFilter();
                Assert.Equal(3, source.Count);
                form.Close();
            }
        }

        /// <summary>Picks a value in a header cell's drop-down list as a click does.</summary>
        private static void Choose(DataGridViewAutoFilterColumnHeaderCell cell, DataGridView grid, string value)
        {
            // Opens the list again each time, sets the item, then calls the protected OnClick by
            // reflection.
            cell.ShowDropDownList();
            var list = grid.Controls.OfType<ListBox>().Single();
            list.SelectedItem = value;
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void BracketAtCaretIsPairedAcrossNesting()
        {
            using (var editor = new TextEditor())
            {
                var highlighter = new SQLKeywordHighlighter(new[] { "SELECT" });
                editor.Highlighter = highlighter;
                editor.Document.Text = "SELECT (a + (b)) FROM t";
                int begin, end;

                // Caret 7 is just before the outer opening bracket. The inner pair at 12 and 14 is
                // skipped, so the match is at 15.
                editor.Document.SetSelection(7, 7);
                Assert.True(highlighter.HighlightBracket(editor.Document, out begin, out end));
                Assert.Equal(7, begin);
                Assert.Equal(15, end);

                // Caret 16 is just after the outer closing bracket and finds the same pair by
                // searching back.
                editor.Document.SetSelection(16, 16);
                Assert.True(highlighter.HighlightBracket(editor.Document, out begin, out end));
                Assert.Equal(7, begin);
                Assert.Equal(15, end);

                // Caret 3, inside SELECT, has no bracket beside it, so the call returns false with
                // both positions -1.
                editor.Document.SetSelection(3, 3);
                Assert.False(highlighter.HighlightBracket(editor.Document, out begin, out end));
                Assert.Equal(-1, begin);
                Assert.Equal(-1, end);
            }
        }
    }
}
