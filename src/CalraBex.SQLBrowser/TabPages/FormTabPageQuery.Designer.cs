namespace CalraBex.SQLBrowser.TabPages
{
    partial class FormTabPageQuery
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTabPageQuery));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.sptBase = new System.Windows.Forms.SplitContainer();
            this.sptQuery = new System.Windows.Forms.SplitContainer();
            this.tscQuery = new System.Windows.Forms.ToolStripContainer();
            this.sptParameters = new System.Windows.Forms.SplitContainer();
            this.edtQuery = new CalraBex.UIControls.TextEditor();
            this.tscParameters = new System.Windows.Forms.ToolStripContainer();
            this.dgvParameters = new System.Windows.Forms.DataGridView();
            this.enabledDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.valueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parametersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataSetParameters = new CalraBex.SQLBrowser.TabPages.DataSetParameters();
            this.tspParameters = new System.Windows.Forms.ToolStrip();
            this.tsbToolBarParameterRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsbSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbToolBarParameterAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbToolBarParameterRemove = new System.Windows.Forms.ToolStripButton();
            this.tspToolBarQuery = new System.Windows.Forms.ToolStrip();
            this.tsbToolBarExecute = new System.Windows.Forms.ToolStripButton();
            this.tsbToolBarExecuteCancel = new System.Windows.Forms.ToolStripButton();
            this.tsbSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbToolBarExecutePreview = new System.Windows.Forms.ToolStripButton();
            this.tsbSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbToolBarOutputExcel = new System.Windows.Forms.ToolStripButton();
            this.tsbSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbToolBarParameter = new System.Windows.Forms.ToolStripButton();
            this.mspMenuQuery = new System.Windows.Forms.MenuStrip();
            this.tsmiMenuQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMenuQueryExecute = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMenuQueryExecuteCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMenuQuerySeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiMenuQueryExecutePreview = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMenuQuerySeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiMenuQueryOutputExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMenuQueryFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.sptCondition = new System.Windows.Forms.SplitContainer();
            this.sptConditionFree = new System.Windows.Forms.SplitContainer();
            this.lblCondition = new System.Windows.Forms.Label();
            this.txtCondition = new System.Windows.Forms.TextBox();
            this.dgvAutoQuery = new System.Windows.Forms.DataGridView();
            this.columnNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Output = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.conditionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sortNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sortOrderDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.queryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataSetAutoQuery = new CalraBex.SQLBrowser.TabPages.DataSetAutoQuery();
            this.tabQuery = new CalraBex.UIControls.DraggableTabControl();
            this.tpgResult = new System.Windows.Forms.TabPage();
            this.tscList = new System.Windows.Forms.ToolStripContainer();
            this.dgvList = new CalraBex.UIControls.QueryDataGridView();
            this.tspToolBarList = new System.Windows.Forms.ToolStrip();
            this.tsbToolBarRecordAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbToolBarRecordRemove = new System.Windows.Forms.ToolStripButton();
            this.tsbSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbToolBarRecordEditBegin = new System.Windows.Forms.ToolStripButton();
            this.tsbToolBarRecordEditCancel = new System.Windows.Forms.ToolStripButton();
            this.tsbToolBarRecordEditNull = new System.Windows.Forms.ToolStripButton();
            this.tsbSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbToolBarRecordMoveFirst = new System.Windows.Forms.ToolStripButton();
            this.tsbToolBarRecordMovePrevious = new System.Windows.Forms.ToolStripButton();
            this.tsbToolBarRecordMoveNext = new System.Windows.Forms.ToolStripButton();
            this.tsbToolBarRecordMoveLast = new System.Windows.Forms.ToolStripButton();
            this.tsbSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tslListCountHeader = new System.Windows.Forms.ToolStripLabel();
            this.tslListCount = new System.Windows.Forms.ToolStripLabel();
            this.tspRecord = new System.Windows.Forms.ToolStripPanel();
            this.tpgOutput = new System.Windows.Forms.TabPage();
            this.edtOutput = new CalraBex.UIControls.TextEditor();
            this.bgwQuery = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialogQuery = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialogExcel = new System.Windows.Forms.SaveFileDialog();
            this.printDialogQuery = new System.Windows.Forms.PrintDialog();
            this.printDocumentQuery = new System.Drawing.Printing.PrintDocument();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.sptBase.Panel1.SuspendLayout();
            this.sptBase.Panel2.SuspendLayout();
            this.sptBase.SuspendLayout();
            this.sptQuery.Panel1.SuspendLayout();
            this.sptQuery.Panel2.SuspendLayout();
            this.sptQuery.SuspendLayout();
            this.tscQuery.ContentPanel.SuspendLayout();
            this.tscQuery.TopToolStripPanel.SuspendLayout();
            this.tscQuery.SuspendLayout();
            this.sptParameters.Panel1.SuspendLayout();
            this.sptParameters.Panel2.SuspendLayout();
            this.sptParameters.SuspendLayout();
            this.tscParameters.ContentPanel.SuspendLayout();
            this.tscParameters.TopToolStripPanel.SuspendLayout();
            this.tscParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetParameters)).BeginInit();
            this.tspParameters.SuspendLayout();
            this.tspToolBarQuery.SuspendLayout();
            this.mspMenuQuery.SuspendLayout();
            this.sptCondition.Panel1.SuspendLayout();
            this.sptCondition.Panel2.SuspendLayout();
            this.sptCondition.SuspendLayout();
            this.sptConditionFree.Panel1.SuspendLayout();
            this.sptConditionFree.Panel2.SuspendLayout();
            this.sptConditionFree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAutoQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.queryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetAutoQuery)).BeginInit();
            this.tabQuery.SuspendLayout();
            this.tpgResult.SuspendLayout();
            this.tscList.ContentPanel.SuspendLayout();
            this.tscList.TopToolStripPanel.SuspendLayout();
            this.tscList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.tspToolBarList.SuspendLayout();
            this.tpgOutput.SuspendLayout();
            this.SuspendLayout();
            //
            // sptBase
            //
            this.sptBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptBase.Location = new System.Drawing.Point(0, 0);
            this.sptBase.Name = "sptBase";
            this.sptBase.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            // sptBase.Panel1
            //
            this.sptBase.Panel1.Controls.Add(this.sptQuery);
            this.sptBase.Panel1MinSize = 0;
            //
            // sptBase.Panel2
            //
            this.sptBase.Panel2.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.sptBase.Panel2.Controls.Add(this.tabQuery);
            this.sptBase.Panel2MinSize = 0;
            this.sptBase.Size = new System.Drawing.Size(832, 465);
            this.sptBase.SplitterDistance = 300;
            this.sptBase.SplitterWidth = 3;
            this.sptBase.TabIndex = 0;
            this.sptBase.TabStop = false;
            //
            // sptQuery
            //
            this.sptQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptQuery.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sptQuery.IsSplitterFixed = true;
            this.sptQuery.Location = new System.Drawing.Point(0, 0);
            this.sptQuery.Name = "sptQuery";
            this.sptQuery.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            // sptQuery.Panel1
            //
            this.sptQuery.Panel1.Controls.Add(this.tscQuery);
            //
            // sptQuery.Panel2
            //
            this.sptQuery.Panel2.BackColor = System.Drawing.SystemColors.Window;
            this.sptQuery.Panel2.Controls.Add(this.sptCondition);
            this.sptQuery.Panel2MinSize = 0;
            this.sptQuery.Size = new System.Drawing.Size(832, 300);
            this.sptQuery.SplitterDistance = 299;
            this.sptQuery.SplitterWidth = 1;
            this.sptQuery.TabIndex = 2;
            this.sptQuery.TabStop = false;
            //
            // tscQuery
            //
            //
            // tscQuery.BottomToolStripPanel
            //
            this.tscQuery.BottomToolStripPanelVisible = false;
            //
            // tscQuery.ContentPanel
            //
            this.tscQuery.ContentPanel.Controls.Add(this.sptParameters);
            this.tscQuery.ContentPanel.Size = new System.Drawing.Size(832, 274);
            this.tscQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // tscQuery.LeftToolStripPanel
            //
            this.tscQuery.LeftToolStripPanelVisible = false;
            this.tscQuery.Location = new System.Drawing.Point(0, 0);
            this.tscQuery.Name = "tscQuery";
            //
            // tscQuery.RightToolStripPanel
            //
            this.tscQuery.RightToolStripPanelVisible = false;
            this.tscQuery.Size = new System.Drawing.Size(832, 299);
            this.tscQuery.TabIndex = 1;
            this.tscQuery.Text = "toolStripContainer1";
            //
            // tscQuery.TopToolStripPanel
            //
            this.tscQuery.TopToolStripPanel.Controls.Add(this.tspToolBarQuery);
            this.tscQuery.TopToolStripPanel.Controls.Add(this.mspMenuQuery);
            //
            // sptParameters
            //
            this.sptParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptParameters.Location = new System.Drawing.Point(0, 0);
            this.sptParameters.Name = "sptParameters";
            //
            // sptParameters.Panel1
            //
            this.sptParameters.Panel1.Controls.Add(this.edtQuery);
            //
            // sptParameters.Panel2
            //
            this.sptParameters.Panel2.Controls.Add(this.tscParameters);
            this.sptParameters.Panel2MinSize = 0;
            this.sptParameters.Size = new System.Drawing.Size(832, 274);
            this.sptParameters.SplitterDistance = 359;
            this.sptParameters.SplitterWidth = 3;
            this.sptParameters.TabIndex = 1;
            this.sptParameters.TabStop = false;
            //
            // edtQuery
            //
            this.edtQuery.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edtQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtQuery.DrawingOption = Sgry.Azuki.DrawingOption.ShowsLineNumber | Sgry.Azuki.DrawingOption.ShowsHRuler;
            this.edtQuery.DrawsEolCode = false;
            this.edtQuery.DrawsFullWidthSpace = false;
            this.edtQuery.DrawsTab = false;
            this.edtQuery.FirstVisibleLine = 0;
            this.edtQuery.Font = new System.Drawing.Font("ＭＳ ゴシック", 10F);
            this.edtQuery.HighlightsCurrentLine = false;
            this.edtQuery.Location = new System.Drawing.Point(0, 0);
            this.edtQuery.Name = "edtQuery";
            this.edtQuery.ShowsDirtBar = false;
            this.edtQuery.ShowsHRuler = true;
            this.edtQuery.Size = new System.Drawing.Size(359, 274);
            this.edtQuery.SuggestParentForm = null;
            this.edtQuery.TabIndex = 0;
            this.edtQuery.TabWidth = 4;
            this.edtQuery.ViewWidth = 4133;
            this.edtQuery.TextChanged += new System.EventHandler(this.edtQuery_TextChanged);
            this.edtQuery.BeginSuggest += new CalraBex.UIControls.TextEditor.BeginSuggestEventHandler(this.edtQuery_BeginSuggest);
            //
            // tscParameters
            //
            //
            // tscParameters.ContentPanel
            //
            this.tscParameters.ContentPanel.Controls.Add(this.dgvParameters);
            this.tscParameters.ContentPanel.Size = new System.Drawing.Size(470, 249);
            this.tscParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tscParameters.Location = new System.Drawing.Point(0, 0);
            this.tscParameters.Name = "tscParameters";
            this.tscParameters.Size = new System.Drawing.Size(470, 274);
            this.tscParameters.TabIndex = 0;
            this.tscParameters.Text = "toolStripContainer1";
            //
            // tscParameters.TopToolStripPanel
            //
            this.tscParameters.TopToolStripPanel.Controls.Add(this.tspParameters);
            //
            // dgvParameters
            //
            this.dgvParameters.AutoGenerateColumns = false;
            this.dgvParameters.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvParameters.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvParameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParameters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.enabledDataGridViewCheckBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.DataType,
            this.valueDataGridViewTextBoxColumn});
            this.dgvParameters.DataSource = this.parametersBindingSource;
            this.dgvParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvParameters.Location = new System.Drawing.Point(0, 0);
            this.dgvParameters.Name = "dgvParameters";
            this.dgvParameters.RowTemplate.Height = 21;
            this.dgvParameters.Size = new System.Drawing.Size(470, 249);
            this.dgvParameters.TabIndex = 0;
            this.dgvParameters.CurrentCellChanged += new System.EventHandler(this.dgvParameters_CurrentCellChanged);
            this.dgvParameters.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvParameters_KeyDown);
            this.dgvParameters.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvParameters_RowsRemoved);
            //
            // enabledDataGridViewCheckBoxColumn
            //
            this.enabledDataGridViewCheckBoxColumn.DataPropertyName = "Enabled";
            this.enabledDataGridViewCheckBoxColumn.FillWeight = 36F;
            this.enabledDataGridViewCheckBoxColumn.HeaderText = "有効";
            this.enabledDataGridViewCheckBoxColumn.Name = "enabledDataGridViewCheckBoxColumn";
            this.enabledDataGridViewCheckBoxColumn.Width = 36;
            //
            // nameDataGridViewTextBoxColumn
            //
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.FillWeight = 80F;
            this.nameDataGridViewTextBoxColumn.HeaderText = "パラメータ名";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.nameDataGridViewTextBoxColumn.Width = 80;
            //
            // DataType
            //
            this.DataType.DataPropertyName = "DataType";
            this.DataType.DropDownWidth = 230;
            this.DataType.FillWeight = 170F;
            this.DataType.HeaderText = "データ型";
            this.DataType.Items.AddRange(new object[] {
            "Ansi可変文字列[AnsiString]",
            "Ansi固定文字列[AnsiStringFixedLength]",
            "Unicode可変文字列[String]",
            "Unicode固定文字列[StringFixedLength]",
            "ブール値[Boolean]",
            "日付[Date]",
            "時刻[Time]",
            "日時[DateTime]",
            "数値[Decimal]",
            "可変長数値[VarNumeric]",
            "浮動小数点を表す数値[Single]",
            "浮動小数点を表す数値[Double]",
            "8ビット整数[SByte]",
            "16ビット整数[Int16]",
            "32ビット整数[Int32]",
            "64ビット整数[Int64]",
            "8ビット整数(符号なし)[Byte]",
            "16ビット整数(符号なし)[UInt16]",
            "32ビット整数(符号なし)[UInt32]",
            "64ビット整数(符号なし)[UInt64]",
            "通貨[Currency]"});
            this.DataType.Name = "DataType";
            this.DataType.Width = 170;
            //
            // valueDataGridViewTextBoxColumn
            //
            this.valueDataGridViewTextBoxColumn.DataPropertyName = "Value";
            this.valueDataGridViewTextBoxColumn.FillWeight = 80F;
            this.valueDataGridViewTextBoxColumn.HeaderText = "値";
            this.valueDataGridViewTextBoxColumn.Name = "valueDataGridViewTextBoxColumn";
            this.valueDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.valueDataGridViewTextBoxColumn.Width = 80;
            //
            // parametersBindingSource
            //
            this.parametersBindingSource.DataMember = "Parameters";
            this.parametersBindingSource.DataSource = this.dataSetParameters;
            //
            // dataSetParameters
            //
            this.dataSetParameters.DataSetName = "DataSetParameters";
            this.dataSetParameters.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // tspParameters
            //
            this.tspParameters.Dock = System.Windows.Forms.DockStyle.None;
            this.tspParameters.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tspParameters.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbToolBarParameterRefresh,
            this.tsbSeparator7,
            this.tsbToolBarParameterAdd,
            this.tsbToolBarParameterRemove});
            this.tspParameters.Location = new System.Drawing.Point(0, 0);
            this.tspParameters.Name = "tspParameters";
            this.tspParameters.Size = new System.Drawing.Size(470, 25);
            this.tspParameters.Stretch = true;
            this.tspParameters.TabIndex = 0;
            //
            // tsbToolBarParameterRefresh
            //
            this.tsbToolBarParameterRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolBarParameterRefresh.Image = global::CalraBex.SQLBrowser.Properties.Resources.Refresh;
            this.tsbToolBarParameterRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolBarParameterRefresh.Name = "tsbToolBarParameterRefresh";
            this.tsbToolBarParameterRefresh.Size = new System.Drawing.Size(23, 22);
            this.tsbToolBarParameterRefresh.Text = "クエリーからパラメータを更新";
            this.tsbToolBarParameterRefresh.Click += new System.EventHandler(this.tsbToolBarParameterRefresh_Click);
            //
            // tsbSeparator7
            //
            this.tsbSeparator7.Name = "tsbSeparator7";
            this.tsbSeparator7.Size = new System.Drawing.Size(6, 25);
            //
            // tsbToolBarParameterAdd
            //
            this.tsbToolBarParameterAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolBarParameterAdd.Image = global::CalraBex.SQLBrowser.Properties.Resources.Add;
            this.tsbToolBarParameterAdd.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbToolBarParameterAdd.Name = "tsbToolBarParameterAdd";
            this.tsbToolBarParameterAdd.Size = new System.Drawing.Size(23, 22);
            this.tsbToolBarParameterAdd.Text = "パラメータの追加";
            this.tsbToolBarParameterAdd.Click += new System.EventHandler(this.tsbToolBarParameterAdd_Click);
            //
            // tsbToolBarParameterRemove
            //
            this.tsbToolBarParameterRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolBarParameterRemove.Image = global::CalraBex.SQLBrowser.Properties.Resources.Remove;
            this.tsbToolBarParameterRemove.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbToolBarParameterRemove.Name = "tsbToolBarParameterRemove";
            this.tsbToolBarParameterRemove.Size = new System.Drawing.Size(23, 22);
            this.tsbToolBarParameterRemove.Text = "パラメータの削除";
            this.tsbToolBarParameterRemove.Click += new System.EventHandler(this.tsbToolBarParameterRemove_Click);
            //
            // tspToolBarQuery
            //
            this.tspToolBarQuery.Dock = System.Windows.Forms.DockStyle.None;
            this.tspToolBarQuery.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tspToolBarQuery.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbToolBarExecute,
            this.tsbToolBarExecuteCancel,
            this.tsbSeparator1,
            this.tsbToolBarExecutePreview,
            this.tsbSeparator2,
            this.tsbToolBarOutputExcel,
            this.tsbSeparator6,
            this.tsbToolBarParameter});
            this.tspToolBarQuery.Location = new System.Drawing.Point(0, 0);
            this.tspToolBarQuery.Name = "tspToolBarQuery";
            this.tspToolBarQuery.Size = new System.Drawing.Size(832, 25);
            this.tspToolBarQuery.Stretch = true;
            this.tspToolBarQuery.TabIndex = 0;
            //
            // tsbToolBarExecute
            //
            this.tsbToolBarExecute.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolBarExecute.Image = global::CalraBex.SQLBrowser.Properties.Resources.Execute;
            this.tsbToolBarExecute.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbToolBarExecute.Name = "tsbToolBarExecute";
            this.tsbToolBarExecute.Size = new System.Drawing.Size(23, 22);
            this.tsbToolBarExecute.Text = "クエリーを実行(F5)";
            this.tsbToolBarExecute.Click += new System.EventHandler(this.tsbToolBarExecute_Click);
            //
            // tsbToolBarExecuteCancel
            //
            this.tsbToolBarExecuteCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolBarExecuteCancel.Image = global::CalraBex.SQLBrowser.Properties.Resources.ExecuteCancel;
            this.tsbToolBarExecuteCancel.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbToolBarExecuteCancel.Name = "tsbToolBarExecuteCancel";
            this.tsbToolBarExecuteCancel.Size = new System.Drawing.Size(23, 22);
            this.tsbToolBarExecuteCancel.Text = "クエリーをキャンセル(Shift+F5)";
            this.tsbToolBarExecuteCancel.Click += new System.EventHandler(this.tsbToolBarExecuteCancel_Click);
            //
            // tsbSeparator1
            //
            this.tsbSeparator1.Name = "tsbSeparator1";
            this.tsbSeparator1.Size = new System.Drawing.Size(6, 25);
            //
            // tsbToolBarExecutePreview
            //
            this.tsbToolBarExecutePreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolBarExecutePreview.Image = global::CalraBex.SQLBrowser.Properties.Resources.ExecutePreview;
            this.tsbToolBarExecutePreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolBarExecutePreview.Name = "tsbToolBarExecutePreview";
            this.tsbToolBarExecutePreview.Size = new System.Drawing.Size(23, 22);
            this.tsbToolBarExecutePreview.Text = "結果をプレビュー";
            this.tsbToolBarExecutePreview.Click += new System.EventHandler(this.tsbToolBarExecutePreview_Click);
            //
            // tsbSeparator2
            //
            this.tsbSeparator2.Name = "tsbSeparator2";
            this.tsbSeparator2.Size = new System.Drawing.Size(6, 25);
            //
            // tsbToolBarOutputExcel
            //
            this.tsbToolBarOutputExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolBarOutputExcel.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolBarOutputExcel.Image")));
            this.tsbToolBarOutputExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolBarOutputExcel.Name = "tsbToolBarOutputExcel";
            this.tsbToolBarOutputExcel.Size = new System.Drawing.Size(23, 22);
            this.tsbToolBarOutputExcel.Text = "結果をExcelファイルに出力";
            this.tsbToolBarOutputExcel.ToolTipText = "結果をExcelファイルに出力";
            this.tsbToolBarOutputExcel.Click += new System.EventHandler(this.tsbToolBarOutputExcel_Click);
            //
            // tsbSeparator6
            //
            this.tsbSeparator6.Name = "tsbSeparator6";
            this.tsbSeparator6.Size = new System.Drawing.Size(6, 25);
            //
            // tsbToolBarParameter
            //
            this.tsbToolBarParameter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolBarParameter.Image = global::CalraBex.SQLBrowser.Properties.Resources.Parameters;
            this.tsbToolBarParameter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolBarParameter.Name = "tsbToolBarParameter";
            this.tsbToolBarParameter.Size = new System.Drawing.Size(23, 22);
            this.tsbToolBarParameter.Text = "パラメータパネル（非表示の場合はパラメータ無効）";
            this.tsbToolBarParameter.Click += new System.EventHandler(this.tsbToolBarParameter_Click);
            //
            // mspMenuQuery
            //
            this.mspMenuQuery.Dock = System.Windows.Forms.DockStyle.None;
            this.mspMenuQuery.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMenuQuery});
            this.mspMenuQuery.Location = new System.Drawing.Point(0, 25);
            this.mspMenuQuery.Name = "mspMenuQuery";
            this.mspMenuQuery.Size = new System.Drawing.Size(75, 24);
            this.mspMenuQuery.TabIndex = 1;
            this.mspMenuQuery.Text = "menuStrip1";
            this.mspMenuQuery.Visible = false;
            //
            // tsmiMenuQuery
            //
            this.tsmiMenuQuery.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMenuQueryExecute,
            this.tsmiMenuQueryExecuteCancel,
            this.tsmiMenuQuerySeparator1,
            this.tsmiMenuQueryExecutePreview,
            this.tsmiMenuQuerySeparator2,
            this.tsmiMenuQueryOutputExcel,
            this.tsmiMenuQueryFormat});
            this.tsmiMenuQuery.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmiMenuQuery.MergeIndex = 2;
            this.tsmiMenuQuery.Name = "tsmiMenuQuery";
            this.tsmiMenuQuery.Size = new System.Drawing.Size(67, 20);
            this.tsmiMenuQuery.Text = "クエリー(&Q)";
            //
            // tsmiMenuQueryExecute
            //
            this.tsmiMenuQueryExecute.Name = "tsmiMenuQueryExecute";
            this.tsmiMenuQueryExecute.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.tsmiMenuQueryExecute.Size = new System.Drawing.Size(223, 22);
            this.tsmiMenuQueryExecute.Text = "クエリーを実行(&S)";
            this.tsmiMenuQueryExecute.Click += new System.EventHandler(this.tsmiMenuQueryExecute_Click);
            //
            // tsmiMenuQueryExecuteCancel
            //
            this.tsmiMenuQueryExecuteCancel.Name = "tsmiMenuQueryExecuteCancel";
            this.tsmiMenuQueryExecuteCancel.ShortcutKeys = System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Shift;
            this.tsmiMenuQueryExecuteCancel.Size = new System.Drawing.Size(223, 22);
            this.tsmiMenuQueryExecuteCancel.Text = "クエリーをキャンセル(&E)";
            this.tsmiMenuQueryExecuteCancel.Click += new System.EventHandler(this.tsmiMenuQueryExecuteCancel_Click);
            //
            // tsmiMenuQuerySeparator1
            //
            this.tsmiMenuQuerySeparator1.Name = "tsmiMenuQuerySeparator1";
            this.tsmiMenuQuerySeparator1.Size = new System.Drawing.Size(220, 6);
            //
            // tsmiMenuQueryExecutePreview
            //
            this.tsmiMenuQueryExecutePreview.Name = "tsmiMenuQueryExecutePreview";
            this.tsmiMenuQueryExecutePreview.Size = new System.Drawing.Size(223, 22);
            this.tsmiMenuQueryExecutePreview.Text = "結果をプレビュー(&V)";
            this.tsmiMenuQueryExecutePreview.Click += new System.EventHandler(this.tsmiMenuQueryExecutePreview_Click);
            //
            // tsmiMenuQuerySeparator2
            //
            this.tsmiMenuQuerySeparator2.Name = "tsmiMenuQuerySeparator2";
            this.tsmiMenuQuerySeparator2.Size = new System.Drawing.Size(220, 6);
            //
            // tsmiMenuQueryOutputExcel
            //
            this.tsmiMenuQueryOutputExcel.Name = "tsmiMenuQueryOutputExcel";
            this.tsmiMenuQueryOutputExcel.Size = new System.Drawing.Size(223, 22);
            this.tsmiMenuQueryOutputExcel.Text = "結果をExcelファイルに出力(&X)";
            this.tsmiMenuQueryOutputExcel.Click += new System.EventHandler(this.tsmiMenuQueryOutputExcel_Click);
            //
            // tsmiMenuQueryFormat
            //
            this.tsmiMenuQueryFormat.Name = "tsmiMenuQueryFormat";
            this.tsmiMenuQueryFormat.ShortcutKeys = System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control;
            this.tsmiMenuQueryFormat.Size = new System.Drawing.Size(223, 22);
            this.tsmiMenuQueryFormat.Text = "クエリーを整形(&Q)";
            this.tsmiMenuQueryFormat.Click += new System.EventHandler(this.tsmiMenuQueryFormat_Click);
            //
            // sptCondition
            //
            this.sptCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptCondition.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.sptCondition.IsSplitterFixed = true;
            this.sptCondition.Location = new System.Drawing.Point(0, 0);
            this.sptCondition.Name = "sptCondition";
            this.sptCondition.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            // sptCondition.Panel1
            //
            this.sptCondition.Panel1.Controls.Add(this.sptConditionFree);
            this.sptCondition.Panel1MinSize = 0;
            //
            // sptCondition.Panel2
            //
            this.sptCondition.Panel2.Controls.Add(this.dgvAutoQuery);
            this.sptCondition.Panel2MinSize = 0;
            this.sptCondition.Size = new System.Drawing.Size(832, 0);
            this.sptCondition.SplitterDistance = 0;
            this.sptCondition.SplitterWidth = 1;
            this.sptCondition.TabIndex = 6;
            this.sptCondition.TabStop = false;
            //
            // sptConditionFree
            //
            this.sptConditionFree.Dock = System.Windows.Forms.DockStyle.Top;
            this.sptConditionFree.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.sptConditionFree.IsSplitterFixed = true;
            this.sptConditionFree.Location = new System.Drawing.Point(0, 0);
            this.sptConditionFree.Name = "sptConditionFree";
            //
            // sptConditionFree.Panel1
            //
            this.sptConditionFree.Panel1.Controls.Add(this.lblCondition);
            //
            // sptConditionFree.Panel2
            //
            this.sptConditionFree.Panel2.Controls.Add(this.txtCondition);
            this.sptConditionFree.Size = new System.Drawing.Size(832, 22);
            this.sptConditionFree.SplitterDistance = 38;
            this.sptConditionFree.SplitterWidth = 1;
            this.sptConditionFree.TabIndex = 5;
            this.sptConditionFree.TabStop = false;
            //
            // lblCondition
            //
            this.lblCondition.AutoSize = true;
            this.lblCondition.Location = new System.Drawing.Point(2, 6);
            this.lblCondition.Name = "lblCondition";
            this.lblCondition.Size = new System.Drawing.Size(31, 12);
            this.lblCondition.TabIndex = 3;
            this.lblCondition.Text = "条件:";
            //
            // txtCondition
            //
            this.txtCondition.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtCondition.Location = new System.Drawing.Point(0, 3);
            this.txtCondition.Name = "txtCondition";
            this.txtCondition.Size = new System.Drawing.Size(793, 19);
            this.txtCondition.TabIndex = 4;
            //
            // dgvAutoQuery
            //
            this.dgvAutoQuery.AllowUserToAddRows = false;
            this.dgvAutoQuery.AllowUserToDeleteRows = false;
            this.dgvAutoQuery.AllowUserToResizeRows = false;
            this.dgvAutoQuery.AutoGenerateColumns = false;
            this.dgvAutoQuery.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvAutoQuery.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAutoQuery.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAutoQuery.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAutoQuery.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnNameDataGridViewTextBoxColumn,
            this.Output,
            this.conditionDataGridViewTextBoxColumn,
            this.sortNumberDataGridViewTextBoxColumn,
            this.sortOrderDataGridViewTextBoxColumn});
            this.dgvAutoQuery.DataSource = this.queryBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAutoQuery.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAutoQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAutoQuery.Location = new System.Drawing.Point(0, 0);
            this.dgvAutoQuery.MultiSelect = false;
            this.dgvAutoQuery.Name = "dgvAutoQuery";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAutoQuery.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAutoQuery.RowHeadersVisible = false;
            this.dgvAutoQuery.RowTemplate.Height = 21;
            this.dgvAutoQuery.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvAutoQuery.Size = new System.Drawing.Size(832, 3);
            this.dgvAutoQuery.TabIndex = 2;
            //
            // columnNameDataGridViewTextBoxColumn
            //
            this.columnNameDataGridViewTextBoxColumn.DataPropertyName = "ColumnName";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.columnNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.columnNameDataGridViewTextBoxColumn.FillWeight = 150F;
            this.columnNameDataGridViewTextBoxColumn.HeaderText = "列名";
            this.columnNameDataGridViewTextBoxColumn.Name = "columnNameDataGridViewTextBoxColumn";
            this.columnNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.columnNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnNameDataGridViewTextBoxColumn.Width = 150;
            //
            // Output
            //
            this.Output.DataPropertyName = "Output";
            this.Output.FillWeight = 40F;
            this.Output.HeaderText = "出力";
            this.Output.Name = "Output";
            this.Output.Width = 40;
            //
            // conditionDataGridViewTextBoxColumn
            //
            this.conditionDataGridViewTextBoxColumn.DataPropertyName = "Condition";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.conditionDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.conditionDataGridViewTextBoxColumn.FillWeight = 150F;
            this.conditionDataGridViewTextBoxColumn.HeaderText = "条件（=）";
            this.conditionDataGridViewTextBoxColumn.Name = "conditionDataGridViewTextBoxColumn";
            this.conditionDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.conditionDataGridViewTextBoxColumn.Width = 150;
            //
            // sortNumberDataGridViewTextBoxColumn
            //
            this.sortNumberDataGridViewTextBoxColumn.DataPropertyName = "SortNumber";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.sortNumberDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.sortNumberDataGridViewTextBoxColumn.FillWeight = 80F;
            this.sortNumberDataGridViewTextBoxColumn.HeaderText = "ソート順序";
            this.sortNumberDataGridViewTextBoxColumn.Name = "sortNumberDataGridViewTextBoxColumn";
            this.sortNumberDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sortNumberDataGridViewTextBoxColumn.Width = 80;
            //
            // sortOrderDataGridViewTextBoxColumn
            //
            this.sortOrderDataGridViewTextBoxColumn.DataPropertyName = "SortOrder";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.sortOrderDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.sortOrderDataGridViewTextBoxColumn.FillWeight = 80F;
            this.sortOrderDataGridViewTextBoxColumn.HeaderText = "ソート方向";
            this.sortOrderDataGridViewTextBoxColumn.Items.AddRange(new object[] {
            "ASC",
            "DESC"});
            this.sortOrderDataGridViewTextBoxColumn.Name = "sortOrderDataGridViewTextBoxColumn";
            this.sortOrderDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.sortOrderDataGridViewTextBoxColumn.Width = 80;
            //
            // queryBindingSource
            //
            this.queryBindingSource.DataMember = "Query";
            this.queryBindingSource.DataSource = this.dataSetAutoQuery;
            //
            // dataSetAutoQuery
            //
            this.dataSetAutoQuery.DataSetName = "DataSetAutoQuery";
            this.dataSetAutoQuery.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // tabQuery
            //
            this.tabQuery.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabQuery.AllowDrop = true;
            this.tabQuery.Controls.Add(this.tpgResult);
            this.tabQuery.Controls.Add(this.tpgOutput);
            this.tabQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabQuery.Location = new System.Drawing.Point(0, 0);
            this.tabQuery.Margin = new System.Windows.Forms.Padding(0);
            this.tabQuery.Multiline = true;
            this.tabQuery.Name = "tabQuery";
            this.tabQuery.SelectedIndex = 0;
            this.tabQuery.Size = new System.Drawing.Size(832, 162);
            this.tabQuery.TabIndex = 1;
            this.tabQuery.SelectedIndexChanged += new System.EventHandler(this.tabQuery_SelectedIndexChanged);
            //
            // tpgResult
            //
            this.tpgResult.Controls.Add(this.tscList);
            this.tpgResult.Controls.Add(this.tspRecord);
            this.tpgResult.Location = new System.Drawing.Point(4, 4);
            this.tpgResult.Name = "tpgResult";
            this.tpgResult.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.tpgResult.Size = new System.Drawing.Size(824, 137);
            this.tpgResult.TabIndex = 1;
            this.tpgResult.Text = "結果";
            this.tpgResult.UseVisualStyleBackColor = true;
            //
            // tscList
            //
            //
            // tscList.ContentPanel
            //
            this.tscList.ContentPanel.Controls.Add(this.dgvList);
            this.tscList.ContentPanel.Size = new System.Drawing.Size(824, 109);
            this.tscList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tscList.Location = new System.Drawing.Point(0, 0);
            this.tscList.Margin = new System.Windows.Forms.Padding(0);
            this.tscList.Name = "tscList";
            this.tscList.Size = new System.Drawing.Size(824, 134);
            this.tscList.TabIndex = 2;
            this.tscList.Text = "toolStripContainer1";
            //
            // tscList.TopToolStripPanel
            //
            this.tscList.TopToolStripPanel.Controls.Add(this.tspToolBarList);
            //
            // dgvList
            //
            this.dgvList.AllowUserToAddRows = false;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvList.Location = new System.Drawing.Point(0, 0);
            this.dgvList.Name = "dgvList";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvList.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvList.RowTemplate.Height = 21;
            this.dgvList.Size = new System.Drawing.Size(824, 109);
            this.dgvList.TabIndex = 0;
            this.dgvList.VirtualMode = true;
            this.dgvList.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvList_UserDeletingRow);
            this.dgvList.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvList_CellBeginEdit);
            this.dgvList.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvList_RowValidating);
            this.dgvList.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvList_CellValueNeeded);
            this.dgvList.Paste += new System.EventHandler(this.dgvList_Paste);
            this.dgvList.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvList_CellValidating);
            this.dgvList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellEndEdit);
            this.dgvList.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvList_CellValuePushed);
            this.dgvList.Copy += new System.EventHandler(this.dgvList_Copy);
            this.dgvList.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvList_EditingControlShowing);
            this.dgvList.CurrentCellChanged += new System.EventHandler(this.dgvList_CurrentCellChanged);
            this.dgvList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvList_KeyDown);
            this.dgvList.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvList_UserDeletedRow);
            this.dgvList.SelectionChanged += new System.EventHandler(this.dgvList_SelectionChanged);
            //
            // tspToolBarList
            //
            this.tspToolBarList.Dock = System.Windows.Forms.DockStyle.None;
            this.tspToolBarList.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tspToolBarList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbToolBarRecordAdd,
            this.tsbToolBarRecordRemove,
            this.tsbSeparator3,
            this.tsbToolBarRecordEditBegin,
            this.tsbToolBarRecordEditCancel,
            this.tsbToolBarRecordEditNull,
            this.tsbSeparator4,
            this.tsbToolBarRecordMoveFirst,
            this.tsbToolBarRecordMovePrevious,
            this.tsbToolBarRecordMoveNext,
            this.tsbToolBarRecordMoveLast,
            this.tsbSeparator5,
            this.tslListCountHeader,
            this.tslListCount});
            this.tspToolBarList.Location = new System.Drawing.Point(0, 0);
            this.tspToolBarList.Name = "tspToolBarList";
            this.tspToolBarList.Size = new System.Drawing.Size(824, 25);
            this.tspToolBarList.Stretch = true;
            this.tspToolBarList.TabIndex = 0;
            //
            // tsbToolBarRecordAdd
            //
            this.tsbToolBarRecordAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolBarRecordAdd.Image = global::CalraBex.SQLBrowser.Properties.Resources.Add;
            this.tsbToolBarRecordAdd.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbToolBarRecordAdd.Name = "tsbToolBarRecordAdd";
            this.tsbToolBarRecordAdd.Size = new System.Drawing.Size(23, 22);
            this.tsbToolBarRecordAdd.Text = "レコードの追加";
            this.tsbToolBarRecordAdd.Click += new System.EventHandler(this.tsbToolBarRecordAdd_Click);
            //
            // tsbToolBarRecordRemove
            //
            this.tsbToolBarRecordRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolBarRecordRemove.Image = global::CalraBex.SQLBrowser.Properties.Resources.Remove;
            this.tsbToolBarRecordRemove.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbToolBarRecordRemove.Name = "tsbToolBarRecordRemove";
            this.tsbToolBarRecordRemove.Size = new System.Drawing.Size(23, 22);
            this.tsbToolBarRecordRemove.Text = "レコードの削除";
            this.tsbToolBarRecordRemove.Click += new System.EventHandler(this.tsbToolBarRecordRemove_Click);
            //
            // tsbSeparator3
            //
            this.tsbSeparator3.Name = "tsbSeparator3";
            this.tsbSeparator3.Size = new System.Drawing.Size(6, 25);
            //
            // tsbToolBarRecordEditBegin
            //
            this.tsbToolBarRecordEditBegin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolBarRecordEditBegin.Image = global::CalraBex.SQLBrowser.Properties.Resources.EditBegin;
            this.tsbToolBarRecordEditBegin.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbToolBarRecordEditBegin.Name = "tsbToolBarRecordEditBegin";
            this.tsbToolBarRecordEditBegin.Size = new System.Drawing.Size(23, 22);
            this.tsbToolBarRecordEditBegin.Text = "編集を開始";
            this.tsbToolBarRecordEditBegin.Click += new System.EventHandler(this.tsbToolBarRecordEditBegin_Click);
            //
            // tsbToolBarRecordEditCancel
            //
            this.tsbToolBarRecordEditCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolBarRecordEditCancel.Image = global::CalraBex.SQLBrowser.Properties.Resources.EditCancel;
            this.tsbToolBarRecordEditCancel.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbToolBarRecordEditCancel.Name = "tsbToolBarRecordEditCancel";
            this.tsbToolBarRecordEditCancel.Size = new System.Drawing.Size(23, 22);
            this.tsbToolBarRecordEditCancel.Text = "編集をキャンセル";
            this.tsbToolBarRecordEditCancel.Click += new System.EventHandler(this.tsbToolBarRecordEditCancel_Click);
            //
            // tsbToolBarRecordEditNull
            //
            this.tsbToolBarRecordEditNull.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolBarRecordEditNull.Image = global::CalraBex.SQLBrowser.Properties.Resources.EditNull;
            this.tsbToolBarRecordEditNull.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbToolBarRecordEditNull.Name = "tsbToolBarRecordEditNull";
            this.tsbToolBarRecordEditNull.Size = new System.Drawing.Size(23, 22);
            this.tsbToolBarRecordEditNull.Text = "NULLを設定(Shift+Delete)";
            this.tsbToolBarRecordEditNull.Click += new System.EventHandler(this.tsbToolBarRecordEditNull_Click);
            //
            // tsbSeparator4
            //
            this.tsbSeparator4.Name = "tsbSeparator4";
            this.tsbSeparator4.Size = new System.Drawing.Size(6, 25);
            //
            // tsbToolBarRecordMoveFirst
            //
            this.tsbToolBarRecordMoveFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolBarRecordMoveFirst.Image = global::CalraBex.SQLBrowser.Properties.Resources.MoveFirst;
            this.tsbToolBarRecordMoveFirst.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbToolBarRecordMoveFirst.Name = "tsbToolBarRecordMoveFirst";
            this.tsbToolBarRecordMoveFirst.Size = new System.Drawing.Size(23, 22);
            this.tsbToolBarRecordMoveFirst.Text = "最初のレコード";
            this.tsbToolBarRecordMoveFirst.Click += new System.EventHandler(this.tsbToolBarRecordMoveFirst_Click);
            //
            // tsbToolBarRecordMovePrevious
            //
            this.tsbToolBarRecordMovePrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolBarRecordMovePrevious.Image = global::CalraBex.SQLBrowser.Properties.Resources.MovePrevious;
            this.tsbToolBarRecordMovePrevious.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbToolBarRecordMovePrevious.Name = "tsbToolBarRecordMovePrevious";
            this.tsbToolBarRecordMovePrevious.Size = new System.Drawing.Size(23, 22);
            this.tsbToolBarRecordMovePrevious.Text = "前のレコード";
            this.tsbToolBarRecordMovePrevious.Click += new System.EventHandler(this.tsbToolBarRecordMovePrevious_Click);
            //
            // tsbToolBarRecordMoveNext
            //
            this.tsbToolBarRecordMoveNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolBarRecordMoveNext.Image = global::CalraBex.SQLBrowser.Properties.Resources.MoveNext;
            this.tsbToolBarRecordMoveNext.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbToolBarRecordMoveNext.Name = "tsbToolBarRecordMoveNext";
            this.tsbToolBarRecordMoveNext.Size = new System.Drawing.Size(23, 22);
            this.tsbToolBarRecordMoveNext.Text = "次のレコード";
            this.tsbToolBarRecordMoveNext.Click += new System.EventHandler(this.tsbToolBarRecordMoveNext_Click);
            //
            // tsbToolBarRecordMoveLast
            //
            this.tsbToolBarRecordMoveLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolBarRecordMoveLast.Image = global::CalraBex.SQLBrowser.Properties.Resources.MoveLast;
            this.tsbToolBarRecordMoveLast.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbToolBarRecordMoveLast.Name = "tsbToolBarRecordMoveLast";
            this.tsbToolBarRecordMoveLast.Size = new System.Drawing.Size(23, 22);
            this.tsbToolBarRecordMoveLast.Text = "最後のレコード";
            this.tsbToolBarRecordMoveLast.Click += new System.EventHandler(this.tsbToolBarRecordMoveLast_Click);
            //
            // tsbSeparator5
            //
            this.tsbSeparator5.Name = "tsbSeparator5";
            this.tsbSeparator5.Size = new System.Drawing.Size(6, 25);
            //
            // tslListCountHeader
            //
            this.tslListCountHeader.Name = "tslListCountHeader";
            this.tslListCountHeader.Size = new System.Drawing.Size(43, 22);
            this.tslListCountHeader.Text = "レコード:";
            //
            // tslListCount
            //
            this.tslListCount.Name = "tslListCount";
            this.tslListCount.Size = new System.Drawing.Size(0, 22);
            //
            // tspRecord
            //
            this.tspRecord.Dock = System.Windows.Forms.DockStyle.Top;
            this.tspRecord.Location = new System.Drawing.Point(0, 0);
            this.tspRecord.Name = "tspRecord";
            this.tspRecord.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.tspRecord.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tspRecord.Size = new System.Drawing.Size(824, 0);
            //
            // tpgOutput
            //
            this.tpgOutput.Controls.Add(this.edtOutput);
            this.tpgOutput.Location = new System.Drawing.Point(4, 4);
            this.tpgOutput.Name = "tpgOutput";
            this.tpgOutput.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.tpgOutput.Size = new System.Drawing.Size(824, 137);
            this.tpgOutput.TabIndex = 0;
            this.tpgOutput.Text = "出力";
            this.tpgOutput.UseVisualStyleBackColor = true;
            //
            // edtOutput
            //
            this.edtOutput.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.edtOutput.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.edtOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtOutput.DrawingOption = Sgry.Azuki.DrawingOption.ShowsHRuler;
            this.edtOutput.DrawsEolCode = false;
            this.edtOutput.DrawsFullWidthSpace = false;
            this.edtOutput.DrawsTab = false;
            this.edtOutput.FirstVisibleLine = 0;
            this.edtOutput.Font = new System.Drawing.Font("ＭＳ ゴシック", 10F);
            this.edtOutput.HighlightsCurrentLine = false;
            this.edtOutput.IsReadOnly = true;
            this.edtOutput.Location = new System.Drawing.Point(0, 0);
            this.edtOutput.Name = "edtOutput";
            this.edtOutput.ShowsDirtBar = false;
            this.edtOutput.ShowsHRuler = true;
            this.edtOutput.ShowsHScrollBar = false;
            this.edtOutput.ShowsLineNumber = false;
            this.edtOutput.Size = new System.Drawing.Size(824, 134);
            this.edtOutput.SuggestParentForm = null;
            this.edtOutput.TabIndex = 2;
            this.edtOutput.TabWidth = 4;
            this.edtOutput.ViewType = Sgry.Azuki.ViewType.WrappedProportional;
            this.edtOutput.ViewWidth = 4097;
            this.edtOutput.SizeChanged += new System.EventHandler(this.edtOutput_SizeChanged);
            //
            // bgwQuery
            //
            this.bgwQuery.WorkerReportsProgress = true;
            this.bgwQuery.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwQuery_DoWork);
            this.bgwQuery.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwQuery_RunWorkerCompleted);
            this.bgwQuery.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwQuery_ProgressChanged);
            //
            // saveFileDialogQuery
            //
            this.saveFileDialogQuery.Filter = "SQL ファイル (*.sql)|*.sql|テキストファイル (*.txt)|*.txt|すべてのファイル (*.*)|*.*";
            //
            // saveFileDialogExcel
            //
            this.saveFileDialogExcel.Filter = "Excel ファイル (*.xls)|*.xls";
            //
            // printDialogQuery
            //
            this.printDialogQuery.AllowPrintToFile = false;
            this.printDialogQuery.Document = this.printDocumentQuery;
            this.printDialogQuery.ShowNetwork = false;
            this.printDialogQuery.UseEXDialog = true;
            //
            // printDocumentQuery
            //
            this.printDocumentQuery.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocumentQuery_PrintPage);
            //
            // dataGridViewTextBoxColumn1
            //
            this.dataGridViewTextBoxColumn1.DataPropertyName = "ColumnName";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn1.FillWeight = 150F;
            this.dataGridViewTextBoxColumn1.HeaderText = "列名";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 150;
            //
            // dataGridViewCheckBoxColumn1
            //
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "Output";
            this.dataGridViewCheckBoxColumn1.FillWeight = 40F;
            this.dataGridViewCheckBoxColumn1.HeaderText = "出力";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Width = 40;
            //
            // dataGridViewTextBoxColumn2
            //
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Condition";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn2.FillWeight = 150F;
            this.dataGridViewTextBoxColumn2.HeaderText = "条件（=）";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 150;
            //
            // dataGridViewTextBoxColumn3
            //
            this.dataGridViewTextBoxColumn3.DataPropertyName = "SortNumber";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn3.FillWeight = 80F;
            this.dataGridViewTextBoxColumn3.HeaderText = "ソート順序";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 80;
            //
            // dataGridViewComboBoxColumn1
            //
            this.dataGridViewComboBoxColumn1.DataPropertyName = "SortOrder";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewComboBoxColumn1.DefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewComboBoxColumn1.FillWeight = 80F;
            this.dataGridViewComboBoxColumn1.HeaderText = "ソート方向";
            this.dataGridViewComboBoxColumn1.Items.AddRange(new object[] {
            "ASC",
            "DESC"});
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            this.dataGridViewComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn1.Width = 80;
            //
            // dataGridViewComboBoxColumn2
            //
            this.dataGridViewComboBoxColumn2.DataPropertyName = "DbType";
            this.dataGridViewComboBoxColumn2.FillWeight = 120F;
            this.dataGridViewComboBoxColumn2.HeaderText = "データ型";
            this.dataGridViewComboBoxColumn2.Items.AddRange(new object[] {
            "汎用(暗黙変換)[Object]",
            "非Unicode可変長文字列[AnsiString]",
            "非Unicode固定長文字列[AnsiStringFixedLength]",
            "Unicode可変長文字列[String]",
            "Unicode固定長文字列[StringFixedLength]",
            "ブール値[Boolean]",
            "日付と時刻[Date]",
            "日付と時刻[Time]",
            "日時[DateTime]",
            "数値[Decimal]",
            "可変長数値[VarNumeric]",
            "浮動小数点を表す数値[Single]",
            "浮動小数点を表す数値[Double]",
            "8ビット整数[SByte]",
            "16ビット整数[Int16]",
            "32ビット整数[Int32]",
            "64ビット整数[Int64]",
            "8ビット整数(符号なし)[Byte]",
            "16ビット整数(符号なし)[UInt16]",
            "32ビット整数(符号なし)[UInt32]",
            "64ビット整数(符号なし)[UInt64]",
            "通貨[Currency]"});
            this.dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
            this.dataGridViewComboBoxColumn2.Width = ListColumnMinWidth;
            //
            // FormTabPageQuery
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 465);
            this.Controls.Add(this.sptBase);
            this.MainMenuStrip = this.mspMenuQuery;
            this.Name = "FormTabPageQuery";
            this.Text = "";
            this.Load += new System.EventHandler(this.FormTabPageQuery_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTabPageQuery_FormClosing);
            this.Activated += new System.EventHandler(this.FormTabPageQuery_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormTabPageQuery_KeyDown);
            this.sptBase.Panel1.ResumeLayout(false);
            this.sptBase.Panel2.ResumeLayout(false);
            this.sptBase.ResumeLayout(false);
            this.sptQuery.Panel1.ResumeLayout(false);
            this.sptQuery.Panel2.ResumeLayout(false);
            this.sptQuery.ResumeLayout(false);
            this.tscQuery.ContentPanel.ResumeLayout(false);
            this.tscQuery.TopToolStripPanel.ResumeLayout(false);
            this.tscQuery.TopToolStripPanel.PerformLayout();
            this.tscQuery.ResumeLayout(false);
            this.tscQuery.PerformLayout();
            this.sptParameters.Panel1.ResumeLayout(false);
            this.sptParameters.Panel2.ResumeLayout(false);
            this.sptParameters.ResumeLayout(false);
            this.tscParameters.ContentPanel.ResumeLayout(false);
            this.tscParameters.TopToolStripPanel.ResumeLayout(false);
            this.tscParameters.TopToolStripPanel.PerformLayout();
            this.tscParameters.ResumeLayout(false);
            this.tscParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetParameters)).EndInit();
            this.tspParameters.ResumeLayout(false);
            this.tspParameters.PerformLayout();
            this.tspToolBarQuery.ResumeLayout(false);
            this.tspToolBarQuery.PerformLayout();
            this.mspMenuQuery.ResumeLayout(false);
            this.mspMenuQuery.PerformLayout();
            this.sptCondition.Panel1.ResumeLayout(false);
            this.sptCondition.Panel2.ResumeLayout(false);
            this.sptCondition.ResumeLayout(false);
            this.sptConditionFree.Panel1.ResumeLayout(false);
            this.sptConditionFree.Panel1.PerformLayout();
            this.sptConditionFree.Panel2.ResumeLayout(false);
            this.sptConditionFree.Panel2.PerformLayout();
            this.sptConditionFree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAutoQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.queryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetAutoQuery)).EndInit();
            this.tabQuery.ResumeLayout(false);
            this.tpgResult.ResumeLayout(false);
            this.tpgResult.PerformLayout();
            this.tscList.ContentPanel.ResumeLayout(false);
            this.tscList.TopToolStripPanel.ResumeLayout(false);
            this.tscList.TopToolStripPanel.PerformLayout();
            this.tscList.ResumeLayout(false);
            this.tscList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.tspToolBarList.ResumeLayout(false);
            this.tspToolBarList.PerformLayout();
            this.tpgOutput.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
