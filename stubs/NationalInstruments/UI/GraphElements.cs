// Stand-in for the outside library NationalInstruments (Measurement Studio), which no package
// registry serves: only the members the program calls. The axes, plots, range annotations and
// cursors of a ScatterGraph; each adds itself to a ZedGraph pane when the graph is drawn.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using ZedGraph;

namespace NationalInstruments.UI
{
    public enum AxisMode
    {
        Fixed
    }

    public enum PlotFillMode
    {
        /// <summary>Fills the area between the plot and zero.</summary>
        CloseToBase,
        /// <summary>Draws a line from each point down to zero.</summary>
        Lines
    }

    public enum PointStyle
    {
        SolidCircle
    }

    public enum BoundsAlignment
    {
        TopLeft,
        TopRight
    }

    public enum AnnotationInteractionMode
    {
        None
    }

    public enum Border
    {
        None
    }

    public enum CaptionPosition
    {
        LeftTop
    }

    /// <summary>A list of graph parts that asks the graph to redraw when it changes.</summary>
    public class GraphCollection<T> : Collection<T>
    {
        private readonly Action changed;

        internal GraphCollection(Action changed)
        {
            this.changed = changed;
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            changed();
        }
    }

    /// <summary>An axis with a fixed range; labels are numbers or, with a DateTime label format, dates.</summary>
    public abstract class Axis
    {
        private static readonly double oleDateOrigin = DataConverter.ToDouble(new DateTime(1899, 12, 30));

        public string Caption { get; set; } = string.Empty;

        public Range Range { get; set; } = new Range(0, 10);

        public AxisMode Mode { get; set; }

        public ScaleLabeledDivisions MajorDivisions { get; } = new ScaleLabeledDivisions();

        private bool IsDateTime
        {
            get { return MajorDivisions.LabelFormat.Mode == FormatStringMode.DateTime; }
        }

        internal double Minimum
        {
            get { return Range.Minimum; }
        }

        /// <summary>The range's maximum, kept above the minimum so the scale has a span.</summary>
        internal double Maximum
        {
            get { return Range.Maximum > Range.Minimum ? Range.Maximum : Range.Minimum + 1; }
        }

        /// <summary>A value on this axis in ZedGraph's units: days since 1899-12-30 on a date axis.</summary>
        internal double ToScale(double value)
        {
            return IsDateTime ? (value - oleDateOrigin) / 86400.0 : value;
        }

        internal void Configure(ZedGraph.Axis axis)
        {
            axis.Type = IsDateTime ? AxisType.Date : AxisType.Linear;
            axis.Title.Text = Caption;
            axis.Title.FontSpec.Size = 9;
            axis.Title.FontSpec.IsBold = false;
            axis.Scale.FontSpec.Size = 8;
            axis.Scale.Min = ToScale(Minimum);
            axis.Scale.Max = ToScale(Maximum);
            axis.Scale.Format = MajorDivisions.LabelFormat.Format;
            axis.Scale.MagAuto = false;
            axis.Scale.Mag = 0;
            axis.MajorTic.IsOpposite = false;
            axis.MinorTic.IsOpposite = false;
        }
    }

    public class XAxis : Axis
    {
    }

    public class YAxis : Axis
    {
    }

    /// <summary>A plot of points against an X and a Y axis.</summary>
    public abstract class XYPlot
    {
        protected XYPlot(XAxis xAxis, YAxis yAxis)
        {
            XAxis = xAxis;
            YAxis = yAxis;
        }

        public XAxis XAxis { get; set; }

        public YAxis YAxis { get; set; }

        internal double[] XData { get; private set; } = new double[0];

        internal double[] YData { get; private set; } = new double[0];

        /// <summary>Replaces the plotted points; unpaired values at the end of the longer array are dropped.</summary>
        public void PlotXY(double[] xData, double[] yData)
        {
            int count = Math.Min(xData.Length, yData.Length);
            XData = new double[count];
            YData = new double[count];
            Array.Copy(xData, XData, count);
            Array.Copy(yData, YData, count);
        }

        internal abstract void AddTo(GraphPane pane, Axis xAxis, Axis yAxis);
    }

    /// <summary>Points joined by a line, each marked with a dot.</summary>
    public class ScatterPlot : XYPlot
    {
        public ScatterPlot()
            : base(null, null)
        {
        }

        public ScatterPlot(XAxis xAxis, YAxis yAxis)
            : base(xAxis, yAxis)
        {
        }

        public Color LineColor { get; set; } = Color.Black;

        public Color PointColor { get; set; } = Color.Black;

        public Color LineToBaseColor { get; set; } = Color.Black;

        public float LineToBaseWidth { get; set; } = 1;

        public PointStyle PointStyle { get; set; }

        public Size PointSize { get; set; } = new Size(5, 5);

        public PlotFillMode FillMode { get; set; }

        public bool ToolTipsEnabled { get; set; }

