using System;
using System.Runtime.InteropServices;
using Pulse.Graphics.States;

namespace Pulse.Graphics.Batching
{
	/// <summary>
	/// Standard batcher for drawing quad sprites
	/// </summary>
	public class QuadBatcher : Disposable, IQuadBatcher
	{
		readonly VertexDescription _vertexDescription;
		readonly IGraphicsDevice _device;
		readonly unsafe byte* _pointer;
		GCHandle _handle;

		ProjectionState _projectionState;
		BlendState _blendState;
		SamplerState _samplerState;
		RasterizerState _rasterizerState;
		StencilState _stencilState;
		Effect _effect;
		Texture _texture;

		int _currentVertex;
		int _currentIndex;

		public readonly RenderSupport RenderSupport;

		public unsafe QuadBatcher(RenderSupport renderSupport, VertexDescription description)
		{
			RenderSupport = renderSupport;
			_vertexDescription = description;
			_device = renderSupport.GraphicsDevice;
			// Sized for the most quads one draw can hold; PrepareBatch flushes before that size
			// would be exceeded.
			var vertices = new byte[RenderSupport.MaxQuadsNumber * RenderSupport.VerticesPerQuad * _vertexDescription.Stride];
			_handle = GCHandle.Alloc(vertices, GCHandleType.Pinned);
			_pointer = (byte*)_handle.AddrOfPinnedObject();
		}

		/// <summary>
		/// Setups internal state of batcher for drawing
		/// </summary>
		/// <param name="blendState">Custom BlendState</param>
		/// <param name="samplerState">Custom SamplerState</param>
		/// <param name="rasterizerState">Custom RasterizerState</param>
		/// <param name="stencilState">Custom StencilState</param>
		/// <param name="projectionState">Custom ProjectionState</param>
		/// <param name="effect">Custom Effect</param>
		public void Begin(
			BlendState blendState,
			SamplerState samplerState,
			RasterizerState rasterizerState,
			StencilState stencilState,
			ProjectionState projectionState,
			Effect effect
		)
		{
			_projectionState = projectionState ?? RenderSupport.DefaultProjectionState;
			_blendState = blendState ?? RenderSupport.DefaultBlendState;
			_samplerState = samplerState ?? RenderSupport.DefaultSamplerState;
			_rasterizerState = rasterizerState ?? RenderSupport.DefaultRasterizerState;
			_stencilState = stencilState ?? RenderSupport.DefaultStencilState;
			_effect = effect;

			_texture = null;
			_currentIndex = 0;
			_currentVertex = 0;
		}

		/// <summary>
		/// Draws existing quads.
		/// </summary>
		public void End()
		{
			Flush();
		}

		/// <summary>
		/// Exposes RenderSupport
		/// </summary>
		/// <returns>RenderSupport used to create this batcher</returns>
		public RenderSupport GetRenderSupport() => RenderSupport;

		/// <summary>
		/// Prepare internal batching buffers for drawing.
		/// Guaranteed that requested amount of quads will fit into internal buffers
		/// </summary>
		/// <param name="texture">Texture to use while drawing</param>
		/// <param name="quadCount">Quad count that should be drawn</param>
		public void PrepareBatch(Texture2D texture, int quadCount)
		{
			// Flushes on a texture change or when the quads would not fit, e.g. with 4 vertices
			// per quad, 10 more quads need 40 free vertices.
			if(!ReferenceEquals(_texture, texture) || _currentVertex + quadCount * RenderSupport.VerticesPerQuad > RenderSupport.MaxQuadsNumber * RenderSupport.VerticesPerQuad)
			{
				Flush();
				_texture = texture;
			}
		}

		/// <summary>
		/// Allocates internal buffers for drawing using provided size.
		/// </summary>
		/// <param name="quadCount">Quads count to allocate</param>
		/// <returns>Buffer with allocated space for drawing</returns>
		public unsafe IntPtr AllocBuffer(int quadCount)
		{
			// Byte offset of the first free vertex, taken before the counters move forward.
			var ret = _vertexDescription.Stride * _currentVertex;
			_currentVertex += quadCount * RenderSupport.VerticesPerQuad;
			// Only a count; indices come from the shared RenderSupport.QuadIndices buffer, so
			// vertices are never reindexed.
			_currentIndex += quadCount * RenderSupport.IndicesPerQuad;
			return (IntPtr)(_pointer + ret);
		}

		unsafe void Flush()
		{
			if(_currentIndex > 0)
			{
				_device.ProjectionState = _projectionState;
				_device.BlendState = _blendState;
				_device.RasterizerState = _rasterizerState;
				_device.StencilState = _stencilState;
				_device.SamplerStates[0] = _samplerState;
				_device.Textures[0] = _texture;
				_effect?.Begin();
				// The shared quad index buffer is used with vertices starting at 0, which is why
				// every flush resets both counters.
				_device.Indices = RenderSupport.QuadIndices.IndexBuffer;
				_device.DrawIndexedUserPrimitives(PrimitiveType.TriangleList, _vertexDescription, (IntPtr)_pointer, _currentVertex, 0, _currentIndex);
				_effect?.End();

				_currentIndex = 0;
				_currentVertex = 0;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				_handle.Free();
			}
		}
	}
}
