using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Features.Inapps.Actions;
using Solrivex.FeaturePlugins.Valdaria.Services;
using Solrivex.FeaturePlugins.Valdaria.UI;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.Valdaria.Inapps
{
    /// <summary>
    /// Opens the board from an in-app message while the promotion is enabled, has state and has
    /// time left; otherwise it completes doing nothing.
    /// </summary>
    public class OpenValdariaInAppAction : InAppHandlerAction
    {
        private readonly IValdariaManager _featureManager;

        public OpenValdariaInAppAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription,
            IAnalyticsService analytics, IValdariaManager featureManager)
            : base(inapp, parentActionDescription, analytics)
        {
            _featureManager = featureManager;
        }

        protected override Task InnerExecute(IExecutionEnvironment environment)
        {
            if (_featureManager.Enabled && _featureManager.State != null && _featureManager.TimeToEnd.TotalMilliseconds > 0)
            {
                return environment.Context.StartOperation<ValdariaBoardOperation>();
            }

            return Task.FromResult(true);
        }
    }
}
