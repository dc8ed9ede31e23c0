namespace CalraBex.SQLBrowser.Dialog
{
    partial class FormOptionDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tbcOption = new System.Windows.Forms.TabControl();
            this.tpgEditor1 = new System.Windows.Forms.TabPage();
            this.grpEditorFont = new System.Windows.Forms.GroupBox();
            this.fntSelectorEditor = new CalraBex.UIControls.FontSelector();
            this.grpTab = new System.Windows.Forms.GroupBox();
            this.rdoTabToSpaceFalse = new System.Windows.Forms.RadioButton();
            this.rdoTabToSpaceTrue = new System.Windows.Forms.RadioButton();
            this.nudTabWidth = new System.Windows.Forms.NumericUpDown();
            this.lblTabWidth = new System.Windows.Forms.Label();
            this.tpgEditor2 = new System.Windows.Forms.TabPage();
            this.grpShow = new System.Windows.Forms.GroupBox();
            this.chkAutoIndent = new System.Windows.Forms.CheckBox();
            this.chkHighlightCurrentLine = new System.Windows.Forms.CheckBox();
            this.chkDrawsSpace = new System.Windows.Forms.CheckBox();
            this.chkDrawsFullWidthSpace = new System.Windows.Forms.CheckBox();
            this.chkDrawsEof = new System.Windows.Forms.CheckBox();
            this.chkDrawsTab = new System.Windows.Forms.CheckBox();
            this.chkDrawsEol = new System.Windows.Forms.CheckBox();
            this.chkShowsHRuler = new System.Windows.Forms.CheckBox();
            this.chkShowsLineNumber = new System.Windows.Forms.CheckBox();
            this.tpgData = new System.Windows.Forms.TabPage();
            this.grpFontData = new System.Windows.Forms.GroupBox();
            this.fntSelectorData = new CalraBex.UIControls.FontSelector();
            this.tpgFormat = new System.Windows.Forms.TabPage();
            this.grpFormat = new System.Windows.Forms.GroupBox();
            this.cmbCommaEndOfLineType = new System.Windows.Forms.ComboBox();
            this.lblCommaEndOfLineType = new System.Windows.Forms.Label();
            this.cmbKeywordConversion = new System.Windows.Forms.ComboBox();
            this.lblKeywordConversion = new System.Windows.Forms.Label();
            this.tpgSuggest = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblSuggestInformation = new System.Windows.Forms.Label();
            this.chkSuggest = new System.Windows.Forms.CheckBox();
            this.tpgCache = new System.Windows.Forms.TabPage();
            this.grpCache = new System.Windows.Forms.GroupBox();
            this.lblWarningCachePath = new System.Windows.Forms.Label();
            this.btnCachePath = new System.Windows.Forms.Button();
            this.lblCachePath = new System.Windows.Forms.Label();
            this.txtCachePath = new System.Windows.Forms.TextBox();
            this.lblWarningCacheSize = new System.Windows.Forms.Label();
            this.lblCacheSize = new System.Windows.Forms.Label();
            this.cmbCacheSize = new System.Windows.Forms.ComboBox();
            this.tpgAssociate = new System.Windows.Forms.TabPage();
            System.Windows.Forms.GroupBox grpAssociate = new System.Windows.Forms.GroupBox();
            this.btnAssociateDefault = new System.Windows.Forms.Button();
            this.btnAssociateClear = new System.Windows.Forms.Button();
            this.txtAssociate12 = new System.Windows.Forms.TextBox();
            this.chkAssociate12 = new System.Windows.Forms.CheckBox();
            this.txtAssociate11 = new System.Windows.Forms.TextBox();
            this.chkAssociate11 = new System.Windows.Forms.CheckBox();
            this.txtAssociate9 = new System.Windows.Forms.TextBox();
            this.chkAssociate9 = new System.Windows.Forms.CheckBox();
            this.txtAssociate6 = new System.Windows.Forms.TextBox();
            this.chkAssociate6 = new System.Windows.Forms.CheckBox();
            this.txtAssociate5 = new System.Windows.Forms.TextBox();
            this.chkAssociate5 = new System.Windows.Forms.CheckBox();
            this.txtAssociate3 = new System.Windows.Forms.TextBox();
            this.chkAssociate3 = new System.Windows.Forms.CheckBox();
            this.txtAssociate2 = new System.Windows.Forms.TextBox();
            this.chkAssociate2 = new System.Windows.Forms.CheckBox();
            this.txtAssociate10 = new System.Windows.Forms.TextBox();
            this.chkAssociate10 = new System.Windows.Forms.CheckBox();
            this.txtAssociate8 = new System.Windows.Forms.TextBox();
            this.chkAssociate8 = new System.Windows.Forms.CheckBox();
            this.lblAssociate2 = new System.Windows.Forms.Label();
            this.lblAssociate1 = new System.Windows.Forms.Label();
            this.txtAssociate7 = new System.Windows.Forms.TextBox();
            this.chkAssociate7 = new System.Windows.Forms.CheckBox();
            this.txtAssociate4 = new System.Windows.Forms.TextBox();
            this.chkAssociate4 = new System.Windows.Forms.CheckBox();
            this.txtAssociate1 = new System.Windows.Forms.TextBox();
            this.chkAssociate1 = new System.Windows.Forms.CheckBox();
            this.tpgPrint = new System.Windows.Forms.TabPage();
            this.grpFontPrint = new System.Windows.Forms.GroupBox();
            this.fntSelectorPrint = new CalraBex.UIControls.FontSelector();
            this.folderBrowserDialogCache = new System.Windows.Forms.FolderBrowserDialog();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            grpAssociate.SuspendLayout();
            this.tbcOption.SuspendLayout();
            this.tpgEditor1.SuspendLayout();
            this.grpEditorFont.SuspendLayout();
            this.grpTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTabWidth)).BeginInit();
            this.tpgEditor2.SuspendLayout();
            this.grpShow.SuspendLayout();
            this.tpgData.SuspendLayout();
            this.grpFontData.SuspendLayout();
            this.tpgFormat.SuspendLayout();
            this.grpFormat.SuspendLayout();
            this.tpgSuggest.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tpgCache.SuspendLayout();
            this.grpCache.SuspendLayout();
            this.tpgAssociate.SuspendLayout();
            this.tpgPrint.SuspendLayout();
            this.grpFontPrint.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(458, 313);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(364, 313);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tbcOption
            // 
            this.tbcOption.Controls.Add(this.tpgEditor1);
            this.tbcOption.Controls.Add(this.tpgEditor2);
            this.tbcOption.Controls.Add(this.tpgData);
            this.tbcOption.Controls.Add(this.tpgFormat);
            this.tbcOption.Controls.Add(this.tpgSuggest);
            this.tbcOption.Controls.Add(this.tpgCache);
            this.tbcOption.Controls.Add(this.tpgAssociate);
            this.tbcOption.Controls.Add(this.tpgPrint);
            this.tbcOption.Location = new System.Drawing.Point(12, 12);
            this.tbcOption.Multiline = true;
            this.tbcOption.Name = "tbcOption";
            this.tbcOption.SelectedIndex = 0;
            this.tbcOption.Size = new System.Drawing.Size(534, 295);
            this.tbcOption.TabIndex = 0;
            // 
            // tpgEditor1
            // 
            this.tpgEditor1.Controls.Add(this.grpEditorFont);
            this.tpgEditor1.Controls.Add(this.grpTab);
            this.tpgEditor1.Location = new System.Drawing.Point(4, 21);
            this.tpgEditor1.Name = "tpgEditor1";
            this.tpgEditor1.Size = new System.Drawing.Size(526, 270);
            this.tpgEditor1.TabIndex = 2;
            this.tpgEditor1.Text = "エディタ１";
            this.tpgEditor1.UseVisualStyleBackColor = true;
            // 
            // grpEditorFont
            // 
            this.grpEditorFont.Controls.Add(this.fntSelectorEditor);
            this.grpEditorFont.Location = new System.Drawing.Point(14, 9);
            this.grpEditorFont.Name = "grpEditorFont";
            this.grpEditorFont.Size = new System.Drawing.Size(498, 168);
            this.grpEditorFont.TabIndex = 0;
            this.grpEditorFont.TabStop = false;
            this.grpEditorFont.Text = "フォント";
            // 
            // fntSelectorEditor
            // 
            this.fntSelectorEditor.Location = new System.Drawing.Point(18, 18);
            this.fntSelectorEditor.Name = "fntSelectorEditor";
            this.fntSelectorEditor.Size = new System.Drawing.Size(270, 142);
            this.fntSelectorEditor.TabIndex = 0;
            // 
            // grpTab
            // 
            this.grpTab.Controls.Add(this.rdoTabToSpaceFalse);
            this.grpTab.Controls.Add(this.rdoTabToSpaceTrue);
            this.grpTab.Controls.Add(this.nudTabWidth);
            this.grpTab.Controls.Add(this.lblTabWidth);
            this.grpTab.Location = new System.Drawing.Point(14, 183);
            this.grpTab.Name = "grpTab";
            this.grpTab.Size = new System.Drawing.Size(498, 74);
            this.grpTab.TabIndex = 1;
            this.grpTab.TabStop = false;
            this.grpTab.Text = "タブ";
            // 
            // rdoTabToSpaceFalse
            // 
            this.rdoTabToSpaceFalse.AutoSize = true;
            this.rdoTabToSpaceFalse.Location = new System.Drawing.Point(109, 46);
            this.rdoTabToSpaceFalse.Name = "rdoTabToSpaceFalse";
            this.rdoTabToSpaceFalse.Size = new System.Drawing.Size(73, 16);
            this.rdoTabToSpaceFalse.TabIndex = 3;
            this.rdoTabToSpaceFalse.Text = "タブを保持";
            this.rdoTabToSpaceFalse.UseVisualStyleBackColor = true;
            // 
            // rdoTabToSpaceTrue
            // 
            this.rdoTabToSpaceTrue.AutoSize = true;
            this.rdoTabToSpaceTrue.Checked = true;
            this.rdoTabToSpaceTrue.Location = new System.Drawing.Point(18, 46);
            this.rdoTabToSpaceTrue.Name = "rdoTabToSpaceTrue";
            this.rdoTabToSpaceTrue.Size = new System.Drawing.Size(80, 16);
            this.rdoTabToSpaceTrue.TabIndex = 2;
            this.rdoTabToSpaceTrue.TabStop = true;
            this.rdoTabToSpaceTrue.Text = "空白に置換";
            this.rdoTabToSpaceTrue.UseVisualStyleBackColor = true;
            // 
            // nudTabWidth
            // 
            this.nudTabWidth.Location = new System.Drawing.Point(95, 18);
            this.nudTabWidth.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.nudTabWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTabWidth.Name = "nudTabWidth";
            this.nudTabWidth.Size = new System.Drawing.Size(36, 19);
            this.nudTabWidth.TabIndex = 1;
            this.nudTabWidth.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // lblTabWidth
            // 
            this.lblTabWidth.AutoSize = true;
            this.lblTabWidth.Location = new System.Drawing.Point(16, 21);
            this.lblTabWidth.Name = "lblTabWidth";
            this.lblTabWidth.Size = new System.Drawing.Size(75, 12);
            this.lblTabWidth.TabIndex = 0;
            this.lblTabWidth.Text = "タブ文字数(&T):";
            // 
            // tpgEditor2
            // 
            this.tpgEditor2.Controls.Add(this.grpShow);
            this.tpgEditor2.Location = new System.Drawing.Point(4, 21);
            this.tpgEditor2.Name = "tpgEditor2";
            this.tpgEditor2.Size = new System.Drawing.Size(526, 270);
            this.tpgEditor2.TabIndex = 4;
            this.tpgEditor2.Text = "エディタ２";
            this.tpgEditor2.UseVisualStyleBackColor = true;
            // 
            // grpShow
            // 
            this.grpShow.Controls.Add(this.chkAutoIndent);
            this.grpShow.Controls.Add(this.chkHighlightCurrentLine);
            this.grpShow.Controls.Add(this.chkDrawsSpace);
            this.grpShow.Controls.Add(this.chkDrawsFullWidthSpace);
            this.grpShow.Controls.Add(this.chkDrawsEof);
            this.grpShow.Controls.Add(this.chkDrawsTab);
            this.grpShow.Controls.Add(this.chkDrawsEol);
            this.grpShow.Controls.Add(this.chkShowsHRuler);
            this.grpShow.Controls.Add(this.chkShowsLineNumber);
            this.grpShow.Location = new System.Drawing.Point(14, 9);
            this.grpShow.Name = "grpShow";
            this.grpShow.Size = new System.Drawing.Size(498, 170);
            this.grpShow.TabIndex = 2;
            this.grpShow.TabStop = false;
            this.grpShow.Text = "表示/編集";
            // 
            // chkAutoIndent
            // 
            this.chkAutoIndent.AutoSize = true;
            this.chkAutoIndent.Location = new System.Drawing.Point(18, 135);
            this.chkAutoIndent.Name = "chkAutoIndent";
            this.chkAutoIndent.Size = new System.Drawing.Size(117, 16);
            this.chkAutoIndent.TabIndex = 8;
            this.chkAutoIndent.Text = "自動インデント有効";
            this.chkAutoIndent.UseVisualStyleBackColor = true;
            // 
            // chkHighlightCurrentLine
            // 
            this.chkHighlightCurrentLine.AutoSize = true;
            this.chkHighlightCurrentLine.Location = new System.Drawing.Point(220, 81);
            this.chkHighlightCurrentLine.Name = "chkHighlightCurrentLine";
            this.chkHighlightCurrentLine.Size = new System.Drawing.Size(165, 16);
            this.chkHighlightCurrentLine.TabIndex = 5;
            this.chkHighlightCurrentLine.Text = "現在行にアンダーラインを表示";
            this.chkHighlightCurrentLine.UseVisualStyleBackColor = true;
            // 
            // chkDrawsSpace
            // 
            this.chkDrawsSpace.AutoSize = true;
            this.chkDrawsSpace.Location = new System.Drawing.Point(18, 108);
            this.chkDrawsSpace.Name = "chkDrawsSpace";
            this.chkDrawsSpace.Size = new System.Drawing.Size(139, 16);
            this.chkDrawsSpace.TabIndex = 6;
            this.chkDrawsSpace.Text = "半角空白を記号で表示";
            this.chkDrawsSpace.UseVisualStyleBackColor = true;
            // 
            // chkDrawsFullWidthSpace
            // 
            this.chkDrawsFullWidthSpace.AutoSize = true;
            this.chkDrawsFullWidthSpace.Location = new System.Drawing.Point(220, 108);
            this.chkDrawsFullWidthSpace.Name = "chkDrawsFullWidthSpace";
            this.chkDrawsFullWidthSpace.Size = new System.Drawing.Size(139, 16);
            this.chkDrawsFullWidthSpace.TabIndex = 7;
            this.chkDrawsFullWidthSpace.Text = "全角空白を記号で表示";
            this.chkDrawsFullWidthSpace.UseVisualStyleBackColor = true;
            // 
            // chkDrawsEof
            // 
            this.chkDrawsEof.AutoSize = true;
            this.chkDrawsEof.Location = new System.Drawing.Point(18, 81);
            this.chkDrawsEof.Name = "chkDrawsEof";
            this.chkDrawsEof.Size = new System.Drawing.Size(183, 16);
            this.chkDrawsEof.TabIndex = 4;
            this.chkDrawsEof.Text = "EOF（ファイル末尾）を記号で表示";
            this.chkDrawsEof.UseVisualStyleBackColor = true;
            // 
            // chkDrawsTab
            // 
            this.chkDrawsTab.AutoSize = true;
            this.chkDrawsTab.Location = new System.Drawing.Point(220, 54);
            this.chkDrawsTab.Name = "chkDrawsTab";
            this.chkDrawsTab.Size = new System.Drawing.Size(132, 16);
            this.chkDrawsTab.TabIndex = 3;
            this.chkDrawsTab.Text = "タブ文字を記号で表示";
            this.chkDrawsTab.UseVisualStyleBackColor = true;
            // 
            // chkDrawsEol
            // 
            this.chkDrawsEol.AutoSize = true;
            this.chkDrawsEol.Location = new System.Drawing.Point(18, 54);
            this.chkDrawsEol.Name = "chkDrawsEol";
            this.chkDrawsEol.Size = new System.Drawing.Size(139, 16);
            this.chkDrawsEol.TabIndex = 2;
            this.chkDrawsEol.Text = "改行文字を記号で表示";
            this.chkDrawsEol.UseVisualStyleBackColor = true;
            // 
            // chkShowsHRuler
            // 
            this.chkShowsHRuler.AutoSize = true;
            this.chkShowsHRuler.Location = new System.Drawing.Point(220, 27);
            this.chkShowsHRuler.Name = "chkShowsHRuler";
            this.chkShowsHRuler.Size = new System.Drawing.Size(96, 16);
            this.chkShowsHRuler.TabIndex = 1;
            this.chkShowsHRuler.Text = "ルーラーの表示";
            this.chkShowsHRuler.UseVisualStyleBackColor = true;
            // 
            // chkShowsLineNumber
            // 
            this.chkShowsLineNumber.AutoSize = true;
            this.chkShowsLineNumber.Location = new System.Drawing.Point(18, 27);
            this.chkShowsLineNumber.Name = "chkShowsLineNumber";
            this.chkShowsLineNumber.Size = new System.Drawing.Size(94, 16);
            this.chkShowsLineNumber.TabIndex = 0;
            this.chkShowsLineNumber.Text = "行番号の表示";
            this.chkShowsLineNumber.UseVisualStyleBackColor = true;
            // 
            // tpgData
            // 
            this.tpgData.Controls.Add(this.grpFontData);
            this.tpgData.Location = new System.Drawing.Point(4, 21);
            this.tpgData.Name = "tpgData";
            this.tpgData.Size = new System.Drawing.Size(526, 270);
            this.tpgData.TabIndex = 5;
            this.tpgData.Text = "データ";
            this.tpgData.UseVisualStyleBackColor = true;
            // 
            // grpFontData
            // 
            this.grpFontData.Controls.Add(this.fntSelectorData);
            this.grpFontData.Location = new System.Drawing.Point(14, 9);
            this.grpFontData.Name = "grpFontData";
            this.grpFontData.Size = new System.Drawing.Size(498, 168);
            this.grpFontData.TabIndex = 1;
            this.grpFontData.TabStop = false;
            this.grpFontData.Text = "フォント";
            // 
            // fntSelectorData
            // 
            this.fntSelectorData.Location = new System.Drawing.Point(18, 18);
            this.fntSelectorData.Name = "fntSelectorData";
            this.fntSelectorData.Size = new System.Drawing.Size(270, 142);
            this.fntSelectorData.TabIndex = 0;
            // 
            // tpgFormat
            // 
            this.tpgFormat.Controls.Add(this.grpFormat);
            this.tpgFormat.Location = new System.Drawing.Point(4, 21);
            this.tpgFormat.Name = "tpgFormat";
            this.tpgFormat.Size = new System.Drawing.Size(526, 270);
            this.tpgFormat.TabIndex = 3;
            this.tpgFormat.Text = "SQL整形";
            this.tpgFormat.UseVisualStyleBackColor = true;
            // 
            // grpFormat
            // 
            this.grpFormat.Controls.Add(this.cmbCommaEndOfLineType);
            this.grpFormat.Controls.Add(this.lblCommaEndOfLineType);
            this.grpFormat.Controls.Add(this.cmbKeywordConversion);
            this.grpFormat.Controls.Add(this.lblKeywordConversion);
            this.grpFormat.Location = new System.Drawing.Point(14, 9);
            this.grpFormat.Name = "grpFormat";
            this.grpFormat.Size = new System.Drawing.Size(498, 92);
            this.grpFormat.TabIndex = 2;
            this.grpFormat.TabStop = false;
            this.grpFormat.Text = "SQL整形";
            // 
            // cmbCommaEndOfLineType
            // 
            this.cmbCommaEndOfLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommaEndOfLineType.FormattingEnabled = true;
            this.cmbCommaEndOfLineType.Items.AddRange(new object[] {
            "カンマ（,）の後で改行",
            "カンマ（,）の前で改行"});
            this.cmbCommaEndOfLineType.Location = new System.Drawing.Point(115, 53);
            this.cmbCommaEndOfLineType.Name = "cmbCommaEndOfLineType";
            this.cmbCommaEndOfLineType.Size = new System.Drawing.Size(150, 20);
            this.cmbCommaEndOfLineType.TabIndex = 3;
            // 
            // lblCommaEndOfLineType
            // 
            this.lblCommaEndOfLineType.AutoSize = true;
            this.lblCommaEndOfLineType.Location = new System.Drawing.Point(16, 56);
            this.lblCommaEndOfLineType.Name = "lblCommaEndOfLineType";
            this.lblCommaEndOfLineType.Size = new System.Drawing.Size(96, 12);
            this.lblCommaEndOfLineType.TabIndex = 2;
            this.lblCommaEndOfLineType.Text = "カンマ（,）と改行(&C):";
            // 
            // cmbKeywordConversion
            // 
            this.cmbKeywordConversion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeywordConversion.FormattingEnabled = true;
            this.cmbKeywordConversion.Items.AddRange(new object[] {
            "変換しない",
            "大文字に変換",
            "小文字に変換"});
            this.cmbKeywordConversion.Location = new System.Drawing.Point(115, 24);
            this.cmbKeywordConversion.Name = "cmbKeywordConversion";
            this.cmbKeywordConversion.Size = new System.Drawing.Size(150, 20);
            this.cmbKeywordConversion.TabIndex = 1;
            // 
            // lblKeywordConversion
            // 
            this.lblKeywordConversion.AutoSize = true;
            this.lblKeywordConversion.Location = new System.Drawing.Point(16, 27);
            this.lblKeywordConversion.Name = "lblKeywordConversion";
            this.lblKeywordConversion.Size = new System.Drawing.Size(94, 12);
            this.lblKeywordConversion.TabIndex = 0;
            this.lblKeywordConversion.Text = "キーワード変換(&K):";
            // 
            // tpgSuggest
            // 
            this.tpgSuggest.Controls.Add(this.groupBox1);
            this.tpgSuggest.Location = new System.Drawing.Point(4, 21);
            this.tpgSuggest.Name = "tpgSuggest";
            this.tpgSuggest.Size = new System.Drawing.Size(526, 270);
            this.tpgSuggest.TabIndex = 7;
            this.tpgSuggest.Text = "SQL入力支援";
            this.tpgSuggest.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblSuggestInformation);
            this.groupBox1.Controls.Add(this.chkSuggest);
            this.groupBox1.Location = new System.Drawing.Point(14, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(498, 92);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "SQL入力支援";
            // 
            // lblSuggestInformation
            // 
            this.lblSuggestInformation.AutoSize = true;
            this.lblSuggestInformation.ForeColor = System.Drawing.Color.Blue;
            this.lblSuggestInformation.Location = new System.Drawing.Point(16, 55);
            this.lblSuggestInformation.Name = "lblSuggestInformation";
            this.lblSuggestInformation.Size = new System.Drawing.Size(382, 12);
            this.lblSuggestInformation.TabIndex = 13;
            this.lblSuggestInformation.Text = "※チェックを外した場合でも「Ctrl+Space」キーの入力により候補が表示されます。";
            // 
            // chkSuggest
            // 
            this.chkSuggest.AutoSize = true;
            this.chkSuggest.Location = new System.Drawing.Point(18, 27);
            this.chkSuggest.Name = "chkSuggest";
            this.chkSuggest.Size = new System.Drawing.Size(163, 16);
            this.chkSuggest.TabIndex = 1;
            this.chkSuggest.Text = "ピリオド（.）で入力候補を表示";
            this.chkSuggest.UseVisualStyleBackColor = true;
            // 
            // tpgCache
            // 
            this.tpgCache.Controls.Add(this.grpCache);
            this.tpgCache.Location = new System.Drawing.Point(4, 21);
            this.tpgCache.Name = "tpgCache";
            this.tpgCache.Padding = new System.Windows.Forms.Padding(3);
            this.tpgCache.Size = new System.Drawing.Size(526, 270);
            this.tpgCache.TabIndex = 1;
            this.tpgCache.Text = "キャッシュ";
            this.tpgCache.UseVisualStyleBackColor = true;
            // 
            // grpCache
            // 
            this.grpCache.Controls.Add(this.lblWarningCachePath);
            this.grpCache.Controls.Add(this.btnCachePath);
            this.grpCache.Controls.Add(this.lblCachePath);
            this.grpCache.Controls.Add(this.txtCachePath);
            this.grpCache.Controls.Add(this.lblWarningCacheSize);
            this.grpCache.Controls.Add(this.lblCacheSize);
            this.grpCache.Controls.Add(this.cmbCacheSize);
            this.grpCache.Location = new System.Drawing.Point(14, 9);
            this.grpCache.Name = "grpCache";
            this.grpCache.Size = new System.Drawing.Size(498, 160);
            this.grpCache.TabIndex = 3;
            this.grpCache.TabStop = false;
            this.grpCache.Text = "キャッシュ";
            // 
            // lblWarningCachePath
            // 
            this.lblWarningCachePath.AutoSize = true;
            this.lblWarningCachePath.ForeColor = System.Drawing.Color.Blue;
            this.lblWarningCachePath.Location = new System.Drawing.Point(25, 118);
            this.lblWarningCachePath.Name = "lblWarningCachePath";
            this.lblWarningCachePath.Size = new System.Drawing.Size(244, 12);
            this.lblWarningCachePath.TabIndex = 16;
            this.lblWarningCachePath.Text = "※このオプションは次回起動時から有効になります。";
            // 
            // btnCachePath
            // 
            this.btnCachePath.Location = new System.Drawing.Point(423, 90);
            this.btnCachePath.Name = "btnCachePath";
            this.btnCachePath.Size = new System.Drawing.Size(24, 19);
            this.btnCachePath.TabIndex = 15;
            this.btnCachePath.Text = "...";
            this.btnCachePath.UseVisualStyleBackColor = true;
            this.btnCachePath.Click += new System.EventHandler(this.btnCachePath_Click);
            // 
            // lblCachePath
            // 
            this.lblCachePath.AutoSize = true;
            this.lblCachePath.Location = new System.Drawing.Point(15, 75);
            this.lblCachePath.Name = "lblCachePath";
            this.lblCachePath.Size = new System.Drawing.Size(145, 12);
            this.lblCachePath.TabIndex = 14;
            this.lblCachePath.Text = "キャッシュファイルの保存先(&F):";
            // 
            // txtCachePath
            // 
            this.txtCachePath.Location = new System.Drawing.Point(27, 90);
            this.txtCachePath.Name = "txtCachePath";
            this.txtCachePath.Size = new System.Drawing.Size(395, 19);
            this.txtCachePath.TabIndex = 13;
            // 
            // lblWarningCacheSize
            // 
            this.lblWarningCacheSize.AutoSize = true;
            this.lblWarningCacheSize.ForeColor = System.Drawing.Color.Blue;
            this.lblWarningCacheSize.Location = new System.Drawing.Point(25, 47);
            this.lblWarningCacheSize.Name = "lblWarningCacheSize";
            this.lblWarningCacheSize.Size = new System.Drawing.Size(232, 12);
            this.lblWarningCacheSize.TabIndex = 12;
            this.lblWarningCacheSize.Text = "※ディスク容量をご確認の上で入力してください。";
            // 
            // lblCacheSize
            // 
            this.lblCacheSize.AutoSize = true;
            this.lblCacheSize.Location = new System.Drawing.Point(15, 24);
            this.lblCacheSize.Name = "lblCacheSize";
            this.lblCacheSize.Size = new System.Drawing.Size(191, 12);
            this.lblCacheSize.TabIndex = 11;
            this.lblCacheSize.Text = "キャッシュファイルの最大サイズ（MB）(&S):";
            // 
            // cmbCacheSize
            // 
            this.cmbCacheSize.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmbCacheSize.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCacheSize.FormattingEnabled = true;
            this.cmbCacheSize.Items.AddRange(new object[] {
            "128",
            "256",
            "512",
            "768",
            "1024",
            "2048",
            "3072",
            "4096",
            "5120",
            "6144",
            "7168",
            "8192",
            "9216",
            "10240"});
            this.cmbCacheSize.Location = new System.Drawing.Point(223, 21);
            this.cmbCacheSize.MaxLength = 5;
            this.cmbCacheSize.Name = "cmbCacheSize";
            this.cmbCacheSize.Size = new System.Drawing.Size(96, 20);
            this.cmbCacheSize.TabIndex = 10;
            this.cmbCacheSize.Text = "10";
            // 
            // tpgAssociate
            // 
            this.tpgAssociate.Controls.Add(grpAssociate);
            this.tpgAssociate.Location = new System.Drawing.Point(4, 21);
            this.tpgAssociate.Name = "tpgAssociate";
            this.tpgAssociate.Size = new System.Drawing.Size(526, 270);
            this.tpgAssociate.TabIndex = 6;
            this.tpgAssociate.Text = "関連付け";
            this.tpgAssociate.UseVisualStyleBackColor = true;
            // 
            // grpAssociate
            // 
            grpAssociate.Controls.Add(this.btnAssociateDefault);
            grpAssociate.Controls.Add(this.btnAssociateClear);
            grpAssociate.Controls.Add(this.txtAssociate12);
            grpAssociate.Controls.Add(this.chkAssociate12);
            grpAssociate.Controls.Add(this.txtAssociate11);
            grpAssociate.Controls.Add(this.chkAssociate11);
            grpAssociate.Controls.Add(this.txtAssociate9);
            grpAssociate.Controls.Add(this.chkAssociate9);
            grpAssociate.Controls.Add(this.txtAssociate6);
            grpAssociate.Controls.Add(this.chkAssociate6);
            grpAssociate.Controls.Add(this.txtAssociate5);
            grpAssociate.Controls.Add(this.chkAssociate5);
            grpAssociate.Controls.Add(this.txtAssociate3);
            grpAssociate.Controls.Add(this.chkAssociate3);
            grpAssociate.Controls.Add(this.txtAssociate2);
            grpAssociate.Controls.Add(this.chkAssociate2);
            grpAssociate.Controls.Add(this.txtAssociate10);
            grpAssociate.Controls.Add(this.chkAssociate10);
            grpAssociate.Controls.Add(this.txtAssociate8);
            grpAssociate.Controls.Add(this.chkAssociate8);
            grpAssociate.Controls.Add(this.lblAssociate2);
            grpAssociate.Controls.Add(this.lblAssociate1);
            grpAssociate.Controls.Add(this.txtAssociate7);
            grpAssociate.Controls.Add(this.chkAssociate7);
            grpAssociate.Controls.Add(this.txtAssociate4);
            grpAssociate.Controls.Add(this.chkAssociate4);
            grpAssociate.Controls.Add(this.txtAssociate1);
            grpAssociate.Controls.Add(this.chkAssociate1);
            grpAssociate.Location = new System.Drawing.Point(14, 9);
            grpAssociate.Name = "grpAssociate";
            grpAssociate.Size = new System.Drawing.Size(498, 218);
            grpAssociate.TabIndex = 0;
            grpAssociate.TabStop = false;
            grpAssociate.Text = "関連付け";
            // 
            // btnAssociateDefault
            // 
            this.btnAssociateDefault.Location = new System.Drawing.Point(354, 180);
            this.btnAssociateDefault.Name = "btnAssociateDefault";
            this.btnAssociateDefault.Size = new System.Drawing.Size(78, 23);
            this.btnAssociateDefault.TabIndex = 25;
            this.btnAssociateDefault.Text = "標準設定";
            this.btnAssociateDefault.UseVisualStyleBackColor = true;
            this.btnAssociateDefault.Click += new System.EventHandler(this.btnAssociateDefault_Click);
            // 
            // btnAssociateClear
            // 
            this.btnAssociateClear.Location = new System.Drawing.Point(270, 180);
            this.btnAssociateClear.Name = "btnAssociateClear";
            this.btnAssociateClear.Size = new System.Drawing.Size(78, 23);
            this.btnAssociateClear.TabIndex = 24;
            this.btnAssociateClear.Text = "すべて解除";
            this.btnAssociateClear.UseVisualStyleBackColor = true;
            this.btnAssociateClear.Click += new System.EventHandler(this.btnAssociateClear_Click);
            // 
            // txtAssociate12
            // 
            this.txtAssociate12.Location = new System.Drawing.Point(372, 142);
            this.txtAssociate12.Name = "txtAssociate12";
            this.txtAssociate12.Size = new System.Drawing.Size(60, 19);
            this.txtAssociate12.TabIndex = 23;
            // 
            // chkAssociate12
            // 
            this.chkAssociate12.AutoSize = true;
            this.chkAssociate12.Location = new System.Drawing.Point(353, 145);
            this.chkAssociate12.Name = "chkAssociate12";
            this.chkAssociate12.Size = new System.Drawing.Size(15, 14);
            this.chkAssociate12.TabIndex = 22;
            this.chkAssociate12.UseVisualStyleBackColor = true;
            // 
            // txtAssociate11
            // 
            this.txtAssociate11.Location = new System.Drawing.Point(260, 142);
            this.txtAssociate11.Name = "txtAssociate11";
            this.txtAssociate11.Size = new System.Drawing.Size(60, 19);
            this.txtAssociate11.TabIndex = 21;
            // 
            // chkAssociate11
            // 
            this.chkAssociate11.AutoSize = true;
            this.chkAssociate11.Location = new System.Drawing.Point(241, 145);
            this.chkAssociate11.Name = "chkAssociate11";
            this.chkAssociate11.Size = new System.Drawing.Size(15, 14);
            this.chkAssociate11.TabIndex = 20;
            this.chkAssociate11.UseVisualStyleBackColor = true;
            // 
            // txtAssociate9
            // 
            this.txtAssociate9.Location = new System.Drawing.Point(36, 142);
            this.txtAssociate9.Name = "txtAssociate9";
            this.txtAssociate9.Size = new System.Drawing.Size(60, 19);
            this.txtAssociate9.TabIndex = 17;
            // 
            // chkAssociate9
            // 
            this.chkAssociate9.AutoSize = true;
            this.chkAssociate9.Location = new System.Drawing.Point(17, 145);
            this.chkAssociate9.Name = "chkAssociate9";
            this.chkAssociate9.Size = new System.Drawing.Size(15, 14);
            this.chkAssociate9.TabIndex = 16;
            this.chkAssociate9.UseVisualStyleBackColor = true;
            // 
            // txtAssociate6
            // 
            this.txtAssociate6.Location = new System.Drawing.Point(148, 111);
            this.txtAssociate6.Name = "txtAssociate6";
            this.txtAssociate6.Size = new System.Drawing.Size(60, 19);
            this.txtAssociate6.TabIndex = 11;
            // 
            // chkAssociate6
            // 
            this.chkAssociate6.AutoSize = true;
            this.chkAssociate6.Location = new System.Drawing.Point(129, 114);
            this.chkAssociate6.Name = "chkAssociate6";
            this.chkAssociate6.Size = new System.Drawing.Size(15, 14);
            this.chkAssociate6.TabIndex = 10;
            this.chkAssociate6.UseVisualStyleBackColor = true;
            // 
            // txtAssociate5
            // 
            this.txtAssociate5.Location = new System.Drawing.Point(36, 111);
            this.txtAssociate5.Name = "txtAssociate5";
            this.txtAssociate5.Size = new System.Drawing.Size(60, 19);
            this.txtAssociate5.TabIndex = 9;
            // 
            // chkAssociate5
            // 
            this.chkAssociate5.AutoSize = true;
            this.chkAssociate5.Location = new System.Drawing.Point(17, 114);
            this.chkAssociate5.Name = "chkAssociate5";
            this.chkAssociate5.Size = new System.Drawing.Size(15, 14);
            this.chkAssociate5.TabIndex = 8;
            this.chkAssociate5.UseVisualStyleBackColor = true;
            // 
            // txtAssociate3
            // 
            this.txtAssociate3.Location = new System.Drawing.Point(260, 80);
            this.txtAssociate3.Name = "txtAssociate3";
            this.txtAssociate3.Size = new System.Drawing.Size(60, 19);
            this.txtAssociate3.TabIndex = 5;
            // 
            // chkAssociate3
            // 
            this.chkAssociate3.AutoSize = true;
            this.chkAssociate3.Location = new System.Drawing.Point(241, 83);
            this.chkAssociate3.Name = "chkAssociate3";
            this.chkAssociate3.Size = new System.Drawing.Size(15, 14);
            this.chkAssociate3.TabIndex = 4;
            this.chkAssociate3.UseVisualStyleBackColor = true;
            // 
            // txtAssociate2
            // 
            this.txtAssociate2.Location = new System.Drawing.Point(148, 80);
            this.txtAssociate2.Name = "txtAssociate2";
            this.txtAssociate2.Size = new System.Drawing.Size(60, 19);
            this.txtAssociate2.TabIndex = 3;
            // 
            // chkAssociate2
            // 
            this.chkAssociate2.AutoSize = true;
            this.chkAssociate2.Location = new System.Drawing.Point(129, 83);
            this.chkAssociate2.Name = "chkAssociate2";
            this.chkAssociate2.Size = new System.Drawing.Size(15, 14);
            this.chkAssociate2.TabIndex = 2;
            this.chkAssociate2.UseVisualStyleBackColor = true;
            // 
            // txtAssociate10
            // 
            this.txtAssociate10.Location = new System.Drawing.Point(148, 142);
            this.txtAssociate10.Name = "txtAssociate10";
            this.txtAssociate10.Size = new System.Drawing.Size(60, 19);
            this.txtAssociate10.TabIndex = 19;
            // 
            // chkAssociate10
            // 
            this.chkAssociate10.AutoSize = true;
            this.chkAssociate10.Location = new System.Drawing.Point(129, 145);
            this.chkAssociate10.Name = "chkAssociate10";
            this.chkAssociate10.Size = new System.Drawing.Size(15, 14);
            this.chkAssociate10.TabIndex = 18;
            this.chkAssociate10.UseVisualStyleBackColor = true;
            // 
            // txtAssociate8
            // 
            this.txtAssociate8.Location = new System.Drawing.Point(372, 111);
            this.txtAssociate8.Name = "txtAssociate8";
            this.txtAssociate8.Size = new System.Drawing.Size(60, 19);
            this.txtAssociate8.TabIndex = 15;
            // 
            // chkAssociate8
            // 
            this.chkAssociate8.AutoSize = true;
            this.chkAssociate8.Location = new System.Drawing.Point(353, 114);
            this.chkAssociate8.Name = "chkAssociate8";
            this.chkAssociate8.Size = new System.Drawing.Size(15, 14);
            this.chkAssociate8.TabIndex = 14;
            this.chkAssociate8.UseVisualStyleBackColor = true;
            // 
            // lblAssociate2
            // 
            this.lblAssociate2.AutoSize = true;
            this.lblAssociate2.Location = new System.Drawing.Point(15, 52);
            this.lblAssociate2.Name = "lblAssociate2";
            this.lblAssociate2.Size = new System.Drawing.Size(238, 12);
            this.lblAssociate2.TabIndex = 9;
            this.lblAssociate2.Text = "有効にするにはチェックを ON する必要があります。";
            // 
            // lblAssociate1
            // 
            this.lblAssociate1.AutoSize = true;
            this.lblAssociate1.Location = new System.Drawing.Point(15, 27);
            this.lblAssociate1.Name = "lblAssociate1";
            this.lblAssociate1.Size = new System.Drawing.Size(251, 12);
            this.lblAssociate1.TabIndex = 8;
            this.lblAssociate1.Text = "関連付けを行うファイルの拡張子を入力してください。";
            // 
            // txtAssociate7
            // 
            this.txtAssociate7.Location = new System.Drawing.Point(260, 111);
            this.txtAssociate7.Name = "txtAssociate7";
            this.txtAssociate7.Size = new System.Drawing.Size(60, 19);
            this.txtAssociate7.TabIndex = 13;
            // 
            // chkAssociate7
            // 
            this.chkAssociate7.AutoSize = true;
            this.chkAssociate7.Location = new System.Drawing.Point(241, 114);
            this.chkAssociate7.Name = "chkAssociate7";
            this.chkAssociate7.Size = new System.Drawing.Size(15, 14);
            this.chkAssociate7.TabIndex = 12;
            this.chkAssociate7.UseVisualStyleBackColor = true;
            // 
            // txtAssociate4
            // 
            this.txtAssociate4.Location = new System.Drawing.Point(372, 80);
            this.txtAssociate4.Name = "txtAssociate4";
            this.txtAssociate4.Size = new System.Drawing.Size(60, 19);
            this.txtAssociate4.TabIndex = 7;
            // 
            // chkAssociate4
            // 
            this.chkAssociate4.AutoSize = true;
            this.chkAssociate4.Location = new System.Drawing.Point(353, 83);
            this.chkAssociate4.Name = "chkAssociate4";
            this.chkAssociate4.Size = new System.Drawing.Size(15, 14);
            this.chkAssociate4.TabIndex = 6;
            this.chkAssociate4.UseVisualStyleBackColor = true;
            // 
            // txtAssociate1
            // 
            this.txtAssociate1.Location = new System.Drawing.Point(36, 80);
            this.txtAssociate1.Name = "txtAssociate1";
            this.txtAssociate1.Size = new System.Drawing.Size(60, 19);
            this.txtAssociate1.TabIndex = 1;
            // 
            // chkAssociate1
            // 
            this.chkAssociate1.AutoSize = true;
            this.chkAssociate1.Location = new System.Drawing.Point(17, 83);
            this.chkAssociate1.Name = "chkAssociate1";
            this.chkAssociate1.Size = new System.Drawing.Size(15, 14);
            this.chkAssociate1.TabIndex = 0;
            this.chkAssociate1.UseVisualStyleBackColor = true;
            // 
            // tpgPrint
            // 
            this.tpgPrint.Controls.Add(this.grpFontPrint);
            this.tpgPrint.Location = new System.Drawing.Point(4, 21);
            this.tpgPrint.Name = "tpgPrint";
            this.tpgPrint.Padding = new System.Windows.Forms.Padding(3);
            this.tpgPrint.Size = new System.Drawing.Size(526, 270);
            this.tpgPrint.TabIndex = 8;
            this.tpgPrint.Text = "印刷";
            this.tpgPrint.UseVisualStyleBackColor = true;
            // 
            // grpFontPrint
            // 
            this.grpFontPrint.Controls.Add(this.fntSelectorPrint);
            this.grpFontPrint.Location = new System.Drawing.Point(14, 9);
            this.grpFontPrint.Name = "grpFontPrint";
            this.grpFontPrint.Size = new System.Drawing.Size(498, 168);
            this.grpFontPrint.TabIndex = 2;
            this.grpFontPrint.TabStop = false;
            this.grpFontPrint.Text = "フォント";
            // 
            // fntSelectorPrint
            // 
            this.fntSelectorPrint.Location = new System.Drawing.Point(18, 18);
            this.fntSelectorPrint.Name = "fntSelectorPrint";
            this.fntSelectorPrint.Size = new System.Drawing.Size(270, 142);
            this.fntSelectorPrint.TabIndex = 0;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "カンマ（,）の後で改行",
            "カンマ（,）の前で改行"});
            this.comboBox1.Location = new System.Drawing.Point(115, 53);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(150, 20);
            this.comboBox1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "カンマ（,）と改行(&C):";
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "変換しない",
            "大文字に変換",
            "小文字に変換"});
            this.comboBox2.Location = new System.Drawing.Point(115, 24);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(150, 20);
            this.comboBox2.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "キーワード変換(&K):";
            // 
            // FormOptionDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(558, 344);
            this.Controls.Add(this.tbcOption);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOptionDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "オプション";
            this.Load += new System.EventHandler(this.FormOptionDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormOptionDialog_KeyDown);
            grpAssociate.ResumeLayout(false);
            grpAssociate.PerformLayout();
            this.tbcOption.ResumeLayout(false);
            this.tpgEditor1.ResumeLayout(false);
            this.grpEditorFont.ResumeLayout(false);
            this.grpTab.ResumeLayout(false);
            this.grpTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTabWidth)).EndInit();
            this.tpgEditor2.ResumeLayout(false);
            this.grpShow.ResumeLayout(false);
            this.grpShow.PerformLayout();
            this.tpgData.ResumeLayout(false);
            this.grpFontData.ResumeLayout(false);
            this.tpgFormat.ResumeLayout(false);
            this.grpFormat.ResumeLayout(false);
            this.grpFormat.PerformLayout();
            this.tpgSuggest.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tpgCache.ResumeLayout(false);
            this.grpCache.ResumeLayout(false);
            this.grpCache.PerformLayout();
            this.tpgAssociate.ResumeLayout(false);
            this.tpgPrint.ResumeLayout(false);
            this.grpFontPrint.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TabControl tbcOption;
        private System.Windows.Forms.TabPage tpgCache;
        private System.Windows.Forms.TabPage tpgEditor1;
        private System.Windows.Forms.Label lblTabWidth;
        private System.Windows.Forms.NumericUpDown nudTabWidth;
        private System.Windows.Forms.GroupBox grpTab;
        private System.Windows.Forms.RadioButton rdoTabToSpaceTrue;
        private System.Windows.Forms.RadioButton rdoTabToSpaceFalse;
        private System.Windows.Forms.TabPage tpgFormat;
        private System.Windows.Forms.GroupBox grpFormat;
        private System.Windows.Forms.ComboBox cmbCommaEndOfLineType;
        private System.Windows.Forms.Label lblCommaEndOfLineType;
        private System.Windows.Forms.ComboBox cmbKeywordConversion;
        private System.Windows.Forms.Label lblKeywordConversion;
        private System.Windows.Forms.TabPage tpgEditor2;
        private System.Windows.Forms.GroupBox grpShow;
        private System.Windows.Forms.CheckBox chkAutoIndent;
        private System.Windows.Forms.CheckBox chkHighlightCurrentLine;
        private System.Windows.Forms.CheckBox chkDrawsSpace;
        private System.Windows.Forms.CheckBox chkDrawsFullWidthSpace;
        private System.Windows.Forms.CheckBox chkDrawsEof;
        private System.Windows.Forms.CheckBox chkDrawsTab;
        private System.Windows.Forms.CheckBox chkDrawsEol;
        private System.Windows.Forms.CheckBox chkShowsHRuler;
        private System.Windows.Forms.CheckBox chkShowsLineNumber;
        private System.Windows.Forms.GroupBox grpEditorFont;
        private UIControls.FontSelector fntSelectorEditor;
        private System.Windows.Forms.GroupBox grpCache;
        private System.Windows.Forms.Label lblCacheSize;
        private System.Windows.Forms.ComboBox cmbCacheSize;
        private System.Windows.Forms.Label lblWarningCacheSize;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogCache;
        private System.Windows.Forms.Label lblCachePath;
        private System.Windows.Forms.TextBox txtCachePath;
        private System.Windows.Forms.Button btnCachePath;
        private System.Windows.Forms.Label lblWarningCachePath;
        private System.Windows.Forms.TabPage tpgData;
        private System.Windows.Forms.GroupBox grpFontData;
        private UIControls.FontSelector fntSelectorData;
        private System.Windows.Forms.TabPage tpgAssociate;
        private System.Windows.Forms.CheckBox chkAssociate1;
        private System.Windows.Forms.TextBox txtAssociate7;
        private System.Windows.Forms.CheckBox chkAssociate7;
        private System.Windows.Forms.TextBox txtAssociate4;
        private System.Windows.Forms.CheckBox chkAssociate4;
        private System.Windows.Forms.TextBox txtAssociate1;
        private System.Windows.Forms.Label lblAssociate2;
        private System.Windows.Forms.Label lblAssociate1;
        private System.Windows.Forms.TextBox txtAssociate12;
        private System.Windows.Forms.CheckBox chkAssociate12;
        private System.Windows.Forms.TextBox txtAssociate11;
        private System.Windows.Forms.CheckBox chkAssociate11;
        private System.Windows.Forms.TextBox txtAssociate9;
        private System.Windows.Forms.CheckBox chkAssociate9;
        private System.Windows.Forms.TextBox txtAssociate6;
        private System.Windows.Forms.CheckBox chkAssociate6;
        private System.Windows.Forms.TextBox txtAssociate5;
        private System.Windows.Forms.CheckBox chkAssociate5;
        private System.Windows.Forms.TextBox txtAssociate3;
        private System.Windows.Forms.CheckBox chkAssociate3;
        private System.Windows.Forms.TextBox txtAssociate2;
        private System.Windows.Forms.CheckBox chkAssociate2;
        private System.Windows.Forms.TextBox txtAssociate10;
        private System.Windows.Forms.CheckBox chkAssociate10;
        private System.Windows.Forms.TextBox txtAssociate8;
        private System.Windows.Forms.CheckBox chkAssociate8;
        private System.Windows.Forms.Button btnAssociateClear;
        private System.Windows.Forms.Button btnAssociateDefault;
        private System.Windows.Forms.TabPage tpgSuggest;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblSuggestInformation;
        private System.Windows.Forms.CheckBox chkSuggest;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tpgPrint;
        private System.Windows.Forms.GroupBox grpFontPrint;
        private UIControls.FontSelector fntSelectorPrint;
    }
}
