/*
 * Grades crest-factor-plus values against one shared set of thresholds (5, 10 and 15).
 * GetCriteraLevels returns that same instance whatever category is passed.
 */
namespace VibrationMeter
{
    public static class CrestFactorPlusSeverityScale
    {
        private static SeverityCriteriaLevels levels = new SeverityCriteriaLevels(5.0, 10.0, 15.0);

        public static SeverityCriteriaLevels GetCriteraLevels(VMMachineCategory machineCategoryID)
        {
            return levels;
        }

        public static SeverityLevel Evaluate(double cfPlusValue)
        {
            return levels.Evaluate(cfPlusValue);
        }

        public static double GetSeverityFactor(float cfPlusValue)
        {
            return levels.GetSeverityFactor(cfPlusValue);
        }
    }
}
