/*
 * Runs a wizard that copies the user's three settings files out to a chosen folder, or copies them
 * back from one. The step panels all sit at the same spot and one is shown at a time, so each
 * button handler finds the current step by testing which panel is visible, then swaps panels,
 * toggles Previous/Next/Finish and moves focus. Saving goes choice, file selection, folder,
 * complete; restoring goes choice, folder, file selection, complete. Finish does the copying, and
 * a successful restore sets a flag that makes the close button end the process.
 */
using System;
using System.Windows.Forms;

using System.IO;

using CalraBex.SQLBrowser.Base;
using CalraBex.SQLBrowser.Common;

namespace CalraBex.SQLBrowser.Dialog
{
  public partial class FormSettingsDialog : CalraBex.UIControls.FormBase
  {
      /// <summary>
      /// Builds the controls with every step panel but the choice page hidden and all three
      /// navigation buttons disabled, so the Load handler is needed to make the first step usable.
      /// </summary>
      public FormSettingsDialog()
      {
          InitializeComponent();
      }

      /// <summary>
      /// Enables only Next on the first step. Each save checkbox is enabled and pre-checked only
      /// when its source file exists in the user config folder; otherwise it keeps the disabled,
      /// unchecked state set by the designer.
      /// </summary>
      private void FormSettingsDialog_Load(object sender, EventArgs e)
      {
          this.pnlSettings.Visible = true;
          this.btnPrevious.Enabled = false;
          this.btnNext.Enabled = true;
          this.btnOK.Enabled = false;

          string userConfigPath = AppBase.GetUserConfigPath();
          if (File.Exists(userConfigPath + AppBase.UserConfigFileName))
          {
              this.chkSaveBase.Enabled = true;
              this.chkSaveBase.Checked = true;
          }
          if (File.Exists(userConfigPath + AppBase.ConnectionConfigFileName))
          {
              this.chkSaveDataBase.Enabled = true;
              this.chkSaveDataBase.Checked = true;
          }
          if (File.Exists(userConfigPath + AppBase.DockPanelConfigFileName))
          {
              this.chkSavePosition.Enabled = true;
              this.chkSavePosition.Checked = true;
          }
          this.ActiveControl = this.rdoSave;
      }

      /// <summary>
      /// Set only after every selected restore copy succeeds; btnCancel_Click reads it to end the
      /// application instead of just closing the dialog.
      /// </summary>
      private bool _recovered = false;

      /// <summary>
      /// Shares one folder dialog with the restore page, so the new-folder button is set on every
      /// call before showing. Cancelling the folder dialog leaves the text box unchanged.
      /// </summary>
      private void btnSaveBrowser_Click(object sender, EventArgs e)
      {
          this.folderBrowserDialogSettings.ShowNewFolderButton = true;
          DialogResult ret = this.folderBrowserDialogSettings.ShowDialog();
          if (ret != System.Windows.Forms.DialogResult.OK)
              return;

          this.txtSavePath.Text = this.folderBrowserDialogSettings.SelectedPath;
      }

      private void btnRecoverBrowser_Click(object sender, EventArgs e)
      {
          this.folderBrowserDialogSettings.ShowNewFolderButton = false;
          DialogResult ret = this.folderBrowserDialogSettings.ShowDialog();
          if (ret != System.Windows.Forms.DialogResult.OK)
              return;

          this.txtRecoverPath.Text = this.folderBrowserDialogSettings.SelectedPath;
      }

      /// <summary>
      /// Steps back one page. The second pages return to their first page, re-enabling Next and
      /// disabling Finish; the first pages return to the choice page, where Previous is disabled
      /// again.
      /// </summary>
      private void btnPrevious_Click(object sender, EventArgs e)
      {
          if (this.pnlSave2.Visible == true)
          {
              this.pnlSave1.Visible = true;
              this.pnlSave2.Visible = false;
              this.btnNext.Enabled = true;
              this.btnOK.Enabled = false;

              this.ActiveControl = this.chkSaveBase;
              return;
          }
          
          if (this.pnlSave1.Visible == true)
          {
              this.pnlSettings.Visible = true;
              this.pnlSave1.Visible = false;
              this.btnPrevious.Enabled = false;

              this.ActiveControl = this.rdoSave;
              return;
          }

          if (this.pnlRecover2.Visible == true)
          {
              this.pnlRecover1.Visible = true;
              this.pnlRecover2.Visible = false;
              this.btnNext.Enabled = true;
              this.btnOK.Enabled = false;

              this.ActiveControl = this.chkRecoverBase;
              return;
          }

          if (this.pnlRecover1.Visible == true)
          {
              this.pnlSettings.Visible = true;
              this.pnlRecover1.Visible = false;
              this.btnPrevious.Enabled = false;

              this.ActiveControl = this.rdoRecover;
          }
      }

