/*
 * Tests the screens the main window opens by driving each form's controls and private handlers,
 * then reading the database back. Shown logs the owner in, sets the static FormBase.UserName and
 * shows the form. DoubleClick loads a grid row into the edit fields through the form's own
 * double-click handler, and Save returns the messages the save raised. Several tests put back the
 * shared rows they changed, such as the owner's user name and a device name, so later tests still
 * find them.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.Domain.Prilelix;
using Prilelix.EasyControl;
using Prilelix.EasyControl.ClassControl;
using Xunit;

namespace Prilelix.Tests
{
    // The screens the main window opens: accounts, adding devices, device names, rooms, the log.
    public class ScreenTests
    {
        static readonly ProviderConstants PC = ProviderConstants.Default;

        static T Shown<T>(T form) where T : Form
        {
            // Both the login and the static user name are set, because the forms read one or the
            // other.
            Ui.LogInOwner();
            FormBase.UserName = "owner";
            form.Show();
            return form;
        }

        static DataTable Rows(GridEX grid)
        {
            return (DataTable)grid.DataSource;
        }

        // Double-clicks the grid row whose column has the value.
        internal static void DoubleClick(Form form, GridEX grid, int column, object value)
        {
            // FindIndex returns -1 when no row matches, and grid.Rows[-1] then throws, so a
            // missing value fails the test.
            int row = Rows(grid).Rows.Cast<DataRow>().ToList().FindIndex(r => r[column].ToString() == value.ToString());
            // The current cell picks which row the handler treats as double-clicked; the handler
            // itself gets no row argument.
            grid.CurrentCell = grid.Rows[row].Cells[0];
            Ui.Call(form, "dtgrid_RowDoubleClick", grid, null);
        }

        /// <summary>
        /// Returns the messages shown while the named button handler ran; an empty array means the
        /// save raised none.
        /// </summary>
        internal static string[] Save(Form form, string handler = "btnSave_Click")
        {
            return Ui.Run(() => Ui.Click(form, handler)).ToArray();
        }

        static User Account(string userName)
        {
            FilterCollection fc = new FilterCollection();
            fc.Filters.Add(new FilterColumn(PC.User.UserName, FilterOperator.Equal, userName));
            // SingleOrDefault returns null when the account is absent and throws if the user name
            // is repeated.
            return User.GetList(fc, null).Cast<User>().SingleOrDefault();
        }

        [Fact]
        public void AccountIsCreatedWithARoomEditedAndDeleted()
        {
            frmAccount form = Shown(new frmAccount());
            Ui.Get<TextBox>(form, "txtUserName").Text = "con";
            Ui.Get<TextBox>(form, "txtPassword").Text = "abc";
            Ui.Get<UICheckBox>(form, "chkLock").Checked = true;
            Ui.Get<UICheckBox>(form, "chkAdmin").Checked = true;
            Ui.Run(() => Ui.Click(form, "txtRoom_ButtonClick"), ("frmSelectRoom", room =>
            {
                CheckedListBox list = Ui.Get<CheckedListBox>(room, "lstRoom");
                // The room picker lists every room as "floor - room (code)"; item 1 is P2.
                Assert.Equal(new[] { "Tầng 1 - Phòng khách (P1)", "Tầng 1 - Phòng ngủ (P2)" }, list.Items.Cast<string>().ToArray());
                list.SetItemChecked(1, true);
                Ui.Click(room, "btnOk_Click");
            }));
            Assert.Equal("P2", Ui.Get<TextBox>(form, "txtRoom").Text);
            Assert.Equal(new[] { "Thông tin đã được lưu trữ. !!!" }, Save(form));

            User user = Account("con");
            // The password is stored as CryptorEngine.Encrypt(..., true) of the typed text, and
            // the edit form shows it decrypted again.
            Assert.Equal(CryptorEngine.Encrypt("abc", true), user.Password);
            Assert.True(user.IsLocked && user.IsAdmin);
            // A new account gets parent 1, the owner's key asserted in the next test.
            Assert.Equal(1, user.ParentId);
            FilterCollection fc = new FilterCollection();
            fc.Filters.Add(new FilterColumn(PC.UserRoom.UserId, FilterOperator.Equal, user.PrimaryKey));
            Assert.Equal(2, ((UserRoom)UserRoom.GetList(fc, null)[0]).RoomId);

            GridEX grid = Ui.Get<GridEX>(form, "dtgrid");
            DoubleClick(form, grid, 1, "con");
            Assert.Equal("abc", Ui.Get<TextBox>(form, "txtPassword").Text);
            Assert.Equal("P2", Ui.Get<TextBox>(form, "txtRoom").Text);
            // Saving after the double-click updates the same row: "con" disappears rather than a
            // second account being added.
            Ui.Get<TextBox>(form, "txtUserName").Text = "con2";
            Ui.Get<UICheckBox>(form, "chkLock").Checked = false;
            Save(form);
            Assert.False(Account("con2").IsLocked);
            Assert.Null(Account("con"));

            // A new user after the edit gets its own password and only the room chosen for it.
            Ui.Get<TextBox>(form, "txtUserName").Text = "con3";
            Ui.Get<TextBox>(form, "txtPassword").Text = "abc";
            Ui.Run(() => Ui.Click(form, "txtRoom_ButtonClick"), ("frmSelectRoom", room =>
            {
                Ui.Get<CheckedListBox>(room, "lstRoom").SetItemChecked(0, true);
                Ui.Click(room, "btnOk_Click");
            }));
            Save(form);
            User third = Account("con3");
            Assert.Equal(CryptorEngine.Encrypt("abc", true), third.Password);
            fc = new FilterCollection();
            fc.Filters.Add(new FilterColumn(PC.UserRoom.UserId, FilterOperator.Equal, third.PrimaryKey));
            // Only room 1 (index 0) is linked to con3.
            Assert.Equal(new[] { 1L }, UserRoom.GetList(fc, null).Cast<UserRoom>().Select(r => r.RoomId).ToArray());
            DoubleClick(form, grid, 1, "con3");
            Save(form, "btnDelete_Click");

            DoubleClick(form, grid, 1, "con2");
            Save(form, "btnDelete_Click");
            Assert.Null(Account("con2"));
            // Once con2 and con3 are deleted the grid is empty, so the owner account is not among
            // its rows.
            Assert.Empty(Rows(grid).Rows);
            form.Close();
        }

        [Fact]
        public void AccountRefusesEmptyFieldsAndAUserNameThatExistsAndRenamesTheOwner()
        {
            frmAccount form = Shown(new frmAccount());
            // Each tuple gives a user name, a password and the single message its save must raise:
            // empty name, empty password, then a name already used by the owner.
            var cases = new[] { ("", "x", "Vui lòng nhập tên tài khoản."), ("someone", "", "Vui lòng nhập mật khẩu."), ("owner", "x", "Tài khoản  này đã tồn tại !!!") };
            foreach (var (userName, password, message) in cases)
            {
                Ui.Get<TextBox>(form, "txtUserName").Text = userName;
                Ui.Get<TextBox>(form, "txtPassword").Text = password;
                Assert.Equal(new[] { message }, Save(form));
            }

            Ui.Get<TextBox>(form, "txtOwner").Text = "chunha";
            // Renaming the owner keeps primary key 1 rather than creating a new account.
            Assert.Equal(new[] { "Thông tin đã được lưu trữ. !!!" }, Save(form, "btnSaveOwner_Click"));
            Assert.Equal(1, Account("chunha").PrimaryKey);
            Ui.Get<TextBox>(form, "txtOwner").Text = "owner";
            // Renamed back so other tests can still find "owner".
            Save(form, "btnSaveOwner_Click");
            Assert.Equal(1, Account("owner").PrimaryKey);
            form.Close();
        }

        [Fact]
        public void AddDeviceSavesTheGroupAndRefusesAnOrderAlreadyUsed()
        {
            frmAddDevice form = Shown(new frmAddDevice());
            MultiColumnCombo types = Ui.Get<MultiColumnCombo>(form, "cboGroup");
            Assert.Equal(6, types.Items.Count);
            bool? told = null;
            // passData is the form's callback; the save reports true through it.
            form.passData = ok => told = ok;
            types.Value = 2L;
            Ui.Get<IntegerUpDown>(form, "cboIndex").Value = 90;
            Ui.Get<UIColorButton>(form, "cboColor").SelectedColor = Color.Blue;
            // Choosing type 2 sets the channel count to 4 without further input.
            Assert.Equal(4, Ui.Get<IntegerUpDown>(form, "cboChannel").Value);
            Assert.Empty(Save(form));
            Assert.True(told);

            ButtonProduct[] devices = Prilelix.EasyControl.GuiControl.DeviceButtons.GetDevices("3", "90").Cast<ButtonProduct>().ToArray();
            // One save creates four devices named "IR-90/1" to "IR-90/4", each with type code TV
            // and the chosen colour.
            Assert.Equal(new[] { "IR-90/1", "IR-90/2", "IR-90/3", "IR-90/4" }, devices.Select(d => d.Name).ToArray());
            Assert.All(devices, d => Assert.Equal("TV", d.TypeCode));
            Assert.All(devices, d => Assert.Equal(Color.Blue.ToArgb().ToString(), d.Color));
            // A bare Control whose Tag is the first device's key reuses DeviceTests.WhereDevice to
            // find its library row, which points at library 3.
            Assert.Equal(3, ((ButtonLibrary)ButtonLibrary.GetList(DeviceTests.WhereDevice(new Control { Tag = devices[0].PrimaryKey }), null)[0]).LibraryId);

            form = Shown(new frmAddDevice());
            Ui.Get<MultiColumnCombo>(form, "cboGroup").Value = 2L;
            Ui.Get<IntegerUpDown>(form, "cboIndex").Value = 90;
            // A second device of the same type and order 90 is refused, and the form stays open.
            Assert.Equal(new[] { "Thứ tự này đã tồn tại. Vui lòng chọn thứ tự khác!!" }, Save(form));
            Assert.True(form.Visible);
            form.Close();
        }

        [Fact]
        public void SetupLightRenamesInProperCaseAndRefusesAnEmptyName()
        {
            frmSetupLight form = Shown(new frmSetupLight());
            GridEX grid = Ui.Get<GridEX>(form, "dtgrid");
            Assert.True(Rows(grid).Rows.Count >= 2);
            DoubleClick(form, grid, 1, "Đèn hành lang");
            Ui.Get<TextBox>(form, "txtDescription").Text = "";
            // An empty description is refused before anything is saved.
            Assert.Equal(new[] { "Mô tả không thể trống!" }, Save(form));

            Ui.Get<TextBox>(form, "txtDescription").Text = "đèn HÀNH lang trên";
            Ui.Get<UIColorButton>(form, "cboColor").SelectedColor = Color.Green;
            Save(form);
            ButtonProduct device = ButtonProduct.GetByPrimaryKey(2);
            // The description is saved as the device name in proper case: "đèn HÀNH lang trên"
            // becomes "Đèn Hành Lang Trên".
            Assert.Equal("Đèn Hành Lang Trên", device.Name);
            Assert.Equal(Color.Green.ToArgb().ToString(), device.Color);
            // Puts back the name that other tests look the device up by.
            device.Name = "Đèn hành lang";
            device.Save();
            form.Close();
        }

        [Fact]
        public void RoomLightPlacesADeviceAndRefusesWhatIsNotChosen()
        {
            frmRoomLight form = Shown(new frmRoomLight());
            GridEX grid = Ui.Get<GridEX>(form, "dtgrid");
            Assert.True(Rows(grid).Rows.Count >= 2);
            // Each missing choice has its own message, checked in order: device, then floor, then
            // room.
            Assert.Equal(new[] { "Vui lòng chọn thiết bị" }, Save(form));

            DoubleClick(form, grid, 1, "Đèn hành lang");
            Assert.Equal(new[] { "Vui lòng chọn tầng" }, Save(form));
            // A floor with no rooms, used to show that choosing a floor alone is not enough.
            Floor empty = new Floor { Name = "Tầng trống", Code = "T9", ProductCode = "PX0001" };
            empty.Save();
            form.Close();
            // The form is opened again after the new floor is saved, so that floor is in its list.
            form = Shown(new frmRoomLight());
            grid = Ui.Get<GridEX>(form, "dtgrid");
            DoubleClick(form, grid, 1, "Đèn hành lang");
            Ui.Get<MultiColumnCombo>(form, "cboFloor").Value = empty.PrimaryKey;
            Assert.Equal(new[] { "Vui lòng chọn phòng" }, Save(form));
            // The empty floor is deleted again before the save that succeeds.
            Floor.Delete(empty.PrimaryKey.ToString());
            Ui.Get<MultiColumnCombo>(form, "cboFloor").Value = 1;
            Assert.Equal(new[] { "Vui lòng chọn phòng" }, Save(form));
            Ui.Get<MultiColumnCombo>(form, "cboRoom").Value = 2;
            Save(form);
            // Device 2 now has a ButtonRoom row for room 2, and the grid shows that room's name in
            // column 2.
            Assert.Equal(2, ((ButtonRoom)ButtonRoom.GetBy(new System.Collections.Generic.List<long> { 2 })[0]).RoomId);
            Assert.Equal("Phòng ngủ", Rows(grid).Rows.Cast<DataRow>().Single(r => r[1].ToString() == "Đèn hành lang")[2]);
            form.Close();
        }

        [Fact]
        public void LogShowsTheLastSevenDaysNewestFirst()
        {
            DateTime now = DateTime.Now;
            // A unique prefix keeps this test's events apart from any other history rows.
            string mark = Guid.NewGuid().ToString("N");
            ArrayList rows = new ArrayList();
            // Rows are dated 3 days and 0 days back, a minute earlier still, so both fall inside
            // the seven-day window.
            foreach (int age in new[] { 3, 0 })
            {
                History h = new History();
                h.Event = mark + age;
                // As the device server dates its rows: GETDATE() of the SQL Server stand-in.
                h.Date = now.AddDays(-age).AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
                rows.Add(h);
            }
            History.Save(rows);

            UCLog log = new UCLog();
            Ui.Call(log, "ShowLog");
            string[] shown = Rows(Ui.Get<GridEX>(log, "dtgrid")).Rows.Cast<DataRow>().Select(r => r[1].ToString()).Where(e => e.StartsWith(mark)).ToArray();
            // The newest row comes first, so the age-0 event is shown before the age-3 one.
            Assert.Equal(new[] { mark + 0, mark + 3 }, shown);
        }
    }
}
