using System;
using System.Runtime.InteropServices;
using Pulse.Graphics.States;

namespace Pulse.Graphics.Batching
{
	/// <summary>
	/// Standard primitive batcher, uses single index and vertex buffers to batch primitives.
	/// </summary>
	public class PrimitiveBatcher : Disposable, IPrimitiveBatcher
	{
		/// <summary>
		/// Caps both vertices and indices per draw; with 16-bit indices a vertex index can address
		/// at most 65536 entries.
		/// </summary>
		const int MaxIndices = 65536;

		readonly int _indexSize;
		readonly VertexDescription _vertexDescription;
		readonly IGraphicsDevice _device;
		readonly IndexBuffer _indexBuffer;
		readonly byte[] _indices;
		readonly unsafe byte* _verticesPointer;
		readonly unsafe byte* _indicesPointer;

		GCHandle _verticesHandle, _indicesHandle;

		ProjectionState _projectionState;
		BlendState _blendState;
		SamplerState _samplerState;
		RasterizerState _rasterizerState;
		StencilState _stencilState;
		Effect _effect;
		Texture _texture;
		PrimitiveType _primitiveType;

		int _currentVertex;
		int _currentIndex;

		public readonly RenderSupport RenderSupport;
		public unsafe PrimitiveBatcher(RenderSupport renderSupport, IndexSize indexSize, VertexDescription description)
		{
			RenderSupport = renderSupport;
			_device = renderSupport.GraphicsDevice;
			_indexSize = (int)indexSize;
			_vertexDescription = description;

			// Vertex space is sized to the index cap, because PrepareBatch flushes once vertices
			// would pass MaxIndices.
			var vertices = new byte[MaxIndices * description.Stride];
			_indices = new byte[MaxIndices * _indexSize];

			// Always a 16-bit index buffer, whatever indexSize was passed; the CPU-side array size
			// does follow indexSize.
			_indexBuffer = _device.CreateIndexBuffer(IndexSize.UnsignedShort, MaxIndices, BufferUsage.Dynamic);
			// Both arrays stay pinned for the batcher's lifetime so the raw pointers handed out by
			// AllocBuffer remain valid; Dispose frees the pins.
			_verticesHandle = GCHandle.Alloc(vertices, GCHandleType.Pinned);
			_verticesPointer = (byte*)_verticesHandle.AddrOfPinnedObject();
			_indicesHandle = GCHandle.Alloc(_indices, GCHandleType.Pinned);
			_indicesPointer = (byte*)_indicesHandle.AddrOfPinnedObject();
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
			// Undefined never equals a real primitive type, so the first PrepareBatch always
			// records the type and texture.
			_primitiveType = PrimitiveType.Undefined;
			_currentIndex = 0;
			_currentVertex = 0;
		}

		/// <summary>
		/// Draws existing primitives.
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
		/// Guaranteed that requested amount will fit into internal buffers
		/// </summary>
		/// <param name="texture">Texture to use while drawing</param>
		public void PrepareBatch(PrimitiveType primitiveType, Texture2D texture, int indicesCount, int verticesCount)
		{
			// Both the vertex count and the index count are checked against the cap.
			if(!ReferenceEquals(_texture, texture) || _primitiveType != primitiveType || _currentVertex + verticesCount > MaxIndices || _currentIndex + indicesCount > MaxIndices)
			{
				Flush();
				_texture = texture;
				_primitiveType = primitiveType;
			}
		}

		/// <summary>
		/// Allocates internal buffers for drawing using provided size.
		/// </summary>
		/// <param name="indicesCount">Indices count to allocate</param>
		/// <returns>Buffer with allocated space for drawing</returns>
		public unsafe PrimitiveBuffer AllocBuffer(int indicesCount, int verticesCount)
		{
			// BaseVertex is where this allocation's vertices start, so callers offset their
			// indices by it, e.g. 10 vertices already queued gives BaseVertex 10.
			PrimitiveBuffer primitiveBuffer = new PrimitiveBuffer
			{
				BaseVertex = _currentVertex,
				Indices = (IntPtr)(_indicesPointer + _indexSize * _currentIndex),
				Vertices = (IntPtr)(_verticesPointer + _vertexDescription.Stride * _currentVertex)
			};

			// No bounds check here; PrepareBatch must have been called first with at least these
			// counts.
			_currentIndex += indicesCount;
			_currentVertex += verticesCount;

			return primitiveBuffer;
		}

		unsafe void Flush()
		{
			// Nothing is drawn and no device state is touched when no indices were allocated.
			if(_currentIndex > 0)
			{
				_device.ProjectionState = _projectionState;
				_device.BlendState = _blendState;
				_device.RasterizerState = _rasterizerState;
				_device.StencilState = _stencilState;
				_device.SamplerStates[0] = _samplerState;
				_device.Textures[0] = _texture;
				_effect?.Begin();

				// Only the used part of the index array is uploaded, then the vertices go straight
				// from the pinned array.
				_indexBuffer.SetData(_indices, _currentIndex);
				// Set the index buffer for the graphics device
				_device.Indices = _indexBuffer;

				// Draw the primitives using the user primitives method
				_device.DrawIndexedUserPrimitives(_primitiveType, _vertexDescription, (IntPtr)_verticesPointer, _currentVertex, 0, _currentIndex);
				_effect?.End();

				_currentIndex = 0;
				_currentVertex = 0;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				_indexBuffer.Dispose();
				_indicesHandle.Free();
				_verticesHandle.Free();
			}
		}
	}
}
