using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalraBex.UIControls
{
	/// <summary>
	/// FormTabPanel の概要の説明です。
	/// </summary>
	[ToolboxItem(false)]
	public class FormTabPage : FormBase
	{
		#region コンポーネント デザイナ変数
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region フィールド

		/// <summary>
		/// _tabCloseEnabled : bool
		/// </summary>
		private bool _tabCloseEnabled = true;
		/// <summary>
		/// _tabParentForm : Form
		/// </summary>
		private Form _tabParentForm = null;

		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// TopLevel を false にして、親フォームの子として表示できるようにする。
		/// </summary>
		public FormTabPage()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// A form with TopLevel false can be added to another control's Controls collection,
			// which lets it sit inside a tab page; leaving it true throws when it is added as a
			// child.
			TopLevel = false;
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// TabCloseEnabled
		/// </summary>
		public bool TabCloseEnabled
		{
			get
			{
				return _tabCloseEnabled;
			}
			set
			{
				_tabCloseEnabled = value;
			}
		}
		/// <summary>
		/// TabParentForm
		/// </summary>
		public Form TabParentForm
		{
			get
			{
				// Holds the value captured at creation; it is not refreshed if the page is later
				// moved to another form.
				return _tabParentForm;
			}
		}

        #endregion
        #region オーバーライドメソッド

		/// <summary>
		/// OnCreateControl
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			// ParentForm is only known once the control sits in a parent, so it is captured here
			// instead of in the constructor; it stays null until the handle is created.
			_tabParentForm = base.ParentForm;
		}

        #endregion
        #region パブリックメソッド

		/// <summary>
		/// PerformFormClosing
		/// </summary>
		/// <param name="e"></param>
		internal void PerformFormClosing(FormClosingEventArgs  e)
		{
			// A child form that is not top-level gets no closing message of its own, so the host
			// calls this to run the normal closing logic and any FormClosing handlers; a handler
			// may set Cancel to keep the tab open.
			OnFormClosing(e);
		}

		/// <summary>
		/// PerformFormClosed
		/// </summary>
		/// <param name="e"></param>
		internal void PerformFormClosed(FormClosedEventArgs  e)
		{
			// Raises FormClosed for the hosted page before the host disposes it.
			OnFormClosed(e);
		}

		/// <summary>
		/// PerformActivated
		/// </summary>
		/// <param name="e"></param>
		public void PerformActivated(EventArgs e)
		{
			// Lets the host raise Activated when this page's tab is selected, since a
			// non-top-level form is not activated by the window manager.
			OnActivated(e);
		}

        #endregion
        #region メソッドの登録
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FormTabPage
			// 
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "FormTabPanel";
			this.ResumeLayout(false);
		}
		#endregion
        #endregion
	}
}
