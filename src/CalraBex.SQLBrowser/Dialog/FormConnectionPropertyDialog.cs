/*
 * Edits one database connection entry. The DataSource row's invariant name picks a provider
 * factory, and that factory makes a DbConnectionStringBuilder, which the property grid edits
 * directly. A second builder from the same factory turns the same string into a preview with
 * password values masked. The caller sets DataSource, ConnectionString, ConnectionName and
 * ParameterMaker before showing the dialog, and Load needs DataSource. OK and the change button
 * copy the builder's string and the combo choice back into the fields; the change button also
 * returns Retry with DialogResultDetail set to ShowFormConnectionDataSource. The test button opens
 * a real connection, and the add button adds a key and value typed into a second dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using CalraBex.SQLBrowser.Base;
using CalraBex.SQLBrowser.Common;
using CalraBex.UIControls;

namespace CalraBex.SQLBrowser.Dialog
{
    /// <summary>
    /// 接続プロパティダイアログクラス。
    /// </summary>
    public class FormConnectionPropertyDialog : FormBase
	{
        #region メンバ
        /// <summary>ダイアログボックスの戻り値</summary>
        private DialogResultDetail _dialogResultDetail = DialogResultDetail.None;
        /// <summary>接続文字列</summary>
        private string _connectionString = string.Empty;
        /// <summary>ConnectionBuilder</summary>
        private DbConnectionStringBuilder _connectionBuilder;
        /// <summary>ConnectionBuilder (パスワードをマスクするためのワーク)</summary>
        private DbConnectionStringBuilder _connectionBuilderDisplay;
        /// <summary>データ ソース</summary>
        private DataSetFactoryClass.FactoryClassRow _dataSource;
        /// <summary>パラメータマーカー</summary>
        private ParameterMaker _parameterMaker = ParameterMaker.Auto;
        // パスワードの記録用
        private string _originalPassword = string.Empty;
        #endregion

        #region プロパティ
        #region DialogResultDetail
        /// <summary>
        /// ダイアログボックスの戻り値プロパティ。
        /// </summary>
        public DialogResultDetail DialogResultDetail
        {
            // The constructor sets this to None and only btnChange_Click changes it, so the caller
            // can tell a data source change apart from the other Retry-free closings by reading it
            // together with DialogResult.
            get { return this._dialogResultDetail; }
            set { this._dialogResultDetail = value; }
        }
        #endregion

        #region ConnectionName
        /// <summary>
        /// 接続名称プロパティ。
        /// </summary>
        public string ConnectionName
        {
            // Backed by the text box itself rather than a field, so the caller reads exactly what
            // was typed; btnOK_Click refuses an empty value.
            get { return this.txtConnectionName.Text; }
            set { this.txtConnectionName.Text = value; }
        }
        #endregion

        #region ConnectionString
        /// <summary>
        /// 接続文字列プロパティ。
        /// </summary>
        public string ConnectionString
        {
            // Load parses this field into both builders once, so it must be set before the form
            // loads; a later assignment is stored but never reaches the grid.
            get { return this._connectionString; }
            set { this._connectionString = value; }
        }
        #endregion

        #region ParameterMaker
        /// <summary>
        /// パラメータマーカープロパティ。
        /// </summary>
        public ParameterMaker ParameterMaker
        {
            get { return this._parameterMaker; }
            set
            {
                // Safe to call any time after construction, because InitializeComponent has
                // already created the combo; the combo index is read back into the field only by
                // OK or the change button.
                this._parameterMaker = value;
                // A value that is not one of the four cases leaves the combo selection unchanged
                // while the field keeps that value.
                switch (this._parameterMaker)
                {
                    case ParameterMaker.Auto:
                        this.cmbParameterMaker.SelectedIndex = 0;
                        break;
                    case ParameterMaker.AtMarkAndColumnName:
                        this.cmbParameterMaker.SelectedIndex = 1;
                        break;
                    case ParameterMaker.ColonAndColumnName:
                        this.cmbParameterMaker.SelectedIndex = 2;
                        break;
                    case ParameterMaker.PlaceHolder:
                        this.cmbParameterMaker.SelectedIndex = 3;
                        break;
                }
            }
        }
        #endregion

        #region DataSource
        /// <summary>
        /// データソースプロパティ。
        /// </summary>
        public DataSetFactoryClass.FactoryClassRow DataSource
        {
            get { return this._dataSource; }
            set
            {
                // A null row is stored as is, but the text box keeps its old text, and Load later
                // needs a non-null row.
                this._dataSource = value;
                if (this._dataSource != null)
                {
                    // The label shows the provider name followed by its invariant name in
                    // brackets.
                    this.txtDataSource.Text = this._dataSource.Name + " (" + this._dataSource.Invariant + " プロバイダ)";
                }
            }
        }
        #endregion
        #endregion

        #region デザイナコード
        #region CustomPropertyGrid
        /// <summary>
        /// カスタムプロパティグリッドクラス。
        /// プロパティグリッドのツールバーにセパレータを追加する目的で提供。
        /// </summary>
        private class CustomPropertyGrid : PropertyGrid
        {
            // プロパティタブ作成のオーバーライド (PropertyTab を継承した CustomPropertyTab を提供するように実装する)
            /// <summary>
            /// プロパティタブ作成のオーバーライドメソッド。
            /// </summary>
            /// <param name="tabType">作成するプロパティタブのタイプ</param>
            /// <returns>CustomPropertyTab の プロパティタブのオブジェクト</returns>
            protected override PropertyTab CreatePropertyTab(Type tabType)
            {
                // CustomPropertyTab のオブジェクトを PropertyTab の変数で受けて返す
                PropertyTab customTab = new CustomPropertyTab();
                // The requested tabType is not looked at; every tab the grid creates is a
                // CustomPropertyTab, so all property lists pass through its filtered
                // GetProperties.
                return customTab;
            }

            // プロパティグリッドのコントロールが作成された時のオーバーライドメソッド
            // プロパティグリッドのツールバーを探し、見つかったらセパレータを追加する。
            /// <summary>
            /// プロパティグリッドのコントロールが作成された時のオーバーライドメソッド。
            /// </summary>
            protected override void OnCreateControl()
            {
                // 親クラスのメソッドを実行 (本処理を記述しないと通常のプロパティグリッドの作成が行われない)
                base.OnCreateControl();

                //---------------------------------------
                // プロパティグリッドのツールバーを探し、
                // ツールバーが見つかったらセパレータを追加する。
                foreach (Control control in this.Controls)
                {
                    // ツールバーコントロールを見つけたら、セパレータを追加して break;
                    ToolStrip toolStrip = control as ToolStrip;
                    // Only the first ToolStrip among the grid's child controls gets the separator;
                    // the loop stops there.
                    if (toolStrip != null)
                    {
                        ToolStripSeparator toolStripSeparator = new ToolStripSeparator();
                        // The separator is added after the grid's own toolbar buttons, at the end
                        // of the item list.
                        toolStrip.Items.Add(toolStripSeparator);
                        break;
                    }
                }
                //---------------------------------------
            }
        }
        #endregion

        #region CustomPropertyTab
        /// <summary>
        /// カスタムプロパティタブ。
        /// 継承元の PropertyTab の任意の機能をオーバーライドする目的で提供。
        /// </summary>
        private class CustomPropertyTab : PropertyTab
        {
            /// <summary>
            /// 指定したコンポーネントのプロパティから ConnectionString を除いたものを返すメソッド。
            /// </summary>
            /// <param name="component">component:プロパティを取得するオブジェクト。 </param>
            /// <param name="attributes">attributes:フィルタリングするために使用する型属性の配列。現在の属性が属性配列と一致しなければ、プロパティは返されない。</param>
            /// <returns>指定したコンポーネントのプロパティのコレクション。</returns>
            public override PropertyDescriptorCollection GetProperties(object component, Attribute[] attributes)
            {
                PropertyDescriptorCollection pdcOriginal = null;

                // 元のプロパティ コレクションの取得
                if (attributes != null)
                {
                    // With an attribute array only properties whose attributes match come back;
                    // with null, all properties of the component are read.
                    pdcOriginal = TypeDescriptor.GetProperties(component, attributes);
                }
                else
                {
                    pdcOriginal = TypeDescriptor.GetProperties(component);
                }

                // ConnectionString プロパティを除外したプロパティ コレクション
                PropertyDescriptorCollection pdcCustom = new PropertyDescriptorCollection(null);

                foreach (PropertyDescriptor pd in pdcOriginal)
                {
                    // ConnectionString is left out of the grid, so the raw string, password
                    // included, cannot be seen or edited there; the masked preview below the grid
                    // shows it instead.
                    if (pd.Name != "ConnectionString")
                    {
                        pdcCustom.Add(pd);
                    }
                }
                // A new collection is returned, so the descriptors from TypeDescriptor are
                // filtered without changing the original collection.
                return pdcCustom;
            }

            /// <summary>
            /// プロパティタブ名を返す。
            /// </summary>
            public override string TabName
            {
                // プロパティタブ名
                get { return "CustomPropertyTab"; }
            }

            /// <summary>
            /// プロパティタブのイメージを返す。
            /// </summary>
            public override Bitmap Bitmap
            {
                // 16 × 16 のイメージを返す
                get { return new Bitmap(16, 16); }
            }
        }
        #endregion

        // Windows フォーム デザイナで必要です。
        private System.ComponentModel.IContainer components = null;

        // Windows フォーム デザイナで使用します。
        // コードに変更を加える場合は Windows フォーム デザイナで 
        // 常に Windows フォーム デザイナ コード エディタを使用してください。
        private System.Windows.Forms.Button btnTest;
        /// <summary>
        /// Declared as the nested CustomPropertyGrid, so the builder shown in it is listed without
        /// its ConnectionString property.
        /// </summary>
        private CustomPropertyGrid pgdConnection;
        /// <summary>
        /// The only control added to the form itself; the nested containers all dock Fill inside
        /// it, so resizing this one in SizeChanged lays out the whole dialog.
        /// </summary>
        private System.Windows.Forms.SplitContainer sptBase;
        private System.Windows.Forms.SplitContainer sptButtonBase;
        private System.Windows.Forms.SplitContainer sptCommonButton;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.SplitContainer sptInput;
        private System.Windows.Forms.Label lblDataSource;
        private System.Windows.Forms.Button btnChange;
        /// <summary>
        /// Read-only, and written only by the DataSource setter.
        /// </summary>
        private System.Windows.Forms.TextBox txtDataSource;
        private System.Windows.Forms.Label lblConnectionName;
        private System.Windows.Forms.TextBox txtConnectionName;
        private System.Windows.Forms.SplitContainer sptHeader;
        private System.Windows.Forms.SplitContainer sptConnectionName;
        private System.Windows.Forms.SplitContainer sptDataSource;
        private System.Windows.Forms.SplitContainer sptDataSourceChange;
        private System.Windows.Forms.Label lblParameterMaker;
        /// <summary>
        /// A drop-down list whose four items are in the order Auto, at mark, colon, placeholder;
        /// indices 0 to 3 map to ParameterMaker in both directions.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbParameterMaker;
        private System.Windows.Forms.SplitContainer sptProperty;
        /// <summary>
        /// Read-only preview of the builder's string with password values masked; it is refreshed
        /// after every change through GetMaskedConnectionString.
        /// </summary>
        private System.Windows.Forms.TextBox txtConnectionString;
        private System.Windows.Forms.Button btnAdd;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="detail">接続文字列作成ダイアログ表示を追加時に行うのか編集時に行うのか</param>
        public FormConnectionPropertyDialog(DialogResultDetail detail)
		{
            // Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();

            // 改めてダイアログの戻り値を Cancel をセット
            this.DialogResult = DialogResult.Cancel;
            // DialogResultDetail starts as Close; only the change-of-data-source button sets
            // another value, so OK and Cancel both leave it as Close.
            this.DialogResultDetail = DialogResultDetail.None;

            // ActiveControl を変更する
            this.ActiveControl = this.btnOK;

            // Any detail other than Add or Edit leaves the title from the designer.
            if (detail == DialogResultDetail.ShowFormConnectionPropertyAdd)
            {
                // The title is chosen once here, from the detail passed by the caller.
                this.Text = "接続の追加";
            }
            else
            {
                if (detail == DialogResultDetail.ShowFormConnectionPropertyEdit)
                {
                    this.Text = "接続の編集";
                }
            }

        }
        #endregion

        #region Control Events
        #region FormConnectionProperty_Load
        /// <summary>
        /// フォームのロードイベント。
        /// </summary>
        /// <param name="sender">画面処理イベントの呼び出し元</param>
        /// <param name="e">画面処理イベント</param>
        private void FormConnectionProperty_Load(object sender, EventArgs e)
        {
            // フォーム サイズに合わせてコントロールのサイジング処理を実行
            this.FormConnectionProperty_SizeChanged(this, EventArgs.Empty);

            // Load reads _dataSource.Invariant with no null check, so DataSource must be set
            // before the form is shown; the DataSource setter itself accepts null and then leaves
            // txtDataSource unchanged.
            DbProviderFactory factory = DbProviderFactories.GetFactory(this._dataSource.Invariant);
            // DbProviderFactories looks the provider up by invariant name and throws if none is
            // registered, so an unknown provider fails during Load.
            this._connectionBuilder = factory.CreateConnectionStringBuilder();
            // Setting ConnectionString parses the string into key and value pairs, and the grid
            // shows those pairs as properties; a string with a malformed format throws here.
            this._connectionBuilder.ConnectionString = this._connectionString;

            // A second builder from the same factory holds only the display copy, so masking the
            // password for the preview never touches the values in the property grid or the string
            // returned to the caller.
            this._connectionBuilderDisplay = factory.CreateConnectionStringBuilder();
            this._connectionBuilderDisplay.ConnectionString = this._connectionString;

            // 渡された ConnectionString で PropertyGrid の SelectedObject にセットする
            this.pgdConnection.SelectedObject = this._connectionBuilder;

            //ConnectionString
            this.txtConnectionString.Text = GetMaskedConnectionString();
        }
        #endregion

        #region FormConnectionProperty_SizeChanged
        /// <summary>
        /// フォームのサイズ変更イベント。
        /// フォーム サイズに合わせ、コントロールのレイアウト処理を行う。
        /// </summary>
        /// <param name="sender">画面処理イベントの呼び出し元</param>
        /// <param name="e">画面処理イベント</param>
        private void FormConnectionProperty_SizeChanged(object sender, EventArgs e)
        {
            /* 
             * [this]
             *   [sptBase]:
             *     [sptProperty]:
             *       [sptInput]:
             *         [sptHeader]:
             *           [sptConnectionName]:
             *             [lblParameterMaker], [lblConnectionName]
             *             [cmbParameterMaker], [txtConnectionName]
             *           [sptDataSource]:
             *             [lblDataSource], [sptDataSourceChange]:
             *                              [txtDataSource], [btnChange]
             *         [btnAdd]
             *         [pgdConnection]
             *       [txtConnectionString]
             *     [sptButtonBase]:
             *       [btnTest]
             *       [sptCommonButton]:
             *         [btnOK], [btnCancel]
            */

            // メイン SplitContainer コントロールの Location / Size を設定
            this.sptBase.Location = new Point(10, 10);
            // The base container is kept 10 pixels inside each edge of the client area; Load calls
            // this once so the layout is right before the first resize.
            this.sptBase.Size = new Size(this.ClientRectangle.Width - 20, this.ClientRectangle.Height - 20);
        }
        #endregion

        #region btnTest_Click
        /// <summary>
        /// 接続テストボタンのクリックイベント。
        /// </summary>
        /// <param name="sender">画面処理イベントの呼び出し元</param>
        /// <param name="e">画面処理イベント</param>
        private void btnTest_Click(object sender, EventArgs e)
        {
            // The test works on the builder's current string, so it checks what is in the grid
            // now, not the string the dialog was opened with.
            string connectionString = this._connectionBuilder.ConnectionString;

            // Any failure in the factory lookup, the ODBC step or Open is caught below and shown
            // as the exception text, and the dialog stays open.
            try
            {
                // The factory is looked up again on each click rather than kept from Load.
                DbProviderFactory factory = DbProviderFactories.GetFactory(this._dataSource.Invariant);

                // The provider is recognised by the namespace of the factory type. Only the ODBC
                // path checks the user name and password and asks for them when missing; every
                // other provider goes straight to the open test.
                if (factory.GetType().Namespace == "System.Data.Odbc")
                {
                    string userName = string.Empty;
                    string password = string.Empty;
                    // The user name and password are read from the current string through AppBase;
                    // the check just below decides whether to ask for them.
                    AppBase.GetOdbcConnectionInformation(factory, connectionString, out userName, out password);

                    // The login dialog opens when either the user name or the password is empty,
                    // and the dialog is seeded with whichever value was found.
                    if (userName == string.Empty || password == string.Empty)
                    {
                        // ログインダイアログ
                        LoginDialog loginDialog = new LoginDialog(userName, password);
                        DialogResult result = loginDialog.ShowDialog();

                        // Cancelling the login ends the test silently, with no message and with
                        // the builder left as it was.
                        if (result != DialogResult.OK)
                        {
                            // The login dialog is disposed on both paths, here before returning
                            // and below after its values are read.
                            loginDialog.Dispose();
                            return;
                        }

                        // The typed values are merged into the local string through ref; the
                        // builder takes that string on the next lines.
                        AppBase.SetOdbcConnectionInformation(
                            factory,
                            loginDialog.UserName,
                            loginDialog.Password,
                            ref connectionString);
                        // UserName and Password were read in the call above, before the dialog is
                        // disposed.
                        loginDialog.Dispose();

                        // The credentials typed into the login dialog are written back into the
                        // builder, so they stay in the grid and are also kept by a later OK or
                        // change of data source.
                        this._connectionBuilder.ConnectionString = connectionString;
                        // The builder is assigned to SelectedObject again so the grid reloads the
                        // changed values.
                        this.pgdConnection.SelectedObject = this._connectionBuilder;
                        this.txtConnectionString.Text = GetMaskedConnectionString();
                    }
                }

                // The using block disposes the connection even when Open throws; the exception
                // then reaches the catch below.
                using (DbConnection connection = factory.CreateConnection())
                {
                    // The test reads the builder again rather than the local string; after the
                    // ODBC step both hold the same value.
                    connection.ConnectionString = this._connectionBuilder.ConnectionString;
                    // Open is the actual test; Close follows at once, so no connection is held
                    // while the message box is shown.
                    connection.Open();
                    connection.Close();

                    // Success is reported only after Open and Close both return.
                    MessageBox.Show(Messages.I000010, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception exp)
            {
                // Only the exception message is shown, with the error icon; no detail beyond
                // exp.Message reaches the user.
                MessageBox.Show(exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region btnOK_Click
        /// <summary>
        /// OK ボタンのクリックイベント。
        /// </summary>
        /// <param name="sender">画面処理イベントの呼び出し元</param>
        /// <param name="e">画面処理イベント</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 接続名称は必須
            if (this.txtConnectionName.Text == string.Empty)
            {
                // An empty connection name stops OK before DialogResult is set, so the dialog
                // stays open with focus on the name box.
                MessageBox.Show(Messages.I000020, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Moving focus to the empty name box shows the user which field OK is waiting for.
                this.ActiveControl = this.txtConnectionName;
                return;
            }

            // ダイアログボックスの結果を OK にして返す
            this.DialogResult = DialogResult.OK;
            // The built string is copied back only on OK or change of data source; closing any
            // other way keeps the string the caller passed in.
            this._connectionString = this._connectionBuilder.ConnectionString;
            // The combo indices 0 to 3 must match the order of its items and the setter of
            // ParameterMaker, which maps the same four values the other way.
            if (this.cmbParameterMaker.SelectedIndex == 0)
            {
                this._parameterMaker = ParameterMaker.Auto;
            }
            else if (this.cmbParameterMaker.SelectedIndex == 1)
            {
                this._parameterMaker = ParameterMaker.AtMarkAndColumnName;
            }
            else if (this.cmbParameterMaker.SelectedIndex == 2)
            {
                this._parameterMaker = ParameterMaker.ColonAndColumnName;
            }
            else if (this.cmbParameterMaker.SelectedIndex == 3)
            {
                this._parameterMaker = ParameterMaker.PlaceHolder;
            }

            // Close ends the modal loop with the OK result set above; the caller then reads
            // ConnectionString and ParameterMaker.
            this.Close();
        }
        #endregion

        #region btnChange_Click
        /// <summary>
        /// データソース変更ボタンのクリックイベント。
        /// </summary>
        /// <param name="sender">画面処理イベントの呼び出し元</param>
        /// <param name="e">画面処理イベント</param>
        private void btnChange_Click(object sender, EventArgs e)
        {
            // Retry で返す
            this.DialogResult = DialogResult.Retry;
            // This is the same copy-back as OK, so the caller can open the dialog again with the
            // edited string after another data source is picked; unlike OK, no connection name is
            // needed here.
            this._connectionString = this._connectionBuilder.ConnectionString;
            // With no item selected the index is -1, none of these branches runs, and the field
            // keeps the value last set through the property.
            if (this.cmbParameterMaker.SelectedIndex == 0)
            {
                this._parameterMaker = ParameterMaker.Auto;
            }
            else if (this.cmbParameterMaker.SelectedIndex == 1)
            {
                this._parameterMaker = ParameterMaker.AtMarkAndColumnName;
            }
            else if (this.cmbParameterMaker.SelectedIndex == 2)
            {
                this._parameterMaker = ParameterMaker.ColonAndColumnName;
            }
            else if (this.cmbParameterMaker.SelectedIndex == 3)
            {
                this._parameterMaker = ParameterMaker.PlaceHolder;
            }
            // Setting this detail is what separates this Retry from every other closing, all of
            // which leave it as None.
            this.DialogResultDetail = DialogResultDetail.ShowFormConnectionDataSource;

            // Close returns Retry to the caller because DialogResult was set at the top of this
            // handler.
            this.Close();
        }
        #endregion

        #region btnAdd_Click
        /// <summary>
        /// 追加ボタンのクリックイベント。
        /// </summary>
        /// <param name="sender">画面処理イベントの呼び出し元</param>
        /// <param name="e">画面処理イベント</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The item dialog supplies the key name and value through ItemNameText and
            // ItemValueText.
            FormItemAddDialog dlg = new FormItemAddDialog();
            DialogResult result = dlg.ShowDialog();

            // Any result other than OK changes nothing; the item dialog is disposed either way at
            // the end.
            if (result == DialogResult.OK)
            {
                // The new pair is added to the builder's current string, so edits already made in
                // the grid are kept.
                string connectionString = this._connectionBuilder.ConnectionString;

                // Errors from appending or parsing are caught below and shown, and the grid and
                // preview are then not refreshed.
                try
                {
                    // 接続文字列が空以外の場合はセパレータ「;」を追加する
                    if (connectionString != string.Empty)
                    {
                        // A ";" is put in only when the string already has content, so an empty
                        // string does not begin with a separator. For example "Server=a" plus name
                        // "Port" and value "1" gives "Server=a;Port=1".
                        connectionString += ";";
                    }
                    // 指定された項目名と項目値を接続文字列に追加（値の ; = " などは接続文字列の書式で囲む）
                    System.Text.StringBuilder builder = new System.Text.StringBuilder(connectionString);
                    // AppendKeyValuePair writes the pair in connection string format, quoting the
                    // value when needed, so a value that contains ";" or "=" does not split into
                    // extra pairs.
                    DbConnectionStringBuilder.AppendKeyValuePair(builder, dlg.ItemNameText, dlg.ItemValueText);
                    connectionString = builder.ToString();
                    // プロパティ表へ反映
                    this._connectionBuilder.ConnectionString = connectionString;
                    this._connectionBuilderDisplay.ConnectionString = connectionString;
                    // The builder changed outside the grid, so assigning it again as
                    // SelectedObject makes the grid reload and list the new key.
                    this.pgdConnection.SelectedObject = this._connectionBuilder;
                    this.txtConnectionString.Text = GetMaskedConnectionString();
                }
                catch (Exception exp)
                {
                    // The error message is owned by the main form, not by this dialog.
                    MessageBox.Show((IWin32Window)AppBase.FormMain, exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // The item dialog is disposed here on both paths, whether or not the pair was added.
            dlg.Dispose();
        }
        #endregion

        /// <summary>
        /// The grid edits _connectionBuilder directly, since it is the SelectedObject, so only the
        /// masked preview needs refreshing here.
        /// </summary>
        private void pgdConnection_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            //プロパティグリッドで値が変わったら接続文字列を更新する
            this.txtConnectionString.Text = GetMaskedConnectionString();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// Builds the preview text by copying the main builder's string into the display builder
        /// and masking password values there; it returns the display builder's string and leaves
        /// the main builder unchanged.
        /// </summary>
        private string GetMaskedConnectionString()
        {
            //表示用の接続文字列を設定し、パスワード部分をマスクする
            this._connectionBuilderDisplay.ConnectionString = this._connectionBuilder.ConnectionString;
            // Only the keys "PWD" and "PASSWORD" are masked. Each value is replaced by the same
            // number of asterisks, so a password of 8 characters is shown as "********" and its
            // length stays visible.
            if (this._connectionBuilderDisplay.ContainsKey("PWD"))
            {
                //"***"で文字列のマスクを行う
                this._connectionBuilderDisplay["PWD"] = new string('*', this._connectionBuilderDisplay["PWD"].ToString().Length);
            }
            // The two keys are checked separately, so when both are present each value is masked.
            if (this._connectionBuilderDisplay.ContainsKey("PASSWORD"))
            {
                this._connectionBuilderDisplay["PASSWORD"] = new string('*', this._connectionBuilderDisplay["PASSWORD"].ToString().Length);
            }
            // The display builder writes its pairs back out in its own format, so the preview may
            // differ in spacing or order from the string that was typed.
            return this._connectionBuilderDisplay.ConnectionString;
        }
        #endregion

        #region Windows デザイナ
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when there is one, then lets the base form release
            // its controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pgdConnection = new CustomPropertyGrid();
            this.btnTest = new System.Windows.Forms.Button();
            this.sptBase = new System.Windows.Forms.SplitContainer();
            this.sptProperty = new System.Windows.Forms.SplitContainer();
            this.sptInput = new System.Windows.Forms.SplitContainer();
            this.sptHeader = new System.Windows.Forms.SplitContainer();
            this.sptConnectionName = new System.Windows.Forms.SplitContainer();
            this.lblParameterMaker = new System.Windows.Forms.Label();
            this.lblConnectionName = new System.Windows.Forms.Label();
            this.cmbParameterMaker = new System.Windows.Forms.ComboBox();
            this.txtConnectionName = new System.Windows.Forms.TextBox();
            this.sptDataSource = new System.Windows.Forms.SplitContainer();
            this.lblDataSource = new System.Windows.Forms.Label();
            this.sptDataSourceChange = new System.Windows.Forms.SplitContainer();
            this.txtDataSource = new System.Windows.Forms.TextBox();
            this.btnChange = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.txtConnectionString = new System.Windows.Forms.TextBox();
            this.sptButtonBase = new System.Windows.Forms.SplitContainer();
            this.sptCommonButton = new System.Windows.Forms.SplitContainer();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.sptBase.Panel1.SuspendLayout();
            this.sptBase.Panel2.SuspendLayout();
            this.sptBase.SuspendLayout();
            this.sptProperty.Panel1.SuspendLayout();
            this.sptProperty.Panel2.SuspendLayout();
            this.sptProperty.SuspendLayout();
            this.sptInput.Panel1.SuspendLayout();
            this.sptInput.Panel2.SuspendLayout();
            this.sptInput.SuspendLayout();
            this.sptHeader.Panel1.SuspendLayout();
            this.sptHeader.Panel2.SuspendLayout();
            this.sptHeader.SuspendLayout();
            this.sptConnectionName.Panel1.SuspendLayout();
            this.sptConnectionName.Panel2.SuspendLayout();
            this.sptConnectionName.SuspendLayout();
            this.sptDataSource.Panel1.SuspendLayout();
            this.sptDataSource.Panel2.SuspendLayout();
            this.sptDataSource.SuspendLayout();
            this.sptDataSourceChange.Panel1.SuspendLayout();
            this.sptDataSourceChange.Panel2.SuspendLayout();
            this.sptDataSourceChange.SuspendLayout();
            this.sptButtonBase.Panel1.SuspendLayout();
            this.sptButtonBase.Panel2.SuspendLayout();
            this.sptButtonBase.SuspendLayout();
            this.sptCommonButton.Panel1.SuspendLayout();
            this.sptCommonButton.Panel2.SuspendLayout();
            this.sptCommonButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pgdConnection
            // 
            this.pgdConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgdConnection.Location = new System.Drawing.Point(0, 0);
            this.pgdConnection.Name = "pgdConnection";
            this.pgdConnection.Size = new System.Drawing.Size(358, 282);
            this.pgdConnection.TabIndex = 1;
            this.pgdConnection.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pgdConnection_PropertyValueChanged);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(0, 0);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(80, 23);
            this.btnTest.TabIndex = 0;
            this.btnTest.Text = "接続の確認";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // sptBase
            // 
            this.sptBase.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sptBase.IsSplitterFixed = true;
            this.sptBase.Location = new System.Drawing.Point(12, 12);
            this.sptBase.Name = "sptBase";
            this.sptBase.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sptBase.Panel1
            // 
            this.sptBase.Panel1.Controls.Add(this.sptProperty);
            this.sptBase.Panel1MinSize = 100;
            // 
            // sptBase.Panel2
            // 
            this.sptBase.Panel2.Controls.Add(this.sptButtonBase);
            this.sptBase.Panel2MinSize = 23;
            this.sptBase.Size = new System.Drawing.Size(358, 414);
            this.sptBase.SplitterDistance = 387;
            this.sptBase.TabIndex = 4;
            this.sptBase.TabStop = false;
            // 
            // sptProperty
            // 
            this.sptProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptProperty.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sptProperty.IsSplitterFixed = true;
            this.sptProperty.Location = new System.Drawing.Point(0, 0);
            this.sptProperty.Name = "sptProperty";
            this.sptProperty.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sptProperty.Panel1
            // 
            this.sptProperty.Panel1.Controls.Add(this.sptInput);
            // 
            // sptProperty.Panel2
            // 
            this.sptProperty.Panel2.Controls.Add(this.txtConnectionString);
            this.sptProperty.Size = new System.Drawing.Size(358, 387);
            this.sptProperty.SplitterDistance = 358;
            this.sptProperty.TabIndex = 1;
            this.sptProperty.TabStop = false;
            // 
            // sptInput
            // 
            this.sptInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptInput.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.sptInput.IsSplitterFixed = true;
            this.sptInput.Location = new System.Drawing.Point(0, 0);
            this.sptInput.Name = "sptInput";
            this.sptInput.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sptInput.Panel1
            // 
            this.sptInput.Panel1.Controls.Add(this.sptHeader);
            // 
            // sptInput.Panel2
            // 
            this.sptInput.Panel2.Controls.Add(this.btnAdd);
            this.sptInput.Panel2.Controls.Add(this.pgdConnection);
            this.sptInput.Size = new System.Drawing.Size(358, 358);
            this.sptInput.SplitterDistance = 72;
            this.sptInput.TabIndex = 0;
            this.sptInput.TabStop = false;
            // 
            // sptHeader
            // 
            this.sptHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptHeader.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.sptHeader.IsSplitterFixed = true;
            this.sptHeader.Location = new System.Drawing.Point(0, 0);
            this.sptHeader.Name = "sptHeader";
            this.sptHeader.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sptHeader.Panel1
            // 
            this.sptHeader.Panel1.Controls.Add(this.sptConnectionName);
            this.sptHeader.Panel1MinSize = 1;
            // 
            // sptHeader.Panel2
            // 
            this.sptHeader.Panel2.Controls.Add(this.sptDataSource);
            this.sptHeader.Size = new System.Drawing.Size(358, 72);
            this.sptHeader.SplitterDistance = 43;
            this.sptHeader.TabIndex = 0;
            this.sptHeader.TabStop = false;
            // 
            // sptConnectionName
            // 
            this.sptConnectionName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptConnectionName.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.sptConnectionName.IsSplitterFixed = true;
            this.sptConnectionName.Location = new System.Drawing.Point(0, 0);
            this.sptConnectionName.Name = "sptConnectionName";
            // 
            // sptConnectionName.Panel1
            // 
            this.sptConnectionName.Panel1.Controls.Add(this.lblParameterMaker);
            this.sptConnectionName.Panel1.Controls.Add(this.lblConnectionName);
            // 
            // sptConnectionName.Panel2
            // 
            this.sptConnectionName.Panel2.Controls.Add(this.cmbParameterMaker);
            this.sptConnectionName.Panel2.Controls.Add(this.txtConnectionName);
            this.sptConnectionName.Size = new System.Drawing.Size(358, 43);
            this.sptConnectionName.SplitterDistance = 82;
            this.sptConnectionName.TabIndex = 0;
            this.sptConnectionName.TabStop = false;
            // 
            // lblParameterMaker
            // 
            this.lblParameterMaker.AutoSize = true;
            this.lblParameterMaker.Location = new System.Drawing.Point(-2, 26);
            this.lblParameterMaker.Name = "lblParameterMaker";
            this.lblParameterMaker.Size = new System.Drawing.Size(79, 12);
            this.lblParameterMaker.TabIndex = 3;
            this.lblParameterMaker.Text = "パラメータマーカ:";
            // 
            // lblConnectionName
            // 
            this.lblConnectionName.AutoSize = true;
            this.lblConnectionName.Location = new System.Drawing.Point(0, 3);
            this.lblConnectionName.Name = "lblConnectionName";
            this.lblConnectionName.Size = new System.Drawing.Size(43, 12);
            this.lblConnectionName.TabIndex = 2;
            this.lblConnectionName.Text = "接続名:";
            // 
            // cmbParameterMaker
            // 
            this.cmbParameterMaker.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cmbParameterMaker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParameterMaker.FormattingEnabled = true;
            this.cmbParameterMaker.Items.AddRange(new object[] {
            "自動で判別する",
            "@（アットマーク記号）の後に列名を付ける",
            ":（コロン記号）の後に列名を付ける",
            "?（プレースホルダ）"});
            this.cmbParameterMaker.Location = new System.Drawing.Point(0, 23);
            this.cmbParameterMaker.Name = "cmbParameterMaker";
            this.cmbParameterMaker.Size = new System.Drawing.Size(272, 20);
            this.cmbParameterMaker.TabIndex = 1;
            // 
            // txtConnectionName
            // 
            this.txtConnectionName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtConnectionName.Location = new System.Drawing.Point(0, 0);
            this.txtConnectionName.Margin = new System.Windows.Forms.Padding(0);
            this.txtConnectionName.Name = "txtConnectionName";
            this.txtConnectionName.Size = new System.Drawing.Size(272, 19);
            this.txtConnectionName.TabIndex = 0;
            // 
            // sptDataSource
            // 
            this.sptDataSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptDataSource.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.sptDataSource.IsSplitterFixed = true;
            this.sptDataSource.Location = new System.Drawing.Point(0, 0);
            this.sptDataSource.Name = "sptDataSource";
            // 
            // sptDataSource.Panel1
            // 
            this.sptDataSource.Panel1.Controls.Add(this.lblDataSource);
            // 
            // sptDataSource.Panel2
            // 
            this.sptDataSource.Panel2.Controls.Add(this.sptDataSourceChange);
            this.sptDataSource.Size = new System.Drawing.Size(358, 25);
            this.sptDataSource.SplitterDistance = 82;
            this.sptDataSource.TabIndex = 0;
            this.sptDataSource.TabStop = false;
            // 
            // lblDataSource
            // 
            this.lblDataSource.AutoSize = true;
            this.lblDataSource.Location = new System.Drawing.Point(0, 3);
            this.lblDataSource.Name = "lblDataSource";
            this.lblDataSource.Size = new System.Drawing.Size(63, 12);
            this.lblDataSource.TabIndex = 0;
            this.lblDataSource.Text = "データソース:";
            // 
            // sptDataSourceChange
            // 
            this.sptDataSourceChange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptDataSourceChange.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sptDataSourceChange.IsSplitterFixed = true;
            this.sptDataSourceChange.Location = new System.Drawing.Point(0, 0);
            this.sptDataSourceChange.Name = "sptDataSourceChange";
            // 
            // sptDataSourceChange.Panel1
            // 
            this.sptDataSourceChange.Panel1.Controls.Add(this.txtDataSource);
            // 
            // sptDataSourceChange.Panel2
            // 
            this.sptDataSourceChange.Panel2.Controls.Add(this.btnChange);
            this.sptDataSourceChange.Size = new System.Drawing.Size(272, 25);
            this.sptDataSourceChange.SplitterDistance = 223;
            this.sptDataSourceChange.TabIndex = 0;
            this.sptDataSourceChange.TabStop = false;
            // 
            // txtDataSource
            // 
            this.txtDataSource.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDataSource.Location = new System.Drawing.Point(0, 0);
            this.txtDataSource.Margin = new System.Windows.Forms.Padding(0);
            this.txtDataSource.Name = "txtDataSource";
            this.txtDataSource.ReadOnly = true;
            this.txtDataSource.Size = new System.Drawing.Size(223, 19);
            this.txtDataSource.TabIndex = 1;
            this.txtDataSource.TabStop = false;
            // 
            // btnChange
            // 
            this.btnChange.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnChange.Location = new System.Drawing.Point(0, 0);
            this.btnChange.Margin = new System.Windows.Forms.Padding(0);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(45, 20);
            this.btnChange.TabIndex = 0;
            this.btnChange.Text = "変更";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(86, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(45, 20);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "追加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtConnectionString
            // 
            this.txtConnectionString.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtConnectionString.Location = new System.Drawing.Point(0, 0);
            this.txtConnectionString.Name = "txtConnectionString";
            this.txtConnectionString.ReadOnly = true;
            this.txtConnectionString.Size = new System.Drawing.Size(358, 19);
            this.txtConnectionString.TabIndex = 0;
            this.txtConnectionString.TabStop = false;
            // 
            // sptButtonBase
            // 
            this.sptButtonBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptButtonBase.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sptButtonBase.IsSplitterFixed = true;
            this.sptButtonBase.Location = new System.Drawing.Point(0, 0);
            this.sptButtonBase.Name = "sptButtonBase";
            // 
            // sptButtonBase.Panel1
            // 
            this.sptButtonBase.Panel1.Controls.Add(this.btnTest);
            this.sptButtonBase.Panel1MinSize = 23;
            // 
            // sptButtonBase.Panel2
            // 
            this.sptButtonBase.Panel2.Controls.Add(this.sptCommonButton);
            this.sptButtonBase.Panel2MinSize = 23;
            this.sptButtonBase.Size = new System.Drawing.Size(358, 23);
            this.sptButtonBase.SplitterDistance = 190;
            this.sptButtonBase.TabIndex = 0;
            this.sptButtonBase.TabStop = false;
            // 
            // sptCommonButton
            // 
            this.sptCommonButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptCommonButton.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sptCommonButton.IsSplitterFixed = true;
            this.sptCommonButton.Location = new System.Drawing.Point(0, 0);
            this.sptCommonButton.Name = "sptCommonButton";
            // 
            // sptCommonButton.Panel1
            // 
            this.sptCommonButton.Panel1.Controls.Add(this.btnOK);
            this.sptCommonButton.Panel1MinSize = 23;
            // 
            // sptCommonButton.Panel2
            // 
            this.sptCommonButton.Panel2.Controls.Add(this.btnCancel);
            this.sptCommonButton.Panel2MinSize = 23;
            this.sptCommonButton.Size = new System.Drawing.Size(164, 23);
            this.sptCommonButton.SplitterDistance = 80;
            this.sptCommonButton.TabIndex = 0;
            this.sptCommonButton.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.Location = new System.Drawing.Point(0, 0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormConnectionPropertyDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 436);
            this.Controls.Add(this.sptBase);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConnectionPropertyDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "接続の設定";
            this.Load += new System.EventHandler(this.FormConnectionProperty_Load);
            this.SizeChanged += new System.EventHandler(this.FormConnectionProperty_SizeChanged);
            this.sptBase.Panel1.ResumeLayout(false);
            this.sptBase.Panel2.ResumeLayout(false);
            this.sptBase.ResumeLayout(false);
            this.sptProperty.Panel1.ResumeLayout(false);
            this.sptProperty.Panel2.ResumeLayout(false);
            this.sptProperty.Panel2.PerformLayout();
            this.sptProperty.ResumeLayout(false);
            this.sptInput.Panel1.ResumeLayout(false);
            this.sptInput.Panel2.ResumeLayout(false);
            this.sptInput.ResumeLayout(false);
            this.sptHeader.Panel1.ResumeLayout(false);
            this.sptHeader.Panel2.ResumeLayout(false);
            this.sptHeader.ResumeLayout(false);
            this.sptConnectionName.Panel1.ResumeLayout(false);
            this.sptConnectionName.Panel1.PerformLayout();
            this.sptConnectionName.Panel2.ResumeLayout(false);
            this.sptConnectionName.Panel2.PerformLayout();
            this.sptConnectionName.ResumeLayout(false);
            this.sptDataSource.Panel1.ResumeLayout(false);
            this.sptDataSource.Panel1.PerformLayout();
            this.sptDataSource.Panel2.ResumeLayout(false);
            this.sptDataSource.ResumeLayout(false);
            this.sptDataSourceChange.Panel1.ResumeLayout(false);
            this.sptDataSourceChange.Panel1.PerformLayout();
            this.sptDataSourceChange.Panel2.ResumeLayout(false);
            this.sptDataSourceChange.ResumeLayout(false);
            this.sptButtonBase.Panel1.ResumeLayout(false);
            this.sptButtonBase.Panel2.ResumeLayout(false);
            this.sptButtonBase.ResumeLayout(false);
            this.sptCommonButton.Panel1.ResumeLayout(false);
            this.sptCommonButton.Panel2.ResumeLayout(false);
            this.sptCommonButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
