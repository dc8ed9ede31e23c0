/*
 * Keeps the user name and password only in the two text boxes. The constructor fills both boxes.
 * Focus goes to the user name box when the given name is empty, and to the password box otherwise.
 */
using System.Windows.Forms;

namespace CalraBex.SQLBrowser.Dialog
{
    /// <summary>
    /// ログイン ダイアログ（接続文字列に無いユーザー名とパスワードを尋ねる）
    /// </summary>
    public partial class LoginDialog : Form
    {
        public LoginDialog(string userName, string password)
        {
            InitializeComponent();
            // These assignments must follow InitializeComponent, because the properties write
            // straight into the text boxes it creates.
            this.UserName = userName;
            this.Password = password;
            // 空の方から入力する
            this.ActiveControl = (userName == string.Empty) ? this.txtUserName : this.txtPassword;
        }

        public string UserName
        {
            get { return this.txtUserName.Text; }
            set { this.txtUserName.Text = value; }
        }

        public string Password
        {
            get { return this.txtPassword.Text; }
            set { this.txtPassword.Text = value; }
        }
    }
}
