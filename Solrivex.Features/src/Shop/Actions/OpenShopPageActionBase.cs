/*
 * Flow actions that do not open the shop themselves but record a request to open a shop page,
 * which the flow reads through GetNextActionDescription after Execute. Subclasses choose the page,
 * and ShouldExecute lets them skip recording.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Shared.Utils;
using ClientEventsTracking = Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Features.Shop.Actions
{
    /// <summary>
    /// Does not navigate itself. When ShouldExecute is true it records a "shop" action for the flow
    /// to run next. Otherwise the last recorded description, if any, is returned.
    /// </summary>
    public abstract class OpenShopPageActionBase : IFlowAction, INextActionDescriptionProvider
    {
        /// <summary>
        /// Stays null until an Execute call runs with ShouldExecute true.
        /// </summary>
        private FlowActionDescription _nextActionDescription;

        public Task Execute(IExecutionEnvironment environment)
        {
            if (ShouldExecute)
            {
                // The description holds the campaign-action initiator and the page's description
                // text, so the coins action records the Coins page text.
                _nextActionDescription = new FlowActionDescription("shop", ClientEventsTracking.PaymentPageInitiator.CampaignAction.GetDescription(), GetPage().GetDescription());
            }
            return Task.FromResult(VoidType.Value);
        }

        public abstract ShopPage GetPage();

        public FlowActionDescription GetNextActionDescription()
        {
            return _nextActionDescription;
        }

        /// <summary>
        /// Defaults to true, so every Execute records unless a subclass overrides this.
        /// </summary>
        public virtual bool ShouldExecute { get { return true; } }
    }

    [FlowAction("open_pp_coins")]
    public class OpenShopPageCoinsAction : OpenShopPageActionBase
    {
        public override ShopPage GetPage()
        {
            return ShopPage.Coins;
        }
    }

    [FlowAction("open_pp_boosters")]
    public class OpenShopPageBoostersAction : OpenShopPageActionBase
    {
        public override ShopPage GetPage()
        {
            return ShopPage.Boosters;
        }
    }
}
