/*
 * Reuses the wheel analytics events but reports them under their own event type, so high-roller
 * events can be told apart.
 */
namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.ClientEvents
{
    using Common.Analytics;
    using WheelOfWins.ClientEvents;

    public class WheelOfWinsHrrClientEvents : WheelOfWinsClientEvents, IWheelOfWinsHrrClientEvents
    {
        public WheelOfWinsHrrClientEvents(IAnalyticsService analyticsService)
            : base(analyticsService)
        {
        }

        public override string EventType => "wheel_of_wins_hrr";
    }
}
