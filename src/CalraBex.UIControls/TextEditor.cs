/*
 * Extends the Azuki editor control with preset fonts, colors and display options, a right-click
 * menu for editing and text conversion, bracket highlighting, and a pop-up completion list. Typing
 * '.' or pressing Ctrl+Space calls ShowListSuggest. It raises BeginSuggest to get candidates, adds
 * the shared ListBox to SuggestParentForm and places it next to the caret. While the list is open,
 * OnKeyUp selects the first item that matches the text typed since _suggestIndex, and OnKeyDown
 * closes the list or replaces that text with the selected item. The conversion methods act on the
 * selection, or on the whole text when nothing is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Microsoft.VisualBasic;

using Sgry.Azuki;
using Sgry.Azuki.Highlighter;
using Sgry.Azuki.WinForms;

namespace CalraBex.UIControls
{
	/// <summary>
	/// サジェスト付きテキストエディタコントロールです。
	/// dll版
	/// </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(TextEditor), "TextEditor.TextEditor.bmp")]
	public class TextEditor : AzukiControl
	{
		/// <summary>サジェスト候補を要求するイベントのハンドラ</summary>
		public delegate void BeginSuggestEventHandler(object sender, BeginSuggestEventArgs e);

		// メンバ変数
		/// <summary>イベント変数</summary>
		private event BeginSuggestEventHandler _beginSuggest = null;

		/// <summary>サジェストの表示数</summary>
		private int SuggestDisplayCount = 8;

		/// <summary>サジェスト</summary>
		private ListBox _listSuggest = new ListBox();

		/// <summary>サジェストを表示する文字位置</summary>
		private int _suggestIndex = 0;

		/// <summary>サジェスト候補が見つから場合のイベント</summary>
		public event BeginSuggestEventHandler BeginSuggest
		{
			add
			{
				_beginSuggest += value;
			}
			remove
			{
				_beginSuggest -= value;
			}
		}

		/// <summary>
		/// Form that receives the completion ListBox as a child when the list opens; it must be set
		/// before any BeginSuggest subscriber returns candidates.
		/// </summary>
		private Form _suggestParentForm = null;

		/// <summary>サジェストの表示に利用する親コントロール</summary>
		public Form SuggestParentForm
		{
			get
			{
				return _suggestParentForm;
			}
			set
			{
				_suggestParentForm = value;
			}
		}

		/// <summary>
		/// Document indexes of the bracket pair last marked by OnCaretMoved, or -1 when no pair is
		/// marked; the next caret move sets them back to the normal class.
		/// </summary>
		private int _caretMovedBeginIndex = -1;
		private int _caretMovedEndIndex = -1;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public TextEditor()
		{
			// Runs first so that the menu items exist before the constructor subscribes their
			// Click handlers below.
			InitializeComponent();

			// フォントを設定
			Font = new Font("ＭＳ ゴシック", 10f);

			// システム色を設定
			ColorScheme.BackColor = SystemColors.Window;
			ColorScheme.LineNumberBack = SystemColors.ControlLight;
			ColorScheme.SelectionFore = SystemColors.HighlightText;
			ColorScheme.SelectionBack = SystemColors.Highlight;
			ColorScheme.LineNumberFore = SystemColors.ControlDarkDark;

			// カラースキームの設定
			ColorScheme.SetColor(CharClass.Keyword, Color.Blue, ColorScheme.BackColor);
			// Keyword2 gets a light gray background, while the other classes reuse the window
			// background set just above.
			ColorScheme.SetColor(CharClass.Keyword2, Color.Black, Color.LightGray);
			ColorScheme.SetColor(CharClass.Comment, Color.FromArgb(0, 128, 0), ColorScheme.BackColor);
			ColorScheme.SetColor(CharClass.String, Color.FromArgb(163, 21, 21), ColorScheme.BackColor);
			ColorScheme.SetColor(CharClass.Number, SystemColors.WindowText, ColorScheme.BackColor);
			ColorScheme.SetMarkingDecoration(0, TextDecoration.None);

			// 紐付く括弧をハイライトする時の色
			ColorScheme.MatchedBracketFore = Color.Black;
			// Colors used when OnCaretMoved marks a matched bracket pair.
			ColorScheme.MatchedBracketBack = Color.LightGray;

			// 概観表示のオプションを設定
			DrawingOption = DrawingOption.ShowsLineNumber
						  | DrawingOption.ShowsHRuler;

			// 表示設定
			DrawsEolCode = false;
			DrawsEofMark = false;
			DrawsFullWidthSpace = false;
			DrawsTab = false;
			FirstVisibleLine = 0;
			HighlightsCurrentLine = false;
			ShowsDirtBar = false;
			ShowsHRuler = true;
			TabWidth = 4;

			// 挿入位置の括弧を補強に色変えする
			this.CaretMoved += new EventHandler(OnCaretMoved);

			// イベント登録
			tsmiMenuUndo.Click += new EventHandler(tsmiMenuUndo_Click);
			tsmiMenuRedo.Click += new EventHandler(tsmiMenuRedo_Click);
			tsmiMenuCopy.Click += new EventHandler(tsmiMenuCopy_Click);
			tsmiMenuPaste.Click += new EventHandler(tsmiMenuPaste_Click);
			tsmiMenuCut.Click += new EventHandler(tsmiMenuCut_Click);
			tsmiMenuUpperCase.Click += new EventHandler(tsmiMenuUpperCase_Click);
			tsmiMenuLowerCase.Click += new EventHandler(tsmiMenuLowerCase_Click);
			tsmiMenuWide.Click += new EventHandler(tsmiMenuWide_Click);
			tsmiMenuNarrow.Click += new EventHandler(tsmiMenuNarrow_Click);
			tsmiMenuKatakana.Click += new EventHandler(tsmiMenuKatakana_Click);
			tsmiMenuHiragana.Click += new EventHandler(tsmiMenuHiragana_Click);

			// The list starts hidden and has no parent yet; ShowListSuggest adds it to
			// SuggestParentForm each time it opens. Owner drawing with a fixed 16-pixel item
			// height lets ListSuggest_DrawItem put an icon left of each item.
			_listSuggest.Visible = false;
			_listSuggest.DrawMode = DrawMode.OwnerDrawFixed;
			_listSuggest.ItemHeight = 16;
			_listSuggest.DrawItem += new DrawItemEventHandler(ListSuggest_DrawItem);
			_listSuggest.MouseDoubleClick += new MouseEventHandler(ListSuggest_MouseDoubleClick);
			_listSuggest.MouseClick += new MouseEventHandler(ListSuggest_MouseClick);
		}

		/// <summary>
		/// Ctrl+C copies and returns before the base preview handler, so the base control never
		/// sees that preview event.
		/// </summary>
		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			// Ctrl+C はコピー
			if (e.Control)
			{
				if (e.KeyCode == Keys.C)
				{
					Copy();
					return;
				}
			}

			base.OnPreviewKeyDown(e);

		}

		/// <summary>
		/// Opens the menu only when the editor is enabled and writable and re-enables the edit
		/// items each time; otherwise opening is canceled, so a read-only editor shows no context
		/// menu, not even Copy.
		/// </summary>
		private void cmsContext_Opening(object sender, CancelEventArgs e)
		{
			if (this.Enabled && !this.IsReadOnly)
			{
				// メニューの有効化
				tsmiMenuUndo.Enabled = true;
				tsmiMenuRedo.Enabled = true;
				tsmiSeparator1.Enabled = true;
				tsmiMenuCopy.Enabled = true;
				tsmiMenuPaste.Enabled = true;
				tsmiMenuCut.Enabled = true;
				tsmiMenuUpperCase.Enabled = true;
				tsmiMenuLowerCase.Enabled = true;
			}
			else
			{
				e.Cancel = true;
			}
		}

		private void tsmiMenuRedo_Click(object sender, EventArgs e)
		{
			this.Redo();
		}

		private void tsmiMenuUndo_Click(object sender, EventArgs e)
		{
			this.Undo();
		}

		private void tsmiMenuCut_Click(object sender, EventArgs e)
		{
			this.Cut();
		}

		private void tsmiMenuPaste_Click(object sender, EventArgs e)
		{
			this.Paste();
		}

		private void tsmiMenuCopy_Click(object sender, EventArgs e)
		{
			this.Copy();
		}

		/// <summary>
		/// Each conversion item calls the matching public Convert method, which works on the
		/// selection or on the whole text.
		/// </summary>
		private void tsmiMenuUpperCase_Click(object sender, EventArgs e)
		{
			ConvertUpperCase();
		}

		private void tsmiMenuLowerCase_Click(object sender, EventArgs e)
		{
			ConvertLowerCase();
		}

		private void tsmiMenuHiragana_Click(object sender, EventArgs e)
		{
			ConvertHiragana();
		}

		private void tsmiMenuKatakana_Click(object sender, EventArgs e)
		{
			ConvertKatakana();
		}

		private void tsmiMenuNarrow_Click(object sender, EventArgs e)
		{
			ConvertNarrow();
		}

		private void tsmiMenuWide_Click(object sender, EventArgs e)
		{
			ConvertWide();
		}

		#region サジェスト処理

		/// <summary>
		/// In a read-only editor keys pass straight to the base class and no list ever opens from
		/// here.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (this.IsReadOnly)
			{
				base.OnKeyPress(e);
				return;
			}

			// When the list is closed, the base call comes first so the period is already inserted
			// and the caret sits after it when ShowListSuggest records the completion start.
			if (e.KeyChar == '.')
			{
				if (!_listSuggest.Visible)
				{
					base.OnKeyPress(e);
					if (ShowListSuggest(true))
					{
						// Handled is set only when a list actually opened.
						e.Handled = true;
					}
					return;
				}
			}

			base.OnKeyPress(e);
		}

		/// <summary>
		/// サジェスト候補表示をセットアップする
		/// </summary>
		private Boolean ShowListSuggest(Boolean isPeriod)
		{
			// Returns false if the list is already open, nobody handles BeginSuggest, or the
			// handler gives no items; the result tells key handlers whether to consume the key.
			if (_listSuggest.Visible)
			{
				return false;
			}

			// イベントが未定義
			if (_beginSuggest == null)
			{
				return false;
			}

			// 候補を取得
			BeginSuggestEventArgs beginE = new BeginSuggestEventArgs();
			// True when '.' started the request, false for Ctrl+Space.
			beginE.IsPeriod = isPeriod;
			_beginSuggest(this, beginE);
			// SuggestImages is read at the same index as SuggestItems, so the handler must supply
			// at least as many images as items; Index becomes the first selection.
			if (beginE.SuggestItems.Count <= 0)
			{
				return false;
			}

			// 候補などを設定
			SuggestParentForm.Controls.Add(_listSuggest);
			// Child index 0 brings the list to the front of the form's z-order so it draws over
			// sibling controls.
			SuggestParentForm.Controls.SetChildIndex(_listSuggest, 0);

			// Completion start: the text from here to the caret is what OnKeyUp matches and what
			// OnKeyDown replaces.
			_suggestIndex = Document.CaretIndex;

			int maxLength = 0;
			string maxString = string.Empty;
			_listSuggest.Items.Clear();
			// The Tag holds one image per item, parallel to Items, and ListSuggest_DrawItem reads
			// it by item index.
			_listSuggest.Tag = new List<Image>();
			for (int i = 0; i < beginE.SuggestItems.Count; i++)
			{
				_listSuggest.Items.Add(beginE.SuggestItems[i]);
				((List<Image>)_listSuggest.Tag).Add(beginE.SuggestImages[i]);
				// The widest item is chosen by Shift_JIS byte count, so a full-width character
				// counts as two and a half-width one as one; "あい" (4 bytes) beats "ABC" (3 bytes).
				int byteCount = System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(beginE.SuggestItems[i]);
				if (maxLength < byteCount)
				{
					maxLength = byteCount;
					maxString = beginE.SuggestItems[i];
				}
			}

			// アイテム数の調整
			int itemCount = 0;
			// At most SuggestDisplayCount rows are shown; further items scroll.
			if (_listSuggest.Items.Count > SuggestDisplayCount)
			{
				itemCount = SuggestDisplayCount;
			}
			else
			{
				itemCount = _listSuggest.Items.Count;
			}
			// With 12 items, a display count of 8 and 16-pixel items, the height is 16 × 8 + 5 =
			// 133 pixels.
			_listSuggest.Height = (_listSuggest.ItemHeight * itemCount) + 5;
			// Measured width of the widest item, plus 16 and 32 pixels of extra room.
			_listSuggest.Width = TextRenderer.MeasureText(maxString, _listSuggest.Font).Width + 16 + 32;
			_listSuggest.SelectedIndex = beginE.Index;

			// 表示位置の計算
			Rectangle scrBounds = Screen.GetWorkingArea(this); //スクリーン
			// With the list parked at 0,0, its screen position gives the parent's client origin,
			// which converts editor coordinates into parent coordinates.
			_listSuggest.Location = new Point(0, 0);

			Point localWindow = PointToScreen(ClientRectangle.Location);
			Point localListSuggest = _listSuggest.PointToScreen(_listSuggest.ClientRectangle.Location);

			Point loc;
			// Anchors on the character before the caret, or on the first character when the caret
			// is at 0.
			if (_suggestIndex == 0)
			{
				loc = GetPositionFromIndex(0);
			}
			else
			{
				loc = GetPositionFromIndex(_suggestIndex - 1);
			}
			// Editor point plus the editor's screen origin minus the parent's, then one line
			// height plus 3 pixels lower. For loc (40, 20), editor at screen (300, 200), parent at
			// (100, 50) and LineHeight 15, the list lands at (240, 188).
			_listSuggest.Location = new Point(loc.X + (localWindow.X - localListSuggest.X), loc.Y + (localWindow.Y - localListSuggest.Y) + LineHeight + 3);

			// フォームからはみ出てたら反対に表示
			localListSuggest = _listSuggest.PointToScreen(_listSuggest.ClientRectangle.Location);
			// If the list would pass the bottom of the working area, it flips above the line: Y is
			// reset to 0 and the offset re-measured, then the list height is subtracted instead of
			// adding the line height.
			if (localListSuggest.Y + _listSuggest.Height > scrBounds.Bottom)
			{
				_listSuggest.Location = new Point(_listSuggest.Location.X, 0);
				localListSuggest = _listSuggest.PointToScreen(_listSuggest.ClientRectangle.Location);
				_listSuggest.Location = new Point(_listSuggest.Location.X, loc.Y + (localWindow.Y - localListSuggest.Y) - _listSuggest.Height);
			}

			localListSuggest = _listSuggest.PointToScreen(_listSuggest.ClientRectangle.Location);


			// 右側はみ出し調整
			if (localListSuggest.X + _listSuggest.Width > scrBounds.Right)
			{
				// The overflow past the screen's right edge, e.g. list end at 1300 against a right
				// edge of 1280 gives 20, shifts the list left by that much.
				int widthDiff = (localListSuggest.X + _listSuggest.Width) - scrBounds.Right;
				// Same re-measuring as above: X goes back to the caret position, minus the
				// overflow.
				_listSuggest.Location = new Point(0, _listSuggest.Location.Y);
				localListSuggest = _listSuggest.PointToScreen(_listSuggest.ClientRectangle.Location);
				_listSuggest.Location = new Point(loc.X + (localWindow.X - localListSuggest.X) - widthDiff, _listSuggest.Location.Y);
			}

			// 表示
			_listSuggest.Visible = true;

			// True makes callers mark the key as handled.
			return true;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (this.IsReadOnly)
			{
				base.OnKeyDown(e);
				return;
			}

			if (_listSuggest.Visible)
			{
				switch (e.KeyCode)
				{
					// Escape only hides the list; the key still reaches the base control.
					case Keys.Escape:
						_listSuggest.Visible = false;
						break;

					case Keys.Tab:
					case Keys.Return:
					// Tab and Enter are swallowed so they insert nothing. A period is passed on,
					// so it is typed after the completion and OnKeyPress, now seeing the list
					// hidden, may open a new list.
					case Keys.OemPeriod:
						_listSuggest.Visible = false;
						if (e.KeyCode != Keys.OemPeriod)
						{
							e.Handled = true;
							e.SuppressKeyPress = true;
						}
						// 補完
						Document.Replace(string.Empty, _suggestIndex, Document.CaretIndex);
						// Removes the text typed since the list opened, then inserts the selected
						// item at the caret. With "t." at 0–1, _suggestIndex 2 and "se" typed
						// (caret 4), range 2–4 is removed and the item is inserted at 2.
						Document.Replace(_listSuggest.Text);
						break;

					case Keys.Space:
						// Ctrl+Space while the list is open is swallowed, so it neither types a
						// space nor reopens the list; a plain space passes through.
						if (e.Control)
						{
							e.Handled = true;
							e.SuppressKeyPress = true;
						}
						break;

					case Keys.Down:
						e.Handled = true;
						e.SuppressKeyPress = true;
						// Up and Down move the selection within bounds and are swallowed so that
						// the editor caret stays put.
						if (_listSuggest.SelectedIndex < _listSuggest.Items.Count - 1)
						{
							_listSuggest.SelectedIndex++;
						}
						break;
					case Keys.Up:
						e.Handled = true;
						e.SuppressKeyPress = true;
						if (_listSuggest.SelectedIndex > 0)
						{
							_listSuggest.SelectedIndex--;
						}
						break;
				}
			}
			else
			{
				// With the list hidden, Ctrl+Space requests candidates, and Shift+Delete,
				// Shift+Insert and Ctrl+Insert map to cut, paste and copy.
				switch (e.KeyCode)
				{
					case Keys.Space:
						if (e.Control)
						{
							if (ShowListSuggest(false))
							{
								e.Handled = true;
								e.SuppressKeyPress = true;
							}
						}
						break;

					case Keys.Delete:
						if (e.Shift)
						{
							this.Cut();
						}
						break;

					case Keys.Insert:
						if (e.Shift)
						{
							// Calls the base Paste directly, which bypasses this class's
							// empty-clipboard check.
							base.Paste();
						}
						if (e.Control)
						{
							this.Copy();
						}
						break;
				}
			}

			// The base handler runs even when Handled was set above.
			base.OnKeyDown(e);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			if (this.IsReadOnly)
			{
				base.OnKeyUp(e);
				return;
			}

			if (_listSuggest.Visible)
			{
				// Up and Down skip matching so that the selection they just moved is not
				// overwritten.
				if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
				{
					base.OnKeyUp(e);
					return;
				}

				// If the caret has moved before the completion start, for example by backspacing
				// past it, the list closes.
				if (_suggestIndex <= Document.CaretIndex)
				{
					// Case-insensitive prefix match in list order: the first item whose
					// upper-cased text starts with the typed text is selected. Typing "sel"
					// selects "SELECT" if it comes first. If nothing matches, or nothing has been
					// typed yet, the selection stays.
					string inputText = Document.GetTextInRange(_suggestIndex, Document.CaretIndex);
					if (inputText != string.Empty)
					{
						inputText = inputText.ToUpper();
						for (int i = 0; i < _listSuggest.Items.Count; i++)
						{
							string itemString = _listSuggest.Items[i].ToString().ToUpper();
							if (itemString.StartsWith(inputText))
							{
								_listSuggest.SelectedIndex = i;
								break;
							}
						}
					}
				}
				else
				{
					_listSuggest.Visible = false;
				}
			}

			base.OnKeyUp(e);
		}

		/// <summary>
		/// Any click inside the editor closes the list.
		/// </summary>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (_listSuggest.Visible)
			{
				_listSuggest.Visible = false;
			}
		}

		/// <summary>
		/// サジェストをクリックしたらフォーカスを当てる
		/// </summary>
		private void ListSuggest_MouseClick(object sender, MouseEventArgs e)
		{
			// Returns focus to the editor so that keys keep reaching OnKeyDown while the list
			// stays open.
			base.Focus();
		}

		/// <summary>
		/// サジェストをダブルクリックした時の処理
		/// </summary>
		private void ListSuggest_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			base.Focus();
			// After refocusing, the simulated Enter goes through the Return case in OnKeyDown, so
			// a double-click completes exactly like the key.
			System.Windows.Forms.SendKeys.Send("{ENTER}");
		}

		/// <summary>
		/// サジェストのアイテム表示時にアイコンのせる
		/// </summary>
		private void ListSuggest_DrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();
			Brush brush = new SolidBrush(e.ForeColor);

			// Image at the same index in the Tag list; a null image draws nothing and leaves no
			// indent.
			Image img = ((List<Image>)_listSuggest.Tag)[e.Index];
			int imgWidth = 0;
			int imgHeight = 0;
			if (img != null)
			{
				imgWidth = img.Width;
				imgHeight = img.Height;
				e.Graphics.DrawImage(img, new Rectangle(e.Bounds.X, e.Bounds.Y, imgWidth, imgHeight));
			}
			// Text starts after the image and is centered vertically: bounds height 16 and font
			// height 12 give a top offset of 16/2 − 12/2 = 2.
			e.Graphics.DrawString(_listSuggest.Items[e.Index].ToString(), e.Font, brush, new RectangleF(e.Bounds.X + imgWidth, e.Bounds.Y + (e.Bounds.Height / 2) - (e.Font.Height / 2), e.Bounds.Width, e.Bounds.Height));
			e.DrawFocusRectangle();
			brush.Dispose();
			brush = null;
		}

		#endregion

		/// <summary>
		/// [{()}]の表示を強調表示する
		/// </summary>
		private void OnCaretMoved(object sender, EventArgs e)
		{
			// Bracket marking runs only when the highlighter is a SQLKeywordHighlighter.
			if (this.Highlighter is SQLKeywordHighlighter)
			{
				// Resets the previous pair to Normal. Each reset has its own try, so an exception
				// from one index is ignored and does not skip the other reset or the clearing of
				// the fields.
				if (_caretMovedBeginIndex != -1)
				{
					try
					{
						Document.SetCharClass(_caretMovedBeginIndex, CharClass.Normal);
					}
					catch { }
					try
					{
						Document.SetCharClass(_caretMovedEndIndex, CharClass.Normal);
					}
					catch { }
					Actions.Refresh(this);

					_caretMovedBeginIndex = -1;
					_caretMovedEndIndex = -1;
				}

				SQLKeywordHighlighter highlighter = (SQLKeywordHighlighter)this.Highlighter;
				// HighlightBracket writes the new pair's indexes into the fields; the view is
				// refreshed only when it reports a pair.
				if (highlighter.HighlightBracket(Document, out _caretMovedBeginIndex, out _caretMovedEndIndex))
				{
					Actions.Refresh(this);
				}
			}
		}

		/// <summary>
		/// 大文字変換
		/// </summary>
		public void ConvertUpperCase()
		{
			// An empty selection converts the whole document; otherwise only the selected range is
			// replaced. The old selection indexes are restored afterwards.
			Document document = Document;

            int selectBegin = 0;
            int selectEnd = 0;

            document.GetSelection(out selectBegin, out selectEnd);
            
            if (selectBegin == selectEnd)
            {
                document.Text = document.Text.ToUpper();
            }
            else
            {
                document.Replace(document.GetTextInRange(selectBegin, selectEnd).ToUpper(), selectBegin, selectEnd);
            }

            document.SetSelection(selectBegin, selectEnd);
		}

		/// <summary>
		/// 小文字変換
		/// </summary>
		public void ConvertLowerCase()
		{
			// Same flow as ConvertUpperCase, using ToLower.
			Document document = Document;

            int selectBegin = 0;
            int selectEnd = 0;

            document.GetSelection(out selectBegin, out selectEnd);
            
            if (selectBegin == selectEnd)
            {
                document.Text = document.Text.ToLower();
            }
            else
            {
                document.Replace(document.GetTextInRange(selectBegin, selectEnd).ToLower(), selectBegin, selectEnd);
            }

            document.SetSelection(selectBegin, selectEnd);
		}

        /// <summary>
        /// 全角変換
        /// </summary>
        public void ConvertWide()
        {
            // StrConv with VbStrConv.Wide turns half-width characters into full-width ones, using
            // the same locale ID as the other StrConv calls.
            Document document = Document;

            int selectBegin = 0;
            int selectEnd = 0;

            document.GetSelection(out selectBegin, out selectEnd);

            if (selectBegin == selectEnd)
            {
                document.Text = Strings.StrConv(document.Text, VbStrConv.Wide, 0x411);
            }
            else
            {
                document.Replace(Strings.StrConv(document.GetTextInRange(selectBegin, selectEnd), VbStrConv.Wide, 0x411), selectBegin, selectEnd);
            }
            
            document.SetSelection(selectBegin, selectEnd);
        }

        /// <summary>
        /// 半角変換
        /// </summary>
        public void ConvertNarrow()
        {
            // VbStrConv.Narrow turns full-width characters into half-width ones; otherwise the
            // flow is the same as ConvertWide.
            Document document = Document;

            int selectBegin = 0;
            int selectEnd = 0;

            document.GetSelection(out selectBegin, out selectEnd);
            
            if (selectBegin == selectEnd)
            {
                document.Text = Strings.StrConv(document.Text, VbStrConv.Narrow, 0x411);
            }
            else
            {
                document.Replace(Strings.StrConv(document.GetTextInRange(selectBegin, selectEnd), VbStrConv.Narrow, 0x411), selectBegin, selectEnd);
            }

            document.SetSelection(selectBegin, selectEnd);
        }

        /// <summary>
        /// カタカナをひらがなに変換
        /// </summary>
        public void ConvertHiragana()
        {
            // VbStrConv.Hiragana turns katakana into hiragana over the selection or the whole
            // text.
            Document document = Document;

            int selectBegin = 0;
            int selectEnd = 0;
            
            document.GetSelection(out selectBegin, out selectEnd);
            
            if (selectBegin == selectEnd)
            {
                document.Text = Strings.StrConv(document.Text, VbStrConv.Hiragana, 0x411);
            }
            else
            {
                document.Replace(Strings.StrConv(document.GetTextInRange(selectBegin, selectEnd), VbStrConv.Hiragana, 0x411), selectBegin, selectEnd);
            }

            document.SetSelection(selectBegin, selectEnd);
        }

        /// <summary>
        /// ひらがなをカタカナに変換
        /// </summary>
        public void ConvertKatakana()
        {
            // VbStrConv.Katakana turns hiragana into katakana over the selection or the whole
            // text.
            Document document = Document;

            int selectBegin = 0;
            int selectEnd = 0;

            document.GetSelection(out selectBegin, out selectEnd);
            
            if (selectBegin == selectEnd)
            {
                document.Text = Strings.StrConv(document.Text, VbStrConv.Katakana, 0x411);
            }
            else
            {
                document.Replace(Strings.StrConv(document.GetTextInRange(selectBegin, selectEnd), VbStrConv.Katakana, 0x411), selectBegin, selectEnd);
            }

            document.SetSelection(selectBegin, selectEnd);
        }

		/// <summary>貼付</summary>
		public override void Paste()
		{
			// Does nothing when the clipboard has no text, whether that text is null or empty, so
			// the base paste runs only when there is text to paste.
			string content = Clipboard.GetText();
			if (string.IsNullOrEmpty(content))
			{
				return;
			}

			base.Paste();
		}

		#region コンポーネント デザイナーで生成されたコード

		/// <summary>
		/// Container that owns the context menu; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.ContextMenuStrip cmsContext;
		private System.Windows.Forms.ToolStripMenuItem tsmiMenuUndo;
		private System.Windows.Forms.ToolStripMenuItem tsmiMenuRedo;
		private System.Windows.Forms.ToolStripSeparator tsmiSeparator1;
		private System.Windows.Forms.ToolStripMenuItem tsmiMenuCopy;
		private System.Windows.Forms.ToolStripMenuItem tsmiMenuPaste;
		private System.Windows.Forms.ToolStripMenuItem tsmiMenuCut;
		private System.Windows.Forms.ToolStripSeparator tsmiSeparator2;
		private System.Windows.Forms.ToolStripMenuItem tsmiMenuConvert;
		private System.Windows.Forms.ToolStripMenuItem tsmiMenuUpperCase;
		private System.Windows.Forms.ToolStripMenuItem tsmiMenuLowerCase;
		private System.Windows.Forms.ToolStripMenuItem tsmiMenuNarrow;
		private System.Windows.Forms.ToolStripMenuItem tsmiMenuWide;
		private System.Windows.Forms.ToolStripMenuItem tsmiMenuKatakana;
		private System.Windows.Forms.ToolStripMenuItem tsmiMenuHiragana;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the context menu: Undo, Redo, Cut, Copy and Paste, then a Convert submenu. Only
		/// Opening is wired here; the Click handlers are attached in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cmsContext = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiMenuUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiMenuRedo = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiMenuCut = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiMenuPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiMenuConvert = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiMenuUpperCase = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiMenuLowerCase = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiMenuNarrow = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiMenuWide = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiMenuKatakana = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiMenuHiragana = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsContext.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmsContext
			// 
			this.cmsContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiMenuUndo,
			this.tsmiMenuRedo,
			this.tsmiSeparator1,
			this.tsmiMenuCut,
			this.tsmiMenuCopy,
			this.tsmiMenuPaste,
			this.tsmiSeparator2,
			this.tsmiMenuConvert});
			this.cmsContext.Name = "cmsContext";
			this.cmsContext.Size = new System.Drawing.Size(130, 148);
			this.cmsContext.Opening += new System.ComponentModel.CancelEventHandler(this.cmsContext_Opening);
			// 
			// tsmiMenuUndo
			// 
			this.tsmiMenuUndo.Name = "tsmiMenuUndo";
			this.tsmiMenuUndo.Size = new System.Drawing.Size(129, 22);
			this.tsmiMenuUndo.Text = "元に戻す(&U)";
			// 
			// tsmiMenuRedo
			// 
			this.tsmiMenuRedo.Name = "tsmiMenuRedo";
			this.tsmiMenuRedo.Size = new System.Drawing.Size(129, 22);
			this.tsmiMenuRedo.Text = "やり直し(&R)";
			// 
			// tsmiSeparator1
			// 
			this.tsmiSeparator1.Name = "tsmiSeparator1";
			this.tsmiSeparator1.Size = new System.Drawing.Size(126, 6);
			// 
			// tsmiMenuCut
			// 
			this.tsmiMenuCut.Name = "tsmiMenuCut";
			this.tsmiMenuCut.Size = new System.Drawing.Size(129, 22);
			this.tsmiMenuCut.Text = "切り取り(&T)";
			// 
			// tsmiMenuCopy
			// 
			this.tsmiMenuCopy.Name = "tsmiMenuCopy";
			this.tsmiMenuCopy.Size = new System.Drawing.Size(129, 22);
			this.tsmiMenuCopy.Text = "コピー(&C)";
			// 
			// tsmiMenuPaste
			// 
			this.tsmiMenuPaste.Name = "tsmiMenuPaste";
			this.tsmiMenuPaste.Size = new System.Drawing.Size(129, 22);
			this.tsmiMenuPaste.Text = "貼り付け(&P)";
			// 
			// tsmiSeparator2
			// 
			this.tsmiSeparator2.Name = "tsmiSeparator2";
			this.tsmiSeparator2.Size = new System.Drawing.Size(126, 6);
			// 
			// tsmiMenuConvert
			// 
			this.tsmiMenuConvert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmiMenuUpperCase,
			this.tsmiMenuLowerCase,
			this.tsmiMenuNarrow,
			this.tsmiMenuWide,
			this.tsmiMenuKatakana,
			this.tsmiMenuHiragana});
			this.tsmiMenuConvert.Name = "tsmiMenuConvert";
			this.tsmiMenuConvert.Size = new System.Drawing.Size(129, 22);
			this.tsmiMenuConvert.Text = "変換(&V)";
			// 
			// tsmiMenuUpperCase
			// 
			this.tsmiMenuUpperCase.Name = "tsmiMenuUpperCase";
			this.tsmiMenuUpperCase.Size = new System.Drawing.Size(202, 22);
			this.tsmiMenuUpperCase.Text = "大文字に変換(&U)";
			// 
			// tsmiMenuLowerCase
			// 
			this.tsmiMenuLowerCase.Name = "tsmiMenuLowerCase";
			this.tsmiMenuLowerCase.Size = new System.Drawing.Size(202, 22);
			this.tsmiMenuLowerCase.Text = "小文字に変換(&L)";
			// 
			// tsmiMenuNarrow
			// 
			this.tsmiMenuNarrow.Name = "tsmiMenuNarrow";
			this.tsmiMenuNarrow.Size = new System.Drawing.Size(202, 22);
			this.tsmiMenuNarrow.Text = "半角に変換(&N)";
			// 
			// tsmiMenuWide
			// 
			this.tsmiMenuWide.Name = "tsmiMenuWide";
			this.tsmiMenuWide.Size = new System.Drawing.Size(202, 22);
			this.tsmiMenuWide.Text = "全角に変換(&W)";
			// 
			// tsmiMenuKatakana
			// 
			this.tsmiMenuKatakana.Name = "tsmiMenuKatakana";
			this.tsmiMenuKatakana.Size = new System.Drawing.Size(202, 22);
			this.tsmiMenuKatakana.Text = "ひらがなをカタカナに変換(&K)";
			// 
			// tsmiMenuHiragana
			// 
			this.tsmiMenuHiragana.Name = "tsmiMenuHiragana";
			this.tsmiMenuHiragana.Size = new System.Drawing.Size(202, 22);
			this.tsmiMenuHiragana.Text = "カタカナをひらがなに変換(&H)";
			// 
			// TextEditor
			// 
			this.ContextMenuStrip = this.cmsContext;
			this.cmsContext.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
