/*
 * Flow action that shows the turbo-win popup when the client property features.turboWin.enabled is
 * true (false if unset) and turbo-win info is held, then reports through ShouldBreak that the flow
 * should stop.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.TurboWins;

namespace Solrivex.FeaturePlugins.TurboWins.Actions
{
    [FlowAction("info_popup")]
    public class ShowTurboWinPopupAction : IFlowAction, IBreakFlowAction
    {
        private readonly IClientProperties _clientProperties;
        private readonly TurboWinHolder _holder;
        private bool _shouldBreak = false;
        public ShowTurboWinPopupAction(IClientProperties clientProperties, TurboWinHolder holder)
        {
            _clientProperties = clientProperties;
            _holder = holder;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            if (_clientProperties.Get("features.turboWin.enabled", false) && _holder.TurboWinInfo?.Value != null)
            {
                // Set before the popup operation is awaited, so ShouldBreak returns true even if
                // that operation throws.
                _shouldBreak = true;
                await environment.Context.StartOperation<ShowTurboWinPopupOperation>().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Stays false when the feature is off or no info is held, letting the flow continue.
        /// </summary>
        public bool ShouldBreak()
        {
            return _shouldBreak;
        }
    }
}
