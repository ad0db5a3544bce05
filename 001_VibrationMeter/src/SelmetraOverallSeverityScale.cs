/*
 * Holds a fixed table of three alarm thresholds for each machine category and rates a velocity
 * reading against that table. The static constructor fills a sorted list once, before first use,
 * and the three public methods all read that same list by category key. Unassigned is stored with
 * null thresholds and Unknown has no row: Evaluate and GetSeverityFactor treat both as not rated,
 * while GetCriteraLevels hands null back to the caller. The actual comparison of a reading with its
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
            // for example, BeltDrive_Motor_and_Fan gets 0.275, 0.425 and 0.65. Readings are compared with them
            // in the units of velocityPeakEnglish.
            severityLevels.Add(VMMachineCategory.AxialFlowFan, new SeverityCriteriaLevels((float)0.15, (float)0.25, (float)0.375));
            severityLevels.Add(VMMachineCategory.BeltDrive_Motor_and_Fan, new SeverityCriteriaLevels((float)0.275, (float)0.425, (float)0.65));
            severityLevels.Add(VMMachineCategory.Belt_Driven_Fans_600_1799_RPM, new SeverityCriteriaLevels((float)0.25, (float)0.40, (float)0.60));
            severityLevels.Add(VMMachineCategory.Belt_Driven_Fans_1800_3600_RPM, new SeverityCriteriaLevels((float)0.275, (float)0.425, (float)0.65));
            severityLevels.Add(VMMachineCategory.Boiler_Feed_Pump, new SeverityCriteriaLevels((float)0.20, (float)0.30, (float)0.45));
            severityLevels.Add(VMMachineCategory.Centrifugal_Chillers, new SeverityCriteriaLevels((float)0.15, (float)0.225, (float)0.35));
            severityLevels.Add(VMMachineCategory.Centrif_Air_Comp_Int_Gear_Axial, new SeverityCriteriaLevels((float)0.20, (float)0.30, (float)0.45));
            severityLevels.Add(VMMachineCategory.Centrif_Air_Comp_Int_Gear_Radial, new SeverityCriteriaLevels((float)0.175, (float)0.25, (float)0.375));
            severityLevels.Add(VMMachineCategory.Centrif_Air_Compressor, new SeverityCriteriaLevels((float)0.20, (float)0.30, (float)0.45));
            severityLevels.Add(VMMachineCategory.Direct_Drive_Motor_and_Fan, new SeverityCriteriaLevels((float)0.20, (float)0.30, (float)0.45));
            severityLevels.Add(VMMachineCategory.Direct_Drive_Fans, new SeverityCriteriaLevels((float)0.25, (float)0.375, (float)0.55));
            severityLevels.Add(VMMachineCategory.Forced_Draft_Fans_Flim_Bearings, new SeverityCriteriaLevels((float)0.20, (float)0.30, (float)0.45));
            severityLevels.Add(VMMachineCategory.Gearbox_Input, new SeverityCriteriaLevels((float)0.15, (float)0.225, (float)0.35));
            severityLevels.Add(VMMachineCategory.Gearbox_Output, new SeverityCriteriaLevels((float)0.09, (float)0.15, (float)0.225));
            severityLevels.Add(VMMachineCategory.Horiz_Centrif_Double_Suction, new SeverityCriteriaLevels((float)0.20, (float)0.30, (float)0.45));
            severityLevels.Add(VMMachineCategory.Horiz_Centrif_Single_Suction, new SeverityCriteriaLevels((float)0.20, (float)0.30, (float)0.45));
            severityLevels.Add(VMMachineCategory.Induced_Draft_Fans_Film_Bearings, new SeverityCriteriaLevels((float)0.175, (float)0.275, (float)0.40));
            severityLevels.Add(VMMachineCategory.Long_Hollow_Drive_Shaft_Motor, new SeverityCriteriaLevels((float)0.325, (float)0.50, (float)0.75));
            severityLevels.Add(VMMachineCategory.Machine_Tool_Motor, new SeverityCriteriaLevels((float)0.10, (float)0.175, (float)0.25));
            severityLevels.Add(VMMachineCategory.Multi_Stage_Centrif_Blower, new SeverityCriteriaLevels((float)0.20, (float)0.30, (float)0.45));
            severityLevels.Add(VMMachineCategory.Pos_Disp_Gear_Pump, new SeverityCriteriaLevels((float)0.125, (float)0.20, (float)0.30));
            severityLevels.Add(VMMachineCategory.Pos_Disp_Piston_Pump, new SeverityCriteriaLevels((float)0.175, (float)0.25, (float)0.375));
            severityLevels.Add(VMMachineCategory.Recip_Chillers_Hermetic_Motor, new SeverityCriteriaLevels((float)0.20, (float)0.30, (float)0.45));
            severityLevels.Add(VMMachineCategory.Recip_Chillers_Open_Motor, new SeverityCriteriaLevels((float)0.25, (float)0.40, (float)0.60));
            severityLevels.Add(VMMachineCategory.Reciprocating_Air_Compressors, new SeverityCriteriaLevels((float)0.325, (float)0.50, (float)0.75));
            severityLevels.Add(VMMachineCategory.Rotary_Lobe_Blower, new SeverityCriteriaLevels((float)0.30, (float)0.45, (float)0.675));
            severityLevels.Add(VMMachineCategory.Rotary_Screw_Air_Compressors, new SeverityCriteriaLevels((float)0.30, (float)0.45, (float)0.675));
            severityLevels.Add(VMMachineCategory.Shaft_Mounted_Integral_Fan, new SeverityCriteriaLevels((float)0.175, (float)0.275, (float)0.40));
            severityLevels.Add(VMMachineCategory.Single_Stage_Gearbox, new SeverityCriteriaLevels((float)0.225, (float)0.35, (float)0.525));
            severityLevels.Add(VMMachineCategory.Spindle_Critical_Finishing, new SeverityCriteriaLevels((float)0.025, (float)0.04, (float)0.06));
            severityLevels.Add(VMMachineCategory.Spindle_Machine_Finishing, new SeverityCriteriaLevels((float)0.04, (float)0.06, (float)0.09));
            severityLevels.Add(VMMachineCategory.Spindle_Roughing_Operation, new SeverityCriteriaLevels((float)0.065, (float)0.10, (float)0.15));
            severityLevels.Add(VMMachineCategory.Vacuum_Blowers, new SeverityCriteriaLevels((float)0.25, (float)0.40, (float)0.45));
            severityLevels.Add(VMMachineCategory.Vertical_Pumps_0_5_Height, new SeverityCriteriaLevels((float)0.20, (float)0.30, (float)0.45));
            severityLevels.Add(VMMachineCategory.Vertical_Pumps_5_8_Height, new SeverityCriteriaLevels((float)0.225, (float)0.35, (float)0.525));
            severityLevels.Add(VMMachineCategory.Vertical_Pumps_8_12_Height, new SeverityCriteriaLevels((float)0.275, (float)0.425, (float)0.65));
            severityLevels.Add(VMMachineCategory.Vertical_Pumps_12_20_Height, new SeverityCriteriaLevels((float)0.325, (float)0.50, (float)0.75));

            // the following are not instrumented
            // Unassigned gets null thresholds. Unknown gets no entry at all.
            severityLevels.Add(VMMachineCategory.Unassigned, null);
        }

        /// <summary>
        /// Returns null for the categories that are not instrumented or have no row, so callers
        /// must check before using the result.
        /// </summary>
        public static SeverityCriteriaLevels GetCriteraLevels(VMMachineCategory machineCategoryID)
        {
            SeverityCriteriaLevels levels;
            severityLevels.TryGetValue(machineCategoryID, out levels);
            return levels;
        }

        public static SeverityLevel Evaluate(float velocityPeakEnglish, VMMachineCategory machineCategoryID)
        {
            // A category with no row, such as Unknown, gets null like one with null thresholds.
            SeverityCriteriaLevels levels = GetCriteraLevels(machineCategoryID);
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
