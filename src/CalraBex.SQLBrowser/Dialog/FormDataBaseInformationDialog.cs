using System.Windows.Forms;

namespace CalraBex.SQLBrowser.Dialog
{
    /// <summary>
    /// データベースの情報（製品名、バージョン、パラメータ マーカー）を表示する
    /// </summary>
    public partial class FormDataBaseInformationDialog : Form
    {
        public FormDataBaseInformationDialog()
        {
            InitializeComponent();
        }

        /// <summary>データベースの製品名</summary>
        public new string ProductName
        {
            get { return this.txtProductName.Text; }
            set { this.txtProductName.Text = value; }
        }

        /// <summary>データベースのバージョン</summary>
        public string Version
        {
            get { return this.txtVersion.Text; }
            set { this.txtVersion.Text = value; }
        }

        /// <summary>パラメータ マーカー</summary>
        public string ParameterMaker
        {
            get { return this.txtParameterMaker.Text; }
            set { this.txtParameterMaker.Text = value; }
        }
    }
}
