// Stand-in for a DockPanelSuite theme package: the panes, windows, captions, tab strips,
// splitters, drag indicators and drag outline of the plain theme, in their plainest form.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace PlainDockTheme
{
    /// <summary>
    /// Only the tab strips draw active and inactive tabs in the skin's gradients. The published
    /// themes' captions also draw auto-hide and options buttons, and their strips scroll document
    /// tabs with an overflow list; here the caption has only a close cross, and tabs past the
    /// strip's width are cut off.
    /// </summary>
    internal class PlainDockPane : DockPane
    {
        public PlainDockPane(IDockContent content, DockState visibleState, bool show) : base(content, visibleState, show) { }
        public PlainDockPane(IDockContent content, FloatWindow floatWindow, bool show) : base(content, floatWindow, show) { }
        public PlainDockPane(IDockContent content, DockPane previousPane, DockAlignment alignment, double proportion, bool show) : base(content, previousPane, alignment, proportion, show) { }
        public PlainDockPane(IDockContent content, Rectangle floatWindowBounds, bool show) : base(content, floatWindowBounds, show) { }
    }

    internal class PlainFloatWindow : FloatWindow
    {
        public PlainFloatWindow(DockPanel dockPanel, DockPane pane) : base(dockPanel, pane) { }
        public PlainFloatWindow(DockPanel dockPanel, DockPane pane, Rectangle bounds) : base(dockPanel, pane, bounds) { }
    }

    internal class PlainDockWindow : DockWindow
    {
        public PlainDockWindow(DockPanel dockPanel, DockState dockState) : base(dockPanel, dockState) { }
    }

    /// <summary>ドック ウィンドウの間の仕切り（ドラッグで大きさを変える）</summary>
    internal class PlainWindowSplitter : SplitterBase
    {
        private readonly ISplitterHost _host;

        public PlainWindowSplitter(ISplitterHost host)
        {
            _host = host;
        }

        protected override int SplitterSize
        {
            get { return _host.IsDockWindow ? _host.DockPanel.Theme.Measures.SplitterSize : 0; }
        }

        protected override void StartDrag()
        {
            _host.DockPanel.BeginDrag(_host, _host.DragLimitBounds);
        }
    }

    /// <summary>ペインの見出し（タイトルと閉じるボタン）</summary>
    internal class PlainCaption : DockPaneCaptionBase
    {
        private const int ButtonSize = 14;

        public PlainCaption(DockPane pane) : base(pane)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        protected override int MeasureHeight()
        {
            return Math.Max(Font.Height, ButtonSize) + 6;
        }

        private Rectangle CloseButtonBounds
        {
            get { return new Rectangle(ClientSize.Width - ButtonSize - 4, (ClientSize.Height - ButtonSize) / 2, ButtonSize, ButtonSize); }
        }

        private bool CanClose
        {
            get { return DockPane.ActiveContent != null && DockPane.ActiveContent.DockHandler.CloseButtonVisible; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TabGradient gradient = DockPane.IsActivated
                ? DockPane.DockPanel.Theme.Skin.DockPaneStripSkin.ToolWindowGradient.ActiveCaptionGradient
                : DockPane.DockPanel.Theme.Skin.DockPaneStripSkin.ToolWindowGradient.InactiveCaptionGradient;
            Rectangle rect = ClientRectangle;
            if (rect.Width <= 0 || rect.Height <= 0) return;
            using (Brush brush = new LinearGradientBrush(rect, gradient.StartColor, gradient.EndColor, gradient.LinearGradientMode))
            {
                e.Graphics.FillRectangle(brush, rect);
            }
            string text = DockPane.CaptionText;
            TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(4, 0, rect.Width - ButtonSize - 12, rect.Height), gradient.TextColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            if (CanClose)
            {
                Rectangle button = CloseButtonBounds;
                using (Pen pen = new Pen(gradient.TextColor, 2))
                {
                    e.Graphics.DrawLine(pen, button.Left + 3, button.Top + 3, button.Right - 3, button.Bottom - 3);
                    e.Graphics.DrawLine(pen, button.Right - 3, button.Top + 3, button.Left + 3, button.Bottom - 3);
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && CanClose && CloseButtonBounds.Contains(e.Location))
            {
                DockPane.CloseActiveContent();
                return;
            }
            base.OnMouseUp(e);
        }

        protected override void OnRefreshChanges()
        {
            Invalidate();
        }
    }

    /// <summary>ペインのタブ（文書は上、ツール ウィンドウは下）</summary>
    internal class PlainStrip : DockPaneStripBase
    {
        private const int TabGap = 2;

        public PlainStrip(DockPane pane) : base(pane)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        private bool IsDocument
        {
            get { return Appearance == DockPane.AppearanceStyle.Document; }
        }

        protected override int MeasureHeight()
        {
            // ツール ウィンドウに内容が一つだけならタブは要らない
            if (!IsDocument && Tabs.Count <= 1) return 0;
            return Font.Height + 8;
        }

        private int TabWidth(Tab tab)
        {
            return TextRenderer.MeasureText(tab.Content.DockHandler.TabText ?? string.Empty, Font).Width + 12;
        }

        protected override Rectangle GetTabBounds(Tab tab)
        {
            int x = 0;
            foreach (Tab t in Tabs)
            {
                int width = TabWidth(t);
                if (t == tab) return new Rectangle(x, 0, width, ClientSize.Height);
                x += width + TabGap;
            }
            return Rectangle.Empty;
        }

        protected override int HitTest(Point point)
        {
            for (int i = 0; i < Tabs.Count; i++)
            {
                if (GetTabBounds(Tabs[i]).Contains(point)) return i;
            }
            return -1;
        }

        /// <summary>
        /// This only repaints. The published themes' strips move the first shown document tab so
        /// that the given content's tab comes into view.
        /// </summary>
        protected override void EnsureTabVisible(IDockContent content)
        {
            Invalidate();
        }

        public override GraphicsPath GetOutline(int index)
        {
            GraphicsPath path = new GraphicsPath();
            Rectangle rect = RectangleToScreen(GetTabBounds(Tabs[index]));
            path.AddRectangle(DockPane.RectangleToClient(rect));
            path.AddRectangle(DockPane.DisplayingRectangle);
            return path;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DockPaneStripSkin skin = DockPane.DockPanel.Theme.Skin.DockPaneStripSkin;
            DockPanelGradient strip = IsDocument ? skin.DocumentGradient.DockStripGradient : skin.ToolWindowGradient.DockStripGradient;
            using (Brush brush = new SolidBrush(strip.StartColor))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            foreach (Tab tab in Tabs)
            {
                bool active = tab.Content == DockPane.ActiveContent;
                TabGradient gradient = IsDocument
                    ? (active ? skin.DocumentGradient.ActiveTabGradient : skin.DocumentGradient.InactiveTabGradient)
                    : (active ? skin.ToolWindowGradient.ActiveTabGradient : skin.ToolWindowGradient.InactiveTabGradient);
                Rectangle rect = GetTabBounds(tab);
                if (rect.Width <= 0 || rect.Height <= 0) continue;
                using (Brush brush = new LinearGradientBrush(rect, gradient.StartColor, gradient.EndColor, gradient.LinearGradientMode))
                {
                    e.Graphics.FillRectangle(brush, rect);
                }
                e.Graphics.DrawRectangle(SystemPens.ControlDark, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, Font, rect, gradient.TextColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }

        protected override void OnRefreshChanges()
        {
            Invalidate();
        }
    }

    /// <summary>自動的に隠すペインのタブ（パネルの端に並べる）</summary>
    internal class PlainAutoHideStrip : AutoHideStripBase
    {
        public PlainAutoHideStrip(DockPanel panel) : base(panel)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        protected override int MeasureHeight()
        {
            return Font.Height + 8;
        }

        private Rectangle StripBounds(DockState state)
        {
            int height = MeasureHeight();
            switch (state)
            {
                case DockState.DockTopAutoHide: return new Rectangle(height, 0, Width - 2 * height, height);
                case DockState.DockBottomAutoHide: return new Rectangle(height, Height - height, Width - 2 * height, height);
                case DockState.DockLeftAutoHide: return new Rectangle(0, height, height, Height - 2 * height);
                default: return new Rectangle(Width - height, height, height, Height - 2 * height);
            }
        }

        private PaneCollection PanesOf(DockState state)
        {
            switch (state)
            {
                case DockState.DockTopAutoHide: return PanesTop;
                case DockState.DockBottomAutoHide: return PanesBottom;
                case DockState.DockLeftAutoHide: return PanesLeft;
                default: return PanesRight;
            }
        }

        private static readonly DockState[] States = { DockState.DockTopAutoHide, DockState.DockBottomAutoHide, DockState.DockLeftAutoHide, DockState.DockRightAutoHide };

        protected override Rectangle GetTabBounds(Tab tab)
        {
            foreach (DockState state in States)
            {
                Rectangle strip = StripBounds(state);
                bool horizontal = state == DockState.DockTopAutoHide || state == DockState.DockBottomAutoHide;
                int offset = 0;
                foreach (Pane pane in PanesOf(state))
                {
                    foreach (Tab t in pane.AutoHideTabs)
                    {
                        int length = TextRenderer.MeasureText(t.Content.DockHandler.TabText ?? string.Empty, Font).Width + 12;
                        if (t == tab)
                        {
                            return horizontal
                                ? new Rectangle(strip.X + offset, strip.Y, length, strip.Height)
                                : new Rectangle(strip.X, strip.Y + offset, strip.Width, length);
                        }
                        offset += length + 2;
                    }
                }
            }
            return Rectangle.Empty;
        }

        protected override IDockContent HitTest(Point point)
        {
            foreach (DockState state in States)
            {
                foreach (Pane pane in PanesOf(state))
                {
                    foreach (Tab tab in pane.AutoHideTabs)
                    {
                        if (GetTabBounds(tab).Contains(point)) return tab.Content;
                    }
                }
            }
            return null;
        }

        protected override void OnRefreshChanges()
        {
            // 全体を覆うコントロールなので、隠すペインが無いときは表示しない
            Visible = PanesTop.Count + PanesBottom.Count + PanesLeft.Count + PanesRight.Count > 0;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            AutoHideStripSkin skin = DockPanel.Theme.Skin.AutoHideStripSkin;
            using (Brush brush = new SolidBrush(skin.DockStripGradient.StartColor))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            foreach (DockState state in States)
            {
                foreach (Pane pane in PanesOf(state))
                {
                    foreach (Tab tab in pane.AutoHideTabs)
                    {
                        Rectangle rect = GetTabBounds(tab);
                        if (rect.Width <= 0 || rect.Height <= 0) continue;
                        using (Brush brush = new SolidBrush(skin.TabGradient.StartColor))
                        {
                            e.Graphics.FillRectangle(brush, rect);
                        }
                        e.Graphics.DrawRectangle(SystemPens.ControlDark, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                        TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, skin.TextFont, rect, skin.TabGradient.TextColor,
                            TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                    }
                }
            }
        }
    }

    /// <summary>ドラッグ中に示すペインの中の十字の印（上下左右と中央）</summary>
    internal class PlainPaneIndicator : Panel, DockPanel.IPaneIndicator
    {
        private const int Cell = 24;
        private static readonly Point[] Cells = { new Point(1, 0), new Point(0, 1), new Point(1, 1), new Point(2, 1), new Point(1, 2) };
        private static readonly DockStyle[] Styles = { DockStyle.Top, DockStyle.Left, DockStyle.Fill, DockStyle.Right, DockStyle.Bottom };
        private DockStyle _status = DockStyle.None;

        public PlainPaneIndicator()
        {
            Size = new Size(Cell * 3, Cell * 3);
            BackColor = SystemColors.Control;
            GraphicsPath path = new GraphicsPath();
            foreach (Point cell in Cells)
            {
                path.AddRectangle(new Rectangle(cell.X * Cell, cell.Y * Cell, Cell, Cell));
            }
            DisplayingGraphicsPath = path;
            Region = new Region(path);
        }

        public GraphicsPath DisplayingGraphicsPath { get; }

        public DockStyle Status
        {
            get { return _status; }
            set
            {
                _status = value;
                Invalidate();
            }
        }

        public DockStyle HitTest(Point pt)
        {
            if (!Visible) return DockStyle.None;
            Point client = PointToClient(pt);
            for (int i = 0; i < Cells.Length; i++)
            {
                if (new Rectangle(Cells[i].X * Cell, Cells[i].Y * Cell, Cell, Cell).Contains(client)) return Styles[i];
            }
            return DockStyle.None;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < Cells.Length; i++)
            {
                Rectangle rect = new Rectangle(Cells[i].X * Cell, Cells[i].Y * Cell, Cell - 1, Cell - 1);
                e.Graphics.FillRectangle(Styles[i] == _status ? SystemBrushes.Highlight : SystemBrushes.ControlLight, rect);
                e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, rect);
            }
        }
    }

    /// <summary>ドラッグ中に示すパネルの端の印</summary>
    internal class PlainPanelIndicator : Panel, DockPanel.IPanelIndicator
    {
        private readonly DockStyle _dockStyle;
        private DockStyle _status = DockStyle.None;

        public PlainPanelIndicator(DockStyle dockStyle)
        {
            _dockStyle = dockStyle;
            Size = new Size(24, 24);
            BackColor = SystemColors.ControlLight;
            BorderStyle = BorderStyle.FixedSingle;
        }

        public DockStyle Status
        {
            get { return _status; }
            set
            {
                _status = value;
                BackColor = value == _dockStyle ? SystemColors.Highlight : SystemColors.ControlLight;
            }
        }

        public DockStyle HitTest(Point pt)
        {
            return Visible && ClientRectangle.Contains(PointToClient(pt)) ? _dockStyle : DockStyle.None;
        }
    }

    /// <summary>ドラッグ中に落とす先を示す半透明の枠</summary>
    internal class PlainOutline : DockOutlineBase
    {
        private readonly Form _form;

        public PlainOutline()
        {
            _form = new Form();
            _form.FormBorderStyle = FormBorderStyle.None;
            _form.ShowInTaskbar = false;
            _form.StartPosition = FormStartPosition.Manual;
            _form.BackColor = SystemColors.ActiveCaption;
            _form.Opacity = 0.5;
        }

        protected override void OnShow()
        {
            Rectangle rect = Rectangle.Empty;
            if (FloatWindowBounds != Rectangle.Empty)
            {
                rect = FloatWindowBounds;
            }
            else if (DockTo is DockPane)
            {
                DockPane pane = (DockPane)DockTo;
                rect = pane.RectangleToScreen(pane.DisplayingRectangle);
                if (Dock == DockStyle.Left) rect.Width /= 2;
                else if (Dock == DockStyle.Right) { rect.X += rect.Width / 2; rect.Width /= 2; }
                else if (Dock == DockStyle.Top) rect.Height /= 2;
                else if (Dock == DockStyle.Bottom) { rect.Y += rect.Height / 2; rect.Height /= 2; }
            }
            else if (DockTo is DockPanel)
            {
                DockPanel panel = (DockPanel)DockTo;
                rect = panel.RectangleToScreen(panel.DockArea);
                int size = Math.Min(rect.Width, rect.Height) / 4;
                if (Dock == DockStyle.Left) rect.Width = size;
                else if (Dock == DockStyle.Right) { rect.X = rect.Right - size; rect.Width = size; }
                else if (Dock == DockStyle.Top) rect.Height = size;
                else if (Dock == DockStyle.Bottom) { rect.Y = rect.Bottom - size; rect.Height = size; }
            }

            if (rect == Rectangle.Empty)
            {
                _form.Hide();
                return;
            }
            _form.Bounds = rect;
            if (!_form.Visible) _form.Show();
        }

        protected override void OnClose()
        {
            _form.Close();
        }
    }
}
