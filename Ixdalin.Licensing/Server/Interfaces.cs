/*
 * Declares the contracts through which the licensing code is reached: activating licenses bound to
 * this machine's token, importing license files, reading a bundle's counts per license id, and
 * asking which features are licensed. Interface.ILicensedFeatureChecker adds no members and only
 * exposes the Utils contract under another namespace.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Ixdalin.Licensing
{
    /// <summary>
    /// Activates licenses on this computer (ActivationManager).
    /// </summary>
    public interface IActivationManager
    {
        string ComputerSignature { get; }

        /// <summary>
        /// Returns whether activation succeeded for the listed licenses; each ActivationInfos gives
        /// a license's id, quantity, folder and kind.
        /// </summary>
        bool Activate(byte[] activationKey, List<Server.ActivationInfos> licenseActivationInformation);
    }
}

namespace Ixdalin.Licensing.Server
{
    /// <summary>
    /// The activation key bytes of a bundle.
    /// </summary>
    public interface IActivation
    {
        byte[] Bytes { get; }
    }

    /// <summary>
    /// Gives the token of this machine that activation keys are bound to.
    /// </summary>
    public interface ITokenProvider
    {
        byte[] GetToken();
    }
}

namespace Ixdalin.Licensing.FeatureSupportInterface
{
    public interface IImportFeatureManager
    {
        string LicenseSource { get; set; }

        void Clone(string clonelingLocation);

        void Import(byte[] license);
    }
}

namespace Ixdalin.Licensing.LicenseBundleInfo
{
    public interface IBundleInfo
    {
        string ApplicationTag { get; set; }

        long GetCardinality(string id);

        /// <summary>
        /// Pairs of license id and count, the per-id values that GetCardinality returns one at a
        /// time.
        /// </summary>
        IEnumerable<KeyValuePair<string, long>> GetBundleInfoList();
    }
}

namespace Ixdalin.Licensing.Utils
{
    /// <summary>
    /// Answers which features are licensed (SupportedFeatureService).
    /// </summary>
    public interface ILicensedFeatureChecker
    {
        /// <summary>
        /// This query and the next three read a feature's value in the forms a LicensedFeature
        /// value may hold: bool, long, Version and string.
        /// </summary>
        bool IsFeatureLicensed(string featureName);

        long GetLicensedQuantityForFeature(string featureName);

        Version GetLicensedVersionStampForFeature(string featureName);

        string GetLicensedStringForFeature(string featureName);

        ArrayList GetLicensedFeatures();

        ArrayList GetLicenseStatus();

        ArrayList GetLicenseStatus(int type);

        ArrayList GetLicenseStatus2(int type);
    }
}

namespace Ixdalin.Licensing.Interface
{
    public interface ILicensedFeatureChecker : Utils.ILicensedFeatureChecker
    {
    }
}

namespace Ixdalin.Licensing.Logging { }
namespace Ixdalin.Licensing.FileLicensing { }
namespace Ixdalin.Licensing.Server.FileProcessor { }
