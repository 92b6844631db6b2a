/*
 * Builds a LicenseBundle from a folder on disk, picking one of two loaders by whether the folder
 * holds the bundle info file. Load runs the same steps for both loaders: it reads bundle info,
 * creates an Activation for the folder, then adds license definitions. The single loader takes one
 * license file from the folder itself and uses placeholder bundle info. The multi loader reads the
 * bundle info file and takes one license file from each subfolder. Definitions are cached in a
 * static table keyed by license file path.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Ixdalin.Licensing.LicenseBundleInfo;

namespace Ixdalin.Licensing.Server
{

    internal partial class BundleFactory
    {
        private partial class BundleLoadException : System.ApplicationException
        {
        }

        private static readonly SingleLicenseLoader singleLicenseLoader;
        private static readonly MultiLicenseLoader multiLicenseLoader;

        /// <summary>
        /// Only whether the bundle info file is present decides the layout, not what it contains;
        /// when it is absent, the folder is treated as holding a single license.
        /// </summary>
        internal static LicenseBundle Create(string path, string applicationTag)
        {
            string[] fileList = Directory.GetFiles(path, Data.bundleInfoFileName);
            BundleLoader loader = null;
            if (fileList == null || fileList.Length == 0)
            {
                loader = singleLicenseLoader;
            }
            else
            {
                loader = multiLicenseLoader;
            }
            return loader.Load(path, applicationTag);
        }

        /// <summary>
        /// The cache starts with room for 100 entries and can grow; entries are added only in
        /// LoadLicenseDefinition, and nothing here removes them.
        /// </summary>
        static BundleFactory()
        {
            singleLicenseLoader = new SingleLicenseLoader();
            multiLicenseLoader = new MultiLicenseLoader();
            FullPathLicFiles2ValidityCache = new Hashtable(100);
        }
        internal static Hashtable FullPathLicFiles2ValidityCache { get; set; }

        private abstract class BundleLoader
        {
            protected abstract IBundleInfo LoadBundleInfo(string path, string applicationTag);
            protected abstract void AddLicenseDefinitions(LicenseBundle bundle, string path);
            /// <summary>
            /// The order matters: LoadBundleInfo can throw before the Activation and bundle are
            /// built, and definitions can only be added once the bundle exists.
            /// </summary>
            public LicenseBundle Load(string path, string applicationTag)
            {
                LicenseBundle bundle = null;
                IBundleInfo bundleInfo;
                IActivation activation;
                bundleInfo = LoadBundleInfo(path, applicationTag);

                activation = new Activation(path);
                bundle = new LicenseBundle(activation, new List<LicenseDefinition>(), bundleInfo);
                AddLicenseDefinitions(bundle, path);
                return bundle;
            }
            /// <summary>
            /// Casts the object argument to a string folder path and uses only the first matching
            /// license file; a cached definition is returned as the same instance, so bundles built
            /// by separate calls can share it.
            /// </summary>
            protected static LicenseDefinition LoadLicenseDefinition(object directory)
            {
                string[] licFiles;
                LicenseDefinition definition = null;
                {
                    licFiles = Directory.GetFiles((string)directory, LicFileLoader.licFileName);
                    if (licFiles == null || licFiles.Length == 0 || licFiles[0] == null)
                    {
                        throw new BundleLoadException("No license file found.");
                    }
                    if (BundleFactory.FullPathLicFiles2ValidityCache.ContainsKey(licFiles[0]))
                    {
                        definition = (LicenseDefinition)BundleFactory.FullPathLicFiles2ValidityCache[licFiles[0]];
                    }
                    else
                    {
                        definition = new LicenseDefinition(licFiles[0]);
                        BundleFactory.FullPathLicFiles2ValidityCache[licFiles[0]] = definition;
                    }
                }
                return definition;
            }
        }
        private class SingleLicenseLoader : BundleLoader
        {
            /// <summary>
            /// This layout has no bundle info file, so a shared placeholder is used instead.
            /// </summary>
            protected override IBundleInfo LoadBundleInfo(string path, string applicationTag)
            {
                return BundleInfo.DummyInfo;
            }
            protected override void AddLicenseDefinitions(LicenseBundle bundle, string path)
            {
                LicenseDefinition definition = LoadLicenseDefinition(path);
                bundle.AddLicenseDefinition(definition);
            }
        }
        private class MultiLicenseLoader : BundleLoader
        {
            protected override IBundleInfo LoadBundleInfo(string path, string applicationTag)
            {
                string[] files;
                files = Directory.GetFiles(path, Data.bundleInfoFileName);
                if (files == null || files.Length == 0)
                {
                    throw new BundleLoadException("No bundle info file found.");
                }

                // The path is rebuilt from the folder and file name rather than taken from
                // files[0]; the check above only proves that the file exists.
                IBundleInfo bundleInfo = new BundleInfo(Path.Combine(path, Data.bundleInfoFileName), applicationTag);
                return bundleInfo;
            }
            protected override void AddLicenseDefinitions(LicenseBundle bundle, string path)
            {
                // Every immediate subfolder must hold a license file, or LoadLicenseDefinition
                // throws and the whole load fails; definitions are added in the order
                // GetDirectories returns them.
                string[] directories = Directory.GetDirectories(path);
                if (directories == null || directories.Length == 0)
                {
                    throw new BundleLoadException("No license folders found.");
                }
                int index = 0;
                while (index < directories.Length)
                {
                    string directory = directories[index];
                    LicenseDefinition definition = LoadLicenseDefinition(directory);
                    bundle.AddLicenseDefinition(definition);
                    index++;
                }
            }
        }
    }

}
