namespace Pulse.Graphics {
    /// <summary>
    /// GPU buffer of vertices laid out as Description says; one element is one vertex.
    /// </summary>
    public abstract class VertexBuffer : AbstractBuffer {
        public readonly VertexDescription Description;

        protected VertexBuffer (IGraphicsDevice device, VertexDescription description, int vertexCount, BufferUsage bufferUsage)
            : base (device, vertexCount, description.Stride, bufferUsage) {
            Description = description;
        }
    }
}
