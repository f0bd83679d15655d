/*
 * Batch operation that refreshes the user's balance. It is tied to the batch command
 * user.getUserInfo, and it waits for the refresh to finish before completing.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;

namespace Solrivex.Features.Login.Initialization
{
	public class InitUserInfoOperation : BatchOperationBase
	{
		private readonly IBalanceRefreshService _balanceRefreshService;

		public InitUserInfoOperation(IOperationContext context, IBalanceRefreshService balanceRefreshService)
			: base(context)
		{
			_balanceRefreshService = balanceRefreshService;
		}

		protected override async Task InternalExecute()
		{
			await _balanceRefreshService.RefreshBalance().ConfigureAwait(false);
		}

		/// <summary>
		/// Name under which this operation is grouped into a server batch.
		/// </summary>
		public override string BatchCommandName => "user.getUserInfo";
	}
}
