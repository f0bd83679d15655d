using System;
using System.Runtime.InteropServices;

namespace Pulse.Graphics {
    /// <summary>
    /// Two-dimensional texture of Width by Height pixels in Format. The inverse sizes turn pixel
    /// coordinates into texture coordinates (0..1). Uploads go through the device implementation
    /// and must run on the thread that owns the graphics context.
    /// </summary>
    public abstract class Texture2D : Texture {
        public readonly int Width;
        public readonly int Height;
        public readonly float InverseWidth;
        public readonly float InverseHeight;

        protected Texture2D (IGraphicsDevice device, SurfaceFormat format, int width, int height, bool premultipliedAlpha)
            : base (device, format, premultipliedAlpha) {
            Width = width;
            Height = height;
            InverseWidth = 1f / width;
            InverseHeight = 1f / height;
        }

        public Size Size {
            get { return new Size (Width, Height); }
        }

        protected abstract void SetDataInternal (IntPtr data, int level);

        protected abstract void SetSubDataInternal (IntPtr data, int level, int x, int y, int width, int height);

        /// <summary>
        /// Replaces the whole texture; data holds Width by Height pixels in Format.
        /// </summary>
        public void SetData (IntPtr data) {
            SetDataInternal (data, 0);
        }

        public void SetData (byte[] data) {
            var handle = GCHandle.Alloc (data, GCHandleType.Pinned);
            try {
                SetDataInternal (handle.AddrOfPinnedObject (), 0);
            } finally {
                handle.Free ();
            }
        }

        /// <summary>
        /// Replaces the width by height pixel block whose top-left corner is at x, y.
        /// </summary>
        public void SetSubData (IntPtr data, int x, int y, int width, int height) {
            SetSubDataInternal (data, 0, x, y, width, height);
        }
    }
}
