/*
 * Runs UpdateMegaBonusInfoOperation through the operation context and logs any exception instead
 * of rethrowing it, so this wrapper completes normally even when the update fails.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using MetroLog;

namespace Solrivex.Features.Login.Initialization
{
	public class UpdateMegaBonusSafeOperation : AsyncOperationBase
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<UpdateMegaBonusSafeOperation>();

		public UpdateMegaBonusSafeOperation(IOperationContext context) : base(context)
		{
		}

		protected override async Task InternalExecute()
		{
			try
			{
				// Awaiting here keeps the child's exceptions inside the try block.
				await Context.StartOperation<UpdateMegaBonusInfoOperation>().ConfigureAwait(false);
			}
			catch (Exception e)
			{
				Log.Error("Exception during bonus info update", e);
			}
		}
	}
}
