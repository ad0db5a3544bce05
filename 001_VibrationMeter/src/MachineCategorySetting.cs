/*
 * Holds the lazily built, shared list of machine categories, one entry per VMMachineCategory value
 * (Unknown and Unassigned included) in enum order, each with a readable name such as "Axial Flow
 * Fan". The views build their category filters from this list, so a category missing here hides
 * its machines. CompareCategoriesByDescription orders settings by that name.
 */
namespace VibrationMeter
{
    #region MachineCategorySetting Class

    /// <summary>
    /// This class encapsulates a setting enum value and a corresponding settings description string.
    /// </summary>
    public class MachineCategorySettingCollection : VMSettingCollection<VMMachineCategory, MachineCategorySetting>
    {
        /// <summary>
        /// Adds nothing to its base type; the indexer that GetString uses with an enum value comes
        /// from VMSettingCollection.
        /// </summary>
        public MachineCategorySettingCollection()
        {
        }
    }
    /// <summary>
    /// Each instance pairs one VMMachineCategory value with the name shown for it.
    /// </summary>
    public class MachineCategorySetting : VMSetting<VMMachineCategory>
    {
        /// <summary>
        /// Stays null until the first read of Settings, then holds the single instance that every
        /// caller shares.
        /// </summary>
        static MachineCategorySettingCollection settings;

        /// <summary>
        /// Internal, so entries can only be made inside this assembly; in the code shown,
        /// InitializeSettings is the only place that creates them.
        /// </summary>
        internal MachineCategorySetting(string settingDescription, VMMachineCategory settingEnumValue)
            : base(settingDescription, settingEnumValue)
        {
        }

        public static MachineCategorySettingCollection Settings
        {
            get
            {
                // The first read builds the list; each later read returns that same instance, so
                // anything a caller adds to or removes from it is seen by every other caller.
                if (settings == null)
                {
                    InitializeSettings();
                }
                return settings;
            }
        }

        /// <summary>
        /// The new modifier hides the base GetString, so the call must name this type to reach this
        /// version. The call goes through Settings, so it builds the list if needed; for example,
        /// VMMachineCategory.Gearbox_Input gives "Gearbox Input".
        /// </summary>
        public static new string GetString(VMMachineCategory settingEnumValue)
        {
            return Settings[settingEnumValue].Description;
        }

        /// <summary>
        /// A Comparison for List.Sort that orders categories by their display name.
        /// </summary>
        public static int CompareCategoriesByDescription(MachineCategorySetting x, MachineCategorySetting y)
        {
            // Compares by display text, not by enum value, so sorting moves Unknown away from the
            // front. For example, "Unassigned" and "Unknown" land after "Spindle Roughing
            // Operation" and before "Vacuum Blowers". Digits compare as characters, so "Belt
            // Driven Fans 1800-3600 RPM" sorts before "Belt Driven Fans 600-1799 RPM".
            return string.Compare(x.Description, y.Description);
        }

