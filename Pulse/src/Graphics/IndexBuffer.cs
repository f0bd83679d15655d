/*
 * Passes the index count and the numeric IndexSize value to the base buffer, and keeps the size
 * for callers.
 */
namespace Pulse.Graphics {
    public abstract class IndexBuffer : AbstractBuffer {
        public readonly IndexSize IndexSize;

        protected IndexBuffer (IGraphicsDevice device, IndexSize size, int indexCount, BufferUsage bufferUsage) : base(device, indexCount, (int)size, bufferUsage) {
            IndexSize = size;
        }
    }
}
