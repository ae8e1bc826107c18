/*
 * Exercises persistence in the domain classes: single and list saves, lookups by key, filtered,
 * sorted and row-limited lists, the InitAll helpers that fill referenced objects, deletes from
 * comma-separated key lists, and updates that must leave unset columns intact. Names get a random
 * suffix from Unique so rows left by earlier runs do not change the counts the filters check.
 * Where builds the one-column filter most tests start from.
 */
using System;
using System.Collections;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.Domain.Prilelix;
using Xunit;

namespace Prilelix.Tests
{
    // The domain classes read and write through the SQL Server stand-in that test.sh starts.
    public class DomainTests
    {
        static readonly ProviderConstants PC = ProviderConstants.Default;

        static string Unique(string prefix)
        {
            // Appends eight hex digits of a new GUID, so each call gives a name no earlier run
            // used.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        static FilterCollection Where(ProviderColumn column, FilterOperator op, object value)
        {
            FilterCollection fc = new FilterCollection();
            fc.Filters.Add(new FilterColumn(column, op, value));
            return fc;
        }

        [Fact]
        public void UserInsertedReadsBackByKeyAndByFilter()
        {
            User user = new User();
            // The apostrophe in the name has to survive both the insert and the filter below.
            user.UserName = Unique("u'");
            user.Password = "secret";
            user.ProductId = 1;
            user.IsAdmin = true;
            user.Save();
            // Saving a new object assigns it a nonzero key.
            Assert.NotEqual(0, user.PrimaryKey);

            User byKey = User.GetByPrimaryKey(user.PrimaryKey);
            Assert.Equal(user.UserName, byKey.UserName);
            Assert.True(byKey.IsAdmin);
            // IsLocked was never set, so it reads back false.
            Assert.False(byKey.IsLocked);

            // The filter value is upper-cased, so finding the one row shows the Equal match
            // ignores case.
            ArrayList byFilter = User.GetList(Where(PC.User.UserName, FilterOperator.Equal, user.UserName.ToUpperInvariant()), null);
            Assert.Single(byFilter);
            Assert.Equal(user.PrimaryKey, ((User)byFilter[0]).PrimaryKey);
        }

        [Fact]
        public void ButtonProductInsertedReadsBackWithItsTypes()
        {
            ButtonProduct device = new ButtonProduct();
            device.Name = Unique("Light-");
            device.ProductId = 2;
            device.ButtonId = 1;
            device.GroupId = 2;
            device.REIndex = 3;
            device.Point = 7;
            device.Save();

            ButtonProduct read = ButtonProduct.GetByPrimaryKey(device.PrimaryKey);
            Assert.Equal(device.Name, read.Name);
            Assert.Equal(3, read.REIndex);
            Assert.Equal(7, read.Point);
            // Resource was never set, yet it reads back as a non-empty GUID string.
            Assert.NotEqual(Guid.Empty, new Guid(read.Resource));

            // Substring(6) drops the Light- prefix, so Like must match a fragment inside the name.
            ArrayList list = ButtonProduct.GetList(Where(PC.ButtonProduct.Name, FilterOperator.Like, device.Name.Substring(6)), null);
            Assert.Single(list);
        }

        [Fact]
        public void ListSaveAssignsKeysInOrderThenUpdatesAndDeletes()
        {
            string owner = Unique("fam");
            ArrayList users = new ArrayList();
            for (int i = 0; i < 3; i++)
            {
                User u = new User();
                u.UserName = owner + i;
                u.Password = "p";
                users.Add(u);
            }
            // Saving the list inserts in list order, so the three keys are consecutive: first,
            // first + 1, first + 2.
            User.Save(users);
            long first = ((User)users[0]).PrimaryKey;
            Assert.Equal(first + 1, ((User)users[1]).PrimaryKey);
            Assert.Equal(first + 2, ((User)users[2]).PrimaryKey);

            ((User)users[1]).FullName = "Renamed";
            ((User)users[1]).Save();
            Assert.Equal("Renamed", User.GetByPrimaryKey(first + 1).FullName);

            // The key list holds a non-numeric x; only the first and third users are expected to
            // go, leaving the middle one.
            User.Delete(first + ", x, " + (first + 2));
            ArrayList left = User.GetList(Where(PC.User.UserName, FilterOperator.Like, owner), null);
            Assert.Single(left);
            Assert.Equal(first + 1, ((User)left[0]).PrimaryKey);
        }

        [Fact]
        public void InitAllFillsTheReferencedObjects()
        {
            ButtonProduct device = new ButtonProduct();
            device.Name = Unique("d");
            device.ButtonId = 3;
            device.ProductId = 2;
            device.Save();
            ArrayList devices = new ArrayList();
            devices.Add(ButtonProduct.GetByPrimaryKey(device.PrimaryKey));
            // Fills each device's Button from its ButtonId; id 3 is the DI type.
            ButtonProduct.ButtonInitAll(devices);
            Assert.Equal("DI", ((ButtonProduct)devices[0]).Button.Name);

            ArrayList rooms = Room.GetList(null, null);
            Room.FloorInitAll(rooms);
            // The first room's floor is expected to be the seeded first floor.
            Assert.Equal("Tầng 1", ((Room)rooms[0]).Floor.Name);
        }

        [Fact]
        public void ListWithRowCountSortAndNotInSubquery()
        {
            string prefix = Unique("srt");
            ArrayList users = new ArrayList();
            foreach (string suffix in new[] { "b", "c", "a", "x" })
            {
                User u = new User();
                u.UserName = prefix + suffix;
                u.Password = "p";
                users.Add(u);
            }
            User.Save(users);

            FilterCollection fc = Where(PC.User.UserName, FilterOperator.Like, prefix);
            fc.Operators.Add(FilterCollectionOperator.And);
            // The NotIn value is raw SQL for a subquery, and it removes the x user from the Like
            // match.
            fc.Filters.Add(new FilterColumn(PC.User.Id, FilterOperator.NotIn,
                "( Select [Id] From [User] Where [UserName] = N'" + prefix + "x' )"));
            ArrayList sort = new ArrayList();
            sort.Add(new SortColumn(PC.User.UserName, SortOrder.DESC));

            // Of b, c and a, sorted descending and cut to 2 rows, the result is c then b.
            ArrayList top = User.GetList(2, fc, sort);
            Assert.Equal(new[] { prefix + "c", prefix + "b" }, new[] { ((User)top[0]).UserName, ((User)top[1]).UserName });
        }

        [Fact]
        public void SaveThatChangesNoRowFails()
        {
            // No row has this key: Save treats the object as existing, and an update that changes
            // no row must throw rather than insert.
            User ghost = new User(long.MaxValue - 1);
            ghost.UserName = "ghost";
            Assert.ThrowsAny<Exception>(() => ghost.Save());
            // Nothing was inserted under that key.
            Assert.Null(User.GetByPrimaryKey(long.MaxValue - 1));
        }
    

        [Fact]
        public void NewAndChangedRowsKeepEveryColumnAndReadTheirId()
        {
            Account account = new Account();
            account.Name = Unique("acc");
            account.IsAdmin = true;
            account.Role = "r1";
            account.RoleDes = "role";
            account.Save();
            Account readAccount = Account.GetByPrimaryKey(account.PrimaryKey);
            Assert.True(readAccount.IsAdmin);
            Assert.Equal("r1", readAccount.Role);
            Assert.Equal("role", readAccount.RoleDes);

            string resource = Guid.NewGuid().ToString();
            ButtonProduct device = new ButtonProduct();
            device.Name = Unique("res");
            device.ProductId = 2;
            device.Resource = resource;
            device.Save();
            // A new object with only the key and a few columns set; saving it must update those
            // and leave Resource as stored.
            ButtonProduct stored = new ButtonProduct(device.PrimaryKey);
            stored.Name = device.Name;
            stored.ProductId = 2;
            stored.GroupMCEId = 4;
            stored.Save();
            ButtonProduct read = ButtonProduct.GetByPrimaryKey(device.PrimaryKey);
            Assert.Equal(resource, read.Resource);
            Assert.Equal(4, read.GroupMCEId);

            History history = new History();
            history.Event = "e";
            history.Ip = "a";
            history.ProductId = "P1";
            history.Save();
            // The second Save updates the same row instead of inserting another.
            history.Ip = "b";
            history.ProductId = "P2";
            history.Save();
            History readHistory = History.GetByPrimaryKey(history.PrimaryKey);
            Assert.Equal(new[] { "b", "P2" }, new[] { readHistory.Ip, readHistory.ProductId });
            // The Id read back equals the key assigned on insert.
            Assert.Equal(history.PrimaryKey, readHistory.Id);

            // A key list of only non-numeric and empty entries must not throw.
            Script.Delete(" x, ");
        }
    }
}
