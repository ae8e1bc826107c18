/*
 * Tests the device buttons' context menus end to end. Each test opens a device detail window
 * through DeviceTests, takes one of its buttons, and invokes a private menu handler by name
 * through Ui.Call. The dialog that handler opens is matched by its type name and filled in by the
 * given work. The test then reads the saved rows back through the domain classes and checks the
 * button's own controls. The timer test repeats set and cancel to check that the resource key read
 * back after a second set still finds its timer rows.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.Domain.Prilelix;
using Prilelix.EasyControl;
using Prilelix.EasyControl.ClassControl;
using Prilelix.EasyControl.GuiControl;
using Xunit;
using Timer = Prilelix.DAL.Domain.Prilelix.Timer;

namespace Prilelix.Tests
{
    // The device buttons' menus, through each button's own menu handler and each dialog's own save.
    public class MenuTests
    {
        /// <summary>
        /// Shared column catalogue used to build the filters in Timers.
        /// </summary>
        static readonly ProviderConstants PC = ProviderConstants.Default;

        /// <summary>
        /// The button's Tag holds its ButtonProduct primary key as text; long.Parse throws if the
        /// tag is not a number.
        /// </summary>
        static long Key(Control button)
        {
            return long.Parse(button.Tag.ToString());
        }

        /// <summary>
        /// Raises the named handler with null sender and args inside Ui.Run, pairing each expected
        /// dialog type name with the work to do on it.
        /// </summary>
        static void Menu(Control button, string handler, params (string Type, Action<Form> Work)[] dialogs)
        {
            Ui.Run(() => Ui.Call(button, handler, null, null), dialogs);
        }

        [Fact]
        public void RenameSavesTheNameAndColourAndTheLabelWrapsIt()
        {
            // Light detail window: group 1 with a freshly added order; index 0 is its first
            // button.
            Control light = DeviceTests.Buttons(DeviceTests.Detail<frmRE4Detail>(1, DeviceTests.Add(1)))[0];
            Menu(light, "mnuRename_Click", ("frmRenameDevice", form =>
            {
                Ui.Get<TextBox>(form, "txtName").Text = "Đèn phòng khách lớn";
                Ui.Get<UIColorButton>(form, "cboColor").SelectedColor = Color.Red;
                Ui.Click(form, "btnSave_Click");
            }));

            ButtonProduct device = ButtonProduct.GetByPrimaryKey(Key(light));
            Assert.Equal("Đèn phòng khách lớn", device.Name);
            Assert.Equal(Color.Red.ToArgb().ToString(), device.Color);
            Label label = Ui.Get<Label>(light, "lblText");
            // The saved name keeps its single line, while the label shows it broken over two
            // lines: "Đèn phòng" then "khách lớn".
            Assert.Equal("Đèn phòng\nkhách lớn", label.Text);
            // Colours are compared with ToArgb because Color.Red and a colour rebuilt from an ARGB
            // value are not equal as Color structs.
            Assert.Equal(Color.Red.ToArgb(), label.ForeColor.ToArgb());
        }

        [Fact]
        public void ChosenIconIsSavedAndDecidesTheRemote()
        {
            Control tv = DeviceTests.Buttons(DeviceTests.Detail<frmIRDetail>(2, DeviceTests.Add(2)))[0];
            // Captured inside the dialog work so the offered icon names can be checked after the
            // dialog closes.
            string[] offered = null;
            Menu(tv, "mnuChangeIcon_Click", ("frmSelectLibrary", form =>
            {
                ListView list = Ui.Get<ListView>(form, "lstLibrary");
                offered = list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                // Single throws unless exactly one library item carries tag 24.
                list.Items.Cast<ListViewItem>().Single(i => (long)i.Tag == 24).Selected = true;
                Ui.Click(form, "btnSave_Click");
            }));

            Assert.Equal(new[] { "tv_icon", "Fan" }, offered);
            // After the save the device has exactly one ButtonLibrary row, and it points at the
            // chosen library 24.
            ArrayList rows = ButtonLibrary.GetList(DeviceTests.WhereDevice(tv), null);
            Assert.Equal(24, ((ButtonLibrary)rows.Cast<ButtonLibrary>().Single()).LibraryId);
            bool opened = false;
            // Clicking the button's panel opens frmAC for this library, so the chosen icon decides
            // which remote window is used.
            Ui.Run(() => Ui.Click(tv, "ctrlPanel_Click"), ("frmAC", form => opened = true));
            Assert.True(opened);
        }

        [Fact]
        public void TimerIsSetWithItsCommandThenCancelled()
        {
            int order = DeviceTests.Add(1);
            // Index 2 is the third button, so the command checked below carries "RE4-3".
            UCREDetailButton light = (UCREDetailButton)DeviceTests.Buttons(DeviceTests.Detail<frmRE4Detail>(1, order))[2];
            // Both sides ticked, start 7:00, end 7:05; a null expected means the save must raise
            // no message.
            Menu(light, "mnuTimer_Click", ("frmSetTimer", form => SetTimes(form, true, true, 7, 0, 7, 5, expected: null)));

            ButtonProduct device = ButtonProduct.GetByPrimaryKey(Key(light));
            // Timer rows are found by the device's Resource value, and exactly one must exist.
            Timer timer = Timers(device.Resource).Single();
            Assert.Equal(new[] { "7:0", "7:5" }, new[] { timer.TimeStart, timer.TimeEnd });
            // Times are stored without zero padding ("7:0"). The command is kept encrypted;
            // decrypted with order 5, for example, it reads "1|PX0001|RE4-3|5-STATUS|RE45".
            Assert.Equal("1|PX0001|RE4-3|" + order + "-STATUS|RE4" + order, CryptorEngine.Decrypt(timer.Command, true));
            Assert.True(device.IsSetTimer);
            Assert.True(Ui.Get<PictureBox>(light, "ctrlTimer").Visible);

            // Cancel opens no dialog, so no dialog work is passed.
            Menu(light, "mnuTimerCancel_Click");
            Assert.Empty(Timers(device.Resource));
            Assert.False(ButtonProduct.GetByPrimaryKey(Key(light)).IsSetTimer);
            Assert.False(Ui.Get<PictureBox>(light, "ctrlTimer").Visible);

            // Set again after a cancel: the new resource key is kept, so a cancel finds its rows.
            Menu(light, "mnuTimer_Click", ("frmSetTimer", form => SetTimes(form, true, false, 8, 0, 8, 5, expected: null)));
            // The resource is read again from the database, because the second set may store a new
            // key.
            string again = ButtonProduct.GetByPrimaryKey(Key(light)).Resource;
            Assert.Single(Timers(again));
            Menu(light, "mnuTimerCancel_Click");
            Assert.Empty(Timers(again));
        }

        /// <summary>
        /// Loads every Timer row whose Resource equals the given value.
        /// </summary>
        static Timer[] Timers(string resource)
        {
            FilterCollection fc = new FilterCollection();
            fc.Filters.Add(new FilterColumn(PC.Timer.Resource, FilterOperator.Equal, resource));
            return Timer.GetList(fc, null).Cast<Timer>().ToArray();
        }

        // Sets the dialog's times and ticks, saves, and checks the message it gave.
        static void SetTimes(Form form, bool on, bool off, int startHour, int startMinute, int endHour, int endMinute, string expected)
        {
            // Combo indexes are used as the hour and minute values, so these lists are expected to
            // start at 0.
            Ui.Get<UICheckBox>(form, "chkOn").Checked = on;
            Ui.Get<UICheckBox>(form, "chkOff").Checked = off;
            Ui.Get<UIComboBox>(form, "cboStartHour").SelectedIndex = startHour;
            Ui.Get<UIComboBox>(form, "cboStartMinute").SelectedIndex = startMinute;
            Ui.Get<UIComboBox>(form, "cboEndHour").SelectedIndex = endHour;
            Ui.Get<UIComboBox>(form, "cboEndMinute").SelectedIndex = endMinute;
            // Ui.Run collects the messages shown during the save; they are compared whole, so an
            // extra message also fails.
            var messages = Ui.Run(() => Ui.Click(form, "btnSave_Click"));
            Assert.Equal(expected == null ? new string[0] : new[] { expected }, messages);
        }

        [Fact]
        public void TimerRulesRefuseEqualTimesAndNoSideAndKeepTheEndAMinuteLater()
        {
            // The dialog is built directly with a new Guid resource, so no saved device is
            // involved.
            Ui.LogInOwner();
            frmSetTimer form = new frmSetTimer("Đèn", "PX0001-RE41", "1", "1", Guid.NewGuid().ToString(), 4);
            form.Show();
            // Equal start and end times are refused with the equal-times message.
            SetTimes(form, true, true, 7, 5, 7, 5, "Thời gian không được trùng nhau");
            // With neither side ticked, the save is refused with the set-a-time message even
            // though the times differ.
            SetTimes(form, false, false, 7, 5, 7, 6, "Vui lòng thiết lập thời gian");

            var startHour = Ui.Get<UIComboBox>(form, "cboStartHour");
            var startMinute = Ui.Get<UIComboBox>(form, "cboStartMinute");
            var endHour = Ui.Get<UIComboBox>(form, "cboEndHour");
            var endMinute = Ui.Get<UIComboBox>(form, "cboEndMinute");
            // Each case sets a start and expects the end to follow one minute later: 7:30 gives
            // 7:31, 10:59 carries to 11:00, and 23:59 wraps to 0:00.
            foreach (var (hour, minute, nextHour, nextMinute) in new[] { (7, 30, 7, 31), (10, 59, 11, 0), (23, 59, 0, 0) })
            {
                startHour.SelectedIndex = hour;
                // First moves the minute to a different index, so the next assignment is a real
                // change even when the minute already equals the target.
                startMinute.SelectedIndex = minute == 0 ? 1 : 0;
                startMinute.SelectedIndex = minute;
                Assert.Equal((nextHour, nextMinute), (endHour.SelectedIndex, endMinute.SelectedIndex));
            }
            form.Close();
        }

        [Fact]
        public void ProductCodeIsSavedAsTheTypeCode()
        {
            // Index 1 is the IR detail window's second button; its AccessibleName carries the type
            // code shown in the code dialog.
            Control tv = DeviceTests.Buttons(DeviceTests.Detail<frmIRDetail>(2, DeviceTests.Add(2)))[1];
            Assert.Equal("TV", tv.AccessibleName);
            Menu(tv, "mnuCode_Click", ("frmProductCode", form =>
            {
                Assert.Equal("TV", Ui.Get<TextBox>(form, "txtCode").Text);
                Ui.Get<TextBox>(form, "txtCode").Text = "LG";
                Ui.Click(form, "btnSave_Click");
            }));
            Assert.Equal("LG", ButtonProduct.GetByPrimaryKey(Key(tv)).TypeCode);
            // The code is saved as TypeCode and is also written back to the button's
            // AccessibleName without reopening the window.
            Assert.Equal("LG", tv.AccessibleName);
        }

        [Fact]
        public void DcPasswordNeedsTheOldOneAndANewOne()
        {
            // Curtain detail window, group 4.
            Control curtain = DeviceTests.Buttons(DeviceTests.Detail<frmDCDetail>(4, DeviceTests.Add(4)))[0];
            var messages = new System.Collections.Generic.List<string>();
            // The four attempts run in order. A wrong old password is refused. An empty new
            // password is refused. An empty old password with "1234" succeeds, so the device
            // starts with no password. Then "1234" is changed to "5678".
            foreach (var (old, next) in new[] { ("wrong", "1234"), ("", ""), ("", "1234"), ("1234", "5678") })
            {
                Menu(curtain, "mnuPassword_Click", ("frmDIChangePass", form =>
                {
                    Ui.Get<TextBox>(form, "txtOldPassword").Text = old;
                    Ui.Get<TextBox>(form, "txtNewPassword").Text = next;
                    // Messages from every attempt go into one list, so the order of attempts fixes
                    // the expected sequence.
                    messages.AddRange(Ui.Run(() => Ui.Click(form, "btnSave_Click")));
                }));
            }
            Assert.Equal(new[] { "Mật khẩu cũ không đúng !", "Mật khẩu mới không thể trống !", "Đổi mật khẩu thành công.", "Đổi mật khẩu thành công." }, messages);
            Assert.Equal("5678", ButtonProduct.GetByPrimaryKey(Key(curtain)).Password);
        }
    }
}
