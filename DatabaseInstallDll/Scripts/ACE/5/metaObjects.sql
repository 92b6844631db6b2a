-- Version 5: the tables of the dialog readers and custom field placement pages (003), with their
-- seed rows; their application items and rights come with version 1.
UPDATE [MetaAttributes] SET [Value] = '5' WHERE [Name] = 'SchemaVersion';
INSERT INTO [MigrationSteps] ([ScriptName]) VALUES ('customFields.sql'), ('dialogReaders.sql');
