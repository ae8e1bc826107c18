/*
 * Describes a database schema as a tree of read-only objects. One shared ProviderConstants
 * instance holds one ProviderTable subclass per table, and each of those holds one ProviderColumn
 * per column. Each table object is built from its bracketed table name. Its constructor creates
 * every column through the inherited CreateColumn, passing a name, a ColumnType, a flag, a SQL
 * type name, a size and two more flags, and then joins the columns' SelectAlias strings into
 * selectAllAlias. The only instance is exposed through Default and built once, and every member is
 * a readonly field that cannot be reassigned after construction.
 */
namespace Prilelix.DAL.DataAccess.Common {
// imports
using System;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;


/// <summary>
/// This class is used to define all table definitions.
/// </summary>
public sealed class ProviderConstants
{
    /// <summary>
    /// Instance field initializers like this one run in declaration order before the private
    /// constructor body, so all 24 table objects exist by the time Default hands out the instance.
    /// Each table name is passed in square brackets, the T-SQL quoting that lets a keyword be used
    /// as an identifier. A new table added here should follow the same bracketed form and take its
    /// place in the alphabetical order the fields keep.
    /// </summary>
    public readonly ProviderConstants.AccountTable Account = new ProviderConstants.AccountTable("[Account]");

    public readonly ProviderConstants.AccountGroupTable AccountGroup = new ProviderConstants.AccountGroupTable("[AccountGroup]");

    /// <summary>
    /// AccountGroupRole is built after AccountGroup and Account, but no table object reads another
    /// while it is being built, so the order of these initializers affects nothing but readability.
    /// </summary>
    public readonly ProviderConstants.AccountGroupRoleTable AccountGroupRole = new ProviderConstants.AccountGroupRoleTable("[AccountGroupRole]");

    public readonly ProviderConstants.AlarmTable Alarm = new ProviderConstants.AlarmTable("[Alarm]");

    public readonly ProviderConstants.AlarmDetailTable AlarmDetail = new ProviderConstants.AlarmDetailTable("[AlarmDetail]");

    public readonly ProviderConstants.ButtonTable Button = new ProviderConstants.ButtonTable("[Button]");

    public readonly ProviderConstants.ButtonLibraryTable ButtonLibrary = new ProviderConstants.ButtonLibraryTable("[ButtonLibrary]");

    public readonly ProviderConstants.ButtonProductTable ButtonProduct = new ProviderConstants.ButtonProductTable("[ButtonProduct]");

    public readonly ProviderConstants.ButtonRoomTable ButtonRoom = new ProviderConstants.ButtonRoomTable("[ButtonRoom]");

    public readonly ProviderConstants.CameraTable Camera = new ProviderConstants.CameraTable("[Camera]");

    public readonly ProviderConstants.FloorTable Floor = new ProviderConstants.FloorTable("[Floor]");

    /// <summary>
    /// Group and User are reserved words in T-SQL, so these two table names in particular depend on
    /// the brackets to work as identifiers.
    /// </summary>
    public readonly ProviderConstants.GroupTable Group = new ProviderConstants.GroupTable("[Group]");

    public readonly ProviderConstants.GroupMCEDeviceTable GroupMCEDevice = new ProviderConstants.GroupMCEDeviceTable("[GroupMCEDevice]");

    public readonly ProviderConstants.HistoryTable History = new ProviderConstants.HistoryTable("[History]");

    public readonly ProviderConstants.LibraryTable Library = new ProviderConstants.LibraryTable("[Library]");

    public readonly ProviderConstants.ProductTable Product = new ProviderConstants.ProductTable("[Product]");

    public readonly ProviderConstants.RoomTable Room = new ProviderConstants.RoomTable("[Room]");

    public readonly ProviderConstants.ScriptTable Script = new ProviderConstants.ScriptTable("[Script]");

    public readonly ProviderConstants.ScriptGroupTable ScriptGroup = new ProviderConstants.ScriptGroupTable("[ScriptGroup]");

    public readonly ProviderConstants.StatusTable Status = new ProviderConstants.StatusTable("[Status]");

    public readonly ProviderConstants.TimerTable Timer = new ProviderConstants.TimerTable("[Timer]");

    public readonly ProviderConstants.UserTable User = new ProviderConstants.UserTable("[User]");

    public readonly ProviderConstants.UserRoomTable UserRoom = new ProviderConstants.UserRoomTable("[UserRoom]");

    /// <summary>
    /// Version is the last table. Inside ProductTable, the unqualified name Version refers to that
    /// class's own column field, not to this table.
    /// </summary>
    public readonly ProviderConstants.VersionTable Version = new ProviderConstants.VersionTable("[Version]");

    /// <summary>
    /// Being private, this constructor stops any code outside the class from creating a second
    /// instance. The field initializers have already built every table, so the body has nothing
    /// left to do.
    /// </summary>
    private ProviderConstants()
    {
    }
    
    /// <summary>
    /// Returns the single instance built by defaultSingleton's initializer. Every call gives back
    /// the same object, so all callers share the same table and column objects and can compare them
    /// by reference.
    /// </summary>
    public static ProviderConstants Default
    {
        get
        {
            return defaultSingleton;
        }
    }

    /// <summary>
    /// The CLR runs this static initializer once, before the class is first used, so Default never
    /// returns null. It is the only static field, so placing it after the instance members does not
    /// change the initialization order.
    /// </summary>
    private static readonly ProviderConstants defaultSingleton = new ProviderConstants();


    /// <summary>
    /// Maps the Account table with 13 columns. DateCreated, Expired, Id and Name pass false as the
    /// third CreateColumn argument, and the other nine pass true. As in every table here, Id is the
    /// only column whose last argument is true.
    /// </summary>
    public sealed class AccountTable : ProviderTable
    {
        public readonly ProviderColumn AccountGroupId;

        public readonly ProviderColumn Address;

        public readonly ProviderColumn DateCreated;

        public readonly ProviderColumn Email;

        public readonly ProviderColumn Expired;

        public readonly ProviderColumn Id;

        public readonly ProviderColumn IsAdmin;

        public readonly ProviderColumn Name;

        public readonly ProviderColumn Password;

        public readonly ProviderColumn Phone;

        public readonly ProviderColumn Role;

        public readonly ProviderColumn RoleDes;

        public readonly ProviderColumn UserName;

