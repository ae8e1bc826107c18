-- Seed data for a first login: one product, its owner (user name "owner", password "123456",
-- stored encrypted as the program's CryptorEngine writes it under the Email setting
-- "info@prilelix.example"), a floor and two rooms, the device types that a new device can take
-- (each with the command it sends on a camera alarm), the icon libraries that the program names
-- by id and two more for lights, the product's camera (alarm on), and a relay board of two lights
-- with the ButtonRoom rows that the device server keeps for them (the rooms screens list devices
-- through these rows).
INSERT INTO [Product] ([Code], [ClientCached], [IsExpired], [Version]) VALUES (N'PX0001', 0, 0, N'1.0');
INSERT INTO [User] ([UserName], [PassWord], [ProductId], [FullName], [IsLocked], [ParentId], [IsOwner], [IsAdmin], [IsActived], [UpgradedProduct])
    VALUES (N'owner', N'3ngQZUrhQy0=', 1, N'Chủ nhà', 0, 0, 1, 1, 1, N'''PX0001''');
INSERT INTO [Floor] ([Code], [Name], [ProductId]) VALUES (N'T1', N'Tầng 1', N'PX0001');
INSERT INTO [Room] ([Code], [FloorId], [Name]) VALUES (N'P1', 1, N'Phòng khách');
INSERT INTO [Room] ([Code], [FloorId], [Name]) VALUES (N'P2', 1, N'Phòng ngủ');
INSERT INTO [Button] ([Code], [Name], [GroupId], [IsOutput], [Locked], [Command]) VALUES (N'RE4', N'RE4', 2, 1, 0, N'1|ALARM|RE4|1');
INSERT INTO [Button] ([Code], [Name], [GroupId], [IsOutput], [Locked], [Command]) VALUES (N'IR', N'IR', 3, 1, 0, N'1|ALARM|IR|1');
INSERT INTO [Button] ([Code], [Name], [GroupId], [IsOutput], [Locked], [Command]) VALUES (N'DI', N'DI', 4, 1, 0, N'1|ALARM|DI|1');
INSERT INTO [Button] ([Code], [Name], [GroupId], [IsOutput], [Locked], [Command]) VALUES (N'DC', N'DC', 5, 1, 0, N'1|ALARM|DC|1');
INSERT INTO [Button] ([Code], [Name], [GroupId], [IsOutput], [Locked], [Command]) VALUES (N'RE3', N'RE3', 6, 1, 0, N'1|ALARM|RE3|1');
INSERT INTO [Button] ([Code], [Name], [GroupId], [IsOutput], [Locked], [Command]) VALUES (N'RE2', N'RE2', 7, 1, 0, N'1|ALARM|RE2|1');
SET IDENTITY_INSERT [Library] ON;
INSERT INTO [Library] ([Id], [IconOff], [IconOn]) VALUES (3, 'tv_icon', 'tv_icon');
INSERT INTO [Library] ([Id], [IconOff], [IconOn]) VALUES (24, 'Fan', 'Cool');
INSERT INTO [Library] ([Id], [IconOff], [IconOn]) VALUES (27, 'Door', 'Door');
INSERT INTO [Library] ([Id], [IconOff], [IconOn]) VALUES (28, '_1_curtain', 'curtain');
SET IDENTITY_INSERT [Library] OFF;
INSERT INTO [Library] ([IconOff], [IconOn]) VALUES ('LightOff', 'LightOn');
INSERT INTO [Library] ([IconOff], [IconOn]) VALUES ('Light_Bulb_Off', 'Lamp');
INSERT INTO [Camera] ([Name], [ProductId], [Url], [UserName], [Password], [Channel], [Width], [Height], [IsAlarm], [IsWebCamera], [Stream])
    VALUES (N'Camera 1', N'PX0001', N'http://127.0.0.1:18091/mjpeg', N'admin', N'admin', 2, 320, 240, 1, 0, N'mjpeg');
INSERT INTO [GroupMCEDevice] ([GroupId], [GroupName], [GroupTypeId], [ProductId]) VALUES (1, N'RE2', 7, N'PX0001');
INSERT INTO [ButtonProduct] ([ButtonId], [Name], [ProductId], [GroupId], [GroupMCEId], [REIndex], [Point], [IsSetTimer]) VALUES (6, N'Đèn phòng khách', 1, 7, 1, 1, 0, 0);
INSERT INTO [ButtonProduct] ([ButtonId], [Name], [ProductId], [GroupId], [GroupMCEId], [REIndex], [Point], [IsSetTimer]) VALUES (6, N'Đèn hành lang', 1, 7, 1, 2, 0, 0);
INSERT INTO [Status] ([ProductId], [Button], [Actived], [Point]) VALUES (N'PX0001', N'RE211', 0, 0);
INSERT INTO [Status] ([ProductId], [Button], [Actived], [Point]) VALUES (N'PX0001', N'RE212', 0, 0);
INSERT INTO [ButtonRoom] ([ButtonId], [RoomId]) VALUES (1, 1);
INSERT INTO [ButtonRoom] ([ButtonId]) VALUES (2);
