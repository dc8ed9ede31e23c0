using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalraBex.UIControls
{
	/// <summary>
	/// FormBase の概要の説明です。
	/// </summary>
	public class FormBase : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormBase()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}
		#region Dispose
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components stays null unless the designer adds components that need it, so the check
			// guards a form without any.
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			// Always call base last so the form's window handle and child controls are released
			// after the designer components.
			base.Dispose( disposing );
		}

		#endregion
		#region デザイナ用コード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで
		/// 変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			//
			// FormBase
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.KeyPreview = true;
			this.Name = "FormBase";
			this.Text = "FormBase";
			this.ResumeLayout(false);
		}
		#endregion
		#region New File Event
		/// <summary>
		/// New File
		/// </summary>
		private event NewFileHandler _newFile = null;
		/// <summary>
		/// ファイルを新規作成したときのイベントハンドラの追加
		/// / Related Event NewFile
		/// </summary>
		public event NewFileHandler NewFile
		{
			add{_newFile += value;}
			remove{_newFile -= value;}
		}
		/// <summary>
		/// ファイル新規作成イベントを発生させる
		/// / Occur NewFile
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnNewFile(FileEventArgs e)
		{
			// New, open, save, undo, redo, find and replace have no fallback, so with no
			// subscriber the request is silently dropped.
			if ( _newFile != null )
			{
				// Handlers run in the order they were added; an exception from one stops the rest
				// and reaches the caller of the Perform method.
				_newFile( this, e );
			}
		}
		/// <summary>
		/// ファイル新規作成イベントを発生させる
		/// (Occur NewFile. External call is available)
		/// </summary>
		/// <param name="e"></param>
		public virtual void PerformNewFile(FileEventArgs e)
		{
			// Public entry point so a menu or toolbar outside the form can raise the event; a
			// subclass that overrides OnNewFile changes what this does.
			OnNewFile( e );
		}
		#endregion
		#region Open File Event
		/// <summary>
		/// Open File
		/// </summary>
		private event OpenFileHandler _openFile = null;
		/// <summary>
		/// ファイルを開いたときのイベントハンドラの追加
		/// / Related Event OpenFile
		/// </summary>
		public event OpenFileHandler OpenFile
		{
			add{_openFile += value;}
			remove{_openFile -= value;}
		}
		/// <summary>
		/// ファイルを開くイベントを発生させる
		/// / Occur OpenFile
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnOpenFile(FileEventArgs e)
		{
			if ( _openFile != null )
			{
				_openFile( this, e );
			}
		}
		/// <summary>
		/// ファイルを開くイベントを発生させる
		/// (Occur OpenFile. External call is available)
		/// </summary>
		/// <param name="e"></param>
		public virtual void PerformOpenFile(FileEventArgs e)
		{
			OnOpenFile( e );
		}
		#endregion
		#region Save File Event
		/// <summary>
		/// Save File
		/// </summary>
		private event SaveFileHandler _saveFile = null;
		/// <summary>
		/// ファイルを上書き保存したときのイベントハンドラの追加
		/// / Related Event SaveFile
		/// </summary>
		public event SaveFileHandler SaveFile
		{
			add{_saveFile += value;}
			remove{_saveFile -= value;}
		}
		/// <summary>
		/// ファイルを上書き保存するイベントを発生させる
		/// / Occur SaveFile
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnSaveFile(FileEventArgs e)
		{
			if ( _saveFile != null )
			{
				_saveFile( this, e );
			}
		}
		/// <summary>
		/// ファイルを上書き保存するイベントを発生させる
		/// (Occur SaveFile. External call is available)
		/// </summary>
		/// <param name="e"></param>
		public virtual void PerformSaveFile(FileEventArgs e)
		{
			OnSaveFile( e );
		}
		#endregion
		#region Save As File Event
		/// <summary>
		/// Save As File
		/// </summary>
		private event SaveAsFileHandler _saveAsFile = null;
		/// <summary>
		/// ファイル名を指定したファイルを保存したときの
		/// イベントハンドラの追加
		/// / Related Event SaveAsFile
		/// </summary>
		public event SaveAsFileHandler SaveAsFile
		{
			add{_saveAsFile += value;}
			remove{_saveAsFile -= value;}
		}
		/// <summary>
		/// ファイル名を指定したファイルを保存するイベントを発生させる
		/// / Occur SaveAsFile
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnSaveAsFile(FileEventArgs e)
		{
			if ( _saveAsFile != null )
			{
				_saveAsFile( this, e );
			}
		}
		/// <summary>
		/// ファイル名を指定したファイルを保存するイベントを発生させる
		/// (Occur SaveAsFile. External call is available)
		/// </summary>
		/// <param name="e"></param>
		public virtual void PerformSaveAsFile(FileEventArgs e)
		{
			OnSaveAsFile( e );
		}
		#endregion
		#region Save All File Event
		/// <summary>
		/// Save All File
		/// </summary>
		private event SaveAllFileHandler _saveAllFile = null;
		/// <summary>
		/// すべてのファイルを保存したときのイベントハンドラの追加
		/// / Related Event SaveAllFile
		/// </summary>
		public event SaveAllFileHandler SaveAllFile
		{
			add{_saveAllFile += value;}
			remove{_saveAllFile -= value;}
		}
		/// <summary>
		/// すべてのファイルを保存するイベントを発生させる
		/// / Occur SaveAllFile
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnSaveAllFile(FileEventArgs e)
		{
			if ( _saveAllFile != null )
			{
				_saveAllFile( this, e );
			}
		}
		/// <summary>
		/// すべてのファイルを保存するイベントを発生させる
		/// (Occur SaveAllFile. External call is available)
		/// </summary>
		/// <param name="e"></param>
		public virtual void PerformSaveAllFile(FileEventArgs e)
		{
			OnSaveAllFile( e );
		}
		#endregion
		#region Undo Event
		/// <summary>
		/// Undo
		/// </summary>
		private event UndoHandler _undo = null;
		/// <summary>
		/// Undo イベントハンドラの追加
		/// / Related Event Undo
		/// </summary>
		public event UndoHandler Undo
		{
			add{_undo += value;}
			remove{_undo -= value;}
		}
		/// <summary>
		/// Undo イベントを発生させる
		/// / Occur Undo
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnUndo(EventArgs e)
		{
			if ( _undo != null )
			{
				_undo( this, e );
			}
		}
		/// <summary>
		/// Undo イベントを発生させる
		/// (Occur Undo. External call is available)
		/// </summary>
		/// <param name="e"></param>
		public void PerformUndo(EventArgs e)
		{
			// Unlike the file and find methods, the undo, redo and clipboard Perform methods are
			// not virtual, so subclasses change behaviour only through the On methods.
			OnUndo( e );
		}
		#endregion
		#region Redo Event
		/// <summary>
		/// Redo
		/// </summary>
		private event RedoHandler _redo = null;
		/// <summary>
		/// Redo イベントハンドラの追加
		/// / Related Event Redo
		/// </summary>
		public event RedoHandler Redo
		{
			add{_redo += value;}
			remove{_redo -= value;}
		}
		/// <summary>
		/// Redo イベントを発生させる
		/// / Occur Redo
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnRedo(EventArgs e)
		{
			if ( _redo != null )
			{
				_redo( this, e );
			}
		}
		/// <summary>
		/// Redo イベントを発生させる
		/// (Occur Redo. External call is available)
		/// </summary>
		/// <param name="e"></param>
		public void PerformRedo(EventArgs e)
		{
			OnRedo( e );
		}
		#endregion
		#region Cut Event
		/// <summary>
		/// Cut
		/// </summary>
		private event CutHandler _cut = null;
		/// <summary>
		/// Cut イベントハンドラの追加
		/// / Related Event Cut
		/// </summary>
		public event CutHandler Cut
		{
			add{_cut += value;}
			remove{_cut -= value;}
		}
		/// <summary>
		/// Cut イベントを発生させる
		/// / Occur Cut
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnCut(EventArgs e)
		{
			if ( _cut != null )
			{
				_cut( this, e );
			}
			else
			{
				// With no subscriber, cut falls back to sending Ctrl+X to whichever control has
				// focus, so plain text boxes still work without any handler.
				SendKeys.Send( "^(X)" );
			}
		}
		/// <summary>
		/// Cut イベントを発生させる
		/// (Occur Cut. External call is available)
		/// </summary>
		/// <param name="e"></param>
		public void PerformCut(EventArgs e)
		{
			// Callers get the Ctrl+X fallback through this too, so the key is sent to whatever has
			// focus when it runs.
			OnCut( e );
		}
		#endregion
		#region Copy Event
		/// <summary>
		/// Copy
		/// </summary>
		private event CopyHandler _copy = null;
		/// <summary>
		/// Copy イベントハンドラの追加
		/// / Related Event Copy
		/// </summary>
		public event CopyHandler Copy
		{
			add{_copy += value;}
			remove{_copy -= value;}
		}
		/// <summary>
		/// Copy イベントを発生させる
		/// / Occur Copy
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnCopy(EventArgs e)
		{
			if ( _copy != null )
			{
				_copy( this, e );
			}
			else
			{
				// With no subscriber, copy falls back to sending Ctrl+C to the focused control.
				SendKeys.Send( "^(C)" );
			}
		}
		/// <summary>
		/// Copy イベントを発生させる
		/// (Occur Copy. External call is available)
		/// / Occur Copy
		/// </summary>
		/// <param name="e"></param>
		public void PerformCopy(EventArgs e)
		{
			OnCopy( e );
		}
		#endregion
		#region Paste Event
		/// <summary>
		/// Paste
		/// </summary>
		private event PasteHandler _paste = null;
		/// <summary>
		/// Paste イベントハンドラの追加
		/// / Related Event Paste
		/// </summary>
		public event PasteHandler Paste
		{
			add{_paste += value;}
			remove{_paste -= value;}
		}
		/// <summary>
		/// Paste イベントを発生させる
		/// / Occur Paste
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnPaste(EventArgs e)
		{
			if ( _paste != null )
			{
				_paste( this, e );
			}
			else
			{
				// With no subscriber, paste falls back to sending Ctrl+V; once any handler is
				// attached, that handler must do the paste itself.
				SendKeys.Send( "^(V)" );	// Ctrl + V
			}
		}
		/// <summary>
		/// Paste イベントを発生させる
		/// (Occur Paste. External call is available)
		/// / Occur Paste
		/// </summary>
		/// <param name="e"></param>
		public void PerformPaste(EventArgs e)
		{
			OnPaste( e );
		}
		#endregion
		#region Find Event
		/// <summary>
		/// Find
		/// </summary>
		private event FindHandler _find = null;
		/// <summary>
		/// 文字列を検索したときのイベントハンドラの追加
		/// / Related Event Find
		/// </summary>
		public event FindHandler Find
		{
			add{_find += value;}
			remove{_find -= value;}
		}
		/// <summary>
		/// 文字列を検索するイベントを発生させる
		/// / Occur Find
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnFind(FindEventArgs e)
		{
			if ( _find != null )
			{
				_find( this, e );
			}
		}
		/// <summary>
		/// 文字列を検索するイベントを発生させる
		/// (Occur Find. External call is available)
		/// </summary>
		/// <param name="e"></param>
		public virtual void PerformFind(FindEventArgs e)
		{
			OnFind( e );
		}
		#endregion
		#region Replace Event
		/// <summary>
		/// Replace
		/// </summary>
		private event ReplaceHandler _replace = null;
		/// <summary>
		/// 文字列を置換したときのイベントハンドラの追加
		/// / Related Event Replace
		/// </summary>
		public event ReplaceHandler Replace
		{
			add{_replace += value;}
			remove{_replace -= value;}
		}
		/// <summary>
		/// 文字列を置換するイベントを発生させる
		/// / Occur Replace
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnReplace(ReplaceEventArgs e)
		{
			if ( _replace != null )
			{
				_replace( this, e );
			}
		}
		/// <summary>
		/// 文字列を置換するイベントを発生させる
		/// (Occur Replace. External call is available)
		/// </summary>
		/// <param name="e"></param>
		public virtual void PerformReplace(ReplaceEventArgs e)
		{
			OnReplace( e );
		}
		#endregion
		#region OnKeyDown Event
		/// <summary>
		/// OnKeyDown
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// KeyPreview is true, so this runs on the form before the focused control sees the
			// key.
			Control activeControl = this.ActiveControl;
			// A nested form or user control reports only itself as active, so step down through
			// each ContainerControl until a leaf control is reached.
			while ( activeControl is ContainerControl )
			{
				activeControl = ((ContainerControl)activeControl).ActiveControl;
			}
			// Only a plain TextBox gets the select-all shortcut; any other focused control falls
			// through to the base handling.
			if ( activeControl is TextBox )
			{
				if ( e.Control == true && e.KeyCode == Keys.A )
				{
					TextBox t = (TextBox)activeControl;
					t.SelectionStart = 0;
					t.SelectionLength = t.Text.Length;
					// Returning here skips base.OnKeyDown, so KeyDown handlers on the form never
					// see Ctrl+A while a TextBox has focus.
					return;
				}
			}
			base.OnKeyDown( e );
		}
		#endregion
	}
}
