-- Version 4: the device editor's and the dialog manager's pages, and the detector types of the OPC
-- devices (read by 003's ACEInterfaces.OpcDevices): a type's id by its family and type, and the
-- detectors each device of a type has below it.
CREATE TABLE [DetectorTypes] (
  [DetectorTypeId] INT NOT NULL PRIMARY KEY,
  [Family] NVARCHAR(64) NOT NULL,
  [Type] NVARCHAR(64) NOT NULL,
  UNIQUE ([Family], [Type])
);
CREATE TABLE [DetectorTypeDetectors] (
  [DetectorTypeId] INT NOT NULL,
  [Detector] NVARCHAR(64) NOT NULL,
  PRIMARY KEY ([DetectorTypeId], [Detector])
);
INSERT INTO [DetectorTypes] ([DetectorTypeId], [Family], [Type]) VALUES
  (1, 'Area', 'Area'),
  (2, 'BsGuardTour', 'GuardTour'),
  (3, 'Process', 'Replicator'),
  (4, 'Door', 'Reader');
INSERT INTO [DetectorTypeDetectors] ([DetectorTypeId], [Detector]) VALUES
  (4, 'DoorOpen'),
  (4, 'DoorForced'),
  (4, 'Tamper');
INSERT INTO [AppItems] ([ItemId], [ShortName], [ParentId], [OrderNo]) VALUES
  (140, 'DevEditDeviceGroups', 100, 140),
  (141, 'DevEditWorkstations', 100, 141),
  (142, 'DevEditAreas', 100, 142),
  (143, 'DlgMgr', 100, 143);
INSERT INTO [UserRights] ([UProfileId], [ItemId], [Rights])
  SELECT [UProfileId], [ItemId], '0123' FROM [UserProfiles], [AppItems]
  WHERE [Name] = 'Administrators' AND [ItemId] BETWEEN 140 AND 143;
UPDATE [MetaAttributes] SET [Value] = '4' WHERE [Name] = 'SchemaVersion';
