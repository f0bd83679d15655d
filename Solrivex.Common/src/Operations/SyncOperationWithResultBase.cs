/*
 * Runs the synchronous InternalExecute on the thread pool with the context's cancel token, then
 * awaits ResultTask, so Execute ends only once the result is set, faulted or canceled.
 */
using System;
using System.Threading.Tasks;

namespace Solrivex.Common.Operations
{
	public abstract class SyncOperationWithResultBase<TResult> : OperationWithResultBase<TResult>
	{
		protected SyncOperationWithResultBase(IOperationContext context) : base(context)
		{
		}

		protected abstract void InternalExecute();
		
		public override async Task Execute()
		{
			await Task.Run(InternalExecute, Context.CancelToken).ConfigureAwait(false);
			await ResultTask.ConfigureAwait(false);
		}
	}
}
