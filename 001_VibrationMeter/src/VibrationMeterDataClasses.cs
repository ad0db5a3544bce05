/*
 * Declares the fixed value sets that the meter code shares: reading units, machine categories,
 * speed bands, surface materials, and display and sort choices. Most are backed by a byte, so each
 * value fits in one byte. Members without an explicit number take consecutive numbers, so the
 * order of the members fixes their stored values.
 */
namespace VibrationMeter
{
    /// <summary>
    /// After Unknown, members are numbered from 1 in the order they are declared, so
    /// AccelerationEnglishPeak is 1 and DisplacementMetricPeakToPeak is 14. Inserting or reordering
    /// a member changes the number of every member after it.
    /// </summary>
    public enum VMOverallUnit : byte
    {
        Unknown = 0,
        AccelerationEnglishPeak, 
        AccelerationEnglishCalculatedPeak,
        AccelerationEnglishRMS, 
        AccelerationMetricPeak,
        AccelerationMetricCalculatedPeak,
        AccelerationMetricRMS, 
        VelocityEnglishPeak, 
        VelocityEnglishRMS, 
        VelocityMetricPeak, 
        VelocityMetricRMS, 
        DisplacementEnglishRMS, 
        DisplacementMetricRMS, 
        DisplacementEnglishPeakToPeak,
        DisplacementMetricPeakToPeak
    };

    /// <summary>
    /// Unknown is 0, the 37 named categories run from 1 to 37, and Unassigned is last at 38. A
    /// category inserted before Unassigned shifts its number.
    /// </summary>
    public enum VMMachineCategory : byte
    {
        Unknown = 0,
        AxialFlowFan,
        BeltDrive_Motor_and_Fan,
        Belt_Driven_Fans_600_1799_RPM,
        Belt_Driven_Fans_1800_3600_RPM,
        Boiler_Feed_Pump,
        Centrifugal_Chillers,
        Centrif_Air_Comp_Int_Gear_Axial,
        Centrif_Air_Comp_Int_Gear_Radial,
        Centrif_Air_Compressor,
        Direct_Drive_Motor_and_Fan,
        Direct_Drive_Fans,
        Forced_Draft_Fans_Flim_Bearings,
        Gearbox_Input,
        Gearbox_Output,
        Horiz_Centrif_Double_Suction,
        Horiz_Centrif_Single_Suction,
        Induced_Draft_Fans_Film_Bearings,
        Long_Hollow_Drive_Shaft_Motor,
        Machine_Tool_Motor,
        Multi_Stage_Centrif_Blower,
        Pos_Disp_Gear_Pump,
        Pos_Disp_Piston_Pump,
        Recip_Chillers_Hermetic_Motor,
        Recip_Chillers_Open_Motor,
        Reciprocating_Air_Compressors,
        Rotary_Lobe_Blower,
        Rotary_Screw_Air_Compressors,
        Shaft_Mounted_Integral_Fan,
        Single_Stage_Gearbox,
        Spindle_Critical_Finishing,
        Spindle_Machine_Finishing,
        Spindle_Roughing_Operation,
        Vacuum_Blowers,
        Vertical_Pumps_0_5_Height,
        Vertical_Pumps_5_8_Height,
        Vertical_Pumps_8_12_Height,
        Vertical_Pumps_12_20_Height,
        Unassigned
    };

    public enum VMRpmRange : byte
    {
        /// <summary>
        /// Only two bands exist, and the names do not say which band an exact 600 rpm falls in.
        /// </summary>
        LessThan600rpm = 0, 
        GreaterThan600rpm
    };

    /// <summary>
    /// Uses the default int backing, unlike the byte-backed enums around it.
    /// </summary>
    public enum VMVibrationParameter
    {
        Acceleration,
        Velocity,
        Displacement
    };

    public enum VMMaterialEmissivity : byte
    {
        Aluminum, 
        Steel, 
        Iron, 
        Paint, 
        Wood,
        Concrete            
    };

    /// <summary>
    /// Its values run from 0 to 3, while the velocity members of VMOverallUnit run from 7 to 10.
    /// Converting between the two therefore needs an explicit mapping, not a cast.
    /// </summary>
    public enum VMVelocityUnits 
    {
        CalculatedPeakIPS,
        RmsIPS,
        CalculatedPeakMMPS,
        RmsMMPS
    };

    /// <summary>
    /// Fahrenheit is 0, so a zeroed or default value reads as Fahrenheit.
    /// </summary>
    public enum VMTemperatureUnit : byte 
    {
        Fahrenheit = 0,
        Celsius
    }

    public enum VMTimeFormat : byte 
    {
        /// <summary>
        /// TwelveHourClock is 0 and is the default value.
        /// </summary>
        TwelveHourClock = 0,
        TwentyFourHourClock
    }

    /// <summary>
    /// Route is 0, so a default value sorts machines by route.
    /// </summary>
    public enum VMSortMachines 
    {
        Route = 0,
        ByDescription,
        BySeverity,
        ByMachineCategory
    }
}
