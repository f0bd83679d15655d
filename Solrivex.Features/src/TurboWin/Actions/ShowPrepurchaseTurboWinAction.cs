/*
 * Flow action "prepurchase_turbo_win_action". It shows the prepurchase popup and keeps the popup's
 * boolean result. GetNextActionDescription reads that stored result, so it gives a meaningful
 * answer only after Execute has completed.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.Shop;
using Solrivex.Machines.TurboWins;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.TurboWin.Actions
{
    [FlowAction("prepurchase_turbo_win_action")]
    public class ShowPrepurchaseTurboWinAction : IFlowAction,  INextActionDescriptionProvider
    {
        private bool _prepurchaseResult;

        public async Task Execute(IExecutionEnvironment environment)
        {
            _prepurchaseResult = await environment.Context.StartOperation<ShowPrepurchaseTurboWinPopupOperation, bool>();
        }

        public FlowActionDescription GetNextActionDescription()
        {
            if (_prepurchaseResult)
            {
                // A true result chains to the shop flow on the coins page, tagged with
                // TurboWinSlotPopup as the initiator.
                return new FlowActionDescription("shop", PaymentPageInitiator.TurboWinSlotPopup.ToString(),
                    ShopPage.Coins.GetDescription());
            }

            // A false result yields no follow-up action.
            return null;
        }
    }
}
