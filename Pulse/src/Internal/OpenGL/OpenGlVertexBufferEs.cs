/*
 * Maps and unmaps a vertex buffer through the OES map-buffer extension of OpenGL ES 2.0. It binds
 * the buffer first because both calls act on the bound array buffer.
 */
using System;
using OpenTK.Graphics.ES20;
using Pulse.Graphics;
using BufferUsage = Pulse.Graphics.BufferUsage;

#pragma warning disable 1591

namespace Pulse.Internal.OpenGL {
	class OpenGlVertexBufferEs : OpenGlAbstractVertexBuffer {
		public OpenGlVertexBufferEs(OpenGlAbstractGraphicsDevice device, VertexDescription description, int vertexCount, BufferUsage usage)
			: base(device, description, vertexCount, usage) {
		}

		protected override IntPtr MapInternal(BufferMapMode mapMode) {
			OpenglDevice.BindVertexBuffer(this);
			switch (mapMode) {
				case BufferMapMode.Write:
					return GL.Oes.MapBuffer(All.ArrayBuffer, All.WriteOnlyOes);
				default:
					// Only write mapping is supported; any other mode throws
					// NotSupportedException.
					throw new NotSupportedException();
			}
		}

		protected override void UnMapInternal() {
			OpenglDevice.BindVertexBuffer(this);
			GL.Oes.UnmapBuffer(All.ArrayBuffer);
		}
	}
}


#pragma warning restore
