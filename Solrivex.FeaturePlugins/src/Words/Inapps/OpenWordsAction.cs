/*
 * In-app handler for the words event. It records the click and, when the feature is enabled, has a
 * state and has time left, starts the words popup operation through the execution environment's
 * context.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Features.Inapps.Actions;
using Solrivex.FeaturePlugins.Words.ClientEvents;
using Solrivex.FeaturePlugins.Words.Services;
using Solrivex.FeaturePlugins.Words.UI;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.Words.Inapps
{
    /// <summary>
    /// In-app action that counts the click and opens the words game screen only while the event
    /// can still be played.
    /// </summary>
    public class OpenWordsAction : InAppHandlerAction
    {
        private readonly IWordsManager _featureManager;
        private readonly IWordsClientEvents _featureClientEvents;

        public OpenWordsAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, IAnalyticsService analytics,
            IWordsManager featureManager, IWordsClientEvents featureClientEvents) : base(inapp, parentActionDescription, analytics)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
        }

        protected override Task InnerExecute(IExecutionEnvironment environment)
        {
            // The click is counted before the check, so it is recorded even when nothing opens.
            _featureClientEvents.InappClicked();
            // Uses the same three conditions as OpenWordsActionConfiguration.NeedShowInCampaign;
            // otherwise a completed task is returned and nothing happens.
            if (_featureManager.Enabled && _featureManager.State != null && _featureManager.TimeToEnd.TotalMilliseconds > 0)
                return environment.Context.StartOperation<WordsPopupOperation>();
            return Task.CompletedTask;
        }
    }
}
