/*
 * Collects the search text, the direction and the case option for a find. The constructor seeds
 * the controls from its arguments, and the caller reads the properties back after the dialog
 * closes through Find (OK) or Cancel.
 */
using System.Windows.Forms;

namespace CalraBex.SQLBrowser.Dialog
{
    public partial class FormFindDialog
        : UIControls.FormBase
    {
        public FormFindDialog(
            bool findNext,
            string findText,
            bool findMatchCase)
        {
            InitializeComponent();
            this.FindNext = findNext;
            this.FindText = findText;
            this.FindMatchCase = findMatchCase;
        }

        public bool FindNext
        {
            get
            {
                return this.rdoFindNext.Checked;
            }
            set
            {
                // Both radio buttons are set explicitly, so exactly one is checked even before the
                // form is shown.
                if (value == true)
                {
                    this.rdoFindNext.Checked = true;
                    this.rdoFindPrevious.Checked = false;
                }
                else
                {
                    this.rdoFindNext.Checked = false;
                    this.rdoFindPrevious.Checked = true;
                }
            }
        }

        public string FindText
        {
            get
            {
                return this.txtFindText.Text;
            }
            set
            {
                this.txtFindText.Text = value;
            }
        }

        public bool FindMatchCase
        {
            get
            {
                return this.chkFindMatchCase.Checked;
            }
            set
            {
                this.chkFindMatchCase.Checked = value;
            }
        }

        private void FormFindDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Alt+N before any child control does. Focus moves
            // straight to the text box, and the key is marked handled and suppressed so nothing
            // else acts on it.
            if (e.Alt && (e.KeyCode == Keys.N))
            {
                this.ActiveControl = this.txtFindText;
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }
    }
}
