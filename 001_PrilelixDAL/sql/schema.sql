-- The database of Prilelix.DAL: every table and column of ProviderConstants, with its type,
-- size and nullability; Id is each table's identity key. Row stamps left out of an insert take
-- their defaults.

CREATE TABLE [Account] (
    [AccountGroupId] BIGINT NULL,
    [Address] NVARCHAR(200) NULL,
    [DateCreated] DATETIME NOT NULL DEFAULT (GETDATE()),
    [Email] NVARCHAR(200) NULL,
    [Expired] BIT NOT NULL,
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsAdmin] BIT NULL,
    [Name] NVARCHAR(100) NOT NULL,
    [Password] NVARCHAR(1000) NULL,
    [Phone] NVARCHAR(24) NULL,
    [Role] NTEXT NULL,
    [RoleDes] NTEXT NULL,
    [UserName] NVARCHAR(1000) NULL
);

CREATE TABLE [AccountGroup] (
    [DateCreated] DATETIME NOT NULL DEFAULT (GETDATE()),
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsExpired] BIT NULL,
    [Name] NVARCHAR(100) NULL
);

CREATE TABLE [AccountGroupRole] (
    [AccountGroupId] BIGINT NULL,
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsAccess] BIT NULL,
    [IsAdd] BIT NULL,
    [IsDelete] BIT NULL,
    [IsEdit] BIT NULL,
    [IsFull] BIT NULL,
    [IsValidate] BIT NULL,
    [IsView] BIT NULL
);

CREATE TABLE [Alarm] (
    [CameraId] INT NULL,
    [Command] NTEXT NULL,
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProductId] NVARCHAR(50) NULL
);

CREATE TABLE [AlarmDetail] (
    [AlarmId] BIGINT NULL,
    [ButtonProductId] BIGINT NULL,
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY
);

CREATE TABLE [Button] (
    [AImage] IMAGE NULL,
    [Code] NVARCHAR(20) NULL,
    [Command] NVARCHAR(50) NULL,
    [Command2] NVARCHAR(50) NULL,
    [GroupId] BIGINT NULL,
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsOutput] BIT NULL,
    [L0] NVARCHAR(5) NULL,
    [L1] NVARCHAR(5) NULL,
    [L2] NVARCHAR(5) NULL,
    [L3] NVARCHAR(5) NULL,
    [L4] NVARCHAR(5) NULL,
    [L5] NVARCHAR(5) NULL,
    [L6] NVARCHAR(5) NULL,
    [L7] NVARCHAR(5) NULL,
    [Locked] BIT NULL,
    [Name] NVARCHAR(50) NULL,
    [WImage] NVARCHAR(50) NULL
);

CREATE TABLE [ButtonLibrary] (
    [ButtonProductId] BIGINT NULL,
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [LibraryId] BIGINT NULL
);

CREATE TABLE [ButtonProduct] (
    [ButtonId] BIGINT NULL,
    [Color] NVARCHAR(50) NULL,
    [GroupId] BIGINT NULL,
    [GroupMCEId] BIGINT NULL,
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsSetTimer] BIT NULL,
    [Name] NVARCHAR(200) NULL,
    [Password] VARCHAR(50) NULL,
    [Point] INT NOT NULL,
    [ProductId] BIGINT NULL,
    [REIndex] INT NULL,
    [Resource] UNIQUEIDENTIFIER NOT NULL DEFAULT (NEWID()),
    [TimerId] BIGINT NULL,
    [TypeCode] NVARCHAR(2) NULL
);

CREATE TABLE [ButtonRoom] (
    [ButtonId] BIGINT NULL,
    [GroupId] INT NULL,
    [Icon] IMAGE NULL,
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] NVARCHAR(1) NULL,
    [RoomId] BIGINT NULL,
    [X] INT NULL,
    [Y] INT NULL
);

CREATE TABLE [Camera] (
    [Channel] INT NULL,
    [Height] INT NULL,
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsAlarm] BIT NULL,
    [IsWebCamera] BIT NULL,
    [Name] NVARCHAR(200) NULL,
    [Password] NVARCHAR(50) NULL,
    [ProductId] NVARCHAR(50) NULL,
    [Stream] NVARCHAR(50) NULL,
    [Url] NVARCHAR(100) NULL,
    [UserName] NVARCHAR(50) NULL,
    [Width] INT NULL
);

CREATE TABLE [Floor] (
    [Code] NVARCHAR(50) NULL,
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] NVARCHAR(50) NULL,
    [Picture] IMAGE NULL,
    [ProductId] NVARCHAR(50) NULL
);

CREATE TABLE [Group] (
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsLocked] BIT NULL,
    [Name] NVARCHAR(100) NULL
);

