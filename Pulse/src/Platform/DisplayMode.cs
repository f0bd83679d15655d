/*
 * A plain value type for a screen mode: width, height, orientation and a stencil value. Size
 * builds a new Size from Width and Height on each read.
 */
using Pulse;

namespace Pulse.Platform
{
    public struct DisplayMode
    {
        public ScreenOrientation Orientation;
        public int Width;
        public int Height;
        public int Stencil;

        public DisplayMode(int width, int height, ScreenOrientation orientation, int stencil)
        {
            Orientation = orientation;
            Width = width;
            Height = height;
            Stencil = stencil;
        }

       public Size Size
        {
            get { return new Size(Width, Height); }
        }
    }
}
