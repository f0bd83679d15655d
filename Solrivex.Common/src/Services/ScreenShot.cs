/*
 * Mutable holder for captured image bytes and dimensions; note the constructor takes width before
 * height.
 */
using Pulse;

namespace Solrivex.Common.Services
{
    public class ScreenShot
    {
        public ScreenShot(byte[] bytes, int width, int height)
        {
            Bytes = bytes;
            Height = height;
            Width = width;
        }

        public byte[] Bytes { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
    }
}
