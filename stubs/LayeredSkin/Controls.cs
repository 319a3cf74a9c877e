// Stand-in for the LayeredSkin library: the layered WinForms controls (base, panel, label, drag bar).
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace LayeredSkin.Controls
{
    /// <summary>A control that draws its Canvas (if any) as background, then its content, then its Borders.</summary>
    public class LayeredBaseControl : Control
    {
        Bitmap canvas;

        public LayeredBaseControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public Borders Borders { get; } = new Borders();
        public Bitmap Canvas { get => canvas; set { canvas = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (canvas != null) e.Graphics.DrawImage(canvas, 0, 0, canvas.Width, canvas.Height);
            PaintContent(e.Graphics);
            Borders.Draw(e.Graphics, ClientRectangle);
        }

        /// <summary>Draws what lies between the canvas and the borders.</summary>
        protected virtual void PaintContent(Graphics g) { }
    }

    public class LayeredPanel : LayeredBaseControl { }

    public class LayeredLabel : LayeredBaseControl
    {
        public int HaloSize { get; set; }
    }

    /// <summary>A resize grip: dragging it resizes the form it sits on. The look properties are only kept.</summary>
    public class LayeredDragBar : LayeredBaseControl
    {
        Point start;
        Size startSize;

        public LayeredDragBar() { Cursor = Cursors.SizeNWSE; }

        public bool AdaptImage { get; set; }
        public Color BaseColor { get; set; }
        public ControlStates ControlState { get; set; }
        public DragBarPositions DragBarPosition { get; set; }
        public bool DrawDragBar { get; set; } = true;
        public Color HaloColor { get; set; }
        public int HaloSize { get; set; }
        public Image NormalImage { get; set; }
        public Image HoverImage { get; set; }
        public Image PressedImage { get; set; }
        public bool IsPureColor { get; set; }
        public int Radius { get; set; }
        public bool ShowBorder { get; set; }
        public Point TextLocationOffset { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }
        public TextShowModes TextShowMode { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Form f = FindForm();
            if (f == null) return;
            start = MousePosition;
            startSize = f.Size;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Form f = FindForm();
            if (f != null && e.Button == MouseButtons.Left)
                f.Size = new Size(startSize.Width + MousePosition.X - start.X, startSize.Height + MousePosition.Y - start.Y);
        }

        protected override void PaintContent(Graphics g)
        {
            if (!DrawDragBar) return;
            using (var b = new SolidBrush(ForeColor))
                for (int i = 1; i <= 3; i++)
                    for (int j = 1; j <= i; j++)
                        g.FillRectangle(b, Width - 4 * j, Height - 4 * (i - j + 1), 2, 2);
        }
    }
}
