namespace CalraBex.SQLBrowser
{
    partial class FormDataBaseQueryHistory
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer support required method - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvwHistory = new System.Windows.Forms.ListView();
            this.colExecuted = new System.Windows.Forms.ColumnHeader();
            this.colQuery = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvwHistory
            // 
            this.lvwHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colExecuted,
            this.colQuery});
            this.lvwHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwHistory.FullRowSelect = true;
            this.lvwHistory.HideSelection = false;
            this.lvwHistory.Location = new System.Drawing.Point(0, 0);
            this.lvwHistory.MultiSelect = false;
            this.lvwHistory.Name = "lvwHistory";
            this.lvwHistory.Size = new System.Drawing.Size(292, 266);
            this.lvwHistory.TabIndex = 0;
            this.lvwHistory.UseCompatibleStateImageBehavior = false;
            this.lvwHistory.View = System.Windows.Forms.View.Details;
            this.lvwHistory.ItemActivate += new System.EventHandler(this.lvwHistory_ItemActivate);
            // 
            // colExecuted
            // 
            this.colExecuted.Text = "実行日時";
            this.colExecuted.Width = 120;
            // 
            // colQuery
            // 
            this.colQuery.Text = "クエリー";
            this.colQuery.Width = 300;
            // 
            // FormDataBaseQueryHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.lvwHistory);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)(((((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft)
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight)
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop)
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom)));
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.HideOnClose = true;
            this.Name = "FormDataBaseQueryHistory";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeft;
            this.Text = "クエリー実行履歴";
            this.Load += new System.EventHandler(this.FormDataBaseQueryHistory_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvwHistory;
        private System.Windows.Forms.ColumnHeader colExecuted;
        private System.Windows.Forms.ColumnHeader colQuery;
    }
}
