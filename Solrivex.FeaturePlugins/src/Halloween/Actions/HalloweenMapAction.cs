/*
 * Brings the Halloween state up to date and then opens the map. A finished round is restarted;
 * otherwise the state is refreshed. The map operation starts only if the feature is still enabled,
 * has state and has time left. When the triggering description's SubType is mystery_chip, its Id
 * is passed on to the operation.
 */
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.Halloween.Services;
using Solrivex.FeaturePlugins.Halloween.UI;
using Solrivex.Network.Api.Cashinvegas.Dto;
using System;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.Halloween.Actions
{
    [FlowAction("halloween.map")]
    public class HalloweenMapAction : IFlowAction
    {
        private readonly FlowActionDescription _flowActionDescription;
        private readonly IHalloweenManager _halloweenManager;

        public HalloweenMapAction(FlowActionDescription flowActionDescription, IHalloweenManager halloweenManager)
        {
            _flowActionDescription = flowActionDescription;
            _halloweenManager = halloweenManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            var state = _halloweenManager.State;

            // A null RoundFinished counts as not finished, so the state is refreshed instead.
            if (state != null && (state.RoundFinished ?? false))
            {
                await _halloweenManager.RestartChallenge().ConfigureAwait(false);
            }
            else
            {
                await _halloweenManager.Refresh().ConfigureAwait(false);
            }

            // Checked after the await because the restart or refresh may change Enabled, State and
            // TimeToEnd; a remaining time of zero or less opens nothing.
            if (!_halloweenManager.Enabled || _halloweenManager.State == null || _halloweenManager.TimeToEnd.TotalMilliseconds <= 0) return;

            string par = _flowActionDescription.SubType == "mystery_chip" ? _flowActionDescription.Id : null;

            await environment.Context.StartOperation<HalloweenMapOperation>(par).ConfigureAwait(false);
        }
    }
}
