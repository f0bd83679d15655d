/*
 * Base component that keeps its Active, Visible, Initialized and Disposed flags in one enum field.
 * It raises events only when Active, Visible, UpdateOrder or DrawOrder really change, and the
 * sorted component collections listen to those events. A static PropertyMap exposes properties by
 * name, with setters, getters and defaults. Initialize and Deinitialize are guarded by the
 * Initialized flag, so repeated calls are no-ops. Dispose deinitializes first and then releases
 * objects registered with the game's DisposeCollector. The MethodHolder classes wrap delegates so
 * they can be invoked from an object array or typed arguments.
 */
using System;

namespace Pulse.Components
{
	public class GameComponent : IReflectComponent, IDrawable, IUpdateable, System.IDisposable
	{
		/// <summary>
		/// Bit flags combined in one field; a new component starts as Active | Visible.
		/// </summary>
		[System.Flags]
		public enum GameComponentState
		{
			Active = 1,
			Visible = 2,
			Initialized = 4,
			Disposed = 8,
		}

		/// <summary>
		/// Built once per type. Derived classes can pass a map through RegisterProperties and
		/// override GetPropertyMap to return it.
		/// </summary>
		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
		public static readonly MethodMap MethodMap = RegisterMethods(new MethodMap());

		private int _drawOrder;
		private int _updateOrder;
		private GameComponentState _states;

		public readonly Game Game;

		public string Id;

		public virtual PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		public virtual MethodMap GetMethodMap()
		{
			return MethodMap;
		}

		protected static PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<GameComponent, string>("Id", (o, v) => o.Id = v, o => o.Id, null);
			map.Register<GameComponent, bool>("Visible", (o, v) => o.Visible = v, o => o.Visible, true);
			// The order getters read the fields directly, while the setters go through the
			// properties so change events fire.
			map.Register<GameComponent, int>("DrawOrder", (o, v) => o.DrawOrder = v, o => o._drawOrder, 0);
			map.Register<GameComponent, bool>("Active", (o, v) => o.Active = v, o => o.Active, true);
			map.Register<GameComponent, int>("UpdateOrder", (o, v) => o.UpdateOrder = v, o => o._updateOrder, 0);
			map.Register<GameComponent, bool>("Hidden", (o, v) => o.Hidden = v, o => o.Hidden, false);
			return map;
		}

		protected static MethodMap RegisterMethods(MethodMap map)
		{
			return map;
		}

		public GameComponent(Game game)
		{
			Game = game;
			_states = GameComponentState.Active | GameComponentState.Visible;
		}

