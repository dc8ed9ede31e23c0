/*
 * Shows an unexpected error as a fixed dialog with a drawn error icon, a one-line message and a
 * read-only detail box that starts hidden below the visible area. Callers set Caption, ErrorInfo
 * and ErrorText, and each setter writes straight into the title, the label or the text box, so
 * they can be set in any order after construction. The detail button switches the window between a
 * short and a tall fixed size. The exit button, or Escape through CancelButton, closes the dialog
 * with OK.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CalraBex.SQLBrowser.Properties;

namespace CalraBex.SQLBrowser.Dialog
{
    //説明 : 予期しないエラーを表示するダイアログ
    public class FormSystemErrorDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnDetail;
        private PictureBox pctIcon;
        private Button btnExit;
        private Label lblInfo;
        private TextBox txtDetail;
        /// <summary>
        /// True while the detail box is shown.
        /// </summary>
        private bool _upDown;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ClientSize height 84 ends just above txtDetail (top 85), so the details start out of
        /// view.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSystemErrorDialog));
            btnDetail = new Button();
            pctIcon = new PictureBox();
            btnExit = new Button();
            lblInfo = new Label();
            txtDetail = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(pctIcon)).BeginInit();
            SuspendLayout();
            // 
            // btnDetail
            // 
            btnDetail.Image = Resources.DetailDown;
            btnDetail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnDetail.Location = new System.Drawing.Point(200, 49);
            btnDetail.Name = "btnDetail";
            btnDetail.Size = new System.Drawing.Size(104, 23);
            btnDetail.TabIndex = 0;
            btnDetail.Text = "詳細(&D)";
            btnDetail.UseVisualStyleBackColor = true;
            btnDetail.Click += new System.EventHandler(btnDetail_Click);
            // 
            // pctIcon
            // 
            pctIcon.Location = new System.Drawing.Point(12, 12);
            pctIcon.Name = "pctIcon";
            pctIcon.Size = new System.Drawing.Size(32, 32);
            pctIcon.TabIndex = 9;
            pctIcon.TabStop = false;
            pctIcon.Paint += new System.Windows.Forms.PaintEventHandler(pctIcon_Paint);
            // 
            // btnExit
            // 
            btnExit.DialogResult = DialogResult.Cancel;
            btnExit.Location = new System.Drawing.Point(310, 49);
            btnExit.Name = "btnExit";
            btnExit.Size = new System.Drawing.Size(104, 23);
            btnExit.TabIndex = 2;
            btnExit.Text = "終了(&X)";
            btnExit.UseVisualStyleBackColor = true;
            btnExit.Click += new System.EventHandler(btnExit_Click);
            // 
            // lblInfo
            // 
            lblInfo.AutoSize = true;
            lblInfo.Location = new System.Drawing.Point(58, 21);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new System.Drawing.Size(163, 12);
            lblInfo.TabIndex = 7;
            lblInfo.Text = "予期しないエラーが発生しました。";
            // 
            // txtDetail
            // 
            txtDetail.Location = new System.Drawing.Point(12, 85);
            txtDetail.Multiline = true;
            txtDetail.Name = "txtDetail";
            txtDetail.ReadOnly = true;
            txtDetail.ScrollBars = ScrollBars.Both;
            txtDetail.Size = new System.Drawing.Size(400, 126);
            txtDetail.TabIndex = 3;
            txtDetail.TabStop = false;
            txtDetail.WordWrap = false;
            // 
            // FormSystemErrorDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnExit;
            ClientSize = new Size(426, 84);
            Controls.Add(btnDetail);
            Controls.Add(pctIcon);
            Controls.Add(btnExit);
            Controls.Add(lblInfo);
            Controls.Add(txtDetail);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormSystemErrorDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "予期しないエラー";
            TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(pctIcon)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// システムエラーダイアログクラスのコンストラクタ
        /// </summary>
        public FormSystemErrorDialog()
        {
            // Must run before any property is set, since the ErrorInfo and ErrorText setters write
            // into controls created here.
            InitializeComponent();
        }

        private string _caption = string.Empty;
        /// <summary>
        /// キャプションを取得、もしくは設定します。
        /// </summary>
        public string Caption
        {
            get { return _caption; }
            set
            {
                this._caption = value;
                this.Text = this._caption;
            }
        }

        private string _errorInfo = string.Empty;
        /// <summary>
        /// エラーの情報を取得、もしくは設定します。
        /// </summary>
        public string ErrorInfo
        {
            get { return _errorInfo; }
            set
            {
                this._errorInfo = value;
                // lblInfo is AutoSize, so it grows with the text while the window keeps the fixed
                // size set in btnDetail_Click.
                this.lblInfo.Text = this._errorInfo;
            }
        }

        private string _errorText = string.Empty;
        /// <summary>
        /// エラーの詳細を取得、もしくは設定します。
        /// </summary>
        public string ErrorText
        {
            get { return _errorText; }
            set
            {
                _errorText = value;
                // WordWrap is off and both scroll bars are on, so long stack lines scroll sideways
                // instead of wrapping.
                this.txtDetail.Text = _errorText;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Replaces the Cancel result set on btnExit, so callers see OK after this button.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
            // Outer sizes: 432×116 fits the 426×84 client area plus borders; 258 adds 142 pixels
            // to show txtDetail (top 85, height 126).
            if (_upDown)
            {
                btnDetail.Image = Resources.DetailDown;
                this.Size = new Size(432, 116);
            }
            else
            {
                btnDetail.Image = Resources.DetailUp;
                this.Size = new Size(432, 258);
            }
            // Flipped after the resize, so the next click takes the other branch and restores the
            // previous size and image.
            _upDown = !_upDown;
            // The box is reachable by Tab only while it is in view.
            txtDetail.TabStop = !txtDetail.TabStop;
        }

        private void pctIcon_Paint(object sender, PaintEventArgs e)
        {
            // The picture box has no image; the system error icon is drawn at its origin on every
            // paint.
            e.Graphics.DrawIcon(SystemIcons.Error, 0, 0);
        }
    }
}
