/*
 * Serves as the base for tab-page forms that work against one database connection chosen by an
 * index. Each time one of its properties is read, it resolves the connection, transaction, name,
 * provider factory, parameter maker and status-bar controls through the shared AppBase.FormMain.
 * In design mode these properties return null, or -1 cast for ParameterMaker, before the main form
 * is touched. DbProcessingForm reads and edits a list on the main form that holds forms doing
 * database work. It matches this page or any tab page of the same TabFormControl. Drag enter and
 * drop events are passed to the MDI child form two levels up when one exists.
 */
using System;
using System.Windows.Forms;
using System.Data.Common;

using CalraBex.SQLBrowser.Common;

namespace CalraBex.SQLBrowser.Base
{
    /// <summary>
    /// タブ画面ベース
    /// </summary>
    public class FormTabPageBase : CalraBex.UIControls.FormTabPage
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 接続インデックス
        /// </summary>
        private int _connectionIndex;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when called with disposing true; base disposal
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormTabPageBase
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "FormTabPageBase";
            this.Text = "FormTabPageBase";
            this.ResumeLayout(false);
        }

        #region デザイナから継承されないコード

        /// <summary>
        /// 接続インデックスを取得または設定します
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int ConnectionIndex
        {
            // The index is stored as given with no range check; every lookup property below passes
            // it to the main form, so changing it redirects all of them to another connection.
            get { return _connectionIndex; }
            set { _connectionIndex = value; }
        }

        /// <summary>
        /// コネクションを取得します
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public DbConnection Connection
        {
            get
            {
                // Designer hosts have no running main form, so design mode returns null before
                // AppBase.FormMain is accessed.
                if (DesignMode)
                {
                    return null;
                }
                // Looked up on each read rather than cached, so the page sees whatever connection
                // the main form holds for its index at that moment.
                return AppBase.FormMain.GetConnection(ConnectionIndex);
            }
        }

        /// <summary>
        /// トランザクションを取得します
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public DbTransaction Transaction
        {
            get
            {
                if (DesignMode)
                {
                    return null;
                }
                // Resolved on each read like Connection; the main form decides what transaction,
                // if any, belongs to this index.
                return AppBase.FormMain.GetTransaction(ConnectionIndex);
            }
        }

        /// <summary>
        /// 接続名を取得します
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string ConnectionName
        {
            get
            {
                if (DesignMode)
                {
                    return null;
                }
                return AppBase.FormMain.GetConnectionName(ConnectionIndex);
            }
        }

        /// <summary>
        /// プロバイダファクトリを取得します
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public DbProviderFactory ProviderFactory
        {
            get
            {
                if (DesignMode)
                {
                    return null;
                }
                return AppBase.FormMain.GetProviderFactory(ConnectionIndex);
            }
        }

        /// <summary>
        /// パラメータメーカを取得します
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public ParameterMaker ParameterMaker
        {
            get
            {
                if (DesignMode)
                {
                    // Design mode yields -1 cast to ParameterMaker instead of null.
                    return (CalraBex.SQLBrowser.Common.ParameterMaker)(-1);
                }
                return AppBase.FormMain.GetParameterMaker(ConnectionIndex);
            }
        }

        /// <summary>
        /// DB処理実行中のフォームを取得または設定します
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Form DbProcessingForm
        {
            get
            {
                if (DesignMode)
                {
                    return null;
                }
                // Walks the shared list in order and returns the first entry that is this page or
                // any tab page of the same TabFormControl, else null. Example: for the list
                // [unrelated form, sibling tab] the first entry matches neither, the second
                // matches a sibling, so the sibling tab is returned.
                Form tmpForm = null;
                foreach (Form tmpDbForm in AppBase.FormMain.DbProcessingFormList)
                {
                    if (tmpDbForm == this)
                    {
                        tmpForm = tmpDbForm;
                        break;
                    }
                    // タブ内のDB処理実行を調べる
                    foreach (CalraBex.UIControls.FormTabPage tmpFormTabPage in
                        ((CalraBex.UIControls.TabFormControl)Parent.Parent).FormTabPages)
                    {
                        // Tab pages come from Parent.Parent cast to TabFormControl, so this page
                        // must sit two levels under such a control when this runs.
                        if (tmpFormTabPage == tmpDbForm)
                        {
                            tmpForm = tmpFormTabPage;
                            break;
                        }
                    }
                    // The inner break only leaves the sibling loop; this check also ends the outer
                    // scan once a match is found.
                    if (tmpForm != null)
                    {
                        break;
                    }
                }
                return tmpForm;
            }
            set
            {
                // A non-null value is added once, with duplicates skipped. Null removes this page
                // and every tab page of the same tab control from the list, not only the form that
                // was set earlier.
                if (value != null)
                {
                    // 設定
                    if(!AppBase.FormMain.DbProcessingFormList.Contains(value))
                    {
                        AppBase.FormMain.DbProcessingFormList.Add(value);
                    }
                }
                else
                {
                    // 削除
                    if (AppBase.FormMain.DbProcessingFormList.Contains(this))
                    {
                        AppBase.FormMain.DbProcessingFormList.Remove(this);
                    }
                    // タブ内のDB処理実行を調べて削除
                    foreach (CalraBex.UIControls.FormTabPage tmpFormTabPage in
                        ((CalraBex.UIControls.TabFormControl)Parent.Parent).FormTabPages)
                    {
                        if (AppBase.FormMain.DbProcessingFormList.Contains(tmpFormTabPage))
                        {
                            AppBase.FormMain.DbProcessingFormList.Remove(tmpFormTabPage);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 進捗表示用プログレスバー
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public ToolStripProgressBar StatusProgressBar
        {
            get
            {
                if (DesignMode)
                {
                    return null;
                }
                // The status controls belong to the main form, so every tab page reports progress
                // through the same bar and label.
                return AppBase.FormMain.StatusProgressBar;
            }
        }

        /// <summary>
        /// ラベル
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public ToolStripLabel StatusLabel
        {
            get
            {
                if (DesignMode)
                {
                    return null;
                }
                return AppBase.FormMain.StatusLabel;
            }
        }

        #endregion // デザイナから継承されないコード

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormTabPageBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connectionIndex">接続情報</param>
        public FormTabPageBase(int connectionIndex)
        {
            // The index is assigned before InitializeComponent, so it is already set while
            // designer initialization runs.
            ConnectionIndex = connectionIndex;
            InitializeComponent();
        }

        #region オーバーライドメソッド
        /// <summary>
        /// コントロールがフォームにロードされるときに発生するイベントをオーバーライドします
        /// </summary>
        /// <param name="e">EventArgsクラスのインスタンス</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// ドラッグ操作が完了したときに発生するイベントをオーバーライドします。
        /// </summary>
        /// <param name="e">DragEventArgsクラスのインスタンス</param>
        protected override void OnDragDrop(DragEventArgs e)
        {
            if (DesignMode)
            {
                base.OnDragDrop(e);
            }
            else
            {
                // A null grandparent form passes through the cast and falls back to default
                // handling; otherwise the containing MDI child form performs the drop.
                FormMdiChildBase tmpParentForm = (FormMdiChildBase)ParentForm.ParentForm;
                if (tmpParentForm != null)
                {
                    tmpParentForm.PerformDragDrop(e);
                }
                else
                {
                    base.OnDragDrop(e);
                }
            }
        }

        /// <summary>
        /// ドラッグ中のカーソルがコントロールに入ったときに発生するイベントをオーバーライドします。
        /// </summary>
        /// <param name="e">DragEventArgsクラスのインスタンス。</param>
        protected override void OnDragEnter(DragEventArgs e)
        {
            if (DesignMode)
            {
                base.OnDragEnter(e);
            }
            else
            {
                // Uses the same forwarding as OnDragDrop, so the same containing form handles both
                // the enter and the drop of a drag.
                FormMdiChildBase tmpParentForm = (FormMdiChildBase)ParentForm.ParentForm;
                if (tmpParentForm != null)
                {
                    tmpParentForm.PerformDragEnter(e);
                }
                else
                {
                    base.OnDragEnter(e);
                }
            }
        }

        #endregion // オーバーライドメソッド
    }
}
