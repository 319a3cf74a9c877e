// Stand-in for the LayeredSkin library: DirectUI elements (light-weight, not WinForms controls),
// painted and hit-tested by the LayeredListBox that holds them.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using LayeredSkin.Controls;

namespace LayeredSkin.DirectUI
{
    /// <summary>Children of an element, or the items of a list. Keeps insertion order; Add sets the parent.</summary>
    public class DuiControlCollection : Collection<DuiBaseControl>
    {
        readonly DuiBaseControl parent;
        readonly LayeredListBox list;

        internal DuiControlCollection(DuiBaseControl parent, LayeredListBox list)
        {
            this.parent = parent;
            this.list = list;
        }

        public void AddRange(DuiBaseControl[] items)
        {
            foreach (DuiBaseControl c in items)
                if (c != null) Add(c);
        }

        protected override void InsertItem(int index, DuiBaseControl item)
        {
            item.Parent = parent;
            item.List = list;
            base.InsertItem(index, item);
            Changed();
        }

        protected override void SetItem(int index, DuiBaseControl item)
        {
            item.Parent = parent;
            item.List = list;
            base.SetItem(index, item);
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            this[index].List = null;
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            foreach (DuiBaseControl c in this)
            {
                c.Parent = null;
                c.List = null;
            }
            base.ClearItems();
            list?.ItemsCleared();
            Changed();
        }

        void Changed()
        {
            if (parent != null) parent.Invalidate();
            else list?.InvalidateList();
        }
    }

    /// <summary>An element: a rectangle with back colour, background image, borders and children.</summary>
    public class DuiBaseControl
    {
        Point location;
        Size size;
        Color backColor;
        Image backgroundImage;
        ImageLayout backgroundImageLayout = ImageLayout.Tile;
        bool visible = true;

        public DuiBaseControl() { Controls = new DuiControlCollection(this, null); }

        public DuiControlCollection Controls { get; }
        public DuiBaseControl Parent { get; internal set; }
        internal LayeredListBox List { get; set; }
        /// <summary>The list that shows this element (through its top-level ancestor), or null.</summary>
        public LayeredListBox Owner => Parent != null ? Parent.Owner : List;
        /// <summary>True while the pointer is over this element or one of its children.</summary>
        public bool IsHover { get; internal set; }
        /// <summary>True while a mouse button pressed on this element (or a child) is held.</summary>
        public bool IsPressed { get; internal set; }

        public Borders Borders { get; } = new Borders();
        public string Name { get; set; }
        public object Tag { get; set; }
        public Cursor Cursor { get; set; }
        public Point Location { get => location; set => Set(ref location, value); }
        public Size Size { get => size; set => Set(ref size, value); }
        public Color BackColor { get => backColor; set => Set(ref backColor, value); }
        public Image BackgroundImage { get => backgroundImage; set => Set(ref backgroundImage, value); }
        public ImageLayout BackgroundImageLayout { get => backgroundImageLayout; set => Set(ref backgroundImageLayout, value); }
        public bool Visible { get => visible; set => Set(ref visible, value); }

        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;
        public event MouseEventHandler MouseClick;

        /// <summary>Asks the owning list to repaint (only from its UI thread; other threads wait for RefreshList).</summary>
        public void Invalidate() { Owner?.InvalidateList(); }

        protected void Set<T>(ref T field, T value)
        {
            if (Equals(field, value)) return;
            field = value;
            Invalidate();
        }

        /// <summary>Paints this element (not its children or borders) into r.</summary>
        public virtual void Draw(Graphics g, Rectangle r)
        {
            if (backColor.A > 0)
                using (var b = new SolidBrush(backColor)) g.FillRectangle(b, r);
            if (backgroundImage != null) DrawImage(g, backgroundImage, r, backgroundImageLayout);
        }

        public virtual void OnMouseEnter(EventArgs e) => MouseEnter?.Invoke(this, e);
        public virtual void OnMouseLeave(EventArgs e) => MouseLeave?.Invoke(this, e);

        /// <summary>Raises MouseClick; false when nothing listens, so the click goes on to the parent.</summary>
        public virtual bool OnMouseClick(MouseEventArgs e)
        {
            if (MouseClick == null) return false;
            MouseClick(this, e);
            return true;
        }

