/*
 * Implements IMainAppPromotionClientEvents and keeps the analytics service passed to its
 * constructor in a readonly field.
 */
using Solrivex.Common.Analytics;

namespace Solrivex.Features.MainAppPromotion.ClientEvents
{
    public class MainAppPromotionClientEvents : IMainAppPromotionClientEvents
    {
        private readonly IAnalyticsService _analyticsService;
        public MainAppPromotionClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;

        }
    }
}
