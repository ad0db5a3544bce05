// Stand-in for the outside licensing library LogicNP.CryptoLicensing, which no package registry
// serves. It is a licence-server stand-in and always refuses: it reads and stores nothing, makes
// and accepts no key, reports no valid or evaluation licence, no feature and no device.
using System;

namespace LogicNP.CryptoLicensing
{
    /// <summary>Where a licence would be kept.</summary>
    public enum LicenseStorageMode
    {
        ToRegistry
    }

    /// <summary>The outcome of loading a licence.</summary>
    public enum LicenseStatus
    {
        NotFound,
        Valid,
        MachineCodeInvalid,
        UniqueUsageDaysExceeded
    }

    /// <summary>A licence that is never present: every query refuses.</summary>
    public class CryptoLicense : IDisposable
    {
        public CryptoLicense(LicenseStorageMode storageMode, string validationKey)
        {
        }

        public string RegistryStoragePath { get; set; } = string.Empty;

        /// <summary>Finds no stored licence.</summary>
        public bool Load()
        {
            return false;
        }

        /// <summary>Stores nothing.</summary>
        public void Save()
        {
        }

        public LicenseStatus Status
        {
            get { return LicenseStatus.NotFound; }
        }

        /// <summary>An entered code is taken and dropped: no code is ever accepted.</summary>
        public string LicenseCode
        {
            get { return string.Empty; }
            set { }
        }

        public int MaxUsageDays
        {
            get { return 0; }
        }

        public int RemainingUsageDays
        {
            get { return 0; }
        }

        /// <summary>No machine code is computed: there is nothing to bind a licence to.</summary>
        public string GetLocalMachineCodeAsString()
        {
            return string.Empty;
        }

        public bool IsEvaluationLicense()
        {
            return false;
        }

        public bool IsFeaturePresentEx(int feature)
        {
            return false;
        }

        public string GetUserDataFieldValue(string field, string separator)
        {
            return string.Empty;
        }

        public void Dispose()
        {
        }
    }
}
