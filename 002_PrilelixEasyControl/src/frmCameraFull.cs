/*
 * Plays one camera channel in its own window and stamps the channel number on each frame. The
 * constructor builds an MJPEG or JPEG source for the same address, points the player at it and
 * starts it. The player's NewFrame handler draws the stamp on every frame before it is shown, and
 * closing the form signals the source to stop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Prilelix.EasyControl.ClassControl;

namespace Prilelix.EasyControl
{
    /// <summary>
    /// One camera channel (counted from 1) in a larger player, with its stamp.
    /// </summary>
    public class frmCameraFull : DevExpress.XtraEditors.XtraForm
    {
        private readonly int _channel;
        private AForge.Controls.VideoSourcePlayer ctrlPlayer;

        public frmCameraFull(int channel, string url, string user, string password)
        {
            InitializeComponent();
            _channel = channel;
            Text = "Camera " + channel;
            // The camera's stream as the camera panel plays it: "MJPEG" (any case) as an MJPEG
            // stream, any other as JPEG pictures.
            if (FormBase.Camera.VideoStream.ToUpper() == "MJPEG")
            {
                AForge.Video.MJPEGStream source = new AForge.Video.MJPEGStream();
                // The query counts channels from 0 while the form counts from 1, so channel 3 asks
                // for "?ch=2".
                source.Source = url + "?ch=" + (channel - 1);
                source.Login = user;
                source.Password = password;
                ctrlPlayer.VideoSource = source;
            }
            else
            {
                AForge.Video.JPEGStream source = new AForge.Video.JPEGStream();
                source.Source = url + "?ch=" + (channel - 1);
                source.Login = user;
                source.Password = password;
                ctrlPlayer.VideoSource = source;
            }
            ctrlPlayer.Start();
        }

        private void ctrlPlayer_NewFrame(object sender, ref Bitmap image)
        {
            using (Graphics graphics = Graphics.FromImage(image))
            using (Font font = new Font("Tahoma", 12))
                graphics.DrawString("Camera " + _channel, font, Brushes.Red, new PointF(5, 5));
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // SignalToStop asks the source to stop without waiting for its thread, so closing the
            // form does not block on the stream.
            ctrlPlayer.SignalToStop();
            base.OnFormClosing(e);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ctrlPlayer = new AForge.Controls.VideoSourcePlayer();
            this.SuspendLayout();
            // 
            // ctrlPlayer
            // 
            this.ctrlPlayer.BackColor = System.Drawing.Color.FromArgb(207, 221, 238);
            this.ctrlPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPlayer.Name = "ctrlPlayer";
            this.ctrlPlayer.NewFrame += new AForge.Controls.VideoSourcePlayer.NewFrameHandler(this.ctrlPlayer_NewFrame);
            // 
            // frmCameraFull
            // 
            this.ClientSize = new System.Drawing.Size(660, 500);
            this.Controls.Add(this.ctrlPlayer);
            this.Name = "frmCameraFull";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
