/*
 * Holds a fixed table of three alarm thresholds for each machine category and rates a velocity
 * reading against that table. The static constructor fills a sorted list once, before first use,
 * and the three public methods all read that same list by category key. Two categories are stored
 * with null thresholds: Evaluate and GetSeverityFactor treat these as not rated, while
 * GetCriteraLevels hands the null back to the caller. The actual comparison of a reading with its
 * thresholds is done by SeverityCriteriaLevels.
 */
using System.Collections.Generic;

namespace VibrationMeter
{
    public static class SelmetraOverallSeverityScale
    {
        /// <summary>
        /// The list is keyed by category and ordered by the enum's value. SortedList.Add throws
        /// ArgumentException on a duplicate key, so each category may appear only once in the table
        /// below.
        /// </summary>
        private static SortedList<VMMachineCategory, SeverityCriteriaLevels>
            severityLevels;

        static SelmetraOverallSeverityScale()
        {
            severityLevels = new SortedList<VMMachineCategory, SeverityCriteriaLevels>();
            // Each row passes three values to SeverityCriteriaLevels, and they rise in every row;
            // for example, Category1 gets 0.275, 0.425 and 0.65. Readings are compared with them
            // in the units of velocityPeakEnglish.
            severityLevels.Add(VMMachineCategory.Category1clip1, new SeverityCriteriaLevels((float)0.15, (float)0.25, (float)0.375));
            severityLevels.Add(VMMachineCategory.Category1, new SeverityCriteriaLevels((float)0.275, (float)0.425, (float)0.65));
            severityLevels.Add(VMMachineCategory.Category1clip2, new SeverityCriteriaLevels((float)0.25, (float)0.40, (float)0.60));
            severityLevels.Add(VMMachineCategory.Category2, new SeverityCriteriaLevels((float)0.275, (float)0.425, (float)0.65));
            severityLevels.Add(VMMachineCategory.Category2clip1, new SeverityCriteriaLevels((float)0.20, (float)0.30, (float)0.45));
            severityLevels.Add(VMMachineCategory.Category2clip2, new SeverityCriteriaLevels((float)0.15, (float)0.225, (float)0.35));
            severityLevels.Add(VMMachineCategory.Category2clip3, new SeverityCriteriaLevels((float)0.20, (float)0.30, (float)0.45));
            severityLevels.Add(VMMachineCategory.Category3, new SeverityCriteriaLevels((float)0.175, (float)0.25, (float)0.375));
            severityLevels.Add(VMMachineCategory.Category3clip1, new SeverityCriteriaLevels((float)0.20, (float)0.30, (float)0.45));
            severityLevels.Add(VMMachineCategory.Category3clip2, new SeverityCriteriaLevels((float)0.20, (float)0.30, (float)0.45));
            severityLevels.Add(VMMachineCategory.Category3clip4, new SeverityCriteriaLevels((float)0.25, (float)0.375, (float)0.55));
            severityLevels.Add(VMMachineCategory.Category3clip5, new SeverityCriteriaLevels((float)0.20, (float)0.30, (float)0.45));
            severityLevels.Add(VMMachineCategory.Category3clip6, new SeverityCriteriaLevels((float)0.15, (float)0.225, (float)0.35));
            severityLevels.Add(VMMachineCategory.Category3clip7, new SeverityCriteriaLevels((float)0.09, (float)0.15, (float)0.225));
            severityLevels.Add(VMMachineCategory.Category4, new SeverityCriteriaLevels((float)0.20, (float)0.30, (float)0.45));
            severityLevels.Add(VMMachineCategory.Category4clip3, new SeverityCriteriaLevels((float)0.20, (float)0.30, (float)0.45));
            severityLevels.Add(VMMachineCategory.Category4clip6, new SeverityCriteriaLevels((float)0.175, (float)0.275, (float)0.40));
            severityLevels.Add(VMMachineCategory.Category4clip8, new SeverityCriteriaLevels((float)0.325, (float)0.50, (float)0.75));
            severityLevels.Add(VMMachineCategory.Category5, new SeverityCriteriaLevels((float)0.10, (float)0.175, (float)0.25));
            severityLevels.Add(VMMachineCategory.Category6, new SeverityCriteriaLevels((float)0.20, (float)0.30, (float)0.45));
            severityLevels.Add(VMMachineCategory.Category7, new SeverityCriteriaLevels((float)0.125, (float)0.20, (float)0.30));
            severityLevels.Add(VMMachineCategory.Category7clip1, new SeverityCriteriaLevels((float)0.175, (float)0.25, (float)0.375));
            severityLevels.Add(VMMachineCategory.Category7clip3, new SeverityCriteriaLevels((float)0.20, (float)0.30, (float)0.45));
            severityLevels.Add(VMMachineCategory.Category7clip4, new SeverityCriteriaLevels((float)0.25, (float)0.40, (float)0.60));
            severityLevels.Add(VMMachineCategory.Category7clip5, new SeverityCriteriaLevels((float)0.325, (float)0.50, (float)0.75));
            severityLevels.Add(VMMachineCategory.Category7clip7, new SeverityCriteriaLevels((float)0.30, (float)0.45, (float)0.675));
            severityLevels.Add(VMMachineCategory.Category8clip4, new SeverityCriteriaLevels((float)0.30, (float)0.45, (float)0.675));
            severityLevels.Add(VMMachineCategory.Category8clip5, new SeverityCriteriaLevels((float)0.175, (float)0.275, (float)0.40));
            severityLevels.Add(VMMachineCategory.Category8clip6, new SeverityCriteriaLevels((float)0.225, (float)0.35, (float)0.525));
            severityLevels.Add(VMMachineCategory.Category9, new SeverityCriteriaLevels((float)0.025, (float)0.04, (float)0.06));
            severityLevels.Add(VMMachineCategory.Category9clip1, new SeverityCriteriaLevels((float)0.04, (float)0.06, (float)0.09));
            severityLevels.Add(VMMachineCategory.Category9clip3, new SeverityCriteriaLevels((float)0.065, (float)0.10, (float)0.15));
            severityLevels.Add(VMMachineCategory.Category9clip4, new SeverityCriteriaLevels((float)0.25, (float)0.40, (float)0.45));
            severityLevels.Add(VMMachineCategory.Category9clip6, new SeverityCriteriaLevels((float)0.20, (float)0.30, (float)0.45));
            severityLevels.Add(VMMachineCategory.Category9clip7, new SeverityCriteriaLevels((float)0.225, (float)0.35, (float)0.525));
            severityLevels.Add(VMMachineCategory.Category9clip8, new SeverityCriteriaLevels((float)0.275, (float)0.425, (float)0.65));
            severityLevels.Add(VMMachineCategory.Category10, new SeverityCriteriaLevels((float)0.325, (float)0.50, (float)0.75));

            // the following are not instrumented
            severityLevels.Add(VMMachineCategory.UserAddedCategory1clip2, null);
            // Unassigned also gets null thresholds. Unknown gets no entry at all.
            severityLevels.Add(VMMachineCategory.Unassigned, null);
        }

