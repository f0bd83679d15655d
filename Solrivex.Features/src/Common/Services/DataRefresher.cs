/*
 * Refreshes client data by turning refresh targets into operations and running them. Targets come
 * either from a hint, through the config's hint lookup, or from a list of target names; each
 * target's operation type is initialized through the operation context. Every operation that
 * supports batching writes into one shared batch request from the provider. All operations are
 * then started together and awaited. A single target is started directly, without a batch request.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Batching.Dto;
using MetroLog;

namespace Solrivex.Features.Common.Services
{
    public class DataRefresher : IDataRefresher
    {
        private readonly IDataRefresherConfig _dataRefresherConfig;
        private readonly IBatchRequestsProvider _batchRequestsProvider;
        private readonly IClientProperties _clientProperties;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<DataRefresher>();

        /// <summary>
        /// Targets treated as marketing; they are dropped on BackToLobby unless the client property
        /// refreshRates.refreshMarketingOnBackToLobby is true.
        /// </summary>
        private readonly List<string> _marketingTarget = new List<string>
        {
            RefreshTarget.InApp,
            RefreshTarget.Banners,
            RefreshTarget.Compensations,
            RefreshTarget.PersonalOffers,
            RefreshTarget.Campaign
        };


        public DataRefresher(IDataRefresherConfig dataRefresherConfig, IBatchRequestsProvider batchRequestsProvider, IClientProperties clientProperties)
        {
            _dataRefresherConfig = dataRefresherConfig;
            _batchRequestsProvider = batchRequestsProvider;
            _clientProperties = clientProperties;
        }

        /// <summary>
        /// Only the BackToLobby hint runs targets through the marketing filter; every other hint
        /// refreshes all of its configured targets.
        /// </summary>
        public async Task RefreshByHint(IOperationContext context, RefreshHint hint, CancellationToken token)
        {
            var operations = (hint != RefreshHint.BackToLobby)
                ? _dataRefresherConfig.GetTargetsByHint(hint)
                    .Select(target => context.InitOperationByType(target.RefreshOperationType)).ToList()
                : _dataRefresherConfig.GetTargetsByHint(hint)
                    .Where(FilterMarketingIfNeeded)
                    .Select(target => context.InitOperationByType(target.RefreshOperationType))
                    .ToList();

            await BatchRefresh(context, operations).ConfigureAwait(false);
        }

        private bool FilterMarketingIfNeeded(RefreshTargetConfig refreshConfig)
        {
            // Keeps a target when the property is true (false when absent) or when the target is
            // not a marketing one. For example, with the property unset, the banner target is
            // removed and gameList is kept.
            return _clientProperties.Get("refreshRates.refreshMarketingOnBackToLobby", false) ||
                   !_marketingTarget.Contains(refreshConfig.Target);
        }

        private async Task BatchRefresh(IOperationContext context, List<IOperation> operations)
        {
            // One batch request is shared by all operations in this call. The batch-aware
            // operations add to it before any operation starts, so this step must come before the
            // start below.
            BatchRequest batchRequest = _batchRequestsProvider.InitBatchRequest();

            operations.Where(operation => operation is IBatchSupport).Cast<IBatchSupport>()
                .ToList().ForEach(operation => operation.UpdateBatchRequest(batchRequest));

            // Starts all operations together. The returned task completes only when every
            // operation has finished, and a failure in any one surfaces as an exception from
            // Task.WhenAll.
            await Task.WhenAll(operations.Select(o => context.StartOperation(o))).ConfigureAwait(false);
        }

        public async Task RefreshByTargets(IOperationContext context, IEnumerable<string> targets, CancellationToken token)
        {
            // Names with no config are skipped. A name with several configs uses only the first,
            // because GetTargetConfig returns the first match; for example, gameList maps to the
            // lobby scroll refresh operation.
            List<IOperation> operations = targets.Select(target => _dataRefresherConfig.GetTargetConfig(target)).Where(targetConfig => targetConfig != null)
                .Select(target => context.InitOperationByType(target.RefreshOperationType)).ToList();

            await BatchRefresh(context, operations).ConfigureAwait(false);
        }

        public async Task RefreshByTarget(IOperationContext context, string target, CancellationToken token)
        {
            RefreshTargetConfig targetConfig = _dataRefresherConfig.GetTargetConfig(target);
            if (targetConfig != null)
            {
                // Cancellation is checked once, before the start; an operation that has already
                // started is not stopped here.
                if (token.IsCancellationRequested)
                    return;

                await context.StartOperationByType(targetConfig.RefreshOperationType).ConfigureAwait(false);
            }
        }
    }
}
