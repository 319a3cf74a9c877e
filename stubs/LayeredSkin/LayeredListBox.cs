// Stand-in for the LayeredSkin library: the list control that lays out, paints, scrolls and
// hit-tests trees of DirectUI elements.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using LayeredSkin.DirectUI;

namespace LayeredSkin.Controls
{
    /// <summary>
    /// Items are laid out as a wrapping grid of ItemSize cells (Ulmul) or as a list, each visible item
    /// in the order of Items directly below the one before (its own X kept), scrolled by ListTop
    /// (pixels, 0 or less). Mouse enter/leave/click go to the elements under the pointer, each
    /// element being the sender of its own events.
    /// </summary>
    public class LayeredListBox : LayeredBaseControl
    {
        readonly List<DuiBaseControl> hoverPath = new List<DuiBaseControl>();
        DuiBaseControl pressed;
        Size itemSize = new Size(100, 100);
        bool ulmul, barHover, barDrag;
        int listTop;

        public LayeredListBox() { Items = new DuiControlCollection(null, this); }

        public DuiControlCollection Items { get; }
        public bool AutoFocus { get; set; }
        public bool EnabledMouseWheel { get; set; } = true;
        public Size ItemSize { get => itemSize; set { itemSize = value; LayoutItems(); Invalidate(); } }
        /// <summary>Scroll offset in pixels (0 at the top, negative further down), kept within the content.</summary>
        public int ListTop { get => listTop; set { listTop = value; LayoutItems(); Invalidate(); } }
        public ListOrientation Orientation { get; set; }
        public int RollSize { get; set; } = 40;
        public Color ScrollBarBackColor { get; set; }
        public Color ScrollBarColor { get; set; } = Color.Silver;
        public Color ScrollBarHoverColor { get; set; } = Color.Gray;
        public int ScrollBarWidth { get; set; } = 8;
        public bool ShowScrollBar { get; set; }
        public bool SmoothScroll { get; set; }
        public bool Ulmul { get => ulmul; set { ulmul = value; LayoutItems(); Invalidate(); } }
        public double Value { get; set; }

        /// <summary>Height of all laid-out items, from the last LayoutItems.</summary>
        protected int ContentHeight { get; set; }

        /// <summary>Lays the items out again and repaints.</summary>
        public virtual void RefreshList()
        {
            LayoutItems();
            Invalidate();
        }

        internal void InvalidateList()
        {
            if (IsHandleCreated && !InvokeRequired) Invalidate();
        }

        internal void ItemsCleared()
        {
            foreach (DuiBaseControl c in hoverPath) c.IsHover = false;
            hoverPath.Clear();
            SetPressed(null);
        }

        /// <summary>Places the items (grid when Ulmul, else stacked in order), measures the content and keeps ListTop within it.</summary>
        protected virtual void LayoutItems()
        {
            int cols = Math.Max(1, (ClientSize.Width - (ShowScrollBar ? ScrollBarWidth : 0)) / Math.Max(1, itemSize.Width));
            int n = 0, bottom = 0;
            foreach (DuiBaseControl c in Items)
            {
                if (!c.Visible) continue;
                if (ulmul) c.Location = new Point(n % cols * itemSize.Width, n / cols * itemSize.Height);
                else c.Location = new Point(c.Location.X, bottom);
                n++;
                bottom = Math.Max(bottom, c.Location.Y + c.Size.Height);
            }
            ContentHeight = bottom;
            listTop = Math.Min(0, Math.Max(listTop, ClientSize.Height - bottom));
        }

        protected bool ScrollBarVisible => ShowScrollBar && ContentHeight > ClientSize.Height;

        protected Rectangle ThumbBounds
        {
            get
            {
                int h = ClientSize.Height, th = Math.Max(20, h * h / Math.Max(1, ContentHeight));
                int y = (int)((long)-listTop * (h - th) / Math.Max(1, ContentHeight - h));
                return new Rectangle(ClientSize.Width - ScrollBarWidth, y, ScrollBarWidth, th);
            }
        }

        protected override void PaintContent(Graphics g)
        {
            LayoutItems();
            foreach (DuiBaseControl c in Items)
            {
                var r = new Rectangle(c.Location.X, c.Location.Y + listTop, c.Size.Width, c.Size.Height);
                if (r.IntersectsWith(ClientRectangle)) PaintItem(g, c, r);
            }
            if (!ScrollBarVisible) return;
            using (var b = new SolidBrush(ScrollBarBackColor))
                g.FillRectangle(b, ClientSize.Width - ScrollBarWidth, 0, ScrollBarWidth, ClientSize.Height);
            using (var b = new SolidBrush(barHover || barDrag ? ScrollBarHoverColor : ScrollBarColor))
                g.FillRectangle(b, ThumbBounds);
        }

