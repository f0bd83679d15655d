/*
 * Queues or tries asynchronous work tagged by task type, optionally cancellable and run on the UI
 * thread.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Solrivex.Common.TaskQueue
{
	/// <summary>
	/// Values are distinct bits, so SlotPopup | LobbyPopup gives 3 and can be passed wherever a
	/// TaskTypes is taken.
	/// </summary>
	[Flags]
	public enum TaskTypes
	{
		SlotPopup = 1,
		LobbyPopup = 2
	}

	public interface ITaskQueue
	{
		bool IsActive(TaskTypes taskType);
		/// <summary>
		/// Taking a factory instead of a started Task lets the queue decide when the work begins;
		/// the token defaults to none and onUiThread to false.
		/// </summary>
		Task<T> Add<T>(Func<Task<T>> factory, TaskTypes taskType, CancellationToken cancelationToken = default(CancellationToken), bool onUiThread = false);
		Task Add(Func<Task> factory, TaskTypes taskType, CancellationToken cancelationToken = default(CancellationToken), bool onUiThread = false);

		Task TryExecute(Func<Task> factory, TaskTypes taskType, CancellationToken cancelationToken = default(CancellationToken), bool onUiThread = false);
		Task<T> TryExecute<T>(Func<Task<T>> factory, TaskTypes taskType, CancellationToken cancelationToken = default(CancellationToken), bool onUiThread = false);
	}
}
