/*
 * Holds one reading taken at a measurement location: the raw values of a data file record, in
 * the same order and units, with the time it was taken. GetVibrationValue converts the raw values
 * to a vibration parameter in English or metric units on an RMS, peak or peak-to-peak scale,
 * using the conversions of DataFileRecord. A reading has no link to its location, so one
 * instance can be added to several locations.
 */
using System;
using System.Collections.ObjectModel;

namespace VibrationMeter
{
    [Serializable]
    public class VMMeasurement
    {
        private float accelerationPeak;
        private float accelerationRMS;
        private float velocityRMS;
        private float displacementRMS;
        private float crestFactorPlus;
        private float hFAccelerationPeak;
        private float hFAccelerationRMS;
        private float temperature;
        private float sensorSensitivity;
        private DateTime timeStamp;
        /// <summary>
        /// Starts as true, so a newly built reading counts as unsaved.
        /// </summary>
        private bool isDirty = true;

        public VMMeasurement(float accelPeak, float accelRMS, float veloRMS, float dispRMS, float crestFactPlus,
                             float hfAccelPeak, float hfAccelRMS, float temp, float sensorSens, DateTime measTimeStamp)
        {
            accelerationPeak = accelPeak;
            accelerationRMS = accelRMS;
            velocityRMS = veloRMS;
            displacementRMS = dispRMS;
            crestFactorPlus = crestFactPlus;
            hFAccelerationPeak = hfAccelPeak;
            hFAccelerationRMS = hfAccelRMS;
            temperature = temp;
            sensorSensitivity = sensorSens;
            timeStamp = measTimeStamp;
        }

        public float AccelerationPeak
        {
            get { return accelerationPeak; }
        }

        public float AccelerationRMS
        {
            get { return accelerationRMS; }
        }

        public float VelocityRMS
        {
            get { return velocityRMS; }
        }

        public float DisplacementRMS
        {
            get { return displacementRMS; }
        }

        public float CrestFactorPlus
        {
            get { return crestFactorPlus; }
        }

        public float HFAccelerationPeak
        {
            get { return hFAccelerationPeak; }
        }

        public float HFAccelerationRMS
        {
            get { return hFAccelerationRMS; }
        }

        /// <summary>
        /// Degrees Celsius, as the meter stores it.
        /// </summary>
        public float Temperature
        {
            get { return temperature; }
        }

        public float SensorSensitivity
        {
            get { return sensorSensitivity; }
        }

        public DateTime TimeStamp
        {
            get { return timeStamp; }
        }

        public bool IsDirty
        {
            get { return isDirty; }
            internal set { isDirty = value; }
        }

        /// <summary>
        /// English units are g, in/s and mils; metric units are m/s², mm/s and µm. Velocity in
        /// English units on the peak scale is the value the overall severity scale rates.
        /// </summary>
        public double GetVibrationValue(VMVibrationParameter parameter, UnitSystem unitSystem, VMAmplitudeScale amplitudeScale)
        {
            DataFileRecord record = new DataFileRecord(string.Empty, string.Empty, VMMachineCategory.Unknown, VMRpmRange.LessThan600rpm,
                                                       accelerationPeak, accelerationRMS, velocityRMS, displacementRMS, crestFactorPlus,
                                                       hFAccelerationPeak, hFAccelerationRMS, temperature, sensorSensitivity, timeStamp);
            bool english = (unitSystem == UnitSystem.English);
            switch (parameter)
            {
                case VMVibrationParameter.Acceleration:
                    switch (amplitudeScale)
                    {
                        case VMAmplitudeScale.RMS:
                            return english ? record.AccelerationRMSEnglish : record.AccelerationRMSMetric;
                        case VMAmplitudeScale.Peak:
                            return english ? record.AccelerationPeakEnglish : record.AccelerationPeakMetric;
                        default:
                            return english ? record.AccelerationPeakToPeakEnglish : record.AccelerationPeakToPeakMetric;
                    }
                case VMVibrationParameter.Velocity:
                    switch (amplitudeScale)
                    {
                        case VMAmplitudeScale.RMS:
                            return english ? record.VelocityRMSEnglish : record.VelocityRMSMetric;
                        case VMAmplitudeScale.Peak:
                            return english ? record.VelocityPeakEnglish : record.VelocityPeakMetric;
                        default:
                            return english ? record.VelocityPeakToPeakEnglish : record.VelocityPeakToPeakMetric;
                    }
                default:
                    switch (amplitudeScale)
                    {
                        case VMAmplitudeScale.RMS:
                            return english ? record.DisplacementRMSEnglish : record.DisplacementRMSMetric;
                        case VMAmplitudeScale.Peak:
                            return english ? record.DisplacementPeakEnglish : record.DisplacementPeakMetric;
                        default:
                            return english ? record.DisplacementPeakToPeakEnglish : record.DisplacementPeakToPeakMetric;
                    }
            }
        }

        public override string ToString()
        {
            return string.Format("{0} {1}", timeStamp.ToLongDateString(), timeStamp.ToLongTimeString());
        }
    }

    /// <summary>
    /// The readings of one location. Adds and removals raise CollectionChanged, which the location
    /// passes on as its own.
    /// </summary>
    [Serializable]
    public class VMMeasurementCollection : ObservableCollection<VMMeasurement>
    {
        internal VMMeasurementCollection()
        {
        }
    }
}
