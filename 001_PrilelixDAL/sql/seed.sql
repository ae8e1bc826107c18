-- Seed data for a first login: one product, its owner (user name "owner", password "123456",
-- stored encrypted as the program's CryptorEngine writes it under the Email setting
-- "info@prilelix.example"), a floor and a room, the device types that a new device can take,
-- the icon libraries that the program names by id, and the product's camera.
INSERT INTO [Product] ([Code], [ClientCached], [IsExpired], [Version]) VALUES (N'PX0001', 0, 0, N'1.0');
INSERT INTO [User] ([UserName], [PassWord], [ProductId], [FullName], [IsLocked], [ParentId], [IsOwner], [IsAdmin], [IsActived], [UpgradedProduct])
    VALUES (N'owner', N'3ngQZUrhQy0=', 1, N'Chủ nhà', 0, 0, 1, 1, 1, N'''PX0001''');
INSERT INTO [Floor] ([Code], [Name], [ProductId]) VALUES (N'T1', N'Tầng 1', N'PX0001');
INSERT INTO [Room] ([Code], [FloorId], [Name]) VALUES (N'P1', 1, N'Phòng khách');
INSERT INTO [Button] ([Code], [Name], [GroupId], [IsOutput], [Locked]) VALUES (N'RE4', N'RE4', 2, 1, 0);
INSERT INTO [Button] ([Code], [Name], [GroupId], [IsOutput], [Locked]) VALUES (N'IR', N'IR', 3, 1, 0);
INSERT INTO [Button] ([Code], [Name], [GroupId], [IsOutput], [Locked]) VALUES (N'DI', N'DI', 4, 1, 0);
INSERT INTO [Button] ([Code], [Name], [GroupId], [IsOutput], [Locked]) VALUES (N'DC', N'DC', 5, 1, 0);
INSERT INTO [Button] ([Code], [Name], [GroupId], [IsOutput], [Locked]) VALUES (N'RE3', N'RE3', 6, 1, 0);
INSERT INTO [Button] ([Code], [Name], [GroupId], [IsOutput], [Locked]) VALUES (N'RE2', N'RE2', 7, 1, 0);
SET IDENTITY_INSERT [Library] ON;
INSERT INTO [Library] ([Id], [IconOff], [IconOn]) VALUES (3, 'tv_icon', 'tv_icon');
INSERT INTO [Library] ([Id], [IconOff], [IconOn]) VALUES (24, 'Fan', 'Cool');
INSERT INTO [Library] ([Id], [IconOff], [IconOn]) VALUES (27, 'Door', 'Door');
INSERT INTO [Library] ([Id], [IconOff], [IconOn]) VALUES (28, '_1_curtain', 'curtain');
SET IDENTITY_INSERT [Library] OFF;
INSERT INTO [Camera] ([Name], [ProductId], [Url], [UserName], [Password], [Channel], [Width], [Height], [IsAlarm], [IsWebCamera], [Stream])
    VALUES (N'Camera 1', N'PX0001', N'http://127.0.0.1:18091/', N'admin', N'admin', 2, 320, 240, 0, 0, N'mjpeg');
