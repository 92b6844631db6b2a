using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Ixdalin.Licensing.Server
{
    /// <summary>
    /// This class manages a cache for possibly relevant lic files.
    /// </summary>
    public sealed class LicFileLoader
    {
    #region attributes

        /// <summary>
        /// Singleton instance.
        /// </summary>
        private static readonly LicFileLoader INSTANCE;

        /// <summary>
        /// The magic file name the lic files must have.
        /// </summary>
        internal static readonly string licFileName;

        /// <summary>
        /// The magic file name the activation files must have.
        /// </summary>
        internal static readonly string actiFileName;

        /// <summary>
        /// Caches the validation results for already checked lic files. (Does not contain checks for expired licenses!)
        /// </summary>
        private Hashtable fullPathLics2ValidityCache;

        /// <summary>
        /// Tool for merging licenses.
        /// </summary>
        private LicenseFileMerger merger;

    #endregion

    #region construction

        /// <summary>
        /// Monostate class.
        /// </summary>
        static LicFileLoader()
        {
            // Create a singleton.
            LicFileLoader.INSTANCE = new LicFileLoader();

            // Initialize magic file names.
            licFileName = "Lic.lic.xml";
            actiFileName = "Acti.acti.xml";
        }

        /// <summary>
        /// Hidden default constructor.
        /// </summary>
        private LicFileLoader()
        {
            // Empty merger reference in the hope, that it will be re-initialized on next merging try!
            this.merger = null;

            // Initialize collections.
            this.fullPathLics2ValidityCache = new Hashtable(100);
        }

        /// <summary>
        /// Gets the unique global instance of the manager for all lic files on this machine.
        /// </summary>
        public static LicFileLoader Instance
        {
            get
            {
                return LicFileLoader.INSTANCE;
            }
        }

    #endregion

    #region public interface

        /// <summary>
        /// Application dependent identification for applications, which want to activate licenses.
        /// </summary>
        public string ApplicationTag { get; set; }

        /// <summary>
        /// Returns the license folder inside the CommonApplicationData folder and creates it, if it does not exist yet.
        /// </summary>
        internal string GetBasePath()
        {
            string common = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string licensePath = Path.Combine(common, Constants.LICENSE_FOLDER);

            if (!Directory.Exists(licensePath))
            {
                Directory.CreateDirectory(licensePath);
            }

            return licensePath;
        }

        /// <summary>
        /// Determines the license base folder and calls Load on it.
        /// </summary>
        public void Load()
        {
            string licsBasePath = GetBasePath();
            if (licsBasePath == null)
            {
                return;
            }

            // Only reached when a base path was found; GetBasePath creates the folder first, so
            // the folder exists whenever Load(string) runs from here.
            this.Load(licsBasePath);
        }

        /// <summary>
        /// Adds all licenses contained in the lic files located in the sub folders of the specified base folder
        /// to a core license merger, who will afterwards create bundles. Note that the merger will also activate files.
        /// </summary>
        public void Load(string licsBasePath)
        {
            // Activation values start empty on every load, so a license removed since the last
            // load no longer appears.
            this.ActivatedLicenses = new Dictionary<string, long>();
            // Passing this instance to LicenseFileMerger comes before the merger is used, because
            // the constructor leaves the merger null and only the Merger setter fills it.
            LicenseFileMerger.passAccessorTo(this);

            string[] folderPaths = Directory.GetDirectories(licsBasePath);

            // The box and the merger caches are cleared before any folder is read, so results from
            // an earlier load do not mix with this one.
            CapturedChessmenBox.ClearBox();
            this.merger.EmptyCaches();
            for (int i = 0; i < folderPaths.Length; ++i)
            {
                // Each direct subfolder is treated as one bundle; files lying directly in the base
                // folder are not read.
                this.LoadSingle(folderPaths[i], this.merger);
            }

            // Merge the collected licenses and propagate the result.
            this.merger.MergeAndPropagate();
        }

        /// <summary>
        /// Adds all licenses of the bundle in the specified folder to the specified merger.
        /// </summary>
        private void LoadSingle(string pLicsBasePath, LicenseFileMerger pMerger)
        {
            LicenseBundle licBndl;
            try
            {
                licBndl = BundleFactory.Create(pLicsBasePath, this.ApplicationTag);
            }
            catch (Exception)
            {
                // Bundles that cannot be created are skipped.
                return;
            }

            // A bundle with any invalid definition is skipped entirely, so none of its licenses is
            // merged or recorded.
            if (licBndl == null || !licBndl.AllDefinitionsValid())
            {
                return;
            }

            try
            {
                // Guards against a call that did not go through Load(string), which is what
                // normally creates the dictionary.
                if (this.ActivatedLicenses == null)
                {
                    this.ActivatedLicenses = new Dictionary<string, long>();
                }
                // Activation states are memorized for every valid bundle, active or not, before
                // its licenses are merged.
                pMerger.MemorizeActivationStates(pLicsBasePath, licBndl.GetActivationInfos());
                if (licBndl.IsActive())
                {
                    foreach (var licDef in licBndl.GetLicenseDefinitions())
                    {
                        long cnt = licBndl.GetCardinality(licDef.GetLicenseTypeId());
                        // A cardinality of zero or less adds nothing to the merger, but an Appitem
                        // license is still recorded below.
                        if (cnt > 0L)
                        {
                            pMerger.Execute(licDef.LicDom, cnt);
                        }
                        if (licDef.LicType == LicenseType.Appitem)
                        {
                            var licName = licDef.PathName;
                            // Only the text after the last directory separator is kept as the key;
                            // for the folder a/b/Item (a\b\Item on Windows) the key is "Item". With
                            // no separator, LastIndexOf gives -1 and the whole name is kept.
                            int index = licName.LastIndexOf(Path.DirectorySeparatorChar);
                            licName = licName.Substring(index + 1);
                            // The same license name from two active bundles aborts the whole load;
                            // this exception is not an XmlException, so the catch below does not
                            // stop it.
                            if (this.ActivatedLicenses.ContainsKey(licName))
                            {
                                throw new System.InvalidOperationException(string.Format("Currently not all licenses are activated. e.g.: {0} is missing or invalid!", licName));
                            }
                            this.ActivatedLicenses.Add(licName, licBndl.ActivationValue);
                        }
                    }
                }
                else
                {
                    foreach (var licDef in licBndl.GetLicenseDefinitions())
                    {
                        // Inactive bundles only record Appitem licenses with a negative activation
                        // value. Add throws on a duplicate name here, and that exception also
                        // escapes.
                        if (licDef.LicType == LicenseType.Appitem && licBndl.ActivationValue < 0L)
                        {
                            var licName = licDef.PathName;
                            int index = licName.LastIndexOf(Path.DirectorySeparatorChar);
                            licName = licName.Substring(index + 1);
                            this.ActivatedLicenses.Add(licName, licBndl.ActivationValue);
                        }
                    }
                }
            }
            catch (XmlException)
            {
                // Ignore empty or malformed lic files
            }
        }

        /// <summary>
        /// Contains the activation values of the loaded licenses by license name.
        /// </summary>
        public IDictionary<string, long> ActivatedLicenses { get; private set; }

        /// <summary>
        /// Returns a copy of all (known) valid lic file paths and Lic files.
        /// Through the copy semantics it is basically save to iterate on all paths.
        /// </summary>
        public Hashtable LicFilePath2ValidityCache
        {
            get
            {
                // Returns a new Hashtable copied from the factory cache, so callers can enumerate
                // it while loading changes the original.
                return new Hashtable(BundleFactory.FullPathLicFiles2ValidityCache);
            }
        }

        /// <summary>
        /// Sets the core license merger to be used by this instance. 
        /// Note that the merger is encapsulated, if there's no need for other assemblies to handle it.
        /// </summary>
        internal LicenseFileMerger Merger
        {
            set { this.merger = value; }
        }

    #endregion

    }
}
