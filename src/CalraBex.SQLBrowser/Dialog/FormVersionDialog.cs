using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalraBex.SQLBrowser.Base;

namespace CalraBex.SQLBrowser.Dialog {
	/// <summary>
	/// SQL Browser のバージョン情報ダイアログクラスです。
	/// </summary>
	public class FormVersionDialog : UIControls.FormBase {
		/// <summary>
		/// デザイナーが作成したコンポーネントを格納する必要な変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// OKボタンです。
		/// </summary>
		private Button btnOK;

		/// <summary>
		/// 情報ラベルです。
		/// </summary>
		private Label lblInformation;

		/// <summary>
		/// ロゴ画像です。
		/// </summary>
		private PictureBox pctLogo;

		/// <summary>
		/// 情報テーブルです。
		/// </summary>
		private DataGridView dgvInformation;

		/// <summary>
		/// 情報データセットです。
		/// </summary>
		private DataSetInformation dataSetInformation;

		/// <summary>
		/// 情報バインディングソースです。
		/// </summary>
		private BindingSource informationBindingSource;

		/// <summary>
		/// プロバイダラベルです。
		/// </summary>
		private Label lblProvider;

		/// <summary>
		/// 定義済みインストールの格納場所テキストボックスです。
		/// </summary>
		private TextBox txtInformation;

		/// <summary>
		/// AutoGenerateColumns is false, so only these four bound columns appear, each matched to
		/// an Information column by its DataPropertyName.
		/// </summary>
		private DataGridViewTextBoxColumn namesDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn invariantsDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn descriptionsDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn typesDataGridViewTextBoxColumn;

		/// <summary>
		/// 背景画像です。
		/// </summary>
		private PictureBox pctBack;
		/// <summary>
		/// Read-only box that shows the user settings path in place of the designer's empty text.
		/// </summary>
		private TextBox txtSettings;
		private System.Windows.Forms.Label lblSettings;

