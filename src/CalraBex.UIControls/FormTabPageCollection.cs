/*
 * Keeps the form pages of a tab control in a list and reports each addition and removal through
 * two internal events, which TabFormControl subscribes to in order to create or remove the tab
 * that hosts each page. Add raises PageAdded after storing the page, while Remove, Clear and
 * CloseAll raise PageRemoved and then dispose the page. Close and CloseAll first raise the page's
 * closing notification and stop when it is cancelled, so a page can refuse to close. These methods
 * hide the List ones with new, so calls made through a List<FormTabPage> or interface reference
 * raise no events and dispose nothing.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace CalraBex.UIControls
{
    /// <summary>
    /// フォーム タブ ページ コレクション クラス
    /// </summary>
    public class FormTabPageCollection : List<FormTabPage>
    {
        internal delegate void FormTabPageAddedEventHandler(object sender, FormTabPageCollectionChangedEventArgs e);
        internal delegate void FormTabPageRemovedEventHandler(object sender, FormTabPageCollectionChangedEventArgs e);

        /// <summary>
        /// コレクションにタブ ページが追加された時に走るイベント
        /// </summary>
        internal event FormTabPageAddedEventHandler PageAdded
        {
            // Synchronized locks this collection instance around each subscription change, so
            // concurrent handler additions and removals don't overwrite one another.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._pageAdded += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._pageAdded -= value;
            }
        }

        /// <summary>
        /// コレクションからタブ ページが削除された時に走るイベント
        /// </summary>
        internal event FormTabPageRemovedEventHandler PageRemoved
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._pageRemoved += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._pageRemoved -= value;
            }
        }

        /// <summary>
        /// Backing delegates for the two events. They are null while nobody is subscribed, which is
        /// why every raising site checks them first.
        /// </summary>
        private FormTabPageAddedEventHandler _pageAdded = null;
        private FormTabPageRemovedEventHandler _pageRemoved = null;

        /// <summary>
        /// 指定した要素をコレクションに追加する
        /// </summary>
        /// <param name="item"></param>
        public new void Add(FormTabPage item)
        {
            base.Add(item);
            if (this._pageAdded != null)
            {
                FormTabPageCollectionChangedEventArgs e = new FormTabPageCollectionChangedEventArgs();
                e.FormTabPage = item;
                this._pageAdded(this, e);
            }
        }

        /// <summary>
        /// 指定した要素をコレクションから削除する
        /// </summary>
        /// <param name="item"></param>
        public new void Remove(FormTabPage item)
        {
            // The event is raised even when the item was not in the list. The page is disposed
            // only after the handlers have run, so they can still find the tab that holds it.
            base.Remove(item);
            if (this._pageRemoved != null)
            {
                FormTabPageCollectionChangedEventArgs e = new FormTabPageCollectionChangedEventArgs();
                e.FormTabPage = item;
                this._pageRemoved(this, e);
            }
            item.Dispose();
        }

        /// <summary>
        /// 指定した要素を閉じる
        /// </summary>
        /// <param name="item"></param>
        public bool Close(FormTabPage item)
        {
            // The close starts with CloseReason.None and Cancel false. A FormClosing handler that
            // sets Cancel keeps the page open, and the method returns false without touching the
            // list.
            FormClosingEventArgs e = new FormClosingEventArgs(CloseReason.None, false);
            item.PerformFormClosing(e);

            if (e.Cancel)
            {
                return false;
            }

            // FormClosed is raised before removal and disposal, so FormClosed handlers still see
            // the page.
            item.PerformFormClosed(new FormClosedEventArgs(CloseReason.None));
            this.Remove(item);
            return true;
        }

        /// <summary>
        /// コレクションを空にする
        /// </summary>
        public new void Clear()
        {
            // Unlike CloseAll, no closing or closed notifications are raised here, so a page
            // cannot refuse. The list is emptied only after the loop, because changing it inside
            // foreach would throw.
            foreach (FormTabPage page in this)
            {
                if (this._pageRemoved != null)
                {
                    FormTabPageCollectionChangedEventArgs e = new FormTabPageCollectionChangedEventArgs();
                    e.FormTabPage = page;
                    this._pageRemoved(this, e);
                }
                page.Dispose();
            }
            base.Clear();
        }

        /// <summary>
        /// すべての要素を閉じる
        /// </summary>
        public FormTabPage CloseAll()
        {
            // Pages are tried from first to last. Example: with pages A, B and C where B cancels,
            // A is announced, closed and disposed, B is returned, and the list ends as B, C.
            foreach (FormTabPage page in this)
            {
                FormClosingEventArgs ce = new FormClosingEventArgs(CloseReason.None, false);
                page.PerformFormClosing(ce);
                if (ce.Cancel)
                {
                    // Stops at the first page whose closing is cancelled and returns it. Pages
                    // before it are already removed from the tabs and disposed, so they leave
                    // this list too.
                    this.RemoveRange(0, this.IndexOf(page));
                    return page;
                }

                if (this._pageRemoved != null)
                {
                    FormTabPageCollectionChangedEventArgs e = new FormTabPageCollectionChangedEventArgs();
                    e.FormTabPage = page;
                    this._pageRemoved(this, e);
                }
                page.PerformFormClosed(new FormClosedEventArgs(CloseReason.None));
                page.Dispose();
            }
            // Reached only when no page cancelled, so a null result tells the caller that every
            // page was closed.
            base.Clear();
            return null;
        }
    }
}