        /// <summary>
        /// Adds 39 entries, one per Add call, in the order the list keeps. Callers that don't sort
        /// see exactly this order.
        /// </summary>
        static private void InitializeSettings()
        {
            // The new collection is stored in the field before any entry is added, so from here on
            // Settings returns this instance rather than building another.
            settings = new MachineCategorySettingCollection();
            MachineCategorySetting setting = null;
            // Unknown goes first, so an unsorted list opens with it.
            setting = new MachineCategorySetting("Unknown", VMMachineCategory.Unknown);
            settings.Add(setting);
            setting = new MachineCategorySetting("Axial Flow Fan", VMMachineCategory.AxialFlowFan);
            settings.Add(setting);
            setting = new MachineCategorySetting("Belt Drive Motor and Fan", VMMachineCategory.BeltDrive_Motor_and_Fan);
            settings.Add(setting);
            setting = new MachineCategorySetting("Belt Driven Fans 600-1799 RPM", VMMachineCategory.Belt_Driven_Fans_600_1799_RPM);
            settings.Add(setting);
            setting = new MachineCategorySetting("Belt Driven Fans 1800-3600 RPM", VMMachineCategory.Belt_Driven_Fans_1800_3600_RPM);
            settings.Add(setting);
            setting = new MachineCategorySetting("Boiler Feed Pump", VMMachineCategory.Boiler_Feed_Pump);
            settings.Add(setting);
            setting = new MachineCategorySetting("Centrifugal Chillers", VMMachineCategory.Centrifugal_Chillers);
            settings.Add(setting);
            setting = new MachineCategorySetting("Centrif. Air Comp. Int. Gear Axial", VMMachineCategory.Centrif_Air_Comp_Int_Gear_Axial);
            settings.Add(setting);
            setting = new MachineCategorySetting("Centrif. Air Comp. Int. Gear Radial", VMMachineCategory.Centrif_Air_Comp_Int_Gear_Radial);
            settings.Add(setting);
            setting = new MachineCategorySetting("Centrif. Air Compressor", VMMachineCategory.Centrif_Air_Compressor);
            settings.Add(setting);
            setting = new MachineCategorySetting("Direct Drive Motor and Fan", VMMachineCategory.Direct_Drive_Motor_and_Fan);
            settings.Add(setting);
            setting = new MachineCategorySetting("Direct Drive Fans", VMMachineCategory.Direct_Drive_Fans);
            settings.Add(setting);
            // Only the display text is spelled "Film" here; the enum member keeps its own name,
            // and changing this text leaves the enum value unchanged.
            setting = new MachineCategorySetting("Forced Draft Fans Film Bearings", VMMachineCategory.Forced_Draft_Fans_Flim_Bearings);
            settings.Add(setting);
            setting = new MachineCategorySetting("Gearbox Input", VMMachineCategory.Gearbox_Input);
            settings.Add(setting);
            setting = new MachineCategorySetting("Gearbox Output", VMMachineCategory.Gearbox_Output);
            settings.Add(setting);
            setting = new MachineCategorySetting("Horiz. Centrif. Double Suction", VMMachineCategory.Horiz_Centrif_Double_Suction);
            settings.Add(setting);
            setting = new MachineCategorySetting("Horiz. Centrif. Single Suction", VMMachineCategory.Horiz_Centrif_Single_Suction);
            settings.Add(setting);
            setting = new MachineCategorySetting("Induced Draft Fans Film Bearings", VMMachineCategory.Induced_Draft_Fans_Film_Bearings);
            settings.Add(setting);
            setting = new MachineCategorySetting("Long Hollow Drive Shaft Motor", VMMachineCategory.Long_Hollow_Drive_Shaft_Motor);
            settings.Add(setting);
            setting = new MachineCategorySetting("Machine Tool Motor", VMMachineCategory.Machine_Tool_Motor);
            settings.Add(setting);
            setting = new MachineCategorySetting("Multi Stage Centrif. Blower", VMMachineCategory.Multi_Stage_Centrif_Blower);
            settings.Add(setting);
            setting = new MachineCategorySetting("Pos. Disp. Gear Pump", VMMachineCategory.Pos_Disp_Gear_Pump);
            settings.Add(setting);
            setting = new MachineCategorySetting("Pos. Disp. Piston Pump", VMMachineCategory.Pos_Disp_Piston_Pump);
            settings.Add(setting);
            setting = new MachineCategorySetting("Recip. Chillers Hermetic Motor", VMMachineCategory.Recip_Chillers_Hermetic_Motor);
            settings.Add(setting);
            setting = new MachineCategorySetting("Recip. Chillers Open Motor", VMMachineCategory.Recip_Chillers_Open_Motor);
            settings.Add(setting);
            setting = new MachineCategorySetting("Reciprocating Air Compressors", VMMachineCategory.Reciprocating_Air_Compressors);
            settings.Add(setting);
            setting = new MachineCategorySetting("Rotary Lobe Blower", VMMachineCategory.Rotary_Lobe_Blower);
            settings.Add(setting);
            setting = new MachineCategorySetting("Rotary Screw Air Compressors", VMMachineCategory.Rotary_Screw_Air_Compressors);
            settings.Add(setting);
            setting = new MachineCategorySetting("Shaft Mounted Integral Fan", VMMachineCategory.Shaft_Mounted_Integral_Fan);
            settings.Add(setting);
            setting = new MachineCategorySetting("Single Stage Gearbox", VMMachineCategory.Single_Stage_Gearbox);
            settings.Add(setting);
            setting = new MachineCategorySetting("Spindle Critical Finishing", VMMachineCategory.Spindle_Critical_Finishing);
            settings.Add(setting);
            setting = new MachineCategorySetting("Spindle Machine Finishing", VMMachineCategory.Spindle_Machine_Finishing);
            settings.Add(setting);
            setting = new MachineCategorySetting("Spindle Roughing Operation", VMMachineCategory.Spindle_Roughing_Operation);
            settings.Add(setting);
            setting = new MachineCategorySetting("Vacuum Blowers", VMMachineCategory.Vacuum_Blowers);
            settings.Add(setting);
            // The four vertical pump bands are added in ascending height order. Sorted with
            // CompareCategoriesByDescription they become 0-5, 12-20, 5-8, 8-12, because the text
            // is compared character by character.
            setting = new MachineCategorySetting("Vertical Pumps 0-5 ft Height", VMMachineCategory.Vertical_Pumps_0_5_Height);
            settings.Add(setting);
            setting = new MachineCategorySetting("Vertical Pumps 5-8 ft Height", VMMachineCategory.Vertical_Pumps_5_8_Height);
            settings.Add(setting);
            setting = new MachineCategorySetting("Vertical Pumps 8-12 ft Height", VMMachineCategory.Vertical_Pumps_8_12_Height);
            settings.Add(setting);
            setting = new MachineCategorySetting("Vertical Pumps 12-20 ft Height", VMMachineCategory.Vertical_Pumps_12_20_Height);
            settings.Add(setting);
            // Unassigned is added last, after every named category. It is a separate entry from
            // Unknown, so a filter built from this list offers both.
            setting = new MachineCategorySetting("Unassigned", VMMachineCategory.Unassigned);
            settings.Add(setting);
        }
    }
    #endregion  // End MachineCategorySetting Class
}
