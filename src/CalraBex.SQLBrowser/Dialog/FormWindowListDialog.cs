/*
 * Shows a borderless, topmost popup that lists every MDI child of the main form, with one tile per
 * tab page for FormDataBase children that have tabs and one tile per child otherwise. The caller
 * runs InitializeList, which returns false when nothing was listed, and then shows the dialog.
 * Each item's Tag holds an object array, either {form} or {form, tab}, which both the owner-draw
 * handler and SetResult read. Tab moves the selection, and releasing Ctrl or clicking stores the
 * choice in SelectedForm/SelectedTab and closes. Losing activation closes the dialog without
 * storing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalraBex.SQLBrowser.Base;
using CalraBex.SQLBrowser.TabPages;
using System.Runtime.InteropServices;
using CalraBex.Utility;
using CalraBex.SQLBrowser.Properties;
using CalraBex.SQLBrowser.Common;

namespace CalraBex.SQLBrowser.Dialog
{
    /// <summary>
    /// ウィンドウ一覧ダイアログ
    /// </summary>
    public class FormWindowListDialog : UIControls.FormBase
    {
        /// <summary>
        /// アイコン取得フラグ
        /// </summary>
        const uint SHGFI_ICON = 0x100;
        /// <summary>
        /// These flags are combined in DrawItem to ask for a small icon. With
        /// SHGFI_USEFILEATTRIBUTES the shell looks the icon up by extension, so the file does not
        /// have to exist.
        /// </summary>
        const uint SHGFI_SMALLICON = 0x1;
        const uint SHGFI_USEFILEATTRIBUTES = 0x10;

        IContainer components;

        /// <summary>
        /// 一覧ビュー
        /// </summary>
        ListView lstWindow;

        /// <summary>
        /// The panel's 5-pixel padding surrounds the list, and the form's own 1-pixel padding lets
        /// its blue background show as a thin frame around the panel.
        /// </summary>
        Panel pnlList;

        /// <summary>
        /// 選択されたフォーム
        /// </summary>
        Form _selectedForm;

        /// <summary>
        /// 選択されたタブ
        /// </summary>
        TabPage _selectedTab;

        #region コンポーネントの破棄
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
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
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        #region コンポーネントの初期化
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lstWindow = new System.Windows.Forms.ListView();
            this.pnlList = new System.Windows.Forms.Panel();
            this.pnlList.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstWindow
            // 
            this.lstWindow.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.lstWindow.BackColor = System.Drawing.SystemColors.Control;
            this.lstWindow.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstWindow.Location = new System.Drawing.Point(5, 5);
            this.lstWindow.MultiSelect = false;
            this.lstWindow.Name = "lstWindow";
            this.lstWindow.OwnerDraw = true;
            this.lstWindow.Size = new System.Drawing.Size(500, 263);
            this.lstWindow.TabIndex = 0;
            this.lstWindow.TileSize = new System.Drawing.Size(250, 26);
            this.lstWindow.UseCompatibleStateImageBehavior = false;
            this.lstWindow.View = System.Windows.Forms.View.Tile;
            this.lstWindow.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lstWindow_DrawItem);
            this.lstWindow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstWindow_KeyDown);
            this.lstWindow.Click += new System.EventHandler(this.lstWindow_Click);
            // 
            // pnlList
            // 
            this.pnlList.BackColor = System.Drawing.SystemColors.Control;
            this.pnlList.Controls.Add(this.lstWindow);
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlList.Location = new System.Drawing.Point(1, 1);
            this.pnlList.Name = "pnlList";
            this.pnlList.Padding = new System.Windows.Forms.Padding(5);
            this.pnlList.Size = new System.Drawing.Size(510, 273);
            this.pnlList.TabIndex = 1;
            // 
            // FormWindowListDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(512, 275);
            this.ControlBox = false;
            this.Controls.Add(this.pnlList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWindowListDialog";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormWindowListDialog";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormWindowListDialog_Load);
            this.Deactivate += new System.EventHandler(this.FormWindowListDialog_Deactivate);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormWindowListDialog_KeyUp);
            this.pnlList.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormWindowListDialog()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 選択されたフォームを取得します。
        /// </summary>
        public Form SelectedForm
        {
            // This stays null until SetResult runs while an item is selected, so it is still null
            // after the dialog closes on deactivation.
            get { return _selectedForm; }
        }

        /// <summary>
        /// 選択されたタブを取得します。
        /// </summary>
        public TabPage SelectedTab
        {
            // This is set only for a FormDataBase item that carries a tab; otherwise it stays
            // null.
            get { return _selectedTab; }
        }
        #endregion

        #region イベント
        private void FormWindowListDialog_Load(object sender, EventArgs e)
        {
        }

        private void FormWindowListDialog_Deactivate(object sender, EventArgs e)
        {
            // Closing here skips SetResult, so clicking outside the dialog cancels it.
            this.Close();
        }

        /// <summary>
        /// アイテム描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstWindow_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            ListView view = (ListView)sender;

            // Only selected items get a background, which is a fill with a 1-pixel outline. The
            // outline rectangle is one pixel smaller so its right and bottom edges stay inside the
            // bounds.
            if ((e.State & ListViewItemStates.Selected) != 0)
            {
                Pen pen = new Pen(Color.FromArgb(49, 106, 197), 1.0f);
                SolidBrush brush = new SolidBrush(Color.FromArgb(193, 210, 238));
                Rectangle rect = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
                e.Graphics.FillRectangle(brush, e.Bounds);
                e.Graphics.DrawRectangle(pen, rect);
                brush.Dispose();
                pen.Dispose();
                brush = null;
                pen = null;
            }

            // This records whether one of the query-tab icons was drawn; when it stays false, the
            // generic icon is drawn instead.
            bool dbIco = false;
            object[] values = (object[])e.Item.Tag;
            // Only {form, tab} items whose tab's first control is a FormTabPageQuery get a
            // file-type or application-file icon.
            if (values.Length > 1 && values[1] is TabPage &&
                (((TabPage)values[1]).Controls.Count > 0) && ((TabPage)values[1]).Controls[0] is FormTabPageQuery)
            {
                dbIco = true;
                FormTabPageQuery tabPage = (FormTabPageQuery)((TabPage)values[1]).Controls[0];
                // A query tab without a file name gets the AppFileSmall resource instead of a
                // shell icon.
                if (tabPage.FileName != string.Empty)
                {
                    try
                    {
                        WindowsAPI.SHFILEINFO shinfo = new WindowsAPI.SHFILEINFO();
                        // The wildcard pattern is built from the extension, for example "a.sql"
                        // becomes "*.sql". The shell then returns the icon registered for that
                        // extension.
                        WindowsAPI.SHGetFileInfo("*" + Path.GetExtension(tabPage.FileName), 0,
                                               ref shinfo, (uint)Marshal.SizeOf(shinfo),
                                               SHGFI_ICON | SHGFI_SMALLICON | SHGFI_USEFILEATTRIBUTES);
                        // The shell hands over an icon handle; the Icon wrapper is disposed and the
                        // handle destroyed right after drawing so each repaint does not keep a new
                        // one alive.
                        Icon icon = Icon.FromHandle(shinfo.hIcon);
                        // The icon is indented 3 pixels and centred vertically. For example, a
                        // 26-pixel tile and a 16-pixel icon give a top offset of (26 - 16) / 2 =
                        // 5.
                        e.Graphics.DrawIcon(icon, new Rectangle(e.Bounds.X + 3, e.Bounds.Y + (e.Bounds.Height - icon.Height) / 2, icon.Width, icon.Height));
                        icon.Dispose();
                        icon = null;
                        WindowsAPI.DestroyIcon(shinfo.hIcon);
                    }
                    catch { }
                }
                else
                {
                    e.Graphics.DrawIcon(Resources.AppFileSmall, new Rectangle(e.Bounds.X + 3, e.Bounds.Y + (e.Bounds.Height - Resources.AppFileSmall.Height) / 2, Resources.AppFileSmall.Width, Resources.AppFileSmall.Height));
                }
            }

            // This fallback covers non-FormDataBase children, FormDataBase children without tabs,
            // and tabs that do not hold a query page.
            if (!dbIco)
            {
                e.Graphics.DrawIcon(Resources.AppOthersSmall, new Rectangle(e.Bounds.X + 3, e.Bounds.Y + (e.Bounds.Height - Resources.AppOthersSmall.Height) / 2, Resources.AppOthersSmall.Width, Resources.AppOthersSmall.Height));
            }

            // The item text begins with five spaces, which leave room for the icon drawn at X+3.
            // EndEllipsis cuts long captions to fit the 250-pixel tile width.
            e.DrawText(TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// 一覧キー押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstWindow_KeyDown(object sender, KeyEventArgs e)
        {
            // Without a current selection there is no index to move from, so Tab is ignored.
            if (lstWindow.SelectedItems.Count <= 0) return;

            if (e.KeyCode == Keys.Tab)
            {
                // The selection wraps around: with 3 items, index 2 moves to 3, which resets to 0.
                // Because MultiSelect is off, selecting the new item clears the old one.
                int selected = lstWindow.SelectedItems[0].Index + 1;
                if (selected >= lstWindow.Items.Count) selected = 0;
                lstWindow.Items[selected].Selected = true;
                lstWindow.EnsureVisible(selected);
            }
        }

        /// <summary>
        /// フォームキー押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormWindowListDialog_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing Ctrl commits whichever item is currently selected.
            if (e.KeyCode == Keys.ControlKey)
            {
                SetResult();
                this.Close();
            }
        }

        /// <summary>
        /// クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstWindow_Click(object sender, EventArgs e)
        {
            SetResult();
            this.Close();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 一覧初期化
        /// </summary>
        public bool InitializeList()
        {
            bool hasTab;
            FormDataBase form;
            // The main form from AppBase is cast to Form so its MdiChildren can be enumerated in
            // order.
            foreach (Form child in ((Form)AppBase.FormMain).MdiChildren)
            {
                hasTab = false;
                if (child is FormDataBase)
                {
                    form = (FormDataBase)child;
                    // A FormDataBase with zero tab pages leaves hasTab false and is listed as a
                    // single {child} item.
                    if (form.TabForm.TabPages.Count > 0)
                    {
                        hasTab = true;
                        foreach (TabPage tab in form.TabForm.TabPages)
                        {
                            ListViewItem item = new ListViewItem();
                            // For example, child "DB1" with tab "Query1" becomes "     [DB1]
                            // Query1".
                            item.Text = "     [" + child.Text + "] " + tab.Text;
                            item.Tag = new object[] { child, tab };
                            lstWindow.Items.Add(item);
                        }
                    }
                }

                if (!hasTab)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = "     [" + child.Text + "]";
                    item.Tag = new object[] { child };
                    lstWindow.Items.Add(item);
                }
            }

            // The first item is preselected so that Tab, Ctrl release and the drawing code start
            // from a valid selection. With no items, the method returns false.
            if (lstWindow.Items.Count > 0)
                lstWindow.Items[0].Selected = true;
            else
                return false;

            return true;
        }

        /// <summary>
        /// 戻り値設定
        /// </summary>
        void SetResult()
        {
            // With nothing selected, the previously stored values are left as they are.
            if (lstWindow.SelectedItems.Count > 0)
            {
                object[] values = (object[])lstWindow.SelectedItems[0].Tag;
                _selectedForm = (Form)values[0];
                // A tab is recorded only when the form is a FormDataBase and the Tag array holds a
                // second element.
                if (_selectedForm is FormDataBase)
                {
                    FormDataBase form = (FormDataBase)_selectedForm;

                    if (values.Length > 1)
                    {
                        _selectedTab = (TabPage)values[1];
                    }
                }
            }
        }
        #endregion
    }
}
