namespace Solrivex.Features.MainAppPromotion.ClientEvents
{
    /// <summary>
    /// Analytics of the main app promotion; MainAppPromotionClientEvents implements it. The popup
    /// itself tracks its events through IAnalyticsService.
    /// </summary>
    public interface IMainAppPromotionClientEvents
    {
    }
}
