/*
 * Runs at most one background task at a time. The caller supplies a delegate that builds the task
 * from a cancellation token. Starting and stopping share a lock, so the task and its token source
 * are replaced together.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace Solrivex.Lobby.Services
{
	public class BackgroundWorker
	{
		private readonly object _syncLock = new object();
		private Task _backgroundTask;
		private CancellationTokenSource _cancellationTokenSource;

		public bool IsRunning()
		{
			// IsCompleted is also true for faulted and canceled tasks, so this is true only while
			// a started task is still unfinished.
			return _backgroundTask != null && !_backgroundTask.IsCompleted && !_backgroundTask.IsFaulted && !_backgroundTask.IsCanceled;
		}

		public void Start(Func<CancellationToken, Task> taskCreator)
		{
			StartAsync(taskCreator);
		}

		public Task StartAsync(Func<CancellationToken, Task> taskCreator)
		{
			lock (_syncLock)
			{
				// While a task is still running, a second start returns that task and does not
				// call the new delegate.
				if(IsRunning())
				{
					return _backgroundTask;
				}

				_cancellationTokenSource = new CancellationTokenSource();
				// The delegate runs inside the lock, so any synchronous work it does before
				// returning its task holds the lock.
				_backgroundTask = taskCreator(_cancellationTokenSource.Token);
			}

			return _backgroundTask;
		}

		public async Task StopAsync()
		{
			Task task;
			lock (_syncLock)
			{
				if (IsRunning())
				{
					_cancellationTokenSource.Cancel();
					task = _backgroundTask;
				}
				else
				{
					return;
				}
			}

			// Awaited outside the lock, so Start can run while the cancelled task finishes. If the
			// task ignores the token, this waits until the task ends on its own.
			await task.ConfigureAwait(false);
		}

		public void Stop()
		{
			// Blocks for at most one second, then returns even if the task has not finished.
			StopAsync().Wait(1000);
		}
	}
}
