using System;

using System.Windows.Forms;

namespace CalraBex.SQLBrowser.Dialog
{
    partial class FormConnectionDataSourceDialog
    {
        #region "Windows フォーム デザイナで生成されたコード"

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.sptBase = new SplitContainer();
            this.sptSelect = new SplitContainer();
            this.sptSelectBase = new SplitContainer();
            this.sptDataSource = new SplitContainer();
            this.lblDataSource = new Label();
            this.lstDataSource = new ListBox();
            this.grpDescription = new GroupBox();
            this.pnlDescription = new FlowLayoutPanel();
            this.lblDescription = new Label();
            this.sptButtonBase = new SplitContainer();
            this.sptCommonButton = new SplitContainer();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.sptBase.Panel1.SuspendLayout();
            this.sptBase.Panel2.SuspendLayout();
            this.sptBase.SuspendLayout();
            this.sptSelect.Panel1.SuspendLayout();
            this.sptSelect.SuspendLayout();
            this.sptSelectBase.Panel1.SuspendLayout();
            this.sptSelectBase.Panel2.SuspendLayout();
            this.sptSelectBase.SuspendLayout();
            this.sptDataSource.Panel1.SuspendLayout();
            this.sptDataSource.Panel2.SuspendLayout();
            this.sptDataSource.SuspendLayout();
            this.grpDescription.SuspendLayout();
            this.pnlDescription.SuspendLayout();
            this.sptButtonBase.Panel2.SuspendLayout();
            this.sptButtonBase.SuspendLayout();
            this.sptCommonButton.Panel1.SuspendLayout();
            this.sptCommonButton.Panel2.SuspendLayout();
            this.sptCommonButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // sptBase
            // 
            this.sptBase.FixedPanel = FixedPanel.Panel2;
            this.sptBase.IsSplitterFixed = true;
            this.sptBase.Location = new System.Drawing.Point(12, 12);
            this.sptBase.Name = "sptBase";
            this.sptBase.Orientation = Orientation.Horizontal;
            // 
            // sptBase.Panel1
            // 
            this.sptBase.Panel1.Controls.Add(this.sptSelect);
            this.sptBase.Panel1MinSize = 100;
            // 
            // sptBase.Panel2
            // 
            this.sptBase.Panel2.Controls.Add(this.sptButtonBase);
            this.sptBase.Panel2MinSize = 23;
            this.sptBase.Size = new System.Drawing.Size(535, 199);
            this.sptBase.SplitterDistance = 172;
            this.sptBase.TabIndex = 5;
            this.sptBase.TabStop = false;
            // 
            // sptSelect
            // 
            this.sptSelect.Dock = DockStyle.Fill;
            this.sptSelect.FixedPanel = FixedPanel.Panel2;
            this.sptSelect.IsSplitterFixed = true;
            this.sptSelect.Location = new System.Drawing.Point(0, 0);
            this.sptSelect.Name = "sptSelect";
            this.sptSelect.Orientation = Orientation.Horizontal;
            // 
            // sptSelect.Panel1
            // 
            this.sptSelect.Panel1.Controls.Add(this.sptSelectBase);
            this.sptSelect.Panel2MinSize = 5;
            this.sptSelect.Size = new System.Drawing.Size(535, 172);
            this.sptSelect.SplitterDistance = 163;
            this.sptSelect.TabIndex = 0;
            this.sptSelect.TabStop = false;
            // 
            // sptSelectBase
            // 
            this.sptSelectBase.Dock = DockStyle.Fill;
            this.sptSelectBase.Location = new System.Drawing.Point(0, 0);
            this.sptSelectBase.Name = "sptSelectBase";
            // 
            // sptSelectBase.Panel1
            // 
            this.sptSelectBase.Panel1.Controls.Add(this.sptDataSource);
            // 
            // sptSelectBase.Panel2
            // 
            this.sptSelectBase.Panel2.Controls.Add(this.grpDescription);
            this.sptSelectBase.Size = new System.Drawing.Size(535, 163);
            this.sptSelectBase.SplitterDistance = 213;
            this.sptSelectBase.SplitterWidth = 8;
            this.sptSelectBase.TabIndex = 0;
            this.sptSelectBase.TabStop = false;
            // 
            // sptDataSource
            // 
            this.sptDataSource.Dock = DockStyle.Fill;
            this.sptDataSource.FixedPanel = FixedPanel.Panel1;
            this.sptDataSource.IsSplitterFixed = true;
            this.sptDataSource.Location = new System.Drawing.Point(0, 0);
            this.sptDataSource.Name = "sptDataSource";
            this.sptDataSource.Orientation = Orientation.Horizontal;
            // 
            // sptDataSource.Panel1
            // 
            this.sptDataSource.Panel1.Controls.Add(this.lblDataSource);
            this.sptDataSource.Panel1MinSize = 12;
            // 
            // sptDataSource.Panel2
            // 
            this.sptDataSource.Panel2.Controls.Add(this.lstDataSource);
            this.sptDataSource.Size = new System.Drawing.Size(213, 163);
            this.sptDataSource.SplitterDistance = 12;
            this.sptDataSource.TabIndex = 0;
            this.sptDataSource.TabStop = false;
            // 
            // lblDataSource
            // 
            this.lblDataSource.AutoSize = true;
            this.lblDataSource.Location = new System.Drawing.Point(3, 0);
            this.lblDataSource.Name = "lblDataSource";
            this.lblDataSource.Size = new System.Drawing.Size(61, 12);
            this.lblDataSource.TabIndex = 0;
            this.lblDataSource.Text = "データソース";
            // 
            // lstDataSource
            // 
            this.lstDataSource.Dock = DockStyle.Fill;
            this.lstDataSource.FormattingEnabled = true;
            this.lstDataSource.ItemHeight = 12;
            this.lstDataSource.Location = new System.Drawing.Point(0, 0);
            this.lstDataSource.Name = "lstDataSource";
            this.lstDataSource.Size = new System.Drawing.Size(213, 136);
            this.lstDataSource.TabIndex = 0;
            this.lstDataSource.SelectedIndexChanged += new System.EventHandler(this.lstDataSource_SelectedIndexChanged);
            this.lstDataSource.DoubleClick += new System.EventHandler(this.lstDataSource_DoubleClick);
            // 
            // grpDescription
            // 
            this.grpDescription.Controls.Add(this.pnlDescription);
            this.grpDescription.Dock = DockStyle.Fill;
            this.grpDescription.Location = new System.Drawing.Point(0, 0);
            this.grpDescription.Name = "grpDescription";
            this.grpDescription.Padding = new System.Windows.Forms.Padding(8);
            this.grpDescription.Size = new System.Drawing.Size(314, 163);
            this.grpDescription.TabIndex = 0;
            this.grpDescription.TabStop = false;
            this.grpDescription.Text = "説明";
            // 
            // pnlDescription
            // 
            this.pnlDescription.Controls.Add(this.lblDescription);
            this.pnlDescription.Dock = DockStyle.Fill;
            this.pnlDescription.Location = new System.Drawing.Point(8, 20);
            this.pnlDescription.Name = "pnlDescription";
            this.pnlDescription.Size = new System.Drawing.Size(298, 135);
            this.pnlDescription.TabIndex = 1;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(3, 0);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(35, 12);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "{説明}";
            // 
            // sptButtonBase
            // 
            this.sptButtonBase.Dock = DockStyle.Fill;
            this.sptButtonBase.FixedPanel = FixedPanel.Panel2;
            this.sptButtonBase.IsSplitterFixed = true;
            this.sptButtonBase.Location = new System.Drawing.Point(0, 0);
            this.sptButtonBase.Name = "sptButtonBase";
            this.sptButtonBase.Panel1MinSize = 23;
            // 
            // sptButtonBase.Panel2
            // 
            this.sptButtonBase.Panel2.Controls.Add(this.sptCommonButton);
            this.sptButtonBase.Panel2MinSize = 23;
            this.sptButtonBase.Size = new System.Drawing.Size(535, 23);
            this.sptButtonBase.SplitterDistance = 367;
            this.sptButtonBase.TabIndex = 0;
            this.sptButtonBase.TabStop = false;
            // 
            // sptCommonButton
            // 
            this.sptCommonButton.Dock = DockStyle.Fill;
            this.sptCommonButton.FixedPanel = FixedPanel.Panel2;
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
            this.btnOK.Dock = DockStyle.Fill;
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
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Dock = DockStyle.Fill;
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormConnectionDataSourceDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(559, 223);
            this.Controls.Add(this.sptBase);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConnectionDataSourceDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "データソースの選択";
            this.Load += new System.EventHandler(this.FormConnectionProvider_Load);
            this.SizeChanged += new System.EventHandler(this.FormConnectionProvider_SizeChanged);
            this.sptBase.Panel1.ResumeLayout(false);
            this.sptBase.Panel2.ResumeLayout(false);
            this.sptBase.ResumeLayout(false);
            this.sptSelect.Panel1.ResumeLayout(false);
            this.sptSelect.ResumeLayout(false);
            this.sptSelectBase.Panel1.ResumeLayout(false);
            this.sptSelectBase.Panel2.ResumeLayout(false);
            this.sptSelectBase.ResumeLayout(false);
            this.sptDataSource.Panel1.ResumeLayout(false);
            this.sptDataSource.Panel1.PerformLayout();
            this.sptDataSource.Panel2.ResumeLayout(false);
            this.sptDataSource.ResumeLayout(false);
            this.grpDescription.ResumeLayout(false);
            this.pnlDescription.ResumeLayout(false);
            this.pnlDescription.PerformLayout();
            this.sptButtonBase.Panel2.ResumeLayout(false);
            this.sptButtonBase.ResumeLayout(false);
            this.sptCommonButton.Panel1.ResumeLayout(false);
            this.sptCommonButton.Panel2.ResumeLayout(false);
            this.sptCommonButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SplitContainer sptBase;
        private SplitContainer sptButtonBase;
        private SplitContainer sptCommonButton;
        private Button btnOK;
        private Button btnCancel;
        private ListBox lstDataSource;
        private SplitContainer sptSelectBase;
        private SplitContainer sptDataSource;
        private Label lblDataSource;
        private GroupBox grpDescription;
        private FlowLayoutPanel pnlDescription;
        private Label lblDescription;
        private SplitContainer sptSelect;
        private DataSetFactoryClass.FactoryClassDataTable _dtFactoryClasses;
        private DataSetFactoryClass.FactoryClassRow _datasource;
    }
}
