/*
 * Maps an index buffer into client memory through the GL_OES_mapbuffer extension and unmaps it
 * again. The buffer is bound before each call because the extension works on whatever element
 * array buffer is currently bound.
 */
using System;

using Pulse.Graphics;

using OpenTK.Graphics.ES20;

namespace Pulse.Internal.OpenGL {
    internal class OpenGlIndexBufferEs : OpenGlAbstractIndexBuffer {
        public OpenGlIndexBufferEs(OpenGlAbstractGraphicsDevice device, IndexSize size,
            int indexCount, Graphics.BufferUsage usage)
            : base(device, size, indexCount, usage) { }

        /// <summary>
        /// Only Write is supported, because the extension offers write-only access; every other map
        /// mode throws NotSupportedException.
        /// </summary>
        protected override IntPtr MapInternal(BufferMapMode mapMode) {
            OpenglDevice.BindIndexBuffer(this);

            switch (mapMode) {
                case BufferMapMode.Write: {
                        return GL.Oes.MapBuffer(All.ElementArrayBuffer, All.WriteOnly);
                    }

                default: {
                        throw new NotSupportedException();
                    }
            }
        }

        protected override void UnMapInternal() {
            // Binds again because another index buffer may have been bound between map and unmap.
            OpenglDevice.BindIndexBuffer(this);
            GL.Oes.UnmapBuffer(All.ElementArrayBuffer);
        }
    }
}
