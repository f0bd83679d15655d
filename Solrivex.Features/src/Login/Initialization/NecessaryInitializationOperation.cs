/*
 * Runs the login steps that the rest of startup depends on: user info, machine downloader, VIP
 * club and lobby arena, all started together. Each finished child advances the splash screen once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Vip.Initialization;

namespace Solrivex.Features.Login.Initialization
{
	public class NecessaryInitializationOperation : CompositeBatchSupportOperation
	{
		private readonly IBalanceUpdater _balanceUpdater;
		private readonly ISplashManager _splashManager;

		public NecessaryInitializationOperation(IOperationContext context, IBalanceUpdater balanceUpdater, ISplashManager splashManager) : base(context)
		{
			_balanceUpdater = balanceUpdater;
			_splashManager = splashManager;
		}

		private async Task ExecuteWithPreloaderProgress(Func<Task> task)
		{
			// Unlike InitializeOperation, no exceptions are filtered here, so a failing child
			// skips its splash step and faults the whole operation.
			await task().ConfigureAwait(false);
			_splashManager.Step();
		}

		protected override List<IOperation> InitOperations()
		{
			return new List<IOperation>
			{
				Context.InitOperation<InitUserInfoOperation>(),
				Context.InitOperation<InitMachineDownloaderOperation>(),
				Context.InitOperation<InitVipClubOperation>(),
				Context.InitOperation<InitLobbyArenaOperation>()
			};
		}

		protected override async Task InternalExecute()
		{
			await Task.WhenAll(GetOperations()
				.Select(operation => ExecuteWithPreloaderProgress(() => Context.StartOperation(operation)))).ConfigureAwait(false);

			// This line is reached only if no child threw; a fault from WhenAll skips it and
			// leaves balance updates not resumed.
			_balanceUpdater.ResumeUpdate(false);
		}
	}
}
