/*
 * Abstract Texture2D subtype that hands device, format, size and the premultiplied-alpha flag
 * unchanged to Texture2D.
 */
namespace Pulse.Graphics {
    public abstract class RenderTarget2D : Texture2D {
        protected RenderTarget2D (IGraphicsDevice device, SurfaceFormat format, int width, int height, bool premultipliedAlpha) :
            base(device, format, width, height, premultipliedAlpha) { }
    }
}
