using System;
using System.Data;
using System.Windows.Forms;
using CalraBex.SQLBrowser.Base;
using CalraBex.SQLBrowser.Common;

namespace CalraBex.SQLBrowser.Dialog
{
    /// <summary>
    /// データベースへの接続（保存した接続の一覧）。
    /// 接続は OK、新規と編集は Retry と DialogResultDetail で閉じる。
    /// </summary>
    public partial class FormConnectionDialog : Form
    {
        private DialogResultDetail _dialogResultDetail = DialogResultDetail.None;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="reopened">接続を追加・編集した後に開き直したか（一覧に入力を向ける）</param>
        public FormConnectionDialog(bool reopened)
        {
            InitializeComponent();
            this.SetConnectionList();
            if (reopened)
            {
                this.ActiveControl = this.lvwConnection;
            }
        }

        /// <summary>どのボタンで閉じたか</summary>
        public DialogResultDetail DialogResultDetail
        {
            get { return _dialogResultDetail; }
        }

        /// <summary>選択した接続の位置（DataSetConnection.Connection.DefaultView の位置）</summary>
        public int SelectedRowIndex
        {
            get
            {
                return this.lvwConnection.SelectedIndices.Count > 0 ? this.lvwConnection.SelectedIndices[0] : 0;
            }
            set
            {
                if (0 <= value && value < this.lvwConnection.Items.Count)
                {
                    this.lvwConnection.Items[value].Selected = true;
                    this.lvwConnection.Items[value].Focused = true;
                }
            }
        }

        /// <summary>保存した接続を一覧に表示する</summary>
        private void SetConnectionList()
        {
            this.lvwConnection.Items.Clear();
            foreach (DataRowView view in AppBase.FormMain.DataSetConnection.Connection.DefaultView)
            {
                DataSetConnection.ConnectionRow row = (DataSetConnection.ConnectionRow)view.Row;
                ListViewItem item = new ListViewItem(row.ConnectionName);
                item.SubItems.Add(row.ProviderName);
                this.lvwConnection.Items.Add(item);
            }
            this.SetButtons();
        }

        private void SetButtons()
        {
            bool isSelected = this.lvwConnection.SelectedIndices.Count > 0;
            this.btnConnect.Enabled = isSelected;
            this.btnEdit.Enabled = isSelected;
            this.btnDelete.Enabled = isSelected;
        }

        private void CloseWith(DialogResult result, DialogResultDetail detail)
        {
            _dialogResultDetail = detail;
            this.DialogResult = result;
            this.Close();
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            this.CloseWith(DialogResult.OK, DialogResultDetail.None);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            this.CloseWith(DialogResult.Retry, DialogResultDetail.ShowFormConnectionPropertyAdd);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.CloseWith(DialogResult.Retry, DialogResultDetail.ShowFormConnectionPropertyEdit);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int index = this.SelectedRowIndex;
            DataView view = AppBase.FormMain.DataSetConnection.Connection.DefaultView;
            DataSetConnection.ConnectionRow row = (DataSetConnection.ConnectionRow)view[index].Row;
            if (MessageBox.Show(Messages.Q000005Format(row.ConnectionName), Application.ProductName,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            AppBase.FormMain.DataSetConnection.Connection.Rows.Remove(row);
            AppBase.FormMain.SaveConnectionConfigFile();
            this.SetConnectionList();
            this.SelectedRowIndex = Math.Min(index, this.lvwConnection.Items.Count - 1);
        }

        private void lvwConnection_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetButtons();
        }

        private void lvwConnection_ItemActivate(object sender, EventArgs e)
        {
            this.CloseWith(DialogResult.OK, DialogResultDetail.None);
        }
    }
}
