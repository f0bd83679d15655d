/*
 * Handles the in-app message action for the dice feature. It reports the click through the client
 * events, then starts the dice popup operation in the current execution context, but only when the
 * manager reports the feature as available.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Features.Inapps.Actions;
using Solrivex.FeaturePlugins.Dice.ClientEvents;
using Solrivex.FeaturePlugins.Dice.Services;
using Solrivex.FeaturePlugins.Dice.UI;
using Solrivex.Network.Api.Inapp.Dto;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.Dice.InApps
{
    // ReSharper disable once UnusedMember.Global
    public class OpenDiceAction : InAppHandlerAction
    {
        private readonly Services.IDiceManager _featureManager;
        private readonly IDiceClientEvents _featureClientEvents;

        public OpenDiceAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, IAnalyticsService analytics, Services.IDiceManager featureManager, IDiceClientEvents featureClientEvents) : base(inapp, parentActionDescription, analytics)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
        }

        protected override async Task InnerExecute(IExecutionEnvironment environment)
        {
            // The click is reported before the availability check, so it is counted even when no
            // popup follows.
            _featureClientEvents.InappClicked();

            if (!_featureManager.IsFeatureAvailable)
                return;

            await environment.Context.StartOperation<DicePopupOperation>().ConfigureAwait(false);
        }
    }
}
