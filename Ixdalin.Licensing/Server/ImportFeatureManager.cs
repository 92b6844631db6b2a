/*
 * A single shared instance writes incoming license bytes into a license directory derived from
 * LicenseSource, then has the license loader reload. The instance is exposed across remoting
 * boundaries. Clone takes the license file from another location and passes its bytes through the
 * same Import path. LicenseSource must be set before either Import or Clone runs, otherwise Import
 * throws.
 */
using System;
using System.Management;
using System.Xml.XPath;
using Ixdalin.Licensing.FeatureSupportInterface;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Ixdalin.Licensing.Server
{
    #region ImportFeatureManager

    /// <summary>
    /// ImportFeatureManager manager class.
    /// The class is a singleton service that imports license files to its location.
    /// </summary>
    public class ImportFeatureManager : MarshalByRefObject, IImportFeatureManager
    {
        #region Constructors

        private static readonly ImportFeatureManager instance = new ImportFeatureManager();

        private ImportFeatureManager()
        {
        }

        public static ImportFeatureManager Instance
        {
            get
            {
                return instance;
            }
        }

        #endregion

        #region ToolClientServices override

        /// <summary>
        /// Returning null gives the remoted singleton an infinite lease, so clients' proxies do not
        /// expire while idle.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        #endregion

        #region Implement IImportFeatureManager

        public string LicenseSource { get; set; }

        #region Clone
        /// <summary>
        /// Called by Clone Tool
        /// </summary>
        public void Clone(string clonelingLocation)
        {
            // The license is read from the given clone location, not from LicenseSource, and is
            // then written under LicenseSource by Import.
            string destFileName = Path.Combine(clonelingLocation, LicFileLoader.licFileName);

            using (FileStream fstream = new FileStream(destFileName, FileMode.Open,
                                                        FileAccess.Read))
            {
                if (fstream != null)
                {
                    byte[] buffer = new byte[fstream.Length];
                    fstream.Read(buffer, 0, (int)fstream.Length);

                    Import(buffer);
                }
            }
        }
        #endregion

        #region Import

        public void Import(byte[] license)
        {
            // This check is reached through Clone too, so cloning also fails when no source is
            // set.
            if (string.IsNullOrEmpty(LicenseSource))
            {
                throw new Exception("The license source is not set.");
            }

            var l = LicFileLoader.Instance as LicFileLoader;

            string dir = FileSystemHelper.CreateLicDir(LicenseSource, false);
            // When no directory is obtained, the method returns without writing the file or
            // reloading the loader, and the caller gets no error.
            if (dir == null)
            {
                return;
            }
            //create license file path
            string file = Path.Combine(dir, LicFileLoader.licFileName);
            //create the license file
            FileSystemHelper.WriteOutputFile(file, license);

            // Reloading after the write lets the loader pick up the newly written license file.
            l.Load();
        }

        #endregion

        #endregion
    }

    #endregion ImportFeatureManager
}
