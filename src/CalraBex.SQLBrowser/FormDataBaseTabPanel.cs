/*
 * A document pane without a close button. It only hosts the TabFormControl of query tabs and hands
 * it out through TabForm.
 */
using CalraBex.UIControls;

namespace CalraBex.SQLBrowser
{
    /// <summary>
    /// クエリーのタブを載せるドキュメント ペイン
    /// </summary>
    public partial class FormDataBaseTabPanel : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        public FormDataBaseTabPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// クエリーのタブ
        /// </summary>
        public TabFormControl TabForm
        {
            get { return this.tbcForm; }
        }
    }
}
