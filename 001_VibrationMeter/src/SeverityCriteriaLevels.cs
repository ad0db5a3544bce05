/*
 * Three ascending thresholds that split readings into four severity bands: Good below the
 * satisfactory level, Satisfactory from it up to the unsatisfactory level, Unsatisfactory from
 * there up to the unacceptable level, and Unacceptable from that level up. The severity scales
 * hold one instance per machine category.
 */
namespace VibrationMeter
{
    public class SeverityCriteriaLevels
    {
        private double satisfactoryLevel;
        private double unsatisfactoryLevel;
        private double unacceptableLevel;

        public SeverityCriteriaLevels(double satisfactory, double unsatisfactory, double unacceptable)
        {
            satisfactoryLevel = satisfactory;
            unsatisfactoryLevel = unsatisfactory;
            unacceptableLevel = unacceptable;
        }

        public double SatisfactoryLevel
        {
            get { return satisfactoryLevel; }
        }

        public double UnsatisfactoryLevel
        {
            get { return unsatisfactoryLevel; }
        }

        public double UnacceptableLevel
        {
            get { return unacceptableLevel; }
        }

        /// <summary>
        /// Each threshold belongs to the band above it, so a reading equal to the unacceptable
        /// level is Unacceptable.
        /// </summary>
        public SeverityLevel Evaluate(double value)
        {
            if (value >= unacceptableLevel)
                return SeverityLevel.Unacceptable;
            if (value >= unsatisfactoryLevel)
                return SeverityLevel.Unsatisfactory;
            if (value >= satisfactoryLevel)
                return SeverityLevel.Satisfactory;
            return SeverityLevel.Good;
        }

        /// <summary>
        /// The reading as a fraction of the unacceptable level: it grows with the reading, is 1 at
        /// the unacceptable level, and readings of different categories compare on one scale.
        /// </summary>
        public double GetSeverityFactor(double value)
        {
            return value / unacceptableLevel;
        }
    }
}
