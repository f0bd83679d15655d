/*
 * Switches the purchase-success popup between premium and standard presentation. It sends an event
 * to the subscription type node, marshalled onto the game context.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Shop.UI
{
	public class SubscriptionPurchaseSuccessfullPopupView : SuccessfullySubscribedViewBase
	{
		public SubscriptionPurchaseSuccessfullPopupView(Node root) : base(root)
		{
		}

		public void SetupPremium()
		{
			ContextMarshaller.Marshal(Game, () => { _subscribeType.SendEvent("premium");});
		}

		public void SetupStandard()
		{
			ContextMarshaller.Marshal(Game, () => { _subscribeType.SendEvent("standard"); });
		}
    }
}
