namespace Ixdalin.Licensing.Server
{
    /// <summary>
    /// One license to activate: its id, its quantity (factor), the folder holding its license file and
    /// its kind.
    /// </summary>
    public class ActivationInfos
    {
        public ActivationInfos(string id, int factor, string location, int type)
        {
            ID = id;
            Factor = factor;
            Location = location;
            Type = (LicenseType)type;
        }

        public string ID { get; private set; }

        public long Factor { get; private set; }

        public string Location { get; private set; }

        public LicenseType Type { get; private set; }
    }

    /// <summary>
    /// State of one license as the license manager lists it.
    /// </summary>
    public class LicenseStatus
    {
        public string ID;
        public string licenseName;
        public LicenseType licenseType;
        public string location;
        public System.DateTime expiryDate;
        public long licStatus;
        public long Count;
    }

    /// <summary>
    /// A licensed feature and its value (bool, long, Version or string).
    /// </summary>
    public class LicensedFeature
    {
        public string FeatureName { get; set; }

        public object FeatureValue { get; set; }
    }
}
