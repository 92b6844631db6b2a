/*
 * Exposes an ActiveX device editor as an ACE configuration viewer and turns its edited detectors
 * into a device dataset for publishing changes. One editor control is shared by all instances
 * through a static field created in the constructor. Initialize only checks the user's
 * authorization for the item's short name, and Activate switches the editor to the view passed as
 * context. The change methods map the ActiveX integer results to booleans, and GetChanges builds a
 * DeviceDataset whose row states encode what changed, using CreateNode to add a row per detector
 * plus child rows per unique detector.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using DevEditAXLib;
using log4net;
using Bis.Configuration.ACE.Shared;
using Bis.Configuration.Client;
using AxDevEditAXLib;
using Bis.Configuration.Platform;
using Bis.Configuration.Platform.DataDescription;
using Bis.Configuration.Platform.Client;

namespace Bis.Configuration.ACE.Client
{
    public class ConfigViewerDevEdit : BaseACEConfigViewer, IPublicDataProvider
    {
        /// <summary>
        /// Static, so every instance drives the same editor; it is never disposed in this class.
        /// </summary>
        protected static UserControlDevEdit controlDevEdit;

        public ConfigViewerDevEdit(ACEViewerCreationContext creationContext)
            : base(creationContext)
        {
            if (controlDevEdit == null)
            {
                controlDevEdit = new UserControlDevEdit();
            }
        }

        #region IConfigurationViewer Members

        public override void Initialize(IConfigurationViewerHost host)
        {
            // Check authorizations
            string node = creationContext.AppItemShortName;
            // Authorization is checked per item, keyed by its short name.
            UserAuthorizations userAuths = new UserAuthorizations(node);
            if (!userAuths.IsAuthorized())
            {
                logger.DebugFormat("Current user is NOT authorized for node {0}", node);
                throw new ConfigurationViewerException(ConfigurationViewerException.ReasonOfFailure.UnauthorizedAccess);
            }

            // No control initialization here, it's too dependent on the application and host state
        }


        public override void Activate(object context)
        {
            base.Activate(context);

            // The context must be a string holding a view number; a null string converts to 0, and
            // any other object type throws on the cast.
            string view = (string)context;

            logger.DebugFormat("Activate, selecting view {0}", view);
            // The number is cast to the editor's view enumeration without a range check.
            controlDevEdit.GetAXControl().ChangeView((longView)Convert.ToInt32(view));
            // DevEdit is really annoying; it keeps a list of action that you call
            // on it and refuses to perform them unless its GUI is loaded. If you
            // simply bring it into focus (when the plugin window is shown), it'll
            // play back the actions and work. If the windows handles haven't been
            // created, as often happens when the configurator is restored, you'll
            // end up with an empty screen and DevEdit is waiting for you to switch
            // tabs in your UI so it can play back its queue.
            controlDevEdit.Show();
        }

        public override bool HasChanges
        {
            // The ActiveX calls return integers; only 1 counts as true, and any other value counts
            // as false.
            get { return controlDevEdit.GetAXControl().IsDataChanged() == 1; }
        }

        public override bool ValidateChanges()
        {
            logger.Debug("ValidateChanges");
            return controlDevEdit.GetAXControl().Validate() == 1;
        }

        public override bool SaveChanges()
        {
            logger.Debug("SaveChanges");
            return controlDevEdit.GetAXControl().SaveModifiedData() == 1;
        }

        public override void DiscardChanges()
        {
            logger.Debug("DiscardChanges");
            controlDevEdit.GetAXControl().DiscardChanges();
        }

        public override Control Control
        {
            get
            {
                return controlDevEdit;
            }
        }

        /// <summary>
        /// A message is returned even when nothing changed; its dataset is then empty.
        /// </summary>
        public DataChangeMessage GetChanges()
        {
            logger.Debug("GetChanges");
            DeviceDataset deviceDS = new DeviceDataset();

            // true selects only modified detectors.
            GetDeviceDataSet(deviceDS, true);

            return new DeviceChangesMessage(configuratorID, deviceDS);
        }

        /// <summary>
        /// Builds the change dataset in two passes over the editor's detectors. The first pass adds
        /// a row for every detector that is not new, and AcceptChanges makes those rows the
        /// unchanged baseline. The second pass adds new detectors as Added rows, touches the child
        /// rows of modified detectors and deletes the rows of deleted ones, so each row's state
        /// records its change.
        /// </summary>
        private void GetDeviceDataSet(DeviceDataset deviceDS, bool bModified)
        {
            Detectors detectors = (Detectors)controlDevEdit.GetAXControl().GetDetectors(bModified ? longFilter.ModifiedOnly : longFilter.All);

            // No detectors from the editor leaves the dataset empty.
            if (detectors == null)
            {
                return;
            }

            logger.InfoFormat("GetDeviceDataSet: detectors.Count = {0}, ",
                   detectors.Count);

            foreach (Detector detector in detectors)
            {
                if (!detector.New)
                {
                    logger.InfoFormat("GetDeviceDataSet: family '{0}', type '{1}' , ",
                        detector.Family, detector.Type);
                    CreateNode(deviceDS, detector);
                }
            }
            logger.InfoFormat("GetDeviceDataSet: Done with old");

            // From here on, only the edits made below show up as Added, Modified or Deleted.
            deviceDS.AcceptChanges();
            logger.InfoFormat("GetDeviceDataSet: AcceptChanges");

            foreach (Detector detector in detectors)
            {
                if (detector.New)
                {
                    CreateNode(deviceDS, detector);
                }
                else
                {
                    // The first pass added a row for every non-new detector, so this lookup is
                    // expected to find one.
                    DeviceDataset.DeviceRow row = deviceDS.Device.FindByDeviceId(detector.DeviceId);
                    if (detector.Modified)
                    {
                        // Mark child devices for replication
                        string currentHierarchyPath = row.OPCItemPathId;
                        // Matches by path prefix, which includes the modified row itself: for path
                        // Devices.Door1, both Devices.Door1 and Devices.Door1.Reader match.
                        foreach (DeviceDataset.DeviceRow childRow in deviceDS.Device)
                        {
                            // Deleted rows are skipped because reading their column values throws.
                            if ((childRow.RowState != DataRowState.Deleted)
                                && (childRow.OPCItemPathId.Length >= currentHierarchyPath.Length)
                                && (childRow.OPCItemPathId.Substring(0, currentHierarchyPath.Length)
                                    == currentHierarchyPath)
                                )
                            {
                                // Writing each value back onto itself edits the row, so it no
                                // longer counts as Unchanged after the AcceptChanges above.
                                childRow.DisplayName = childRow.DisplayName;
                                childRow.Description = childRow.Description;
                            }
                        }
                    }

                    if (detector.Deleted)
                    {
                        // Done after the child marking so the row's path can still be read; once
                        // deleted, the row is skipped by the loop above.
                        row.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Creates a top-level row for the detector, with all overrides empty.
        /// </summary>
        private void CreateNode(DeviceDataset deviceDS, Detector detector)
        {
            CreateNode(deviceDS, detector, "", "", "", "");
        }

        /// <summary>
        /// Adds one Device row for the detector and, for a top-level row, one child row per unique
        /// detector. Empty override strings mean top-level: the id, display name, description,
        /// Group hierarchy and path all come from the detector. A non-empty strDetector makes a
        /// child row whose id is the detector id plus a dot plus that name, whose parent is the
        /// detector and whose path extends the given parent path.
        /// </summary>
        private void CreateNode(DeviceDataset deviceDS, Detector detector
            , string strHierarchy, string strOpcItemPath, string strDetector, string strDescription)
        {
            // Devices, Hierarchy Level 1
            DeviceDataset.DeviceRow newAppItem = deviceDS.Device.NewDeviceRow();
            newAppItem.SubscriptionType = "AE";
            if (strDescription.Length == 0)
            {
                newAppItem.Description = detector.Description;
            }
            else
            {
                newAppItem.Description = strDescription;
            }
            if (strDetector.Length == 0)
            {
                newAppItem.DeviceId = detector.DeviceId;
                newAppItem.DisplayName = detector.DisplayName;
            }
            else
            {
                newAppItem.DeviceId = detector.DeviceId + "." + strDetector;
                newAppItem.DisplayName = strDetector;
            }
            // mapping for entry in DevicePort with losen family/type values
            if (newAppItem.DeviceId.ToString() == "FFF0000000000XXX")
            {
                newAppItem.Hierarchy = "Device";
                newAppItem.OPCItemPathId = "Devices";
            }
            else if (newAppItem.DeviceId.ToString() == "FFF0000000000AAA")
            {
                newAppItem.Hierarchy = "Device";
                newAppItem.OPCItemPathId = "Areas";
            }
            else if (newAppItem.DeviceId.ToString() == "FFF0000000000GGG")
            {
                newAppItem.Hierarchy = "Device";
                newAppItem.OPCItemPathId = "GuardTour";
            }
            else if (newAppItem.DeviceId.ToString() == "FFF0000000000RRR")
            {
                newAppItem.Hierarchy = "Device";
                newAppItem.OPCItemPathId = "Replicator";
            }
            else
            {
                if (strHierarchy.Length == 0)
                {
                    newAppItem.Hierarchy = "Group";
                }
                else
                {
                    newAppItem.Hierarchy = strHierarchy;
                }
                // default : build path from family and displayName
                // don't modify synch hierarchy image folder detector path !!!!!!!!
                if (strOpcItemPath.Length == 0)
                {
                    // Upper-cased so the family match ignores case; for example, family Area with
                    // display name Hall gives the path Areas.Hall.
                    string family = detector.Family.ToUpperInvariant();
                    if (family == "AREA")
                    {
                        newAppItem.OPCItemPathId = @"Areas.";
                    }
                    else if (family == "BSGUARDTOUR")
                    {
                        newAppItem.OPCItemPathId = @"GuardTour.";
                    }
                    else if (family == "PROCESS")
                    {
                        newAppItem.OPCItemPathId = @"Replicator.";
                    }
                    else
                    {
                        // Any other family, including an empty one, goes under Devices.
                        newAppItem.OPCItemPathId = @"Devices.";
                    }

                    newAppItem.OPCItemPathId += newAppItem.DisplayName;
                }
                else
                {
                    newAppItem.OPCItemPathId = strOpcItemPath;
                }

                // For a child of Areas.Hall named In, this yields Areas.Hall.In.
                if (strDetector.Length > 0)
                {
                    newAppItem.OPCItemPathId += ".";
                    newAppItem.OPCItemPathId += strDetector;
                }
            }

            // set family to get icons down below
            if (detector.Family.Length == 0)
            {
                // An empty family leaves the detector type null instead of looking it up.
                newAppItem.SetDetectorTypeIdNull();
            }
            else
            {
                newAppItem.DetectorTypeId = ACEInterfaces.OpcDevices.GetDetectorIdOfFamilyAndType(detector.Family, detector.Type);
            }

            if (strDetector.Length == 0)
            {
                if (detector.ParentDeviceId.Length == 0)
                {
                    newAppItem.SetParentDeviceIdNull();
                }
                else
                {
                    newAppItem.ParentDeviceId = detector.ParentDeviceId;
                }
            }
            else
            {
                // Child rows always hang under the detector they were created for.
                newAppItem.ParentDeviceId = detector.DeviceId;
            }

            // must add node to grid
            // otherwise the subsequent creation of hierarchy nodes wont work
            logger.InfoFormat("CreateNode: id = {0} name = {1}", newAppItem.DeviceId.ToString(), newAppItem.DisplayName);

            deviceDS.Device.AddDeviceRow(newAppItem);

            // create hirarchy below detector
            // we need for hierarchy on first level below detector a new row in AppDetectorHires
            if (newAppItem.DeviceId.ToString() != "FFF0000000000XXX"
                && newAppItem.DeviceId.ToString() != "FFF0000000000AAA"
                && newAppItem.DeviceId.ToString() != "FFF0000000000GGG"
                && newAppItem.DeviceId.ToString() != "FFF0000000000RRR"
                && strDetector.Length == 0
                )
            {
                // Each recursive call passes a detector name, so its row is a child that takes
                // this row's path and description.
                List<string> uniqueDetectors = ACEInterfaces.OpcDevices.GetUniqueDetectorsOfFamilyAndType(detector.Family, detector.Type);
                foreach (string uniqueDetector in uniqueDetectors)
                {
                    CreateNode(deviceDS, detector, "Detector", newAppItem.OPCItemPathId, uniqueDetector, newAppItem.Description);
                }
            }
        }

        #endregion
    }
}
