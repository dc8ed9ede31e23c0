/*
 * Collects an item name and value to add to a connection setting through a fixed-size modal
 * dialog. The caller may prefill ItemNameText and ItemValueText, calls ShowDialog, and reads both
 * properties back once it returns. Add or Enter closes with OK, Cancel or Escape closes with
 * Cancel, and no input is checked before closing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalraBex.SQLBrowser.Dialog
{
  /// <summary>
  /// 項目追加ダイアログ
  /// </summary>
  public class FormItemAddDialog : CalraBex.UIControls.FormBase
  {
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用されているすべてのリソースをクリーンアップします。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Only designer-owned components are released here; the controls are released by the base
      // call.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナで生成されたコード

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.btnAdd = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.lblItemNameText = new System.Windows.Forms.Label();
      this.txtItemNameText = new System.Windows.Forms.TextBox();
      this.lblInfo = new System.Windows.Forms.Label();
      this.txtItemValueText = new System.Windows.Forms.TextBox();
      this.lblItemValueText = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // btnAdd
      // 
      this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnAdd.Location = new System.Drawing.Point(94, 99);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(88, 23);
      this.btnAdd.TabIndex = 4;
      this.btnAdd.Text = "追加(&A)";
      this.btnAdd.UseVisualStyleBackColor = true;
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(188, 99);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(88, 23);
      this.btnCancel.TabIndex = 5;
      this.btnCancel.Text = "キャンセル";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // lblItemNameText
      // 
      this.lblItemNameText.AutoSize = true;
      this.lblItemNameText.Location = new System.Drawing.Point(12, 48);
      this.lblItemNameText.Name = "lblItemNameText";
      this.lblItemNameText.Size = new System.Drawing.Size(59, 12);
      this.lblItemNameText.TabIndex = 0;
      this.lblItemNameText.Text = "項目名(&N):";
      // 
      // txtItemNameText
      // 
      this.txtItemNameText.Location = new System.Drawing.Point(77, 45);
      this.txtItemNameText.Name = "txtItemNameText";
      this.txtItemNameText.Size = new System.Drawing.Size(199, 19);
      this.txtItemNameText.TabIndex = 1;
      // 
      // lblInfo
      // 
      this.lblInfo.AutoSize = true;
      this.lblInfo.Location = new System.Drawing.Point(12, 20);
      this.lblInfo.Name = "lblInfo";
      this.lblInfo.Size = new System.Drawing.Size(262, 12);
      this.lblInfo.TabIndex = 5;
      this.lblInfo.Text = "接続設定に追加したい項目名と値を入力してください。";
      // 
      // txtItemValueText
      // 
      this.txtItemValueText.Location = new System.Drawing.Point(77, 70);
      this.txtItemValueText.Name = "txtItemValueText";
      this.txtItemValueText.Size = new System.Drawing.Size(199, 19);
      this.txtItemValueText.TabIndex = 3;
      // 
      // lblItemValueText
      // 
      this.lblItemValueText.AutoSize = true;
      this.lblItemValueText.Location = new System.Drawing.Point(12, 73);
      this.lblItemValueText.Name = "lblItemValueText";
      this.lblItemValueText.Size = new System.Drawing.Size(59, 12);
      this.lblItemValueText.TabIndex = 2;
      this.lblItemValueText.Text = "項目値(&V):";
      // 
      // FormItemAddDialog
      // 
      this.AcceptButton = this.btnAdd;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(291, 137);
      this.Controls.Add(this.txtItemValueText);
      this.Controls.Add(this.lblItemValueText);
      this.Controls.Add(this.lblInfo);
      this.Controls.Add(this.txtItemNameText);
      this.Controls.Add(this.lblItemNameText);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnAdd);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormItemAddDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "項目の追加";
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormItemAddDialog_KeyDown);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    /// <summary>
    /// With DialogResult set to OK, clicking this closes the dialog without a click handler, and as
    /// AcceptButton it also answers Enter.
    /// </summary>
    private System.Windows.Forms.Button btnAdd;
    /// <summary>
    /// As CancelButton with DialogResult Cancel, it also answers Escape.
    /// </summary>
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Label lblItemNameText;
    private System.Windows.Forms.TextBox txtItemNameText;
    private System.Windows.Forms.Label lblInfo;
    private System.Windows.Forms.TextBox txtItemValueText;
    private System.Windows.Forms.Label lblItemValueText;

    /// <summary>
    /// フォームを初期化します。
    /// </summary>
    public FormItemAddDialog()
    {
      // This must run before either text property is used, since both read the text boxes it
      // creates.
      InitializeComponent();
    }

    /// <summary>
    /// 項目名テキストを取得/設定します。
    /// </summary>
    public string ItemNameText
    {
      // Text is read live from the box, so read it after ShowDialog returns and before Dispose.
      get { return this.txtItemNameText.Text; }
      // Setting this before ShowDialog prefills the box.
      set { this.txtItemNameText.Text = value; }
    }

    /// <summary>
    /// 項目値テキストを取得/設定します。
    /// </summary>
    public string ItemValueText
    {
      // Returns the text untrimmed, so an empty box yields an empty string even after OK.
      get { return this.txtItemValueText.Text; }
      set { this.txtItemValueText.Text = value; }
    }

    /// <summary>
    /// キーダウンイベントを行います。
    /// </summary>
    /// <param name="sender">イベント発生オブジェクト</param>
    /// <param name="e">キーダウンイベント引数</param>
    private void FormItemAddDialog_KeyDown(object sender, KeyEventArgs e)
    {
      // 項目名フォーカス
      if (e.Alt && e.KeyCode == System.Windows.Forms.Keys.N)
      {
        // Alt+N is caught here, with KeyPreview on, so focus goes to the name box before any child
        // control gets the key. Without this the mnemonic on the name label would not reliably
        // move focus.
        this.ActiveControl = this.txtItemNameText;
        e.Handled = true;
        // SuppressKeyPress stops the key reaching the focused control, so no stray character or
        // beep follows.
        e.SuppressKeyPress = true;
      }
    }

  }
}
