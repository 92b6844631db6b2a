-- The rights of operators (read by 003's UserAuthorizations): operators, profiles, the profiles
-- each operator holds, the application items (pages) under the root 'CfgBrwsItems', and the rights
-- of a profile on an item, as digits: 0 view, 1 update, 2 insert, 3 delete.
CREATE TABLE [Users] (
  [UserId] VARCHAR(40) NOT NULL DEFAULT (UUID()) PRIMARY KEY,
  [LogonName] NVARCHAR(128) NOT NULL UNIQUE,
  [ExternId] NVARCHAR(128) NULL,
  [GlobalAdmin] BOOLEAN NOT NULL DEFAULT 0,
  [PersId] VARCHAR(40) NULL
);
CREATE TABLE [UserProfiles] (
  [UProfileId] VARCHAR(40) NOT NULL DEFAULT (UUID()) PRIMARY KEY,
  [Name] NVARCHAR(128) NOT NULL,
  [Description] NVARCHAR(255) NULL
);
CREATE TABLE [UsersToProfiles] (
  [UserId] VARCHAR(40) NOT NULL,
  [UProfileId] VARCHAR(40) NOT NULL,
  [Domain] SMALLINT NULL,
  PRIMARY KEY ([UserId], [UProfileId])
);
CREATE TABLE [AppItems] (
  [ItemId] INT NOT NULL PRIMARY KEY,
  [ShortName] NVARCHAR(64) NOT NULL UNIQUE,
  [ParentId] INT NULL,
  [OrderNo] INT NOT NULL
);
CREATE TABLE [UserRights] (
  [UProfileId] VARCHAR(40) NOT NULL,
  [ItemId] INT NOT NULL,
  [Rights] VARCHAR(10) NOT NULL,
  PRIMARY KEY ([UProfileId], [ItemId])
);
