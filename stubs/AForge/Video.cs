// Stands in for AForge.Video (AForge.NET, not served by any registry): video sources that read a
// camera over HTTP, a multipart MJPEG stream or one JPEG picture after another, and raise each
// frame as a Bitmap. The HTTP requests go over a plain socket, one connection each.
using System;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AForge.Video
{
    public class NewFrameEventArgs : EventArgs
    {
        public NewFrameEventArgs(Bitmap frame)
        {
            Frame = frame;
        }

        public Bitmap Frame { get; }
    }

    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);

    public interface IVideoSource
    {
        event NewFrameEventHandler NewFrame;
        int FramesReceived { get; }
        bool IsRunning { get; }
        void Start();
        void SignalToStop();
        void Stop();
    }

    // What both sources share: the address and login, and the thread that reads the frames.
    public abstract class HttpVideoSource : IVideoSource
    {
        private Thread thread;
        private volatile bool stopping;
        private int framesReceived;

        public string Source { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }

        public event NewFrameEventHandler NewFrame;

        // Frames received since the last read.
        public int FramesReceived
        {
            get { return Interlocked.Exchange(ref framesReceived, 0); }
        }

        public bool IsRunning
        {
            get { return thread != null && thread.IsAlive; }
        }

        public void Start()
        {
            if (IsRunning)
                return;
            stopping = false;
            thread = new Thread(Run) { IsBackground = true };
            thread.Start();
        }

        public void SignalToStop()
        {
            stopping = true;
        }

        public void Stop()
        {
            stopping = true;
            if (thread != null)
                thread.Join(2000);
        }

        protected bool Stopping
        {
            get { return stopping; }
        }

        // Asks for the source with an HTTP/1.0 GET (the login as basic authorization) and reads
        // the body of the answer; the connection closes after.
        protected void Read(Action<Stream> read)
        {
            Uri uri = new Uri(Source);
            using (TcpClient client = new TcpClient(uri.Host, uri.Port))
            {
                NetworkStream stream = client.GetStream();
                string request = "GET " + uri.PathAndQuery + " HTTP/1.0\r\nHost: " + uri.Authority + "\r\n";
                if (!string.IsNullOrEmpty(Login))
                    request += "Authorization: Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(Login + ":" + Password)) + "\r\n";
                byte[] bytes = Encoding.ASCII.GetBytes(request + "\r\n");
                stream.Write(bytes, 0, bytes.Length);
                string status = ReadLine(stream);
                if (!status.Contains(" 200 "))
                    throw new IOException("The camera answered " + status);
                while (ReadLine(stream) != string.Empty)
                {
                }
                read(stream);
            }
        }

        protected static string ReadLine(Stream stream)
        {
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) != '\n')
            {
                if (b < 0)
                    throw new IOException("The stream ended");
                if (b != '\r')
                    line.Append((char)b);
            }
            return line.ToString();
        }

        protected void OnFrame(byte[] jpeg)
        {
            using (Bitmap frame = (Bitmap)Image.FromStream(new MemoryStream(jpeg)))
            {
                Interlocked.Increment(ref framesReceived);
                NewFrame?.Invoke(this, new NewFrameEventArgs(frame));
            }
        }

        private void Run()
        {
            while (!stopping)
            {
                try
                {
                    ReadFrames();
                }
                catch (SocketException)
                {
                    Thread.Sleep(500);
                }
                catch (IOException)
                {
                    Thread.Sleep(500);
                }
            }
        }

        protected abstract void ReadFrames();

        protected static byte[] ReadAll(Stream stream, int length)
        {
            byte[] data = new byte[length];
            int read = 0;
            while (read < length)
            {
                int n = stream.Read(data, read, length - read);
                if (n <= 0)
                    throw new IOException("The stream ended");
                read += n;
            }
            return data;
        }
    }

    // A multipart/x-mixed-replace stream of JPEG parts, each with its Content-Length.
    public class MJPEGStream : HttpVideoSource
    {
        protected override void ReadFrames()
        {
            Read(stream =>
            {
                while (!Stopping)
                {
                    int length = -1;
                    string line;
                    while ((line = ReadLine(stream)) != string.Empty || length < 0)
                    {
                        // A part is framed only by its Content-Length header, so a stream whose
                        // parts lack it never yields a frame here. AForge's MJPEGStream finds each
                        // part by its boundary instead.
                        if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                            length = int.Parse(line.Substring(15).Trim());
                    }
                    OnFrame(ReadAll(stream, length));
                }
            });
        }
    }

    // One JPEG picture per request, asked again and again.
    public class JPEGStream : HttpVideoSource
    {
        protected override void ReadFrames()
        {
            MemoryStream jpeg = new MemoryStream();
            Read(stream => stream.CopyTo(jpeg));
            OnFrame(jpeg.ToArray());
            // The pause between pictures is fixed at 40 ms. AForge's JPEGStream takes it from its
            // FrameInterval property, which defaults to no pause.
            Thread.Sleep(40);
        }
    }
}
