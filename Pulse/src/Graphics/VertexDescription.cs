namespace Pulse.Graphics {
    /// <summary>
    /// One attribute of a vertex: what it is used for, its format and its byte offset.
    /// </summary>
    public struct VertexElement {
        public readonly VertexUsage Usage;
        public readonly VertexFormat Format;
        public readonly int Offset;

        public VertexElement (VertexUsage usage, VertexFormat format, int offset) {
            Usage = usage;
            Format = format;
            Offset = offset;
        }
    }

    /// <summary>
    /// Layout of one vertex format. UniqueIndex numbers the formats (below 4) so programs can cache
    /// their attribute layout per format.
    /// </summary>
    public sealed class VertexDescription {
        public readonly int UniqueIndex;
        public readonly int Stride;
        public readonly VertexElement[] Elements;

        public VertexDescription (int uniqueIndex, int stride, params VertexElement[] elements) {
            UniqueIndex = uniqueIndex;
            Stride = stride;
            Elements = elements;
        }
    }
}
