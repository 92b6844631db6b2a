namespace Ixdalin.Licensing.LicenseManager
{
    using System;
    using Ixdalin.Integration.IxdalinST.Controls;

    /// <summary>
    /// Kind of a license in the license manager; the values are those passed on as ActivationInfos.Type.
    /// </summary>
    public enum LicenseType
    {
        Default = 1,
        Optional = 2,
        Upgrade = 3
    }

    /// <summary>
    /// One license of the license source, as listed in the license manager window.
    /// </summary>
    public class LicenseItemModel : NotificationObject
    {
        private bool licenseActivated;
        private long licenseMultiplicity = 1;

        public string LicenseId { get; set; }

        public LicenseType Type { get; set; }

        public DateTime ExpiryDate { get; set; }

        /// <summary>
        /// Activated, or selected for activation.
        /// </summary>
        public bool LicenseActivated
        {
            get { return this.licenseActivated; }
            set
            {
                this.licenseActivated = value;
                this.RaisePropertyChange(() => this.LicenseActivated);
            }
        }

        /// <summary>
        /// How many times an upgrade license is activated.
        /// </summary>
        public long LicenseMultiplicity
        {
            get { return this.licenseMultiplicity; }
            set
            {
                this.licenseMultiplicity = value;
                this.RaisePropertyChange(() => this.LicenseMultiplicity);
            }
        }
    }
}
