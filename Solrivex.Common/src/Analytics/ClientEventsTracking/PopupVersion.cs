/*
 * Popup variants; unlike the sibling enums, the members carry no Description tags.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public enum PopupVersion
	{
		V1,
		V2,
		V3,
		BuyCoins,
		VideoAds,
		AdsInApp,
		PaymentPage,
		PiggyBank,
		PiggyBankOnly,
		InApp,
		PersonalOffer
	}
}
