/*
 * Seven cases that type ShowAdsOrPaymentEnumValue; their underlying values follow declaration
 * order, so AfterBonus is 0.
 */
namespace SlotTestEngine.services
{
    public enum ShowAdsOrPaymentEnum
    {
        AfterBonus,
        AfterBigWin,
        AfterFreeSpin,
        AfterLowBalance,
        AfterPaymentCancel,
        AfterCancelAds,
        AfterTime
    }
}
