// Stands in for AForge.Vision.Motion (AForge.NET, not served by any registry): motion found by
// differencing each frame with the one before, the changed pixels marked on the frame, and the
// count of moving objects.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AForge.Vision.Motion
{
    public interface IMotionDetector
    {
        // The share of the frame's pixels that changed.
        float ProcessFrame(Bitmap image);
        bool[,] MotionFrame { get; }
        void Reset();
    }

    public interface IMotionProcessing
    {
        void ProcessFrame(Bitmap image, bool[,] motionFrame);
    }

    public class MotionDetector
    {
        private readonly IMotionDetector detector;

        public MotionDetector(IMotionDetector detector, IMotionProcessing processing)
        {
            this.detector = detector;
            MotionProcessingAlgorithm = processing;
        }

        public IMotionProcessing MotionProcessingAlgorithm { get; }

        public float ProcessFrame(Bitmap image)
        {
            float level = detector.ProcessFrame(image);
            if (MotionProcessingAlgorithm != null && detector.MotionFrame != null)
                MotionProcessingAlgorithm.ProcessFrame(image, detector.MotionFrame);
            return level;
        }

        public void Reset()
        {
            // Only the detector is reset here. AForge's MotionDetector.Reset also resets the
            // processing algorithm, but this stub's IMotionProcessing has no Reset.
            detector.Reset();
        }
    }

    // A pixel moved when its grey level differs from the previous frame's by more than 15.
    public class TwoFramesDifferenceDetector : IMotionDetector
    {
        private byte[,] previous;

        public bool[,] MotionFrame { get; private set; }

        public float ProcessFrame(Bitmap image)
        {
            byte[,] grey = Pixels.Grey(image);
            if (previous == null || previous.GetLength(0) != grey.GetLength(0) || previous.GetLength(1) != grey.GetLength(1))
            {
                previous = grey;
                MotionFrame = null;
                return 0;
            }
            int height = grey.GetLength(0), width = grey.GetLength(1), changed = 0;
            MotionFrame = new bool[height, width];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // The threshold is fixed at 15 and no noise suppression follows. AForge's
                    // TwoFramesDifferenceDetector has a settable DifferenceThreshold and
                    // suppresses noise by default.
                    if (Math.Abs(grey[y, x] - previous[y, x]) > 15)
                    {
                        MotionFrame[y, x] = true;
                        changed++;
                    }
                }
            }
            previous = grey;
            return (float)changed / (width * height);
        }

        public void Reset()
        {
            previous = null;
            MotionFrame = null;
        }
    }

    // Tints the moving pixels red.
    public class MotionAreaHighlighting : IMotionProcessing
    {
        public void ProcessFrame(Bitmap image, bool[,] motionFrame)
        {
            Pixels.Edit(image, (x, y, pixel) =>
            {
                if (motionFrame[y, x])
                    pixel[2] = 255;
            });
        }
    }

    // Counts the groups of touching moving pixels.
    public class BlobCountingObjectsProcessing : IMotionProcessing
    {
        public int ObjectsCount { get; private set; }

        public void ProcessFrame(Bitmap image, bool[,] motionFrame)
        {
            int height = motionFrame.GetLength(0), width = motionFrame.GetLength(1), count = 0;
            bool[,] seen = new bool[height, width];
            var stack = new System.Collections.Generic.Stack<Point>();
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    if (!motionFrame[y, x] || seen[y, x])
                        continue;
                    // Every group of touching moving pixels counts here, however small, and
                    // nothing is drawn on the image. AForge's version skips objects under its
                    // minimum size, 10 by 10 by default, and by default highlights the regions it
                    // finds.
                    count++;
                    stack.Push(new Point(x, y));
                    seen[y, x] = true;
                    while (stack.Count > 0)
                    {
                        Point p = stack.Pop();
                        foreach (Point n in new[] { new Point(p.X + 1, p.Y), new Point(p.X - 1, p.Y), new Point(p.X, p.Y + 1), new Point(p.X, p.Y - 1) })
                        {
                            if (n.X >= 0 && n.Y >= 0 && n.X < width && n.Y < height && motionFrame[n.Y, n.X] && !seen[n.Y, n.X])
                            {
                                seen[n.Y, n.X] = true;
                                stack.Push(n);
                            }
                        }
                    }
                }
            }
            ObjectsCount = count;
        }
    }

    internal static class Pixels
    {
        public static byte[,] Grey(Bitmap image)
        {
            byte[,] grey = new byte[image.Height, image.Width];
            Edit(image, (x, y, pixel) => grey[y, x] = (byte)((pixel[2] * 30 + pixel[1] * 59 + pixel[0] * 11) / 100));
            return grey;
        }

        // Visits each pixel as its B, G, R bytes; changes to them are written back.
        public static void Edit(Bitmap image, Action<int, int, byte[]> visit)
        {
            Rectangle all = new Rectangle(0, 0, image.Width, image.Height);
            BitmapData data = image.LockBits(all, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            byte[] bytes = new byte[data.Stride * data.Height];
            Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
            byte[] pixel = new byte[4];
            for (int y = 0; y < data.Height; y++)
            {
                for (int x = 0; x < data.Width; x++)
                {
                    int at = y * data.Stride + x * 4;
                    Array.Copy(bytes, at, pixel, 0, 4);
                    visit(x, y, pixel);
                    Array.Copy(pixel, 0, bytes, at, 4);
                }
            }
            Marshal.Copy(bytes, 0, data.Scan0, bytes.Length);
            image.UnlockBits(data);
        }
    }
}
