/*
 * In-app action that starts PiggyBankClickOperation on the flow's operation context, but only when
 * the piggy bank manager is enabled. Otherwise it completes without doing anything.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.PiggyBank.UI;
using Solrivex.Network.Api.Inapp.Dto;
using System.Threading.Tasks;
using static Solrivex.Features.Inapps.UI.InAppMessageExtension;

namespace Solrivex.Features.PiggyBank.Inapps
{
    public class OpenPiggyBankAction : InAppHandlerAction
    {
        private readonly IPiggyBankManager _piggyBankManager;

        public OpenPiggyBankAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription,
            IAnalyticsService analytics, IPiggyBankManager piggyBankManager) : base(inapp, parentActionDescription, analytics)
        {
            _piggyBankManager = piggyBankManager;
        }

        protected override async Task InnerExecute(IExecutionEnvironment environment)
        {
            // When the feature is disabled, no operation starts and no feedback is shown.
            if (_piggyBankManager.Enabled)
            {
                // Awaiting the operation means this action completes only when the task returned
                // by StartOperation completes.
                await environment.Context.StartOperation<PiggyBankClickOperation>()
                    .ConfigureAwait(false);
            }
        }
    }
}
