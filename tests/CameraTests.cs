/*
 * Drives the camera user controls and the alarm dialog in a live Windows Forms session, calling
 * private handlers through Ui and reading private fields by name. Playback checks pump the message
 * loop and inspect pixels of real frames from the local URLs the camera rows point at. The motion
 * test feeds made-up bitmaps straight into the frame handler. Tests that change shared state
 * (camera 1's URL, the logged-in product) set it back before returning, because the database and
 * FormBase state outlive each test.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AForge.Controls;
using Janus.Windows.EditControls;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.Domain.Prilelix;
using Prilelix.EasyControl;
using Prilelix.EasyControl.ClassControl;
using Prilelix.EasyControl.GuiControl;
using Xunit;

namespace Prilelix.Tests
{
    public class CameraTests
    {
        /// <summary>
        /// Column constants used to build the filter on the Alarm table.
        /// </summary>
        static readonly ProviderConstants PC = ProviderConstants.Default;

        // The first frame the player shows, with the stamp checked; channel 1 of the camera is green.
        static void AssertPlaysGreenWithRedStamp(VideoSourcePlayer player)
        {
            Bitmap frame = null;
            // Polls up to 100 times, 50 ms apart, giving the stream about five seconds to deliver
            // a frame; DoEvents lets queued UI work run while the test thread waits.
            for (int i = 0; i < 100 && frame == null; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
                frame = player.GetCurrentVideoFrame();
            }
            Assert.NotNull(frame);
            // A later frame: each one gets the stamp, not the first alone.
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            // Taken again after ten more pauses of 50 ms, about half a second later.
            frame = player.GetCurrentVideoFrame();
            // (160, 40) lies right of the box scanned for the stamp, so it samples the channel's
            // own background colour.
            Color background = frame.GetPixel(160, 40);
            Assert.True(background.G > background.B + 30, "channel 1 is drawn green by the camera");
            bool stamped = false;
            // One pixel with R above 200 and G below 80 anywhere in x 5..89, y 5..24 is enough, so
            // the check does not depend on the stamp's exact text or font.
            for (int x = 5; x < 90; x++)
                for (int y = 5; y < 25; y++)
                    stamped |= frame.GetPixel(x, y).R > 200 && frame.GetPixel(x, y).G < 80;
            Assert.True(stamped, "the stamp is drawn in red");
        }

        [Fact]
        public void CameraPlaysItsChannelWithItsStampAndAJpegCameraInItsFullView()
        {
            Ui.LogInOwner();
            Form host = new Form { Size = new Size(320, 260) };
            // Docked with Fill, the player gets the whole 320x260 form.
            UCCamera camera = new UCCamera(1) { Dock = DockStyle.Fill };
            host.Controls.Add(camera);
            host.Show();
            AssertPlaysGreenWithRedStamp(Ui.Get<VideoSourcePlayer>(camera, "ctrlPlayer"));
            // Stops the stream before the form closes so it does not keep running into the second
            // half of the test.
            camera.CloseCurrentVideoSource();
            host.Close();

            // Points the same row at the jpeg endpoint of the same local server, so the full view
            // is checked with single-image polling as well as the mjpeg stream.
            Camera saved = Camera.GetByPrimaryKey(1);
            saved.Url = "http://127.0.0.1:18091/jpeg";
            saved.VideoStream = "jpeg";
            saved.Save();
            try
            {
                Ui.LogInOwner();
                // The control is never shown; calling its double-click handler is enough to open
                // frmCameraFull, and Single fails if none or several are open.
                Ui.Click(new UCCamera(1), "ctrlPlayer_DoubleClick");
                frmCameraFull full = Application.OpenForms.OfType<frmCameraFull>().Single();
                AssertPlaysGreenWithRedStamp(Ui.Get<VideoSourcePlayer>(full, "ctrlPlayer"));
                full.Close();
            }
            finally
            {
                // Restores the mjpeg URL even when an assertion fails, since other tests read
                // camera 1 from the same database.
                saved.Url = "http://127.0.0.1:18091/mjpeg";
                saved.VideoStream = "mjpeg";
                saved.Save();
            }
        }

        /// <summary>
        /// Builds a 64x48 dark blue frame, with a white 24x24 square at (20, 10) when square is
        /// true; two calls with the same flag give identical pixels.
        /// </summary>
        static Bitmap Picture(bool square)
        {
            Bitmap bitmap = new Bitmap(64, 48);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.DarkBlue);
                if (square)
                    g.FillRectangle(Brushes.White, 20, 10, 24, 24);
            }
            return bitmap;
        }

        [Fact]
        public void MotionFlashesTheBorderOnlyForDifferentFrames()
        {
            Ui.LogInOwner();
            UCCamera camera = new UCCamera(0);
            // Turns the alarm on; motion detection is expected to be ticked already.
            Ui.Get<UICheckBox>(camera, "chkAlarm").Checked = true;
            Assert.True(Ui.Get<UICheckBox>(camera, "chkMotion").Checked);
            VideoSourcePlayer player = Ui.Get<VideoSourcePlayer>(camera, "ctrlPlayer");
            // Two identical plain frames: the second matches the first, so flash stays 0.
            foreach (bool square in new[] { false, false })
                Ui.Call(camera, "videoSourcePlayer_NewFrame", player, Picture(square));
            Assert.Equal(0, Ui.Get<int>(camera, "flash"));

            // The square changes 576 of the 3072 pixels, which counts as motion and sets flash to
            // 10.
            Ui.Call(camera, "videoSourcePlayer_NewFrame", player, Picture(true));
            Assert.Equal(10, Ui.Get<int>(camera, "flash"));
            // Each timer tick swaps the border colour: the first tick after motion draws red, the
            // next black.
            Ui.Call(camera, "alarmTimer_Tick", null, EventArgs.Empty);
            Assert.Equal(Color.Red, player.BorderColor);
            Ui.Call(camera, "alarmTimer_Tick", null, EventArgs.Empty);
            Assert.Equal(Color.Black, player.BorderColor);
        }

        /// <summary>
        /// Shown before use, so the tests read the dialog as the user would see it.
        /// </summary>
        static frmAlarm Alarm(int channel)
        {
            frmAlarm form = new frmAlarm(channel);
            form.Show();
            return form;
        }

        /// <summary>
        /// The dialog's device checkboxes in layout order; their names are device codes such as RE2
        /// and DC.
        /// </summary>
        static UICheckBox[] Boxes(frmAlarm form)
        {
            return Ui.Get<TableLayoutPanel>(form, "ctrlLayout").Controls.OfType<UICheckBox>().ToArray();
        }

        [Fact]
        public void AlarmSavesAndReloadsTheDevicesOfAChannel()
        {
            // Adds a DC group at order 2 so the dialog has exactly one DC box to tick.
            DeviceTests.Add(4, 2);
            frmAlarm form = Alarm(2);
            Assert.Equal("2", Ui.Get<UIComboBox>(form, "cboChannel").SelectedValue);
            UICheckBox[] boxes = Boxes(form);
            // First accepts several boxes named RE2, while Single requires exactly one DC box.
            boxes.First(b => b.Name == "RE2").Checked = true;
            boxes.Single(b => b.Name == "DC").Checked = true;
            // A successful save shows exactly this one message.
            Assert.Equal(new[] { "Thông tin đã được lưu trữ" }, Ui.Run(() => Ui.Click(form, "btnSave_Click")));
            form.Close();

            FilterCollection fc = new FilterCollection();
            fc.Filters.Add(new FilterColumn(PC.Alarm.CameraId, FilterOperator.Equal, 2));
            Alarm saved = (Alarm)Prilelix.DAL.Domain.Prilelix.Alarm.GetList(fc, null)[0];
            // Each ticked box becomes one '*'-separated command 1|ALARM|code|1; sorting makes the
            // check independent of the order they were joined in.
            Assert.Equal(new[] { "1|ALARM|DC|1", "1|ALARM|RE2|1" }, saved.Command.Split('*').OrderBy(c => c).ToArray());

            form = Alarm(2);
            Assert.All(Boxes(form).Where(b => b.Name == "RE2" || b.Name == "DC"), b => Assert.True(b.Checked));
            // Changing the channel reloads the boxes from that channel's saved row, and channel 1
            // has none ticked.
            Ui.Get<UIComboBox>(form, "cboChannel").SelectedValue = "1";
            Assert.All(Boxes(form), b => Assert.False(b.Checked));
            // Channel 1 saved with nothing ticked shows nothing ticked after channel 2.
            Ui.Run(() => Ui.Click(form, "btnSave_Click"));
            Ui.Get<UIComboBox>(form, "cboChannel").SelectedValue = "2";
            Ui.Get<UIComboBox>(form, "cboChannel").SelectedValue = "1";
            Assert.All(Boxes(form), b => Assert.False(b.Checked));
            form.Close();

            // A product with no camera has no channel: saving does nothing.
            FormBase.ProductId = "PX9999";
            form = Alarm(0);
            Assert.Empty(Ui.Run(() => Ui.Click(form, "btnSave_Click")));
            form.Close();
            // Logs the owner in again so later tests do not run as product PX9999.
            Ui.LogInOwner();
        }

        [Fact]
        public void WebCameraStatusStripFollowsItsContainer()
        {
            Ui.LogInOwner();
            // Browser events are simulated by calling the browser's protected On methods directly.
            UCWebCamera panel = new UCWebCamera();
            WebBrowserContainer container = Ui.Get<WebBrowserContainer>(panel, "webBrowserContainer");
            WebBrowser browser = Ui.Get<WebBrowser>(container, "_browser");
            ToolStripProgressBar progress = Ui.Get<ToolStripProgressBar>(panel, "webBrowserProgressBar");

            Ui.Call(browser, "OnProgressChanged", new WebBrowserProgressChangedEventArgs(50, 200));
            // The container records the latest progress pair, and the strip's bar mirrors it while
            // loading is incomplete.
            Assert.Equal((50, 200), (container.WebBrowserCurrentProgress, container.WebBrowserMaximumProgress));
            Assert.True(progress.Available);
            Assert.Equal((50, 200), (progress.Value, progress.Maximum));

            // Current equal to maximum counts as finished: the bar is hidden and its maximum reset
            // to 0.
            Ui.Call(browser, "OnProgressChanged", new WebBrowserProgressChangedEventArgs(200, 200));
            Assert.False(progress.Available);
            Assert.Equal(0, progress.Maximum);

            Ui.Call(browser, "OnStatusTextChanged", EventArgs.Empty);
            // A null status text is compared as empty on both sides.
            Assert.Equal(browser.StatusText ?? string.Empty, Ui.Get<ToolStripStatusLabel>(panel, "statusStripWebBrowserStatusLabel").Text ?? string.Empty);

            // Hidden, then shown again: the strip and a new browser are back.
            panel.Visible = false;
            panel.Visible = true;
            // The container is looked up again because showing the panel is expected to rebuild
            // it; the panel must then hold exactly the strip followed by the container.
            WebBrowserContainer shown = Ui.Get<WebBrowserContainer>(panel, "webBrowserContainer");
            Assert.False(shown.IsDisposed);
            Assert.Equal(new Control[] { Ui.Get<StatusStrip>(panel, "statusStrip"), shown }, panel.Controls.Cast<Control>().ToArray());
            panel.Dispose();
        }
    }
}
