/*
 * Runs four startup operations at the same time (machine downloader, user info, VIP club and lobby
 * arena) and advances the splash preloader once as each one finishes. Balance updates resume only
 * after all four complete.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Vip.Initialization;

namespace Solrivex.Features.Login.Initialization
{
    public class NeccessaryInitializationOperation : AsyncOperationBase
    {
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly Solrivex.Common.ISplashManager _splashManager;


        public NeccessaryInitializationOperation(IOperationContext context, IBalanceUpdater balanceUpdater, Solrivex.Common.ISplashManager splashManager) : base(context)
        {
            _balanceUpdater = balanceUpdater;
            _splashManager = splashManager;
        }

        /// <summary>
        /// The splash step happens only after the wrapped operation succeeds. If the operation
        /// throws, Step is skipped and the fault reaches WhenAll.
        /// </summary>
        private async Task ExecuteWithPreloaderProgress(Func<Task> task)
        {
            await task().ConfigureAwait(false);
            _splashManager.Step();
        }


        protected override async Task InternalExecute()
        {
            await Task.WhenAll(ExecuteWithPreloaderProgress(() => Context.StartOperation<InitMachineDownloaderOperation>()),
                     ExecuteWithPreloaderProgress(() => Context.StartOperation<InitUserInfoOperation>()),
                     ExecuteWithPreloaderProgress(() => Context.StartOperation<InitVipClubOperation>()),
                     ExecuteWithPreloaderProgress(() => Context.StartOperation<InitLobbyArenaOperation>())).ConfigureAwait(false);
            
            // Not reached if any of the four operations faults, because WhenAll rethrows first.
            _balanceUpdater.ResumeUpdate();
        }
    }
}
