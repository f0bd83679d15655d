namespace Pulse.Graphics {
    /// <summary>
    /// Hands out space by moving a cursor through one mapped buffer.
    /// </summary>
    public class StreamingBuffer : GraphicsObject {
        public readonly AbstractBuffer Buffer;

        private int _currentElement;
        private unsafe byte* _pointer;

        public StreamingBuffer (IGraphicsDevice device, AbstractBuffer buffer) : base(device) {
            Buffer = buffer;
        }

        /// <summary>
        /// Only Alloc changes the cursor; no reset is shown here, so capacity only goes down.
        /// </summary>
        public bool CheckCapacity(int verticesCount) {
            return _currentElement + verticesCount <= Buffer.ElementsCount;
        }

        /// <summary>
        /// Does not check capacity; call CheckCapacity first. The pointer is only valid while the
        /// buffer is mapped.
        /// </summary>
        public unsafe System.IntPtr Alloc (int verticesCount) {
            int offset = _currentElement * Buffer.Stride;
            _currentElement += verticesCount;
            return new System.IntPtr (_pointer + offset);
        }

        /// <summary>
        /// Maps the buffer again after UnMap; allocation goes on after the space already handed
        /// out.
        /// </summary>
        public unsafe void Map () {
            if (_pointer == null)
                _pointer = (byte*)Buffer.Map (BufferMapMode.WriteNoOverwrite).ToPointer ();
        }

        /// <summary>
        /// Starts over at the beginning of a fresh buffer; what was drawn from the old contents is
        /// no longer needed.
        /// </summary>
        public unsafe void Remap () {
            UnMap ();
            _currentElement = 0;
            _pointer = (byte*)Buffer.Map (BufferMapMode.WriteDiscard).ToPointer ();
        }

        public unsafe void UnMap () {
            if (_pointer != null)
            {
                Buffer.UnMap ();
                _pointer = null;
            }
        }

        protected override unsafe void OnContextLost()
        {
            // The mapping dies with the context; the pointer is cleared without unmapping.
            _pointer = null;
        }

        protected override unsafe void OnContextReady () {
            Buffer.ContextReady ();
            // WriteNoOverwrite mapping means regions already handed out for drawing are not
            // rewritten.
            _pointer = (byte*)Buffer.Map (BufferMapMode.WriteNoOverwrite).ToPointer ();
        }

        protected override void Dispose (bool disposing) {
            if (disposing) {
                UnMap ();
                Buffer.Dispose ();
            }

            base.Dispose(disposing);
        }
    }
}
