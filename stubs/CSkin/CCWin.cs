// Stand-in for the skin library (namespace CCWin): a plain skinned form whose caption area shows
// the title, the close/maximize/minimize buttons and extra caption buttons (CmSysButton), drags the
// window, and keeps docked content below CaptionHeight. Shadow and caption effects are only stored.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;

namespace CCWin
{
    public enum ControlBoxState { Normal, Hover, Pressed }

    public enum TitleType { None, EffectTitle }

    public class CmSysButton
    {
        public Rectangle Bounds { get; set; }
        public Point Location { get => Bounds.Location; set => Bounds = new Rectangle(value, Bounds.Size); }
        public Size Size { get => Bounds.Size; set => Bounds = new Rectangle(Bounds.Location, value); }
        public ControlBoxState BoxState { get; set; }
        public string Name { get; set; }
        public CCSkinMain OwnerForm { get; set; }
        public Image SysButtonNorml { get; set; }
        public Image SysButtonMouse { get; set; }
        public Image SysButtonDown { get; set; }
        public string ToolTip { get; set; }
    }

    public class CCSkinMain : Form
    {
        public delegate void SysBottomEventHandler(object sender, SysButtonEventArgs e);

        public event SysBottomEventHandler SysBottomClick;

        static readonly Size GlyphSize = new Size(24, 20);
        readonly CmSysButton closeBox = new CmSysButton(), maxBox = new CmSysButton(), minBox = new CmSysButton();
        int captionHeight = 24;
        CmSysButton pressed;
        bool dragging;
        Point dragStart, formStart;

        public CCSkinMain()
        {
            base.FormBorderStyle = FormBorderStyle.None;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public int CaptionHeight { get => captionHeight; set { captionHeight = value; PerformLayout(); Invalidate(); } }
        public Font CaptionFont { get; set; } = DefaultFont;
        public Image CloseNormlBack { get; set; }
        public Image CloseMouseBack { get; set; }
        public Image CloseDownBack { get; set; }
        /// <summary>X: gap between the right edge and the close button; Y: top of the buttons.</summary>
        public Point ControlBoxOffset { get; set; } = new Point(6, 12);
        public TitleType EffectCaption { get; set; }
        public int EffectWidth { get; set; }
        /// <summary>
        /// In this stub setting Shadow draws nothing, unlike CSkin, where it turns on a shadow
        /// around the window whose size is given by ShadowWidth.
        /// </summary>
        public bool Shadow { get; set; }
        public int ShadowWidth { get; set; }
        public Point TitleOffset { get; set; }
        public List<CmSysButton> SysButtonItems { get; } = new List<CmSysButton>();

        /// <summary>The frame is always drawn by this class; the requested style is only kept.</summary>
        public new FormBorderStyle FormBorderStyle { get; set; } = FormBorderStyle.None;

        /// <summary>Docked content keeps a 1px frame and starts below the caption, whatever Padding says.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = Rectangle.Intersect(base.DisplayRectangle, Rectangle.Inflate(ClientRectangle, -1, -1));
                int top = Math.Max(r.Top, captionHeight);
                return Rectangle.FromLTRB(r.Left, top, r.Right, Math.Max(top, r.Bottom));
            }
        }

        /// <summary>Places close, maximize, minimize and then SysButtonItems from the right edge leftwards.</summary>
        List<CmSysButton> LayoutButtons()
        {
            closeBox.SysButtonNorml = CloseNormlBack;
            closeBox.SysButtonMouse = CloseMouseBack;
            closeBox.SysButtonDown = CloseDownBack;
            var list = new List<CmSysButton> { closeBox };
            if (MaximizeBox) list.Add(maxBox);
            if (MinimizeBox) list.Add(minBox);
            int x = ClientSize.Width - ControlBoxOffset.X;
            foreach (CmSysButton b in list)
            {
                Size s = b.SysButtonNorml?.Size ?? GlyphSize;
                x -= s.Width;
                b.Bounds = new Rectangle(new Point(x, ControlBoxOffset.Y), s);
            }
            foreach (CmSysButton b in SysButtonItems)
            {
                Size s = b.Size.IsEmpty ? b.SysButtonNorml?.Size ?? GlyphSize : b.Size;
                x -= s.Width;
                b.Bounds = new Rectangle(new Point(x, b.Location.Y > 0 ? b.Location.Y : ControlBoxOffset.Y), s);
                list.Add(b);
            }
            return list;
        }