CREATE TABLE [GroupMCEDevice] (
    [GroupId] BIGINT NOT NULL,
    [GroupName] NVARCHAR(50) NOT NULL,
    [GroupTypeId] BIGINT NOT NULL,
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProductId] NVARCHAR(8) NOT NULL
);

CREATE TABLE [History] (
    [date] NVARCHAR(50) NULL,
    [events] NVARCHAR(100) NULL,
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Ip] NVARCHAR(16) NULL,
    [ProductId] NVARCHAR(50) NULL,
    [username] NVARCHAR(50) NULL
);

CREATE TABLE [Library] (
    [IconOff] VARCHAR(20) NULL,
    [IconOn] VARCHAR(20) NULL,
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY
);

CREATE TABLE [Product] (
    [AndroidConfig] NTEXT NULL,
    [ApprovedBy] NVARCHAR(100) NULL,
    [ClientCached] BIT NOT NULL,
    [Code] NVARCHAR(50) NULL,
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IOSConfig] NTEXT NULL,
    [IpWan] NVARCHAR(50) NULL,
    [IsExpired] BIT NULL,
    [IssuedDate] DECIMAL(18, 0) NULL,
    [RFCode] NVARCHAR(50) NULL,
    [SaleBy] NVARCHAR(100) NULL,
    [Serial] NVARCHAR(50) NULL,
    [Url] NVARCHAR(100) NULL,
    [Version] NVARCHAR(50) NULL,
    [VersionId] BIGINT NULL
);

CREATE TABLE [Room] (
    [Code] NVARCHAR(50) NULL,
    [FloorId] BIGINT NOT NULL,
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Name] NVARCHAR(50) NULL,
    [Picture] IMAGE NULL,
    [PictureName] NVARCHAR(50) NULL
);

CREATE TABLE [Script] (
    [ButtonProductId] BIGINT NULL,
    [DLevel] INT NULL,
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ParentId] BIGINT NULL,
    [Status] BIT NULL
);

CREATE TABLE [ScriptGroup] (
    [DateCreated] DATETIME NOT NULL DEFAULT (GETDATE()),
    [Fri] BIT NULL,
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsActived] BIT NULL,
    [Mon] BIT NULL,
    [Name] NVARCHAR(500) NULL,
    [ProductId] NVARCHAR(50) NULL,
    [Sat] BIT NULL,
    [Sun] BIT NULL,
    [Thu] BIT NULL,
    [TimeStart] NVARCHAR(10) NULL,
    [Tue] BIT NULL,
    [UserId] BIGINT NULL,
    [Wed] BIT NULL
);

CREATE TABLE [Status] (
    [Actived] BIT NULL,
    [Button] NVARCHAR(50) NULL,
    [DateCreated] DECIMAL(18, 0) NULL,
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Point] INT NULL,
    [ProductId] NVARCHAR(10) NULL
);

CREATE TABLE [Timer] (
    [Command] NTEXT NULL,
    [DateCreated] DATETIME NOT NULL DEFAULT (GETDATE()),
    [Fri] BIT NULL,
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsActived] BIT NULL,
    [IsOffActived] BIT NULL,
    [IsOnActived] BIT NULL,
    [Label] NVARCHAR(200) NULL,
    [Mon] BIT NULL,
    [ProductCode] NVARCHAR(50) NULL,
    [Resource] UNIQUEIDENTIFIER NOT NULL DEFAULT (NEWID()),
    [Sat] BIT NULL,
    [Status] BIT NULL,
    [Sun] BIT NULL,
    [Thu] BIT NULL,
    [TimeEnd] NVARCHAR(10) NULL,
    [TimeStart] NVARCHAR(10) NULL,
    [Tue] BIT NULL,
    [UserId] BIGINT NULL,
    [Wed] BIT NULL
);

CREATE TABLE [User] (
    [ActiveUrl] NVARCHAR(200) NULL,
    [Address] NVARCHAR(50) NULL,
    [CMND] NVARCHAR(50) NULL,
    [Email] NVARCHAR(50) NULL,
    [FullName] NVARCHAR(50) NULL,
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsActived] BIT NULL,
    [IsAdmin] BIT NULL,
    [IsLocked] BIT NULL,
    [IsOwner] BIT NULL,
    [NumberPhone] NVARCHAR(50) NULL,
    [ParentId] BIGINT NULL,
    [PassWord] NVARCHAR(100) NULL,
    [ProductId] BIGINT NULL,
    [RPassWord] NVARCHAR(100) NULL,
    [UpgradedProduct] NVARCHAR(50) NULL,
    [UserName] NVARCHAR(50) NOT NULL
);

CREATE TABLE [UserRoom] (
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [RoomId] BIGINT NULL,
    [UserId] BIGINT NULL
);

CREATE TABLE [Version] (
    [Description] NVARCHAR(500) NULL,
    [Id] BIGINT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IssuedTime] INT NULL,
    [Name] NVARCHAR(100) NULL,
    [Port] INT NULL
);
