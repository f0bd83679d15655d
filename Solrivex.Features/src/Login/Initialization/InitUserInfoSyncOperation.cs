/*
 * Refreshes the user's balance like the plain user-info operation, but only after the shared
 * loading synchronizer's batch-finished task has completed. It uses the same user.getUserInfo
 * batch command name.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;

namespace Solrivex.Features.Login.Initialization
{
	public class InitUserInfoSyncOperation : BatchOperationBase
	{
		private readonly IBalanceRefreshService _balanceRefreshService;
		private LoadingSyncronizer _loadingSyncronizer;

		public InitUserInfoSyncOperation(IOperationContext context, IBalanceRefreshService balanceRefreshService, LoadingSyncronizer loadingSyncronizer)
			: base(context)
		{
			_balanceRefreshService = balanceRefreshService;
			_loadingSyncronizer = loadingSyncronizer;
		}

		protected override async Task InternalExecute()
		{
			// Holds the refresh back until the synchronizer completes its batch-finished task. If
			// that task is never completed, this operation never finishes.
			await _loadingSyncronizer.GetBatchFinishedTask.Task;
			if (_loadingSyncronizer.GetBatchFinishedTask.Task.IsFaulted)
			{
				return;
			}
			await _balanceRefreshService.RefreshBalance().ConfigureAwait(false);
		}

		public override string BatchCommandName => "user.getUserInfo";
	}
}
