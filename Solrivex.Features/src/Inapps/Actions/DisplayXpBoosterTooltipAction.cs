/*
 * Shows the XP booster tooltip on the top buttons after a configured delay. Execute checks two
 * feature flags in client properties, reads the delay, and schedules a continuation on
 * GameTimer.Wait without awaiting it, so Execute's task completes before the tooltip logic runs.
 * When the delay ends, the continuation checks booster state and screen orientation before showing
 * anything.
 */
using Solrivex.Features.Common;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using System.Threading.Tasks;
using Pulse;
using Solrivex.Features.DoubleXP;

namespace Solrivex.Features.Inapps.Actions
{
    [FlowAction("xp_booster_tooltip_action")]
    public class DisplayXpBoosterTooltipAction : IFlowAction
    {
        private readonly IClientProperties _clientProperties;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly ITopButtonsProvider _topButtonsProvider;
        private readonly IOrientationConfiguration _orientationConfiguration;

        public DisplayXpBoosterTooltipAction(IClientProperties clientProperties,
                                             IUserInfoHolder userInfoHolder,
                                             ITopButtonsProvider topButtonsProvider,
                                             IOrientationConfiguration orientationConfiguration)
        {
            _clientProperties = clientProperties;
            _userInfoHolder = userInfoHolder;
            _topButtonsProvider = topButtonsProvider;
            _orientationConfiguration = orientationConfiguration;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // Both flags default to false, so a missing property key turns the action into a
            // no-op.
            if (!_clientProperties.Get<bool>("features.experienceBoosters.enabled", false)) { return; }

            if (!_clientProperties.Get<bool>("features.experienceBoosters.tooltip.enabled", false)) { return; }

            // A missing key gives a delay of 0, which is still passed through GameTimer.Wait.
            var xpBoosterTooltipDelay = _clientProperties.Get<int>("features.experienceBoosters.tooltip.delay", 0);

            GameTimer.Wait(xpBoosterTooltipDelay).ContinueWith(_ =>
            {
                // The state is read after the delay, so it reflects the moment of display: the
                // tooltip appears only when no booster is active and at least one booster is
                // owned.
                if (!_userInfoHolder.BoosterState.IsActive() && _userInfoHolder.BoosterState.HasBoosters())
                {
                    // Portrait orientation never gets the tooltip.
                    if (!_orientationConfiguration.IsPortrait)
                    {
                        // If the top buttons are not available, the null-conditional call skips
                        // the tooltip.
                        _topButtonsProvider.TopButtons?.DisplayXpBoosterTooltip();
                    }
                }
            });
        }
    }
}
