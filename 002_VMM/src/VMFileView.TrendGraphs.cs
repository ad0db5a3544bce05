/*
 * Plots a location's stored readings as trends of overall vibration, crest factor plus and
 * temperature on three scatter graphs, and sizes the graph panel. AddAllDataPlotsForLocation picks
 * a reading filter from a report definition or the global options. For each series it computes a Y
 * range with one of the three Get…YAxisRange methods, adds a plot through AddDataPlotForLocation,
 * and sets the X range from CalculateXAxisRange. The yAxisVib, yAxisCF and yAxisTemp fields carry
 * each graph's Y range between calls, so overlaid locations are scaled against what is already
 * drawn. UpdateSeverityCriteriaDisplay separately shows or hides the category's severity bands or
 * lines, and the tree view drag handlers add dragged machines to the database.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VibrationMeter;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using VMM.Properties;
using NationalInstruments;

namespace VMM
{
    public partial class VMFileView : Form
    {
        #region Designer stuff...

        /// <summary>
        /// Plots database data for a location on the three graphs.
        /// </summary>
        /// <param name="machine">Machine for location being plotted.  Used to get machine category for severity criteria.</param>
        /// <param name="location">Location with data being plotted.</param>
        /// <param name="rptDef">Report definition with data display settings for report view.  Defaults to VMM global settings if null.</param>
        /// <param name="enableOverlay">Indicates whether or not to enable graph plot overlay.</param>
        /// <returns>Number of measurement data points plotted.</returns>
        private int AddAllDataPlotsForLocation( VMMachine machine, VMLocation location, ReportDefinition rptDef, bool enableOverlay ) {

            // Each query overwrites this count, so the value returned is the count from the
            // temperature query, the last one run. It stays 0 if the display range matches none of
            // the cases.
            int dataPoints = 0;
            double[] resultXs, resultYs;
            DataDisplayRange displayMeasurementRange;
            int measurementCount;
            int nDays;

            // Report settings win over the global Options when a report definition is supplied.
            // The range mode, reading count and day count always come from the same source, never
            // a mix.
            if( rptDef != null ) {
                displayMeasurementRange = rptDef.MeasurementDisplayRange;
                measurementCount = rptDef.LastNMeasurementCount;
                nDays = rptDef.LastNDays;
            }
            else {
                displayMeasurementRange = Options.MeasurementDisplayRange;
                measurementCount = Options.LastNMeasurementCount;
                nDays = Options.LastNDays;
            }

            // All three cases run the same vibration, crest factor and temperature steps and
            // differ only in the filter passed to the location queries. A mode outside these cases
            // plots nothing and changes no axis.
            switch( displayMeasurementRange ) {

                case DataDisplayRange.AllMeasurements:

                    // All stored readings are loaded. The Y range is computed before the count is
                    // checked, so an empty result still yields the configured fixed range used
                    // below.
                    dataPoints = location.GetMeasurementData( out resultXs, out resultYs );
                    
                    // Vibration plot
                    Range vibrationYRange = GetVibrationYAxisRange( resultYs, machine.CategoryID );
                    // With overlay on, the previous yAxisVib range is passed back in with the new
                    // one, so earlier plots on the shared axis are taken into account. With
                    // overlay off, null is passed, so only this location's values set the scale.
                    if( dataPoints > 0 ) {
                        if( enableOverlay ) // existing axis
                            yAxisVib = GetOverlayAutoScale( yAxisVib, vibrationYRange );
                        else // new axis
                            yAxisVib = GetOverlayAutoScale( null, vibrationYRange );
                        // The "in/s(pk)" caption and three-decimal labels apply to the whole
                        // vibration axis, not only to this plot.
                        AddDataPlotForLocation( scatterGraphOverallVibration, yAxisVib, "0.000", resultXs, resultYs, "in/s(pk)" );
                    }
                    else if( !enableOverlay ) // clear the old plot
                        scatterGraphOverallVibration.YAxes[0].Range = vibrationYRange;
                    // The X range comes only from this series' dates. In overlay mode it is
                    // replaced by the latest location's span rather than merged with the earlier
                    // ones.
                    Range xRange = CalculateXAxisRange( resultXs );
                    scatterGraphOverallVibration.XAxes[0].Range = xRange;

                    // Crest Factor + plot
                    dataPoints = location.GetCrestFactorPlusData( ref resultXs, ref resultYs );
                    // The crest factor plus query refills the same arrays, so the vibration values
                    // are no longer available after this point.
                    Range crestFactorYRange = GetCrestFactorYAxisRange( resultYs, machine.CategoryID );
                    if( dataPoints > 0 ) {
                        if( enableOverlay ) // existing axis
                            yAxisCF = GetOverlayAutoScale( yAxisCF, crestFactorYRange );
                        else // new axis
                            yAxisCF = GetOverlayAutoScale( null, crestFactorYRange );
                        AddDataPlotForLocation( scatterGraphCrestFactorPlus, yAxisCF, "0.0", resultXs, resultYs, "CF+" );
                    }
                    else if( !enableOverlay ) // clear the old plot
                        scatterGraphCrestFactorPlus.YAxes[0].Range = crestFactorYRange;
                    // An empty crest factor plus result still gives a two-hour window around the
                    // current time, through CalculateXAxisRange.
                    xRange = CalculateXAxisRange( resultXs );
                    scatterGraphCrestFactorPlus.XAxes[0].Range = xRange;

                    // Temperature plot
                    string temperatureUnits = "°C";
                    // Temperatures are converted before the axis range is computed, so the axis,
                    // labels and caption all share one unit.
                    dataPoints = location.GetTemperatureData( ref resultXs, ref resultYs );
                    // Celsius to Fahrenheit is applied in place, for example 25 * 9 / 5 + 32 = 77.
                    // Only the first dataPoints entries are converted.
                    if( Options.TemperatureUnit == VMTemperatureUnit.Fahrenheit ) {
                        temperatureUnits = "°F";
                        for( int i = 0; i < dataPoints; i++ )
                            resultYs[i] = resultYs[i] * 9.0 / 5.0 + 32.0;
                    }
                    // The temperature range ignores the machine category because no severity
                    // criteria apply to temperature.
                    Range temperatureYRange = GetTemperatureYAxisRange( resultYs );
                    if( dataPoints > 0 ) {
                        if( enableOverlay ) // existing axis
                            yAxisTemp = GetOverlayAutoScale( yAxisTemp, temperatureYRange );
                        else // new axis
                            yAxisTemp = GetOverlayAutoScale( null, temperatureYRange );
                        // The "0" format gives whole-degree axis labels.
                        AddDataPlotForLocation( scatterGraphTemperature, yAxisTemp, "0", resultXs, resultYs, temperatureUnits );
                    }
                    else if( !enableOverlay ) // clear the old plot
                        scatterGraphTemperature.YAxes[0].Range = temperatureYRange;
                    // Like the other graphs, the temperature X axis follows only the dates of this
                    // series.
                    xRange = CalculateXAxisRange( resultXs );
                    scatterGraphTemperature.XAxes[0].Range = xRange;

                    break;

                case DataDisplayRange.LastNMeasurements:

                    // The only difference from the all-measurements case is that measurementCount
                    // is passed to each of the three queries.
                    dataPoints = location.GetMeasurementData( out resultXs, out resultYs, measurementCount );

                    // Vibration plot
                    vibrationYRange = GetVibrationYAxisRange( resultYs, machine.CategoryID );
                    // The same overlay rule applies: with overlay on, the previous axis range is
                    // fed back in, and with overlay off the range starts fresh.
                    if( dataPoints > 0 ) {
                        if( enableOverlay ) // existing axis
                            yAxisVib = GetOverlayAutoScale( yAxisVib, vibrationYRange );
                        else // new axis
                            yAxisVib = GetOverlayAutoScale( null, vibrationYRange );
                        AddDataPlotForLocation( scatterGraphOverallVibration, yAxisVib, "0.000", resultXs, resultYs, "in/s(pk)" );
                    }
                    else if( !enableOverlay ) // clear the old plot
                        scatterGraphOverallVibration.YAxes[0].Range = vibrationYRange;
                    xRange = CalculateXAxisRange( resultXs );
                    scatterGraphOverallVibration.XAxes[0].Range = xRange;

                    // Crest Factor + plot
                    dataPoints = location.GetCrestFactorPlusData( ref resultXs, ref resultYs, measurementCount );
                    crestFactorYRange = GetCrestFactorYAxisRange( resultYs, machine.CategoryID );
                    if( dataPoints > 0 ) {
                        if( enableOverlay ) // existing axis
                            yAxisCF = GetOverlayAutoScale( yAxisCF, crestFactorYRange );
                        else // new axis
                            yAxisCF = GetOverlayAutoScale( null, crestFactorYRange );
                        AddDataPlotForLocation( scatterGraphCrestFactorPlus, yAxisCF, "0.0", resultXs, resultYs, "CF+" );
                    }
                    else if( !enableOverlay ) // clear the old plot
                        scatterGraphCrestFactorPlus.YAxes[0].Range = crestFactorYRange;
                    xRange = CalculateXAxisRange( resultXs );
                    scatterGraphCrestFactorPlus.XAxes[0].Range = xRange;

                    // Temperature plot
                    temperatureUnits = "°C";
                    // The Fahrenheit conversion below repeats the all-measurements case and must
                    // stay in step with it if the unit handling changes.
                    dataPoints = location.GetTemperatureData( ref resultXs, ref resultYs, measurementCount );
                    if( Options.TemperatureUnit == VMTemperatureUnit.Fahrenheit ) {
                        temperatureUnits = "°F";
                        for( int i = 0; i < dataPoints; i++ )
                            resultYs[i] = resultYs[i] * 9.0 / 5.0 + 32.0;
                    }
                    temperatureYRange = GetTemperatureYAxisRange( resultYs );
                    if( dataPoints > 0 ) {
                        if( enableOverlay ) // existing axis
                            yAxisTemp = GetOverlayAutoScale( yAxisTemp, temperatureYRange );
                        else // new axis
                            yAxisTemp = GetOverlayAutoScale( null, temperatureYRange );
                        AddDataPlotForLocation( scatterGraphTemperature, yAxisTemp, "0", resultXs, resultYs, temperatureUnits );
                    }
                    else if( !enableOverlay ) // clear the old plot
                        scatterGraphTemperature.YAxes[0].Range = temperatureYRange;
                    // An empty temperature result still sets a two-hour X window centred on the
                    // current time.
                    xRange = CalculateXAxisRange( resultXs );
                    scatterGraphTemperature.XAxes[0].Range = xRange;

                    break;

                case DataDisplayRange.MeasurementsInRange:

                    // nDays counts whole days. For example, 30 gives a window from 30 days before
                    // now up to now.
                    TimeSpan nDaysTimeSpan = new TimeSpan( nDays, 0, 0, 0 );


                    // DateTime.Now is read again for every query, so the three series use windows
                    // that end a few moments apart rather than exactly the same window.
                    dataPoints = location.GetMeasurementData( out resultXs, out resultYs, DateTime.Now.Subtract( nDaysTimeSpan ), DateTime.Now );

                    // An empty window still produces a Y range, either the configured fixed range
                    // or the fallback inside GetVibrationYAxisRange.
                    vibrationYRange = GetVibrationYAxisRange( resultYs, machine.CategoryID );
                    if( dataPoints > 0 ) {
                        if( enableOverlay ) // existing axis
                            yAxisVib = GetOverlayAutoScale( yAxisVib, vibrationYRange );
                        else // new axis
                            yAxisVib = GetOverlayAutoScale( null, vibrationYRange );
                        AddDataPlotForLocation( scatterGraphOverallVibration, yAxisVib, "0.000", resultXs, resultYs, "in/s(pk)" );
                    }
                    else if( !enableOverlay ) // clear the old plot
                        scatterGraphOverallVibration.YAxes[0].Range = vibrationYRange;

                    xRange = CalculateXAxisRange( resultXs );
                    scatterGraphOverallVibration.XAxes[0].Range = xRange;

                    // Crest Factor + plot
                    dataPoints = location.GetCrestFactorPlusData( ref resultXs, ref resultYs, DateTime.Now.Subtract( nDaysTimeSpan ), DateTime.Now );
                    crestFactorYRange = GetCrestFactorYAxisRange( resultYs, machine.CategoryID );
                    if( dataPoints > 0 ) {

                        if( enableOverlay ) // existing axis
                            yAxisCF = GetOverlayAutoScale( yAxisCF, crestFactorYRange );
                        else // new axis
                            yAxisCF = GetOverlayAutoScale( null, crestFactorYRange );
                        AddDataPlotForLocation( scatterGraphCrestFactorPlus, yAxisCF, "0.0", resultXs, resultYs, "CF+" );
                    }
                    else if( !enableOverlay ) // clear the old plot
                        scatterGraphCrestFactorPlus.YAxes[0].Range = crestFactorYRange;
                    xRange = CalculateXAxisRange( resultXs );
                    scatterGraphCrestFactorPlus.XAxes[0].Range = xRange;

                    // Temperature plot
                    temperatureUnits = "°C";
                    // The temperature window follows the same rule, and its values are converted
                    // to Fahrenheit when the option is set.
                    dataPoints = location.GetTemperatureData( ref resultXs, ref resultYs, DateTime.Now.Subtract( nDaysTimeSpan ), DateTime.Now );
                    if( Options.TemperatureUnit == VMTemperatureUnit.Fahrenheit ) {
                        temperatureUnits = "°F";
                        for( int i = 0; i < dataPoints; i++ )
                            resultYs[i] = resultYs[i] * 9.0 / 5.0 + 32.0;
                    }
                    temperatureYRange = GetTemperatureYAxisRange( resultYs );
                    if( dataPoints > 0 ) {
                        if( enableOverlay ) // existing axis
                            yAxisTemp = GetOverlayAutoScale( yAxisTemp, temperatureYRange );
                        else // new axis
                            yAxisTemp = GetOverlayAutoScale( null, temperatureYRange );
                        AddDataPlotForLocation( scatterGraphTemperature, yAxisTemp, "0", resultXs, resultYs, temperatureUnits );
                    }
                    else if( !enableOverlay ) // clear the old plot
                        scatterGraphTemperature.YAxes[0].Range = temperatureYRange;
                    // This is the last axis update in the method, and the count from this query is
                    // the one returned.
                    xRange = CalculateXAxisRange( resultXs );
                    scatterGraphTemperature.XAxes[0].Range = xRange;

                    break;
            }

            // Callers get the point count of the temperature series only, not a total across all
            // three graphs.
            return dataPoints;
        }

        /// <summary>
        /// Calculates x axis range based on measurement dates
        /// </summary>
        /// <param name="xValues">Measurement dates in database.</param>
        /// <returns>X axis range.</returns>
        private Range CalculateXAxisRange( double[] xValues ) {

            // The range is built from DateTime values, so the double X values have to be converted
            // back to dates first.
            DateTime minVal, maxVal;

            // With no readings, the window centres on the current time, so the axis still has a
            // valid range.
            if( xValues.Count() == 0 ) {
                minVal = DateTime.Now;
                maxVal = DateTime.Now;
            }
            else {
                // The smallest and largest plotted X values are taken as doubles and then
                // converted to DateTime with DataConverter.
                minVal = (DateTime)DataConverter.Convert( xValues.Min(), typeof( DateTime ) );
                maxVal = (DateTime)DataConverter.Convert( xValues.Max(), typeof( DateTime ) );
            }

            // One hour of padding on each side keeps the first and last points off the axis edges
            // and gives a single reading a non-zero span. For example, one reading at 10:00 gives
            // a range from 09:00 to 11:00.
            minVal = minVal.Subtract( new TimeSpan( 1, 0, 0 ) );
            maxVal = maxVal.AddHours( 1.0 );

            return new Range( minVal, maxVal );
        }

        /// <summary>
        /// Adds a plot to a scatter graph.  Formats the plot and axis labels.
        /// </summary>
        /// <param name="graph">Graph that plot is added to.</param>
        /// <param name="yAxisRange">Range of Y axis.</param>
        /// <param name="yAxisLabelFormat">Format string for Y axis labels (e.g., "0.000").</param>
        /// <param name="xValues">Measurement dates from database.</param>
        /// <param name="yValues">Database values to plot.</param>
        /// <param name="yAxisUnits">Y axis units.</param>
        private void AddDataPlotForLocation( ScatterGraph graph, Range yAxisRange, string yAxisLabelFormat, double[] xValues, double[] yValues, string yAxisUnits ) {

            // The line colour is chosen from the number of plots already on the graph, so each
            // overlaid location gets its own colour.
            Color lineColor = Color.Black;

            // The first six plots are black, dark magenta, dark orange, dark blue, dark turquoise
            // and dark green. From the seventh plot on, the colour is black again.
            switch( graph.Plots.Count ) {
                case 0:
                    lineColor = Color.Black;
                    break;

                case 1:
                    lineColor = Color.DarkMagenta;
                    break;

                case 2:
                    lineColor = Color.DarkOrange;
                    break;

                case 3:
                    lineColor = Color.DarkBlue;
                    break;

                case 4:
                    lineColor = Color.DarkTurquoise;
                    break;

                case 5:
                    lineColor = Color.DarkGreen;
                    break;

                default:
                    lineColor = Color.Black;
                    break;
            }


            // set up plot
            ScatterPlot plot = new ScatterPlot( graph.XAxes[0], graph.YAxes[0] );
            // The new plot is bound to the graph's first X and Y axes, so every overlay shares one
            // Y axis and one X axis.
            plot.PointStyle = PointStyle.SolidCircle;
            plot.PointSize = new Size( 5, 5 );
            // Lines fill mode with LineToBaseWidth joins the points with a 3-pixel line in the
            // plot colour.
            plot.FillMode = PlotFillMode.Lines;
            plot.LineToBaseWidth = 3.0f;
            plot.ToolTipsEnabled = true;
            plot.LineColor = lineColor;
            plot.PointColor = lineColor;
            plot.LineToBaseColor = lineColor;
            // Each added plot overwrites the shared axis range, mode, format and caption. When
            // overlaying, the range passed in therefore has to cover every plot already on the
            // graph.
            graph.YAxes[0].Range = yAxisRange;
            // Fixed mode keeps the graph from rescaling on its own, so the computed range is the
            // one shown.
            graph.YAxes[0].Mode = NationalInstruments.UI.AxisMode.Fixed;
            graph.YAxes[0].MajorDivisions.LabelFormat = new FormatString( FormatStringMode.Numeric, yAxisLabelFormat );
            graph.YAxes[0].Caption = yAxisUnits;

            // update plot
            plot.PlotXY( xValues, yValues );
            // Adding the plot raises graph.Plots.Count, which moves the next call on to the next
            // colour.
            graph.Plots.Add( plot );
        }

        /// <summary>
        /// Calculates Y axis range for vibration graph.  Uses machine category and database values to get autorange.
        /// </summary>
        /// <param name="yValues">Database values to plot.</param>
        /// <param name="machineCategory">Category of this machine.</param>
        /// <returns>Y axis range for vibration graph.</returns>
        private Range GetVibrationYAxisRange( double[] yValues, VMMachineCategory machineCategory ) {

            // The configured fixed limits are returned unchanged unless auto mode applies and
            // there is data.
            double min = Options.VibrationGraphYMin;
            double max = Options.VibrationGraphYMax;

            // Auto scaling is skipped for the Unknown and Unassigned categories and for empty
            // data. Those cases keep the configured minimum and maximum.
            if( Options.VibrationGraphYScaleMode == YAxisScaleMode.Auto && yValues.Length != 0 && machineCategory != VMMachineCategory.Unknown && machineCategory != VMMachineCategory.Unassigned ) {
                min = 0;		// not to be used in autoscale mode!
                // Sorting in descending order and taking the first element gives the largest
                // reading. FirstOrDefault cannot see an empty array here because of the length
                // check above.
                double localMax = yValues.OrderByDescending( p => p ).FirstOrDefault();

                // The largest reading is graded against the category's overall vibration criteria.
                // The resulting severity picks which criteria level becomes the top of the axis.
                SeverityCriteriaLevels levels = SelmetraOverallSeverityScale.GetCriteraLevels( machineCategory );
                SeverityLevel severity = levels.Evaluate( localMax );
                switch( severity ) {
                    case SeverityLevel.Good:
                        max = levels.UnacceptableLevel;
                        break;

                    case SeverityLevel.Satisfactory:
                        max = levels.SatisfactoryLevel;
                        break;

                    case SeverityLevel.Unsatisfactory:
                        max = levels.UnsatisfactoryLevel;
                        break;

                    case SeverityLevel.Unacceptable:
                        max = levels.UnacceptableLevel;
                        break;

                    // When the severity is none of the four levels, the top is 20% above the peak,
                    // rounded. For example, 0.25 * 1.2 ≈ 0.3 and (int)Log10(0.3) = 0, so it rounds
                    // to 1 decimal, giving 0.3. For 50, the top is 60 and (int)Log10(60) = 1, so
                    // it rounds to 2 decimals.
                    default:
                        max = localMax * 1.2f;
                        int numDigits = Math.Abs( (int)Math.Log10( max ) ) + 1;
                        max = Math.Round( max, numDigits, MidpointRounding.AwayFromZero );
                        break;
                }
            }

            return new Range( min, max );
        }

        /// <summary>
        /// Calculates Y axis range for crest factor plus graph.  Uses machine category and database values to get autorange.
        /// </summary>
        /// <param name="yValues">Database values to plot.</param>
        /// <param name="machineCategory">Category of this machine.</param>
        /// <returns>Y axis range for crest factor plus graph.</returns>
        private Range GetCrestFactorYAxisRange( double[] yValues, VMMachineCategory machineCategory ) {

            // These are the configured fixed limits for crest factor plus. They are used when auto
            // mode is off or there is no data.
            double min = Options.CrestFactorPlusGraphYMin;
            double max = Options.CrestFactorPlusGraphYMax;

            // Unlike the vibration range, no machine category is excluded here, so auto mode
            // applies whenever there is data.
            if( Options.CrestFactorPlusGraphYScaleMode == YAxisScaleMode.Auto && yValues.Length != 0 ) {
                min = 0;		// not to be used in autoscale mode!
                double localMax = yValues.OrderByDescending( p => p ).FirstOrDefault();

                // The largest value is graded against the crest factor plus criteria for the
                // category. The resulting severity picks which level becomes the axis top.
                SeverityCriteriaLevels levels = CrestFactorPlusSeverityScale.GetCriteraLevels( machineCategory );
                SeverityLevel severity = levels.Evaluate( localMax );
                switch( severity ) {
                    case SeverityLevel.Good:
                        max = levels.UnacceptableLevel;
                        break;

                    case SeverityLevel.Satisfactory:
                        max = levels.SatisfactoryLevel;
                        break;

                    case SeverityLevel.Unsatisfactory:
                        max = levels.UnsatisfactoryLevel;
                        break;

                    case SeverityLevel.Unacceptable:
                        max = levels.UnacceptableLevel;
                        break;

                    // The fallback is the same as for vibration. For example, a peak of 4 gives 4
                    // * 1.2 ≈ 4.8, and (int)Log10(4.8) = 0, so it rounds to 1 decimal, giving 4.8.
                    default:
                        max = localMax * 1.2f;
                        int numDigits = Math.Abs( (int)Math.Log10( max ) ) + 1;
                        max = Math.Round( max, numDigits, MidpointRounding.AwayFromZero );
                        break;
                }
            }

            return new Range( min, max );
        }

        /// <summary>
        /// Calculates Y axis range for temperature graph.  Uses database values to get autorange.
        /// </summary>
        /// <param name="yValues">Database values to plot.</param>
        /// <returns>Y axis range for temperature graph.</returns>
        private Range GetTemperatureYAxisRange( double[] yValues ) {

            // These are the configured fixed temperature limits. They are used when auto mode is
            // off or there is no data.
            double min = Options.TemperatureGraphYMin;
            double max = Options.TemperatureGraphYMax;

            if( Options.TemperatureGraphYScaleMode == YAxisScaleMode.Auto && yValues.Length != 0 ) {
                // The smallest and largest values are found by sorting the whole array in each
                // direction.
                double localMin = yValues.OrderBy( p => p ).FirstOrDefault();
                double localMax = yValues.OrderByDescending( p => p ).FirstOrDefault();

                // The margin always widens the range downward: a negative minimum is multiplied by
                // 1.2 and a positive one by 0.8. For example, -10 gives -12, and 20 gives 16. The
                // minimum is not rounded.
                if( localMin < 0 )
                    min = localMin * 1.2f;
                else
                    min = localMin * 0.8f;

                int numDigits = 0;

                // For a negative maximum, multiplying by 0.8 moves it toward zero, so the top
                // still sits above the data. For example, -5 gives -4. Math.Log10 of a negative
                // number is NaN, so the positive value -max is used to count digits.
                if( localMax < 0 ) {
                    max = localMax * 0.8f;
                    numDigits = Math.Abs( (int)Math.Log10( -max ) ) + 1;
                }
                else {
                    // For example, readings from 20 to 30 give a maximum of 30 * 1.2 = 36.
                    // (int)Log10(36) = 1, so numDigits is 2.
                    max = localMax * 1.2f;
                    if( max > 0 )
                        numDigits = Math.Abs( (int)Math.Log10( max ) ) + 1;
                }

                // Rounding removes the small error that the float factor 1.2f adds. For example,
                // 30 * 1.2f gives about 36.0000014, which rounds to 36.
                max = Math.Round( max, numDigits, MidpointRounding.AwayFromZero );
            }

            return new Range( min, max );
        }

        /// <summary>
        /// Updates severity criteria anotation displays on vibration and crest factor plus graphs.  Displays as a set of color
        /// bands or a set of horizontal lines marking the levels.  Color bands for severity bar charts.  Lines for trend graphs.
        /// </summary>
        /// <param name="machine">Machine that is selected (contains category information).</param>
        /// <param name="forceOff">Forces the severity indications to be turned off (hidden).</param>
        private void UpdateSeverityCriteriaDisplay( VMMachine machine, bool forceOff ) {

            // vibration
            SeverityCriteriaLevels levels = SelmetraOverallSeverityScale.GetCriteraLevels( machine.CategoryID );
            // All four vibration ranges are hidden when the category has no criteria, when the
            // display mode is None, or when forceOff is set.
            if( levels == null || Options.VibrationGraphSeverityDisplay == GraphSeverityCriteriaDisplayMode.None || forceOff ) {
                xyRangeVibGood.Visible = false;
                xyRangeVibSatisfactory.Visible = false;
                xyRangeVibUnsatisfactory.Visible = false;
                xyRangeVibUnacceptable.Visible = false;
            }
            else {
                // The four ranges stack with no gaps: 0 to Satisfactory, then Satisfactory to
                // Unsatisfactory, then Unsatisfactory to Unacceptable, then Unacceptable upward.
                xyRangeVibGood.YRange = new Range( 0, levels.SatisfactoryLevel );
                xyRangeVibSatisfactory.YRange = new Range( levels.SatisfactoryLevel, levels.UnsatisfactoryLevel );
                xyRangeVibUnsatisfactory.YRange = new Range( levels.UnsatisfactoryLevel, levels.UnacceptableLevel );
                // An upper bound of positive infinity lets the top band cover every value above
                // the unacceptable level, whatever the axis maximum is.
                xyRangeVibUnacceptable.YRange = new Range( levels.UnacceptableLevel, Double.PositiveInfinity );

                switch( Options.VibrationGraphSeverityDisplay ) {
                    case GraphSeverityCriteriaDisplayMode.Lines:

                        // In line mode the good range is hidden. The other three are drawn with
                        // transparent fills, so only their boundary lines mark the criteria
                        // levels.
                        xyRangeVibGood.Visible = false;
                        xyRangeVibSatisfactory.Visible = true;
                        xyRangeVibUnsatisfactory.Visible = true;
                        xyRangeVibUnacceptable.Visible = true;

                        // An alpha of 0 makes the fill fully transparent while keeping the hue, so
                        // only the coloured RangeLineColor edges remain visible.
                        xyRangeVibSatisfactory.RangeFillColor = Color.FromArgb( 0, Color.Yellow );
                        xyRangeVibUnsatisfactory.RangeFillColor = Color.FromArgb( 0, Color.Orange );
                        xyRangeVibUnacceptable.RangeFillColor = Color.FromArgb( 0, Color.Red );
                        xyRangeVibSatisfactory.RangeLineColor = Color.Yellow;
                        xyRangeVibUnsatisfactory.RangeLineColor = Color.Orange;
                        xyRangeVibUnacceptable.RangeLineColor = Color.Red;

                        break;

                    case GraphSeverityCriteriaDisplayMode.ColorBands:

                        xyRangeVibGood.Visible = true;
                        xyRangeVibSatisfactory.Visible = true;
                        xyRangeVibUnsatisfactory.Visible = true;
                        xyRangeVibUnacceptable.Visible = true;

                        // An alpha of 90 out of 255 gives translucent bands, so the plotted points
                        // stay visible over them.
                        xyRangeVibGood.RangeFillColor = Color.FromArgb( 90, Color.Green );
                        xyRangeVibSatisfactory.RangeFillColor = Color.FromArgb( 90, Color.Yellow );
                        xyRangeVibUnsatisfactory.RangeFillColor = Color.FromArgb( 90, Color.Orange );
                        xyRangeVibUnacceptable.RangeFillColor = Color.FromArgb( 90, Color.Red );
                        // Each band's edge line uses the band's own translucent colour, so bands
                        // show no separate border line.
                        xyRangeVibGood.RangeLineColor = xyRangeVibGood.RangeFillColor;
                        xyRangeVibSatisfactory.RangeLineColor = xyRangeVibSatisfactory.RangeFillColor;
                        xyRangeVibUnsatisfactory.RangeLineColor = xyRangeVibUnsatisfactory.RangeFillColor;
                        xyRangeVibUnacceptable.RangeLineColor = xyRangeVibUnacceptable.RangeFillColor;

                        break;
                }
            }

            // crest factor plus
            SeverityCriteriaLevels cfpLevels = CrestFactorPlusSeverityScale.GetCriteraLevels( machine.CategoryID );
            // The crest factor plus ranges follow the same rules as the vibration ranges, using
            // the crest factor plus criteria for the machine's category.
            if( cfpLevels == null || Options.CrestFactorPlusGraphSeverityDisplay == GraphSeverityCriteriaDisplayMode.None || forceOff ) {
                xyRangeCFPGood.Visible = false;
                xyRangeCFPSatisfactory.Visible = false;
                xyRangeCFPUnsatisfactory.Visible = false;
                xyRangeCFPUnacceptable.Visible = false;
            }
            else {
                // The crest factor plus bands stack the same way, from 0 up through the three
                // criteria levels, with the top band reaching positive infinity.
                xyRangeCFPGood.YRange = new Range( 0, cfpLevels.SatisfactoryLevel );
                xyRangeCFPSatisfactory.YRange = new Range( cfpLevels.SatisfactoryLevel, cfpLevels.UnsatisfactoryLevel );
                xyRangeCFPUnsatisfactory.YRange = new Range( cfpLevels.UnsatisfactoryLevel, cfpLevels.UnacceptableLevel );
                xyRangeCFPUnacceptable.YRange = new Range( cfpLevels.UnacceptableLevel, Double.PositiveInfinity );

                switch( Options.CrestFactorPlusGraphSeverityDisplay ) {
                    // In line mode the good range is hidden and transparent fills leave only the
                    // yellow, orange and red level lines.
                    case GraphSeverityCriteriaDisplayMode.Lines:

                        xyRangeCFPGood.Visible = false;
                        xyRangeCFPSatisfactory.Visible = true;
                        xyRangeCFPUnsatisfactory.Visible = true;
                        xyRangeCFPUnacceptable.Visible = true;

                        xyRangeCFPSatisfactory.RangeFillColor = Color.FromArgb( 0, Color.Yellow );
                        xyRangeCFPUnsatisfactory.RangeFillColor = Color.FromArgb( 0, Color.Orange );
                        xyRangeCFPUnacceptable.RangeFillColor = Color.FromArgb( 0, Color.Red );
                        xyRangeCFPSatisfactory.RangeLineColor = Color.Yellow;
                        xyRangeCFPUnsatisfactory.RangeLineColor = Color.Orange;
                        xyRangeCFPUnacceptable.RangeLineColor = Color.Red;

                        break;

                    // In band mode all four ranges get translucent fills, with edge lines in the
                    // same colours.
                    case GraphSeverityCriteriaDisplayMode.ColorBands:

                        xyRangeCFPGood.Visible = true;
                        xyRangeCFPSatisfactory.Visible = true;
                        xyRangeCFPUnsatisfactory.Visible = true;
                        xyRangeCFPUnacceptable.Visible = true;

                        xyRangeCFPGood.RangeFillColor = Color.FromArgb( 90, Color.Green );
                        xyRangeCFPSatisfactory.RangeFillColor = Color.FromArgb( 90, Color.Yellow );
                        xyRangeCFPUnsatisfactory.RangeFillColor = Color.FromArgb( 90, Color.Orange );
                        xyRangeCFPUnacceptable.RangeFillColor = Color.FromArgb( 90, Color.Red );
                        xyRangeCFPGood.RangeLineColor = xyRangeCFPGood.RangeFillColor;
                        xyRangeCFPSatisfactory.RangeLineColor = xyRangeCFPSatisfactory.RangeFillColor;
                        xyRangeCFPUnsatisfactory.RangeLineColor = xyRangeCFPUnsatisfactory.RangeFillColor;
                        xyRangeCFPUnacceptable.RangeLineColor = xyRangeCFPUnacceptable.RangeFillColor;

                        break;
                }
            }
        }

        /// <summary>
        /// A drag starts only for tree nodes whose Tag is a VMMachine. The machine object itself is
        /// the drag data, offered with the Move effect.
        /// </summary>
        private void treeViewDatabase_ItemDrag( object sender, ItemDragEventArgs e ) {
            TreeNode node = (TreeNode)e.Item;
            if( node.Tag is VMMachine ) {
                VMMachine machine = (VMMachine)node.Tag;
                treeViewDatabase.DoDragDrop( machine, DragDropEffects.Move );
            }
        }

        /// <summary>
        /// A drop is acted on only when it carries VMMachine data. Any other payload is ignored.
        /// </summary>
        private void treeViewDatabase_DragDrop( object sender, DragEventArgs e ) {

            if( e.Data.GetDataPresent( typeof( VMMachine ) ) ) {
                object dragData = e.Data.GetData( typeof( VMMachine ) );
                VMMachine machine = (VMMachine)dragData;

                // Dropping a machine that is already in the collection does nothing.
                if( vmDataBase.Machines.Contains( machine ) )
                    return;

                // When a machine with the same Description already exists, MachineDialog is shown
                // for this machine and refuses a name this file already has. Cancel abandons the
                // drop, and any other result goes on to add the machine.
                if( vmDataBase.Machines.Contains( machine.Description ) ) {
                    MachineDialog md = new MachineDialog( machine, vmDataBase.Machines );
                    DialogResult tryAgain = md.ShowDialog( this );

                    if( tryAgain == DialogResult.Cancel )
                        return;
                }

                vmDataBase.Machines.Add( machine );
            }
        }

        /// <summary>
        /// Move is granted only for VMMachine data. Any other payload keeps the default effect, so
        /// the drop is refused.
        /// </summary>
        private void treeViewDatabase_DragEnter( object sender, DragEventArgs e ) {

            if( e.Data.GetDataPresent( typeof( VMMachine ) ) )
                e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// This function updates the layout of the graph panel by sizing and positioning the graphs properly on the tab page.
        /// </summary>
        private void UpdateGraphPanelLayout() {

            // Layout is suspended on the form and all three graphs, so the moves and resizes below
            // are applied together rather than one at a time.
            this.SuspendLayout();
            scatterGraphOverallVibration.SuspendLayout();
            scatterGraphCrestFactorPlus.SuspendLayout();
            scatterGraphTemperature.SuspendLayout();

            // calculate new heights for graphs
            int height = tabGraph.Height - scatterGraphOverallVibration.Top;
            // The space from the vibration graph's top down to the bottom of the tab is split
            // equally between the three graphs. Integer division leaves any remainder of 1 or 2
            // pixels unused. For example, a tab height of 600 with the graph top at 30 gives 570 /
            // 3 = 190 pixels per graph.
            int eachHeight = height / 3;
            // The vibration graph's left offset is kept as a margin on both sides. For example, a
            // tab width of 800 with a left offset of 10 gives graphs 780 pixels wide.
            int width = tabGraph.Width - scatterGraphOverallVibration.Left * 2;
            Size graphSize = new Size( width, eachHeight );

            // set new size for overall vibration and move others down accordingly
            scatterGraphOverallVibration.Size = graphSize;

            // top of CF graph is at bottom of vibration graph
            int newCFTop = scatterGraphOverallVibration.Top + eachHeight;
            // The graphs are stacked edge to edge. Continuing the example, the crest factor plus
            // graph starts at 30 + 190 = 220 and the temperature graph at 410.
            scatterGraphCrestFactorPlus.Top = newCFTop;
            scatterGraphCrestFactorPlus.Size = graphSize;

            // top of temperature graph is at bottom of CF graph
            int newTempTop = newCFTop + eachHeight;
            scatterGraphTemperature.Top = newTempTop;
            scatterGraphTemperature.Size = graphSize;

            // Layout is resumed in the reverse order of suspension, with the form last, so the
            // form lays out once with all three graphs already in place.
            scatterGraphOverallVibration.ResumeLayout();
            scatterGraphCrestFactorPlus.ResumeLayout();
            scatterGraphTemperature.ResumeLayout();
            this.ResumeLayout();
        }
        #endregion
    }
}