		/// <summary>
		/// Finalizer path: Dispose(false) does nothing in this base class, because it releases
		/// owned objects only when disposing is true.
		/// </summary>
		~GameComponent()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			// A second call skips all cleanup and only writes a log line.
			if (!IsDisposed)
			{
				GC.SuppressFinalize(this);
				// Deinitialize runs before Dispose(true), so OnDeinitialize still sees owned
				// objects that the collector has not disposed yet.
				Deinitialize();
				Dispose(true);
				_states |= GameComponentState.Disposed;
			}
			else Pulse.Dev.Log.WriteLine("Double dispose");
		}

		public bool IsDisposed
		{
			get
			{
				return (_states & GameComponentState.Disposed) != 0;
			}
		}

		public Graphics.IGraphicsDevice GraphicsDevice
		{
			get
			{
				return Game.GraphicsDevice;
			}
		}

		public Graphics.RenderSupport RenderSupport
		{
			get
			{
				return Game.RenderSupport;
			}
		}

		public bool IsInitialized
		{
			get
			{
				return (_states & GameComponentState.Initialized) != 0;
			}
		}

		public void Initialize()
		{
			if (!IsInitialized)
			{
				// The flag is set before OnInitialize, so a nested Initialize call made from
				// OnInitialize does nothing.
				_states |= GameComponentState.Initialized;
				OnInitialize();
			}
		}

		public void Deinitialize()
		{
			if (IsInitialized)
			{
				// OnDeinitialize runs while the component still reports IsInitialized.
				OnDeinitialize();
				_states &= ~GameComponentState.Initialized;
			}
		}

		public bool InGame()
		{
			return Game.HasComponent(this);
		}

		public void VerifyInGame()
		{
			if (!InGame()) throw new System.InvalidOperationException("component not in Game");
		}

		/// <summary>
		/// The compiler removes calls to this method when DEBUG is not defined.
		/// </summary>
		[System.Diagnostics.Conditional("DEBUG")]
		public void ConditionalDebugVerifyInGame()
		{
			VerifyInGame();
		}

		/// <summary>
		/// A component not yet in the Game may be touched from any thread; once added, only the
		/// game thread passes.
		/// </summary>
		public bool CheckAccess()
		{
			if (Game.HasComponent(this))
				return System.Environment.CurrentManagedThreadId == Game.Platform.GameThreadEnvironment.ManagedThreadId;
			return true;
		}

		public void VerifyAccess()
		{
			if (!CheckAccess()) throw new System.InvalidOperationException("access from non ui thread to component which already in Game");
		}

		[System.Diagnostics.Conditional("DEBUG")]
		public void ConditionalDebugVerifyAccess()
		{
			VerifyAccess();
		}

		protected virtual void OnInitialize() { }
		protected virtual void OnDeinitialize() { }

		/// <summary>
		/// Registers obj with the collector under this component, so Dispose(true) disposes it
		/// through DisposeAndRemove.
		/// </summary>
		public T AddOwnerhip<T>(T obj) where T : IDisposable
		{
			return Game.DisposeCollector.Add(this, obj);
		}

		public T RemoveOwnership<T>(T obj) where T : IDisposable
		{
			return Game.DisposeCollector.Remove(this, obj);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				Game.DisposeCollector.DisposeAndRemove(this);
			}
		}

		#region IUpdateable

		public virtual bool Hidden
		{
			get
			{
				// True only when both flags are off; setting false turns both Visible and Active
				// on.
				return !Visible && !Active;
			}
			set
			{
				Visible = !value;
				Active = !value;
			}
		}

		public event System.Action<IUpdateable> UpdateOrderChanged;
		public event System.Action<IUpdateable> ActiveChanged;

		public virtual void Update(GameTime time) { }

		public bool Active
		{
			get
			{
				return (_states & GameComponentState.Active) != 0;
			}
			set
			{
				// Builds the new flag set and compares it with the old one, so ActiveChanged fires
				// only on a real change.
				GameComponentState newState = _states;

				if (value)
					newState |= GameComponentState.Active;
				else newState &= ~GameComponentState.Active;

				if (_states != newState)
				{
					_states = newState;
					OnActiveChanged();
				}
			}
		}

		protected virtual void OnActiveChanged()
		{
			if (ActiveChanged != null)
				ActiveChanged(this);
		}

		public int UpdateOrder
		{
			get
			{
				return _updateOrder;
			}
			set
			{
				// Assigning the same order raises no event, so the collections are not marked
				// dirty needlessly.
				if (_updateOrder != value)
				{
					_updateOrder = value;

					if (UpdateOrderChanged != null)
						UpdateOrderChanged(this);
				}
			}
		}

		#endregion

		#region IDrawable

		public event System.Action<IDrawable> DrawOrderChanged;
		public event System.Action<IDrawable> VisibleChanged;

		public virtual void Draw(GameTime time, Graphics.Batching.Batcher batcher) { }

		public bool Visible
		{
			get
			{
				return (_states & GameComponentState.Visible) != 0;
			}
			set
			{
				GameComponentState newState = _states;

				if (value)
					newState |= GameComponentState.Visible;
				else newState &= ~GameComponentState.Visible;

				// As with Active, VisibleChanged fires only when the Visible bit actually flips.
				if (_states != newState)
				{
					_states = newState;

					if (VisibleChanged != null)
						VisibleChanged(this);
				}
			}
		}

		public int DrawOrder
		{
			get
			{
				return _drawOrder;
			}
			set
			{
				if (_drawOrder != value)
				{
					_drawOrder = value;

					if (DrawOrderChanged != null)
						DrawOrderChanged(this);
				}
			}
		}

		#endregion
	}

	/// <summary>
	/// ParametersCount and the indexer describe the parameter types, and the indexer returns null
	/// for an index out of range. Invoke casts the instance to T.
	/// </summary>
	public class MethodHolder<T> : IMethodHolder where T : IReflectComponent
	{
		private readonly System.Action<T> _action;

		public MethodHolder(System.Action<T> action)
		{
			_action = action;
		}

		public int ParametersCount { get { return 0; } }
		public Type this[int index] { get { return null; } }

		public void Invoke(IReflectComponent instance, params object[] parameters)
		{
			_action((T)instance);
		}
	}

	public class MethodHolder<T, P1> : IMethodHolder<P1> where T : IReflectComponent
	{
		private readonly System.Action<T, P1> _action;

		public MethodHolder(System.Action<T, P1> action)
		{
			_action = action;
		}

		public int ParametersCount { get { return 1; } }
		public Type this[int index]
		{
			get
			{
				switch (index)
				{
					case 0: return typeof(P1);
				}
				return null;
			}
		}
		public void Invoke(IReflectComponent instance, params object[] parameters)
		{
			// Casts the first array element; an array that is too short or holds the wrong type
			// throws.
			_action((T)instance, (P1)parameters[0]);
		}

		public void Invoke(IReflectComponent instance, P1 param1)
		{
			_action((T)instance, param1);
		}
	}

	public class MethodHolder<T, P1, P2> : IMethodHolder<P1, P2> where T : IReflectComponent
	{
		private readonly System.Action<T, P1, P2> _action;

		public MethodHolder(System.Action<T, P1, P2> action)
		{
			_action = action;
		}

		public int ParametersCount { get { return 2; } }
		public Type this[int index]
		{
			get
			{
				switch (index)
				{
					case 0: return typeof(P1);
					case 1: return typeof(P2);
				}
				return null;
			}
		}
		public void Invoke(IReflectComponent instance, params object[] parameters)
		{
			_action((T)instance, (P1)parameters[0], (P2)parameters[1]);
		}

		public void Invoke(IReflectComponent instance, P1 param1, P2 param2)
		{
			_action((T)instance, param1, param2);
		}
	}
}
