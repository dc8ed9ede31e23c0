/*
 * A user control for picking a font, with a name box filled from the installed families, a size
 * box with preset point sizes and a sample label drawn in the chosen font. Each box calls
 * RefreshSample when it loses focus or its selection changes, so the sample follows both. FontName
 * and FontSize read and write the box texts directly. ValidateInput checks both texts and reports
 * a bad one by throwing an Exception whose message is FontError or SizeError.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel;

using Converter = System.Convert;

namespace CalraBex.UIControls
{
    /// <summary>
    /// フォント選択のコントロールクラス
    /// </summary>
    [ToolboxBitmap(typeof(FontSelector), "FontSelector.FontSelector.bmp")]
    [ToolboxItem(true)]
    public class FontSelector : UserControl
    {
        /// <summary>
        /// フォント名エラーメッセージ
        /// </summary>
        public const string FontError = "FontError";
        /// <summary>
        /// サイズエラーメッセージ
        /// </summary>
        public const string SizeError = "SizeError";

        /// <summary>
        /// Its items are installed family names as strings, and its Text is what FontName returns.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbFont;
        private System.Windows.Forms.Label lblSample;
        private System.Windows.Forms.GroupBox grpSample;
        /// <summary>
        /// Its Text is parsed as an integer size by FontSize, RefreshSample and ValidateInput.
        /// MaxLength 3 caps typed sizes at three characters, for example "999".
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSize;
        private System.Windows.Forms.Label lblFont;
        private System.Windows.Forms.Label lblSize;

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent() {
            this.cmbFont = new System.Windows.Forms.ComboBox();
            this.lblSample = new System.Windows.Forms.Label();
            this.grpSample = new System.Windows.Forms.GroupBox();
            this.cmbSize = new System.Windows.Forms.ComboBox();
            this.lblFont = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.grpSample.SuspendLayout();
            this.SuspendLayout();
            this.cmbFont.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmbFont.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmbFont.FormattingEnabled = true;
            this.cmbFont.Location = new System.Drawing.Point(0, 15);
            this.cmbFont.Name = "cmbFont";
            this.cmbFont.Size = new System.Drawing.Size(204, 60);
            this.cmbFont.TabIndex = 0;
            this.cmbFont.Text = "ＭＳ ゴシック";
            this.cmbFont.SelectedIndexChanged += new System.EventHandler(this.cmbFont_SelectedIndexChanged);
            this.cmbFont.Leave += new System.EventHandler(this.cmbFont_Leave);
            this.lblSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSample.Location = new System.Drawing.Point(5, 17);
            this.lblSample.Name = "lblSample";
            this.lblSample.Padding = new System.Windows.Forms.Padding(4);
            this.lblSample.Size = new System.Drawing.Size(260, 37);
            this.lblSample.TabIndex = 2;
            this.lblSample.Text = "Aaあぁｱｧ亜字";
            this.lblSample.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.grpSample.Controls.Add(this.lblSample);
            this.grpSample.Location = new System.Drawing.Point(0, 82);
            this.grpSample.Name = "grpSample";
            this.grpSample.Padding = new System.Windows.Forms.Padding(5);
            this.grpSample.Size = new System.Drawing.Size(270, 59);
            this.grpSample.TabIndex = 3;
            this.grpSample.TabStop = false;
            this.grpSample.Text = "サンプル";
            this.cmbSize.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmbSize.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmbSize.FormattingEnabled = true;
            this.cmbSize.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "11",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "36",
            "48",
            "72"});
            this.cmbSize.Location = new System.Drawing.Point(210, 15);
            this.cmbSize.MaxLength = 3;
            this.cmbSize.Name = "cmbSize";
            this.cmbSize.Size = new System.Drawing.Size(60, 60);
            this.cmbSize.TabIndex = 7;
            this.cmbSize.Text = "10";
            this.cmbSize.SelectedIndexChanged += new System.EventHandler(this.cmbSize_SelectedIndexChanged);
            this.cmbSize.Leave += new System.EventHandler(this.cmbSize_Leave);
            this.lblFont.AutoSize = true;
            this.lblFont.Location = new System.Drawing.Point(1, 0);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(67, 12);
            this.lblFont.TabIndex = 8;
            this.lblFont.Text = "フォント名(&F):";
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(208, 0);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(51, 12);
            this.lblSize.TabIndex = 9;
            this.lblSize.Text = "サイズ(&S):";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.lblFont);
            this.Controls.Add(this.cmbSize);
            this.Controls.Add(this.grpSample);
            this.Controls.Add(this.cmbFont);
            this.Name = "FontSelector";
            this.Size = new System.Drawing.Size(270, 142);
            this.Load += new System.EventHandler(this.FontSelector_Load);
            this.grpSample.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #region IDisposable メンバ

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// コンテナ
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FontSelector() {
            // This must run first, because cmbFont is created in InitializeComponent and is null
            // before it.
            InitializeComponent();
            InstalledFontCollection fonts = new InstalledFontCollection();

            foreach (FontFamily family in fonts.Families) {
                // Only families that support the regular style are listed, since the sample always
                // builds a regular font.
                if (family.IsStyleAvailable(FontStyle.Regular)) {
                    this.cmbFont.Items.Add(family.Name);
                }
            }
            // Only the family name strings were copied into the list, so the collection can be
            // released here.
            fonts.Dispose();
        }

        [Browsable(false)]
        [DefaultValue(10)]
        public int FontSize {
            // Throws when the text is not an integer, unlike RefreshSample which uses TryParse;
            // call ValidateInput first when the text may have been typed.
            get { return Converter.ToInt32(cmbSize.Text); }
            // Setting the size does not redraw the sample by itself. Call RefreshSample to show
            // it.
            set { cmbSize.Text = value.ToString(); }
        }

        [DefaultValue("ＭＳ ゴシック"), Browsable(false)]
        public string FontName {
            // This returns the typed text, which can differ from the selected item that
            // RefreshSample prefers.
            get { return cmbFont.Text; }
            set { cmbFont.Text = value; }
        }

        private void FontSelector_Load(object sender, EventArgs e) {
        }

        private void cmbFont_Leave(object sender, EventArgs e) {
            // Leave catches text typed by hand, which may not change the selected index.
            this.RefreshSample();
        }

        private void cmbSize_Leave(object sender, EventArgs e) {
            this.RefreshSample();
        }

        private void cmbFont_SelectedIndexChanged(object sender, EventArgs e) {
            this.RefreshSample();
        }

        private void cmbSize_SelectedIndexChanged(object sender, EventArgs e) {
            this.RefreshSample();
        }

        /// <summary>
        /// サンプル表示の更新
        /// </summary>
        public void RefreshSample() {
            int fontSize = 8;

            // A size that does not parse leaves the sample unchanged instead of failing; the 8
            // above is overwritten either way.
            if (!int.TryParse(cmbSize.Text, out fontSize)) {
                return;
            }

            // A selected list item takes priority over the typed text, so a partial entry
            // completed by autocomplete still resolves to a full family name.
            string fontName = cmbFont.SelectedIndex > -1 ? cmbFont.Items[cmbFont.SelectedIndex].ToString() : cmbFont.Text;
            Font sampleFont = null;
            // Font construction can throw for sizes such as zero or negative; the error is
            // swallowed and the previous sample font stays.
            try {
                sampleFont = new Font(fontName, fontSize);
                lblSample.Font = sampleFont;
            }
            catch {
            }
        }

        /// <summary>
        /// フォント名にフォーカスを移動する
        /// </summary>
        public void FocusFont() {
            cmbFont.Focus();
        }

        /// <summary>
        /// サイズにフォーカスを移動する
        /// </summary>
        public void FocusSize() {
            cmbSize.Focus();
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        public void ValidateInput() {
            // The font name is checked before the size, so when both are wrong only FontError is
            // thrown.
            bool isExist = false;

            // The match is exact and case-sensitive against the installed family names added in
            // the constructor.
            for (int i = 0; i < cmbFont.Items.Count; i++) {
                if (cmbFont.Text == cmbFont.Items[i].ToString()) {
                    isExist = true;
                    break;
                }
            }

            if (!isExist) {
                // The message is the constant FontError so callers can tell which field failed and
                // move focus with FocusFont or FocusSize.
                throw new Exception(FontError);
            }

            int iSize = 8;
            // Only parsing is checked, so "0" or "-3" pass here even though the Font constructor
            // in RefreshSample rejects them.
            if (!int.TryParse(cmbSize.Text, out iSize)) {
                throw new Exception(SizeError);
            }
        }
    }
}
