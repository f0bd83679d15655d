/*
 * Opens the url from the in-app message's parameters with the current user id appended, then
 * arranges for attribution info to be initialized for that user. InnerExecute awaits only the
 * short GameTimer wait after opening the page. The longer wait and the attribution call run as a
 * continuation that is not awaited, so the action finishes first.
 */
namespace Solrivex.Features.Inapps.Actions
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Solrivex.Common.Analytics;
    using Solrivex.Common.Attribution;
    using Solrivex.Common.Flows;
    using Solrivex.Common.Services;
    using global::Solrivex.Network.Api.Inapp.Dto;
    using Pulse;
    using UI;

    internal class OpenAttributionPageAction : InAppHandlerAction
    {
        private readonly IBrowser _browser;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IAttributionService _attributionService;

        public OpenAttributionPageAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, IAnalyticsService analytics, IBrowser browser, IUserInfoHolder userInfoHolder, IAttributionService attributionService) : base(inapp, parentActionDescription, analytics)
        {
            _browser = browser;
            _userInfoHolder = userInfoHolder;
            _attributionService = attributionService;
        }

        protected override async Task InnerExecute(IExecutionEnvironment environment)
        {
            OpenBrowser(InApp.ExtractParameters());
            
            await GameTimer.Wait(20).ConfigureAwait(false);

            // The user id is read when the continuation runs, not when it is scheduled.
            GameTimer.Wait(10000).ContinueWith(async _ =>
            {
                await _attributionService.InitializeSpiralTokenAttributionInfo(_userInfoHolder.User.UserId).ConfigureAwait(false);
            });
        }

        private void OpenBrowser(IDictionary<string, string> pars)
        {
            string uri = pars["url"];
            uri = uri + "?user_id=" + _userInfoHolder.User.UserId;
            _browser.OpenPage(uri);
        }
    }
}
