/*
 * Starts the Halloween manager's refresh without awaiting it and stores the running task in the
 * flow context's shared data. The background_refresh_end action later awaits it from there.
 * Nothing is stored when the feature is disabled.
 */
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.Halloween.Services;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.Halloween.Actions
{
    [FlowAction("halloween.background_refresh_start")]
    public class BackgroundRefreshStartAction : IFlowAction
    {
        /// <summary>
        /// Key shared with BackgroundRefreshEndAction; both sides must read and write the same
        /// string for the hand-off to work.
        /// </summary>
        public const string RefreshTaskKey = "halloween.refresh_task";

        private readonly FlowContext _flowContext;
        private readonly IHalloweenManager _halloweenManager;

        public BackgroundRefreshStartAction(FlowContext flowContext, IHalloweenManager halloweenManager)
        {
            _flowContext = flowContext;
            _halloweenManager = halloweenManager;
        }

        public Task Execute(IExecutionEnvironment environment)
        {
            if (!_halloweenManager.Enabled)
            {
                return Task.FromResult(true);
            }

            // The task is stored rather than awaited, so the actions placed between start and end
            // run while the refresh is in flight.
            _flowContext.Data[RefreshTaskKey] = _halloweenManager.Refresh();

            return Task.FromResult(true);
        }
    }
}
