/*
 * Exposes the operation's outcome through a TaskCompletionSource. Complete sets a value,
 * CompleteWithError logs and sets a fault, and cancelling the operation cancels the task unless it
 * already succeeded. Because the Try* calls are used, only the first outcome sticks and later
 * calls are ignored.
 */
using System;
using System.Threading.Tasks;
using MetroLog;

namespace Solrivex.Common.Operations
{
	public abstract class OperationWithResultBase<TResult> : OperationBase, IOperation<TResult>
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("OperationWithResultBase");

		protected readonly TaskCompletionSource<TResult> _taskCompletionSource = new TaskCompletionSource<TResult>();

		protected OperationWithResultBase(IOperationContext context) : base(context)
		{
		}

		/// <summary>
		/// True only for a successful result; a faulted or canceled task counts as not completed.
		/// </summary>
		public bool IsCompleted
		{
			get { return ResultTask.IsCompleted && !ResultTask.IsFaulted && !ResultTask.IsCanceled; }
		}

		public Task<TResult> ResultTask
		{
			get { return _taskCompletionSource.Task; }
		}

		public virtual void Complete(TResult result)
		{
			_taskCompletionSource.TrySetResult(result);
		}

		public virtual void CompleteWithError(Exception exception)
		{
			Log.Error(GetType().Name + " > Completing operation with exception", exception);
			_taskCompletionSource.TrySetException(exception);
		}
		
		protected override void OnCancel()
		{
			if(_taskCompletionSource.Task.Status != TaskStatus.RanToCompletion)
				_taskCompletionSource.TrySetCanceled();
		}
	}
}
