/*
 * Adds device groups through the add dialog, then drives the group panels, detail dialogs, remote
 * forms and home panel, checking which dialogs open and what lines the device server answers. Add,
 * GroupType and Create form a chain: Add saves a group under a Button id and order, GroupType
 * turns that id into the group type string, and Create looks up the group's first device and
 * builds the dialog class named by its type argument. Buttons reads a host's ctrlLayout, which
 * both the panels and the dialogs use. Rows renamed or switched during a test are set back before
 * it ends.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.Domain.Prilelix;
using Prilelix.EasyControl;
using Prilelix.EasyControl.ClassControl;
using Prilelix.EasyControl.GuiControl;
using Xunit;

namespace Prilelix.Tests
{
    public class DeviceTests
    {
        static readonly ProviderConstants PC = ProviderConstants.Default;
        /// <summary>
        /// Shared by every test in the run: each Add without an order takes the next value from 10
        /// up, so groups added by different tests get different orders.
        /// </summary>
        static int nextOrder = 10;

        // Adds a device group through frmAddDevice as the user does: a type of the seeded Button
        // rows (1 RE4, 2 IR, 3 DI, 4 DC), the order given or the next free one. Returns the order.
        internal static int Add(long buttonId, int order = 0)
        {
            Ui.LogInOwner();
            // An order of 0 means none was given.
            if (order == 0)
                order = nextOrder++;
            frmAddDevice form = new frmAddDevice();
            form.Show();
            Ui.Get<MultiColumnCombo>(form, "cboGroup").Value = buttonId;
            Ui.Get<IntegerUpDown>(form, "cboIndex").Value = order;
            // An empty list means the save showed no message.
            Assert.Empty(Ui.Run(() => Ui.Click(form, "btnSave_Click")));
            return order;
        }

        internal static long GroupType(long buttonId)
        {
            // The group type is one above the Button id: Button 1 (RE4) gives type 2, Button 4
            // (DC) gives type 5.
            return buttonId + 1;
        }

        // The dialog of the group, shown.
        internal static T Detail<T>(long buttonId, int order) where T : frmDeviceDetail
        {
            T form = Create<T>(buttonId, order);
            form.Show();
            return form;
        }

        static T Create<T>(long buttonId, int order) where T : frmDeviceDetail
        {
            // Takes the first device of the group at this type and order; its group code is the
            // name passed to the dialog.
            ButtonProduct device = (ButtonProduct)DeviceButtons.GetDevices(GroupType(buttonId).ToString(), order.ToString())[0];
            string type = GroupType(buttonId).ToString();
            string name = DeviceButtons.GroupCode(device);
            // Each check builds the dialog matching T with its code, and any other T falls through
            // to frmDCDetail; the cast goes through frmDeviceDetail because a concrete form cannot
            // be cast to T directly.
            if (typeof(T) == typeof(frmRE4Detail)) return (T)(frmDeviceDetail)new frmRE4Detail(type, order.ToString(), name, "RE4");
            if (typeof(T) == typeof(frmIRDetail)) return (T)(frmDeviceDetail)new frmIRDetail(type, order.ToString(), name, "IR");
            if (typeof(T) == typeof(frmDIDetail)) return (T)(frmDeviceDetail)new frmDIDetail(type, order.ToString(), name, "DI");
            return (T)(frmDeviceDetail)new frmDCDetail(type, order.ToString(), name, "DC");
        }

        internal static Control[] Buttons(Control host)
        {
            // Returned in layout order, which the tests rely on when they index buttons.
            return Ui.Get<FlowLayoutPanel>(host, "ctrlLayout").Controls.Cast<Control>().ToArray();
        }

        [Fact]
        public void GroupPanelOpensTheDialogOfEachGroupType()
        {
            // One group of each type, each at its own new order.
            int re = Add(1), ir = Add(2), di = Add(3), dc = Add(4);
            // A device whose GroupMCEId 999 matches no added group; it exists only while the panel
            // loads and must not produce a group control.
            ButtonProduct stray = new ButtonProduct { Name = "stray", ProductId = 1, ButtonId = 1, GroupId = 2, GroupMCEId = 999 };
            stray.Save();
            UCClasssicV2 panel = new UCClasssicV2();
            panel.LoadControl();
            ButtonProduct.Delete(stray.PrimaryKey.ToString());
            Assert.DoesNotContain(Buttons(panel), g => g.Name.EndsWith("999"));
            UserControl[] groups = Buttons(panel).Cast<UserControl>().ToArray();
            // Group controls are named product, type code and order; the last item is how many
            // device buttons each group's dialog shows, such as 4 for RE4 and 1 for DC.
            var expected = new[] { ("PX0001-RE4" + re, "frmRE4Detail", 4), ("PX0001-IR" + ir, "frmIRDetail", 4), ("PX0001-DI" + di, "frmDIDetail", 2), ("PX0001-DC" + dc, "frmDCDetail", 1) };
            foreach (var (name, dialog, devices) in expected)
            {
                int shown = -1;
                // Ui.Run hands the form named dialog to the callback, which counts its buttons;
                // shown stays -1 if that dialog never opens.
                Ui.Run(() => Ui.Click(groups.Single(g => g.Name == name), "btnREGroup_Click"), (dialog, form => shown = Buttons(form).Length));
                Assert.Equal(devices, shown);
            }
        }

        // Clicks the relay button and waits for the device server's answer and for the states
        // that the answer shows anew.
        static string Click(CClientSocket client, Control button)
        {
            string answer = Ui.Answer(client, () => Ui.Click(button, "ctrlPanel_Click"));
            Application.DoEvents();
            return answer;
        }

        [Fact]
        public void RelayButtonSwitchesOnAndOffThroughTheDeviceServer()
        {
            int order = Add(1);
            frmRE4Detail detail = Detail<frmRE4Detail>(1, order);
            // Index 1 is the group's second relay, code RE4-2.
            Control second = Buttons(detail)[1];
            CClientSocket client = Ui.Get<CClientSocket>(detail, "_client");
            // The answer holds product, relay code, order-state and button code: for order 10,
            // switching on gives 1|PX0001|RE4-2|10-1|RE4102.
            Assert.Equal("1|PX0001|RE4-2|" + order + "-1|RE4" + order + "2", Click(client, second));
            // TabIndex carries each button's on/off state, so only the second reads 1 after it is
            // switched on.
            Assert.Equal(new[] { 0, 1, 0, 0 }, Buttons(detail).Select(b => b.TabIndex).ToArray());
            Assert.Equal("1|PX0001|RE4-2|" + order + "-0|RE4" + order + "2", Click(client, second));
            detail.Close();

            Form host = new Form();
            UCHomeControlV2 home = new UCHomeControlV2();
            host.Controls.Add(home);
            host.Show();
            // The home panel's button for the same device is found by its Tag, the device id it
            // shares with the dialog's button.
            Control light = Buttons(home).Single(b => b.Tag.Equals(second.Tag));
            client = Ui.Get<CClientSocket>(home, "_client");
            // The home button sends the same commands, so it switches the relay on and off just as
            // the dialog did.
            Assert.Equal("1|PX0001|RE4-2|" + order + "-1|RE4" + order + "2", Click(client, light));
            Assert.Equal("1|PX0001|RE4-2|" + order + "-0|RE4" + order + "2", Click(client, light));
            host.Close();
        }

        [Fact]
        public void DeviceButtonsOpenTheRemoteOfTheirIconLibrary()
        {
            int ir = Add(2), dc = Add(4), di = Add(3);
            Control tv = Buttons(Detail<frmIRDetail>(2, ir))[0];
            string answer = null;
            // With its library unchanged, the first IR button opens frmIRTV; the callback does
            // nothing, since only the form opening is checked.
            Ui.Run(() => Ui.Click(tv, "ctrlPanel_Click"), ("frmIRTV", form => { }));

            // The library row of that button, found through its Tag; with LibraryId 24, a freshly
            // opened IR dialog's first button opens frmAC instead.
            ButtonLibrary library = (ButtonLibrary)ButtonLibrary.GetList(WhereDevice(tv), null)[0];
            library.LibraryId = 24;
            library.Save();
            Control ac = Buttons(Detail<frmIRDetail>(2, ir))[0];
            // Pressing Bật on the remote gives the POWERON command for relay IR-1 of that group.
            Ui.Run(() => Ui.Click(ac, "ctrlPanel_Click"), ("frmAC", form => answer = Press(form, "Bật")));
            Assert.Equal("1|PX0001|IR-1|" + ir + "-POWERON|IR" + ir + "1", answer);

            Control curtain = Buttons(Detail<frmDCDetail>(4, dc))[0];
            Ui.Run(() => Ui.Click(curtain, "ctrlPanel_Click"), ("frmCurtain", form => answer = Press(form, "Đóng")));
            Assert.Equal("1|PX0001|DC-1|" + dc + "-CLOSE|DC" + dc + "1", answer);

            // Index 1 is the second DI device, so its command names DI-2.
            Control light = Buttons(Detail<frmDIDetail>(3, di))[1];
            Ui.Run(() => Ui.Click(light, "ctrlPanel_Click"), ("frmDI", form => answer = Press(form, "Bật")));
            Assert.Equal("1|PX0001|DI-2|" + di + "-1|DI" + di + "2", answer);
        }

        internal static FilterCollection WhereDevice(Control button)
        {
            FilterCollection fc = new FilterCollection();
            // The button's Tag must hold a numeric ButtonProduct id, or long.Parse throws.
            fc.Filters.Add(new FilterColumn(PC.ButtonLibrary.ButtonProductId, FilterOperator.Equal, long.Parse(button.Tag.ToString())));
            return fc;
        }

        static string Press(Form remote, string command)
        {
            // Command buttons are matched by caption, and exactly one must carry it.
            UIButton button = Buttons(remote).OfType<UIButton>().Single(b => b.Text == command);
            // Clicks through the remote's own socket and returns the line the device server
            // answers.
            return Ui.Answer(Ui.Get<CClientSocket>(remote, "_client"), button.PerformClick);
        }

        [Fact]
        public void HomePanelShowsTheDevicesAndTheirNewNamesFromTheMainWindow()
        {
            Ui.LogInOwner();
            frmMain main = new frmMain();
            main.Show();
            // The home panel is the first control inside the main window's first container.
            UCHomeControlV2 home = (UCHomeControlV2)main.Controls[0].Controls[0];
            // Reads each button's private description on every call, so it reflects the panel's
            // latest reload.
            Func<string[]> names = () => Buttons(home).Select(b => Ui.Get<string>(b, "_description")).ToArray();
            Assert.Contains("Đèn phòng khách", names());
            Assert.Contains("Đèn hành lang", names());

            ToolStripItem setup = Ui.Get<ToolStrip>(main, "ctrlMenu").Items.Cast<ToolStripItem>().Single(i => i.Text == "Tên thiết bị");
            // The callback works the setup form: double-click row 1 holding the hallway light's
            // name, type a new description, then save.
            Ui.Run(setup.PerformClick, ("frmSetupLight", form =>
            {
                ScreenTests.DoubleClick(form, Ui.Get<GridEX>(form, "dtgrid"), 1, "Đèn hành lang");
                Ui.Get<TextBox>(form, "txtDescription").Text = "Den cong";
                ScreenTests.Save(form);
            }));
            // The new name comes back with each word capitalised: Den cong shows as Den Cong, and
            // the old name is gone.
            Assert.Contains("Den Cong", names());
            Assert.DoesNotContain("Đèn hành lang", names());
            // Puts device 2's name back for later tests.
            ButtonProduct device = ButtonProduct.GetByPrimaryKey(2);
            device.Name = "Đèn hành lang";
            device.Save();

            // A light switched elsewhere, as a group dialog's command sets its Status row, shows
            // on the home panel when "Trang chủ" shows it again.
            Status status = Status.GetByPrimaryKey(2);
            status.Active = true;
            status.Save();
            Ui.Get<ToolStrip>(main, "ctrlMenu").Items.Cast<ToolStripItem>().Single(i => i.Text == "Trang chủ").PerformClick();
            // The row is reset right after the panel reread it, so the check below sees what the
            // panel loaded, not the stored row.
            status.Active = false;
            status.Save();
            // TabIndex 1 marks the light as on.
            Assert.Equal(1, Buttons(home).Single(b => b.Tag.ToString() == "2").TabIndex);
            main.Dispose();
        }
    }
}
