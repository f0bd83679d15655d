/*
 * Describes how one vertex description feeds a shader program. Each element ties a GL attribute
 * location to a vertex format and a byte offset inside a vertex, and the layout adds the stride
 * between vertices. OpenGlShaderProgram.ProcessVertices builds these layouts and caches them.
 */
using Pulse.Graphics;

namespace Pulse.Internal.OpenGL {
    internal struct OpenGlInputElement {
        public readonly int Location;
        public readonly VertexFormat Format;
        public readonly int Offset;

        public OpenGlInputElement(int location, VertexFormat format,
            int offset) {

            Location = location;
            Format = format;
            Offset = offset;
        }
    }

    internal class OpenGlInputLayout {
        public readonly OpenGlInputElement[] Elements;
        public readonly int Stride;

        public OpenGlInputLayout(int stride, OpenGlInputElement[] elements) {
            Elements = elements;
            Stride = stride;
        }
    }
}
