/*
 * Activates, validates and deactivates bundled licenses on disk, and exposes a single shared
 * ActivationManager instance. Activate first checks that RepositoryPath, LicenseSource and
 * ApplicationTag are set. It then calls GetValidity, which derives one bundle license type, checks
 * the key against the machine token through ChessBoard.CheckActivation, and rejects bundles that
 * SupportedFeatureService already holds. Only after that does it copy license folders, store the
 * bundle description and key, and reload LicFileLoader. Reading and deactivation walk the
 * repository folders and parse each stored license file with getBundle and DataValidation. Shared
 * feature state is always read as a copy taken inside lock(this).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using System.Security.Cryptography;
using Ixdalin.Licensing.Utility;
using Ixdalin.Licensing.LicenseBundleInfo;
using System.Management;

namespace Ixdalin.Licensing.Server
{
    /// <summary>
    /// This class can be used to access License Activation Methods. Once an instance of this class is created, you need to set the RepositoryPath and LicenseSource to get successful results.
    /// <code>
    /// // To activate license by providing repository path, license source absolute path
    /// // <param name="activationKey">Valid Activation Key</param>
    /// // <param name="licenseActivationInformation">License bundle list with specific encode quantity</param>
    /// // ApplicationTag must be set a unique identifier string.
    /// </code>
    /// </summary>
    public class ActivationManager : MarshalByRefObject, IActivationManager
    {
        #region Variables
        /// <summary>
        /// Created when the type is initialised; with the constructor private, Instance is the only
        /// way callers reach an ActivationManager.
        /// </summary>
        private static readonly ActivationManager _Instance = new ActivationManager();

        /// <summary>
        /// Orders activation entries by ID with string.CompareTo, which compares by culture.
        /// GetValidity sorts with it so the same set of IDs always reaches
        /// BuildBundledTypeIdsString in the same order, whatever order the caller gave.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ValidationInfoComparison(ActivationInfos v1, ActivationInfos v2)
        {
            return v1.ID.CompareTo(v2.ID);
        }

        /// <summary>
        /// Every stored license file passes through Execute before it is parsed as XML; see
        /// DataValidation.
        /// </summary>
        private Retransmog XmlResolver = new Retransmog();
        /// <summary>
        /// Path where to store the license files
        /// </summary>
        public string RepositoryPath
        {
            // Activate and DeactivateLicense throw if this is null or empty. AvailableLicenses
            // combines it with LicenseSource.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Path from where it loads the license files
        /// </summary>
        public string LicenseSource
        {
            // Activate, DeactivateLicense and AvailableLicenses throw if this is null or empty.
            // Because Path.Combine returns its second argument when that argument is rooted, an
            // absolute LicenseSource replaces RepositoryPath in AvailableLicenses.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Application or product name detail
        /// </summary>
        public string ApplicationTag
        {
            // Only Activate requires this. getBundle uses it as the middle element of its XPath,
            // so it must match the tag stored in the bundle file.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// Current computer signature
        /// </summary>
        public string ComputerSignature => GetComputerSignature();

        /// <summary>
        /// The single instance of the activation manager
        /// </summary>
        public static ActivationManager Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _Instance;
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Private so that no instance exists besides _Instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ActivationManager()
        {
        }

        /// <summary>
        /// Under .NET remoting a null lease means the remoted singleton is not collected while its
        /// application domain lives.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// Returns the computer signature.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetComputerSignature()
        {
            // Turns each token byte into uppercase hex with no zero padding. For example, bytes
            // {0x0A, 0x1F, 0xFF} give "A" + "1F" + "FF" = "A1FFF", so the string's length is not
            // always twice the token length.
            TokenProvider tok = TokenProvider.Instance;
            byte[] tok2long = tok.GetToken();
            StringBuilder sb = new StringBuilder(tok2long.Length * 2);
            foreach (byte x in tok2long)
            {
                sb.Append(Convert.ToInt32((char)x).ToString("X"));
            }
            // Format "X" already yields uppercase letters, so ToUpper leaves the text as it is.
            return sb.ToString().ToUpper();
        }
        /// <summary>
        /// Dashes are removed first: "1A2B-3C4D" becomes "1A2B3C4D" before HexStringToByteArray.
        /// The bool returned by the byte overload is dropped, so callers only see a failure as an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Activate(string activationKey, List<ActivationInfos> licenseActivationInformation)
        {
            byte[] hexStringToByteArray = FeaturesStrings.HexStringToByteArray(activationKey.Replace("-", ""));
            Activate(hexStringToByteArray, licenseActivationInformation);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Activate(byte[] activationKey, List<ActivationInfos> licenseActivationInformation)
        {
            // All three settings are checked before any validation or file work, so a missing
            // setting never leaves a half-written repository.
            if (string.IsNullOrEmpty(RepositoryPath))
            {
                throw new Exception(Ixdalin.Licensing.Languages.Resources.RepositoryPathNotSet);
            }
            if (string.IsNullOrEmpty(LicenseSource))
            {
                throw new Exception(Ixdalin.Licensing.Languages.Resources.LicenseSourceNotSet);
            }
            if (string.IsNullOrEmpty(ApplicationTag))
            {
                throw new Exception(Ixdalin.Licensing.Languages.Resources.ApplicationTagNotSet);
            }
            // Any result other than Valid, such as BundleInvalid or BundleDuplicateActivation, is
            // thrown with the enum name as its message. GetValidity also sorts
            // licenseActivationInformation in place by ID.
            ActivationManagerValidity _activationManagerValidity = GetValidity(activationKey, licenseActivationInformation);
            if (_activationManagerValidity != ActivationManagerValidity.Valid)
            {
                string msg = _activationManagerValidity.ToString();
                throw new Exception(msg);
            }
            // A null repoDir makes Activate return false without writing anything.
            string repoDir = FileSystemHelper.CreateLicDir(RepositoryPath, true);
            if (repoDir != null)
            {
                // Maps license ID to Factor. If an ID repeats, the later entry's Factor overwrites
                // the earlier one, so the bundle holds one quantity per ID.
                Dictionary<string, long> bundleitems = new Dictionary<string, long>(licenseActivationInformation.Count);

                foreach (ActivationInfos item in licenseActivationInformation)
                {
                    bundleitems[item.ID] = item.Factor;
                    // Each entry's Location folder structure is copied under the new bundle
                    // folder; DeactivateLicense later looks for per-license files in subfolders
                    // named by license ID.
                    FileSystemHelper.CopyLicDirStructure(item.Location, repoDir);
                }

                // create bundle containing the 
                // different bundle items
                BundleInfo mybundle = new BundleInfo(bundleitems);
                mybundle.ApplicationTag = ApplicationTag;
                mybundle.Store(repoDir);

                // store the bundle activation key data in the repository
                string activationFile = Path.Combine(repoDir, LicFileLoader.actiFileName);
                FileSystemHelper.WriteOutputFile(activationFile, activationKey);

                // Reloading from RepositoryPath lets the loader pick up the bundle just written
                // before true is returned.
                LicFileLoader.Instance.Load(RepositoryPath);
                return true;
            }
            else
            {
                return false;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeactivateLicense(string licenseId)
        {
            // ApplicationTag is not checked here, yet it is passed to BundleInfo and used by
            // getBundle when the per-license file is read.
            if (string.IsNullOrEmpty(RepositoryPath))
            {
                throw new Exception(Ixdalin.Licensing.Languages.Resources.RepositoryPathNotSet);
            }
            if (string.IsNullOrEmpty(LicenseSource))
            {
                throw new Exception(Ixdalin.Licensing.Languages.Resources.LicenseSourceNotSet);
            }

            string[] repoDirectories = Directory.GetDirectories(RepositoryPath);

            foreach (string repoDir in repoDirectories)
            {
                // Only folders whose last path part looks like a GUID are treated as bundles;
                // other folders in the repository are skipped.
                if (IsBundleDirectory(repoDir))
                {
                    string bundlePropertiesFile = Path.Combine(repoDir, FilePathConstants.GENERATEDLICENSE);

                    if (File.Exists(bundlePropertiesFile))
                    {
                        BundleInfo bundleInfo = new BundleInfo(bundlePropertiesFile, ApplicationTag);
                        IEnumerable<KeyValuePair<string, long>> allLicense = bundleInfo.GetBundleInfoList();

                        foreach (KeyValuePair<string, long> specificLicense in allLicense)
                        {
                            // The whole bundle's entries are scanned, and every entry whose key
                            // equals licenseId exactly (case-sensitive) is processed.
                            if (specificLicense.Key.ToString().Equals(licenseId))
                            {
                                string licensePropertiesFile = Path.Combine(Path.Combine(repoDir, specificLicense.Key), FilePathConstants.GENERATEDLICENSE);
                                LicenseStatus status = getBundle(licensePropertiesFile);
                                if (status != null)
                                {
                                    // A PERMANENT license removes the entire bundle folder. Any
                                    // other type removes only that license's subfolder and its
                                    // entry in the bundle description. A null status (no known
                                    // bundle node) deletes nothing.
                                    if (status.licenseType == LicenseType.PERMANENT)
                                    {
                                        Directory.Delete(repoDir, true);
                                    }
                                    else
                                    {
                                        Directory.Delete(Path.Combine(repoDir, specificLicense.Key), true);
                                        bundleInfo.DeleteLicenseFromBundle(licenseId);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Get all the license count having different three additional information.
        /// </summary>
        public List<LicenseStatus> AvailableLicenses
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // One LicenseStatus per folder directly under the source path whose license file
                // yields a bundle node. getBundle returns null when the file exists but has no
                // matching node, and such folders are left out.
                List<LicenseStatus> allLicenses = new List<LicenseStatus>();
                if (string.IsNullOrEmpty(LicenseSource))
                {
                    throw new Exception(Ixdalin.Licensing.Languages.Resources.LicenseSourceNotSet);
                }

                string[] repoDirectories = Directory.GetDirectories(Path.Combine(RepositoryPath, LicenseSource));

                foreach (string repoDir in repoDirectories)
                {
                    string bundlePropertiesFile =
                        Path.Combine(repoDir, FilePathConstants.GENERATEDLICENSE);

                    LicenseStatus bundleLicense = getBundle(bundlePropertiesFile);
                    if (bundleLicense != null)
                    {
                        allLicenses.Add(bundleLicense);
                    }
                }
                return allLicenses;
            }
        }
        /// <summary>
        /// Checks validity of a particular license for encoded quantity.
        /// </summary>
        /// <param name="activationKey">Valid Activation Key</param>
        /// <param name="licenseID">License ID</param>
        /// <param name="location">License Source Location</param>
        /// <returns>If it is true it will valid else invalid license.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsValid(byte[] activationKey, string licenseID, string location)
        {
            // A null or empty ID is rejected before any token or key work.
            if (string.IsNullOrEmpty(licenseID))
            {
                return false;
            }
            ChessBoard cb = new ChessBoard();
            TokenProvider tokenProvider = TokenProvider.Instance;
            byte[] token = tokenProvider.GetToken();

            ArrayList bundles;
            // The shared status list is cloned under the lock, and the loop reads the copy so
            // later changes to the service do not affect this call.
            lock (this)
            {
                bundles = (ArrayList)(SupportedFeatureService.Instance.LicenseStatus.Clone());
            }
            foreach (Object bundleObj in bundles)
            {
                ActivationInfo actInfo = (ActivationInfo)bundleObj;

                // Only entries loaded from the given location are considered. The first such entry
                // decides the result, and the method returns inside the loop.
                if (!location.Equals(actInfo.LicensePath))
                    continue;

                long expValue = cb.CheckActivation(activationKey,
                    actInfo.LicenseId, actInfo.LicType, token);
                // An offset at or above MAX_DATE_OFFSET is taken as a key that does not check out
                // for this license and machine token.
                if (expValue >= ChessBoard.MAX_DATE_OFFSET)
                {
                    return false;
                }
                // The key is valid only if no other location holds the same license ID with the
                // same expiry; see IsIdEqual.
                return !IsIdEqual(actInfo.LicenseId, expValue, location, bundles);
            }
            return false;
        }
        /// <summary>
        /// Gets the detail about all pending validation activated licenses and activations.
        /// </summary>
        public List<LicenseStatus> PendingValidateActivatedLicenses
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                List<LicenseStatus> licenseStatuses = new List<LicenseStatus>();


                // Writes this manager's three settings into the shared SupportedFeatureService
                // singleton and reloads its files. Any other user of that service afterwards sees
                // these settings.
                SupportedFeatureService supportedFeatureService = SupportedFeatureService.Instance;
                supportedFeatureService.ApplicationTag = ApplicationTag;
                supportedFeatureService.RepositoryPath = RepositoryPath;
                supportedFeatureService.LicenseSource = LicenseSource;

                supportedFeatureService.LoadLicenseFiles();

                foreach (LicenseStatus serverLicenseStatus in supportedFeatureService.GetLicenseStatus())
                {
                    licenseStatuses.Add(serverLicenseStatus);
                }

                return licenseStatuses;
            }
        }
        /// <summary>
        /// Get validity from the license key and the license count having different three additional information.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActivationManagerValidity GetValidity(byte[] activationKey, List<ActivationInfos> licenseActivationInformation)
        {
            // Sorts the caller's list in place, so the caller sees its list reordered by ID after
            // the call.
            licenseActivationInformation.Sort(ValidationInfoComparison);

            List<KeyValuePair<string, long>> encodedLicense = new List<KeyValuePair<string, long>>(licenseActivationInformation.Count);

            bool detectPermanentOrFlatRateLicenses = false;
            bool detectObservationOrTimeTrailLicenses = false;
            foreach (ActivationInfos license in licenseActivationInformation)
            {
                encodedLicense.Add(new KeyValuePair<string, long>(license.ID, license.Factor));

                // Types other than the five listed set neither flag. A bundle made only of such
                // types ends with BundleInvalid.
                switch (license.Type)
                {
                    case LicenseType.PERMANENT:
                    case LicenseType.FLATRATE:
                    case LicenseType.ENCODE_CHARGED_PERMANENT:
                        detectPermanentOrFlatRateLicenses = true;
                        break;
                    case LicenseType.TIMETRIAL:
                    case LicenseType.OBSERVATIONPERIOD: detectObservationOrTimeTrailLicenses = true;
                        break;
                }
            }
            // The bundle type comes from the two flags. [PERMANENT, TIMETRIAL] gives
            // ENCODE_CHARGED_PERMANENT. [FLATRATE] gives PERMANENT. [OBSERVATIONPERIOD] gives
            // TIMETRIAL. No flag gives BundleInvalid.
            LicenseType licenseType;
            // special case: bundle containing both license types
            if (detectPermanentOrFlatRateLicenses == true)
            {
                if (detectObservationOrTimeTrailLicenses == true)
                {
                    licenseType = LicenseType.ENCODE_CHARGED_PERMANENT;
                }
                else
                {
                    licenseType = LicenseType.PERMANENT;
                }
            }
            else
            {
                if (detectObservationOrTimeTrailLicenses == true)
                {
                    licenseType = LicenseType.TIMETRIAL;
                }
                else
                {
                    return ActivationManagerValidity.BundleInvalid;
                }
            }
            // The sorted ID/Factor pairs, the derived type and this machine's token together are
            // checked against the key; the returned value is a date offset.
            string Keylist = LicenseBundle.BuildBundledTypeIdsString(encodedLicense);
            byte[] computerId = TokenProvider.Instance.GetToken();
            ChessBoard cb = new ChessBoard();

            long data = cb.CheckActivation(activationKey, Keylist, licenseType, computerId);
            if (data >= ChessBoard.MAX_DATE_OFFSET)
            {
                return ActivationManagerValidity.BundleInvalid;
            }

            // A true result means an identical bundle is already loaded with the same offset, so
            // the key counts as used, not as invalid.
            if (Validate(licenseType, data, licenseActivationInformation))
            {
                return ActivationManagerValidity.BundleDuplicateActivation;
            }
            return ActivationManagerValidity.Valid;
        }

        /// <summary>
        /// Checks whether the last part of the directory path has the form of a GUID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsBundleDirectory(string directory)
        {
            // Only the text after the last separator is checked. For example,
            // ".../3f2504e0-4f89-11d3-9a0c-0305e82c3301" has 36 characters, the length of
            // Guid.Empty.ToString(), and five dash-separated groups.
            int index = directory.LastIndexOf(Path.DirectorySeparatorChar);
            if (index >= 0)
            {
                directory = directory.Substring(index + 1);
            }
            if (directory.Length != Guid.Empty.ToString().Length)
            {
                return false;
            }
            // Only the length and the dash count are checked, not whether the characters are hex
            // digits.
            return directory.Split(new char[] { '-' }).Length == 5;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private LicenseStatus getBundle(string bundlePropertiesFile)
        {
            // If the file does not exist, this fresh LicenseStatus is returned with no fields set.
            // Any exception, including a null document from DataValidation or a missing attribute,
            // is swallowed, and the object is returned as it stands at that point.
            LicenseStatus bundle = new LicenseStatus();
            StringBuilder xpath;
            LicenseType bundleLicenseType;

            try
            {
                if (File.Exists(bundlePropertiesFile))
                {
                    bundleLicenseType = LicenseType.PERMANENT;

                    #region Validate Bundle File 
                    XmlDocument doc = DataValidation(bundlePropertiesFile);
                    #endregion
                    #region  Read information
                    xpath = new StringBuilder();
                    // Looks for /BundledLicenses/{ApplicationTag}/PermanentBundle first, then
                    // FlatRateBundle, then TimeTrialBundle. The first node found fixes the type.
                    // PERMANENT stays as the default when PermanentBundle matches.
                    xpath.AppendFormat("/{0}/{1}/{2}", "BundledLicenses", ApplicationTag, "PermanentBundle");
                    XmlNode bundleNode = doc.SelectSingleNode(xpath.ToString());

                    if (bundleNode == null)
                    {
                        xpath.Length = 0;
                        xpath.AppendFormat("/{0}/{1}/{2}", "BundledLicenses", ApplicationTag, "FlatRateBundle");
                        bundleNode = doc.SelectSingleNode(xpath.ToString());

                        if (bundleNode != null)
                        {
                            bundleLicenseType = LicenseType.FLATRATE;
                        }
                        else
                        {
                            xpath.Length = 0;
                            xpath.AppendFormat("/{0}/{1}/{2}", "BundledLicenses", ApplicationTag, "TimeTrialBundle");
                            bundleNode = doc.SelectSingleNode(xpath.ToString());

                            if (bundleNode != null)
                            {
                                bundleLicenseType = LicenseType.TIMETRIAL;
                            }
                        }
                    }

                    if (bundleNode != null)
                    {
                        // Both attributes must exist. A missing one throws on .Value, and the
                        // catch below ends the read with type and fields partly set.
                        XmlAttribute nameAttribute = bundleNode.Attributes["LicenseName"];
                        XmlAttribute idAttribute = bundleNode.Attributes["LicenseID"];

                        bundle.ID = (string)idAttribute.Value;
                        bundle.licenseName = (string)nameAttribute.Value;
                        bundle.licenseType = bundleLicenseType;
                    }
                    else
                    {
                        // A file with none of the three nodes yields null, which callers treat as
                        // "no bundle here".
                        bundle = null;
                    }
                    #endregion
                }
            }
            catch (Exception)
            {
            }
            return bundle;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private XmlDocument DataValidation(string dataToBeValidated)
        {
            XmlDocument doc = null;

            // Opened outside the try, so a missing or locked file throws straight to the caller;
            // getBundle catches it.
            FileStream fileStream = new FileStream(dataToBeValidated, FileMode.Open, FileAccess.Read);

            Stream xmlStream = null;

            try
            {
                // The file content is read through Execute, and the stream it returns is what gets
                // loaded as XML.
                xmlStream = XmlResolver.Execute(fileStream);

                if (xmlStream.CanRead)
                {
                    doc = new XmlDocument();
                    // With no resolver, Load does not fetch external DTDs or entities named in the
                    // file.
                    doc.XmlResolver = null;
                    doc.Load(xmlStream);
                }
            }
            catch (XmlException)
            {
            }
            catch (CryptographicException)
            {
            }
            finally
            {
                // Both streams are closed on every path. Null is returned for an unreadable result
                // stream, or on an XML or cryptographic error; any other exception propagates.
                xmlStream?.Close();
                fileStream?.Close();
            }
            return doc;
        }

        /// <summary>
        /// It checks the validation  
        /// </summary>
        /// <param name="licenseType">License Type</param>
        /// <param name="dateOffset">Date offset from the current date</param>
        /// <param name="licenseActivationInformation">License activation information</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Validate(LicenseType licenseType, long dateOffset, List<ActivationInfos> licenseActivationInformation)
        {
            Dictionary<string, IEnumerable<ActivationInfo>> bundlePath2ActivationInfos;

            lock (this)
            {
                // Copies the shared map under the lock so iteration works on a snapshot.
                bundlePath2ActivationInfos = new Dictionary<string, IEnumerable<ActivationInfo>>(SupportedFeatureService.Instance.BundlePath2ActivationInfos);
            }
            foreach (IEnumerable<ActivationInfo> bundle in bundlePath2ActivationInfos.Values)
            {
                List<ActivationInfo> bundleValues = new List<ActivationInfo>(bundle);
                // Only stored bundles with the same number of entries as the request can be
                // duplicates.
                if (bundleValues.Count != licenseActivationInformation.Count)
                {
                    continue;
                }
                // Example: a request {A:5, B:1} matches a stored bundle holding A with count 5 and
                // B with count 1 when both have ExpiryRaw equal to dateOffset and neither state is
                // KeyMissing or KeyMismatch.
                if (AreAllInfosEqual(licenseActivationInformation, bundleValues, dateOffset))
                {
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsIdEqual(string licid, long dateOffset, string location, ArrayList list)
        {
            IEnumerator bundles = list.GetEnumerator();

            while (bundles.MoveNext())
            {
                ActivationInfo bundleInfo = (ActivationInfo)bundles.Current;

                // Skips entries for other IDs and the entry at the location being checked, so only
                // the same license at a different path is compared.
                if (!licid.Equals(bundleInfo.LicenseId) || location.Equals(bundleInfo.LicensePath))
                {
                    continue;
                }
                // Only TIMETRIAL and FLATRATE entries whose key state is KeyMatching or KeyExpired
                // count. A matching Expiry marks the offset as already held elsewhere.
                if (bundleInfo.LicType != LicenseType.TIMETRIAL &&
                    bundleInfo.LicType != LicenseType.FLATRATE)
                {
                    continue;
                }
                if (bundleInfo.ActiState != ActivationInfo.ActivationState.KeyMatching &&
                    bundleInfo.ActiState != ActivationInfo.ActivationState.KeyExpired)
                {
                    continue;
                }
                if (dateOffset.Equals(bundleInfo.Expiry))
                {
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AreAllInfosEqual(List<ActivationInfos> activationInfo, List<ActivationInfo> List2, long dateOffset)
        {
            // Every stored entry must find a partner in the request; equal counts are ensured by
            // Validate beforehand.
            foreach (ActivationInfo item2 in List2)
            {
                if (!DoesItemIdExistInList(activationInfo, item2, dateOffset))
                {
                    return false;
                }
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool DoesItemIdExistInList(List<ActivationInfos> activationInfo, ActivationInfo list2Item, long dateOffset)
        {
            foreach (ActivationInfos item1 in activationInfo)
            {
                // A match needs the same ID, ExpiryRaw equal to the offset, Factor equal to Count,
                // and a key state other than KeyMissing or KeyMismatch.
                if (item1.ID.Equals(list2Item.LicenseId) &&
                    list2Item.ExpiryRaw == dateOffset &&
                    item1.Factor == list2Item.Count &&
                    list2Item.ActiState != ActivationInfo.ActivationState.KeyMissing &&
                    list2Item.ActiState != ActivationInfo.ActivationState.KeyMismatch)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Holds one license's ID, quantity, activation flag and expiry. The ID and expiry are
        /// fixed at construction; quantity and flag can be changed later.
        /// </summary>
        private class BundleLicenseEntry
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public BundleLicenseEntry(string licenseId, long quantity, bool activated, long expiry)
            {
                LicenseId = licenseId;
                Quantity = quantity;
                Activated = activated;
                Expiry = expiry;
            }

            public string LicenseId { get; private set; }

            public long Quantity { get; set; }

            public bool Activated { get; set; }

            public long Expiry { get; private set; }
        }
    }
}