        /// <summary>
        /// Returns null for the categories that are not instrumented, so callers must check before
        /// using the result.
        /// </summary>
        public static SeverityCriteriaLevels GetCriteraLevels(VMMachineCategory machineCategoryID)
        {
            return severityLevels[machineCategoryID];
        }

        public static SeverityLevel Evaluate(float velocityPeakEnglish, VMMachineCategory machineCategoryID)
        {
            // This indexer throws KeyNotFoundException for a category with no row, such as
            // Unknown, because this method does not screen it first the way GetSeverityFactor
            // does.
            SeverityCriteriaLevels levels = severityLevels[machineCategoryID];
            // Null thresholds mean the category is not rated, so any reading counts as Good here
            // rather than NoMeasurement.
            if (levels == null)
                return SeverityLevel.Good;
            return levels.Evaluate(velocityPeakEnglish);
        }

        // returns 0 when uninstrumented
        public static double GetSeverityFactor(float velocityPeakEnglish, VMMachineCategory machineCategoryID)
        {
            // Unknown has no row in the table, so it is caught here before the indexer, which
            // would throw KeyNotFoundException. Unassigned would reach the null check below
            // anyway.
            if (machineCategoryID == VMMachineCategory.Unassigned || machineCategoryID == VMMachineCategory.Unknown)
                return 0;
            SeverityCriteriaLevels levels = severityLevels[machineCategoryID];
            if (levels == null)
                return 0;
            return levels.GetSeverityFactor(velocityPeakEnglish);
        }
    }
}
