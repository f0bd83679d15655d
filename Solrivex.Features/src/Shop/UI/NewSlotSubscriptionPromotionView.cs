/*
 * Shows the Prime promotion offer: it writes the formatted price into every SubscribePriceText
 * node under the subscribe button and the contribution points (0 when missing), then switches the
 * button state on the game context.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Payment.Dto;
using Pulse;
using Pulse.Scene;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Shop.UI
{
	public class NewSlotSubscriptionPromotionView : BecomeSubscriberViewBase
	{
		public NewSlotSubscriptionPromotionView(Node root) : base(root)
		{
		}

		public void SetupSubscription(bool hadSubscriptionsBefore, PaymentOptionDTO option)
		{
			_subscribeBtn.FindAllById<BitmapTextNode>("SubscribePriceText").DoForEach(t => t.Text = NumberFormatter.FormatMoney(option.Price));
			_subscribeLoyaltyPointsText.Text = NumberFormatter.Format(option.ContributionPoints ?? 0);
			ContextMarshaller.Marshal(Game, () =>
			{
				// Users who had a subscription before get the "up" state, and everyone else gets
				// "upFree".
				_subscribeBtn.SendEvent(hadSubscriptionsBefore ? "up" : "upFree");
			});
		}
	}
}
