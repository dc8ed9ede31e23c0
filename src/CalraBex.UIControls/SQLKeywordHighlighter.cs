/*
 * Colors SQL text for the Azuki editor by scanning the whole document once from left to right. It
 * classifies each run as comment, string literal, number, keyword or normal, and writes the class
 * of every character through Document.SetCharClass. HighlightBracket separately finds the bracket
 * next to the caret and its partner by depth counting, and marks both with Keyword2.
 */
using System;
using System.Collections.Generic;

using Sgry.Azuki;
using Sgry.Azuki.Highlighter;

namespace CalraBex.UIControls
{
	/// <summary>
	/// SQL のキーワード、コメント、文字列、数値を色分けするハイライタです。
	/// </summary>
	public class SQLKeywordHighlighter : IHighlighter
	{
		/// <summary>キーワード（大文字で比較）</summary>
		private HashSet<string> _keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="keywords">色分けするキーワード</param>
		public SQLKeywordHighlighter(IEnumerable<string> keywords)
		{
			// The set compares ordinally ignoring case, so "select" matches a keyword given as
			// "SELECT"; duplicates collapse. A null list leaves the set empty, so no keywords are
			// colored.
			if (keywords != null)
			{
				_keywords.UnionWith(keywords);
			}
		}

		/// <summary>
		/// 文書全体を色分けする
		/// </summary>
		public void Highlight(Document doc)
		{
			string text = doc.Text;
			int i = 0;
			// Each pass consumes at least one character as the run begin..i, so the loop always
			// ends.
			while (i < text.Length)
			{
				char c = text[i];
				int begin = i;
				CharClass klass = CharClass.Normal;

				if (c == '-' && i + 1 < text.Length && text[i + 1] == '-')
				{
					// 行コメント
					while (i < text.Length && text[i] != '\r' && text[i] != '\n') i++;
					klass = CharClass.Comment;
				}
				else if (c == '/' && i + 1 < text.Length && text[i + 1] == '*')
				{
					// ブロックコメント
					int end = text.IndexOf("*/", i + 2, StringComparison.Ordinal);
					i = (end < 0) ? text.Length : end + 2;
					klass = CharClass.Comment;
				}
				else if (c == '\'')
				{
					// 文字列（'' は引用符そのもの）
					i++;
					while (i < text.Length)
					{
						if (text[i] == '\'')
						{
							// A doubled quote is an escaped quote and keeps the literal open: in
							// 'it''s' the scan skips the pair and stops after the last quote. An
							// unclosed literal runs to the end of the text.
							if (i + 1 < text.Length && text[i + 1] == '\'')
							{
								i += 2;
								continue;
							}
							i++;
							break;
						}
						i++;
					}
					klass = CharClass.String;
				}
				else if (char.IsDigit(c))
				{
					while (i < text.Length && (char.IsDigit(text[i]) || text[i] == '.')) i++;
					// Digits and dots are taken greedily, so "1.2.3" is one number, while in "1e5"
					// the "e5" starts a separate word run.
					klass = CharClass.Number;
				}
				else if (char.IsLetter(c) || c == '_')
				{
					while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_')) i++;
					// 名前の一部（a.b の b など）もキーワードと同じ扱いにする
					if (_keywords.Contains(text.Substring(begin, i - begin)))
					{
						klass = CharClass.Keyword;
					}
				}
				else
				{
					// Any other character, such as whitespace or an operator, becomes a
					// one-character Normal run.
					i++;
				}

				// Every run is written, Normal included, so classes left by an earlier pass are
				// overwritten.
				for (int j = begin; j < i; j++)
				{
					doc.SetCharClass(j, klass);
				}
			}
		}

		/// <summary>
		/// キャレット位置の括弧と対になる括弧を探し、両方を強調する
		/// </summary>
		/// <param name="doc">文書</param>
		/// <param name="beginIndex">開き括弧の位置（見つからなければ -1）</param>
		/// <param name="endIndex">閉じ括弧の位置（見つからなければ -1）</param>
		/// <returns>対が見つかったか</returns>
		public bool HighlightBracket(Document doc, out int beginIndex, out int endIndex)
		{
			beginIndex = -1;
			endIndex = -1;

			const string OPEN = "([{";
			const string CLOSE = ")]}";
			int caret = doc.CaretIndex;
			int length = doc.Length;

			// キャレットの直後、次に直前の括弧を見る
			int index = -1;
			// The character after the caret wins over the one before it; with the caret between
			// the two brackets of ")(", the "(" is chosen.
			if (caret < length && (OPEN.IndexOf(doc[caret]) >= 0 || CLOSE.IndexOf(doc[caret]) >= 0))
			{
				index = caret;
			}
			else if (caret > 0 && caret <= length && (OPEN.IndexOf(doc[caret - 1]) >= 0 || CLOSE.IndexOf(doc[caret - 1]) >= 0))
			{
				index = caret - 1;
			}
			if (index < 0)
			{
				return false;
			}

			char bracket = doc[index];
			int kind = OPEN.IndexOf(bracket);
			bool forward = kind >= 0;
			if (!forward) kind = CLOSE.IndexOf(bracket);
			// The same kind index is used in both strings, so "(" pairs with ")", "[" with "]" and
			// "{" with "}".
			char pair = forward ? CLOSE[kind] : OPEN[kind];

			int depth = 0;
			// The walk starts on the bracket itself, so depth is 1 there. Each nested copy of that
			// bracket raises depth and each partner lowers it; brackets inside strings and
			// comments are counted too. For example, in "(a(b))" from index 0, depth goes 1, 2,
			// then 1 at index 4 and 0 at index 5, which is the match.
			for (int i = index; 0 <= i && i < length; i += forward ? 1 : -1)
			{
				if (doc[i] == bracket)
				{
					depth++;
				}
				else if (doc[i] == pair && --depth == 0)
				{
					beginIndex = Math.Min(index, i);
					endIndex = Math.Max(index, i);
					// Keyword2 overwrites the class that Highlight gave these two characters and
					// no others.
					doc.SetCharClass(beginIndex, CharClass.Keyword2);
					doc.SetCharClass(endIndex, CharClass.Keyword2);
					return true;
				}
			}
			// This is reached when no partner balances the bracket; both out values stay -1.
			return false;
		}
	}
}
