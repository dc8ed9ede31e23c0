using System.Windows.Forms;

namespace CalraBex.SQLBrowser.TabPages
{
    partial class FormTabPageStartPage
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlHeader = new Panel();
            this.picLogo = new PictureBox();
            this.pnlBody = new Panel();
            this.lblConnection = new Label();
            this.lvwConnection = new ListView();
            this.colConnectionName = new ColumnHeader();
            this.colProviderName = new ColumnHeader();
            this.imlConnection = new ImageList(this.components);
            this.lnkConnection = new LinkLabel();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // pnlHeader
            this.pnlHeader.BackgroundImage = global::CalraBex.SQLBrowser.Properties.Resources.StartPageHeaderMiddle;
            this.pnlHeader.Controls.Add(this.picLogo);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(600, 64);
            // picLogo
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.Image = global::CalraBex.SQLBrowser.Properties.Resources.StartPageLogo;
            this.picLogo.Location = new System.Drawing.Point(12, 8);
            this.picLogo.Name = "picLogo";
            this.picLogo.SizeMode = PictureBoxSizeMode.AutoSize;
            // pnlBody
            this.pnlBody.BackgroundImage = global::CalraBex.SQLBrowser.Properties.Resources.StartPageBack;
            this.pnlBody.Controls.Add(this.lblConnection);
            this.pnlBody.Controls.Add(this.lvwConnection);
            this.pnlBody.Controls.Add(this.lnkConnection);
            this.pnlBody.Dock = DockStyle.Fill;
            this.pnlBody.Name = "pnlBody";
            // lblConnection
            this.lblConnection.AutoSize = true;
            this.lblConnection.BackColor = System.Drawing.Color.Transparent;
            this.lblConnection.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.lblConnection.Location = new System.Drawing.Point(20, 16);
            this.lblConnection.Name = "lblConnection";
            this.lblConnection.Text = "最近の接続";
            // lvwConnection
            this.lvwConnection.Columns.AddRange(new ColumnHeader[] {
            this.colConnectionName,
            this.colProviderName});
            this.lvwConnection.FullRowSelect = true;
            this.lvwConnection.Location = new System.Drawing.Point(24, 44);
            this.lvwConnection.MultiSelect = false;
            this.lvwConnection.Name = "lvwConnection";
            this.lvwConnection.Size = new System.Drawing.Size(400, 200);
            this.lvwConnection.SmallImageList = this.imlConnection;
            this.lvwConnection.TabIndex = 0;
            this.lvwConnection.UseCompatibleStateImageBehavior = false;
            this.lvwConnection.View = View.Details;
            this.lvwConnection.ItemActivate += new System.EventHandler(this.lvwConnection_ItemActivate);
            // colConnectionName
            this.colConnectionName.Text = "接続名";
            this.colConnectionName.Width = 180;
            // colProviderName
            this.colProviderName.Text = "データ プロバイダー";
            this.colProviderName.Width = 200;
            // imlConnection
            this.imlConnection.ColorDepth = ColorDepth.Depth24Bit;
            this.imlConnection.Images.Add(global::CalraBex.SQLBrowser.Properties.Resources.Connection);
            // lnkConnection
            this.lnkConnection.AutoSize = true;
            this.lnkConnection.BackColor = System.Drawing.Color.Transparent;
            this.lnkConnection.Image = global::CalraBex.SQLBrowser.Properties.Resources.ConnectionAdd;
            this.lnkConnection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkConnection.Location = new System.Drawing.Point(24, 256);
            this.lnkConnection.Name = "lnkConnection";
            this.lnkConnection.TabIndex = 1;
            this.lnkConnection.TabStop = true;
            this.lnkConnection.Text = "データベースへの接続...";
            this.lnkConnection.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkConnection_LinkClicked);
            // FormTabPageStartPage
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlHeader);
            this.Name = "FormTabPageStartPage";
            this.Text = "スタート ページ";
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Panel pnlHeader;
        private PictureBox picLogo;
        private Panel pnlBody;
        private Label lblConnection;
        private ListView lvwConnection;
        private ColumnHeader colConnectionName;
        private ColumnHeader colProviderName;
        private ImageList imlConnection;
        private LinkLabel lnkConnection;
    }
}
