/*
 * Works out chart axis ranges for vibration, crest factor and temperature graphs and adds coloured
 * scatter plots to those graphs. Each axis overload reads x and y arrays from every location for
 * one window: all readings, the last N, or a span ending now. It appends them into one list per
 * axis and passes the combined arrays to the range helpers. The dispatcher methods choose the
 * overload from a DataDisplayRange value, and the result travels as a GraphDisplayAxes pair.
 * MachineClipboard keeps one machine and a copy or cut mode in static state that the whole
 * application shares.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using VibrationMeter;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.VisualBasic.PowerPacks;

namespace VMM
{
    public partial class VMFileView : Form
    {

        /// <summary>
        /// Reads the vibration readings taken between now minus lastNDays and now from each
        /// location. For example, a span of seven days covers the week ending at the call.
        /// DateTime.Now is read twice, so the end bound falls a moment after the start plus the
        /// span. With an empty locations array, both helpers receive empty arrays.
        /// </summary>
        private GraphDisplayAxes CalculateVibrationDisplayAxes(VMLocation[] locations, VMMachineCategory machineCategoryId, TimeSpan lastNDays)
        {
            GraphDisplayAxes ret = new GraphDisplayAxes();
            double[] vals, yVals;

            List<Double> xVals = new List<Double>();
            List<Double> yVals2 = new List<Double>();

            foreach (VMLocation location in locations)
            {
                location.GetMeasurementData(out vals, out yVals, DateTime.Now.Subtract(lastNDays), DateTime.Now);
                xVals.AddRange(vals);
                yVals2.AddRange(yVals);
            }

            ret.XAxisRange = CalculateXAxisRange(xVals.ToArray());
            ret.YAxisRange = GetVibrationYAxisRange(yVals2.ToArray(), machineCategoryId);

            return ret;
        }

        /// <summary>
        /// Sends the request to the all, last-N or time-span overload that matches
        /// measurementRange. The arguments that mode does not use are ignored. Any value outside
        /// the three handled cases leaves ret null, so callers get null back.
        /// </summary>
        private GraphDisplayAxes CalculateCrestFactorDisplayAxes(DataDisplayRange measurementRange, VMLocation[] locations, VibrationMeter.VMMachineCategory machineCategoryId, int lastNMeasurements, TimeSpan lastNDays)
        {
            GraphDisplayAxes ret = null;

            switch (measurementRange)
            {
                case DataDisplayRange.AllMeasurements:
                    ret = CalculateCrestFactorDisplayAxes(locations, machineCategoryId);
                    break;
                case DataDisplayRange.LastNMeasurements:
                    ret = CalculateCrestFactorDisplayAxes(locations, machineCategoryId, lastNMeasurements);
                    break;
                case DataDisplayRange.MeasurementsInRange:
                    ret = CalculateCrestFactorDisplayAxes(locations, machineCategoryId, lastNDays);
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Collects crest factor data from every location with no limit on count or time. The vals
        /// and yVals variables are passed by ref and reused for each location, and their contents
        /// are appended to the lists before the next call.
        /// </summary>
        private GraphDisplayAxes CalculateCrestFactorDisplayAxes(VMLocation[] locations, VMMachineCategory machineCategoryId)
        {
            GraphDisplayAxes ret = new GraphDisplayAxes();
            double[] vals = null, yVals = null;

            List<Double> xVals = new List<Double>();
            List<Double> yVals2 = new List<Double>();

            foreach (VMLocation location in locations)
            {
                location.GetCrestFactorPlusData(ref vals, ref yVals);
                xVals.AddRange(vals);
                yVals2.AddRange(yVals);
            }

            ret.XAxisRange = CalculateXAxisRange(xVals.ToArray());
            ret.YAxisRange = GetCrestFactorYAxisRange(yVals2.ToArray(), machineCategoryId);

            return ret;
        }

        /// <summary>
        /// Same as the overload above, but each location is asked for its last N crest factor
        /// readings. With three locations and N = 5, the combined arrays can hold up to 15 points.
        /// </summary>
        private GraphDisplayAxes CalculateCrestFactorDisplayAxes(VMLocation[] locations, VMMachineCategory machineCategoryId, int N)
        {
            GraphDisplayAxes ret = new GraphDisplayAxes();
            double[] vals = null, yVals = null;

            List<Double> xVals = new List<Double>();
            List<Double> yVals2 = new List<Double>();

            foreach (VMLocation location in locations)
            {
                location.GetCrestFactorPlusData(ref vals, ref yVals, N);
                xVals.AddRange(vals);
                yVals2.AddRange(yVals);
            }

            ret.XAxisRange = CalculateXAxisRange(xVals.ToArray());
            ret.YAxisRange = GetCrestFactorYAxisRange(yVals2.ToArray(), machineCategoryId);

            return ret;
        }

        /// <summary>
        /// Limits each location's crest factor data to the window from now minus lastNDays to now,
        /// as the vibration overload does.
        /// </summary>
        private GraphDisplayAxes CalculateCrestFactorDisplayAxes(VMLocation[] locations, VMMachineCategory machineCategoryId, TimeSpan lastNDays)
        {
            GraphDisplayAxes ret = new GraphDisplayAxes();
            double[] vals = null, yVals = null;

            List<Double> xVals = new List<Double>();
            List<Double> yVals2 = new List<Double>();

            foreach (VMLocation location in locations)
            {
                location.GetCrestFactorPlusData(ref vals, ref yVals, DateTime.Now.Subtract(lastNDays), DateTime.Now);
                xVals.AddRange(vals);
                yVals2.AddRange(yVals);
            }

            ret.XAxisRange = CalculateXAxisRange(xVals.ToArray());
            ret.YAxisRange = GetCrestFactorYAxisRange(yVals2.ToArray(), machineCategoryId);

            return ret;
        }
        #region CalculateTemperatureDisplayAxes Functions

        /// <summary>
        /// Dispatches like the crest factor version. It returns null when measurementRange is not
        /// one of the three handled values.
        /// </summary>
        private GraphDisplayAxes CalculateTemperatureDisplayAxes(DataDisplayRange measurementRange, VMLocation[] locations, VibrationMeter.VMMachineCategory machineCategoryId, int lastNMeasurements, TimeSpan lastNDays)
        {
            GraphDisplayAxes ret = null;

            switch (measurementRange)
            {
                case DataDisplayRange.AllMeasurements:
                    ret = CalculateTemperatureDisplayAxes(locations, machineCategoryId);
                    break;
                case DataDisplayRange.LastNMeasurements:
                    ret = CalculateTemperatureDisplayAxes(locations, machineCategoryId, lastNMeasurements);
                    break;
                case DataDisplayRange.MeasurementsInRange:
                    ret = CalculateTemperatureDisplayAxes(locations, machineCategoryId, lastNDays);
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Gathers temperature readings from every location and converts them when the Fahrenheit
        /// option is set. machineCategoryId is not used here, because the temperature range helper
        /// takes only the values.
        /// </summary>
        private GraphDisplayAxes CalculateTemperatureDisplayAxes(VMLocation[] locations, VMMachineCategory machineCategoryId)
        {
            GraphDisplayAxes ret = new GraphDisplayAxes();
            double[] vals = null, yVals = null;

            List<Double> xVals = new List<Double>();
            List<Double> yVals2 = new List<Double>();

            int num;
            int i;

            foreach (VMLocation location in locations)
            {
                location.GetTemperatureData(ref vals, ref yVals);
                num = location.GetTemperatureData(ref vals, ref yVals);

                if (Options.TemperatureUnit == VMTemperatureUnit.Fahrenheit) 
                {
                    // Only the first num entries, as counted by GetTemperatureData, are converted.
                    // For example, 20 °C becomes 20 * 9 / 5 + 32 = 68 °F. The conversion happens
                    // before the values join the combined list, so the axis range is worked out in
                    // the displayed unit.
                    for (i = 0; i < num; i++)
                    {
                        yVals[i] = (yVals[i] * 9 / 5) + 32;
                    }
                }

                xVals.AddRange(vals);
                yVals2.AddRange(yVals);
            }

            ret.XAxisRange = CalculateXAxisRange(xVals.ToArray());
            ret.YAxisRange = GetTemperatureYAxisRange(yVals2.ToArray());

            return ret;
        }

        /// <summary>
        /// Temperature data limited to each location's last N readings, converted the same way as
        /// in the all-readings overload.
        /// </summary>
        private GraphDisplayAxes CalculateTemperatureDisplayAxes(VMLocation[] locations, VMMachineCategory machineCategoryId, int N)
        {
            GraphDisplayAxes ret = new GraphDisplayAxes();
            double[] vals = null, yVals = null;

            List<Double> xVals = new List<Double>();
            List<Double> yVals2 = new List<Double>();

            int num;
            int i;

            foreach (VMLocation location in locations)
            {
                num = location.GetTemperatureData(ref vals, ref yVals, N);
                
                if (Options.TemperatureUnit == VMTemperatureUnit.Fahrenheit)
                {
                    for (i = 0; i < num; i++)
                    {
                         yVals[i] = (yVals[i] * 9 / 5) + 32;
                    }
                }

                xVals.AddRange(vals);
                yVals2.AddRange(yVals);
            }

            ret.XAxisRange = CalculateXAxisRange(xVals.ToArray());
            ret.YAxisRange = GetTemperatureYAxisRange(yVals2.ToArray());

            return ret;
        }

        /// <summary>
        /// Temperature data limited to the span from now minus lastNDays to now, then converted to
        /// Fahrenheit when that option is set.
        /// </summary>
        private GraphDisplayAxes CalculateTemperatureDisplayAxes(VMLocation[] locations, VMMachineCategory machineCategoryId, TimeSpan lastNDays)
        {
            GraphDisplayAxes ret = new GraphDisplayAxes();
            double[] vals = null, yVals = null;

            List<Double> xVals = new List<Double>();
            List<Double> yVals2 = new List<Double>();

            int num;
            int i;

            foreach (VMLocation location in locations)
            {
                num = location.GetTemperatureData(ref vals, ref yVals, DateTime.Now.Subtract(lastNDays), DateTime.Now);
                
                if (Options.TemperatureUnit == VMTemperatureUnit.Fahrenheit)
                {
                    for (i = 0; i < num; i++)
                    {
                        yVals[i] = (yVals[i] * 9 / 5) + 32;
                    }
                }

                xVals.AddRange(vals);
                yVals2.AddRange(yVals);
            }

            ret.XAxisRange = CalculateXAxisRange(xVals.ToArray());
            ret.YAxisRange = GetTemperatureYAxisRange(yVals2.ToArray());

            return ret;
        }

        #endregion

        /// <summary>
        /// Adds one new scatter plot of xValues against yValues on the graph's first X and Y axes,
        /// so the graph needs at least one of each. It also sets the Y axis label format and
        /// caption.
        /// </summary>
        private void UpdatePlotData(ScatterGraph graph, string yAxisLabelFormat, double[] xValues, double[] yValues, string yAxisUnits)
        {
            Color color;

            // The colour depends on how many plots the graph already holds. The third plot added
            // (count 2) is dark orange. Counts of 6 or more fall back to black, the same colour as
            // the first plot.
            switch (graph.Plots.Count)
            {
                case 0:
                    color = Color.Black;
                    break;
                case 1:
                    color = Color.DarkMagenta;
                    break;
                case 2:
                    color = Color.DarkOrange;
                    break;
                case 3:
                    color = Color.DarkBlue;
                    break;
                case 4:
                    color = Color.DarkTurquoise;
                    break;
                case 5:
                    color = Color.DarkGreen;
                    break;
                default:
                    color = Color.Black;
                    break;
            }

            ScatterPlot plot = new ScatterPlot(graph.XAxes[0], graph.YAxes[0]);

            plot.PointStyle = PointStyle.SolidCircle;
            plot.PointSize = new Size(5, 5);
            plot.FillMode = PlotFillMode.Lines;
            plot.LineToBaseWidth = 3;
            plot.ToolTipsEnabled = true;

            plot.LineColor = color;
            plot.PointColor = color;
            plot.LineToBaseColor = color;

            // A fixed-mode axis keeps the range it was given instead of rescaling to the newly
            // plotted points.
            graph.YAxes[0].Mode = AxisMode.Fixed;

            graph.YAxes[0].MajorDivisions.LabelFormat = new FormatString(FormatStringMode.Numeric, yAxisLabelFormat);

            graph.YAxes[0].Caption = yAxisUnits;

            // The data is loaded into the plot before the plot is added to the graph's collection.
            // That order matters because the plot count read by the colour switch above was taken
            // before this addition.
            plot.PlotXY(xValues, yValues);
            graph.Plots.Add(plot);
        }

    }

    /// <summary>
    /// Keeps one machine and its mode in static fields, so every caller in the process shares a
    /// single clipboard. Before the first SetContents call the mode is Clear, because that member
    /// has the value 0.
    /// </summary>
    static class MachineClipboard
    {
        public enum ClipMode
        {
            Clear = 0,
            Copy,
            Cut
        }

        private static ClipMode clipMode;
        private static VMMachine tempMachine;

        /// <summary>
        /// Overwrites whatever was held before. Nothing here checks that machine is non-null or
        /// that the mode matches the action that follows.
        /// </summary>
        public static void SetContents(ClipMode mode, VMMachine machine)
        {
            clipMode = mode;
            tempMachine = machine;
        }

        public static ClipMode Mode
        {
            get { return clipMode; }
        }

        public static void Clear()
        {
            tempMachine = null;
            clipMode = ClipMode.Clear;
        }

        /// <summary>
        /// Returns the held machine itself and then empties the clipboard. A second call therefore
        /// returns null and the mode reads Clear.
        /// </summary>
        public static VMMachine PasteCut()
        {
            VMMachine machine = tempMachine;
            Clear();
            return machine;
        }

        /// <summary>
        /// Builds a new machine from the held machine's description, category and RPM, so only
        /// those three values carry over. The clipboard keeps its contents, so the same machine can
        /// be pasted many times. After Clear, tempMachine is null and this call throws
        /// NullReferenceException.
        /// </summary>
        public static VMMachine PasteCopy()
        {
            return new VMMachine(tempMachine.Description, tempMachine.CategoryID, tempMachine.RPM);
        }

    }

    /// <summary>
    /// Holds the X and Y ranges worked out by the axis calculators. The fields are protected, so
    /// derived classes can read and set them directly.
    /// </summary>
    public class GraphDisplayAxes
    {
        protected Range xAxisRange;
        protected Range yAxisRange;

        public Range XAxisRange
        {
            get { return xAxisRange; }
            set { xAxisRange = value; }
        }

        public Range YAxisRange
        {
            get { return yAxisRange; }
            set { yAxisRange = value; }
        }
    }

    /// <summary>
    /// Chooses which readings the display-axes dispatchers use. LastNMeasurements works with
    /// lastNMeasurements, and MeasurementsInRange works with the lastNDays span ending now.
    /// </summary>
    public enum DataDisplayRange
    {
        AllMeasurements,
        LastNMeasurements,
        MeasurementsInRange
    }

    public enum YAxisScaleMode
    {
        Auto,
        Manual
    }

    public enum FileType
    {
        DataFile,
        SetupFile,
        DatabaseFile
    }

    public enum TableSeverityCriteriaDisplayMode
    {
        None,
        ColorText,
        ColorCells
    }

    public enum GraphSeverityCriteriaDisplayMode
    {
        None,
        Lines,
        ColorBands
    }

    public enum TableSortOrder
    {
        Ascending,
        Descending
    }

    public enum ReportFileFormat
    {
        PDF,
        XPS,
        DOCX
    }
}
