/*
 * Maps each vibration parameter to the text shown for it: Acceleration, Velocity and Displacement.
 * Settings builds the three-entry list the first time it is read, and GetString returns a value's
 * description from that list. The collection type adds nothing to its generic base.
 */
using System;

namespace VibrationMeter
{
    public class VibrationParameterSettingCollection : VMSettingCollection<VMVibrationParameter, VibrationParameterSetting>
    {
        public VibrationParameterSettingCollection()
            : base()
        {
        }
    }

    public class VibrationParameterSetting : VMSetting<VMVibrationParameter>
    {
        //Private and Internal members ++

        private static VibrationParameterSettingCollection settings;

        /// <summary>
        /// This constructor is internal, and in the code shown only InitializeSettings creates
        /// entries, so the list holds exactly the three built there.
        /// </summary>
        internal VibrationParameterSetting(string settingDescription,
            VMVibrationParameter settingEnumValue)
            : base(settingDescription, settingEnumValue)
        {
        }

        //Private and Internal members --

        //Public members ++
        public static VibrationParameterSettingCollection Settings
        {
            get
            {
                // The list is built once, on first read, and the same instance is returned on
                // every later call.
                if (settings == null)
                    InitializeSettings();

                return settings;
            }
        }
        public static String GetString(VMVibrationParameter settingEnumValue)
        {
            // Only Acceleration, Velocity and Displacement are added, so these are the values this
            // lookup is built to answer.
            return VibrationParameterSetting.Settings[settingEnumValue].Description;
        }
        //Public members --

        //Private and Internal members ++
        private static void
        InitializeSettings()
        {
            // A fresh collection is created and filled in a fixed order with one entry per
            // parameter, each pairing a description with its enum value.
            settings = new VibrationParameterSettingCollection();
            VibrationParameterSetting newSetting;

            newSetting = new VibrationParameterSetting("Acceleration",
                VMVibrationParameter.Acceleration);
            settings.Add(newSetting);

            newSetting = new VibrationParameterSetting("Velocity",
                VMVibrationParameter.Velocity);
            settings.Add(newSetting);

            newSetting = new VibrationParameterSetting("Displacement",
                VMVibrationParameter.Displacement);
            settings.Add(newSetting);
        }
        //Private and Internal members --
    }
}
