/*
 * Runs the options dialog. On load it copies the application settings, and any file associations
 * found in the registry, into the controls. On OK it checks the three font selectors, the cache
 * size and the cache folder, rewrites the registry associations if they changed, and only then
 * writes every setting back. The twelve extension text boxes and twelve check boxes are kept in
 * two lists built in the constructor, and the associations read at load are kept in two parallel
 * lists. The same index i links all four lists, which is how Associate() compares what was loaded
 * with what is on screen. Any failed check returns from the OK handler early, so the dialog stays
 * open and no setting is written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CalraBex.SQLBrowser.Base;
using CalraBex.SQLBrowser.Common;
using CalraBex.SQLBrowser.Properties;
using CalraBex.UIControls;
using CalraBex.Utility;
using Microsoft.Win32;

namespace CalraBex.SQLBrowser.Dialog
{
    /// <summary>
    /// オプションダイアログクラス
    /// </summary>
    public partial class FormOptionDialog : FormBase
    {
        #region 変数

        /// <summary>キャッシュファイルの保存先</summary>
        private string _cachePath = string.Empty;

        /// <summary>関連付けリスト</summary>
        private List<string> _associateExtensions = new List<string>();

        /// <summary>関連付け有効リスト</summary>
        private List<bool> _associateEnabled = new List<bool>();

        /// <summary>テキストボックスコントロールリスト</summary>
        private List<TextBox> _txtAssociateList = new List<TextBox>();

        /// <summary>チェックボックスコントロールリスト</summary>
        private List<CheckBox> _chkAssociateList = new List<CheckBox>();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 初期化処理を行う
        /// </summary>
        public FormOptionDialog()
        {
            // Must run before the list building below, because the designer-created controls are
            // null until InitializeComponent assigns them.
            InitializeComponent();

            // Rows are added in order 1 to 12, so list index 0 is row 1. The load handler,
            // Associate() and the default button all rely on this index to pair a text box with
            // its check box and with a loaded extension.
            _txtAssociateList.Add(txtAssociate1);
            _txtAssociateList.Add(txtAssociate2);
            _txtAssociateList.Add(txtAssociate3);
            _txtAssociateList.Add(txtAssociate4);
            _txtAssociateList.Add(txtAssociate5);
            _txtAssociateList.Add(txtAssociate6);
            _txtAssociateList.Add(txtAssociate7);
            _txtAssociateList.Add(txtAssociate8);
            _txtAssociateList.Add(txtAssociate9);
            _txtAssociateList.Add(txtAssociate10);
            _txtAssociateList.Add(txtAssociate11);
            _txtAssociateList.Add(txtAssociate12);

            // Kept in the same order as the text box list, so that _chkAssociateList[i] belongs to
            // _txtAssociateList[i].
            _chkAssociateList.Add(chkAssociate1);
            _chkAssociateList.Add(chkAssociate2);
            _chkAssociateList.Add(chkAssociate3);
            _chkAssociateList.Add(chkAssociate4);
            _chkAssociateList.Add(chkAssociate5);
            _chkAssociateList.Add(chkAssociate6);
            _chkAssociateList.Add(chkAssociate7);
            _chkAssociateList.Add(chkAssociate8);
            _chkAssociateList.Add(chkAssociate9);
            _chkAssociateList.Add(chkAssociate10);
            _chkAssociateList.Add(chkAssociate11);
            _chkAssociateList.Add(chkAssociate12);
        }

        #endregion

        #region イベント

        /// <summary>
        /// ロード時のイベント（設定値を画面に反映）
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FormOptionDialog_Load(object sender, EventArgs e)
        {
            #region エディタの表示設定

            //エディタのフォント設定
            fntSelectorEditor.FontSize = Settings.Default.EditorFontSize;
            // RefreshSample is called only after both the size and the name are assigned, so the
            // preview shows the stored pair together.
            fntSelectorEditor.FontName = Settings.Default.EditorFontName;
            fntSelectorEditor.RefreshSample();

            //タブ文字数
            nudTabWidth.Value = Settings.Default.TabWidth;

            //タブの代替
            rdoTabToSpaceTrue.Checked = Settings.Default.TabToSpace;
            // Both radio buttons are set explicitly, because the designer starts with the "replace
            // with spaces" button checked.
            rdoTabToSpaceFalse.Checked = !Settings.Default.TabToSpace;

            //自動インデント
            chkAutoIndent.Checked = Settings.Default.AutoIndent;

            //「EOF」を記号で表示
            chkDrawsEof.Checked = Settings.Default.DrawsEof;

            //改行文字を記号で表示
            chkDrawsEol.Checked = Settings.Default.DrawsEol;

            //全角空白を記号で表示
            chkDrawsFullWidthSpace.Checked = Settings.Default.DrawsFullWidthSpace;

            //半角空白を記号で表示
            chkDrawsSpace.Checked = Settings.Default.DrawsSpace;

            //タブ文字を記号で表示
            chkDrawsTab.Checked = Settings.Default.DrawsTab;

            //現在行にアンダーラインを表示
            chkHighlightCurrentLine.Checked = Settings.Default.HighlightCurrentLine;

            //ルーラーの表示
            chkShowsHRuler.Checked = Settings.Default.ShowsHRuler;

            //行番号の表示
            chkShowsLineNumber.Checked = Settings.Default.ShowsLineNumber;

            #endregion

            #region データ

            // Same pattern as the editor font, applied to the data font selector.
            fntSelectorData.FontSize = Settings.Default.DataFontSize;
            fntSelectorData.FontName = Settings.Default.DataFontName;
            fntSelectorData.RefreshSample();

            #endregion

            #region SQL整形

            // The case order matches the combo box items: none, upper case, lower case. A stored
            // value matching no case leaves SelectedIndex at -1, and the save switch then leaves
            // the setting unchanged.
            switch (Settings.Default.KeywordConversion)
            {
                case Sql.KeywordConversion.KeywordNone:
                    cmbKeywordConversion.SelectedIndex = 0;
                    break;

                case Sql.KeywordConversion.KeywordUpperCase:
                    cmbKeywordConversion.SelectedIndex = 1;
                    break;

                case Sql.KeywordConversion.KeywordLowerCase:
                    cmbKeywordConversion.SelectedIndex = 2;
                    break;
            }

            // Index 0 means a line break after the comma and index 1 a line break before it,
            // matching the item order in the designer.
            switch (Settings.Default.CommaEndOfLineType)
            {
                case Sql.CommaEndOfLineType.After:
                    cmbCommaEndOfLineType.SelectedIndex = 0;
                    break;

                case Sql.CommaEndOfLineType.Before:
                    cmbCommaEndOfLineType.SelectedIndex = 1;
                    break;
            }

            #endregion

            #region SQL入力支援

            // The period-triggered suggestion option is a single check box. The note on the page
            // says Ctrl+Space still shows suggestions when this box is unchecked.
            chkSuggest.Checked = Settings.Default.QuerySuggest;

            #endregion

            #region キャッシュ

            //キャッシュファイルの最大サイズ（MB）
            cmbCacheSize.Text = (Settings.Default.CacheFileMaxByteLength / 1024 / 1024).ToString();

            //キャッシュファイルの保存先
            if (!Settings.Default.CacheFilePath.Contains(Path.DirectorySeparatorChar.ToString()))
            {
                // A stored path with no directory separator is not shown as it is. The text box
                // shows the path currently used by the main form's cache file manager instead.
                txtCachePath.Text = AppBase.FormMain.CacheFileManager.FilePath;
            }
            else
            {
                txtCachePath.Text = Settings.Default.CacheFilePath;
            }
            // Records the path as displayed, so that OK writes CacheFilePath only when the user
            // edits it. A stored value without a separator therefore survives unless the text is
            // changed.
            _cachePath = txtCachePath.Text;

            #endregion

            #region 関連付け

            // Prefix of the file-type keys this program creates, for example ProductName + "." +
            // "sql". Matching upper-cases both sides, so the search ignores case.
            string productRootKey = Application.ProductName + ".";

            //登録されているキーの取得
            foreach (string rootKeyName in Registry.ClassesRoot.GetSubKeyNames())
            {
                if (rootKeyName.ToUpper().StartsWith(productRootKey.ToUpper()))
                {
                    // Strips the prefix and lower-cases the rest, so a key "<ProductName>.SQL" is
                    // stored as "sql" without a dot. Associate() adds the dot back when it builds
                    // key names.
                    string extension = rootKeyName.Substring(productRootKey.Length).ToLower();
                    _associateExtensions.Add(extension);

                    //「shell\open」キーがあれば関連付けが有効（実行Pathのチェックはしない）
                    try
                    {
                        // An association counts as enabled only when the type key has a
                        // "shell\open" subkey. The throw in the else branch sends a missing subkey
                        // to the same catch as any failure while opening keys. Either way exactly
                        // one bool is added per extension, which keeps the two lists parallel.
                        RegistryKey rootKey = Registry.ClassesRoot.OpenSubKey(rootKeyName);
                        RegistryKey shellKey = rootKey.OpenSubKey(@"shell\open");
                        rootKey.Close();
                        if (shellKey != null)
                        {
                            shellKey.Close();
                            _associateEnabled.Add(true);
                        }
                        else
                        {
                            throw new Exception();
                        }
                    }
                    catch
                    {
                        _associateEnabled.Add(false);
                    }
                }
            }

            // Fills rows in registry enumeration order. Rows beyond the number of loaded
            // extensions keep their empty designer state.
            if (_associateExtensions.Count != 0)
            {
                for (int intCounter = 0; intCounter < _associateExtensions.Count; intCounter++)
                {
                    _txtAssociateList[intCounter].Text = _associateExtensions[intCounter];
                    _chkAssociateList[intCounter].Checked = _associateEnabled[intCounter];
                }
            }

            #endregion

            #region 印刷

            // Print font uses the same load and refresh pattern as the other two font selectors.
            fntSelectorPrint.FontSize = Settings.Default.PrintFontSize;
            fntSelectorPrint.FontName = Settings.Default.PrintFontName;
            fntSelectorPrint.RefreshSample();

            #endregion
        }

        /// <summary>
        /// OKボタンクリック時のイベント（入力チェックを行い、設定値を保存）
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //フォントの検証
            try
            {
                // ValidateInput reports failure by throwing. The exception message "FontError" or
                // "SizeError" decides which field gets focus and which message appears. Any other
                // message only switches to the tab and stops the save.
                fntSelectorEditor.ValidateInput();
            }
            catch (Exception ex)
            {
                tbcOption.SelectedTab = tpgEditor1;
                if (ex.Message == "FontError")
                {
                    fntSelectorEditor.FocusFont();
                    MessageBox.Show(Messages.I000016, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (ex.Message == "SizeError")
                {
                    fntSelectorEditor.FocusSize();
                    MessageBox.Show(Messages.I000017, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return;
            }

            //フォントの検証
            try
            {
                // Same check for the data font, shown on the data tab.
                fntSelectorData.ValidateInput();
            }
            catch (Exception ex)
            {
                tbcOption.SelectedTab = tpgData;
                if (ex.Message == "FontError")
                {
                    fntSelectorData.FocusFont();
                    MessageBox.Show(Messages.I000016, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (ex.Message == "SizeError")
                {
                    fntSelectorData.FocusSize();
                    MessageBox.Show(Messages.I000017, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return;
            }

            // Holds the size in megabytes as typed. It is multiplied by 1024 * 1024 when saved, so
            // 512 becomes 536870912 bytes. The load handler reverses this by integer division, so
            // any remainder under one megabyte is not shown.
            long cacheFileMaxByteLength = 0;
            //キャッシュファイルの最大サイズの入力チェック
            if (!long.TryParse(cmbCacheSize.Text, out cacheFileMaxByteLength))
            {
                // Reached when the text is not a whole number, for example "abc" or an empty box.
                // The cache tab is brought forward with the size box focused.
                tbcOption.SelectedTab = tpgCache;
                ActiveControl = cmbCacheSize;
                MessageBox.Show(Messages.I000018, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //キャッシュファイルの保存先の存在チェック
            if (!Directory.Exists(txtCachePath.Text))
            {
                // Offers to create the missing folder. Answering No returns without any message
                // and leaves the dialog open.
                DialogResult result = MessageBox.Show(Messages.Q000007Format(txtCachePath.Text), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    try
                    {
                        // The folder is created here, before the print font check and the
                        // association step. It therefore stays on disk even if one of those later
                        // steps returns early.
                        Directory.CreateDirectory(txtCachePath.Text);
                    }
                    catch (Exception ex)
                    {
                        tbcOption.SelectedTab = tpgCache;
                        ActiveControl = txtCachePath;
                        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    return;
                }
            }

            //フォントの検証
            try
            {
                // The print font is checked after the cache checks, so a cache problem is reported
                // before a print font problem.
                fntSelectorPrint.ValidateInput();
            }
            catch (Exception ex)
            {
                tbcOption.SelectedTab = tpgPrint;
                if (ex.Message == "FontError")
                {
                    fntSelectorPrint.FocusFont();
                    MessageBox.Show(Messages.I000016, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (ex.Message == "SizeError")
                {
                    fntSelectorPrint.FocusSize();
                    MessageBox.Show(Messages.I000017, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return;
            }

            // Returns false when the user cancels the confirmation or a registry call fails.
            // Either way this happens before any Settings value is written.
            if (!Associate())
            {
                return;
            }

            #region エディタの表示設定

            //フォントサイズ
            Settings.Default.EditorFontSize = fntSelectorEditor.FontSize;
            //フォント名
            Settings.Default.EditorFontName = fntSelectorEditor.FontName;
            //タブ文字数
            Settings.Default.TabWidth = (int)nudTabWidth.Value;
            //タブの代替
            Settings.Default.TabToSpace = rdoTabToSpaceTrue.Checked;
            //自動インデント
            Settings.Default.AutoIndent = chkAutoIndent.Checked;
            //「EOF」を記号で表示
            Settings.Default.DrawsEof = chkDrawsEof.Checked;
            //改行文字を記号で表示
            Settings.Default.DrawsEol = chkDrawsEol.Checked;
            //全角空白を記号で表示
            Settings.Default.DrawsFullWidthSpace = chkDrawsFullWidthSpace.Checked;
            //半角空白を記号で表示
            Settings.Default.DrawsSpace = chkDrawsSpace.Checked;
            //タブ文字を記号で表示
            Settings.Default.DrawsTab = chkDrawsTab.Checked;
            //現在行にアンダーラインを表示
            Settings.Default.HighlightCurrentLine = chkHighlightCurrentLine.Checked;
            //ルーラーの表示
            Settings.Default.ShowsHRuler = chkShowsHRuler.Checked;
            //行番号の表示
            Settings.Default.ShowsLineNumber = chkShowsLineNumber.Checked;

            #endregion

            #region データ

            //フォントサイズ
            Settings.Default.DataFontSize = fntSelectorData.FontSize;
            //フォント名
            Settings.Default.DataFontName = fntSelectorData.FontName;

            #endregion

            #region SQL整形

            // Reverses the load mapping: index 0 is none, 1 is upper case, 2 is lower case. With
            // index -1 the setting is left as it was.
            switch (cmbKeywordConversion.SelectedIndex)
            {
                case 0:
                    Settings.Default.KeywordConversion = Sql.KeywordConversion.KeywordNone;
                    break;

                case 1:
                    Settings.Default.KeywordConversion = Sql.KeywordConversion.KeywordUpperCase;
                    break;

                case 2:
                    Settings.Default.KeywordConversion = Sql.KeywordConversion.KeywordLowerCase;
                    break;
            }

            // Index 0 stores After and index 1 stores Before, matching the item order.
            switch (cmbCommaEndOfLineType.SelectedIndex)
            {
                case 0:
                    Settings.Default.CommaEndOfLineType = Sql.CommaEndOfLineType.After;
                    break;

                case 1:
                    Settings.Default.CommaEndOfLineType = Sql.CommaEndOfLineType.Before;
                    break;
            }

            #endregion

            #region SQL入力支援

            // Written only after every check and the association step have succeeded.
            Settings.Default.QuerySuggest = chkSuggest.Checked;

            #endregion

            #region キャッシュ

            //キャッシュファイルの最大サイズ（MB）
            Settings.Default.CacheFileMaxByteLength = cacheFileMaxByteLength * 1024 * 1024;
            //キャッシュファイルの保存先
            if (_cachePath != txtCachePath.Text)
            {
                // Skipped when the text still equals the path shown at load, so the displayed
                // fallback path is never stored in place of the original value.
                Settings.Default.CacheFilePath = txtCachePath.Text;
            }

            #endregion

            #region 印刷

            //フォントサイズ
            Settings.Default.PrintFontSize = fntSelectorPrint.FontSize;
            //フォント名
            Settings.Default.PrintFontName = fntSelectorPrint.FontName;

            #endregion

            // Setting DialogResult closes the modal dialog with OK. btnOK has no DialogResult of
            // its own, so every earlier return keeps the form open.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャッシュファイルの保存先フォルダ選択時のイベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnCachePath_Click(object sender, EventArgs e)
        {
            // The folder browser opens at the current text. The text box changes only if the user
            // confirms a folder.
            folderBrowserDialogCache.SelectedPath = txtCachePath.Text;
            DialogResult result = folderBrowserDialogCache.ShowDialog();
            if (result == DialogResult.OK)
            {
                txtCachePath.Text = folderBrowserDialogCache.SelectedPath;
            }
        }

        /// <summary>
        /// Alt+letter shortcuts that match the (&amp;X) mnemonics in the labels. A key acts only on
        /// the tab currently shown, so Alt+S focuses the editor font size on the first editor tab
        /// but the cache size box on the cache tab.
        /// </summary>
        private void FormOptionDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Alt)
            {
                return;
            }
            if (tbcOption.SelectedTab == tpgEditor1)
            {
                if (e.KeyCode == Keys.F)
                {
                    fntSelectorEditor.FocusFont();
                }
                if (e.KeyCode == Keys.S)
                {
                    fntSelectorEditor.FocusSize();
                }
                if (e.KeyCode == Keys.T)
                {
                    ActiveControl = nudTabWidth;
                }
            }
            if (tbcOption.SelectedTab == tpgData)
            {
                if (e.KeyCode == Keys.F)
                {
                    fntSelectorData.FocusFont();
                }
                if (e.KeyCode == Keys.S)
                {
                    fntSelectorData.FocusSize();
                }
            }
            if (tbcOption.SelectedTab == tpgFormat)
            {
                if (e.KeyCode == Keys.K)
                {
                    ActiveControl = cmbKeywordConversion;
                }
                if (e.KeyCode == Keys.C)
                {
                    ActiveControl = cmbCommaEndOfLineType;
                }
            }
            if (tbcOption.SelectedTab == tpgCache)
            {
                if (e.KeyCode == Keys.S)
                {
                    ActiveControl = cmbCacheSize;
                }
                if (e.KeyCode == Keys.F)
                {
                    ActiveControl = txtCachePath;
                }
            }
        }

        #endregion

        #region 関連付け

        /// <summary>
        /// 画面の情報をレジストリへ反映する
        /// </summary>
        /// <returns>
        /// true：成功
        /// false：失敗
        /// </returns>
        private bool Associate()
        {
            // Looks for a change in any loaded row. The text is trimmed and lower-cased before the
            // comparison, so "SQL " still equals a loaded "sql".
            bool tempIsChanged = false;
            for (int i = 0; i < _associateExtensions.Count; i++)
            {
                if (_txtAssociateList[i].Text.Trim().ToLower() != _associateExtensions[i] || _chkAssociateList[i].Checked != _associateEnabled[i])
                {
                    tempIsChanged = true;
                    break;
                }
            }
            if (!tempIsChanged)
            {
                // Rows past the loaded count start empty, so any non-blank text there counts as a
                // new association.
                for (int j = _associateExtensions.Count; j < _txtAssociateList.Count; j++)
                {
                    if (_txtAssociateList[j].Text.Trim() != string.Empty)
                    {
                        tempIsChanged = true;
                        break;
                    }
                }
            }
            // With no change, the registry is left alone and no confirmation is shown.
            if (!tempIsChanged)
            {
                return true;
            }
            // Asks once before the registry is touched. Cancel returns false, which keeps the
            // options dialog open.
            DialogResult tempResult = MessageBox.Show(Messages.Q000008, Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (tempResult == DialogResult.Cancel)
            {
                return false;
            }
            try
            {
                for (int i = 0; i < _associateExtensions.Count; i++)
                {
                    string extentionSubKey = "." + _associateExtensions[i];
                    string productSubKey = Application.ProductName + extentionSubKey;
                    // Removes every association that was loaded, both the ".ext" key and the
                    // "<ProductName>.ext" key, before rewriting from the screen. The
                    // single-argument DeleteSubKeyTree throws if a key does not exist. The catch
                    // then shows the message and returns false.
                    Registry.ClassesRoot.DeleteSubKeyTree(extentionSubKey);
                    Registry.ClassesRoot.DeleteSubKeyTree(productSubKey);
                }

                for (int i = 0; i < _txtAssociateList.Count; i++)
                {
                    // Normalises each row's text: "SQL" and ".Sql" both become ".sql". The type
                    // key then becomes ProductName + ".sql", which is the prefix the load handler
                    // searches for. Blank rows are skipped.
                    string extSubKey = _txtAssociateList[i].Text.Trim().ToLower();
                    if (extSubKey == string.Empty)
                    {
                        continue;
                    }
                    if (!extSubKey.StartsWith("."))
                    {
                        extSubKey = "." + extSubKey;
                    }
                    // The executable path is quoted so that paths containing spaces stay one
                    // argument. The shell replaces %1 with the opened file.
                    string cmdStr = "\"" + Application.ExecutablePath + "\" %1";
                    string keyStr = Application.ProductName + extSubKey;

                    RegistryKey extKey = Registry.ClassesRoot.CreateSubKey(extSubKey);
                    // The extension key's default value names the type key, linking ".sql" to
                    // "<ProductName>.sql".
                    extKey.SetValue(string.Empty, keyStr);
                    extKey.Close();

                    // The type key is created for every non-blank row, but only checked rows get
                    // "shell\open\command". An unchecked row therefore loads back as unchecked
                    // next time, because the load handler tests for "shell\open".
                    RegistryKey typeKey = Registry.ClassesRoot.CreateSubKey(keyStr);

                    //関連付け有効
                    if (_chkAssociateList[i].Checked)
                    {
                        //コマンド登録
                        RegistryKey commandKey = typeKey.CreateSubKey(@"shell\open\command");
                        commandKey.SetValue(string.Empty, cmdStr);
                        commandKey.Close();

                        //アイコン登録
                        RegistryKey iconKey = Registry.ClassesRoot.CreateSubKey(keyStr + @"\DefaultIcon");
                        // The default icon uses the "path,index" form, pointing at icon index 1
                        // inside the executable.
                        iconKey.SetValue("", Application.ExecutablePath + ",1");
                        iconKey.Close();
                    }
                    typeKey.Close();
                }

                //シェルに登録情報更新（アイコンの更新）
                //SHCNE_ASSOCCHANGED, SHCNF_FLUSH
                WindowsAPI.SHChangeNotify(0x08000000, 0x1000, IntPtr.Zero, IntPtr.Zero);
                // Reached only after all deletions and writes have succeeded. Any exception before
                // this point goes to the error message and returns false.
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// すべてのチェックを解除する
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnAssociateClear_Click(object sender, EventArgs e)
        {
            // Only empties the controls. The registry changes when OK runs Associate(), which then
            // deletes the loaded associations and writes none.
            for (int intCounter = 0; intCounter < _txtAssociateList.Count; intCounter++)
            {
                _txtAssociateList[intCounter].Text = string.Empty;
                _chkAssociateList[intCounter].Checked = false;
            }
        }

        /// <summary>
        /// 「*.sql」：Browserを関連付ける
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnAssociateDefault_Click(object sender, EventArgs e)
        {
            // Clears every row first, so the result is exactly one association: "sql" in the first
            // row, checked.
            btnAssociateClear_Click(this, EventArgs.Empty);
            _txtAssociateList[0].Text = "sql";
            _chkAssociateList[0].Checked = true;
        }

        #endregion
    }
}
