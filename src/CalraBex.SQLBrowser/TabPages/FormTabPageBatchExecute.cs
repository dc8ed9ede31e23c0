/*
 * Runs a user-built, ordered list of query files against this page's Connection and logs the
 * outcome of each file. The open, up, down and delete buttons edit the list of paths, and
 * SetEnabled keeps those buttons, the toolbar button and the F5 menu item in step with the row
 * count and selection. A run copies the paths first, reads each file with its detected encoding
 * and splits it into statements. Any statement starting with SELECT is rejected, and the rest run
 * through ExecuteNonQuery inside the current Transaction when one is set. Progress and errors go
 * to a read-only editor, and two toolbar check boxes decide whether a failure stops the run and
 * whether files that succeed leave the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CalraBex.UIControls;
using CalraBex.SQLBrowser.Base;
using CalraBex.SQLBrowser.Common;
using Sgry.Azuki;

namespace CalraBex.SQLBrowser.TabPages
{
    public class FormTabPageBatchExecute : FormTabPageBase
    {
        #region フィールド
        /// <summary>
        /// Designer container; Dispose releases it before the base form is disposed.
        /// </summary>
        private IContainer components;
        private GroupBox grpFiles;
        private ListBox lstFiles;
        private Button btnDown;
        private Button btnOpen;
        private Button btnUp;
        private Button btnDelete;
        private OpenFileDialog openFileDialogExecute;
        private GroupBox grpResult;
        /// <summary>
        /// Read-only for the user, but the execute handler writes the run log through its Document.
        /// </summary>
        private TextEditor edtResult;
        private SplitContainer sptFiles;
        private SplitContainer sptBase;
        private Panel pnlBase;
        private ToolStripContainer toolStripContainer1;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbToolBarExecute;
        /// <summary>
        /// Read only during a run; when checked, each file that finishes without error is removed
        /// from lstFiles.
        /// </summary>
        private ToolStripCheckBox tscToolBarSuccessRemove;
        private ToolStripSeparator tssToolBarSeparator1;
        /// <summary>
        /// Read only after a failure; when unchecked, the run stops at the first failing file.
        /// </summary>
        private ToolStripCheckBox tscToolBarErrorDisregard;
        private ToolStripLabel tslToolBarSpace2;
        private ToolStripLabel tslToolBarSpace1;
        /// <summary>
        /// Kept invisible; its Query item carries MergeAction.Insert with MergeIndex 2, so in a
        /// merged menu it is inserted at position 2 and its F5 shortcut reaches the user that way.
        /// </summary>
        private MenuStrip mspMenuBatchExecute;
        private ToolStripMenuItem tsmiMenuBatchExecute;
        private ToolStripMenuItem tsmiMenuExecute;
        #endregion

        #region コンストラクタ
        // 一括実行画面
        public FormTabPageBatchExecute()
        {
            InitializeComponent();
        }

        // 一括実行画面
        // connectionIndex : 接続先番号
        public FormTabPageBatchExecute(int connectionIndex)
            : base(connectionIndex)
        {
            // Passes the connection number to the base page, which supplies Connection,
            // Transaction and the command factory used by a run.
            InitializeComponent();
        }
        #endregion

        #region 画面構成
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: managed components are released only when called from
            // Dispose, not from the finalizer.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with layout suspended; up, down, delete and both execute entries start
        /// disabled, which matches what SetEnabled sets for an empty list.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            grpFiles = new GroupBox();
            sptFiles = new SplitContainer();
            lstFiles = new ListBox();
            btnDown = new Button();
            btnOpen = new Button();
            btnDelete = new Button();
            btnUp = new Button();
            openFileDialogExecute = new OpenFileDialog();
            grpResult = new GroupBox();
            edtResult = new TextEditor();
            sptBase = new SplitContainer();
            pnlBase = new Panel();
            toolStripContainer1 = new ToolStripContainer();
            toolStrip1 = new ToolStrip();
            tsbToolBarExecute = new ToolStripButton();
            tssToolBarSeparator1 = new ToolStripSeparator();
            tslToolBarSpace1 = new ToolStripLabel();
            tscToolBarErrorDisregard = new ToolStripCheckBox();
            tslToolBarSpace2 = new ToolStripLabel();
            tscToolBarSuccessRemove = new ToolStripCheckBox();
            mspMenuBatchExecute = new MenuStrip();
            tsmiMenuBatchExecute = new ToolStripMenuItem();
            tsmiMenuExecute = new ToolStripMenuItem();
            grpFiles.SuspendLayout();
            sptFiles.Panel1.SuspendLayout();
            sptFiles.Panel2.SuspendLayout();
            sptFiles.SuspendLayout();
            grpResult.SuspendLayout();
            sptBase.Panel1.SuspendLayout();
            sptBase.Panel2.SuspendLayout();
            sptBase.SuspendLayout();
            pnlBase.SuspendLayout();
            toolStripContainer1.ContentPanel.SuspendLayout();
            toolStripContainer1.TopToolStripPanel.SuspendLayout();
            toolStripContainer1.SuspendLayout();
            toolStrip1.SuspendLayout();
            mspMenuBatchExecute.SuspendLayout();
            SuspendLayout();
            // 
            // grpFiles
            // 
            grpFiles.Controls.Add(sptFiles);
            grpFiles.Dock = DockStyle.Fill;
            grpFiles.Location = new Point(0, 10);
            grpFiles.Name = "grpFiles";
            grpFiles.Padding = new Padding(10);
            grpFiles.Size = new Size(884, 208);
            grpFiles.TabIndex = 0;
            grpFiles.TabStop = false;
            grpFiles.Text = "実行するクエリーファイル一覧";
            // 
            // sptFiles
            // 
            sptFiles.Dock = DockStyle.Fill;
            sptFiles.FixedPanel = FixedPanel.Panel2;
            sptFiles.IsSplitterFixed = true;
            sptFiles.Location = new Point(10, 22);
            sptFiles.Name = "sptFiles";
            sptFiles.Panel1.Controls.Add(lstFiles);
            sptFiles.Panel2.Controls.Add(btnDown);
            sptFiles.Panel2.Controls.Add(btnOpen);
            sptFiles.Panel2.Controls.Add(btnDelete);
            sptFiles.Panel2.Controls.Add(btnUp);
            sptFiles.Panel2MinSize = 32;
            sptFiles.Size = new Size(864, 176);
            sptFiles.SplitterDistance = 830;
            sptFiles.SplitterWidth = 2;
            sptFiles.TabIndex = 5;
            sptFiles.TabStop = false;
            // 
            // lstFiles
            // 
            lstFiles.Dock = DockStyle.Fill;
            lstFiles.FormattingEnabled = true;
            lstFiles.HorizontalScrollbar = true;
            lstFiles.ItemHeight = 12;
            lstFiles.Location = new Point(0, 0);
            lstFiles.Name = "lstFiles";
            lstFiles.SelectionMode = SelectionMode.MultiExtended;
            lstFiles.Size = new Size(830, 172);
            lstFiles.TabIndex = 4;
            lstFiles.SelectedIndexChanged += new EventHandler(lstFiles_SelectedIndexChanged);
            // 
            // btnDown
            // 
            btnDown.Enabled = false;
            btnDown.Image = Properties.Resources.BatchExecuteDown;
            btnDown.Location = new Point(2, 90);
            btnDown.Name = "btnDown";
            btnDown.Size = new Size(30, 26);
            btnDown.TabIndex = 2;
            btnDown.UseVisualStyleBackColor = true;
            btnDown.Click += new EventHandler(btnDown_Click);
            // 
            // btnOpen
            // 
            btnOpen.Image = Properties.Resources.BatchExecuteOpen;
            btnOpen.Location = new Point(2, 0);
            btnOpen.Name = "btnOpen";
            btnOpen.Size = new Size(30, 26);
            btnOpen.TabIndex = 0;
            btnOpen.UseVisualStyleBackColor = true;
            btnOpen.Click += new EventHandler(btnOpen_Click);
            // 
            // btnDelete
            // 
            btnDelete.Enabled = false;
            btnDelete.Image = Properties.Resources.BatchExecuteDelete;
            btnDelete.Location = new Point(2, 122);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(30, 26);
            btnDelete.TabIndex = 3;
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += new EventHandler(btnDelete_Click);
            // 
            // btnUp
            // 
            btnUp.Enabled = false;
            btnUp.Image = Properties.Resources.BatchExecuteUp;
            btnUp.Location = new Point(2, 61);
            btnUp.Name = "btnUp";
            btnUp.Size = new Size(30, 26);
            btnUp.TabIndex = 1;
            btnUp.UseVisualStyleBackColor = true;
            btnUp.Click += new EventHandler(btnUp_Click);
            // 
            // openFileDialogExecute
            // 
            openFileDialogExecute.Filter = "SQL ファイル (*.sql)|*.sql|テキストファイル (*.txt)|*.txt|すべてのファイル (*.*)|*.*";
            openFileDialogExecute.Multiselect = true;
            // 
            // grpResult
            // 
            grpResult.Controls.Add(edtResult);
            grpResult.Dock = DockStyle.Fill;
            grpResult.Location = new Point(0, 0);
            grpResult.Name = "grpResult";
            grpResult.Padding = new Padding(10);
            grpResult.Size = new Size(884, 220);
            grpResult.TabIndex = 3;
            grpResult.TabStop = false;
            grpResult.Text = "実行結果";
            // 
            // edtResult
            // 
            edtResult.Cursor = Cursors.IBeam;
            edtResult.Dock = DockStyle.Fill;
            edtResult.DrawingOption = DrawingOption.ShowsHRuler;
            edtResult.DrawsEolCode = false;
            edtResult.DrawsFullWidthSpace = false;
            edtResult.DrawsTab = false;
            edtResult.FirstVisibleLine = 0;
            edtResult.Font = new Font("ＭＳ ゴシック", 10F);
            edtResult.HighlightsCurrentLine = false;
            edtResult.IsReadOnly = true;
            edtResult.Location = new Point(10, 22);
            edtResult.Name = "edtResult";
            edtResult.ShowsDirtBar = false;
            edtResult.ShowsHRuler = true;
            edtResult.ShowsHScrollBar = false;
            edtResult.ShowsLineNumber = false;
            edtResult.Size = new Size(864, 188);
            edtResult.SuggestParentForm = null;
            edtResult.TabIndex = 0;
            edtResult.TabStop = false;
            edtResult.TabWidth = 4;
            edtResult.ViewType = ViewType.WrappedProportional;
            edtResult.ViewWidth = 4097;
            // 
            // sptBase
            // 
            sptBase.Dock = DockStyle.Fill;
            sptBase.FixedPanel = FixedPanel.Panel1;
            sptBase.IsSplitterFixed = true;
            sptBase.Location = new Point(5, 0);
            sptBase.Name = "sptBase";
            sptBase.Orientation = Orientation.Horizontal;
            sptBase.Panel1.Controls.Add(grpFiles);
            sptBase.Panel1.Padding = new Padding(0, 10, 0, 0);
            sptBase.Panel2.Controls.Add(grpResult);
            sptBase.Size = new Size(884, 448);
            sptBase.SplitterDistance = 218;
            sptBase.SplitterWidth = 10;
            sptBase.TabIndex = 5;
            sptBase.TabStop = false;
            // 
            // pnlBase
            // 
            pnlBase.Controls.Add(sptBase);
            pnlBase.Dock = DockStyle.Fill;
            pnlBase.Location = new Point(0, 0);
            pnlBase.Name = "pnlBase";
            pnlBase.Padding = new Padding(5, 0, 5, 5);
            pnlBase.Size = new Size(894, 453);
            pnlBase.TabIndex = 0;
            // 
            // toolStripContainer1
            // 
            toolStripContainer1.ContentPanel.Controls.Add(pnlBase);
            toolStripContainer1.ContentPanel.Size = new Size(894, 453);
            toolStripContainer1.Dock = DockStyle.Fill;
            toolStripContainer1.Location = new Point(0, 0);
            toolStripContainer1.Name = "toolStripContainer1";
            toolStripContainer1.Size = new Size(894, 478);
            toolStripContainer1.TabIndex = 1;
            toolStripContainer1.Text = "toolStripContainer1";
            toolStripContainer1.TopToolStripPanel.Controls.Add(toolStrip1);
            toolStripContainer1.TopToolStripPanel.Controls.Add(mspMenuBatchExecute);
            // 
            // toolStrip1
            // 
            toolStrip1.Dock = DockStyle.None;
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] {
                tsbToolBarExecute,
                tssToolBarSeparator1,
                tslToolBarSpace1,
                tscToolBarErrorDisregard,
                tslToolBarSpace2,
                tscToolBarSuccessRemove});
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(894, 25);
            toolStrip1.Stretch = true;
            toolStrip1.TabIndex = 0;
            // 
            // tsbToolBarExecute
            // 
            tsbToolBarExecute.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbToolBarExecute.Enabled = false;
            tsbToolBarExecute.Image = Properties.Resources.BatchExecute;
            tsbToolBarExecute.ImageTransparentColor = Color.Magenta;
            tsbToolBarExecute.Name = "tsbToolBarExecute";
            tsbToolBarExecute.Size = new Size(23, 22);
            tsbToolBarExecute.Text = "一括実行(F5)";
            tsbToolBarExecute.Click += new EventHandler(tsbToolBarExecute_Click);
            // 
            // tssToolBarSeparator1
            // 
            tssToolBarSeparator1.Name = "tssToolBarSeparator1";
            tssToolBarSeparator1.Size = new Size(6, 25);
            // 
            // tslToolBarSpace1
            // 
            tslToolBarSpace1.Name = "tslToolBarSpace1";
            tslToolBarSpace1.Size = new Size(9, 22);
            tslToolBarSpace1.Text = " ";
            // 
            // tscToolBarErrorDisregard
            // 
            tscToolBarErrorDisregard.BackColor = Color.Transparent;
            tscToolBarErrorDisregard.Checked = false;
            tscToolBarErrorDisregard.Name = "tscToolBarErrorDisregard";
            tscToolBarErrorDisregard.Size = new Size(169, 22);
            tscToolBarErrorDisregard.Text = "エラーが発生しても処理を継続";
            // 
            // tslToolBarSpace2
            // 
            tslToolBarSpace2.Name = "tslToolBarSpace2";
            tslToolBarSpace2.Size = new Size(9, 22);
            tslToolBarSpace2.Text = " ";
            // 
            // tscToolBarSuccessRemove
            // 
            tscToolBarSuccessRemove.BackColor = Color.Transparent;
            tscToolBarSuccessRemove.Checked = false;
            tscToolBarSuccessRemove.Name = "tscToolBarSuccessRemove";
            tscToolBarSuccessRemove.Size = new Size(199, 22);
            tscToolBarSuccessRemove.Text = "正常終了したファイルを一覧から削除";
            // 
            // mspMenuBatchExecute
            // 
            mspMenuBatchExecute.Dock = DockStyle.None;
            mspMenuBatchExecute.Items.AddRange(new ToolStripItem[] {
                tsmiMenuBatchExecute});
            mspMenuBatchExecute.Location = new Point(0, 25);
            mspMenuBatchExecute.Name = "mspMenuBatchExecute";
            mspMenuBatchExecute.Size = new Size(75, 24);
            mspMenuBatchExecute.TabIndex = 1;
            mspMenuBatchExecute.Text = "menuStrip1";
            mspMenuBatchExecute.Visible = false;
            // 
            // tsmiMenuBatchExecute
            // 
            tsmiMenuBatchExecute.DropDownItems.AddRange(new ToolStripItem[] {
                tsmiMenuExecute});
            tsmiMenuBatchExecute.MergeAction = MergeAction.Insert;
            tsmiMenuBatchExecute.MergeIndex = 2;
            tsmiMenuBatchExecute.Name = "tsmiMenuBatchExecute";
            tsmiMenuBatchExecute.Size = new Size(67, 20);
            tsmiMenuBatchExecute.Text = "クエリー(&Q)";
            // 
            // tsmiMenuExecute
            // 
            tsmiMenuExecute.Enabled = false;
            tsmiMenuExecute.Name = "tsmiMenuExecute";
            tsmiMenuExecute.ShortcutKeys = Keys.F5;
            tsmiMenuExecute.Size = new Size(151, 22);
            tsmiMenuExecute.Text = "一括実行(&S)";
            tsmiMenuExecute.Click += new EventHandler(tsmiMenuExecute_Click);
            // 
            // FormTabPageBatchExecute
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(894, 478);
            Controls.Add(toolStripContainer1);
            MainMenuStrip = mspMenuBatchExecute;
            Name = "FormTabPageBatchExecute";
            Text = "クエリーファイルの一括実行";
            Load += new EventHandler(FormTabPageBatchExecute_Load);
            Shown += new EventHandler(FormTabPageBatchExecute_Shown);
            KeyDown += new KeyEventHandler(FormTabPageBatchExecute_KeyDown);
            grpFiles.ResumeLayout(false);
            sptFiles.Panel1.ResumeLayout(false);
            sptFiles.Panel2.ResumeLayout(false);
            sptFiles.ResumeLayout(false);
            grpResult.ResumeLayout(false);
            sptBase.Panel1.ResumeLayout(false);
            sptBase.Panel2.ResumeLayout(false);
            sptBase.ResumeLayout(false);
            pnlBase.ResumeLayout(false);
            toolStripContainer1.ContentPanel.ResumeLayout(false);
            toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            toolStripContainer1.TopToolStripPanel.PerformLayout();
            toolStripContainer1.ResumeLayout(false);
            toolStripContainer1.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            mspMenuBatchExecute.ResumeLayout(false);
            mspMenuBatchExecute.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        #region イベントメソッド
        private void FormTabPageBatchExecute_Load(object sender, EventArgs e)
        {
            // テキストエディタの初期設定を行います
            edtResult.ShowsHRuler = false;
            // These overrides run after InitializeComponent, so the horizontal ruler enabled there
            // is hidden again here.
            edtResult.ShowsLineNumber = false;
            edtResult.ShowsDirtBar = false;
            edtResult.ShowsHScrollBar = false;
            edtResult.AcceptsTab = false;
            // Maps the Keyword character class to red text on the normal background; the execute
            // handler tags error text with this class to colour it.
            edtResult.ColorScheme.SetColor(CharClass.Keyword, Color.Red, edtResult.ColorScheme.BackColor);
        }

        /// <summary>
        /// The list is empty when the page first shows, so focus goes to the only useful button.
        /// </summary>
        private void FormTabPageBatchExecute_Shown(object sender, EventArgs e)
        {
            // フォーカスの移動
            ActiveControl = btnOpen;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // ファイル選択
            openFileDialogExecute.FileName = string.Empty;
            // FileName is cleared first so the dialog does not preselect the previous choice.
            DialogResult ret = openFileDialogExecute.ShowDialog();

            // ファイルの表示
            if (ret == DialogResult.OK) {
                // Paths are appended in the order the dialog returns them, after any rows already
                // present; an existing path is not checked for, so the same file can be listed and
                // run twice.
                foreach (string fileName in openFileDialogExecute.FileNames) {
                    lstFiles.Items.Add(fileName);
                }
            }
            // オブジェクト活性状態の設定
            SetEnabled();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // 対象ファイル一覧から削除
            for (int i = lstFiles.SelectedItems.Count - 1; i >= 0; i--) {
                // The loop counts down because each Remove shrinks SelectedItems; counting up
                // would skip every other selected row.
                lstFiles.Items.Remove(lstFiles.SelectedItems[i]);
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            // 最終項目までは下に移動
            if (lstFiles.SelectedIndex < lstFiles.Items.Count - 1) {
                // 選択位置を保持
                int selectedIndex = lstFiles.SelectedIndex;
                // With several rows selected SelectedIndex is the first one; SetEnabled disables
                // this button unless exactly one row is selected.
                int selectedIndex2 = selectedIndex + 1;
                // 交換対象項目の退避
                string swap = lstFiles.Items[selectedIndex].ToString();
                // Both texts are saved before any removal, because the indexes shift once a row is
                // gone.
                string swap2 = lstFiles.Items[selectedIndex2].ToString();
                // 表示順を交換
                lstFiles.Items.RemoveAt(selectedIndex2);
                // The higher index is removed first so the lower index still points at the right
                // row.
                lstFiles.Items.RemoveAt(selectedIndex);
                // Example with rows A,B,C and A selected (index 0): row 1 (B) and then row 0 (A)
                // are removed, B is inserted at 0 and A at 1, giving B,A,C with the selection
                // moved to row 1.
                lstFiles.Items.Insert(selectedIndex, swap2);
                lstFiles.Items.Insert(selectedIndex2, swap);
                // 選択順を変更
                lstFiles.SelectedIndex = selectedIndex2;
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // 先頭項目以降は上に移動
            if (lstFiles.SelectedIndex > 0) {
                // 選択位置を保持
                int selectedIndex = lstFiles.SelectedIndex;
                // The guard above keeps this at 0 or more, so the row above always exists.
                int selectedIndex2 = selectedIndex - 1;
                // 交換対象項目の退避
                string swap = lstFiles.Items[selectedIndex].ToString();
                string swap2 = lstFiles.Items[selectedIndex2].ToString();
                // 表示順を交換
                lstFiles.Items.RemoveAt(selectedIndex);
                // selectedIndex is larger than selectedIndex2 here, so removing it first keeps
                // selectedIndex2 valid.
                lstFiles.Items.RemoveAt(selectedIndex2);
                // Example with rows A,B,C and C selected (index 2): rows 2 and 1 are removed
                // leaving A, C is inserted at 1 and B at 2, giving A,C,B with the selection on row
                // 1.
                lstFiles.Items.Insert(selectedIndex2, swap);
                lstFiles.Items.Insert(selectedIndex, swap2);
                // 選択順を変更
                lstFiles.SelectedIndex = selectedIndex2;
            }
        }
        
        /// <summary>
        /// Ctrl+E is a second shortcut beside the menu's F5.
        /// </summary>
        private void FormTabPageBatchExecute_KeyDown(object sender, KeyEventArgs e)
        {
            // ショートカット
            if ((e.Control) && (e.KeyCode == Keys.E) && (tsbToolBarExecute.Enabled)) {
                // Ctrl+E runs only while the toolbar button is enabled, that is while the list is
                // not empty.
                tsbToolBarExecute_Click(this, e);
            }
        }

        private void tsmiMenuExecute_Click(object sender, EventArgs e)
        {
            // The F5 menu shortcut is guarded by the same enabled state as the toolbar button.
            if (tsbToolBarExecute.Enabled) {
                // メニューの実行ボタン押下
                tsbToolBarExecute_Click(this, e);
            }
        }

        /// <summary>
        /// Runs every listed file in list order and reports the run in the result editor and in one
        /// closing message box.
        /// </summary>
        private void tsbToolBarExecute_Click(object sender, EventArgs e)
        {
            // DB処理中画面が表示されてる
            if (this.DbProcessingForm != null) {
                // メッセージ出して終了
                MessageBox.Show(Messages.I000024,
                                Application.ProductName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                // No file is touched and the log is left as it was while the processing screen is
                // up.
                return;
            }

            // 実行失敗フラグの初期化
            bool isError = false;
            // 処理フラグ（処理したファイルを除き一覧からの削除を行います）
            int offset = 0;
            // 実行結果テキストエディタの初期化
            Document document = edtResult.Document;
            // Each run starts with an empty log, so only the latest run is shown.
            document.Text = string.Empty;
            // 表示済みリストボックスの値を退避
            List<string> fileNames = new List<string>();
            // Paths are copied first so the loop can remove rows from lstFiles without changing
            // which file index i refers to.
            for (int i = 0; i < lstFiles.Items.Count; i++) {
                fileNames.Add(lstFiles.Items[i].ToString());
            }

            for (int i = 0; i < fileNames.Count; i++) {
                // The try covers one file, so a failure is logged against that file alone and the
                // loop can go on to the next.
                try {
                    // ファイル名の取得
                    string fileName = fileNames[i];
                    // Text is written at the caret, so each line lands after the one written
                    // before it.
                    document.Replace(Messages.I000021Format(fileName) + "\n");

                    // ファイルの有無のチェック
                    if (!File.Exists(fileName)) {
                        // A missing file goes through the same catch path as an SQL error, so it
                        // is logged in red and honours the continue option.
                        throw new Exception(Messages.E000014Format(fileName));
                    }

                    // ファイル内容の取得
                    Encoding encoding = Encoding.Default;
                    bool bom = false;
                    // The encoding detected from the file replaces the Default fallback before the
                    // text is read.
                    AppBase.AnalyzeEncoding(fileName, out encoding, out bom);
                    // The file is read whole into memory before it is split.
                    string text = File.ReadAllText(fileName, encoding);
                    string[] parameterNames = null;
                    // SQL文の分割
                    string[] commands = AppBase.SplitSql(text, AppBase.GetParameterMakerString(Connection, ParameterMaker), out parameterNames);

                    // SQL文を順に実行する
                    foreach (string command in commands) {
                        // SELECT文の禁止
                        if ((command.Length >= "SELECT".Length) && (command.Substring(0, 6).ToUpper() == "SELECT")) {
                            // The test reads only the first six characters of each command as
                            // SplitSql returned it, case-insensitively; commands shorter than six
                            // characters are not tested. Commands before the rejected one in the
                            // same file have already run and are not undone here.
                            throw new Exception(Messages.E000017);
                        }
                        // SQL文の実行
                        using (DbCommand cmdUpdate = ProviderFactory.CreateCommand()) {
                            // Each statement gets its own command object, disposed after it runs;
                            // all of them share the page's open Connection.
                            cmdUpdate.Connection = Connection;
                            cmdUpdate.CommandText = command;
                            // Commands join the open transaction when there is one, so their work
                            // commits or rolls back with it.
                            if (Transaction != null) {
                                cmdUpdate.Transaction = Transaction;
                            }
                            // A failure here skips the file's remaining statements and goes to the
                            // catch, and the file stays in the list.
                            cmdUpdate.ExecuteNonQuery();
                        }
                    }
                    // The success line is followed by a blank line and a separator line to close
                    // the file's block.
                    document.Replace(Messages.I000022 + "\n\n");
                    document.Replace(Messages.I000007 + "\n");

                    // 処理済みファイルの削除
                    if (tscToolBarSuccessRemove.Checked) {
                        // With the option on, each removal shifts later rows up by one, so the
                        // list row for fileNames[i] is i - offset; offset counts rows removed so
                        // far in this run. Example: files A,B,C all succeed; A is removed at row
                        // 0, then B is at row 0 (1 - 1) and C at row 0 (2 - 2).
                        lstFiles.Items.RemoveAt(i - offset);
                        offset++;
                    }
                } catch (Exception ex) {
                    // エラーメッセージの取得
                    int head = document.CaretIndex;
                    document.Replace(Messages.E000016Format(ex.Message) + "\n");
                    int end = document.CaretIndex;
                    // エラー箇所を赤字にする
                    for (int j = head; j < end; j++) {
                        // Keyword is drawn red because the Load handler maps that class to red, so
                        // errors show in red.
                        document.SetCharClass(j, CharClass.Keyword);
                    }
                    // The newline is written after the colouring range ends, so it stays
                    // uncoloured before the separator that closes the block.
                    document.Replace("\n");
                    document.Replace(Messages.I000007 + "\n");
                    // 失敗フラグの設定
                    isError = true;
                    // エラーが発生しても処理を継続されない場合はループを抜ける
                    if (!tscToolBarErrorDisregard.Checked) {
                        // Without the continue option the first failing file ends the run; files
                        // after it are neither run nor logged.
                        break;
                    }
                }
            }
            // 処理済みファイルを削除したので、オブジェクトの活性状態を設定し直す
            SetEnabled();
            // One summary box reports the whole run: any failed file makes it an error message,
            // even when later files succeeded.
            if (isError) {
                // エラーメッセージの表示
                MessageBox.Show(Messages.E000015,
                                Application.ProductName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            else {
                // 成功メッセージの表示
                MessageBox.Show(Messages.I000023,
                                Application.ProductName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Selecting or deselecting rows re-evaluates the up and down buttons through SetEnabled.
        /// </summary>
        private void lstFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // オブジェクトの活性状態の設定
            SetEnabled();
        }
        #endregion

        #region メソッド
        // オブジェクトの活性状態の設定
        private void SetEnabled() {
            // Execute and delete are allowed whenever the list has rows; up and down need exactly
            // one selected row.
            if (lstFiles.Items.Count > 0) {
                // ファイル選択数が 1 以外
                if (lstFiles.SelectedItems.Count != 1) {
                    // 上・下ボタンを無効に
                    btnUp.Enabled = false;
                    // Several rows or none selected: a move would have no single row to work on.
                    btnDown.Enabled = false;
                }
                // 1 ファイル選択
                else {
                    // 上・下ボタンを有効に
                    btnUp.Enabled = true;
                    btnDown.Enabled = true;
                }
                // Delete stays enabled even with nothing selected; it then removes nothing.
                btnDelete.Enabled = true;
                // ファイルがあれば実行可能
                tsbToolBarExecute.Enabled = true;
                // The menu item follows the toolbar button, and both execute paths check the
                // button's Enabled state.
                tsmiMenuExecute.Enabled = true;
            }
            else {
                // An empty list leaves nothing to move, delete or run, so every action except open
                // is disabled.
                btnUp.Enabled = false;
                btnDown.Enabled = false;
                btnDelete.Enabled = false;
                tsbToolBarExecute.Enabled = false;
                tsmiMenuExecute.Enabled = false;
            }
        }
        #endregion
    }
}
