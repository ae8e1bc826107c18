// Stands in for the IP camera (a device) that the camera panels play. An HTTP listener on
// 127.0.0.1 that draws a picture for the channel of the "ch" query: its number, the time and a
// square that moves from frame to frame. /mjpeg answers with a multipart MJPEG stream of such
// frames; any other path with one JPEG picture.
using System.Net;
using System.Text;
using SkiaSharp;

namespace StandIns;

sealed class CameraStandIn
{
    public void Start(int port)
    {
        Program.ServeHttp(port, Answer);
        Console.WriteLine("camera stand-in on 127.0.0.1:" + port);
    }

    static void Answer(HttpListenerContext context)
    {
        int.TryParse(context.Request.QueryString["ch"], out int channel);
        try
        {
            if (context.Request.Url.AbsolutePath == "/mjpeg")
            {
                context.Response.ContentType = "multipart/x-mixed-replace; boundary=frame";
                Stream output = context.Response.OutputStream;
                for (int i = 0; ; i++)
                {
                    byte[] jpeg = Frame(channel, i);
                    output.Write(Encoding.ASCII.GetBytes("--frame\r\nContent-Type: image/jpeg\r\nContent-Length: " + jpeg.Length + "\r\n\r\n"));
                    output.Write(jpeg);
                    output.Write(Encoding.ASCII.GetBytes("\r\n"));
                    output.Flush();
                    Thread.Sleep(100);
                }
            }
            byte[] picture = Frame(channel, Environment.TickCount / 100);
            context.Response.ContentType = "image/jpeg";
            context.Response.OutputStream.Write(picture);
            context.Response.Close();
        }
        catch (Exception e) when (e is HttpListenerException || e is IOException || e is ObjectDisposedException)
        {
        }
    }

    static byte[] Frame(int channel, int number)
    {
        using var bitmap = new SKBitmap(320, 240);
        using (var canvas = new SKCanvas(bitmap))
        {
            canvas.Clear(channel % 2 == 0 ? new SKColor(40, 60, 90) : new SKColor(60, 90, 40));
            using var square = new SKPaint { Color = SKColors.White };
            canvas.DrawRect(number * 8 % 280, 100, 40, 40, square);
            using var font = new SKFont { Size = 18 };
            canvas.DrawText("ch " + channel + "  " + DateTime.Now.ToString("HH:mm:ss"), 10, 230, font, square);
        }
        using SKData data = bitmap.Encode(SKEncodedImageFormat.Jpeg, 80);
        return data.ToArray();
    }
}
