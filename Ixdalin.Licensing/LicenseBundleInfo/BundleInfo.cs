using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Ixdalin.Licensing.LicenseBundleInfo
{
    public class BundleInfo : IBundleInfo
    {
        /// <summary>
        ///     Name of the BundleInfo.xml file.
        /// </summary>
        public const string BUNDLEINFO_FILENAME = "BundleInfo.xml";

        private XmlDocument _xmlDocument;

        /// <summary>
        /// License id to seat count. Filled by Load or supplied by the caller, and it is the only
        /// source for lookups and for Store.
        /// </summary>
        private readonly Dictionary<string, long> _bundleInfoList;

        public BundleInfo(string basePath, string applicationTag)
        {
            ApplicationTag = applicationTag;
            _bundleInfoList = new Dictionary<string, long>(10);
            Load(basePath);
        }

        /// <summary>
        /// The caller's dictionary is kept as is, and nothing is loaded, so ApplicationTag and the
        /// XML document stay unset.
        /// </summary>
        public BundleInfo(Dictionary<string, long> dom)
        {
            _bundleInfoList = dom;
        }

        /// <summary>
        /// The argument goes straight to XmlDocument.Load, so it names the file itself, whereas
        /// Store expects a directory.
        /// </summary>
        private void Load(string basePath)
        {
            _xmlDocument = new XmlDocument();
            // With no resolver, the parser does not fetch external DTDs or entities.
            _xmlDocument.XmlResolver = null;
            try
            {
                _xmlDocument.Load(basePath);

                const string productTag = "Product";
                // These checks only confirm that each element name occurs somewhere in the
                // document, not that the elements are nested inside one another.
                if (!CheckIfNodeNameExists(productTag))
                    return;

                if (!CheckIfNodeNameExists(ApplicationTag))
                    return;

                const string bundleTag = "Bundle";
                if (!CheckIfNodeNameExists(bundleTag))
                    return;

                const string applicationNode = "Application";
                // GetElementsByTagName searches the whole document, so Application elements
                // outside the Bundle are read too.
                XmlNodeList nodes = _xmlDocument.GetElementsByTagName(applicationNode);
                if (nodes == null || nodes.Count == 0)
                    return;

                foreach (XmlNode node in nodes)
                {
                    XmlAttribute id = node.Attributes["id"];
                    XmlAttribute cardinality = node.Attributes["cardinality"];
                    if (id == null || cardinality == null)
                        continue;

                    string licenseId = (string)id.Value;

                    long seatCount;
                    // The flag is true when parsing fails, so entries with a non-numeric
                    // cardinality such as "abc" are skipped.
                    bool isValidNumber = !long.TryParse(cardinality.Value, out seatCount);
                    if (isValidNumber)
                        continue;

                    // The indexer lets a repeated id overwrite its earlier value, so the last
                    // occurrence wins.
                    _bundleInfoList[licenseId] = seatCount;
                }
            }
            catch (XmlException)
            {
                //no file or wrong xml format, here it comes. let's create a new one.
            }
        }

        public void Store(string basePath)
        {
            string path = Path.Combine(basePath, BUNDLEINFO_FILENAME);

            _xmlDocument = new XmlDocument();
            try
            {
                var productNode = (XmlElement)_xmlDocument.CreateElement("Product");
                productNode.SetAttribute("version", "1.0");

                var applicationNode = (XmlElement)_xmlDocument.CreateElement(ApplicationTag);

                var bundleNode = (XmlElement)_xmlDocument.CreateElement("Bundle");

 	            // The comment becomes the first child of Bundle, ahead of the Application elements
 	            // that AppendBundleInfo adds.
 	            var comment = _xmlDocument.CreateComment("BundleInfo.xml");

                productNode.AppendChild(applicationNode);
                applicationNode.AppendChild(bundleNode);
                bundleNode.AppendChild(comment);

                AppendBundleInfo(bundleNode);

                _xmlDocument.AppendChild(productNode);

                _xmlDocument.Save(path);
            }
            catch (XmlException)
            {
            }
        }

        /// <summary>
        ///     Delete a license bundle from the BundleInfo.xml.
        /// </summary>
        /// <param name="licenseId">Id of license that will be deleted from bundle.</param>
        public void DeleteLicenseFromBundle(string licenseId)
        {
            // BaseURI is non-empty only when the document was loaded from a location, so a
            // BundleInfo without a loaded file is left untouched.
            bool isBundleLicense = !string.IsNullOrEmpty(_xmlDocument.BaseURI);
            if (!isBundleLicense)
                return;

            _bundleInfoList.Remove(licenseId);

            string basePath = _xmlDocument.BaseURI.Replace(BUNDLEINFO_FILENAME, "");
            string path = new System.Uri(basePath).LocalPath;
            Store(path);
        }

        private void AppendBundleInfo(XmlElement versionIdNode)
        {
            foreach (KeyValuePair<string, long> muIdKvp in _bundleInfoList)
            {
                XmlElement muNode = (XmlElement)_xmlDocument.CreateElement("Application");
                muNode.SetAttribute("id", muIdKvp.Key);
                muNode.SetAttribute("cardinality", muIdKvp.Value.ToString());
                versionIdNode.AppendChild(muNode);
            }
        }

        private bool CheckIfNodeNameExists(string tag)
        {
            XmlNodeList nodes = _xmlDocument.GetElementsByTagName(tag);
            return nodes != null && nodes.Count > 0;
        }

        public long GetCardinality(string id)
        {
            long cardinality;
            // An unknown id yields -1, which keeps it apart from any stored count.
            if (!_bundleInfoList.TryGetValue(id, out cardinality))
            {
                return -1;
            }
            return cardinality;
        }

        public IEnumerable<KeyValuePair<string, long>> GetBundleInfoList()
        {
            // Returns a copy, so callers cannot change the dictionary through the result, and
            // later changes to the dictionary are not reflected in it.
            var tmpList = new List<KeyValuePair<string, long>>(_bundleInfoList.Count);
            foreach (var kvp in _bundleInfoList)
            {
                tmpList.Add(kvp);
            }

            return tmpList;
        }

        /// <summary>
        ///  ApplicationTag (Module Name) which is used to identify product in BundleInfo.
        /// </summary>
        public string ApplicationTag { get; set; }


        private static readonly IBundleInfo DummyBI = new DummyBundleInfo();

        public static IBundleInfo DummyInfo
        {
            get { return DummyBI; }
        }

        /// <summary>
        /// For IDE designers. See http://msdn.microsoft.com/en-us/library/ms171905.aspx
        /// </summary>
        private class DummyBundleInfo : IBundleInfo
        {
            public string ApplicationTag { get; set; }

            public long GetCardinality(string o)
            {
                // Reports one seat for every id.
                return 1;
            }

            public IEnumerable<KeyValuePair<string, long>> GetBundleInfoList()
            {
                return new List<KeyValuePair<string, long>>();
            }
        }
    }
}
