/*
 * Models one measurement location on a machine: its name, the time it was set up, and the
 * readings taken there. The setter marks the location dirty and raises PropertyChanged, and
 * changes to the reading list are passed on as this location's CollectionChanged. Renaming first
 * tells the owning collection to rekey the location. CalculateSeverity rates the most recent
 * reading for the machine's category. The query methods return the readings oldest first, all of
 * them, the last N, or those inside a time window, and the Get*Data forms split them into x values
 * (the reading time in seconds since 0001-01-01, the form the graphs read) and y values.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace VibrationMeter
{
    [Serializable]
    public class VMLocation : INotifyCollectionChanged, INotifyPropertyChanged
    {
        /// <summary>
        /// Left out of serialization, like VMMachine's, so a deserialized location has no parent.
        /// </summary>
        [NonSerialized]
        internal VMLocationCollection ParentCollection;

        private VMMeasurementCollection measurements;
        private String description;
        private DateTime creationTimeStamp;
        /// <summary>
        /// Starts as true, so a newly built location counts as unsaved.
        /// </summary>
        private bool isDirty = true;
        private SeverityLevel compositeSeverityLevel;
        private double compositeSeverityFactor;

        public VMLocation(String newDescription, DateTime newCreationTimeStamp)
        {
            description = newDescription;
            creationTimeStamp = newCreationTimeStamp;

            measurements = new VMMeasurementCollection();
            measurements.CollectionChanged += new NotifyCollectionChangedEventHandler(measurements_CollectionChanged);
        }

        /// <summary>
        /// Dirty when its own fields or its reading list changed, or when any reading is unsaved.
        /// The setter writes only the location's own flag.
        /// </summary>
        public bool IsDirty
        {
            get { return isDirty || measurements.Any(m => m.IsDirty); }
            internal set { isDirty = value; }
        }

        public String Description
        {
            get { return description; }
            set
            {
                // The rekey happens before the new name is stored, as in VMMachine.
                if (ParentCollection != null)
                    ParentCollection.ChangeKey(this, value);

                description = value;
                IsDirty = true;
                NotifyPropertyChanged("Description");
            }
        }

        public DateTime CreationTimeStamp
        {
            get { return creationTimeStamp; }
        }

        public VMMeasurementCollection Measurements
        {
            get { return measurements; }
        }

        public void AddMeasurement(VMMeasurement measurement)
        {
            measurements.Add(measurement);
        }

        private void measurements_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            isDirty = true;
            OnCollectionChanged(e);
        }

        /// <summary>
        /// Rates the most recent reading: its velocity in in/s (pk) on the overall scale of the
        /// category, and its crest factor plus on that scale. The higher factor wins, together with
        /// its level. A location with no readings gets factor 0 and NoMeasurement.
        /// </summary>
        internal void CalculateSeverity(VMMachineCategory category)
        {
            compositeSeverityFactor = 0;
            compositeSeverityLevel = SeverityLevel.NoMeasurement;

            VMMeasurement measurement = GetMostRecentMeasurement();
            if (measurement != null)
            {
                float velocity = (float)measurement.GetVibrationValue(VMVibrationParameter.Velocity, UnitSystem.English, VMAmplitudeScale.Peak);
                compositeSeverityFactor = SelmetraOverallSeverityScale.GetSeverityFactor(velocity, category);
                compositeSeverityLevel = SelmetraOverallSeverityScale.Evaluate(velocity, category);

                double crestFactorPlusFactor = CrestFactorPlusSeverityScale.GetSeverityFactor(measurement.CrestFactorPlus);
                if (crestFactorPlusFactor > compositeSeverityFactor)
                {
                    compositeSeverityFactor = crestFactorPlusFactor;
                    compositeSeverityLevel = CrestFactorPlusSeverityScale.Evaluate(measurement.CrestFactorPlus);
                }
            }
        }

        public SeverityLevel GetCompositeSeverityLevel()
        {
            return compositeSeverityLevel;
        }

        public double GetCompositeSeverityFactor()
        {
            return compositeSeverityFactor;
        }

        /// <summary>
        /// Returns null when the location has no readings.
        /// </summary>
        public VMMeasurement GetMostRecentMeasurement()
        {
            return GetOrderedMeasurements().LastOrDefault();
        }

        /// <summary>
        /// All readings, oldest first.
        /// </summary>
        public List<VMMeasurement> GetOrderedMeasurements()
        {
            return measurements.OrderBy(m => m.TimeStamp).ToList();
        }

        /// <summary>
        /// The last count readings, oldest first.
        /// </summary>
        public List<VMMeasurement> GetOrderedMeasurements(int count)
        {
            List<VMMeasurement> ordered = GetOrderedMeasurements();
            return ordered.Skip(Math.Max(0, ordered.Count - count)).ToList();
        }

        /// <summary>
        /// The readings taken from start to end, both included, oldest first.
        /// </summary>
        public List<VMMeasurement> GetOrderedMeasurements(DateTime start, DateTime end)
        {
            return GetOrderedMeasurements().Where(m => m.TimeStamp >= start && m.TimeStamp <= end).ToList();
        }

        // Velocity in in/s (pk)
        public int GetMeasurementData(out double[] xValues, out double[] yValues)
        {
            return GetData(GetOrderedMeasurements(), VelocityPeakEnglish, out xValues, out yValues);
        }

        public int GetMeasurementData(out double[] xValues, out double[] yValues, int count)
        {
            return GetData(GetOrderedMeasurements(count), VelocityPeakEnglish, out xValues, out yValues);
        }

        public int GetMeasurementData(out double[] xValues, out double[] yValues, DateTime start, DateTime end)
        {
            return GetData(GetOrderedMeasurements(start, end), VelocityPeakEnglish, out xValues, out yValues);
        }

        public int GetCrestFactorPlusData(ref double[] xValues, ref double[] yValues)
        {
            return GetData(GetOrderedMeasurements(), m => m.CrestFactorPlus, out xValues, out yValues);
        }

        public int GetCrestFactorPlusData(ref double[] xValues, ref double[] yValues, int count)
        {
            return GetData(GetOrderedMeasurements(count), m => m.CrestFactorPlus, out xValues, out yValues);
        }

        public int GetCrestFactorPlusData(ref double[] xValues, ref double[] yValues, DateTime start, DateTime end)
        {
            return GetData(GetOrderedMeasurements(start, end), m => m.CrestFactorPlus, out xValues, out yValues);
        }

        // Temperature in degrees C
        public int GetTemperatureData(ref double[] xValues, ref double[] yValues)
        {
            return GetData(GetOrderedMeasurements(), m => m.Temperature, out xValues, out yValues);
        }

        public int GetTemperatureData(ref double[] xValues, ref double[] yValues, int count)
        {
            return GetData(GetOrderedMeasurements(count), m => m.Temperature, out xValues, out yValues);
        }

        public int GetTemperatureData(ref double[] xValues, ref double[] yValues, DateTime start, DateTime end)
        {
            return GetData(GetOrderedMeasurements(start, end), m => m.Temperature, out xValues, out yValues);
        }

        private static double VelocityPeakEnglish(VMMeasurement measurement)
        {
            return measurement.GetVibrationValue(VMVibrationParameter.Velocity, UnitSystem.English, VMAmplitudeScale.Peak);
        }

        /// <summary>
        /// Both arrays hold exactly one entry per reading, and are empty, not null, when there are
        /// none. x is the reading time in seconds since 0001-01-01.
        /// </summary>
        private static int GetData(List<VMMeasurement> ordered, Func<VMMeasurement, double> value, out double[] xValues, out double[] yValues)
        {
            xValues = ordered.Select(m => m.TimeStamp.Ticks / (double)TimeSpan.TicksPerSecond).ToArray();
            yValues = ordered.Select(value).ToArray();
            return ordered.Count;
        }

        public override string ToString()
        {
            return description;
        }

        public void Dump()
        {
            Console.WriteLine("   |--{0}", description);
            foreach (VMMeasurement measurement in measurements)
                Console.WriteLine("      |--{0}", measurement);
        }

        protected void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (CollectionChanged != null)
                CollectionChanged(this, e);
        }

        [field: NonSerialized]
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        private void NotifyPropertyChanged(string info)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(info));
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
