-- Version 1: the installer's own tables (schema version and the queue of migration steps) and the
-- steps of this version: the rights tables, the operator seeded with every right, and a report.
CREATE TABLE [MetaAttributes] (
  [Name] NVARCHAR(64) NOT NULL PRIMARY KEY,
  [Value] NVARCHAR(255) NOT NULL
);
CREATE TABLE [MigrationSteps] (
  [Step] INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  [ScriptName] NVARCHAR(255) NOT NULL
);
INSERT INTO [MetaAttributes] ([Name], [Value]) VALUES ('SchemaVersion', '1');
INSERT INTO [MigrationSteps] ([ScriptName]) VALUES ('rightsTables.sql'), ('SeedOperator.dll'), ('OperatorRights.rdl');
