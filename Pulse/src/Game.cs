/*
 * Drives a game loop from the platform view's update and render events. Each update frame computes
 * a GameTime from a stopwatch, raises FramePulsate, then runs the update passes: the pulser pass
 * runs first, then the game update pass calls Update on every updateable component. Each render
 * frame reuses that same GameTime for the render passes, and the game render pass wraps all
 * component drawing in one batcher Begin/End. Components added before Run are initialized by
 * Initialize, and those added later are initialized as they are added; on removal they are
 * deinitialized or disposed according to the remove mode.
 */
using System;
using System.Diagnostics;
using Pulse.Components;
using Pulse.Content;
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using Pulse.Media;
using Pulse.Platform;
using Pulse.Utils;

namespace Pulse
{
	public abstract class Game : Disposable, IFramePulse
	{
		/// <summary>
		/// These orders are read only in the constructor, so changing them affects games created
		/// later, not existing passes. Lower values run first, so pulsers (-10) fire before
		/// component updates (0).
		/// </summary>
		public static int PulserPassOrder = -10, UpdatePassOrder = 0, PreRenderPassOrder = -10, RenderPassOrder = 0;

		private readonly Stopwatch _frameStopWatch;
		private readonly Stopwatch _diagnosticStopWatch;
		private readonly ComponentCollection<GameComponent> _collection;

		private readonly double _fixedLastUpdateTime;

		private TimeSpan _startFrameTime;
		private GameTime _gameTime;

		private TimeSpan _updateTime;
		private TimeSpan _renderTime;
		private uint _frameUid;

		private bool _initialized;
		private bool _paused;

		public readonly DisposeCollector DisposeCollector;
		public readonly ContentManager ContentManager;
		public readonly MediaProviders MediaProviders;
		public readonly IPlatform Platform;
		public readonly ServiceContainer Services;
		public readonly RenderSupport RenderSupport;
		public readonly Random Random;

		public readonly UpdateableCollection<GameComponent> UpdateableCollection;
		public readonly DrawableCollection<GameComponent> DrawableCollection;

		public readonly PassesCollection UpdatePasses;
		public readonly PassesCollection RenderPasses;

		public readonly PulserPass PulserPass;
		public readonly GameUpdatePass UpdatePass;

		public readonly RenderTargetPass RenderTargetPass;
		public readonly GameRenderPass RenderPass;

		public bool IsFixedTimeStep;

		protected Game(IPlatform platform)
		{
			DisposeCollector = new DisposeCollector();
			Random = new Random();

			_frameStopWatch = new Stopwatch();
			_diagnosticStopWatch = new Stopwatch();
			IsFixedTimeStep = false;

			TimeScale = 1.0f;

			// Milliseconds per displayed frame: a 60 Hz view with divider 2 gives 1000 / (60 / 2)
			// = 33.3 ms. The float cast keeps the division fractional.
			_fixedLastUpdateTime = 1000f / ((float)platform.GameView.ViewRefreshRate / platform.GameView.RefreshRateDivider);

			// Once mode clears the registered pulsers after each frame, so a pulser must be
			// re-added every frame to keep pulsing.
			PulserPass = new PulserPass(100)
			{
				Mode = PassMode.Once,
				PassOrder = PulserPassOrder
			};

			UpdatePass = new GameUpdatePass(this)
			{
				Mode = PassMode.Repeat,
				PassOrder = UpdatePassOrder
			};

			RenderTargetPass = new RenderTargetPass(100)
			{
				Mode = PassMode.Once,
				PassOrder = PreRenderPassOrder
			};

			RenderPass = new GameRenderPass(this)
			{
				Mode = PassMode.Repeat,
				PassOrder = RenderPassOrder
			};

			UpdatePasses = new PassesCollection();
			UpdatePasses.Add(PulserPass);
			UpdatePasses.Add(UpdatePass);

			RenderPasses = new PassesCollection();
			RenderPasses.Add(RenderTargetPass);
			RenderPasses.Add(RenderPass);

			_collection = new ComponentCollection<GameComponent>();
			UpdateableCollection = new UpdateableCollection<GameComponent>(_collection);
			DrawableCollection = new DrawableCollection<GameComponent>(_collection);

			_collection.ComponentAdded += OnComponentAdded;
			_collection.ComponentRemoved += OnComponentRemoved;

			Platform = platform;

			platform.GameView.UpdateFrame += OnUpdateFrame;
			platform.GameView.RenderFrame += OnRenderFrame;

			RenderSupport = new RenderSupport(Platform.GameThreadEnvironment, Platform.GraphicsDevice);

			Services = new ServiceContainer();

			ContentManager = new ContentManager(this, platform.FileSystem.AssetStorage);
			MediaProviders = new DefaultMediaProviders(Platform);
		}

