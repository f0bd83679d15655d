/*
 * Runs the subclass work and then waits for the result task. FinishExecution runs afterwards in
 * every case, even when either of those steps failed. Any failure is rethrown only after
 * FinishExecution ends.
 */
using System;
using Solrivex.Common.ExecutionWrappers;
using MetroLog;
using System.Threading.Tasks;
using System.Runtime.ExceptionServices;

namespace Solrivex.Common.Operations
{
	public abstract class AsyncOperationWithResultBase<TResult> : OperationWithResultBase<TResult>
	{
		protected AsyncOperationWithResultBase(IOperationContext context) : base(context)
		{
		}

		protected abstract Task InternalExecute();

		public override async Task Execute()
		{
			ExceptionDispatchInfo ex = null;
			try
			{
				await InternalExecute().ConfigureAwait(false);
				await ResultTask.ConfigureAwait(false);
			}
			catch(Exception e)
			{
				ex = ExceptionDispatchInfo.Capture(e);
			}

			try
			{
				await FinishExecution().ConfigureAwait(false);
			}
			catch(Exception e)
			{
				// A failure in FinishExecution replaces an earlier captured exception, so only the
				// last one is rethrown, keeping its original stack trace.
				ex = ExceptionDispatchInfo.Capture(e);
			}

			if(ex != null)
				ex.Throw();
		}

		protected abstract Task FinishExecution();
	}
}
