/*
 * Flow action that shows the Clover Chase info popup and then asks the flow to stop through
 * ShouldBreak. It does this only when the feature is enabled, the campaign is active and some time
 * is left.
 */
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.CloverChase.Services;
using Solrivex.FeaturePlugins.CloverChase.UI;
using System.Threading;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.CloverChase.Actions
{
    [FlowAction("clover_chase_info")]
    public class CloverChaseInfoAction : IFlowAction, IBreakFlowAction
    {
        private readonly ICloverChaseService _cloverChaseService;
        /// <summary>
        /// Set only when the popup is started and never cleared, so later ShouldBreak calls on this
        /// instance keep returning true.
        /// </summary>
        private bool _shouldBreak;

        public CloverChaseInfoAction(
            ICloverChaseService cloverChaseService
        )
        {
            _cloverChaseService = cloverChaseService;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // TotalSeconds > 0 excludes a remaining time that is exactly zero or already past.
            if (_cloverChaseService.Enabled && _cloverChaseService.IsActive && _cloverChaseService.TimeToEnd.TotalSeconds > 0)
            {
                _shouldBreak = true;
                await environment.Context.StartOperation<CloverChaseInfoPopupOperation>(default(CancellationToken)).ConfigureAwait(false);
            }
        }

        public bool ShouldBreak()
        {
            return _shouldBreak;
        }
    }
}