        /// <summary>
        /// Hands the bracketed table name to ProviderTable first, then creates the columns in the
        /// order the fields are declared. Each ColumnType matches its SQL type string throughout
        /// the file: Numeric for BIGINT, INT and DECIMAL, String for NVARCHAR, VARCHAR and NTEXT,
        /// Boolean for BIT, DateTime for DATETIME, Image for IMAGE and Guid for UNIQUEIDENTIFIER.
        /// The sixth argument is false for every column in the file.
        /// </summary>
        public AccountTable(string tableName) : base(tableName)
        {
            // The size beside each SQL type is fixed per type across the whole file: 8 for BIGINT
            // and DATETIME, 4 for INT, 1 for BIT, 9 for DECIMAL, and 16 for UNIQUEIDENTIFIER,
            // IMAGE and NTEXT. Only NVARCHAR and VARCHAR sizes vary between columns. For example,
            // this BIGINT column gets 8, while the NVARCHAR Address column next gets 400.
            this.AccountGroupId = this.CreateColumn("[AccountGroupId]", ColumnType.Numeric, true, "BIGINT", 8, false, false);
            this.Address = this.CreateColumn("[Address]", ColumnType.String, true, "NVARCHAR", 400, false, false);
            this.DateCreated = this.CreateColumn("[DateCreated]", ColumnType.DateTime, false, "DATETIME", 8, false, false);
            this.Email = this.CreateColumn("[Email]", ColumnType.String, true, "NVARCHAR", 400, false, false);
            this.Expired = this.CreateColumn("[Expired]", ColumnType.Boolean, false, "BIT", 1, false, false);
            // In every table, Id is created as BIGINT with size 8, false as the third argument and
            // true as the last. No other column in the file passes true last, so a new key-like
            // column that copies this call would be the first exception.
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            this.IsAdmin = this.CreateColumn("[IsAdmin]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.Name = this.CreateColumn("[Name]", ColumnType.String, false, "NVARCHAR", 200, false, false);
            // Password and UserName share the largest NVARCHAR size in this table, 2000, while
            // Name gets 200 and Phone gets 48.
            this.Password = this.CreateColumn("[Password]", ColumnType.String, true, "NVARCHAR", 2000, false, false);
            this.Phone = this.CreateColumn("[Phone]", ColumnType.String, true, "NVARCHAR", 48, false, false);
            // Role and RoleDes are NTEXT and carry the same fixed 16 that every NTEXT and IMAGE
            // column gets, not a size chosen per column like the NVARCHAR ones.
            this.Role = this.CreateColumn("[Role]", ColumnType.String, true, "NTEXT", 16, false, false);
            this.RoleDes = this.CreateColumn("[RoleDes]", ColumnType.String, true, "NTEXT", 16, false, false);
            this.UserName = this.CreateColumn("[UserName]", ColumnType.String, true, "NVARCHAR", 2000, false, false);
            // Builds selectAllAlias, a field inherited from ProviderTable, by joining each
            // column's SelectAlias with a comma and a space. Three aliases a, b and c would give
            // "a, b, c" in that order. This must run after all CreateColumn calls, because reading
            // SelectAlias from a column field that is still null would throw
            // NullReferenceException. A column created above but left out of this array would not
            // appear in the joined list, so both places must change together.
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.AccountGroupId.SelectAlias,
                this.Address.SelectAlias,
                this.DateCreated.SelectAlias,
                this.Email.SelectAlias,
                this.Expired.SelectAlias,
                this.Id.SelectAlias,
                this.IsAdmin.SelectAlias,
                this.Name.SelectAlias,
                this.Password.SelectAlias,
                this.Phone.SelectAlias,
                this.Role.SelectAlias,
                this.RoleDes.SelectAlias,
                this.UserName.SelectAlias
            });
        }
    }

    /// <summary>
    /// Maps AccountGroup with four columns. Only DateCreated and Id pass false as the third
    /// argument, and DateCreated is a DATETIME typed DateTime.
    /// </summary>
    public sealed class AccountGroupTable : ProviderTable
    {
        public readonly ProviderColumn DateCreated;

        public readonly ProviderColumn Id;

        public readonly ProviderColumn IsExpired;

        public readonly ProviderColumn Name;

