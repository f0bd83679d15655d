/*
 * Declares the asynchronous calls for payment pages, personal offers, subscriptions, purchase
 * tokens and the daily draw. The two page listings come wrapped in Maybe, while the other calls
 * return their response types directly.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Services
{
	public interface IPaymentPageService
	{
		Task<Maybe<PaymentPageResponse>> ListPaymentPages();

		Task<Maybe<ListPaymentPagesExtendedResponse>> ListPaymentPagesExtended();

		Task<PersonalOfferResponse> ListPersonalOffers();

		/// <summary>
		/// type defaults to PersonalOfferType.Default, whose Description is "default"; pass
		/// PersonalOfferType.Inbox to choose the other value.
		/// </summary>
		Task<PersonalOfferResponse> TrackPersonalOfferSafe(PersonalOfferDTO po, string trigger, PersonalOfferType type = PersonalOfferType.Default);

		Task<PersonalOfferResponse> AddImpressionToPersonalOffer(PersonalOfferDTO po, string trigger);

		Task<SubscriptionInfoResponse> GetSubscriptionInfo();

		Task<Maybe<PaymentPageResponse>> ListPaymentPagesByTypes(List<string> types);

		Task<SubscriptionsByUserResponse> CheckSubscriptionsRestore(List<string> purchaseTokens);

		Task<FinishPurchasesResponse> FinishPurchases(List<string> purchaseTokens);

		Task RestoreSubscriptions(List<string> purchaseTokens);

		Task<DailyDrawDTO> GetDailyDraw();
	}
}