        void UpdateStates(Point p)
        {
            bool changed = false;
            foreach (CmSysButton b in LayoutButtons())
            {
                bool over = b.Bounds.Contains(p);
                ControlBoxState s = over && b == pressed ? ControlBoxState.Pressed
                    : over && pressed == null ? ControlBoxState.Hover : ControlBoxState.Normal;
                changed |= b.BoxState != s;
                b.BoxState = s;
            }
            if (changed) Invalidate(new Rectangle(0, 0, ClientSize.Width, captionHeight));
        }

        void ClickButton(CmSysButton b)
        {
            if (b == closeBox) Close();
            else if (b == maxBox) WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            else if (b == minBox) WindowState = FormWindowState.Minimized;
            else SysBottomClick?.Invoke(this, new SysButtonEventArgs(b));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            pressed = LayoutButtons().Find(b => b.Bounds.Contains(e.Location));
            if (pressed == null && e.Y < captionHeight)
            {
                if (e.Clicks == 2 && MaximizeBox) ClickButton(maxBox);
                else if (WindowState == FormWindowState.Normal)
                {
                    dragging = true;
                    dragStart = Cursor.Position;
                    formStart = Location;
                }
            }
            UpdateStates(e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
            {
                Point c = Cursor.Position;
                Location = new Point(formStart.X + c.X - dragStart.X, formStart.Y + c.Y - dragStart.Y);
            }
            else UpdateStates(e.Location);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
            CmSysButton b = pressed;
            pressed = null;
            UpdateStates(e.Location);
            if (b != null && b.Bounds.Contains(e.Location)) ClickButton(b);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            UpdateStates(new Point(-1, -1));
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        /// <summary>The caption is drawn with the background, so transparent children show it.</summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Graphics g = e.Graphics;
            Color fore = BackColor.GetBrightness() < 0.6f ? Color.White : Color.Black;
            using (var border = new Pen(ControlPaint.Dark(BackColor)))
                g.DrawRectangle(border, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            Size ts = TextRenderer.MeasureText(Text, CaptionFont);
            var title = new Rectangle(8 + TitleOffset.X, TitleOffset.Y, ts.Width, captionHeight);
            bool covered = false;
            foreach (Control c in Controls) covered |= c.Visible && c.Bounds.IntersectsWith(title);
            if (!covered)
                TextRenderer.DrawText(g, Text, CaptionFont, title, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            foreach (CmSysButton b in LayoutButtons()) DrawButton(g, b, fore);
        }

        void DrawButton(Graphics g, CmSysButton b, Color fore)
        {
            Image img = b.BoxState == ControlBoxState.Pressed ? b.SysButtonDown ?? b.SysButtonNorml
                : b.BoxState == ControlBoxState.Hover ? b.SysButtonMouse ?? b.SysButtonNorml : b.SysButtonNorml;
            if (img != null)
            {
                g.DrawImage(img, b.Bounds);
                return;
            }
            if (b.BoxState != ControlBoxState.Normal)
                using (var br = new SolidBrush(Color.FromArgb(b.BoxState == ControlBoxState.Pressed ? 120 : 70, b == closeBox ? Color.Red : Color.White)))
                    g.FillRectangle(br, b.Bounds);
            var r = new Rectangle(b.Bounds.X + b.Bounds.Width / 2 - 4, b.Bounds.Y + b.Bounds.Height / 2 - 4, 8, 8);
            using (var p = new Pen(fore, 1.5f))
            {
                if (b == closeBox)
                {
                    g.DrawLine(p, r.Left, r.Top, r.Right, r.Bottom);
                    g.DrawLine(p, r.Left, r.Bottom, r.Right, r.Top);
                }
                else if (b == maxBox) g.DrawRectangle(p, r);
                else if (b == minBox) g.DrawLine(p, r.Left, r.Bottom, r.Right, r.Bottom);
                else g.DrawEllipse(p, r);
            }
        }
    }

    public class BasicFrm : CCSkinMain
    {
    }
}