        internal override void AddTo(GraphPane pane, Axis xAxis, Axis yAxis)
        {
            if (XData.Length == 0)
            {
                return;
            }
            double[] xs = Array.ConvertAll(XData, xAxis.ToScale);
            double[] ys = Array.ConvertAll(YData, yAxis.ToScale);
            if (FillMode == PlotFillMode.Lines)
            {
                StickItem sticks = pane.AddStick(null, xs, ys, LineToBaseColor);
                sticks.Line.Width = LineToBaseWidth;
                sticks.Symbol.IsVisible = false;
            }
            LineItem line = pane.AddCurve(null, xs, ys, LineColor, SymbolType.Circle);
            line.Symbol.Size = PointSize.Width;
            line.Symbol.Fill = new Fill(PointColor);
            line.Symbol.Border.Color = PointColor;
            if (FillMode == PlotFillMode.CloseToBase)
            {
                line.Line.Fill = new Fill(LineColor);
            }
        }
    }

    public class AnnotationCaptionAlignment
    {
        public AnnotationCaptionAlignment(BoundsAlignment alignment, float xOffset, float yOffset)
        {
            Alignment = alignment;
            XOffset = xOffset;
            YOffset = yOffset;
        }

        internal BoundsAlignment Alignment { get; }

        internal float XOffset { get; }

        internal float YOffset { get; }
    }

    /// <summary>A graph annotation placed by X and Y axis values.</summary>
    public abstract class XYAnnotation
    {
        public bool Visible { get; set; } = true;

        public XAxis XAxis { get; set; }

        public YAxis YAxis { get; set; }

        public string Caption { get; set; } = string.Empty;

        public bool CaptionVisible { get; set; } = true;

        public AnnotationCaptionAlignment CaptionAlignment { get; set; }

        public bool ArrowVisible { get; set; }

        public AnnotationInteractionMode InteractionMode { get; set; }

        internal abstract void AddTo(GraphPane pane, Axis xAxis, Axis yAxis);
    }

    /// <summary>
    /// A band between two Y values across an X range, drawn behind the plots: filled with
    /// RangeFillColor, and edged with RangeLineColor wherever an edge lies on the axis. ZedGraph
    /// draws the first of its objects on top, so each one goes to the front of the list and the
    /// annotation added last ends up on top.
    /// </summary>
    public class XYRangeAnnotation : XYAnnotation
    {
        public Range XRange { get; set; } = Range.All;

        public Range YRange { get; set; } = Range.All;

        public Color RangeFillColor { get; set; } = Color.Transparent;

        public Color RangeLineColor { get; set; } = Color.Black;

        internal override void AddTo(GraphPane pane, Axis xAxis, Axis yAxis)
        {
            // Infinite or outlying ends are cut to the axes, so only the visible part is drawn.
            double x1 = Math.Max(XRange.Minimum, xAxis.Minimum);
            double x2 = Math.Min(XRange.Maximum, xAxis.Maximum);
            double y1 = Math.Max(YRange.Minimum, yAxis.Minimum);
            double y2 = Math.Min(YRange.Maximum, yAxis.Maximum);
            if (!Visible || x1 >= x2 || y1 > y2)
            {
                return;
            }
            double left = xAxis.ToScale(x1);
            double right = xAxis.ToScale(x2);
            if (y2 > y1)
            {
                double top = yAxis.ToScale(y2);
                BoxObj band = new BoxObj(left, top, right - left, top - yAxis.ToScale(y1), Color.Empty, RangeFillColor);
                band.Border.IsVisible = false;
                band.ZOrder = ZOrder.E_BehindCurves;
                pane.GraphObjList.Insert(0, band);
            }
            foreach (double edge in new double[] { YRange.Minimum, YRange.Maximum })
            {
                if (edge >= yAxis.Minimum && edge <= yAxis.Maximum)
                {
                    LineObj line = new LineObj(RangeLineColor, left, yAxis.ToScale(edge), right, yAxis.ToScale(edge));
                    line.ZOrder = ZOrder.E_BehindCurves;
                    pane.GraphObjList.Insert(0, line);
                }
            }
        }
    }

    /// <summary>A crosshair on a plot's point, drawn while the plot is on the graph.</summary>
    public class XYCursor
    {
        public XYCursor(XYPlot plot)
        {
            Plot = plot;
        }

        internal XYPlot Plot { get; }

        internal void AddTo(GraphPane pane, Axis xAxis, Axis yAxis)
        {
            if (Plot.XData.Length == 0)
            {
                return;
            }
            double x = xAxis.ToScale(Plot.XData[0]);
            double y = yAxis.ToScale(Plot.YData[0]);
            LineObj vertical = new LineObj(Color.DimGray, x, yAxis.ToScale(yAxis.Minimum), x, yAxis.ToScale(yAxis.Maximum));
            LineObj horizontal = new LineObj(Color.DimGray, xAxis.ToScale(xAxis.Minimum), y, xAxis.ToScale(xAxis.Maximum), y);
            vertical.IsClippedToChartRect = true;
            horizontal.IsClippedToChartRect = true;
            pane.GraphObjList.Insert(0, vertical);
            pane.GraphObjList.Insert(0, horizontal);
        }
    }
}
