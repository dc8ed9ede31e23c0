/*
 * Lists the saved connections from the main form's connection data set and opens a database tab
 * for the one the user activates, or the connection dialog from the link. Each list item keeps its
 * data row in Tag, and the activate handler reads the row back from there.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CalraBex.SQLBrowser.Base;
using CalraBex.SQLBrowser.Common;

namespace CalraBex.SQLBrowser.TabPages
{
    /// <summary>
    /// スタート ページ（保存した接続の一覧から接続する）
    /// </summary>
    public partial class FormTabPageStartPage : FormTabPageBase
    {
        public FormTabPageStartPage(int connectionIndex)
            : base(connectionIndex)
        {
            InitializeComponent();
            // The list is filled only after InitializeComponent, because the list view does not
            // exist before it.
            this.SetConnectionList();
        }

        /// <summary>
        /// 保存した接続を一覧に表示する
        /// </summary>
        public void SetConnectionList()
        {
            // Clearing first lets this public method be called again to refresh the list without
            // duplicating items.
            this.lvwConnection.Items.Clear();
            // Rows come from DefaultView, so they follow the view's current sort and row filter
            // rather than table order.
            foreach (DataRowView view in AppBase.FormMain.DataSetConnection.Connection.DefaultView)
            {
                DataSetConnection.ConnectionRow row = (DataSetConnection.ConnectionRow)view.Row;
                // Image index 0 is the only image imlConnection holds.
                ListViewItem item = new ListViewItem(row.ConnectionName, 0);
                item.SubItems.Add(row.ProviderName);
                item.Tag = row;
                this.lvwConnection.Items.Add(item);
            }
        }

        /// <summary>
        /// 選んだ接続でデータベース画面を開く
        /// </summary>
        private void lvwConnection_ItemActivate(object sender, EventArgs e)
        {
            if (this.lvwConnection.SelectedItems.Count == 0)
            {
                return;
            }
            DataSetConnection.ConnectionRow row = (DataSetConnection.ConnectionRow)this.lvwConnection.SelectedItems[0].Tag;
            // ParameterMaker is stored as text; Enum.Parse is case-sensitive here and throws
            // ArgumentException when the text names no member.
            AppBase.FormMain.ShowFormDataBase(row.ProviderName, row.ConnectionString, row.ConnectionName,
                (ParameterMaker)Enum.Parse(typeof(ParameterMaker), row.ParameterMaker));
        }

        /// <summary>
        /// データベースへの接続ダイアログを開く
        /// </summary>
        private void lnkConnection_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AppBase.FormMain.ShowFormConnection();
        }
    }
}
