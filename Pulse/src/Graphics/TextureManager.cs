/*
 * Builds and caches single-colour textures, filling a CPU pixel array with the description's
 * colour and uploading it through the device.
 */
using System;
using System.Runtime.InteropServices;

namespace Pulse.Graphics {
    /// <summary>
    /// Plain textures of one colour, cached by description (size, colour, premultiplied flag).
    /// </summary>
    public class TextureManager : AbstractContentManager<Texture2D, TextureDescription> {
        public TextureManager (IThreadEnvironment threadEnvironment, IGraphicsDevice device)
            : base (threadEnvironment, device) { }

        protected override Texture2D CreateResource (TextureDescription description) {
            var width = description.Size.Width;
            var height = description.Size.Height;
            var color = description.Color;
            // Four bytes per pixel in R, G, B, A order; a 2x2 description gives 16 bytes.
            var pixels = new byte[width * height * 4];
            for (int i = 0; i < pixels.Length; i += 4) {
                pixels[i] = color.R;
                pixels[i + 1] = color.G;
                pixels[i + 2] = color.B;
                pixels[i + 3] = color.A;
            }

            // The array is pinned so its address stays fixed while the device reads it; the handle
            // is freed even if creation throws.
            var handle = GCHandle.Alloc (pixels, GCHandleType.Pinned);
            try {
                // Rgba8888 matches the byte order written into the array above.
                return Device.CreateTexture<Texture2D> (SurfaceFormat.Rgba8888, width, height, description.Premultiplied, handle.AddrOfPinnedObject ());
            } finally {
                handle.Free ();
            }
        }
    }
}
