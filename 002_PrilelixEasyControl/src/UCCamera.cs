/*
 * Shows one channel of a network camera in a user control, with optional motion detection that
 * flashes the player border when motion is found. The constructor loads the stream URL, login and
 * alarm flag from the first camera record for the current product. The Load event then builds an
 * MJPEG or JPEG stream and hands it to the player through OpenVideoSource, which first closes any
 * running source. Each frame passes through videoSourcePlayer_NewFrame, which stamps the channel
 * label and, when detection is on, records the motion level and arms the flash counter. Two
 * WinForms timers read this shared state on the UI thread: one reports frames per second, the
 * other counts the flash down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using AForge;
using AForge.Imaging;
using AForge.Vision.Motion;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.EasyControl.ClassControl;
using DevExpress.XtraSplashScreen;
namespace Prilelix.EasyControl
{
    public class UCCamera : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Null means the next timer_Tick starts a new measurement instead of computing a rate, so
        /// OpenVideoSource resets it for each new source.
        /// </summary>
        private Stopwatch stopWatch = null;
        private ProviderConstants PC = ProviderConstants.Default;
        /// <summary>
        /// Differences each frame against the one before it and marks the changed areas on the
        /// frame itself.
        /// </summary>
        private MotionDetector detector = new MotionDetector(
                new TwoFramesDifferenceDetector(),
                new MotionAreaHighlighting());
        /// <summary>
        /// Motion level above which the border starts flashing; scaled by 500 in DrawMotionHistory,
        /// it puts the yellow band at 7 pixels.
        /// </summary>
        private float motionAlarmLevel = 0.015f;
        /// <summary>
        /// Recent motion levels, oldest first, capped at 300 entries so the graph fits the width of
        /// a frame.
        /// </summary>
        private List<float> motionHistory = new List<float>();
        /// <summary>
        /// Set to -1 whenever the processing algorithm cannot count objects.
        /// </summary>
        private int detectedObjectsCount = -1;
        /// <summary>
        /// Remaining alarm ticks; odd and even values alternate the border colour.
        /// </summary>
        private int flash = 0;
        private string url = string.Empty;
        private string userName = string.Empty;
        private string pwd = string.Empty;
        private int channel = 0;
        private int channelSelected = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Timer alarmTimer;
        private Janus.Windows.EditControls.UICheckBox chkMotion;
        private Janus.Windows.EditControls.UICheckBox chkAuto;
        private Janus.Windows.EditControls.UICheckBox chkAlarm;
        private AForge.Controls.VideoSourcePlayer ctrlPlayer;
        private Janus.Windows.Common.JanusSuperTip ctrlTooltip;
        private Janus.Windows.Ribbon.RibbonContextMenu ctrlSetting;
        private Janus.Windows.Ribbon.DropDownCommand mnuAlarm;

        public UCCamera(int ch)
        {
             // Set before InitializeComponent so the channel is known before the control can load.
             channelSelected = ch;              
             InitializeComponent();             
             // Runs after InitializeComponent because it sets chkAlarm, which must already exist.
             LoadInitCamera();          
        }

        private void UCCamera_Load(object sender, EventArgs e)
        {         
             StartVideo();
        }
        private void LoadInitCamera()
        {            
            Prilelix.DAL.Domain.Prilelix.Camera c = null;
            FilterCollection filters = new FilterCollection();
            // Only the first matching record is used; if none exists the URL and login keep their
            // empty defaults.
            filters.Filters.Add(new FilterColumn(PC.Camera.ProductId, FilterOperator.Equal, FormBase.ProductId));
            System.Collections.ArrayList array = Prilelix.DAL.Domain.Prilelix.Camera.GetList(filters, null);
            if (array.Count == 0)            
                return;            
            c = array[0] as Prilelix.DAL.Domain.Prilelix.Camera;
            url = c.Url;
            channel = c.Channel;
            userName = c.UserName;
            pwd = c.Password;
            chkAlarm.Checked = c.IsAlarm;            
        }
        private void StartVideo()
        {
            if (FormBase.Camera == null)
                return;
            Prilelix.DAL.Domain.Prilelix.Camera c = FormBase.Camera;
            // The stream type comes from FormBase.Camera, but the URL and login come from the
            // fields LoadInitCamera filled. ToUpper makes the match case-insensitive, and any
            // value other than MJPEG falls back to single JPEG snapshots.
            if (c.VideoStream.ToUpper() == "MJPEG")
            {
                AForge.Video.MJPEGStream Source = new AForge.Video.MJPEGStream();
                // The channel index is zero-based in the query, so channel 0 requests "?ch=0"
                // while the label shows "Camera 1".
                Source.Source = url + "?ch=" + channelSelected.ToString();
                Source.Login = userName;
                Source.Password = pwd;
                Source.Start();
                OpenVideoSource(Source);
            }
            else
            {
                AForge.Video.JPEGStream Source = new AForge.Video.JPEGStream();
                Source.Source = url + "?ch=" + channelSelected.ToString();
                Source.Login = userName;
                Source.Password = pwd;                
                Source.Start();
                OpenVideoSource(Source);
            }       
        }
        private void OpenVideoSource(AForge.Video.IVideoSource source)
        {
            this.Cursor = Cursors.WaitCursor;
            // Closing first keeps the player from holding two sources and clears the motion
            // history left by the previous stream.
            CloseCurrentVideoSource();
            ctrlPlayer.VideoSource = source;
            ctrlPlayer.Start();
            stopWatch = null;
            timer.Start();
            alarmTimer.Start();           
            this.Cursor = Cursors.Default;
        }
        public void CloseCurrentVideoSource()
        {
            if (ctrlPlayer.VideoSource != null)
            {
                ctrlPlayer.SignalToStop();
                // Waits up to 30 × 100 ms = 3 seconds for a graceful stop before forcing one.
                for (int i = 0; i < 30; i++)
                {
                    if (!ctrlPlayer.IsRunning)
                        break;
                    System.Threading.Thread.Sleep(100);
                }
                if (ctrlPlayer.IsRunning)
                    ctrlPlayer.Stop();
                ctrlPlayer.VideoSource = null;
                alarmTimer.Stop();                
                motionHistory.Clear();
                if (detector != null)
                {
                    // Without a reset, the first frame of the next stream would be differenced
                    // against the last frame of this one.
                    detector.Reset();
                }
            }
        }

        // New frame received by the player
        private void videoSourcePlayer_NewFrame(object sender, ref Bitmap image)
        {           
               System.Threading.Monitor.Enter(this);
               // The label goes on the frame that the player shows next.
               Graphics graphBitmap = Graphics.FromImage(image);
                   Font drawFont = new Font("Tahoma", 12);
                   SolidBrush drawBrush = new SolidBrush(Color.Red);
                   graphBitmap.DrawString("Camera " + (channelSelected + 1).ToString(), drawFont, drawBrush, new PointF(5, 5));
                   drawBrush.Dispose();
                   drawFont.Dispose();
                   graphBitmap.Dispose();

                   if (chkMotion.Checked)
                   {
                       lock (this)
                       {
                           if (detector != null)
                           {
                               // ProcessFrame returns the moving share of the frame as a fraction
                               // from 0 to 1 and highlights the moving areas on the image.
                               float motionLevel = detector.ProcessFrame(image);
                               if (motionLevel > motionAlarmLevel)
                                   flash = 2 * (1000 / alarmTimer.Interval);
                               // With the detector built at field initialisation this test fails,
                               // so the count stays -1 unless the algorithm is replaced.
                               if (detector.MotionProcessingAlgorithm is BlobCountingObjectsProcessing)
                               {
                                   BlobCountingObjectsProcessing countingDetector = (BlobCountingObjectsProcessing)detector.MotionProcessingAlgorithm;
                                   detectedObjectsCount = countingDetector.ObjectsCount;
                               }
                               else
                               {
                                   detectedObjectsCount = -1;
                               }

                               motionHistory.Add(motionLevel);
                               if (motionHistory.Count > 300)
                               {
                                   motionHistory.RemoveAt(0);
                               }                              
                           }
                       }
                   }
            System.Threading.Monitor.Exit(this);
        }
        private void DrawMotionHistory(Bitmap image)
        {
            Color fillColor1 = Color.FromArgb(128, 0, 255, 0);
            Color fillColor2 = Color.FromArgb(128, 255, 255, 0);
            Color fillColor3 = Color.FromArgb(128, 255, 0, 0);

            // lock image
            BitmapData data = image.LockBits(
                new Rectangle(0, 0, image.Width, image.Height),
                ImageLockMode.ReadWrite, image.PixelFormat);

            // Levels become bar heights at 500 pixels per unit: 0.015 gives an alarm line at 7,
            // and the red band starts at 37.
            int alarmY = (int)(motionAlarmLevel * 500);
            int warningY = 37;

            for (int i = 1, n = motionHistory.Count; i <= n; i++)
            {
                // i = 1 reads the newest sample and draws it at the rightmost column, so older
                // samples move left.
                int v = (int)(motionHistory[n - i] * 500);

                if (v != 0)
                {
                    if (v > 50)
                    {
                        // Clipping at 50 pixels keeps one very high reading from covering the
                        // frame. For example, level 0.08 gives v = 40: green from 0 to 40, yellow
                        // from 7 to 40 and red from 37 to 40.
                        v = 50;
                    }

                    Drawing.Line(data,
                        new IntPoint(image.Width - i, image.Height - 1),
                        new IntPoint(image.Width - i, image.Height - 1 - v),
                        fillColor1);

                    if (v > alarmY)
                    {
                        Drawing.Line(data,
                            new IntPoint(image.Width - i, image.Height - 1 - alarmY),
                            new IntPoint(image.Width - i, image.Height - 1 - v),
                            fillColor2);
                    }

                    if (v > warningY)
                    {
                        Drawing.Line(data,
                            new IntPoint(image.Width - i, image.Height - 1 - warningY),
                            new IntPoint(image.Width - i, image.Height - 1 - v),
                            fillColor3);
                    }
                }
            }

            image.UnlockBits(data);
        }        
       
        private void timer_Tick(object sender, EventArgs e)
        {
            AForge.Video.IVideoSource source = ctrlPlayer.VideoSource;

            if (source != null)
            {
                // The rate is the number of frames received divided by the time since the previous
                // tick. For example, 25 frames over 1000 ms shows "25.00 fps".
                int framesReceived = source.FramesReceived;

                if (stopWatch == null)
                {
                    // The first tick only starts timing, because there is no earlier tick to
                    // measure from.
                    stopWatch = new Stopwatch();
                    stopWatch.Start();
                }
                else
                {
                    stopWatch.Stop();

                    float fps = 1000.0f * framesReceived / stopWatch.ElapsedMilliseconds;
                    this.Text = fps.ToString("F2") + " fps";

                    stopWatch.Reset();
                    stopWatch.Start();
                }
            }
        }

        // On timer event - decrease flash counter
        private void alarmTimer_Tick(object sender, EventArgs e)
        {
            if (flash != 0)
            {
                // The counter still runs down while the alarm is off, so the colour changes only
                // when the alarm is on, and a stale count cannot flash the border later.
                if (chkAlarm.Checked)
                {
                    ctrlPlayer.BorderColor = ((flash % 2) == 1) ? Color.Black : Color.Red;
                }
                flash--;
            }
        }

        #region EVENTS
        private void ctrlPlayer_DoubleClick(object sender, EventArgs e)
        {
            // The wait splash covers the time it takes to build the full view, and it closes as
            // soon as the non-modal window is shown.
            SplashScreenManager.ShowForm(typeof(frmWaiting));   
        
            // The full view and the alarm count channels from 1, as the stamp does.
            frmCameraFull frm = new frmCameraFull(channelSelected + 1, url, userName, pwd);
            frm.Show();          

            SplashScreenManager.CloseForm();            
        }
        private void chkAlarm_CheckedChanged(object sender, EventArgs e)
        {
            // The two handlers copy the state to each other, so motion detection and alarm
            // flashing are always switched on and off together.
            chkMotion.Checked = chkAlarm.Checked;
        }
        private void chkMotion_CheckedChanged(object sender, EventArgs e)
        {           
            chkAlarm.Checked = chkMotion.Checked;           
        }
        private void ctrlSetting_CommandClick(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            SplashScreenManager.ShowForm(typeof(frmWaiting));

            frmAlarm frm = new frmAlarm(channelSelected + 1);
            // Modal, so the splash closes only after the alarm settings dialog is dismissed.
            frm.ShowDialog(this);

            SplashScreenManager.CloseForm();
        }
        #endregion               

        protected override void Dispose(bool disposing)
        {
            // The components container owns both timers, the tooltip and the context menu, so
            // disposing it releases all of them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Builds the child controls and wires their events. alarmTimer is enabled from creation
        /// with the 200 ms interval that the flash count depends on, while the FPS timer waits for
        /// OpenVideoSource to start it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.Common.SuperTipSettings superTipSettings1 = new Janus.Windows.Common.SuperTipSettings();
            Janus.Windows.Common.SuperTipSettings superTipSettings2 = new Janus.Windows.Common.SuperTipSettings();
            Janus.Windows.Common.SuperTipSettings superTipSettings3 = new Janus.Windows.Common.SuperTipSettings();
            Janus.Windows.Common.SuperTipSettings superTipSettings4 = new Janus.Windows.Common.SuperTipSettings();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCCamera));
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.alarmTimer = new System.Windows.Forms.Timer(this.components);
            this.chkMotion = new Janus.Windows.EditControls.UICheckBox();
            this.chkAuto = new Janus.Windows.EditControls.UICheckBox();
            this.chkAlarm = new Janus.Windows.EditControls.UICheckBox();
            this.ctrlPlayer = new AForge.Controls.VideoSourcePlayer();
            this.ctrlTooltip = new Janus.Windows.Common.JanusSuperTip(this.components);
            this.ctrlSetting = new Janus.Windows.Ribbon.RibbonContextMenu(this.components);
            this.mnuAlarm = new Janus.Windows.Ribbon.DropDownCommand();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // alarmTimer
            // 
            this.alarmTimer.Enabled = true;
            this.alarmTimer.Interval = 200;
            this.alarmTimer.Tick += new System.EventHandler(this.alarmTimer_Tick);
            // 
            // chkMotion
            // 
            this.chkMotion.AutoSize = true;
            this.chkMotion.Location = new System.Drawing.Point(199, 3);
            this.chkMotion.Name = "chkMotion";
            this.chkMotion.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Blue;
            this.chkMotion.Size = new System.Drawing.Size(88, 18);
            superTipSettings1.HeaderText = "Helper";
            superTipSettings1.ImageListProvider = null;
            superTipSettings1.Text = "Nếu bạn muốn kích hoạt chế độ dò tìm chuyển động";
            this.ctrlTooltip.SetSuperTip(this.chkMotion, superTipSettings1);
            this.chkMotion.TabIndex = 13;
            this.chkMotion.Text = "Detect motion";
            this.chkMotion.Visible = false;
            this.chkMotion.VisualStyle = (Janus.Windows.UI.VisualStyle)5;
            this.chkMotion.CheckedChanged += new System.EventHandler(this.chkMotion_CheckedChanged);
            // 
            // chkAuto
            // 
            this.chkAuto.AutoSize = true;
            this.chkAuto.Location = new System.Drawing.Point(3, 3);
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Blue;
            this.chkAuto.Size = new System.Drawing.Size(67, 18);
            superTipSettings2.HeaderText = "Helper";
            superTipSettings2.ImageListProvider = null;
            superTipSettings2.Text = "Nếu bạn muốn kích hoạt chế độ tự động điều chỉnh độ sáng.";
            this.ctrlTooltip.SetSuperTip(this.chkAuto, superTipSettings2);
            this.chkAuto.TabIndex = 14;
            this.chkAuto.Text = "Auto light";
            this.chkAuto.Visible = false;
            this.chkAuto.VisualStyle = (Janus.Windows.UI.VisualStyle)5;
            // 
            // chkAlarm
            // 
            this.chkAlarm.AutoSize = true;
            this.chkAlarm.Location = new System.Drawing.Point(110, 3);
            this.chkAlarm.Name = "chkAlarm";
            this.chkAlarm.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Blue;
            this.chkAlarm.Size = new System.Drawing.Size(48, 18);
            superTipSettings3.HeaderText = "Helper";
            superTipSettings3.ImageListProvider = null;
            superTipSettings3.Text = "Nếu bạn muốn kích hoạt chế độ tự động cảnh báo";
            this.ctrlTooltip.SetSuperTip(this.chkAlarm, superTipSettings3);
            this.chkAlarm.TabIndex = 15;
            this.chkAlarm.Text = "Alarm";
            this.chkAlarm.Visible = false;
            this.chkAlarm.VisualStyle = (Janus.Windows.UI.VisualStyle)5;
            this.chkAlarm.CheckedChanged += new System.EventHandler(this.chkAlarm_CheckedChanged);
            // 
            // ctrlPlayer
            // 
            this.ctrlPlayer.BackColor = System.Drawing.Color.FromArgb(207, 221, 238);
            this.ctrlPlayer.BorderColor = System.Drawing.Color.Teal;
            this.ctrlSetting.SetContextMenu(this.ctrlPlayer, true);
            this.ctrlPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPlayer.Location = new System.Drawing.Point(0, 0);
            this.ctrlPlayer.Name = "ctrlPlayer";
            this.ctrlPlayer.Size = new System.Drawing.Size(290, 205);
            superTipSettings4.HeaderText = "Helper";
            superTipSettings4.ImageListProvider = null;
            superTipSettings4.Text = "Double click để xem màn hình lớn hơn.";
            this.ctrlTooltip.SetSuperTip(this.ctrlPlayer, superTipSettings4);
            this.ctrlPlayer.TabIndex = 17;
            this.ctrlPlayer.VideoSource = null;
            this.ctrlPlayer.NewFrame += new AForge.Controls.VideoSourcePlayer.NewFrameHandler(this.videoSourcePlayer_NewFrame);
            this.ctrlPlayer.DoubleClick += new System.EventHandler(this.ctrlPlayer_DoubleClick);
            // 
            // ctrlTooltip
            // 
            this.ctrlTooltip.AutoPopDelay = 2000;
            this.ctrlTooltip.ImageList = null;
            // 
            // ctrlSetting
            // 
            this.ctrlSetting.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.mnuAlarm});
            this.ctrlSetting.Name = "ctrlSetting";
            this.ctrlSetting.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Blue;
            this.ctrlSetting.CommandClick += new Janus.Windows.Ribbon.CommandEventHandler(this.ctrlSetting_CommandClick);
            // 
            // mnuAlarm
            // 
            this.mnuAlarm.Icon = (System.Drawing.Icon)resources.GetObject("mnuAlarm.Icon");
            this.mnuAlarm.Key = "mnuAlarm";
            this.mnuAlarm.Name = "mnuAlarm";
            this.mnuAlarm.Text = "Thiết lập chế độ cảnh báo";
            // 
            // UCCamera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ctrlPlayer);
            this.Controls.Add(this.chkAlarm);
            this.Controls.Add(this.chkAuto);
            this.Controls.Add(this.chkMotion);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "UCCamera";
            this.Size = new System.Drawing.Size(290, 205);
            this.Load += new System.EventHandler(this.UCCamera_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
