using System.Windows.Forms;

namespace CalraBex.SQLBrowser.Dialog
{
    /// <summary>
    /// 置換ダイアログ（検索ダイアログに置換後の文字列を加えたもの）。
    /// 置換は OK、すべて置換は Yes で閉じる。
    /// </summary>
    public partial class FormReplaceDialog : FormFindDialog
    {
        public FormReplaceDialog(
            bool findNext,
            string findText,
            string replaceText,
            bool findMatchCase)
            : base(findNext, findText, findMatchCase)
        {
            InitializeComponent();
            this.ReplaceText = replaceText;
        }

        public string ReplaceText
        {
            get
            {
                return this.txtReplaceText.Text;
            }
            set
            {
                this.txtReplaceText.Text = value;
            }
        }
    }
}
