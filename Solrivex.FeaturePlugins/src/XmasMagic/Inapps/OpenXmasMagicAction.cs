/*
 * Handles a tap on this feature's in-app message. It reports the click to the feature's client
 * events. It then starts the popup operation only when the manager is enabled, has a state and has
 * time left before the end. Otherwise it returns a task that is already completed with true, so
 * the in-app flow ends without opening anything.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Network.Api.Inapp.Dto;
using System.Threading.Tasks;
using Solrivex.FeaturePlugins.XmasMagic.ClientEvents;
using Solrivex.FeaturePlugins.XmasMagic.Services;
using Solrivex.FeaturePlugins.XmasMagic.UI;

namespace Solrivex.FeaturePlugins.XmasMagic.Inapps
{
    public class OpenXmasMagicAction : InAppHandlerAction
    {
        private readonly IXmasMagicManager _featureManager;

        private readonly IXmasMagicClientEvents _featureClientEvents;
        
        public OpenXmasMagicAction(
            InAppMessageDTO inapp,
            FlowActionDescription parentActionDescription,
            IAnalyticsService analytics,
            IXmasMagicManager featureManager,
            IXmasMagicClientEvents featureClientEvents)
            : base(inapp, parentActionDescription, analytics)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
        }

        protected override Task InnerExecute(IExecutionEnvironment environment)
        {
            // The click is reported before the checks, so it is counted even when the popup is not
            // opened.
            _featureClientEvents.InappClicked();

            if (_featureManager.Enabled && _featureManager.State != null && _featureManager.TimeToEnd.TotalMilliseconds > 0)
            {
                return environment.Context.StartOperation<XmasMagicPopupOperation>();
            }

            return Task.FromResult(true);
        }
    }
}
