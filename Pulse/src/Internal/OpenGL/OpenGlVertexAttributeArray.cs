/*
 * Keeps one enabled vertex attribute slot pointed at vertex data, skipping GL calls when nothing
 * has changed. The attribute array is enabled once in the constructor. Each Set compares buffer,
 * format, stride and address with the last values and calls GL.VertexAttribPointer only when one
 * differs.
 */
using System;

using Pulse.Graphics;

using OpenTK.Graphics.ES20;

namespace Pulse.Internal.OpenGL {
    internal class OpenGlVertexAttributeArray {
        readonly int _location;

        VertexFormat _format;
        IntPtr _address;
        int _stride;
        int _bufferId;

        public OpenGlVertexAttributeArray(int location) {
            _location = location;
            GL.EnableVertexAttribArray(location);
        }

        /// <summary>
        /// GL reads the pointer from the currently bound array buffer, so the caller binds bufferId
        /// before this call; here the id is only compared.
        /// </summary>
        public void Set(int bufferId, VertexFormat format, int stride, IntPtr address) {
            var changed = (_bufferId != bufferId || format != _format
                || stride != _stride || address != _address);

            if (changed) {
                _bufferId = bufferId;
                _format = format;
                _stride = stride;
                _address = address;

                switch (format) {
                    case VertexFormat.Vector2D:
                        GL.VertexAttribPointer(_location, 2, VertexAttribPointerType.Float,
                            false, stride, address);
                        break;

                    case VertexFormat.Color:
                        // Color is four unsigned bytes normalized by GL, so 255 becomes 1.0 and
                        // 128 about 0.5.
                        GL.VertexAttribPointer(_location, 4, VertexAttribPointerType.UnsignedByte,
                            true, stride, address);
                        break;

                    case VertexFormat.ColorF:
                        GL.VertexAttribPointer(_location, 4, VertexAttribPointerType.Float,
                            false, stride, address);
                        break;

                    // For a format not listed, the cached values still update but no pointer is
                    // set.
                    case VertexFormat.Float:
                        GL.VertexAttribPointer(_location, 1, VertexAttribPointerType.Float,
                            false, stride, address);
                        break;
                }
            }
        }
    }
}
