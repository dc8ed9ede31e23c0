/*
 * Draws a bitmap on a transparent-background control with one chosen color made transparent. It
 * can also move itself into another parent control when painted. The Bitmap setter keeps a private
 * copy, which OnPaint makes transparent and draws at the top-left corner, and Dispose releases
 * that copy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CalraBex.UIControls.Properties;

namespace CalraBex.UIControls
{
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(TransparentBitmapBox), "TransparentBitmapBox.TransparentBitmapBox.bmp")]
    public class TransparentBitmapBox : Control
    {
        #region IDisposable メンバ

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (this._bitmap != null)
            {
                this._bitmap.Dispose();
                this._bitmap = null;
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// コンテナ
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Bitmap _bitmap = null;
        /// <summary>
        /// Magenta is the default color to drop. A new TransparentColor takes effect on the next
        /// paint.
        /// </summary>
        private Color _transparentColor = Color.Magenta;
        private Control _parent = null;

        public TransparentBitmapBox()
        {
            // The style is set before BackColor because Windows Forms rejects a transparent back
            // color on a control without it.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.InitializeComponent();
        }
        /// <summary>
        /// 表示する元イメージ
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                return this._bitmap;
            }
            set
            {
                // The setter stores a copy, so MakeTransparent during paint never alters the
                // caller's bitmap. A null value throws here. The previous copy is disposed.
                Bitmap bitmap = this._bitmap;
                this._bitmap = new Bitmap(value);
                if (bitmap != null) bitmap.Dispose();
            }
        }

        /// <summary>
        /// 透明色を取得または設定する
        /// </summary>
        public Color TransparentColor
        {
            get
            {
                return this._transparentColor;
            }
            set
            {
                this._transparentColor = value;
            }
        }

        public Control ShowParent
        {
            get
            {
                return this._parent;
            }
            set
            {
                this._parent = value;
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            try
            {
                if (!this.DesignMode)
                {
                    // When ShowParent differs from the current parent, the control moves itself
                    // into ShowParent and shifts its position by that parent's offset. Example:
                    // Top 100 with a parent at Top 30 becomes 70. After the move, Parent equals
                    // ShowParent, so this step is skipped on later paints.
                    if (this._parent != null && this._parent != this.Parent)
                    {
                        this._parent.Controls.Add(this);
                        this.Top -= this._parent.Top;
                        this.Left -= this._parent.Left;
                    }
                }

                if (this._bitmap == null)
                {
                    return;
                }

                if (!this.DesignMode)
                {
                    // MakeTransparent is applied to the copy on every paint outside the designer,
                    // so the designer shows the color unchanged.
                    this._bitmap.MakeTransparent(this._transparentColor);
                }

                using (Graphics graphics = this.CreateGraphics())
                {
                    // Drawn through CreateGraphics at the control's top-left corner at the
                    // bitmap's own size. The catch below swallows any exception raised in this
                    // method.
                    graphics.DrawImage(this._bitmap, 0, 0);
                }
            }
            catch
            {
            }
        }

    }
}
