-- The custom fields of the person dialogs (003's custom field placement page): the dialog panes
-- that can hold them, beside the tabs and header the code itself names, and the pane layout, one row
-- per field at its root cell (XPos, YPos) with its span (XCnt, YCnt). CtrlType is the field's
-- ECustomFieldControlTypes value, Visible and Required are 0 or 1.
CREATE TABLE [DialogElements] (
  [PaneName] NVARCHAR(64) NOT NULL PRIMARY KEY,
  [DisplayText] NVARCHAR(128) NULL,
  [ModuleId] NVARCHAR(128) NULL,
  [IsTab] INT NOT NULL DEFAULT 1,
  [IsHeader] INT NOT NULL DEFAULT 0,
  [NumColumns] SMALLINT NULL,
  [NumRows] SMALLINT NULL,
  [TabIndex] SMALLINT NULL
);
CREATE TABLE [PaneLayout] (
  [Id] VARCHAR(40) NOT NULL PRIMARY KEY,
  [Pane] NVARCHAR(64) NOT NULL,
  [XPos] SMALLINT NOT NULL,
  [YPos] SMALLINT NOT NULL,
  [XCnt] SMALLINT NOT NULL DEFAULT 1,
  [YCnt] SMALLINT NOT NULL DEFAULT 1,
  [CtrlType] INT NOT NULL,
  [Label] NVARCHAR(128) NOT NULL,
  [ColName] NVARCHAR(128) NULL,
  [Width] SMALLINT NOT NULL DEFAULT 100,
  [Visible] INT NOT NULL DEFAULT 1,
  [Required] INT NOT NULL DEFAULT 0,
  [SeqNo] SMALLINT NULL,
  [ValueList] NVARCHAR(2000) NULL,
  [DefValue] NVARCHAR(255) NULL
);
-- The elevator data tab, and the two remote control flags on the automation tab.
INSERT INTO [DialogElements] ([PaneName], [DisplayText], [ModuleId], [IsTab], [IsHeader], [NumColumns], [NumRows], [TabIndex]) VALUES
  ('Elevator', 'Elevator Data', 'DlgPersRelated:IDD_FORM_PERSDATA_ELEVATOR', 1, 0, 2, 14, 8);
INSERT INTO [PaneLayout] ([Id], [Pane], [XPos], [YPos], [XCnt], [YCnt], [CtrlType], [Label], [ColName], [Width], [Visible], [Required], [SeqNo]) VALUES
  ('RemoteCtrl1', 'Automation', 0, 0, 1, 1, 1, 'IO Control 1', 'ACPERSONS.RemoteCtrl1', 100, 1, 0, 1001),
  ('RemoteCtrl2', 'Automation', 0, 1, 1, 1, 1, 'IO Control 2', 'ACPERSONS.RemoteCtrl2', 100, 1, 0, 1002);
