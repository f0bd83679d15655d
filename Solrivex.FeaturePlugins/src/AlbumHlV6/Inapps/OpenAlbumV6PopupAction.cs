/*
 * Handles an open_album in-app by deciding whether the album popup should follow it. InnerExecute
 * checks the manager and, if the album qualifies, stores a flow description naming the popup.
 * GetNextActionDescription returns that stored value, which stays null until InnerExecute has run
 * and found the album active.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Features.Inapps.Actions;
using Solrivex.FeaturePlugins.AlbumHlV6.Services;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.FeaturePlugins.AlbumHlV6.Inapps
{
    public class OpenAlbumV6PopupAction : InAppHandlerAction, INextActionDescriptionProvider
    {
        private readonly IAlbumV6Manager _headlineManager;

        private FlowActionDescription _nextAction = null;

        public OpenAlbumV6PopupAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription,
            IAnalyticsService analytics, IAlbumV6Manager headlineManager)
            : base(inapp, parentActionDescription, analytics)
        {
            _headlineManager = headlineManager;
        }

        protected override Task InnerExecute(IExecutionEnvironment environment)
        {
            // This repeats the check in OpenAlbumV6ActionConfiguration.NeedShowInCampaign at
            // execution time, so an album that ended after the message was listed leads to no
            // popup.
            if (_headlineManager.Enabled &&
                _headlineManager.State != null &&
                _headlineManager.TimeToEnd.TotalMilliseconds > 0)
            {
                _nextAction = new FlowActionDescription("albumV6.popup");
            }

            // The task completes at once; whether a popup follows is reported only through
            // _nextAction.
            return Task.FromResult(true);
        }

        public FlowActionDescription GetNextActionDescription()
        {
            return _nextAction;
        }
    }
}
