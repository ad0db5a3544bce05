// Stand-in for the outside library Microsoft.VisualBasic.PowerPacks (its line shapes), which no
// package registry serves. A ShapeContainer is a plain control that paints the lines it holds.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    /// <summary>A shape drawn by the ShapeContainer that holds it.</summary>
    public abstract class Shape
    {
        public string Name { get; set; }

        internal abstract void Draw(Graphics graphics);
    }

    /// <summary>A straight line from (X1, Y1) to (X2, Y2), in the container's coordinates.</summary>
    public class LineShape : Shape
    {
        public int X1 { get; set; }
        public int Y1 { get; set; }
        public int X2 { get; set; }
        public int Y2 { get; set; }

        internal override void Draw(Graphics graphics)
        {
            using (Pen pen = new Pen(SystemColors.WindowText))
            {
                graphics.DrawLine(pen, X1, Y1, X2, Y2);
            }
        }
    }

    /// <summary>A control that paints its shapes on its parent's background.</summary>
    public class ShapeContainer : Control
    {
        public List<Shape> Shapes { get; } = new List<Shape>();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Shape shape in Shapes)
            {
                shape.Draw(e.Graphics);
            }
        }
    }
}
