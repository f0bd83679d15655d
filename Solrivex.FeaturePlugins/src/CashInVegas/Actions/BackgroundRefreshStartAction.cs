/*
 * Starts the feature manager's refresh without waiting for it and stores the running task in the
 * flow data under RefreshTaskKey. BackgroundRefreshEndAction later picks it up there and awaits
 * it, while this step itself finishes at once.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.CashInVegas.Services;

namespace Solrivex.FeaturePlugins.CashInVegas.Actions
{
    [FlowAction("cash_in_vegas.background_refresh_start")]
    public class BackgroundRefreshStartAction : IFlowAction
    {
        /// <summary>
        /// The key is shared with BackgroundRefreshEndAction, and both must use the same string.
        /// </summary>
        public const string RefreshTaskKey = "cash_in_vegas.refresh_task";

        private readonly FlowContext _flowContext;
        private readonly ICashInVegasManager _cashInVegasManager;

        public BackgroundRefreshStartAction(FlowContext flowContext, ICashInVegasManager cashInVegasManager)
        {
            _flowContext = flowContext;
            _cashInVegasManager = cashInVegasManager;
        }

        public Task Execute(IExecutionEnvironment environment)
        {
            // When the manager is disabled, nothing is stored, so the end action returns
            // immediately.
            if (!_cashInVegasManager.Enabled)
            {
                return Task.FromResult(true);
            }

            // The task is not awaited, so the refresh runs in the background while later flow
            // steps execute.
            _flowContext.Data[RefreshTaskKey] = _cashInVegasManager.Refresh();
            return Task.FromResult(true);
        }
    }
}
