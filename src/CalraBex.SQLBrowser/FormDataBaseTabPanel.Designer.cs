namespace CalraBex.SQLBrowser
{
    partial class FormDataBaseTabPanel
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
            this.tbcForm = new CalraBex.UIControls.TabFormControl();
            this.SuspendLayout();
            // 
            // tbcForm
            // 
            this.tbcForm.AllowDrop = true;
            this.tbcForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcForm.Location = new System.Drawing.Point(0, 0);
            this.tbcForm.Name = "tbcForm";
            this.tbcForm.Size = new System.Drawing.Size(592, 366);
            this.tbcForm.TabIndex = 0;
            // 
            // FormDataBaseTabPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 366);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.tbcForm);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormDataBaseTabPanel";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.Document;
            this.Text = "クエリー";
            this.ResumeLayout(false);

        }

        #endregion

        private CalraBex.UIControls.TabFormControl tbcForm;
    }
}
