using System;
using System.IO;
using System.Xml;
using Ixdalin.Licensing.Utility;

namespace Ixdalin.Licensing.Server
{
    /// <summary>
    /// One license file (Lic.lic.xml). Its root element carries the license's name, type id, version
    /// and type; under it an element named after the application tag holds the feature sets and
    /// sections that LicenseFileMerger reads:
    /// <code>
    /// &lt;License name="Base" typeId="100" version="5.0" type="Appitem"&gt;
    ///   &lt;DBMain&gt;&lt;FEATURE_SET_TAG ...&gt;&lt;FEATURE_TAG featureName="Operators" featureCachedCount="10"/&gt;...
    /// </code>
    /// A file that is not well-formed XML throws XmlException.
    /// </summary>
    internal class LicenseDefinition
    {
        internal LicenseDefinition(string licFilePath)
        {
            LicDom = new XmlDocument();
            LicDom.XmlResolver = null;
            LicDom.Load(licFilePath);
            PathName = Path.GetDirectoryName(licFilePath);
            string type = GetAttribute("type");
            LicType = string.IsNullOrEmpty(type) ? LicenseType.Regular : (LicenseType)Enum.Parse(typeof(LicenseType), type);
        }

        internal XmlDocument LicDom { get; private set; }

        internal LicenseType LicType { get; private set; }

        /// <summary>
        /// The folder of the license file; its name is the license's name among the activated ones.
        /// </summary>
        internal string PathName { get; private set; }

        internal string GetLicVersion()
        {
            return GetAttribute(FeaturesStrings.ATTR_VERSION);
        }

        internal bool IsMani()
        {
            return LicType == LicenseType.Mani;
        }

        internal string GetLicenseTypeId()
        {
            return GetAttribute(FeaturesStrings.ATTR_TYPEID);
        }

        internal string GetLicenseName()
        {
            return GetAttribute(FeaturesStrings.ATTR_NAME);
        }

        private string GetAttribute(string name)
        {
            return LicDom.DocumentElement.GetAttribute(name);
        }
    }
}
