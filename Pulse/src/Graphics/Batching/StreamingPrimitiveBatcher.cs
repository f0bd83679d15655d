/*
 * Batches indexed primitives into a streaming index buffer and a streaming vertex buffer that stay
 * mapped between draws; callers call PrepareBatch, then AllocBuffer to get write addresses. Each
 * run with the same texture and primitive type becomes one DrawIndexedPrimitives call over a range
 * of the index buffer. Writing continues after that range until a buffer runs out of room, when
 * both buffers are remapped and the offsets start again at zero.
 */
using Pulse.Graphics.States;

namespace Pulse.Graphics.Batching
{
	/// <summary>
	/// Batcher that uses streaming buffers for primitive drawing.
	/// For more efficient batching usage you need to <see cref="WrappedBuffer.Map"/> buffers.
	/// </summary>
	public class StreamingPrimitiveBatcher : Disposable, IPrimitiveBatcher
	{
		const int MaxIndices = 65536;

		readonly IGraphicsDevice _device;
		readonly StreamingBuffer _streamingVertexBuffer;
		readonly StreamingBuffer _streamingIndexBuffer;

		ProjectionState _projectionState;
		BlendState _blendState;
		SamplerState _samplerState;
		RasterizerState _rasterizerState;
		StencilState _stencilState;
		Effect _effect;
		Texture _texture;
		PrimitiveType _primitiveType;

		/// <summary>
		/// _indexCount counts indices allocated but not yet drawn, _currentVertex counts vertices
		/// allocated since the last reset, and _currentIndex marks where the pending run starts in
		/// the index buffer.
		/// </summary>
		int _indexCount;
		int _currentVertex;
		int _currentIndex;

		public readonly RenderSupport RenderSupport;

		public StreamingPrimitiveBatcher(RenderSupport renderSupport, IndexSize indexSize, VertexDescription description)
		{
			RenderSupport = renderSupport;
			_device = renderSupport.GraphicsDevice;

			IndexBuffer indexBuffer = _device.CreateIndexBuffer(indexSize, MaxIndices, BufferUsage.Dynamic);
			// The vertex buffer also holds MaxIndices entries, the most a 16-bit index can address
			// when IndexSize.UnsignedShort is used.
			VertexBuffer vertexBuffer = _device.CreateVertexBuffer(description, MaxIndices, BufferUsage.Dynamic);

			_streamingIndexBuffer = new StreamingBuffer(_device, indexBuffer);
			_streamingVertexBuffer = new StreamingBuffer(_device, vertexBuffer);
			// Mapped up front so AllocBuffer has room before the first draw.
			_streamingVertexBuffer.Map();
			_streamingIndexBuffer.Map();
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

			// Counters are not reset here, so drawing after a new Begin continues in the same
			// buffer ranges.
			_texture = null;
			_primitiveType = PrimitiveType.Undefined;
		}

		/// <summary>
		/// Draws existing primitives.
		/// </summary>
		public void End()
		{
			if(_indexCount > 0)
			{
				// Buffers are unmapped for the draw and mapped again afterwards; by then
				// RenderPrimitives has moved _currentIndex past the drawn run.
				_streamingIndexBuffer.UnMap();
				_streamingVertexBuffer.UnMap();
				RenderPrimitives();
				_streamingIndexBuffer.Map();
				_streamingVertexBuffer.Map();
			}
		}

		/// <summary>
		/// Exposes RenderSupport
		/// </summary>
		/// <returns>RenderSupport used to create this batcher</returns>
		public RenderSupport GetRenderSupport() => RenderSupport;

		public void PrepareBatch(PrimitiveType primitiveType, Texture2D texture, int indicesCount, int verticesCount)
		{
			// If either buffer lacks room, pending data is drawn and both buffers restart from
			// offset zero through Remap, with the new texture and type already recorded.
			if(!_streamingIndexBuffer.CheckCapacity(indicesCount) ||
				!_streamingVertexBuffer.CheckCapacity(verticesCount))
			{
				_streamingIndexBuffer.UnMap();
				_streamingVertexBuffer.UnMap();

				if(_indexCount > 0) RenderPrimitives();

				_primitiveType = primitiveType;
				_currentVertex = 0;
				_currentIndex = 0;
				_texture = texture;
				_streamingIndexBuffer.Remap();
				_streamingVertexBuffer.Remap();
			}
			else if(!ReferenceEquals(_texture, texture) || (_primitiveType != primitiveType))
			{
				// Here only the texture or primitive type changed: the pending run is drawn and
				// the new run starts right after it, e.g. 30 indices drawn from 0 leave
				// _currentIndex at 30.
				if(_indexCount > 0)
				{
					_streamingIndexBuffer.UnMap();
					_streamingVertexBuffer.UnMap();
					RenderPrimitives();
					_streamingIndexBuffer.Map();
					_streamingVertexBuffer.Map();
				}
				_primitiveType = primitiveType;
				_texture = texture;
			}
		}

		public PrimitiveBuffer AllocBuffer(int indicesCount, int verticesCount)
		{
			// BaseVertex is where this allocation's vertices start; e.g. allocations of 4 then 6
			// vertices get 0 and 4, leaving _currentVertex at 10.
			PrimitiveBuffer primitiveBuffer = new PrimitiveBuffer
			{
				BaseVertex = _currentVertex,
				Indices = _streamingIndexBuffer.Alloc(indicesCount),
				Vertices = _streamingVertexBuffer.Alloc(verticesCount)
			};

			_indexCount += indicesCount;
			_currentVertex += verticesCount;

			return primitiveBuffer;
		}

		void RenderPrimitives()
		{
			_device.ProjectionState = _projectionState;
			_device.BlendState = _blendState;
			_device.RasterizerState = _rasterizerState;
			_device.StencilState = _stencilState;
			_device.SamplerStates[0] = _samplerState;
			_device.Textures[0] = _texture;
			_effect?.Begin();
			_device.Indices = (IndexBuffer)_streamingIndexBuffer.Buffer;
			_device.SetVertexBuffer((VertexBuffer)_streamingVertexBuffer.Buffer);
			_device.DrawIndexedPrimitives(_primitiveType, _currentIndex, _indexCount);
			_effect?.End();
			// The next run begins after the indices just drawn.
			_currentIndex += _indexCount;

			_indexCount = 0;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				_streamingIndexBuffer.UnMap();
				_streamingIndexBuffer.Dispose();
				_streamingVertexBuffer.UnMap();
				_streamingVertexBuffer.Dispose();
			}
		}
	}
}
