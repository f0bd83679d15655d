/*
 * Counts rendering work. DrawCall adds to running totals, and EndFrame copies them into the Frame
 * fields and zeroes them, so those fields show the last finished frame.
 */
namespace Pulse.Graphics {
    public struct GraphicsDeviceInfo {
        public RenderingApi RenderingApi;
        public GraphicsDeviceCapabilities Capabilities;
        public int MaxTextureUnit;
        public int MaxTextureSize;

        public int FrameDrawCallsCount;
        public int FrameIndicesCount;
        public int FrameVerticesCount;

        public int DrawCallsCount;

        private int _indicesCount;
        private int _verticesCount;

        /// <summary>
        /// Calls compile in only where the Profile symbol is defined. Because this is a struct, the
        /// call must reach the stored instance, not a copy, or the counts are lost.
        /// </summary>
        [System.Diagnostics.Conditional("Profile")]
        public void DrawCall (int indicesCount, int verticesCount) {
            _indicesCount += indicesCount;
            _verticesCount += verticesCount;

            DrawCallsCount++;
        }

        [System.Diagnostics.Conditional("Profile")]
        public void EndFrame () {
            FrameDrawCallsCount = DrawCallsCount;
            FrameIndicesCount = _indicesCount;
            FrameVerticesCount = _verticesCount;

            DrawCallsCount = 0;
            _indicesCount = 0;
            _verticesCount = 0;
        }
    }
}
