/*
 * Fronts three batchers (quads, quads with float color, indexed primitives), choosing streaming
 * versions when the device reports MapBuffer, and keeps a stack of BatchStates for them. Callers
 * run Begin, then a Use* call before each draw, with PushStates/PopStates around drawing, and
 * finally End. State changes are lazy: pushes and pops only mark the stack, and the next Use* call
 * restarts the active batcher only when the batcher switches or the top states differ from those
 * it last began with.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Pulse.Dev;
using Pulse.Graphics.States;

namespace Pulse.Graphics.Batching
{
	/// <summary>
	/// Aggregates multiple batchers and a state stack.
	/// </summary>
	public class Batcher : Disposable
	{
		readonly IQuadBatcher _quadBatcher;
		readonly IQuadBatcher _quadBatcherColorF;
		readonly IPrimitiveBatcher _primitiveBatcher;
		readonly BatchStates _states;
		/// <summary>
		/// The top entry holds the states the active batcher should draw with; Begin seeds it with
		/// _states.
		/// </summary>
		readonly Stack<BatchStates> _statesStack;

		IBatcher _currentBatcher;
		/// <summary>
		/// The states the current batcher last began with; the flag below is set by push/pop until
		/// the next Use* or Flush checks it.
		/// </summary>
		BatchStates _lastDrawingStates;
		bool _stackChanged;

		public readonly RenderSupport RenderSupport;

		public Batcher(RenderSupport support)
		{
			RenderSupport = support;
			_statesStack = new Stack<BatchStates>();
			_states = new BatchStates();

			if(support.GraphicsDevice.Info.Capabilities.HasFlag(GraphicsDeviceCapabilities.MapBuffer))
			{
				_quadBatcher =
					new StreamingQuadBatcher(support, VertexPosition2DColorTexture.Description);
				_quadBatcherColorF =
					new StreamingQuadBatcher(support, VertexPosition2DColorFTexture.Description);
				_primitiveBatcher =
					new StreamingPrimitiveBatcher(support, IndexSize.UnsignedShort, VertexPosition2DColorTexture.Description);
			}
			else
			{
				_quadBatcher = new QuadBatcher(support, VertexPosition2DColorTexture.Description);
				_quadBatcherColorF = new QuadBatcher(support, VertexPosition2DColorFTexture.Description);
				_primitiveBatcher =
					new PrimitiveBatcher(support, IndexSize.UnsignedShort, VertexPosition2DColorTexture.Description);
			}

			_currentBatcher = _quadBatcher;
		}

		/// <summary>
		/// Choose standard IQuadBatcher for render states from stack
		/// </summary>
		/// <returns>Standard IQuadBatcher</returns>
		public IQuadBatcher UseQuadBatcher()
		{
			UseBatcher(_quadBatcher);
			return _quadBatcher;
		}

		/// <summary>
		/// Choose special IQuadBatcher with color, marked as PreMultipliedAlpha==0, 
		/// for render states from stack
		/// </summary>
		/// <returns>IQuadBatcher, witch can take not premultiplied color</returns>
		public IQuadBatcher UseQuadBatcherColorF()
		{
			UseBatcher(_quadBatcherColorF);
			return _quadBatcherColorF;
		}
		public IPrimitiveBatcher UsePrimitiveBatcher()
		{
			UseBatcher(_primitiveBatcher);
			return _primitiveBatcher;
		}

		/// <summary>
		/// Prepare batcher before scene drawing.
		/// </summary>
		public void Begin()
		{
			_statesStack.Clear();
			_statesStack.Push(_states);
			_lastDrawingStates = _states;
			_stackChanged = false;
			// Null states make the batcher fall back to RenderSupport defaults; this begins
			// whichever batcher was active when the previous End ran.
			_currentBatcher.Begin(null, null, null, null, null, null);
		}

		/// <summary>
		/// Finishes drawing of batcher
		/// </summary>
		public void End()
		{
			_currentBatcher.End();
		}

		/// <summary>
		/// Flushes drawing data. Batcher continues work with same states.
		/// </summary>
		public void Flush()
		{
			// Ending draws the pending data; beginning again with the top states lets drawing
			// continue under them.
			_currentBatcher.End();
			_stackChanged = false;
			var state = _statesStack.Peek();
			_lastDrawingStates = state;
			_currentBatcher.Begin(state.BlendState, state.SamplerState, state.RasterizerState,
				state.StencilState, state.ProjectionState, state.Effect);
		}

		/// <summary>
		/// Return last set of active states. 
		/// Shouldn't be used for states modifications (for that use methods below).
		/// </summary>
		/// <returns>Current actual sate</returns>
		public BatchStates PeekStates() => _statesStack.Peek();

		public void PushStates(Effect effect) => PushStates(null, null, null, null, null, effect);

		public void PushStates(BlendState blendState, Effect effect) => PushStates(blendState, null, null, null, null, effect);
		public void PushStates(
			BlendState blendState = null,
			SamplerState samplerState = null,
			RasterizerState rasterState = null,
			StencilState stencilState = null,
			ProjectionState projectionState = null,
			Effect effect = null
		)
		{
			// Non-null arguments overwrite those fields of the top value before it is pushed; null
			// ones keep what the top already had.
			var state = _statesStack.Peek();

			if(blendState != null) state.BlendState = blendState;
			if(samplerState != null) state.SamplerState = samplerState;
			if(rasterState != null) state.RasterizerState = rasterState;
			if(stencilState != null) state.StencilState = stencilState;
			if(projectionState != null) state.ProjectionState = projectionState;
			if(effect != null) state.Effect = effect;

			_statesStack.Push(state);
			_stackChanged = true;
		}

		[Conditional("DEBUG")]
		void CheckState(ref BatchStates state)
		{
			if(DebugOptions.DisableBatchState)
			{
				state.BlendState = null;
				state.SamplerState = null;
				state.RasterizerState = null;
				state.StencilState = null;
				state.ProjectionState = null;
				state.Effect = null;
			}
		}
		public void PushStates(BatchStates state)
		{
			// Pushed as given, without merging the top; null fields make the batcher's Begin use
			// RenderSupport defaults.
			_statesStack.Push(state);
			_stackChanged = true;
		}

		public BatchStates PopStates()
		{
			// Stack.Pop throws on an empty stack; popping the entry Begin pushed makes Peek in
			// Use*, Flush and PushStates throw until the next Begin.
			_stackChanged = true;
			return _statesStack.Pop();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				_quadBatcher.Dispose();
				_quadBatcherColorF.Dispose();
				_primitiveBatcher.Dispose();
			}
		}

		void UseBatcher(IBatcher batcher)
		{
			// Switching ends the old batcher, which draws its pending data, and begins the new one
			// with the top states; this also settles any pending stack change.
			if(!ReferenceEquals(_currentBatcher, batcher))
			{
				var state = _statesStack.Peek();
				_currentBatcher.End();
				batcher.Begin(state.BlendState, state.SamplerState, state.RasterizerState,
					state.StencilState, state.ProjectionState, state.Effect);
				_lastDrawingStates = state;
				_stackChanged = false;
				_currentBatcher = batcher;
			}

			if(_stackChanged)
			{
				_stackChanged = false;
				var state = _statesStack.Peek();
				// Example: PushStates(blend) then PopStates leaves the same top as the last drawn
				// states, so Equals holds and nothing is restarted.
				if(!state.Equals(_lastDrawingStates))
				{
					_currentBatcher.End();
					_currentBatcher.Begin(state.BlendState, state.SamplerState, state.RasterizerState,
						state.StencilState, state.ProjectionState, state.Effect);
					_lastDrawingStates = state;
				}
			}
		}
	}
}
