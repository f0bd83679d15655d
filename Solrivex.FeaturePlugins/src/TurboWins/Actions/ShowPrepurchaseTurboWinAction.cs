/*
 * Flow action that offers a prepurchase popup when turbo wins are active, no booster is held and
 * the lost turbo wins sum above double.Epsilon. It stores the popup's boolean answer, which
 * GetNextActionDescription turns into a shop action for the coins page, so Execute has to run
 * before the description is read.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Features.Shop;
using Solrivex.Features.TurboWins;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.TurboWins.Actions
{
    /// <summary>
    /// Action to show prepurchase popup
    /// </summary>
    [FlowAction("prepurchase_turbo_win_action")]
    public class ShowPrepurchaseTurboWinAction : IFlowAction, INextActionDescriptionProvider
    {
        private readonly TurboWinHolder _turboWinHolder;

        /// <summary>
        /// Stays false when Execute skips the popup, which makes the next-action description null.
        /// </summary>
        private bool _prepurchaseResult = false;
        public ShowPrepurchaseTurboWinAction(TurboWinHolder turboWinHolder)
        {
            _turboWinHolder = turboWinHolder;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            var result = _turboWinHolder.TurboWinInfo?.Value;
            // A null IsTurboWinsActive counts as false and a null sum as 0, so a sum of 0 fails
            // this check while 12.5 passes.
            if (result != null && result.IsTurboWinsActive.GetValueOrDefault() && result.Booster == null && _turboWinHolder.TurboWinInfo?.Value.SumOfLostTurboWins.GetValueOrDefault() > double.Epsilon)
            {
                _prepurchaseResult = await environment.Context.StartOperation<ShowPrepurchaseTurboWinPopupOperation, bool>().ConfigureAwait(false);
            }
        }

        public FlowActionDescription GetNextActionDescription()
        {
            // True leads to the "shop" action tagged with the turbo-win slot popup initiator;
            // false yields null, meaning no follow-up action.
            return _prepurchaseResult
                ? new FlowActionDescription("shop", Solrivex.Common.Analytics.ClientEventsTracking.PaymentPageInitiator.TurboWinSlotPopup.GetDescription(),
                    ShopPage.Coins.GetDescription())

                : null;
        }
    }
}
