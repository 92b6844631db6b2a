-- Version 2: the badge forms page (003's UserControlACEFormsHandler): the clients, the clients each
-- operator works for, and each client's badge forms (HTML files), their columns named as the page's
-- grid looks them up; the common client and a second one, both for the operator 'admin'; and the
-- operator 'viewer', who may only view the code data and PIN code pages and not the badge forms.
CREATE TABLE [Clients] (
  [ClientID] VARCHAR(40) NOT NULL PRIMARY KEY,
  [NAME] NVARCHAR(128) NOT NULL,
  [EXTERNID] NVARCHAR(128) NULL
);
CREATE TABLE [DivisionPerUser] (
  [ClientId] VARCHAR(40) NOT NULL,
  [UserId] VARCHAR(40) NOT NULL,
  PRIMARY KEY ([ClientId], [UserId])
);
CREATE TABLE [BadgeForms] (
  [id] VARCHAR(40) NOT NULL DEFAULT (UUID()) PRIMARY KEY,
  [Clientid] VARCHAR(40) NOT NULL,
  [Filename] NVARCHAR(255) NOT NULL,
  [Form] LONGBLOB NULL,
  [datecreated] DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  [dateupdated] DATETIME NULL,
  [dar] NVARCHAR(128) NULL,
  [reviser] NVARCHAR(128) NULL
);
INSERT INTO [Clients] ([ClientID], [NAME], [EXTERNID]) VALUES
  ('FF0000D300000002', 'Common', 'COMMON'),
  ('FF0000D300000003', 'Head office', 'HQ');
INSERT INTO [DivisionPerUser] ([ClientId], [UserId])
  SELECT c.[ClientID], u.[UserId] FROM [Clients] c, [Users] u WHERE u.[LogonName] = 'admin';
INSERT INTO [Users] ([LogonName], [GlobalAdmin]) VALUES ('viewer', 0);
INSERT INTO [UserProfiles] ([Name], [Description]) VALUES ('Card data viewers', 'Views the code data and PIN code pages');
INSERT INTO [UsersToProfiles] ([UserId], [UProfileId])
  SELECT u.[UserId], p.[UProfileId] FROM [Users] u, [UserProfiles] p WHERE u.[LogonName] = 'viewer' AND p.[Name] = 'Card data viewers';
INSERT INTO [UserRights] ([UProfileId], [ItemId], [Rights])
  SELECT p.[UProfileId], a.[ItemId], '0' FROM [UserProfiles] p, [AppItems] a
  WHERE p.[Name] = 'Card data viewers' AND a.[ShortName] IN ('CfgBrwsItems', 'CodeData', 'PinCode');
UPDATE [MetaAttributes] SET [Value] = '2' WHERE [Name] = 'SchemaVersion';
