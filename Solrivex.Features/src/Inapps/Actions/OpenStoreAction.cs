/*
 * Passes the in-app message's parameters to the store to open it, then waits briefly before the
 * action completes so the flow does not move on at once.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Inapp.Dto;
using Pulse;
using System.Collections.Generic;
using System.Threading.Tasks;
using static Solrivex.Features.Inapps.UI.InAppMessageExtension;

namespace Solrivex.Features.Inapps.Actions
{
    /// <summary>
    /// Opens the platform app store with the in-app parameters.
    /// </summary>
    public class OpenStoreAction : InAppHandlerAction
    {
        private readonly IStore _store;

        public OpenStoreAction(InAppMessageDTO inapp,
                               FlowActionDescription parentActionDescription,
                               IStore store,
                               IAnalyticsService analytics)
            : base(inapp, parentActionDescription, analytics)
        {
            _store = store;
        }

        protected override async Task InnerExecute(IExecutionEnvironment environment)
        {
            // The whole parameter dictionary goes to the store unchanged; which keys matter is
            // decided by the IStore implementation.
            OpenStore(InApp.ExtractParameters());
            //protect from ANR on Android
            await GameTimer.Wait(20).ConfigureAwait(false);
        }

        private void OpenStore(IDictionary<string, string> pars)
        {
            _store.OpenApp(pars);
        }
    }
}
