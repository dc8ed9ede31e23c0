using System.Windows.Forms;

namespace CalraBex.SQLBrowser
{
    /// <summary>
    /// データベース エクスプローラ（スキーマのツリーは FormDataBase が作る）
    /// </summary>
    public partial class FormDataBaseExplorer : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        public FormDataBaseExplorer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// スキーマのツリー
        /// </summary>
        public TreeView TreeViewExplorer
        {
            get { return this.tvwExplorer; }
        }

        /// <summary>
        /// ツールバー
        /// </summary>
        public ToolStrip ToolStripExplorer
        {
            get { return this.tspExplorer; }
        }

        /// <summary>
        /// オブジェクト リストの表示ボタン
        /// </summary>
        public ToolStripButton ToolStripButtonDataBaseList
        {
            get { return this.tsbDataBaseList; }
        }

        /// <summary>
        /// 最新の情報に更新ボタン
        /// </summary>
        public ToolStripButton ToolStripButtonRefresh
        {
            get { return this.tsbRefresh; }
        }

        /// <summary>
        /// ツリーのコンテキスト メニュー
        /// </summary>
        public ContextMenuStrip ContextMenuStripExplorer
        {
            get { return this.cmsExplorer; }
        }

        /// <summary>
        /// テーブル データを表示（全件）
        /// </summary>
        public ToolStripMenuItem ToolStripMenuItemShow
        {
            get { return this.tsmiShow; }
        }

        /// <summary>
        /// テーブル データを表示（条件指定）
        /// </summary>
        public ToolStripMenuItem ToolStripMenuItemShowCondition
        {
            get { return this.tsmiShowCondition; }
        }
    }
}
