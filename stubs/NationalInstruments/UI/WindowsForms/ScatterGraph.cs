// Stand-in for the outside library NationalInstruments (Measurement Studio), which no package
// registry serves: only the members the program calls. The graph is drawn by ZedGraph, on
// screen and, through ToImage, straight into a Bitmap without needing a window.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using ZedGraph;

namespace NationalInstruments.UI.WindowsForms
{
    /// <summary>A graph of scatter plots against the first X and Y axes, with range annotations and cursors.</summary>
    public class ScatterGraph : Control, ISupportInitialize
    {
        public ScatterGraph()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Plots = new GraphCollection<ScatterPlot>(Invalidate);
            XAxes = new GraphCollection<XAxis>(Invalidate);
            YAxes = new GraphCollection<YAxis>(Invalidate);
            Annotations = new GraphCollection<XYAnnotation>(Invalidate);
            Cursors = new GraphCollection<XYCursor>(Invalidate);
        }

        public GraphCollection<ScatterPlot> Plots { get; }

        public GraphCollection<XAxis> XAxes { get; }

        public GraphCollection<YAxis> YAxes { get; }

        public GraphCollection<XYAnnotation> Annotations { get; }

        public GraphCollection<XYCursor> Cursors { get; }

        public string Caption { get; set; } = string.Empty;

        public CaptionPosition CaptionPosition { get; set; }

        public Border Border { get; set; }

        public Color PlotAreaColor { get; set; } = Color.White;

        public bool UseColorGenerator { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        /// <summary>Draws the graph at the given size into a new Bitmap.</summary>
        public System.Drawing.Image ToImage(Size size)
        {
            Bitmap image = new Bitmap(size.Width, size.Height);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                Draw(graphics, new Rectangle(Point.Empty, size));
            }
            return image;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        private void Draw(Graphics graphics, Rectangle bounds)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }
            NationalInstruments.UI.Axis xAxis = XAxes.Count > 0 ? XAxes[0] : new XAxis();
            NationalInstruments.UI.Axis yAxis = YAxes.Count > 0 ? YAxes[0] : new YAxis();

            GraphPane pane = new GraphPane(bounds, Caption, string.Empty, string.Empty);
            pane.IsFontsScaled = false;
            pane.Title.FontSpec.Size = 10;
            pane.Title.IsVisible = Caption.Length > 0;
            pane.Legend.IsVisible = false;
            pane.Border.IsVisible = false;
            pane.Fill = new Fill(BackColor);
            pane.Chart.Fill = new Fill(PlotAreaColor);
            xAxis.Configure(pane.XAxis);
            yAxis.Configure(pane.YAxis);

            foreach (XYAnnotation annotation in Annotations)
            {
                annotation.AddTo(pane, xAxis, yAxis);
            }
            foreach (XYCursor cursor in Cursors)
            {
                // A cursor whose plot has since been cleared from the graph is not drawn.
                if (Plots.Contains(cursor.Plot as ScatterPlot))
                {
                    cursor.AddTo(pane, xAxis, yAxis);
                }
            }
            foreach (ScatterPlot plot in Plots)
            {
                plot.AddTo(pane, xAxis, yAxis);
            }

            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
            pane.AxisChange(graphics);
            pane.Draw(graphics);
        }
    }
}
