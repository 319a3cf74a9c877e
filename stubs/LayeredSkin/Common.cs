// Stand-in for the LayeredSkin library: shared types (borders, enums) and the global hot key.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LayeredSkin
{
    public enum TextShowModes { Normal, Fluency }

    /// <summary>Per-edge border colours and widths, drawn inside a rectangle.</summary>
    public class Borders
    {
        public Color TopColor { get; set; }
        public Color BottomColor { get; set; }
        public Color LeftColor { get; set; }
        public Color RightColor { get; set; }
        public int TopWidth { get; set; }
        public int BottomWidth { get; set; }
        public int LeftWidth { get; set; }
        public int RightWidth { get; set; }

        public void Draw(Graphics g, Rectangle r)
        {
            Fill(g, TopColor, r.Left, r.Top, r.Width, TopWidth);
            Fill(g, BottomColor, r.Left, r.Bottom - BottomWidth, r.Width, BottomWidth);
            Fill(g, LeftColor, r.Left, r.Top, LeftWidth, r.Height);
            Fill(g, RightColor, r.Right - RightWidth, r.Top, RightWidth, r.Height);
        }

        static void Fill(Graphics g, Color c, int x, int y, int w, int h)
        {
            if (c.A == 0 || w <= 0 || h <= 0) return;
            using (var b = new SolidBrush(c)) g.FillRectangle(b, x, y, w, h);
        }
    }
}

namespace LayeredSkin.Controls
{
    [Flags]
    public enum KeyModifiers { None = 0, Alt = 1, Control = 2, Shift = 4, Win = 8 }
    public enum ControlStates { Normal, Hover, Pressed }
    public enum DragBarPositions { Left, Right }
    public enum ListOrientation { Vertical, Horizontal }

    public class HotKeyEventArgs : EventArgs { }

    /// <summary>
    /// A global hot key is a Windows service (system-wide key registration). Nothing registers
    /// it here: this component only keeps its settings, and HotKeyTrigger is never raised.
    /// </summary>
    public class HotKey : Component
    {
        public HotKey(IContainer container) { container?.Add(this); }

        public bool Enabled { get; set; }
        public Keys Key { get; set; }
        public KeyModifiers KeyModifier { get; set; }
        public object Tag { get; set; }
        public event EventHandler<HotKeyEventArgs> HotKeyTrigger;
    }
}
