/*
 * Handler action that opens the in-app's "url" parameter in a browser, after filling it with
 * support template parameters. It then waits 20 on the game timer before finishing.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Inapps.Actions
{
    public class OpenBrowserAction : InAppHandlerAction
    {
        private readonly IBrowser _browser;
        private readonly ISupportParams _supportParams;

        public OpenBrowserAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, IAnalyticsService analytics, IBrowser browser, ISupportParams supportParams)
            : base(inapp, parentActionDescription, analytics)
        {
            _browser = browser;
            _supportParams = supportParams;
        }

        protected override async Task InnerExecute(IExecutionEnvironment environment)
        {
            await OpenBrowser(InApp.ExtractParameters()).ConfigureAwait(false);
            await Pulse.GameTimer.Wait(20).ConfigureAwait(false);
        }

        private async Task OpenBrowser(System.Collections.Generic.IDictionary<string, string> pars)
        {
            // A plain indexer lookup with no fallback value for a missing "url".
            var uri = pars["url"];

            // Template values are fetched on each run, so the page opens only after they arrive.
            uri = CustomerSupport.ApplyTemplateParams(uri, await _supportParams.GetParams().ConfigureAwait(false));
            _browser.OpenPage(uri);
        }
    }
}
