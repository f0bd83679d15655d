/*
 * Lets an in-app message open the scratch-cards popup. The configuration links the
 * "open_scratch_cards" in-app type to the action class and decides where the message is shown.
 * When the action runs, it logs a click and then starts the popup operation. Both classes check
 * the same three conditions on the manager: the feature is enabled, its state is non-null, and
 * time remains before the end.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.ScratchCards.ClientEvents;
using Solrivex.FeaturePlugins.ScratchCards.Services;
using Solrivex.FeaturePlugins.ScratchCards.UI;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.ScratchCards.InApps
{
    public class OpenScratchCardsAction : InAppHandlerAction
    {
        private readonly IScratchCardsManager _featureManager;
        private readonly IScratchCardsClientEvents _featureClientEvents;

        public OpenScratchCardsAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription,
            IAnalyticsService analytics, IScratchCardsManager featureManager,
            IScratchCardsClientEvents featureClientEvents) : base(inapp, parentActionDescription, analytics)
        {
            this._featureManager = featureManager;
            this._featureClientEvents = featureClientEvents;
        }

        protected override async Task InnerExecute(IExecutionEnvironment environment)
        {
            // The click is logged before the checks, so it is recorded even when the popup does
            // not open.
            _featureClientEvents.InappClicked();
            // Repeats the NeedShowInCampaign test because a message that was already shown may be
            // clicked after the event has ended. In that case the action returns quietly.
            if (!_featureManager.Enabled || _featureManager.State == null ||
                _featureManager.TimeToEnd.TotalMilliseconds <= 0) return;
            await environment.Context.StartOperation<ScratchCardsPopupOperation>().ConfigureAwait(false);
        }
    }

    public class OpenScratchCardsActionConfiguration : IInAppActionConfiguration
    {
        private readonly IScratchCardsManager _featureManager;

        public OpenScratchCardsActionConfiguration(IScratchCardsManager featureManager)
        {
            this._featureManager = featureManager;
        }

        public string InAppType { get; } = "open_scratch_cards";
        public System.Type HandlerType { get; } = typeof(OpenScratchCardsAction);
        public bool OpenOnTopOfInbox { get; } = true;

        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            return _featureManager.Enabled && _featureManager.State != null &&
                   _featureManager.TimeToEnd.TotalMilliseconds > 0;
        }

        /// <summary>
        /// Inbox visibility follows the same rule as campaigns.
        /// </summary>
        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
