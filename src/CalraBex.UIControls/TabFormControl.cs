/*
 * Hosts each FormTabPage of its FormTabPages collection in a TabPage of its own and draws a small
 * close button on the tab under the mouse. The collection's PageAdded and PageRemoved events drive
 * tab creation and removal, and text changes of a page are copied to its tab caption. Hit tests
 * start from the cursor position and add up tab widths from the first visible tab. The same
 * arithmetic places the close image during WM_PAINT and decides on a click whether the button was
 * hit. The last three selected tabs are remembered, so a closed tab can hand the selection back to
 * an earlier one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using CalraBex.UIControls.Properties;
using CalraBex.Utility;

namespace CalraBex.UIControls {
    /// <summary>
    /// フォーム表示機能付きタブ コントロール
    /// </summary>
    [ToolboxBitmap(typeof(TabFormControl), "TabFormControl.TabFormControl.bmp")]
    [ToolboxItem(true)]
    public class TabFormControl : DraggableTabControl {
        /// <summary>
        /// 閉じるボタンイメージ幅
        /// </summary>
        private const int ImageWidth = 10;
        /// <summary>
        /// 閉じるボタンイメージ高さ
        /// </summary>
        private const int ImageHeight = 10;
        /// <summary>
        /// キャプションのパディング文字列
        /// </summary>
        private const string PaddingText = "   ";

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// IDisposable メンバー
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンテナ
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 閉じるボタン表示フラグ
        /// </summary>
        private bool _visibleButton = false;
        /// <summary>
        /// フォーム タブ ページ コレクション
        /// </summary>
        private FormTabPageCollection _formTabPages = new FormTabPageCollection();
        /// <summary>
        /// 選択タブ キャッシュ
        /// </summary>
        private List<TabPage> _selectedTabList = new List<TabPage>();
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TabFormControl() {
            this.InitializeComponent();

            // Both events are internal, so only this assembly can subscribe. These handlers turn
            // each collection change into a tab change.
            this._formTabPages.PageAdded += new FormTabPageCollection.FormTabPageAddedEventHandler(FormTabPagesPageAdded);
            this._formTabPages.PageRemoved += new FormTabPageCollection.FormTabPageRemovedEventHandler(FormTabPagesPageRemoved);
        }

        /// <summary>
        /// フォーム タブ ページ コレクションを取得する
        /// </summary>
        public FormTabPageCollection FormTabPages {
            get {
                return this._formTabPages;
            }
        }

        /// <summary>
        /// 選択されたフォーム タブ ページを取得または設定する
        /// </summary>
        public FormTabPage SelectedFormTab {
            get {
                if (this.SelectedTab == null) {
                    return null;
                }
                try {
                    // A tab without controls throws on Controls[0], and a tab holding another kind
                    // of control fails the cast. The catch turns both cases into null.
                    return (FormTabPage)this.SelectedTab.Controls[0];
                }
                catch {
                    return null;
                }
            }

            set {
                // A page that is not in FormTabPages, including null, leaves the selection
                // unchanged.
                if (this.FormTabPages.Contains(value)) {
                    foreach (TabPage tab in this.TabPages) {
                        if (tab.Controls.Count > 0 && tab.Controls[0] == value) {
                            this.SelectedTab = tab;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 起動時に呼ばれるイベント
        /// </summary>
        protected override void OnCreateControl() {
            base.OnCreateControl();
            // Removes any tab pages present when the control is created, so the tab list starts
            // empty.
            this.TabPages.Clear();
        }

        /// <summary>
        /// 子コントロールが追加されたときに呼ばれるイベント
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e) {
            base.OnControlAdded(e);

            // Clearing the selection when the first tab arrives lets the SelectedTab assignment in
            // FormTabPagesPageAdded change the index from -1 to 0. OnSelectedIndexChanged then
            // runs, records the tab and activates its page.
            if (this.TabPages.Count == 1 && this.SelectedIndex == 0) {
                this.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// フォーム タブ ページが追加されたときに呼ばれるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTabPagesPageAdded(object sender, FormTabPageCollectionChangedEventArgs e) {
            FormTabPage formPage = e.FormTabPage;
            // Subscribed so the caption follows later text changes of the page.
            formPage.TextChanged += new EventHandler(this.FormTabPageTextChanged);

            // PaddingText appends three spaces, which widens the tab on its right side, where
            // GetCloseButtonLocation puts the close image.
            TabPage tabPage = new TabPage(formPage.Text + PaddingText);
            tabPage.Controls.Add(formPage);
            // The tab is disposed with its form page, unless the tab is what disposes the page.
            formPage.Disposed += (s, args) => { if (!tabPage.Disposing) tabPage.Dispose(); };
            // Adding the tab adds a child control, so OnControlAdded runs before the selection
            // below.
            this.TabPages.Add(tabPage);

            formPage.Dock = DockStyle.Fill;
            formPage.Show();

            // Each new page becomes the selected tab, which raises OnSelectedIndexChanged and
            // activates the page.
            this.SelectedTab = tabPage;
        }

        /// <summary>
        /// フォーム タブ ぺージが削除された時に呼ばれるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTabPagesPageRemoved(object sender, FormTabPageCollectionChangedEventArgs e) {
            FormTabPage formPage = e.FormTabPage;
            TabPage target = null;
            // The hosting tab is matched by the identity of its first control, because a tab and
            // its page are linked only through Controls.
            foreach (TabPage tabPage in this.TabPages) {
                if (tabPage.Controls.Count > 0 && tabPage.Controls[0] == formPage) {
                    target = tabPage;
                    break;
                }
            }

            if (target != null) {
                // (Mono の TabControl は選択中の最後のタブを外す間、外したタブの番号のまま選択中のタブを読み、
                //  ほかの選択中のタブを外すと次のタブを表示しないので、先に隣のタブを選ぶ)
                if (target == this.SelectedTab) {
                    // Example: removing the selected tab at index 0 of 3 first selects index 1.
                    // Removing the selected tab at index 2 selects index 1. Removing a lone
                    // selected tab sets the index to -1.
                    this.SelectedIndex += (this.SelectedIndex == 0 && this.TabPages.Count > 1) ? 1 : -1;
                }
                this.TabPages.Remove(target);
            }
        }

        /// <summary>
        /// フォーム タブ ぺージのテキストが変更された時に呼ばれるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTabPageTextChanged(object sender, EventArgs e) {
            foreach (TabPage tabPage in this.TabPages) {
                if (tabPage.Controls.Count > 0 && tabPage.Controls[0] == sender) {
                    // Uses the same padding as at creation, so the space for the close image
                    // stays.
                    tabPage.Text = ((FormTabPage)sender).Text + PaddingText;
                    break;
                }
            }
        }

        /// <summary>
        /// マウスをクリックしたときに呼ばれるイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseClick(MouseEventArgs e) {
            base.OnMouseClick(e);

            // The index is -1 when the cursor is over no tab.
            int index = this.GetTabIndexFromCursorPosition();
            if (index >= 0) {
                if (TabCloseEnabled(index)) {
                    if (this.IsCloseButtonRange()) {
                        FormTabPage formPage = this.GetFormTabPage(index);

                        if (formPage != null) {
                            // Close raises the page's closing and closed notifications, removes
                            // the page from the collection and disposes it. A cancelled close
                            // returns false and leaves the tab in place.
                            if (!this._formTabPages.Close(formPage)) {
                                return;
                            }

                            this._formTabPages.Remove(formPage);

                        }
                        else {
                            // A tab that holds no FormTabPage is removed directly, without any
                            // closing notification.
                            this.TabPages.RemoveAt(index);
                        }

                        // After the close, the selection goes back to the oldest of the remembered
                        // tabs if that tab still exists. Otherwise the selection left by the
                        // removal stays.
                        if (this._selectedTabList.Count > 0 && this._selectedTabList[0] != null && this.TabPages.Contains(this._selectedTabList[0])) {
                            this.SelectedTab = this._selectedTabList[0];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// マウスを動かされるときに呼ばれるイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);

            // WM_PAINT is sent on every move so that WndProc redraws the close image for whatever
            // tab and hover state are now under the cursor.
            WindowsAPI.SendMessage(this.Handle, WindowsAPI.WM_PAINT, 0, 0);
        }

        /// <summary>
        /// マウスがコントロールの領域に入った時に呼ばれるイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e) {
            base.OnMouseEnter(e);
            // The close image is drawn only while this flag is true. IsCloseButtonRange and
            // GetCloseButtonLocation return false or Point.Empty while it is false.
            _visibleButton = true;
            WindowsAPI.SendMessage(this.Handle, WindowsAPI.WM_PAINT, 0, 0);
        }

        /// <summary>
        /// マウスがコントロールの領域から出た時に呼ばれるイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            this._visibleButton = false;
            WindowsAPI.SendMessage(this.Handle, WindowsAPI.WM_PAINT, 0, 0);
        }

        /// <summary>
        /// 選択されたタブが変わったときに呼ばれるイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectedIndexChanged(EventArgs e) {
            base.OnSelectedIndexChanged(e);

            // With no tabs, nothing is recorded or activated.
            if (this.TabPages.Count <= 0) {
                return;
            }

            // Keeps a rolling history of the last three selections, with the oldest at index 0.
            // Example: selecting A, B, C and then D leaves B, C, D.
            this._selectedTabList.Add(this.SelectedTab);

            if (this._selectedTabList.Count > 3) {
                this._selectedTabList.RemoveAt(0);
            }

            if (this.SelectedFormTab != null) {
                // Raises the activation notification of the page held by the newly selected tab.
                this.SelectedFormTab.PerformActivated(EventArgs.Empty);
            }
        }

        /// <summary>
        /// マウスボタンが押されたときに呼ばれるイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e) {
            // A right click never reaches the base handler. It only selects the tab under the
            // cursor.
            if (e.Button == MouseButtons.Right) {
                int index = this.GetTabIndexFromCursorPosition();
                if (index >= 0) {
                    //コントロールの仕様上、右クリックで選択できないので選択する
                    this.SelectedIndex = index;
                }
            }
            else {
                // A press on the close button skips the base handling. The close itself happens in
                // OnMouseClick.
                if (!this.IsCloseButtonRange()) {
                    base.OnMouseDown(e);
                }
            }
        }

        /// <summary>
        /// メッセージのウィンドウ プロシージャ メソッド
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m) {
            // The native paint runs first, so everything drawn below lies on top of it.
            base.WndProc(ref m);

            ControlStyles style;

            switch (m.Msg) {

                case WindowsAPI.WM_PAINT:

                    style = ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer;

                    // With no tabs, the control switches to user painting and fills its client
                    // area with the AppWorkspace color, leaving the bottom two pixels. Once tabs
                    // exist, those styles are turned off again so the native control paints the
                    // tabs.
                    if (this.TabPages.Count <= 0) {
                        this.SetStyle(style, true);

                        using (Graphics graphics = this.CreateGraphics()) {
                            using (SolidBrush brush = new SolidBrush(SystemColors.AppWorkspace)) {
                                Rectangle rect = new Rectangle(0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height - 2);
                                graphics.FillRectangle(brush, rect);
                            }
                        }

                    }
                    else {
                        this.SetStyle(style, false);
                    }

                    // When the mouse is outside the control, only the background handling above is
                    // done.
                    if (!this._visibleButton) {
                        return;
                    }
                    else {
                        int index = this.GetTabIndexFromCursorPosition();
                        if (index >= 0) {

                            using (Graphics graphics = this.CreateGraphics()) {
                                Point point = this.GetCloseButtonLocation();

                                // A closable tab shows the hover image while the cursor is inside
                                // the 10 by 10 button and the normal image otherwise. A tab whose
                                // page disables closing shows the disabled image.
                                if (TabCloseEnabled(index)) {

                                    //閉じるボタンを表示
                                    if (this.IsCloseButtonRange()) {
                                        graphics.DrawImage(Resources.TabCloseHover, point);
                                    }
                                    else {
                                        graphics.DrawImage(Resources.TabClose, point);
                                    }
                                }
                                else {
                                    graphics.DrawImage(Resources.TabCloseDisabled, point);
                                }
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 表示上、一番最初に表示すタブのインデックスを取得する
        /// </summary>
        /// <returns></returns>
        private int GetTabIndexVisibleFirst() {
            // Scans from the last tab back. The first tab found whose rectangle starts left of
            // zero is scrolled out, so the next one is the first visible. Example: with tabs 0 to
            // 4 where tabs 0 and 1 start at negative X, the scan meets 1 first and returns 2. When
            // no tab is scrolled out it returns 0, so the result is never negative.
            for (int i = this.TabPages.Count - 1; i >= 0; i--) {
                Rectangle rect = this.GetTabRect(i);
                if (rect.X < 0) {
                    return i + 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// インデックスからフォーム タブ ページを取得する
        /// </summary>
        /// <param name="tabIndex"></param>
        /// <returns></returns>
        private FormTabPage GetFormTabPage(int tabIndex) {
            // Returns null for an index past the end, an empty tab, or a tab whose first control
            // is not a FormTabPage.
            if (this.TabPages.Count <= tabIndex) {
                return null;
            }
            if (this.TabPages[tabIndex].Controls.Count <= 0) {
                return null;
            }
            if (!(this.TabPages[tabIndex].Controls[0] is FormTabPage)) {
                return null;
            }
            return (FormTabPage)this.TabPages[tabIndex].Controls[0];
        }

        /// <summary>
        /// タブ ページが閉じられるかどうかを取得する
        /// </summary>
        /// <param name="tabIndex"></param>
        /// <returns></returns>
        private bool TabCloseEnabled(int tabIndex) {
            FormTabPage page = this.GetFormTabPage(tabIndex);
            if (page == null) {
                // A tab without a FormTabPage can always be closed.
                return true;
            }
            return page.TabCloseEnabled;
        }

        /// <summary>
        /// 閉じるボタンの範囲かどうか
        /// </summary>
        /// <returns></returns>
        private bool IsCloseButtonRange() {
            if (!this._visibleButton) {
                return false;
            }

            int index = this.GetTabIndexFromCursorPosition();

            if (index < 0) {
                return false;
            }

            // The cursor is taken in the parent's coordinates, and the button location, which is
            // relative to this control, is shifted by Location. The 10 by 10 box includes its left
            // and top edges and excludes its right and bottom edges.
            Point curpos = this.Parent.PointToClient(Cursor.Position);
            Point tabClosePos = this.GetCloseButtonLocation();

            if (curpos.X >= (tabClosePos.X + this.Location.X) &&
                curpos.X < (tabClosePos.X + this.Location.X + ImageWidth) &&
                curpos.Y >= (tabClosePos.Y + this.Location.Y) &&
                curpos.Y < (tabClosePos.Y + this.Location.Y + ImageHeight)) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 閉じるボタンのポジションを取得する
        /// </summary>
        /// <returns></returns>
        private Point GetCloseButtonLocation() {
            if (!this._visibleButton) {
                return Point.Empty;
            }

            int index = this.GetTabIndexFromCursorPosition();

            if (index < 0) {
                return Point.Empty;
            }

            int first = this.GetTabIndexVisibleFirst();

            if (first < 0) {
                return Point.Empty;
            }

            // x is the running right edge of the tabs, counted from zero at the first visible tab.
            // Example: first visible tab 0, widths 80 and 90, and index 1 give x = 170. The button
            // is then at X 157 and, with ItemSize.Height 20, at Y 20 / 2 - 5 + 3 = 8.
            int x = 0;
            for (int i = first; i < this.TabPages.Count; i++) {
                Rectangle rect = this.GetTabRect(i);
                x += rect.Width;

                if (i >= index) {
                    return new Point(x - ImageWidth - 3, this.ItemSize.Height / 2 - 5 + 3);
                }
            }

            return Point.Empty;
        }

        /// <summary>
        /// カーソル位置をもとにインデックスを取得する
        /// </summary>
        /// <returns></returns>
        private int GetTabIndexFromCursorPosition() {
            int first = this.GetTabIndexVisibleFirst();
            if (first < 0) {
                return -1;
            }

            // Returns the first tab whose running right edge plus 2 pixels lies past the cursor,
            // as long as the cursor is no lower than the tab height plus 3. Example: with widths
            // 80 and 90 and cursor X 100, tab 0 ends at 80 and 100 is not below 82, while tab 1
            // ends at 170, so 1 is returned. A cursor left of or above the control, or right of
            // the last tab, gives -1.
            int ret = -1;
            Point cursPos = this.PointToClient(Cursor.Position);
            int x = 0;

            for (int i = first; i < this.TabPages.Count; i++) {
                Rectangle rect = this.GetTabRect(i);
                x += rect.Width;
                if (cursPos.X >= 0 && cursPos.X < x + 2 && cursPos.Y >= 0 && cursPos.Y <= rect.Height + 3) {
                    ret = i;
                    break;
                }
            }

            return ret;
        }
    }
}
