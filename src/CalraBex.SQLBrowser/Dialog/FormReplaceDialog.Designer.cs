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
            // 検索ダイアログの部品を基準に、検索する文字列の下へ一行加える（拡大縮小した後の位置に合わせる）
            Control lblFindText = this.Controls["lblFindText"];
            Control txtFindText = this.Controls["txtFindText"];
            Control btnFind = this.Controls["btnFind"];
            int row = this.Controls["btnCancel"].Top - btnFind.Top;
            this.Controls["groupBox1"].Top += row;
            this.Controls["chkFindMatchCase"].Top += row;
            this.Controls["btnCancel"].Top += row;
            btnFind.Text = "置換(&R)";
            // タブ順：検索する文字列、置換後の文字列、大文字と小文字、方向、置換、すべて置換、キャンセル
            this.Controls["chkFindMatchCase"].TabIndex = 2;
            this.Controls["groupBox1"].TabIndex = 3;
            btnFind.TabIndex = 4;
            this.Controls["btnCancel"].TabIndex = 6;
            // lblReplaceText
            this.lblReplaceText.AutoSize = true;
            this.lblReplaceText.Location = new System.Drawing.Point(lblFindText.Left, lblFindText.Top + row);
            this.lblReplaceText.Name = "lblReplaceText";
            this.lblReplaceText.TabIndex = 7;
            this.lblReplaceText.Text = "置換後の文字列(&P):";
            // txtReplaceText
            this.txtReplaceText.Bounds = new System.Drawing.Rectangle(txtFindText.Left, txtFindText.Top + row, txtFindText.Width, txtFindText.Height);
            this.txtReplaceText.Name = "txtReplaceText";
            this.txtReplaceText.TabIndex = 1;
            // btnReplaceAll
            this.btnReplaceAll.Bounds = new System.Drawing.Rectangle(btnFind.Left, btnFind.Top + row, btnFind.Width, btnFind.Height);
            this.btnReplaceAll.DialogResult = DialogResult.Yes;
            this.btnReplaceAll.Name = "btnReplaceAll";
            this.btnReplaceAll.TabIndex = 5;
            this.btnReplaceAll.Text = "すべて置換(&A)";
            this.btnReplaceAll.UseVisualStyleBackColor = true;
            // FormReplaceDialog
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height + row);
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
