/*
 * Handles in-app messages of type "open_fantastic_race". The configuration gives the message type,
 * names the handler class and decides whether the message appears in campaigns and the inbox. The
 * action tracks the click and then starts the race popup operation. Both classes use the same live
 * check: the feature is enabled, its state is present and time remains before the end.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.FantasticRace.ClientEvents;
using Solrivex.FeaturePlugins.FantasticRace.Services;
using Solrivex.FeaturePlugins.FantasticRace.UI;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.FantasticRace.Inapps
{
    public class OpenFantasticRaceAction : InAppHandlerAction
    {
        private readonly IFantasticRaceManager _featureManager;
        private readonly IFantasticRaceClientEvents _featureClientEvents;
        
        public OpenFantasticRaceAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, IAnalyticsService analytics, IFantasticRaceManager featureManager, IFantasticRaceClientEvents featureClientEvents) : base(inapp, parentActionDescription, analytics)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
        }

        protected override Task InnerExecute(IExecutionEnvironment environment)
        {
            _featureClientEvents.InappClicked();
            
            // Because of short-circuit evaluation, State and TimeToEnd are read only after the
            // earlier checks pass; a TimeToEnd of zero or less skips the popup.
            if (_featureManager.Enabled && _featureManager.State != null && _featureManager.TimeToEnd.TotalMilliseconds > 0)
            {
                return environment.Context.StartOperation<FantasticRacePopupOperation>();
            }   

            // Completes at once without opening anything, but the click has already been tracked
            // above.
            return Task.FromResult(true);
        }        
    }

    public class OpenFantasticRaceActionConfiguration : IInAppActionConfiguration
    {
        private readonly IFantasticRaceManager _featureManager;
        public OpenFantasticRaceActionConfiguration(IFantasticRaceManager featureManager)
        {
            _featureManager = featureManager;
        }
        
        public string InAppType => "open_fantastic_race";
        public System.Type HandlerType => typeof(OpenFantasticRaceAction);
        
        public bool OpenOnTopOfInbox => true;

        /// <summary>
        /// Uses the same condition as InnerExecute, so the message is shown only when clicking it
        /// would open the popup; keep both in step when changing either.
        /// </summary>
        public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
        {
            return _featureManager.Enabled && _featureManager.State != null && _featureManager.TimeToEnd.TotalMilliseconds > 0;
        }

        /// <summary>
        /// Inbox visibility copies campaign visibility.
        /// </summary>
        public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
        {
            return NeedShowInCampaign(inAppMessage);
        }
    }
}
