// Stands in for AForge.NET's IntPoint and AForge.Imaging.Drawing (not served by any registry):
// a line drawn into locked bitmap data.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AForge
{
    public struct IntPoint
    {
        public int X;
        public int Y;

        public IntPoint(int x, int y)
        {
            X = x;
            Y = y;
        }
    }
}

namespace AForge.Imaging
{
    public static class Drawing
    {
        // Draws the line from start to end, both included, with the colour blended by its alpha;
        // points outside the image are skipped.
        public static void Line(BitmapData data, IntPoint start, IntPoint end, Color color)
        {
            int bytes = Image.GetPixelFormatSize(data.PixelFormat) / 8;
            int steps = Math.Max(Math.Abs(end.X - start.X), Math.Abs(end.Y - start.Y));
            byte[] pixel = new byte[bytes];
            for (int i = 0; i <= steps; i++)
            {
                int x = start.X + (steps == 0 ? 0 : (end.X - start.X) * i / steps);
                int y = start.Y + (steps == 0 ? 0 : (end.Y - start.Y) * i / steps);
                if (x < 0 || y < 0 || x >= data.Width || y >= data.Height)
                    continue;
                IntPtr at = data.Scan0 + y * data.Stride + x * bytes;
                Marshal.Copy(at, pixel, 0, bytes);
                pixel[0] = Blend(pixel[0], color.B, color.A);
                pixel[1] = Blend(pixel[1], color.G, color.A);
                pixel[2] = Blend(pixel[2], color.R, color.A);
                Marshal.Copy(pixel, 0, at, bytes);
            }
        }

        private static byte Blend(byte under, byte over, byte alpha)
        {
            return (byte)((over * alpha + under * (255 - alpha)) / 255);
        }
    }
}
