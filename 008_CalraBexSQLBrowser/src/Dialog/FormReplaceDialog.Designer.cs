using System.Windows.Forms;

namespace CalraBex.SQLBrowser.Dialog
{
    partial class FormReplaceDialog
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// 検索ダイアログの部品の下に置換の部品を加える。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblReplaceText = new Label();
            this.txtReplaceText = new TextBox();
            this.btnReplaceAll = new Button();
            this.SuspendLayout();
            // 検索ダイアログの部品を一行分下げる
            this.Controls["groupBox1"].Top += 27;
            this.Controls["chkFindMatchCase"].Top += 27;
            this.Controls["btnCancel"].Top += 29;
            this.Controls["btnFind"].Text = "置換(&R)";
            // lblReplaceText
            this.lblReplaceText.AutoSize = true;
            this.lblReplaceText.Location = new System.Drawing.Point(12, 44);
            this.lblReplaceText.Name = "lblReplaceText";
            this.lblReplaceText.Size = new System.Drawing.Size(102, 12);
            this.lblReplaceText.TabIndex = 5;
            this.lblReplaceText.Text = "置換後の文字列(&P):";
            // txtReplaceText
            this.txtReplaceText.Location = new System.Drawing.Point(120, 41);
            this.txtReplaceText.Name = "txtReplaceText";
            this.txtReplaceText.Size = new System.Drawing.Size(237, 19);
            this.txtReplaceText.TabIndex = 6;
            // btnReplaceAll
            this.btnReplaceAll.DialogResult = DialogResult.Yes;
            this.btnReplaceAll.Location = new System.Drawing.Point(363, 41);
            this.btnReplaceAll.Name = "btnReplaceAll";
            this.btnReplaceAll.Size = new System.Drawing.Size(105, 23);
            this.btnReplaceAll.TabIndex = 7;
            this.btnReplaceAll.Text = "すべて置換(&A)";
            this.btnReplaceAll.UseVisualStyleBackColor = true;
            // FormReplaceDialog
            this.ClientSize = new System.Drawing.Size(480, 132);
            this.Controls.Add(this.btnReplaceAll);
            this.Controls.Add(this.txtReplaceText);
            this.Controls.Add(this.lblReplaceText);
            this.Name = "FormReplaceDialog";
            this.Text = "置換";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label lblReplaceText;
        private TextBox txtReplaceText;
        private Button btnReplaceAll;
    }
}
