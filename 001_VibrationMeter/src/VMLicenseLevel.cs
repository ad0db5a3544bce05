/*
 * Ranks license levels from NotLicensed (0) up to LevelThree.
 */
namespace VibrationMeter
{
    public enum VMLicenseLevel
    {
        NotLicensed = 0,
        LevelOne = 1,
        LevelTwo = 2,
        LevelThree = 3
    }
}
