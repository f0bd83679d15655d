/*
 * In-app message action that opens the tournaments popup. When executed, it checks the tournaments
 * manager and, if a tournament is running, starts TournamentsPopupOperation in the environment's
 * context and awaits it.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Features.Inapps.Actions;
using Solrivex.FeaturePlugins.Tournaments.Services;
using Solrivex.FeaturePlugins.Tournaments.UI;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.Tournaments.InApps
{
    public class OpenTournamentsAction : InAppHandlerAction
    {
        private readonly ITournamentsManager _featureManager;


        public OpenTournamentsAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription,
            IAnalyticsService analytics, ITournamentsManager featureManager)
            : base(inapp, parentActionDescription, analytics)
        {
            _featureManager = featureManager;
        }

        protected override async Task InnerExecute(IExecutionEnvironment environment)
        {
            // Nothing opens when the feature is off, no state has been loaded, or the remaining
            // time is zero or negative, so a message handled after the tournament ends does
            // nothing.
            if (!_featureManager.Enabled || _featureManager.State == null || _featureManager.TimeToEnd.TotalMilliseconds <= 0)
                return;

            await environment.Context.StartOperation<TournamentsPopupOperation>().ConfigureAwait(false);
        }
    }
}
