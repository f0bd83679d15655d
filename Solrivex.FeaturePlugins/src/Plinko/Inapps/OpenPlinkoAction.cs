/*
 * Handles an in-app message for Plinko. It always records an in-app click. Only when the service
 * is enabled, has state and has time left does it set "plinko.popup" as the next flow action.
 * GetNextActionDescription returns that value, or null if the checks failed.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.Plinko.Services;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.FeaturePlugins.Plinko.ClientEvents;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.Plinko.Inapps
{
    public class OpenPlinkoAction : InAppHandlerAction, INextActionDescriptionProvider
    {
        private readonly IPlinkoService _plinkoService;
        private readonly IPlinkoClientEvents _plinkoClientEvents;
        private FlowActionDescription _nextAction = null;

        public OpenPlinkoAction(
            InAppMessageDTO inapp,
            FlowActionDescription parentActionDescription,
            IAnalyticsService analytics,
            IPlinkoService plinkoService,
            IPlinkoClientEvents plinkoClientEvents
        ) : base(inapp, parentActionDescription, analytics)
        {
            _plinkoService = plinkoService;
            _plinkoClientEvents = plinkoClientEvents;
        }

        /// <summary>
        /// Completes synchronously. GetNextActionDescription returns null until this has run, so
        /// callers must read it afterwards.
        /// </summary>
        protected override Task InnerExecute(IExecutionEnvironment environment)
        {
            _plinkoClientEvents.InappClicked();

            // A TimeToEnd of zero or less counts as ended, so no popup is chosen.
            if (_plinkoService.Enabled && _plinkoService.State != null && _plinkoService.TimeToEnd.TotalMilliseconds > 0)
            {
                _nextAction = new FlowActionDescription("plinko.popup");
            }
            
            return Task.FromResult(true);
        }

        public FlowActionDescription GetNextActionDescription()
        {
            return _nextAction;
        }
    }
}
