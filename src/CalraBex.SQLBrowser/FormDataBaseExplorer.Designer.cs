namespace CalraBex.SQLBrowser
{
    partial class FormDataBaseExplorer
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
            this.components = new System.ComponentModel.Container();
            this.tvwExplorer = new CalraBex.UIControls.TreeViewEx();
            this.cmsExplorer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiShow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowCondition = new System.Windows.Forms.ToolStripMenuItem();
            this.tspExplorer = new System.Windows.Forms.ToolStrip();
            this.tsbDataBaseList = new System.Windows.Forms.ToolStripButton();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.cmsExplorer.SuspendLayout();
            this.tspExplorer.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvwExplorer
            // 
            this.tvwExplorer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvwExplorer.ContextMenuStrip = this.cmsExplorer;
            this.tvwExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwExplorer.HideSelection = false;
            this.tvwExplorer.Location = new System.Drawing.Point(0, 25);
            this.tvwExplorer.Name = "tvwExplorer";
            this.tvwExplorer.Size = new System.Drawing.Size(292, 241);
            this.tvwExplorer.TabIndex = 1;
            // 
            // cmsExplorer
            // 
            this.cmsExplorer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiShow,
            this.tsmiShowCondition});
            this.cmsExplorer.Name = "cmsExplorer";
            this.cmsExplorer.Size = new System.Drawing.Size(250, 48);
            // 
            // tsmiShow
            // 
            this.tsmiShow.Name = "tsmiShow";
            this.tsmiShow.Size = new System.Drawing.Size(249, 22);
            this.tsmiShow.Text = "テーブル データを表示（全件）(&S)";
            // 
            // tsmiShowCondition
            // 
            this.tsmiShowCondition.Name = "tsmiShowCondition";
            this.tsmiShowCondition.Size = new System.Drawing.Size(249, 22);
            this.tsmiShowCondition.Text = "（条件指定）(&C)";
            // 
            // tspExplorer
            // 
            this.tspExplorer.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tspExplorer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbDataBaseList,
            this.tsbRefresh});
            this.tspExplorer.Location = new System.Drawing.Point(0, 0);
            this.tspExplorer.Name = "tspExplorer";
            this.tspExplorer.Size = new System.Drawing.Size(292, 25);
            this.tspExplorer.TabIndex = 0;
            // 
            // tsbDataBaseList
            // 
            this.tsbDataBaseList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDataBaseList.Image = global::CalraBex.SQLBrowser.Properties.Resources.DataBaseList;
            this.tsbDataBaseList.Name = "tsbDataBaseList";
            this.tsbDataBaseList.Size = new System.Drawing.Size(23, 22);
            this.tsbDataBaseList.Text = "オブジェクト リスト";
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRefresh.Image = global::CalraBex.SQLBrowser.Properties.Resources.Refresh;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new System.Drawing.Size(23, 22);
            this.tsbRefresh.Text = "最新の情報に更新";
            // 
            // FormDataBaseExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.tvwExplorer);
            this.Controls.Add(this.tspExplorer);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)(((((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft)
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight)
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop)
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom)));
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.HideOnClose = true;
            this.Name = "FormDataBaseExplorer";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeft;
            this.Text = "データベース エクスプローラ";
            this.cmsExplorer.ResumeLayout(false);
            this.tspExplorer.ResumeLayout(false);
            this.tspExplorer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CalraBex.UIControls.TreeViewEx tvwExplorer;
        private System.Windows.Forms.ContextMenuStrip cmsExplorer;
        private System.Windows.Forms.ToolStripMenuItem tsmiShow;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowCondition;
        private System.Windows.Forms.ToolStrip tspExplorer;
        private System.Windows.Forms.ToolStripButton tsbDataBaseList;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
    }
}
