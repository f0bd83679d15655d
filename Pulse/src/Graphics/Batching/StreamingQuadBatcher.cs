using System;
using Pulse.Graphics.States;

namespace Pulse.Graphics.Batching
{
	/// <summary>
	/// Standard batcher for quad sprites drawing.
	/// Uses streaming buffers for better performance. 
	/// For more efficient batching usage you need to <see cref="WrappedBuffer.Map"/> buffers.
	/// </summary>
	public class StreamingQuadBatcher : Disposable, IQuadBatcher
	{
		readonly IGraphicsDevice _device;
		readonly StreamingBuffer _streamingBuffer;

		ProjectionState _projectionState;
		BlendState _blendState;
		SamplerState _samplerState;
		RasterizerState _rasterizerState;
		StencilState _stencilState;
		Effect _effect;
		Texture _texture;

		int _currentIndex;
		int _indexCount;

		public readonly RenderSupport RenderSupport;

		public StreamingQuadBatcher(RenderSupport renderSupport, VertexDescription description)
		{
			RenderSupport = renderSupport;
			_device = renderSupport.GraphicsDevice;
			// Vertex capacity of MaxQuadsNumber quads; indices come from
			// RenderSupport.QuadIndices, which this batcher does not own.
			VertexBuffer vertexBuffer = _device.CreateVertexBuffer(description, RenderSupport.MaxQuadsNumber * RenderSupport.VerticesPerQuad, BufferUsage.Dynamic);
			_streamingBuffer = new StreamingBuffer(_device, vertexBuffer);
			_streamingBuffer.Map();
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
		}

		/// <summary>
		/// Draws existing quads.
		/// </summary>
		public void End()
		{
			if(_indexCount > 0)
			{
				_streamingBuffer.UnMap();
				RenderQuads();
				_streamingBuffer.Map();
			}
		}

		public RenderSupport GetRenderSupport() => RenderSupport;

		/// <summary>
		/// Prepare internal batching buffers for drawing.
		/// Guaranteed that requested amount of quads will fit into internal buffers
		/// </summary>
		/// <param name="texture">Texture to use while drawing</param>
		/// <param name="quadCount">Quad count that should be drawn</param>
		public void PrepareBatch(Texture2D texture, int quadCount)
		{
			// Capacity is counted in vertices: quadCount times VerticesPerQuad.
			if(!_streamingBuffer.CheckCapacity(quadCount * RenderSupport.VerticesPerQuad))
			{
				_streamingBuffer.UnMap();

				if(_indexCount > 0) RenderQuads();

				_texture = texture;
				// A remapped buffer starts at the beginning, so the first quad index offset goes
				// back to 0.
				_currentIndex = 0;
				_streamingBuffer.Remap();
			}
			else if(!ReferenceEquals(_texture, texture))
			{
				if(_indexCount > 0)
				{
					_streamingBuffer.UnMap();
					RenderQuads();
					_streamingBuffer.Map();
				}
				_texture = texture;
			}
		}

		/// <summary>
		/// Allocates internal buffers for drawing using provided size.
		/// </summary>
		/// <param name="quadCount">Quads count to allocate</param>
		/// <returns>Buffer with allocated space for drawing</returns>
		public IntPtr AllocBuffer(int quadCount)
		{
			// The index count grows by IndicesPerQuad per quad and is drawn later against the
			// shared quad index buffer.
			_indexCount += quadCount * RenderSupport.IndicesPerQuad;
			return _streamingBuffer.Alloc(quadCount * RenderSupport.VerticesPerQuad);
		}

		void RenderQuads()
		{
			_device.ProjectionState = _projectionState;
			_device.BlendState = _blendState;
			_device.RasterizerState = _rasterizerState;
			_device.StencilState = _stencilState;
			_device.SamplerStates[0] = _samplerState;
			_device.Textures[0] = _texture;
			_effect?.Begin();
			_device.Indices = RenderSupport.QuadIndices.IndexBuffer;
			_device.SetVertexBuffer((VertexBuffer)_streamingBuffer.Buffer);
			// _currentIndex is the first index after the quads already drawn from this mapping, so
			// only the new quads are drawn.
			_device.DrawIndexedPrimitives(PrimitiveType.TriangleList, _currentIndex, _indexCount);
			_effect?.End();
			_currentIndex += _indexCount;

			_indexCount = 0;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				_streamingBuffer.UnMap();
				_streamingBuffer.Dispose();
			}
		}
	}
}