        /// <summary>Paints an element and its children, clipped to r, then its borders.</summary>
        protected virtual void PaintItem(Graphics g, DuiBaseControl c, Rectangle r)
        {
            if (!c.Visible) return;
            Region old = g.Clip;
            g.SetClip(r, CombineMode.Intersect);
            c.Draw(g, r);
            foreach (DuiBaseControl child in c.Controls)
                PaintItem(g, child, new Rectangle(r.X + child.Location.X, r.Y + child.Location.Y, child.Size.Width, child.Size.Height));
            c.Borders.Draw(g, r);
            g.Clip = old;
            old.Dispose();
        }

        /// <summary>The deepest visible element under a client point, or null.</summary>
        protected virtual DuiBaseControl HitTest(Point p)
        {
            if (ScrollBarVisible && p.X >= ClientSize.Width - ScrollBarWidth) return null;
            return HitTest(Items, new Point(p.X, p.Y - listTop));
        }

        static DuiBaseControl HitTest(DuiControlCollection list, Point p)
        {
            for (int i = list.Count - 1; i >= 0; i--)
            {
                DuiBaseControl c = list[i];
                if (!c.Visible || !new Rectangle(c.Location, c.Size).Contains(p)) continue;
                return HitTest(c.Controls, new Point(p.X - c.Location.X, p.Y - c.Location.Y)) ?? c;
            }
            return null;
        }

        /// <summary>Makes target and its ancestors the hovered elements, raising MouseLeave/MouseEnter for the changes.</summary>
        protected virtual void SetHover(DuiBaseControl target)
        {
            var path = new List<DuiBaseControl>();
            for (DuiBaseControl c = target; c != null; c = c.Parent) path.Insert(0, c);
            bool changed = false;
            for (int i = hoverPath.Count - 1; i >= 0; i--)
            {
                DuiBaseControl c = hoverPath[i];
                if (path.Contains(c)) continue;
                c.IsHover = false;
                c.OnMouseLeave(EventArgs.Empty);
                changed = true;
            }
            foreach (DuiBaseControl c in path)
            {
                if (hoverPath.Contains(c)) continue;
                c.IsHover = true;
                c.OnMouseEnter(EventArgs.Empty);
                changed = true;
            }
            hoverPath.Clear();
            hoverPath.AddRange(path);
            Cursor cur = null;
            for (int i = path.Count - 1; i >= 0 && cur == null; i--) cur = path[i].Cursor;
            if (Cursor != (cur ?? Cursors.Default)) Cursor = cur ?? Cursors.Default;
            if (changed) Invalidate();
        }

        void SetPressed(DuiBaseControl target)
        {
            for (DuiBaseControl c = pressed; c != null; c = c.Parent) c.IsPressed = false;
            pressed = target;
            for (DuiBaseControl c = pressed; c != null; c = c.Parent) c.IsPressed = true;
            Invalidate();
        }

        void ScrollTo(int y)
        {
            int h = ClientSize.Height, th = ThumbBounds.Height;
            ListTop = -(int)((long)(y - th / 2) * (ContentHeight - h) / Math.Max(1, h - th));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutItems();
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (AutoFocus && !Focused) Focus();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (barDrag)
            {
                ScrollTo(e.Y);
                return;
            }
            bool onBar = ScrollBarVisible && e.X >= ClientSize.Width - ScrollBarWidth;
            if (onBar != barHover)
            {
                barHover = onBar;
                Invalidate();
            }
            SetHover(HitTest(e.Location));
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            barHover = false;
            SetHover(null);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (ScrollBarVisible && e.X >= ClientSize.Width - ScrollBarWidth)
            {
                barDrag = true;
                ScrollTo(e.Y);
            }
            else SetPressed(HitTest(e.Location));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            barDrag = false;
            SetPressed(null);
        }

        /// <summary>The click goes to the deepest element under the pointer that listens, else to its nearest listening ancestor.</summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            for (DuiBaseControl c = HitTest(e.Location); c != null; c = c.Parent)
                if (c.OnMouseClick(e)) break;
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!EnabledMouseWheel) return;
            ListTop += e.Delta > 0 ? RollSize : -RollSize;
            SetHover(HitTest(e.Location));
        }
    }
}