      /// <summary>
      /// Advances one page: the choice page routes by the selected option, the save file page goes
      /// straight to the folder page, and the restore folder page is validated first.
      /// </summary>
      private void btnNext_Click(object sender, EventArgs e)
      {
          if (this.pnlSettings.Visible == true)
          {
              if (this.rdoSave.Checked == true)
                  this.pnlSave1.Visible = true;
              else
                  this.pnlRecover1.Visible = true;
              this.btnPrevious.Enabled = true;
              this.pnlSettings.Visible = false;

              if (this.rdoSave.Checked == true)
                  this.ActiveControl = this.chkSaveBase;
              else
                  this.ActiveControl = this.txtRecoverPath;
              return;
          }
          
          if (this.pnlSave1.Visible == true)
          {
              this.pnlSave2.Visible = true;
              this.pnlSave1.Visible = false;
              this.btnNext.Enabled = false;
              this.btnOK.Enabled = true;

              this.ActiveControl = this.txtSavePath;
              return;
          }

          if (this.pnlRecover1.Visible == true)
          {
              // Only trailing whitespace is trimmed, so a blank entry stops here with an
              // information message and the wizard stays on this page.
              if (this.txtRecoverPath.Text.TrimEnd() == string.Empty)
              {
                  MessageBox.Show(Messages.I000032, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                  return;
              }
              string backupPath = this.txtRecoverPath.Text.TrimEnd();
              // Example: "D:\Backup " trims to "D:\Backup" and becomes "D:\Backup\", so file names
              // can be appended directly; a path already ending in the separator is kept as is.
              if (!backupPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                  backupPath += Path.DirectorySeparatorChar;

              if (!Directory.Exists(backupPath))
              {
                  MessageBox.Show(Messages.I000030, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                  return;
              }

              // Each box is reset on every pass, enabled and checked only when its file is in the
              // folder, so going back and picking another folder refreshes the choices.
              if (File.Exists(backupPath + AppBase.UserConfigFileName))
              {
                  this.chkRecoverBase.Enabled = true;
                  this.chkRecoverBase.Checked = true;
              }
              else
              {
                  this.chkRecoverBase.Enabled = false;
                  this.chkRecoverBase.Checked = false;
              }
              if (File.Exists(backupPath + AppBase.ConnectionConfigFileName))
              {
                  this.chkRecoverDataBase.Enabled = true;
                  this.chkRecoverDataBase.Checked = true;
              }
              else
              {
                  this.chkRecoverDataBase.Enabled = false;
                  this.chkRecoverDataBase.Checked = false;
              }
              if (File.Exists(backupPath + AppBase.DockPanelConfigFileName))
              {
                  this.chkRecoverPosition.Enabled = true;
                  this.chkRecoverPosition.Checked = true;
              }
              else
              {
                  this.chkRecoverPosition.Enabled = false;
                  this.chkRecoverPosition.Checked = false;
              }

              this.pnlRecover2.Visible = true;
              this.pnlRecover1.Visible = false;
              this.btnNext.Enabled = false;
              this.btnOK.Enabled = true;

              // Focus goes to the first enabled box in on-screen order (base, position, database).
              // If the folder holds none of the three files, focus is not moved and Finish then
              // stops at the empty-selection check.
              if (this.chkRecoverBase.Enabled == true)
                  this.ActiveControl = this.chkRecoverBase;
              else if (this.chkRecoverPosition.Enabled == true)
                  this.ActiveControl = this.chkRecoverPosition;
              else if (this.chkRecoverDataBase.Enabled == true)
                  this.ActiveControl = this.chkRecoverDataBase;
          }
      }

      /// <summary>
      /// Acts on whichever final page is showing. The save branch hides its own page, and the
      /// restore page is not showing on that path, so one click runs one branch.
      /// </summary>
      private void btnOK_Click(object sender, EventArgs e)
      {
          if (this.pnlSave2.Visible == true)
          {
              if (this.txtSavePath.Text.TrimEnd() == string.Empty)
              {
                  MessageBox.Show(Messages.I000029, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                  return;
              }

              string userConfigPath = AppBase.GetUserConfigPath();
              string backupPath = this.txtSavePath.Text.TrimEnd();
              if (!backupPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                  backupPath += Path.DirectorySeparatorChar;

              // A missing target folder is created only after the user answers Yes; No or a
              // creation error leaves the wizard on this page.
              if (!Directory.Exists(backupPath))
              {
                  DialogResult ret = MessageBox.Show(Messages.Q000007Format(backupPath), Application.ProductName,
                  MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                  if (ret == DialogResult.Yes)
                  {
                      try
                      {
                          Directory.CreateDirectory(backupPath);
                      }
                      catch (Exception ex)
                      {
                          MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                          return;
                      }
                  }
                  else
                      return;
              }

              // A file is copied only when its box is checked and the source still exists,
              // overwriting any same-named file. If a copy throws, files copied before it stay in
              // place and the error text is shown without advancing.
              try
              {
                  if (this.chkSaveBase.Checked && File.Exists(userConfigPath + AppBase.UserConfigFileName))
                      File.Copy(userConfigPath + AppBase.UserConfigFileName, backupPath + AppBase.UserConfigFileName, true);
                  if (this.chkSaveDataBase.Checked && File.Exists(userConfigPath + AppBase.ConnectionConfigFileName))
                      File.Copy(userConfigPath + AppBase.ConnectionConfigFileName, backupPath + AppBase.ConnectionConfigFileName, true);
                  if (this.chkSavePosition.Checked && File.Exists(userConfigPath + AppBase.DockPanelConfigFileName))
                      File.Copy(userConfigPath + AppBase.DockPanelConfigFileName, backupPath + AppBase.DockPanelConfigFileName, true);
              }
              catch (Exception ex)
              {
                  MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                  return;
              }

              // Every navigation button is disabled on the complete page, leaving only Cancel,
              // which is relabelled as close.
              this.btnPrevious.Enabled = false;
              this.btnNext.Enabled = false;
              this.btnOK.Enabled = false;

              // The label's {0} placeholder is filled here; since Finish is now disabled, the
              // formatted text is not formatted a second time.
              this.lblInformation4.Text = string.Format(this.lblInformation4.Text, "保存");
              this.pnlComplete.Visible = true;
              this.pnlSave2.Visible = false;
              this.btnCancel.Text = "閉じる";

              this.ActiveControl = this.btnCancel;
          }

          if (this.pnlRecover2.Visible == true)
          {
              // Restoring needs at least one checked box and then a Yes answer before any user
              // file is overwritten.
              if (this.chkRecoverBase.Checked == false && this.chkRecoverDataBase.Checked == false
                  && this.chkRecoverPosition.Checked == false)
              {
                  MessageBox.Show(Messages.I000031, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                  return;
              }

              DialogResult ret = MessageBox.Show(Messages.Q000009, Application.ProductName,
                  MessageBoxButtons.YesNo, MessageBoxIcon.Question);
              if (ret != DialogResult.Yes)
                  return;

              // Normalised the same way as on the folder page; the text box sits on a hidden page,
              // so this resolves to the folder already checked in btnNext_Click.
              string backupPath = this.txtRecoverPath.Text.TrimEnd();
              if (!backupPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                  backupPath += Path.DirectorySeparatorChar;
              string userConfigPath = AppBase.GetUserConfigPath();

              try
              {
                  // Copies run opposite to saving and overwrite the current user files; a failure
                  // part way leaves earlier files restored and _recovered unset.
                  if (this.chkRecoverBase.Checked && File.Exists(backupPath + AppBase.UserConfigFileName))
                      File.Copy(backupPath + AppBase.UserConfigFileName, userConfigPath + AppBase.UserConfigFileName, true);
                  if (this.chkRecoverDataBase.Checked && File.Exists(backupPath + AppBase.ConnectionConfigFileName))
                      File.Copy(backupPath + AppBase.ConnectionConfigFileName, userConfigPath + AppBase.ConnectionConfigFileName, true);
                  if (this.chkRecoverPosition.Checked && File.Exists(backupPath + AppBase.DockPanelConfigFileName))
                      File.Copy(backupPath + AppBase.DockPanelConfigFileName, userConfigPath + AppBase.DockPanelConfigFileName, true);
              }
              catch (Exception ex)
              {
                  MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                  return;
              }

              this._recovered = true;

              this.btnPrevious.Enabled = false;
              this.btnNext.Enabled = false;
              this.btnOK.Enabled = false;

              this.lblInformation4.Text = string.Format(this.lblInformation4.Text, "復元");
              this.pnlComplete.Visible = true;
              this.pnlRecover2.Visible = false;
              this.btnCancel.Text = "閉じる";

              this.ActiveControl = this.btnCancel;
          }
      }

      /// <summary>
      /// After a restore, Environment.Exit(0) ends the whole process instead of returning to the
      /// caller; otherwise the button's Cancel dialog result just closes the dialog.
      /// </summary>
      private void btnCancel_Click(object sender, EventArgs e)
      {
          if (this._recovered == true)
              Environment.Exit(0);
      }
  }
}
