/*
 * Wraps a framebuffer with its size and the rules the device uses for scissor, viewport and
 * projection orientation. The framebuffer view flips viewport Y from a top-based input to a
 * bottom-based GL rectangle and reports VerticalScale 1. The render target view passes viewports
 * through unchanged and reports -1.
 */
using Pulse.Graphics;

namespace Pulse.Internal.OpenGL
{  
    public abstract class OpenGlAbstractTargetView
    {
        public readonly int FrameBufferId;

        public readonly int Width;

        public readonly int Height;

        protected OpenGlAbstractTargetView(int frameBufferId, int width, int height)
        {
            FrameBufferId = frameBufferId;
            Width = width;
            Height = height;
        }

        public abstract Rectangle ConvertScissor(Rectangle scissor);

        public abstract Rectangle ConvertViewPort(ViewPort viewport);

        public abstract float VerticalScale { get;}
    }

    public class OpenGlFrameBufferView : OpenGlAbstractTargetView
    {
        public OpenGlFrameBufferView(int frameBufferId, int width, int height)
            : base(frameBufferId, width, height)
        {
        }

        public override Rectangle ConvertScissor(Rectangle scissor)
        {
            return scissor;
        }

        public override Rectangle ConvertViewPort(ViewPort viewport)
        {
            // Y is measured from the bottom: Height 600, Top 100 and viewport Height 200 give 600
            // - 100 - 200 = 300.
            return new Rectangle(viewport.Left, Height - viewport.Top - viewport.Height, viewport.Width, viewport.Height);
        }

        public override float VerticalScale
        {
            get { return 1f; }
        }
    }

    public class OpenGlRenderTargetView : OpenGlAbstractTargetView
    {
        public OpenGlRenderTargetView(int frameBufferId, int width, int height)
            : base(frameBufferId, width, height)
        {
        }

        public override Rectangle ConvertScissor(Rectangle scissor)
        {
            return scissor;
        }

        public override Rectangle ConvertViewPort(ViewPort viewport)
        {
            // Coordinates pass through unchanged; the device instead sends VerticalScale -1 with
            // the projection for these targets.
            return new Rectangle(viewport.Left, viewport.Top, viewport.Width, viewport.Height);
        }

        public override float VerticalScale
        {
            get { return - 1f; }
        }
    }
}
