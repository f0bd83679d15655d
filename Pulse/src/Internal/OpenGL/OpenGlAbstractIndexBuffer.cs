using System;
using OpenTK.Graphics.ES20;
using Pulse.Graphics;
using BufferUsage = Pulse.Graphics.BufferUsage;

namespace Pulse.Internal.OpenGL
{
    /// <summary>
    /// Represents foundation class for index buffer implementation (only for OpenGL Es 2.0).
    /// </summary>
    internal abstract class OpenGlAbstractIndexBuffer : IndexBuffer
    {
        /// <summary>
        /// The reference on OpenGl device.
        /// </summary>
        protected readonly OpenGlAbstractGraphicsDevice OpenglDevice;

        /// <summary>
        /// The index buffer id.
        /// </summary>
        internal int IndexBufferId;

        /// <summary>
        /// OpenGl constant for concrete index buffer access pattern.
        /// </summary>
        private readonly OpenTK.Graphics.ES20.BufferUsage _usage;

        /// <summary>
        /// Initializes a new instance of OpenGlAbstractIndexBuffer.
        /// </summary>
        /// <param name="device">The OpenGl device.</param>
        /// <param name="size">The concrete size of indices in buffer.</param>
        /// <param name="indexCount">The amount of indices that buffer should contain.</param>
        /// <param name="usage">The access pattern for the index buffer.</param>
        protected OpenGlAbstractIndexBuffer(OpenGlAbstractGraphicsDevice device, IndexSize size, int indexCount, BufferUsage usage)
            : base(device, size, indexCount, usage)
        {
            // The engine usage value is converted once and reused by every upload.
            _usage = OpenGlHelper.BufferUsage2Gl(usage);

            OpenglDevice = device;

            Init();
        }

        #region Private methods

        /// <summary>
        /// Creates new opengl buffer for indices data.
        /// </summary>
        private void Init()
        {
            // Also runs on context ready, so the buffer gets a new id after a context loss.
            IndexBufferId = OpenGlHelper.GenBuffer();
            
            OpenglDevice.BindIndexBuffer(this);
            // Allocates Stride times ElementsCount bytes with no data; content is uploaded later
            // through SetData or SetSubData.
            GL.BufferData(BufferTarget.ElementArrayBuffer, new IntPtr(Stride * ElementsCount), IntPtr.Zero, _usage);
        }

        /// <summary>
        /// Destroys opengl buffer for indices data.
        /// </summary>
        private void DeInit()
        {
            GL.DeleteBuffers(1, ref IndexBufferId);
            IndexBufferId = 0;
        }

        #endregion

        /// <summary>
        /// Copies concrete amount of primitives from unmanaged memory to the buffer.
        /// </summary>
        /// <param name="data">The data to copy.</param>
        /// <param name="indexCount">Number of primitives to copy.</param>
        protected override void SetData(nint data, int indexCount)
        {
            OpenglDevice.BindIndexBuffer(this);
            // Reallocates the store to exactly this many indices, which can shrink it below the
            // created size.
            GL.BufferData(BufferTarget.ElementArrayBuffer, new IntPtr((int)IndexSize * indexCount), data, _usage);
        }

        /// <summary>
        /// Updates a subset of the data in the buffer with data from unmanaged memory.
        /// </summary>
        /// <param name="data">The data to copy.</param>
        /// <param name="offset">The offset int bytes from which starts coping.</param>
        /// <param name="indexCount">Amount of primitives to copy.</param>
        protected override void SetSubData(nint data, int offset, int indexCount)
        {
            OpenglDevice.BindIndexBuffer(this);
            // Offset and count are in indices and are turned into bytes; for example offset 3 with
            // four-byte indices starts at byte 12.
            GL.BufferSubData(BufferTarget.ElementArrayBuffer, new IntPtr((int)IndexSize * offset), new IntPtr((int)IndexSize * indexCount), data);
        }

        #region Event handlers

        /// <summary>
        /// The GL buffer is gone with the context, so only the id is released here and Init makes a
        /// new one on ready.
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
