namespace Ixdalin.Licensing.Server
{
    /// <summary>
    /// Kinds of licenses. The first group is the type a license file declares (LicenseDefinition.LicType);
    /// the upper-case group is the kind an activation bundle is encoded for. The license manager passes
    /// 1, 2 and 3 for its base, optional and upgrade licenses (ActivationInfos.Type).
    /// </summary>
    public enum LicenseType
    {
        Regular = 0,
        PERMANENT = 1,
        FLATRATE = 2,
        ENCODE_CHARGED_PERMANENT = 3,
        TIMETRIAL = 4,
        OBSERVATIONPERIOD = 5,
        COUNTLIMITED = 6,
        TIMEBASED = 7,
        SYNCHRONOUS = 8,
        Floating = 10,
        LastCheckOut = 11,
        Appitem = 12,
        Permanent = 13,
        KeySeed = 14,
        Deactivated = 15,
        Mani = 16,
        MixNonFix = 17
    }

    /// <summary>
    /// Result of checking an activation key against a list of licenses (ActivationManager.GetValidity).
    /// </summary>
    public enum ActivationManagerValidity
    {
        Valid,
        BundleInvalid,
        BundleDuplicateActivation
    }
}
