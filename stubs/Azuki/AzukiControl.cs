// Stand-in for the Azuki text editor control (Sgry.Azuki.WinForms.AzukiControl), which no
// package registry here serves: a RichTextBox that keeps the Azuki members its callers use.
using System;
using System.Drawing;
using System.Windows.Forms;
using Sgry.Azuki.Highlighter;

namespace Sgry.Azuki.WinForms
{
    /// <summary>テキスト エディタ コントロール</summary>
    public class AzukiControl : RichTextBox, IUserInterface
    {
        private readonly Document _document;
        private IHighlighter _highlighter;
        private ViewType _viewType = ViewType.Proportional;
        private bool _showsHScrollBar = true;
        // 文書を書き換え中（利用者の入力ではない）
        private bool _writing;
        // 色を塗っている最中（文字列は変わらない）
        private bool _painting;

        public AzukiControl()
        {
            _document = new Document(this);
            ColorScheme = new ColorScheme();
            BackColor = SystemColors.Window;
            WordWrap = false;
            HideSelection = false;
            DetectUrls = false;
            AcceptsTab = true;
        }

        /// <summary>キャレットが動いたときのイベント</summary>
        public event EventHandler CaretMoved;

        public Document Document
        {
            get { return _document; }
        }

        /// <summary>利用者の入力だけを禁じる（プログラムからは書き換えられる）</summary>
        public bool IsReadOnly
        {
            get { return ReadOnly; }
            set { ReadOnly = value; }
        }

        public ColorScheme ColorScheme { get; }

        public IHighlighter Highlighter
        {
            get { return _highlighter; }
            set
            {
                _highlighter = value;
                Highlight();
            }
        }

        public ViewType ViewType
        {
            get { return _viewType; }
            set
            {
                _viewType = value;
                WordWrap = value == ViewType.WrappedProportional;
            }
        }

        public bool ShowsHScrollBar
        {
            get { return _showsHScrollBar; }
            set
            {
                _showsHScrollBar = value;
                ScrollBars = value ? RichTextBoxScrollBars.Both : RichTextBoxScrollBars.Vertical;
            }
        }

        // 見た目だけを決める設定（値を保持する）
        public DrawingOption DrawingOption { get; set; }
        public bool DrawsTab { get; set; }
        public bool DrawsEolCode { get; set; }
        public bool DrawsEofMark { get; set; }
        public bool DrawsFullWidthSpace { get; set; }
        public bool DrawsSpace { get; set; }
        public bool ShowsLineNumber { get; set; }
        public bool ShowsHRuler { get; set; }
        public bool ShowsDirtBar { get; set; }
        public int FirstVisibleLine { get; set; }
        public bool HighlightsCurrentLine { get; set; }
        public int TabWidth { get; set; }
        public int ViewWidth { get; set; }

        /// <summary>タブ キーでタブ文字を入れるか（false なら TabWidth 個の空白）</summary>
        public bool UsesTabForIndent { get; set; } = true;

        /// <summary>自動インデントの処理（null なら行わない）</summary>
        public KeyHook AutoIndentHook { get; set; }

        public int LineHeight
        {
            get { return Font.Height; }
        }

        internal string TextCore
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        public void SetSelection(int anchor, int caret)
        {
            _document.SetSelection(anchor, caret);
        }

        public Point GetPositionFromIndex(int index)
        {
            return GetPositionFromCharIndex(index);
        }

        /// <summary>クリップボードの文字列を選択範囲に貼り付ける</summary>
        public new virtual void Paste()
        {
            if (Clipboard.ContainsText())
            {
                _document.Replace(Clipboard.GetText());
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 貼り付けのキーは Paste() を通す
            if (keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert))
            {
                if (!IsReadOnly) Paste();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || IsReadOnly) return;
            if (e.KeyChar == '\t' && AcceptsTab && !UsesTabForIndent)
            {
                _document.Replace(new string(' ', TabWidth));
                e.Handled = true;
            }
            else if (AutoIndentHook != null && AutoIndentHook(this, e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>プログラムから文書を書き換える（読み取り専用でも書ける）</summary>
        internal void Write(Action action, bool changesText = true)
        {
            bool readOnly = ReadOnly, writing = _writing, painting = _painting;
            _writing = true;
            _painting = painting || !changesText;
            if (readOnly) ReadOnly = false;
            try
            {
                action();
            }
            finally
            {
                if (readOnly) ReadOnly = true;
                _writing = writing;
                _painting = painting;
            }
            if (changesText && !writing)
            {
                Highlight();
                OnCaretMoved();
            }
        }

        private void Highlight()
        {
            if (_highlighter == null || _writing) return;
            _document.BeginBatch();
            try
            {
                _highlighter.Highlight(_document);
            }
            finally
            {
                _document.EndBatch();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (_painting) return;
            _document.Changed();
            if (!_writing) Highlight();
            base.OnTextChanged(e);
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (!_writing) OnCaretMoved();
        }

        private void OnCaretMoved()
        {
            CaretMoved?.Invoke(this, EventArgs.Empty);
        }
    }
}