		/// <summary>
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing ) {
			// components owns informationBindingSource, so this also disposes it.
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.btnOK = new System.Windows.Forms.Button();
			this.lblInformation = new System.Windows.Forms.Label();
			this.pctLogo = new System.Windows.Forms.PictureBox();
			this.dgvInformation = new System.Windows.Forms.DataGridView();
			this.namesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.invariantsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.descriptionsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.typesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.informationBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.dataSetInformation = new CalraBex.SQLBrowser.Dialog.DataSetInformation();
			this.lblProvider = new System.Windows.Forms.Label();
			this.txtInformation = new System.Windows.Forms.TextBox();
			this.pctBack = new System.Windows.Forms.PictureBox();
			this.txtSettings = new System.Windows.Forms.TextBox();
			this.lblSettings = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pctLogo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvInformation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.informationBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetInformation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctBack)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOK.Location = new System.Drawing.Point(439, 287);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(94, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// lblInformation
			// 
			this.lblInformation.AutoSize = true;
			this.lblInformation.BackColor = System.Drawing.Color.Transparent;
			this.lblInformation.Location = new System.Drawing.Point(16, 65);
			this.lblInformation.Name = "lblInformation";
			this.lblInformation.Size = new System.Drawing.Size(76, 24);
			this.lblInformation.TabIndex = 1;
			this.lblInformation.Text = "{0} Version {1}\r\n{2}";
			// 
			// pctLogo
			// 
			this.pctLogo.Image = global::CalraBex.SQLBrowser.Properties.Resources.StartPageLogo;
			this.pctLogo.Location = new System.Drawing.Point(-2, 0);
			this.pctLogo.Name = "pctLogo";
			this.pctLogo.Size = new System.Drawing.Size(413, 300);
			this.pctLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pctLogo.TabIndex = 2;
			this.pctLogo.TabStop = false;
			// 
			// dgvInformation
			// 
			this.dgvInformation.AllowUserToAddRows = false;
			this.dgvInformation.AllowUserToDeleteRows = false;
			this.dgvInformation.AllowUserToResizeRows = false;
			this.dgvInformation.AutoGenerateColumns = false;
			this.dgvInformation.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dgvInformation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dgvInformation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvInformation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.namesDataGridViewTextBoxColumn,
            this.invariantsDataGridViewTextBoxColumn,
            this.descriptionsDataGridViewTextBoxColumn,
            this.typesDataGridViewTextBoxColumn});
			this.dgvInformation.DataSource = this.informationBindingSource;
			this.dgvInformation.Location = new System.Drawing.Point(18, 188);
			this.dgvInformation.MultiSelect = false;
			this.dgvInformation.Name = "dgvInformation";
			this.dgvInformation.ReadOnly = true;
			this.dgvInformation.RowHeadersVisible = false;
			this.dgvInformation.RowTemplate.Height = 21;
			this.dgvInformation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvInformation.Size = new System.Drawing.Size(515, 88);
			this.dgvInformation.TabIndex = 3;
			// 
			// namesDataGridViewTextBoxColumn
			// 
			this.namesDataGridViewTextBoxColumn.DataPropertyName = "Names";
			this.namesDataGridViewTextBoxColumn.FillWeight = 108F;
			this.namesDataGridViewTextBoxColumn.HeaderText = "名前";
			this.namesDataGridViewTextBoxColumn.Name = "namesDataGridViewTextBoxColumn";
			this.namesDataGridViewTextBoxColumn.ReadOnly = true;
			this.namesDataGridViewTextBoxColumn.Width = 108;
			// 
			// invariantsDataGridViewTextBoxColumn
			// 
			this.invariantsDataGridViewTextBoxColumn.DataPropertyName = "Invariants";
			this.invariantsDataGridViewTextBoxColumn.FillWeight = 120F;
			this.invariantsDataGridViewTextBoxColumn.HeaderText = "インバリアント名";
			this.invariantsDataGridViewTextBoxColumn.Name = "invariantsDataGridViewTextBoxColumn";
			this.invariantsDataGridViewTextBoxColumn.ReadOnly = true;
			this.invariantsDataGridViewTextBoxColumn.Width = 120;
			// 
			// descriptionsDataGridViewTextBoxColumn
			// 
			this.descriptionsDataGridViewTextBoxColumn.DataPropertyName = "Descriptions";
			this.descriptionsDataGridViewTextBoxColumn.HeaderText = "説明";
			this.descriptionsDataGridViewTextBoxColumn.Name = "descriptionsDataGridViewTextBoxColumn";
			this.descriptionsDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// typesDataGridViewTextBoxColumn
			// 
			this.typesDataGridViewTextBoxColumn.DataPropertyName = "Types";
			this.typesDataGridViewTextBoxColumn.FillWeight = 165F;
			this.typesDataGridViewTextBoxColumn.HeaderText = "アセンブリ完全修飾名";
			this.typesDataGridViewTextBoxColumn.Name = "typesDataGridViewTextBoxColumn";
			this.typesDataGridViewTextBoxColumn.ReadOnly = true;
			this.typesDataGridViewTextBoxColumn.Width = 165;
			// 
			// informationBindingSource
			// 
			this.informationBindingSource.DataMember = "Information";
			this.informationBindingSource.DataSource = this.dataSetInformation;
			// 
			// dataSetInformation
			// 
			this.dataSetInformation.DataSetName = "DataSetInformation";
			this.dataSetInformation.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// lblProvider
			// 
			this.lblProvider.AutoSize = true;
			this.lblProvider.BackColor = System.Drawing.Color.Transparent;
			this.lblProvider.Location = new System.Drawing.Point(16, 148);
			this.lblProvider.Name = "lblProvider";
			this.lblProvider.Size = new System.Drawing.Size(152, 12);
			this.lblProvider.TabIndex = 4;
			this.lblProvider.Text = "登録されているデータプロバイダ:";
			// 
			// txtInformation
			// 
			this.txtInformation.Location = new System.Drawing.Point(18, 163);
			this.txtInformation.Name = "txtInformation";
			this.txtInformation.ReadOnly = true;
			this.txtInformation.Size = new System.Drawing.Size(515, 19);
			this.txtInformation.TabIndex = 5;
			// 
			// pctBack
			// 
			this.pctBack.BackgroundImage = global::CalraBex.SQLBrowser.Properties.Resources.StartPageBack;
			this.pctBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pctBack.Dock = System.Windows.Forms.DockStyle.Top;
			this.pctBack.Location = new System.Drawing.Point(0, 0);
			this.pctBack.Name = "pctBack";
			this.pctBack.Size = new System.Drawing.Size(545, 300);
			this.pctBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pctBack.TabIndex = 6;
			this.pctBack.TabStop = false;
			// 
			// txtSettings
			// 
			this.txtSettings.Location = new System.Drawing.Point(18, 117);
			this.txtSettings.Name = "txtSettings";
			this.txtSettings.ReadOnly = true;
			this.txtSettings.Size = new System.Drawing.Size(515, 19);
			this.txtSettings.TabIndex = 8;
			// 
			// lblSettings
			// 
			this.lblSettings.AutoSize = true;
			this.lblSettings.BackColor = System.Drawing.Color.Transparent;
			this.lblSettings.Location = new System.Drawing.Point(16, 102);
			this.lblSettings.Name = "lblSettings";
			this.lblSettings.Size = new System.Drawing.Size(111, 12);
			this.lblSettings.TabIndex = 7;
			this.lblSettings.Text = "設定ファイルの保存先:";
			// 
			// FormVersionDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(250)))));
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(545, 320);
			this.Controls.Add(this.txtSettings);
			this.Controls.Add(this.lblSettings);
			this.Controls.Add(this.txtInformation);
			this.Controls.Add(this.lblProvider);
			this.Controls.Add(this.dgvInformation);
			this.Controls.Add(this.lblInformation);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.pctLogo);
			this.Controls.Add(this.pctBack);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormVersionDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SQL Browser のバージョン情報";
			this.Load += new System.EventHandler(this.FormVersion_Load);
			((System.ComponentModel.ISupportInitialize)(this.pctLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvInformation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.informationBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetInformation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctBack)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public FormVersionDialog() {
			// InitializeComponent builds the controls and wires FormVersion_Load, so it must run
			// before the form is shown.
			InitializeComponent();
		}

		/// <summary>
		/// ウィンドウがロードされる前に発生します。
		/// </summary>
		/// <param name="sender">イベント発生オブジェクトです。</param>
		/// <param name="e">イベント引数です。</param>
		private void FormVersion_Load( object sender , EventArgs e ) {
			// ロゴ画像への情報ラベルの追加
			this.pctLogo.Controls.Add( this.lblInformation );
			// These labels have a transparent background, which only shows their parent's
			// background, so they are moved into the logo box to draw over its image. Their
			// locations then count from the logo box, which sits at (-2, 0), so each label ends up
			// 2 pixels left of its designer position, e.g. 16 becomes 14.
			this.pctLogo.Controls.Add( this.lblProvider );
			this.pctLogo.Controls.Add( this.lblSettings );

			// ユーザーの設定ファイルの格納先
			this.txtSettings.Text = AppBase.GetUserConfigPath();

			System.Reflection.Assembly assembly = System.Reflection.Assembly.GetEntryAssembly();

			// バージョン情報の取得
			string strVersion = string.Empty;
			object[] objVersion = assembly.GetCustomAttributes( typeof( System.Reflection.AssemblyFileVersionAttribute ) , false );
			if ( objVersion != null && objVersion.Length > 0 ) {
				strVersion = ( ( System.Reflection.AssemblyFileVersionAttribute )objVersion[ 0 ] ).Version;
			}

			// プロダクト名の取得
			string strProductName = Application.ProductName;

			// 著作権情報の取得
			string strCopyright = "-";
			// Without an AssemblyCopyrightAttribute the placeholder "-" fills {2}, so the label's
			// second line is never blank.
			object[] objCopyright = assembly.GetCustomAttributes( typeof( System.Reflection.AssemblyCopyrightAttribute ) , false );
			if ( objCopyright != null && objCopyright.Length > 0 ) {
				strCopyright = ( ( System.Reflection.AssemblyCopyrightAttribute )objCopyright[ 0 ] ).Copyright;
			}

			// ラベルへの情報の適用
			this.lblInformation.Text = string.Format( lblInformation.Text , strProductName , strVersion , strCopyright );

			// 定義済みインストールの格納場所の取得
			this.txtInformation.Text = System.Runtime.InteropServices.RuntimeEnvironment.SystemConfigurationFile;

			// インストールされているデータプロバイダの取得
			DataSetFactoryClass.FactoryClassDataTable table = AppBase.GetDbProviderFactoryClasses();
			// Each factory class becomes one grid row, in the order the table returns them. An
			// empty table leaves the grid with no rows.
			foreach ( DataSetFactoryClass.FactoryClassRow row in table.Rows ) {
				// The grid columns pick these values up by the names Names, Invariants,
				// Descriptions and Types.
				this.dataSetInformation.Information.AddInformationRow( row.Name , row.Invariant , row.Description , row.Type );
			}
		}
	}
}
