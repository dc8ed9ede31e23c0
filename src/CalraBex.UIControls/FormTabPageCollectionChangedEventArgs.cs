/*
 * Internal event data that names the FormTabPage involved in a collection change; only code in the
 * assembly can set it, and it stays null until set.
 */
using System;
using System.Windows.Forms;

namespace CalraBex.UIControls {
    using TabControl = DraggableTabControl;

    #region event argument
    internal class FormTabPageCollectionChangedEventArgs : EventArgs {
        private FormTabPage _formTabPage = null;

        public FormTabPage FormTabPage {
            get {
                return _formTabPage;
            }
            internal set {
                _formTabPage = value;
            }
        }
    }
    #endregion
}
