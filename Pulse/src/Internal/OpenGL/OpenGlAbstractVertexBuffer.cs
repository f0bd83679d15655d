using System;
using OpenTK.Graphics.ES20;
using Pulse.Graphics;
using BufferUsage = Pulse.Graphics.BufferUsage;

namespace Pulse.Internal.OpenGL
{
    /// <summary>
    /// Represents a foundation class for vertex buffer implementation (only for OpenGL Es 2.0).
    /// </summary>
    internal abstract class OpenGlAbstractVertexBuffer : VertexBuffer
    {        
        /// <summary>
        /// The reference on OpenGl device.
        /// </summary>
        protected readonly OpenGlAbstractGraphicsDevice OpenglDevice;

        /// <summary>
        /// The vertex buffer id.
        /// </summary>
        internal int VertexBufferId;

        /// <summary>
        /// OpenGl constant for concrete vertex buffer access pattern.
        /// </summary>
        private readonly OpenTK.Graphics.ES20.BufferUsage _usage;

        /// <summary>
        /// Initializes a new instance of OpenGlAbstractVertexBuffer.
        /// </summary>
        /// <param name="device">The OpenGl device.</param>
        /// <param name="description">The description of vertex format in buffer.</param>
        /// <param name="vertexCount">The amount of primitives that buffer should contain.</param>
        /// <param name="usage">The access pattern for the vertex buffer.</param>
        protected OpenGlAbstractVertexBuffer(OpenGlAbstractGraphicsDevice device, VertexDescription description, int vertexCount, BufferUsage usage)
            : base(device, description, vertexCount, usage)
        {
            _usage = OpenGlHelper.BufferUsage2Gl(usage);

            OpenglDevice = device;

            Init();
        }

        #region Init & DeInit

        /// <summary>
        /// Also runs on context ready, giving the buffer a fresh id after the context comes back.
        /// </summary>
        private void Init()
        {
            GL.GenBuffers(1, out VertexBufferId);
            
            OpenglDevice.BindVertexBuffer(this);
            // Allocates room for ElementsCount vertices with no data.
            GL.BufferData(BufferTarget.ArrayBuffer, new IntPtr(Stride * ElementsCount), IntPtr.Zero, _usage);
        }

        private void DeInit()
        {
            GL.DeleteBuffers(1, ref VertexBufferId);
            VertexBufferId = 0;
        }

        #endregion

        /// <summary>
        /// Copies concrete amount of primitives from unmanaged memory to the buffer.
        /// </summary>
        /// <param name="data">The data to copy.</param>
        /// <param name="vertexCount">Number of primitives to copy.</param>
        protected override void SetData(nint data, int vertexCount)
        {
            OpenglDevice.BindVertexBuffer(this);
            // Reallocates to vertexCount vertices, which can change the buffer size.
            GL.BufferData(BufferTarget.ArrayBuffer, new IntPtr(Stride * vertexCount), data, _usage);
        }

        /// <summary>
        /// Updates a subset of the data in the buffer with data from unmanaged memory.
        /// </summary>
        /// <param name="data">The data to copy.</param>
        /// <param name="offset">The offset int bytes from which starts coping.</param>
        /// <param name="vertexCount">Amount of primitives to copy.</param>
        protected override void SetSubData(nint data, int offset, int vertexCount)
        {
            OpenglDevice.BindVertexBuffer(this);
            // Offset and count are in vertices; for stride 20, offset 2 starts at byte 40.
            GL.BufferSubData(BufferTarget.ArrayBuffer, new IntPtr(Stride * offset), new IntPtr(Stride * vertexCount), data);
        }

        #region Event handlers

        /// <summary>
        /// Ids from the lost context are invalid, so the id is released and made again on ready.
        /// </summary>
        protected override void OnContextLost()
        {
            DeInit();
        }

        protected override void OnContextReady()
        {
            Init();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Free own resources
                DeInit();
            }

            base.Dispose(disposing);
        }
    }
}
