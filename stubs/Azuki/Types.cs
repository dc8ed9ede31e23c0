// Stand-in for the Azuki text editor library (Sgry.Azuki): the small types its callers use.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Sgry.Azuki
{
    /// <summary>文字の種類（色分けの単位）</summary>
    public enum CharClass
    {
        Normal,
        Keyword,
        Keyword2,
        Comment,
        String,
        Number
    }

    /// <summary>描画オプション</summary>
    [Flags]
    public enum DrawingOption
    {
        ShowsLineNumber = 1,
        ShowsHRuler = 2
    }

    /// <summary>表示方式</summary>
    public enum ViewType
    {
        Proportional,
        WrappedProportional
    }

    /// <summary>文字の装飾</summary>
    public class TextDecoration
    {
        public static TextDecoration None { get; } = new TextDecoration();
    }

    /// <summary>検索結果</summary>
    public class SearchResult
    {
        public SearchResult(int begin, int end)
        {
            Begin = begin;
            End = end;
        }

        public int Begin { get; }

        public int End { get; }
    }

    /// <summary>画面を持つエディタ</summary>
    public interface IUserInterface
    {
        Document Document { get; }

        void Invalidate();
    }

    /// <summary>エディタの操作</summary>
    public static class Actions
    {
        /// <summary>再描画する</summary>
        public static void Refresh(IUserInterface ui)
        {
            ui.Invalidate();
        }
    }

    /// <summary>キー入力を横取りする処理（処理したら true）</summary>
    public delegate bool KeyHook(IUserInterface ui, char keyChar);

    /// <summary>自動インデントの処理</summary>
    public static class AutoIndentHooks
    {
        /// <summary>改行のとき、前の行の先頭の空白を次の行にも入れる</summary>
        public static readonly KeyHook GenericHook = (ui, keyChar) =>
        {
            if (keyChar != '\r') return false;
            Document doc = ui.Document;
            string text = doc.Text;
            int caret = doc.CaretIndex;
            int lineHead = caret == 0 ? 0 : text.LastIndexOf('\n', caret - 1) + 1;
            int indentEnd = lineHead;
            while (indentEnd < caret && (text[indentEnd] == ' ' || text[indentEnd] == '\t')) indentEnd++;
            doc.Replace(doc.EolCode + text.Substring(lineHead, indentEnd - lineHead));
            return true;
        };
    }

    /// <summary>配色</summary>
    public class ColorScheme
    {
        private readonly Dictionary<CharClass, Color[]> _colors = new Dictionary<CharClass, Color[]>();
        private readonly Dictionary<int, TextDecoration> _markings = new Dictionary<int, TextDecoration>();

        public Color BackColor { get; set; } = SystemColors.Window;
        public Color LineNumberBack { get; set; }
        public Color LineNumberFore { get; set; }
        public Color SelectionFore { get; set; }
        public Color SelectionBack { get; set; }
        public Color MatchedBracketFore { get; set; }
        public Color MatchedBracketBack { get; set; }

        public void SetColor(CharClass klass, Color fore, Color back)
        {
            _colors[klass] = new Color[] { fore, back };
        }

        public void SetMarkingDecoration(int markingId, TextDecoration decoration)
        {
            _markings[markingId] = decoration;
        }

        internal void GetColor(CharClass klass, out Color fore, out Color back)
        {
            Color[] pair;
            if (klass != CharClass.Normal && _colors.TryGetValue(klass, out pair))
            {
                fore = pair[0];
                back = pair[1];
                return;
            }
            fore = SystemColors.WindowText;
            back = BackColor;
        }
    }
}

namespace Sgry.Azuki.Highlighter
{
    /// <summary>文書を色分けするもの</summary>
    public interface IHighlighter
    {
        /// <summary>文書全体の文字の種類を設定する</summary>
        void Highlight(Document doc);
    }
}
