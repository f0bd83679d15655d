/*
 * Base for device textures that records the surface format and whether alpha is premultiplied,
 * with context handling from GraphicsResource. SurfaceSize computes how many bytes a surface of a
 * given format and size takes.
 */
namespace Pulse.Graphics {
    public abstract class Texture : GraphicsResource {
        public readonly bool PremultipliedAlpha;
        public readonly SurfaceFormat Format;

        protected Texture (IGraphicsDevice device, SurfaceFormat format, bool premultipliedAlpha)
            : base (device) {
            PremultipliedAlpha = premultipliedAlpha;
            Format = format;
        }

        public static int SurfaceSize (SurfaceFormat format, int width, int height) {
            int size = 0;
            // width × height is computed in int arithmetic, so very large sizes overflow.
            int pixelCount = width * height;

            switch (format) {
                // https://developer.apple.com/library/ios/samplecode/GLEssentials/Listings/06_-_Textures_Images_TextureFilter_cpp.html#//apple_ref/doc/uid/DTS40008793-06___Textures_Images_TextureFilter_cpp-DontLinkElementID_80
                case SurfaceFormat.RgbPvrtc4:
                case SurfaceFormat.RgbaPvrtc4:
                    // Example: a 256 × 256 four-bit PVRTC image has 65536 pixels and takes 32768
                    // bytes.
                    size = pixelCount >> 1; // (pixelsCount * 4) / 8
                    break;
                case SurfaceFormat.RgbPvrtc2:
                case SurfaceFormat.RgbaPvrtc2:
                    // At two bits per pixel the same 256 × 256 image takes 16384 bytes.
                    size = pixelCount >> 2; // (pixelsCount * 2) / 8
                    break;
                case SurfaceFormat.Rgb888:
                    size = pixelCount * 3;
                    break;
                case SurfaceFormat.Rgba8888:
                case SurfaceFormat.Bgra8888:
                    // Example: a 100 × 50 Rgba8888 surface is 5000 pixels times 4, which is 20000
                    // bytes.
                    size = pixelCount * 4;
                    break;
                case SurfaceFormat.LuminanceAlpha:
                    size = pixelCount * 2;
                    break;
                case SurfaceFormat.Rgb565:
                case SurfaceFormat.Rgba4444:
                case SurfaceFormat.Argb4444:
                case SurfaceFormat.Rgba5551:
                case SurfaceFormat.Argb1555:
                    size = pixelCount * 2;
                    break;
                case SurfaceFormat.Luminance:
                case SurfaceFormat.Alpha:
                    size = pixelCount;
                    break;
            }

            // A format not listed above yields 0.
            return size;
        }
    }
}
