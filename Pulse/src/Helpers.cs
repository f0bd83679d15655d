/*
 * Provides await targets and marshalling helpers for running code on the game thread, plus the
 * game's time value and a frame-driven timer. Awaiting SwitchContext.To(game) continues through
 * the game thread's environment, and awaiting To(factory) always continues on a task started by
 * that factory. GameTimer counts down the milliseconds delivered by an IFramePulse's FramePulsate
 * event and raises Elapsed when the count runs out; Wait wraps a one-shot timer in a task.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Pulse
{
	public static class SwitchContext
	{
		public static IThreadEnvironment To(Game game)
		{
			return game.Platform.GameThreadEnvironment;
		}

		public static IThreadEnvironment To(IThreadEnvironment environment)
		{
			return environment;
		}

		public static TaskFactoryAwaiterDescription To(TaskFactory factory, TaskCreationOptions options = TaskCreationOptions.DenyChildAttach)
		{
			return new TaskFactoryAwaiterDescription
			{
				TaskFactory = factory,
				Options = options
			};
		}

		/// <summary>
		/// These extension GetAwaiter methods make the environment and the description directly
		/// awaitable.
		/// </summary>
		public static EnvironmentAwaiter GetAwaiter(this IThreadEnvironment environment)
		{
			return new EnvironmentAwaiter(environment);
		}

		public static TaskFactoryAwaiter GetAwaiter(this TaskFactoryAwaiterDescription description)
		{
			return new TaskFactoryAwaiter(description);
		}
	}

	public static class ContextMarshaller
	{
		/// <summary>
		/// Read when an action is about to run, not when it is queued, so setting it after a Post
		/// still suppresses the queued action.
		/// </summary>
		public static bool Disabled;
		public static void Marshal(this Game game, Action action)
		{
			Marshal(game.Platform.GameThreadEnvironment, action);
		}

		public static void MarshalAsync(this Game game, Action action)
		{
			MarshalAsync(game.Platform.GameThreadEnvironment, action);
		}

		public static void Marshal(this IThreadEnvironment environment, Action action)
		{
			// Runs inline when already on the environment's thread or when there is no context;
			// otherwise Send blocks the caller until the context has run the action.
			if (environment.ManagedThreadId == Environment.CurrentManagedThreadId || environment.SynchronizationContext == null)
			{
				if (!Disabled) action();
			}
			else
			{
				Marshal(environment.SynchronizationContext, action);
			}
		}

		public static void MarshalAsync(this IThreadEnvironment environment, Action action)
		{
			// Unlike Marshal, this posts to the context even from its own thread, so the action
			// runs later rather than inline.
			if (environment.SynchronizationContext == null)
			{
				if (!Disabled) action();
			}
			else
			{
				MarshalAsync(environment.SynchronizationContext, action);
			}
		}

		public static void MarshalAsync(this IThreadEnvironment environment, Action<object> action, object state)
		{
			if (environment.SynchronizationContext == null)
			{
				if (!Disabled) action(state);
			}
			else
			{
				MarshalAsync(environment.SynchronizationContext, action, state);
			}
		}

		public static void Marshal(this SynchronizationContext context, Action action)
		{
			context.Send(o => { if (!Disabled) action(); }, null);
		}

		public static void MarshalAsync(this SynchronizationContext context, Action action)
		{
			context.Post(o => { if (!Disabled) action(); }, null);
		}

		public static void MarshalAsync(this SynchronizationContext context, Action<object> action, object state)
		{
			context.Post(s => action(s), state);
		}
	}

	public class GameTime
	{
		/// <summary>
		/// As filled by Game, TotalTime sums unscaled measured time, while ElapsedTime is the
		/// frame's scaled duration.
		/// </summary>
		public TimeSpan TotalTime;
		public TimeSpan ElapsedTime;

		public GameTime(TimeSpan totalTime, TimeSpan elapsedTime)
		{
			TotalTime = totalTime;
			ElapsedTime = elapsedTime;
		}
	}

	public class GameTimer
	{
		public enum TimerMode
		{
			OnlyOnce,
			ResetOnComplete
		}

		/// <summary>
		/// Must be set through SetDefaultPulser before any constructor without a pulser argument
		/// runs, or Initialize throws InvalidOperationException.
		/// </summary>
		private static IFramePulse _defaultPulser;

		private float _interval;

		private IFramePulse _pulser;
		private TimerMode _mode;
		/// <summary>
		/// Milliseconds remaining until the next fire, reduced by each pulse's frame time.
		/// </summary>
		private double _left;

		private bool _isRunning;

		public event Action Elapsed = () => { };
		private Action<float> _eventHandler;

		private System.Threading.CancellationToken _cancellationToken;

		public GameTimer(float firstInterval, float otherIntervals)
		{
			Initialize(firstInterval, otherIntervals, _defaultPulser, TimerMode.ResetOnComplete, true);
		}

		public GameTimer(float interval, TimerMode mode = TimerMode.ResetOnComplete)
		{
			Initialize(interval, interval, _defaultPulser, mode, true);
		}

		public GameTimer(float firstInterval, float otherIntervals, IFramePulse pulser)
		{
			Initialize(firstInterval, otherIntervals, pulser, TimerMode.ResetOnComplete, true);
		}

		public GameTimer(float interval, IFramePulse pulser, TimerMode mode = TimerMode.ResetOnComplete)
		{
			Initialize(interval, interval, pulser, mode, true);
		}

		protected GameTimer(float interval, bool weak, CancellationToken token)
		{
			Initialize(interval, interval, _defaultPulser, TimerMode.OnlyOnce, weak, token);
		}

		private void Initialize(
			float firstInterval,
			float otherIntervals,
			IFramePulse pulser,
			TimerMode mode,
			bool weak,
			CancellationToken token = default(CancellationToken))
		{
			if (pulser == null) throw new InvalidOperationException("GameTimer is not initialized with proper pulser");

			_interval = otherIntervals;
			_pulser = pulser;
			_mode = mode;
			_cancellationToken = token;

			// The first countdown uses firstInterval; every later one, after a repeat, Start or
			// Reset, uses otherIntervals.
			_left = firstInterval;
			_isRunning = true;

			// Weak mode passes WeakEventHandler.Make the pulser, this timer, a callback that
			// forwards to Update and a callback that unsubscribes. Otherwise the pulser holds a
			// direct delegate to Update.
			if (weak)
			{
				 _eventHandler = (Action<float>)WeakEventHandler.Make<IFramePulse, GameTimer, float>(pulser, this, (c, t) => c.Update(t), (s, e) => s.FramePulsate -= e);
			}
			else
			{
				_eventHandler = Update;
			}

			_pulser.FramePulsate += _eventHandler;
		}

		private void Update(float time)
		{
			if (_isRunning)
			{
				// With interval 100 and 16.7 ms frames, _left is 16.5 after five pulses and -0.2
				// after the sixth, which fires. The overshoot is dropped when the timer reloads
				// 100.
				_left -= time;
				if (_left <= 0 || _cancellationToken.IsCancellationRequested)
				{
					Fire();
				}
			}
		}

		public double Left
		{
			get { return _left; }
		}

		public void Stop()
		{
			_pulser.FramePulsate -= _eventHandler;
			_isRunning = false;
		}

		public void Start()
		{
			// Removing first keeps a restart from subscribing the same handler twice.
			_pulser.FramePulsate -= _eventHandler;

			_left = _interval;
			_isRunning = true;

			_pulser.FramePulsate += _eventHandler;
		}

		public void Reset()
		{
			// Changes only the remaining time; a stopped timer stays stopped.
			_left = _interval;
		}

		public void ResetTo(float interval)
		{
			_left = interval;
		}

		public void Fire()
		{
			if (_isRunning)
			{
				if (_mode == TimerMode.ResetOnComplete)
				{
					_left = _interval;
				}
				else
				{
					// Stopping before raising Elapsed lets a handler call Start to re-arm a
					// one-shot timer.
					Stop();
				}

				Elapsed();
			}
		}

		public static System.Threading.Tasks.Task Wait(TimeSpan timeSpan, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			// The cast truncates fractional milliseconds.
			return Wait((int)timeSpan.TotalMilliseconds, cancellationToken);
		}

		public static System.Threading.Tasks.Task Wait(int milliseconds, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			System.Threading.Tasks.TaskCompletionSource<Null> taskSource = new System.Threading.Tasks.TaskCompletionSource<Null>();
			// A one-shot timer on the default pulser with a direct subscription, so the pulser's
			// event keeps it reachable until it fires. Cancellation is noticed only on the next
			// pulse, which fires the timer early and completes the task as canceled.
			GameTimer timer = new GameTimer(milliseconds, false, cancellationToken);
			Action elapsedHandler = null;
			elapsedHandler = () =>
			{
				timer.Stop();
				timer.Elapsed -= elapsedHandler;
				if (cancellationToken.IsCancellationRequested)
				{
					taskSource.SetCanceled();
				}
				else
				{
					taskSource.SetResult(Null.Nothing);
				}
			};
			timer.Elapsed += elapsedHandler;

			return taskSource.Task;
		}

		public static void SetDefaultPulser(IFramePulse pulser)
		{
			_defaultPulser = pulser;
		}
	}
}
