/*
 * Provides awaiters that move a continuation to a captured thread context or onto a new task. It
 * also holds the record of a thread's id, synchronization context and task scheduler that decides
 * where code runs.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Pulse
{
	public struct EnvironmentAwaiter : System.Runtime.CompilerServices.INotifyCompletion
	{
		private readonly IThreadEnvironment _environment;

		public EnvironmentAwaiter(IThreadEnvironment environment)
		{
			_environment = environment;
		}

		public bool IsCompleted
		{
			// When already on the target thread, the await continues synchronously without
			// posting.
			get { return _environment.ManagedThreadId == Environment.CurrentManagedThreadId; }
		}

		public void OnCompleted(Action action)
		{
			if (_environment.SynchronizationContext != null)
				_environment.SynchronizationContext.Post(state => action(), null);
			else
			{
				// With no context, the continuation runs inline on the calling thread, not on the
				// environment's thread.
				action();
			}
		}

		public void GetResult()
		{
		}
	}

	public struct TaskFactoryAwaiter : System.Runtime.CompilerServices.INotifyCompletion
	{
		private readonly TaskFactoryAwaiterDescription _description;

		public TaskFactoryAwaiter(TaskFactoryAwaiterDescription description)
		{
			_description = description;
		}

		public bool IsCompleted
		{
			get { return false; }
		}

		public void OnCompleted(Action action)
		{
			// The default scheduler is passed explicitly, so the factory's own scheduler is not
			// used.
			_description.TaskFactory.StartNew(action, CancellationToken.None, _description.Options, TaskScheduler.Default);
		}

		public void GetResult()
		{
		}
	}

	internal class ThreadEnvironment : IThreadEnvironment
	{
		public ThreadEnvironment()
		{
			AssignThread();
		}

		/// <summary>
		/// Captures the calling thread's values, so it must be called on the thread this
		/// environment stands for.
		/// </summary>
		public void AssignThread()
		{
			TaskScheduler taskScheduler;
			if (SynchronizationContext.Current != null)
				taskScheduler = TaskScheduler.FromCurrentSynchronizationContext();
			else
			{
				taskScheduler = TaskScheduler.Current;
			}

			SynchronizationContext = SynchronizationContext.Current;
			TaskScheduler = taskScheduler;
			ManagedThreadId = Environment.CurrentManagedThreadId;
		}

		public int ManagedThreadId { get; internal set; }
		public SynchronizationContext SynchronizationContext { get; internal set; }
		public TaskScheduler TaskScheduler { get; internal set; }
	}
}
