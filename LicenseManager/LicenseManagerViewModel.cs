/*
 * Backs a license management window: it lists the licenses of the configured license source in
 * three groups (default, optional and upgrade) and runs the window's commands. The constructor
 * configures the shared activation manager and feature service with the repository path, license
 * sub folder and application tag, then fills the three lists through CreateLicenseModels.
 * Importing a bundle info file marks matching models as activated and sets the multiplicity of
 * upgrade licenses. Activation then turns those marked models into activation infos and passes
 * them, with the key from the activation wizard, to the activation manager. Importing a license
 * file, or finishing an activation, rereads all licenses and replaces the three lists.
 */
namespace Ixdalin.Licensing.LicenseManager
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Input;
    using Bis.Core;
    using Ixdalin.Licensing;
    using Ixdalin.Licensing.LicenseBundleInfo;
    using Ixdalin.Licensing.LicenseManager.Properties;
    using Ixdalin.Licensing.Server;
    using Ixdalin.Licensing.Utility;
    using global::LicenseManager;
    using Ixdalin.Integration.IxdalinST.Controls;


    /// <summary>
    /// View model bound by the license manager window, raising change notifications when any of the
    /// three license lists is replaced.
    /// </summary>
    public class LicenseManagerViewModel : NotificationObject
    {
        #region fields
        /// <summary>
        /// Models whose Type is LicenseType.Default; replaced as a whole on each read, never edited
        /// in place here.
        /// </summary>
        private List<LicenseItemModel> baseLicenseList;
        private List<LicenseItemModel> optionalLicenseList;
        private List<LicenseItemModel> upgradeLicenseList;
        /// <summary>
        /// Holds ActivationManager.Instance once the constructor has configured it; used for the
        /// computer signature and the Activate call.
        /// </summary>
        IActivationManager activationManager;

        private DelegateCommand closeCommand;
        private DelegateCommand activateCommand;
        private DelegateCommand importBundleInfoCommand;
        private DelegateCommand importLicenseCommand;
        private string applicationTag;
        private string repositoryPath;
        private string licenseSourceSubDir;
        #endregion //fields

        /// <summary>
        /// Hands the repository, its license source sub folder and the application tag to the activation
        /// manager of this computer and to the feature service, then reads the licenses of that license source.
        /// </summary>
        public LicenseManagerViewModel(string repositoryPath, string licenseSourceSubDir, string applicationTag)
        {
            // The same three values are stored here and copied to both singletons, so all three
            // share one configuration; the copies are made before the first read.
            this.RepositoryPath = repositoryPath;
            this.LicenseSourceSubDir = licenseSourceSubDir;
            this.ApplicationTag = applicationTag;
            var manager = ActivationManager.Instance;
            manager.RepositoryPath = repositoryPath;
            manager.LicenseSource = licenseSourceSubDir;
            manager.ApplicationTag = applicationTag;
            SupportedFeatureService.Instance.RepositoryPath = repositoryPath;
            SupportedFeatureService.Instance.LicenseSource = licenseSourceSubDir;
            SupportedFeatureService.Instance.ApplicationTag = applicationTag;
            this.activationManager = manager;
            CreateLicenseModels();
        }

        public List<LicenseItemModel> BaseLicenseList
        {
            get { return this.baseLicenseList; }
            set
            {
                this.baseLicenseList = value;
                this.RaisePropertyChange(() => this.BaseLicenseList);
            }
        }

        public List<LicenseItemModel> OptionalLicenseList
        {
            get { return this.optionalLicenseList; }
            set
            {
                this.optionalLicenseList = value;
                this.RaisePropertyChange(() => this.OptionalLicenseList);
            }
        }


        public List<LicenseItemModel> UpgradeLicenseList
        {
            get { return this.upgradeLicenseList; }
            set
            {
                this.upgradeLicenseList = value;
                this.RaisePropertyChange(() => this.UpgradeLicenseList);
            }
        }


        /// <summary>
        /// Creates a model for each license in the source folder
        /// </summary>
        private void CreateLicenseModels()
        {
            try
            {
                var reader = new LicenseReader();
                List<LicenseItemModel> licenseList;
                // The reader takes no arguments here; its result is split by Type, and a model
                // whose Type is none of the three values lands in no list.
                licenseList = reader.Read();

                //Default (Base) licenses
                this.BaseLicenseList = licenseList.Where(x => x.Type == LicenseType.Default).ToList<LicenseItemModel>();

                //Optional licenses
                this.OptionalLicenseList = licenseList.Where(x => x.Type == LicenseType.Optional).ToList<LicenseItemModel>();

                //Upgrade licenses
                this.UpgradeLicenseList = licenseList.Where(x => x.Type == LicenseType.Upgrade).ToList<LicenseItemModel>();
            }
            catch (Exception ex)
            {
                // Only the message is logged; the lists keep their previous values, which are
                // still null if this happens during construction.
                BisLogger.Instance.WriteError("Error reading licenses: {0}", ex.Message);
            }
        }

        /// <summary>
        /// The application tag.
        /// </summary>
        public string ApplicationTag
        {
            get { return this.applicationTag; }
            set { this.applicationTag = value; }
        }

        /// <summary>
        /// The repository path.
        /// </summary>
        public string RepositoryPath
        {
            get { return this.repositoryPath; }
            set { this.repositoryPath = value; }
        }

        /// <summary>
        /// The license source sub directory.
        /// </summary>
        public string LicenseSourceSubDir
        {
            get { return this.licenseSourceSubDir; }
            set { this.licenseSourceSubDir = value; }
        }

        #region CloseCommand

        public ICommand CloseCommand
        {
            get
            {
                // Created on first access and cached, so bindings always get the same command
                // instance; the other three commands follow the same pattern.
                return this.closeCommand ?? (this.closeCommand = new DelegateCommand(
                                                                     () => this.CloseMainWindowExecute()));
            }
        }

        private void CloseMainWindowExecute()
        {
            // The logger's debugger is closed before Shutdown, so log output is finished before
            // the application ends.
            BisLogger.Instance.CloseDebugger();
            Application.Current.Shutdown();
        }

        #endregion

        #region ActivateCommand

        public ICommand ActivateCommand
        {
            get
            {
                return this.activateCommand ?? (this.activateCommand = new DelegateCommand(
                                                                           () => this.ActivateExecute()));
            }
        }

        private void ActivateExecute()
        {
            try
            {
                // Any default or optional model that is already activated and expires after today
                // blocks a new activation; upgrade models are not part of this check.
                if (this.BaseLicenseList.Union(this.OptionalLicenseList).Any(x => x.LicenseActivated && x.ExpiryDate > DateTime.Today))
                {
                    MessageBox.Show(Resources.MsgBoxMultipleActivationWarning, Resources.WindowTitle);
                }
                else
                {
                    /* Open license activation wizard */
                    var licenseActivationWin = new LicenseActivationWindow(this.activationManager.ComputerSignature);
                    // ShowDialog returns a nullable bool; only an explicit true (accepted wizard)
                    // continues, while false or null silently does nothing.
                    var dialogResult = licenseActivationWin.ShowDialog();
                    if (dialogResult != null && (bool)dialogResult)
                    {
                        var activationKey = licenseActivationWin.ActivationKey;
                        // Each license file is expected at
                        // RepositoryPath\LicenseSourceSubDir\LicenseId; for a repository C:\repo,
                        // sub folder lic and id 42 the path is C:\repo\lic\42.
                        var licenseFilePath = Path.Combine(this.RepositoryPath, this.LicenseSourceSubDir);
                        // Starts empty; only models flagged LicenseActivated (for example by a
                        // bundle info import) are added.
                        var activationInfos = new List<ActivationInfos>(0);
                        ActivationInfos activationInfo;
                        // Default licenses are sent with factor 1 and type code 1, which the
                        // logging switch below labels Default.
                        foreach (var baseLicense in this.BaseLicenseList.Where(x => x.LicenseActivated))
                        {
                            /* Create ActivationInfos for base license */
                            activationInfo = new ActivationInfos(baseLicense.LicenseId, 1, Path.Combine(licenseFilePath, baseLicense.LicenseId), 1);
                            activationInfos.Add(activationInfo);
                        }

                        // Optional licenses are sent with factor 1 and type code 2, logged as
                        // Optional.
                        foreach (var optionalLicense in this.OptionalLicenseList.Where(x => x.LicenseActivated))
                        {
                            /* Create ActivationInfos for optional license */
                            activationInfo = new ActivationInfos(optionalLicense.LicenseId, 1, Path.Combine(licenseFilePath, optionalLicense.LicenseId), 2);
                            activationInfos.Add(activationInfo);
                        }
                        // For upgrades the factor is the model's multiplicity, usually set from
                        // the bundle info; a bundle row value of 3 gives factor 3 and type code 3.
                        var upgradeFactor = 0;
                        foreach (var upgradeLicense in this.UpgradeLicenseList.Where(x => x.LicenseActivated))
                        {
                            /* Create ActivationInfos for upgrade license */
                            upgradeFactor = (int)upgradeLicense.LicenseMultiplicity;
                            // The multiplicity is cast to int, so any fractional part is dropped
                            // before it becomes the factor.
                            activationInfo = new ActivationInfos(upgradeLicense.LicenseId, upgradeFactor, Path.Combine(licenseFilePath, upgradeLicense.LicenseId), 3);
                            activationInfos.Add(activationInfo);
                        }

                        BisLogger.Instance.WriteNormal("Starting licenses activation");
                        BisLogger.Instance.WriteNormal("ComputerSignature: {0}", this.activationManager.ComputerSignature);
                        BisLogger.Instance.WriteNormal("ActivationKey: {0}", activationKey);
                        // Writes one log line per activation info, so the log shows exactly which
                        // ids, types and factors were sent.
                        foreach (var info in activationInfos)
                        {
                            var licensetypeText = string.Empty;

                            // Maps the numeric type codes chosen above back to readable names; any
                            // other code is logged with an empty type text.
                            switch ((int)info.Type)
                            {
                                case 1:
                                    licensetypeText = "Default";
                                    break;
                                case 2:
                                    licensetypeText = "Optional";
                                    break;
                                case 3:
                                    licensetypeText = "Upgrade";
                                    break;
                                default:
                                    break;
                            }
                            // The placeholders are ordered so that the type (argument 2) appears
                            // before the factor (argument 1) in the text.
                            BisLogger.Instance.WriteNormal("LicenseId: {0} - LicenseType: {2} - Factor: {1}", info.ID, info.Factor, licensetypeText);
                        }

                        // The key text from the wizard is converted to a byte array by
                        // FeaturesStrings.HexStringToByteArray before activation; a false result
                        // is reported to the user rather than thrown.
                        if (this.activationManager.Activate(FeaturesStrings.HexStringToByteArray(activationKey), activationInfos))
                        {
                            MessageBox.Show(Resources.ActivationMsgSuccessful, Resources.ActivationMsgBoxTitle, MessageBoxButton.OK, MessageBoxImage.Information);
                            BisLogger.Instance.WriteNormal("Licenses activation finished: successful");
                        }
                        else
                        {
                            MessageBox.Show(Resources.ActivationMsgNotSuccessful, Resources.ActivationMsgBoxTitle, MessageBoxButton.OK, MessageBoxImage.Information);
                            BisLogger.Instance.WriteNormal("Licenses activation finished: NOT successful");
                        }
                        BisLogger.Instance.WriteNormal("-------------------------------");

                        // Rereads all licenses after either outcome, replacing the lists, so the
                        // activation flags set earlier in this session no longer apply to the new
                        // models.
                        CreateLicenseModels();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the wizard, key conversion or activation ends up here and is
                // both logged and shown with its message.
                BisLogger.Instance.WriteError("Error during activation {0}", ex.Message);
                string messageText = string.Format(Resources.ActivationMsgError, ex.Message);
                MessageBox.Show(messageText, Resources.ActivationMsgBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        #endregion

        #region ImportBundleInfoCommand

        public ICommand ImportBundleInfoCommand
        {
            get
            {
                return this.importBundleInfoCommand ?? (this.importBundleInfoCommand = new DelegateCommand(
                                                                                        () => this.ImportBundleInfoExecute()));
            }
        }

        private void ImportBundleInfoExecute()
        {
            try
            {
                var dialog = new Microsoft.Win32.OpenFileDialog { Filter = Resources.BundleInfoFilter };
                // ShowDialog returns a nullable bool, so comparing with true treats both cancel
                // (false) and null as no selection.
                if (true == dialog.ShowDialog())
                {
                    // The bundle info is built from the chosen file and the application tag;
                    // errors from reading or parsing it are caught below.
                    BundleInfo bundleInfo = new BundleInfo(dialog.FileName, ApplicationTag);
                    CheckBundleInfo(bundleInfo);
                }
            }
            catch (Exception ex)
            {
                BisLogger.Instance.WriteError("BundleInfo import error. {0}", ex.Message);
                string messageText = string.Format(Resources.ImportBundleInfoMsgError, ex.Message);
                MessageBox.Show(messageText, Resources.ImportBundleInfoMsgBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void CheckBundleInfo(BundleInfo bundleInfo)
        {
            List<LicenseItemModel> licenseModelList;
            // Combines all three lists so that a bundle row can match a license of any type by its
            // id.
            licenseModelList = this.BaseLicenseList.Union(this.OptionalLicenseList).Union(this.UpgradeLicenseList).ToList<LicenseItemModel>();

            foreach (var bundleRow in bundleInfo.GetBundleInfoList())
            {
                LicenseItemModel licenseItemModel;
                // SingleOrDefault throws if two models share the id, which aborts the remaining
                // rows and is reported by the caller's catch.
                licenseItemModel = licenseModelList.SingleOrDefault(x => x.LicenseId == bundleRow.Key);
                // An unknown id shows an error for that row only; the loop continues with the
                // remaining rows.
                if (licenseItemModel == null)
                {
                    /* Error handling if license is missing in license folder */
                    string errorMessage = string.Format(Resources.LicenseNotFound, bundleRow.Key);
                    MessageBox.Show(errorMessage, Resources.LicenseNotFoundMsgBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                    BisLogger.Instance.WriteError("License is missing in license folder ");
                    continue;
                }
                // Rows already processed stay marked even if a later row fails, because the models
                // are changed in place.
                licenseItemModel.LicenseActivated = true;

                if (licenseItemModel.Type == LicenseType.Upgrade)
                {
                    // Only upgrade models take the row value as multiplicity; for default and
                    // optional models the value is ignored.
                    licenseItemModel.LicenseMultiplicity = bundleRow.Value;
                }
            }
        }

        #endregion

        #region ImportLicenseCommand

        public ICommand ImportLicenseCommand
        {
            get
            {
                return this.importLicenseCommand ?? (this.importLicenseCommand = new DelegateCommand(
                                                                                  () => this.ImportLicenseExecute()));
            }
        }

        private void ImportLicenseExecute()
        {
            // Declared outside the try so the error message can name the chosen file; it stays
            // empty if the failure happens before a file is chosen.
            string licenseSource = "";
            try
            {
                var dialog = new Microsoft.Win32.OpenFileDialog { Filter = Resources.LicenseFilesFilter };
                if (true == dialog.ShowDialog())
                {
                    licenseSource = dialog.FileName;
                    //Process open file dialog box results 
                    using (var licenseFile = new FileStream(licenseSource, FileMode.Open, FileAccess.Read))
                    {
                        byte[] licenseData;
                        // The whole file is loaded into one buffer sized to the file length before
                        // it is handed to the importer.
                        licenseData = new byte[licenseFile.Length];
                        licenseFile.Read(licenseData, 0, (int)licenseFile.Length);

                        // The name of the folder that holds the file is taken; for
                        // C:\lic\ProductA\file.lic that is ProductA. The license is stored under a
                        // folder of the same name inside the repository.
                        var licenseFolderName = Path.GetFileName(Path.GetDirectoryName(licenseSource));

                        // The importer's target is redirected to the repository sub folder named
                        // after the source folder before Import is called, so each import sets it
                        // anew.
                        ImportFeatureManager.Instance.LicenseSource = Path.Combine(RepositoryPath, LicenseSourceSubDir, licenseFolderName);
                        ImportFeatureManager.Instance.Import(licenseData);
                        // The feature service reloads its license files and the lists are rebuilt,
                        // in that order, so the window reflects the newly imported license.
                        SupportedFeatureService.Instance.LoadLicenseFiles();
                        CreateLicenseModels();
                    }
                    // Logged only after the stream has been closed and import and reload have
                    // finished without an exception.
                    BisLogger.Instance.WriteNormal("License imported: {0}", licenseSource);
                }
            }
            catch (Exception ex)
            {
                // The message shows the file path and the exception text; for an error after
                // selection the path is the full name of the chosen file.
                string messageText = string.Format(Resources.LicenseAddingError, licenseSource, ex.Message);
                MessageBox.Show(messageText, Resources.LicenseAddingErrorMsgBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                BisLogger.Instance.WriteError("Error during license addition {0}", ex.Message);
            }
        }


        #endregion
    }
}
