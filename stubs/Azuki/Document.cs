// Stand-in for the Azuki text editor library (Sgry.Azuki): the document of an AzukiControl,
// kept in the control's own text.
using System;
using System.Drawing;

namespace Sgry.Azuki
{
    /// <summary>エディタの文書</summary>
    public class Document
    {
        private readonly WinForms.AzukiControl _owner;
        private string _text;
        // 一括で色分けする間の文字の種類
        private CharClass[] _batch;

        /// <summary>色分けした文字の種類（文字列が変わると消える）</summary>
        internal CharClass[] Classes { get; private set; }

        internal Document(WinForms.AzukiControl owner)
        {
            _owner = owner;
        }

        /// <summary>文書の文字列</summary>
        public string Text
        {
            get { return _text ?? (_text = _owner.TextCore); }
            set { _owner.Write(() => _owner.TextCore = value); }
        }

        public int Length
        {
            get { return Text.Length; }
        }

        public char this[int index]
        {
            get { return Text[index]; }
        }

        /// <summary>キャレットの位置</summary>
        public int CaretIndex
        {
            get { return _owner.SelectionStart + _owner.SelectionLength; }
        }

        /// <summary>改行コード</summary>
        public string EolCode
        {
            // This is fixed to CRLF and has no setter in this stub, unlike Azuki, whose document
            // end-of-line code can be set.
            get { return "\r\n"; }
        }

        /// <summary>変更されているか（変更のたびに立ち、保存した側が下ろす）</summary>
        public bool IsDirty { get; set; }

        /// <summary>文書の容量（確保の目安）</summary>
        public int Capacity { get; set; }

        internal void Changed()
        {
            _text = null;
            Classes = null;
            IsDirty = true;
        }

        public void GetSelection(out int begin, out int end)
        {
            begin = _owner.SelectionStart;
            end = begin + _owner.SelectionLength;
        }

        public void SetSelection(int anchor, int caret)
        {
            _owner.Select(Math.Min(anchor, caret), Math.Abs(caret - anchor));
        }

        public string GetTextInRange(int begin, int end)
        {
            return Text.Substring(begin, end - begin);
        }

        /// <summary>選択範囲を置き換え、キャレットをその後ろに置く</summary>
        public void Replace(string text)
        {
            int begin, end;
            GetSelection(out begin, out end);
            Replace(text, begin, end);
        }

        public void Replace(string text, int begin, int end)
        {
            _owner.Write(() =>
            {
                _owner.Select(begin, end - begin);
                _owner.SelectedText = text;
                if (text.Length > 0)
                {
                    _owner.Select(begin, text.Length);
                    Paint(CharClass.Normal);
                    _owner.Select(begin + text.Length, 0);
                }
            });
        }

        public SearchResult FindNext(string value, int begin, bool matchCase)
        {
            string text = Text;
            if (begin > text.Length) return null;
            int index = text.IndexOf(value, begin, Comparison(matchCase));
            return index < 0 ? null : new SearchResult(index, index + value.Length);
        }

        public SearchResult FindPrev(string value, int end, bool matchCase)
        {
            if (end <= 0 || end < value.Length) return null;
            int index = Text.LastIndexOf(value, end - 1, end, Comparison(matchCase));
            return index < 0 ? null : new SearchResult(index, index + value.Length);
        }

        private static StringComparison Comparison(bool matchCase)
        {
            return matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
        }

        /// <summary>文字の種類を設定し、配色に従って色を付ける</summary>
        public void SetCharClass(int index, CharClass klass)
        {
            if (index < 0 || index >= Length) throw new ArgumentOutOfRangeException("index");
            if (_batch != null)
            {
                _batch[index] = klass;
                return;
            }
            if (Classes != null && index < Classes.Length) Classes[index] = klass;
            _owner.Write(() =>
            {
                int start = _owner.SelectionStart, length = _owner.SelectionLength;
                _owner.Select(index, 1);
                Paint(klass);
                _owner.Select(start, length);
            }, false);
        }

        internal void BeginBatch()
        {
            _batch = new CharClass[Length];
        }

        /// <summary>一括の色分けを付ける（同じ種類の続きはまとめて塗る）</summary>
        internal void EndBatch()
        {
            CharClass[] classes = _batch;
            _batch = null;
            Classes = classes;
            _owner.Write(() =>
            {
                int start = _owner.SelectionStart, length = _owner.SelectionLength;
                for (int i = 0; i < classes.Length;)
                {
                    int j = i;
                    while (j < classes.Length && classes[j] == classes[i]) j++;
                    _owner.Select(i, j - i);
                    Paint(classes[i]);
                    i = j;
                }
                _owner.Select(start, length);
            }, false);
        }

        private void Paint(CharClass klass)
        {
            Color fore, back;
            _owner.ColorScheme.GetColor(klass, out fore, out back);
            _owner.SelectionColor = fore;
            _owner.SelectionBackColor = back;
        }

        /// <summary>元に戻す履歴を消す</summary>
        public void ClearHistory()
        {
            _owner.ClearUndo();
        }
    }
}
