// Stands in for AForge.Controls.VideoSourcePlayer (AForge.NET, not served by any registry): a
// control that plays a video source. Each new frame goes to NewFrame, where its handler may draw
// on it, and is then shown inside a border of BorderColor. Frames are handled and drawn on the
// control's own thread, as drawing from two threads at once is not safe under Mono.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using AForge.Video;

namespace AForge.Controls
{
    public class VideoSourcePlayer : Control
    {
        public delegate void NewFrameHandler(object sender, ref Bitmap image);

        private IVideoSource videoSource;
        private Bitmap currentFrame;
        private int frameWaiting;
        private Color borderColor = Color.Black;

        public VideoSourcePlayer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public event NewFrameHandler NewFrame;

        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                Invalidate();
            }
        }

        public IVideoSource VideoSource
        {
            get { return videoSource; }
            set
            {
                if (videoSource != null)
                    videoSource.NewFrame -= videoSource_NewFrame;
                videoSource = value;
                if (videoSource != null)
                    videoSource.NewFrame += videoSource_NewFrame;
            }
        }

        public bool IsRunning
        {
            get { return videoSource != null && videoSource.IsRunning; }
        }

        public void Start()
        {
            if (videoSource != null)
                videoSource.Start();
        }

        public void SignalToStop()
        {
            if (videoSource != null)
                videoSource.SignalToStop();
        }

        public void Stop()
        {
            if (videoSource != null)
                videoSource.Stop();
        }

        // A copy of the frame shown, or null before the first one.
        public Bitmap GetCurrentVideoFrame()
        {
            return currentFrame == null ? null : (Bitmap)currentFrame.Clone();
        }

        // At most one frame waits for the control's thread; a frame that comes while one waits is dropped.
        private void videoSource_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            if (Interlocked.CompareExchange(ref frameWaiting, 1, 0) != 0)
                return;
            Bitmap frame = (Bitmap)eventArgs.Frame.Clone();
            try
            {
                BeginInvoke((MethodInvoker)delegate { ShowFrame(frame); });
            }
            catch (InvalidOperationException)
            {
                frame.Dispose();
                frameWaiting = 0;
            }
        }

        private void ShowFrame(Bitmap frame)
        {
            frameWaiting = 0;
            NewFrame?.Invoke(this, ref frame);
            if (currentFrame != null)
                currentFrame.Dispose();
            currentFrame = frame;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle inside = new Rectangle(1, 1, ClientSize.Width - 2, ClientSize.Height - 2);
            if (currentFrame != null)
                e.Graphics.DrawImage(currentFrame, inside);
            else
                e.Graphics.Clear(BackColor);
            using (Pen pen = new Pen(borderColor))
                e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }
    }
}