        protected static void DrawImage(Graphics g, Image img, Rectangle r, ImageLayout layout)
        {
            switch (layout)
            {
                case ImageLayout.Stretch:
                    g.DrawImage(img, r);
                    break;
                case ImageLayout.Center:
                    g.DrawImage(img, r.X + (r.Width - img.Width) / 2, r.Y + (r.Height - img.Height) / 2, img.Width, img.Height);
                    break;
                case ImageLayout.Zoom:
                    float s = Math.Min((float)r.Width / img.Width, (float)r.Height / img.Height);
                    int w = (int)(img.Width * s), h = (int)(img.Height * s);
                    g.DrawImage(img, r.X + (r.Width - w) / 2, r.Y + (r.Height - h) / 2, w, h);
                    break;
                case ImageLayout.Tile:
                    using (var b = new TextureBrush(img))
                    {
                        b.TranslateTransform(r.X, r.Y);
                        g.FillRectangle(b, r);
                    }
                    break;
                default:
                    g.DrawImage(img, r.X, r.Y, img.Width, img.Height);
                    break;
            }
        }
    }

    public class DuiLabel : DuiBaseControl
    {
        string text;
        Font font;
        Color foreColor = Color.Black;
        ContentAlignment textAlign = ContentAlignment.TopLeft;

        public string Text { get => text; set => Set(ref text, value); }
        public Font Font { get => font ?? Control.DefaultFont; set => Set(ref font, value); }
        public Color ForeColor { get => foreColor; set => Set(ref foreColor, value); }
        public ContentAlignment TextAlign { get => textAlign; set => Set(ref textAlign, value); }
        public TextRenderingHint TextRenderMode { get; set; }

        public override void Draw(Graphics g, Rectangle r)
        {
            base.Draw(g, r);
            if (string.IsNullOrEmpty(text)) return;
            int a = (int)textAlign;
            using (var f = new StringFormat(StringFormatFlags.NoWrap))
            using (var b = new SolidBrush(foreColor))
            {
                f.Trimming = StringTrimming.EllipsisCharacter;
                f.Alignment = (a & 0x111) != 0 ? StringAlignment.Near : (a & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
                f.LineAlignment = a < 0x10 ? StringAlignment.Near : a < 0x100 ? StringAlignment.Center : StringAlignment.Far;
                TextRenderingHint old = g.TextRenderingHint;
                g.TextRenderingHint = TextRenderMode;
                g.DrawString(text, Font, b, r, f);
                g.TextRenderingHint = old;
            }
        }
    }

    public class DuiPictureBox : DuiBaseControl
    {
        Image image;
        PictureBoxSizeMode sizeMode;

        public Image Image { get => image; set => Set(ref image, value); }
        public PictureBoxSizeMode SizeMode { get => sizeMode; set => Set(ref sizeMode, value); }
        public bool MultiImageAnimation { get; set; }

        public override void Draw(Graphics g, Rectangle r)
        {
            base.Draw(g, r);
            if (image == null) return;
            ImageLayout l = sizeMode == PictureBoxSizeMode.StretchImage ? ImageLayout.Stretch
                : sizeMode == PictureBoxSizeMode.Zoom ? ImageLayout.Zoom
                : sizeMode == PictureBoxSizeMode.CenterImage ? ImageLayout.Center : ImageLayout.None;
            DrawImage(g, image, r, l);
        }
    }

    /// <summary>Shows NormalImage, HoverImage while the pointer is over it, PressedImage while pressed.</summary>
    public class DuiButton : DuiBaseControl
    {
        Image normalImage, hoverImage, pressedImage;

        public bool AdaptImage { get; set; }
        public Image NormalImage { get => normalImage; set => Set(ref normalImage, value); }
        public Image HoverImage { get => hoverImage; set => Set(ref hoverImage, value); }
        public Image PressedImage { get => pressedImage; set => Set(ref pressedImage, value); }

        public override void Draw(Graphics g, Rectangle r)
        {
            base.Draw(g, r);
            Image img = (IsHover && IsPressed ? pressedImage : null) ?? (IsHover ? hoverImage : null) ?? normalImage;
            if (img != null) g.DrawImage(img, r);
        }
    }
}
