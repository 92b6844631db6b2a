-- The application items of the configuration pages under their root, the profile 'Administrators'
-- with every right (0 view, 1 update, 2 insert, 3 delete) on each, and the operator 'admin' (the
-- operator DBMain's settings name) holding it.
INSERT INTO [AppItems] ([ItemId], [ShortName], [ParentId], [OrderNo]) VALUES
  (100, 'CfgBrwsItems', 100, 100),
  (101, 'CodeData', 100, 101),
  (102, 'PinCode', 100, 102),
  (103, 'FormsHandling', 100, 103),
  (104, 'UsrAcc', 100, 104),
  (105, 'DialogReader', 100, 105),
  (106, 'DlgCfgPersExtra', 100, 106);
INSERT INTO [UserProfiles] ([Name], [Description]) VALUES ('Administrators', 'Every right on every page');
INSERT INTO [Users] ([LogonName], [GlobalAdmin]) VALUES ('admin', 1);
INSERT INTO [UsersToProfiles] ([UserId], [UProfileId])
  SELECT u.[UserId], p.[UProfileId] FROM [Users] u, [UserProfiles] p WHERE u.[LogonName] = 'admin' AND p.[Name] = 'Administrators';
INSERT INTO [UserRights] ([UProfileId], [ItemId], [Rights])
  SELECT p.[UProfileId], a.[ItemId], '0123' FROM [UserProfiles] p, [AppItems] a WHERE p.[Name] = 'Administrators';
