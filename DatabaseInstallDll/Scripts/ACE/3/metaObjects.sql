-- Version 3: the operator pages (003's UserControlACEOperator and UserControlACEOperatorAPI, DomainProvider):
-- an operator's API access (Parameters: empty no rights, 1 read only, 2 all rights), its global
-- administrator flag as the page reads it (0 or 1), the platform's id of each operator (ExternId),
-- the persons an operator can be linked to (ids starting FF are the system's own), and the domain
-- of each server.
ALTER TABLE [Users] ADD [Parameters] NVARCHAR(255) NULL;
ALTER TABLE [Users] MODIFY [GlobalAdmin] INT NOT NULL DEFAULT 0;
UPDATE [Users] SET [ExternId] = REPLACE(UPPER([UserId]), '-', '') WHERE [ExternId] IS NULL;
CREATE TABLE [Persons] (
  [PersId] VARCHAR(40) NOT NULL PRIMARY KEY,
  [LastName] NVARCHAR(64) NULL,
  [FirstName] NVARCHAR(64) NULL,
  [DateOfBirth] DATETIME NULL,
  [DateDeleted] DATETIME NULL
);
CREATE TABLE [Hierarchy] (
  [Servername] NVARCHAR(64) NOT NULL PRIMARY KEY,
  [Domain] SMALLINT NULL
);
-- A profile that may only view the pages, and the persons to link operators to.
INSERT INTO [UserProfiles] ([Name], [Description]) VALUES ('Viewers', 'Views every page');
INSERT INTO [UserRights] ([UProfileId], [ItemId], [Rights])
  SELECT p.[UProfileId], a.[ItemId], '0' FROM [UserProfiles] p, [AppItems] a WHERE p.[Name] = 'Viewers';
INSERT INTO [Persons] ([PersId], [LastName], [FirstName], [DateOfBirth]) VALUES
  ('FF00000000000001', 'System', 'Operator', NULL),
  ('0000000000000001', 'Miller', 'Anna', '1980-04-12'),
  ('0000000000000002', 'Miller', 'Ben', '1975-09-30'),
  ('0000000000000003', 'Smith', 'Clara', NULL);
UPDATE [MetaAttributes] SET [Value] = '3' WHERE [Name] = 'SchemaVersion';