		public bool IsPaused
		{
			get { return _paused; }
		}

		public bool IsInitialized
		{
			get { return _initialized; }
		}

		public float TimeScale { get; set; }

		public TimeSpan UpdateTime
		{
			get { return _updateTime; }
		}

		public TimeSpan RenderTime
		{
			get { return _renderTime; }
		}

		/// <summary>
		/// Only explicit disposal detaches from the view and releases components and resources; the
		/// finalizer path does nothing here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Platform.GameView.UpdateFrame -= OnUpdateFrame;
				Platform.GameView.RenderFrame -= OnRenderFrame;

				// Dispose mode makes OnComponentRemoved dispose each component instead of
				// deinitializing it.
				_collection.RemoveAll(ComponentRemoveMode.Dispose);
				RenderSupport.Dispose();
				ContentManager.Dispose();
			}
		}

		public IGameView GameView
		{
			get { return Platform.GameView; }
		}

		public IGraphicsDevice GraphicsDevice
		{
			get { return Platform.GraphicsDevice; }
		}

		public Pulse.Audio.AudioDevice AudioDevice
		{
			get { return Platform.AudioDevice; }
		}

		public void AddComponent(GameComponent component)
		{
			_collection.Add(component);
		}

		public void RemoveComponent(GameComponent component, ComponentRemoveMode mode = ComponentRemoveMode.Deinitialize)
		{
			_collection.Remove(component, mode);
		}

		public void RemoveAllComponents(ComponentRemoveMode mode = ComponentRemoveMode.Deinitialize)
		{
			_collection.RemoveAll(mode);
		}

		public System.Collections.Generic.IReadOnlyList<GameComponent> Children
		{
			get { return _collection.All; }
		}

		public bool HasComponent(GameComponent component)
		{
			// Matches by reference, so an equal but distinct component is not found.
			for (int i = 0; i < _collection.All.Count; i++)
			{
				if (ReferenceEquals(component, _collection.All[i])) return true;
			}

			return false;
		}

		public bool CheckAccess()
		{
			return Environment.CurrentManagedThreadId == Platform.GameThreadEnvironment.ManagedThreadId;
		}

		public void VerifyAccess()
		{
			if (!CheckAccess()) throw new InvalidOperationException("access from non ui thread to Game");
		}

		[Conditional("DEBUG")]
		public void ConditionalDebugVerifyAccess()
		{
		}

		protected abstract void OnInitialize();

		public event Action Paused;
		public event Action Resumed;
		public event Action<float> FramePulsate;

		/// <summary>
		/// Initialize runs before the stopwatch starts, so time spent there is not counted in the
		/// first frame's elapsed time.
		/// </summary>
		public virtual void Run()
		{
			Initialize();

			_startFrameTime = TimeSpan.Zero;
			_frameStopWatch.Start();

			Platform.GameView.Run();
		}

		public virtual void Pause()
		{
			if (!_paused)
			{
				_paused = true;
				// Stopping the stopwatch keeps paused time out of the next frame's elapsed time;
				// Start resumes counting without resetting.
				_frameStopWatch.Stop();
				Platform.GameView.Pause();

				if (Paused != null) Paused();
			}
		}

		public virtual void Resume()
		{
			if (_paused)
			{
				_paused = false;
				_frameStopWatch.Start();
				Platform.GameView.Resume();

				if (Resumed != null) Resumed();
			}
		}

		protected void Initialize()
		{
			if (!_initialized)
			{
				// OnInitialize runs first, and because _initialized is still false, components it
				// adds are not initialized on add but by the loop below.
				OnInitialize();

				System.Collections.Generic.IReadOnlyList<GameComponent> components = _collection.All;
				for (int i = components.Count, j = 0; j < i; j++) components[j].Initialize();

				_initialized = true;
			}
		}

		protected virtual void OnComponentAdded(GameComponent component)
		{
			if (_initialized)
			{
				component.Initialize();
			}
		}

		/// <summary>
		/// Measures the time since the previous call and restarts the stopwatch. TotalTime
		/// accumulates unscaled time, while ElapsedTime is scaled: 20 ms with TimeScale 0.5 gives
		/// ElapsedTime 10 ms and adds 20 ms to TotalTime. With a fixed step, the elapsed time is
		/// _fixedLastUpdateTime times TimeScale, whatever time was measured.
		/// </summary>
		private GameTime CalculateGameTime()
		{
			var oldTime = _frameStopWatch.Elapsed;

			_frameStopWatch.Restart();
			_startFrameTime += oldTime;

			double frameTime;
			if (IsFixedTimeStep) frameTime = _fixedLastUpdateTime * TimeScale;
			else frameTime = oldTime.TotalMilliseconds * TimeScale;

			return new GameTime(_startFrameTime, TimeSpan.FromMilliseconds(frameTime));
		}

		protected virtual void OnComponentRemoved(GameComponent component, ComponentRemoveMode mode)
		{
			// In Deinitialize mode a component is deinitialized only if the game had already
			// initialized it. Dispose mode disposes it without calling Deinitialize, and any other
			// mode does neither.
			if (_initialized && mode == ComponentRemoveMode.Deinitialize) component.Deinitialize();
			if (mode == ComponentRemoveMode.Dispose) component.Dispose();
		}

		/// <summary>
		/// Calls to these methods are compiled only when the Profile symbol is defined. Reset
		/// zeroes the diagnostic stopwatch so each measurement starts fresh.
		/// </summary>
		[Conditional("Profile")]
		private void MeasureTimeBegin()
		{
			_diagnosticStopWatch.Start();
		}

		[Conditional("Profile")]
		private void MeasureUpdateEnd()
		{
			_updateTime = _diagnosticStopWatch.Elapsed;
			_diagnosticStopWatch.Reset();
		}

		[Conditional("Profile")]
		private void MeasureRenderEnd()
		{
			_renderTime = _diagnosticStopWatch.Elapsed;
			_diagnosticStopWatch.Reset();
		}

		protected void OnUpdateFrame()
		{
			// The uid increments before pulsing, so the first frame carries uid 1, which
			// ManualFramePulse accepts because its stored uid starts at 0.
			_frameUid++;

			_gameTime = CalculateGameTime();
			if (FramePulsate != null) FramePulsate((float)_gameTime.ElapsedTime.TotalMilliseconds);
			// The pulser pass receives the uid so each manual pulser can ignore a second pulse in
			// the same frame.
			PulserPass.FrameUid = _frameUid;
			UpdatePasses.Do(_gameTime);
		}

		protected void OnRenderFrame()
		{
			// Reuses the GameTime computed by the latest update frame, so rendering sees the same
			// elapsed and total time as that update.
			RenderPasses.Do(_gameTime);
		}

		internal void Update(GameTime time)
		{
			OnUpdateFrame(time);
		}

		internal void Render(GameTime time)
		{
			// The batcher bracket surrounds all component drawing, so overrides of OnRenderFrame
			// draw inside a single Begin/End.
			RenderSupport.Batcher.Begin();
			OnRenderFrame(time, RenderSupport.Batcher);
			RenderSupport.Batcher.End();
		}

		protected virtual void OnUpdateFrame(GameTime time)
		{
			var components = UpdateableCollection.Components;
			GameComponent[] values = components.Collection;

			for (int i = 0; i < components.Count; i++)
			{
				values[i].Update(time);
			}
		}

		protected virtual void OnRenderFrame(GameTime time, Batcher batcher)
		{
			var components = DrawableCollection.Components;
			GameComponent[] values = components.Collection;

			for (int i = 0; i < components.Count; i++)
			{
				values[i].Draw(time, batcher);
			}
		}
	}
}
