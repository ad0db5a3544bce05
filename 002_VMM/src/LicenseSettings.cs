/*
 * Keeps a process-wide snapshot of the current licence in static fields that any code can read.
 * Update copies every value out of a CryptoLicense object in one pass and replaces the previous
 * snapshot. Until Update is first called, all features are off, the device list is empty and
 * LicenseCode reads "None". IsLicensedDevice combines the evaluation and super-demo flags with the
 * device list to decide whether a given instrument may be used.
 */
using System.Collections.ObjectModel;

namespace VMM
{
  static class LicenseSettings
  {
    public static bool IsValidLicense
    {
      get { return isValidLicense; }
    }
    static bool isValidLicense = false;

    public static bool IsSuperDemo
    {
      get { return isSuperDemo; }
    }
    static bool isSuperDemo = false;

    public static bool IsEvaluation
    {
      get { return isEvaluation; }
    }
    static bool isEvaluation = false;

    /// <summary>
    /// These feature flags also have setters, so other code can change them after Update; the next
    /// Update overwrites them again.
    /// </summary>
    public static bool EditSetupsEnabled
    {
      get { return editSetupsEnabled; }
      set { editSetupsEnabled = value; }
    }
    static bool editSetupsEnabled = false;

    public static bool ViewMeasurementsEnabled
    {
      get { return viewMeasurementsEnabled; }
      set { viewMeasurementsEnabled = value; }
    }
    static bool viewMeasurementsEnabled = false;

    public static bool QuickReportsEnabled
    {
      get { return quickReportsEnabled; }
      set { quickReportsEnabled = value; }
    }
    static bool quickReportsEnabled = false;

    public static bool DatabaseEnabled
    {
      get { return databaseEnabled; }
      set { databaseEnabled = value; }
    }
    static bool databaseEnabled = false;

    /// <summary>
    /// Filled only by Update, which clears and refills this same collection, so callers holding a
    /// reference see the new list.
    /// </summary>
    public static Collection<string> EnabledDevices
    {
      get { return enabledDevices; }
    }
    static Collection<string> enabledDevices = new Collection<string>();

    public static string CompanyName
    {
      get { return companyName; }
    }
    static string companyName = string.Empty;

    public static string UserName
    {
      get { return userName; }
    }
    static string userName = string.Empty;

    /// <summary>
    /// Evaluation and super-demo licences accept any serial number. Otherwise the match is exact
    /// and case-sensitive against the Devices entries. For example, with Devices "A1,B2", "B2"
    /// returns true and "b2" returns false.
    /// </summary>
    public static bool IsLicensedDevice(string serialNumber)
    {
      if (IsEvaluation || IsSuperDemo) return true;
      return enabledDevices.Contains(serialNumber);
    }

    public static int MaxEvaluationDays
    {
      get { return maxEvaluationDays; }
    }
    static int maxEvaluationDays = 0;

    public static int RemainingEvaluationDays
    {
      get { return remainingEvaluationDays; }
    }
    static int remainingEvaluationDays = 0;

    public static string LicenseCode
    {
      get { return licenseCode; }
    }
    static string licenseCode = "None";

    public static string MachineCode
    {
      get { return machineCode; }
    }
    static string machineCode = string.Empty;


    public static void Update(LogicNP.CryptoLicensing.CryptoLicense license)
    {
      licenseCode  = license.LicenseCode;
      machineCode  = license.GetLocalMachineCodeAsString();
      // The features and user-data fields below are read whatever the status is. Only the day
      // counts depend on the licence being valid.
      isValidLicense = (license.Status == LogicNP.CryptoLicensing.LicenseStatus.Valid);
      isEvaluation   = license.IsEvaluationLicense();
      editSetupsEnabled      = license.IsFeaturePresentEx(1);
      viewMeasurementsEnabled = license.IsFeaturePresentEx(2);
      quickReportsEnabled    = license.IsFeaturePresentEx(3);
      databaseEnabled = license.IsFeaturePresentEx(4);
      isSuperDemo = license.IsFeaturePresentEx(5);

      // Cleared first, so a licence without a Devices field leaves the list empty instead of
      // keeping the previous licence's devices.
      enabledDevices.Clear();
      string devices = license.GetUserDataFieldValue("Devices", "#");
      if (!string.IsNullOrEmpty(devices))
      {
        // Entries are kept exactly as split, with no trimming, so "A1, B2" stores " B2" with a
        // leading space.
        string[] deviceList = devices.Split(new char[] { ',' });
        foreach (string device in deviceList)
        {
          enabledDevices.Add(device);
        }
      }
      
      companyName = license.GetUserDataFieldValue("Company", "#");
      userName    = license.GetUserDataFieldValue("User", "#");
      // Day counts come from the licence only when its status is Valid; any other status resets
      // both to zero.
      if (isValidLicense)
      {
        maxEvaluationDays       = license.MaxUsageDays;
        remainingEvaluationDays = license.RemainingUsageDays;
      }
      else
      {
        maxEvaluationDays       = 0;
        remainingEvaluationDays = 0;
      }
    }
  }
}
