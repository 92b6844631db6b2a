-- The dialog readers (003's dialog readers page): the card types, the reader types of each card type
-- with the range of the reader's parameter, the workstations, and the readers that the workstations
-- enrol cards with. Active is 0 or 1.
CREATE TABLE [CardTypes] (
  [CardTypeId] INT NOT NULL PRIMARY KEY,
  [Name] NVARCHAR(64) NOT NULL,
  [Active] INT NOT NULL DEFAULT 1
);
CREATE TABLE [DialogReaderTypes] (
  [ReaderTypeId] INT NOT NULL PRIMARY KEY,
  [CardTypeId] INT NOT NULL,
  [Name] NVARCHAR(64) NOT NULL,
  [MinValue] INT NOT NULL,
  [MaxValue] INT NOT NULL,
  [Active] INT NOT NULL DEFAULT 1
);
CREATE TABLE [Workstations] (
  [WorkstationId] VARCHAR(40) NOT NULL DEFAULT (UUID()) PRIMARY KEY,
  [Name] NVARCHAR(64) NOT NULL UNIQUE,
  [Active] INT NOT NULL DEFAULT 1
);
CREATE TABLE [DialogReaders] (
  [Id] VARCHAR(40) NOT NULL PRIMARY KEY,
  [WorkstationId] VARCHAR(40) NOT NULL,
  [CardTypeId] INT NOT NULL,
  [ReaderTypeId] INT NOT NULL,
  [Parameter] INT NOT NULL,
  [IsWideRange] INT NOT NULL DEFAULT 0
);
-- Two card types, their reader types (the parameter is the reader's port), and this database host
-- as the first workstation.
INSERT INTO [CardTypes] ([CardTypeId], [Name]) VALUES (1, 'Proximity 125 kHz'), (2, 'MIFARE 13.56 MHz');
INSERT INTO [DialogReaderTypes] ([ReaderTypeId], [CardTypeId], [Name], [MinValue], [MaxValue]) VALUES
  (1, 1, 'Serial proximity reader', 1, 16),
  (2, 2, 'Serial MIFARE reader', 1, 16),
  (3, 2, 'USB MIFARE reader', 0, 9);
INSERT INTO [Workstations] ([Name]) VALUES (@@hostname);
