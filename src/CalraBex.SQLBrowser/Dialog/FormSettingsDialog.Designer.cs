namespace CalraBex.SQLBrowser.Dialog
{
  partial class FormSettingsDialog
  {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
          if (disposing && (components != null))
          {
              components.Dispose();
          }
          base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
          this.btnPrevious = new System.Windows.Forms.Button();
          this.btnNext = new System.Windows.Forms.Button();
          this.btnOK = new System.Windows.Forms.Button();
          this.btnCancel = new System.Windows.Forms.Button();
          this.pnlSettings = new System.Windows.Forms.Panel();
          this.lblInformation1 = new System.Windows.Forms.Label();
          this.rdoRecover = new System.Windows.Forms.RadioButton();
          this.rdoSave = new System.Windows.Forms.RadioButton();
          this.pnlSave1 = new System.Windows.Forms.Panel();
          this.chkSaveDataBase = new System.Windows.Forms.CheckBox();
          this.chkSavePosition = new System.Windows.Forms.CheckBox();
          this.lblInformation2 = new System.Windows.Forms.Label();
          this.chkSaveBase = new System.Windows.Forms.CheckBox();
          this.pnlSave2 = new System.Windows.Forms.Panel();
          this.btnSaveBrowser = new System.Windows.Forms.Button();
          this.txtSavePath = new System.Windows.Forms.TextBox();
          this.lblInformation3 = new System.Windows.Forms.Label();
          this.folderBrowserDialogSettings = new System.Windows.Forms.FolderBrowserDialog();
          this.pnlComplete = new System.Windows.Forms.Panel();
          this.lblInformation4 = new System.Windows.Forms.Label();
          this.pnlRecover1 = new System.Windows.Forms.Panel();
          this.btnRecoverBrowser = new System.Windows.Forms.Button();
          this.txtRecoverPath = new System.Windows.Forms.TextBox();
          this.lblInformation5 = new System.Windows.Forms.Label();
          this.pnlRecover2 = new System.Windows.Forms.Panel();
          this.chkRecoverDataBase = new System.Windows.Forms.CheckBox();
          this.chkRecoverPosition = new System.Windows.Forms.CheckBox();
          this.lblInformation6 = new System.Windows.Forms.Label();
          this.chkRecoverBase = new System.Windows.Forms.CheckBox();
          this.pnlSettings.SuspendLayout();
          this.pnlSave1.SuspendLayout();
          this.pnlSave2.SuspendLayout();
          this.pnlComplete.SuspendLayout();
          this.pnlRecover1.SuspendLayout();
          this.pnlRecover2.SuspendLayout();
          this.SuspendLayout();
          // 
          // btnPrevious
          // 
          this.btnPrevious.Enabled = false;
          this.btnPrevious.Location = new System.Drawing.Point(59, 161);
          this.btnPrevious.Name = "btnPrevious";
          this.btnPrevious.Size = new System.Drawing.Size(75, 23);
          this.btnPrevious.TabIndex = 0;
          this.btnPrevious.Text = "< 前へ(&P)";
          this.btnPrevious.UseVisualStyleBackColor = true;
          this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
          // 
          // btnNext
          // 
          this.btnNext.Enabled = false;
          this.btnNext.Location = new System.Drawing.Point(140, 161);
          this.btnNext.Name = "btnNext";
          this.btnNext.Size = new System.Drawing.Size(75, 23);
          this.btnNext.TabIndex = 1;
          this.btnNext.Text = "次へ(&N) >";
          this.btnNext.UseVisualStyleBackColor = true;
          this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
          // 
          // btnOK
          // 
          this.btnOK.Enabled = false;
          this.btnOK.Location = new System.Drawing.Point(221, 161);
          this.btnOK.Name = "btnOK";
          this.btnOK.Size = new System.Drawing.Size(75, 23);
          this.btnOK.TabIndex = 2;
          this.btnOK.Text = "完了(&F)";
          this.btnOK.UseVisualStyleBackColor = true;
          this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
          // 
          // btnCancel
          // 
          this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.btnCancel.Location = new System.Drawing.Point(302, 161);
          this.btnCancel.Name = "btnCancel";
          this.btnCancel.Size = new System.Drawing.Size(75, 23);
          this.btnCancel.TabIndex = 3;
          this.btnCancel.Text = "キャンセル";
          this.btnCancel.UseVisualStyleBackColor = true;
          this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
          // 
          // pnlSettings
          // 
          this.pnlSettings.Controls.Add(this.lblInformation1);
          this.pnlSettings.Controls.Add(this.rdoRecover);
          this.pnlSettings.Controls.Add(this.rdoSave);
          this.pnlSettings.Location = new System.Drawing.Point(12, 25);
          this.pnlSettings.Name = "pnlSettings";
          this.pnlSettings.Size = new System.Drawing.Size(365, 122);
          this.pnlSettings.TabIndex = 4;
          // 
          // lblInformation1
          // 
          this.lblInformation1.AutoSize = true;
          this.lblInformation1.Location = new System.Drawing.Point(0, 0);
          this.lblInformation1.Name = "lblInformation1";
          this.lblInformation1.Size = new System.Drawing.Size(173, 12);
          this.lblInformation1.TabIndex = 2;
          this.lblInformation1.Text = "実行したい操作を選択してください。";
          // 
          // rdoRecover
          // 
          this.rdoRecover.AutoSize = true;
          this.rdoRecover.Location = new System.Drawing.Point(10, 60);
          this.rdoRecover.Name = "rdoRecover";
          this.rdoRecover.Size = new System.Drawing.Size(96, 16);
          this.rdoRecover.TabIndex = 1;
          this.rdoRecover.Text = "設定を復元(&R)";
          this.rdoRecover.UseVisualStyleBackColor = true;
          // 
          // rdoSave
          // 
          this.rdoSave.AutoSize = true;
          this.rdoSave.Checked = true;
          this.rdoSave.Location = new System.Drawing.Point(10, 30);
          this.rdoSave.Name = "rdoSave";
          this.rdoSave.Size = new System.Drawing.Size(95, 16);
          this.rdoSave.TabIndex = 0;
          this.rdoSave.TabStop = true;
          this.rdoSave.Text = "設定を保存(&S)";
          this.rdoSave.UseVisualStyleBackColor = true;
          // 
          // pnlSave1
          // 
          this.pnlSave1.Controls.Add(this.chkSaveDataBase);
          this.pnlSave1.Controls.Add(this.chkSavePosition);
          this.pnlSave1.Controls.Add(this.lblInformation2);
          this.pnlSave1.Controls.Add(this.chkSaveBase);
          this.pnlSave1.Location = new System.Drawing.Point(12, 25);
          this.pnlSave1.Name = "pnlSave1";
          this.pnlSave1.Size = new System.Drawing.Size(365, 122);
          this.pnlSave1.TabIndex = 5;
          this.pnlSave1.Visible = false;
          // 
          // chkSaveDataBase
          // 
          this.chkSaveDataBase.AutoSize = true;
          this.chkSaveDataBase.Enabled = false;
          this.chkSaveDataBase.Location = new System.Drawing.Point(10, 90);
          this.chkSaveDataBase.Name = "chkSaveDataBase";
          this.chkSaveDataBase.Size = new System.Drawing.Size(149, 16);
          this.chkSaveDataBase.TabIndex = 5;
          this.chkSaveDataBase.Text = "データベースへの接続設定";
          this.chkSaveDataBase.UseVisualStyleBackColor = true;
          // 
          // chkSavePosition
          // 
          this.chkSavePosition.AutoSize = true;
          this.chkSavePosition.Enabled = false;
          this.chkSavePosition.Location = new System.Drawing.Point(10, 60);
          this.chkSavePosition.Name = "chkSavePosition";
          this.chkSavePosition.Size = new System.Drawing.Size(125, 16);
          this.chkSavePosition.TabIndex = 4;
          this.chkSavePosition.Text = "表示ウィンドウの配置";
          this.chkSavePosition.UseVisualStyleBackColor = true;
          // 
          // lblInformation2
          // 
          this.lblInformation2.AutoSize = true;
          this.lblInformation2.Location = new System.Drawing.Point(0, 0);
          this.lblInformation2.Name = "lblInformation2";
          this.lblInformation2.Size = new System.Drawing.Size(164, 12);
          this.lblInformation2.TabIndex = 3;
          this.lblInformation2.Text = "保存する内容を選択してください。";
          // 
          // chkSaveBase
          // 
          this.chkSaveBase.AutoSize = true;
          this.chkSaveBase.Enabled = false;
          this.chkSaveBase.Location = new System.Drawing.Point(10, 30);
          this.chkSaveBase.Name = "chkSaveBase";
          this.chkSaveBase.Size = new System.Drawing.Size(132, 16);
          this.chkSaveBase.TabIndex = 0;
          this.chkSaveBase.Text = "ソフトウェアの基本設定";
          this.chkSaveBase.UseVisualStyleBackColor = true;
          // 
          // pnlSave2
          // 
          this.pnlSave2.Controls.Add(this.btnSaveBrowser);
          this.pnlSave2.Controls.Add(this.txtSavePath);
          this.pnlSave2.Controls.Add(this.lblInformation3);
          this.pnlSave2.Location = new System.Drawing.Point(12, 25);
          this.pnlSave2.Name = "pnlSave2";
          this.pnlSave2.Size = new System.Drawing.Size(365, 122);
          this.pnlSave2.TabIndex = 6;
          this.pnlSave2.Visible = false;
          // 
          // btnSaveBrowser
          // 
          this.btnSaveBrowser.Location = new System.Drawing.Point(290, 52);
          this.btnSaveBrowser.Name = "btnSaveBrowser";
          this.btnSaveBrowser.Size = new System.Drawing.Size(66, 23);
          this.btnSaveBrowser.TabIndex = 7;
          this.btnSaveBrowser.Text = "参照(&B)...";
          this.btnSaveBrowser.UseVisualStyleBackColor = true;
          this.btnSaveBrowser.Click += new System.EventHandler(this.btnSaveBrowser_Click);
          // 
          // txtSavePath
          // 
          this.txtSavePath.Location = new System.Drawing.Point(10, 30);
          this.txtSavePath.Name = "txtSavePath";
          this.txtSavePath.Size = new System.Drawing.Size(346, 19);
          this.txtSavePath.TabIndex = 4;
          // 
          // lblInformation3
          // 
          this.lblInformation3.AutoSize = true;
          this.lblInformation3.Location = new System.Drawing.Point(0, 0);
          this.lblInformation3.Name = "lblInformation3";
          this.lblInformation3.Size = new System.Drawing.Size(236, 12);
          this.lblInformation3.TabIndex = 3;
          this.lblInformation3.Text = "設定ファイルの保存先フォルダを入力してください。";
          // 
          // pnlComplete
          // 
          this.pnlComplete.Controls.Add(this.lblInformation4);
          this.pnlComplete.Location = new System.Drawing.Point(12, 25);
          this.pnlComplete.Name = "pnlComplete";
          this.pnlComplete.Size = new System.Drawing.Size(365, 122);
          this.pnlComplete.TabIndex = 8;
          this.pnlComplete.Visible = false;
          // 
          // lblInformation4
          // 
          this.lblInformation4.AutoSize = true;
          this.lblInformation4.Location = new System.Drawing.Point(0, 0);
          this.lblInformation4.Name = "lblInformation4";
          this.lblInformation4.Size = new System.Drawing.Size(95, 12);
          this.lblInformation4.TabIndex = 3;
          this.lblInformation4.Text = "{0}が完了しました。";
          // 
          // pnlRecover1
          // 
          this.pnlRecover1.Controls.Add(this.btnRecoverBrowser);
          this.pnlRecover1.Controls.Add(this.txtRecoverPath);
          this.pnlRecover1.Controls.Add(this.lblInformation5);
          this.pnlRecover1.Location = new System.Drawing.Point(12, 25);
          this.pnlRecover1.Name = "pnlRecover1";
          this.pnlRecover1.Size = new System.Drawing.Size(365, 122);
          this.pnlRecover1.TabIndex = 9;
          this.pnlRecover1.Visible = false;
          // 
          // btnRecoverBrowser
          // 
          this.btnRecoverBrowser.Location = new System.Drawing.Point(290, 52);
          this.btnRecoverBrowser.Name = "btnRecoverBrowser";
          this.btnRecoverBrowser.Size = new System.Drawing.Size(66, 23);
          this.btnRecoverBrowser.TabIndex = 7;
          this.btnRecoverBrowser.Text = "参照(&B)...";
          this.btnRecoverBrowser.UseVisualStyleBackColor = true;
          this.btnRecoverBrowser.Click += new System.EventHandler(this.btnRecoverBrowser_Click);
          // 
          // txtRecoverPath
          // 
          this.txtRecoverPath.Location = new System.Drawing.Point(10, 30);
          this.txtRecoverPath.Name = "txtRecoverPath";
          this.txtRecoverPath.Size = new System.Drawing.Size(346, 19);
          this.txtRecoverPath.TabIndex = 4;
          // 
          // lblInformation5
          // 
          this.lblInformation5.AutoSize = true;
          this.lblInformation5.Location = new System.Drawing.Point(0, 0);
          this.lblInformation5.Name = "lblInformation5";
          this.lblInformation5.Size = new System.Drawing.Size(271, 12);
          this.lblInformation5.TabIndex = 3;
          this.lblInformation5.Text = "設定ファイルが保存されているフォルダを入力してください。";
          // 
          // pnlRecover2
          // 
          this.pnlRecover2.Controls.Add(this.chkRecoverDataBase);
          this.pnlRecover2.Controls.Add(this.chkRecoverPosition);
          this.pnlRecover2.Controls.Add(this.lblInformation6);
          this.pnlRecover2.Controls.Add(this.chkRecoverBase);
          this.pnlRecover2.Location = new System.Drawing.Point(12, 25);
          this.pnlRecover2.Name = "pnlRecover2";
          this.pnlRecover2.Size = new System.Drawing.Size(365, 122);
          this.pnlRecover2.TabIndex = 10;
          this.pnlRecover2.Visible = false;
          // 
          // chkRecoverDataBase
          // 
          this.chkRecoverDataBase.AutoSize = true;
          this.chkRecoverDataBase.Enabled = false;
          this.chkRecoverDataBase.Location = new System.Drawing.Point(10, 90);
          this.chkRecoverDataBase.Name = "chkRecoverDataBase";
          this.chkRecoverDataBase.Size = new System.Drawing.Size(149, 16);
          this.chkRecoverDataBase.TabIndex = 5;
          this.chkRecoverDataBase.Text = "データベースへの接続設定";
          this.chkRecoverDataBase.UseVisualStyleBackColor = true;
          // 
          // chkRecoverPosition
          // 
          this.chkRecoverPosition.AutoSize = true;
          this.chkRecoverPosition.Enabled = false;
          this.chkRecoverPosition.Location = new System.Drawing.Point(10, 60);
          this.chkRecoverPosition.Name = "chkRecoverPosition";
          this.chkRecoverPosition.Size = new System.Drawing.Size(125, 16);
          this.chkRecoverPosition.TabIndex = 4;
          this.chkRecoverPosition.Text = "表示ウィンドウの配置";
          this.chkRecoverPosition.UseVisualStyleBackColor = true;
          // 
          // lblInformation6
          // 
          this.lblInformation6.AutoSize = true;
          this.lblInformation6.Location = new System.Drawing.Point(0, 0);
          this.lblInformation6.Name = "lblInformation6";
          this.lblInformation6.Size = new System.Drawing.Size(164, 12);
          this.lblInformation6.TabIndex = 3;
          this.lblInformation6.Text = "復元する内容を選択してください。";
          // 
          // chkRecoverBase
          // 
          this.chkRecoverBase.AutoSize = true;
          this.chkRecoverBase.Enabled = false;
          this.chkRecoverBase.Location = new System.Drawing.Point(10, 30);
          this.chkRecoverBase.Name = "chkRecoverBase";
          this.chkRecoverBase.Size = new System.Drawing.Size(132, 16);
          this.chkRecoverBase.TabIndex = 0;
          this.chkRecoverBase.Text = "ソフトウェアの基本設定";
          this.chkRecoverBase.UseVisualStyleBackColor = true;
          // 
          // FormSettingsDialog
          // 
          this.AcceptButton = this.btnOK;
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.CancelButton = this.btnCancel;
          this.ClientSize = new System.Drawing.Size(391, 196);
          this.Controls.Add(this.pnlRecover2);
          this.Controls.Add(this.pnlRecover1);
          this.Controls.Add(this.pnlComplete);
          this.Controls.Add(this.pnlSave2);
          this.Controls.Add(this.pnlSave1);
          this.Controls.Add(this.pnlSettings);
          this.Controls.Add(this.btnCancel);
          this.Controls.Add(this.btnOK);
          this.Controls.Add(this.btnNext);
          this.Controls.Add(this.btnPrevious);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
          this.MaximizeBox = false;
          this.MinimizeBox = false;
          this.Name = "FormSettingsDialog";
          this.ShowIcon = false;
          this.ShowInTaskbar = false;
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
          this.Text = "設定の保存と復元 ウィザード";
          this.Load += new System.EventHandler(this.FormSettingsDialog_Load);
          this.pnlSettings.ResumeLayout(false);
          this.pnlSettings.PerformLayout();
          this.pnlSave1.ResumeLayout(false);
          this.pnlSave1.PerformLayout();
          this.pnlSave2.ResumeLayout(false);
          this.pnlSave2.PerformLayout();
          this.pnlComplete.ResumeLayout(false);
          this.pnlComplete.PerformLayout();
          this.pnlRecover1.ResumeLayout(false);
          this.pnlRecover1.PerformLayout();
          this.pnlRecover2.ResumeLayout(false);
          this.pnlRecover2.PerformLayout();
          this.ResumeLayout(false);
      }

      private System.Windows.Forms.Button btnPrevious;
      private System.Windows.Forms.Button btnNext;
      private System.Windows.Forms.Button btnOK;
      private System.Windows.Forms.Button btnCancel;
      private System.Windows.Forms.Panel pnlSettings;
      private System.Windows.Forms.RadioButton rdoRecover;
      private System.Windows.Forms.RadioButton rdoSave;
      private System.Windows.Forms.Label lblInformation1;
      private System.Windows.Forms.Panel pnlSave1;
      private System.Windows.Forms.Label lblInformation2;
      private System.Windows.Forms.CheckBox chkSaveBase;
      private System.Windows.Forms.CheckBox chkSaveDataBase;
      private System.Windows.Forms.CheckBox chkSavePosition;
      private System.Windows.Forms.Panel pnlSave2;
      private System.Windows.Forms.Label lblInformation3;
      private System.Windows.Forms.TextBox txtSavePath;
      private System.Windows.Forms.Button btnSaveBrowser;
      private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogSettings;
      private System.Windows.Forms.Panel pnlComplete;
      private System.Windows.Forms.Label lblInformation4;
      private System.Windows.Forms.Panel pnlRecover1;
      private System.Windows.Forms.Button btnRecoverBrowser;
      private System.Windows.Forms.TextBox txtRecoverPath;
      private System.Windows.Forms.Label lblInformation5;
      private System.Windows.Forms.Panel pnlRecover2;
      private System.Windows.Forms.CheckBox chkRecoverDataBase;
      private System.Windows.Forms.CheckBox chkRecoverPosition;
      private System.Windows.Forms.Label lblInformation6;
      private System.Windows.Forms.CheckBox chkRecoverBase;
  }
}
