using System.Windows.Forms;

namespace CalraBex.SQLBrowser.Dialog
{
    partial class FormFindDialog
    {
        #region "Windows フォーム デザイナで生成されたコード"

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnFind = new Button();
            this.btnCancel = new Button();
            this.lblFindText = new Label();
            this.groupBox1 = new GroupBox();
            this.rdoFindNext = new RadioButton();
            this.rdoFindPrevious = new RadioButton();
            this.txtFindText = new TextBox();
            this.chkFindMatchCase = new CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFind
            // 
            this.btnFind.DialogResult = DialogResult.OK;
            this.btnFind.Location = new System.Drawing.Point(363, 12);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(105, 23);
            this.btnFind.TabIndex = 3;
            this.btnFind.Text = "検索(&F)";
            this.btnFind.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(363, 41);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblFindText
            // 
            this.lblFindText.AutoSize = true;
            this.lblFindText.Location = new System.Drawing.Point(12, 17);
            this.lblFindText.Name = "lblFindText";
            this.lblFindText.Size = new System.Drawing.Size(102, 12);
            this.lblFindText.TabIndex = 2;
            this.lblFindText.Text = "検索する文字列(&N):";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoFindNext);
            this.groupBox1.Controls.Add(this.rdoFindPrevious);
            this.groupBox1.Location = new System.Drawing.Point(192, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(165, 45);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "検索する方向";
            // 
            // rdoFindNext
            // 
            this.rdoFindNext.AutoSize = true;
            this.rdoFindNext.Location = new System.Drawing.Point(88, 19);
            this.rdoFindNext.Name = "rdoFindNext";
            this.rdoFindNext.Size = new System.Drawing.Size(61, 16);
            this.rdoFindNext.TabIndex = 1;
            this.rdoFindNext.Text = "下へ(&D)";
            this.rdoFindNext.UseVisualStyleBackColor = true;
            // 
            // rdoFindPrevious
            // 
            this.rdoFindPrevious.AutoSize = true;
            this.rdoFindPrevious.Checked = true;
            this.rdoFindPrevious.Location = new System.Drawing.Point(21, 19);
            this.rdoFindPrevious.Name = "rdoFindPrevious";
            this.rdoFindPrevious.Size = new System.Drawing.Size(61, 16);
            this.rdoFindPrevious.TabIndex = 0;
            this.rdoFindPrevious.TabStop = true;
            this.rdoFindPrevious.Text = "上へ(&U)";
            this.rdoFindPrevious.UseVisualStyleBackColor = true;
            // 
            // txtFindText
            // 
            this.txtFindText.Location = new System.Drawing.Point(120, 14);
            this.txtFindText.Name = "txtFindText";
            this.txtFindText.Size = new System.Drawing.Size(237, 19);
            this.txtFindText.TabIndex = 0;
            // 
            // chkFindMatchCase
            // 
            this.chkFindMatchCase.AutoSize = true;
            this.chkFindMatchCase.Location = new System.Drawing.Point(14, 67);
            this.chkFindMatchCase.Name = "chkFindMatchCase";
            this.chkFindMatchCase.Size = new System.Drawing.Size(172, 16);
            this.chkFindMatchCase.TabIndex = 1;
            this.chkFindMatchCase.Text = "大文字と小文字を区別する(&C)";
            this.chkFindMatchCase.UseVisualStyleBackColor = true;
            // 
            // FormFindDialog
            // 
            this.AcceptButton = this.btnFind;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(480, 105);
            this.Controls.Add(this.chkFindMatchCase);
            this.Controls.Add(this.txtFindText);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblFindText);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnFind);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFindDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "検索";
            this.KeyDown += new KeyEventHandler(this.FormFindDialog_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Button btnFind;
        private Button btnCancel;
        private Label lblFindText;
        private GroupBox groupBox1;
        private TextBox txtFindText;
        private RadioButton rdoFindNext;
        private RadioButton rdoFindPrevious;
        private CheckBox chkFindMatchCase;
    }
}
