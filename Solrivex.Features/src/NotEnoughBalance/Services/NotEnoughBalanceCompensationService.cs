/*
 * Gets not-enough-balance compensations ready ahead of time so the handler can show one without
 * waiting on downloads. CheckForNotEnoughBalanceCompensation sets CompensationRequested, runs
 * InitCompensationsOperation, keeps compensations whose trigger params carry the OnNotEnoughCoins
 * action type, and downloads their resources in parallel. A completion source shared through
 * WaitForCompensationSetUpTask lets the handler await that work instead of starting init again.
 * NotifyEnoughBalance only clears the flag.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Compensations.Initialization;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.Triggers.Services;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.Features.NotEnoughBalance.Services
{
    public class NotEnoughBalanceCompensationService : INotEnoughBalanceCompensationService
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(NotEnoughBalanceCompensationService));
        
        private readonly ICompensationHolder _compensationHolder;
        private readonly ICompensationResourceLoader _compensationResourceLoader;
        
        /// <summary>
        /// Tells NotEnoughBalanceHandler whether to await the setup task or run its own init; it
        /// stays true until NotifyEnoughBalance.
        /// </summary>
        public bool CompensationRequested { get; private set; }
        
        /// <summary>
        /// Null until the first check, so WaitForCompensationSetUpTask returns a completed task
        /// before any check has run.
        /// </summary>
        private TaskCompletionSource<VoidType> _compensationSetupCompletionSource;

        public NotEnoughBalanceCompensationService(ICompensationHolder compensationHolder, ICompensationResourceLoader compensationResourceLoader)
        {
            _compensationHolder = compensationHolder;
            _compensationResourceLoader = compensationResourceLoader;
        }

        public async Task CheckForNotEnoughBalanceCompensation(IOperationContext operationContext)
        {
            // Waiting on the earlier run first means only one setup runs at a time; the source is
            // replaced only after that one has finished.
            await WaitForCompensationSetUpTask().ConfigureAwait(false);
            _compensationSetupCompletionSource = new TaskCompletionSource<VoidType>();
            CompensationRequested = true;
            
            try
            {
            Log.Info("Start InitCompensationsOperation operation");
            await operationContext.StartOperation<InitCompensationsOperation>().ConfigureAwait(false);
            
            var compensations = _compensationHolder.GetCompensations();
            // The list is copied, or an empty list is used when the holder returns null, so the
            // filtering below works on a fixed set.
            var clonedCompensations = compensations != null ? compensations.ToList() : new System.Collections.Generic.List<Network.Api.Common.Dto.SimpleCompensationDTO>();
            
            Log.Info($"Compensations.Count == ${clonedCompensations.Count}");

            // Null entries and null trigger lists are skipped; one matching trigger param is
            // enough to keep a compensation.
            var notEnoughBalanceCompensations = clonedCompensations.Where(c => c?.TriggerParams != null && c.TriggerParams.Any(p => p?.ActionType == Trigger.OnNotEnoughCoins.GetDescription())).ToList();
            
            Log.Info("Start DownloadResource for notEnoughBalanceCompensations");
            // With no matching compensations, WhenAll on an empty set finishes at once.
            await Task.WhenAll(notEnoughBalanceCompensations.Select(c => _compensationResourceLoader.DownloadResource(c))).ConfigureAwait(false);
            Log.Info("Finished DownloadResource for notEnoughBalanceCompensations");
            
            }
            finally
            {
                // Completed whether or not init and the downloads succeeded, so
                // WaitForCompensationSetUpTask never waits forever.
                _compensationSetupCompletionSource.TrySetResult(VoidType.Value);
            }
        }

        public Task WaitForCompensationSetUpTask()
        {
            return _compensationSetupCompletionSource != null ? _compensationSetupCompletionSource.Task : Task.FromResult(VoidType.Value);
        }

        public void NotifyEnoughBalance()
        {
            CompensationRequested = false;
        }
    }
}
