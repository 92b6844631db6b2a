namespace Ixdalin.Licensing.LicenseManager
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using Ixdalin.Licensing.Server;
    using Ixdalin.Licensing.Utility;

    /// <summary>
    /// Reads the licenses of the license source (ActivationManager's RepositoryPath\LicenseSource): each
    /// folder there holds one license file (Lic.lic.xml) and is named after the license id; the file's
    /// "package" attribute gives its kind. Whether it is activated, and until when, comes from the
    /// licenses the last load activated.
    /// </summary>
    public class LicenseReader
    {
        public List<LicenseItemModel> Read()
        {
            var manager = ActivationManager.Instance;
            IDictionary<string, long> activated = LicFileLoader.Instance.ActivatedLicenses ?? new Dictionary<string, long>();
            var licenses = new List<LicenseItemModel>();
            foreach (var folder in Directory.GetDirectories(Path.Combine(manager.RepositoryPath, manager.LicenseSource)))
            {
                var file = Path.Combine(folder, "Lic.lic.xml");
                if (!File.Exists(file))
                {
                    continue;
                }
                var license = new XmlDocument { XmlResolver = null };
                license.Load(file);
                var id = Path.GetFileName(folder);
                long activationValue;
                bool isActivated = activated.TryGetValue(id, out activationValue) && activationValue >= 0;
                licenses.Add(new LicenseItemModel
                {
                    LicenseId = id,
                    Type = (LicenseType)Enum.Parse(typeof(LicenseType), license.DocumentElement.GetAttribute("package")),
                    LicenseActivated = isActivated,
                    // An activation value is the expiry day; 0 means it never expires.
                    ExpiryDate = activationValue == 0 ? DateTime.MaxValue : DateConverter.Convert(Math.Abs(activationValue))
                });
            }
            return licenses;
        }
    }
}