        public AccountGroupTable(string tableName) : base(tableName)
        {
            this.DateCreated = this.CreateColumn("[DateCreated]", ColumnType.DateTime, false, "DATETIME", 8, false, false);
            // This Id has the same BIGINT definition as AccountTable.AccountGroupId and
            // AccountGroupRoleTable.AccountGroupId.
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            this.IsExpired = this.CreateColumn("[IsExpired]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.Name = this.CreateColumn("[Name]", ColumnType.String, true, "NVARCHAR", 200, false, false);
            // The array follows the same order as the field declarations and CreateColumn calls,
            // which are alphabetical by name. Keeping all three lists in that order makes a
            // skipped column easy to spot.
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.DateCreated.SelectAlias,
                this.Id.SelectAlias,
                this.IsExpired.SelectAlias,
                this.Name.SelectAlias
            });
        }
    }

    /// <summary>
    /// Holds AccountGroupId, Id and seven BIT columns from IsAccess to IsView. Each of the seven is
    /// created with ColumnType.Boolean, size 1 and true as the third argument.
    /// </summary>
    public sealed class AccountGroupRoleTable : ProviderTable
    {
        public readonly ProviderColumn AccountGroupId;

        public readonly ProviderColumn Id;

        public readonly ProviderColumn IsAccess;

        public readonly ProviderColumn IsAdd;

        public readonly ProviderColumn IsDelete;

        public readonly ProviderColumn IsEdit;

        public readonly ProviderColumn IsFull;

        public readonly ProviderColumn IsValidate;

        public readonly ProviderColumn IsView;

        public AccountGroupRoleTable(string tableName) : base(tableName)
        {
            this.AccountGroupId = this.CreateColumn("[AccountGroupId]", ColumnType.Numeric, true, "BIGINT", 8, false, false);
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            this.IsAccess = this.CreateColumn("[IsAccess]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.IsAdd = this.CreateColumn("[IsAdd]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.IsDelete = this.CreateColumn("[IsDelete]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.IsEdit = this.CreateColumn("[IsEdit]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.IsFull = this.CreateColumn("[IsFull]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.IsValidate = this.CreateColumn("[IsValidate]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.IsView = this.CreateColumn("[IsView]", ColumnType.Boolean, true, "BIT", 1, false, false);
            // The seven flags appear in alphabetical order, so IsFull comes between IsEdit and
            // IsValidate.
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.AccountGroupId.SelectAlias,
                this.Id.SelectAlias,
                this.IsAccess.SelectAlias,
                this.IsAdd.SelectAlias,
                this.IsDelete.SelectAlias,
                this.IsEdit.SelectAlias,
                this.IsFull.SelectAlias,
                this.IsValidate.SelectAlias,
                this.IsView.SelectAlias
            });
        }
    }

    /// <summary>
    /// Alarm has four columns. CameraId is created as INT, unlike the BIGINT Id of CameraTable, and
    /// Command is NTEXT.
    /// </summary>
    public sealed class AlarmTable : ProviderTable
    {
        public readonly ProviderColumn CameraId;

        public readonly ProviderColumn Command;

        public readonly ProviderColumn Id;

        public readonly ProviderColumn ProductId;

        public AlarmTable(string tableName) : base(tableName)
        {
            this.CameraId = this.CreateColumn("[CameraId]", ColumnType.Numeric, true, "INT", 4, false, false);
            this.Command = this.CreateColumn("[Command]", ColumnType.String, true, "NTEXT", 16, false, false);
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            // ProductId is a String column here (NVARCHAR 100), as it is in Camera, Floor,
            // GroupMCEDevice, History, ScriptGroup and Status. ButtonProductTable and UserTable
            // instead define ProductId as a BIGINT Numeric, so the same name carries two different
            // types across tables.
            this.ProductId = this.CreateColumn("[ProductId]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.CameraId.SelectAlias,
                this.Command.SelectAlias,
                this.Id.SelectAlias,
                this.ProductId.SelectAlias
            });
        }
    }

    /// <summary>
    /// Three BIGINT columns: AlarmId, ButtonProductId and Id. Only Id passes false as the third
    /// argument.
    /// </summary>
    public sealed class AlarmDetailTable : ProviderTable
    {
        public readonly ProviderColumn AlarmId;

        public readonly ProviderColumn ButtonProductId;

        public readonly ProviderColumn Id;

        public AlarmDetailTable(string tableName) : base(tableName)
        {
            this.AlarmId = this.CreateColumn("[AlarmId]", ColumnType.Numeric, true, "BIGINT", 8, false, false);
            this.ButtonProductId = this.CreateColumn("[ButtonProductId]", ColumnType.Numeric, true, "BIGINT", 8, false, false);
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.AlarmId.SelectAlias,
                this.ButtonProductId.SelectAlias,
                this.Id.SelectAlias
            });
        }
    }

    /// <summary>
    /// Button has 18 columns. AImage is an IMAGE column typed ColumnType.Image, while WImage,
    /// despite the similar name, is an NVARCHAR string of size 100. L0 to L7 are eight columns with
    /// identical arguments.
    /// </summary>
    public sealed class ButtonTable : ProviderTable
    {
        public readonly ProviderColumn AImage;

        public readonly ProviderColumn Code;

        public readonly ProviderColumn Command;

        public readonly ProviderColumn Command2;

        public readonly ProviderColumn GroupId;

        public readonly ProviderColumn Id;

        public readonly ProviderColumn IsOutput;

        public readonly ProviderColumn L0;

        public readonly ProviderColumn L1;

        public readonly ProviderColumn L2;

        public readonly ProviderColumn L3;

        public readonly ProviderColumn L4;

        public readonly ProviderColumn L5;

        public readonly ProviderColumn L6;

        public readonly ProviderColumn L7;

        public readonly ProviderColumn Locked;

        public readonly ProviderColumn Name;

        public readonly ProviderColumn WImage;

        public ButtonTable(string tableName) : base(tableName)
        {
            // AImage gets the fixed IMAGE size of 16 and true as the third argument, like the
            // other IMAGE columns in ButtonRoomTable, FloorTable and RoomTable.
            this.AImage = this.CreateColumn("[AImage]", ColumnType.Image, true, "IMAGE", 16, false, false);
            this.Code = this.CreateColumn("[Code]", ColumnType.String, true, "NVARCHAR", 40, false, false);
            this.Command = this.CreateColumn("[Command]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.Command2 = this.CreateColumn("[Command2]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.GroupId = this.CreateColumn("[GroupId]", ColumnType.Numeric, true, "BIGINT", 8, false, false);
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            this.IsOutput = this.CreateColumn("[IsOutput]", ColumnType.Boolean, true, "BIT", 1, false, false);
            // L0 through L7 differ only by name. They are separate fields with no array or loop
            // over them, so code that needs all eight must name each one, and adding an L8 means a
            // new field, a new call here and a new entry in the select array.
            this.L0 = this.CreateColumn("[L0]", ColumnType.String, true, "NVARCHAR", 10, false, false);
            this.L1 = this.CreateColumn("[L1]", ColumnType.String, true, "NVARCHAR", 10, false, false);
            this.L2 = this.CreateColumn("[L2]", ColumnType.String, true, "NVARCHAR", 10, false, false);
            this.L3 = this.CreateColumn("[L3]", ColumnType.String, true, "NVARCHAR", 10, false, false);
            this.L4 = this.CreateColumn("[L4]", ColumnType.String, true, "NVARCHAR", 10, false, false);
            this.L5 = this.CreateColumn("[L5]", ColumnType.String, true, "NVARCHAR", 10, false, false);
            this.L6 = this.CreateColumn("[L6]", ColumnType.String, true, "NVARCHAR", 10, false, false);
            this.L7 = this.CreateColumn("[L7]", ColumnType.String, true, "NVARCHAR", 10, false, false);
            this.Locked = this.CreateColumn("[Locked]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.Name = this.CreateColumn("[Name]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.WImage = this.CreateColumn("[WImage]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            // L7 sorts before Locked because the names are ordered without regard to case, and '7'
            // comes before 'o'.
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.AImage.SelectAlias,
                this.Code.SelectAlias,
                this.Command.SelectAlias,
                this.Command2.SelectAlias,
                this.GroupId.SelectAlias,
                this.Id.SelectAlias,
                this.IsOutput.SelectAlias,
                this.L0.SelectAlias,
                this.L1.SelectAlias,
                this.L2.SelectAlias,
                this.L3.SelectAlias,
                this.L4.SelectAlias,
                this.L5.SelectAlias,
                this.L6.SelectAlias,
                this.L7.SelectAlias,
                this.Locked.SelectAlias,
                this.Name.SelectAlias,
                this.WImage.SelectAlias
            });
        }
    }

    /// <summary>
    /// Pairs a ButtonProductId with a LibraryId. Both are BIGINT with true as the third argument,
    /// the same SQL type as the Id columns of ButtonProductTable and LibraryTable.
    /// </summary>
    public sealed class ButtonLibraryTable : ProviderTable
    {
        public readonly ProviderColumn ButtonProductId;

        public readonly ProviderColumn Id;

        public readonly ProviderColumn LibraryId;

        public ButtonLibraryTable(string tableName) : base(tableName)
        {
            this.ButtonProductId = this.CreateColumn("[ButtonProductId]", ColumnType.Numeric, true, "BIGINT", 8, false, false);
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            this.LibraryId = this.CreateColumn("[LibraryId]", ColumnType.Numeric, true, "BIGINT", 8, false, false);
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.ButtonProductId.SelectAlias,
                this.Id.SelectAlias,
                this.LibraryId.SelectAlias
            });
        }
    }

    /// <summary>
    /// ButtonProduct has 14 columns. Id, Point and Resource are the three that pass false as the
    /// third argument. Password is VARCHAR 50, while the Password columns of AccountTable and
    /// CameraTable are NVARCHAR.
    /// </summary>
    public sealed class ButtonProductTable : ProviderTable
    {
        public readonly ProviderColumn ButtonId;

        public readonly ProviderColumn Color;

        public readonly ProviderColumn GroupId;

        public readonly ProviderColumn GroupMCEId;

        public readonly ProviderColumn Id;

        public readonly ProviderColumn IsSetTimer;

        public readonly ProviderColumn Name;

        public readonly ProviderColumn Password;

        public readonly ProviderColumn Point;

        public readonly ProviderColumn ProductId;

        public readonly ProviderColumn REIndex;

        public readonly ProviderColumn Resource;

        public readonly ProviderColumn TimerId;

        public readonly ProviderColumn TypeCode;

        public ButtonProductTable(string tableName) : base(tableName)
        {
            this.ButtonId = this.CreateColumn("[ButtonId]", ColumnType.Numeric, true, "BIGINT", 8, false, false);
            this.Color = this.CreateColumn("[Color]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.GroupId = this.CreateColumn("[GroupId]", ColumnType.Numeric, true, "BIGINT", 8, false, false);
            this.GroupMCEId = this.CreateColumn("[GroupMCEId]", ColumnType.Numeric, true, "BIGINT", 8, false, false);
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            this.IsSetTimer = this.CreateColumn("[IsSetTimer]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.Name = this.CreateColumn("[Name]", ColumnType.String, true, "NVARCHAR", 400, false, false);
            this.Password = this.CreateColumn("[Password]", ColumnType.String, true, "VARCHAR", 50, false, false);
            // Point is an INT created with false as the third argument, while StatusTable.Point is
            // also INT but passes true.
            this.Point = this.CreateColumn("[Point]", ColumnType.Numeric, false, "INT", 4, false, false);
            this.ProductId = this.CreateColumn("[ProductId]", ColumnType.Numeric, true, "BIGINT", 8, false, false);
            this.REIndex = this.CreateColumn("[REIndex]", ColumnType.Numeric, true, "INT", 4, false, false);
            // Resource and TimerTable.Resource are the only two Guid columns in the file. Both are
            // UNIQUEIDENTIFIER with size 16 and false as the third argument.
            this.Resource = this.CreateColumn("[Resource]", ColumnType.Guid, false, "UNIQUEIDENTIFIER", 16, false, false);
            this.TimerId = this.CreateColumn("[TimerId]", ColumnType.Numeric, true, "BIGINT", 8, false, false);
            // TypeCode is NVARCHAR 4, one of the shortest string sizes here. Only
            // ButtonRoomTable.Name is smaller.
            this.TypeCode = this.CreateColumn("[TypeCode]", ColumnType.String, true, "NVARCHAR", 4, false, false);
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.ButtonId.SelectAlias,
                this.Color.SelectAlias,
                this.GroupId.SelectAlias,
                this.GroupMCEId.SelectAlias,
                this.Id.SelectAlias,
                this.IsSetTimer.SelectAlias,
                this.Name.SelectAlias,
                this.Password.SelectAlias,
                this.Point.SelectAlias,
                this.ProductId.SelectAlias,
                this.REIndex.SelectAlias,
                this.Resource.SelectAlias,
                this.TimerId.SelectAlias,
                this.TypeCode.SelectAlias
            });
        }
    }

    /// <summary>
    /// ButtonRoom has eight columns. Its GroupId is INT, whereas the GroupId of ButtonTable and
    /// ButtonProductTable is BIGINT. Icon is an IMAGE column.
    /// </summary>
    public sealed class ButtonRoomTable : ProviderTable
    {
        public readonly ProviderColumn ButtonId;

        public readonly ProviderColumn GroupId;

        public readonly ProviderColumn Icon;

        public readonly ProviderColumn Id;

        public readonly ProviderColumn Name;

        public readonly ProviderColumn RoomId;

        public readonly ProviderColumn X;

        public readonly ProviderColumn Y;

        public ButtonRoomTable(string tableName) : base(tableName)
        {
            this.ButtonId = this.CreateColumn("[ButtonId]", ColumnType.Numeric, true, "BIGINT", 8, false, false);
            this.GroupId = this.CreateColumn("[GroupId]", ColumnType.Numeric, true, "INT", 4, false, false);
            this.Icon = this.CreateColumn("[Icon]", ColumnType.Image, true, "IMAGE", 16, false, false);
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            // Name is NVARCHAR with size 2, the smallest size given to any string column in the
            // file, whereas the Name columns of other tables range from 100 to 1000.
            this.Name = this.CreateColumn("[Name]", ColumnType.String, true, "NVARCHAR", 2, false, false);
            this.RoomId = this.CreateColumn("[RoomId]", ColumnType.Numeric, true, "BIGINT", 8, false, false);
            // X and Y get the same INT arguments as the other INT columns: size 4 and true as the
            // third argument.
            this.X = this.CreateColumn("[X]", ColumnType.Numeric, true, "INT", 4, false, false);
            this.Y = this.CreateColumn("[Y]", ColumnType.Numeric, true, "INT", 4, false, false);
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.ButtonId.SelectAlias,
                this.GroupId.SelectAlias,
                this.Icon.SelectAlias,
                this.Id.SelectAlias,
                this.Name.SelectAlias,
                this.RoomId.SelectAlias,
                this.X.SelectAlias,
                this.Y.SelectAlias
            });
        }
    }

    /// <summary>
    /// Camera has 12 columns, and every one except Id passes true as the third argument. Channel,
    /// Height and Width are INT, while Id stays BIGINT.
    /// </summary>
    public sealed class CameraTable : ProviderTable
    {
        public readonly ProviderColumn Channel;

        public readonly ProviderColumn Height;

        public readonly ProviderColumn Id;

        public readonly ProviderColumn IsAlarm;

        public readonly ProviderColumn IsWebCamera;

        public readonly ProviderColumn Name;

        public readonly ProviderColumn Password;

        public readonly ProviderColumn ProductId;

        public readonly ProviderColumn Stream;

        public readonly ProviderColumn Url;

        public readonly ProviderColumn UserName;

        public readonly ProviderColumn Width;

        public CameraTable(string tableName) : base(tableName)
        {
            this.Channel = this.CreateColumn("[Channel]", ColumnType.Numeric, true, "INT", 4, false, false);
            this.Height = this.CreateColumn("[Height]", ColumnType.Numeric, true, "INT", 4, false, false);
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            this.IsAlarm = this.CreateColumn("[IsAlarm]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.IsWebCamera = this.CreateColumn("[IsWebCamera]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.Name = this.CreateColumn("[Name]", ColumnType.String, true, "NVARCHAR", 400, false, false);
            // Camera's Password and UserName are NVARCHAR 100 each, smaller than AccountTable's
            // Password and UserName, which are NVARCHAR 2000.
            this.Password = this.CreateColumn("[Password]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.ProductId = this.CreateColumn("[ProductId]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.Stream = this.CreateColumn("[Stream]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.Url = this.CreateColumn("[Url]", ColumnType.String, true, "NVARCHAR", 200, false, false);
            this.UserName = this.CreateColumn("[UserName]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.Width = this.CreateColumn("[Width]", ColumnType.Numeric, true, "INT", 4, false, false);
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.Channel.SelectAlias,
                this.Height.SelectAlias,
                this.Id.SelectAlias,
                this.IsAlarm.SelectAlias,
                this.IsWebCamera.SelectAlias,
                this.Name.SelectAlias,
                this.Password.SelectAlias,
                this.ProductId.SelectAlias,
                this.Stream.SelectAlias,
                this.Url.SelectAlias,
                this.UserName.SelectAlias,
                this.Width.SelectAlias
            });
        }
    }

    /// <summary>
    /// Floor has five columns. Picture is an IMAGE column, and Code, Name and ProductId are
    /// NVARCHAR 100 strings. Every column except Id passes true as the third argument.
    /// </summary>
    public sealed class FloorTable : ProviderTable
    {
        public readonly ProviderColumn Code;

        public readonly ProviderColumn Id;

        public readonly ProviderColumn Name;

        public readonly ProviderColumn Picture;

        public readonly ProviderColumn ProductId;

        public FloorTable(string tableName) : base(tableName)
        {
            this.Code = this.CreateColumn("[Code]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            this.Name = this.CreateColumn("[Name]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.Picture = this.CreateColumn("[Picture]", ColumnType.Image, true, "IMAGE", 16, false, false);
            this.ProductId = this.CreateColumn("[ProductId]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.Code.SelectAlias,
                this.Id.SelectAlias,
                this.Name.SelectAlias,
                this.Picture.SelectAlias,
                this.ProductId.SelectAlias
            });
        }
    }

    /// <summary>
    /// Group has three columns. IsLocked and Name pass true as the third argument, and Id passes
    /// false.
    /// </summary>
    public sealed class GroupTable : ProviderTable
    {
        public readonly ProviderColumn Id;

        public readonly ProviderColumn IsLocked;

        public readonly ProviderColumn Name;

        public GroupTable(string tableName) : base(tableName)
        {
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            this.IsLocked = this.CreateColumn("[IsLocked]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.Name = this.CreateColumn("[Name]", ColumnType.String, true, "NVARCHAR", 200, false, false);
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.Id.SelectAlias,
                this.IsLocked.SelectAlias,
                this.Name.SelectAlias
            });
        }
    }

    /// <summary>
    /// In this table, and no other in the file, every column passes false as the third argument.
    /// GroupName is NVARCHAR 100, and ProductId is NVARCHAR 16, shorter than the 100 used for
    /// ProductId in most other tables.
    /// </summary>
    public sealed class GroupMCEDeviceTable : ProviderTable
    {
        public readonly ProviderColumn GroupId;

        public readonly ProviderColumn GroupName;

        public readonly ProviderColumn GroupTypeId;

        public readonly ProviderColumn Id;

        public readonly ProviderColumn ProductId;

        public GroupMCEDeviceTable(string tableName) : base(tableName)
        {
            this.GroupId = this.CreateColumn("[GroupId]", ColumnType.Numeric, false, "BIGINT", 8, false, false);
            this.GroupName = this.CreateColumn("[GroupName]", ColumnType.String, false, "NVARCHAR", 100, false, false);
            this.GroupTypeId = this.CreateColumn("[GroupTypeId]", ColumnType.Numeric, false, "BIGINT", 8, false, false);
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            this.ProductId = this.CreateColumn("[ProductId]", ColumnType.String, false, "NVARCHAR", 16, false, false);
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.GroupId.SelectAlias,
                this.GroupName.SelectAlias,
                this.GroupTypeId.SelectAlias,
                this.Id.SelectAlias,
                this.ProductId.SelectAlias
            });
        }
    }

    /// <summary>
    /// History's column names date, events and username are lower case, and the field names keep
    /// that case, so code refers to History.date rather than History.Date. In the select array they
    /// still sort with the capitalised names, ignoring case.
    /// </summary>
    public sealed class HistoryTable : ProviderTable
    {
        public readonly ProviderColumn date;

        public readonly ProviderColumn events;

        public readonly ProviderColumn Id;

        public readonly ProviderColumn Ip;

        public readonly ProviderColumn ProductId;

        public readonly ProviderColumn username;

        public HistoryTable(string tableName) : base(tableName)
        {
            // date is a String column (NVARCHAR 100), not DateTime, so reading it yields text, not
            // a date.
            this.date = this.CreateColumn("[date]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.events = this.CreateColumn("[events]", ColumnType.String, true, "NVARCHAR", 200, false, false);
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            // Ip is an NVARCHAR 32 string, and every History column except Id passes true as the
            // third argument.
            this.Ip = this.CreateColumn("[Ip]", ColumnType.String, true, "NVARCHAR", 32, false, false);
            this.ProductId = this.CreateColumn("[ProductId]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.username = this.CreateColumn("[username]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.date.SelectAlias,
                this.events.SelectAlias,
                this.Id.SelectAlias,
                this.Ip.SelectAlias,
                this.ProductId.SelectAlias,
                this.username.SelectAlias
            });
        }
    }

    /// <summary>
    /// IconOff and IconOn are VARCHAR 20. Together with ButtonProductTable.Password they are the
    /// only VARCHAR columns in the file, and every other text column is NVARCHAR or NTEXT.
    /// </summary>
    public sealed class LibraryTable : ProviderTable
    {
        public readonly ProviderColumn IconOff;

        public readonly ProviderColumn IconOn;

        public readonly ProviderColumn Id;

        public LibraryTable(string tableName) : base(tableName)
        {
            this.IconOff = this.CreateColumn("[IconOff]", ColumnType.String, true, "VARCHAR", 20, false, false);
            this.IconOn = this.CreateColumn("[IconOn]", ColumnType.String, true, "VARCHAR", 20, false, false);
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.IconOff.SelectAlias,
                this.IconOn.SelectAlias,
                this.Id.SelectAlias
            });
        }
    }

    /// <summary>
    /// Product has 15 columns. AndroidConfig and IOSConfig are NTEXT. ClientCached and Id are the
    /// only columns here that pass false as the third argument.
    /// </summary>
    public sealed class ProductTable : ProviderTable
    {
        public readonly ProviderColumn AndroidConfig;

        public readonly ProviderColumn ApprovedBy;

        public readonly ProviderColumn ClientCached;

        public readonly ProviderColumn Code;

        public readonly ProviderColumn Id;

        public readonly ProviderColumn IOSConfig;

        public readonly ProviderColumn IpWan;

        public readonly ProviderColumn IsExpired;

        public readonly ProviderColumn IssuedDate;

        public readonly ProviderColumn RFCode;

        public readonly ProviderColumn SaleBy;

        public readonly ProviderColumn Serial;

        public readonly ProviderColumn Url;

        /// <summary>
        /// This Version column field shares its name with ProviderConstants.Version, the
        /// VersionTable. Inside ProductTable the name refers to this NVARCHAR column, while
        /// VersionId is the BIGINT one.
        /// </summary>
        public readonly ProviderColumn Version;

        public readonly ProviderColumn VersionId;

        public ProductTable(string tableName) : base(tableName)
        {
            this.AndroidConfig = this.CreateColumn("[AndroidConfig]", ColumnType.String, true, "NTEXT", 16, false, false);
            this.ApprovedBy = this.CreateColumn("[ApprovedBy]", ColumnType.String, true, "NVARCHAR", 200, false, false);
            this.ClientCached = this.CreateColumn("[ClientCached]", ColumnType.Boolean, false, "BIT", 1, false, false);
            this.Code = this.CreateColumn("[Code]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            // IOSConfig sorts after Id because the ordering ignores case: "id" comes before
            // "iosconfig".
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            this.IOSConfig = this.CreateColumn("[IOSConfig]", ColumnType.String, true, "NTEXT", 16, false, false);
            this.IpWan = this.CreateColumn("[IpWan]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.IsExpired = this.CreateColumn("[IsExpired]", ColumnType.Boolean, true, "BIT", 1, false, false);
            // IssuedDate is DECIMAL with the fixed size 9 and typed ColumnType.Numeric, not
            // DateTime. StatusTable.DateCreated is defined the same way, so those two date-named
            // columns yield numbers.
            this.IssuedDate = this.CreateColumn("[IssuedDate]", ColumnType.Numeric, true, "DECIMAL", 9, false, false);
            this.RFCode = this.CreateColumn("[RFCode]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.SaleBy = this.CreateColumn("[SaleBy]", ColumnType.String, true, "NVARCHAR", 200, false, false);
            this.Serial = this.CreateColumn("[Serial]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.Url = this.CreateColumn("[Url]", ColumnType.String, true, "NVARCHAR", 200, false, false);
            this.Version = this.CreateColumn("[Version]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.VersionId = this.CreateColumn("[VersionId]", ColumnType.Numeric, true, "BIGINT", 8, false, false);
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.AndroidConfig.SelectAlias,
                this.ApprovedBy.SelectAlias,
                this.ClientCached.SelectAlias,
                this.Code.SelectAlias,
                this.Id.SelectAlias,
                this.IOSConfig.SelectAlias,
                this.IpWan.SelectAlias,
                this.IsExpired.SelectAlias,
                this.IssuedDate.SelectAlias,
                this.RFCode.SelectAlias,
                this.SaleBy.SelectAlias,
                this.Serial.SelectAlias,
                this.Url.SelectAlias,
                this.Version.SelectAlias,
                this.VersionId.SelectAlias
            });
        }
    }

    /// <summary>
    /// Room has six columns. FloorId is BIGINT with false as the third argument, the same SQL type
    /// as FloorTable.Id. Picture is IMAGE, with PictureName as an NVARCHAR 100 beside it.
    /// </summary>
    public sealed class RoomTable : ProviderTable
    {
        public readonly ProviderColumn Code;

        public readonly ProviderColumn FloorId;

        public readonly ProviderColumn Id;

        public readonly ProviderColumn Name;

        public readonly ProviderColumn Picture;

        public readonly ProviderColumn PictureName;

        public RoomTable(string tableName) : base(tableName)
        {
            this.Code = this.CreateColumn("[Code]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.FloorId = this.CreateColumn("[FloorId]", ColumnType.Numeric, false, "BIGINT", 8, false, false);
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            this.Name = this.CreateColumn("[Name]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.Picture = this.CreateColumn("[Picture]", ColumnType.Image, true, "IMAGE", 16, false, false);
            this.PictureName = this.CreateColumn("[PictureName]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.Code.SelectAlias,
                this.FloorId.SelectAlias,
                this.Id.SelectAlias,
                this.Name.SelectAlias,
                this.Picture.SelectAlias,
                this.PictureName.SelectAlias
            });
        }
    }

    /// <summary>
    /// Script has five columns. ButtonProductId and ParentId are BIGINT like Id, and DLevel is INT.
    /// </summary>
    public sealed class ScriptTable : ProviderTable
    {
        public readonly ProviderColumn ButtonProductId;

        public readonly ProviderColumn DLevel;

        public readonly ProviderColumn Id;

        public readonly ProviderColumn ParentId;

        public readonly ProviderColumn Status;

        public ScriptTable(string tableName) : base(tableName)
        {
            this.ButtonProductId = this.CreateColumn("[ButtonProductId]", ColumnType.Numeric, true, "BIGINT", 8, false, false);
            this.DLevel = this.CreateColumn("[DLevel]", ColumnType.Numeric, true, "INT", 4, false, false);
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            this.ParentId = this.CreateColumn("[ParentId]", ColumnType.Numeric, true, "BIGINT", 8, false, false);
            // Status here is a BIT column field of ScriptTable, separate from
            // ProviderConstants.Status, which is the StatusTable.
            this.Status = this.CreateColumn("[Status]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.ButtonProductId.SelectAlias,
                this.DLevel.SelectAlias,
                this.Id.SelectAlias,
                this.ParentId.SelectAlias,
                this.Status.SelectAlias
            });
        }
    }

    /// <summary>
    /// ScriptGroup has 14 columns. Seven BIT day columns sit beside TimeStart, which is an NVARCHAR
    /// 20 string, not a time type. UserId is BIGINT, and ProductId is an NVARCHAR 100 string.
    /// </summary>
    public sealed class ScriptGroupTable : ProviderTable
    {
        public readonly ProviderColumn DateCreated;

        public readonly ProviderColumn Fri;

        public readonly ProviderColumn Id;

        public readonly ProviderColumn IsActived;

        public readonly ProviderColumn Mon;

        public readonly ProviderColumn Name;

        public readonly ProviderColumn ProductId;

        public readonly ProviderColumn Sat;

        public readonly ProviderColumn Sun;

        public readonly ProviderColumn Thu;

        public readonly ProviderColumn TimeStart;

        public readonly ProviderColumn Tue;

        public readonly ProviderColumn UserId;

        public readonly ProviderColumn Wed;

        public ScriptGroupTable(string tableName) : base(tableName)
        {
            this.DateCreated = this.CreateColumn("[DateCreated]", ColumnType.DateTime, false, "DATETIME", 8, false, false);
            this.Fri = this.CreateColumn("[Fri]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            this.IsActived = this.CreateColumn("[IsActived]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.Mon = this.CreateColumn("[Mon]", ColumnType.Boolean, true, "BIT", 1, false, false);
            // Name is NVARCHAR 1000, the largest Name size in the file.
            this.Name = this.CreateColumn("[Name]", ColumnType.String, true, "NVARCHAR", 1000, false, false);
            this.ProductId = this.CreateColumn("[ProductId]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.Sat = this.CreateColumn("[Sat]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.Sun = this.CreateColumn("[Sun]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.Thu = this.CreateColumn("[Thu]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.TimeStart = this.CreateColumn("[TimeStart]", ColumnType.String, true, "NVARCHAR", 20, false, false);
            this.Tue = this.CreateColumn("[Tue]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.UserId = this.CreateColumn("[UserId]", ColumnType.Numeric, true, "BIGINT", 8, false, false);
            this.Wed = this.CreateColumn("[Wed]", ColumnType.Boolean, true, "BIT", 1, false, false);
            // Because the list is alphabetical, the day columns come out as Fri, Mon, Sat, Sun,
            // Thu, Tue, Wed, not in weekday order. Code that reads them should go by name.
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.DateCreated.SelectAlias,
                this.Fri.SelectAlias,
                this.Id.SelectAlias,
                this.IsActived.SelectAlias,
                this.Mon.SelectAlias,
                this.Name.SelectAlias,
                this.ProductId.SelectAlias,
                this.Sat.SelectAlias,
                this.Sun.SelectAlias,
                this.Thu.SelectAlias,
                this.TimeStart.SelectAlias,
                this.Tue.SelectAlias,
                this.UserId.SelectAlias,
                this.Wed.SelectAlias
            });
        }
    }

    /// <summary>
    /// Status has six columns. DateCreated is a DECIMAL typed Numeric here, unlike the DATETIME
    /// DateCreated of AccountTable, AccountGroupTable, ScriptGroupTable and TimerTable.
    /// </summary>
    public sealed class StatusTable : ProviderTable
    {
        public readonly ProviderColumn Actived;

        public readonly ProviderColumn Button;

        public readonly ProviderColumn DateCreated;

        public readonly ProviderColumn Id;

        public readonly ProviderColumn Point;

        public readonly ProviderColumn ProductId;

        public StatusTable(string tableName) : base(tableName)
        {
            this.Actived = this.CreateColumn("[Actived]", ColumnType.Boolean, true, "BIT", 1, false, false);
            // Button is a String column (NVARCHAR 100), while ButtonTable.Id is BIGINT.
            this.Button = this.CreateColumn("[Button]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.DateCreated = this.CreateColumn("[DateCreated]", ColumnType.Numeric, true, "DECIMAL", 9, false, false);
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            this.Point = this.CreateColumn("[Point]", ColumnType.Numeric, true, "INT", 4, false, false);
            this.ProductId = this.CreateColumn("[ProductId]", ColumnType.String, true, "NVARCHAR", 20, false, false);
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.Actived.SelectAlias,
                this.Button.SelectAlias,
                this.DateCreated.SelectAlias,
                this.Id.SelectAlias,
                this.Point.SelectAlias,
                this.ProductId.SelectAlias
            });
        }
    }

    /// <summary>
    /// Timer is the largest table here, with 20 columns. Eleven of them are BIT: the seven days,
    /// IsActived, IsOffActived, IsOnActived and Status. Command is NTEXT, unlike
    /// ButtonTable.Command, which is NVARCHAR 100.
    /// </summary>
    public sealed class TimerTable : ProviderTable
    {
        public readonly ProviderColumn Command;

        public readonly ProviderColumn DateCreated;

        public readonly ProviderColumn Fri;

        public readonly ProviderColumn Id;

        public readonly ProviderColumn IsActived;

        public readonly ProviderColumn IsOffActived;

        public readonly ProviderColumn IsOnActived;

        public readonly ProviderColumn Label;

        public readonly ProviderColumn Mon;

        public readonly ProviderColumn ProductCode;

        public readonly ProviderColumn Resource;

        public readonly ProviderColumn Sat;

        public readonly ProviderColumn Status;

        public readonly ProviderColumn Sun;

        public readonly ProviderColumn Thu;

        public readonly ProviderColumn TimeEnd;

        public readonly ProviderColumn TimeStart;

        public readonly ProviderColumn Tue;

        public readonly ProviderColumn UserId;

        public readonly ProviderColumn Wed;

        public TimerTable(string tableName) : base(tableName)
        {
            this.Command = this.CreateColumn("[Command]", ColumnType.String, true, "NTEXT", 16, false, false);
            // DateCreated is DATETIME with false as the third argument, the same definition as in
            // AccountTable and ScriptGroupTable.
            this.DateCreated = this.CreateColumn("[DateCreated]", ColumnType.DateTime, false, "DATETIME", 8, false, false);
            this.Fri = this.CreateColumn("[Fri]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            this.IsActived = this.CreateColumn("[IsActived]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.IsOffActived = this.CreateColumn("[IsOffActived]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.IsOnActived = this.CreateColumn("[IsOnActived]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.Label = this.CreateColumn("[Label]", ColumnType.String, true, "NVARCHAR", 400, false, false);
            this.Mon = this.CreateColumn("[Mon]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.ProductCode = this.CreateColumn("[ProductCode]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.Resource = this.CreateColumn("[Resource]", ColumnType.Guid, false, "UNIQUEIDENTIFIER", 16, false, false);
            this.Sat = this.CreateColumn("[Sat]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.Status = this.CreateColumn("[Status]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.Sun = this.CreateColumn("[Sun]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.Thu = this.CreateColumn("[Thu]", ColumnType.Boolean, true, "BIT", 1, false, false);
            // TimeEnd and TimeStart are both NVARCHAR 20 strings, so any comparison between them
            // runs on text unless the values are converted.
            this.TimeEnd = this.CreateColumn("[TimeEnd]", ColumnType.String, true, "NVARCHAR", 20, false, false);
            this.TimeStart = this.CreateColumn("[TimeStart]", ColumnType.String, true, "NVARCHAR", 20, false, false);
            this.Tue = this.CreateColumn("[Tue]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.UserId = this.CreateColumn("[UserId]", ColumnType.Numeric, true, "BIGINT", 8, false, false);
            this.Wed = this.CreateColumn("[Wed]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.Command.SelectAlias,
                this.DateCreated.SelectAlias,
                this.Fri.SelectAlias,
                this.Id.SelectAlias,
                this.IsActived.SelectAlias,
                this.IsOffActived.SelectAlias,
                this.IsOnActived.SelectAlias,
                this.Label.SelectAlias,
                this.Mon.SelectAlias,
                this.ProductCode.SelectAlias,
                this.Resource.SelectAlias,
                this.Sat.SelectAlias,
                this.Status.SelectAlias,
                this.Sun.SelectAlias,
                this.Thu.SelectAlias,
                this.TimeEnd.SelectAlias,
                this.TimeStart.SelectAlias,
                this.Tue.SelectAlias,
                this.UserId.SelectAlias,
                this.Wed.SelectAlias
            });
        }
    }

    /// <summary>
    /// User has 17 columns, and UserName is the only one besides Id that passes false as the third
    /// argument. ProductId is BIGINT here, the same SQL type as ProductTable.Id, while most other
    /// tables carry ProductId as an NVARCHAR string.
    /// </summary>
    public sealed class UserTable : ProviderTable
    {
        public readonly ProviderColumn ActiveUrl;

        public readonly ProviderColumn Address;

        public readonly ProviderColumn CMND;

        public readonly ProviderColumn Email;

        public readonly ProviderColumn FullName;

        public readonly ProviderColumn Id;

        public readonly ProviderColumn IsActived;

        public readonly ProviderColumn IsAdmin;

        public readonly ProviderColumn IsLocked;

        public readonly ProviderColumn IsOwner;

        public readonly ProviderColumn NumberPhone;

        public readonly ProviderColumn ParentId;

        public readonly ProviderColumn PassWord;

        public readonly ProviderColumn ProductId;

        public readonly ProviderColumn RPassWord;

        public readonly ProviderColumn UpgradedProduct;

        public readonly ProviderColumn UserName;

        public UserTable(string tableName) : base(tableName)
        {
            this.ActiveUrl = this.CreateColumn("[ActiveUrl]", ColumnType.String, true, "NVARCHAR", 400, false, false);
            this.Address = this.CreateColumn("[Address]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.CMND = this.CreateColumn("[CMND]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.Email = this.CreateColumn("[Email]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.FullName = this.CreateColumn("[FullName]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            this.IsActived = this.CreateColumn("[IsActived]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.IsAdmin = this.CreateColumn("[IsAdmin]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.IsLocked = this.CreateColumn("[IsLocked]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.IsOwner = this.CreateColumn("[IsOwner]", ColumnType.Boolean, true, "BIT", 1, false, false);
            this.NumberPhone = this.CreateColumn("[NumberPhone]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            // ParentId is BIGINT like Id in this table, with true as the third argument.
            this.ParentId = this.CreateColumn("[ParentId]", ColumnType.Numeric, true, "BIGINT", 8, false, false);
            // PassWord and RPassWord have the same definition, NVARCHAR 200, and each passes true
            // as the third argument.
            this.PassWord = this.CreateColumn("[PassWord]", ColumnType.String, true, "NVARCHAR", 200, false, false);
            this.ProductId = this.CreateColumn("[ProductId]", ColumnType.Numeric, true, "BIGINT", 8, false, false);
            this.RPassWord = this.CreateColumn("[RPassWord]", ColumnType.String, true, "NVARCHAR", 200, false, false);
            this.UpgradedProduct = this.CreateColumn("[UpgradedProduct]", ColumnType.String, true, "NVARCHAR", 100, false, false);
            this.UserName = this.CreateColumn("[UserName]", ColumnType.String, false, "NVARCHAR", 100, false, false);
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.ActiveUrl.SelectAlias,
                this.Address.SelectAlias,
                this.CMND.SelectAlias,
                this.Email.SelectAlias,
                this.FullName.SelectAlias,
                this.Id.SelectAlias,
                this.IsActived.SelectAlias,
                this.IsAdmin.SelectAlias,
                this.IsLocked.SelectAlias,
                this.IsOwner.SelectAlias,
                this.NumberPhone.SelectAlias,
                this.ParentId.SelectAlias,
                this.PassWord.SelectAlias,
                this.ProductId.SelectAlias,
                this.RPassWord.SelectAlias,
                this.UpgradedProduct.SelectAlias,
                this.UserName.SelectAlias
            });
        }
    }

    /// <summary>
    /// Pairs a UserId with a RoomId. Both are BIGINT, the same SQL type as UserTable.Id and
    /// RoomTable.Id, and both pass true as the third argument, unlike Id.
    /// </summary>
    public sealed class UserRoomTable : ProviderTable
    {
        public readonly ProviderColumn Id;

        public readonly ProviderColumn RoomId;

        public readonly ProviderColumn UserId;

        public UserRoomTable(string tableName) : base(tableName)
        {
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            this.RoomId = this.CreateColumn("[RoomId]", ColumnType.Numeric, true, "BIGINT", 8, false, false);
            this.UserId = this.CreateColumn("[UserId]", ColumnType.Numeric, true, "BIGINT", 8, false, false);
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.Id.SelectAlias,
                this.RoomId.SelectAlias,
                this.UserId.SelectAlias
            });
        }
    }

    /// <summary>
    /// Version has five columns. IssuedTime and Port are INT, and Description is NVARCHAR 1000.
    /// </summary>
    public sealed class VersionTable : ProviderTable
    {
        public readonly ProviderColumn Description;

        public readonly ProviderColumn Id;

        public readonly ProviderColumn IssuedTime;

        public readonly ProviderColumn Name;

        public readonly ProviderColumn Port;

        public VersionTable(string tableName) : base(tableName)
        {
            this.Description = this.CreateColumn("[Description]", ColumnType.String, true, "NVARCHAR", 1000, false, false);
            this.Id = this.CreateColumn("[Id]", ColumnType.Numeric, false, "BIGINT", 8, false, true);
            this.IssuedTime = this.CreateColumn("[IssuedTime]", ColumnType.Numeric, true, "INT", 4, false, false);
            this.Name = this.CreateColumn("[Name]", ColumnType.String, true, "NVARCHAR", 200, false, false);
            this.Port = this.CreateColumn("[Port]", ColumnType.Numeric, true, "INT", 4, false, false);
            // This is the last select list in the file. Like every other table, it joins all of
            // its columns in declaration order, so each table object's selectAllAlias names every
            // column that table creates.
            this.selectAllAlias = string.Join(", ", new string[]
            {
                this.Description.SelectAlias,
                this.Id.SelectAlias,
                this.IssuedTime.SelectAlias,
                this.Name.SelectAlias,
                this.Port.SelectAlias
            });
        }
    }
}   
}
