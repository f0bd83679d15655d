/*
 * Reports analytics for the piggy screens of the XmasMagic feature. Each method wraps a fixed
 * event name under the shared event type in a FluentClientEvent and passes it to the injected
 * analytics service. The two popup methods take their event value from an enum's description, and
 * the tutorial method sends a fixed value. Apart from the service reference the class keeps no
 * state.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.ClientEvents
{
    using Solrivex.Common.Analytics;
    using Solrivex.Common.Analytics.ClientEventsTracking;
    using Solrivex.Shared.Utils;

    public class XmasMagicPiggyClientEvents : IXmasMagicPiggyClientEvents
    {
        #region Constants

        /// <summary>
        /// Non-translatable. It does not depend on language. That's why we hard code it.
        /// Can not be moved to string map
        /// </summary>
        public const string EventType = "xmas_magic";

        /// <summary>
        /// The event type matches XmasMagicClientEvents, so these events are grouped with the rest
        /// of the feature and are told apart only by these names.
        /// </summary>
        public const string PiggyPopupEventName = "piggy_main";
        public const string PiggyInfoPopupEventName = "piggy_info";
        public const string PiggyTutorialEventName = "piggy_tutorial";

        #endregion

        #region Fields
        private readonly IAnalyticsService _analyticsService;
        #endregion

        #region Constructor

        public XmasMagicPiggyClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Only the tutorial start is reported, with the literal value "started".
        /// </summary>
        public void StartPiggyTutorial()
        {
            _analyticsService.TrackEvent(
                new FluentClientEvent(EventType, PiggyTutorialEventName)
                .WithEventValue("started"));
        }
        public void PiggyPopup(XmasMagicPiggyPopupEventValue value)
        {
            _analyticsService.TrackEvent(
                new FluentClientEvent(EventType, PiggyPopupEventName)
                .WithEventValue(value.GetDescription()));
        }

        public void PiggyInfoPopup(XmasMagicPiggyInfoPopupEventValue value)
        {
            _analyticsService.TrackEvent(
                new FluentClientEvent(EventType, PiggyInfoPopupEventName)
                .WithEventValue(value.GetDescription()));
        }

        #endregion
    }
}
