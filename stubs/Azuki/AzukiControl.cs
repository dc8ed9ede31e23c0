// Stand-in for the Azuki text editor control (Sgry.Azuki.WinForms.AzukiControl), which no
// package registry here serves: a RichTextBox that keeps the Azuki members its callers use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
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
        // 元に戻す・やり直す履歴（変更前の文字列）。RichTextBox の履歴は Mono で挿入を 1 文字多く戻すので、自前で持つ
        private readonly Stack<string> _undo = new Stack<string>();
        private readonly Stack<string> _redo = new Stack<string>();
        // 履歴にある最後の文字列
        private string _lastText = string.Empty;
        // 文字の入力中（続けて入力した文字はまとめて戻す）
        private bool _typing;
        private bool _lastTyping;
        // 読み取り専用の文書への書込み中（履歴に残さない）
        private bool _writingReadOnly;
        private const int WM_PAINT = 0x000F;

        static AzukiControl()
        {
            // Mono のテキスト ボックスは字詰めのあるフォントを見つけると、文字の位置をタブの幅を二重に数えて求めるので、
            // 色分けで分かれた文字がタブの後ろでずれる。字詰めのあるフォントを記録させず、文字ごとの幅で並べさせる
            FieldInfo kerningFonts = typeof(TextBoxBase).Assembly.GetType("System.Windows.Forms.Line")?.GetField("kerning_fonts", BindingFlags.NonPublic | BindingFlags.Static);
            kerningFonts?.SetValue(null, new NoKerningFonts());
        }

        /// <summary>何も記録しない字詰めフォントの表</summary>
        private class NoKerningFonts : Hashtable
        {
            public override void Add(object key, object value)
            {
            }
        }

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

        /// <summary>
        /// In this stub only WordWrap follows this value, unlike Azuki, whose view changes with the
        /// view type.
        /// </summary>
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
        /// <summary>
        /// These options are only stored in this stub and nothing is drawn from them, unlike Azuki,
        /// which shows tab, end-of-line and space marks, line numbers, rulers and the dirt bar as
        /// they are set.
        /// </summary>
        public bool DrawsTab { get; set; }
        public bool DrawsEolCode { get; set; }
        public bool DrawsEofMark { get; set; }
        public bool DrawsFullWidthSpace { get; set; }
        public bool DrawsSpace { get; set; }
        public bool ShowsLineNumber { get; set; }
        public bool ShowsHRuler { get; set; }
        public bool ShowsDirtBar { get; set; }
        /// <summary>
        /// Setting this only stores the value in this stub and does not scroll, unlike Azuki.
        /// </summary>
        public int FirstVisibleLine { get; set; }
        public bool HighlightsCurrentLine { get; set; }
        /// <summary>
        /// In this stub this value only sets how many spaces Tab inserts when UsesTabForIndent is
        /// false; the displayed tab width does not change, unlike Azuki.
        /// </summary>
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

        /// <summary>範囲を選択する</summary>
        public new void Select(int start, int length)
        {
            // Mono のテキスト ボックスは、新しい終わりが前の選択の終わりと同じ行にあり、開始と同じ桁だと選択を空にする。
            // 空の選択に色を付けると落ちるので、先に選択を開始の位置に畳む
            base.Select(start, 0);
            base.Select(start, length);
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

        /// <summary>直前の変更を元に戻す</summary>
        public new void Undo()
        {
            if (_undo.Count == 0) return;
            _redo.Push(TextCore);
            Restore(_undo.Pop());
        }

        /// <summary>元に戻した変更をやり直す</summary>
        public new void Redo()
        {
            if (_redo.Count == 0) return;
            _undo.Push(TextCore);
            Restore(_redo.Pop());
        }

        /// <summary>元に戻す履歴を消す</summary>
        public new void ClearUndo()
        {
            _undo.Clear();
            _redo.Clear();
            _lastText = TextCore;
            _lastTyping = false;
            base.ClearUndo();
        }

        // 文字列を戻し、キャレットを戻した部分の後ろに置く
        private void Restore(string text)
        {
            string current = TextCore;
            // 共通の後ろは共通の前と重ならない分だけ数える
            int prefix = 0;
            while (prefix < text.Length && prefix < current.Length && text[prefix] == current[prefix]) prefix++;
            int suffix = 0;
            while (suffix < text.Length - prefix && suffix < current.Length - prefix && text[text.Length - 1 - suffix] == current[current.Length - 1 - suffix]) suffix++;
            _lastText = text;
            _lastTyping = false;
            Write(() =>
            {
                TextCore = text;
                Select(text.Length - suffix, 0);
            });
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 貼り付けのキーは Paste() を通す
            if (keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert))
            {
                if (!IsReadOnly) Paste();
                return true;
            }
            // 元に戻す・やり直すのキーは自前の履歴を使う
            if (keyData == (Keys.Control | Keys.Z) || keyData == (Keys.Control | Keys.Y))
            {
                if (!IsReadOnly)
                {
                    if (keyData == (Keys.Control | Keys.Z)) Undo(); else Redo();
                }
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
            else if (!char.IsControl(e.KeyChar))
            {
                // 入力した文字はここで文書に入れる（呼び出し側はこの後の文書を見る）
                _typing = true;
                _document.Replace(e.KeyChar.ToString());
                _typing = false;
                e.Handled = true;
            }
        }

        /// <summary>プログラムから文書を書き換える（読み取り専用でも書ける）</summary>
        internal void Write(Action action, bool changesText = true)
        {
            bool readOnly = ReadOnly, writing = _writing, painting = _painting, writingReadOnly = _writingReadOnly;
            _writing = true;
            _painting = painting || !changesText;
            _writingReadOnly = writingReadOnly || readOnly;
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
                _writingReadOnly = writingReadOnly;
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
            string text = TextCore;
            if (text != _lastText && !ReadOnly && !_writingReadOnly)
            {
                if (!(_typing && _lastTyping)) _undo.Push(_lastText);
                _redo.Clear();
                _lastTyping = _typing;
            }
            _lastText = text;
            if (!_writing) Highlight();
            base.OnTextChanged(e);
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (!_writing)
            {
                _lastTyping = false;
                OnCaretMoved();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // 画面ができる前に付けた色は Mono では消えるので、付け直す
            Highlight();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // Mono の RichTextBox は文字の背景色を描かないので、背景色のある文字（対応する括弧など）を上から描く
            CharClass[] classes = _document.Classes;
            if (m.Msg != WM_PAINT || classes == null) return;
            using (Graphics g = CreateGraphics())
            {
                for (int i = 0; i < classes.Length && i < TextLength; i++)
                {
                    Color fore, back;
                    ColorScheme.GetColor(classes[i], out fore, out back);
                    if (back == ColorScheme.BackColor || back.IsEmpty) continue;
                    Point position = GetPositionFromCharIndex(i);
                    string character = TextCore.Substring(i, 1);
                    SizeF size = g.MeasureString(character, Font, 1000, StringFormat.GenericTypographic);
                    using (Brush backBrush = new SolidBrush(back))
                    using (Brush foreBrush = new SolidBrush(fore))
                    {
                        g.FillRectangle(backBrush, position.X, position.Y, size.Width, Font.Height);
                        g.DrawString(character, Font, foreBrush, position.X, position.Y, StringFormat.GenericTypographic);
                    }
                }
            }
        }

        private void OnCaretMoved()
        {
            CaretMoved?.Invoke(this, EventArgs.Empty);
        }
    }
}
