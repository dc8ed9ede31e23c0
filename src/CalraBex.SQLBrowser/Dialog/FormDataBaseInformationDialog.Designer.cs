using System.Windows.Forms;

namespace CalraBex.SQLBrowser.Dialog
{
    partial class FormDataBaseInformationDialog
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

        private void InitializeComponent()
        {
            this.lblProductName = new Label();
            this.txtProductName = new TextBox();
            this.lblVersion = new Label();
            this.txtVersion = new TextBox();
            this.lblParameterMaker = new Label();
            this.txtParameterMaker = new TextBox();
            this.btnOK = new Button();
            this.SuspendLayout();
            // lblProductName
            this.lblProductName.AutoSize = true;
            this.lblProductName.Location = new System.Drawing.Point(12, 15);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Text = "製品名:";
            // txtProductName
            this.txtProductName.Location = new System.Drawing.Point(130, 12);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.ReadOnly = true;
            this.txtProductName.Size = new System.Drawing.Size(220, 19);
            this.txtProductName.TabIndex = 0;
            // lblVersion
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(12, 42);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = "バージョン:";
            // txtVersion
            this.txtVersion.Location = new System.Drawing.Point(130, 39);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.Size = new System.Drawing.Size(220, 19);
            this.txtVersion.TabIndex = 1;
            // lblParameterMaker
            this.lblParameterMaker.AutoSize = true;
            this.lblParameterMaker.Location = new System.Drawing.Point(12, 69);
            this.lblParameterMaker.Name = "lblParameterMaker";
            this.lblParameterMaker.Text = "パラメータマーカ:";
            // txtParameterMaker
            this.txtParameterMaker.Location = new System.Drawing.Point(130, 66);
            this.txtParameterMaker.Name = "txtParameterMaker";
            this.txtParameterMaker.ReadOnly = true;
            this.txtParameterMaker.Size = new System.Drawing.Size(220, 19);
            this.txtParameterMaker.TabIndex = 2;
            // btnOK
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(275, 98);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // FormDataBaseInformationDialog
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(362, 133);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.txtProductName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.txtVersion);
            this.Controls.Add(this.lblParameterMaker);
            this.Controls.Add(this.txtParameterMaker);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDataBaseInformationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "データベースの情報";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label lblProductName;
        private TextBox txtProductName;
        private Label lblVersion;
        private TextBox txtVersion;
        private Label lblParameterMaker;
        private TextBox txtParameterMaker;
        private Button btnOK;
    }
}
