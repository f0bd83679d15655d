/*
 * Shared static index buffer for drawing quads as triangles. Each group of four vertices gets
 * indices 0,1,2 and 0,2,3. The indices are built once into _indices and uploaded, then uploaded
 * again from that same array when the device context returns.
 */
namespace Pulse.Graphics
{
    public sealed class QuadIndices : GraphicsObject
    {
        public const int MaxIndices = 65532; // must be divisible by 6 => x % 6 = 0
        /// <summary>
        /// 10922 quads × 4 gives 43688 vertices, so the highest index written, 43687, still fits in
        /// a ushort.
        /// </summary>
        public const int MaxVertices = (MaxIndices / 6) * 4; // 4/6 of indices count

        private readonly ushort[] _indices;

        public readonly IndexBuffer IndexBuffer;

        public QuadIndices(IGraphicsDevice device) : base(device)
        {
            ushort baseIndex = 0;
            _indices = new ushort[MaxIndices];
            // Each pass writes one quad's six indices and moves baseIndex on by four; the i + 5
            // check stops before a partial group.
            for (int i = 0; i + 5 < MaxIndices; baseIndex += 4)
            {
                _indices[i++] = baseIndex;
                _indices[i++] = (ushort)(baseIndex + 1);
                _indices[i++] = (ushort)(baseIndex + 2);
                _indices[i++] = baseIndex;
                _indices[i++] = (ushort)(baseIndex + 2);
                _indices[i++] = (ushort)(baseIndex + 3);
            }

            IndexBuffer = device.CreateIndexBuffer(IndexSize.UnsignedShort, _indices.Length, BufferUsage.Static);
            Init();
        }

        private void Init()
        {
            IndexBuffer.SetData(_indices, _indices.Length);
            Dev.Log.WriteLine("recreate index buffer with size {0}", _indices.Length);
        }

        private void DeInit()
        {
        }

        protected override void OnContextLost() { DeInit(); }

        /// <summary>
        /// The buffer is readied first, and then Init writes the kept index array into it again.
        /// </summary>
        protected override void OnContextReady()
        {
            IndexBuffer.ContextReady();
            Init();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                IndexBuffer.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
